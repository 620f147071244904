/*
 * Checks how Subfield splits a linking value into tag, occurrence number and character set, and
 * how Field005 splits its value into date and time. It also covers the shorter or wrong-kind
 * inputs that leave those parts null.
 */
using System.Collections;
using CatRecordLib;
using Xunit;

namespace Connex.Tests
{
	public class FieldParsingTests
	{
		[Fact]
		public void LinkingSubfieldSplitsTagNumberAndCharSet()
		{
			Subfield sf = new Subfield('6', "880-01/(3/r");
			Assert.Equal("880", sf.LinkingTag);
			Assert.Equal("01", sf.LinkingNumber);
			Assert.Equal("(3", sf.LinkingCharSet);

			Subfield sfShort = new Subfield('6', "245-02");
			Assert.Equal("245", sfShort.LinkingTag);
			Assert.Equal("02", sfShort.LinkingNumber);
			Assert.Null(sfShort.LinkingCharSet);

			// Only code '6' is parsed, and only in the form tag-number with a two-digit number. A
			// one-digit number or another code gives a null tag.
			Assert.Null(new Subfield('a', "880-01/(3/r").LinkingTag);
			Assert.Null(new Subfield('6', "880-1").LinkingTag);
		}

		[Fact]
		public void ReplacedDateSplitsIntoDateAndTime()
		{
			Field005 f = new Field005("20261213103000.0");
			Assert.Equal("20261213", f.ReplacedDateShort);
			Assert.Equal("103000.0", f.ReplacedTime);

			Field005 fDateOnly = new Field005("20261213");
			Assert.Equal("20261213", fDateOnly.ReplacedDateShort);
			Assert.Null(fDateOnly.ReplacedTime);
			Assert.Null(new Field005("2026").ReplacedDateShort);

			Field005 fClone = (Field005)f.Clone();
			Assert.Equal(f.ReplacedDate, fClone.ReplacedDate);
		}
	}
}
