/*
 * Modal dialog with a number field held between a first and a last page. OK and Cancel set the
 * DialogResult, and the caller reads Page once the dialog has closed.
 */
using System;
using System.Windows.Forms;

namespace Shared.Tools.ListView
{
	/// <summary>
	/// Dialog that asks for a page number between a first and a last page.
	/// </summary>
	public class FrmSelectPage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelPage;
		private System.Windows.Forms.NumericUpDown numericUpDownPage;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		// constructor, sets the bounds and the page shown first
		public FrmSelectPage(int minPage, int maxPage, int page)
		{
			InitializeComponent();
			// Minimum and Maximum are set before Value, because NumericUpDown throws when Value
			// lies outside its current bounds.
			this.numericUpDownPage.Minimum = minPage;
			this.numericUpDownPage.Maximum = maxPage;
			this.numericUpDownPage.Value = page;
		}

		// the selected page
		public int Page
		{
			// The decimal value is cast to int; a typed value above Maximum comes back clamped,
			// e.g. 9 with bounds 1 to 3 gives 3.
			get { return (int)this.numericUpDownPage.Value; }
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
			this.labelPage = new System.Windows.Forms.Label();
			this.numericUpDownPage = new System.Windows.Forms.NumericUpDown();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).BeginInit();
			this.SuspendLayout();
			// 
			// labelPage
			// 
			this.labelPage.Location = new System.Drawing.Point(8, 12);
			this.labelPage.Name = "labelPage";
			this.labelPage.Size = new System.Drawing.Size(80, 20);
			this.labelPage.TabIndex = 0;
			this.labelPage.Text = "Seite:";
			// 
			// numericUpDownPage
			// 
			this.numericUpDownPage.Location = new System.Drawing.Point(96, 10);
			this.numericUpDownPage.Name = "numericUpDownPage";
			this.numericUpDownPage.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownPage.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(8, 44);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(96, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Abbrechen";
			// 
			// FrmSelectPage
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(186, 76);
			this.Controls.Add(this.labelPage);
			this.Controls.Add(this.numericUpDownPage);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSelectPage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Gehe zu Seite";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
