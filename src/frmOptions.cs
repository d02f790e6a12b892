/*
 * Edits the update interval in whole seconds, from 1 to 86400, while the settings hold
 * milliseconds. Each time the form becomes visible it reloads the saved value. OK saves the new
 * one, and every way out hides the form and raises ClosedOptions.
 */
namespace World_Cup
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// The update interval in seconds. OK saves it; Form1 then reloads it into its timer.
	/// </summary>
	public class frmOptions : System.Windows.Forms.Form
	{
		public event System.EventHandler ClosedOptions;
		private System.Windows.Forms.Label lblInterval;
		private System.Windows.Forms.NumericUpDown nudInterval;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public frmOptions()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblInterval = new System.Windows.Forms.Label();
			this.nudInterval = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// lblInterval
			// 
			this.lblInterval.Location = new System.Drawing.Point(8, 12);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new System.Drawing.Size(152, 16);
			this.lblInterval.TabIndex = 0;
			this.lblInterval.Text = "Update interval (seconds):";
			// 
			// nudInterval
			// 
			this.nudInterval.Location = new System.Drawing.Point(168, 8);
			this.nudInterval.Maximum = new decimal(86400);
			this.nudInterval.Minimum = new decimal(1);
			this.nudInterval.Name = "nudInterval";
			this.nudInterval.Size = new System.Drawing.Size(80, 20);
			this.nudInterval.TabIndex = 1;
			this.nudInterval.Value = new decimal(60);
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Location = new System.Drawing.Point(80, 40);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Location = new System.Drawing.Point(168, 40);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmOptions
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(256, 72);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnCancel,
																		  this.btnOK,
																		  this.nudInterval,
																		  this.lblInterval});
			this.ForeColor = System.Drawing.Color.RoyalBlue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Options";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOptions_FormClosing);
			this.VisibleChanged += new System.EventHandler(this.frmOptions_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
			this.ResumeLayout(false);
		}

		private void frmOptions_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible)
			{
				// Integer division truncates: 30000 ms shows as 30, and 1500 would show as 1.
				nudInterval.Value = new programSettings().UpdateInterval / 1000;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			programSettings settings = new programSettings();
			// Seconds become milliseconds, so 30 is stored as 30000.
			settings.UpdateInterval = (int)nudInterval.Value * 1000;
			settings.SaveSettings();
			btnCancel_Click(sender, e);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Hide();
			ClosedOptions(this, EventArgs.Empty);
		}

		private void frmOptions_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				// A window close counts as Cancel: nothing is saved, and ClosedOptions is still
				// raised.
				btnCancel_Click(sender, e);
			}
		}
	}
}
