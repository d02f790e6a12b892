/*
 * Shows registration instructions with the volume serial number of drive C, read when the form
 * loads; a user close, like the Close button, only hides it so the same instance can be reopened.
 */
namespace World_Cup
{
	using System;
	using System.Windows.Forms;
	using Volume;

	/// <summary>
	/// A key is made for the user's name and the volume serial number of drive C, shown here.
	/// </summary>
	public class HowToRegister : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHowTo;
		private System.Windows.Forms.Label lblSerial;
		private System.Windows.Forms.Button btnClose;

		public HowToRegister()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblHowTo = new System.Windows.Forms.Label();
			this.lblSerial = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHowTo
			// 
			this.lblHowTo.Location = new System.Drawing.Point(8, 8);
			this.lblHowTo.Name = "lblHowTo";
			this.lblHowTo.Size = new System.Drawing.Size(304, 72);
			this.lblHowTo.TabIndex = 0;
			this.lblHowTo.Text = "To register, send your name and the volume serial number below to the author at www.melvevia.co.uk. You will receive a key made for them: enter your name and the key under File > Register.";
			// 
			// lblSerial
			// 
			this.lblSerial.Location = new System.Drawing.Point(8, 88);
			this.lblSerial.Name = "lblSerial";
			this.lblSerial.Size = new System.Drawing.Size(304, 16);
			this.lblSerial.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClose.Location = new System.Drawing.Point(232, 112);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// HowToRegister
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(320, 144);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnClose,
																		  this.lblSerial,
																		  this.lblHowTo});
			this.ForeColor = System.Drawing.Color.RoyalBlue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HowToRegister";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "How To Register";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HowToRegister_FormClosing);
			this.Load += new System.EventHandler(this.HowToRegister_Load);
			this.ResumeLayout(false);
		}

		private void HowToRegister_Load(object sender, System.EventArgs e)
		{
			// Load fires once per form instance, so the serial is read on the first show only and
			// kept in the label for later shows.
			lblSerial.Text = "Volume serial number: " + new GetVol().GetVolumeSerial("C").ToString();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void HowToRegister_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}
	}
}
