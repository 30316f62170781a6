/*
 * Sets up and runs the main HMI window. The constructor fixes the culture and window mode, binds
 * the global buttons to PLC variables, picks the Unity, Boris or plain layout from the working
 * directory's subfolders, fills the language list and connects the language-index variable.
 * OnShown then builds the overview, alarm, history, diagnose and optional web pages once, creates
 * one button and page per hardware zone of the first plant, applies the current language and only
 * then launches the external program into m_pG4A. Closing and ApplicationExit kill that program,
 * and a user close is refused while the form is visible.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Bridelor.Core;
using Bridelor.Core.Dialogs;
using Bridelor.Core.Utility;

namespace GarreZa.HMI
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Set by the directory scan in the constructor; the scan stops at the first match, so at
		/// most one of unityFound and borisFound ends up true.
		/// </summary>
		bool unityFound;
		bool borisFound;
		/// <summary>
		/// Name without extension of the first *.bsy file in the Boris folder; InitializeBoris
		/// passes it as the argument to RTBoris.exe.
		/// </summary>
		string borisFile;

		/// <summary>
		/// Only the controller matching the project's communication type is assigned; the other
		/// stays null.
		/// </summary>
		AdsController adsControllerMain;
		OpcController opcControllerMain;

		/// <summary>
		/// PLC variable holding the language index; its ValueChanged drives comboBoxLanguages.
		/// </summary>
		ItemVariable varLanguageIndex;
		public ControlOverview fmOverview;
		public ControlAlarm fmAlarm;
		public ControlAlarmHistory fmAlarmHistory;
		public ControlDiagnose fmDiag;
		public BridelorWebView fmWeb;


		/// <summary>
		/// One-second UI timer that drives timer_Tick; the clock labels stay hidden until its first
		/// tick.
		/// </summary>
		private System.Windows.Forms.Timer timerInfos;

		/// <summary>
		/// Unity process started by InitializeG4A; it stays null until then, and the null check
		/// there keeps a second one from starting.
		/// </summary>
		Process procG4A;
		/// <summary>
		/// Child window found by WindowEnum; it stays zero until InitializeG4A has enumerated
		/// m_pG4A's children.
		/// </summary>
		nint unityHWND = IntPtr.Zero;

		/// <summary>
		/// Win32 message values: WM_ACTIVATE is sent with WA_ACTIVE as wParam, WM_SYSCOMMAND with
		/// SC_MAXIMIZE.
		/// </summary>
		const Int32 WM_ACTIVATE = 0x0006;
		private const int WM_SYSCOMMAND = 0x0112;
		readonly IntPtr WA_ACTIVE = new IntPtr(1);
		readonly IntPtr WA_INACTIVE = new IntPtr(0);
		readonly IntPtr SC_MAXIMIZE = new IntPtr(0xF030);
		[DllImport("User32.dll")]
		static extern bool MoveWindow(IntPtr handle, int x, int y, int width, int height, bool redraw);

		[DllImport("user32.dll")]
		static extern int SendMessage(nint hWnd, int msg, nint wParam, nint lParam);

		[DllImport("user32.dll")]
		internal static extern bool EnumChildWindows(nint hwnd, WindowEnumProc func, nint lParam);

		[DllImport("user32", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = true)]
		public static extern nint SetParent(nint HWNDChild, nint HWNDNewParent);

		[DllImport("user32.dll")] private static extern nint FindWindow(string lpClassName, string lpWindowName);
		/// <summary>
		/// Callback for EnumChildWindows; returning 0 ends the enumeration.
		/// </summary>
		internal delegate int WindowEnumProc(nint hwnd, nint lparam);

		Process procBoris;

		/// <summary>
		/// Status text taken once from the start form; WriteStatus puts it in front of every later
		/// message.
		/// </summary>
		string lblText;
		public FormMain()
		{
			InitializeComponent();

			//- for resizing problem of BRIDELOR WebView
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.CacheText, true);

			// Applies to the normal window state; the designer sets Maximized, which the Sizable
			// mode below replaces with Normal.
			Location = new Point(0, 0);
			Size = new Size(1366, 768);

			this.Text = "ElriTor - " + BridelorCreatorProjectHandler.LoadedProject.ProjectName;

			// FullScreen keeps the designer's borderless maximized window; Sizable gives a
			// bordered normal window; any other value leaves the designer settings.
			switch (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.WindowMode)
			{
				case GarreZaHmiWindowMode.FullScreen:
					FormBorderStyle = FormBorderStyle.None;
					break;
				case GarreZaHmiWindowMode.Sizable:
					FormBorderStyle = FormBorderStyle.Sizable;
					WindowState = FormWindowState.Normal;
					StartPosition = FormStartPosition.CenterParent;
					break;
			}

			// The null check means only one timer is created and started.
			if (timerInfos == null)
			{
				timerInfos = new System.Windows.Forms.Timer();
				timerInfos.Interval = 1000;
				timerInfos.Tick += timer_Tick;
				timerInfos.Start();
			}

			AutoScroll = false;
			HorizontalScroll.Visible = false;
			HorizontalScroll.Maximum = 0;
			VerticalScroll.Visible = false;
			VerticalScroll.Maximum = 0;

			Resize += FormMain_Resize;

			// The reset and auto-release buttons write PLC variables directly; the sequence reset
			// button writes the internal bSeqReset, which BSeqReset_ValueChanged copies to every
			// zone, and it is disabled through HMI_Pb_bAutomatikHand.
			m_vbGlobalAutoRelease.Variable = Variables.g_HMI_Pb_bAutomatikRelease;
			m_vbGlobalReset.Variable = Variables.g_HMI_Pb_bReset;
			m_vbGlobalSeqReset.VariableDisable = Variables.HMI_Pb_bAutomatikHand;

			m_vbGlobalSeqReset.Variable = VariablesIntern.bSeqReset;
			VariablesIntern.bSeqReset.ValueChanged += BSeqReset_ValueChanged;

			//- for numeric and date inputs
			System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en");
			System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("en");

			// The Default* properties only cover threads that have no culture set yet, so the
			// already running UI thread gets its own culture here as well.
			System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en");
			System.Globalization.CultureInfo.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("en");
			// Publishes this form through Program so other code can reach it.
			Program.FormMain = this;

			// look for Unity 
			string[] directoryList = Directory.GetDirectories(Directory.GetCurrentDirectory());
			// Scans the working directory's subfolders with a case-insensitive suffix test; the
			// first folder ending in "unity" or "boris" decides the mode and ends the loop.
			foreach (string f in directoryList)
			{
				if (f.ToLower().EndsWith("unity"))
				{
					unityFound = true;
					break;
				}
				else if (f.ToLower().EndsWith("boris"))
				{
					borisFound = true;

					// Lists the relative Boris folder and takes the first file ending in ".bsy".
					string[] bsyFiles = Directory.GetFiles("Boris\\");
					string file = bsyFiles.FirstOrDefault(f => f.EndsWith(".bsy"));
					// Without a .bsy file the mode is dropped, and the else branch below collapses
					// the right panel as if no folder had matched.
					if (string.IsNullOrEmpty(file))
					{
						MessageBox.Show("Cannot find a BORIS-File (*.bsy)! Boris intialization aborted.");
						borisFound = false;
						break;
					}
					borisFile = Path.GetFileNameWithoutExtension(file);


					break;
				}
			}

			// if Unity is running on this machine, redirect the size of the window to the Unity main window
			if (unityFound)
			{
				// In Unity mode, resizing m_pG4A resizes the embedded window, and closing or
				// exiting kills the Unity processes.
				m_pG4A.Resize += M_pG4A_Resize;
				Closing += OnClosing;
				Closed += OnClosed;
				Application.ApplicationExit += Application_ApplicationExit;
			}
			else if (borisFound)
			{
				// In Boris mode, Panel2 keeps its width when the form resizes; for example, a
				// container 1366 wide puts the splitter at 766, leaving 600 for Boris.
				Closing += OnClosing;
				Application.ApplicationExit += Application_ApplicationExit;

				m_splitContainerMain.FixedPanel = FixedPanel.Panel2;
				m_splitContainerMain.SplitterDistance = m_splitContainerMain.Width - 600;
			}
			else
			{
				// Without an external program the hardware-zone panel takes the whole split
				// container.
				m_splitContainerMain.Panel2Collapsed = true;
			}


			// logo in top left corner
			if (File.Exists("logo.png"))
			{
				// Clearing the background image keeps the resource logo from showing behind the
				// logo.png file.
				m_pbLogo.BackgroundImage = null;
				m_pbLogo.Image = new Bitmap("logo.png");
			}

			//- Languages
			comboBoxLanguages.DataSource = BridelorCreatorProjectHandler.LoadedProject.Languages;
			// A LanguageDefault of zero or less means no default is set, so English is chosen.
			// Setting SelectedItem raises comboBoxLanguages_SelectedIndexChanged, which stores
			// LanguageServer.CurrentID; OnShown applies that ID later.
			if ((LanguageId)BridelorCreatorProjectHandler.LoadedProject.LanguageDefault > 0)
				comboBoxLanguages.SelectedItem = BridelorCreatorProjectHandler.LoadedProject.LanguageDefault;
			else
				comboBoxLanguages.SelectedItem = LanguageId.English;

			RegisterControls();

			LanguageServer.Init(BridelorCreatorProjectHandler.LoadedProject);

			InitControllerAndVariablesFormMain();
		}

		/// <summary>
		/// Only the ADS and OpcUa cases assign varLanguageIndex, and the subscription at the end
		/// needs one of them. For ADS a controller of its own is built, using the port-only
		/// constructor when no address is set, and connected here. For OPC UA the shared
		/// Controller.plcMainOpc is reused without a connect call.
		/// </summary>
		private void InitControllerAndVariablesFormMain()
		{

			switch (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TargetSystem.CommunicationType)
			{
				case BridelorCreatorTargetSystemCommunication.ADS:
					if (string.IsNullOrEmpty(Controller.plcMainAds.DeviceAdress))
						adsControllerMain = new AdsController(Controller.plcMainAds.DevicePort, BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.PlcInterval);
					else
						adsControllerMain = new AdsController(Controller.plcMainAds.DeviceAdress, Controller.plcMainAds.DevicePort, BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.PlcInterval);

					// Read as Int16, the type VarLanguageIndex_ValueChanged checks for.
					varLanguageIndex = new ItemAds(adsControllerMain, "GVL_Global_HMI.iHmiLanguageIndex", typeof(System.Int16));
					adsControllerMain.Connect();

					break;
				case BridelorCreatorTargetSystemCommunication.OpcUa:
					opcControllerMain = Controller.plcMainOpc;
					varLanguageIndex = new ItemOpc(opcControllerMain, "GVL_Global_HMI.iHmiLanguageIndex");

					break;
			}

			varLanguageIndex.ValueChanged += VarLanguageIndex_ValueChanged;
		}

		/// <summary>
		/// Only Int16 values of 0 or more are applied, as a list index: 2 selects the third project
		/// language and -1 is ignored. An index past the end of the list throws, and the exception
		/// becomes a system alarm.
		/// </summary>
		private void VarLanguageIndex_ValueChanged(object sender, ItemValueChangedEventArgs e)
		{
			if (e.Value is System.Int16)
				if (Convert.ToInt32(e.Value) >= 0)
					try
					{
						comboBoxLanguages.SelectedIndex = Convert.ToInt16(e.Value);
					}
					catch (Exception ex)
					{
						AlarmServer.AddSystemAlarm("Failed to set language by index! Message: " + ex.Message);
					}
		}

		/// <summary>
		/// Only these controls get translated texts; labelLanguages and the clock labels are not
		/// registered.
		/// </summary>
		private void RegisterControls()
		{
			LanguageServer.RegisterControlInLanguageServer(m_vbGlobalAutoRelease);
			LanguageServer.RegisterControlInLanguageServer(m_vbGlobalSeqReset);
			LanguageServer.RegisterControlInLanguageServer(labelFeatures);
			LanguageServer.RegisterControlInLanguageServer(m_btSetValueSnapshots);
			LanguageServer.RegisterControlInLanguageServer(m_btTakeScreenshot);
			LanguageServer.RegisterControlInLanguageServer(labelSettings);
			LanguageServer.RegisterControlInLanguageServer(m_btSwitchFullScreen);
			LanguageServer.RegisterControlInLanguageServer(m_btMinimizeApp);
			LanguageServer.RegisterControlInLanguageServer(labelHWZones);
			LanguageServer.RegisterControlInLanguageServer(m_lblLoadingStatus);
			LanguageServer.RegisterControlInLanguageServer(m_btExit);
			LanguageServer.RegisterControlInLanguageServer(m_vbGlobalReset);

		}

		/// <summary>
		/// Copies the single internal sequence-reset flag to every variable in g_HMI_Pb_bSeqResets;
		/// the cast expects a bool value.
		/// </summary>
		private void BSeqReset_ValueChanged(object sender, Bridelor.Core.ItemValueChangedEventArgs e)
		{
			foreach (ItemVariable v in Variables.g_HMI_Pb_bSeqResets)
			{
				v.Value = (bool)e.Value;
			}
		}

		/// <summary>
		/// Kills Boris if it was started, otherwise runs KillUnity; in Unity mode it can follow
		/// OnClosing and OnClosed, so the kill may be tried again.
		/// </summary>
		private void Application_ApplicationExit(object sender, EventArgs e)
		{
			if (procBoris != null)
			{
				procBoris.Kill();
			}
			else
			{
				KillUnity();
			}
		}

		private void OnClosed(object sender, EventArgs e)
		{
			KillUnity();
		}

		/// <summary>
		/// The OnClosing override sets Cancel before calling base.OnClosing, which raises this
		/// event. A refused user close therefore returns here and leaves the external program
		/// running.
		/// </summary>
		private void OnClosing(object sender, CancelEventArgs e)
		{
			if (e.Cancel)
				return;
			if (procBoris != null)
			{
				procBoris.Kill();
			}
			else
				KillUnity();
		}
		/// <summary>
		/// Kills the started process and then every process named BRIDELOR4Automation or
		/// Game4Automation. The first exception stops the remaining kills and is only written to
		/// the console.
		/// </summary>
		private void KillUnity()
		{
			try
			{
				if (procG4A != null)
				{
					procG4A.Kill();
				}

				Process[] g4aProcesses = Process.GetProcessesByName("BRIDELOR4Automation");
				foreach (Process g4aProcess in g4aProcesses)
				{
					g4aProcess.Kill();
				}

				Process[] g4aGameProcessess = Process.GetProcessesByName("Game4Automation");
				foreach (Process g4aProcess in g4aGameProcessess)
				{
					g4aProcess.Kill();
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}

		}

		/// <summary>
		/// Fills m_pG4A with the embedded window, placed at the panel's origin, then activates it
		/// again.
		/// </summary>
		private void M_pG4A_Resize(object sender, EventArgs e)
		{
			MoveWindow(unityHWND, 0, 0, m_pG4A.Width, m_pG4A.Height, true);
			Console.WriteLine("RESIZED UNITY WINDOW TO: " + m_pG4A.Width + "x" + m_pG4A.Height);
			ActivateUnityWindow();
		}

		/// <summary>
		/// Sends WM_ACTIVATE with WA_ACTIVE so the embedded child window behaves as the active
		/// window.
		/// </summary>
		private void ActivateUnityWindow()
		{
			SendMessage(unityHWND, WM_ACTIVATE, WA_ACTIVE, IntPtr.Zero);
		}

		/// <summary>
		/// Runs once, guarded by procG4A. The panel handle goes to the player as -parentHWND, so
		/// its window opens as a child of m_pG4A, and this process's whole command line is appended
		/// to the arguments. After WaitForInputIdle, the panel's child windows are enumerated to
		/// find unityHWND. Start errors become an alarm.
		/// </summary>
		private void InitializeG4A()
		{
			try
			{
				if (procG4A == null)
				{
					procG4A = new Process();
					procG4A.StartInfo = new ProcessStartInfo();
					procG4A.StartInfo.FileName = "Unity\\BRIDELOR4Automation.exe";
					procG4A.StartInfo.Arguments = "-parentHWND " + m_pG4A.Handle.ToInt32() + " -screen-quality \"Very Low\" " + Environment.CommandLine;
					procG4A.StartInfo.UseShellExecute = true;
					procG4A.StartInfo.CreateNoWindow = true;
					procG4A.Start();
					procG4A.WaitForInputIdle();
					EnumChildWindows(m_pG4A.Handle, new WindowEnumProc(WindowEnum), IntPtr.Zero);
					Thread.Sleep(100);

				}
			}
			catch (Exception e)
			{
				AlarmServer.AddAlarm($"Error occurred while starting unity engine! {e.GetType()} Message: " + e.Message);
			}
		}

		/// <summary>
		/// Starts RTBoris.exe with the .bsy name, looks up its top-level window by the exact title
		/// "DrillingDevice", makes it a child of m_pG4A and maximizes it there. Errors become an
		/// alarm.
		/// </summary>
		private void InitializeBoris()
		{
			try
			{
				if (procBoris == null)
				{
					procBoris = Process.Start(@"Boris\RTBoris.exe", borisFile);
					procBoris.WaitForInputIdle();
					Thread.Sleep(100);

					var boris = GetHandleWindow("DrillingDevice");
					SetParent(boris, m_pG4A.Handle);
					SendMessage(boris, WM_SYSCOMMAND, SC_MAXIMIZE, IntPtr.Zero);

				}

			}
			catch (Exception ex)
			{
				AlarmServer.AddAlarm("Error occured  " + ex.Message);
			}
		}

		/// <summary>
		/// Matches the window title exactly and any window class; returns zero when no window has
		/// that title.
		/// </summary>
		public nint GetHandleWindow(string title)
		{
			return FindWindow(null, title);
		}

		/// <summary>
		/// Stores the first child found and activates it; returning 0 stops the enumeration at that
		/// window.
		/// </summary>
		private int WindowEnum(nint hwnd, nint lparam)
		{
			unityHWND = hwnd;
			ActivateUnityWindow();
			return 0;
		}

		private void FormMain_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Shows both labels, which the designer hides with sample texts. The time uses 24-hour
		/// format, and the date uses the long date format of the "en" culture set in the
		/// constructor.
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
			m_lblTime.Visible = true;
			m_lblDate.Visible = true;
			m_lblTime.Text = DateTime.Now.ToString("HH:mm:ss");
			m_lblDate.Text = DateTime.Now.ToLongDateString();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Program.ExitApp hides this form before Application.Exit, which under Mono also calls
			// OnClosing: that close is the exit itself and goes ahead.
			if (!Visible)
			{
				base.OnClosing(e);
				return;
			}
			// Any close while visible, such as Alt+F4, only gets this warning; Cancel is set
			// before base.OnClosing so the Closing handlers see it.
			MessageBox.Show("Please close HMI with the 'Close HMI' button in the right pane! To open the right pane click the button in the right upper corner.",
				"HMI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			e.Cancel = true;
			base.OnClosing(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		/// <summary>
		/// Builds each page at most once, with null guards, and reports every step through
		/// WriteStatus before the slow construction.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			this.Refresh();
			if (fmOverview == null)
			{
				WriteStatus("Form Overview");
				fmOverview = new ControlOverview();
				fmOverview.Dock = DockStyle.Fill;
				this.Controls.Add(fmOverview);
			}

			if (fmAlarm == null)
			{
				WriteStatus("Form Alarm");
				fmAlarm = new ControlAlarm();
				fmAlarm.Dock = DockStyle.Fill;
				this.Controls.Add(fmAlarm);

			}

			if (fmAlarmHistory == null)
			{
				WriteStatus("Form Alarm history");
				fmAlarmHistory = new ControlAlarmHistory();
				fmAlarmHistory.Dock = DockStyle.Fill;
				fmAlarmHistory.AlarmHistory.m_pbBack.Click += M_pbBack_Click;
				this.Controls.Add(fmAlarmHistory);

			}

			if (fmDiag == null)
			{
				WriteStatus("Form Diagnose");
				fmDiag = new ControlDiagnose();
				fmDiag.Dock = DockStyle.Fill;
				this.Controls.Add(fmDiag);
			}

			// The web view goes into m_pHwZones, where it competes with the zone pages for the
			// front.
			if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableWebView && fmWeb == null)
			{
				WriteStatus("Form WebView");
				fmWeb = new BridelorWebView();
				fmWeb.Dock = DockStyle.Fill;
				m_pHwZones.Controls.Add(fmWeb);
			}

			// Only the first plant is used; without parameters the plant-settings button is
			// hidden.
			if (BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].Parameters.Count > 0)
			{
				WriteStatus("Init Plant settings");
				switch (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TargetSystem.CommunicationType)
				{
					case BridelorCreatorTargetSystemCommunication.ADS:
						m_pParameters.Init(BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0], Controller.plcMainAds);
						break;
					case BridelorCreatorTargetSystemCommunication.OpcUa:
						m_pParameters.Init(BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0], Controller.plcMainOpc);
						break;
				}

			}
			else
				m_pPlantSettings.Visible = false;

			InitHwZonesBaseControls();
			// Every page has registered its controls by now; they take the texts of the language shown.
			LanguageServer.SwitchLanguage(LanguageServer.CurrentID);

			// Loading is done, so the status label is hidden before the external program starts.
			m_lblLoadingStatus.Visible = false;

			// The external program is started only after every page exists and the texts are set.
			if (unityFound)
				InitializeG4A();
			else if (borisFound)
				InitializeBoris();

			AlarmServer.AddInformationToHistory("HMI successfully started!");

		}

		private void FmHwZone_ProgressText(string obj)
		{
			WriteStatus("Sequences | " + obj);
		}

		/// <summary>
		/// On its first call, WriteStatus takes the start form's status text as a prefix. Each
		/// message then goes to the start form as prefix plus new line plus message, and to the
		/// loading label as, for example, "Loading | Form Alarm". Refresh repaints right away while
		/// OnShown is still busy on the UI thread, and any exception is dropped.
		/// </summary>
		private void WriteStatus(string Message)
		{
			try
			{
				if (string.IsNullOrEmpty(lblText) && Program.FormStart != null)
				{
					lblText = Program.FormStart.m_lblStatus.Text;
				}

				if (Program.FormStart != null)
				{
					Program.FormStart.m_lblStatus.Text = lblText + Environment.NewLine + Message;
					Program.FormStart.m_lblStatus.Refresh();
				}

				m_lblLoadingStatus.Text = lblText + " | " + Message;
				m_lblLoadingStatus.Refresh();
				this.Refresh();

			}
			catch { }
		}

		public void AlarmHistoryBringToFront()
		{
			fmAlarmHistory.Visible = true;
			fmAlarmHistory.BringToFront();
		}

		public void HwZonesBringToFront()
		{
			m_splitContainerMain.Visible = true;
			m_splitContainerMain.BringToFront();
		}
		private void M_pbBack_Click(object sender, EventArgs e)
		{
			m_splitContainerMain.Visible = true;
			m_splitContainerMain.BringToFront();
		}

		/// <summary>
		/// Puts the control into Panel1 next to the hardware-zone pages.
		/// </summary>
		public void AddUserControlToMainPanel(UserControl userControl)
		{
			m_splitContainerMain.Panel1.Controls.Add(userControl);
		}

		private void m_alarmLine_Click(object sender, EventArgs e)
		{
			fmAlarm.Visible = true;
			fmAlarm.BringToFront();
		}

		private void m_btExit_Click(object sender, EventArgs e)
		{
			// Program.ExitApp hides the form first, so the OnClosing override lets the close go
			// ahead.
			Program.ExitApp();
		}

		private void m_btMinimizeApp_Click(object sender, EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}

		private void m_btSetValueSnapshots_Click(object sender, EventArgs e)
		{
			FormProcessSetValueFilesList fm = new FormProcessSetValueFilesList();
			fm.ShowDialog();
		}

		private void m_btTakeScreenshot_Click(object sender, EventArgs e)
		{
			try
			{
				if (!Directory.Exists("Screenshots/"))
					Directory.CreateDirectory("Screenshots/");

				using var image = Screenshots.TakeScreenshot(this);
				// The name holds only the time, with ':' swapped for '.'; in the "en" culture, for
				// example, 4:30:55 PM gives "Screenshot_4.30.55 PM.png".
				image.Save("Screenshots/Screenshot_" + DateTime.Now.ToLongTimeString().Replace(":", ".") + ".png", System.Drawing.Imaging.ImageFormat.Png);

				new MessageBoxInfo() { Message = "Screenshot successfully saved under " + Environment.NewLine + Directory.GetCurrentDirectory() + "\\Screenshots" }.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBoxError.Show("Error occurred while taking screenshot! Message: " + ex.Message);
			}
		}

		/// <summary>
		/// Builds one button and one page per hardware zone of the first plant; each page runs Init
		/// once for every controller that is not null. Buttons dock left, and BringToFront after
		/// each Add lays them out left to right after labelHWZones in the order the zones are
		/// listed. The Tag links each button to its page, the web button exists only when zones
		/// exist, and the click on the first button shows the first zone.
		/// </summary>
		private void InitHwZonesBaseControls()
		{
			if (BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].HwZones.Count > 0)
			{
				Button firstButton = null;
				for (int i = 0; i < BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].HwZones.Count; i++)
				{
					Button btnHwZone = new Button();
					btnHwZone.AutoSize = true;
					btnHwZone.Size = new Size(80, 40);
					btnHwZone.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
					btnHwZone.Text = BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].HwZones[i].Name;
					btnHwZone.Dock = DockStyle.Left;
					btnHwZone.Click += Button_Click;
					btnHwZone.UseVisualStyleBackColor = true;
					if (firstButton == null)
						firstButton = btnHwZone;

					var fmHwZone = new BridelorHwZoneBaseControl();
					fmHwZone.ProgressText += FmHwZone_ProgressText;
					fmHwZone.VariableParameterSize = VariablesIntern.nParameterSize;
					fmHwZone.Dock = DockStyle.Fill;

					if (Controller.plcMainAds != null)
						fmHwZone.Init(BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].HwZones[i], Controller.plcMainAds);
					if (Controller.plcMainOpc != null)
						fmHwZone.Init(BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].HwZones[i], Controller.plcMainOpc);

					m_pHwZones.Controls.Add(fmHwZone);
					m_pHwZoneButtons.Controls.Add(btnHwZone);
					btnHwZone.BringToFront();
					btnHwZone.Tag = fmHwZone;

				}

				if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableWebView)
				{
					Button btnWebView = new Button();
					btnWebView.AutoSize = true;
					btnWebView.Size = new Size(80, 40);
					btnWebView.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
					btnWebView.Text = BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.WebViewButtonTitle;
					btnWebView.Dock = DockStyle.Left;
					btnWebView.Click += ButtonWeb_Click;
					btnWebView.UseVisualStyleBackColor = true;
					m_pHwZoneButtons.Controls.Add(btnWebView);
					btnWebView.BringToFront();
					btnWebView.Tag = fmWeb;
				}

				if (firstButton != null)
					firstButton.PerformClick();

			}
		}

		private void ButtonWeb_Click(object sender, EventArgs e)
		{
			if (sender is Button && (sender as Button).Tag is BridelorWebView)
			{
				((sender as Button).Tag as BridelorWebView).BringToFront();
			}

			foreach (var control in this.m_pHwZoneButtons.Controls)
			{
				if (control is Button)
					(control as Button).BackColor = Color.Transparent;
			}

			if (sender is Button)
				(sender as Button).BackColor = Color.SkyBlue;
		}
		/// <summary>
		/// Brings the tagged page to the front and then highlights only the clicked button.
		/// labelHWZones is not a Button, so it keeps its color.
		/// </summary>
		private void Button_Click(object sender, EventArgs e)
		{
			if (sender is Button && (sender as Button).Tag is BridelorHwZoneBaseControl)
			{
				((sender as Button).Tag as BridelorHwZoneBaseControl).BringToFront();
			}

			foreach (var control in this.m_pHwZoneButtons.Controls)
			{
				if (control is Button)
					(control as Button).BackColor = Color.Transparent;
			}

			if (sender is Button)
				(sender as Button).BackColor = Color.SkyBlue;
		}

		/// <summary>
		/// Borderless means full screen, so the window becomes bordered and normal; otherwise it
		/// goes back to borderless and maximized.
		/// </summary>
		private void m_btSwitchFullScreen_Click(object sender, EventArgs e)
		{
			if (this.FormBorderStyle == FormBorderStyle.None)
			{
				FormBorderStyle = FormBorderStyle.Sizable;
				WindowState = FormWindowState.Normal;
				StartPosition = FormStartPosition.CenterParent;
			}
			else
			{
				FormBorderStyle = FormBorderStyle.None;
				WindowState = FormWindowState.Maximized;
			}
		}

		/// <summary>
		/// Docked right, the panel's height follows the form, so only the width of 200 takes
		/// effect. Opening the settings panel also hides the parameter panel, so at most one side
		/// panel shows.
		/// </summary>
		private void m_bP_Click(object sender, EventArgs e)
		{
			m_pSettings.Size = new Size(200, 100);
			if (m_pSettings.Visible == true)
				m_pSettings.Visible = false;
			else
				m_pSettings.Visible = true;

			m_pParameters.Visible = false;

		}

		/// <summary>
		/// Same toggle for the parameter panel, which is 320 wide, and it hides the settings panel.
		/// </summary>
		private void m_pPlantSettings_Click(object sender, EventArgs e)
		{
			m_pParameters.Size = new Size(320, 100);
			if (m_pParameters.Visible == true)
				m_pParameters.Visible = false;
			else
				m_pParameters.Visible = true;
			m_pSettings.Visible = false;
		}

		/// <summary>
		/// fmAlarm is created in OnShown; it is null until then.
		/// </summary>
		private void alarmLineModern1_Click(object sender, EventArgs e)
		{
			fmAlarm.Visible = true;
			fmAlarm.BringToFront();
		}

		/// <summary>
		/// The items are the project's LanguageId values, so the cast unboxes the selected one.
		/// </summary>
		private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
		{
			LanguageId id = (LanguageId)this.comboBoxLanguages.SelectedItem;
			LanguageServer.CurrentID = id;
		}
	}
}
