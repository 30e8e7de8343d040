-- ZIM sign-in settings of 002_draroVel (ZeusZIM.ZIM.getInformacionZIM / setInformacionZIM, FrmConfiguracionZimSettings),
-- for MariaDB behind the SQL Server stand-in (stubs/SqlServer). URL, CODE and URL_Vault arrive encoded by IniCryptClass.

CREATE TABLE IF NOT EXISTS ZimConfig (
    Iden      BIGINT        NOT NULL PRIMARY KEY,
    zEnabled  BOOLEAN       NOT NULL DEFAULT 0,
    URL       VARCHAR(1000) NOT NULL DEFAULT '',
    CODE      VARCHAR(1000) NOT NULL DEFAULT '',
    Realm     VARCHAR(100)  NOT NULL DEFAULT '',
    Client    VARCHAR(100)  NOT NULL DEFAULT '',
    URL_Vault VARCHAR(1000) NOT NULL DEFAULT ''
);

DELIMITER //

-- Op SConfig: the settings of the client (application) @Client. Op Config: creates or replaces the row @Iden.
-- Every value comes as varchar (zEnabled as 'True'/'False' or '1'/'0'). Columns are qualified: the parameters carry
-- the names the code sends, which are also column names.
CREATE OR REPLACE PROCEDURE SpZIM(IN Op VARCHAR(20), IN Iden VARCHAR(20), IN zEnabled VARCHAR(5), IN URL VARCHAR(1000),
    IN CODE VARCHAR(1000), IN Realm VARCHAR(100), IN Client VARCHAR(100), IN URL_Vault VARCHAR(1000))
BEGIN
    IF Op = 'SConfig' THEN
        SELECT z.Iden, z.zEnabled, z.URL, z.CODE, z.Realm, z.Client, z.URL_Vault FROM ZimConfig z WHERE z.Client = Client;
    ELSEIF Op = 'Config' THEN
        REPLACE INTO ZimConfig (Iden, zEnabled, URL, CODE, Realm, Client, URL_Vault)
        VALUES (Iden, zEnabled IN ('1', 'true'), URL, CODE, Realm, Client, URL_Vault);
    END IF;
END //

DELIMITER ;
