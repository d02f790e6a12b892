// Stand-in for the SingleInstance library: runs a form only when no other copy of the program runs.
// The running copy holds a lock on a file in the temp folder; a second copy cannot take it.
// The form is shown and its message loop runs until it closes. It is not made the loop's main form:
// Mono never enables a main form again that was disabled while it loaded (Form1 does that).
namespace SingleInstance
{
	using System.IO;
	using System.Windows.Forms;

	public class SingleApplication
	{
		public static bool Run(Form form)
		{
			string path = Path.Combine(Path.GetTempPath(), Application.ProductName + ".lock");
			using (FileStream lockFile = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				try
				{
					lockFile.Lock(0, 1);
				}
				catch (IOException)
				{
					form.Dispose();
					return false;
				}
				ApplicationContext context = new ApplicationContext();
				form.FormClosed += delegate { context.ExitThread(); };
				form.Show();
				Application.Run(context);
				return true;
			}
		}
	}
}
