<?xml version="1.0" encoding="utf-8"?>
<!--
  index.xsl - index.html for split output: one link per documented package.
  Input: Packages/Package/PackageName and Packages/Package/FileName (a full path).
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title>dtsdoc - packages</title>
        <style type="text/css">body { font-family: Verdana, Arial, sans-serif; font-size: 10pt; }</style>
      </head>
      <body>
        <h1>DTS packages</h1>
        <ul>
          <xsl:for-each select="Packages/Package">
            <li>
              <a>
                <xsl:attribute name="href">
                  <xsl:call-template name="file-name">
                    <xsl:with-param name="path" select="translate(FileName, '\', '/')"/>
                  </xsl:call-template>
                </xsl:attribute>
                <xsl:value-of select="PackageName"/>
              </a>
            </li>
          </xsl:for-each>
        </ul>
      </body>
    </html>
  </xsl:template>

  <!-- The text after the last '/' -->
  <xsl:template name="file-name">
    <xsl:param name="path"/>
    <xsl:choose>
      <xsl:when test="contains($path, '/')">
        <xsl:call-template name="file-name">
          <xsl:with-param name="path" select="substring-after($path, '/')"/>
        </xsl:call-template>
      </xsl:when>
      <xsl:otherwise><xsl:value-of select="$path"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
