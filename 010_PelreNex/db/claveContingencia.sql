-- Procedure of 010_PelreNex (Helper.hash, frmConfiguracion), for MariaDB behind the SQL Server stand-in (stubs/SqlServer):
-- the contingency key that 012_RenriTo's SQL CLR procedure ClaveContingencia gives, the SHA-1 (Base64) of
-- "<database guid>-<AMBIENTE>". SQL Server keeps the guid in sys.database_recovery_status; here the database gets one
-- when this script is first loaded into it, kept in DatabaseGuid.

CREATE TABLE IF NOT EXISTS DatabaseGuid (
    database_guid CHAR(36) NOT NULL
);
INSERT INTO DatabaseGuid (database_guid) SELECT UUID() FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM DatabaseGuid);

DELIMITER //

CREATE OR REPLACE PROCEDURE SpFacturaElectronica_ClaveContingencia(IN ambiente VARCHAR(50) CHARACTER SET utf8mb4)
BEGIN
    SELECT TO_BASE64(UNHEX(SHA1(CONCAT(TRIM(g.database_guid), '-', UPPER(ambiente))))) AS ClaveContingencia
    FROM DatabaseGuid g
    LIMIT 1;
END //

DELIMITER ;
