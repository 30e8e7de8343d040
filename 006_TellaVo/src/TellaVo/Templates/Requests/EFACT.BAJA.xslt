<?xml version="1.0" encoding="utf-8"?>
<!-- FACTURADOR UNIVERSAL, EFACT, tipo_documento BAJA (ANULAR_DOCUMENTO): the cancellation CSV uploaded to Efact (EfactPeru_PathBaja),
     one line B: ruc, tipo, serie, numero of the cancelled document, date and reason, inside <Efactcsv>. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/Facture/documento">
    <xsl:variable name="e" select="encabezado" />
    <Efactcsv>
      <xsl:value-of select="concat('B,', $e/emisor/@numero_identificacion, ',', $e/clasificacion/@tipo_documento_equivalente, ',',
        encabezado_personalizado/informacion_adicional[@id='Serie']/@valor, ',', $e/numero_documento/@numeracion_erp, ',', $e/clasificacion/@fecha_documento, ',',
        translate(encabezado_personalizado/informacion_adicional[@id='Motivo']/@valor, ',', ' '), '&#10;')" />
    </Efactcsv>
  </xsl:template>
</xsl:stylesheet>
