/*
 * Watches a ticket sales page for available tickets. The user first fetches the list of matches,
 * then starts a timer that re-reads the page on each tick and records which matches show tickets.
 * When a ticked match has tickets, it raises an alert: a popup, a repeating sound and a flashing
 * tray icon. Page text is read line by line through curPage, and matchList holds the match names,
 * their availability and the ticked alert indices; the list view is rebuilt from it. The text of
 * btnMonitor carries the state "Retrieve Matches", then "Start Monitoring" or "Stop Monitoring".
 * An unregistered copy disables the form behind a nag screen, and the child forms raise events
 * that re-enable it.
 */
namespace World_Cup
{
	using System;
	using System.Threading;
	using System.Media;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Reflection;
	using CustomUIControls;
	using playsound;
	using SHDocVw;
	using Volume;
	using SingleInstance;

	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared page reader: each FetchPage call in getMatches or getAvailable restarts the line
		/// sequence that GetLine walks until it returns "***EOF***".
		/// </summary>
		private PageSource curPage = new PageSource();
		/// <summary>
		/// Holds match names, their availability in the same order, and the alert list, whose
		/// entries are row indices stored as strings.
		/// </summary>
		private Matches matchList = new Matches();
		
		//Notification pop up
		private TaskbarNotifier taskbarNotifier = new TaskbarNotifier();
		
		private programSettings settings = new programSettings();
		/// <summary>
		/// Set when monitoring starts; every tick subtracts it from the current time for the
		/// elapsed-time label.
		/// </summary>
		private System.DateTime startedMonitoring;
		/// <summary>
		/// Adds up the status values FetchPage returns; reset to zero each time monitoring starts.
		/// </summary>
		private int timeouts = 0;
		/// <summary>
		/// True while an alert is showing, so later trigger ticks do not reopen the popup or
		/// restart the sound; cleared by resetTimers and by closing the popup.
		/// </summary>
		private bool alertActive = false;
		private System.Windows.Forms.ListView lvMatches;
		private System.Windows.Forms.Timer tmrUpdate;
		private System.Windows.Forms.Button btnMonitor;
		private System.Windows.Forms.Label lblMonitoring;
		private System.Windows.Forms.Label lblAlertsSet;
		private System.Windows.Forms.Label lblAction;
		private System.Windows.Forms.Label lblTimeMonitoring;
		private System.Windows.Forms.Label lblStartedMonitoring;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox grpUpdateProgress;
		private System.Windows.Forms.ProgressBar pbUpdate;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblUpdates;
		private System.Windows.Forms.LinkLabel lnkOpenSales;
		private System.Windows.Forms.GroupBox gpStatus;
		private System.Windows.Forms.Label lblUpdateInterval;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblTimeouts;
		private System.Windows.Forms.GroupBox grpLog;
		private System.Windows.Forms.TextBox txtLog;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuOptions;
		private System.Windows.Forms.MenuItem menuRegister;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem menuAbout;
		private System.Windows.Forms.MenuItem menuHowToRegister;
		private System.Windows.Forms.Timer tmrTrigger;
		public System.Windows.Forms.NotifyIcon iconMain;
		private System.Windows.Forms.ContextMenu iconMenu;
		private System.Windows.Forms.MenuItem iconmenuExit;
		private System.Windows.Forms.Timer tmrSound;

		/// <summary>
		/// Source of the embedded tray icons loaded by setTrayIcon.
		/// </summary>
		private System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
		private System.Windows.Forms.Timer tmrIcon;
		/// <summary>
		/// 0 or 1, telling tmrIcon_Tick which of the two icons to show next; resetTimers sets it
		/// back to 0.
		/// </summary>
		private int iconState = 0;

		/// <summary>
		/// The child forms are created once and reused; each Show call redisplays the same
		/// instance.
		/// </summary>
		private NagScreen nagScreen = new NagScreen();
		private frmOptions optionsForm = new frmOptions();
		private frmRegister registerForm = new frmRegister();
		private HowToRegister howToRegisterForm = new HowToRegister();
		private About aboutForm = new About();
		private System.Windows.Forms.MenuItem iconmenuOptions;
		private System.Windows.Forms.MenuItem iconmenuRegister;
		private System.Windows.Forms.Button btnClearLog;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel lnkOpenWebsite;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The child forms report that they have closed through events, and these handlers
		/// re-enable this form and re-read the settings.
		/// </summary>
		public Form1()
		{
			InitializeComponent();

			taskbarNotifier.CloseClick += new System.EventHandler(CloseClick);
			nagScreen.EnabledForm += new System.EventHandler(EnabledForm);
			optionsForm.ClosedOptions += new System.EventHandler(ClosedOptions);
			registerForm.ClosedRegister += new System.EventHandler(ClosedRegister);
			nagScreen.RegisterClicked += new System.EventHandler(RegisterClicked);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The update and trigger timer intervals set here are replaced by loadSettings. The check
		/// boxes in lvMatches are how the user picks the matches to alert on. Both Options menu
		/// items start disabled and are enabled only for a registered copy.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.lvMatches = new System.Windows.Forms.ListView();
			this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
			this.btnMonitor = new System.Windows.Forms.Button();
			this.gpStatus = new System.Windows.Forms.GroupBox();
			this.lblTimeouts = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblUpdates = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblUpdateInterval = new System.Windows.Forms.Label();
			this.lblStartedMonitoring = new System.Windows.Forms.Label();
			this.lblTimeMonitoring = new System.Windows.Forms.Label();
			this.lblAction = new System.Windows.Forms.Label();
			this.lblAlertsSet = new System.Windows.Forms.Label();
			this.lblMonitoring = new System.Windows.Forms.Label();
			this.grpUpdateProgress = new System.Windows.Forms.GroupBox();
			this.pbUpdate = new System.Windows.Forms.ProgressBar();
			this.lnkOpenSales = new System.Windows.Forms.LinkLabel();
			this.grpLog = new System.Windows.Forms.GroupBox();
			this.btnClearLog = new System.Windows.Forms.Button();
			this.txtLog = new System.Windows.Forms.TextBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuOptions = new System.Windows.Forms.MenuItem();
			this.menuRegister = new System.Windows.Forms.MenuItem();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuAbout = new System.Windows.Forms.MenuItem();
			this.menuHowToRegister = new System.Windows.Forms.MenuItem();
			this.tmrTrigger = new System.Windows.Forms.Timer(this.components);
			this.iconMain = new System.Windows.Forms.NotifyIcon(this.components);
			this.iconMenu = new System.Windows.Forms.ContextMenu();
			this.iconmenuExit = new System.Windows.Forms.MenuItem();
			this.iconmenuOptions = new System.Windows.Forms.MenuItem();
			this.iconmenuRegister = new System.Windows.Forms.MenuItem();
			this.tmrSound = new System.Windows.Forms.Timer(this.components);
			this.tmrIcon = new System.Windows.Forms.Timer(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lnkOpenWebsite = new System.Windows.Forms.LinkLabel();
			this.gpStatus.SuspendLayout();
			this.grpUpdateProgress.SuspendLayout();
			this.grpLog.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvMatches
			// 
			this.lvMatches.BackColor = System.Drawing.Color.AliceBlue;
			this.lvMatches.CheckBoxes = true;
			this.lvMatches.ForeColor = System.Drawing.Color.RoyalBlue;
			this.lvMatches.Location = new System.Drawing.Point(8, 8);
			this.lvMatches.Name = "lvMatches";
			this.lvMatches.Size = new System.Drawing.Size(328, 520);
			this.lvMatches.TabIndex = 5;
			this.lvMatches.View = System.Windows.Forms.View.Details;
			this.lvMatches.SelectedIndexChanged += new System.EventHandler(this.lvMatches_SelectedIndexChanged);
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Interval = 500;
			this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
			// 
			// btnMonitor
			// 
			this.btnMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnMonitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMonitor.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnMonitor.Location = new System.Drawing.Point(8, 16);
			this.btnMonitor.Name = "btnMonitor";
			this.btnMonitor.Size = new System.Drawing.Size(128, 24);
			this.btnMonitor.TabIndex = 10;
			this.btnMonitor.Text = "Retrieve Matches";
			this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
			// 
			// gpStatus
			// 
			this.gpStatus.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.lblTimeouts,
																				   this.label8,
																				   this.lblUpdates,
																				   this.label7,
																				   this.label6,
																				   this.label5,
																				   this.label4,
																				   this.label3,
																				   this.label2,
																				   this.label1,
																				   this.lblUpdateInterval,
																				   this.lblStartedMonitoring,
																				   this.lblTimeMonitoring,
																				   this.lblAction,
																				   this.lblAlertsSet,
																				   this.lblMonitoring});
			this.gpStatus.ForeColor = System.Drawing.Color.RoyalBlue;
			this.gpStatus.Location = new System.Drawing.Point(344, 8);
			this.gpStatus.Name = "gpStatus";
			this.gpStatus.Size = new System.Drawing.Size(296, 152);
			this.gpStatus.TabIndex = 11;
			this.gpStatus.TabStop = false;
			this.gpStatus.Text = "Status";
			// 
			// lblTimeouts
			// 
			this.lblTimeouts.AutoSize = true;
			this.lblTimeouts.Location = new System.Drawing.Point(128, 128);
			this.lblTimeouts.Name = "lblTimeouts";
			this.lblTimeouts.Size = new System.Drawing.Size(10, 13);
			this.lblTimeouts.TabIndex = 15;
			this.lblTimeouts.Text = "0";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 128);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 13);
			this.label8.TabIndex = 14;
			this.label8.Text = "Timeouts:";
			// 
			// lblUpdates
			// 
			this.lblUpdates.AutoSize = true;
			this.lblUpdates.Location = new System.Drawing.Point(128, 112);
			this.lblUpdates.Name = "lblUpdates";
			this.lblUpdates.Size = new System.Drawing.Size(10, 13);
			this.lblUpdates.TabIndex = 13;
			this.lblUpdates.Text = "0";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 112);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(50, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "Updates:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(84, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "Update Interval:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 80);
			this.label5.Name = "label5";
			this.label5.TabIndex = 10;
			this.label5.Text = "Started Monitoring:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(89, 13);
			this.label4.TabIndex = 9;
			this.label4.Text = "Time Monitoring:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "Current Action";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Alerts Set:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Monitoring:";
			// 
			// lblUpdateInterval
			// 
			this.lblUpdateInterval.AutoSize = true;
			this.lblUpdateInterval.Location = new System.Drawing.Point(128, 96);
			this.lblUpdateInterval.Name = "lblUpdateInterval";
			this.lblUpdateInterval.Size = new System.Drawing.Size(8, 13);
			this.lblUpdateInterval.TabIndex = 5;
			this.lblUpdateInterval.Text = "-";
			// 
			// lblStartedMonitoring
			// 
			this.lblStartedMonitoring.AutoSize = true;
			this.lblStartedMonitoring.Location = new System.Drawing.Point(128, 80);
			this.lblStartedMonitoring.Name = "lblStartedMonitoring";
			this.lblStartedMonitoring.Size = new System.Drawing.Size(8, 13);
			this.lblStartedMonitoring.TabIndex = 4;
			this.lblStartedMonitoring.Text = "-";
			// 
			// lblTimeMonitoring
			// 
			this.lblTimeMonitoring.AutoSize = true;
			this.lblTimeMonitoring.Location = new System.Drawing.Point(128, 64);
			this.lblTimeMonitoring.Name = "lblTimeMonitoring";
			this.lblTimeMonitoring.Size = new System.Drawing.Size(50, 13);
			this.lblTimeMonitoring.TabIndex = 3;
			this.lblTimeMonitoring.Text = "0h 0m 0s";
			// 
			// lblAction
			// 
			this.lblAction.AutoSize = true;
			this.lblAction.Location = new System.Drawing.Point(128, 48);
			this.lblAction.Name = "lblAction";
			this.lblAction.Size = new System.Drawing.Size(31, 13);
			this.lblAction.TabIndex = 2;
			this.lblAction.Text = "None";
			// 
			// lblAlertsSet
			// 
			this.lblAlertsSet.AutoSize = true;
			this.lblAlertsSet.Location = new System.Drawing.Point(128, 32);
			this.lblAlertsSet.Name = "lblAlertsSet";
			this.lblAlertsSet.Size = new System.Drawing.Size(10, 13);
			this.lblAlertsSet.TabIndex = 1;
			this.lblAlertsSet.Text = "0";
			// 
			// lblMonitoring
			// 
			this.lblMonitoring.AutoSize = true;
			this.lblMonitoring.ForeColor = System.Drawing.Color.Red;
			this.lblMonitoring.Location = new System.Drawing.Point(128, 16);
			this.lblMonitoring.Name = "lblMonitoring";
			this.lblMonitoring.Size = new System.Drawing.Size(27, 13);
			this.lblMonitoring.TabIndex = 0;
			this.lblMonitoring.Text = "OFF";
			// 
			// grpUpdateProgress
			// 
			this.grpUpdateProgress.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.pbUpdate});
			this.grpUpdateProgress.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.grpUpdateProgress.ForeColor = System.Drawing.Color.RoyalBlue;
			this.grpUpdateProgress.Location = new System.Drawing.Point(344, 168);
			this.grpUpdateProgress.Name = "grpUpdateProgress";
			this.grpUpdateProgress.Size = new System.Drawing.Size(296, 40);
			this.grpUpdateProgress.TabIndex = 12;
			this.grpUpdateProgress.TabStop = false;
			this.grpUpdateProgress.Text = "Update Progress";
			// 
			// pbUpdate
			// 
			this.pbUpdate.Location = new System.Drawing.Point(8, 16);
			this.pbUpdate.Name = "pbUpdate";
			this.pbUpdate.Size = new System.Drawing.Size(280, 16);
			this.pbUpdate.Step = 5;
			this.pbUpdate.TabIndex = 0;
			// 
			// lnkOpenSales
			// 
			this.lnkOpenSales.AutoSize = true;
			this.lnkOpenSales.DisabledLinkColor = System.Drawing.Color.RoyalBlue;
			this.lnkOpenSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lnkOpenSales.ForeColor = System.Drawing.Color.RoyalBlue;
			this.lnkOpenSales.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkOpenSales.Location = new System.Drawing.Point(360, 488);
			this.lnkOpenSales.Name = "lnkOpenSales";
			this.lnkOpenSales.Size = new System.Drawing.Size(119, 11);
			this.lnkOpenSales.TabIndex = 13;
			this.lnkOpenSales.TabStop = true;
			this.lnkOpenSales.Text = "Open Ticket Sales Website";
			this.lnkOpenSales.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpenSales_LinkClicked);
			// 
			// grpLog
			// 
			this.grpLog.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.btnClearLog,
																				 this.txtLog});
			this.grpLog.ForeColor = System.Drawing.Color.RoyalBlue;
			this.grpLog.Location = new System.Drawing.Point(344, 216);
			this.grpLog.Name = "grpLog";
			this.grpLog.Size = new System.Drawing.Size(296, 256);
			this.grpLog.TabIndex = 14;
			this.grpLog.TabStop = false;
			this.grpLog.Text = "Log";
			// 
			// btnClearLog
			// 
			this.btnClearLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClearLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClearLog.Location = new System.Drawing.Point(232, 232);
			this.btnClearLog.Name = "btnClearLog";
			this.btnClearLog.Size = new System.Drawing.Size(56, 16);
			this.btnClearLog.TabIndex = 1;
			this.btnClearLog.Text = "Clear";
			this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
			// 
			// txtLog
			// 
			this.txtLog.BackColor = System.Drawing.Color.AliceBlue;
			this.txtLog.Location = new System.Drawing.Point(8, 16);
			this.txtLog.Multiline = true;
			this.txtLog.Name = "txtLog";
			this.txtLog.ReadOnly = true;
			this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtLog.Size = new System.Drawing.Size(280, 216);
			this.txtLog.TabIndex = 0;
			this.txtLog.Text = "";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuFile,
																					  this.menuHelp});
			// 
			// menuFile
			// 
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuOptions,
																					 this.menuRegister,
																					 this.menuExit});
			this.menuFile.Text = "File";
			// 
			// menuOptions
			// 
			this.menuOptions.Enabled = false;
			this.menuOptions.Index = 0;
			this.menuOptions.Text = "Options";
			this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click);
			// 
			// menuRegister
			// 
			this.menuRegister.Index = 1;
			this.menuRegister.Text = "Register";
			this.menuRegister.Click += new System.EventHandler(this.menuRegister_Click);
			// 
			// menuExit
			// 
			this.menuExit.Index = 2;
			this.menuExit.Text = "Exit";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 1;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuAbout,
																					 this.menuHowToRegister});
			this.menuHelp.Text = "Help";
			// 
			// menuAbout
			// 
			this.menuAbout.Index = 0;
			this.menuAbout.Text = "About";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// menuHowToRegister
			// 
			this.menuHowToRegister.Index = 1;
			this.menuHowToRegister.Text = "How To Register";
			this.menuHowToRegister.Click += new System.EventHandler(this.menuHowToRegister_Click);
			// 
			// tmrTrigger
			// 
			this.tmrTrigger.Tick += new System.EventHandler(this.tmrTrigger_Tick);
			// 
			// iconMain
			// 
			this.iconMain.ContextMenu = this.iconMenu;
			this.iconMain.Icon = ((System.Drawing.Icon)(resources.GetObject("iconMain.Icon")));
			this.iconMain.Text = "Melvevia\'s World Cup 2006 Ticket Monitor";
			this.iconMain.Visible = true;
			this.iconMain.DoubleClick += new System.EventHandler(this.iconMain_DoubleClick);
			// 
			// iconMenu
			// 
			this.iconMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.iconmenuExit,
																					 this.iconmenuOptions,
																					 this.iconmenuRegister});
			// 
			// iconmenuExit
			// 
			this.iconmenuExit.Index = 0;
			this.iconmenuExit.Text = "Exit";
			this.iconmenuExit.Click += new System.EventHandler(this.iconmenuExit_Click);
			// 
			// iconmenuOptions
			// 
			this.iconmenuOptions.Enabled = false;
			this.iconmenuOptions.Index = 1;
			this.iconmenuOptions.Text = "Options";
			this.iconmenuOptions.Click += new System.EventHandler(this.iconmenuOptions_Click);
			// 
			// iconmenuRegister
			// 
			this.iconmenuRegister.Index = 2;
			this.iconmenuRegister.Text = "Register";
			this.iconmenuRegister.Click += new System.EventHandler(this.iconmenuRegister_Click);
			// 
			// tmrSound
			// 
			this.tmrSound.Interval = 10000;
			this.tmrSound.Tick += new System.EventHandler(this.tmrSound_Tick);
			// 
			// tmrIcon
			// 
			this.tmrIcon.Interval = 500;
			this.tmrIcon.Tick += new System.EventHandler(this.tmrIcon_Tick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnMonitor});
			this.groupBox1.ForeColor = System.Drawing.Color.RoyalBlue;
			this.groupBox1.Location = new System.Drawing.Point(496, 480);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(144, 48);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Control";
			// 
			// lnkOpenWebsite
			// 
			this.lnkOpenWebsite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lnkOpenWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lnkOpenWebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkOpenWebsite.Location = new System.Drawing.Point(360, 504);
			this.lnkOpenWebsite.Name = "lnkOpenWebsite";
			this.lnkOpenWebsite.Size = new System.Drawing.Size(136, 16);
			this.lnkOpenWebsite.TabIndex = 16;
			this.lnkOpenWebsite.TabStop = true;
			this.lnkOpenWebsite.Text = "Open www.melvevia.co.uk";
			this.lnkOpenWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpenWebsite_LinkClicked);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(648, 534);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lnkOpenWebsite,
																		  this.groupBox1,
																		  this.grpLog,
																		  this.lnkOpenSales,
																		  this.grpUpdateProgress,
																		  this.gpStatus,
																		  this.lvMatches});
			this.ForeColor = System.Drawing.Color.LightBlue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Melvevia\'s World Cup 2006 Ticket Monitor";
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.gpStatus.ResumeLayout(false);
			this.grpUpdateProgress.ResumeLayout(false);
			this.grpLog.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Windows Forms and the browser automation in openBrowser need a single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			SingleApplication.Run(new Form1());
		}

		/// <summary>
		/// Fetches the page twice, once for the names and once for availability, because getMatches
		/// and getAvailable each call FetchPage. Each label is refreshed by hand because the work
		/// runs on the UI thread and nothing repaints until it returns.
		/// </summary>
		private void retrieveMatches(object sender, System.EventArgs e)
		{
			string[] matches;
			string[] available;

			//Get matches from the sales page
			lblAction.Text = "Retrieving matches...";
			lblAction.Refresh();
			matches = getMatches();

			// An empty result means the fetch failed or no match cell was found; the button keeps
			// its "Retrieve Matches" text, so the next click retries.
			if (matches.Length != 0)
			{	
				//Adds the matches to the match list
				lblAction.Text = "Storing matches...";
				lblAction.Refresh();
				matchList.StoreMatchList(matches);

				//Searches match list for available stock
				lblAction.Text = "Searching for available tickets...";
				lblAction.Refresh();
				available = getAvailable();
				matchList.StoreTicketList(available);

				//display the match list
				displayMatches();
				lblAction.Text = "Idle";
				// Changing this text moves the next button click into the monitoring branch of
				// btnMonitor_Click.
				btnMonitor.Text = "Start Monitoring";
			}
			else 
			{	
				txtLog.Text = "There was an error retrieving the data. Please check your internet connection is live.";
				lblAction.Text = "Error retrieving data";
			}
		}

		/// <summary>
		/// Same arithmetic as checkKey, with integer division truncating. For example, 100 gives
		/// (76*13+737)/17 = 1725/17 = 101, then 101*7 = 707.
		/// </summary>
		private uint generateKey(uint volTemp)
		{
			uint key;

			key = ((((volTemp- 24) * 13) + 737) / 17) * 7;

			return key;
		}

		/// <summary>
		/// Rebuilds the list view from matchList. ListView.Clear also removes the columns, so they
		/// are added again before the rows.
		/// </summary>
		private void displayMatches()
		{
			System.Collections.ArrayList lst = new ArrayList();
			System.Collections.ArrayList alerts = new ArrayList();
			bool checkflag;

			lst = matchList.GetMatchList();
			lvMatches.Clear();

			lvMatches.Columns.Add("Matches", 224, HorizontalAlignment.Left);
			lvMatches.Columns.Add("Available", 100, HorizontalAlignment.Center);

			alerts=matchList.GetAlertList();

			ListViewItem itm;
			// Each row's check box is restored from the alert list, because rebuilding the rows
			// loses the earlier check state.
			for (int i = 0; i != lst.Count; i++)
			{	
				itm = new ListViewItem(lst[i].ToString());		

				//Checks if an alert has been set for the match
				checkflag=false;
				for (int j=0; j != alerts.Count; j++)
				{
					// Alert entries are row indices stored as strings, so the loop index is
					// compared in string form.
					if (alerts[j].ToString() == i.ToString())
					{
						checkflag=true;
					}
				}

				//If a match is available it sets the yes flag if not it sets the no flag.
				if (matchList.TicketAvailable(i))
				{
					itm.SubItems.Add("Yes");
				}
				else
				{
					itm.SubItems.Add("No");
				}

				itm.Checked=checkflag;
				lvMatches.Items.Add(itm);
			}
		}

		/// <summary>
		/// Walks the page looking for each stored match name in list order, so the names must
		/// appear on the page in that order: a name that is never found stops the search for every
		/// name after it. The result can therefore have fewer entries than the match list.
		/// </summary>
		private string[] getAvailable()
		{
			int status;
			int pos_full;
			int pos_start;
			int pos_dot;
			int j = 0;
			int line_count;
			System.Collections.ArrayList lst = new ArrayList();
			int i = 0;
			string match;
			string sline="";
			string sSearch = "img/partner/wme/";
			string sFound = "";
			Queue av_list = new Queue();
			string av="No";
			int refresh_counter=0;

			status = curPage.FetchPage(settings.PageAddress);
			timeouts+=status;
			// A status of 1 skips parsing altogether, and the method returns an empty array.
			if (status != 1)
			{
				lst = matchList.GetMatchList();
				sline = curPage.GetLine();
				match = lst[i].ToString();

				// The loop stops at the end-of-page marker the page reader returns, or once every
				// match has been found, so a later mention of the last name adds no entry.
				while (sline != "***EOF***" & i < lst.Count)
				{	
					pos_full = sline.IndexOf(match);
			
					if (pos_full != -1)
					{	
						j = 0;
						line_count = 0;
						av = "No";
						// After a name is found, reads ahead until 8 lines containing the image
						// path have been seen, or until 100 lines have been read, whichever comes
						// first.
						while (j != 8 && line_count!=100)
						{
							sline = curPage.GetLine();
							pos_start = sline.IndexOf(sSearch);

							if (pos_start != -1)
							{
								pos_dot = sline.IndexOf(".", pos_start);
								// Takes the text between the path prefix and the next dot; for
								// example, "img/partner/wme/tickets_no.gif" yields "tickets_no".
								sFound = sline.Substring(pos_start + sSearch.Length, pos_dot - (pos_start + sSearch.Length));

								switch (sFound) 
								{
									case "tickets_yes":		av = "Yes"; 
															break;
									case "tickets_ltl":		av = "Yes";
															break;
									// Other names leave av unchanged. Because av is reset to "No"
									// for each match, any "tickets_yes" or "tickets_ltl" among the
									// 8 lines makes the match "Yes".
									case "tickets_no":		
									default :				break;
								}

								j++;
							}
						
							line_count++;
						}

						av_list.Enqueue(av);
						i++;
						// Guards against reading past the end of the list once the last name has
						// been found.
						if (i <= lst.Count-1){match = lst[i].ToString();}
					}

					sline = curPage.GetLine();
					
					// The counter runs from 0 to 30, so the progress bar is updated once every 31
					// lines read.
					if (refresh_counter==30)
					{
						pbUpdate.Value = curPage.percentComplete();
						pbUpdate.Refresh();
						refresh_counter=0;
					}
					else
					{
						refresh_counter++;
					}
				}
			} 

			// Dequeuing keeps the availability entries in the order the matches were found.
			string[] availability = new string[av_list.Count];
			
			if (av_list.Count !=0)
			{
				int i1 = 0;
				while(av_list.Count != 0)
				{
					availability[i1] = av_list.Dequeue().ToString();
					i1++;
				}
			}
			
			return availability;
		}

		/// <summary>
		/// Each page line containing the match cell marker yields the text between the end of the
		/// marker and the first "&lt;br&gt;" on that line. For example, a line holding the marker
		/// followed by "A v B&lt;br&gt;" gives "A v B".
		/// </summary>
		private string[] getMatches()
		{
			int j;
			int i;
			string sline = "";
			Queue m_list = new Queue();
			string sSearch = "<td rowspan=\"2\" class=\"t0b1l1r1\">";
			int refresh_counter=0;

			int retVal = curPage.FetchPage(settings.PageAddress);
			timeouts+=retVal;
			if (retVal != 1)
			{
				sline = curPage.GetLine();
				while (sline != "***EOF***")
				{	
					i = sline.IndexOf(sSearch);
					if (i != -1)
					{
						j = sline.IndexOf("<br>");
						m_list.Enqueue(sline.Substring(i+sSearch.Length, j-(i+sSearch.Length)));
					}
					sline = curPage.GetLine();
					if (refresh_counter==30)
					{
						pbUpdate.Value = curPage.percentComplete();
						pbUpdate.Refresh();
						refresh_counter=0;
					}
					else
					{
						refresh_counter++;
					}
				}
			} 

			// An empty array tells retrieveMatches that the fetch failed or that no match cell was
			// found.
			string[] matches = new string[m_list.Count];
			
			if (m_list.Count !=0)
			{
				int i1 = 0;
				while(m_list.Count != 0)
				{
					matches[i1] = (string)m_list.Dequeue();
					i1++;
				}
			}

			return matches;
		}

		/// <summary>
		/// Static, so it can be called without a Form1 instance. Computes the key from the volume
		/// serial of drive "C" and compares it with userKey. Under default unchecked arithmetic, a
		/// serial below 24 wraps around.
		/// </summary>
		internal static bool checkKey(uint userKey)
		{
			Volume.GetVol volSerial = new Volume.GetVol();
			uint volTemp;
			uint key;
			
			volTemp = volSerial.GetVolumeSerial("C");
			key = ((((volTemp - 24) * 13) + 737) / 17) * 7;
		
			if (key == userKey)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Runs one monitoring cycle on the UI thread. It first saves the current check boxes, so
		/// that CheckAlert sees the user's latest choices.
		/// </summary>
		private void tmrUpdate_Tick(object sender, System.EventArgs e)
		{
			string[] available;
			System.TimeSpan timeMonitored;

			//Stores alert preferences
			storeAlerts();
			
			//Updates monitoring stats
			lblAlertsSet.Text=matchList.NumberOfAlerts().ToString();
			timeMonitored = System.DateTime.Now.Subtract(startedMonitoring);
			// Formats the elapsed time as, for example, "1d 2h 3m 4s".
			lblTimeMonitoring.Text=(timeMonitored.Days.ToString() + "d " + timeMonitored.Hours.ToString()+ "h " + timeMonitored.Minutes.ToString() + "m " + timeMonitored.Seconds.ToString()+"s");
			lblUpdates.Text=curPage.NumberOfUpdates().ToString();
			gpStatus.Refresh();
			pbUpdate.Value=0;

			// Disabling the timer and enabling it again at the end restarts its count, so the next
			// tick comes a full interval after this fetch finishes.
			tmrUpdate.Enabled=false;
			lblAction.Text = "Searching for available tickets...";
			lblAction.Refresh();

			//Searches match list for available stock
			available = getAvailable();
			
			// An empty result means the fetch failed; the ticket list from the previous tick is
			// kept.
			if (available.Length != 0)
			{	
				//stores retrieved data
				matchList.StoreTicketList(available);
				
				//Check if alert has been fired
				if (matchList.CheckAlert() == true)
				{
					// Starts the alert through tmrTrigger, which fires once and shows the popup
					// unless an alert is already showing.
					tmrTrigger.Enabled=true;
				}
				else
				{					
					// With no alert match available, any running alert is stopped.
					resetTimers();
				}	

				//Compares the ticket status from the web to the ones on the match list
				//The list is refreshed if there is a difference
				if (matchList.CompareTicketList() == true)
				{
					displayMatches();
				}

				lblAction.Text="Waiting...";
			}
			else 
			{
				lblAction.Text="Problem connecting to website";
				lblAction.Refresh();
			}
			
			lblTimeouts.Text=timeouts.ToString();
			
			// Re-enabled even after a failed fetch, so monitoring keeps going.
			tmrUpdate.Enabled=true;
		}

		/// <summary>
		/// Ends every part of an alert and puts back the default tray icon, so the next flash
		/// starts from the alternate icon.
		/// </summary>
		private void resetTimers()
		{
			tmrTrigger.Enabled = false;
			tmrSound.Enabled = false;
			tmrIcon.Enabled = false;
			setTrayIcon("World_Cup.WorldCupIcon.ico");
			iconState = 0;
			taskbarNotifier.HideBox();
			alertActive = false;
		}

		/// <summary>
		/// The button text selects the action: retrieve matches, stop monitoring, or start
		/// monitoring.
		/// </summary>
		private void btnMonitor_Click(object sender, System.EventArgs e)
		{
			if (btnMonitor.Text =="Retrieve Matches")
			{
				retrieveMatches(sender,e);
			}
			else
			{
				if (tmrUpdate.Enabled == true)
				{
					tmrUpdate.Enabled = false;
					btnMonitor.Text = "Start Monitoring";
					lblMonitoring.Text = "Off";
					lblMonitoring.ForeColor=Color.Red;
					lblAction.Text = "Stopped monitoring";
					pbUpdate.Value=0;
					resetTimers();
				}
				else
				{
					// Timeouts and the update count are reset for each new monitoring session.
					timeouts=0;
					curPage.ZeroUpdates();

					tmrUpdate.Enabled = true;
					btnMonitor.Text ="Stop Monitoring";
					lblMonitoring.Text = "On";
					lblMonitoring.ForeColor=Color.Green;
					lblAction.Text ="Started monitoring";
					startedMonitoring = System.DateTime.Now;
					lblStartedMonitoring.Text = startedMonitoring.ToString();
				
					// Runs the first check at once instead of waiting a full interval.
					tmrUpdate_Tick(sender, e);
				}
			}
		}

		/// <summary>
		/// The columns are added here because the list stays empty until the matches are retrieved.
		/// An unregistered copy stays disabled until the nag screen raises EnabledForm.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{	
			loadSettings();
			
			lvMatches.Columns.Add("Matches", 224, HorizontalAlignment.Left);
			lvMatches.Columns.Add("Available", 100, HorizontalAlignment.Center);

			if (settings.Registered)
			{
				txtLog.Text="This copy is registered to " +settings.RegisteredTo+ ". Thank you for registering!";
				menuOptions.Enabled=true;
				menuRegister.Visible=false;
				menuHowToRegister.Visible=false;
				iconmenuOptions.Enabled=true;
				iconmenuRegister.Visible=false;
			}
			else
			{
				nagScreen.Show();
				this.Enabled=false;
				txtLog.Text="This copy is NOT REGISTERED. Please click 'Help' and then 'How to register' to find out how to unlock this application's full potential.";
			}
		}

		/// <summary>
		/// UpdateInterval is in milliseconds. For example, 90000 gives t = 90, which shows "1m
		/// 30s", while 45000 shows "45s". This method runs again after the options form closes.
		/// </summary>
		private void loadSettings()
		{
			int t,m;
			t = settings.UpdateInterval/1000;
			if (t < 60)
			{
				lblUpdateInterval.Text = t.ToString() + "s";
			}
			else
			{
				m = t/60;
				
				t = t%60;
				lblUpdateInterval.Text = m.ToString() + "m "+ t.ToString() + "s";
			}
			tmrUpdate.Interval = settings.UpdateInterval;
			tmrTrigger.Interval = 1000;
			tmrSound.Interval = 10000;
				
		}

		private void Form1_Resize(object sender, System.EventArgs e)
		{
			// Minimizing hides the window, leaving only the tray icon; double-clicking that icon
			// shows it again.
			if(FormWindowState.Minimized == this.WindowState)
			{
				Hide();
			}
		}

		private void iconMain_DoubleClick(object sender, System.EventArgs e)
		{
			Show();
			this.WindowState = FormWindowState.Normal;
		}

		private void lnkOpenSales_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			openBrowser(settings.PageAddress);
		}

		/// <summary>
		/// Opens a new browser window through COM automation; dummy fills Navigate's optional
		/// by-reference arguments.
		/// </summary>
		private void openBrowser(string url)
		{
			object dummy = null;
			InternetExplorer internetExplorer = new InternetExplorerClass();
			internetExplorer.Visible = true;
			internetExplorer.Navigate(url,
						ref dummy, ref dummy, ref dummy,
						ref dummy);
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void CloseClick(object obj, EventArgs ea)
		{
			// Lets the next trigger tick show the popup again; the sound and icon timers keep
			// running until resetTimers.
			alertActive = false;
		}

		private void EnabledForm(object obj, EventArgs ea)
		{
			this.Enabled=true;
		}

		private void tmrSound_Tick(object sender, System.EventArgs e)
		{
			// Plays asynchronously so the UI thread is not blocked; the file name is relative.
			playsound.Sound.Play("hallelujah.wav", (playsound.PlaySoundFlags.SND_ASYNC | playsound.PlaySoundFlags.SND_FILENAME));
		}

		/// <summary>
		/// Starts the alert once: the popup names the ticked matches that have tickets, the sound
		/// plays at once and then every 10 seconds, and the tray icon flashes until resetTimers.
		/// </summary>
		private void tmrTrigger_Tick(object sender, System.EventArgs e)
		{
			// Disabling the timer makes the trigger fire once; tmrUpdate_Tick enables it again
			// whenever CheckAlert reports true.
			tmrTrigger.Enabled = false;
			if (alertActive == false)
			{
				string names = "";
				foreach (string alert in matchList.GetAlertList())
				{
					int index = int.Parse(alert);
					if (matchList.TicketAvailable(index))
					{
						names += matchList.GetMatchList()[index].ToString() + "\r\n";
					}
				}
				alertActive = true;
				taskbarNotifier.Show("Tickets available!", names);
				// Played at once because tmrSound first fires only after its 10-second interval.
				tmrSound_Tick(sender, e);
				tmrSound.Enabled = true;
				tmrIcon.Enabled = true;
			}
		}

		/// <summary>
		/// Row indices match positions in the match list, because displayMatches adds the rows in
		/// list order.
		/// </summary>
		private void storeAlerts()
		{
			System.Collections.ArrayList alertlist = new ArrayList();

			foreach (ListViewItem each_item in lvMatches.CheckedItems)
			{
				alertlist.Add(each_item.Index.ToString());
			}
			
			matchList.StoreAlertList(alertlist);
		}

		private void tmrIcon_Tick(object sender, System.EventArgs e)
		{	
			// Called every 500 ms while an alert runs, swapping between the two embedded icons.
			if (iconState == 0)
			{
				setTrayIcon("World_Cup.worldcup.ico");
				iconState = 1;
			}
			else
			{
				setTrayIcon("World_Cup.WorldCupIcon.ico");
				iconState = 0;
			}
		}

		/// <summary>
		/// Shows an embedded icon in the tray and disposes the icon it replaces and the stream.
		/// </summary>
		private void setTrayIcon(string resourceName)
		{
			Icon previous = iconMain.Icon;
			using (System.IO.Stream stream = assembly.GetManifestResourceStream(resourceName))
			{
				iconMain.Icon = new Icon(stream);
			}
			// The old icon is disposed only after the new one is set, so the tray never holds a
			// disposed icon.
			previous.Dispose();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{	
			optionsForm.Show();
			this.Enabled=false;
		
		}

		private void ClosedOptions(object obj, EventArgs ea)
		{
			this.Enabled=true;
			// Settings are re-read first, and loadSettings then applies the new interval to the
			// timers and the label.
			settings.LoadSettings();
			loadSettings();
		}

		private void menuOptions_Click(object sender, System.EventArgs e)
		{
			optionsForm.Show();
			this.Enabled=false;
		}

		private void iconmenuExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void iconmenuOptions_Click(object sender, System.EventArgs e)
		{
			menuOptions_Click(sender, e);		
		}

		private void menuRegister_Click(object sender, System.EventArgs e)
		{
			registerForm.Show();
			this.Enabled=false;
		}

		/// <summary>
		/// Re-reads the settings to see whether registration succeeded. If it did not, the nag
		/// screen is shown again with its counter reset, and the form is disabled.
		/// </summary>
		private void ClosedRegister(object obj, EventArgs ea)
		{
			this.Enabled=true;
			settings.LoadSettings();
			
			if (settings.Registered)
			{
				txtLog.Text="This copy is registered to " +settings.RegisteredTo+ ". Thank you for registering!";
				menuOptions.Enabled=true;
				menuRegister.Visible=false;
				menuHowToRegister.Visible=false;
				iconmenuOptions.Enabled=true;
				iconmenuRegister.Visible=false;
			}
			else
			{
				nagScreen.Show();
				nagScreen.ResetCounter();
				this.Enabled=false;
				txtLog.Text="This copy is NOT REGISTERED. Please click 'Help' and then 'How to register' to find out how to unlock this application's full potential.";
			}
		}

		private void RegisterClicked(object obj, EventArgs ea)
		{
			// The form stays disabled here; ClosedRegister re-enables it when the register form
			// closes.
			nagScreen.Hide();
			registerForm.Show();
		}

		private void btnClearLog_Click(object sender, System.EventArgs e)
		{
			txtLog.Text="";	
		}

		private void lvMatches_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the alert list in step with the check boxes between ticks.
			this.storeAlerts();	
		}

		private void menuHowToRegister_Click(object sender, System.EventArgs e)
		{
			this.howToRegisterForm.Show();
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			aboutForm.Show();
		}

		private void iconmenuRegister_Click(object sender, System.EventArgs e)
		{
			this.menuRegister_Click(sender, e);
		}

		private void lnkOpenWebsite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.openBrowser("http://www.melvevia.co.uk");
		}
	}
}
