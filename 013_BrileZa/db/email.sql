-- E-mail notification queue of 013_BrileZa (NotifyEmail: ZenrilinFW_Notify_Email), for MariaDB behind the SQL Server
-- stand-in (stubs/SqlServer). Loaded into the database named by NotifyEmail.ConnectionString.

-- One row per e-mail queued: recipients, the body either by code (cd_email_body / cd_email_to, optionally through an
-- XSLT template) or as text (ds_body / ds_subject), the sending settings (id_email_config) and the attached file.
CREATE TABLE IF NOT EXISTS ZenrilinFW_Email_Queue (
    id_email         INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ds_to_name       VARCHAR(400)  NULL,
    ds_to_email      VARCHAR(400)  NULL,
    ds_cc_email      VARCHAR(200)  NULL,
    ds_bcc_email     VARCHAR(200)  NULL,
    cd_email_body    VARCHAR(60)   NULL,
    cd_email_to      VARCHAR(60)   NULL,
    ds_body          LONGTEXT      NULL,
    ds_subject       VARCHAR(1000) NULL,
    in_html_body     INT           NOT NULL DEFAULT 0,
    in_template_xslt INT           NOT NULL DEFAULT 0,
    id_email_config  INT           NULL,
    in_attachament   INT           NOT NULL DEFAULT 0,
    ds_path_server   VARCHAR(1000) NULL,
    ds_name          VARCHAR(400)  NULL,
    filebytes        LONGBLOB      NULL,
    dt_created       DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Further files attached to a queued e-mail (ZenrilinFW_EmailNotifyAttachement).
CREATE TABLE IF NOT EXISTS ZenrilinFW_Email_Attachment (
    id_attachment  INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
    id_email       INT           NOT NULL,
    ds_path_server VARCHAR(1000) NULL,
    ds_name        VARCHAR(400)  NULL,
    filebytes      LONGBLOB      NULL
);

DELIMITER //

-- With id_email: adds the file to that e-mail and returns its id. Without: queues the e-mail and returns the new id.
-- The five parameter sets of AppDatabase.ZenrilinFW_Notify_Email; what a set does not send arrives as NULL.
CREATE OR REPLACE PROCEDURE ZenrilinFW_Notify_Email(IN ds_to_name VARCHAR(400), IN ds_to_email VARCHAR(400),
    IN ds_cc_email VARCHAR(200), IN ds_bcc_email VARCHAR(200), IN cd_email_body VARCHAR(60), IN cd_email_to VARCHAR(60),
    IN in_html_body INT, IN in_attachament INT, IN ds_path_server VARCHAR(1000), IN ds_name VARCHAR(400),
    IN filebytes LONGBLOB, IN id_email_config INT, IN in_template_xslt INT, IN ds_body LONGTEXT,
    IN ds_subject VARCHAR(1000), IN id_email INT)
BEGIN
    IF id_email IS NOT NULL THEN
        INSERT INTO ZenrilinFW_Email_Attachment (id_email, ds_path_server, ds_name, filebytes)
        VALUES (id_email, ds_path_server, ds_name, filebytes);
        SELECT q.id_email FROM ZenrilinFW_Email_Queue q WHERE q.id_email = id_email;
    ELSE
        INSERT INTO ZenrilinFW_Email_Queue (ds_to_name, ds_to_email, ds_cc_email, ds_bcc_email, cd_email_body, cd_email_to,
            ds_body, ds_subject, in_html_body, in_template_xslt, id_email_config, in_attachament, ds_path_server, ds_name, filebytes)
        VALUES (ds_to_name, ds_to_email, ds_cc_email, ds_bcc_email, cd_email_body, cd_email_to, ds_body, ds_subject,
            COALESCE(in_html_body, 0), COALESCE(in_template_xslt, 0), id_email_config, COALESCE(in_attachament, 0),
            ds_path_server, ds_name, filebytes);
        SELECT q.id_email FROM ZenrilinFW_Email_Queue q WHERE q.id_email = LAST_INSERT_ID();
    END IF;
END //

DELIMITER ;
