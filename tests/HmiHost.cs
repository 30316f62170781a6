using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Bridelor.Core;
using GarreZa.HMI;
using Newtonsoft.Json.Linq;
using TwinCAT.Ads;

namespace Tests
{
    /// <summary>
    /// Runs the HMI as Program.Main starts it (example project beside the exe, stand-in PLC), in an
    /// AppDomain of its own so that its static servers start fresh and leave the other tests alone.
    /// Test code reaches it with lambdas that capture nothing (they cross the domain boundary) and
    /// runs on the HMI's UI thread.
    /// </summary>
    public class HmiHost : MarshalByRefObject, IDisposable
    {
        private AppDomain m_domain;
        private HmiHost m_remote;
        private Thread m_ui;

        /// <summary>
        /// Starts the HMI from the given exe folder (the test output folder by default) and, unless
        /// told not to, waits for its main window. The local PLC (port 851) holds the given symbol
        /// values, beside its seed, before the HMI starts.
        /// </summary>
        public static HmiHost Start(string exeFolder = null, bool waitForMainWindow = true, params (string Symbol, object Value)[] plcAtStart)
        {
            var host = new HmiHost();
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ApplicationBase = exeFolder ?? setup.ApplicationBase;
            host.m_domain = AppDomain.CreateDomain("HMI " + Guid.NewGuid(), null, setup);
            host.m_remote = (HmiHost)host.m_domain.CreateInstanceAndUnwrap(typeof(HmiHost).Assembly.FullName, typeof(HmiHost).FullName);
            host.m_remote.RunProgram(waitForMainWindow, plcAtStart);
            return host;
        }

        // In the HMI's domain: Program.Main on a UI thread, then wait for the main window's pages.
        public void RunProgram(bool waitForMainWindow, (string Symbol, object Value)[] plcAtStart)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            foreach ((string symbol, object value) in plcAtStart)
                StandInPlc.Get(new AmsAddress(string.Empty, 851)).Write(symbol, value);
            // Each run starts with an empty machine database, as on a new machine.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.db"));
            m_ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
            m_ui.SetApartmentState(ApartmentState.STA);
            m_ui.IsBackground = true;
            m_ui.Start();
            if (!waitForMainWindow)
                return;
            for (int i = 0; i < 600 && !(Program.FormMain != null && Program.FormMain.IsHandleCreated && !Get<Label>(Program.FormMain, "m_lblLoadingStatus").Visible); i++)
                Thread.Sleep(100);
            if (Program.FormMain == null)
                throw new TimeoutException("The HMI's main window did not come up.");
        }

        /// <summary>
        /// The example project of the test output folder, to change for ExeFolderWithProject.
        /// </summary>
        public static JObject ExampleProject()
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.seo")));
        }

        [DllImport("libc")]
        private static extern int symlink(string target, string linkPath);

        /// <summary>
        /// A new folder that links to the files of the test output folder, so that the process keeps
        /// one native SQLite library, but holds the given project file, or none for null.
        /// </summary>
        public static string ExeFolderWithProject(string project)
        {
            string folder = Path.Combine(Path.GetTempPath(), "hmi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => !f.EndsWith("seo") && !f.EndsWith(".db")))
                symlink(file, Path.Combine(folder, Path.GetFileName(file)));
            if (project != null)
                File.WriteAllText(Path.Combine(folder, "Example.seo"), project);
            return folder;
        }

        /// <summary>
        /// Runs the function on the HMI's UI thread and returns its result.
        /// </summary>
        public T Ui<T>(Func<T> function)
        {
            if (m_remote != null)
                return m_remote.Ui(function);
            return (T)Program.FormMain.Invoke(function);
        }

        public T Ui<TArg, T>(Func<TArg, T> function, TArg argument)
        {
            if (m_remote != null)
                return m_remote.Ui(function, argument);
            return (T)Program.FormMain.Invoke(function, argument);
        }

        /// <summary>
        /// Polls the function on the UI thread until it returns true (the PLC's notifications and
        /// the pages' timers reach the UI asynchronously).
        /// </summary>
        public bool WaitFor(Func<bool> condition, int seconds = 5)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (Ui(condition))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// A symbol of the stand-in PLC the HMI is connected to, as its PLC program would change it.
        /// </summary>
        public void PlcWrite(string symbol, object value)
        {
            if (m_remote != null)
            {
                m_remote.PlcWrite(symbol, value);
                return;
            }
            StandInPlc.Get(Controller.plcMainAds.AmsAddress).Write(symbol, value);
        }

        public object PlcRead(string symbol, Type type)
        {
            if (m_remote != null)
                return m_remote.PlcRead(symbol, type);
            return StandInPlc.Get(Controller.plcMainAds.AmsAddress).Read(symbol, type);
        }

        /// <summary>
        /// Waits for an error box of the program, closes it as the user does and returns its message.
        /// </summary>
        public string CloseErrorBox()
        {
            if (m_remote != null)
                return m_remote.CloseErrorBox();
            for (int i = 0; i < 300; i++)
            {
                Bridelor.Core.Dialogs.MessageBoxError box = Application.OpenForms.OfType<Bridelor.Core.Dialogs.MessageBoxError>().FirstOrDefault();
                if (box != null)
                    return (string)box.Invoke(new Func<string>(() => { box.Close(); return box.Message; }));
                Thread.Sleep(100);
            }
            return null;
        }

        public bool UiThreadAlive
        {
            get { return m_remote != null ? m_remote.UiThreadAlive : m_ui.IsAlive; }
        }

        /// <summary>
        /// Waits up to five seconds for the HMI's UI thread to end and tells whether it has.
        /// </summary>
        public bool UiThreadEnded()
        {
            for (int i = 0; i < 50 && UiThreadAlive; i++)
                Thread.Sleep(100);
            return !UiThreadAlive;
        }

        public void Dispose()
        {
            try
            {
                if (m_remote != null && m_remote.UiThreadAlive)
                    m_remote.Ui(() => { Program.ExitApp(); return true; });
                // Unloading aborts a UI thread still leaving its message loop, which can hang under
                // Mono, so the thread is given time to end first.
                UiThreadEnded();
                AppDomain.Unload(m_domain);
            }
            catch (Exception)
            {
                // A domain whose UI thread does not end in time stays loaded until the process ends.
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        // ---- helpers for the lambdas, which run inside the HMI's domain ----

        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static object Call(object owner, string method, params object[] arguments)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return info.Invoke(owner, arguments);
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        /// <summary>
        /// Clicks the control as a user does: its Click handlers run (for a VarButtonTouch its own
        /// click handler, for a Button PerformClick).
        /// </summary>
        public static void Click(Control control)
        {
            if (control is Button button)
                button.PerformClick();
            else
                Call(control, "OnClick", EventArgs.Empty);
            Application.DoEvents();
        }

        public static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T candidate && match(candidate))
                    return candidate;
                T found = Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Opens the main window's settings pane (the button in the upper right corner) unless it is
        /// open.
        /// </summary>
        public static void Settings()
        {
            if (!Get<Panel>(Program.FormMain, "m_pSettings").Visible)
                Call(Program.FormMain, "m_bP_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// The hardware zone page of the given zone name.
        /// </summary>
        public static BridelorHwZoneBaseControl Zone(string name)
        {
            Panel buttons = Get<Panel>(Program.FormMain, "m_pHwZoneButtons");
            return (BridelorHwZoneBaseControl)buttons.Controls.OfType<Button>().Single(b => b.Text == name).Tag;
        }

        /// <summary>
        /// Closes every open form of type T from a timer while the action runs (a modal dialog
        /// started by the action keeps the message loop, and the timer, running), and returns the
        /// texts they showed.
        /// </summary>
        public static string CloseDialogsWhile<T>(Action action, Func<T, string> text) where T : Form
        {
            string seen = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (T form in Application.OpenForms.OfType<T>().ToList())
                {
                    seen += text(form);
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                for (int i = 0; i < 10 && seen == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
            finally
            {
                timer.Stop();
            }
            return seen;
        }
    }
}
