/*
 * Collects a name and a key. Register writes them to the settings file as typed, without checking
 * them. Register and Cancel both hide the form and raise ClosedRegister, so the caller learns of
 * either outcome the same way and must reload the settings to see which happened.
 */
namespace World_Cup
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Saves the name and key that the user enters. Form1 then reloads the settings, which tell
	/// whether the key is valid.
	/// </summary>
	public class frmRegister : System.Windows.Forms.Form
	{
		public event System.EventHandler ClosedRegister;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblKey;
		private System.Windows.Forms.TextBox txtKey;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnCancel;

		public frmRegister()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblKey = new System.Windows.Forms.Label();
			this.txtKey = new System.Windows.Forms.TextBox();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 12);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(48, 16);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(64, 8);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(200, 20);
			this.txtName.TabIndex = 1;
			// 
			// lblKey
			// 
			this.lblKey.Location = new System.Drawing.Point(8, 44);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size(48, 16);
			this.lblKey.TabIndex = 2;
			this.lblKey.Text = "Key:";
			// 
			// txtKey
			// 
			this.txtKey.Location = new System.Drawing.Point(64, 40);
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size(200, 20);
			this.txtKey.TabIndex = 3;
			// 
			// btnRegister
			// 
			this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRegister.Location = new System.Drawing.Point(96, 72);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(80, 24);
			this.btnRegister.TabIndex = 4;
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Location = new System.Drawing.Point(184, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmRegister
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(272, 104);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnCancel,
																		  this.btnRegister,
																		  this.txtKey,
																		  this.lblKey,
																		  this.txtName,
																		  this.lblName});
			this.ForeColor = System.Drawing.Color.RoyalBlue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRegister";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Register";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRegister_FormClosing);
			this.ResumeLayout(false);
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			// The settings are read from disk before the two fields are set, so PageAddress and
			// UpdateInterval are written back as they stand in the file.
			programSettings settings = new programSettings();
			settings.RegisteredTo = txtName.Text;
			settings.RegistrationKey = txtKey.Text;
			settings.SaveSettings();
			btnCancel_Click(sender, e);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Hide();
			ClosedRegister(this, EventArgs.Empty);
		}

		private void frmRegister_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				btnCancel_Click(sender, e);
			}
		}
	}
}
