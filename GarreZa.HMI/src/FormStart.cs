/*
 * Shows a borderless splash screen while the HMI starts, then builds the main form and hides
 * itself. The constructor puts the assembly version into the title, and OnShown arms a one-shot 50
 * ms timer so the long startup in OnStartUpFinished runs only after the splash has painted.
 * Startup loads the newest project file, the user settings and the PLC controller, then starts the
 * history, monitoring and time servers the project enables, except in a secondary instance.
 * WriteStatus repaints the labels between steps because all of this runs on the UI thread.
 */
using Bridelor.Core;
using Bridelor.Core.Dialogs;
using System.Reflection;

namespace GarreZa.HMI
{
    public partial class FormStart : Form
    {
        /// <summary>
        /// Created on the first OnShown and disabled in its first tick, so the startup sequence
        /// runs once.
        /// </summary>
        private System.Windows.Forms.Timer timerStart;
        /// <summary>
        /// Set once startup succeeds; the null check in OnStartUpFinished keeps a second main form
        /// from being created.
        /// </summary>
        public FormMain formMain = null;
        public FormStart()
        {
            InitializeComponent();
            var assembly = this.GetType().Assembly;
            AssemblyTitleAttribute[] assemblyTitleAttributes = (AssemblyTitleAttribute[])assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), true);
            AssemblyFileVersionAttribute[] assemblyFileVersionAttributes = (AssemblyFileVersionAttribute[])assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true);
            if (assemblyTitleAttributes.Length > 0)
            {
                Global.CurrentAppVersion = System.Version.Parse(assemblyFileVersionAttributes[0].Version);
                if (Global.CurrentAppVersion.Build > 0)
                {
                    this.m_lblMain.Text = String.Format("Bridelor HMI {0} SP{3}", Global.CurrentAppVersion.Major, Global.CurrentAppVersion.Minor, Global.CurrentAppVersion.Revision, Global.CurrentAppVersion.Build);
                }
                else
                {
                    // A zero Build shows the major version alone, for example "Bridelor HMI 2".
                    this.m_lblMain.Text = String.Format("Bridelor HMI {0}", Global.CurrentAppVersion.Major, Global.CurrentAppVersion.Minor, Global.CurrentAppVersion.Revision);
                }
            }
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The null check keeps a repeated OnShown from adding a second timer and starting a
            // second startup run.
            if (timerStart == null)
            {
                timerStart = new System.Windows.Forms.Timer();
                timerStart.Tick += new EventHandler(timerStart_Tick);
                timerStart.Interval = 50;
                timerStart.Enabled = true;
            }
        }
        private void timerStart_Tick(object sender, EventArgs e)
        {
            // Disabling the timer before the work begins stops further ticks from re-entering
            // startup while it runs or after it fails.
            this.timerStart.Enabled = false;
            OnStartUpFinished();
        }
        private void OnStartUpFinished()
        {
            try
            {
                // The returned name is only shown in the status text; the project itself is loaded
                // by LoadProjectFromProjectPath, which takes no argument.
                string workspaceFileName = GetGarreZaProjectFileName();
                // An empty name means no project file was found and the user has already seen an
                // error box, so the app just exits.
                if (String.IsNullOrEmpty(workspaceFileName))
                {
                    System.Windows.Forms.Application.Exit();
                    return;
                }

                WriteStatus("Load local bridelor studio project file: " + workspaceFileName);
                if (!BridelorCreatorProjectHandler.LoadProjectFromProjectPath())
                {
                    System.Windows.Forms.Application.Exit();
                    return;
                }

                // Flags the core library and every sequence of the first plant as running inside
                // the HMI; only plant index 0 is used throughout startup.
                Bridelor.Core.Global.IsHmiRunning = true;
                foreach (BridelorCreatorHwZone plantHwZone in BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].HwZones)
                {
                    foreach (BridelorCreatorSequence sequence in plantHwZone.Sequences)
                        sequence.IsHmiRunning = true;
                }

                this.m_lblMain.Text = this.m_lblMain.Text.Replace("Loading...", BridelorCreatorProjectHandler.LoadedProject.ProjectName);

                WriteStatus("Loading local user settings...");
                UserSettings.Load();

                WriteStatus("Initialize touch input server...");
                TouchInputServer.Init();

                WriteStatus("Initialize language server...");

                // Servers guarded by Program.SecondaryInstance start only in the primary instance,
                // so a second HMI process does not run its own history, monitoring or time
                // services.
                if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableAlarmHistory)
                {
                    if (!Program.SecondaryInstance)
                    {
                        WriteStatus("Initialize alarm server...");
                        AlarmHistoryServer.Init((IMachineDatabase)MachineDB.MDB);
                        // This code runs from a WinForms timer tick, so the captured context is
                        // the UI thread's, which lets the alarm server post back to that thread.
                        AlarmServer.SyncContext = System.Threading.SynchronizationContext.Current;
                    }
                }

                if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableSetValueHistory)
                {
                    if (!Program.SecondaryInstance)
                    {
                        WriteStatus("Initialize process value history...");
                        ProcessValueHistoryServer.Init((IMachineDatabase)MachineDB.MDB);
                    }
                }

                WriteStatus("Initialize plc server and variables...");
                Controller.Init(BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0]);
                // These controller references are read after Controller.Init has run, and each
                // sequence of the first plant also gets the ADS controller.
                ProcessSetValuesServer.AdsController = Controller.plcMainAds;
                ProcessSetValuesServer.OpcController = Controller.plcMainOpc;
                foreach (BridelorCreatorHwZone plantHwZone in BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].HwZones)
                {
                    foreach (BridelorCreatorSequence sequence in plantHwZone.Sequences)
                        sequence.AdsController = Controller.plcMainAds;
                }

                // Registers the built-in Supervisor group in the machine database on every start.
                InitUserManagement(MachineDB.MDB);

                if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableDeviceMonitor)
                {
                    if (!Program.SecondaryInstance)
                        DeviceMonitoringServer.Init();
                }

                if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableProcessMonitor)
                {
                    if (!Program.SecondaryInstance)
                        ProcessMonitoringServer.Init();
                }

                if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableTimeSync)
                {
                    if (!Program.SecondaryInstance)
                    {
                        WriteStatus("Initialize time synchronization server...");
                        TimeServer.Init(3600000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is logged, shown in a modal error box and ends
                // the app, so the main form is never created.
                Logging.Write(ex);
                new MessageBoxError { Message = "An error occured in FormStart.OnStartUpFinished()!" + Environment.NewLine + Environment.NewLine + ex.Message }.ShowDialog();
                System.Windows.Forms.Application.Exit();
                return;
            }

            WriteStatus("Initialize main formular...");
            if (formMain == null)
            {
                formMain = new FormMain();
                formMain.Show();
                Program.HistoricDataInit();
            }

            // The splash is minimized and hidden rather than closed while formMain becomes the
            // visible window.
            this.WindowState = FormWindowState.Minimized;
            this.Visible = false;
        }
        private string GetGarreZaProjectFileName()
        {
            try
            {
                // Matches every file in the application's base directory whose name ends in "seo"
                // and returns the newest by last write time, as a bare file name without a path.
                var lst = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith("seo")).ToList();
                List<FileInfo> fileInfos = new List<FileInfo>();
                foreach (string filePath in lst)
                    fileInfos.Add(new FileInfo(filePath));

                return fileInfos.OrderByDescending(o => o.LastWriteTime).ToList()[0].Name;
            }
            catch (Exception)
            {
                // With no match, indexing [0] on the empty list throws and control lands here; the
                // empty return tells the caller to exit.
                MessageBoxError.Show("Bridelor Studio project file *.seo not found in HMI directory! App will be closed...", "System error");
                return string.Empty;
            }
        }
        private void InitUserManagement(MachineDatabaseSqlite mDB)
        {
            // Adds usergroup ID 2 with one employee, number 1000, both named Supervisor.
            UserManagementServer.AddUsergroup(new Usergroup
            {
                ID = 2,
                Name = "Supervisor",
                Employees = { new Employee(1000, "Supervisor") }
            },
            mDB);
        }
        /// <summary>
        /// Restores the mouse cursor and closes the PLC connections through Controller.Close,
        /// reporting each step on the splash labels.
        /// </summary>
        internal void CloseAllServersAndForm()
        {
            WriteStatus("Closing Visualization...");
            System.Windows.Forms.Cursor.Show();
            WriteStatus("Closing plc connections...");
            Controller.Close();
            WriteStatus("Closing main formular...");
        }

        public void WriteStatus(string Message)
        {
            // Invalidate followed by Update forces an immediate repaint; startup blocks the
            // message loop, so without this the labels would not change until startup ended.
            this.m_lblStatus.Text = Message;
            this.m_lblMain.Invalidate();
            this.m_lblMain.Update();
            this.m_lblStatus.Invalidate();
            this.m_lblStatus.Update();
        }
    }
}
