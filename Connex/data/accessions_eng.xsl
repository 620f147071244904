<?xml version="1.0" encoding="utf-8"?>
<!-- File > Print Accessions List: an entry for each record, its call number, then its author, title, edition and
     imprint (each after its vernacular form), then the fields of the tag the options name. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="text" encoding="utf-8"/>

	<xsl:template match="/Accessions_List">
		<xsl:text>Accessions list&#10;&#10;</xsl:text>
		<xsl:apply-templates select="Accessions_List_Entry"/>
	</xsl:template>

	<xsl:template match="Accessions_List_Entry">
		<xsl:for-each select="*[name() != 'TagOnAL']|TagOnAL/*">
			<xsl:if test="normalize-space(.) != ''">
				<xsl:if test="name() != 'call'"><xsl:text>    </xsl:text></xsl:if>
				<xsl:value-of select="normalize-space(.)"/><xsl:text>&#10;</xsl:text>
			</xsl:if>
		</xsl:for-each>
		<xsl:text>&#10;</xsl:text>
	</xsl:template>
</xsl:stylesheet>
