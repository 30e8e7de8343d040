<?xml version="1.0" encoding="UTF-8"?>
<!-- Test sheet in the shape of the SAT original-string XSLT: "||" + values of the attributes but Sello/Certificado + "||". -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="UTF-8"/>
  <xsl:template match="/">|<xsl:for-each select="//@*[local-name()!='Sello' and local-name()!='Certificado' and local-name()!='schemaLocation' and normalize-space(.)!='']">|<xsl:value-of select="normalize-space(.)"/></xsl:for-each>||</xsl:template>
</xsl:stylesheet>
