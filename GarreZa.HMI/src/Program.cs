/*
 * Starts the HMI application. It asks before running a second system-wide instance, installs
 * global exception handlers and then runs FormStart. HistoricDataInit walks the parameters of the
 * first plant, its hardware zones and those zones' sequences. For each parameter with history
 * enabled, it resolves a PLC variable from the ADS controllers or from Controller.plcMainOpc and
 * creates a SQLite data collector. A secondary instance turns logging off and skips history
 * collection. When the user chooses to exit from the unhandled-exception dialog, ExitApp is queued
 * on FormStart.
 */
using Bridelor.Core;
using Bridelor.Core.DataCollector;
using Bridelor.Core.Dialogs;
using Bridelor.Core.Utility;
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace GarreZa.HMI
{
    static class Program
    {
        /// <summary>
        /// Created once in Main. ExitApp and the exception dialog use it to close servers and to
        /// marshal the exit.
        /// </summary>
        public static FormStart FormStart;

        public static FormMain FormMain;

        /// <summary>
        /// Set only when the user chose to start another instance, so only the first instance
        /// collects history.
        /// </summary>
        public static Boolean SecondaryInstance = false;

        [STAThread]
        private static void Main()
        {
            if (CheckForRunningInstance.IsRunningSystemWide)
            {
                // Answering No returns before any form or handler is set up.
                if (MessageBox.Show("An instance of this HMI has already been started! Do you want to start another instance?", "Instance found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Program.SecondaryInstance = true;
                Logging.DisableLogging = true;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // With CatchException, UI-thread exceptions go to ThreadException;
            // AppDomain.UnhandledException receives exceptions from other threads.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            if (FormStart == null)
            {
                FormStart = new FormStart();
            }

            Application.Run(FormStart);
        }

        /// <summary>
        /// Brings FormStart back and hides the main form, then calls CloseAllServersAndForm before
        /// Application.Exit ends the message loops.
        /// </summary>
        public static void ExitApp()
        {
            FormStart.WindowState = FormWindowState.Maximized;
            FormStart.Visible = true;
            FormStart.formMain.Hide();
            FormStart.CloseAllServersAndForm();
            Application.Exit();
        }

        /// <summary>
        /// For OPC UA targets this needs Controller.Init to have run, because variable lookup reads
        /// Controller.plcMainOpc. Any exception is logged and shown, and the parameters after the
        /// failing one are not processed.
        /// </summary>
        public static void HistoricDataInit()
        {
            try
            {
                if (Program.SecondaryInstance)
                {
                    return;
                }

                // Only the plant at index 0 is used; it and each zone and sequence are read
                // through their BridelorCreatorParameterEditor parameters.
                foreach (BridelorCreatorParameter parameter in (BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0] as BridelorCreatorParameterEditor).Parameters)
                {
                    if (parameter.IsHistorySet)
                    {
                        CreateHistoricData(parameter);
                    }
                }

                foreach (BridelorCreatorHwZone hwZone in BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].HwZones)
                {
                    foreach (BridelorCreatorParameter parameter in (hwZone as BridelorCreatorParameterEditor).Parameters)
                    {
                        if (parameter.IsHistorySet)
                        {
                            CreateHistoricData(parameter);
                        }
                    }

                    foreach (BridelorCreatorSequence sequence in hwZone.Sequences)
                    {
                        foreach (BridelorCreatorParameter parameter in (sequence as BridelorCreatorParameterEditor).Parameters)
                        {
                            if (parameter.IsHistorySet)
                            {
                                CreateHistoricData(parameter);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Logging.Write(Ex);
                new MessageBoxError()
                {
                    Message = "An error occured in FormStart.OnStartUpFinished() Enable History Data Collection!" + Environment.NewLine + Environment.NewLine + Ex.Message
                }.ShowDialog();
            }
        }

        private static void CreateHistoricData(BridelorCreatorParameter parameter)
        {
            // The table name comes from the parameter ID with hyphens turned into underscores, so
            // an ID "1a2b-3c" gives "parameter_1a2b_3c".
            String TableName = "parameter_" + parameter.ID.ToString().Replace("-", "_");

            // A lookup runs only when no variable is assigned yet; the check below then decides
            // whether the lookup succeeded.
            if (parameter.Variable == null)
            {
                switch (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TargetSystem.CommunicationType)
                {
                    case BridelorCreatorTargetSystemCommunication.ADS:
                        AssignVariableFromAds(parameter);
                        break;

                    case BridelorCreatorTargetSystemCommunication.OpcUa:
                        AssignVariableFromOpcUa(parameter);
                        break;

                    default:
                        break;
                }
            }

            if (parameter.Variable != null)
            {
                var DataColumns = new System.Collections.Generic.List<DataColumn>()
                {
                    new DataColumn("ID", DataColumnType.ID),
                    new DataColumn("Timestamp", DataColumnType.Timestamp),
                    new DataColumn("Data", DataColumnType.Data, parameter.Variable, parameter.HistorySettings.OnlyValueChanges)
                };

                // The interval is 0 when only value changes are recorded; otherwise seconds become
                // milliseconds, so 2.5 gives 2500.
                Int32 collectorInterval = 0;
                if (parameter.HistorySettings.OnlyValueChanges == false)
                {
                    collectorInterval = Convert.ToInt32(parameter.HistorySettings.Interval * 1000);
                }

                new DataCollectorSqlite(
                    MachineDB.MDB,
                    TableName,
                    DataColumns,
                    collectorInterval)
                {
                    // The minimum change from the previous stored value is applied after
                    // construction, through the object initializer.
                    MinimumDifferenceFromLastValue = parameter.HistorySettings.MinimumDifferenceFromLastValue
                };


            }
            else
            {
                // A parameter with no variable is reported as a system alarm instead of throwing,
                // and the remaining parameters go on.
                AlarmServer.AddSystemAlarm("Historic data initialization failed for parameter '" + parameter.FullName + "'! BridelorCreatorParameter.Variable cannot be null.");
            }
        }

        /// <summary>
        /// Searches the ADS controllers in order, and the first match wins. SingleOrDefault throws
        /// if one controller holds two items with the same name. With no controllers or no match,
        /// the variable stays null.
        /// </summary>
        private static void AssignVariableFromAds(BridelorCreatorParameter parameter)
        {
            if (Bridelor.Core.Controller.Controllers.AdsControllers != null && Bridelor.Core.Controller.Controllers.AdsControllers.Count > 0)
            {
                foreach (IAdsController adsController in Bridelor.Core.Controller.Controllers.AdsControllers)
                {
                    var foundVariable = adsController.AdsItems.SingleOrDefault(v => v.Name == parameter.VariableNameFullyQualified);

                    if (foundVariable != null)
                    {
                        parameter.Variable = foundVariable;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Looks only in Controller.plcMainOpc. If no item matches, the helper is asked to create
        /// the variable, and the caller's later null check shows whether that worked.
        /// </summary>
        private static void AssignVariableFromOpcUa(BridelorCreatorParameter parameter)
        {
            var foundVariable = Controller.plcMainOpc.OpcItems.FirstOrDefault(v => v.Name == parameter.VariableNameFullyQualified);

            if (foundVariable == null)
            {
                BridelorParameterHelper.CreateParameterVariable(parameter, null, Controller.plcMainOpc);
            }
            else
            {
                parameter.Variable = foundVariable;
            }

        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is not always an Exception, and in that case this passes null.
            ShowUnhandledExceptionDialog(e.ExceptionObject as Exception);
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ShowUnhandledExceptionDialog(e.Exception);
        }

        /// <summary>
        /// Shows the exception modally; exiting happens only if the user chose to exit in the
        /// dialog.
        /// </summary>
        private static void ShowUnhandledExceptionDialog(Exception e)
        {
            using (FormUnhandledException formUnhandledException = new FormUnhandledException())
            {
                formUnhandledException.UnhandledException = e;
                formUnhandledException.ShowDialog();

                if (formUnhandledException.ExitApp)
                {
                    // Exits as the Close HMI button does, from the main message loop: under Mono a
                    // dialog's own loop would take the exit and leave the main loop running, so open
                    // dialogs are closed first.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        dialog.Close();
                    }
                    // BeginInvoke queues ExitApp on FormStart's thread, so it runs after this
                    // handler and its dialog have returned.
                    FormStart.BeginInvoke(new Action(ExitApp));
                }
            }
        }
    }
}
