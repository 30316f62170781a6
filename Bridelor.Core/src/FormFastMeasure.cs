/*
 * Records fast-sampled controller variables through an FbRecordController, plots them on a chart
 * and writes each finished recording to a CSV, DAT or XML file. The user picks the variables and
 * optional boolean start and stop triggers; these choices, together with the output folder, file
 * name, format and trigger flags, live in a PageSettings object that is saved as JSON to a
 * per-view file whenever it raises PropertyChanged. A recording runs StartRecord, and a stop from
 * the button, the stop trigger or the 300 s timer then runs StopRecord, UpdateDataSet to fetch the
 * samples, SaveRecord and DisplayRecord, which thins each series for plotting. Each failed call on
 * fbController goes to ConnectionLost, which shows a warning and really closes the form; an
 * ordinary close only hides it.
 */
using Newtonsoft.Json;
using Bridelor.Core.Controller;
using Bridelor.Core.Controls;
using Bridelor.Core.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;

namespace Bridelor.Core
{
    /// <summary>
    /// One FbRecordController serves the form for its whole life. recordItems, the chart series and
    /// the ChartVariableCtrl controls in m_panelVariables are kept in step, one of each per
    /// recorded variable, and the series and the control reach their shared MeasureItem through
    /// their Tag.
    /// </summary>
    public class FormFastMeasure : Form
    {
        /// <summary>
        /// controller and fbRecordAddress are passed unchanged to the FbRecordController; uniqName
        /// becomes the title that names this view's settings file.
        /// </summary>
        public FormFastMeasure(AdsController controller, string uniqName, string fbRecordAddress)
        {
            // Creates the controls and wires their events, including
            // CbFormatSelect_SelectedIndexChanged, which LoadSettings triggers further down.
            InitializeComponent();
            // Removes the designer's placeholder series and sets fonts, grids and axis formats
            // before AddItem adds any variable series.
            InitChart();
            // Must exist before LoadSettings, whose InitRecords and AddItem talk to the
            // controller.
            fbController = new FbRecordController(controller, fbRecordAddress);
            // title has to be set before LoadSettings, because FileNameScopeSettings builds the
            // settings file name from it.
            this.title = uniqName;
            // The timer is started only by a successful StartRecord and stopped by a successful
            // StopRecord.
            timerForceStop.Interval = maxRecordTime; // 300s = 5min
            timerForceStop.Tick += TimerForceStop_Tick;
            // Reads this view's JSON file, or builds defaults when there is none, then
            // re-registers the stored variables with the controller through InitRecords.
            LoadSettings(PathScopeSettings + FileNameScopeSettings);
            // Needs setting, so it follows LoadSettings; edits in the name field reach
            // setting.OutputName through DummyNameVar_ValueChanged.
            m_viName.Variable = new ItemIntern("NameDummy", string.Empty, false) { Value = setting.OutputName };
            m_viName.Variable.ValueChanged += DummyNameVar_ValueChanged;
            // Settings are saved into PathScopeSettings on every change, so this folder has to
            // exist before the first change is written.
            if (!System.IO.Directory.Exists(DefaultPathScopeSnapShots))
            {
                System.IO.Directory.CreateDirectory(DefaultPathScopeSnapShots);
            }
            if (!System.IO.Directory.Exists(PathScopeSettings))
            {
                System.IO.Directory.CreateDirectory(PathScopeSettings);
            }
            // Stop stays disabled until a successful StartRecord enables it and disables Start.
            m_btStopRec.Enabled = false;
        }


        /// <summary>
        /// Both folders sit next to the entry assembly.
        /// </summary>
        internal static string PathScopeSettings = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\ScopeViews\\";
        internal static string DefaultPathScopeSnapShots = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\ScopeSnapShots\\";
        /// <summary>
        /// One settings file per view: title X gives X_scopeSet.svs.
        /// </summary>
        private string FileNameScopeSettings => title + $"_scopeSet.svs";
        /// <summary>
        /// Set once in the constructor from uniqName and only read through FileNameScopeSettings.
        /// </summary>
        private readonly string title;
        /// <summary>
        /// Recording limit in milliseconds, enforced by timerForceStop; the stop message divides by
        /// 1000 to show 300 s.
        /// </summary>
        private const int maxRecordTime = 300000;
        /// <summary>
        /// Quoted underscores are literals, so the stamp holds only digits and underscores and no
        /// ':' that a file name cannot contain.
        /// </summary>
        private const string snapTimeFormat = "yyyy'_'MM'_'dd'_'HH'_'mm'_'ss";
        /// <summary>
        /// Replaced as a whole by each LoadSettings call; the event handlers read it without null
        /// checks, relying on the constructor having loaded it.
        /// </summary>
        private PageSettings setting;
        /// <summary>
        /// Holds the variables registered with the controller, in the order they were added;
        /// UpdateDataSet pairs the controller's result arrays with this list by index, so the two
        /// orders have to agree.
        /// </summary>
        private readonly List<MeasureItem> recordItems = new List<MeasureItem>();
        /// <summary>
        /// Only GetNextColor uses it, once the fixed palette is exhausted.
        /// </summary>
        private readonly Random rng = new Random();
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so TimerForceStop_Tick can update
        /// controls and show dialogs directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer timerForceStop = new System.Windows.Forms.Timer();
        /// <summary>
        /// Stays false until ConnectionLost; while it is false, OnClosing cancels every close and
        /// hides the form instead.
        /// </summary>
        private bool forceClose = false;
        /// <summary>
        /// Created in the constructor and used for every start, stop, add, remove, clear and fetch
        /// of measurements.
        /// </summary>
        private readonly FbRecordController fbController;
        /// <summary>
        /// The live items whose ValueChanged is currently subscribed; they are kept so the handler
        /// can be detached when a trigger is replaced, deleted or reloaded.
        /// </summary>
        private ItemAds triggerStart;
        private ItemAds triggerStop;


        #region SETTINGS MANAGMENT

        /// <summary>
        /// Attached at the end of LoadSettings to the current setting object. It refreshes
        /// whichever label or combo shows the changed property and then saves the settings file.
        /// </summary>
        private void Setting_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PageSettings.Directory))
            {
                UpdateDirectoryPath();
            }
            else if (e.PropertyName == nameof(PageSettings.TriggerStartInfo))
            {
                // A cleared trigger passes an empty name, which blanks the label.
                FitVariableLabel(setting.TriggerStartInfo != null ? setting.TriggerStartInfo.Name : string.Empty, m_lblTriggerStart, m_panelTriggerStart);
            }
            else if (e.PropertyName == nameof(PageSettings.TriggerStopInfo))
            {
                FitVariableLabel(setting.TriggerStopInfo != null ? setting.TriggerStopInfo.Name : string.Empty, m_lblTriggerStop, m_panelTriggerStop);
            }
            else if (e.PropertyName == nameof(PageSettings.FileType))
            {
                // Assigning the item the combo already shows leaves its index unchanged, so no
                // second SelectedIndexChanged runs and the round trip between the combo and
                // FileType ends here.
                m_cbFormatSelect.SelectedItem = ("." + setting.FileType.ToString());
            }
            // Every property change, including variables added to or removed from Items, rewrites
            // the per-view settings file at once.
            SaveSettings(PathScopeSettings + FileNameScopeSettings);
        }

        /// <summary>
        /// File.Create truncates an existing file, so each save replaces the whole previous
        /// content; the using blocks flush and close the writer before the next save can open the
        /// file again.
        /// </summary>
        private void SaveSettings(string filePath)
        {
            var jSerializer = new JsonSerializer();
            using (var sw = new System.IO.StreamWriter(System.IO.File.Create(filePath)))
            using (JsonWriter writer = new JsonTextWriter(sw))
            {
                jSerializer.Serialize(writer, setting);
            }
        }

        /// <summary>
        /// Replaces setting entirely: it clears the chart, reads or defaults the settings, shows
        /// the directory and format, rebuilds the variable list, re-resolves both triggers and
        /// finally subscribes to changes. It runs from the constructor and from BtLoad_Click.
        /// </summary>
        private void LoadSettings(string filePath)
        {
            // Cleared up front so the chart starts empty even when InitRecords fails its
            // controller clear and returns early.
            m_chartMain.Series.Clear();
            if (!System.IO.File.Exists(filePath))
            {
                // Defaults write to the settings folder as CSV with no variables; the trigger
                // flags keep their PageSettings initialisers, so both start enabled.
                setting = new PageSettings() { Directory = PathScopeSettings, FileType = FileType.csv, Items = new ObservableCollection<ItemInfo>(), };
            }
            else
            {
                // Malformed JSON throws here, so neither the constructor nor BtLoad_Click gets
                // past this call.
                setting = JsonConvert.DeserializeObject<PageSettings>(System.IO.File.ReadAllText(filePath));
            }
            // A file that deserializes to null is deleted and replaced by defaults.
            if (setting == null)
            {
                System.IO.File.Delete(filePath);
                setting = new PageSettings() { Directory = PathScopeSettings, FileType = FileType.csv, Items = new ObservableCollection<ItemInfo>(), };
            }
            // OutputName goes into record file names, so it must not stay null.
            if (setting.OutputName == null)
            {
                setting.OutputName = string.Empty;
            }
            // Shows the loaded output directory right away; later changes reach the label through
            // Setting_PropertyChanged.
            UpdateDirectoryPath();
            // Selecting the item raises CbFormatSelect_SelectedIndexChanged, which writes FileType
            // back; no PropertyChanged handler is attached yet at this point.
            m_cbFormatSelect.SelectedItem = ("." + setting.FileType);
            // Uses the new setting.Items; entries that resolve but fail AddItem are removed from
            // setting.Items here, before the save handler is attached.
            InitRecords();
            // Triggers of settings loaded before are let go, so only the new ones fire.
            if (triggerStart != null)
                triggerStart.ValueChanged -= TriggerStart_ValueChanged;
            if (triggerStop != null)
                triggerStop.ValueChanged -= TriggerStop_ValueChanged;
            triggerStart = null;
            triggerStop = null;
            // Reused for the start and then the stop trigger lookup.
            ItemAds item;
            if (setting.TriggerStartInfo is not null)
            {
                // A stored trigger that no longer resolves to an item is cleared.
                item = GetItemFromInfo(setting.TriggerStartInfo);
                if (item is not null)
                {
                    // A short-lived ADS client is opened only to check that the stored target
                    // answers; if reading its state fails, the trigger is dropped from the
                    // settings. The trigger itself listens through the found item, not through
                    // this client.
                    using (var c1 = new TwinCAT.Ads.AdsClient())
                    {
                        // The address stored with the trigger selects which target this temporary
                        // client connects to.
                        c1.Connect(setting.TriggerStartInfo.AmsAddress);
                        if (c1.TryReadState(out TwinCAT.Ads.StateInfo state) is TwinCAT.Ads.AdsErrorCode.NoError)
                        {
                            triggerStart = item;
                            triggerStart.ValueChanged += TriggerStart_ValueChanged;
                        }
                        else
                        {
                            setting.TriggerStartInfo = null;
                        }
                    }
                }
                else
                {
                    setting.TriggerStartInfo = null;
                }
            }

            if (setting.TriggerStopInfo is not null)
            {
                // The stop trigger goes through the same resolution and state check as the start
                // trigger, with its own temporary client.
                item = GetItemFromInfo(setting.TriggerStopInfo);
                if (item is not null)
                {
                    using (var c2 = new TwinCAT.Ads.AdsClient())
                    {
                        c2.Connect(setting.TriggerStopInfo.AmsAddress);
                        if (c2.TryReadState(out TwinCAT.Ads.StateInfo state) is TwinCAT.Ads.AdsErrorCode.NoError)
                        {
                            triggerStop = item;
                            triggerStop.ValueChanged += TriggerStop_ValueChanged;
                        }
                        else
                        {
                            setting.TriggerStopInfo = null;
                        }
                    }
                }
                else
                {
                    setting.TriggerStopInfo = null;
                }
            }
            // Setting Checked raises CbTriggerStart_CheckedChanged only when the value actually
            // changes; that handler writes the same value back into setting, which saves nothing
            // yet because the save handler is attached below.
            m_cbTriggerStart.Checked = setting.TriggerStartEnabled;
            m_cbTriggerStop.Checked = setting.TriggerStopEnabled;
            // Fits the start and stop trigger names into their labels after any triggers cleared
            // above.
            UpdateTriggerLabels();
            // The handler is attached last, so the repairs above (defaults, cleared triggers,
            // combo selection) do not cause a save; they reach the file only with the next change
            // or an explicit SaveSettings.
            setting.PropertyChanged += Setting_PropertyChanged;
        }

        #endregion

        #region RECORD MANAGMENT

        /// <summary>
        /// Writes a header row and then one row per sample index up to the longest Data array,
        /// formatting timestamps and values with the given culture. With variables A (3 samples)
        /// and B (2 samples) and ';', the header is "Timestamp [ms];A;B;" and the third row is
        /// "ts;a2;", where B's cell is empty.
        /// </summary>
        private static void WriteTextFile(System.IO.StreamWriter writer, List<MeasureItem> recordItems, char delimiter, System.Globalization.CultureInfo culture)
        {
            // Nothing is written, leaving the created file empty, when there are no variables or
            // no samples at all.
            if (!recordItems.Any() || recordItems.Select(x => x.Data).Sum(x => x.Length) == 0)
            {
                return;
            }
            // The row count follows the longest variable, so no sample of any variable is dropped.
            int sampleCount = recordItems.Max(x => x.Data.Length);
            // The header line ends with a delimiter after the last name, while data rows do not.
            writer.Write($"Timestamp [ms]{delimiter}");
            for (int i = 0; i < recordItems.Count; i++)
            {
                writer.Write($"{recordItems[i].Variable.Name}{delimiter}");
            }
            writer.Write(Environment.NewLine);
            for (int i = 0; i < sampleCount; i++)
            {
                // Timestamps are read from the first variable that still has a sample at this row.
                writer.Write($"{recordItems.First(x => i < x.Data.Length).Data[i].TimeStamp.ToString(culture)}{delimiter}");
                for (int j = 0; j < recordItems.Count; j++)
                {
                    // Shorter columns get empty cells once their samples run out; the last column
                    // takes no trailing delimiter.
                    writer.Write((i < recordItems[j].Data.Length ? recordItems[j].Data[i].Value.ToString(culture) : string.Empty) + (j == recordItems.Count - 1 ? string.Empty : delimiter.ToString()));
                }
                writer.Write(Environment.NewLine);
            }
        }

        /// <summary>
        /// Builds a free file name in setting.Directory and writes every sample in the chosen
        /// format. It reads recordItems as UpdateDataSet left them, so callers run UpdateDataSet
        /// first.
        /// </summary>
        private void SaveRecord()
        {
            // Nothing is saved when no variable has a sample.
            if (!recordItems.Any(x => x.Data.Any()))
            {
                return;
            }
            // The name is Directory, OutputName and the timestamp with a trailing dot; the
            // extension is appended after the loop, and the suffix logic below searches for that
            // dot.
            string filePath = setting.Directory + "\\" + setting.OutputName + "_" + DateTime.Now.ToString(snapTimeFormat) + ".";
            // The counter starts at 1 and only grows while names keep clashing.
            int i = 1;
            // On a name clash a counter goes in before the extension: name.csv, then name(1).csv,
            // then name(2).csv, until a free name is found.
            while (System.IO.File.Exists(filePath + setting.FileType))
            {
                if (!filePath.EndsWith($"({i})."))
                {
                    // LastIndexOf('.') finds the trailing dot, so only that dot is cut off; dots
                    // elsewhere in the directory or output name stay untouched.
                    filePath = $"{filePath.Substring(0, filePath.LastIndexOf('.'))}({i}).";
                }
                else
                {
                    // The "(i)." suffix is cut off and ++i writes the next number, so a third
                    // clash turns name(1). into name(2).
                    filePath = $"{filePath.Substring(0, filePath.LastIndexOf($"({i})."))}({++i}).";
                }
            }
            // The enum member name is the extension, so FileType.dat appends "dat" after the dot.
            filePath += setting.FileType;
            // CreateText creates the file under the name just found to be free.
            using (System.IO.StreamWriter writer = System.IO.File.CreateText(filePath))
            {
                switch (setting.FileType)
                {
                    case FileType.csv:
                        // With the de-DE culture numbers use a decimal comma, which is why CSV
                        // fields are separated by ';' rather than ','.
                        WriteTextFile(writer, recordItems, ';', System.Globalization.CultureInfo.CreateSpecificCulture("de-DE"));
                        break;
                    case FileType.dat:
                        // The '#' and the header row written next share the first line, so the
                        // column names follow it directly.
                        writer.Write('#');
                        // DAT uses en-US decimal points and tab separators; the '#' goes in front
                        // of the header row written by WriteTextFile.
                        WriteTextFile(writer, recordItems, '\t', System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        break;
                    case FileType.xml:
                        // XmlSerializer only handles public types, which is why RecordFile and
                        // RecordColumn are public while the other nested types are private.
                        XmlSerializer serializer = new(typeof(RecordFile));
                        RecordFile export = new()
                        {
                            TimeColumn = new RecordColumn<double>("Timestamp [us]", new List<double>(recordItems[0].Data.Select(x => (double)x.TimeStamp))),
                            ValueColumns = (recordItems.Select(x => new RecordColumn<double>(x.Variable.Name, new List<double>(x.Data.Select(y => (double)y.Value))))).ToList()
                        };
                        serializer.Serialize(writer, export);
                        break;
                    default:
                        // Unreachable for the three FileType members; any other value throws after
                        // the empty file has been created.
                        throw new ArgumentOutOfRangeException(nameof(setting.FileType));
                }
                writer.Close();
            }
        }

        private void UpdateDataSet()
        {
            // Each variable's value is cast to ulong and passed to the controller; the returned
            // arrays are matched to recordItems by position, so their order has to follow the
            // order passed in.
            if (fbController.TryGetMeasures(recordItems.Select(x => (ulong)x.Variable.Value), out List<MeasurePoint[]> measuresLst))
            {
                // Only as many items as the controller returned arrays for are updated; items past
                // the end of measuresLst keep their previous Data.
                for (int i = 0; i < measuresLst.Count; i++)
                {
                    recordItems[i].Data = measuresLst[i];
                }
            }
            else
            {
                // A failed fetch leaves every Data array as it was before ConnectionLost closes
                // the form.
                ConnectionLost();
            }
        }

        /// <summary>
        /// Redraws every chart series from its MeasureItem's Data and then fits the X axis; series
        /// without a MeasureItem tag are just emptied.
        /// </summary>
        private void DisplayRecord()
        {
            foreach (System.Windows.Forms.DataVisualization.Charting.Series chartSerie in m_chartMain.Series)
            {
                chartSerie.Points.Clear();
                if (chartSerie.Tag is MeasureItem measureItem)
                {
                    // Only the plot is reduced to about 1000 points; Data keeps every sample for
                    // saving.
                    var scopeData = DownScale(measureItem.Data, 1000);
                    foreach (var m in scopeData)
                    {
                        // X is the sample timestamp and Y the value cast to double, matching the
                        // number formats set in InitChart.
                        chartSerie.Points.AddXY(m.TimeStamp, (double)m.Value);
                    }
                }
            }
            // With no series, or an empty first series, the X axis keeps its previous range and
            // intervals.
            if (m_chartMain.Series.Any() && m_chartMain.Series[0].Points.Any())
            {
                m_chartMain.ChartAreas[0].AxisX.Minimum = m_chartMain.Series[0].Points.First().XValue;
                m_chartMain.ChartAreas[0].AxisX.Maximum = m_chartMain.Series[0].Points.Last().XValue;
                double xDiff = m_chartMain.Series[0].Points.Last().XValue - m_chartMain.Series[0].Points.First().XValue;
                // Major grid and labels every tenth of the span, minor grid every twentieth: a
                // span from 0 to 5000 gives 500 and 250. The range comes from the first series
                // only.
                m_chartMain.ChartAreas[0].AxisX.MajorGrid.Interval = xDiff / 10;
                m_chartMain.ChartAreas[0].AxisX.LabelStyle.Interval = xDiff / 10;
                m_chartMain.ChartAreas[0].AxisX.MajorTickMark.Interval = xDiff / 10;
                m_chartMain.ChartAreas[0].AxisX.MinorGrid.Interval = xDiff / 20;
                // Redraws the chart at once with the new points and intervals.
                m_chartMain.Update();
            }
        }

        /// <summary>
        /// Only when TryStart succeeds does the form change state; a failure goes straight to
        /// ConnectionLost, leaving the previous samples in place.
        /// </summary>
        private void StartRecord()
        {
            if (fbController.TryStart())
            {
                foreach (MeasureItem recordVar in recordItems)
                {
                    // Samples of the previous run are dropped so they are not shown or saved with
                    // the new one.
                    recordVar.Data = Array.Empty<MeasurePoint>();
                }
                // Variables cannot be added, reset or removed while recording; StopRecord
                // re-enables these buttons.
                m_btStartRec.Enabled = false;
                m_btAddVar.Enabled = false;
                m_btResetVars.Enabled = false;
                m_btStopRec.Enabled = true;
                // CheckBox also derives from ButtonBase, so any check box placed directly in a
                // variable control is disabled along with its buttons.
                foreach (var chartVariableCtrl in m_panelVariables.Controls.OfType<ChartVariableCtrl>())
                {
                    foreach (ButtonBase button in chartVariableCtrl.Controls.OfType<ButtonBase>())
                    {
                        button.Enabled = false;
                    }
                }
                // The 300 s limit counts from this call; StopRecord stops the timer again.
                timerForceStop.Start();
            }
            else
            {
                ConnectionLost();
            }
        }

        /// <summary>
        /// Mirrors StartRecord: on success it restores the buttons and stops the timer. It does not
        /// fetch samples, which is UpdateDataSet's job, so each stop path calls both.
        /// </summary>
        private void StopRecord()
        {
            if (fbController.TryStop())
            {
                m_btStartRec.Enabled = true;
                m_btAddVar.Enabled = true;
                m_btStopRec.Enabled = false;
                m_btResetVars.Enabled = true;
                // Re-enables exactly the controls StartRecord disabled inside each variable
                // control.
                foreach (var chartVariableCtrl in m_panelVariables.Controls.OfType<ChartVariableCtrl>())
                {
                    foreach (var button in chartVariableCtrl.Controls.OfType<ButtonBase>())
                    {
                        button.Enabled = true;
                    }
                }
                timerForceStop.Stop();
            }
            else
            {
                ConnectionLost();
            }
        }

        /// <summary>
        /// Rebuilds recordItems, the variable panel and the chart series from setting.Items after
        /// clearing the controller's list, keeping controller and form in step.
        /// </summary>
        private void InitRecords()
        {
            // The controller's list is cleared first so it matches the list rebuilt from the
            // settings.
            if (fbController.TryClear())
            {
                recordItems.Clear();
                m_panelVariables.Controls.Clear();
                m_chartMain.Series.Clear();
                // Entries are collected and removed after the loop because the collection cannot
                // change while foreach walks it.
                List<ItemInfo> missingItem = new();
                foreach (ItemInfo info in setting.Items)
                {
                    // Returns null for names without the "_scope" suffix or for variables that no
                    // connected controller offers.
                    ItemAds var = GetItemFromInfo(info);
                    // Only entries that resolve to an item but fail AddItem (duplicate name or
                    // rejected by the controller) are dropped; entries that resolve to nothing
                    // stay in the settings.
                    if (var is not null && !AddItem(var))
                    {
                        missingItem.Add(info);
                    }
                }
                // setting.Items is only changed here, after the foreach over it has finished.
                foreach (var item in missingItem)
                {
                    setting.Items.Remove(item);
                }
            }
            else
            {
                ConnectionLost();
            }
        }

        /// <summary>
        /// Shows the variable picker and returns the chosen item only when its controller has an
        /// AMS address; otherwise it returns null, after an error box if an item was picked but had
        /// no address.
        /// </summary>
        private ItemAds SelectTrigger()
        {
            // Only boolean variables can be chosen as triggers; none are excluded.
            using (FormSelectAdsVariable form = new FormSelectAdsVariable(new List<ItemAds>(), (x) => x.adsType == typeof(bool)))
            {
                // TopMost keeps the picker above other windows while ShowDialog blocks this form.
                form.TopMost = true;
                form.ShowDialog();
                if (form.SelectedAdsItem != null)
                {
                    if (form.SelectedAdsItem.Controller.AmsAddress is not null)
                    {
                        return form.SelectedAdsItem;
                    }
                    else
                    {
                        _ = MessageBox.Show($"No valid AMS adress.{Environment.NewLine}This can happen when there is no communication with the PLC.{Environment.NewLine}Check PLC connection or try to restart the HMI", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Registers the variable with the controller first, then creates the MeasureItem, list
        /// control and chart series that share it. It returns false on a duplicate name or a failed
        /// controller call, and the failed call also closes the form.
        /// </summary>
        private bool AddItem(ItemAds item)
        {
            // Names must be unique: the chart series is named after the variable and
            // Control_CheckedChanged finds it by that name.
            if (recordItems.Where(x => x.Variable.Name == item.Name).Any())
            {
                return false;
            }
            else if (fbController.TryAdd((ulong)item.Value))
            {
                // Data starts empty, so the new variable shows no points until the next recording
                // is fetched.
                MeasureItem measureItem = new(item);
                // add new measure celle
                recordItems.Add(measureItem);
                // create varCntrl
                Color color = GetNextColor();
                // The Tag links the control to its MeasureItem, which
                // ChartVariableCtrl_DeleteClick reads back.
                ChartVariableCtrl varCntrl = new ChartVariableCtrl(item.Name, color) { Tag = measureItem, Dock = DockStyle.Top };
                varCntrl.CheckedChanged += Control_CheckedChanged;
                varCntrl.DeleteClick += ChartVariableCtrl_DeleteClick;
                // create chart series
                Series series = new Series(item.Name)
                {
                    Tag = measureItem,
                    Color = color,
                    ChartType = SeriesChartType.FastLine
                };
                // The series is added to the chart's only chart area, which InitChart configured.
                m_chartMain.Series.Add(series);
                m_panelVariables.Controls.Add(varCntrl);
                // With Dock Top the control at the front of the z-order docks last, so bringing
                // each new control forward lists the variables top to bottom in the order they
                // were added.
                varCntrl.BringToFront();
                return true;
            }
            else
            {
                ConnectionLost();
                // Returning false here lets InitRecords drop the entry, though the form is already
                // closing.
                return false;
            }
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// An empty variable list is refused with a message before the controller is asked to
        /// start.
        /// </summary>
        private void BtStartRec_Click(object sender, EventArgs e)
        {
            if (recordItems.Any())
            {
                StartRecord();
            }
            else
            {
                _ = MessageBox.Show("Nothing to record...", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes the current settings as JSON to a file the user picks, in the same format as
        /// SaveSettings, so BtLoad_Click can read it back; this view's own settings file is not
        /// touched.
        /// </summary>
        private void BtSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveDialog = new())
            {
                saveDialog.DefaultExt = "svs";
                saveDialog.Filter = "Scope config files (*.svs)|*.svs";
                // Only a suggested name; the user may type any other.
                saveDialog.FileName = "ScopeConfig.svs";
                saveDialog.AddExtension = true;
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    var jSerializer = new JsonSerializer();
                    using (var sw = new System.IO.StreamWriter(System.IO.File.Create(saveDialog.FileName)))
                    using (JsonWriter writer = new JsonTextWriter(sw))
                    {
                        jSerializer.Serialize(writer, setting);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the whole view with the chosen file through LoadSettings, which also
        /// re-registers that file's variables with the controller.
        /// </summary>
        private void BtLoad_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openDialog = new())
            {
                openDialog.Filter = "Scope config files (*.svs)|*.svs";
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    LoadSettings(openDialog.FileName);
                    // The loaded settings are written to this view's own file because LoadSettings
                    // itself saves nothing until the next change.
                    SaveSettings(PathScopeSettings + FileNameScopeSettings);
                }
            }
        }

        private void BtAddVar_Click(object sender, EventArgs e)
        {
            // Only variables whose name ends in "_scope" are offered, and those already recorded
            // are excluded.
            using (FormSelectAdsVariable form = new FormSelectAdsVariable(recordItems.Select(x => x.Variable), (var) => var.Name.EndsWith("_scope")))
            {
                form.TopMost = true;
                form.ShowDialog();
                if (form.SelectedAdsItem != null)
                {
                    if (form.SelectedAdsItem.Controller.AmsAddress is not null)
                    {
                        if (AddItem(form.SelectedAdsItem))
                        {
                            // Only variables that AddItem accepted reach the settings; the Add
                            // raises PropertyChanged for Items, which saves the file.
                            setting.Items.Add(new ItemInfo() { Name = form.SelectedAdsItem.Name, AmsAddress = form.SelectedAdsItem.Controller.AmsAddress.Clone() });
                        }
                    }
                    else
                    {
                        // Nothing is added when the chosen item's controller has no AMS address.
                        _ = MessageBox.Show($"No valid AMS adress.{Environment.NewLine}This can happen when there is no communication with the PLC.{Environment.NewLine}Check PLC connection or try to restart the HMI", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the series named after the variable, then rescales the axes to the series
        /// now visible.
        /// </summary>
        private void Control_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is ChartVariableCtrl varCntrl)
            {
                // The lookup by name relies on AddItem rejecting duplicate names.
                m_chartMain.Series[varCntrl.VariableName].Enabled = varCntrl.Checked;
            }
            m_chartMain.ChartAreas[0].RecalculateAxesScale();
        }

        /// <summary>
        /// Removes one variable from the controller, recordItems, settings, chart and panel, in
        /// that order, and saves.
        /// </summary>
        private void ChartVariableCtrl_DeleteClick(object sender, EventArgs e)
        {
            if (sender is ChartVariableCtrl varCntrl)
            {
                if (varCntrl.Tag is MeasureItem item)
                {
                    // The controller is updated first; if that fails nothing is removed locally
                    // and the form closes.
                    if (!fbController.TryRemove((ulong)item.Variable.Value))
                    {
                        ConnectionLost();
                        return;

                    }
                    recordItems.Remove(item);
                    // When a settings entry with this name exists, its removal already saves
                    // through PropertyChanged, so the explicit SaveSettings below writes the file
                    // a second time.
                    _ = setting.Items.Remove(setting.Items.FirstOrDefault(x => x.Name == item.Variable.Name));
                    // The series is found by its MeasureItem tag rather than by name.
                    _ = m_chartMain.Series.Remove(m_chartMain.Series.FirstOrDefault(x => x.Tag == item));
                    m_panelVariables.Controls.Remove(varCntrl);
                    // The control is disposed once removed, since the panel no longer holds it.
                    varCntrl.Dispose();
                    SaveSettings(PathScopeSettings + FileNameScopeSettings);
                }
            }
        }

        /// <summary>
        /// Maps the chosen combo text to FileType; each choice reaches the settings file through
        /// the FileType setter and Setting_PropertyChanged.
        /// </summary>
        private void CbFormatSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (m_cbFormatSelect.SelectedItem.ToString())
            {
                case ".csv":
                    setting.FileType = FileType.csv;
                    break;
                case ".xml":
                    setting.FileType = FileType.xml;
                    break;
                case ".dat":
                    setting.FileType = FileType.dat;
                    break;
                default:
                    // Any combo item other than the three extensions throws.
                    throw new ArgumentOutOfRangeException(nameof(sender));
            }
        }

        /// <summary>
        /// Starts the folder dialog at the current directory; a cancelled dialog changes nothing.
        /// </summary>
        private void BtDirectory_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDialog = new())
            {
                folderDialog.SelectedPath = setting.Directory;
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    // A backslash is appended, as PathScopeSettings also ends with one.
                    setting.Directory = folderDialog.SelectedPath + "\\";
                }
            }
        }

        /// <summary>
        /// Clears the controller's list first and stops on failure, so the form never drops
        /// variables the controller still holds; then it empties the chart, settings, record list
        /// and panel and saves.
        /// </summary>
        private void BtResetVars_Click(object sender, EventArgs e)
        {
            if (!fbController.TryClear())
            {
                ConnectionLost();
                return;
            }
            m_chartMain.Series.Clear();
            // Clearing setting.Items already raises PropertyChanged and saves once before the
            // explicit save at the end.
            setting.Items.Clear();
            // Removing from the end leaves the indices still to be visited unchanged.
            for (int i = recordItems.Count - 1; i >= 0; i--)
            {
                recordItems.RemoveAt(i);
            }
            foreach (Control control in m_panelVariables.Controls.OfType<Control>())
            {
                control.Dispose();
            }
            m_panelVariables.Controls.Clear();
            SaveSettings(PathScopeSettings + FileNameScopeSettings);
        }

        /// <summary>
        /// Goes through OnClosing, so unless forceClose is set the form is only hidden.
        /// </summary>
        private void BtClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Closing only hides the form, so recording state and settings survive; only
            // ConnectionLost sets forceClose to let it really close.
            if (e != null && !forceClose)
            {
                e.Cancel = true;
            }
            if (!forceClose)
            {
                Hide();
            }
        }

        /// <summary>
        /// Runs from the stop button, which is enabled only while a recording runs.
        /// </summary>
        private void BtStopRec_Click(object sender, EventArgs e)
        {
            // Order matters: stopping first ends the recording, the fetched data is saved at full
            // resolution, and only the display is downscaled.
            StopRecord();
            UpdateDataSet();
            SaveRecord();
            DisplayRecord();
        }

        /// <summary>
        /// Refits the directory label to the new width; the trigger labels are refitted only when
        /// the splitter moves.
        /// </summary>
        private void FormScopeWithSnapShot_Resize(object sender, EventArgs e)
        {
            UpdateDirectoryPath();
        }

        /// <summary>
        /// The old trigger is detached only once a new one is chosen, so cancelling the picker
        /// keeps the current trigger. Setting TriggerStartInfo saves the settings and refreshes the
        /// label.
        /// </summary>
        private void BtnSelectTriggerStart_Click(object sender, EventArgs e)
        {
            ItemAds selectedItem = SelectTrigger();
            if (selectedItem != null)
            {
                if (triggerStart != null)
                {
                    triggerStart.ValueChanged -= TriggerStart_ValueChanged;
                }
                // The stored AmsAddress is the controller's object itself, whereas BtAddVar_Click
                // stores the result of its Clone.
                setting.TriggerStartInfo = new ItemInfo() { Name = selectedItem.Name, AmsAddress = selectedItem.Controller.AmsAddress };
                selectedItem.ValueChanged += TriggerStart_ValueChanged;
                triggerStart = selectedItem;
            }
        }

        /// <summary>
        /// Same steps as for the start trigger, applied to the stop trigger and its handler.
        /// </summary>
        private void BtnSelectTriggerStop_Click(object sender, EventArgs e)
        {
            ItemAds selectedItem = SelectTrigger();
            if (selectedItem != null)
            {
                if (triggerStop != null)
                {
                    triggerStop.ValueChanged -= TriggerStop_ValueChanged;
                }
                setting.TriggerStopInfo = new ItemInfo() { Name = selectedItem.Name, AmsAddress = selectedItem.Controller.AmsAddress };
                selectedItem.ValueChanged += TriggerStop_ValueChanged;
                triggerStop = selectedItem;
            }
        }

        /// <summary>
        /// The labels are refitted because moving the splitter changes the width of their panels.
        /// </summary>
        private void SplitterVariables_SplitterMoved(object sender, SplitterEventArgs e)
        {
            UpdateTriggerLabels();
        }

        /// <summary>
        /// Writes the flag, which saves the settings; the trigger subscription stays as it is and
        /// TriggerStart_ValueChanged checks the flag on each change.
        /// </summary>
        private void CbTriggerStart_CheckedChanged(object sender, EventArgs e)
        {
            setting.TriggerStartEnabled = (sender as CheckBox).Checked;
        }

        /// <summary>
        /// Same as the start flag: saves the setting and leaves the subscription alone.
        /// </summary>
        private void CbTriggerStop_CheckedChanged(object sender, EventArgs e)
        {
            setting.TriggerStopEnabled = (sender as CheckBox).Checked;
        }

        /// <summary>
        /// Detaches the handler and clears the stored info; clearing it saves the settings and
        /// blanks the label.
        /// </summary>
        private void BtnDeleteTriggerStart_Click(object sender, EventArgs e)
        {
            if (triggerStart != null)
            {
                triggerStart.ValueChanged -= TriggerStart_ValueChanged;
            }
            triggerStart = null;
            setting.TriggerStartInfo = null;
        }

        /// <summary>
        /// Same steps for the stop trigger.
        /// </summary>
        private void BtnDeleteTriggerStop_Click(object sender, EventArgs e)
        {
            if (triggerStop != null)
            {
                triggerStop.ValueChanged -= TriggerStop_ValueChanged;
            }
            triggerStop = null;
            setting.TriggerStopInfo = null;
        }

        private void TriggerStop_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // Any change to a value that converts to true fires; a disabled trigger keeps its
            // subscription and is just ignored.
            if (setting.TriggerStopEnabled && Convert.ToBoolean(e.Value))
            {
                StopRecord();
                UpdateDataSet();
                SaveRecord();
                DisplayRecord();
            }
        }

        /// <summary>
        /// The start trigger only starts; stopping comes from the stop trigger, the stop button or
        /// the timer.
        /// </summary>
        private void TriggerStart_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (setting.TriggerStartEnabled && Convert.ToBoolean(e.Value))
            {
                StartRecord();
            }
        }

        /// <summary>
        /// Runs when a recording reaches maxRecordTime, because StartRecord started this timer and
        /// only StopRecord stops it.
        /// </summary>
        private void TimerForceStop_Tick(object sender, EventArgs e)
        {
            // StopRecord stops this timer on success, so it does not tick again for the same
            // recording.
            StopRecord();
            UpdateDataSet();
            // Unlike the stop button and the stop trigger, here the user decides whether the
            // recording is saved; it is displayed either way.
            var dr = MessageBox.Show($"Record session has automatically ben stopped after {maxRecordTime / 1000} s.{Environment.NewLine}Do you wan't to save recorded data?", "Confirmation required", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                SaveRecord();
            }
            DisplayRecord();
        }
        #endregion

        #region HELPER

        /// <summary>Get the first chart color not used by a variable control</summary>
        /// <returns>an unused chart color, or a random color when all are in use</returns>
        private Color GetNextColor()
        {
            // Collects the colors of the variable controls still in the panel, so a deleted
            // variable's color becomes free again.
            Color[] usedColors = m_panelVariables.Controls.OfType<ChartVariableCtrl>().Select(x => x.Color).ToArray();
            foreach (Color possibleColor in ChartColors)
            {
                if (!usedColors.Contains(possibleColor))
                {
                    return possibleColor;
                }
            }
            // Once all 28 palette colors are in use a random color is returned, which may repeat
            // one already shown.
            return Color.FromArgb(rng.Next(256), rng.Next(256), rng.Next(256));
        }

        /// <summary>
        /// Fixed palette tried in list order by GetNextColor; with no variables the first entry is
        /// always chosen.
        /// </summary>
        private static readonly List<Color> ChartColors = new List<Color>()
        {
            ColorTranslator.FromHtml("#0000B0"),ColorTranslator.FromHtml("#056492"),ColorTranslator.FromHtml("#DC143C"),ColorTranslator.FromHtml("#800080"),ColorTranslator.FromHtml("#4169E1"),
            ColorTranslator.FromHtml("#FF4500"),ColorTranslator.FromHtml("#008B8B"),ColorTranslator.FromHtml("#FF8C00"),ColorTranslator.FromHtml("#8A2BE2"),ColorTranslator.FromHtml("#BFBFBF"),
            ColorTranslator.FromHtml("#1A3B69"),ColorTranslator.FromHtml("#129CDD"),ColorTranslator.FromHtml("#CA6B4B"),ColorTranslator.FromHtml("#005CDB"),ColorTranslator.FromHtml("#F3D288"),
            ColorTranslator.FromHtml("#506381"),ColorTranslator.FromHtml("#F1B9A8"),ColorTranslator.FromHtml("#E0830A"),ColorTranslator.FromHtml("#7893BE"),ColorTranslator.FromHtml("#2E8B57"),
            ColorTranslator.FromHtml("#BA55D3"),ColorTranslator.FromHtml("#48D1CC"),ColorTranslator.FromHtml("#C71585"),ColorTranslator.FromHtml("#66CDAA"),ColorTranslator.FromHtml("#C000C0"),
            ColorTranslator.FromHtml("#FCB441"),ColorTranslator.FromHtml("#E0400A"),ColorTranslator.FromHtml("#5F9EA0"),
        };

        /// <summary>
        /// Runs after each Directory change and on every resize, since the label width depends on
        /// the panel width.
        /// </summary>
        private void UpdateDirectoryPath()
        {
            // Leading and trailing backslashes are trimmed for display only; setting.Directory
            // keeps them.
            FitVariableLabel(setting.Directory.Trim('\\'), m_lblOutputDirectory, m_panelOutPutDirectory);
        }

        /// <summary>
        /// Measures the text in the label's font against the parent's width less both margins, and
        /// when it is too wide shortens it from the left. For example, if "C:\Data\Run" is too wide
        /// but "...ta\Run" fits, the label shows "...ta\Run".
        /// </summary>
        private void FitVariableLabel(string s, Label lbl, Control parentControl)
        {
            if (string.IsNullOrEmpty(s))
            {
                lbl.Text = string.Empty;
            }
            // The Graphics object comes from the form and is disposed after the measuring.
            using (Graphics gr = CreateGraphics())
            {
                Font font = lbl.Font;
                // Both the parent's and the label's left and right margins are subtracted from the
                // width available for the text.
                int displayWidth = parentControl.Width - parentControl.Margin.Left - parentControl.Margin.Right - lbl.Margin.Left - lbl.Margin.Right;
                if (gr.MeasureString(s, font).Width > displayWidth)
                {
                    // Characters are dropped from the front until "..." plus the rest fits, so the
                    // end of a long path or name stays visible.
                    while (s.Length > 0 && (gr.MeasureString("..." + s, font).Width > displayWidth))
                    {
                        s = s.Substring(1);
                    }
                    // If every character had to go, the label shows only "...".
                    s = "..." + s;
                }
                lbl.Text = s;
            }
        }

        /// <summary>
        /// Reduces a series for plotting to about desiredSize points by keeping the minimum and the
        /// maximum of each group of samples, so short spikes stay visible. Groups hold
        /// values.Length / (desiredSize / 2) samples: 10000 samples with desiredSize 1000 give
        /// groups of 20, each yielding two points, about 1000 in all. An empty array, or fewer than
        /// 1000 samples at desiredSize 1000, gives a group size below 2 and comes back as a copy.
        /// </summary>
        private static MeasurePoint[] DownScale(MeasurePoint[] values, int desiredSize)
        {
            // passthru
            if (desiredSize < 2)
            {
                // desiredSize 0 or 1 would make desiredSize / 2 zero and the group-size division
                // below divide by zero, so those cases return a copy first.
                return (MeasurePoint[])values.Clone();
            }

            // Calc size of groups
            int groupSize = values.Length / (desiredSize / 2);

            // passthru
            if (groupSize < 2)
            {
                return (MeasurePoint[])values.Clone();
            }

            // build scope-buffer
            List<MeasurePoint> buffer = new List<MeasurePoint>(desiredSize);
            // Both indices start at sample 0, which seeds the first group.
            int min = 0; //index of current min
            int max = 0; //index of current max

            // values_max for-step is a multiple of group_size
            int values_max = values.Length - (values.Length % groupSize);
            // i starts at 1 because index 0 already seeds both min and max. The loop covers only
            // the first values_max samples, a whole number of groups: 10010 samples in groups of
            // 20 stop at 10000 and leave 10 for the tail handling below.
            for (int i = 1; i < values_max;)
            {
                // Get extrema of subpart
                if (values[i].Value < values[min].Value)
                {
                    // Current detected min
                    min = i;
                }
                else if (values[i].Value >= values[max].Value)
                {
                    // Current detected max
                    max = i;
                }
                // After index groupSize - 1 is scanned, i reaches a multiple of groupSize and the
                // group closes. The pair is added in index order so the plotted line keeps time
                // order.
                if (++i % groupSize == 0)
                {
                    // Add to dataset current detected Maxima/Minima in correct order
                    if (min < max)
                    {
                        // Ascending order
                        buffer.Add(values[min]);
                        buffer.Add(values[max]);
                    }
                    else
                    {
                        // Descending order
                        buffer.Add(values[max]);
                        buffer.Add(values[min]);
                    }
                    // The extra step skips the first index of the next group, which seeds min and
                    // max through i - 1 instead; comparisons then resume one past it.
                    ++i;
                    // next index of possible extrema,because next for-step should start securely beyond current max/min
                    max = min = (i - 1);
                }
            }

            // values_max < i < values.Count() for-step - calculate remaining samples
            if (values.Length - values_max == 1)
            {
                // Add last sample
                buffer.Add(values[values.Length - 1]);
            }
            else if (values.Length - values_max == 2)
            {
                // Add last 2 samples
                buffer.Add(values[values.Length - 2]);
                // Two leftovers are copied as they are, in time order.
                buffer.Add(values[values.Length - 1]);
            }
            else if (values.Length - values_max > 2)
            {
                // Add last min,max extrem
                for (int i = values_max; i < values.Length; ++i)
                {
                    // The tail continues from min and max seeded at values_max by the last group
                    // close, so three or more leftover samples add one more ordered pair; one or
                    // two leftovers are added as they are.
                    if (values[i].Value < values[min].Value)
                    {
                        min = i;    // current detected min                        
                    }
                    else if (values[i].Value >= values[max].Value)
                    {
                        max = i;    // current detected max
                    }
                }
                // Add to dataset in correct order
                if (min < max)
                {
                    // Ascending order
                    buffer.Add(values[min]);
                    buffer.Add(values[max]);
                }
                else
                {
                    // Descending order
                    buffer.Add(values[max]);
                    buffer.Add(values[min]);
                }
            }
            // 10000 samples at desiredSize 1000 give 500 closed groups and so 1000 points; the
            // tail branches add at most two more.
            return buffer.ToArray();
        }

        /// <summary>
        /// Sets axis fonts, number formats and grid styles once; DisplayRecord later sets only the
        /// X range and intervals.
        /// </summary>
        private void InitChart()
        {
            m_chartMain.Series.Clear();
            m_chartMain.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            m_chartMain.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            // Y labels show at most one decimal: 12.34 shows as 12.3 and 12.0 as 12.
            m_chartMain.ChartAreas[0].AxisY.LabelStyle.Format = "0.#";
            m_chartMain.ChartAreas[0].AxisY2.LabelStyle.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            m_chartMain.ChartAreas[0].AxisY2.LabelStyle.Format = "0.#";
            m_chartMain.ChartAreas[0].IsSameFontSizeForAllAxes = true;
            // The colon is a literal before the last three digits, so a timestamp of 12345 reads
            // 12:345.
            m_chartMain.ChartAreas[0].AxisX.LabelStyle.Format = "#####0:000";
            // The X values are plain numbers, not dates, so the intervals DisplayRecord sets are
            // read as numbers.
            m_chartMain.ChartAreas[0].AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Number;
            m_chartMain.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Number;
            m_chartMain.ChartAreas[0].AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Number;
            m_chartMain.ChartAreas[0].AxisX.MinorGrid.IntervalType = DateTimeIntervalType.Number;
            m_chartMain.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            m_chartMain.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.DarkGray;
            m_chartMain.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
            m_chartMain.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Gainsboro;
            m_chartMain.ChartAreas[0].AxisX.MinorGrid.LineDashStyle = ChartDashStyle.DashDot;
            m_chartMain.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            m_chartMain.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.DarkGray;
            m_chartMain.ChartAreas[0].AxisY.MinorGrid.Enabled = true;
            m_chartMain.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.Gainsboro;
            m_chartMain.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = ChartDashStyle.DashDot;
            // Makes the Y axis use a fixed number of intervals instead of choosing them from the
            // data.
            m_chartMain.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
            m_chartMain.ChartAreas[0].AxisY.MaximumAutoSize = 80;
            // Lets the Y range start near the data instead of always including zero.
            m_chartMain.ChartAreas[0].AxisY.IsStartedFromZero = false;
        }

        /// <summary>
        /// Called after loading settings and after a splitter move; the start and stop labels are
        /// fitted separately because they sit in different panels.
        /// </summary>
        private void UpdateTriggerLabels()
        {
            FitVariableLabel(setting.TriggerStartInfo != null ? setting.TriggerStartInfo.Name : string.Empty, m_lblTriggerStart, m_panelTriggerStart);
            FitVariableLabel(setting.TriggerStopInfo != null ? setting.TriggerStopInfo.Name : string.Empty, m_lblTriggerStop, m_panelTriggerStop);
        }

        /// <summary>
        /// Non-string values are ignored; a string sets OutputName, which saves the settings and
        /// becomes the prefix of the next record file name.
        /// </summary>
        private void DummyNameVar_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (e != null)
            {
                if (e.Value is string s)
                {
                    setting.OutputName = s;
                }
            }
        }

        /// <summary>
        /// Find the communication Item fromn the Item info name and AmsAddress
        /// </summary>
        /// <param name="info">the info that holds the search values</param>
        /// <returns>The Ads item if found, if not returns null</returns>
        private ItemAds GetItemFromInfo(ItemInfo info)
        {
            // The suffix test ignores case; controller address and name must then match exactly.
            if (!info.Name.ToLower().EndsWith("_scope"))
            {
                return null;
            }
            // Controllers are searched in list order and the first matching item wins.
            for (int i = 0; i < Controllers.AdsControllers.Count; i++)
            {
                var controller = Controllers.AdsControllers[i];
                // Controllers without an item list are skipped, and the address has to match
                // before any name is compared.
                if (controller.AdsItems is not null && info.AmsAddress.Equals(controller.AmsAddress))
                {
                    for (int j = 0; j < controller.AdsItems.Count; j++)
                    {
                        if (controller.AdsItems[j] is ItemAds adsItem && adsItem.Name == info.Name)
                        {
                            return adsItem;
                        }
                    }
                }
            }
            return null;
        }

        private void ConnectionLost()
        {
            DisplayConnectionLostMessage();
            // forceClose has to be set before Close, otherwise OnClosing cancels and hides the
            // form.
            forceClose = true;
            Close();
        }

        /// <summary>
        /// Static, so it can be called without a form instance; it only shows the warning and
        /// closes nothing.
        /// </summary>
        public static void DisplayConnectionLostMessage()
        {
            _ = MessageBox.Show("Connection to Controller lost." + Environment.NewLine + Environment.NewLine +
                            "Please try to establish the connection with the controller and try again later.", "Connection to Controller lost", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion

        #region TYPES

        /// <summary>
        /// Pairs one controller variable with the samples of its latest recording; StartRecord
        /// empties Data and UpdateDataSet replaces it as a whole.
        /// </summary>
        private class MeasureItem
        {
            /// <summary>
            /// Starts empty so Length and Any are valid before the first recording.
            /// </summary>
            public MeasurePoint[] Data = new MeasurePoint[0];

            public MeasureItem(ItemAds variable)
            {
                Variable = variable;
            }

            /// <summary>
            /// Its Value, cast to ulong, is what TryAdd, TryRemove and TryGetMeasures receive for
            /// this variable.
            /// </summary>
            public ItemAds Variable { get; }
        }

        /// <summary>
        /// A storable reference to a variable: the controller's AMS address and the variable name,
        /// resolved back to a live item by GetItemFromInfo.
        /// </summary>
        private class ItemInfo
        {
            public TwinCAT.Ads.AmsAddress AmsAddress { get; set; }

            public string Name { get; set; }

            public string FriendlyName { get; set; }

            /// <summary>
            /// Used by PageSettings.Clone for each entry; it copies the address through its own
            /// Clone and the name.
            /// </summary>
            public ItemInfo Clone()
            {
                return new ItemInfo() { AmsAddress = AmsAddress.Clone(), Name = Name };
            }
        }

        /// <summary>
        /// Everything saved per view. Each setter raises PropertyChanged without comparing against
        /// the old value, so assigning an unchanged value still causes a save once the form's
        /// handler is attached.
        /// </summary>
        private class PageSettings
        {
            private ItemInfo triggerStartInfo;
            private ItemInfo triggerStopInfo;
            private FileType fileType;
            /// <summary>
            /// Fresh settings, and loaded ones whose file omits these flags, keep both triggers
            /// enabled.
            /// </summary>
            private bool triggerStartEnabled = true;
            private bool triggerStopEnabled = true;
            private string outputName = string.Empty;
            /// <summary>
            /// Reads the static folder path, so defaults point at the settings folder next to the
            /// entry assembly.
            /// </summary>
            private string directory = FormFastMeasure.PathScopeSettings;
            private ObservableCollection<ItemInfo> items = new ObservableCollection<ItemInfo>();

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public PageSettings()
            {
                // A settings file fills this collection in place, without the Items setter.
                items.CollectionChanged += Items_CollectionChanged;
            }

            public FileType FileType
            {
                get => fileType;
                set
                {
                    fileType = value;
                    PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(FileType)));
                }
            }

            public ItemInfo TriggerStartInfo
            {
                get => triggerStartInfo;
                set
                {
                    triggerStartInfo = value;
                    PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(TriggerStartInfo)));
                }
            }

            public ItemInfo TriggerStopInfo
            {
                get => triggerStopInfo;
                set
                {
                    triggerStopInfo = value;
                    PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(TriggerStopInfo)));
                }
            }

            public bool TriggerStartEnabled
            {
                get => triggerStartEnabled;
                set
                {
                    triggerStartEnabled = value;
                    PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(TriggerStartEnabled)));
                }
            }

            public bool TriggerStopEnabled
            {
                get => triggerStopEnabled;
                set
                {
                    triggerStopEnabled = value;
                    PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(TriggerStopEnabled)));
                }
            }

            public string OutputName
            {
                get => outputName;
                set
                {
                    outputName = value;
                    PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(OutputName)));
                }
            }

            public string Directory
            {
                get => directory;
                set
                {
                    directory = value;
                    PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Directory)));
                }
            }

            /// <summary>
            /// Setting Items attaches the change handler to the new collection, so later adds and
            /// removes on it save as well.
            /// </summary>
            public ObservableCollection<ItemInfo> Items
            {
                get => items;
                set
                {
                    items = value;
                    if (value != null)
                    {
                        // Each Add, Remove or Clear then raises PropertyChanged for Items.
                        items.CollectionChanged += Items_CollectionChanged;
                    }
                }
            }

            /// <summary>
            /// Copies format, directory and cloned item infos; every other property of the copy
            /// keeps its PageSettings default.
            /// </summary>
            public PageSettings Clone()
            {
                return new PageSettings() { FileType = this.FileType, Directory = directory, Items = new ObservableCollection<ItemInfo>(Items.Select(item => item.Clone())) };
            }

            /// <summary>
            /// Turns any change to the Items collection into a PropertyChanged for Items, which the
            /// form handles by saving.
            /// </summary>
            private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Items)));
            }
        }

        /// <summary>
        /// A column header and its values; the fields are public so XmlSerializer writes both.
        /// </summary>
        public struct RecordColumn<T>
        {
            public string Header;
            public List<T> Values;

            public RecordColumn(string header, List<T> values)
            {
                Header = header;
                Values = values;
            }
        }

        /// <summary>
        /// Member names double as file extensions and must match the ".csv", ".xml" and ".dat"
        /// combo items.
        /// </summary>
        private enum FileType
        {
            csv = 0,
            xml = 1,
            dat = 2,
        }

        /// <summary>
        /// Root object of the XML export: one time column and one column per recorded variable.
        /// </summary>
        public struct RecordFile
        {
            public RecordColumn<double> TimeColumn;
            public List<RecordColumn<double>> ValueColumns;
        }

        #endregion

        #region DESIGNER

        /// <summary>
        /// Stays null, since InitializeComponent adds nothing to a container, so Dispose only
        /// reaches the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel m_panelCtrl;
        private Button m_btAddVar;
        private Button m_btClose;
        private Button m_btStopRec;
        private Button m_btStartRec;
        private Button m_btDirectory;
        private Panel m_panelFormat;
        private Label label1;
        /// <summary>
        /// Its DropDownList style lets the user pick only the three listed extensions.
        /// </summary>
        private ComboBox m_cbFormatSelect;
        private Panel m_panelOutPutDirectory;
        /// <summary>
        /// Shows setting.Directory without leading or trailing backslashes, shortened from the left
        /// by FitVariableLabel when it is too wide.
        /// </summary>
        private Label m_lblOutputDirectory;
        private Label label2;
        private Button m_btLoad;
        private Button m_btSave;
        private Panel m_panelRight;
        /// <summary>
        /// The designer adds Series1, which InitChart removes; variable series are added by
        /// AddItem.
        /// </summary>
        private Chart m_chartMain;
        /// <summary>
        /// Moving it resizes the right panel and raises SplitterMoved, which refits the trigger
        /// labels.
        /// </summary>
        private Splitter m_splitterVariables;
        private Button m_btResetVars;
        private Panel m_panelName;
        private Label label3;
        private Panel panel1;
        private Panel panel3;
        private Button m_btnSelectTriggerStart;
        private Panel panel2;
        private Button m_btnSelectTriggerStop;
        private Panel panel5;
        private Panel panel6;
        private Panel m_panelTriggerStart;
        /// <summary>
        /// Shows the start trigger's name, shortened by FitVariableLabel to fit
        /// m_panelTriggerStart.
        /// </summary>
        private Label m_lblTriggerStart;
        private Panel m_panelTriggerStop;
        private Label m_lblTriggerStop;
        private Panel panel4;
        private Panel panel7;
        private Label label4;
        /// <summary>
        /// Bound in the constructor to an ItemIntern whose ValueChanged feeds setting.OutputName.
        /// </summary>
        private VarIn m_viName;
        /// <summary>
        /// Mirrors setting.TriggerStartEnabled; LoadSettings sets it and its handler writes it
        /// back.
        /// </summary>
        private CheckBox m_cbTriggerStart;
        private Panel panel8;
        private Button m_btnDeleteTriggerStart;
        private CheckBox m_cbTriggerStop;
        private Panel panel9;
        private Button m_btnDeleteTriggerStop;
        /// <summary>
        /// Holds only ChartVariableCtrl instances, added by AddItem and removed by the delete and
        /// reset handlers.
        /// </summary>
        private Panel m_panelVariables;

        /// <summary>
        /// Only components is disposed here; the base call handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top strip of buttons and settings, the chart filling the middle,
        /// and a right panel with the variable list above the trigger rows, separated from the
        /// chart by a splitter.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Series series1 = new Series();
            this.m_panelCtrl = new Panel();
            this.m_panelOutPutDirectory = new Panel();
            this.m_lblOutputDirectory = new Label();
            this.label2 = new Label();
            this.m_btDirectory = new Button();
            this.m_panelName = new Panel();
            this.m_viName = new VarIn();
            this.label3 = new Label();
            this.m_btLoad = new Button();
            this.m_btSave = new Button();
            this.m_panelFormat = new Panel();
            this.m_cbFormatSelect = new ComboBox();
            this.label1 = new Label();
            this.m_btStartRec = new Button();
            this.m_btStopRec = new Button();
            this.m_btAddVar = new Button();
            this.m_btResetVars = new Button();
            this.m_btClose = new Button();
            this.m_panelRight = new Panel();
            this.m_panelVariables = new Panel();
            this.panel1 = new Panel();
            this.panel4 = new Panel();
            this.panel7 = new Panel();
            this.label4 = new Label();
            this.panel3 = new Panel();
            this.m_panelTriggerStart = new Panel();
            this.m_lblTriggerStart = new Label();
            this.panel5 = new Panel();
            this.m_cbTriggerStart = new CheckBox();
            this.m_btnSelectTriggerStart = new Button();
            this.panel8 = new Panel();
            this.m_btnDeleteTriggerStart = new Button();
            this.panel2 = new Panel();
            this.m_panelTriggerStop = new Panel();
            this.m_lblTriggerStop = new Label();
            this.panel6 = new Panel();
            this.m_cbTriggerStop = new CheckBox();
            this.m_btnSelectTriggerStop = new Button();
            this.panel9 = new Panel();
            this.m_btnDeleteTriggerStop = new Button();
            this.m_chartMain = new Chart();
            this.m_splitterVariables = new Splitter();
            this.m_panelCtrl.SuspendLayout();
            this.m_panelOutPutDirectory.SuspendLayout();
            this.m_panelName.SuspendLayout();
            this.m_panelFormat.SuspendLayout();
            this.m_panelRight.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.m_panelTriggerStart.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.m_panelTriggerStop.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chartMain)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelCtrl
            // 
            this.m_panelCtrl.BackColor = Color.Silver;
            this.m_panelCtrl.Controls.Add(this.m_panelOutPutDirectory);
            this.m_panelCtrl.Controls.Add(this.m_btDirectory);
            this.m_panelCtrl.Controls.Add(this.m_panelName);
            this.m_panelCtrl.Controls.Add(this.m_btLoad);
            this.m_panelCtrl.Controls.Add(this.m_btSave);
            this.m_panelCtrl.Controls.Add(this.m_panelFormat);
            this.m_panelCtrl.Controls.Add(this.m_btStartRec);
            this.m_panelCtrl.Controls.Add(this.m_btStopRec);
            this.m_panelCtrl.Controls.Add(this.m_btAddVar);
            this.m_panelCtrl.Controls.Add(this.m_btResetVars);
            this.m_panelCtrl.Controls.Add(this.m_btClose);
            this.m_panelCtrl.Dock = DockStyle.Top;
            this.m_panelCtrl.Location = new Point(0, 0);
            this.m_panelCtrl.Name = "m_panelCtrl";
            this.m_panelCtrl.Padding = new Padding(5);
            this.m_panelCtrl.Size = new Size(1073, 60);
            this.m_panelCtrl.TabIndex = 2;
            // 
            // m_panelOutPutDirectory
            // 
            this.m_panelOutPutDirectory.Controls.Add(this.m_lblOutputDirectory);
            this.m_panelOutPutDirectory.Controls.Add(this.label2);
            this.m_panelOutPutDirectory.Dock = DockStyle.Fill;
            this.m_panelOutPutDirectory.Location = new Point(201, 5);
            this.m_panelOutPutDirectory.Name = "m_panelOutPutDirectory";
            this.m_panelOutPutDirectory.Padding = new Padding(2);
            this.m_panelOutPutDirectory.Size = new Size(112, 50);
            this.m_panelOutPutDirectory.TabIndex = 18;
            // 
            // m_lblOutputDirectory
            // 
            this.m_lblOutputDirectory.AutoSize = true;
            this.m_lblOutputDirectory.Dock = DockStyle.Fill;
            this.m_lblOutputDirectory.Location = new Point(2, 21);
            this.m_lblOutputDirectory.Name = "m_lblOutputDirectory";
            this.m_lblOutputDirectory.Padding = new Padding(3);
            this.m_lblOutputDirectory.Size = new Size(28, 19);
            this.m_lblOutputDirectory.TabIndex = 13;
            this.m_lblOutputDirectory.Text = "C:\\";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Top;
            this.label2.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(2, 2);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(3);
            this.label2.Size = new Size(108, 19);
            this.label2.TabIndex = 12;
            this.label2.Text = "Output Directory";
            // 
            // m_btDirectory
            // 
            this.m_btDirectory.AutoSize = true;
            this.m_btDirectory.Dock = DockStyle.Right;
            this.m_btDirectory.Image = Resources.outline_folder_open_black_18dp;
            this.m_btDirectory.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btDirectory.Location = new Point(313, 5);
            this.m_btDirectory.Name = "m_btDirectory";
            this.m_btDirectory.Padding = new Padding(5, 0, 0, 0);
            this.m_btDirectory.Size = new Size(99, 50);
            this.m_btDirectory.TabIndex = 14;
            this.m_btDirectory.Text = " Select\r\n Output\r\n Folder\r\n";
            this.m_btDirectory.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btDirectory.UseVisualStyleBackColor = true;
            this.m_btDirectory.Click += new EventHandler(this.BtDirectory_Click);
            // 
            // m_panelName
            // 
            this.m_panelName.Controls.Add(this.m_viName);
            this.m_panelName.Controls.Add(this.label3);
            this.m_panelName.Dock = DockStyle.Right;
            this.m_panelName.Location = new Point(412, 5);
            this.m_panelName.Name = "m_panelName";
            this.m_panelName.Padding = new Padding(2);
            this.m_panelName.Size = new Size(102, 50);
            this.m_panelName.TabIndex = 20;
            // 
            // m_viName
            // 
            this.m_viName.BackColor = Color.White;
            this.m_viName.BorderStyle = BorderStyle.Fixed3D;
            this.m_viName.DisableInverted = false;
            this.m_viName.Dock = DockStyle.Fill;
            this.m_viName.Location = new Point(2, 21);
            this.m_viName.Name = "m_viName";
            this.m_viName.PasswordChar = '\0';
            this.m_viName.PlaceholderText = "<NoName>";
            this.m_viName.Size = new Size(98, 27);
            this.m_viName.TabIndex = 1;
            this.m_viName.Unit = "";
            this.m_viName.Value = "";
            this.m_viName.ValueAlignment = ContentAlignment.MiddleLeft;
            this.m_viName.Variable = null;
            this.m_viName.VariableDisable = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Top;
            this.label3.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label3.Location = new Point(2, 2);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(3);
            this.label3.Size = new Size(67, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "File Name";
            // 
            // m_btLoad
            // 
            this.m_btLoad.AutoSize = true;
            this.m_btLoad.Dock = DockStyle.Left;
            this.m_btLoad.Image = Resources.baseline_file_open_black_18dp;
            this.m_btLoad.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btLoad.Location = new Point(102, 5);
            this.m_btLoad.Name = "m_btLoad";
            this.m_btLoad.Padding = new Padding(5, 0, 0, 0);
            this.m_btLoad.Size = new Size(99, 50);
            this.m_btLoad.TabIndex = 17;
            this.m_btLoad.Text = " Open\r\n  Config.\r\n";
            this.m_btLoad.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btLoad.UseVisualStyleBackColor = true;
            this.m_btLoad.Click += new EventHandler(this.BtLoad_Click);
            // 
            // m_btSave
            // 
            this.m_btSave.AutoSize = true;
            this.m_btSave.Dock = DockStyle.Left;
            this.m_btSave.Image = Resources.save;
            this.m_btSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btSave.Location = new Point(5, 5);
            this.m_btSave.Name = "m_btSave";
            this.m_btSave.Padding = new Padding(5, 0, 0, 0);
            this.m_btSave.Size = new Size(97, 50);
            this.m_btSave.TabIndex = 16;
            this.m_btSave.Text = "  Save\r\n  Config.\r\n  As\r\n";
            this.m_btSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btSave.UseVisualStyleBackColor = true;
            this.m_btSave.Click += new EventHandler(this.BtSave_Click);
            // 
            // m_panelFormat
            // 
            this.m_panelFormat.Controls.Add(this.m_cbFormatSelect);
            this.m_panelFormat.Controls.Add(this.label1);
            this.m_panelFormat.Dock = DockStyle.Right;
            this.m_panelFormat.Location = new Point(514, 5);
            this.m_panelFormat.Name = "m_panelFormat";
            this.m_panelFormat.Padding = new Padding(2);
            this.m_panelFormat.Size = new Size(64, 50);
            this.m_panelFormat.TabIndex = 13;
            // 
            // m_cbFormatSelect
            // 
            this.m_cbFormatSelect.Dock = DockStyle.Bottom;
            this.m_cbFormatSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbFormatSelect.FormattingEnabled = true;
            this.m_cbFormatSelect.Items.AddRange(new object[] {
            ".csv",
            ".xml",
            ".dat"});
            this.m_cbFormatSelect.Location = new Point(2, 27);
            this.m_cbFormatSelect.Name = "m_cbFormatSelect";
            this.m_cbFormatSelect.Size = new Size(60, 21);
            this.m_cbFormatSelect.TabIndex = 13;
            this.m_cbFormatSelect.SelectedIndexChanged += new EventHandler(this.CbFormatSelect_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(2, 2);
            this.label1.Margin = new Padding(3);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(3);
            this.label1.Size = new Size(54, 19);
            this.label1.TabIndex = 12;
            this.label1.Text = "Format";
            // 
            // m_btStartRec
            // 
            this.m_btStartRec.AutoSize = true;
            this.m_btStartRec.Dock = DockStyle.Right;
            this.m_btStartRec.Image = Resources.baseline_fiber_manual_record_black_18dp;
            this.m_btStartRec.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btStartRec.Location = new Point(578, 5);
            this.m_btStartRec.Name = "m_btStartRec";
            this.m_btStartRec.Padding = new Padding(5, 0, 0, 0);
            this.m_btStartRec.Size = new Size(97, 50);
            this.m_btStartRec.TabIndex = 8;
            this.m_btStartRec.Text = "Start\r\nRecord";
            this.m_btStartRec.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btStartRec.UseVisualStyleBackColor = true;
            this.m_btStartRec.Click += new EventHandler(this.BtStartRec_Click);
            // 
            // m_btStopRec
            // 
            this.m_btStopRec.AutoSize = true;
            this.m_btStopRec.Dock = DockStyle.Right;
            this.m_btStopRec.Image = Resources.baseline_stop_black_18dp;
            this.m_btStopRec.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btStopRec.Location = new Point(675, 5);
            this.m_btStopRec.Name = "m_btStopRec";
            this.m_btStopRec.Padding = new Padding(5, 0, 0, 0);
            this.m_btStopRec.Size = new Size(97, 50);
            this.m_btStopRec.TabIndex = 7;
            this.m_btStopRec.Text = "Stop\r\nRecord";
            this.m_btStopRec.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btStopRec.UseVisualStyleBackColor = true;
            this.m_btStopRec.Click += new EventHandler(this.BtStopRec_Click);
            // 
            // m_btAddVar
            // 
            this.m_btAddVar.AutoSize = true;
            this.m_btAddVar.Dock = DockStyle.Right;
            this.m_btAddVar.Image = Resources.link;
            this.m_btAddVar.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btAddVar.Location = new Point(772, 5);
            this.m_btAddVar.Name = "m_btAddVar";
            this.m_btAddVar.Padding = new Padding(5, 0, 0, 0);
            this.m_btAddVar.Size = new Size(97, 50);
            this.m_btAddVar.TabIndex = 5;
            this.m_btAddVar.Text = " Add\r\n Variable";
            this.m_btAddVar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btAddVar.UseVisualStyleBackColor = true;
            this.m_btAddVar.Click += new EventHandler(this.BtAddVar_Click);
            // 
            // m_btResetVars
            // 
            this.m_btResetVars.AutoSize = true;
            this.m_btResetVars.Dock = DockStyle.Right;
            this.m_btResetVars.Image = Resources.Restart;
            this.m_btResetVars.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btResetVars.Location = new Point(869, 5);
            this.m_btResetVars.Name = "m_btResetVars";
            this.m_btResetVars.Padding = new Padding(5, 0, 0, 0);
            this.m_btResetVars.Size = new Size(102, 50);
            this.m_btResetVars.TabIndex = 19;
            this.m_btResetVars.Text = "   Reset\r\n Variables\r\n";
            this.m_btResetVars.TextAlign = ContentAlignment.MiddleLeft;
            this.m_btResetVars.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btResetVars.UseVisualStyleBackColor = true;
            this.m_btResetVars.Click += new EventHandler(this.BtResetVars_Click);
            // 
            // m_btClose
            // 
            this.m_btClose.AutoSize = true;
            this.m_btClose.Dock = DockStyle.Right;
            this.m_btClose.Image = Resources.close;
            this.m_btClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btClose.Location = new Point(971, 5);
            this.m_btClose.Name = "m_btClose";
            this.m_btClose.Padding = new Padding(5, 0, 0, 0);
            this.m_btClose.Size = new Size(97, 50);
            this.m_btClose.TabIndex = 0;
            this.m_btClose.Text = "Close";
            this.m_btClose.TextAlign = ContentAlignment.MiddleLeft;
            this.m_btClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btClose.UseVisualStyleBackColor = true;
            this.m_btClose.Click += new EventHandler(this.BtClose_Click);
            // 
            // m_panelRight
            // 
            this.m_panelRight.AutoScroll = true;
            this.m_panelRight.Controls.Add(this.m_panelVariables);
            this.m_panelRight.Controls.Add(this.panel1);
            this.m_panelRight.Dock = DockStyle.Right;
            this.m_panelRight.Location = new Point(887, 60);
            this.m_panelRight.MinimumSize = new Size(186, 0);
            this.m_panelRight.Name = "m_panelRight";
            this.m_panelRight.Size = new Size(186, 503);
            this.m_panelRight.TabIndex = 3;
            // 
            // m_panelVariables
            // 
            this.m_panelVariables.AutoScroll = true;
            this.m_panelVariables.Dock = DockStyle.Fill;
            this.m_panelVariables.Location = new Point(0, 0);
            this.m_panelVariables.Name = "m_panelVariables";
            this.m_panelVariables.Padding = new Padding(5);
            this.m_panelVariables.Size = new Size(186, 415);
            this.m_panelVariables.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 415);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 0, 0, 3);
            this.panel1.Size = new Size(186, 88);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(0, 1);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(2);
            this.panel4.Size = new Size(186, 28);
            this.panel4.TabIndex = 19;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label4);
            this.panel7.Dock = DockStyle.Left;
            this.panel7.Location = new Point(2, 2);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new Padding(0, 2, 0, 0);
            this.panel7.Size = new Size(88, 24);
            this.panel7.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Left;
            this.label4.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(0, 2);
            this.label4.Name = "label4";
            this.label4.Padding = new Padding(3);
            this.label4.Size = new Size(60, 19);
            this.label4.TabIndex = 15;
            this.label4.Text = "Triggers";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_panelTriggerStart);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.m_btnSelectTriggerStart);
            this.panel3.Controls.Add(this.panel8);
            this.panel3.Controls.Add(this.m_btnDeleteTriggerStart);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 29);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(2, 2, 5, 2);
            this.panel3.Size = new Size(186, 28);
            this.panel3.TabIndex = 15;
            // 
            // m_panelTriggerStart
            // 
            this.m_panelTriggerStart.Controls.Add(this.m_lblTriggerStart);
            this.m_panelTriggerStart.Dock = DockStyle.Fill;
            this.m_panelTriggerStart.Location = new Point(62, 2);
            this.m_panelTriggerStart.Name = "m_panelTriggerStart";
            this.m_panelTriggerStart.Padding = new Padding(0, 2, 0, 0);
            this.m_panelTriggerStart.Size = new Size(50, 24);
            this.m_panelTriggerStart.TabIndex = 17;
            // 
            // m_lblTriggerStart
            // 
            this.m_lblTriggerStart.AutoSize = true;
            this.m_lblTriggerStart.Dock = DockStyle.Left;
            this.m_lblTriggerStart.Font = new Font("Tahoma", 8.25F);
            this.m_lblTriggerStart.Location = new Point(0, 2);
            this.m_lblTriggerStart.Name = "m_lblTriggerStart";
            this.m_lblTriggerStart.Padding = new Padding(3);
            this.m_lblTriggerStart.Size = new Size(87, 19);
            this.m_lblTriggerStart.TabIndex = 15;
            this.m_lblTriggerStart.Text = "<NotSelected>";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_cbTriggerStart);
            this.panel5.Dock = DockStyle.Left;
            this.panel5.Location = new Point(2, 2);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new Padding(2, 2, 0, 0);
            this.panel5.Size = new Size(60, 24);
            this.panel5.TabIndex = 15;
            // 
            // m_cbTriggerStart
            // 
            this.m_cbTriggerStart.AutoSize = true;
            this.m_cbTriggerStart.Dock = DockStyle.Left;
            this.m_cbTriggerStart.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_cbTriggerStart.Location = new Point(2, 2);
            this.m_cbTriggerStart.Name = "m_cbTriggerStart";
            this.m_cbTriggerStart.Size = new Size(61, 22);
            this.m_cbTriggerStart.TabIndex = 0;
            this.m_cbTriggerStart.Text = "Start :";
            this.m_cbTriggerStart.UseVisualStyleBackColor = true;
            this.m_cbTriggerStart.CheckedChanged += new EventHandler(this.CbTriggerStart_CheckedChanged);
            // 
            // m_btnSelectTriggerStart
            // 
            this.m_btnSelectTriggerStart.AutoSize = true;
            this.m_btnSelectTriggerStart.Dock = DockStyle.Right;
            this.m_btnSelectTriggerStart.Image = Resources.linkMini;
            this.m_btnSelectTriggerStart.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btnSelectTriggerStart.Location = new Point(112, 2);
            this.m_btnSelectTriggerStart.Name = "m_btnSelectTriggerStart";
            this.m_btnSelectTriggerStart.Padding = new Padding(5, 0, 0, 0);
            this.m_btnSelectTriggerStart.Size = new Size(32, 24);
            this.m_btnSelectTriggerStart.TabIndex = 6;
            this.m_btnSelectTriggerStart.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btnSelectTriggerStart.UseVisualStyleBackColor = true;
            this.m_btnSelectTriggerStart.Click += new EventHandler(this.BtnSelectTriggerStart_Click);
            // 
            // panel8
            // 
            this.panel8.Dock = DockStyle.Right;
            this.panel8.Location = new Point(144, 2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(12, 24);
            this.panel8.TabIndex = 20;
            // 
            // m_btnDeleteTriggerStart
            // 
            this.m_btnDeleteTriggerStart.AutoSize = true;
            this.m_btnDeleteTriggerStart.Dock = DockStyle.Right;
            this.m_btnDeleteTriggerStart.Image = Resources.deleteMini;
            this.m_btnDeleteTriggerStart.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btnDeleteTriggerStart.Location = new Point(156, 2);
            this.m_btnDeleteTriggerStart.Name = "m_btnDeleteTriggerStart";
            this.m_btnDeleteTriggerStart.Padding = new Padding(1, 0, 0, 0);
            this.m_btnDeleteTriggerStart.Size = new Size(25, 24);
            this.m_btnDeleteTriggerStart.TabIndex = 19;
            this.m_btnDeleteTriggerStart.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btnDeleteTriggerStart.UseVisualStyleBackColor = true;
            this.m_btnDeleteTriggerStart.Click += new EventHandler(this.BtnDeleteTriggerStart_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_panelTriggerStop);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.m_btnSelectTriggerStop);
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Controls.Add(this.m_btnDeleteTriggerStop);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 57);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(2, 2, 5, 2);
            this.panel2.Size = new Size(186, 28);
            this.panel2.TabIndex = 14;
            // 
            // m_panelTriggerStop
            // 
            this.m_panelTriggerStop.Controls.Add(this.m_lblTriggerStop);
            this.m_panelTriggerStop.Dock = DockStyle.Fill;
            this.m_panelTriggerStop.Location = new Point(62, 2);
            this.m_panelTriggerStop.Name = "m_panelTriggerStop";
            this.m_panelTriggerStop.Padding = new Padding(0, 2, 0, 0);
            this.m_panelTriggerStop.Size = new Size(50, 24);
            this.m_panelTriggerStop.TabIndex = 17;
            // 
            // m_lblTriggerStop
            // 
            this.m_lblTriggerStop.AutoSize = true;
            this.m_lblTriggerStop.Dock = DockStyle.Left;
            this.m_lblTriggerStop.Font = new Font("Tahoma", 8.25F);
            this.m_lblTriggerStop.Location = new Point(0, 2);
            this.m_lblTriggerStop.Name = "m_lblTriggerStop";
            this.m_lblTriggerStop.Padding = new Padding(3);
            this.m_lblTriggerStop.Size = new Size(87, 19);
            this.m_lblTriggerStop.TabIndex = 15;
            this.m_lblTriggerStop.Text = "<NotSelected>";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.m_cbTriggerStop);
            this.panel6.Dock = DockStyle.Left;
            this.panel6.Location = new Point(2, 2);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new Padding(2, 2, 0, 0);
            this.panel6.Size = new Size(60, 24);
            this.panel6.TabIndex = 16;
            // 
            // m_cbTriggerStop
            // 
            this.m_cbTriggerStop.AutoSize = true;
            this.m_cbTriggerStop.Dock = DockStyle.Left;
            this.m_cbTriggerStop.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_cbTriggerStop.Location = new Point(2, 2);
            this.m_cbTriggerStop.Name = "m_cbTriggerStop";
            this.m_cbTriggerStop.Size = new Size(61, 22);
            this.m_cbTriggerStop.TabIndex = 1;
            this.m_cbTriggerStop.Text = "Stop  :";
            this.m_cbTriggerStop.UseVisualStyleBackColor = true;
            this.m_cbTriggerStop.CheckedChanged += new EventHandler(this.CbTriggerStop_CheckedChanged);
            // 
            // m_btnSelectTriggerStop
            // 
            this.m_btnSelectTriggerStop.AutoSize = true;
            this.m_btnSelectTriggerStop.Dock = DockStyle.Right;
            this.m_btnSelectTriggerStop.Image = Resources.linkMini;
            this.m_btnSelectTriggerStop.Location = new Point(112, 2);
            this.m_btnSelectTriggerStop.Name = "m_btnSelectTriggerStop";
            this.m_btnSelectTriggerStop.Padding = new Padding(5, 0, 0, 0);
            this.m_btnSelectTriggerStop.Size = new Size(32, 24);
            this.m_btnSelectTriggerStop.TabIndex = 15;
            this.m_btnSelectTriggerStop.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btnSelectTriggerStop.UseVisualStyleBackColor = true;
            this.m_btnSelectTriggerStop.Click += new EventHandler(this.BtnSelectTriggerStop_Click);
            // 
            // panel9
            // 
            this.panel9.Dock = DockStyle.Right;
            this.panel9.Location = new Point(144, 2);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(12, 24);
            this.panel9.TabIndex = 21;
            // 
            // m_btnDeleteTriggerStop
            // 
            this.m_btnDeleteTriggerStop.AutoSize = true;
            this.m_btnDeleteTriggerStop.Dock = DockStyle.Right;
            this.m_btnDeleteTriggerStop.Image = Resources.deleteMini;
            this.m_btnDeleteTriggerStop.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btnDeleteTriggerStop.Location = new Point(156, 2);
            this.m_btnDeleteTriggerStop.Name = "m_btnDeleteTriggerStop";
            this.m_btnDeleteTriggerStop.Padding = new Padding(1, 0, 0, 0);
            this.m_btnDeleteTriggerStop.Size = new Size(25, 24);
            this.m_btnDeleteTriggerStop.TabIndex = 22;
            this.m_btnDeleteTriggerStop.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btnDeleteTriggerStop.UseVisualStyleBackColor = true;
            this.m_btnDeleteTriggerStop.Click += new EventHandler(this.BtnDeleteTriggerStop_Click);
            // 
            // m_chartMain
            // 
            this.m_chartMain.BackColor = Color.WhiteSmoke;
            chartArea1.BackColor = Color.WhiteSmoke;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 88.4641F;
            chartArea1.InnerPlotPosition.Width = 88F;
            chartArea1.InnerPlotPosition.X = 6.6642F;
            chartArea1.InnerPlotPosition.Y = 2.79255F;
            chartArea1.Name = "Default";
            this.m_chartMain.ChartAreas.Add(chartArea1);
            this.m_chartMain.Dock = DockStyle.Fill;
            this.m_chartMain.Location = new Point(0, 60);
            this.m_chartMain.Margin = new Padding(0);
            this.m_chartMain.Name = "m_chartMain";
            series1.ChartArea = "Default";
            series1.ChartType = SeriesChartType.FastLine;
            series1.Name = "Series1";
            this.m_chartMain.Series.Add(series1);
            this.m_chartMain.Size = new Size(887, 503);
            this.m_chartMain.TabIndex = 4;
            this.m_chartMain.Text = "chart1";
            // 
            // m_splitterVariables
            // 
            this.m_splitterVariables.BackColor = SystemColors.ControlDark;
            this.m_splitterVariables.Dock = DockStyle.Right;
            this.m_splitterVariables.Location = new Point(883, 60);
            this.m_splitterVariables.Name = "m_splitterVariables";
            this.m_splitterVariables.Size = new Size(4, 503);
            this.m_splitterVariables.TabIndex = 5;
            this.m_splitterVariables.TabStop = false;
            this.m_splitterVariables.SplitterMoved += new SplitterEventHandler(this.SplitterVariables_SplitterMoved);
            // 
            // FormFastMeasure
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(1073, 563);
            this.Controls.Add(this.m_splitterVariables);
            this.Controls.Add(this.m_chartMain);
            this.Controls.Add(this.m_panelRight);
            this.Controls.Add(this.m_panelCtrl);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new Size(1089, 300);
            this.Name = "FormFastMeasure";
            this.Text = "Fast Measure Tool";
            this.Resize += new EventHandler(this.FormScopeWithSnapShot_Resize);
            this.m_panelCtrl.ResumeLayout(false);
            this.m_panelCtrl.PerformLayout();
            this.m_panelOutPutDirectory.ResumeLayout(false);
            this.m_panelOutPutDirectory.PerformLayout();
            this.m_panelName.ResumeLayout(false);
            this.m_panelName.PerformLayout();
            this.m_panelFormat.ResumeLayout(false);
            this.m_panelFormat.PerformLayout();
            this.m_panelRight.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.m_panelTriggerStart.ResumeLayout(false);
            this.m_panelTriggerStart.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.m_panelTriggerStop.ResumeLayout(false);
            this.m_panelTriggerStop.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chartMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
