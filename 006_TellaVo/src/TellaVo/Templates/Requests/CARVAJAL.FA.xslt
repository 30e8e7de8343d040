<?xml version="1.0" encoding="utf-8"?>
<!-- Facturador Universal, CARVAJAL, invoice (tipo_documento FA): the Facture document as the UBL 2.1 invoice sent to Carvajal/Nortetec. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns="urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"
    xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
    xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2">
  <xsl:output method="xml" indent="no" />
  <xsl:template match="/">
    <xsl:for-each select="Facture/documento/encabezado">
      <Invoice>
        <cbc:UBLVersionID>UBL 2.1</cbc:UBLVersionID>
        <cbc:ID><xsl:value-of select="concat(numero_documento/@numeracion_prefijo, numero_documento/@numeracion_erp)" /></cbc:ID>
        <cbc:IssueDate><xsl:value-of select="clasificacion/@fecha_documento" /></cbc:IssueDate>
        <cbc:IssueTime><xsl:value-of select="clasificacion/@hora_documento" /></cbc:IssueTime>
        <cbc:InvoiceTypeCode><xsl:value-of select="clasificacion/@tipo_documento_equivalente" /></cbc:InvoiceTypeCode>
        <cac:AccountingSupplierParty>
          <cac:Party>
            <cac:PartyTaxScheme>
              <cbc:CompanyID><xsl:value-of select="emisor/@numero_identificacion" /></cbc:CompanyID>
            </cac:PartyTaxScheme>
          </cac:Party>
        </cac:AccountingSupplierParty>
      </Invoice>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
