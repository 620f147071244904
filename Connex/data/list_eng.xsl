<?xml version="1.0" encoding="utf-8"?>
<!-- File > Print List: a list (its title, the column headings and the rows) as text, a line to a row. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="text" encoding="utf-8"/>

	<xsl:template match="/list">
		<xsl:value-of select="@title"/>
		<xsl:text>&#10;&#10;</xsl:text>
		<xsl:apply-templates select="heading|row"/>
	</xsl:template>

	<xsl:template match="heading|row">
		<xsl:for-each select="cell">
			<xsl:if test="position() != 1"><xsl:text>  |  </xsl:text></xsl:if>
			<xsl:value-of select="."/>
		</xsl:for-each>
		<xsl:text>&#10;</xsl:text>
	</xsl:template>
</xsl:stylesheet>
