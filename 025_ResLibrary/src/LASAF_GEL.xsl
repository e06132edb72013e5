<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the properties XML written beside it into a page: the general entries of the
     description first, then one table for each element that holds records (elements with attributes and no children). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:variable name="title">Event List Properties</xsl:variable>

  <xsl:template match="/">
    <html>
      <head>
        <title><xsl:value-of select="$title"/></title>
        <style type="text/css">
          body { font-family: sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; margin-bottom: 12px; }
          th, td { border: 1px solid #a0a0a0; padding: 2px 6px; text-align: left; vertical-align: top; }
          th { background: #e0e0e0; }
        </style>
      </head>
      <body>
        <img src="AlrinorLogo.jpg" alt=""/>
        <h2><xsl:value-of select="$title"/></h2>
        <table>
          <xsl:for-each select="//ImageDescription/*[not(*) and not(@*)] | //GISTEventListDescription/*[not(*) and not(@*)]">
            <tr><th><xsl:value-of select="name()"/></th><td><xsl:value-of select="."/></td></tr>
          </xsl:for-each>
        </table>
        <xsl:for-each select="//*[*[@* and not(*)]]">
          <h3><xsl:value-of select="name()"/><xsl:if test="@Name"> - <xsl:value-of select="@Name"/></xsl:if></h3>
          <table>
            <xsl:apply-templates select="*[@* and not(*)]"/>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="ScannerSettingRecord">
    <tr>
      <th><xsl:value-of select="@Description"/><xsl:if test="not(@Description) or @Description=''"><xsl:value-of select="@Identifier"/></xsl:if></th>
      <td><xsl:value-of select="@Variant"/><xsl:text> </xsl:text><xsl:value-of select="@Unit"/></td>
    </tr>
  </xsl:template>

  <xsl:template match="FilterSettingRecord">
    <tr>
      <th><xsl:value-of select="@Description"/><xsl:if test="not(@Description) or @Description=''"><xsl:value-of select="@ObjectName"/></xsl:if></th>
      <td><xsl:value-of select="@Attribute"/></td>
      <td><xsl:value-of select="@Variant"/><xsl:text> </xsl:text><xsl:value-of select="@Unit"/></td>
    </tr>
  </xsl:template>

  <xsl:template match="*">
    <tr>
      <th><xsl:value-of select="name()"/></th>
      <td>
        <xsl:for-each select="@*">
          <xsl:if test="position() &gt; 1">; </xsl:if>
          <xsl:value-of select="name()"/> = <xsl:value-of select="."/>
        </xsl:for-each>
      </td>
    </tr>
  </xsl:template>
</xsl:stylesheet>
