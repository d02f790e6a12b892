// Stand-in for Internet Explorer's COM classes (SHDocVw): there is no browser here, so Navigate
// writes the address it was asked to open to standard output.
namespace SHDocVw
{
	using System;

	public interface InternetExplorer
	{
		bool Visible { get; set; }
		void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
	}

	public class InternetExplorerClass : InternetExplorer
	{
		public bool Visible { get; set; }

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			Console.WriteLine("Browser: " + URL);
		}
	}
}
