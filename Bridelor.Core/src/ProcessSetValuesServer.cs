/*
 * Keeps a static registry of HMI controls bound to input variables and turns their current values
 * into named snapshots. Controls register through AddVarControl and RemoveVarControl.
 * SaveAllInputVariables walks the registry and writes the snapshot to a timestamped JSON file, and
 * GetAllProcessSetValuesFiles reads such files back. RestoreProcessSetValues writes a chosen list
 * back through a BackgroundWorker while a modal wait form blocks the caller; the worker's
 * completion handler stores the count and closes the form, which ends ShowDialog. Restoring
 * matches each saved value to a registered control by variable name and controller address, so a
 * control must be registered before its value can be restored.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Bridelor.Core
{
    /// <summary>
    /// Manages set values and process values (marked with VarControl IgnoreInProcessSetVariableServer)
    /// </summary>
    public static class ProcessSetValuesServer
    {
        /// <summary>
        /// List of variables used in the HMI
        /// </summary>
        public static List<IProcessSetValueControl> VarUsed { get; private set; }

		/// <summary>
		/// Ads controller used when creating variables for the process set value data
		/// </summary>
		public static AdsController AdsController { get; set; }

		/// <summary>
		/// Opc controller used when creating variables for the process set value data
		/// </summary>
		public static OpcController OpcController { get; set; }

		/// <summary>
		/// Add a variable control to the list
		/// </summary>
		/// <param name="varUsed"></param>
		public static void AddVarControl(IProcessSetValueControl varUsed)
		{
			// Created lazily, so VarUsed stays null until the first registration.
			if (VarUsed == null)
				VarUsed = new List<IProcessSetValueControl>();

			// A control is skipped when it is already listed, when it has no variable, or when its
			// variable is flagged to be ignored. The cast throws InvalidCastException if the
			// variable is not an ItemVariable.
			if (!VarUsed.Contains(varUsed) && varUsed.Variable != null && !((ItemVariable)varUsed.Variable).IgnoreInProcessSetVariableServer)
				VarUsed.Add(varUsed);
		}

		/// <summary>
		/// Remove a variable control from the list
		/// </summary>
		/// <param name="varUsed"></param>
		public static void RemoveVarControl(IProcessSetValueControl varUsed)
		{
			// Uses the same ignore flag as AddVarControl, so only controls that could have been
			// added are removed. Controls that are not in the list are left alone.
			if (VarUsed != null && VarUsed.Contains(varUsed) && !((ItemVariable)varUsed.Variable).IgnoreInProcessSetVariableServer)
				VarUsed.Remove(varUsed);
		}

		/// <summary>
		/// Loop through all variables and save all input variables
		/// returns cound of all saved variables, returns -1 if failed
		/// </summary>
		/// <param name="Name"></param>
		/// <returns></returns>
		public static int SaveAllInputVariables(string Name)
		{
			// Returns 0 when nothing is registered, which keeps -1 reserved for a failed save.
			if (VarUsed == null || VarUsed.Count == 0)
				return 0;
			try
			{

				// Resolved against the application base directory rather than the working
				// directory; GetAllProcessSetValuesFiles reads the same folder.
				string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProcessSetValues");
				if (!Directory.Exists(directory))
					Directory.CreateDirectory(directory);

				// Names are unique only to the second. Two saves in the same second produce the
				// same path, and the StreamWriter overwrites the earlier file.
				string file = Path.Combine(directory, "ProcessSetValues_" + DateTime.Now.ToString("yyyyMMddTHHmmss") + ".json");
				var processSetValuesFile = new ProcessSetValuesFile();
				processSetValuesFile.Name = Name;
				processSetValuesFile.SaveDate = DateTime.Now;
				// The list may be shorter than VarUsed, because CreateProcessSetValueList drops
				// controls flagged to be ignored and variables without a value.
				processSetValuesFile.ProcessSetValues = CreateProcessSetValueList(VarUsed);

				using (var sw = new StreamWriter(file))
				{
					// Auto type handling writes $type entries where a runtime type differs from
					// the declared one, so loading with the same setting restores the concrete
					// variable types. Reference preservation writes each shared object once, using
					// $id and $ref.
					var json = JsonConvert.SerializeObject(processSetValuesFile, new JsonSerializerSettings()
					{
						TypeNameHandling = TypeNameHandling.Auto,
						PreserveReferencesHandling = PreserveReferencesHandling.Objects
					});

					sw.Write(json);
					sw.Flush();
				}
				// Count of values actually written. For example, 10 registered controls of which 2
				// have no value give 8.
				return processSetValuesFile.ProcessSetValues.Count;
			}
			catch (Exception ex)
			{
				// Any I/O or serialization failure raises a system alarm and is reported as -1
				// instead of propagating.
				AlarmServer.AddSystemAlarm("Error during saving process set values: " + ex.Message);
				Logging.Write(ex);
				return -1;
			}
		}

		/// <summary>
		/// Gets all process set values file
		/// </summary>
		/// <returns>each process set value file with name, save date and the number of saved variables</returns>
		public static List<ProcessSetValuesFile> GetAllProcessSetValuesFiles()
		{
			// create directory if not exist
			try
			{
				string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProcessSetValues");
				if (!Directory.Exists(directory))
					Directory.CreateDirectory(directory);
				string[] files = Directory.GetFiles(directory);
				List<ProcessSetValuesFile> sets = new List<ProcessSetValuesFile>();

				foreach (string file in files)
				{
					// Both checks run on the full path, and its folder part already contains
					// ProcessSetValues, so the .json check decides which files are read.
					if (file.Contains("ProcessSetValues") && file.Contains(".json"))
					{
						// Each file has its own try block, so an unreadable or malformed file
						// raises an alarm and is skipped while the rest still load.
						try
						{
						ProcessSetValuesFile processSetValuesFile = new ProcessSetValuesFile();
						using (var fileSubset = new StreamReader(file))
						{
							var json = fileSubset.ReadToEnd();
							processSetValuesFile = JsonConvert.DeserializeObject<ProcessSetValuesFile>(json, new JsonSerializerSettings()
							{
								TypeNameHandling = TypeNameHandling.Auto
							});
						}

						if (processSetValuesFile != null)
						{
							// File is not part of the JSON content; it is filled in here so
							// callers know which file each set came from.
							processSetValuesFile.File = file;
							sets.Add(processSetValuesFile);
						}
						}
						catch (Exception ex)
						{
							AlarmServer.AddSystemAlarm("Error during loading process set value file " + file + ": " + ex.Message);
							Logging.Write(ex);
						}
					}
				}
				return sets;
			}
			catch (Exception ex)
			{
				// Only failures outside the per-file handling, such as creating or listing the
				// folder, reach here. The caller then gets an empty list rather than null.
				AlarmServer.AddSystemAlarm("Error during loading process set value files: " + ex.Message);
				Logging.Write(ex);
				return new List<ProcessSetValuesFile>();
			}
		}

		/// <summary>
		/// Restore process set values
		/// </summary>
		/// <param name="processSetValues"></param>
		/// <returns></returns>
		public static int RestoreProcessSetValues(List<ProcessSetValue> processSetValues)
		{
			// The worker and its handlers are created once and reused for later restores.
			if (workerRestoreValues == null)
			{
				workerRestoreValues = new BackgroundWorker();
				workerRestoreValues.DoWork += WorkerRestoreValues_DoWork;
				workerRestoreValues.RunWorkerCompleted += WorkerRestoreValues_RunWorkerCompleted;
				workerRestoreValues.WorkerReportsProgress = true;
				workerRestoreValues.ProgressChanged += WorkerRestoreValues_ProgressChanged;

			}
			// formWait is cleared in FormWait_FormClosed, so each restore builds a fresh wait
			// form.
			if (formWait == null)
			{
				formWait = new FormWait();
				formWait.FormClosed += FormWait_FormClosed;
                formWait.UdpateStatusText("restore process set values");
			}
			if (processSetValues != null)
			{
				// The list is passed as the worker argument. ShowDialog then blocks this thread
				// until the completion handler closes the form, so restoredValues holds this run's
				// count when it is returned.
				workerRestoreValues.RunWorkerAsync(processSetValues);
				formWait.ShowDialog();
				return restoredValues;
			}

			// A null list starts no worker and shows no form.
			return 0;
		}

		/// <summary>
		/// Restores one process set value (not called asynchronously)
		/// </summary>
		/// <param name="processSetValue"></param>
		/// <returns></returns>
		public static bool RestoreProcessSetValue(ProcessSetValue processSetValue)
		{
			try
			{
				// A match needs both name and controller address to be equal. When several
				// controls match, only the first one gets the value.
				var varControls = VarUsed.Where(v => (v.Variable.Name.CompareTo(processSetValue.Variable.Name) == 0) && (v.Variable.ControllerAddress.CompareTo(processSetValue.Variable.ControllerAddress) == 0)).ToList();
				if (varControls == null || varControls.Count == 0)
				{
					AlarmServer.AddSystemAlarm($"ProcessSetValuesServer.RestoreProcessSetValues: No control found to restore. Maybe not longer in HMI?");
					return false;
				}
				varControls[0].Variable.Value = processSetValue.Variable.Value;
				return true;
			}
			catch (Exception ex)
			{
				// Exceptions, for example from a null variable or name, become an alarm and a
				// false result.
				AlarmServer.AddSystemAlarm($"ProcessSetValuesServer.RestoreProcessSetValues: Exception occurred | {ex.Message}");
				return false;
			}
		}

		/// <summary>
		/// Disposing and clearing the field lets the next RestoreProcessSetValues call create a new
		/// form.
		/// </summary>
		private static void FormWait_FormClosed(object sender, FormClosedEventArgs e)
        {
            formWait.Dispose();
            formWait = null;
        }

        private static BackgroundWorker workerRestoreValues;
        private static FormWait formWait;
        /// <summary>
        /// Text for progress displays, rebuilt on each progress report.
        /// </summary>
        public static string RestoreProgressText = string.Empty;
        /// <summary>
        /// Count from the last completed restore, copied from the worker result.
        /// </summary>
        private static int restoredValues;
        /// <summary>
        /// RestoreProgressChanged and RestoreCompleted take no arguments, so listeners read
        /// RestoreProgressText and the returned count themselves.
        /// </summary>
        public static Action RestoreProgressChanged;
        public static Action RestoreCompleted;

        private static void WorkerRestoreValues_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Example: value 2 of 4 reports 50 and gives "restoring in progress (50%)", then a new
            // line and " Group - Name".
            RestoreProgressText = "restoring in progress (" + e.ProgressPercentage.ToString() + "%)" + Environment.NewLine + " " + e.UserState.ToString();
            RestoreProgressChanged?.Invoke();
        }

        private static void WorkerRestoreValues_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stores the count before closing the form, because closing ends ShowDialog and the
            // waiting caller then returns restoredValues.
            restoredValues = (int)e.Result;
            RestoreCompleted?.Invoke();
            if (formWait != null)
                formWait.Close();
        }

        private static void WorkerRestoreValues_DoWork(object sender, DoWorkEventArgs e)
        {
            // This local count shadows the static field; it reaches the field only through
            // e.Result and the completion handler.
            int restoredValues = 0;
            int badValues = 0;
            int valuesToRestore = 0;
            List<ProcessSetValue> processSetValues = (List<ProcessSetValue>)e.Argument;
            foreach (var processSetValue in processSetValues)
            {
                try
                {
                    valuesToRestore++;
                    // When no control matches, indexing the empty list throws. The catch counts
                    // that value as bad, and the loop moves on without reporting progress for it.
                    var varControls = VarUsed.Where(v => (v.Variable.Name.CompareTo(processSetValue.Variable.Name) == 0) && (v.Variable.ControllerAddress.CompareTo(processSetValue.Variable.ControllerAddress) == 0)).ToList();
                    varControls[0].Variable.Value = processSetValue.Variable.Value;
                    // The percentage comes from the 1-based position and is then rounded. For
                    // example, 3 values report 33, 67 and 100.
                    workerRestoreValues.ReportProgress(Convert.ToInt32((100d / processSetValues.Count) * valuesToRestore), processSetValue.VarControlGroup + " - " + processSetValue.Variable.Name);
                    // The 50 ms pause per value means a restore of 20 values takes at least one
                    // second.
                    System.Threading.Thread.Sleep(50);
                    restoredValues++;
                }
                catch (Exception)
                {
                    badValues++;
                }
            }
            e.Result = restoredValues;
        }

        /// <summary>
        /// Builds snapshot entries for every parameter that is not an output, creating a missing
        /// variable before its value is read.
        /// </summary>
        private static List<ProcessSetValue> CreateParameterValueList(List<BridelorCreatorParameter> parameters)
        {
            List<ProcessSetValue> values = new List<ProcessSetValue>();
            AdsController ads = null;
            foreach (var parameter in parameters)
            {
                if (parameter.Type != BridelorCreatorParameterType.Output)
                {
                    ProcessSetValue processSetValue = new ProcessSetValue();
                    processSetValue.VarControlName = parameter.Name;
					if (parameter.Variable == null)
					{
						// At most one ADS controller is created per call, and only when a static
						// ADS controller exists and no OPC controller is set. It copies the static
						// controller's address, port and cycle time.
						if (ads == null && AdsController != null && OpcController == null)
						{
							// An empty address selects the constructor that takes only port and
							// cycle time.
							if (string.IsNullOrEmpty(AdsController.DeviceAdress))
							{
								ads = new AdsController(AdsController.DevicePort, AdsController.globalCycleTime);
							}
							else
							{
								ads = new AdsController(AdsController.DeviceAdress, AdsController.DevicePort, AdsController.globalCycleTime);
							}
							// Connected at once, so the variables created on it below can be read.
							ads.Connect();
						}
						// ads may still be null here, for example when an OPC controller is set.
						BridelorParameterHelper.CreateParameterVariable(parameter, ads, OpcController);
					}
                    // Values not yet read are fetched synchronously, so the entry holds a current
                    // value.
                    if (parameter.Variable.Value == null)
                        parameter.Variable.GetValueSync();
                    processSetValue.Variable = parameter.Variable;
                    // Group precedence is the parent sequence, then the hardware zone, then the
                    // fixed text Plant.
                    if (parameter.ParentSequence != null)
                        processSetValue.VarControlGroup = parameter.ParentSequence.ToString();
                    else if (parameter.ParentHwZone != null)
                        processSetValue.VarControlGroup = parameter.ParentHwZone.ToString();
                    else if (parameter.ParentPlant != null)
                        processSetValue.VarControlGroup = "Plant";
                    if (string.IsNullOrEmpty(processSetValue.VarControlGroup))
                    {
                        // Fallback lookup by fully qualified variable name in the first plant of
                        // the loaded project. It needs a loaded project with at least one plant,
                        // and SingleOrDefault throws if two parameters share the name.
                        var param = BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].AllParameter.SingleOrDefault(p => p.VariableNameFullyQualified == processSetValue.Variable.Name);
                        if (param != null)
                            processSetValue.VarControlGroup = param.FullName;
                    }
                    values.Add(processSetValue);
                }
            }
            if (ads != null)
            {
                ads.Connect();
            }
            return values;
        }

        /// <summary>
        /// Reads the static VarUsed list. It keeps only controls that are not flagged on the
        /// control itself and whose variable currently has a value.
        /// </summary>
        private static List<ProcessSetValue> CreateProcessSetValueList(List<IProcessSetValueControl> varUsed)
        {
            List<ProcessSetValue> processSetValues = new List<ProcessSetValue>();
            if (VarUsed != null)
            {
                foreach (var varControl in VarUsed)
                {
                    if (varControl.IgnoreInProcessSetValuesServer == false)
                    {
                        ProcessSetValue processSetValue = new ProcessSetValue();
                        processSetValue.VarControlName = varControl.Name;
                        if (varControl.Variable.Value != null)
                        {
                            processSetValue.Variable = (ItemVariable)varControl.Variable;
                            // The parent control's text names the group. Without a parent, or with
                            // empty text, the plant parameter lookup below supplies it.
                            if (varControl.Parent != null)
                                processSetValue.VarControlGroup = varControl.Parent.Text;
                            if (string.IsNullOrEmpty(processSetValue.VarControlGroup))
                            {
                                var param = BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].AllParameter.SingleOrDefault(p => p.VariableNameFullyQualified == processSetValue.Variable.Name);
                                if (param != null)
                                    processSetValue.VarControlGroup = param.FullName;
                            }
                            processSetValues.Add(processSetValue);
                        }
                    }
                }
            }
            return processSetValues;
        }
    }
}
