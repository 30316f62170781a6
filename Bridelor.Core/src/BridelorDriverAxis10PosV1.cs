/*
 * Binds the designer-built controls of a single-axis panel to PLC symbols through the form's own
 * AdsController. After the constructor has created the controls, the caller must run
 * InitDriverControl once. It copies the address, port and cycle time of the passed controller into
 * a new one. It builds one ItemAds per control: command buttons and setpoint fields go under the
 * In symbol prefix, and status, fault and name displays go under the Out prefix. It then adds an
 * alarm item with drive-specific error texts and connects last. Dispose in the designer partial
 * disconnects and releases that controller when the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
namespace Bridelor.Core
{
    /// <summary>
    /// Control panel for the Axis 10 Position example
    /// <para>Use function <see cref="InitDriverControl"/> to link the variables within this control to the ADS interface (e.g. PLC).</para>
    /// <para>Required control elements are predefined. If you need additional variables you can add them to form in the Visual Studio designer.</para>
    /// <para>Not needed control elements can be deleted as well.</para>
    /// </summary>
    public partial class BridelorDriverAxis10PosV1 : Form
    {
        #region Private Member

        /// <summary>
        /// Owned by this form: created in InitDriverControl, shared by every ItemAds bound here,
        /// and disconnected and set to null in Dispose. It stays null until InitDriverControl runs,
        /// so Dispose only disconnects a form that was initialised.
        /// </summary>
        private AdsController adsControllerDriver;
        /// <summary>
        /// Holds the ItemAdsAlarm built on the Out prefix's FaultCMZ.iAdsNum symbol. Its text table
        /// comes from GetSoftmotionErrorTexts, with a drive name made of "Axis " plus the In symbol
        /// name minus its first two characters. For "stDrive1" that gives "Axis Drive1". An In name
        /// shorter than two characters makes String.Remove throw before Connect is reached.
        /// </summary>
        private ItemAlarm variableAlarms;

        #endregion

        #region Public Functions

        /// <summary>
        /// Links the variable names of the axis device from the PLC to the visual components in the driver control panel.   
        /// </summary>
        /// <param name="Controller">ADS controller object from the PLC, which contains the axis device</param>
        /// <param name="SymbolNameInAxis10PosV1">Name of axis device symbol from whiche the input data can be retrieved</param>
        /// <param name="SymbolNameOutAxis10PosV1">Name of axis device symbol from which the output data can be retrieved</param>
        public void InitDriverControl(AdsController Controller, string SymbolNameInAxis10PosV1, string SymbolNameOutAxis10PosV1)
        {
            //create ADS controller object
            if (string.IsNullOrEmpty(Controller.DeviceAdress))
            {
                // An empty or null DeviceAdress selects the constructor that takes only port and
                // cycle time. Controller itself must not be null, or reading DeviceAdress throws
                // before anything is bound.
                adsControllerDriver = new AdsController(Controller.DevicePort, Controller.globalCycleTime);
            }
            else
            {
                // With an address present, all three settings are copied, so this panel talks to
                // the same target as the caller's controller without sharing its connection
                // object.
                adsControllerDriver = new AdsController(Controller.DeviceAdress, Controller.DevicePort, Controller.globalCycleTime);
            }

            //OUTPUTS to PLC
            m_vpFault.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".FaultCMZ.bFault", typeof(bool));
            // The four fault indicators read booleans from the FaultCMZ structure under the Out
            // prefix, even though the comment above them says outputs to the PLC.
            m_vpFaultAxis.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".FaultCMZ.bFaultAxis", typeof(bool));
            m_vpFaultMcFb.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".FaultCMZ.bFaultMC_FB", typeof(bool));
            m_vpFaultModeSel.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".FaultCMZ.bFaultModeSel", typeof(bool));


            // The toggle button's Variable and VariableWatch are two separate ItemAds objects
            // bound to the same HMIButtons.bDisable symbol.
            m_vbDisableAxis.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.bDisable", typeof(bool));
            m_vbDisableAxis.VariableWatch = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.bDisable", typeof(bool));
            m_vbHomePos.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.bHoming", typeof(bool));
            m_vbJogMinus.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.bJogBackwards", typeof(bool));
            m_vbJogPlus.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.bJogForward", typeof(bool));
            // The ten position buttons address aToPos[1] to aToPos[10], matching the control
            // numbers 01 to 10. Index 0 is never used, so adding a position means adding both a
            // control and an index here.
            m_vbPos01.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.aToPos[1]", typeof(bool));
            m_vbPos02.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.aToPos[2]", typeof(bool));
            m_vbPos03.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.aToPos[3]", typeof(bool));
            m_vbPos04.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.aToPos[4]", typeof(bool));
            m_vbPos05.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.aToPos[5]", typeof(bool));
            m_vbPos06.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.aToPos[6]", typeof(bool));
            m_vbPos07.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.aToPos[7]", typeof(bool));
            m_vbPos08.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.aToPos[8]", typeof(bool));
            m_vbPos09.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.aToPos[9]", typeof(bool));
            m_vbPos10.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.aToPos[10]", typeof(bool));
            // Relative move and set-position buttons are booleans under the In prefix's
            // HMIButtons. The distance and position they act on are bound separately to m_viRelPos
            // and m_viSetPos further down.
            m_vbRelPos.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.bRelExecute", typeof(bool));
            m_vbSetPos.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIButtons.bSetSetPoint", typeof(bool));

            //SET VALUES TO PLC
            m_viAutoAcc.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rAutoAcceleration", typeof(double));
            // All motion parameters are bound as double, and each VarIn keeps the unit string and
            // decimal digits set in the designer.
            m_viAutoDec.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rAutoDeceleration", typeof(double));
            m_viAutoJerk.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rAutoJerk", typeof(double));
            m_viAutoVel.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rAutoVelocity", typeof(double));
            // Cam sizes use the same 1-based indexing as the positions, so m_viCamNN and m_viPosNN
            // share row NN in the Positions group.
            m_viCam01.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aCamSize[1]", typeof(double));
            m_viCam02.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aCamSize[2]", typeof(double));
            m_viCam03.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aCamSize[3]", typeof(double));
            m_viCam04.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aCamSize[4]", typeof(double));
            m_viCam05.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aCamSize[5]", typeof(double));
            m_viCam06.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aCamSize[6]", typeof(double));
            m_viCam07.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aCamSize[7]", typeof(double));
            m_viCam08.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aCamSize[8]", typeof(double));
            m_viCam09.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aCamSize[9]", typeof(double));
            m_viCam10.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aCamSize[10]", typeof(double));
            m_viESTopDec.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rDecelerationEStop", typeof(double));
            m_viEStopJerk.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rJerkEStop", typeof(double));
            m_viHomePos.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rHomingPos", typeof(double));
            m_viJogAcc.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rJogAcceleration", typeof(double));
            m_viJogDec.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rJogDeceleration", typeof(double));
            m_viJogJerk.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rJogJerk", typeof(double));
            m_viJogVel.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rJogVelocity", typeof(double));
            // Position setpoints go to HMIParameter.aPosition[1..10] under the In prefix. The
            // matching in-position lamps read from the Out prefix further down.
            m_viPos01.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aPosition[1]", typeof(double));
            m_viPos02.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aPosition[2]", typeof(double));
            m_viPos03.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aPosition[3]", typeof(double));
            m_viPos04.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aPosition[4]", typeof(double));
            m_viPos05.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aPosition[5]", typeof(double));
            m_viPos06.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aPosition[6]", typeof(double));
            m_viPos07.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aPosition[7]", typeof(double));
            m_viPos08.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aPosition[8]", typeof(double));
            m_viPos09.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aPosition[9]", typeof(double));
            m_viPos10.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.aPosition[10]", typeof(double));
            m_viRelPos.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rRelDistance", typeof(double));
            m_viSetPos.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rSetPosition", typeof(double));
            m_viStopDec.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rDecelerationHalt", typeof(double));
            m_viStopJerk.Variable = new ItemAds(adsControllerDriver, SymbolNameInAxis10PosV1 + ".HMIParameter.rJerkHalt", typeof(double));

            // Everything bound from here on is read from the Out prefix, where the panel shows
            // values and lamps rather than writing them.
            m_voActPos.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.rActualPos", typeof(double));
            // The current position number is the only item bound as short. Changing the PLC type
            // means changing this typeof as well.
            m_voActPosNumber.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.iPositionNum", typeof(short));
            m_voActVel.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.rActualVelocity", typeof(double));
            m_vpHomePos.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.bHomed", typeof(bool));
            m_vpMoving.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.bMoving", typeof(bool));
            // In-position lamps live in HMIButtons.aInPos under the Out prefix, while the move
            // commands use HMIButtons.aToPos under the In prefix. The two structures share a name
            // but sit under different prefixes.
            m_vpPos01.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIButtons.aInPos[1]", typeof(bool));
            m_vpPos02.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIButtons.aInPos[2]", typeof(bool));
            m_vpPos03.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIButtons.aInPos[3]", typeof(bool));
            m_vpPos04.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIButtons.aInPos[4]", typeof(bool));
            m_vpPos05.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIButtons.aInPos[5]", typeof(bool));
            m_vpPos06.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIButtons.aInPos[6]", typeof(bool));
            m_vpPos07.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIButtons.aInPos[7]", typeof(bool));
            m_vpPos08.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIButtons.aInPos[8]", typeof(bool));
            m_vpPos09.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIButtons.aInPos[9]", typeof(bool));
            m_vpPos10.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIButtons.aInPos[10]", typeof(bool));
            // Position names are string items. They pass 64 as an extra constructor argument,
            // which the bool and numeric items omit. The result drives the text of the label
            // beside each row.
            m_votPos01.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.sPositionName[1]", typeof(string), 64);
            m_votPos02.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.sPositionName[2]", typeof(string), 64);
            m_votPos03.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.sPositionName[3]", typeof(string), 64);
            m_votPos04.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.sPositionName[4]", typeof(string), 64);
            m_votPos05.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.sPositionName[5]", typeof(string), 64);
            m_votPos06.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.sPositionName[6]", typeof(string), 64);
            m_votPos07.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.sPositionName[7]", typeof(string), 64);
            m_votPos08.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.sPositionName[8]", typeof(string), 64);
            m_votPos09.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.sPositionName[9]", typeof(string), 64);
            m_votPos10.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.sPositionName[10]", typeof(string), 64);
            m_vpRelPos.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.bMoveRelDone", typeof(bool));
            m_vpStandstill.Variable = new ItemAds(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".HMIParameter.bStandStill", typeof(bool));


            //General variables
            variableAlarms = new ItemAdsAlarm(adsControllerDriver, SymbolNameOutAxis10PosV1 + ".FaultCMZ.iAdsNum", typeof(uint), GetSoftmotionErrorTexts("Axis " + SymbolNameInAxis10PosV1.Remove(0, 2)));
            // The global reset uses a fixed, unprefixed symbol path. Every panel built this way
            // against the same target therefore writes the same reset flag, whatever axis names
            // are passed in.
            m_vbGlobalReset.Variable = new ItemAds(adsControllerDriver, "GVL_Global_HMI.stHmiIf.xHmiFaultReset", typeof(bool));

            // Connect runs only after every ItemAds and the alarm item have been created on
            // adsControllerDriver.
            adsControllerDriver.Connect();

        }

        /// <summary>
        /// Decription in the driver control panel
        /// </summary>
        public override string Text
        {
            // The null check covers reads made before InitializeComponent has created the header
            // label. In that case the getter returns an empty string instead of throwing.
            get { return m_lblText == null ? string.Empty : m_lblText.Text; }
            // The setter writes the header label, not the window caption that Form.Text would
            // otherwise set. It needs InitializeComponent to have run first, because m_lblText is
            // null before that.
            set { m_lblText.Text = value; }
        }
        #endregion

        #region Public Event Handlers

        /// <summary>
        /// The override only forwards to the base, so Closing handlers still run and can cancel.
        /// Disconnecting is left to Dispose.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        #endregion

        #region Main
        /// <summary>
        /// Constructor
        /// </summary>
        public BridelorDriverAxis10PosV1()
        {
            // InitializeComponent leaves every Variable null. No control talks to the PLC until
            // InitDriverControl assigns them.
            this.InitializeComponent();
        }
        #endregion

        private void m_btClose_Click(object sender, EventArgs e)
        {
            // Close raises OnClosing. For a form opened with Show it also disposes the form, which
            // reaches the Dispose override and disconnects adsControllerDriver. A form opened with
            // ShowDialog is not disposed by Close.
            this.Close();
        }

        /// <summary>
        /// Builds a new table on each call, mapping each listed error code to DriveName, a colon
        /// and the text. With DriveName "Axis Drive1", key 0x8140 maps to "Axis Drive1: Invalid
        /// value for one or more of the dynamic parameters (A, D, J)." The table is handed to
        /// ItemAdsAlarm together with the iAdsNum symbol.
        /// </summary>
        private Dictionary<int, string> GetSoftmotionErrorTexts(string DriveName)
        {
            Dictionary<int, string> newErrors = new Dictionary<int, string>();

            // Dictionary.Add throws on a repeated key, so each code may appear only once when
            // entries are added or edited. The keys listed here skip some values, for example
            // 0x8123 to 0x8134.
            newErrors.Add(0x8120, DriveName + ": Invalid configuration for Object (e.g. in System Manager)");
            newErrors.Add(0x8121, DriveName + ": Invalid environment for Object (e.g. TcCom-Object's Hierarchy or missing/faulty Objects)");
            newErrors.Add(0x8122, DriveName + ": Incompatible Driver or Object");
            newErrors.Add(0x8135, DriveName + ": Function Block Inputs are inconsitent.Some Inputs of the Function Block are inconsistent during. Probably Communicator and its IID, which both have to be set or unset.");
            newErrors.Add(0x813B, DriveName + ": Transition Mode is invalid");
            newErrors.Add(0x813C, DriveName + ": BufferMode is invalid");
            newErrors.Add(0x813D, DriveName + ": Only one active Instance of Function Block per Group is allowed.");
            newErrors.Add(0x813E, DriveName + ": Command is not allowed in current group state.");
            newErrors.Add(0x813F, DriveName + ": Slave cannot synchronize.The slave cannot reach the SlaveSyncPosition by the time the master has reached the MasterSyncPos.");
            newErrors.Add(0x8140, DriveName + ": Invalid value for one or more of the dynamic parameters (A, D, J).");
            newErrors.Add(0x8141, DriveName + ": IdentInGroup is invalid.");
            newErrors.Add(0x8142, DriveName + ": The number of axes in the group is incompatible with the axes convention.");
            newErrors.Add(0x8143, DriveName + ": Function Block or respective Command is not supported by Target.");
            newErrors.Add(0x8145, DriveName + ": Mapping of Cyclic Interface between Nc and Plc missing (e.g. AXIS_REF, AXES_GROUP_REF, ...).");
            newErrors.Add(0x8146, DriveName + ": Invalid Velocity ValueThe velocity was not set or the entered value is invalid");
            newErrors.Add(0x8148, DriveName + ": Invalid Input Value");
            newErrors.Add(0x8149, DriveName + ": Unsupported Dynamics for selected Group Kernel");
            newErrors.Add(0x814A, DriveName + ": The programmed position dimension incompatible with the axes convention.");
            newErrors.Add(0x814B, DriveName + ": Path buffer is invalid. E.g. because provided buffer has invalid address or is not big enough");
            newErrors.Add(0x814C, DriveName + ": Path does not contain any element");
            newErrors.Add(0x814D, DriveName + ": Provided Path buffer is too small to store more Path Elements");
            newErrors.Add(0x814E, DriveName + ": Dimension or at least one Value of Transition Parameters is invalid");
            newErrors.Add(0x814F, DriveName + ": Invalid or Incomplete Input Array");
            newErrors.Add(0x8150, DriveName + ": Path length is zero");
            newErrors.Add(0x8151, DriveName + ": Command is not allowed in current axis state.");
            newErrors.Add(0x8152, DriveName + ": TwinCAT System is shutting down and cannot complete request.");
            newErrors.Add(0x8160, DriveName + ": Circle Specification in Path is invalid.The specification of a circle segment in the programmed interpolated path (e.g. via MC_MovePath) has an invalid or ambiguous descripition. Probably its center cannot be determined reliably.");
            newErrors.Add(0x8161, DriveName + ": Maximum stream lines reached.The maximum number of stream lines is limited. Please refer to function block documentation for details.");
            newErrors.Add(0x8163, DriveName + ": Invalid First Segment.The corresponding element can only be analyzed with a well-defined start point.");
            newErrors.Add(0x8164, DriveName + ": Invalid auxiliary point.The auxiliary point is not well-defined.");
            newErrors.Add(0x8166, DriveName + ": Invalid parameter for GapControlModeInvalid parameter for GapControlMode, most likely in combination with the group parameter GapControlDirection");
            newErrors.Add(0x8167, DriveName + ": Group got unsupported Axis Event (e.g. State Change)Group got unsupported Axis Event (e.g. State Change e.g. triggered by a Single Axis Reset)");

            // The caller receives a fresh dictionary that nothing else in this form holds a
            // reference to.
            return newErrors;
        }
    }
}
