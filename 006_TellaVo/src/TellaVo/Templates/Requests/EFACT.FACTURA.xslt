<?xml version="1.0" encoding="utf-8"?>
<!-- FACTURADOR UNIVERSAL, EFACT, tipo_documento FACTURA: the Facture document as the CSV the Efact agent reads (EfactPeru_PathIn):
     line C (header: tipo, serie, numero, fecha, moneda, emisor, receptor, totales) and one line D per item, inside <Efactcsv>. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/Facture/documento">
    <xsl:variable name="e" select="encabezado" />
    <Efactcsv>
      <xsl:value-of select="concat('C,', $e/clasificacion/@tipo_documento_equivalente, ',', encabezado_personalizado/informacion_adicional[@id='Serie']/@valor, ',',
        $e/numero_documento/@numeracion_erp, ',', $e/clasificacion/@fecha_documento, ',', $e/moneda/@codigo, ',', $e/emisor/@numero_identificacion, ',',
        translate($e/emisor/@nombre, ',', ' '), ',', $e/receptor/@tipo_identificacion, ',', $e/receptor/@numero_identificacion, ',',
        translate($e/receptor/@nombre, ',', ' '), ',', $e/totales/@gravado, ',', $e/totales/@igv, ',', $e/totales/@total, '&#10;')" />
      <xsl:for-each select="detalle/item">
        <xsl:value-of select="concat('D,', position(), ',', @cantidad, ',', @unidad, ',', translate(@descripcion, ',', ' '), ',', @valor_unitario, ',', @valor_venta, ',', @igv, '&#10;')" />
      </xsl:for-each>
    </Efactcsv>
  </xsl:template>
</xsl:stylesheet>
