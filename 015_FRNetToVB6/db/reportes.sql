-- Report catalogue of 015_FRNetToVB6 (ZReporte: ZeusFW_spReportes), for MariaDB behind the SQL Server stand-in
-- (stubs/SqlServer). Loaded into the database named by the connection string set with setConnection.

-- One row per report code: its .frx file (ds_path under the program folder + ds_nombre_archivo) or its XML,
-- its base report, and the published version now in use.
CREATE TABLE IF NOT EXISTS ZeusFW_Reportes (
    ds_codigo                   VARCHAR(50)  NOT NULL PRIMARY KEY,
    ds_titulo                   VARCHAR(200) NOT NULL,
    ds_path                     VARCHAR(500) NOT NULL DEFAULT '',
    ds_nombre_archivo           VARCHAR(200) NOT NULL DEFAULT '',
    ds_xml                      LONGTEXT     NULL,
    bt_from_xml                 BOOLEAN      NOT NULL DEFAULT 0,
    bt_salida_impresora_defecto BOOLEAN      NOT NULL DEFAULT 0,
    ds_codigo_base              VARCHAR(50)  NULL,
    num_actualizacion           INT          NOT NULL DEFAULT 0
);

-- Preview buttons of each report (cd_boton: a PreviewButtons name in upper case) and whether each is checked.
CREATE TABLE IF NOT EXISTS ZeusFW_ReportesBotones (
    ds_codigo  VARCHAR(50) NOT NULL,
    cd_boton   VARCHAR(20) NOT NULL,
    bt_checked BOOLEAN     NOT NULL DEFAULT 0,
    PRIMARY KEY (ds_codigo, cd_boton)
);

-- Every XML published for a report (FrmPublicarRpt / actualizarRptXML), numbered from 1.
CREATE TABLE IF NOT EXISTS ZeusFW_ReportesActualizaciones (
    ds_codigo              VARCHAR(50)   NOT NULL,
    num_actualizacion      INT           NOT NULL,
    ds_xml                 LONGTEXT      NOT NULL,
    ds_observaciones       VARCHAR(4000) NULL,
    bt_actualizar_estandar BOOLEAN       NOT NULL DEFAULT 0,
    bt_actualizar_especial BOOLEAN       NOT NULL DEFAULT 0,
    dt_fecha               DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ds_login               VARCHAR(100)  NOT NULL,
    ds_nombre              VARCHAR(200)  NOT NULL,
    PRIMARY KEY (ds_codigo, num_actualizacion)
);

DELIMITER //

-- op S: the report with its base report's file and XML, then its buttons. getBase: the report, then the base.
-- updateXML: publishes ds_xml as the report's next version (the publisher is the session's login: 015 sends no user).
-- getPreviousUpdate / getNextUpdate: puts the version before / after the one in use back in use; bt_res says whether
-- there was one. logRpts: the published versions, newest first.
-- Columns are qualified: the parameters carry the names the code sends, which are also column names.
CREATE OR REPLACE PROCEDURE ZeusFW_spReportes(IN op VARCHAR(30), IN ds_codigo VARCHAR(50), IN ds_codigo_base VARCHAR(50),
    IN ds_xml LONGTEXT, IN ds_observaciones VARCHAR(4000), IN bt_actualizar_estandar INT, IN bt_actualizar_especial INT)
BEGIN
    DECLARE v_num INT;
    DECLARE v_res BOOLEAN DEFAULT FALSE;
    IF op = 'S' THEN
        SELECT r.ds_codigo, r.ds_titulo, r.ds_path, r.ds_nombre_archivo, r.ds_xml, r.bt_from_xml, r.bt_salida_impresora_defecto,
               b.ds_xml AS ds_xml_reporte_base, b.ds_path AS ds_path_reporte_base, b.ds_nombre_archivo AS ds_nombre_archivo_reporte_base
        FROM ZeusFW_Reportes r LEFT JOIN ZeusFW_Reportes b ON b.ds_codigo = r.ds_codigo_base
        WHERE r.ds_codigo = ds_codigo;
        SELECT t.cd_boton, t.bt_checked FROM ZeusFW_ReportesBotones t WHERE t.ds_codigo = ds_codigo;
    ELSEIF op = 'getBase' THEN
        SELECT r.ds_codigo, r.ds_path, r.ds_nombre_archivo, r.ds_titulo, r.ds_xml
        FROM ZeusFW_Reportes r
        WHERE r.ds_codigo IN (ds_codigo, ds_codigo_base)
        ORDER BY r.ds_codigo = ds_codigo DESC;
    ELSEIF op = 'updateXML' THEN
        SELECT COALESCE(MAX(a.num_actualizacion), 0) + 1 INTO v_num
        FROM ZeusFW_ReportesActualizaciones a WHERE a.ds_codigo = ds_codigo;
        INSERT INTO ZeusFW_ReportesActualizaciones (ds_codigo, num_actualizacion, ds_xml, ds_observaciones,
            bt_actualizar_estandar, bt_actualizar_especial, ds_login, ds_nombre)
        SELECT r.ds_codigo, v_num, ds_xml, ds_observaciones, COALESCE(bt_actualizar_estandar, 0),
               COALESCE(bt_actualizar_especial, 0), SUBSTRING_INDEX(USER(), '@', 1), USER()
        FROM ZeusFW_Reportes r WHERE r.ds_codigo = ds_codigo;
        UPDATE ZeusFW_Reportes r SET r.ds_xml = ds_xml, r.num_actualizacion = v_num WHERE r.ds_codigo = ds_codigo;
    ELSEIF op IN ('getPreviousUpdate', 'getNextUpdate') THEN
        SELECT IF(op = 'getPreviousUpdate', MAX(a.num_actualizacion), MIN(a.num_actualizacion)) INTO v_num
        FROM ZeusFW_ReportesActualizaciones a JOIN ZeusFW_Reportes r ON r.ds_codigo = a.ds_codigo
        WHERE a.ds_codigo = ds_codigo
          AND IF(op = 'getPreviousUpdate', a.num_actualizacion < r.num_actualizacion, a.num_actualizacion > r.num_actualizacion);
        IF v_num IS NOT NULL THEN
            UPDATE ZeusFW_Reportes r JOIN ZeusFW_ReportesActualizaciones a ON a.ds_codigo = r.ds_codigo AND a.num_actualizacion = v_num
            SET r.ds_xml = a.ds_xml, r.num_actualizacion = v_num
            WHERE r.ds_codigo = ds_codigo;
            SET v_res = TRUE;
        END IF;
        SELECT v_res AS bt_res, a.num_actualizacion,
               (SELECT COUNT(*) FROM ZeusFW_ReportesActualizaciones t WHERE t.ds_codigo = ds_codigo) AS in_total,
               a.dt_fecha, a.ds_login, a.ds_nombre
        FROM (SELECT 1 AS uno) x
        LEFT JOIN ZeusFW_ReportesActualizaciones a ON a.ds_codigo = ds_codigo AND a.num_actualizacion = v_num;
    ELSEIF op = 'logRpts' THEN
        SELECT a.num_actualizacion, a.dt_fecha, a.ds_login, a.ds_nombre, a.ds_observaciones,
               a.bt_actualizar_estandar, a.bt_actualizar_especial, a.num_actualizacion = r.num_actualizacion AS bt_en_uso
        FROM ZeusFW_ReportesActualizaciones a JOIN ZeusFW_Reportes r ON r.ds_codigo = a.ds_codigo
        WHERE a.ds_codigo = ds_codigo
        ORDER BY a.num_actualizacion DESC;
    END IF;
END //

DELIMITER ;
