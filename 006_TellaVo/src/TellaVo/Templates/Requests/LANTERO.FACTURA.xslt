<?xml version="1.0" encoding="utf-8"?>
<!-- FACTURADOR UNIVERSAL: a Facture invoice (tipo_documento FACTURA) as the unsealed CFDI 4.0 sent to
     the Lantero program (ProcesarPeticiones_LanteroMexico), which seals it with the issuer's key and stamps it: series, folio, date and issuer. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:cfdi="http://www.sat.gob.mx/cfd/4">
  <xsl:output method="xml" omit-xml-declaration="yes" />
  <xsl:template match="/">
    <xsl:for-each select="Facture/documento/encabezado">
      <cfdi:Comprobante Version="4.0" Serie="{numero_documento/@numeracion_prefijo}" Folio="{numero_documento/@numeracion_erp}"
                        Fecha="{clasificacion/@fecha_documento}T{clasificacion/@hora_documento}" Sello="" NoCertificado="" Certificado="">
        <cfdi:Emisor Rfc="{emisor/@numero_identificacion}" />
      </cfdi:Comprobante>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
