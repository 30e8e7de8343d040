<?xml version="1.0" encoding="utf-8"?>
<!-- FACTURADOR UNIVERSAL -> MYSATCOM_EC (MyMelneNo Ecuador): a Facture invoice as the SRI factura that ProcesarComprobante
     receives. Prefix "001-002" gives establishment 001 and emission point 002; fecha_documento yyyy-mm-dd gives dd/mm/yyyy.
     The access key is left to MyMelneNo. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" />
  <xsl:template match="/Facture/documento/encabezado">
    <xsl:variable name="serie" select="translate(numero_documento/@numeracion_prefijo, '-', '')" />
    <xsl:variable name="fecha" select="clasificacion/@fecha_documento" />
    <factura id="comprobante" version="1.0.0">
      <infoTributaria>
        <ambiente>1</ambiente>
        <tipoEmision>1</tipoEmision>
        <ruc><xsl:value-of select="emisor/@numero_identificacion" /></ruc>
        <codDoc>01</codDoc>
        <estab><xsl:value-of select="substring($serie, 1, 3)" /></estab>
        <ptoEmi><xsl:value-of select="substring($serie, 4, 3)" /></ptoEmi>
        <secuencial><xsl:value-of select="format-number(numero_documento/@numeracion_erp, '000000000')" /></secuencial>
      </infoTributaria>
      <infoFactura>
        <fechaEmision><xsl:value-of select="concat(substring($fecha, 9, 2), '/', substring($fecha, 6, 2), '/', substring($fecha, 1, 4))" /></fechaEmision>
      </infoFactura>
    </factura>
  </xsl:template>
  <xsl:template match="text()" />
</xsl:stylesheet>
