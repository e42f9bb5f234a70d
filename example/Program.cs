/*
 * Builds a details-view list of 60 article rows, wraps it in an LvTool and adds a menu whose
 * entries call that LvTool's preview, print, option dialog, save and copy methods. The preview
 * entries set PrintPreviewExt before each Print(true), and the copy entries read the export
 * options when clicked. Save asks for a file name and hands it to whichever LvTool save method the
 * entry passes in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Shared.Tools.ListView;

namespace LvToolExample
{
	// example window: a list and a menu that reaches each job of LvTool
	public class Program : Form
	{
		private System.Windows.Forms.ListView listView = new System.Windows.Forms.ListView();
		private LvTool lvTool;

		public Program()
		{
			Text = "LvTool Beispiel";
			ClientSize = new Size(640, 480);
			listView.Dock = DockStyle.Fill;
			listView.View = View.Details;
			listView.MultiSelect = true;
			listView.FullRowSelect = true;
			listView.Columns.Add("Nr.", 50, HorizontalAlignment.Left);
			listView.Columns.Add("Artikel", 150, HorizontalAlignment.Left);
			listView.Columns.Add("Beschreibung", 300, HorizontalAlignment.Left);
			listView.Columns.Add("Preis", 80, HorizontalAlignment.Right);
			// Rows whose number divides by 7 (7, 14, ..., 56, eight rows in all) get a long
			// description holding a double quote, a semicolon and a comma; all other rows get a
			// short one.
			for(int i = 1; i <= 60; i++)
			{
				string desc = i % 7 == 0
					? "Ein langer Text, der beim Drucken mit Zeilenumbruch über mehrere Zeilen der Zelle läuft, \"zitiert\"; mit Komma"
					: "Beschreibung " + i;
				// The price is the row number times 1.25 with two decimals, e.g. row 3 gives 3.75,
				// written with the current culture's decimal separator.
				listView.Items.Add(new ListViewItem(new string[] {i.ToString(), "Artikel " + i, desc, (i * 1.25m).ToString("0.00")}));
			}
			Controls.Add(listView);
			lvTool = new LvTool(listView);
			// print all rows unless the user picks "only selected rows" in the print options
			lvTool.PrintProperties.SelectedRows = false;

			MenuItem menu = new MenuItem("Liste");
			// The two preview entries differ only in the PrintPreviewExt value set just before the
			// same Print(true) call.
			menu.MenuItems.Add("Druckvorschau", delegate { lvTool.PrintPreviewExt = true; lvTool.Print(true); });
			menu.MenuItems.Add("Standardvorschau", delegate { lvTool.PrintPreviewExt = false; lvTool.Print(true); });
			menu.MenuItems.Add("Drucken", delegate { lvTool.Print(false); });
			menu.MenuItems.Add("-");
			menu.MenuItems.Add("Druckeinstellungen", delegate { lvTool.ShowPrintProperties(); });
			menu.MenuItems.Add("Exporteinstellungen", delegate { lvTool.ShowExportProperties(); });
			menu.MenuItems.Add("-");
			menu.MenuItems.Add("Speichern als HTML", delegate { Save("HTML|*.html", lvTool.SaveHTML); });
			menu.MenuItems.Add("Speichern als CSV", delegate { Save("CSV|*.csv", lvTool.SaveCSV); });
			menu.MenuItems.Add("Speichern als Text", delegate { Save("Text|*.txt", lvTool.SaveText); });
			menu.MenuItems.Add("-");
			// The copy entries pass the export options' SelectedRows as it stands at click time,
			// so a change made in the export dialog applies to later copies.
			menu.MenuItems.Add("Kopieren", delegate { lvTool.Copy(lvTool.ExportProperties.SelectedRows); });
			menu.MenuItems.Add("Text kopieren", delegate { lvTool.CopyText(lvTool.ExportProperties.SelectedRows); });
			menu.MenuItems.Add("CSV kopieren", delegate { lvTool.CopyCSV(lvTool.ExportProperties.SelectedRows); });
			Menu = new MainMenu(new MenuItem[] {menu});
		}

		// asks for a file name, then saves with save
		private void Save(string filter, Action<string> save)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = filter;
			// save is only called on OK, so cancelling the dialog writes no file.
			if(dlg.ShowDialog(this) == DialogResult.OK)
			{
				save(dlg.FileName);
			}
		}

		/// <summary>
		/// Windows Forms dialogs and the clipboard need a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Program());
		}
	}
}
