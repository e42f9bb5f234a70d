/*
 * Checks the HTML, CSV and text files and the clipboard formats an LvTool produces for a three-row
 * list. xUnit builds a new instance per test, so each test starts from default options with rows 0
 * and 2 selected. Saved writes to a temporary file and reads it back; the copy test reads the
 * clipboard's text and CSV formats. The tests expect the zero-width column to be left out of HTML
 * and text but kept in CSV, CSV cells to be quoted only when needed, and SelectedRows to limit the
 * rows.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Shared.Tools.ListView.Tests
{
	public class ExportTests
	{
		private LvTool lvTool;

		public ExportTests()
		{
			// The cells hold the separator cases: a semicolon, embedded double quotes, a line
			// break and an empty cell; h0 to h2 sit in the zero-width Intern column.
			System.Windows.Forms.ListView lv = TestList.Make(
				new string[] {"a;b", "h0", "", "1.00"},
				new string[] {"say \"hi\"", "h1", "x", "2.00"},
				new string[] {"Zeile\nzwei", "h2", "y", "3.00"});
			lv.Items[0].Selected = true;
			lv.Items[2].Selected = true;
			lvTool = new LvTool(lv);
		}

		// runs save on a temporary file and returns its text
		private static string Saved(Action<string> save)
		{
			// GetTempFileName creates an empty file; finally deletes it even when save throws.
			string fileName = Path.GetTempFileName();
			try
			{
				save(fileName);
				return File.ReadAllText(fileName);
			}
			finally
			{
				File.Delete(fileName);
			}
		}

		[Fact]
		public void SaveHTML()
		{
			lvTool.ExportProperties.HtmlWidthPercent = 80;
			lvTool.ExportProperties.HtmlBorder = 0;
			string html = Saved(lvTool.SaveHTML);
			Assert.Contains("WIDTH=\"80%\" BORDER = \"0\"", html);
			// widths in percent of the visible 400, the zero-width column left out
			Assert.Contains("<TH WIDTH=\"25\" HEIGHT=\"23\">Name</TH>", html);
			Assert.Contains("<TH WIDTH=\"50\" HEIGHT=\"23\">Preis</TH>", html);
			Assert.DoesNotContain("Intern", html);
			Assert.DoesNotContain("h0", html);
			// An empty cell is written as a line break tag.
			Assert.Contains("<TD>a;b</TD><TD><BR></TD><TD>1.00</TD>", html);
			// the first row gets the odd colour (WhiteSmoke), the second the even one (White)
			string[] rows = html.Split(new string[] {"      <TR"}, StringSplitOptions.None);
			Assert.Equal(4, rows.Length);
			Assert.StartsWith(" bgcolor=#F5F5F5>", rows[1]);
			Assert.StartsWith(">", rows[2]);
			Assert.StartsWith(" bgcolor=#F5F5F5>", rows[3]);

			lvTool.ExportProperties.SelectedRows = true;
			html = Saved(lvTool.SaveHTML);
			Assert.Contains("a;b", html);
			Assert.DoesNotContain("say", html);
			Assert.Contains("Zeile", html);
		}

		[Fact]
		public void SaveCSV()
		{
			lvTool.ExportProperties.CsvSeperator = ';';
			// With ';' as separator, a cell holding it, a quote or a line break is quoted and
			// inner quotes are doubled.
			Assert.Equal(TestList.Lines("\"a;b\";h0;;1.00",
				"\"say \"\"hi\"\"\";h1;x;2.00",
				"\"Zeile\nzwei\";h2;y;3.00"), Saved(lvTool.SaveCSV));

			lvTool.ExportProperties.CsvSeperator = ',';
			lvTool.ExportProperties.SelectedRows = true;
			// With ',' the cell "a;b" is no longer quoted, and only the selected rows 0 and 2
			// remain.
			Assert.Equal(TestList.Lines("a;b,h0,,1.00", "\"Zeile\nzwei\",h2,y,3.00"), Saved(lvTool.SaveCSV));
		}

		[Fact]
		public void SaveText()
		{
			// Text output has a header line, tab-separated cells, no quoting and no zero-width
			// column.
			Assert.Equal(TestList.Lines("Name\tText\tPreis",
				"a;b\t\t1.00",
				"say \"hi\"\tx\t2.00",
				"Zeile\nzwei\ty\t3.00"), Saved(lvTool.SaveText));
		}

		// the CSV clipboard format as text
		private static string ClipboardCsv()
		{
			// The CSV format comes back as a MemoryStream whose bytes are decoded as UTF-8.
			MemoryStream ms = (MemoryStream)Clipboard.GetDataObject().GetData(DataFormats.CommaSeparatedValue);
			return Encoding.UTF8.GetString(ms.ToArray());
		}

		[Fact]
		public void CopyToClipboard()
		{
			string text = TestList.Lines("Name\tText\tPreis", "a;b\t\t1.00", "Zeile\nzwei\ty\t3.00");
			string csv = TestList.Lines("a;b,h0,,1.00", "\"Zeile\nzwei\",h2,y,3.00");

			lvTool.CopyText(true);
			Assert.Equal(text, Clipboard.GetDataObject().GetData(DataFormats.Text));
			// CopyText puts only the text format on the clipboard; Copy afterwards puts both.
			Assert.False(Clipboard.GetDataObject().GetDataPresent(DataFormats.CommaSeparatedValue));

			lvTool.CopyCSV(true);
			Assert.Equal(csv, ClipboardCsv());

			lvTool.Copy(true);
			Assert.Equal(text, Clipboard.GetDataObject().GetData(DataFormats.Text));
			Assert.Equal(csv, ClipboardCsv());
		}
	}
}
