/*
 * Drives the running HMI from xUnit tests through HmiHost. A fixture starts one HMI per test
 * class, and each test runs its UI actions on the HMI's UI thread through hmi.Ui. Tests read and
 * write PLC symbols with PlcRead and PlcWrite, and poll with WaitFor until a change has made the
 * round trip between PLC and screen. HmiJobTests and HmiSeededStartTests share their class's HMI,
 * so tests that change PLC bits, pages or files put them back at the end. HmiStartAndExitTests
 * starts a fresh HMI in each test, because those tests end the UI thread or start from a changed
 * project.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bridelor.Core;
using Bridelor.Core.Controls;
using Bridelor.Core.Dialogs;
using GarreZa.HMI;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.HmiHost;

namespace Tests
{
    /// <summary>
    /// The HMI started as the README starts it: the example project beside the exe, connected to
    /// the stand-in PLC. One start serves every job of this class.
    /// </summary>
    public class HmiFixture : IDisposable
    {
        /// <summary>
        /// xUnit builds this once for each class that takes it as an IClassFixture, so every test
        /// of that class shares the same HMI.
        /// </summary>
        public HmiFixture()
        {
            Hmi = HmiHost.Start();
        }

        // The PLC holds these symbol values before the HMI starts.
        protected HmiFixture(params (string Symbol, object Value)[] plcAtStart)
        {
            // Protected, so only derived fixtures such as SeededHmiFixture hand seed values
            // through to HmiHost.Start.
            Hmi = HmiHost.Start(null, true, plcAtStart);
        }

        /// <summary>
        /// Shared by all tests of the class, so any page, switch or PLC value one test leaves
        /// behind is what the next test finds.
        /// </summary>
        public HmiHost Hmi { get; }

        /// <summary>
        /// xUnit calls this once, after the last test of the class, and the HMI ends with its host.
        /// </summary>
        public void Dispose()
        {
            Hmi.Dispose();
        }
    }

    /// <summary>
    /// Classes in the same xUnit collection never run in parallel, so these HMIs do not overlap on
    /// the exe folder's project, snapshot and screenshot files.
    /// </summary>
    [Collection("ProjectFile")]
    public class HmiJobTests : IClassFixture<HmiFixture>
    {
        private readonly HmiHost hmi;

        public HmiJobTests(HmiFixture fixture)
        {
            // Keeps only the host; the fixture itself is not needed after construction.
            hmi = fixture.Hmi;
        }

        [Fact]
        public void StartShowsMainWindowWithAButtonPerZoneConnectedToThePlc()
        {
            // hmi.Ui returns the lambda's result to the test thread, so the form state can be
            // checked with a plain Assert.
            Assert.Equal("Example", hmi.Ui(() => BridelorCreatorProjectHandler.LoadedProject.ProjectName));
            Assert.True(hmi.Ui(() => Program.FormMain.Visible && Controller.plcMainAds.IsConnected));
            // The captions are sorted so the check does not depend on the order in which the
            // buttons were added to the panel.
            Assert.Equal(new[] { "Loading", "Pressing" }, hmi.Ui(() =>
                Get<Panel>(Program.FormMain, "m_pHwZoneButtons").Controls.OfType<Button>().Select(b => b.Text).OrderBy(t => t).ToArray()));
        }

        [Fact]
        public void ZoneButtonBringsItsPageToFront()
        {
            // Everything runs in one Ui call, so the click and the checks see the same form state.
            Assert.True(hmi.Ui(() =>
            {
                Panel buttons = Get<Panel>(Program.FormMain, "m_pHwZoneButtons");
                Button pressing = buttons.Controls.OfType<Button>().Single(b => b.Text == "Pressing");
                Click(pressing);
                Panel pages = Get<Panel>(Program.FormMain, "m_pHwZones");
                // Each zone button's Tag holds its page, and in WinForms the control at index 0 of
                // a Controls collection is the front one, so this checks both the page shown and
                // the highlight colour.
                return pages.Controls[0] == pressing.Tag && pressing.BackColor == Color.SkyBlue;
            }));
        }

        // The page of sequence "Feeder" (zone Loading), brought to front as its overview button does.
        private static BridelorSequenceBaseControl OpenFeeder()
        {
            // The zone's own button is pressed first so its page is in front before its sequence
            // button is pressed.
            BridelorHwZoneBaseControl zone = Zone("Loading");
            Click(Get<Panel>(Program.FormMain, "m_pHwZoneButtons").Controls.OfType<Button>().Single(b => b.Text == "Loading"));
            // The predicate b => true takes the first sequence button that Find returns in the
            // zone.
            Click(Find<BridelorSequenceButton>(zone, b => true));
            // The page is taken from the zone's dictionary keyed by sequence name, not from the
            // button, so callers get the same control each time.
            return zone.SequenceBaseControls["Feeder"];
        }

        private static void Press(Form form, params string[] keys)
        {
            // A key matches either a caption such as "6" or a control name such as "m_btEnter".
            // Keys are pressed in order, so ("6", "5", "m_btEnter") types 65 and confirms it.
            foreach (string key in keys)
                Find<Button>(form, b => b.Text == key || b.Name == key).PerformClick();
        }

        [Fact]
        public void ZoneKeySwitchAndBlinkingAutoReleaseLamp()
        {
            // Ui needs a result, so the lambda returns true only to satisfy it.
            hmi.Ui(() => { Click(Get<Control>(Zone("Loading"), "m_vsAutomatic")); return true; });
            // The switch's variable changes only once the PLC write has come back, hence the wait
            // before the key-switch symbols are read.
            Assert.True(hmi.WaitFor(() => true.Equals(Get<VarSwitchModern>(Zone("Loading"), "m_vsAutomatic").Variable.Value)));
            Assert.True((bool)hmi.PlcRead("GVL_Loading_IOs.xAutomaticModeKeySwitch", typeof(bool)));
            Assert.False((bool)hmi.PlcRead("GVL_Loading_IOs.xManualModeKeySwitch", typeof(bool)));

            // All sequences ready in automatic mode but not yet released: the release lamp blinks.
            hmi.PlcWrite("GVL_Loading.stHwzIf.xAutomaticModeOn", true);
            hmi.PlcWrite("GVL_Loading.stHwzIf.xAllSeqReadyToStart", true);
            // The lamp has to be seen both on and then off, which shows that it blinks rather than
            // staying lit.
            Assert.True(hmi.WaitFor(() => true.Equals(Get<VarButton>(Zone("Loading"), "m_vbHwZoneAutoRelease").VariableWatch.Value)));
            Assert.True(hmi.WaitFor(() => false.Equals(Get<VarButton>(Zone("Loading"), "m_vbHwZoneAutoRelease").VariableWatch.Value)));
            hmi.PlcWrite("GVL_Loading.stHwzIf.xAllSeqAutoRelease", true);
            // Once all sequences are released, the lamp is steadily on.
            Assert.True(hmi.WaitFor(() => true.Equals(Get<VarButton>(Zone("Loading"), "m_vbHwZoneAutoRelease").VariableWatch.Value)));
            // The automatic switch and the release bit are put back, so later tests in this class
            // find the zone in manual mode.
            hmi.Ui(() => { Click(Get<Control>(Zone("Loading"), "m_vsAutomatic")); return true; });
            hmi.PlcWrite("GVL_Loading.stHwzIf.xAllSeqAutoRelease", false);
        }

        [Fact]
        public void PlantAndZoneParametersAreEditedThroughTheNumpad()
        {
            hmi.Ui(() =>
            {
                // Call invokes the main window's handler by name, with a null sender, as a click
                // on the plant settings would.
                Call(Program.FormMain, "m_pPlantSettings_Click", null, EventArgs.Empty);
                // The predicate v => true takes the first input in the plant parameters panel.
                VarIn speed = Find<VarIn>(Get<Control>(Program.FormMain, "m_pParameters"), v => true);
                // OnClick opens the touch numpad for this input, and the visible numpad is the one
                // pressed next.
                Call(speed, "OnClick", EventArgs.Empty);
                Press(Application.OpenForms.OfType<TouchNumpad>().Single(f => f.Visible), "6", "5", "m_btEnter");

                BridelorHwZoneBaseControl zone = Zone("Loading");
                Get<Button>(zone, "m_btParameters").PerformClick();
                VarIn count = Find<VarIn>(Get<Control>(zone, "m_pParametersMain"), v => true);
                Call(count, "OnClick", EventArgs.Empty);
                Press(Application.OpenForms.OfType<TouchNumpad>().Single(f => f.Visible), "1", "2", "m_btEnter");
                return true;
            });
            // The third argument compares to 3 decimal places, so 65 typed on the numpad matches
            // however the PLC's double holds it.
            Assert.Equal(65.0, (double)hmi.PlcRead("GVL_Global_Parameters.rLine_speed", typeof(double)), 3);
            // iLoad_count is read as short, so the expected 12 is compared as a short.
            Assert.Equal(12, (short)hmi.PlcRead("GVL_Loading_Parameters.iLoad_count", typeof(short)));
        }

        [Fact]
        public void SequencePageOpensWithItsStepAndGoesBackToTheOverview()
        {
            // Checks the step text the page shows for the step counter the PLC holds when the test
            // starts.
            Assert.Equal("Grip part", hmi.Ui(() => Get<Label>(OpenFeeder().BridelorSequenceControl, "m_lblSeqActualStepText").Text));
            Assert.Contains("Bit: Gripper open", hmi.Ui(() => Get<ListBox>(OpenFeeder().BridelorSequenceControl, "m_lbLamps").Items.Cast<object>().Select(o => o.ToString()).ToArray()));
            hmi.PlcWrite("GVL_Feeder_HMI.stHmiIf.iHmiMsgStepCounter", (short)3);
            // OpenFeeder is called inside the poll, so each check reads the current label after
            // the new counter value has arrived.
            Assert.True(hmi.WaitFor(() => Get<Label>(OpenFeeder().BridelorSequenceControl, "m_lblSeqActualStepText").Text == "Move to press"));
            Assert.True(hmi.Ui(() =>
            {
                BridelorHwZoneBaseControl zone = Zone("Loading");
                // The Overview button brings the zone's flow panel back to the front of its main
                // panel.
                Get<Button>(zone, "m_btOverview").PerformClick();
                return Get<Panel>(zone, "m_pMain").Controls[0] == Get<FlowLayoutPanel>(zone, "m_flpMain");
            }));
            // Writes counter value 2 back so later tests of this class start from the same step.
            hmi.PlcWrite("GVL_Feeder_HMI.stHmiIf.iHmiMsgStepCounter", (short)2);
        }

        [Fact]
        public void ManualButtonsInGroupsWriteThePlcOnlyOutsideAutomatic()
        {
            // The section labels begin with a space, and they are sorted so button order does not
            // matter.
            Assert.Equal(new[] { " Gripper", " Slide" }, hmi.Ui(() =>
            {
                BridelorSequenceBaseControl page = OpenFeeder();
                Get<Button>(page, "m_btManualControls").PerformClick();
                return Get<Control>(page, "m_pManualControlsMain").Controls.OfType<BridelorManualControlSectionButton>().Select(b => b.m_lbl.Text).OrderBy(t => t).ToArray();
            }));
            Assert.True(hmi.Ui(() =>
            {
                VarButtonTouch open = Find<VarButtonTouch>(Get<Control>(OpenFeeder(), "m_pManualControls"), b => b.Text == "Gripper open");
                // The MouseDown handler is called with null sender and args to press the touch
                // button, which sets the PLC bit read below.
                Call(open, "VarButtonTouch_MouseDown", null, null);
                return open.Enabled;
            }));
            // The bit is already set when Ui returns, so no WaitFor is needed here.
            Assert.True((bool)hmi.PlcRead("GVL_Feeder_HMI.xHmiPbGripper_open", typeof(bool)));

            hmi.PlcWrite("GVL_Loading_IOs.xAutomaticModeKeySwitch", true);
            // With the automatic key switch on, the manual button must become disabled.
            Assert.True(hmi.WaitFor(() => !Find<VarButtonTouch>(Get<Control>(OpenFeeder(), "m_pManualControls"), b => b.Text == "Gripper open").Enabled));
            hmi.PlcWrite("GVL_Loading_IOs.xAutomaticModeKeySwitch", false);
            // Switching back to manual enables the button again and leaves the key switch as it
            // was found.
            Assert.True(hmi.WaitFor(() => Find<VarButtonTouch>(Get<Control>(OpenFeeder(), "m_pManualControls"), b => b.Text == "Gripper open").Enabled));
        }

        [Fact]
        public void SequenceParameterWritesThePlc()
        {
            hmi.Ui(() =>
            {
                BridelorSequenceBaseControl page = OpenFeeder();
                Get<Button>(page, "m_btParameters").PerformClick();
                // Setting Value on the input writes the PLC directly, without going through the
                // numpad.
                Find<VarIn>(Get<Control>(page, "m_pParametersMain"), v => true).Value = 500;
                return true;
            });
            Assert.Equal(500, (short)hmi.PlcRead("GVL_Feeder_Parameters.iFeeder_delay", typeof(short)));
        }

        [Fact]
        public void StepTimeMonitoringShowsARowPerStepAndClearsOnClose()
        {
            // Opening monitoring gives one row per step (8). A second press closes it, and the
            // flow panel then holds no controls at all.
            Assert.Equal(new[] { 8, 0 }, hmi.Ui(() =>
            {
                BridelorSequenceBaseControl page = OpenFeeder();
                Get<Button>(page, "m_btMonitoring").PerformClick();
                int rows = Get<FlowLayoutPanel>(page, "m_flpStepTimeMonitoring").Controls.OfType<BridelorStepTimeMonitoringControl>().Count();
                Get<Button>(page, "m_btMonitoring").PerformClick();
                return new[] { rows, Get<FlowLayoutPanel>(page, "m_flpStepTimeMonitoring").Controls.Count };
            }));
        }

        [Fact]
        public void DiagnoseShowsStepsAndZones()
        {
            // The step grid has 8 rows and the zone grid 9.
            Assert.Equal(new[] { 8, 9 }, hmi.Ui(() =>
            {
                BridelorSequenceBaseControl page = OpenFeeder();
                Get<Button>(page, "m_btDiag").PerformClick();
                return new[] { Get<DataGridView>(page, "m_dgvSteps").Rows.Count, Get<DataGridView>(page, "m_dgvZones").Rows.Count };
            }));
        }

        [Fact]
        public void SystemLayerShowsWhatEachStepDoesWithEachZone()
        {
            // The first row's first two cells hold the step text and that step's entry for the
            // first zone.
            Assert.Equal(new[] { "Wait for part", "I" }, hmi.Ui(() =>
            {
                BridelorSequenceBaseControl page = OpenFeeder();
                Get<Button>(page, "m_btnSystemLayer").PerformClick();
                DataGridViewRow first = Get<DataGridView>(page, "m_dgvSystemLayer").Rows[0];
                return new[] { first.Cells[0].Value.ToString(), first.Cells[1].Value.ToString() };
            }));
        }

        [Fact]
        public void LogicLayerPageOpensForSequencesWithoutRepeater()
        {
            // Feeder's page hides the logic-layer button, while Press's page shows its panel.
            Assert.Equal(new[] { false, true }, hmi.Ui(() =>
            {
                bool feederOffers = Get<Button>(OpenFeeder(), "m_btnLogicLayer").Visible;
                Click(Get<Panel>(Program.FormMain, "m_pHwZoneButtons").Controls.OfType<Button>().Single(b => b.Text == "Pressing"));
                BridelorSequenceBaseControl press = Zone("Pressing").SequenceBaseControls["Press"];
                // Press's page is opened before its button is pressed. Button.PerformClick raises
                // Click only when the button can be selected.
                Click(Find<BridelorSequenceButton>(Zone("Pressing"), b => true));
                Get<Button>(press, "m_btnLogicLayer").PerformClick();
                return new[] { feederOffers, Get<Panel>(press, "m_pLogicLayer").Visible };
            }));
        }

        [Fact]
        public void PlcAlarmBitShowsInTheAlarmLineAndOnTheAlarmPage()
        {
            const string text = "TCMZ Plant Fatal Fault: Plant | Emergency stop pressed";
            hmi.PlcWrite("Global_TCMZ.aFatalFault[0]", true);
            // The alarm line shows each alarm in a child control, so a match in any child's text
            // is enough.
            Assert.True(hmi.WaitFor(() => Get<AlarmLineModern>(Program.FormMain, "alarmLineModern1").Controls.Cast<Control>().Any(c => c.Text.Contains("Emergency stop pressed"))));
            Assert.True(hmi.Ui(() =>
            {
                // The alarm line's click handler puts the alarm page at the front of the main
                // window, which is checked as Controls[0].
                Call(Program.FormMain, "alarmLineModern1_Click", null, EventArgs.Empty);
                DataGridView grid = Find<DataGridView>(Program.FormMain.fmAlarm, g => true);
                return Program.FormMain.Controls[0] == Program.FormMain.fmAlarm
                    && grid.Rows.Cast<DataGridViewRow>().Any(r => "TCMZ Plant Fatal Fault: Plant | Emergency stop pressed".Equals(r.Cells[2].Value));
            }));
            // The fault bit is cleared, and the wait lasts until the alarm leaves the collection,
            // so later tests start with no alarm raised.
            hmi.PlcWrite("Global_TCMZ.aFatalFault[0]", false);
            Assert.True(hmi.WaitFor(() => AlarmServer.AlarmCollection.All(a => a.AlarmText != "TCMZ Plant Fatal Fault: Plant | Emergency stop pressed")));
            // Puts the zone pages back in front after the alarm page.
            hmi.Ui(() => { Program.FormMain.HwZonesBringToFront(); return true; });
        }

        [Fact]
        public void AlarmHistoryListsThePeriodsAlarmsAndGoesBack()
        {
            // The alarm history server stores the start's warning in the background, as a warning.
            Assert.True(hmi.WaitFor(() => Count(MachineDB.MDB.ConnectionString, "SELECT COUNT(*) FROM AlarmHistory WHERE AlarmText LIKE '%Compressed air low' AND AlarmType = 1") > 0));
            // The page lists the alarms of the chosen period, the warning in its colour, once its
            // refresh button is pressed, again if the first press found the page still loading.
            Assert.True(hmi.WaitFor(() =>
            {
                // Each poll brings the history page forward and looks for the warning's text in
                // column 3 on an orange row.
                Program.FormMain.AlarmHistoryBringToFront();
                if (Get<DataGridView>(Program.FormMain.fmAlarmHistory.AlarmHistory, "m_dgvAlarms").Rows.Cast<DataGridViewRow>()
                    .Any(r => "TCMZ Plant Warning Fault: Plant | Compressed air low".Equals(r.Cells[3].Value) && r.DefaultCellStyle.BackColor == Color.Orange))
                    return true;
                // If the warning is not there yet, refresh is pressed and false makes WaitFor poll
                // again, so a press during loading gets another try.
                Get<Button>(Program.FormMain.fmAlarmHistory.AlarmHistory, "m_btRefresh").PerformClick();
                return false;
            }, 10));
            // With "Show warnings" unticked, the next load leaves the warning out.
            hmi.Ui(() =>
            {
                // Unticking the box and refreshing starts a new load without warnings.
                Get<CheckBox>(Program.FormMain.fmAlarmHistory.AlarmHistory, "m_cbShowWarnings").Checked = false;
                Get<Button>(Program.FormMain.fmAlarmHistory.AlarmHistory, "m_btRefresh").PerformClick();
                return true;
            });
            // The grid is read only after the page's background worker has finished loading.
            Assert.True(hmi.WaitFor(() => !Get<System.ComponentModel.BackgroundWorker>(Program.FormMain.fmAlarmHistory.AlarmHistory, "workerData").IsBusy));
            Assert.False(hmi.Ui(() =>
            {
                // The box is ticked again for later loads, and the assertion expects the grid
                // still to hold the rows loaded without warnings.
                Get<CheckBox>(Program.FormMain.fmAlarmHistory.AlarmHistory, "m_cbShowWarnings").Checked = true;
                return Get<DataGridView>(Program.FormMain.fmAlarmHistory.AlarmHistory, "m_dgvAlarms").Rows.Cast<DataGridViewRow>()
                    .Any(r => "TCMZ Plant Warning Fault: Plant | Compressed air low".Equals(r.Cells[3].Value));
            }));
            Assert.True(hmi.Ui(() =>
            {
                // The back button's OnClick returns the main window to its split container,
                // checked as the front control.
                Call(Program.FormMain.fmAlarmHistory.AlarmHistory.m_pbBack, "OnClick", EventArgs.Empty);
                return Program.FormMain.Controls[0] == Get<Control>(Program.FormMain, "m_splitContainerMain");
            }));
        }

        [Fact]
        public void GlobalSequenceResetFansOutToEverySequence()
        {
            // In this round each reset button press sets the reset bits of both sequences and the
            // global fault reset.
            hmi.Ui(() => { Settings(); Click(Get<VarButtonTouch>(Program.FormMain, "m_vbGlobalSeqReset")); Click(Get<VarButtonTouch>(Program.FormMain, "m_vbGlobalReset")); return true; });
            Assert.True((bool)hmi.PlcRead("GVL_Feeder_HMI.stHmiIf.xHmiPbReset", typeof(bool)));
            Assert.True((bool)hmi.PlcRead("GVL_Press_HMI.stHmiIf.xHmiPbReset", typeof(bool)));
            Assert.True((bool)hmi.PlcRead("GVL_Global_HMI.stHmiIf.xHmiFaultReset", typeof(bool)));
            // The same presses again clear the bits, shown here on Press's reset bit, so the
            // buttons toggle and the test leaves them cleared.
            hmi.Ui(() => { Settings(); Click(Get<VarButtonTouch>(Program.FormMain, "m_vbGlobalSeqReset")); Click(Get<VarButtonTouch>(Program.FormMain, "m_vbGlobalReset")); return true; });
            Assert.False((bool)hmi.PlcRead("GVL_Press_HMI.stHmiIf.xHmiPbReset", typeof(bool)));
        }

        [Fact]
        public void SnapshotSavesAndRestoresTheInputValues()
        {
            // Saving returns the number of input variables stored in the snapshot, 4 for this
            // project.
            Assert.Equal(4, hmi.Ui(() => ProcessSetValuesServer.SaveAllInputVariables("Job snapshot")));
            double saved = (double)hmi.PlcRead("GVL_Global_Parameters.rLine_speed", typeof(double));
            hmi.PlcWrite("GVL_Global_Parameters.rLine_speed", saved + 10);
            // Waits until the plant parameter on screen shows the value the PLC now holds, so the
            // change is known to have arrived before restoring.
            Assert.True(hmi.WaitFor(() => Convert.ToDouble(Find<VarIn>(Get<Control>(Program.FormMain, "m_pParameters"), v => true).Variable.Value)
                == (double)TwinCAT.Ads.StandInPlc.Get(Controller.plcMainAds.AmsAddress).Read("GVL_Global_Parameters.rLine_speed", typeof(double))));
            hmi.Ui(() =>
            {
                // A broken file beside it hides no saved snapshot.
                string broken = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProcessSetValues", "ProcessSetValues_broken.json");
                // A file holding only "{" cannot be read as JSON, and listing must still find "Job
                // snapshot" beside it.
                File.WriteAllText(broken, "{");
                try
                {
                    ProcessSetValuesFile file = ProcessSetValuesServer.GetAllProcessSetValuesFiles().First(f => f.Name == "Job snapshot");
                    ProcessSetValuesServer.RestoreProcessSetValues(file.ProcessSetValues);
                }
                finally
                {
                    // The broken file is deleted in finally, so a failed restore does not leave it
                    // for later tests.
                    File.Delete(broken);
                }
                return true;
            });
            // Restoring all values brings the line speed back to what was saved.
            Assert.Equal(saved, (double)hmi.PlcRead("GVL_Global_Parameters.rLine_speed", typeof(double)), 3);

            // One selected value alone: the zone's count comes back, the line speed stays.
            hmi.PlcWrite("GVL_Loading_Parameters.iLoad_count", (short)99);
            hmi.PlcWrite("GVL_Global_Parameters.rLine_speed", saved + 20);
            // Waits until the zone's count shows 99, so the restore below starts from the changed
            // value.
            Assert.True(hmi.WaitFor(() => Find<VarIn>(Get<Control>(Zone("Loading"), "m_pParametersMain"), v => true).Variable.Value.Equals((short)99)));
            Assert.True(hmi.Ui(() =>
            {
                ProcessSetValuesFile file = ProcessSetValuesServer.GetAllProcessSetValuesFiles().First(f => f.Name == "Job snapshot");
                // Only iLoad_count is restored; the line speed keeps saved + 20.
                bool restored = ProcessSetValuesServer.RestoreProcessSetValue(file.ProcessSetValues.Single(v => v.Variable.Name == "GVL_Loading_Parameters.iLoad_count"));
                // The snapshot file is deleted, so a later save under the same name is the one
                // First finds.
                File.Delete(file.File);
                return restored;
            }));
            Assert.NotEqual((short)99, (short)hmi.PlcRead("GVL_Loading_Parameters.iLoad_count", typeof(short)));
            Assert.Equal(saved + 20, (double)hmi.PlcRead("GVL_Global_Parameters.rLine_speed", typeof(double)), 3);
        }

        [Fact]
        public void SwitchChangeIsStoredInTheSetValueHistory()
        {
            string db = hmi.Ui(() =>
            {
                // Toggles the safety key switch. The database path is read on the UI thread while
                // the switch is pressed.
                Click(Get<Control>(Zone("Loading"), "m_vsSafetyFunction"));
                return MachineDB.MDB.ConnectionString;
            });
            // Both the value history and the alarm history must get a row for the change.
            Assert.True(hmi.WaitFor(() => Count(MachineDB.MDB.ConnectionString, "SELECT COUNT(*) FROM ProcessValueHistory WHERE Variable LIKE '%xSafetyFunctionKeySwitch'") > 0));
            Assert.True(hmi.WaitFor(() => Count(MachineDB.MDB.ConnectionString, "SELECT COUNT(*) FROM AlarmHistory WHERE AlarmText LIKE 'Set value changed%xSafetyFunctionKeySwitch%'") > 0));
        }

        [Fact]
        public void ParameterWithHistoryIsRecorded()
        {
            // 71.5 is written to the first input on the plant parameters panel.
            hmi.Ui(() => { Find<VarIn>(Get<Control>(Program.FormMain, "m_pParameters"), v => true).Value = 71.5; return true; });
            // The table name comes from the plant's first parameter ID with dashes replaced, so an
            // ID "ab-cd" gives parameter_ab_cd. Exactly one row with 71.5 is expected.
            Assert.True(hmi.WaitFor(() => Count(MachineDB.MDB.ConnectionString, "SELECT COUNT(*) FROM parameter_"
                + BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].Parameters[0].ID.ToString().Replace("-", "_") + " WHERE Data = 71.5") == 1));
        }

        /// <summary>
        /// Opens a new connection on each call, so polling from the test thread shares no
        /// connection with the HMI. Callers pass a COUNT query, whose result SQLite returns as a
        /// 64-bit integer, hence the cast to long.
        /// </summary>
        internal static long Count(string connectionString, string sql)
        {
            using (var connection = new System.Data.SQLite.SQLiteConnection(connectionString))
            using (var command = new System.Data.SQLite.SQLiteCommand(sql, connection))
            {
                // The connection is opened only after the command is created, and both are
                // disposed when the using block ends.
                connection.Open();
                return (long)command.ExecuteScalar();
            }
        }

        [Fact]
        public void ScreenshotIsSavedToTheScreenshotsFolder()
        {
            // CloseDialogsWhile runs the press and returns the message of the info box it closes,
            // so the box does not block the UI thread.
            string message = hmi.Ui(() => CloseDialogsWhile<MessageBoxInfo>(() => { Settings(); Get<Button>(Program.FormMain, "m_btTakeScreenshot").PerformClick(); }, b => b.Message));
            Assert.StartsWith("Screenshot successfully saved", message);
            // The check is only that some Screenshot_*.png exists in the folder, not which run
            // wrote it.
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Screenshots"), "Screenshot_*.png"));
        }

        [Fact]
        public void FullscreenAndWindowSwitch()
        {
            // Without a window manager the X server keeps the window's size, so the border style is
            // what shows the switch here.
            Assert.Equal(new[] { FormBorderStyle.None, FormBorderStyle.Sizable }, hmi.Ui(() =>
            {
                Settings();
                Button fullScreen = Get<Button>(Program.FormMain, "m_btSwitchFullScreen");
                // The same button switches full screen on and then off again, so the window ends
                // in its first state.
                fullScreen.PerformClick();
                FormBorderStyle first = Program.FormMain.FormBorderStyle;
                fullScreen.PerformClick();
                return new[] { first, Program.FormMain.FormBorderStyle };
            }));
        }
    }

    /// <summary>
    /// The HMI started as the README starts it, with a PLC that already holds the language index 1
    /// and a time-out of Feeder's step 2 when the HMI connects.
    /// </summary>
    public class SeededHmiFixture : HmiFixture
    {
        /// <summary>
        /// Language index 1 and a time-out on Feeder's step 2 are in the PLC before the HMI
        /// connects.
        /// </summary>
        public SeededHmiFixture()
            : base(("GVL_Global_HMI.iHmiLanguageIndex", (short)1), ("GVL_Feeder.aStepMonitoringMatrix[2].xTimeoutOccurred", true))
        {
        }
    }

    [Collection("ProjectFile")]
    public class HmiSeededStartTests : IClassFixture<SeededHmiFixture>
    {
        private readonly HmiHost hmi;

        public HmiSeededStartTests(SeededHmiFixture fixture)
        {
            hmi = fixture.Hmi;
        }

        [Fact]
        public void LanguageSwitchesFromThePlcAndFromTheComboBox()
        {
            // Index 1 from the start shows the German caption on the exit button.
            Assert.True(hmi.WaitFor(() => Get<Button>(Program.FormMain, "m_btExit").Text == "HMI beenden"));
            hmi.PlcWrite("GVL_Global_HMI.iHmiLanguageIndex", (short)0);
            // Writing index 0 to the PLC switches the caption to English.
            Assert.True(hmi.WaitFor(() => Get<Button>(Program.FormMain, "m_btExit").Text == "Close HMI"));
            Assert.Equal("HMI beenden", hmi.Ui(() =>
            {
                // Choosing German in the combo box switches the caption back without the PLC.
                Get<ComboBox>(Program.FormMain, "comboBoxLanguages").SelectedItem = LanguageId.German;
                return Get<Button>(Program.FormMain, "m_btExit").Text;
            }));
        }

        [Fact]
        public void StepTimeOutAtStartIsStoredAsAWarningInTheAlarmHistory()
        {
            // The time-out present at start must be stored exactly once, as a warning (AlarmType
            // 1).
            Assert.True(hmi.WaitFor(() => HmiJobTests.Count(MachineDB.MDB.ConnectionString,
                "SELECT COUNT(*) FROM AlarmHistory WHERE AlarmText LIKE 'Step time-out: Feeder |%(2)!' AND AlarmType = 1") == 1));
        }
    }

    [Collection("ProjectFile")]
    public class HmiStartAndExitTests
    {
        [Fact]
        public void UnhandledErrorShowsTheDialogContinueGoesOnAndExitEndsTheProgram()
        {
            // This test ends the program, so it starts its own HMI instead of using a fixture.
            using (HmiHost hmi = HmiHost.Start())
            {
                // Continue keeps the program running, and the dialog's details must name the
                // raised fault.
                Assert.Contains("Job test fault", ChooseInUnhandledErrorDialog(hmi, "Continue", false));
                // After Continue the error dialog is gone and the main window is still shown.
                Assert.True(hmi.WaitFor(() => !Application.OpenForms.OfType<FormUnhandledException>().Any() && Program.FormMain.Visible));

                // Raised in a dialog, as from the set-value snapshot dialog, Exit ends the program too.
                ChooseInUnhandledErrorDialog(hmi, "Exit", true);
                // After Exit, the HMI's UI thread must have ended.
                Assert.True(hmi.UiThreadEnded());
            }
        }

        // Raises a fault while the HMI's message loop paints a control of the main window or of a
        // modal dialog, as a faulty handler's would be, presses the choice in the error dialog and
        // returns the dialog's details.
        private static string ChooseInUnhandledErrorDialog(HmiHost hmi, string choice, bool inDialog)
        {
            // The Ui overload passes inDialog into the lambda as d.
            hmi.Ui(d =>
            {
                var faulty = new Panel { Size = new Size(10, 10) };
                // The panel removes itself before throwing, so it throws only once and no second
                // error dialog opens.
                faulty.Paint += (s, e) => { faulty.Parent.Controls.Remove(faulty); throw new InvalidOperationException("Job test fault"); };
                if (d)
                {
                    var dialog = new Form();
                    dialog.Controls.Add(faulty);
                    // ShowDialog is queued with BeginInvoke because it blocks until the dialog
                    // closes; called directly, Ui would not return.
                    Program.FormMain.BeginInvoke(new Action(() => dialog.ShowDialog()));
                    return true;
                }
                // Brought to front and invalidated so the message loop paints the panel and its
                // handler throws.
                Program.FormMain.Controls.Add(faulty);
                faulty.BringToFront();
                faulty.Invalidate();
                return true;
            }, inDialog);
            // The error dialog appears on a later pass of the message loop, hence the wait.
            Assert.True(hmi.WaitFor(() => Application.OpenForms.OfType<FormUnhandledException>().Any()));
            return hmi.Ui(c =>
            {
                FormUnhandledException dialog = Application.OpenForms.OfType<FormUnhandledException>().Single();
                // The details are read before the button is pressed, because the press may close
                // the dialog.
                string text = Get<TextBox>(dialog, "m_tbDetails").Text;
                Find<Button>(dialog, b => b.Text == c).PerformClick();
                return text;
            }, choice);
        }

        [Fact]
        public void CloseHmiEndsTheProgram()
        {
            using (HmiHost hmi = HmiHost.Start())
            {
                // The exit button ends the UI thread, so this test too uses its own host.
                hmi.Ui(() => { Settings(); Get<Button>(Program.FormMain, "m_btExit").PerformClick(); return true; });
                Assert.True(hmi.UiThreadEnded());
            }
        }

        [Fact]
        public void SequenceWithTwoCmzEntriesRaisesItsCmzAlarms()
        {
            JObject project = ExampleProject();
            ((JArray)project["BridelorCreatorPlants"][0]["HwZones"][0]["Sequences"][0]["CMZ"]).RemoveAt(2);
            string folder = ExeFolderWithProject(project.ToString());

            // The PLC starts with Feeder.aCmz[2] set, which must raise an alarm named after the
            // zone and sequence.
            using (HmiHost hmi = HmiHost.Start(folder, true, ("Feeder.aCmz[2]", true)))
            {
                Assert.True(hmi.WaitFor(() => AlarmServer.AlarmCollection.Any(a => a.AlarmText.StartsWith("Loading, Feeder "))));
            }
            // The folder is deleted only after the host is disposed.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void FailedStartReportsTheErrorAndEnds()
        {
            JObject project = ExampleProject();
            // A project without plants makes the start fail in OnStartUpFinished.
            project["BridelorCreatorPlants"] = new JArray();
            string folder = ExeFolderWithProject(project.ToString());

            using (HmiHost hmi = HmiHost.Start(folder, false))
            {
                // CloseErrorBox returns the error text, and the program must end afterwards.
                Assert.StartsWith("An error occured in FormStart.OnStartUpFinished()", hmi.CloseErrorBox());
                Assert.True(hmi.UiThreadEnded());
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WithoutProjectFileTheStartReportsItAndEnds()
        {
            // With null no project file is written, so the start reports that no *.seo file was
            // found.
            string folder = ExeFolderWithProject(null);

            using (HmiHost hmi = HmiHost.Start(folder, false))
            {
                Assert.StartsWith("Bridelor Studio project file *.seo not found", hmi.CloseErrorBox());
                Assert.True(hmi.UiThreadEnded());
            }
            Directory.Delete(folder, true);
        }
    }
}
