/*
 * Holds the print settings that LvTool.OnPrintPage and OnQueryPageSettings read for each page,
 * plus the enum that places the page number. Each field sits behind a get/set property with no
 * checks, and each DefaultValue attribute repeats its initializer, so the two must change
 * together.
 */
using System;
using Shared.Tools.Globalize;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Shared.Tools.ListView
{
	/// <summary>
	/// None gives the whole margin area to rows. Top or Bottom takes two font-height lines from the
	/// row area and prints the number in one line at that edge.
	/// </summary>
	public enum PrintPageNumberValues{None, Top, Bottom}

	public class LvToolPrintOpt: GlobalizedObject
	{
		// private backup members
		private bool printSelectedRows = true;
		/// <summary>
		/// OnQueryPageSettings sets landscape only when this is true and the printer reports a
		/// nonzero LandscapeAngle.
		/// </summary>
		private bool printLandscape = false;
		/// <summary>
		/// When true, each row is as tall as the most lines any visible cell needs. When false,
		/// text is cut with an ellipsis and every row is one line.
		/// </summary>
		private bool printWordWrap = true;
		/// <summary>
		/// This font sets the line height used for all page layout.
		/// </summary>
		private Font printFont = new Font("Times New Roman", 9.75f);
		/// <summary>
		/// When false, the header, its rule and the blank line after it appear only on page 1.
		/// </summary>
		private bool printRepeatColumnHeader = true;
		private PrintPageNumberValues printPageNumber = PrintPageNumberValues.Bottom;
		private string printPageNumerText = String.Empty;
		/// <summary>
		/// Used only for the page-number line; cells follow their column's TextAlign.
		/// </summary>
		private HorizontalAlignment printPageNumberHorizontalAlign = HorizontalAlignment.Center;

		// printselectedrows
		[GlobalizedPropertyAttribute("OPT_PRINTSELECTEDROWS_NAME", Category = "OPT_PRINTSELECTION_CAT",
		Description = "OPT_PRINTSELECTEDROWS_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(true)]
		public bool SelectedRows
		{
			// When true, OnPrintPage skips unselected items without using page height. Print(bool,
			// bool) overwrites this value before printing.
			get { return printSelectedRows; }
			set { printSelectedRows = value; }
		}

		// printlandscape
		[GlobalizedPropertyAttribute("OPT_PRINTLANDSCAPE_NAME", Category = "OPT_PRINTFORMAT_CAT",
		Description = "OPT_PRINTLANDSCAPE_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(false)]
		public bool Landscape
		{
			get { return printLandscape; }
			set { printLandscape = value; }
		}

		// printwordwrap
		[GlobalizedPropertyAttribute("OPT_PRINTWORDWRAP_NAME", Category = "OPT_PRINTFORMAT_CAT",
		Description = "OPT_PRINTWORDWRAP_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(true)]
		public bool WordWrap
		{
			get { return printWordWrap; }
			set { printWordWrap = value; }
		}

		// printfont
		[GlobalizedPropertyAttribute("OPT_PRINTFONT_NAME", Category = "OPT_PRINTFORMAT_CAT",
		Description = "OPT_PRINTFONT_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(typeof(Font), "Times New Roman, 9.75pt")]
		public Font Font
		{
			// OnPrintPage uses the ListView's font when this is null. Lines per page are
			// floor(margin height / font height), so a height of 1000 with a 15-unit font gives
			// 66.
			get { return printFont; }
			set { printFont = value; }
		}

		// printrepeatcolumnheader
		[GlobalizedPropertyAttribute("OPT_PRINTREPEATCOLHEADER_NAME", Category = "OPT_PRINTFORMAT_CAT",
		Description = "OPT_PRINTREPEATCOLHEADER_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(true)]
		public bool RepeatColumnHeader
		{
			get { return printRepeatColumnHeader; }
			set { printRepeatColumnHeader = value; }
		}

		// printpagenumber
		[GlobalizedPropertyAttribute("OPT_PRINTPAGENUM_NAME", Category = "OPT_PRINTFORMAT_CAT",
		Description = "OPT_PRINTPAGENUM_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(typeof(PrintPageNumberValues), "Bottom")]
		public PrintPageNumberValues PrintPageNumber
		{
			get { return printPageNumber; }
			set { printPageNumber = value; }
		}

		// printpagenumbertext
		[GlobalizedPropertyAttribute("OPT_PRINTPAGENUMTEXT_NAME", Category = "OPT_PRINTFORMAT_CAT",
		Description = "OPT_PRINTPAGENUMTEXT_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue("")]
		public string PageNumerText
		{
			// A non-empty text gets a space before the number, so "Page" prints "Page 3" and an
			// empty text prints "3".
			get { return printPageNumerText; }
			set { printPageNumerText = value; }
		}

		// printpagenumberhoraling
		[GlobalizedPropertyAttribute("OPT_PRINTPAGENUMALIGN_NAME", Category = "OPT_PRINTFORMAT_CAT",
		Description = "OPT_PRINTPAGENUMALIGN_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(typeof(HorizontalAlignment), "Center")]
		public HorizontalAlignment PageNumberHorizontalAlign
		{
			get { return printPageNumberHorizontalAlign; }
			set { printPageNumberHorizontalAlign = value; }
		}
	}
}
