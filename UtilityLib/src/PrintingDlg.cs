using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;

namespace UtilityLib
{
	/// <summary>
	/// Prints a record's print document through a style sheet. The style sheet turns the
	/// document into text, whose lines are printed page after page, long lines wrapped, through
	/// the framework's printing, on the default printer, the one PrinterName names or the one
	/// the user picks.
	/// </summary>
	public class PrintingDlg : Form
	{
		private const float DEFAULT_FONT_SIZE = 10;
		private const string DEFAULT_FONT_NAME = "Arial";

		private string m_sPrinterName = "";
		private string[] m_saLines = null;
		private int m_nNextLine = 0;
		private Font m_PrintFont = null;

		public PrintingDlg()
		{
		}

		/// <summary>
		/// The printer printed to; empty for the default printer.
		/// </summary>
		public string PrinterName
		{
			get { return m_sPrinterName; }
			set { m_sPrinterName = (value == null) ? "" : value; }
		}

		/// <summary>
		/// Prints the document with the style sheet at sPath, asking for the printer if
		/// bPromptForPrinter is true. The font is the one the document's first element with a
		/// recfont or recsize attribute names.
		/// </summary>
		public void Print(XmlDocument doc, string sPath, bool bPromptForPrinter)
		{
			string sText = Transform(doc, sPath);
			using (PrintDocument printDoc = new PrintDocument())
			{
				if (m_sPrinterName != "")
				{
					printDoc.PrinterSettings.PrinterName = m_sPrinterName;
				}
				if (bPromptForPrinter)
				{
					using (PrintDialog dlg = new PrintDialog())
					{
						dlg.Document = printDoc;
						dlg.UseEXDialog = true;
						if (dlg.ShowDialog() != DialogResult.OK)
						{
							return;
						}
					}
				}
				m_saLines = sText.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
				m_nNextLine = 0;
				// The job is named after the document's first line, which a printer that writes
				// files names its file after.
				foreach (string sLine in m_saLines)
				{
					if (sLine.Trim() != "")
					{
						printDoc.DocumentName = (sLine.Trim().Length > 60) ? sLine.Trim().Substring(0, 60) : sLine.Trim();
						break;
					}
				}
				using (m_PrintFont = GetFont(doc))
				{
					printDoc.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
					printDoc.Print();
				}
			}
		}

		/// <summary>
		/// The text of the document as the style sheet at sPath makes it.
		/// </summary>
		public static string Transform(XmlDocument doc, string sPath)
		{
			XslCompiledTransform xslt = new XslCompiledTransform();
			// read through a stream, so that a path written with backslashes resolves as file
			// paths do
			using (FileStream stream = new FileStream(sPath, FileMode.Open, FileAccess.Read))
			using (XmlReader reader = XmlReader.Create(stream))
			{
				xslt.Load(reader);
			}
			using (StringWriter writer = new StringWriter())
			{
				xslt.Transform(doc, null, writer);
				return writer.ToString();
			}
		}

		private static Font GetFont(XmlDocument doc)
		{
			string sName = DEFAULT_FONT_NAME;
			float fSize = DEFAULT_FONT_SIZE;
			XmlElement elem = (XmlElement)doc.SelectSingleNode("//*[@recfont or @recsize]");
			if (elem != null)
			{
				if (elem.GetAttribute("recfont") != "")
				{
					sName = elem.GetAttribute("recfont");
				}
				float f;
				if (float.TryParse(elem.GetAttribute("recsize"), System.Globalization.NumberStyles.Float,
					System.Globalization.CultureInfo.InvariantCulture, out f) && f > 0)
				{
					fSize = f;
				}
			}
			return new Font(sName, fSize);
		}

		/// <summary>
		/// Prints the lines that fit on the page, each wrapped to the margins.
		/// </summary>
		private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// drawn in points (the margins are in hundredths of an inch), in which Mono's printing
			// lays out text and measures it alike
			e.Graphics.PageUnit = GraphicsUnit.Point;
			RectangleF bounds = new RectangleF(e.MarginBounds.Left * 0.72f, e.MarginBounds.Top * 0.72f,
				e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
			float fY = bounds.Top;
			float fLineHeight = m_PrintFont.GetHeight(e.Graphics);
			while (m_nNextLine < m_saLines.Length)
			{
				string sLine = m_saLines[m_nNextLine];
				float fHeight = (sLine == "") ? fLineHeight : e.Graphics.MeasureString(sLine, m_PrintFont, (int)bounds.Width).Height;
				// a line taller than a whole page is printed on a page of its own, cut off
				if (fY + fHeight > bounds.Bottom && fY > bounds.Top)
				{
					break;
				}
				// laid out in the rest of the page, as a box of the measured height can clip the text
				e.Graphics.DrawString(sLine, m_PrintFont, Brushes.Black, new RectangleF(bounds.Left, fY, bounds.Width, bounds.Bottom - fY));
				fY += fHeight;
				m_nNextLine++;
			}
			e.HasMorePages = m_nNextLine < m_saLines.Length;
		}
	}
}
