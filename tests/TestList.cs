using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Shared.Tools.ListView.Tests
{
	// builds the lists the tests hand to LvTool
	static class TestList
	{
		// columns: Name 100, Intern 0 (hidden), Text 100, Preis 200 right-aligned
		public static System.Windows.Forms.ListView Make(params string[][] rows)
		{
			System.Windows.Forms.ListView lv = new System.Windows.Forms.ListView();
			// a shown list has its handle; mono keeps SelectedItems only then
			IntPtr handle = lv.Handle;
			lv.View = View.Details;
			lv.Columns.Add("Name", 100, HorizontalAlignment.Left);
			lv.Columns.Add("Intern", 0, HorizontalAlignment.Left);
			lv.Columns.Add("Text", 100, HorizontalAlignment.Left);
			lv.Columns.Add("Preis", 200, HorizontalAlignment.Right);
			foreach(string[] row in rows)
			{
				lv.Items.Add(new ListViewItem(row));
			}
			return lv;
		}

		// the lines, each ended by a line break
		public static string Lines(params string[] lines)
		{
			return String.Join(Environment.NewLine, lines) + Environment.NewLine;
		}

		// count rows of plain text, every second one selected
		public static System.Windows.Forms.ListView MakeLong(int count)
		{
			System.Windows.Forms.ListView lv = Make();
			for(int i = 0; i < count; i++)
			{
				lv.Items.Add(new ListViewItem(new string[] {"Zeile " + i, "", "Text", i.ToString()})).Selected = i % 2 == 0;
			}
			return lv;
		}
	}
}
