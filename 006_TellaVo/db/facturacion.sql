-- Schema of the invoicing service's database (006_TellaVo Clases/Procedimientos), for MariaDB behind the
-- SQL Server stand-in (stubs/SqlServer). Loaded into the database named by the connection string
-- "ZenrilinFacturacionElectronica_DB".

CREATE TABLE IF NOT EXISTS DocumentoEmision (
    Id                  INT AUTO_INCREMENT PRIMARY KEY,
    NitEmisor           VARCHAR(50)  NOT NULL,
    TipoDoc             VARCHAR(20)  NOT NULL,
    NumDoc              VARCHAR(60)  NOT NULL,
    XmlFactura          LONGTEXT     NOT NULL,
    XmlParametros       LONGTEXT     NOT NULL,
    Emitido             VARCHAR(5)   NOT NULL DEFAULT '0',
    ErrorMessage        VARCHAR(4000) NOT NULL DEFAULT '',
    CodigoConsultaPT    VARCHAR(500) NOT NULL DEFAULT '',
    CodigoFactura       VARCHAR(200) NOT NULL DEFAULT '',
    UrlVisor            VARCHAR(500) NOT NULL DEFAULT '',
    UrlPdf              VARCHAR(500) NOT NULL DEFAULT '',
    CodigoRequest       VARCHAR(100) NOT NULL DEFAULT '',
    FechaRegistro       DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
    AceptacionDocumento VARCHAR(10)  NOT NULL DEFAULT '',
    ValidacionDocumento VARCHAR(10)  NOT NULL DEFAULT '',
    KEY IX_DocumentoEmision (NitEmisor, TipoDoc, NumDoc)
);

DELIMITER //

-- Stores the document to emit, keyed by issuer, document type and prefix + number taken from its XML.
CREATE OR REPLACE PROCEDURE Sp_DocumentoEmisionInsertar(IN vchXmlFactura LONGTEXT, IN vchXmlParametros LONGTEXT)
BEGIN
    INSERT INTO DocumentoEmision (NitEmisor, TipoDoc, NumDoc, XmlFactura, XmlParametros)
    VALUES (ExtractValue(vchXmlFactura, '/Facture/documento/encabezado/emisor/@numero_identificacion'),
            ExtractValue(vchXmlFactura, '/Facture/documento/encabezado/clasificacion/@tipo_documento_equivalente'),
            CONCAT(ExtractValue(vchXmlFactura, '/Facture/documento/encabezado/numero_documento/@numeracion_prefijo'),
                   ExtractValue(vchXmlFactura, '/Facture/documento/encabezado/numero_documento/@numeracion_erp')),
            vchXmlFactura, vchXmlParametros);
END //

-- State of the latest registration of a document.
CREATE OR REPLACE PROCEDURE Sp_DocumentoConsultaEstado(IN nitEmisor VARCHAR(50), IN tipoDoc VARCHAR(20), IN numDoc VARCHAR(60))
BEGIN
    SELECT d.Emitido, d.ErrorMessage, d.CodigoConsultaPT, d.CodigoFactura, d.UrlVisor, d.UrlPdf, d.CodigoRequest,
           d.FechaRegistro, d.AceptacionDocumento, d.ValidacionDocumento
    FROM DocumentoEmision d
    WHERE d.NitEmisor = nitEmisor AND d.TipoDoc = tipoDoc AND d.NumDoc = numDoc
    ORDER BY d.Id DESC
    LIMIT 1;
END //

DELIMITER ;
