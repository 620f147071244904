<?xml version="1.0" encoding="utf-8"?>
<!-- A batch report of a local file (Batch > View Reports, and its printing) as text: its header, then a line
     for each search key or record. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="text" encoding="utf-8"/>

	<xsl:template match="/batchreport">
		<xsl:choose>
			<xsl:when test="@type = 'SEARCH'">Batch search report</xsl:when>
			<xsl:when test="@type = 'Action'">Batch record action report</xsl:when>
			<xsl:when test="@type = 'Export'">Batch export report</xsl:when>
			<xsl:when test="@type = 'Labels'">Batch label print report</xsl:when>
			<xsl:when test="@type = 'HOLDINGS'">Holdings by VELTARIX number report</xsl:when>
		</xsl:choose>
		<xsl:text>&#10;Local file: </xsl:text><xsl:value-of select="@file"/>
		<xsl:text>&#10;Started: </xsl:text><xsl:value-of select="translate(@starttime, 'T', ' ')"/>
		<xsl:text>   Duration: </xsl:text><xsl:value-of select="@duration"/>
		<xsl:text>&#10;Session: </xsl:text><xsl:value-of select="@sessionid"/>
		<xsl:text>&#10;Records exported and reported: </xsl:text><xsl:value-of select="@bibsexported"/>
		<xsl:text> bibliographic, </xsl:text><xsl:value-of select="@authsexported"/>
		<xsl:text> authority&#10;&#10;</xsl:text>
		<xsl:if test="not(row)">No records.&#10;</xsl:if>
		<xsl:apply-templates select="row"/>
	</xsl:template>

	<!-- a search key: the key, its result, the record found and its save number -->
	<xsl:template match="row[@searchkey]">
		<xsl:value-of select="@searchkey"/><xsl:text>  |  </xsl:text>
		<xsl:choose>
			<xsl:when test="@result = 'SAVED'">Saved</xsl:when>
			<xsl:when test="@result = 'NOHITS'">No record found</xsl:when>
			<xsl:when test="@result = 'MULTIPLEHITS'">Several records found</xsl:when>
			<xsl:otherwise>Error</xsl:otherwise>
		</xsl:choose>
		<xsl:if test="normalize-space(@controlnum) != ''"><xsl:text>  |  #</xsl:text><xsl:value-of select="@controlnum"/></xsl:if>
		<xsl:if test="@savefilenum != '0'"><xsl:text>  |  save file </xsl:text><xsl:value-of select="@savefilenum"/></xsl:if>
		<xsl:if test="normalize-space(@error) != ''"><xsl:text>  |  </xsl:text><xsl:value-of select="@error"/></xsl:if>
		<xsl:text>&#10;</xsl:text>
	</xsl:template>

	<!-- a record's transaction (a UtilityLib.Utility.FinalActions number): what was done, its result, the record
	     and its save numbers -->
	<xsl:template match="row">
		<xsl:choose>
			<xsl:when test="@transactiontype = 1">Validate</xsl:when>
			<xsl:when test="@transactiontype = 2">Update holdings</xsl:when>
			<xsl:when test="@transactiontype = 3">Produce and update holdings</xsl:when>
			<xsl:when test="@transactiontype = 4">Print label</xsl:when>
			<xsl:when test="@transactiontype = 5">Export</xsl:when>
			<xsl:when test="@transactiontype = 6">Delete holdings</xsl:when>
			<xsl:when test="@transactiontype = 7">Replace</xsl:when>
			<xsl:when test="@transactiontype = 8">Add to authority file</xsl:when>
			<xsl:when test="@transactiontype = 9">Submit</xsl:when>
			<xsl:otherwise>-</xsl:otherwise>
		</xsl:choose>
		<xsl:text>  |  </xsl:text>
		<xsl:choose>
			<xsl:when test="@result = 'OK' or @result = 'UploadSuccess'">Done</xsl:when>
			<xsl:when test="@result = 'NotProcessed'">Not processed</xsl:when>
			<xsl:when test="@result = 'DuplicateUpload'">Not done: the record was replaced since it was saved</xsl:when>
			<xsl:when test="@result = 'ValidateError'">Not done: validation errors</xsl:when>
			<xsl:otherwise>Failed</xsl:otherwise>
		</xsl:choose>
		<xsl:if test="normalize-space(@controlnum) != ''"><xsl:text>  |  #</xsl:text><xsl:value-of select="@controlnum"/></xsl:if>
		<xsl:if test="normalize-space(@title) != ''"><xsl:text>  |  </xsl:text><xsl:value-of select="@title"/></xsl:if>
		<xsl:if test="@savefilenum != '0'"><xsl:text>  |  save file </xsl:text><xsl:value-of select="@savefilenum"/></xsl:if>
		<xsl:if test="@newsavefilenum != '0' and @newsavefilenum != @savefilenum"><xsl:text> (now </xsl:text><xsl:value-of select="@newsavefilenum"/><xsl:text>)</xsl:text></xsl:if>
		<xsl:if test="normalize-space(@error) != ''"><xsl:text>  |  </xsl:text><xsl:value-of select="@error"/></xsl:if>
		<xsl:text>&#10;</xsl:text>
	</xsl:template>
</xsl:stylesheet>
