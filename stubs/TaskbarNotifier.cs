// Stand-in for the CustomUIControls TaskbarNotifier popup: a small top-most window at the bottom
// right of the screen with a title, a text and a close button.
namespace CustomUIControls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Stays up until HideBox or the close button hides it; that button then raises CloseClick, and
	/// a later Show reuses the window.
	/// </summary>
	public class TaskbarNotifier : Form
	{
		public event EventHandler CloseClick;
		private Label lblTitle = new Label();
		private Label lblText = new Label();
		private Button btnClose = new Button();

		public TaskbarNotifier()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;
			BackColor = Color.LightSteelBlue;
			Size = new Size(240, 120);
			lblTitle.Font = new Font(Font, FontStyle.Bold);
			lblTitle.SetBounds(8, 8, 200, 16);
			lblText.SetBounds(8, 32, 224, 80);
			btnClose.SetBounds(208, 4, 28, 24);
			btnClose.Text = "X";
			btnClose.Click += new EventHandler(btnClose_Click);
			Controls.AddRange(new Control[] { lblTitle, lblText, btnClose });
		}

		public void Show(string title, string text)
		{
			lblTitle.Text = title;
			lblText.Text = text;
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			Location = new Point(area.Right - Width, area.Bottom - Height);
			Show();
		}

		public void HideBox()
		{
			Hide();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Hide();
			if (CloseClick != null)
			{
				CloseClick(this, EventArgs.Empty);
			}
		}
	}
}
