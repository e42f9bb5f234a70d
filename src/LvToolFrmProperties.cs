/*
 * Dialog that puts one of an LvTool's two option objects into a property grid. The grid edits that
 * object directly, and nothing here copies or restores it, so each change is in place as soon as
 * the grid accepts it, whichever button then closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace Shared.Tools.ListView
{
	/// <summary>
	/// Dialog that edits the print or the export options of an LvTool in a property grid.
	/// </summary>
	public class LvToolFrmProperties : System.Windows.Forms.Form
	{
		// which options the dialog shows
		public enum Properties {ExportProperties, PrintProperties}

		private System.Windows.Forms.PropertyGrid propertyGrid;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		// constructor, shows the options of lvTool that properties names
		public LvToolFrmProperties(LvTool lvTool, Properties properties)
		{
			InitializeComponent();
			// Any value other than PrintProperties shows the export options.
			if(properties == Properties.PrintProperties)
			{
				this.propertyGrid.SelectedObject = lvTool.PrintProperties;
			}
			else
			{
				this.propertyGrid.SelectedObject = lvTool.ExportProperties;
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

		private void InitializeComponent()
		{
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(392, 330);
			this.propertyGrid.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOk);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 330);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(392, 40);
			this.panelButtons.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(224, 8);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(307, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Abbrechen";
			// 
			// LvToolFrmProperties
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 370);
			this.Controls.Add(this.propertyGrid);
			this.Controls.Add(this.panelButtons);
			this.MinimizeBox = false;
			this.Name = "LvToolFrmProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Einstellungen";
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
