/*
 * Splash form that, at run time only, starts the core servers one after another while showing
 * progress text, then raises StartUpFinished and hides itself. The constructor registers handlers
 * for Shown, for application exit, and for unhandled exceptions on the UI thread and in the app
 * domain. Shown starts a one-shot timer, and its tick runs the start-up, so the splash is painted
 * before the blocking work begins on the UI thread. On application exit the monitoring servers are
 * closed and ShutdownComponents is raised.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Bridelor.Core.Dialogs;
using Timer = System.Windows.Forms.Timer;

namespace Bridelor.Core
{
	public partial class FormStart : Form
	{
		private Timer timerStart;
		
		public event EventHandler<EventArgs> ShutdownComponents;
		public event EventHandler<EventArgs> StartUpFinished;
		public String VisualizationName
		{
			get
			{
				// Returns the label text, which includes the appended version line, not just the
				// value last set.
				return m_lblName.Text;
			}
			set
			{
				System.Reflection.Assembly MyAssembly;
				MyAssembly = System.Reflection.Assembly.GetExecutingAssembly();

				// Splitting the assembly full name "Name, Version=X, Culture=..." on "=" and ","
				// gives parts[0] the name, parts[1] " Version" and parts[2] X, which is shown as a
				// second line "vX"; with fewer than three parts the label is left as it was.
				String[] parts = MyAssembly.FullName.Split(new string[] { "=", "," }, StringSplitOptions.RemoveEmptyEntries);
				if (parts != null)
				{
					if (parts.Length > 2)
					{
						m_lblName.Text = value +
							   Environment.NewLine +
							   "v" + parts[2];
					}
				}
			}
		}

		public FormStart()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// LicenseManager reports DesignTime inside the forms designer, so this wiring only
			// happens in a running program.
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				// Start up after having displayed the splash
				Shown += FormStart_Shown;
				//Shutdown the collaboration-sets
				Application.ApplicationExit += Application_ApplicationExit;

				Application.ThreadException += Application_ThreadException;
				AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

				// No Topmost
				this.TopMost = false;
				// Display
				Visible = true;
			}
		}


		private void FormStart_Shown(object sender, EventArgs e)
		{
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				if (timerStart == null)
				{
					//Init start-Timer
					timerStart = new Timer();
					timerStart.Tick += timerStart_Tick;
					timerStart.Interval = 50;
					timerStart.Enabled = true;
				}
			}
		}

		private void timerStart_Tick( object sender, EventArgs e )
		{
			// The timer is disabled first so the start-up runs once, instead of on every 50 ms
			// tick.
			timerStart.Enabled = false;

			if( LicenseManager.UsageMode == LicenseUsageMode.Runtime )
			{
				InitBridelorCoreComponents();
			}
		}

		private void InitBridelorCoreComponents()
		{
            // Display start 
            StatusText = "Initialize touch input server...";
            // Initialize server for touch input
			TouchInputServer.Init();

            StatusText = "Initialize device monitoring Server...";
			// Runtime-mode initialize the device monitoring-server
			DeviceMonitoringServer.Init();

            StatusText = "Initialize process monitoring Server...";
			ProcessMonitoringServer.Init();

            StatusText = "Initialize time synchronization server...";
			TimeServer.Init(3600000.0);

            // Raise start-strtup finished event
            StartUpFinished?.Invoke(this, new EventArgs());

			// minimize and hide the form
			WindowState = System.Windows.Forms.FormWindowState.Minimized;
			Visible = false;
		}

		public String StatusText
		{
			get
			{
				return m_lblStatus.Text;
			}
			set
			{
				this.m_lblName.Invalidate();
				this.m_lblName.Update();

				this.m_lblStatus.Text = value;
				this.m_lblStatus.Invalidate();
				this.m_lblStatus.Update();

				// Each status change repaints both labels at once and then pauses 200 ms on the
				// calling thread, so the four start-up steps take at least 800 ms.
				Thread.Sleep( 200 );
			}
		}

		private void Application_ApplicationExit(object sender, EventArgs e)
		{
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				ShutDownBridelorCoreComponents();
			}
		}

		/// <summary>
		/// Calls the close function of the bridelor core components
		/// This function initializes the core components to shut down and clean up there mess
		/// </summary>
		internal void ShutDownBridelorCoreComponents()
		{
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				DeviceMonitoringServer.Close();
				ProcessMonitoringServer.Close();
				ShutdownComponents?.Invoke(this, new EventArgs());
			}
		}

		//Handle exceptions
		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			this.ShowUnhandledExceptionDialog((Exception)e.ExceptionObject);
		}

		private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			this.ShowUnhandledExceptionDialog(e.Exception);
		}

		private void ShowUnhandledExceptionDialog(Exception e)
		{
			AlarmServer.AddInformationToHistory("Unhandled exception: " + e.Message + " | " + e.StackTrace);
			using (FormUnhandledException formUe = new FormUnhandledException())
			{
				if (e.InnerException != null)
				{
					AlarmServer.AddInformationToHistory("Unhandled innerexception: " + e.InnerException.Message + " | " + e.InnerException.StackTrace);
				}

				formUe.UnhandledException = e;
				formUe.ShowDialog();
				if (formUe.ExitApp)
				{
					Application.Exit();
				}
			}
			// Shutdown runs after the dialog whichever choice the user made, and any exception it
			// throws is discarded.
			try
			{
				this.ShutDownBridelorCoreComponents();
			}
			catch (Exception)
			{
				
			}
		}
	}
}
