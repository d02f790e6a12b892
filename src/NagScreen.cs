/*
 * Counts down once a second from nagSeconds, keeping Continue disabled until the count reaches
 * zero. Continue hides the form and raises EnabledForm, and Register raises RegisterClicked and
 * leaves hiding to the handler. Load calls ResetCounter only on the first show, so any later show
 * needs its own ResetCounter call to start the count over. The user cannot close the window.
 */
namespace World_Cup
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Shown while the copy is unregistered. Continue can be clicked only once the count reaches 0.
	/// </summary>
	public class NagScreen : System.Windows.Forms.Form
	{
		/// <summary>
		/// With the 1000 ms timer interval this gives a ten-second wait: after ten ticks counter is
		/// 0 and Continue is enabled.
		/// </summary>
		private const int nagSeconds = 10;
		private int counter = nagSeconds;
		public event System.EventHandler EnabledForm;
		public event System.EventHandler RegisterClicked;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label lblCounter;
		private System.Windows.Forms.Button btnContinue;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Timer tmrCount;

		public NagScreen()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblCounter = new System.Windows.Forms.Label();
			this.btnContinue = new System.Windows.Forms.Button();
			this.btnRegister = new System.Windows.Forms.Button();
			this.tmrCount = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(8, 8);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(304, 48);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "This copy is NOT REGISTERED. Please register to remove this screen and to unlock the options.";
			// 
			// lblCounter
			// 
			this.lblCounter.Location = new System.Drawing.Point(8, 64);
			this.lblCounter.Name = "lblCounter";
			this.lblCounter.Size = new System.Drawing.Size(304, 16);
			this.lblCounter.TabIndex = 1;
			// 
			// btnContinue
			// 
			this.btnContinue.Enabled = false;
			this.btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnContinue.Location = new System.Drawing.Point(144, 88);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(80, 24);
			this.btnContinue.TabIndex = 2;
			this.btnContinue.Text = "Continue";
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// btnRegister
			// 
			this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRegister.Location = new System.Drawing.Point(232, 88);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(80, 24);
			this.btnRegister.TabIndex = 3;
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// tmrCount
			// 
			this.tmrCount.Interval = 1000;
			this.tmrCount.Tick += new System.EventHandler(this.tmrCount_Tick);
			// 
			// NagScreen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(320, 120);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnRegister,
																		  this.btnContinue,
																		  this.lblCounter,
																		  this.lblMessage});
			this.ForeColor = System.Drawing.Color.RoyalBlue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NagScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Unregistered copy";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NagScreen_FormClosing);
			this.Load += new System.EventHandler(this.NagScreen_Load);
			this.VisibleChanged += new System.EventHandler(this.NagScreen_VisibleChanged);
			this.ResumeLayout(false);
		}

		public void ResetCounter()
		{
			counter = nagSeconds;
			lblCounter.Text = "Please wait " + counter.ToString() + " seconds...";
			btnContinue.Enabled = false;
			// Enabling the timer again restarts the countdown, even after an earlier count stopped
			// it at zero.
			tmrCount.Enabled = true;
		}

		private void NagScreen_Load(object sender, System.EventArgs e)
		{
			ResetCounter();
		}

		/// <summary>
		/// Mono drops a window's top-most state when it is hidden, so it is set again each time the
		/// nag is shown, to keep it over the disabled main window.
		/// </summary>
		private void NagScreen_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible)
			{
				TopMost = false;
				TopMost = true;
			}
		}

		private void tmrCount_Tick(object sender, System.EventArgs e)
		{
			counter--;
			// The label changes before the zero check, so the last tick shows "Please wait 0
			// seconds...".
			lblCounter.Text = "Please wait " + counter.ToString() + " seconds...";
			if (counter == 0)
			{
				tmrCount.Enabled = false;
				btnContinue.Enabled = true;
			}
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			Hide();
			EnabledForm(this, EventArgs.Empty);
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			RegisterClicked(this, EventArgs.Empty);
		}

		/// <summary>
		/// The nag cannot be closed by the user: only Continue, once the count is over, hides it.
		/// </summary>
		private void NagScreen_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			e.Cancel = e.CloseReason == CloseReason.UserClosing;
		}
	}
}
