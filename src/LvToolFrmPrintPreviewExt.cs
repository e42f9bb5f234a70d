/*
 * Shows a list view's printout in a preview window with a toolbar for paging, zoom, page layout,
 * settings, refresh, printing and exit, plus a status bar for the current page, page count and
 * zoom. The LvTool passed in draws the pages: the constructor attaches its page-settings and
 * print-page handlers to a PrintDocument held by the preview control, and all page navigation is
 * bounded by LvTool.PrintPageCount. Toolbar and menu clicks change the preview control's
 * StartPage, Zoom, Rows and Columns, then refresh the buttons and status texts. OnEndPrint runs
 * after every preview render or printer run and uses the flags below to adjust the display, and
 * closing the form calls back into LvTool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Text;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Drawing.Printing;
namespace Shared.Tools.ListView
{
	public class LvToolFrmPrintPreviewExt : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ToolBarButton btnFirstPage;
        private System.Windows.Forms.ToolBarButton btnPrevPage;
        private System.Windows.Forms.ToolBarButton btnNextPage;
        private System.Windows.Forms.ToolBarButton btnLastPage;
        private System.Windows.Forms.ToolBarButton btnGotoPage;
        private System.Windows.Forms.ToolBarButton btnPrint;
        private System.Windows.Forms.ToolBarButton btnUpdate;
        private System.Windows.Forms.ToolBarButton btnZoom;
        /// <summary>
        /// Item order here is the order the zoom toolbar button steps through, from Auto down to 10
        /// percent and back to Auto.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenuZoom;
        private System.Windows.Forms.MenuItem mnuZoomAuto;
        private System.Windows.Forms.MenuItem mnuZoom500;
        private System.Windows.Forms.MenuItem mnuZoom200;
        private System.Windows.Forms.MenuItem mnuZoom100;
        private System.Windows.Forms.MenuItem mnuZoom75;
        private System.Windows.Forms.MenuItem mnuZoom50;
        private System.Windows.Forms.MenuItem mnuZoom25;
        private System.Windows.Forms.MenuItem mnuZoom10;

        private System.Windows.Forms.ImageList imageListToolBar;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.StatusBarPanel panelCurrentPage;
        private System.Windows.Forms.StatusBarPanel panelMaxPage;
        private System.Windows.Forms.StatusBarPanel panelZoom;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ToolBarButton btnExit;
        private System.Windows.Forms.ToolBarButton btnSettings;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl;
        private System.Windows.Forms.ToolBarButton btnPages;
        /// <summary>
        /// Items go 1, 2, 3, 4, 6 pages; ChangePages uses each item's position to pick the button
        /// image.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenuPages;
        private System.Windows.Forms.MenuItem mnu1Page;
        private System.Windows.Forms.MenuItem mnu2Page;
        private System.Windows.Forms.MenuItem mnu3Page;
        private System.Windows.Forms.MenuItem mnu4Page;
        private System.Windows.Forms.ToolBarButton btnSeperator1;
        private System.Windows.Forms.ToolBarButton btnSeperator2;
        private System.Windows.Forms.ToolBarButton btnSeperator3;
        private System.Windows.Forms.MenuItem mnu6Page;

        /// <summary>
        /// Source of page count, page range, page drawing and the settings dialog; set once in the
        /// constructor.
        /// </summary>
        private LvTool lvTool = null;
        /// <summary>
        /// Supplies the status bar format strings and the print error texts from the resource set
        /// in the assembly that holds LvTool.
        /// </summary>
        private ResourceManager resStrings = new ResourceManager("Shared.Tools.ListView.strings", Assembly.GetAssembly(typeof(LvTool)));
        /// <summary>
        /// True only between starting a printer run and the OnEndPrint that follows it, so that run
        /// does not refresh the preview's toolbar and status bar.
        /// </summary>
        private bool printToPrinter = false;
        /// <summary>
        /// Cleared by the first OnEndPrint, which is the point where the preview switches from the
        /// designer's fixed 0.3 zoom to auto zoom.
        /// </summary>
        private bool firstPrint = true;
        /// <summary>
        /// Set only while OnClosing runs, so code called from there can read IsClosing.
        /// </summary>
        private bool isClosing = false;

		/// <summary>
		/// Needs a non-null lvTool, since its ListView is read straight away.
		/// </summary>
		public LvToolFrmPrintPreviewExt(LvTool lvTool)
		{
            InitializeComponent();
            this.lvTool = lvTool;

            // Without a list view no document is attached, so the preview has nothing to render
            // and no handlers are wired.
            if (lvTool.ListView != null) {
                PrintDocument pd = new PrintDocument();
                this.printPreviewControl.Document = pd;
                pd.QueryPageSettings += new QueryPageSettingsEventHandler(lvTool.OnQueryPageSettings);
                pd.PrintPage += new PrintPageEventHandler(lvTool.OnPrintPage);
                // EndPrint fires after both preview renders and real prints, which is why
                // OnEndPrint checks printToPrinter.
                pd.EndPrint += new PrintEventHandler(this.OnEndPrint);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Designer generierter Code

		/// <summary>
		/// All layout, texts, images and visibility come from the form's resource file. It starts
		/// the preview at a fixed 0.3 zoom with AutoZoom off, and marks the Auto zoom and 1-page
		/// items as checked, which the cycling in toolBar_ButtonClick needs to find a starting
		/// item.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LvToolFrmPrintPreviewExt));
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.btnFirstPage = new System.Windows.Forms.ToolBarButton();
            this.contextMenuZoom = new System.Windows.Forms.ContextMenu();
            this.mnuZoomAuto = new System.Windows.Forms.MenuItem();
            this.mnuZoom500 = new System.Windows.Forms.MenuItem();
            this.mnuZoom200 = new System.Windows.Forms.MenuItem();
            this.mnuZoom100 = new System.Windows.Forms.MenuItem();
            this.mnuZoom75 = new System.Windows.Forms.MenuItem();
            this.mnuZoom50 = new System.Windows.Forms.MenuItem();
            this.mnuZoom25 = new System.Windows.Forms.MenuItem();
            this.mnuZoom10 = new System.Windows.Forms.MenuItem();
            this.btnPrevPage = new System.Windows.Forms.ToolBarButton();
            this.btnNextPage = new System.Windows.Forms.ToolBarButton();
            this.btnLastPage = new System.Windows.Forms.ToolBarButton();
            this.btnGotoPage = new System.Windows.Forms.ToolBarButton();
            this.btnSeperator1 = new System.Windows.Forms.ToolBarButton();
            this.btnZoom = new System.Windows.Forms.ToolBarButton();
            this.btnPages = new System.Windows.Forms.ToolBarButton();
            this.contextMenuPages = new System.Windows.Forms.ContextMenu();
            this.mnu1Page = new System.Windows.Forms.MenuItem();
            this.mnu2Page = new System.Windows.Forms.MenuItem();
            this.mnu3Page = new System.Windows.Forms.MenuItem();
            this.mnu4Page = new System.Windows.Forms.MenuItem();
            this.mnu6Page = new System.Windows.Forms.MenuItem();
            this.btnSettings = new System.Windows.Forms.ToolBarButton();
            this.btnUpdate = new System.Windows.Forms.ToolBarButton();
            this.btnSeperator2 = new System.Windows.Forms.ToolBarButton();
            this.btnPrint = new System.Windows.Forms.ToolBarButton();
            this.btnSeperator3 = new System.Windows.Forms.ToolBarButton();
            this.btnExit = new System.Windows.Forms.ToolBarButton();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.panelCurrentPage = new System.Windows.Forms.StatusBarPanel();
            this.panelMaxPage = new System.Windows.Forms.StatusBarPanel();
            this.panelZoom = new System.Windows.Forms.StatusBarPanel();
            this.printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelCurrentPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMaxPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.AccessibleDescription = resources.GetString("toolBar.AccessibleDescription");
            this.toolBar.AccessibleName = resources.GetString("toolBar.AccessibleName");
            this.toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar.Anchor")));
            this.toolBar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBar.Appearance")));
            this.toolBar.AutoSize = ((bool)(resources.GetObject("toolBar.AutoSize")));
            this.toolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar.BackgroundImage")));
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                        this.btnFirstPage,
                                                                                        this.btnPrevPage,
                                                                                        this.btnNextPage,
                                                                                        this.btnLastPage,
                                                                                        this.btnGotoPage,
                                                                                        this.btnSeperator1,
                                                                                        this.btnZoom,
                                                                                        this.btnPages,
                                                                                        this.btnSettings,
                                                                                        this.btnUpdate,
                                                                                        this.btnSeperator2,
                                                                                        this.btnPrint,
                                                                                        this.btnSeperator3,
                                                                                        this.btnExit});
            this.toolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar.ButtonSize")));
            this.toolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar.Dock")));
            this.toolBar.DropDownArrows = ((bool)(resources.GetObject("toolBar.DropDownArrows")));
            this.toolBar.Enabled = ((bool)(resources.GetObject("toolBar.Enabled")));
            this.toolBar.Font = ((System.Drawing.Font)(resources.GetObject("toolBar.Font")));
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBar.ImeMode")));
            this.toolBar.Location = ((System.Drawing.Point)(resources.GetObject("toolBar.Location")));
            this.toolBar.Name = "toolBar";
            this.toolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBar.RightToLeft")));
            this.toolBar.ShowToolTips = ((bool)(resources.GetObject("toolBar.ShowToolTips")));
            this.toolBar.Size = ((System.Drawing.Size)(resources.GetObject("toolBar.Size")));
            this.toolBar.TabIndex = ((int)(resources.GetObject("toolBar.TabIndex")));
            this.toolBar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBar.TextAlign")));
            this.toolBar.Visible = ((bool)(resources.GetObject("toolBar.Visible")));
            this.toolBar.Wrappable = ((bool)(resources.GetObject("toolBar.Wrappable")));
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.DropDownMenu = this.contextMenuZoom;
            this.btnFirstPage.Enabled = ((bool)(resources.GetObject("btnFirstPage.Enabled")));
            this.btnFirstPage.ImageIndex = ((int)(resources.GetObject("btnFirstPage.ImageIndex")));
            this.btnFirstPage.Text = resources.GetString("btnFirstPage.Text");
            this.btnFirstPage.ToolTipText = resources.GetString("btnFirstPage.ToolTipText");
            this.btnFirstPage.Visible = ((bool)(resources.GetObject("btnFirstPage.Visible")));
            // 
            // contextMenuZoom
            // 
            this.contextMenuZoom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                             this.mnuZoomAuto,
                                                                                             this.mnuZoom500,
                                                                                             this.mnuZoom200,
                                                                                             this.mnuZoom100,
                                                                                             this.mnuZoom75,
                                                                                             this.mnuZoom50,
                                                                                             this.mnuZoom25,
                                                                                             this.mnuZoom10});
            this.contextMenuZoom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenuZoom.RightToLeft")));
            // 
            // mnuZoomAuto
            // 
            this.mnuZoomAuto.Checked = true;
            this.mnuZoomAuto.DefaultItem = true;
            this.mnuZoomAuto.Enabled = ((bool)(resources.GetObject("mnuZoomAuto.Enabled")));
            this.mnuZoomAuto.Index = 0;
            this.mnuZoomAuto.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuZoomAuto.Shortcut")));
            this.mnuZoomAuto.ShowShortcut = ((bool)(resources.GetObject("mnuZoomAuto.ShowShortcut")));
            this.mnuZoomAuto.Text = resources.GetString("mnuZoomAuto.Text");
            this.mnuZoomAuto.Visible = ((bool)(resources.GetObject("mnuZoomAuto.Visible")));
            this.mnuZoomAuto.Click += new System.EventHandler(this.mnuZoomAuto_Click);
            // 
            // mnuZoom500
            // 
            this.mnuZoom500.Enabled = ((bool)(resources.GetObject("mnuZoom500.Enabled")));
            this.mnuZoom500.Index = 1;
            this.mnuZoom500.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuZoom500.Shortcut")));
            this.mnuZoom500.ShowShortcut = ((bool)(resources.GetObject("mnuZoom500.ShowShortcut")));
            this.mnuZoom500.Text = resources.GetString("mnuZoom500.Text");
            this.mnuZoom500.Visible = ((bool)(resources.GetObject("mnuZoom500.Visible")));
            this.mnuZoom500.Click += new System.EventHandler(this.mnuZoom500_Click);
            // 
            // mnuZoom200
            // 
            this.mnuZoom200.Enabled = ((bool)(resources.GetObject("mnuZoom200.Enabled")));
            this.mnuZoom200.Index = 2;
            this.mnuZoom200.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuZoom200.Shortcut")));
            this.mnuZoom200.ShowShortcut = ((bool)(resources.GetObject("mnuZoom200.ShowShortcut")));
            this.mnuZoom200.Text = resources.GetString("mnuZoom200.Text");
            this.mnuZoom200.Visible = ((bool)(resources.GetObject("mnuZoom200.Visible")));
            this.mnuZoom200.Click += new System.EventHandler(this.mnuZoom200_Click);
            // 
            // mnuZoom100
            // 
            this.mnuZoom100.Enabled = ((bool)(resources.GetObject("mnuZoom100.Enabled")));
            this.mnuZoom100.Index = 3;
            this.mnuZoom100.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuZoom100.Shortcut")));
            this.mnuZoom100.ShowShortcut = ((bool)(resources.GetObject("mnuZoom100.ShowShortcut")));
            this.mnuZoom100.Text = resources.GetString("mnuZoom100.Text");
            this.mnuZoom100.Visible = ((bool)(resources.GetObject("mnuZoom100.Visible")));
            this.mnuZoom100.Click += new System.EventHandler(this.mnuZoom100_Click);
            // 
            // mnuZoom75
            // 
            this.mnuZoom75.Enabled = ((bool)(resources.GetObject("mnuZoom75.Enabled")));
            this.mnuZoom75.Index = 4;
            this.mnuZoom75.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuZoom75.Shortcut")));
            this.mnuZoom75.ShowShortcut = ((bool)(resources.GetObject("mnuZoom75.ShowShortcut")));
            this.mnuZoom75.Text = resources.GetString("mnuZoom75.Text");
            this.mnuZoom75.Visible = ((bool)(resources.GetObject("mnuZoom75.Visible")));
            this.mnuZoom75.Click += new System.EventHandler(this.mnuZoom75_Click);
            // 
            // mnuZoom50
            // 
            this.mnuZoom50.Enabled = ((bool)(resources.GetObject("mnuZoom50.Enabled")));
            this.mnuZoom50.Index = 5;
            this.mnuZoom50.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuZoom50.Shortcut")));
            this.mnuZoom50.ShowShortcut = ((bool)(resources.GetObject("mnuZoom50.ShowShortcut")));
            this.mnuZoom50.Text = resources.GetString("mnuZoom50.Text");
            this.mnuZoom50.Visible = ((bool)(resources.GetObject("mnuZoom50.Visible")));
            this.mnuZoom50.Click += new System.EventHandler(this.mnuZoom50_Click);
            // 
            // mnuZoom25
            // 
            this.mnuZoom25.Enabled = ((bool)(resources.GetObject("mnuZoom25.Enabled")));
            this.mnuZoom25.Index = 6;
            this.mnuZoom25.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuZoom25.Shortcut")));
            this.mnuZoom25.ShowShortcut = ((bool)(resources.GetObject("mnuZoom25.ShowShortcut")));
            this.mnuZoom25.Text = resources.GetString("mnuZoom25.Text");
            this.mnuZoom25.Visible = ((bool)(resources.GetObject("mnuZoom25.Visible")));
            this.mnuZoom25.Click += new System.EventHandler(this.mnuZoom25_Click);
            // 
            // mnuZoom10
            // 
            this.mnuZoom10.Enabled = ((bool)(resources.GetObject("mnuZoom10.Enabled")));
            this.mnuZoom10.Index = 7;
            this.mnuZoom10.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuZoom10.Shortcut")));
            this.mnuZoom10.ShowShortcut = ((bool)(resources.GetObject("mnuZoom10.ShowShortcut")));
            this.mnuZoom10.Text = resources.GetString("mnuZoom10.Text");
            this.mnuZoom10.Visible = ((bool)(resources.GetObject("mnuZoom10.Visible")));
            this.mnuZoom10.Click += new System.EventHandler(this.mnuZoom10_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Enabled = ((bool)(resources.GetObject("btnPrevPage.Enabled")));
            this.btnPrevPage.ImageIndex = ((int)(resources.GetObject("btnPrevPage.ImageIndex")));
            this.btnPrevPage.Text = resources.GetString("btnPrevPage.Text");
            this.btnPrevPage.ToolTipText = resources.GetString("btnPrevPage.ToolTipText");
            this.btnPrevPage.Visible = ((bool)(resources.GetObject("btnPrevPage.Visible")));
            // 
            // btnNextPage
            // 
            this.btnNextPage.Enabled = ((bool)(resources.GetObject("btnNextPage.Enabled")));
            this.btnNextPage.ImageIndex = ((int)(resources.GetObject("btnNextPage.ImageIndex")));
            this.btnNextPage.Text = resources.GetString("btnNextPage.Text");
            this.btnNextPage.ToolTipText = resources.GetString("btnNextPage.ToolTipText");
            this.btnNextPage.Visible = ((bool)(resources.GetObject("btnNextPage.Visible")));
            // 
            // btnLastPage
            // 
            this.btnLastPage.Enabled = ((bool)(resources.GetObject("btnLastPage.Enabled")));
            this.btnLastPage.ImageIndex = ((int)(resources.GetObject("btnLastPage.ImageIndex")));
            this.btnLastPage.Text = resources.GetString("btnLastPage.Text");
            this.btnLastPage.ToolTipText = resources.GetString("btnLastPage.ToolTipText");
            this.btnLastPage.Visible = ((bool)(resources.GetObject("btnLastPage.Visible")));
            // 
            // btnGotoPage
            // 
            this.btnGotoPage.Enabled = ((bool)(resources.GetObject("btnGotoPage.Enabled")));
            this.btnGotoPage.ImageIndex = ((int)(resources.GetObject("btnGotoPage.ImageIndex")));
            this.btnGotoPage.Text = resources.GetString("btnGotoPage.Text");
            this.btnGotoPage.ToolTipText = resources.GetString("btnGotoPage.ToolTipText");
            this.btnGotoPage.Visible = ((bool)(resources.GetObject("btnGotoPage.Visible")));
            // 
            // btnSeperator1
            // 
            this.btnSeperator1.Enabled = ((bool)(resources.GetObject("btnSeperator1.Enabled")));
            this.btnSeperator1.ImageIndex = ((int)(resources.GetObject("btnSeperator1.ImageIndex")));
            this.btnSeperator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.btnSeperator1.Text = resources.GetString("btnSeperator1.Text");
            this.btnSeperator1.ToolTipText = resources.GetString("btnSeperator1.ToolTipText");
            this.btnSeperator1.Visible = ((bool)(resources.GetObject("btnSeperator1.Visible")));
            // 
            // btnZoom
            // 
            this.btnZoom.DropDownMenu = this.contextMenuZoom;
            this.btnZoom.Enabled = ((bool)(resources.GetObject("btnZoom.Enabled")));
            this.btnZoom.ImageIndex = ((int)(resources.GetObject("btnZoom.ImageIndex")));
            this.btnZoom.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.btnZoom.Text = resources.GetString("btnZoom.Text");
            this.btnZoom.ToolTipText = resources.GetString("btnZoom.ToolTipText");
            this.btnZoom.Visible = ((bool)(resources.GetObject("btnZoom.Visible")));
            // 
            // btnPages
            // 
            this.btnPages.DropDownMenu = this.contextMenuPages;
            this.btnPages.Enabled = ((bool)(resources.GetObject("btnPages.Enabled")));
            this.btnPages.ImageIndex = ((int)(resources.GetObject("btnPages.ImageIndex")));
            this.btnPages.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.btnPages.Text = resources.GetString("btnPages.Text");
            this.btnPages.ToolTipText = resources.GetString("btnPages.ToolTipText");
            this.btnPages.Visible = ((bool)(resources.GetObject("btnPages.Visible")));
            // 
            // contextMenuPages
            // 
            this.contextMenuPages.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                             this.mnu1Page,
                                                                                             this.mnu2Page,
                                                                                             this.mnu3Page,
                                                                                             this.mnu4Page,
                                                                                             this.mnu6Page});
            this.contextMenuPages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenuPages.RightToLeft")));
            // 
            // mnu1Page
            // 
            this.mnu1Page.Checked = true;
            this.mnu1Page.DefaultItem = true;
            this.mnu1Page.Enabled = ((bool)(resources.GetObject("mnu1Page.Enabled")));
            this.mnu1Page.Index = 0;
            this.mnu1Page.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnu1Page.Shortcut")));
            this.mnu1Page.ShowShortcut = ((bool)(resources.GetObject("mnu1Page.ShowShortcut")));
            this.mnu1Page.Text = resources.GetString("mnu1Page.Text");
            this.mnu1Page.Visible = ((bool)(resources.GetObject("mnu1Page.Visible")));
            this.mnu1Page.Click += new System.EventHandler(this.mnu1Page_Click);
            // 
            // mnu2Page
            // 
            this.mnu2Page.Enabled = ((bool)(resources.GetObject("mnu2Page.Enabled")));
            this.mnu2Page.Index = 1;
            this.mnu2Page.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnu2Page.Shortcut")));
            this.mnu2Page.ShowShortcut = ((bool)(resources.GetObject("mnu2Page.ShowShortcut")));
            this.mnu2Page.Text = resources.GetString("mnu2Page.Text");
            this.mnu2Page.Visible = ((bool)(resources.GetObject("mnu2Page.Visible")));
            this.mnu2Page.Click += new System.EventHandler(this.mnu2Page_Click);
            // 
            // mnu3Page
            // 
            this.mnu3Page.Enabled = ((bool)(resources.GetObject("mnu3Page.Enabled")));
            this.mnu3Page.Index = 2;
            this.mnu3Page.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnu3Page.Shortcut")));
            this.mnu3Page.ShowShortcut = ((bool)(resources.GetObject("mnu3Page.ShowShortcut")));
            this.mnu3Page.Text = resources.GetString("mnu3Page.Text");
            this.mnu3Page.Visible = ((bool)(resources.GetObject("mnu3Page.Visible")));
            this.mnu3Page.Click += new System.EventHandler(this.mnu3Page_Click);
            // 
            // mnu4Page
            // 
            this.mnu4Page.Enabled = ((bool)(resources.GetObject("mnu4Page.Enabled")));
            this.mnu4Page.Index = 3;
            this.mnu4Page.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnu4Page.Shortcut")));
            this.mnu4Page.ShowShortcut = ((bool)(resources.GetObject("mnu4Page.ShowShortcut")));
            this.mnu4Page.Text = resources.GetString("mnu4Page.Text");
            this.mnu4Page.Visible = ((bool)(resources.GetObject("mnu4Page.Visible")));
            this.mnu4Page.Click += new System.EventHandler(this.mnu4Page_Click);
            // 
            // mnu6Page
            // 
            this.mnu6Page.Enabled = ((bool)(resources.GetObject("mnu6Page.Enabled")));
            this.mnu6Page.Index = 4;
            this.mnu6Page.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnu6Page.Shortcut")));
            this.mnu6Page.ShowShortcut = ((bool)(resources.GetObject("mnu6Page.ShowShortcut")));
            this.mnu6Page.Text = resources.GetString("mnu6Page.Text");
            this.mnu6Page.Visible = ((bool)(resources.GetObject("mnu6Page.Visible")));
            this.mnu6Page.Click += new System.EventHandler(this.mnu6Page_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Enabled = ((bool)(resources.GetObject("btnSettings.Enabled")));
            this.btnSettings.ImageIndex = ((int)(resources.GetObject("btnSettings.ImageIndex")));
            this.btnSettings.Text = resources.GetString("btnSettings.Text");
            this.btnSettings.ToolTipText = resources.GetString("btnSettings.ToolTipText");
            this.btnSettings.Visible = ((bool)(resources.GetObject("btnSettings.Visible")));
            // 
            // btnUpdate
            // 
            this.btnUpdate.Enabled = ((bool)(resources.GetObject("btnUpdate.Enabled")));
            this.btnUpdate.ImageIndex = ((int)(resources.GetObject("btnUpdate.ImageIndex")));
            this.btnUpdate.Text = resources.GetString("btnUpdate.Text");
            this.btnUpdate.ToolTipText = resources.GetString("btnUpdate.ToolTipText");
            this.btnUpdate.Visible = ((bool)(resources.GetObject("btnUpdate.Visible")));
            // 
            // btnSeperator2
            // 
            this.btnSeperator2.Enabled = ((bool)(resources.GetObject("btnSeperator2.Enabled")));
            this.btnSeperator2.ImageIndex = ((int)(resources.GetObject("btnSeperator2.ImageIndex")));
            this.btnSeperator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.btnSeperator2.Text = resources.GetString("btnSeperator2.Text");
            this.btnSeperator2.ToolTipText = resources.GetString("btnSeperator2.ToolTipText");
            this.btnSeperator2.Visible = ((bool)(resources.GetObject("btnSeperator2.Visible")));
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = ((bool)(resources.GetObject("btnPrint.Enabled")));
            this.btnPrint.ImageIndex = ((int)(resources.GetObject("btnPrint.ImageIndex")));
            this.btnPrint.Text = resources.GetString("btnPrint.Text");
            this.btnPrint.ToolTipText = resources.GetString("btnPrint.ToolTipText");
            this.btnPrint.Visible = ((bool)(resources.GetObject("btnPrint.Visible")));
            // 
            // btnSeperator3
            // 
            this.btnSeperator3.Enabled = ((bool)(resources.GetObject("btnSeperator3.Enabled")));
            this.btnSeperator3.ImageIndex = ((int)(resources.GetObject("btnSeperator3.ImageIndex")));
            this.btnSeperator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.btnSeperator3.Text = resources.GetString("btnSeperator3.Text");
            this.btnSeperator3.ToolTipText = resources.GetString("btnSeperator3.ToolTipText");
            this.btnSeperator3.Visible = ((bool)(resources.GetObject("btnSeperator3.Visible")));
            // 
            // btnExit
            // 
            this.btnExit.Enabled = ((bool)(resources.GetObject("btnExit.Enabled")));
            this.btnExit.ImageIndex = ((int)(resources.GetObject("btnExit.ImageIndex")));
            this.btnExit.Text = resources.GetString("btnExit.Text");
            this.btnExit.ToolTipText = resources.GetString("btnExit.ToolTipText");
            this.btnExit.Visible = ((bool)(resources.GetObject("btnExit.Visible")));
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageListToolBar.ImageSize")));
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // statusBar
            // 
            this.statusBar.AccessibleDescription = resources.GetString("statusBar.AccessibleDescription");
            this.statusBar.AccessibleName = resources.GetString("statusBar.AccessibleName");
            this.statusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar.Anchor")));
            this.statusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar.BackgroundImage")));
            this.statusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar.Dock")));
            this.statusBar.Enabled = ((bool)(resources.GetObject("statusBar.Enabled")));
            this.statusBar.Font = ((System.Drawing.Font)(resources.GetObject("statusBar.Font")));
            this.statusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar.ImeMode")));
            this.statusBar.Location = ((System.Drawing.Point)(resources.GetObject("statusBar.Location")));
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                         this.panelCurrentPage,
                                                                                         this.panelMaxPage,
                                                                                         this.panelZoom});
            this.statusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar.RightToLeft")));
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = ((System.Drawing.Size)(resources.GetObject("statusBar.Size")));
            this.statusBar.TabIndex = ((int)(resources.GetObject("statusBar.TabIndex")));
            this.statusBar.Text = resources.GetString("statusBar.Text");
            this.statusBar.Visible = ((bool)(resources.GetObject("statusBar.Visible")));
            // 
            // panelCurrentPage
            // 
            this.panelCurrentPage.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("panelCurrentPage.Alignment")));
            this.panelCurrentPage.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.panelCurrentPage.Icon = ((System.Drawing.Icon)(resources.GetObject("panelCurrentPage.Icon")));
            this.panelCurrentPage.MinWidth = ((int)(resources.GetObject("panelCurrentPage.MinWidth")));
            this.panelCurrentPage.Text = resources.GetString("panelCurrentPage.Text");
            this.panelCurrentPage.ToolTipText = resources.GetString("panelCurrentPage.ToolTipText");
            this.panelCurrentPage.Width = ((int)(resources.GetObject("panelCurrentPage.Width")));
            // 
            // panelMaxPage
            // 
            this.panelMaxPage.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("panelMaxPage.Alignment")));
            this.panelMaxPage.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.panelMaxPage.Icon = ((System.Drawing.Icon)(resources.GetObject("panelMaxPage.Icon")));
            this.panelMaxPage.MinWidth = ((int)(resources.GetObject("panelMaxPage.MinWidth")));
            this.panelMaxPage.Text = resources.GetString("panelMaxPage.Text");
            this.panelMaxPage.ToolTipText = resources.GetString("panelMaxPage.ToolTipText");
            this.panelMaxPage.Width = ((int)(resources.GetObject("panelMaxPage.Width")));
            // 
            // panelZoom
            // 
            this.panelZoom.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("panelZoom.Alignment")));
            this.panelZoom.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.panelZoom.Icon = ((System.Drawing.Icon)(resources.GetObject("panelZoom.Icon")));
            this.panelZoom.MinWidth = ((int)(resources.GetObject("panelZoom.MinWidth")));
            this.panelZoom.Text = resources.GetString("panelZoom.Text");
            this.panelZoom.ToolTipText = resources.GetString("panelZoom.ToolTipText");
            this.panelZoom.Width = ((int)(resources.GetObject("panelZoom.Width")));
            // 
            // printPreviewControl
            // 
            this.printPreviewControl.AccessibleDescription = resources.GetString("printPreviewControl.AccessibleDescription");
            this.printPreviewControl.AccessibleName = resources.GetString("printPreviewControl.AccessibleName");
            this.printPreviewControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printPreviewControl.Anchor")));
            this.printPreviewControl.AutoZoom = false;
            this.printPreviewControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printPreviewControl.BackgroundImage")));
            this.printPreviewControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printPreviewControl.Dock")));
            this.printPreviewControl.Enabled = ((bool)(resources.GetObject("printPreviewControl.Enabled")));
            this.printPreviewControl.Font = ((System.Drawing.Font)(resources.GetObject("printPreviewControl.Font")));
            this.printPreviewControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printPreviewControl.ImeMode")));
            this.printPreviewControl.Location = ((System.Drawing.Point)(resources.GetObject("printPreviewControl.Location")));
            this.printPreviewControl.Name = "printPreviewControl";
            this.printPreviewControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printPreviewControl.RightToLeft")));
            this.printPreviewControl.Size = ((System.Drawing.Size)(resources.GetObject("printPreviewControl.Size")));
            this.printPreviewControl.TabIndex = ((int)(resources.GetObject("printPreviewControl.TabIndex")));
            this.printPreviewControl.Visible = ((bool)(resources.GetObject("printPreviewControl.Visible")));
            this.printPreviewControl.Zoom = 0.3;
            // 
            // LvToolFrmPrintPreviewExt
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.printPreviewControl);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "LvToolFrmPrintPreviewExt";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            ((System.ComponentModel.ISupportInitialize)(this.panelCurrentPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMaxPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelZoom)).EndInit();
            this.ResumeLayout(false);

        }

	    #endregion

        /// <summary>
        /// Makes the preview control render the document again, calling the LvTool page handlers
        /// again.
        /// </summary>
        public void InvalidatePreview()
        {
            this.printPreviewControl.InvalidatePreview();
        }

        /// <summary>
        /// StartPage is zero-based while the user sees pages from 1. The checks below are separate
        /// ifs, but only one can match the clicked button.
        /// </summary>
        private void toolBar_ButtonClick(object sender,
            System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (e.Button == this.btnFirstPage) {
                this.printPreviewControl.StartPage = 0;
            }
            if (e.Button == this.btnPrevPage) {
                if (this.printPreviewControl.StartPage > 0) {
                    this.printPreviewControl.StartPage--;
                }
            }
            if (e.Button == this.btnNextPage) {
                // With 5 pages and StartPage 4 this test still passes, but UpdateToolBar has
                // already disabled this button on the last page.
                if (this.printPreviewControl.StartPage < this.lvTool.PrintPageCount) {
                    this.printPreviewControl.StartPage++;
                }
            }
            if (e.Button == this.btnLastPage) {
                this.printPreviewControl.StartPage = this.lvTool.PrintPageCount - 1;
            }
            if (e.Button == this.btnGotoPage) {
                // The dialog gets the range 1 to PrintPageCount and the current page in 1-based
                // form; the chosen page is turned back into a zero-based StartPage.
                FrmSelectPage frmSelectPage =
                    new FrmSelectPage(1, this.lvTool.PrintPageCount,
                        printPreviewControl.StartPage + 1);
                if (frmSelectPage.ShowDialog() == DialogResult.OK) {
                    this.printPreviewControl.StartPage = frmSelectPage.Page - 1;
                }
                frmSelectPage.Dispose();
            }
            if (e.Button == this.btnZoom) {
                // Each click moves to the next zoom item by clicking it, so ChangeZoom runs and
                // moves the check mark. If no item were checked, nothing would happen.
                if (this.mnuZoomAuto.Checked) {
                    this.mnuZoom500.PerformClick();
                } else if (this.mnuZoom500.Checked) {
                    this.mnuZoom200.PerformClick();
                } else if (this.mnuZoom200.Checked) {
                    this.mnuZoom100.PerformClick();
                } else if (this.mnuZoom100.Checked) {
                    this.mnuZoom75.PerformClick();
                } else if (this.mnuZoom75.Checked) {
                    this.mnuZoom50.PerformClick();
                } else if (this.mnuZoom50.Checked) {
                    this.mnuZoom25.PerformClick();
                } else if (this.mnuZoom25.Checked) {
                    this.mnuZoom10.PerformClick();
                } else if (this.mnuZoom10.Checked) {
                    this.mnuZoomAuto.PerformClick();
                }
            }
            if (e.Button == this.btnPages) {
                // Cycles 1, 2, 3, 4, 6 and back to 1 page per screen through the menu handlers,
                // which rely on exactly one item being checked.
                if (this.mnu1Page.Checked) {
                    this.mnu2Page.PerformClick();
                } else if (this.mnu2Page.Checked) {
                    this.mnu3Page.PerformClick();
                } else if (this.mnu3Page.Checked) {
                    this.mnu4Page.PerformClick();
                } else if (this.mnu4Page.Checked) {
                    this.mnu6Page.PerformClick();
                } else if (this.mnu6Page.Checked) {
                    this.mnu1Page.PerformClick();
                }
            }
            if (e.Button == this.btnExit) {
                this.Close();
            }
            if (e.Button == this.btnPrint) {
                // The page range offered runs from 1 to the current page count and starts as the
                // whole document.
                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = this.printPreviewControl.Document;
                printDialog.AllowSomePages = true;
                printDialog.PrinterSettings.MinimumPage = 1;
                printDialog.PrinterSettings.MaximumPage = this.lvTool.PrintPageCount;
                printDialog.PrinterSettings.FromPage = 1;
                printDialog.PrinterSettings.ToPage = this.lvTool.PrintPageCount;
                if (printDialog.ShowDialog() == DialogResult.OK) {
                    // Set before Print so the EndPrint of this run skips the preview refresh.
                    this.printToPrinter = true;
                    this.lvTool.PrintFromPage = printDialog.PrinterSettings.FromPage;
                    this.lvTool.PrintToPage = printDialog.PrinterSettings.ToPage;
                    // mono's preview control leaves its preview controller on the document
                    this.printPreviewControl.Document.PrintController = new StandardPrintController();
                    // A failed print shows the error with Retry and Cancel; only Retry tries
                    // again, and Cancel ends the loop without printing.
                    bool retry = true;
                    while (retry) {
	                    try {
		                    this.printPreviewControl.Document.Print();
		                    retry = false;
	                    } catch (Exception ex) {
		                    retry = MessageBox.Show(
			                    this,
			                    resStrings.GetString("ERR_PRINTDOC") + Environment.NewLine + ex.Message,
			                    resStrings.GetString("MSGBOX_CAPTION_PRINT"),
			                    MessageBoxButtons.RetryCancel,
			                    MessageBoxIcon.Error) == DialogResult.Retry;
	                    }
                    }
                    // the range was for this print only
                    this.lvTool.PrintFromPage = 0;
                    // After the OK path the form closes whether or not printing succeeded; a
                    // cancelled print dialog leaves the form open.
                    this.lvTool.PrintToPage = 0;
                    this.Close();
                }
            }
            if (e.Button == this.btnUpdate) {
                this.printPreviewControl.InvalidatePreview();
            }
            if (e.Button == this.btnSettings) {
                this.lvTool.ShowPrintProperties();
            }
            // Exit and Print can close the form, so the refresh is skipped for those two buttons.
            if (e.Button != this.btnExit && e.Button != this.btnPrint) {
                this.UpdateToolBar();
                this.UpdateStatusBar();
            }
        }

        /// <summary>
        /// Changes to properties whose label starts with HTML or CSV do not affect the printout, so
        /// the preview is only rendered again for other properties.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object s,
            System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            if (e.ChangedItem.Label.Substring(0, 4) == "HTML")
                return;
            if (e.ChangedItem.Label.Substring(0, 3) == "CSV")
                return;
            this.printPreviewControl.InvalidatePreview();
        }

        /// <summary>
        /// Page numbers are shown from 1. The zoom is cut to a whole percent, so a Zoom of 0.75
        /// shows 75. With AutoZoom on, a fixed text is shown instead of the percentage.
        /// </summary>
        private void UpdateStatusBar()
        {
            int page = this.printPreviewControl.StartPage + 1;
            this.panelCurrentPage.Text = String.Format(resStrings.GetString("STB_PAGE"), page.ToString());

            int pages = this.lvTool.PrintPageCount;
            this.panelMaxPage.Text = String.Format(resStrings.GetString("STB_PAGES"), pages.ToString());

            int zoom = (int) (this.printPreviewControl.Zoom * 100.0);
            if (this.printPreviewControl.AutoZoom) {
                this.panelZoom.Text =
                    resStrings.GetString("STP_ZOOMA");
            } else {
                this.panelZoom.Text =
                    String.Format(resStrings.GetString("STB_ZOOM"), zoom.ToString());
            }
        }

        /// <summary>
        /// First and Previous are enabled when StartPage is above 0, Next and Last when StartPage
        /// is before the last page. With a single page all four are disabled.
        /// </summary>
        private void UpdateToolBar()
        {
            this.btnFirstPage.Enabled = this.printPreviewControl.StartPage > 0;
            this.btnPrevPage.Enabled = this.printPreviewControl.StartPage > 0;
            this.btnNextPage.Enabled = this.printPreviewControl.StartPage <
                this.lvTool.PrintPageCount - 1;
            this.btnLastPage.Enabled = this.printPreviewControl.StartPage <
                this.lvTool.PrintPageCount - 1;
        }

        /// <summary>
        /// The first completed render turns on AutoZoom so the page fits the window. After a
        /// printer run the printToPrinter flag is cleared here, ready for the next preview.
        /// </summary>
        private void OnEndPrint(object sender, PrintEventArgs e)
        {
            if (this.firstPrint)  {
                this.printPreviewControl.AutoZoom = true;
            }
            firstPrint = false;
            if (!this.printToPrinter) {
                this.UpdateToolBar();
                this.UpdateStatusBar();
            }
            this.printToPrinter = false;
        }

        /// <summary>
        /// A zoom of 0 or less means auto zoom, which is what the Auto item passes. Afterwards
        /// exactly the given item is checked.
        /// </summary>
        private void ChangeZoom(System.Windows.Forms.MenuItem item, double zoom)
        {
            if (zoom <= 0.0) {
                this.printPreviewControl.AutoZoom = true;
            } else {
                this.printPreviewControl.AutoZoom = false;
                this.printPreviewControl.Zoom = zoom;
            }
            foreach(MenuItem mnuItem in this.contextMenuZoom.MenuItems) {
                mnuItem.Checked = mnuItem == item;
            }
            this.UpdateStatusBar();
        }

        /// <summary>
        /// Rows become 2 only above 3 pages, and columns are set for 1, 2, 3, 4 and 6: 4 gives 2 by
        /// 2 and 6 gives 2 by 3. Any other count keeps the previous columns.
        /// </summary>
        private void ChangePages(System.Windows.Forms.MenuItem item, int pages)
        {
            this.printPreviewControl.Rows = pages > 3 ? 2 : 1;
            if (pages == 1) this.printPreviewControl.Columns = 1;
            if (pages == 2 || pages == 4) this.printPreviewControl.Columns = 2;
            if (pages == 3 || pages == 6) this.printPreviewControl.Columns = 3;
            for(int i = 0; i < this.contextMenuPages.MenuItems.Count; i++) {
                this.contextMenuPages.MenuItems[i].Checked =
                    this.contextMenuPages.MenuItems[i] == item;
                if (this.contextMenuPages.MenuItems[i].Checked) {
                    // The button image follows the item's position, so the 6-page item at position
                    // 4 selects image 15.
                    this.btnPages.ImageIndex = 11 + i;
                }
            }
        }

        private void mnuZoomAuto_Click(object sender, System.EventArgs e)
        {
            this.ChangeZoom((MenuItem) sender, 0.0);
        }

        private void mnuZoom500_Click(object sender, System.EventArgs e)
        {
            this.ChangeZoom((MenuItem) sender, 5.0);
        }

        private void mnuZoom200_Click(object sender, System.EventArgs e)
        {
            this.ChangeZoom((MenuItem) sender, 2.0);
        }

        private void mnuZoom100_Click(object sender, System.EventArgs e)
        {
            this.ChangeZoom((MenuItem) sender, 1.0);
        }

        private void mnuZoom75_Click(object sender, System.EventArgs e)
        {
            this.ChangeZoom((MenuItem) sender, 0.75);
        }

        private void mnuZoom50_Click(object sender, System.EventArgs e)
        {
            this.ChangeZoom((MenuItem) sender, 0.50);
        }

        private void mnuZoom25_Click(object sender, System.EventArgs e)
        {
            this.ChangeZoom((MenuItem) sender, 0.25);
        }

        private void mnuZoom10_Click(object sender, System.EventArgs e)
        {
            this.ChangeZoom((MenuItem) sender, 0.10);
        }

        private void mnu1Page_Click(object sender, System.EventArgs e)
        {
            this.ChangePages((MenuItem) sender, 1);
        }

        private void mnu2Page_Click(object sender, System.EventArgs e)
        {
            this.ChangePages((MenuItem) sender, 2);
        }

        private void mnu3Page_Click(object sender, System.EventArgs e)
        {
            this.ChangePages((MenuItem) sender, 3);
        }

        private void mnu4Page_Click(object sender, System.EventArgs e)
        {
            this.ChangePages((MenuItem) sender, 4);
        }

        private void mnu6Page_Click(object sender, System.EventArgs e)
        {
            this.ChangePages((MenuItem) sender, 6);
        }

        /// <summary>
        /// True only while OnClosing is running.
        /// </summary>
        public bool IsClosing
        {
            get { return isClosing; }
        }

        /// <summary>
        /// The flag stays set while base.OnClosing and LvTool.ClosePrintPreview run, and is cleared
        /// again after both have returned.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            this.isClosing = true;
            base.OnClosing(e);
            this.lvTool.ClosePrintPreview();
            this.isClosing = false;
        }
	}
}
