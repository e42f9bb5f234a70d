using System;
using System.Windows.Forms;
using System.Drawing;
using Shared.Tools.Globalize;
using System.ComponentModel;
using System.Text;
using Shared.Tools.ListView;
using System.Drawing.Printing;
using System.Resources;
using System.IO;

namespace Shared.Tools.ListView
{
	public class LvTool
	{
		// private resource strings
		private ResourceManager resStrings = new ResourceManager("Shared.Tools.ListView.strings", typeof(LvTool).Assembly);
		// private members:
		// printOpt of the ListView
		private LvToolPrintOpt printOpt = new LvToolPrintOpt();
		public LvToolPrintOpt PrintProperties 
		{
			get { return printOpt; }
		}
		// exportOpt of the ListView
		private LvToolExportOpt exportOpt = new LvToolExportOpt();
		public LvToolExportOpt ExportProperties
		{
			get { return exportOpt; }
		}
		private int printFromPage = 0;
		// page to start printing (< 1 -> all)
		[BrowsableAttribute(false), 
		DescriptionAttribute("Ruft die Seitezahl ab, ab der gedruckt werden soll, oder legt diese fest."), 
		CategoryAttribute("Drucken"), 
		DefaultValueAttribute(0)]
		public int PrintFromPage
		{
			get { return printFromPage; }
			set { printFromPage = value; }
		}
		private int printToPage = 0;
		// page to end printing (< 1 -> all)
		[BrowsableAttribute(false),
		DefaultValueAttribute(0), 
		DescriptionAttribute("Ruft die Seitezahl ab, bis zu der gedruckt werden soll, oder legt diese fest."), 
		CategoryAttribute("Drucken")]
		public int PrintToPage
		{
			get { return printToPage; }
			set { printToPage = value; }
		}
		private int printPageCount = 0;
		// page count
		[BrowsableAttribute(false), 
		CategoryAttribute("Drucken"), 
		DefaultValueAttribute(0),
		DescriptionAttribute("Ruft die Seitezahl ab, Erst gültig nach Einmaliger Druckausgabe (z.b. nach Anzeige Vorschau).")]
		public int PrintPageCount
		{
			get { return printPageCount; }
		}
		// UseExtPrintPreview getter / setter
		// private printpreviewext member
		private bool printPreviewExt = true;
		// printpreviewext property
		[DescriptionAttribute("Ruft einen Wert ab der angibt, ob die erweiterte Druckvorschau " +
		"(ListViewTabExtPrintPreview) benutzt wreden soll, oder legt diesen fest."),
		CategoryAttribute("Drucken"), DefaultValueAttribute(true)]
		public bool PrintPreviewExt
		{
			get { return printPreviewExt; }
			set { printPreviewExt = value; }
		}
		// UseExtPrintPreviewModal getter / setter
		// private printpreviewextmodal member
		private bool printPreviewExtModal = false;
		// printpreviewextmodal property
		[DescriptionAttribute("Ruft einen Wertab der angibt, ob die erweiterte Druckvorschau " +
		"(ListViewTabExtPrintPreview) modal oder nichtmodal angezeigt werden soll, " +
		"oder legt diesen fest."),
		CategoryAttribute("Drucken"), DefaultValueAttribute(false)]
		public bool PrintPreviewExtModal
		{
			get { return printPreviewExtModal; }
			set { printPreviewExtModal = value; }
		}		
		// ListViewTab getter / setter and create constructor
		// private listviewtab member
		private System.Windows.Forms.ListView listView = null;
		// listviewtab property
		public System.Windows.Forms.ListView ListView
		{
			get { return listView; }
		}
		// constructor, sets listviewtab
		public LvTool(System.Windows.Forms.ListView lv)
		{
			listView = lv;
		}
		// frmPrintPreview
		// private frmProViewExt member
		private LvToolFrmPrintPreviewExt frmPrintPreview = null;
		// frmPrintPreview property
		public LvToolFrmPrintPreviewExt FrmPrintPreview
		{
			get { return frmPrintPreview; }
			set { frmPrintPreview = value; }
		}
		// private members for internal use
		private int currentPrintPageNumber = 1;
		private int currentPrintRowIndex = 0;

		// show the export properties
		public void ShowExportProperties()
		{
			LvToolFrmProperties frmOpt = new LvToolFrmProperties(this, LvToolFrmProperties.Properties.ExportProperties);
			frmOpt.ShowDialog();
		}

		// show the print properties
		public void ShowPrintProperties()
		{
			LvToolFrmProperties frmOpt = new LvToolFrmProperties(this, LvToolFrmProperties.Properties.PrintProperties);
			DialogResult dR = frmOpt.ShowDialog();
			// Only an OK from the dialog rebuilds an open preview, so it shows the changed
			// options.
			if(dR == DialogResult.OK && frmPrintPreview != null)
			{
				frmPrintPreview.InvalidatePreview();
			}
		}

		// show the ext print preview
		public void ShowPrintPreview(bool modal)
		{
			try
			{
				// Only one preview form is kept. A second call just activates it until
				// ClosePrintPreview clears the reference.
				if(frmPrintPreview == null)
				{
					frmPrintPreview = new LvToolFrmPrintPreviewExt(this);
					if(modal)
					{
						frmPrintPreview.ShowDialog();
					}
					else
					{
						frmPrintPreview.Visible = true;
						frmPrintPreview.WindowState = FormWindowState.Maximized;
						frmPrintPreview.Show();
					}
				}
				else
				{
					frmPrintPreview.Activate();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(listView, resStrings.GetString("ERR_PRINTPREVIEW") + Environment.NewLine + ex.Message,
					resStrings.GetString("MSGBOX_CAPTION_PRINTPREVIEW"), MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		// show the ext print preview (overloaded)
		public void ShowPrintPreview()
		{
			ShowPrintPreview(PrintPreviewExtModal);
		}

		// close the ext print preview
		public void ClosePrintPreview()
		{
			if(frmPrintPreview != null)
			{
				// IsClosing keeps Close from being called again on a form that is already closing,
				// when this is called during its own shutdown.
				if(!frmPrintPreview.IsClosing)
				{
					frmPrintPreview.Close();
				}
				frmPrintPreview = null;
			}
		}

		// print the listview
		public void Print(bool preview)
		{
			// set result dialog
			DialogResult dR = DialogResult.None;
			// create new print document
			PrintDocument prtDoc = new PrintDocument();
			prtDoc.QueryPageSettings += new QueryPageSettingsEventHandler(OnQueryPageSettings);
			prtDoc.PrintPage += new PrintPageEventHandler(OnPrintPage);
			if(preview)
			{
				if(PrintPreviewExt)
				{
					ShowPrintPreview(PrintPreviewExtModal);
				}
				else
				{
					// use normal print preview
					PrintPreviewDialog prtPreview = new PrintPreviewDialog();
					prtPreview.Document = prtDoc;
					dR = prtPreview.ShowDialog();
				}
			}
			else
			{
				// use document
				PrintDialog prtDlg = new PrintDialog();
				prtDlg.Document = prtDoc;
				dR = prtDlg.ShowDialog();
			}
			// Only the standard preview or print dialogs set dR. The extended preview path leaves
			// it as None, so nothing is printed from here.
			if(dR == DialogResult.OK)
			{
				bool printOk = false;
				while (!printOk)
				{
					try
					{
						prtDoc.Print();
						printOk = true;
					}
					catch (Exception ex)
					{
						// Retry repeats Print. Cancel, or any other answer, ends the loop.
						printOk = MessageBox.Show(listView, resStrings.GetString("ERR_PRINTDOC") + Environment.NewLine + ex.Message,
							resStrings.GetString("MSGBOX_CAPTION_PRINT"), MessageBoxButtons.RetryCancel,
							MessageBoxIcon.Error) != DialogResult.Retry;
					}
				}
			}
		}

		// print the listview overloaded
		public void Print(bool selectedRows, bool preview)
		{
			// This overload changes the stored print option, so the choice stays for later calls
			// of Print(bool).
			printOpt.SelectedRows = selectedRows;
			Print(preview);
		}

		// eventhandler printdocument printpage
		// query page settings
		public void OnQueryPageSettings(object obj, QueryPageSettingsEventArgs qpsea)
		{
			// Landscape is only used when the printer reports a landscape angle. Otherwise the
			// page is forced to portrait.
			if(qpsea.PageSettings.PrinterSettings.LandscapeAngle != 0 && printOpt.Landscape)
			{
				qpsea.PageSettings.Landscape = true;
			}
			else
			{
				qpsea.PageSettings.Landscape = false;
			}
		}

		// print a page
		public void OnPrintPage(object obj, PrintPageEventArgs ppea)
		{       
            // set local members
			// column index
			int x;
			// get graphics
			Graphics g = ppea.Graphics;
			// get font
			Font font = printOpt.Font;
			RectangleF boundsOrg;
			RectangleF bounds = new RectangleF(0, 0, 0, 0);
			StringFormat textStyle = new StringFormat();
			// use expanded row height (word wrap)
			int rowHeight = 1;
			// helper string for page number
			string helpStr;
			// flag for printing active
			// print listview only when print pagenumber within range
			// (I know this is a really messy way to overcome the fact that Print Preview Dialog doesn't support ranged printing ...)
			bool printOn = ((currentPrintPageNumber >= PrintFromPage || PrintFromPage < 1) && (currentPrintPageNumber <= PrintToPage || PrintToPage < 1));
			// assign printer font
			if(font == null)
			{
				font = listView.Font;
			}
			float fontHeight = font.GetHeight(g);
			// set wrpping mode
			if(printOpt.WordWrap)
			{
				// default supports wrapping
				textStyle.Trimming = StringTrimming.Word;
			}
			else
			{
				// cut off at the end
				textStyle.Trimming = StringTrimming.EllipsisCharacter;
				// no wrap
				textStyle.FormatFlags = textStyle.FormatFlags | StringFormatFlags.NoWrap;
			}
			// get print area
			if(g.VisibleClipBounds.X < 0 || Environment.Version.Major > 1)
			{
				// use the margin bounds of the page
				boundsOrg = ppea.MarginBounds;
			}
			else
			{
				// shift the margin bounds by the hardware margins
				boundsOrg = new RectangleF(ppea.MarginBounds.Left - (ppea.PageBounds.Width - g.VisibleClipBounds.Width) / 2,
					ppea.MarginBounds.Top - (ppea.PageBounds.Height - g.VisibleClipBounds.Height) / 2,
					ppea.MarginBounds.Width, ppea.MarginBounds.Height);
			}
			// get rows / page
			int fittingRows = (int)Math.Floor(boundsOrg.Height / fontHeight);
			// get total columns width
			int columnsWidth = 0;
			foreach(System.Windows.Forms.ColumnHeader ch in listView.Columns)
			{
				if (ch.Width > 0)
				{
					columnsWidth += ch.Width;
				}
			}
			// recalculate columns width to the printer page
			int[] columnsWidthPrinter = new int[listView.Columns.Count];
			for(int i = 0; i < listView.Columns.Count; i++)
			{
				// Each column is scaled to the page width by its share of the list width. Example:
				// 200 of 800 on a 650 wide page gives 162. Zero-width columns stay zero and are
				// skipped. If every column has width 0, this divides by zero.
				columnsWidthPrinter[i] = (int)(listView.Columns[i].Width * boundsOrg.Width / columnsWidth);
			}
			// set height
			bounds.X = boundsOrg.X;
			bounds.Y = boundsOrg.Y;
			bounds.Height = fontHeight * fittingRows;
			// if printing page number print at bottom, so we need on more line at bottom of page
			if(printOpt.PrintPageNumber != PrintPageNumberValues.None)
			{
				bounds.Height -= 2 * fontHeight;
				if(printOpt.PrintPageNumber == PrintPageNumberValues.Top)
				{
					bounds.Y += 2 * fontHeight;
				}
			}
			// print the column header?
			if(printOpt.RepeatColumnHeader || currentPrintPageNumber == 1)
			{
				// calculate height of header
				if(printOpt.WordWrap)
				{
					rowHeight = 1;
					for (x = 0; x < listView.Columns.Count; x++)
					{
						if(columnsWidthPrinter[x] > 0)
						{
							bounds.Width = columnsWidthPrinter[x];
							int charactersFit = 1;
							int linesFilled = 1;
							g.MeasureString(listView.Columns[x].Text, font, bounds.Size, textStyle,
								out charactersFit, out linesFilled);
							if(linesFilled > rowHeight)
							{
								rowHeight = linesFilled;
							}
						}
					}
				}
				// print column header
				// reset x
				for (x = 0; x < listView.Columns.Count; x++)
				{
					if(columnsWidthPrinter[x] > 0)
					{
						bounds.Width = columnsWidthPrinter[x];
						switch(listView.Columns[x].TextAlign)
						{
							case System.Windows.Forms.HorizontalAlignment.Left:
								textStyle.Alignment = StringAlignment.Near;
								break;
							case System.Windows.Forms.HorizontalAlignment.Right:
								textStyle.Alignment = StringAlignment.Far;
								break;
							case System.Windows.Forms.HorizontalAlignment.Center:
								textStyle.Alignment = StringAlignment.Center;
								break;
						}
						// draw header string
						if(printOn)
						{
							g.DrawString(listView.Columns[x].Text, font,	Brushes.Black, bounds, textStyle);
						}
						bounds.X = bounds.X + bounds.Width;
					}
				}
				// advance bounds pointer
				bounds.Y += rowHeight * fontHeight;
				bounds.Height -= rowHeight * fontHeight;
				// draw line below header
				if(printOn)
				{
					g.DrawLine(Pens.Black, boundsOrg.X, bounds.Y, boundsOrg.X + boundsOrg.Width, bounds.Y);
				}
				// advance one text line to leave a text line blank below the listview header
				bounds.Y += fontHeight;
				bounds.Height -= fontHeight;
			}
			// draw the listview rows; unselected rows are passed over even on a full page
			while (currentPrintRowIndex < listView.Items.Count && (bounds.Height > 0 ||
				printOpt.SelectedRows && !listView.Items[currentPrintRowIndex].Selected))
			{
				// Unselected rows are passed over without using page space, when only selected
				// rows are printed.
				if(printOpt.SelectedRows && !listView.Items[currentPrintRowIndex].Selected)
				{
					currentPrintRowIndex++;
					continue;
				}
				bounds.X = boundsOrg.X;
				// calculate row height
				rowHeight = 1;
				if(printOpt.WordWrap)
				{
					for (x = 0; x < listView.Columns.Count; x++)
					{
						if(columnsWidthPrinter[x] > 0)
						{
							bounds.Width = columnsWidthPrinter[x];
							int charactersFit = 1;
							int linesFilled = 1;
							g.MeasureString(listView.Items[currentPrintRowIndex].SubItems[x].Text, font, bounds.Size, textStyle,
								out charactersFit, out linesFilled);
							if(linesFilled > rowHeight)
							{
								rowHeight = linesFilled;
							}
						}
					}
				}
				// bounds height < (rows * font height) => page full -> exit loop
				if(rowHeight * fontHeight > bounds.Height)
				{
					break;
				}
				// print column data
				// reset x
				for (x = 0; x < listView.Columns.Count; x++)
				{
					if(columnsWidthPrinter[x] > 0)
					{
						bounds.Width = columnsWidthPrinter[x];
						switch(listView.Columns[x].TextAlign)
						{
							case System.Windows.Forms.HorizontalAlignment.Left:
								textStyle.Alignment = StringAlignment.Near;
								break;
							case System.Windows.Forms.HorizontalAlignment.Right:
								textStyle.Alignment = StringAlignment.Far;
								break;
							case System.Windows.Forms.HorizontalAlignment.Center:
								textStyle.Alignment = StringAlignment.Center;
								break;
						}
						// draw text
						if(printOn)
						{
							g.DrawString(listView.Items[currentPrintRowIndex].SubItems[x].Text, font,
								Brushes.Black, bounds, textStyle);
						}
						bounds.X = bounds.X + bounds.Width;
					}
				}
				// advance bounds pointer
				bounds.Y += rowHeight * fontHeight;
				bounds.Height -= rowHeight * fontHeight;
				// advance row index
				currentPrintRowIndex++;
			}
			// print page number
			if(printOpt.PrintPageNumber != PrintPageNumberValues.None)
			{
				// x pos of printed string
				bounds.X = boundsOrg.X;
				// y pos of printed string
				if(printOpt.PrintPageNumber == PrintPageNumberValues.Top)
				{
					bounds.Y = boundsOrg.Y;
				}
				else
				{
					bounds.Y = boundsOrg.Y + boundsOrg.Height - fontHeight;
				}
				// height of pagenumber output
				bounds.Height = fontHeight;
				// with of pagenumber output
				bounds.Width = boundsOrg.Width;
				// create helpstring for pagenumber
				helpStr = printOpt.PageNumerText;
				// A non-empty prefix is followed by a space, e.g. "Page" gives "Page 3". An empty
				// prefix gives just "3".
				if(helpStr.Length > 0)
				{
					helpStr = helpStr + " ";
				}
				helpStr = helpStr + currentPrintPageNumber.ToString();
				switch(printOpt.PageNumberHorizontalAlign)
				{
					case System.Windows.Forms.HorizontalAlignment.Left:
						textStyle.Alignment = StringAlignment.Near;
						break;
					case System.Windows.Forms.HorizontalAlignment.Right:
						textStyle.Alignment = StringAlignment.Far;
						break;
					case System.Windows.Forms.HorizontalAlignment.Center:
						textStyle.Alignment = StringAlignment.Center;
						break;
				}
				if(printOn)
				{
					g.DrawString(helpStr, font,	Brushes.Black, bounds, textStyle);
				}
			}
			// advance page counter
			printPageCount = currentPrintPageNumber;
			currentPrintPageNumber++;
			// check for more data to print
			ppea.HasMorePages = currentPrintRowIndex < listView.Items.Count && (currentPrintPageNumber <= PrintToPage || PrintToPage < 1);
			// no more data -> reset counters
			if(!ppea.HasMorePages)
			{
				currentPrintPageNumber = 1;
				currentPrintRowIndex = 0;
			}
			// only partial page printing, so print next page if page is not within print range
			if(!printOn && ppea.HasMorePages)
			{
				OnPrintPage(obj, ppea);
			}
		}

		// export the full listview contents in html format
		// private write html method
		private void WriteHTML(TextWriter writer, bool selectedRows)
		{
			int columnsWidth = 0;
			foreach(System.Windows.Forms.ColumnHeader ch in listView.Columns)
			{
				if (ch.Width > 0)
				{
					columnsWidth += ch.Width;
				}
			}
			writer.Write("  <TABLE WIDTH=\"");
			writer.Write(exportOpt.HtmlWidthPercent);
			writer.Write("%\" BORDER = \"");
			writer.Write(exportOpt.HtmlBorder);
			writer.Write("\" CELLSPACING = \"0\" CELLPADDING = \"0\">");
            writer.WriteLine();
			writer.WriteLine("  <TR>");
			foreach(System.Windows.Forms.ColumnHeader ch in listView.Columns)
			{
				if (ch.Width > 0)
				{
					writer.Write("    <TH WIDTH=\"");
					// Column widths become whole percents of the visible total. Example: 150 of
					// 600 gives 25. Rounding down can make the sum less than 100.
					writer.Write(ch.Width * 100 / columnsWidth);
					writer.Write("\" HEIGHT=\"23\">");
					writer.Write(ch.Text);
					// An empty cell gets <BR> so it still has content and keeps its height.
					if(ch.Text.Length == 0)
					{
						writer.Write("<BR>");
					}
					writer.WriteLine("</TH>");
				}
			}
			writer.WriteLine("  </TR>");
			Color currentColor = exportOpt.HtmlBackColorEven;
			Color newColor;
			for(int i = 0; i < listView.Items.Count; i++)
			{
				if(!selectedRows || listView.SelectedItems.Contains(listView.Items[i]))
				{
					// Colors alternate from the odd color, so the first exported row gets
					// HtmlBackColorOdd. If both colors are equal, every row gets that same color.
					newColor = (currentColor == exportOpt.HtmlBackColorEven ? exportOpt.HtmlBackColorOdd : exportOpt.HtmlBackColorEven);

					writer.Write("      <TR");
					// background color
					if(newColor != Color.White)
					{
						writer.Write(" bgcolor=#");
						writer.Write("{0:X2}", newColor.R);
						writer.Write("{0:X2}", newColor.G);
						writer.Write("{0:X2}", newColor.B);
					}
					writer.WriteLine(">");
					currentColor = newColor;
					for(int k = 0; k < listView.Columns.Count; k++)
					{
						if(listView.Columns[k].Width > 0)
						{
							writer.Write("<TD>");
							writer.Write(listView.Items[i].SubItems[k].Text);
							if(listView.Items[i].SubItems[k].Text.Length == 0)
							{
								writer.Write("<BR>");
							}
							writer.Write("</TD>");
						}
					}
					writer.WriteLine("      </TR>");
				}
			}
			writer.WriteLine("\t  </TABLE>");
		}

		// save html
		public void SaveHTML(string fileName)
		{
			StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
			sw.WriteLine("<HTML>");
			sw.WriteLine("\t<HEAD>");
			sw.WriteLine("\t\t<TITLE>");
			sw.WriteLine("\t\t</TITLE>");
			sw.WriteLine("\t</HEAD>");
			sw.WriteLine("\t<BODY>");

			WriteHTML(sw, exportOpt.SelectedRows);

			sw.WriteLine("\t</BODY>");
			sw.WriteLine("</HTML>");
			sw.Close();
		}

		// export the full listview contents in csv format
		// private write csv method
		private void WriteCSV(TextWriter writer, bool selection)
		{
			for(int i = 0; i < listView.Items.Count; i++)
			{
				if(selection && !listView.SelectedItems.Contains(listView.Items[i]))
				{
					continue;
				}
				// CSV writes every column, including zero-width ones, and no header row. The HTML
				// and text exports skip zero-width columns and write headers.
				for(int k = 0; k < listView.Columns.Count; k++)
				{
					// add seperator
					if(k > 0)
					{
						writer.Write(exportOpt.CsvSeperator);
					}
					string str = listView.Items[i].SubItems[k].Text;
					// Quotes are doubled, and the field is put in quotes when it contains the
					// separator, a quote or a line break.
					str = str.Replace("\"", "\"\"");
					if(str.IndexOfAny(new char[] {exportOpt.CsvSeperator, '"', '\r', '\n'}) < 0)
					{
						writer.Write(str);
					}
					else
					{
						writer.Write("\"" + str + "\"");
					}
				}
				writer.WriteLine();
			}
		}

		// copy csv to clipboard
		private void CopyCSV(DataObject data, bool selection)
		{
			StringWriter sw = new StringWriter();
			WriteCSV(sw, selection);
			sw.Close();
			// The CSV clipboard format is stored as a UTF-8 byte stream, not as a string.
			byte[] bys = Encoding.UTF8.GetBytes(sw.ToString());
			MemoryStream ms = new MemoryStream(bys);
			data.SetData(DataFormats.CommaSeparatedValue, ms);
		}

		// copy cvs to clipboard
		public void CopyCSV(bool selection)
		{
			DataObject data = new DataObject();
			CopyCSV(data, selection);
			Clipboard.SetDataObject(data, true);
		}

		public void SaveCSV(string fileName)
		{
			// Unlike SaveHTML, no encoding is given here, so StreamWriter writes UTF-8 without a
			// byte-order mark.
			StreamWriter textWriter = new StreamWriter(fileName);
			WriteCSV(textWriter, exportOpt.SelectedRows);
			textWriter.Close();
		}

		// export the full listview contents in text format
		// private write text method
		private void WriteText(TextWriter writer, bool selectedRows)
		{
			int count = 0;
			// add headers
			foreach(System.Windows.Forms.ColumnHeader ch in listView.Columns)
			{
				if (ch.Width > 0)
				{
					// add tab seperator
					if(count > 0)
					{
						writer.Write("\t");
					}
					writer.Write(ch.Text);
					count++;
				}
			}
			writer.WriteLine();
			for(int i = 0; i < listView.Items.Count; i++)
			{
				if(!selectedRows || listView.SelectedItems.Contains(listView.Items[i]))
				{
					// add every column
					count = 0;
					for(int k = 0; k < listView.Columns.Count; k++)
					{
						if(listView.Columns[k].Width > 0)
						{
							// add tab seperator
							if(count > 0)
							{
								writer.Write("\t");
							}
							writer.Write(listView.Items[i].SubItems[k].Text);
							count++;
						}
					}
					writer.WriteLine();
				}
			}
		}

		// copy text to clipboard
		private void CopyText(DataObject data, bool selectedRows)
		{
			StringWriter stringWriter = new StringWriter();
			WriteText(stringWriter, selectedRows);
			stringWriter.Close();
			data.SetData(stringWriter.ToString());
		}

		// copy text to clipboard
		public void CopyText(bool selectedRows)
		{
			DataObject data = new DataObject();
			CopyText(data, selectedRows);
			Clipboard.SetDataObject(data, true);
		}

		// save text to textwriter
		public void SaveText(string fileName)
		{
			StreamWriter stringWriter = new StreamWriter(fileName);
			WriteText(stringWriter, exportOpt.SelectedRows);
			stringWriter.Close();
		}	
		
		// copy to clipboard (formatted and csv)
		public void Copy(bool selectedRows)
		{
			// setup data object
			DataObject data = new DataObject();
			// add the text
			CopyText(data, selectedRows);
			// add the csv
			CopyCSV(data, selectedRows);
			// copy to clipboard
			Clipboard.SetDataObject(data, true);
		}
	}
}
