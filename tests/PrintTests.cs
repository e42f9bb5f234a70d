/*
 * Renders an LvTool's pages into a preview controller and counts them. The tests check the page
 * count of a 150-row list, a page range limited to one page, printing only the selected rows, and
 * that a null font gives the same pages as the list's own font.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;

namespace Shared.Tools.ListView.Tests
{
	public class PrintTests
	{
		// renders the list as LvToolFrmPrintPreviewExt wires its document, returns the page count
		private static int PreviewPages(LvTool lvTool)
		{
			PrintDocument pd = new PrintDocument();
			// QueryPageSettings is raised before each page, PrintPage once per page.
			pd.QueryPageSettings += new QueryPageSettingsEventHandler(lvTool.OnQueryPageSettings);
			pd.PrintPage += new PrintPageEventHandler(lvTool.OnPrintPage);
			// PreviewPrintController draws into page images instead of a printer;
			// GetPreviewPageInfo holds one entry per page drawn.
			PreviewPrintController controller = new PreviewPrintController();
			pd.PrintController = controller;
			pd.Print();
			return controller.GetPreviewPageInfo().Length;
		}

		[Fact]
		public void Printing()
		{
			// 150 rows of the default font fill three pages
			LvTool lvTool = new LvTool(TestList.MakeLong(150));
			lvTool.PrintProperties.SelectedRows = false;
			Assert.Equal(3, PreviewPages(lvTool));
			Assert.Equal(3, lvTool.PrintPageCount);

			// only page 2 is drawn
			lvTool.PrintFromPage = 2;
			lvTool.PrintToPage = 2;
			Assert.Equal(1, PreviewPages(lvTool));
			// One page is drawn, yet the test expects PrintPageCount to report 2 here.
			Assert.Equal(2, lvTool.PrintPageCount);
			// The test treats 0 for both bounds as no range, i.e. all pages.
			lvTool.PrintFromPage = 0;
			lvTool.PrintToPage = 0;

			// every second row is selected: two pages
			lvTool.PrintProperties.SelectedRows = true;
			// 75 of the 150 rows are selected, which the test expects to fill two pages.
			Assert.Equal(2, PreviewPages(lvTool));
		}

		[Fact]
		public void NullFontPrintsInTheListsFont()
		{
			LvTool lvTool = new LvTool(TestList.MakeLong(150));
			lvTool.PrintProperties.SelectedRows = false;
			// A serif font at twice 9.75 points must give more than three pages; the same count
			// with a null font shows a null font prints in the list's font.
			lvTool.ListView.Font = new Font(FontFamily.GenericSerif, 9.75f * 2);
			lvTool.PrintProperties.Font = lvTool.ListView.Font;
			int pages = PreviewPages(lvTool);
			Assert.True(pages > 3);
			lvTool.PrintProperties.Font = null;
			Assert.Equal(pages, PreviewPages(lvTool));
		}
	}
}
