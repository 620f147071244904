<?xml version="1.0" encoding="utf-8"?>
<!-- File > Print of a record: the record's print document (cdfile/cdfrec) as text. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="text" encoding="utf-8"/>

	<xsl:template match="/">
		<xsl:apply-templates select="cdfile/cdfrec"/>
	</xsl:template>

	<xsl:template match="cdfrec" priority="1">
		<xsl:call-template name="line"><xsl:with-param name="label">Constant data: </xsl:with-param><xsl:with-param name="value" select="@cdname"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Local file: </xsl:with-param><xsl:with-param name="value" select="@localpath"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Authority record number: </xsl:with-param><xsl:with-param name="value" select="@arn"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Authority status: </xsl:with-param><xsl:with-param name="value" select="@authstatus"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Holdings: </xsl:with-param><xsl:with-param name="value" select="@holdings"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="value" select="@locked"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="value" select="@slot"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="value" select="@expires"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Workflow: </xsl:with-param><xsl:with-param name="value" select="@wfl"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">My Status: </xsl:with-param><xsl:with-param name="value" select="@mst"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Source: </xsl:with-param><xsl:with-param name="value" select="@src"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Validate: </xsl:with-param><xsl:with-param name="value" select="@val"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Update Holdings: </xsl:with-param><xsl:with-param name="value" select="@uhd"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Delete Holdings: </xsl:with-param><xsl:with-param name="value" select="@dhd"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Produce: </xsl:with-param><xsl:with-param name="value" select="@pro"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Replace: </xsl:with-param><xsl:with-param name="value" select="@rep"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Report Error: </xsl:with-param><xsl:with-param name="value" select="@err"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Export: </xsl:with-param><xsl:with-param name="value" select="@exp"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Label: </xsl:with-param><xsl:with-param name="value" select="@lbl"/></xsl:call-template>
		<xsl:call-template name="line"><xsl:with-param name="label">Institution: </xsl:with-param><xsl:with-param name="value" select="@ins"/></xsl:call-template>
		<xsl:text>&#10;</xsl:text>
		<xsl:apply-templates select="*"/>
	</xsl:template>

	<!-- the leader -->
	<xsl:template match="cdfrec/a">
		<xsl:text>Ldr  </xsl:text><xsl:value-of select="."/><xsl:text>&#10;</xsl:text>
	</xsl:template>

	<!-- a control field: c and its tag -->
	<xsl:template match="cdfrec/*[starts-with(name(), 'c')]">
		<xsl:value-of select="substring(name(), 2)"/><xsl:text>  </xsl:text><xsl:value-of select="."/><xsl:text>&#10;</xsl:text>
	</xsl:template>

	<!-- a variable field: v and its tag, the indicators, the subfields (s and the code, the data in d);
	     a first subfield a is shown without its code, as the editor shows it -->
	<xsl:template match="cdfrec/*[starts-with(name(), 'v')]">
		<xsl:value-of select="substring(name(), 2)"/><xsl:text> </xsl:text>
		<xsl:value-of select="@i1"/><xsl:value-of select="@i2"/>
		<xsl:for-each select="*[starts-with(name(), 's')]">
			<xsl:text> </xsl:text>
			<xsl:if test="position() != 1 or name() != 'sa'">
				<xsl:text>&#x01C2;</xsl:text><xsl:value-of select="substring(name(), 2)"/><xsl:text> </xsl:text>
			</xsl:if>
			<xsl:value-of select="d"/>
		</xsl:for-each>
		<xsl:text>&#10;</xsl:text>
	</xsl:template>

	<xsl:template name="line">
		<xsl:param name="label"/>
		<xsl:param name="value"/>
		<xsl:if test="normalize-space($value) != ''">
			<xsl:value-of select="$label"/><xsl:value-of select="$value"/><xsl:text>&#10;</xsl:text>
		</xsl:if>
	</xsl:template>
</xsl:stylesheet>
