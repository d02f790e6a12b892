namespace World_Cup
{
	using System;
	using System.Collections;
	using System.IO;

	/// <summary>
	/// The settings are kept as name=value lines in settings.txt beside the exe. Registered is not
	/// stored: it is worked out from the stored key each time the settings are loaded.
	/// </summary>
	public class programSettings
	{
		private static string settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt");
		public string PageAddress;
		public int UpdateInterval;
		public string RegisteredTo;
		public string RegistrationKey;
		public bool Registered;

		public programSettings()
		{
			LoadSettings();
		}

		public void LoadSettings()
		{
			Hashtable values = new Hashtable();
			foreach (string line in File.ReadAllLines(settingsFile))
			{
				int pos = line.IndexOf('=');
				if (pos != -1)
				{
					values[line.Substring(0, pos)] = line.Substring(pos + 1);
				}
			}
			PageAddress = (string)values["PageAddress"];
			UpdateInterval = int.Parse((string)values["UpdateInterval"]);
			RegisteredTo = (string)values["RegisteredTo"];
			RegistrationKey = (string)values["RegistrationKey"];

			uint key;
			Registered = uint.TryParse(RegistrationKey, out key) && Form1.checkKey(key);
		}

		public void SaveSettings()
		{
			File.WriteAllLines(settingsFile, new string[] {
				"PageAddress=" + PageAddress,
				"UpdateInterval=" + UpdateInterval,
				"RegisteredTo=" + RegisteredTo,
				"RegistrationKey=" + RegistrationKey });
		}
	}
}
