<?xml version="1.0" encoding="utf-8"?>
<!-- FACTURADOR UNIVERSAL -> INFILE: a universal invoice (Facture) as the SAT Guatemala FEL document (GTDocumento) that
     Infile signs and certifies: general data, issuer and receiver. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:dte="http://www.sat.gob.gt/dte/fel/0.2.0">
  <xsl:output method="xml" omit-xml-declaration="yes" />
  <xsl:template match="/Facture/documento/encabezado">
    <dte:GTDocumento Version="0.1">
      <dte:SAT ClaseDocumento="dte">
        <dte:DTE ID="DatosCertificados">
          <dte:DatosEmision ID="DatosEmision">
            <dte:DatosGenerales Tipo="FACT" CodigoMoneda="GTQ" FechaHoraEmision="{clasificacion/@fecha_documento}" />
            <dte:Emisor NITEmisor="{emisor/@numero_identificacion}" NombreEmisor="{emisor/@razon_social}" CodigoEstablecimiento="1" AfiliacionIVA="GEN" />
            <dte:Receptor IDReceptor="{receptor/@numero_identificacion}" NombreReceptor="{receptor/@razon_social}" />
          </dte:DatosEmision>
        </dte:DTE>
      </dte:SAT>
    </dte:GTDocumento>
  </xsl:template>
</xsl:stylesheet>
