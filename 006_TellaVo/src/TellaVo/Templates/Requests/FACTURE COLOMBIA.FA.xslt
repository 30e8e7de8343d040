<?xml version="1.0" encoding="utf-8"?>
<!-- Facturador Universal, FACTURE COLOMBIA, invoice (tipo_documento FA): Facture takes its own document, so it goes as it is. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="no" />
  <xsl:template match="@*|node()">
    <xsl:copy><xsl:apply-templates select="@*|node()" /></xsl:copy>
  </xsl:template>
</xsl:stylesheet>
