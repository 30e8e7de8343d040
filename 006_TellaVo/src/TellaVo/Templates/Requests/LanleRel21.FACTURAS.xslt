<?xml version="1.0" encoding="utf-8"?>
<!-- LANLEREL 2.1, documment_type FACTURAS: the request (Factura: Credenciales, Comprobante) as the SOAP call Enviar of PeruService
     (IService, http://tempuri.org/): ruc, usuario, clave and documentoElectronico (tipoDocumento, serie, correlativo, fechaEmision,
     then emisor, receptor, producto and totales as they come). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:soapenv="http://schemas.xmlsoap.org/soap/envelope/" xmlns:tem="http://tempuri.org/">
  <xsl:template match="/Factura">
    <soapenv:Envelope>
      <soapenv:Header />
      <soapenv:Body>
        <tem:Enviar>
          <tem:ruc><xsl:value-of select="Credenciales/Ruc" /></tem:ruc>
          <tem:usuario><xsl:value-of select="Credenciales/Usuario" /></tem:usuario>
          <tem:clave><xsl:value-of select="Credenciales/Clave" /></tem:clave>
          <tem:documentoElectronico>
            <tipoDocumento><xsl:value-of select="Comprobante/TipoDoc" /></tipoDocumento>
            <serie><xsl:value-of select="substring-before(Comprobante/Numeracion, '-')" /></serie>
            <correlativo><xsl:value-of select="substring-after(Comprobante/Numeracion, '-')" /></correlativo>
            <fechaEmision><xsl:value-of select="Comprobante/FechaEmision" /></fechaEmision>
            <xsl:copy-of select="Comprobante/emisor | Comprobante/receptor | Comprobante/producto | Comprobante/totales" />
          </tem:documentoElectronico>
        </tem:Enviar>
      </soapenv:Body>
    </soapenv:Envelope>
  </xsl:template>
</xsl:stylesheet>
