/*
 * Builds a per-axis operator window around one PLC symbol. InitDriverControl creates its own
 * AdsController from the address, port and cycle time of the controller passed in. It wraps the
 * symbol in two interface objects, binds the designer's fixed controls to their variables, and
 * adds one command control per absolute, relative and jog command to the matching tab.
 * InitDriverControl must run after the constructor, because it uses controls made by
 * InitializeComponent, and it connects only after every binding is set. A user close hides the
 * window instead of closing it, so the same instance and its history window can be shown again.
 */
using Bridelor.Core.BridelorDriverControls.BridelorAxisDriver;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Bridelor.Core
{
    public partial class BridelorAxisDriver : Form
    {
        /// <summary>
        /// Connection owned by this window, separate from the controller passed to
        /// InitDriverControl; it is created there and connected as the last step.
        /// </summary>
        private AdsController adsControllerDriver;
        private DriverInterfaceHMI InterfaceHMI;
        private DriverInterfaceCMZFaults InterfaceCMZFaults;
        /// <summary>
        /// Created once in InitDriverControl; m_btnHistory_Click only shows it, so
        /// InitDriverControl has to run before the history button is used.
        /// </summary>
        private Bridelor.Core.BridelorDriverControls.BridelorAxisDriver.ParameterForms.StateHistoryForm HistoryForm;

        //controls
        ItemAlarm variableAlarms;
        /// <summary>
        /// Counts below one remove the matching tab and add no controls. For example, NrAbsCmds = 3
        /// adds three absolute-command controls, each built with the shared InterfaceHMI and its
        /// own index 0, 1 or 2.
        /// </summary>
        public void InitDriverControl(AdsController Controller, string SymbolName, int NrAbsCmds, int NrRelCmds, int NrJogCmds)
        {
            // A null or empty address selects the constructor that takes only port and cycle time;
            // otherwise the address is passed as well.
            if (string.IsNullOrEmpty(Controller.DeviceAdress))
            {
                adsControllerDriver = new AdsController(Controller.DevicePort, Controller.globalCycleTime);
            }
            else { adsControllerDriver = new AdsController(Controller.DeviceAdress, Controller.DevicePort, Controller.globalCycleTime); }

            // Bound to a fixed global symbol rather than one under SymbolName, so every axis
            // window writes the same reset variable.
            m_vbGlobalReset.Variable = new ItemAds(adsControllerDriver, "GVL_Global.xFaultReset", typeof(bool));

            // Symbol paths are SymbolName plus a fixed suffix; a symbol name "Axis1" gives
            // "Axis1.InOut.HMI".
            InterfaceHMI = new DriverInterfaceHMI(adsControllerDriver, SymbolName + ".InOut.HMI", NrAbsCmds, NrRelCmds, NrJogCmds);
            // The error-text table is built from SymbolName, so each text names the drive it
            // belongs to.
            InterfaceCMZFaults = new DriverInterfaceCMZFaults(adsControllerDriver, SymbolName + ".InOut.FautlCMZ", GetSoftmotionErrorTexts(SymbolName));
            // The history window is given the same DriverStateMachine variable that
            // m_vsvDriverState shows, so both read one source.
            HistoryForm = new Bridelor.Core.BridelorDriverControls.BridelorAxisDriver.ParameterForms.StateHistoryForm(InterfaceHMI.DriverStateMachineLastState, InterfaceHMI.DriverStateMachine, 10);
            // Manual makes the window open at its Location property instead of a position chosen
            // by Windows.
            HistoryForm.StartPosition = FormStartPosition.Manual;
            #region AbsCmd
            // When the tab is removed the loop below runs zero times, so the lookup of the removed
            // page by name is never reached.
            if (NrAbsCmds < 1)
            {
                m_tc.TabPages.Remove(m_tc.TabPages["AbsCmd"]);
            }
            for (int i = 0; i < NrAbsCmds; i++)
            {
                UserCtrlAbsPos ctrlAbsCmd = new UserCtrlAbsPos(InterfaceHMI, i);
                ctrlAbsCmd.Name = "_deleteMePls_UCAxisPosAbs" + i.ToString();
                m_tc.TabPages["AbsCmd"].Controls.Add(ctrlAbsCmd);
                // Controls stack downward: y = 21 + Height * i. With a height of 60, the third
                // control (i = 2) sits at y = 141.
                ctrlAbsCmd.Location = new Point(3, 21 + (ctrlAbsCmd.Height  *i));
                // Raises each new control to the top of the z-order of the tab page.
                ctrlAbsCmd.BringToFront();
            }
            #endregion
            #region RelCmd
            if (NrRelCmds < 1)
            {
                m_tc.TabPages.Remove(m_tc.TabPages["RelCmd"]);
            }
            for (int i = 0; i < NrRelCmds; i++)
            {
                UserCtrlRelPos ctrlRelCmd = new UserCtrlRelPos(InterfaceHMI, i);
                ctrlRelCmd.Name = "_deleteMePls_UCAxisPosRel" + i.ToString();
                m_tc.TabPages["RelCmd"].Controls.Add(ctrlRelCmd);
                ctrlRelCmd.Location = new Point(3, 21 + (ctrlRelCmd.Height * i));
                ctrlRelCmd.BringToFront();
            }
            #endregion
            #region JogCmd
            if (NrJogCmds < 1)
            {
                m_tc.TabPages.Remove(m_tc.TabPages["JogCmd"]);
            }
            for (int i = 0; i < NrJogCmds; i++)
            {
                // Only the first jog command is also wired to the Jog+ and Jog- buttons on the
                // main panel. Those buttons are hidden in the designer and stay hidden when
                // NrJogCmds is below one.
                if (i == 0)
                {
                    m_vbJogPlus.Variable = InterfaceHMI.aJogForwardCom[0];
                    m_vbJogPlus.Visible = true;
                    m_vbJogMinus.Variable = InterfaceHMI.aJogBackwardCom[0];
                    m_vbJogMinus.Visible = true;
                }
                UserCtrlJogPos ctrlJogCmd = new UserCtrlJogPos(InterfaceHMI, i);
                ctrlJogCmd.Name = "_deleteMePls_UCAxisPosJog" + i.ToString();
                m_tc.TabPages["JogCmd"].Controls.Add(ctrlJogCmd);
                ctrlJogCmd.Location = new Point(3, 21 + (ctrlJogCmd.Height * i));
                ctrlJogCmd.BringToFront();
            }
            #endregion
            #region Tab General
            // Each input control here is bound to one HMI variable under the axis symbol; the
            // units shown come from the designer.
            m_viHomingPos.Variable = InterfaceHMI.lrHomingPos;
            m_viSetPos.Variable = InterfaceHMI.lrSetPosition;
            m_vbDisableAxis.Variable = InterfaceHMI.xDisable;
            // The toggle writes xDisable but is given xDisabled as its separate watch variable.
            m_vbDisableAxis.VariableWatch = InterfaceHMI.xDisabled;
            m_vbMoveHome.Variable = InterfaceHMI.xHoming;
            m_vbSetSetPoint.Variable = InterfaceHMI.xSetSetPoint;
            m_viDecEStop.Variable = InterfaceHMI.lrDecelerationEStop;
            m_viDecStop.Variable = InterfaceHMI.lrDecelerationStop;
            m_viDecHalt.Variable = InterfaceHMI.lrDecelerationHalt;
            m_viJerkEStop.Variable = InterfaceHMI.lrJerkEStop;
            m_viJerkStop.Variable = InterfaceHMI.lrJerkStop;
            m_viJerkHalt.Variable = InterfaceHMI.lrJerkHalt;

            m_viSearchVelocity.Variable = InterfaceHMI.lrSearchVelocity;
            m_viSyncVelocity.Variable = InterfaceHMI.lrSyncVelocity;

            m_vesSearchMode.Variable = InterfaceHMI.SearchDirectionCam;
            m_vesSyncMode.Variable = InterfaceHMI.SyncDirection;

            m_viDelayEnergySaving.Variable = InterfaceHMI.timDelayEnergySaving;
            #endregion
            #region Tab Diganostics
            // Function-block fault lamps on the Diagnostic tab come from the fault interface,
            // while the status lamps below come from the HMI interface.
            m_vpFbErrorsJog.Variable = InterfaceCMZFaults.xMcJogError;
            m_vpFbErrorsMoveRelative2.Variable = InterfaceCMZFaults.xMcMoveRelative2Error;
            m_vpFbErrorsMoveRelative1.Variable = InterfaceCMZFaults.xMcMoveRelative1Error;
            m_vpFbErrorsMoveAbs2.Variable = InterfaceCMZFaults.xMcMoveAbs2Error;
            m_vpFbErrorsMoveAbs1.Variable = InterfaceCMZFaults.xMcMoveAbs1Error;
            m_vpFbErrorsStop.Variable = InterfaceCMZFaults.xMcStopError;
            m_vpFbErrorsHalt.Variable = InterfaceCMZFaults.xMcHaltError;
            m_vpFbErrorsHome.Variable = InterfaceCMZFaults.xMcHomeError;
            m_vpFbErrorsPower.Variable = InterfaceCMZFaults.xMcPowerError;
            m_vpFbErrorsSetPosition.Variable = InterfaceCMZFaults.xMcSetPosError;
            m_vpFbErrorsReset.Variable = InterfaceCMZFaults.xMcResetError;
            m_vpFbErrorsReadAxis.Variable = InterfaceCMZFaults.xMcReadAxisError;

            m_vpStatusStopping.Variable = InterfaceHMI.xStopping;
            m_vpStatusConstantVel.Variable = InterfaceHMI.xConstantVelocity;
            m_vpStatusMotionSync.Variable = InterfaceHMI.xSynchronizedMotion;
            m_vpStatusMotionCont.Variable = InterfaceHMI.xContinuousMotion;
            m_vpStateMotionDisc.Variable = InterfaceHMI.xDiscreteMotion;
            m_vpStatusErrorStop.Variable = InterfaceHMI.xErrorStop;

            // Actual position, velocity and torque are read-only outputs; their decimal digits and
            // units are set in the designer.
            m_voActPos.Variable = InterfaceHMI.lrActualPos;
            m_voActVel.Variable = InterfaceHMI.lrActualVelocity;
            m_viActTor.Variable = InterfaceHMI.lrActualTorque;
            m_voActPosNumber.Variable = InterfaceHMI.iPositionNum;

            m_vpAccelerating.Variable = InterfaceHMI.xAccelerating;
            m_vpDecelerating.Variable = InterfaceHMI.xDecelerating;
            m_vpMoving.Variable = InterfaceHMI.xMoving;
            m_vpStandStill.Variable = InterfaceHMI.xStandStill;
            m_vpHomingDone.Variable = InterfaceHMI.xHomingDone;
            m_vpHoming.Variable = InterfaceHMI.xHomingStatus;
            m_vpCmdReceived.Variable = InterfaceHMI.xCommandReceived;

            // The designer gives this view value-to-text pairs, for example 30 labelled Operating
            // and 100 labelled Homing.
            m_vsvDriverState.Variable = InterfaceHMI.DriverStateMachine;

            // The fault group mixes on/off lamps with one numeric output, UdiAdsNum, which is
            // shown as a number.
            m_vpFaultTotal.Variable = InterfaceCMZFaults.XTotalFault;
            m_vpFaultAxis.Variable = InterfaceCMZFaults.XFaultAxis;
            m_vpFaultMCFB.Variable = InterfaceCMZFaults.XFaultMC_FB;
            m_vpFaultDriveDevice.Variable = InterfaceCMZFaults.XFaultDriveDevice;
            m_vpFaultUdiAds.Variable = InterfaceCMZFaults.UdiAdsNum;
            #endregion
            // Connecting last means every control already holds its variable when the connection
            // comes up.
            adsControllerDriver.Connect();
        }
        /// <summary>
        /// Form text is redirected to the header label, so setting Text changes the label and not
        /// the title bar.
        /// </summary>
        public override string Text
        {
            // Returns an empty string while the label does not exist yet, for example before
            // InitializeComponent has run.
            get => (this.m_lblText == null) ? string.Empty : this.m_lblText.Text;
            set => this.m_lblText.Text = value;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        public BridelorAxisDriver()
        {
            InitializeComponent();
        }

        private void m_btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Builds a new dictionary on every call that maps integer codes to texts prefixed with the
        /// drive name. Dictionary.Add throws on a repeated key, so each code may appear only once.
        /// </summary>
        private Dictionary<int, string> GetSoftmotionErrorTexts(string DriveName)
        {
            Dictionary<int, string> ErrorCodeTxt = new Dictionary<int, string>();
            ErrorCodeTxt.Add(0x8120, DriveName + ": Invalid configuration for Object (e.g. in System Manager)");
            ErrorCodeTxt.Add(0x8121, DriveName + ": Invalid environment for Object (e.g. TcCom-Object's Hierarchy or missing/faulty Objects)");
            ErrorCodeTxt.Add(0x8122, DriveName + ": Incompatible Driver or Object");
            ErrorCodeTxt.Add(0x8135, DriveName + ": Function Block Inputs are inconsitent.Some Inputs of the Function Block are inconsistent during. Probably Communicator and its IID, which both have to be set or unset.");
            ErrorCodeTxt.Add(0x813B, DriveName + ": Transition Mode is invalid");
            ErrorCodeTxt.Add(0x813C, DriveName + ": BufferMode is invalid");
            ErrorCodeTxt.Add(0x813D, DriveName + ": Only one active Instance of Function Block per Group is allowed.");
            ErrorCodeTxt.Add(0x813E, DriveName + ": Command is not allowed in current group state.");
            ErrorCodeTxt.Add(0x813F, DriveName + ": Slave cannot synchronize.The slave cannot reach the SlaveSyncPosition by the time the master has reached the MasterSyncPos.");
            ErrorCodeTxt.Add(0x8140, DriveName + ": Invalid value for one or more of the dynamic parameters (A, D, J).");
            ErrorCodeTxt.Add(0x8141, DriveName + ": IdentInGroup is invalid.");
            ErrorCodeTxt.Add(0x8142, DriveName + ": The number of axes in the group is incompatible with the axes convention.");
            ErrorCodeTxt.Add(0x8143, DriveName + ": Function Block or respective Command is not supported by Target.");
            ErrorCodeTxt.Add(0x8145, DriveName + ": Mapping of Cyclic Interface between Nc and Plc missing (e.g. AXIS_REF, AXES_GROUP_REF, ...).");
            ErrorCodeTxt.Add(0x8146, DriveName + ": Invalid Velocity ValueThe velocity was not set or the entered value is invalid");
            ErrorCodeTxt.Add(0x8148, DriveName + ": Invalid Input Value");
            ErrorCodeTxt.Add(0x8149, DriveName + ": Unsupported Dynamics for selected Group Kernel");
            ErrorCodeTxt.Add(0x814A, DriveName + ": The programmed position dimension incompatible with the axes convention.");
            ErrorCodeTxt.Add(0x814B, DriveName + ": Path buffer is invalid. E.g. because provided buffer has invalid address or is not big enough");
            ErrorCodeTxt.Add(0x814C, DriveName + ": Path does not contain any element");
            ErrorCodeTxt.Add(0x814D, DriveName + ": Provided Path buffer is too small to store more Path Elements");
            ErrorCodeTxt.Add(0x814E, DriveName + ": Dimension or at least one Value of Transition Parameters is invalid");
            ErrorCodeTxt.Add(0x814F, DriveName + ": Invalid or Incomplete Input Array");
            ErrorCodeTxt.Add(0x8150, DriveName + ": Path length is zero");
            ErrorCodeTxt.Add(0x8151, DriveName + ": Command is not allowed in current axis state.");
            ErrorCodeTxt.Add(0x8152, DriveName + ": TwinCAT System is shutting down and cannot complete request.");
            ErrorCodeTxt.Add(0x8160, DriveName + ": Circle Specification in Path is invalid.The specification of a circle segment in the programmed interpolated path (e.g. via MC_MovePath) has an invalid or ambiguous descripition. Probably its center cannot be determined reliably.");
            ErrorCodeTxt.Add(0x8161, DriveName + ": Maximum stream lines reached.The maximum number of stream lines is limited. Please refer to function block documentation for details.");
            ErrorCodeTxt.Add(0x8163, DriveName + ": Invalid First Segment.The corresponding element can only be analyzed with a well-defined start point.");
            ErrorCodeTxt.Add(0x8164, DriveName + ": Invalid auxiliary point.The auxiliary point is not well-defined.");
            ErrorCodeTxt.Add(0x8166, DriveName + ": Invalid parameter for GapControlModeInvalid parameter for GapControlMode, most likely in combination with the group parameter GapControlDirection");
            ErrorCodeTxt.Add(0x8167, DriveName + ": Group got unsupported Axis Event (e.g. State Change)Group got unsupported Axis Event (e.g. State Change e.g. triggered by a Single Axis Reset)");
            return ErrorCodeTxt;
        }

        /// <summary>
        /// BringToFront after Show brings forward a history window that is already open but hidden
        /// behind others.
        /// </summary>
        private void m_btnHistory_Click(object sender, EventArgs e)
        {
            HistoryForm.Show();
            HistoryForm.BringToFront();
        }

        private void BridelorAxisDriver_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled and turned into Hide, which keeps the controls,
            // bindings and connection alive. Other close reasons, such as application exit or
            // Windows shutdown, let the form close normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Hide form on clicking X button or Closes from TaskBar
                e.Cancel = true;
                this.Hide();
            }
        }

        private void varPicture6_Click(object sender, EventArgs e)
        {

        }

        private void label33_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
    }
}
