namespace World_Cup
{
	using System;
	using System.Collections;

	public class Matches
	{
		private ArrayList matchList = new ArrayList();
		private string[] ticketList = new string[0];
		private string[] previousTicketList = new string[0];
		private ArrayList alertList = new ArrayList();

		public void StoreMatchList(string[] matches)
		{
			matchList = new ArrayList(matches);
		}

		public ArrayList GetMatchList()
		{
			return matchList;
		}

		/// <summary>
		/// Keeps the list it replaces, so that CompareTicketList can tell whether anything changed.
		/// </summary>
		public void StoreTicketList(string[] tickets)
		{
			previousTicketList = ticketList;
			ticketList = tickets;
		}

		public bool TicketAvailable(int index)
		{
			return index < ticketList.Length && ticketList[index] == "Yes";
		}

		public bool CompareTicketList()
		{
			return String.Join(",", ticketList) != String.Join(",", previousTicketList);
		}

		/// <summary>
		/// The alerts are the ticked rows' indexes as strings, as Form1.storeAlerts records them.
		/// </summary>
		public void StoreAlertList(ArrayList alerts)
		{
			alertList = alerts;
		}

		public ArrayList GetAlertList()
		{
			return alertList;
		}

		public int NumberOfAlerts()
		{
			return alertList.Count;
		}

		public bool CheckAlert()
		{
			foreach (string alert in alertList)
			{
				if (TicketAvailable(int.Parse(alert)))
				{
					return true;
				}
			}
			return false;
		}
	}
}
