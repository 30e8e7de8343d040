<?xml version="1.0" encoding="utf-8"?>
<!-- FACTURADOR UNIVERSAL -> MYSATCOM_CR: a universal invoice (Facture) as the Hacienda FacturaElectronica the MyMelneNo
     bridge takes. NumeroConsecutivo: prefix (branch 3 + terminal 5), type 01, ERP number (10); Clave: 506, ddMMyy,
     issuer id (12), NumeroConsecutivo, situation 1, security code (the ERP number, 8). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.3/facturaElectronica">
  <xsl:output method="xml" omit-xml-declaration="yes" />
  <xsl:template match="/Facture/documento/encabezado">
    <xsl:variable name="fecha" select="clasificacion/@fecha_documento" />
    <xsl:variable name="consecutivo" select="concat(numero_documento/@numeracion_prefijo, '01', format-number(numero_documento/@numeracion_erp, '0000000000'))" />
    <FacturaElectronica>
      <Clave><xsl:value-of select="concat('506', substring($fecha, 9, 2), substring($fecha, 6, 2), substring($fecha, 3, 2), format-number(emisor/@numero_identificacion, '000000000000'), $consecutivo, '1', format-number(numero_documento/@numeracion_erp, '00000000'))" /></Clave>
      <NumeroConsecutivo><xsl:value-of select="$consecutivo" /></NumeroConsecutivo>
      <FechaEmision><xsl:value-of select="$fecha" /></FechaEmision>
      <Emisor>
        <Nombre><xsl:value-of select="emisor/@razon_social" /></Nombre>
        <Identificacion><Tipo>02</Tipo><Numero><xsl:value-of select="emisor/@numero_identificacion" /></Numero></Identificacion>
      </Emisor>
    </FacturaElectronica>
  </xsl:template>
</xsl:stylesheet>
