namespace World_Cup
{
	using System;
	using System.IO;
	using System.Net;

	public class PageSource
	{
		private string[] lines = new string[0];
		private int currentLine = 0;
		private int updates = 0;

		/// <summary>
		/// Downloads the page and keeps its lines. Returns 0 on success and 1 on failure or
		/// timeout, which Form1 adds to its timeout count.
		/// </summary>
		public int FetchPage(string url)
		{
			lines = new string[0];
			currentLine = 0;
			try
			{
				WebRequest request = WebRequest.Create(url);
				request.Timeout = 30000;
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				{
					lines = reader.ReadToEnd().Split('\n');
				}
			}
			catch (Exception)
			{
				return 1;
			}
			updates++;
			return 0;
		}

		public string GetLine()
		{
			if (currentLine >= lines.Length)
			{
				return "***EOF***";
			}
			return lines[currentLine++];
		}

		public int percentComplete()
		{
			if (lines.Length == 0)
			{
				return 100;
			}
			return currentLine * 100 / lines.Length;
		}

		public int NumberOfUpdates()
		{
			return updates;
		}

		public void ZeroUpdates()
		{
			updates = 0;
		}
	}
}
