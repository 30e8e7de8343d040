<?xml version="1.0" encoding="utf-8"?>
<!-- FACTURADOR UNIVERSAL, ANULAR_DOCUMENTO with LANTERO: the request (<Listar><code>folder|answer|UUID</code></Listar>) as it is;
     ProcesarPeticiones_LanteroMexico.AnularDocumentos reads it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>
