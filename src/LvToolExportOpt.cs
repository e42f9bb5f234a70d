/*
 * Holds the settings that LvTool's export code reads through its ExportProperties instance.
 * SaveHTML, SaveCSV and SaveText take SelectedRows from here, WriteHTML reads the width, border
 * and row colours, and WriteCSV reads the separator. The Copy methods take their own selectedRows
 * argument and ignore SelectedRows. Each value is a field behind a get/set property with no
 * checks. Each DefaultValue attribute repeats its field's initializer, so change both together or
 * a property grid will treat another value as the default.
 */
using System.ComponentModel;
using Shared.Tools.Globalize;
using System.Drawing;
using System.Windows.Forms;

namespace Shared.Tools.ListView
{
	public class LvToolExportOpt: GlobalizedObject
	{
		// private backup members
		private bool exportSelectedRows = false;
		/// <summary>
		/// WriteHTML writes this number followed by "%" as the table WIDTH. Nothing limits it to 0
		/// to 100, so any int is written out as it is.
		/// </summary>
		private int exportHtmlWidthPercent = 100;
		/// <summary>
		/// Written unchanged as the table's BORDER attribute.
		/// </summary>
		private int exportHtmlBorder = 1;
		/// <summary>
		/// WriteHTML starts with Even as the current colour and switches on each written row, so
		/// the first row gets Odd, the second Even, and so on. A row whose colour is White gets no
		/// bgcolor attribute.
		/// </summary>
		private Color exportHtmlBackColorOdd = Color.WhiteSmoke;
		private Color exportHtmlBackColorEven = Color.White;
		/// <summary>
		/// WriteCSV puts this between fields and quotes any field that holds it, a quote or a line
		/// break, after doubling quotes. For example, with ';' the text a;"b" becomes "a;""b""".
		/// </summary>
		private char exportCsvSeperator = ',';

		// exportselectedrows
		[GlobalizedPropertyAttribute("OPT_EXPSELECTEDROWS_NAME", Category = "OPT_EXPSELECTION_CAT",
		Description = "OPT_EXPSELECTEDROWS_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(false)]
		public bool SelectedRows
		{
			get { return exportSelectedRows; }
			set { exportSelectedRows = value; }
		}

		// exporthtmlwidthpercent
		[GlobalizedPropertyAttribute("OPT_EXPHTMLPERC_NAME", Category = "OPT_EXPHTML_CAT",
		Description = "OPT_EXPHTMLPERC_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(100)]
		public int HtmlWidthPercent
		{
			get { return exportHtmlWidthPercent; }
			set { exportHtmlWidthPercent = value; }
		}

		// exporthtmlborder
		[GlobalizedPropertyAttribute("OPT_EXPHTMLBORDER_NAME", Category = "OPT_EXPHTML_CAT",
		Description = "OPT_EXPHTMLBORDER_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(1)]
		public int HtmlBorder
		{
			get { return exportHtmlBorder; }
			set { exportHtmlBorder = value; }
		}

		// exporthtmlbackcolorodd
		[GlobalizedPropertyAttribute("OPT_EXPHTMLBACKCOLORODD_NAME", Category = "OPT_EXPHTML_CAT",
		Description = "OPT_EXPHTMLBACKCOLORODD_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(typeof(Color), "WhiteSmoke")]
		public Color HtmlBackColorOdd
		{
			get { return exportHtmlBackColorOdd; }
			set { exportHtmlBackColorOdd = value; }
		}

		// exporthtmlbackcolorwven
		[GlobalizedPropertyAttribute("OPT_EXPHTMLBACKCOLOREVEN_NAME", Category = "OPT_EXPHTML_CAT",
		Description = "OPT_EXPHTMLBACKCOLOREVEN_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(typeof(Color), "White")]
		public Color HtmlBackColorEven
		{
			get { return exportHtmlBackColorEven; }
			set { exportHtmlBackColorEven = value; }
		}

		// exportcsvseperator
		[GlobalizedPropertyAttribute("OPT_EXPCSVSEPERATOR_NAME", Category = "OPT_EXPCSV_CAT",
		Description = "OPT_EXPCSVSEPERATOR_DESC", Table = "Shared.Tools.ListView.strings"),
		DefaultValue(',')]
		public char CsvSeperator
		{
			get { return exportCsvSeperator; }
			set { exportCsvSeperator = value; }
		}
	}
}
