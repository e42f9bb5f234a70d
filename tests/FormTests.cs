/*
 * Drives the forms of the list tool: the extended print preview, the page dialog, the options
 * dialog and the resource texts of the options. ShowPreview opens a preview the way the comment in
 * it states and pumps messages until the page count appears in the status bar. The print test
 * answers mono's print dialog from a timer, because the toolbar click blocks until that modal
 * dialog closes. Find only looks at a parent's direct children.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Shared.Tools.ListView.Tests
{
	public class FormTests
	{
		// the first control of type T on form
		private static T Find<T>(Control parent) where T : Control
		{
			// Only direct children are searched; a control inside a panel is not found and null is
			// returned.
			foreach(Control c in parent.Controls)
			{
				if(c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		// the preview's status bar once it has rendered
		private static StatusBar ShowPreview(LvTool lvTool)
		{
			// as LvTool.ShowPrintPreview opens it
			lvTool.FrmPrintPreview = new LvToolFrmPrintPreviewExt(lvTool);
			lvTool.FrmPrintPreview.Show();
			StatusBar statusBar = Find<StatusBar>(lvTool.FrmPrintPreview);
			// Pumps messages for at most 200 rounds of 20 ms, about four seconds, and then returns
			// even if the count is still empty, so the assertions fail rather than hang.
			for(int i = 0; i < 200 && String.IsNullOrEmpty(statusBar.Panels[1].Text); i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return statusBar;
		}

		[Fact]
		public void ExtendedPreviewRendersAndShowsThePageCount()
		{
			LvTool lvTool = new LvTool(TestList.MakeLong(150));
			lvTool.PrintProperties.SelectedRows = false;
			StatusBar statusBar = ShowPreview(lvTool);
			Assert.Equal("Seite 1", statusBar.Panels[0].Text);
			Assert.Equal("Seiten: 3", statusBar.Panels[1].Text);
			Assert.Equal("Zoom: Auto", statusBar.Panels[2].Text);
			Assert.Equal("Druckvorschau", lvTool.FrmPrintPreview.Text);
			// closing hands the preview back to the LvTool
			lvTool.FrmPrintPreview.Close();
			// The test expects closing the preview to set FrmPrintPreview back to null.
			Assert.Null(lvTool.FrmPrintPreview);
		}

		[Fact]
		public void ExtendedPreviewPrintsThePagesPickedForThatPrintOnly()
		{
			LvTool lvTool = new LvTool(TestList.MakeLong(150));
			lvTool.PrintProperties.SelectedRows = false;
			ShowPreview(lvTool);
			// picks pages 2 to 2 in mono's print dialog once it is open, then OK
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach(Form form in Application.OpenForms)
				{
					// The dialog is recognised by its title alone.
					if(form.Text != "Print")
					{
						continue;
					}
					timer.Stop();
					// mono's layout: its range box holds All, Pages, Selection, from, its box, to, its box; OK is the fourth control
					GroupBox range = (GroupBox)form.Controls[1];
					((RadioButton)range.Controls[1]).Checked = true;
					range.Controls[4].Text = "2";
					range.Controls[6].Text = "2";
					((Button)form.Controls[3]).PerformClick();
					return;
				}
			};
			timer.Start();
			ToolBar toolBar = Find<ToolBar>(lvTool.FrmPrintPreview);
			foreach(ToolBarButton button in toolBar.Buttons)
			{
				if(button.Text == "Drucken")
				{
					// OnButtonClick is protected, so it is called through reflection to raise the
					// toolbar's ButtonClick event as a real click would.
					typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(toolBar, new object[] {new ToolBarButtonClickEventArgs(button)});
				}
			}
			// The test expects the preview to be closed after printing, and the next preview's
			// count of 3 shows the page range picked in the dialog did not stay.
			Assert.Null(lvTool.FrmPrintPreview);
			// the next preview shows all pages again
			Assert.Equal("Seiten: 3", ShowPreview(lvTool).Panels[1].Text);
			lvTool.FrmPrintPreview.Close();
		}

		[Fact]
		public void SelectPageStaysWithinItsBounds()
		{
			FrmSelectPage frm = new FrmSelectPage(1, 3, 2);
			Assert.Equal(2, frm.Page);
			NumericUpDown numericUpDown = Find<NumericUpDown>(frm);
			// Typing a value past Maximum into the field; Page then reads the clamped 3.
			numericUpDown.Text = "9";
			Assert.Equal(3, frm.Page);
		}

		[Fact]
		public void OptionsShowTheirResourceTexts()
		{
			LvTool lvTool = new LvTool(TestList.Make());
			// The test expects the descriptors to come back with the resource texts, and SetValue
			// still to change the real option.
			PropertyDescriptor landscape = TypeDescriptor.GetProperties(lvTool.PrintProperties)["Landscape"];
			Assert.Equal("Querformat", landscape.DisplayName);
			Assert.Equal("Format", landscape.Category);
			Assert.Equal("Gibt an, ob im Querformat gedruckt wird, sofern der Drucker es unterstützt.", landscape.Description);
			landscape.SetValue(lvTool.PrintProperties, true);
			Assert.True(lvTool.PrintProperties.Landscape);

			PropertyDescriptor seperator = TypeDescriptor.GetProperties(lvTool.ExportProperties)["CsvSeperator"];
			Assert.Equal("CSV Trennzeichen", seperator.DisplayName);
			Assert.Equal("CSV", seperator.Category);
			seperator.SetValue(lvTool.ExportProperties, ';');
			Assert.Equal(';', lvTool.ExportProperties.CsvSeperator);
		}

		[Fact]
		public void PropertiesDialogShowsTheOptionsItsEnumNames()
		{
			LvTool lvTool = new LvTool(TestList.Make());
			LvToolFrmProperties frm = new LvToolFrmProperties(lvTool, LvToolFrmProperties.Properties.PrintProperties);
			Assert.Same(lvTool.PrintProperties, Find<PropertyGrid>(frm).SelectedObject);
			frm = new LvToolFrmProperties(lvTool, LvToolFrmProperties.Properties.ExportProperties);
			Assert.Same(lvTool.ExportProperties, Find<PropertyGrid>(frm).SelectedObject);
		}
	}
}
