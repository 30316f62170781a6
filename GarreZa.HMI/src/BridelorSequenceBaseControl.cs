using Bridelor.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GarreZa.HMI
{
    public partial class BridelorSequenceBaseControl : UserControl
    {
        /// <summary>
        /// Set by Init; most methods below read it and assume Init has run.
        /// </summary>
        private BridelorCreatorSequence seq;

        /// <summary>
        /// Each Init overload sets only its own controller. Code that supports both branches on
        /// which one is non-null.
        /// </summary>
        private AdsController adsController;
        private OpcController opcController;

        #region ItemVariables

        private ItemVariable bAutomaticReleased;
        private ItemVariable xHmiMsgStepTimeoutStored;
        private ItemAlarm xHmiMsgStepTimeoutStoredAlarm;
        private ItemAlarm xHmiMsgInterlockAlarm;
        private ItemVariable _VariableStepCounter;

        #endregion ItemVariables

        private ItemVariable xDisableManualModePanel;
        private ItemVariable xDisableParameterPanel;
        private ItemVariable xDisableStepTimeMonitoringPanel;
        private ItemVariable xDisableDiagnosePanel;
        public List<BridelorDriver> Drivers { get; set; }
        private ItemVariable _parentHwZoneIsInAutoMode;

        private Telerik.WinControls.UI.RadDiagram m_diagram;
        private bool LogicLayerDiagramInitialized;

        /// <summary>
        /// A separate connection owned by this control for the step-monitoring rows. It exists only
        /// while the monitoring panel is built.
        /// </summary>
        private AdsController adsControllerStepMonitoring;

        private ItemVariable variableParameterSize;
        public ItemVariable VariableParameterSize
        {
            get
            {
                return variableParameterSize;
            }
            set
            {
                variableParameterSize = value;
                if (variableParameterSize != null)
                {
                    variableParameterSize.ValueChanged += VariableParameterSize_ValueChanged;
                    // Applied once at assignment, so the panel width follows the current value
                    // without waiting for a change.
                    VariableParameterSize_ValueChanged(null, null);
                }
            }
        }

        private void VariableParameterSize_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            try
            {
                // A value that cannot be converted is swallowed and leaves the width unchanged.
                int _width = Convert.ToInt32(variableParameterSize.Value);
                this.m_pParameters.Size = new Size(_width, 50);
            }
            catch (Exception)
            {
            }
        }

        public BridelorSequenceBaseControl()
        {
            InitializeComponent();
            
            // Double buffering with all painting in WM_PAINT reduces flicker while the side panels
            // repaint.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.CacheText, true);
            
            // Both scrollbars are hidden and zeroed so the control never scrolls itself; the inner
            // panels scroll their own content.
            this.AutoScroll = false;
            this.HorizontalScroll.Visible = false;
            this.HorizontalScroll.Maximum = 0;
            this.VerticalScroll.Visible = false;
            this.VerticalScroll.Maximum = 0;
            
            Drivers = new List<BridelorDriver>();

            RegisterControls();

            // A language change rebuilds the step-monitoring rows and the system-layer grid so
            // their texts follow the new language. Both read seq, so they assume Init has run.
            LanguageServer.CurrentIDChanged += CurrentIdChanged;

            // wenn Systemlayer oder DiagView nicht aktioviert sind, die entsprechenden Buttons und Abstandhaltepanels ausblenden
            if (!BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableSystemLayerView)
            {
                m_btnSystemLayer.Visible = false;
                m_pSpaceSystemLayer.Visible = false;
            }

            if (!BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableDiagnoseView)
            {
                m_btDiag.Visible = false;
                m_pSpaceDiag.Visible = false;
            }

            SizeChanged += BridelorSequenceBaseControl_SizeChanged;

            // Every 500 ms the timeout flag is re-evaluated, so the button colour is reapplied
            // even when no change event arrives.
            PulseHelper.InitPulse();
            PulseHelper.Pulse500ms += PulseHelper_Pulse;

            m_voInterval.Variable = new ItemIntern("", 0d, false) { Value = BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.PlcInterval };
            m_voProcTimeMonBuffer.Variable = BridelorSequenceControl.varProcTimeMonBuffer;
            m_voProcTimeSteps.Variable = BridelorSequenceControl.varProcTimeSteps;
            m_voProcTimeZones.Variable = BridelorSequenceControl.varProcTimeZones;

            BridelorHmiHelper.SequenceControls.Add(BridelorSequenceControl);

            m_pParameters.VisibleChanged += M_pManualControls_VisibleChanged;
        }

        private void M_pManualControls_VisibleChanged(object sender, EventArgs e)
        {
            // The 6 px spacer next to the parameters panel is shown exactly when m_pParameters is
            // visible.
            m_pManualControlsMainSpace.Visible = m_pParameters.Visible;
        }

        private void PulseHelper_Pulse()
        {
            BMsgTimeout_ValueChanged(null, null);
        }

        private void BridelorSequenceBaseControl_SizeChanged(object sender, EventArgs e)
        {
        }

        private void CurrentIdChanged(object sender, EventArgs e)
        {
            InitStepMonitoring();
            CreateSystemLayerDataGrid();
        }

        private void RegisterControls()
        {
            LanguageServer.RegisterControlInLanguageServer(m_lblSeqManualControls);
            LanguageServer.RegisterControlInLanguageServer(m_lblSeqStepTimeMonitoring);
            LanguageServer.RegisterControlInLanguageServer(m_lblSeqDiagnose);
        }

        #region Init

        public void Init(AdsController AdsController, BridelorCreatorSequence Sequence, ItemVariable parentHwZoneIsInAutoMode, ItemVariable parentHwZoneSafetyKey)
        {
            _parentHwZoneIsInAutoMode = parentHwZoneIsInAutoMode;

            this.seq = Sequence;
            this.adsController = AdsController;

            BridelorSequenceControl.Init(AdsController, Sequence.NamePlcOpenCompliant, Sequence, parentHwZoneIsInAutoMode, parentHwZoneSafetyKey);

            bAutomaticReleased = new ItemAds(adsController, Sequence.SequenceGvlName.ToPlcOpenCompliantString() + ".stSeqIf.xSeqAutomaticReleased", typeof(bool));
            bAutomaticReleased.ValueChanged += BAutomaticReleased_ValueChanged;

            xHmiMsgStepTimeoutStored = new ItemAds(adsController, Sequence.SequenceGvlHmiName.ToPlcOpenCompliantString() + ".stHmiIf.xHmiMsgStepTimeoutStored", typeof(bool));
            xHmiMsgStepTimeoutStored.ValueChanged += BMsgTimeout_ValueChanged;
            // This reads the same PLC flag as xHmiMsgStepTimeoutStored above. That item drives the
            // button colour, and this one raises a medium-severity warning. The interlock alarm
            // below is high severity and not a warning.
            xHmiMsgStepTimeoutStoredAlarm = new ItemAdsAlarm(adsController, Sequence.SequenceGvlHmiName.ToPlcOpenCompliantString() + ".stHmiIf.xHmiMsgStepTimeoutStored", typeof(bool), $"Step time-out occurred in \"{seq.ParentHwZone.Name} | {seq.Name}\"!");
            xHmiMsgStepTimeoutStoredAlarm.Warning = true;
            xHmiMsgStepTimeoutStoredAlarm.Severity = AlarmSeverity.Minor;

            xHmiMsgInterlockAlarm = new ItemAdsAlarm(adsController, Sequence.SequenceGvlHmiName.ToPlcOpenCompliantString() + ".stHmiIf.xHmiMsgInterlockFault", typeof(bool), $"Interlock occurred in \"{seq.ParentHwZone.Name} | {seq.Name}\"!");
            xHmiMsgInterlockAlarm.Severity = AlarmSeverity.Major;

            // These four names use SequenceGvlHmiName as is, without ToPlcOpenCompliantString.
            this.xDisableManualModePanel = new ItemAds(adsController, seq.SequenceGvlHmiName + ".xDisableManualModePanel", typeof(bool));
            this.xDisableParameterPanel = new ItemAds(adsController, seq.SequenceGvlHmiName + ".xDisableParameterPanel", typeof(bool));
            this.xDisableStepTimeMonitoringPanel = new ItemAds(adsController, seq.SequenceGvlHmiName + ".xDisableStepTimeMonitoringPanel", typeof(bool));
            this.xDisableDiagnosePanel = new ItemAds(adsController, seq.SequenceGvlHmiName + ".xDisableDiagnosePanel", typeof(bool));

            // Typed Int16 to match the (Int16) casts in ProcessStepText and
            // _VariableStepCounter_ValueChanged.
            _VariableStepCounter = new ItemAds(adsController,
            $"{seq.SequenceGvlHmiName}.stHmiIf.iHmiMsgStepCounter", typeof(Int16));
            _VariableStepCounter.ValueChanged += _VariableStepCounter_ValueChanged;

            // Alle StepTimeouts auf dieser Sequenz ueberwachen (monitoring ist Sache der PLC)
            foreach (BridelorCreatorStepBase step in seq.Steps)
            {
                // The PLC array is indexed by step.ID, not by the step's position in seq.Steps.
                // Tag carries the step, so the handler can name it in the alarm text.
                ItemAds timeoutItem = new ItemAds(adsController, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].xTimeoutOccurred", typeof(bool));
            timeoutItem.Tag = step;
                timeoutItem.ValueChanged += ItemTimeoutOccurred_ValueChanged;
            }

            // InitCommon subscribes to the panel-disable items, the step counter and
            // bAutomaticReleased created above, so it has to run after them. InitParameters also
            // receives bAutomaticReleased.
            InitCommon();
            InitManualControls();
            InitParameters();
            m_pStepTimeMonitoring.VisibleChanged += M_pStepTimeMonitoring_VisibleChanged;
        }

        public void Init(OpcController OpcController, BridelorCreatorSequence Sequence, ItemVariable parentHwZoneIsInAutoMode, ItemVariable parentHwZoneSafetyKey)
        {
            _parentHwZoneIsInAutoMode = parentHwZoneIsInAutoMode;

            this.seq = Sequence;
            this.opcController = OpcController;

            // Every ItemOpc for this sequence is created between SuspendApplyChanges and
            // RestoreApplyChanges. Items added to this method belong inside that pair.
            opcController.SuspendApplyChanges();
            try
            {

            BridelorSequenceControl.Init(OpcController, Sequence.NamePlcOpenCompliant, Sequence, parentHwZoneIsInAutoMode, parentHwZoneSafetyKey);

            bAutomaticReleased = new ItemOpc(opcController, Sequence.SequenceGvlName.ToPlcOpenCompliantString() + ".stSeqIf.xSeqAutomaticReleased");
            bAutomaticReleased.ValueChanged += BAutomaticReleased_ValueChanged;

            xHmiMsgStepTimeoutStored = new ItemOpc(opcController, Sequence.SequenceGvlHmiName.ToPlcOpenCompliantString() + ".stHmiIf.xHmiMsgStepTimeoutStored");
            xHmiMsgStepTimeoutStored.ValueChanged += BMsgTimeout_ValueChanged;
            xHmiMsgStepTimeoutStoredAlarm = new ItemOpcAlarm(opcController, Sequence.SequenceGvlHmiName.ToPlcOpenCompliantString() + ".stHmiIf.xHmiMsgStepTimeoutStored", $"Step time-out occurred in \"{seq.ParentHwZone.Name} | {seq.Name}\"!");
            xHmiMsgStepTimeoutStoredAlarm.Warning = true;
            xHmiMsgStepTimeoutStoredAlarm.Severity = AlarmSeverity.Minor;

            xHmiMsgInterlockAlarm = new ItemOpcAlarm(opcController, Sequence.SequenceGvlHmiName.ToPlcOpenCompliantString() + ".stHmiIf.xHmiMsgInterlockFault", $"Interlock occurred in \"{seq.ParentHwZone.Name} | {seq.Name}\"!");
            xHmiMsgInterlockAlarm.Severity = AlarmSeverity.Major;

            this.xDisableManualModePanel = new ItemOpc(opcController, seq.SequenceGvlHmiName + ".xDisableManualModePanel");
            this.xDisableParameterPanel = new ItemOpc(opcController, seq.SequenceGvlHmiName + ".xDisableParameterPanel");
            this.xDisableStepTimeMonitoringPanel = new ItemOpc(opcController, seq.SequenceGvlHmiName + ".xDisableStepTimeMonitoringPanel");
            this.xDisableDiagnosePanel = new ItemOpc(opcController, seq.SequenceGvlHmiName + ".xDisableDiagnosePanel");

            _VariableStepCounter = new ItemOpc(opcController,
            $"{seq.SequenceGvlHmiName}.stHmiIf.iHmiMsgStepCounter");

            // Alle StepTimeouts auf dieser Sequenz ueberwachen (monitoring ist Sache der PLC)
            foreach (BridelorCreatorStepBase step in seq.Steps)
            {
                ItemOpc timeoutItem = new ItemOpc(opcController, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].xTimeoutOccurred");
                timeoutItem.Tag = step;
                timeoutItem.ValueChanged += ItemTimeoutOccurred_ValueChanged;
            }

            }
            finally
            {
                opcController.RestoreApplyChanges();
            }

            m_pStepTimeMonitoring.VisibleChanged += M_pStepTimeMonitoring_VisibleChanged;
        }

        private void ItemTimeoutOccurred_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // Only a change to true adds a history entry; a change back to false is ignored. Each
            // new true value adds another entry.
            if (e.Value is bool timoutChangedValue && timoutChangedValue)
            {
                if (sender is ItemVariable item && item.Tag is BridelorCreatorStepBase step)
                {
                    var alarm = new ItemInternAlarm("", $"Step time-out: {seq.Name} | {step.Name} ({step.ID})!", false)
                    {
                        State = AlarmState.InTo,
                        AlarmInDateTime = DateTime.Now,
                        Warning = true,
                        SystemAlarm = false
                    };
                    AlarmServer.AddToHistory(alarm);
                }
            }
        }
        private void ParentHwZoneIsInAutoMode_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            bool visibleOwnPart;
            // Manual buttons are enabled only when both values are known bools and both are false:
            // the zone is not in auto and the sequence is not released for automatic. An unknown
            // (null) value disables them.
            if (_parentHwZoneIsInAutoMode.Value is bool isInAutoMode
                &&  bAutomaticReleased.Value is bool isReleasedForAutomatic)
            {
                visibleOwnPart = !isInAutoMode && !isReleasedForAutomatic;
            }
            else
            {
                visibleOwnPart = false;
            }
            foreach (var control in m_pManualControls.Controls.OfType<Control>())
            {
                DisableOrEnableVarButtonInControl(control, visibleOwnPart);
            }
        }

        /// <summary>
        /// Searches the whole control tree for VarButtonTouch at any depth, and does not descend
        /// into a button once found. Pin checkboxes and labels are left unchanged.
        /// </summary>
        private void DisableOrEnableVarButtonInControl(Control control, bool enabled)
        {
            if (control is Bridelor.Core.Controls.VarButtonTouch button)
            {
                button.Enabled = enabled;
                return;
            }
            else
            {
                foreach (var childControl in control.Controls.OfType<Control>())
                {
                    DisableOrEnableVarButtonInControl(childControl, enabled);
                }
            }
        }

        public void InitCommon()
        {
            // wenn LogicLayerView nicht aktiviert ist oder die Sequence Loops enthaelt, die Buttons ausblenden
            if (!BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableLogicLayerView ||
                seq.Steps.Any(s => s is BridelorCreatorStepLoop))
            {
                m_btnLogicLayer.Visible = false;
                m_pSpaceLogicLayer.Visible = false;
            }

            xDisableManualModePanel.ValueChanged += XDisableManualModePanel_ValueChanged;
            xDisableParameterPanel.ValueChanged += XDisableParameterPanel_ValueChanged;
            xDisableStepTimeMonitoringPanel.ValueChanged += XDisableStepTimeMonitoringPanel_ValueChanged;
            xDisableDiagnosePanel.ValueChanged += XDisableDiagnosePanel_ValueChanged;
            
            // Each handler is called once so the buttons reflect current values without waiting
            // for the first change event. A null value leaves the button enabled.
            XDisableManualModePanel_ValueChanged(null, null);
            XDisableParameterPanel_ValueChanged(null, null);
            XDisableStepTimeMonitoringPanel_ValueChanged(null, null);
            XDisableDiagnosePanel_ValueChanged(null, null);

            _VariableStepCounter.ValueChanged += VariableStepCounter_ValueChanged;
            VariableStepCounter_ValueChanged(null, null);

            // A change in either auto mode or automatic release re-evaluates the manual buttons.
            _parentHwZoneIsInAutoMode.ValueChanged += ParentHwZoneIsInAutoMode_ValueChanged;
            bAutomaticReleased.ValueChanged += ParentHwZoneIsInAutoMode_ValueChanged;
            ParentHwZoneIsInAutoMode_ValueChanged(null, null);
            seq.ShowIndicationChanged += Seq_ShowIndicationChanged;
            BridelorSequenceControl.CommonInit();
        }

        private void Seq_ShowIndicationChanged()
        {
        }

        private void VariableStepCounter_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // ValueChanged may arrive on a non-UI thread. Invoke runs the highlight on the
            // control's own thread.
            if (base.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(delegate
                {
                    ProcessStepText();
                }));
            }
            else
            {
                ProcessStepText();
            }
        }

        private void ProcessStepText()
        {
            if (seq == null || _VariableStepCounter.Value == null)
                return;
            try
            {
                // The PLC step counter is treated as 1-based: a counter of 3 highlights
                // seq.Steps[2]. A counter of 0, one above the step count, or a value that is not a
                // boxed Int16 throws inside the try, and no step is highlighted.
                int stepIndex = ((Int16)_VariableStepCounter.Value) - 1;
                hostLogicLayer.HighlightCurrentStep(seq.Steps[stepIndex]);
            }
            catch
            { }
        }

        private void XDisableDiagnosePanel_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (xDisableDiagnosePanel.Value != null && (bool)xDisableDiagnosePanel.Value)
                m_btDiag.Enabled = false;
            else
                m_btDiag.Enabled = true;
        }

        private void XDisableStepTimeMonitoringPanel_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (xDisableStepTimeMonitoringPanel.Value != null && (bool)xDisableStepTimeMonitoringPanel.Value)
                m_btMonitoring.Enabled = false;
            else
                m_btMonitoring.Enabled = true;
        }

        private void XDisableParameterPanel_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (xDisableParameterPanel.Value != null && (bool)xDisableParameterPanel.Value)
                m_btParameters.Enabled = false;
            else
                m_btParameters.Enabled = true;
        }

        private void XDisableManualModePanel_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (xDisableManualModePanel.Value != null && (bool)xDisableManualModePanel.Value)
                m_btManualControls.Enabled = false;
            else
                m_btManualControls.Enabled = true;
        }

        bool InitDiagPanelDone = false;
        /// <summary>
        /// Runs only once per control; later calls return. The DataBindingComplete handlers are
        /// attached before DataSource, so the first binding is handled too.
        /// </summary>
        private void InitDiagPanel(BridelorCreatorSequence seq)
        {
            if (!InitDiagPanelDone)
            {
                InitDiagPanelDone = true;
            }
            else
            {
                return;
            }

            m_dgvSteps.AutoGenerateColumns = true;
            m_dgvSteps.DataBindingComplete += M_dgvSteps_DataBindingComplete;
            m_dgvSteps.DataSource = new SortableBindingList<BridelorCreatorStepBase>(seq.Steps);

            m_dgvZones.AutoGenerateColumns = true;
            m_dgvZones.DataBindingComplete += M_dgvZones_DataBindingComplete;
            m_dgvZones.DataSource = new SortableBindingList<BridelorCreatorZoneBase>(seq.Zones);
        }

        private void M_dgvZones_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // After binding, no row is left selected or current.
            m_dgvZones.ClearSelection();
            m_dgvZones.CurrentCell = null;

            try
            {
                m_dgvZones.AutoResizeColumns();

                // The Uuid column exists only if AutoGenerateColumns created one from the zone
                // type.
                if (m_dgvZones.Columns.Contains("Uuid"))
                    m_dgvZones.Columns["Uuid"].Visible = false;
            }
            catch (Exception ex)
            {

            }
        }

        private void M_dgvSteps_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            m_dgvSteps.ClearSelection();
            m_dgvSteps.CurrentCell = null;

            try
            {
                m_dgvSteps.AutoResizeColumns();
            }
            catch (Exception ex)
            {

            }
        }

        private void BAutomaticReleased_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// -1 means no step counter or timeout step has been seen yet.
        /// </summary>
        short _currentStepCounter = -1;
        short _lastStepWithTimeout = -1;
        private void _VariableStepCounter_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            _currentStepCounter = (Int16)_VariableStepCounter.Value;
        }

        private void BMsgTimeout_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (xHmiMsgStepTimeoutStored == null || xHmiMsgStepTimeoutStored.Value == null)
                return;

            // True paints the monitoring button orange and false makes it transparent. A null
            // value returns early and keeps the current colour.
            if ((bool)xHmiMsgStepTimeoutStored.Value)
            {
                m_btMonitoring.BackColor = Color.DarkOrange;

                if (_currentStepCounter != _lastStepWithTimeout)
                {
                    _lastStepWithTimeout = _currentStepCounter;
                }
            }
            else
            {
                m_btMonitoring.BackColor = Color.Transparent;
            }
        }


        bool InitParameterControlsDone = false;
        /// <summary>
        /// Runs only once. The parameters button and its spacer are hidden when there is no
        /// sequence or it has no parameters.
        /// </summary>
        public void InitParameters()
        {
            if (!InitParameterControlsDone)
            {
                InitParameterControlsDone = true;
            }
            else
            {
                return;
            }

            if (seq == null)
            {
                this.m_btParameters.Visible = false;
                this.m_pSpaceParameters.Visible = false;
            }
            else if (seq.Parameters != null && seq.Parameters.Count > 0)
            {
                // Exactly one of adsController and opcController is set, depending on which Init
                // overload ran.
                BridelorParameterControlsHelper.CreateParameterControls(seq.Parameters, m_pParametersMain, m_pParameters, bAutomaticReleased, adsController, opcController);
            }
            else
            {
                this.m_btParameters.Visible = false;
                this.m_pSpaceParameters.Visible = false;
            }
        }

        bool InitManualControlsDone = false;
        /// <summary>
        /// Runs only once. The button and spacer are hidden when there is no sequence or no zone
        /// has HmiButton set.
        /// </summary>
        public void InitManualControls()
        {
            if (!InitManualControlsDone)
            {
                InitManualControlsDone = true;
            }
            else
            {
                return;
            }

            if (seq == null)
            {
                this.m_btManualControls.Visible = false;
                this.m_pSpaceManualControls.Visible = false;
            }
            else if (seq.Zones != null && seq.Zones.Any(z => z.HmiButton))
            {
                CreateManualControls();
            }
            else
            {
                this.m_btManualControls.Visible = false;
                this.m_pSpaceManualControls.Visible = false;
            }
        }

        private bool inFront;
        public bool InFront
        {
            get
            {
                return inFront;
            }
            // Only true is forwarded; setting false does not reset BridelorSequenceControl.InFront.
            set
            {
                inFront = value;
                if (inFront)
                {
                    BridelorSequenceControl.InFront = true;
                }
            }
        }

        #endregion

        private void VbDriver_Click(object sender, EventArgs e)
        {
            // A Form stored in the button's Tag is shown modally.
            if ((sender as Button).Tag is System.Windows.Forms.Form)
            {
                (((sender as Button).Tag) as System.Windows.Forms.Form).ShowDialog();
            }
        }

        private void CreateManualControls()
        {
            // Input zones never get a manual button, even with HmiButton set.
            IEnumerable<BridelorCreatorZoneBase> ManualButtonZones = seq.Zones.Where(z => z.HmiButton && !(z is BridelorCreatorZoneIn));

            // Distinct group names, where null and empty count as separate values. Both are
            // labelled "Common".
            List<string> groups = ManualButtonZones.Select(p => p.GroupName).ToList().Distinct().ToList();

            // Two or more groups get one collapsible section each. Zero or one group gives a flat
            // list, which is empty when no zones remain.
            if (groups != null && groups.Count > 1)
            {
                foreach (var groupName in groups)
                {
                    var lbl = StringExtensions.AddRandomString("m_lbl", 6);
                    var subManualControlsP = new BridelorManualControlSectionButton();

                    subManualControlsP.Dock = DockStyle.Top;
                    subManualControlsP.Name = lbl;
                    subManualControlsP.Size = new System.Drawing.Size(77, 50);
                    subManualControlsP.m_lbl.Text = " " + (string.IsNullOrEmpty(groupName) ? "Common" : groupName);
                    m_pManualControlsMain.Controls.Add(subManualControlsP);
                    // Top-docked controls are laid out in reverse z-order. Bringing each newly
                    // added control to the front places it below the ones added before, so the
                    // on-screen order follows the loop order. The same applies to every
                    // BringToFront after Controls.Add in this method.
                    subManualControlsP.BringToFront();

                    var sp = new Panel();
                    sp.Dock = DockStyle.Top;
                    sp.Name = StringExtensions.AddRandomString("m_p", 6);
                    sp.Size = new System.Drawing.Size(350, 10);
                    m_pManualControlsMain.Controls.Add(sp);
                    sp.BringToFront();

                    var p = new BridelorManualControlSubPanel();
                    p.Dock = DockStyle.Fill;
                    p.Name = StringExtensions.AddRandomString("m_p", 6);
                    p.Size = new System.Drawing.Size(350, 200);
                    m_pManualControls.Controls.Add(p);
                    p.BringToFront();
                    p.Visible = false;

                    foreach (var zone in ManualButtonZones.Where(p => p.GroupName == groupName))
                    {
                        // A zone without a button variable gets no button. A system alarm is
                        // raised instead, and the remaining zones are still processed.
                        if (String.IsNullOrEmpty(zone.HmiButtonVariable))
                        {
                            AlarmServer.AddSystemAlarm($"Error while attaching Manual Button for zone {zone.Name} in sequence {seq.Name}: variable name is null");
                            continue;
                        }

                        var pp = new System.Windows.Forms.Panel();
                        pp.Dock = DockStyle.Top;
                        pp.Size = new System.Drawing.Size(250, 50);

                        var vb = new Bridelor.Core.Controls.VarButtonTouch();
                        vb.BackColorOff = Color.Transparent;
                        vb.BackColorOn = Color.FromArgb(131, 187, 38);
                        vb.Mode = Bridelor.Core.VarButtonMode.Switch;

                        vb.Name = zone.HmiButtonVariable;
                        vb.Size = new System.Drawing.Size(190, 50);
                        vb.Text = String.IsNullOrEmpty(zone.HmiButtonText) ? zone.Name : zone.HmiButtonText;
                        vb.UseVisualStyleBackColor = true;

                        vb.Variable = CreateManualButtonVariable(zone, this.seq.GetZoneNumber(zone));
                        vb.Dock = DockStyle.Left;
                        vb.VariableWatch = CreateManualButtonVariableWatch(zone);

                        vb.Tag = zone;
                        if (zone.HmiButtonPasswordProtected)
                        {
                            // Set only for password-protected zones.
                            vb.UsergroupsString = "2";
                        }

                        pp.Controls.Add(vb);

                        var cbPin = new CheckBox();
                        cbPin.Appearance = Appearance.Button;
                        cbPin.Image = Properties.Resources.pin_left_36;
                        // The pin checkbox carries its button in Tag, so BtnPin_CheckedChanged can
                        // switch that button's mode.
                        cbPin.Tag = vb;
                        cbPin.Dock = DockStyle.Right;
                        cbPin.CheckedChanged += BtnPin_CheckedChanged;
                        cbPin.MaximumSize = new Size(32, 32);
                        pp.Controls.Add(cbPin);

                        ServicesHmi.ManualButtonPinCheckBoxes.Add(cbPin);

                        p.m_pSubManualControls.Controls.Add(pp);
                        pp.BringToFront();

                        //***** Panel space lines
                        var spp = StringExtensions.AddRandomString("m_p", 6);
                        var att = new Panel();
                        att.Dock = DockStyle.Top;
                        att.Name = spp;
                        att.Size = new System.Drawing.Size(350, 6);
                        p.m_pSubManualControls.Controls.Add(att);
                        att.BringToFront();
                    }
                    subManualControlsP.SubManualControlsPanel = p;
                    subManualControlsP.ManualControlPanel = m_pManualControlsMain;
                    p.ParameterPanel = m_pManualControlsMain;
                }
            }
            else
            {
                foreach (var zone in ManualButtonZones)
                {
                    if (String.IsNullOrEmpty(zone.HmiButtonVariable))
                    {
                        AlarmServer.AddSystemAlarm($"Error while attaching Manual Button for zone {zone.Name} in sequence {seq.Name}: variable name is null");
                        continue;
                    }

                    var p = new System.Windows.Forms.Panel();
                    p.Dock = DockStyle.Top;
                    p.Size = new System.Drawing.Size(250, 50);

                    var vb = new Bridelor.Core.Controls.VarButtonTouch();
                    vb.BackColorOff = Color.Transparent;
                    vb.BackColorOn = Color.FromArgb(131, 187, 38);
                    vb.Mode = Bridelor.Core.VarButtonMode.Switch;

                    vb.Name = zone.HmiButtonVariable;
                    vb.Size = new System.Drawing.Size(190, 50);
                    vb.Text = String.IsNullOrEmpty(zone.HmiButtonText) ? zone.Name : zone.HmiButtonText;
                    vb.UseVisualStyleBackColor = true;

                    vb.Variable = CreateManualButtonVariable(zone, this.seq.GetZoneNumber(zone));
                    vb.Dock = DockStyle.Left;
                    vb.VariableWatch = CreateManualButtonVariableWatch(zone);

                    vb.Tag = zone;
                    if (zone.HmiButtonPasswordProtected)
                    {
                        vb.UsergroupsString = "2";
                    }

                    p.Controls.Add(vb);

                    var cbPin = new CheckBox();
                    cbPin.Appearance = Appearance.Button;
                    cbPin.Image = Properties.Resources.pin_left_36;
                    cbPin.Tag = vb;
                    cbPin.Dock = DockStyle.Right;
                    cbPin.CheckedChanged += BtnPin_CheckedChanged;
                    cbPin.MaximumSize = new Size(32, 32);

                    ServicesHmi.ManualButtonPinCheckBoxes.Add(cbPin);

                    p.Controls.Add(cbPin);

                    m_pManualControlsMain.Controls.Add(p);
                    p.BringToFront();

                    //***** Panel space lines
                    var sp = StringExtensions.AddRandomString("m_p", 6);
                    var ap = new Panel();
                    ap.Dock = DockStyle.Top;
                    ap.Name = sp;
                    ap.Size = new System.Drawing.Size(350, 6);
                    m_pManualControlsMain.Controls.Add(ap);
                    ap.BringToFront();
                }
            }
        }

        private void BtnPin_CheckedChanged(object sender, EventArgs e)
        {
            // The pin switches the button between toggle mode (pinned) and push mode (unpinned).
            CheckBox cb = sender as CheckBox;
            Bridelor.Core.Controls.VarButtonTouch button = cb.Tag as Bridelor.Core.Controls.VarButtonTouch;

            if (cb.Checked)
            {
                cb.Image = Properties.Resources.pin_down_36;
                button.Mode = Bridelor.Core.VarButtonMode.Toggle;
                return;
            }
            else
            {
                cb.Image = Properties.Resources.pin_left_36;
                button.Mode = Bridelor.Core.VarButtonMode.Switch;

                // On unpinning, a value latched to true while the button was in toggle mode is
                // written back to false, so the variable is not left at true after returning to
                // push-button mode.
                if (button.Variable != null && button.Variable.Value != null && button.Variable.Value is bool val && val)
                {
                    button.Variable.Value = false;
                }
            }
        }

        /// <summary>
        /// OPC takes precedence when both controllers are set; null is returned when neither is.
        /// For example, sequence Press with HmiButtonVariable xBtn gives GVL_Press_HMI.xBtn.
        /// </summary>
        private ItemVariable CreateManualButtonVariable(BridelorCreatorZoneBase zoneBase, int zoneId)
        {
            if (opcController != null)
            {
                return new ItemOpc(opcController, "GVL_" + seq.NamePlcOpenCompliant + "_HMI." + zoneBase.HmiButtonVariable);
            }
            else if (adsController != null)
            {
                return new ItemAds(adsController, "GVL_" + seq.NamePlcOpenCompliant + "_HMI." + zoneBase.HmiButtonVariable, typeof(bool));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Picks the variable a button shows as its state. An input zone uses its virtual input. A
        /// master setter uses its own cross-sequence variable in GVL_Global, and a slave setter
        /// uses its master's. Other in/out zones, and slave setters without a master, use the
        /// feedback state. An output zone uses its group variable when OutputGroup is set,
        /// otherwise its virtual output.
        /// </summary>
        private ItemVariable CreateManualButtonVariableWatch(BridelorCreatorZoneBase zoneBase)
        {
            if (opcController != null)
            {
                if (zoneBase is BridelorCreatorZoneIn zoneIn)
                {
                    return new ItemOpc(opcController, zoneIn.VirtualInputFullyQualified);
                }
                else if (zoneBase is BridelorCreatorZoneInOut zoneInOut)
                {
                    
                    if (zoneInOut.SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceMasterSetter
                        && zoneInOut.StepCrossSequenceMaster != null)
                    {
                        return new ItemOpc(opcController, "GVL_Global." + zoneInOut.StepCrossSequenceMaster.CrossSequenceVariable);
                    }
                    else if (zoneInOut.SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceSlaveSetter
                        && zoneInOut.StepCrossSequenceSlaveSetter != null)
                    {
                        var masterSetter = zoneInOut.StepCrossSequenceSlaveSetter.GetMasterSetterStep();
                        if (masterSetter != null)
                        {
                            return new ItemOpc(opcController, "GVL_Global." + masterSetter.CrossSequenceVariable);
                        }
                    }
                    return new ItemOpc(opcController, zoneInOut.FeedbackStateFullyQualified);
                }
                else if (zoneBase is BridelorCreatorZoneOut zoneOut)
                {
                    if (!string.IsNullOrEmpty(zoneOut.OutputGroup))
                    {
                        return new ItemOpc(opcController, GetFullOutputGroupVariableName(zoneOut));
                    }
                    return new ItemOpc(opcController, zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString());
                }
                else
                {
                    return null;
                }
            }
            else if (adsController != null)
            {
                if (zoneBase is BridelorCreatorZoneIn zoneIn)
                {
                    return new ItemAds(adsController, zoneIn.VirtualInputFullyQualified, typeof(bool));
                }
                else if (zoneBase is BridelorCreatorZoneInOut zoneInOut)
                {
                    if (zoneInOut.SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceMasterSetter
                        && zoneInOut.StepCrossSequenceMaster != null)
                    {
                        return new ItemAds(adsController, "GVL_Global." + zoneInOut.StepCrossSequenceMaster.CrossSequenceVariable, typeof(bool));
                    }
                    else if (zoneInOut.SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceSlaveSetter
                        && zoneInOut.StepCrossSequenceSlaveSetter != null)
                    {
                        var masterSetter = zoneInOut.StepCrossSequenceSlaveSetter.GetMasterSetterStep();
                        if (masterSetter != null)
                        {
                            return new ItemAds(adsController, "GVL_Global." + masterSetter.CrossSequenceVariable, typeof(bool));
                        }
                    }
                          return new ItemAds(adsController, zoneInOut.FeedbackStateFullyQualified, typeof(bool));
                }
                else if (zoneBase is BridelorCreatorZoneOut zoneOut)
                {
                    if (!string.IsNullOrEmpty(zoneOut.OutputGroup))
                    {
                        return new ItemAds(adsController, GetFullOutputGroupVariableName(zoneOut), typeof(bool));
                    }
                    return new ItemAds(adsController, zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString(), typeof(bool));
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// For example, sequence Press gives GVL_Press_IOs.&lt;group output name&gt;, with the name
        /// made PLC-open compliant.
        /// </summary>
        private string GetFullOutputGroupVariableName(BridelorCreatorZoneOut zoneOut)
        {
            var variableName = BridelorPlcCodeGeneratorCommon.GetVariableNameOfGroupOutput(zoneOut);

            return ("GVL_" + zoneOut.ParentSequence.NamePlcOpenCompliant + "_IOs."
                + variableName.ToPlcOpenCompliantString());
        }

        #region CustomEventHandlers

        private void m_btDiag_Click(object sender, EventArgs e)
        {
            // The diagnose grids are bound lazily on the first open.
            InitDiagPanel(seq);
            this.m_pDiag.Size = new Size(650, 100);
            this.m_pDiag.Visible = !this.m_pDiag.Visible;
            this.m_pStepTimeMonitoring.Visible = false;
            this.m_pManualControls.Visible = false;
            this.m_pParameters.Visible = false;
            this.m_pSystemLayer.Visible = false;
            this.m_pLogicLayer.Visible = false;
        }

        private void m_btParameters_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 of a null value yields 0.
            int _width = Convert.ToInt32(variableParameterSize.Value);
            this.m_pParameters.Size = new Size(_width, 100);
            // Parameters and manual controls do not hide each other, so both may be open together.
            // All other side panels are closed here.
            this.m_pParameters.Visible = !this.m_pParameters.Visible;
            this.m_pStepTimeMonitoring.Visible = false;
            this.m_pDiag.Visible = false;
            this.m_pSystemLayer.Visible = false;
            this.m_pLogicLayer.Visible = false;
        }

        private void m_btMonitoring_Click(object sender, EventArgs e)
        {
            this.m_pParameters.Visible = false;
            this.m_pManualControls.Visible = false;
            this.m_pDiag.Visible = false;
            this.m_pSystemLayer.Visible = false;
            this.m_pLogicLayer.Visible = false;

            this.m_pStepTimeMonitoring.Size = new Size(670, 100);
            this.m_pStepTimeMonitoring.Visible = !this.m_pStepTimeMonitoring.Visible;

            // Opening or closing the panel writes false to the stored timeout flag when its value
            // is known. The flag's ValueChanged then resets the button colour through
            // BMsgTimeout_ValueChanged.
            if(xHmiMsgStepTimeoutStored != null && xHmiMsgStepTimeoutStored.Value != null)
                xHmiMsgStepTimeoutStored.Value = false;

            // Rows are built only when the panel opens. Closing it raises VisibleChanged, which
            // runs ClearStepMonitoring.
            if (m_pStepTimeMonitoring.Visible)
            {
                InitStepMonitoring();
            }
        }
        private void M_pStepTimeMonitoring_VisibleChanged(object sender, EventArgs e)
        {
            if (!m_pStepTimeMonitoring.Visible)
            {
                ClearStepMonitoring();
            }
        }

        private void m_btManualControls_Click(object sender, EventArgs e)
        {
            this.m_pManualControls.Size = new Size(265, 100);
            this.m_pManualControls.Visible = !this.m_pManualControls.Visible;
            this.m_pStepTimeMonitoring.Visible = false;
            this.m_pDiag.Visible = false;
            this.m_pSystemLayer.Visible = false;
            this.m_pLogicLayer.Visible = false;
        }

        private void m_btnSystemLayer_Click(object sender, EventArgs e)
        {
            this.m_pSystemLayer.Size = new Size(670, 100);
            this.m_pSystemLayer.Visible = !this.m_pSystemLayer.Visible;

            // The grid is rebuilt on every click, including the click that closes the panel.
            CreateSystemLayerDataGrid();

            this.m_pParameters.Visible = false;
            this.m_pStepTimeMonitoring.Visible = false;
            this.m_pDiag.Visible = false;
            this.m_pManualControls.Visible = false;
            this.m_pLogicLayer.Visible = false;
        }

        private void m_btnLogicLayer_Click(object sender, EventArgs e)
        {
            // The diagram is re-initialised on every click. It is fitted only when the panel is
            // opening.
            hostLogicLayer.InitLogicLayerDiagram(seq);
            this.m_pLogicLayer.Size = new Size(670, 100);
            this.m_pLogicLayer.Visible = !this.m_pLogicLayer.Visible;
            if (m_pLogicLayer.Visible)
                hostLogicLayer.FitIntoView();

            this.m_pParameters.Visible = false;
            this.m_pStepTimeMonitoring.Visible = false;
            this.m_pDiag.Visible = false;
            this.m_pManualControls.Visible = false;
            this.m_pSystemLayer.Visible = false;
        }



        /// <summary>
        /// Column 0 holds step names, and each further column is a zone in seq.Zones order. A cell
        /// is read from step.ZoneValues[zone.ZoneValueIndex], so the index comes from the zone, not
        /// the column position.
        /// </summary>
        private void CreateSystemLayerDataGrid()
        {
            if (!BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableSystemLayerView)
            {
                return;
            }

            m_dgvSystemLayer.Rows.Clear();
            m_dgvSystemLayer.Columns.Clear();

            m_dgvSystemLayer.Refresh();

            m_dgvSystemLayer.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            m_dgvSystemLayer.ColumnHeadersHeight = 50;
            // Column width ignores header text, because that text is painted rotated and its width
            // becomes header height instead.
            m_dgvSystemLayer.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            m_dgvSystemLayer.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(192, 192, 192);

            //add first column with steps
            DataGridViewTextBoxColumn stepColumn = new DataGridViewTextBoxColumn();
            stepColumn.HeaderText = "Step/Zone";
            stepColumn.DefaultCellStyle.BackColor = Color.FromArgb(192, 192, 192);

            m_dgvSystemLayer.Columns.Add(stepColumn);

            foreach (var zone in seq.Zones)
            {
                DataGridViewTextBoxColumn zoneColumn = new DataGridViewTextBoxColumn();
                // The zone's text for the current language is used when present and non-empty;
                // otherwise zone.Name is used.
                if (zone.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID) != null && !string.IsNullOrEmpty(zone.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text))
                {
                    zoneColumn.HeaderText = zone.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text;
                }
                else
                {
                    zoneColumn.HeaderText = zone.Name;
                }
                zoneColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_dgvSystemLayer.Columns.Add(zoneColumn);
            }

            foreach (var step in seq.Steps)
            {
                DataGridViewRow stepRow = new DataGridViewRow();

                DataGridViewTextBoxCell row = new DataGridViewTextBoxCell();
                if (step.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID) != null && !string.IsNullOrEmpty(step.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text))
                {
                    row.Value = step.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text;
                }
                else
                {
                    row.Value = step.Name;
                }

                stepRow.Cells.Add(row);

                foreach (var zone in seq.Zones)
                {
                    DataGridViewTextBoxCell innerRow = new DataGridViewTextBoxCell();
                    int val = step.ZoneValues[zone.ZoneValueIndex];
                    innerRow.Value = val;

                    // A value with no matching case keeps the raw integer set just above and the
                    // default colour.
                    switch (step.ZoneValues[zone.ZoneValueIndex])
                    {
                        case ((int)BridelorCreatorStepZoneValue.ZONE_INTERLOCK):
                            {
                                innerRow.Value = "I";
                                innerRow.Style.BackColor = Color.Yellow;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.ZONE_INTERLOCK_SWITCHED):
                            {
                                innerRow.Value = "S";
                                innerRow.Style.BackColor = Color.Green;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.ZONE_INTERLOCK_MIRRORED):
                            {
                                innerRow.Value = "M";
                                innerRow.Style.BackColor = Color.Orange;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.ZONE_INTERLOCK_JUMP):
                            {
                                innerRow.Value = "J";
                                innerRow.Style.BackColor = Color.LightBlue;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.ZONE_INTERLOCK_CUSTOM):
                            {
                                innerRow.Value = "C";
                                innerRow.Style.BackColor = Color.LightCoral;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.ZONE_INTERLOCK_DELAYEDON):
                            {
                                innerRow.Value = "D1";
                                innerRow.Style.BackColor = Color.MediumPurple;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.ZONE_INTERLOCK_DELAYEDOFF):
                            {
                                innerRow.Value = "D2";
                                innerRow.Style.BackColor = Color.MediumPurple;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.OUT_TOGGLE):
                            {
                                innerRow.Value = "J1";
                                innerRow.Style.BackColor = Color.LightBlue;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.OUT_CONSTANTLY):
                            {
                                innerRow.Value = "J2";
                                innerRow.Style.BackColor = Color.LightBlue;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.OUT_PULSE):
                            {
                                innerRow.Value = "J3";
                                innerRow.Style.BackColor = Color.LightBlue;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.OUT_DELAYEDON):
                            {
                                innerRow.Value = "J4";
                                innerRow.Style.BackColor = Color.LightBlue;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.OUT_DELAYEDOFF):
                            {
                                innerRow.Value = "J5";
                                innerRow.Style.BackColor = Color.LightBlue;
                                break;
                            }
                        case ((int)BridelorCreatorStepZoneValue.OUT_CUSTOM):
                            {
                                innerRow.Value = "J6";
                                innerRow.Style.BackColor = Color.LightBlue;
                                break;
                            }
                    }
                    stepRow.Cells.Add(innerRow);
                }
                m_dgvSystemLayer.Rows.Add(stepRow);
            }
        }

        private void m_dgvSystemLayer_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableSystemLayerView)
            {
                return;
            }

            // Only zone column headers are drawn rotated: row -1 is the header row, and column 0
            // (Step/Zone) keeps default painting. Setting Handled suppresses the grid's own header
            // drawing for these cells.
            if (e.RowIndex == -1 && e.ColumnIndex >= 1)
            {
                e.PaintBackground(e.ClipBounds, false);

                Rectangle r2 = this.m_dgvSystemLayer.GetColumnDisplayRectangle(e.ColumnIndex, true);
                // The measured width becomes the vertical extent once the text is rotated.
                Size size2 = TextRenderer.MeasureText(e.Value.ToString(), e.CellStyle.Font);

                // The header height only ever grows. It ends up at the measured width of the
                // longest zone header. For example, a 120 px wide name raises the initial height
                // of 50 to 120, and a later 80 px name leaves it at 120.
                if (this.m_dgvSystemLayer.ColumnHeadersHeight < size2.Width)
                    this.m_dgvSystemLayer.ColumnHeadersHeight = size2.Width;

                e.Graphics.TranslateTransform(0, size2.Width);
                e.Graphics.RotateTransform(-90.0F);

                // The rotation swaps the axes, so r2.Y is passed as the x coordinate and r2.X as
                // the y coordinate. After translating by (0, w) and rotating by -90°, a point (x,
                // y) lands on screen at (y, w - x). With r2.Y = 0 and header height H, the text
                // starts at screen (r2.X, H), the header's bottom-left corner, and runs upward for
                // w pixels. Because H was raised to at least w just above, the text ends at or
                // below the header's top edge.
                e.Graphics.DrawString(e.Value.ToString(), this.Font, Brushes.Black, new PointF(r2.Y - (this.m_dgvSystemLayer.ColumnHeadersHeight - size2.Width), r2.X));

                e.Graphics.RotateTransform(90.0F);
                e.Graphics.TranslateTransform(0, -size2.Width);
                e.Handled = true;
            }
        }
        #endregion

        #region StepTimeMonitoring

        /// <summary>
        /// OfType skips the teach-mode button, spacers and header, so only step rows have their OPC
        /// items removed. Controls.Clear then removes every child. A failure on one row is
        /// swallowed and the remaining rows are still processed.
        /// </summary>
        void ClearStepMonitoring()
        {
            if (opcController != null)
            {
                foreach (BridelorStepTimeMonitoringControl ctrl in m_flpStepTimeMonitoring.Controls.OfType<BridelorStepTimeMonitoringControl>())
                {
                    try
                    {
                        opcController.RemoveVariable(ctrl.m_viTimeout.Variable as ItemOpc);
                        opcController.RemoveVariable(ctrl.m_viTimeoutAdd.Variable as ItemOpc);
                        opcController.RemoveVariable(ctrl.m_voAct.Variable as ItemOpc);
                        opcController.RemoveVariable(ctrl.m_voAvg.Variable as ItemOpc);
                        opcController.RemoveVariable(ctrl.m_voLast.Variable as ItemOpc);
                        opcController.RemoveVariable(ctrl.m_voLast.VariableWatch as ItemOpc);
                        opcController.RemoveVariable(ctrl.m_voMax.Variable as ItemOpc);
                        opcController.RemoveVariable(ctrl.m_voMin.Variable as ItemOpc);
                        opcController.RemoveVariable(ctrl.m_voTimeoutCount.Variable as ItemOpc);
                        opcController.RemoveVariable(ctrl.m_vsDisable.Variable as ItemOpc);
                        // Bindings are cleared only after all RemoveVariable calls succeed for
                        // that row. An exception earlier in the row leaves its bindings set.
                        ctrl.m_viTimeout.Variable = null;
                        ctrl.m_viTimeoutAdd.Variable = null;
                        ctrl.m_voAct.Variable = null;
                        ctrl.m_voAvg.Variable = null;
                        ctrl.m_voLast.Variable = null;
                        ctrl.m_voLast.VariableWatch = null;
                        ctrl.m_voMax.Variable = null;
                        ctrl.m_voMin.Variable = null;
                        ctrl.m_voTimeoutCount.Variable = null;
                        ctrl.m_vsDisable.Variable = null;
                    }
                    catch
                    {

                    }
                }
            }
            m_flpStepTimeMonitoring.Controls.Clear();

            // Disconnect happens after the rows are removed, so no row control is left bound to a
            // closed connection.
            if (adsControllerStepMonitoring != null)
            {
                adsControllerStepMonitoring.Disconnect();
                adsControllerStepMonitoring = null;
            }
        }

        void InitStepMonitoring()
        {
            // Clearing first lets this method run repeatedly (panel open, language change) without
            // stacking rows or keeping old variable bindings.
            ClearStepMonitoring();

            // A sequence without steps shows an empty panel: no teach button and no header.
            if (seq.Steps == null || seq.Steps.Count == 0)
            {
                return;
            }
            switch (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TargetSystem.CommunicationType)
            {
                case BridelorCreatorTargetSystemCommunication.ADS:
                    // Step monitoring opens its own AdsController rather than reusing
                    // adsController. It is owned here and is disconnected and dropped in
                    // ClearStepMonitoring.
                    if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TwinCatLocal)
                    {
                        adsControllerStepMonitoring = new AdsController(BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TwinCatPlcPort, BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.PlcInterval);
                    }
                    else
                    {
                        adsControllerStepMonitoring = new AdsController(BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TwinCatAmsNetId, BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TwinCatPlcPort, BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.PlcInterval);
                    }

                    if (seq != null && adsControllerStepMonitoring != null)
                    {
                        CreateTeachModeButton(new ItemAds(adsControllerStepMonitoring, "GVL_" + seq.NamePlcOpenCompliant + "_HMI.stHmiIf.xHmiPbStepTimeTeachMode", typeof(bool))
                            , new ItemAds(adsControllerStepMonitoring, "GVL_" + seq.NamePlcOpenCompliant + "_HMI.stHmiIf.xHmiMsgStepTimeTeachModeOn", typeof(bool)));

                        BridelorStepTimeMonitoringHeaderControl headerControl = new BridelorStepTimeMonitoringHeaderControl();
                        headerControl.Name = StringExtensions.AddRandomString("m_monit", 6);
                        headerControl.Dock = DockStyle.Top;
                        m_flpStepTimeMonitoring.Controls.Add(headerControl);

                        // Layout is suspended while many rows are added and resumes once after the
                        // loop.
                        this.SuspendLayout();
                        m_flpStepTimeMonitoring.SuspendLayout();

                            foreach (BridelorCreatorStepBase step in seq.Steps)
                            {
                                BridelorStepTimeMonitoringControl ctrl = new BridelorStepTimeMonitoringControl();
                                ctrl.Name = StringExtensions.AddRandomString("m_monit", 6);
                                ctrl.Dock = DockStyle.Top;
                                ctrl.Sequence = seq;
                                ctrl.Step = step;
                                
                                // Label precedence: if a language item exists for the current
                                // language, its text is used, or step.Name if that text is empty.
                                // HmiDisplayText is used only when no language item exists, and
                                // step.Name is the last fallback.
                                if(step.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID) != null)
                                {
                                    ctrl.m_lblStep.Text = step.LanguageItems?.FirstOrDefault(l => l.ID == LanguageServer.CurrentID) == null || string.IsNullOrEmpty(step.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text) ? step.Name : step.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text;
                                }
                                else if (!string.IsNullOrEmpty(step.HmiDisplayText))
                                {
                                    ctrl.m_lblStep.Text = step.HmiDisplayText;
                                }
                                else
                                {
                                    ctrl.m_lblStep.Text = step.Name;
                                }

                                ctrl.StepTimeMonitoringDigits = seq.StepTimeMonitoringDigits;

                                m_flpStepTimeMonitoring.Controls.Add(ctrl);

                                ctrl.InitAdsVariables(adsControllerStepMonitoring);
                            }

                        m_flpStepTimeMonitoring.ResumeLayout();
                        this.ResumeLayout();
                    }

                    // Connect runs only after every row has called InitAdsVariables, so all row
                    // variables exist on this controller before it connects. A failed connect only
                    // raises a system alarm; the rows stay on screen without live values.
                    try
                    {
                        adsControllerStepMonitoring.Connect(true);
                    }
                    catch (Exception ex)
                    {
                        AlarmServer.AddSystemAlarm("Step Time Monitoring: Initialization of PLC connection failed! Message: " + ex.Message);
                    }
                    break;
                case BridelorCreatorTargetSystemCommunication.OpcUa:
                    // The OPC path reuses the shared opcController and binds each row's display
                    // items directly. No separate connection is opened.
                    if (seq != null && opcController != null)
                    {
                        CreateTeachModeButton(new ItemOpc(opcController, "GVL_" + seq.NamePlcOpenCompliant + "_HMI.stHmiIf.xHmiPbStepTimeTeachMode"), 
                            new ItemOpc(opcController, "GVL_" + seq.NamePlcOpenCompliant + "_HMI.stHmiIf.xHmiMsgStepTimeTeachModeOn"));

                        BridelorStepTimeMonitoringHeaderControl headerControl = new BridelorStepTimeMonitoringHeaderControl();
                        headerControl.Name = StringExtensions.AddRandomString("m_monit", 6);
                        headerControl.Dock = DockStyle.Top;
                        m_flpStepTimeMonitoring.Controls.Add(headerControl);

                        foreach (BridelorCreatorStepBase step in seq.Steps)
                        {
                            BridelorStepTimeMonitoringControl ctrl = new BridelorStepTimeMonitoringControl();
                            ctrl.Name = StringExtensions.AddRandomString("m_monit", 6);
                            ctrl.Dock = DockStyle.Top;

                            if (step.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID) != null)
                            {
                                ctrl.m_lblStep.Text = step.LanguageItems?.FirstOrDefault(l => l.ID == LanguageServer.CurrentID) == null || string.IsNullOrEmpty(step.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text) ? step.Name : step.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text;
                            }
                            else if (!string.IsNullOrEmpty(step.HmiDisplayText))
                            {
                                ctrl.m_lblStep.Text = step.HmiDisplayText;
                            }
                            else
                            {
                                ctrl.m_lblStep.Text = step.Name;
                            }

                            ctrl.m_voAct.Variable = new ItemOpc(opcController, $"GVL_{seq.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].timStepTimeActual");
                            ctrl.m_voMax.Variable = new ItemOpc(opcController, $"GVL_{seq.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].timStepTimeMax");
                            ctrl.m_voAvg.Variable = new ItemOpc(opcController, $"GVL_{seq.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].timStepTimeAvg");
                            ctrl.m_voMin.Variable = new ItemOpc(opcController, $"GVL_{seq.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].timStepTimeMin");
                            ctrl.m_voLast.Variable = new ItemOpc(opcController, $"GVL_{seq.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].timStepTimeLast");

                            ctrl.m_voLast.VariableWatch = new ItemOpc(opcController, $"GVL_{seq.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].xTimeoutOccurred");
                            ctrl.m_voTimeoutCount.Variable = new ItemOpc(opcController, $"GVL_{seq.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].diStepTimeoutCount");
                            ctrl.m_viTimeout.Variable = new ItemOpc(opcController, $"GVL_{seq.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].timStepTimeoutSet");
                            ctrl.m_viTimeoutAdd.Variable = new ItemOpc(opcController, $"GVL_{seq.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].timStepTimeoutAdd");
                            ctrl.m_vsDisable.Variable = new ItemOpc(opcController, $"GVL_{seq.NamePlcOpenCompliant}.aStepMonitoringMatrix[{step.ID}].xDisableTimeout");

                            ctrl.StepTimeMonitoringDigits = seq.StepTimeMonitoringDigits;
                            m_flpStepTimeMonitoring.Controls.Add(ctrl);

                            // Only for the Ctc12 target are the time values rescaled from a
                            // nanosecond PLC time base to microsecond display. m_voLast is
                            // assigned twice with the same factor.
#if Ctc12 // the Ctc12 target and the nanosecond time base are not part of this version
                            if (BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.TargetSystem != null &&
                                BridelorCreatorGenerationSettings.Current.TargetSystem.TargetSystemInternal == BridelorCreatorTargetSystemsInternal.Ctc12)
                            {
                                ctrl.m_voAct.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.NanoSecond, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.MicroSecond);
                                ctrl.m_voMax.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.NanoSecond, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.MicroSecond);
                                ctrl.m_voAvg.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.NanoSecond, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.MicroSecond);
                                ctrl.m_voMin.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.NanoSecond, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.MicroSecond);
                                ctrl.m_voLast.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.NanoSecond, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.MicroSecond);
                                ctrl.m_voLast.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.NanoSecond, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.MicroSecond);
                                ctrl.m_viTimeout.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.NanoSecond, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.MicroSecond);
                                ctrl.m_viTimeoutAdd.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.NanoSecond, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.MicroSecond);

                            }
#endif
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// The button writes varTeachMode in push-button mode, and its on-state follows
        /// varWatchTeachMode. Both label texts need a system language item for the current language
        /// id.
        /// </summary>
        private void CreateTeachModeButton(ItemVariable varTeachMode, ItemVariable varWatchTeachMode)
        {
            var p = new BridelorParameterControlButton();
            p.Dock = DockStyle.Top;
            p.Name = StringExtensions.AddRandomString("m_bt", 6);
            p.Size = new System.Drawing.Size(400, 45);
            p.m_lblText.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(x => x.ID == LanguageServer.CurrentID && x.InternalSystemName == "SeqBaseInternal001").Text;
            p.m_vbInput.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(x => x.ID == LanguageServer.CurrentID && x.InternalSystemName == "SeqBaseInternal002").Text;
            p.m_vbInput.Variable = varTeachMode;
            p.m_vbInput.Mode = Bridelor.Core.VarButtonMode.Switch;
            p.m_vbInput.VariableWatch = varWatchTeachMode;
            p.m_vbInput.BackColorOff = Color.Transparent;
            p.m_vbInput.BackColorOn = Color.FromArgb(131, 187, 38);
            m_flpStepTimeMonitoring.Controls.Add(p);
            // BringToFront moves the control to index 0 of m_flpStepTimeMonitoring.Controls, and a
            // FlowLayoutPanel lays out in collection order. After the spacer below is brought
            // forward too, the order is: spacer, teach button, then the header and step rows added
            // later by InitStepMonitoring.
            p.BringToFront();

            var sp = new Panel();
            sp.Size = new Size(10, 10);
            sp.Dock = DockStyle.Top;
            var s = sp;
            m_flpStepTimeMonitoring.Controls.Add(s);
            s.BringToFront();
        }

        private void m_dgvSystemLayer_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Sorting is disabled so the rows stay in seq.Steps order.
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }
}
