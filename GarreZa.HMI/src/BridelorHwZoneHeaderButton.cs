/*
 * Shows a hardware zone's state on a header button: a text button plus two small status pictures,
 * one for the interlock/auto state and one for warnings. InitVariables creates eight PLC boolean
 * items over either an ADS or an OPC controller. Their ValueChanged events drive Bit_ValueChanged
 * and WarningBit_ValueChanged, which pick the icons, set the flags read through the public getters
 * and raise the Signal events. The zone's ShowIndicationChanged event also re-runs the warning
 * evaluation, and clicks on the inner button are passed on as this control's own Click.
 */
using Bridelor.Core;
using Bridelor.Core.Controls;

namespace GarreZa.HMI
{
    public partial class BridelorHwZoneHeaderButton : UserControl
    {
        /// <summary>
        /// getters
        /// </summary>
        public bool WarnActive => warnActive;
        /// <summary>
        /// AutoActive mirrors xAllSeqAutoRelease and stays false while that item or its value is
        /// null.
        /// </summary>
        public bool AutoActive => autoActive;
        /// <summary>
        /// InterlockActive is true only in the red-icon case: a fault is set or not all sequences
        /// are ready to start.
        /// </summary>
        public bool InterlockActive => interlockActive;



        /// <summary>
        /// outside signal
        /// </summary>
        /// 
        public event Action SignalChanged;
        /// <summary>
        /// SignalChanged, SignalAutoChanged and SignalWarnChanged are raised on every evaluation,
        /// whether or not a flag actually changed; the auto and warn events carry the new flag
        /// value.
        /// </summary>
        public event Action<bool> SignalAutoChanged;
        public event Action<bool> SignalWarnChanged;

        /// <summary>
        /// PLC variables
        /// </summary>
        /// 
        ItemVariable xTcmzFault;
        ItemVariable xAutoLamp;
        ItemVariable xAllSeqReadyToStart;
        ItemVariable xAllSeqAutoRelease;
        /// <summary>
        /// Despite the field names, the four warning items read xAnySeqTimeOut, xAnySeqEocReached,
        /// xAnySeqSingleStep and xAnySeqGhostModeOn from the zone interface.
        /// </summary>
        ItemVariable xHmiMsgStepTimeoutStored;
        ItemVariable xHmiMsgSeqEndOfCycleReached;
        ItemVariable xHmiPbSingleStepOn;
        ItemVariable xHmiGhostMode;
        string[] stepStrings;
        /// <summary>
        /// Stored by InitVariables and read in WarningBit_ValueChanged for its ShowIndication flag.
        /// </summary>
        private BridelorCreatorHwZone _hwZone;
        private bool interlockActive = false;
        private bool autoActive = false;
        private bool warnActive;






        public BridelorHwZoneHeaderButton()
        {
            InitializeComponent();

            // Passes the inner button's click on, so handlers attached to this control's Click
            // also see clicks on the button, which fills the whole control.
            ButtonMain.Click += ButtonMain_Click;
        }

        private void ButtonMain_Click(object? sender, EventArgs e)
        {
            OnClick(e);
        }

        public void PerformClick()
        {
            // Raises the same Click event from code, without going through ButtonMain.
            OnClick(new EventArgs());
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The visible caption is on ButtonMain, so Text set on this control must be copied
            // there.
            ButtonMain.Text = this.Text;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // Both status pictures take the new background so they match the control; ButtonMain
            // keeps its own colour.
            m_vpInterlock.BackColor = this.BackColor;
            m_vpWarning.BackColor = this.BackColor;
        }

        /// <summary>
        /// With a null hwZone nothing is created, the items stay null and the evaluators show no
        /// icons. Each address is built from the zone's PLC-compliant name: for example, Z1 gives
        /// GVL_Z1.stHwzIf.xTcmzFault, while the auto lamp is read from GVL_Z1_IOs.xAutoLamp.
        /// </summary>
        public void InitVariables(BridelorCreatorHwZone hwZone, AdsController adsController)
        {
            if (hwZone != null)
            {
                _hwZone = hwZone;
                _hwZone.ShowIndicationChanged += HwZone_ShowIndicationChanged;

                try
                {

                    xTcmzFault = new ItemAds(adsController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xTcmzFault", typeof(bool));
                    xTcmzFault.ValueChanged += Bit_ValueChanged;

                    xAutoLamp = new ItemAds(adsController, "GVL_" + _hwZone.NamePlcOpenCompliant + "_IOs.xAutoLamp", typeof(bool));
                    xAutoLamp.ValueChanged += Bit_ValueChanged;

                    xAllSeqReadyToStart = new ItemAds(adsController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAllSeqReadyToStart", typeof(bool));
                    xAllSeqReadyToStart.ValueChanged += Bit_ValueChanged;

                    xAllSeqAutoRelease = new ItemAds(adsController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAllSeqAutoRelease", typeof(bool));
                    xAllSeqAutoRelease.ValueChanged += Bit_ValueChanged;


                    xHmiMsgStepTimeoutStored = new ItemAds(adsController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAnySeqTimeOut", typeof(bool));
                    xHmiMsgStepTimeoutStored.ValueChanged += WarningBit_ValueChanged;

                    xHmiMsgSeqEndOfCycleReached = new ItemAds(adsController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAnySeqEocReached", typeof(bool));
                    xHmiMsgSeqEndOfCycleReached.ValueChanged += WarningBit_ValueChanged;

                    xHmiPbSingleStepOn = new ItemAds(adsController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAnySeqSingleStep", typeof(bool));
                    xHmiPbSingleStepOn.ValueChanged += WarningBit_ValueChanged;

                    xHmiGhostMode = new ItemAds(adsController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAnySeqGhostModeOn", typeof(bool));
                    xHmiGhostMode.ValueChanged += WarningBit_ValueChanged;

                    // init it
                    Bit_ValueChanged(null, null);
                }
                catch (Exception ex)
                {
                    // An exception while creating or subscribing items is reported as a system
                    // alarm instead of propagating; any items created before the failure stay
                    // subscribed.
                    AlarmServer.AddSystemAlarm($"{GetType().Name}.{nameof(InitVariables)}: Error occurred during creating variables. HwZone: { _hwZone.Name } Type: { ex.GetType() } Message: " + ex.Message);
                }

            }
        }
        /// <summary>
        /// OPC variant of the same setup; here the items are created without a type argument.
        /// </summary>
        public void InitVariables(BridelorCreatorHwZone hwZone, OpcController opcController)
        {
            if (hwZone != null)
            {
                _hwZone = hwZone;
                _hwZone.ShowIndicationChanged += HwZone_ShowIndicationChanged;

                try
                {
                    // Items are created between SuspendApplyChanges and RestoreApplyChanges. The
                    // inner finally makes RestoreApplyChanges run even if creating an item throws;
                    // the exception then reaches the outer catch and becomes an alarm.
                    opcController.SuspendApplyChanges();
                    try
                    {

                    xTcmzFault = new ItemOpc(opcController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xTcmzFault");
                    xTcmzFault.ValueChanged += Bit_ValueChanged;

                    xAutoLamp = new ItemOpc(opcController, "GVL_" + _hwZone.NamePlcOpenCompliant + "_IOs.xAutoLamp");
                    xAutoLamp.ValueChanged += Bit_ValueChanged;

                    xAllSeqReadyToStart = new ItemOpc(opcController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAllSeqReadyToStart");
                    xAllSeqReadyToStart.ValueChanged += Bit_ValueChanged;

                    xAllSeqAutoRelease = new ItemOpc(opcController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAllSeqAutoRelease");
                    xAllSeqAutoRelease.ValueChanged += Bit_ValueChanged;


                    xHmiMsgStepTimeoutStored = new ItemOpc(opcController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAnySeqTimeOut");
                    xHmiMsgStepTimeoutStored.ValueChanged += WarningBit_ValueChanged;

                    xHmiMsgSeqEndOfCycleReached = new ItemOpc(opcController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAnySeqEocReached");
                    xHmiMsgSeqEndOfCycleReached.ValueChanged += WarningBit_ValueChanged;

                    xHmiPbSingleStepOn = new ItemOpc(opcController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAnySeqSingleStep");
                    xHmiPbSingleStepOn.ValueChanged += WarningBit_ValueChanged;

                    xHmiGhostMode = new ItemOpc(opcController, "GVL_" + _hwZone.NamePlcOpenCompliant + ".stHwzIf.xAnySeqGhostModeOn");
                    xHmiGhostMode.ValueChanged += WarningBit_ValueChanged;

                    }
                    finally
                    {
                        opcController.RestoreApplyChanges();
                    }


                    // init it
                    Bit_ValueChanged(null, null);
                }
                catch (Exception ex)
                {
                    AlarmServer.AddSystemAlarm($"{GetType().Name}.{nameof(InitVariables)}: Error occurred during creating variables. HwZone: {_hwZone.Name} Type: {ex.GetType()} Message: " + ex.Message);
                }

            }
        }

        private void HwZone_ShowIndicationChanged()
        {
            // Re-evaluates the warning picture when the zone's indication flag changes; the
            // evaluator ignores its sender and arguments, so default values are passed.
            WarningBit_ValueChanged(default, default);
        }

        private void Bit_ValueChanged(object? sender, ItemValueChangedEventArgs? e)
        {
            // Until all three interlock inputs exist and have a value, the picture is cleared and
            // the interlock counts as inactive.
            if (xTcmzFault == null || xTcmzFault.Value == null || xAutoLamp == null || xAutoLamp.Value == null || xAllSeqReadyToStart == null || xAllSeqReadyToStart.Value == null)
            {
                m_vpInterlock.Image = null;
                interlockActive = false;
            }
            else if ((bool)xTcmzFault.Value || !((bool)xAllSeqReadyToStart.Value))
            {
                // Red has priority, even over an active auto lamp. For example, fault false, ready
                // true and lamp true gives green, while fault false and ready false gives red.
                m_vpInterlock.Image = GarreZa.HMI.Properties.Resources.circle_red_16;
                interlockActive = true;
            }
            else if ((bool)xAutoLamp.Value)
            {

                m_vpInterlock.Image = GarreZa.HMI.Properties.Resources.circle_green_16;
                interlockActive = false;
            }
            else
            {
                // Gray means no fault, all sequences ready and the auto lamp off.
                m_vpInterlock.Image = GarreZa.HMI.Properties.Resources.circle_gray_16;
                interlockActive = false;
            }

            // The auto flag is evaluated separately from the interlock picture and depends on
            // xAllSeqAutoRelease alone.
            if (xAllSeqAutoRelease == null || xAllSeqAutoRelease.Value == null)
            {
                autoActive = false;
            }
            else
            {
                autoActive = (bool)xAllSeqAutoRelease.Value;
            }



            if (SignalChanged != null) SignalChanged();

            if (SignalAutoChanged != null) SignalAutoChanged(AutoActive);
        }

        private void WarningBit_ValueChanged(object? sender, ItemValueChangedEventArgs? e)
        {
            // All four warning items must have values; if any one is missing, the picture is
            // cleared even when the zone's ShowIndication is set.
            if (xHmiMsgStepTimeoutStored == null || xHmiMsgStepTimeoutStored.Value == null || xHmiMsgSeqEndOfCycleReached == null || xHmiMsgSeqEndOfCycleReached.Value == null || xHmiPbSingleStepOn == null || xHmiPbSingleStepOn.Value == null || xHmiGhostMode == null || xHmiGhostMode.Value == null)
            {
                m_vpWarning.Image = null;
                warnActive = false;
            }
            else if ((bool)xHmiMsgStepTimeoutStored.Value || (bool)xHmiMsgSeqEndOfCycleReached.Value || (bool)xHmiPbSingleStepOn.Value || _hwZone.ShowIndication)
            {
                // Timeout, end of cycle, single step or the zone indication show the error icon.
                // These outrank ghost mode, so with both a timeout and ghost mode on, the error
                // icon is shown.
                m_vpWarning.Image = GarreZa.HMI.Properties.Resources.error_16;
                warnActive = true;
            }
            else if ((bool)xHmiGhostMode.Value)
            {
                // Ghost mode alone still counts as an active warning, shown with its own icon.
                m_vpWarning.Image = GarreZa.HMI.Properties.Resources.ghost_16;
                warnActive = true;
            }
            else
            {
                m_vpWarning.Image = null;
                warnActive = false;
            }

            if (SignalChanged != null) SignalChanged();
            if (SignalWarnChanged != null) SignalWarnChanged(WarnActive);
        }
    }
}
