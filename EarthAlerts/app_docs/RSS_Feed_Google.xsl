<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:output method="html" encoding="utf-8" indent="no" />
<xsl:template match="/">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<style type="text/css">body{font-family:Tahoma,Arial,sans-serif;font-size:8pt;margin:4px}div.item{margin-bottom:10px}a.title{font-weight:bold;color:#0000cc}span.date{color:#666666}div.desc{margin-top:2px}</style>
</head>
<body>
<xsl:choose>
<xsl:when test="count(rss/channel/item) = 0"><p>No news items found.</p></xsl:when>
<xsl:otherwise>
<xsl:for-each select="rss/channel/item">
<div class="item">
<a class="title" href="{link}"><xsl:value-of select="title" /></a><br />
<span class="date"><xsl:value-of select="pubDate" /><xsl:if test="source"> - <xsl:value-of select="source" /></xsl:if></span>
<div class="desc"><xsl:call-template name="notarget"><xsl:with-param name="s" select="string(description)" /></xsl:call-template></div>
</div>
</xsl:for-each>
</xsl:otherwise>
</xsl:choose>
</body>
</html>
</xsl:template>
<xsl:template name="notarget">
<xsl:param name="s" />
<xsl:choose>
<xsl:when test="contains($s, ' target=&quot;_blank&quot;')">
<xsl:value-of select="substring-before($s, ' target=&quot;_blank&quot;')" disable-output-escaping="yes" />
<xsl:call-template name="notarget"><xsl:with-param name="s" select="substring-after($s, ' target=&quot;_blank&quot;')" /></xsl:call-template>
</xsl:when>
<xsl:otherwise><xsl:value-of select="$s" disable-output-escaping="yes" /></xsl:otherwise>
</xsl:choose>
</xsl:template>
</xsl:stylesheet>
