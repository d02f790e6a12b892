/*
 * Tests Form1 and its helper classes. Private handlers are called and private fields read through
 * reflection, instead of going through the visible UI. Each test points the form's settings at a
 * temporary HTML file that WritePage rewrites between steps, so the real download path runs
 * against a file URI. Console output is captured to check what the browser and sound calls print.
 * Tests that need the form's timers to run pump the message loop through WaitFor.
 */
namespace World_Cup.Tests
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using Xunit;

	/// <summary>
	/// Each test drives a Form1 made as Main makes it, through its own handlers, and puts the
	/// settings file back afterwards.
	/// </summary>
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// This is the same path programSettings reads and writes, so the copy taken here can be
		/// written back in Dispose.
		/// </summary>
		private string settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt");
		private string savedSettings;
		/// <summary>
		/// The temp file is the sales page. Its file URI becomes PageAddress, which WebRequest
		/// reads like a web address.
		/// </summary>
		private string page = Path.GetTempFileName();
		private StringWriter output = new StringWriter();
		private TextWriter savedOutput = Console.Out;
		private Form1 form;

		public Form1Tests()
		{
			savedSettings = File.ReadAllText(settingsFile);
			Console.SetOut(output);
			form = new Form1();
			// Only the in-memory settings get the temp page's address, so the file on disk keeps
			// its own.
			Get<programSettings>(form, "settings").PageAddress = new Uri(page).AbsoluteUri;
		}

		public void Dispose()
		{
			form.Dispose();
			Console.SetOut(savedOutput);
			// The file is restored after the form is gone, because the options and register tests
			// overwrite it.
			File.WriteAllText(settingsFile, savedSettings);
			File.Delete(page);
		}

		private static T Get<T>(object owner, string field)
		{
			// Public and private instance fields are both found, so tests reach designer controls
			// and Form1's state without changing their access.
			return (T)owner.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		private static void Click(object owner, string handler)
		{
			MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
			// Handlers take either EventArgs or LinkLabelLinkClickedEventArgs as their second
			// parameter, and its declared type picks the argument. For example,
			// lnkOpenSales_LinkClicked gets a link event with a null link.
			method.Invoke(owner, new object[] { owner, method.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : new LinkLabelLinkClickedEventArgs(null) });
		}

		/// <summary>
		/// A sales page with one row a match: seven categories without tickets and the eighth as given.
		/// </summary>
		private void WritePage(params string[] matches)
		{
			StringWriter html = new StringWriter();
			// The arguments alternate name and availability, so i steps by two. ("Italy - Ghana",
			// "yes") writes one row whose first seven images are tickets_no.gif and whose eighth
			// is tickets_yes.gif.
			for (int i = 0; i < matches.Length; i += 2)
			{
				html.WriteLine("<tr><td rowspan=\"2\" class=\"t0b1l1r1\">" + matches[i] + "<br>Munich</td>");
				for (int j = 0; j < 8; j++)
				{
					html.WriteLine("<td><img src=\"img/partner/wme/tickets_" + (j == 7 ? matches[i + 1] : "no") + ".gif\"></td>");
				}
			}
			File.WriteAllText(page, html.ToString());
		}

		private string Row(int index)
		{
			// Joins the first column and the second sub-item, giving for example "Italy - Ghana:
			// Yes".
			ListViewItem item = Get<ListView>(form, "lvMatches").Items[index];
			return item.Text + ": " + item.SubItems[1].Text;
		}

		private bool WaitFor(Func<bool> condition)
		{
			// Polls for up to 20 seconds and pumps messages so the form's timers can tick. The
			// condition is checked once more at the end, so a success during the last sleep still
			// counts.
			for (DateTime end = DateTime.Now.AddSeconds(20); !condition() && DateTime.Now < end; Thread.Sleep(50))
			{
				Application.DoEvents();
			}
			return condition();
		}

		[Fact]
		public void StartShowsTheWindowAndTrayIconWithTheNagOverTheDisabledWindow()
		{
			NotifyIcon tray = Get<NotifyIcon>(form, "iconMain");
			Assert.NotNull(form.Icon);
			Assert.NotNull(tray.Icon);
			Assert.True(tray.Visible);

			form.Show();

			Assert.True(Get<NagScreen>(form, "nagScreen").Visible);
			Assert.False(form.Enabled);
			// Two direct ticks take iconState from 0 to 1 and back to 0.
			Click(form, "tmrIcon_Tick");
			Assert.Equal(1, Get<int>(form, "iconState"));
			Click(form, "tmrIcon_Tick");
			Assert.Equal(0, Get<int>(form, "iconState"));
		}

		[Fact]
		public void LinksOpenTheSalesPageAndTheAuthorsSiteInTheBrowser()
		{
			Click(form, "lnkOpenSales_LinkClicked");
			Click(form, "lnkOpenWebsite_LinkClicked");

			// Each link writes one line, in click order, so the whole captured output must match
			// exactly.
			Assert.Equal("Browser: " + new Uri(page).AbsoluteUri + Environment.NewLine + "Browser: http://www.melvevia.co.uk" + Environment.NewLine, output.ToString());
		}

		[Fact]
		public void RetrieveListsEveryMatchWithItsAvailability()
		{
			// "ltl" is expected to show as Yes, the same as "yes"; only "no" shows as No.
			WritePage("Germany - Costa Rica", "no", "England - Paraguay", "ltl", "Italy - Ghana", "yes");

			// A single click only retrieves the matches, and the button then offers to start
			// monitoring.
			Click(form, "btnMonitor_Click");

			Assert.Equal(3, Get<ListView>(form, "lvMatches").Items.Count);
			Assert.Equal("Germany - Costa Rica: No", Row(0));
			Assert.Equal("England - Paraguay: Yes", Row(1));
			Assert.Equal("Italy - Ghana: Yes", Row(2));
			Assert.Equal("Start Monitoring", Get<Button>(form, "btnMonitor").Text);
		}

		[Fact]
		public void MonitoringCheckRefreshesAChangedRowUntilStopped()
		{
			WritePage("Germany - Costa Rica", "no", "Italy - Ghana", "no");
			Click(form, "btnMonitor_Click");
			Click(form, "btnMonitor_Click");
			Assert.Equal("On", Get<Label>(form, "lblMonitoring").Text);
			Assert.True(Get<System.Windows.Forms.Timer>(form, "tmrUpdate").Enabled);

			WritePage("Germany - Costa Rica", "no", "Italy - Ghana", "yes");
			// Calling the tick directly fetches at once instead of waiting for the interval. The
			// count of 2 covers the retrieve plus this update.
			Click(form, "tmrUpdate_Tick");

			Assert.Equal("Italy - Ghana: Yes", Row(1));
			Assert.Equal(2, Get<PageSource>(form, "curPage").NumberOfUpdates());
			Click(form, "btnMonitor_Click");
			Assert.False(Get<System.Windows.Forms.Timer>(form, "tmrUpdate").Enabled);
			Assert.Equal("Start Monitoring", Get<Button>(form, "btnMonitor").Text);
		}

		[Fact]
		public void AlertFiresForATickedMatchWithTicketsAndClearsWhenTheyAreGone()
		{
			Form popup = Get<Form>(form, "taskbarNotifier");
			WritePage("Germany - Costa Rica", "no", "Italy - Ghana", "no");
			Click(form, "btnMonitor_Click");
			// Ticking the row before monitoring starts records index 1 as an alert.
			Get<ListView>(form, "lvMatches").Items[1].Checked = true;
			Click(form, "btnMonitor_Click");
			// The ticked match has no tickets yet, so the trigger timer stays off.
			Assert.False(Get<System.Windows.Forms.Timer>(form, "tmrTrigger").Enabled);

			WritePage("Germany - Costa Rica", "no", "Italy - Ghana", "yes");
			Click(form, "tmrUpdate_Tick");
			Assert.True(Get<System.Windows.Forms.Timer>(form, "tmrTrigger").Enabled);
			// The trigger tick shows the popup with the match name followed by CRLF, plays the
			// sound and starts the sound and icon timers.
			Click(form, "tmrTrigger_Tick");

			Assert.True(popup.Visible);
			Assert.Contains(popup.Controls.Cast<Control>(), control => control.Text == "Italy - Ghana\r\n");
			Assert.Contains("hallelujah.wav (exists)", output.ToString());
			Assert.True(Get<System.Windows.Forms.Timer>(form, "tmrSound").Enabled);
			Assert.True(Get<System.Windows.Forms.Timer>(form, "tmrIcon").Enabled);

			WritePage("Germany - Costa Rica", "no", "Italy - Ghana", "no");
			// Once the ticked match has no tickets again, the next update hides the popup and
			// stops both timers.
			Click(form, "tmrUpdate_Tick");

			Assert.False(popup.Visible);
			Assert.False(Get<System.Windows.Forms.Timer>(form, "tmrSound").Enabled);
			Assert.False(Get<System.Windows.Forms.Timer>(form, "tmrIcon").Enabled);
		}

		[Fact]
		public void FailedFetchReturnsOneEndsThePageAndCountsAsATimeout()
		{
			PageSource source = new PageSource();
			// A missing file makes FetchPage return 1 and keep no lines, so GetLine gives the end
			// marker at once.
			Assert.Equal(1, source.FetchPage(new Uri(page + ".missing").AbsoluteUri));
			Assert.Equal("***EOF***", source.GetLine());

			Get<programSettings>(form, "settings").PageAddress = new Uri(page + ".missing").AbsoluteUri;
			Click(form, "btnMonitor_Click");
			Assert.Equal("Retrieve Matches", Get<Button>(form, "btnMonitor").Text);
			Assert.Contains("error retrieving the data", Get<TextBox>(form, "txtLog").Text);

			WritePage("Italy - Ghana", "no");
			Get<programSettings>(form, "settings").PageAddress = new Uri(page).AbsoluteUri;
			Click(form, "btnMonitor_Click");
			Click(form, "btnMonitor_Click");
			Get<programSettings>(form, "settings").PageAddress = new Uri(page + ".missing").AbsoluteUri;
			// While monitoring, a failed fetch raises the timeout count from 0 to 1 and shows a
			// connection problem.
			Click(form, "tmrUpdate_Tick");

			Assert.Equal("1", Get<Label>(form, "lblTimeouts").Text);
			Assert.Equal("Problem connecting to website", Get<Label>(form, "lblAction").Text);
		}

		[Fact]
		public void AlertsAndTicketChangesFollowTheStoredLists()
		{
			Matches matches = new Matches();
			matches.StoreTicketList(new string[] { "No", "Yes" });
			matches.StoreAlertList(new ArrayList { "0" });
			Assert.False(matches.CheckAlert());
			// The first store moves the empty list into the previous slot, so the two lists
			// differ.
			Assert.True(matches.CompareTicketList());
			// Index 2 is past the two entries and reads as unavailable.
			Assert.False(matches.TicketAvailable(2));

			matches.StoreTicketList(new string[] { "No", "Yes" });
			// Storing equal contents again makes the comparison report no change.
			Assert.False(matches.CompareTicketList());
			matches.StoreAlertList(new ArrayList { "0", "1" });
			// Alert "1" points at a "Yes" entry, so the check passes, where "0" alone pointed at
			// "No".
			Assert.True(matches.CheckAlert());
		}

		[Fact]
		public void SettingsAreSavedAndLoadedAgainAndAnEmptyOrNonNumericKeyIsNotRegistered()
		{
			// PageAddress keeps its loaded value, so the round trip can compare it unchanged.
			programSettings settings = new programSettings();
			settings.UpdateInterval = 12000;
			settings.RegisteredTo = "Tester";
			// An empty key fails uint.TryParse, so Registered is false before the key check runs.
			settings.RegistrationKey = "";
			settings.SaveSettings();

			programSettings loaded = new programSettings();
			Assert.Equal(settings.PageAddress, loaded.PageAddress);
			Assert.Equal(12000, loaded.UpdateInterval);
			Assert.Equal("Tester", loaded.RegisteredTo);
			Assert.False(loaded.Registered);

			// "12a" is not a whole number, so it is refused the same way.
			settings.RegistrationKey = "12a";
			settings.SaveSettings();
			loaded.LoadSettings();
			Assert.False(loaded.Registered);
		}

		[Fact]
		public void NagEnablesTheMainWindowOnlyOnceItsCountIsOver()
		{
			form.Show();
			NagScreen nag = Get<NagScreen>(form, "nagScreen");
			Button next = Get<Button>(nag, "btnContinue");
			// PerformClick does nothing while Continue is disabled, so the main window stays
			// disabled.
			next.PerformClick();
			Assert.False(form.Enabled);

			// The ten one-second ticks fit within the 20-second limit of WaitFor.
			Assert.True(WaitFor(() => next.Enabled));
			next.PerformClick();

			Assert.True(form.Enabled);
			Assert.False(nag.Visible);
		}

		[Fact]
		public void RefusedRegistrationBringsTheNagBackCountingFromTheStart()
		{
			form.Show();
			NagScreen nag = Get<NagScreen>(form, "nagScreen");
			// Waiting for " 9 " proves at least one tick has passed, so the later " 10 " shows the
			// count restarted.
			Assert.True(WaitFor(() => Get<Label>(nag, "lblCounter").Text.Contains(" 9 ")));
			Get<Button>(nag, "btnRegister").PerformClick();
			frmRegister register = Get<frmRegister>(form, "registerForm");
			Assert.True(register.Visible);
			Assert.False(nag.Visible);

			Get<TextBox>(register, "txtName").Text = "Tester";
			// A name with no key does not register, so after saving, the nag returns with a fresh
			// count, Continue disabled and the main window still disabled.
			Get<Button>(register, "btnRegister").PerformClick();

			Assert.False(register.Visible);
			Assert.True(nag.Visible);
			Assert.Contains(" 10 ", Get<Label>(nag, "lblCounter").Text);
			Assert.False(Get<Button>(nag, "btnContinue").Enabled);
			Assert.False(form.Enabled);
			Assert.Contains("NOT REGISTERED", Get<TextBox>(form, "txtLog").Text);
		}

		[Fact]
		public void HelpDialogsOpenAgainAfterTheyAreClosed()
		{
			Click(form, "menuHowToRegister_Click");
			Form howTo = Get<Form>(form, "howToRegisterForm");
			Assert.Contains(new Volume.GetVol().GetVolumeSerial("C").ToString(), Get<Label>(howTo, "lblSerial").Text);
			Click(form, "menuAbout_Click");
			Form about = Get<Form>(form, "aboutForm");

			// Close called from code reports UserClosing, so both forms only hide and the same
			// instances open again below.
			howTo.Close();
			about.Close();
			Assert.False(howTo.Visible || about.Visible);

			Click(form, "menuHowToRegister_Click");
			Click(form, "menuAbout_Click");
			Assert.True(howTo.Visible && about.Visible);
		}

		[Fact]
		public void OptionsOkReloadsTheIntervalIntoForm1AndCancelLeavesIt()
		{
			Click(form, "menuOptions_Click");
			frmOptions options = Get<frmOptions>(form, "optionsForm");
			Get<NumericUpDown>(options, "nudInterval").Value = 30;
			// OK stores 30000 ms, which Form1 shows as "30s" and loads into tmrUpdate.
			Get<Button>(options, "btnOK").PerformClick();

			Assert.True(form.Enabled);
			Assert.Equal("30s", Get<Label>(form, "lblUpdateInterval").Text);
			Assert.Equal(30000, Get<System.Windows.Forms.Timer>(form, "tmrUpdate").Interval);

			Click(form, "menuOptions_Click");
			// Reopening reloads 30 from the file.
			Assert.Equal(30, Get<NumericUpDown>(options, "nudInterval").Value);
			Get<NumericUpDown>(options, "nudInterval").Value = 45;
			// Cancel saves nothing, so the timer keeps 30000 even though 45 was entered.
			Get<Button>(options, "btnCancel").PerformClick();
			Assert.Equal(30000, Get<System.Windows.Forms.Timer>(form, "tmrUpdate").Interval);
		}
	}
}
