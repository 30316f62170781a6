/*
 * Builds an operator panel for three drives. Each drive gets jog, forward, backward and stop
 * buttons plus forward and backward moving lamps, and one global reset button serves all three.
 * The constructor only lays out the controls, and InitDriverControl must run next. It creates a
 * private controller, binds every button and lamp to a boolean symbol and connects. Closing or
 * disposing the panel disconnects that controller and drops it, so the order is constructor,
 * InitDriverControl, then Close or Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bridelor.Core.Controls;
using Bridelor.Core.Properties;

namespace Bridelor.Core
{
    /// <summary>
    /// Operator panel for three drives. All of its buttons and lamps stay unbound until
    /// InitDriverControl runs.
    /// </summary>
    public class BridelorDriverDrive3FwdRwd : Form
    {
        /// <summary>
        /// This panel builds its own controller from the one passed in, copying the port, the cycle
        /// time and, when present, the address.
        /// </summary>
        private AdsController adsControllerDriver;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The digit at the end of each control name matches the drive digit in the symbol it is
        /// bound to. Plus controls are bound to the forward symbols and Minus controls to the
        /// backward ones.
        /// </summary>
        private VarButtonTouch m_vbJogPlus1;
        private VarButtonTouch m_vbJogMinus1;
        private GroupBox groupBox2;
        private Label m_lblText;
        private Panel panel1;
        private Button m_btClose;
        /// <summary>
        /// The moving lamps swap between the circle_green and circle_gray images set in
        /// InitializeComponent, and each one only gets a Variable, never a watch item.
        /// </summary>
        private VarPicture m_vpMovingPlus1;
        private VarPicture m_vpMovingMinus1;
        private VarPicture m_vpMovingMinus3;
        private VarPicture m_vpMovingPlus3;
        private VarButtonTouch m_vbJogPlus3;
        private VarButtonTouch m_vbJogMinus3;
        private VarPicture m_vpMovingMinus2;
        private VarPicture m_vpMovingPlus2;
        private VarButtonTouch m_vbJogPlus2;
        private VarButtonTouch m_vbJogMinus2;
        /// <summary>
        /// The reset button sits in the bottom panel next to Close rather than in the drive group,
        /// but it is bound through the same controller as the drive buttons.
        /// </summary>
        private VarButtonTouch m_vbGlobalReset;
        private VarButtonTouch m_vbForwardOn1;
        private VarButtonTouch m_vbStop1;
        private VarButtonTouch m_vbBackwardOn1;
        private Label label4;
        private Label label5;
        private Label label1;
        private Label label2;
        private VarButtonTouch m_vbForwardOn3;
        private VarButtonTouch m_vbStop3;
        private VarButtonTouch m_vbBackwardOn3;
        private VarButtonTouch m_vbForwardOn2;
        private VarButtonTouch m_vbStop2;
        private VarButtonTouch m_vbBackwardOn2;
        private Label label3;
        private Label label31;
        /// <summary>
        /// Инициализация.
        /// </summary>
        public void InitDriverControl(AdsController Controller, string TwinCatSymbolNameIn, string TwinCatSymbolNameOut)
        {
            // A null or empty address selects the port-only constructor; any other address is
            // passed on with the port. Controller is dereferenced here, so it must not be null.
            if (string.IsNullOrEmpty(Controller.DeviceAdress))
            {
                // Only the port and the cycle time are taken from Controller in this branch.
                adsControllerDriver = new AdsController(Controller.DevicePort, Controller.globalCycleTime);
            }
            else
            {
                // The argument order here is address, then port, then cycle time.
                adsControllerDriver = new AdsController(Controller.DeviceAdress, Controller.DevicePort, Controller.globalCycleTime);
            }


            // Button symbols are TwinCatSymbolNameIn plus a fixed suffix, e.g. "MAIN.stIn" gives
            // "MAIN.stIn.HMIButtons.bJogBackwardsDrive1"; the trailing digit picks the drive.
            m_vbJogMinus1.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bJogBackwardsDrive1", typeof(bool));
            m_vbJogPlus1.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bJogForwardDrive1", typeof(bool));
            m_vbForwardOn1.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bOnForwardDrive1", typeof(bool));
            m_vbBackwardOn1.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bOnBackwardDrive1", typeof(bool));
            m_vbStop1.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bStopDrive1", typeof(bool));
            // Each button's watch item is the same item it writes, not a second item on the
            // symbol.
            m_vbJogMinus1.VariableWatch = m_vbJogMinus1.Variable;
            // Binding the watch to the written item means the button's shown state follows that
            // same symbol.
            m_vbJogPlus1.VariableWatch = m_vbJogPlus1.Variable;
            m_vbForwardOn1.VariableWatch = m_vbForwardOn1.Variable;
            m_vbBackwardOn1.VariableWatch = m_vbBackwardOn1.Variable;
            m_vbStop1.VariableWatch = m_vbStop1.Variable;
            
            // Lamps read from TwinCatSymbolNameOut, so they can live in a different structure than
            // the buttons.
            m_vpMovingPlus1.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameOut + ".HMIParameter.bMovingForwardDrive1", typeof(bool));
            // The lamp items are only read for display, and no button writes to them.
            m_vpMovingMinus1.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameOut + ".HMIParameter.bMovingBackwardDrive1", typeof(bool));


            // Drive 2 repeats drive 1's bindings with digit 2. When a symbol is added, all three
            // drive blocks must be kept in step.
            m_vbJogMinus2.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bJogBackwardsDrive2", typeof(bool));
            m_vbJogPlus2.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bJogForwardDrive2", typeof(bool));
            m_vbForwardOn2.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bOnForwardDrive2", typeof(bool));
            m_vbBackwardOn2.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bOnBackwardDrive2", typeof(bool));
            m_vbStop2.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bStopDrive2", typeof(bool));
            m_vbJogMinus2.VariableWatch = m_vbJogMinus2.Variable;
            m_vbJogPlus2.VariableWatch = m_vbJogPlus2.Variable;
            m_vbForwardOn2.VariableWatch = m_vbForwardOn2.Variable;
            m_vbBackwardOn2.VariableWatch = m_vbBackwardOn2.Variable;
            m_vbStop2.VariableWatch = m_vbStop2.Variable;
            
            m_vpMovingPlus2.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameOut + ".HMIParameter.bMovingForwardDrive2", typeof(bool));
            m_vpMovingMinus2.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameOut + ".HMIParameter.bMovingBackwardDrive2", typeof(bool));


            // Drive 3 follows the same five-button, two-lamp pattern with digit 3.
            m_vbJogMinus3.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bJogBackwardsDrive3", typeof(bool));
            m_vbJogPlus3.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bJogForwardDrive3", typeof(bool));
            m_vbForwardOn3.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bOnForwardDrive3", typeof(bool));
            m_vbBackwardOn3.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bOnBackwardDrive3", typeof(bool));
            m_vbStop3.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameIn + ".HMIButtons.bStopDrive3", typeof(bool));
            m_vbJogMinus3.VariableWatch = m_vbJogMinus3.Variable;
            m_vbJogPlus3.VariableWatch = m_vbJogPlus3.Variable;
            m_vbForwardOn3.VariableWatch = m_vbForwardOn3.Variable;
            m_vbBackwardOn3.VariableWatch = m_vbBackwardOn3.Variable;
            m_vbStop3.VariableWatch = m_vbStop3.Variable;

            m_vpMovingPlus3.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameOut + ".HMIParameter.bMovingForwardDrive3", typeof(bool));
            m_vpMovingMinus3.Variable = new ItemAds(adsControllerDriver, TwinCatSymbolNameOut + ".HMIParameter.bMovingBackwardDrive3", typeof(bool));

            // The reset symbol is absolute and ignores both prefixes; no watch item is set for it.
            m_vbGlobalReset.Variable = new ItemAds(adsControllerDriver, "GVL_Global_HMI.stHmiIf.xHmiFaultReset", typeof(bool));
            // Connect comes last, after every item has been created against this controller.
            adsControllerDriver.Connect();
        }        

        /// <summary>
        /// The title goes to the header label; this override never sets the base Form text.
        /// </summary>
        public override string Text
        {
            // m_lblText is null until InitializeComponent has run, so the getter falls back to an
            // empty string; the setter has no such guard.
            get { return m_lblText?.Text ?? string.Empty; }
            set { m_lblText.Text = value; }
        }

        /// <summary>
        /// This override adds nothing to the base handling, so Closing handlers and e.Cancel behave
        /// as they do in Form.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Creating the panel opens no connection, so InitDriverControl should run before the panel
        /// is shown; otherwise every button and lamp has a null Variable.
        /// </summary>
        public BridelorDriverDrive3FwdRwd()
        {
            InitializeComponent();
        }

        private void m_btClose_Click(object sender, EventArgs e)
        {
            // For a modeless form, Close also disposes it, which runs Dispose below and
            // disconnects. After ShowDialog the caller has to dispose the form instead.
            Close();
        }
        
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The controller is disconnected only when disposing is true.
            if (disposing && adsControllerDriver != null)
            {
                adsControllerDriver.Disconnect();
                // Clearing the field makes a second Dispose call skip the disconnect.
                adsControllerDriver = null;
            }
            // The base call comes last, after this panel's own resources are released.
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Lays out a header docked at the top, a 45-pixel bottom panel with reset on the left and
        /// Close on the right, and a 776x285 group box between them. The group holds three drive
        /// columns with buttons at x 6, 265 and 524 and lamps at x 187, 446 and 705; forward lamps
        /// sit at y 73 and backward lamps at y 175. Every Variable and VariableWatch is null until
        /// InitDriverControl runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_lblText = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_btClose = new System.Windows.Forms.Button();
            this.m_vbGlobalReset = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpMovingMinus3 = new Bridelor.Core.Controls.VarPicture();
            this.m_vpMovingPlus3 = new Bridelor.Core.Controls.VarPicture();
            this.m_vbJogPlus3 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbJogMinus3 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpMovingMinus2 = new Bridelor.Core.Controls.VarPicture();
            this.m_vpMovingPlus2 = new Bridelor.Core.Controls.VarPicture();
            this.m_vbJogPlus2 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbJogMinus2 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpMovingMinus1 = new Bridelor.Core.Controls.VarPicture();
            this.m_vpMovingPlus1 = new Bridelor.Core.Controls.VarPicture();
            this.m_vbJogPlus1 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbJogMinus1 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbForwardOn1 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbStop1 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbBackwardOn1 = new Bridelor.Core.Controls.VarButtonTouch();
            this.label3 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.m_vbForwardOn2 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbStop2 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbBackwardOn2 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbForwardOn3 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbStop3 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbBackwardOn3 = new Bridelor.Core.Controls.VarButtonTouch();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingMinus3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingPlus3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingMinus2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingPlus2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingMinus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingPlus1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.m_vbForwardOn3);
            this.groupBox2.Controls.Add(this.m_vbStop3);
            this.groupBox2.Controls.Add(this.m_vbBackwardOn3);
            this.groupBox2.Controls.Add(this.m_vbForwardOn2);
            this.groupBox2.Controls.Add(this.m_vbStop2);
            this.groupBox2.Controls.Add(this.m_vbBackwardOn2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.m_vbForwardOn1);
            this.groupBox2.Controls.Add(this.m_vbStop1);
            this.groupBox2.Controls.Add(this.m_vbBackwardOn1);
            this.groupBox2.Controls.Add(this.m_vpMovingMinus3);
            this.groupBox2.Controls.Add(this.m_vpMovingPlus3);
            this.groupBox2.Controls.Add(this.m_vbJogPlus3);
            this.groupBox2.Controls.Add(this.m_vbJogMinus3);
            this.groupBox2.Controls.Add(this.m_vpMovingMinus2);
            this.groupBox2.Controls.Add(this.m_vpMovingPlus2);
            this.groupBox2.Controls.Add(this.m_vbJogPlus2);
            this.groupBox2.Controls.Add(this.m_vbJogMinus2);
            this.groupBox2.Controls.Add(this.m_vpMovingMinus1);
            this.groupBox2.Controls.Add(this.m_vpMovingPlus1);
            this.groupBox2.Controls.Add(this.m_vbJogPlus1);
            this.groupBox2.Controls.Add(this.m_vbJogMinus1);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(6, 46);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(776, 285);
            this.groupBox2.TabIndex = 87;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Control";
            // 
            // m_lblText
            // 
            this.m_lblText.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblText.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblText.Location = new System.Drawing.Point(3, 3);
            this.m_lblText.Margin = new System.Windows.Forms.Padding(10);
            this.m_lblText.Name = "m_lblText";
            this.m_lblText.Size = new System.Drawing.Size(782, 30);
            this.m_lblText.TabIndex = 89;
            this.m_lblText.Text = "Bridelor Driver 3 Drives Forward Rearward";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_vbGlobalReset);
            this.panel1.Controls.Add(this.m_btClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 337);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(782, 45);
            this.panel1.TabIndex = 90;
            // 
            // m_btClose
            // 
            this.m_btClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_btClose.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_btClose.Image = global::Bridelor.Core.Properties.Resources.metro_logout;
            this.m_btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btClose.Location = new System.Drawing.Point(622, 0);
            this.m_btClose.Name = "m_btClose";
            this.m_btClose.Size = new System.Drawing.Size(160, 45);
            this.m_btClose.TabIndex = 0;
            this.m_btClose.Text = "    Close";
            this.m_btClose.UseVisualStyleBackColor = true;
            this.m_btClose.Click += new System.EventHandler(this.m_btClose_Click);
            // 
            // m_vbGlobalReset
            // 
            this.m_vbGlobalReset.BackColor = System.Drawing.Color.Transparent;
            this.m_vbGlobalReset.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbGlobalReset.BackColorOn = System.Drawing.Color.LightBlue;
            this.m_vbGlobalReset.DisableInverted = false;
            this.m_vbGlobalReset.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_vbGlobalReset.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_vbGlobalReset.Image = global::Bridelor.Core.Properties.Resources.Restart;
            this.m_vbGlobalReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_vbGlobalReset.ImageOff = null;
            this.m_vbGlobalReset.ImageOn = null;
            this.m_vbGlobalReset.Location = new System.Drawing.Point(0, 0);
            this.m_vbGlobalReset.Mode = VarButtonMode.Switch;
            this.m_vbGlobalReset.Name = "m_vbGlobalReset";
            this.m_vbGlobalReset.Padding = new System.Windows.Forms.Padding(6);
            this.m_vbGlobalReset.Size = new System.Drawing.Size(169, 45);
            this.m_vbGlobalReset.TabIndex = 416;
            this.m_vbGlobalReset.Text = "     Global reset";
            this.m_vbGlobalReset.UseVisualStyleBackColor = false;
            this.m_vbGlobalReset.Variable = null;
            this.m_vbGlobalReset.VariableDisable = null;
            this.m_vbGlobalReset.VariableWatch = null;
            // 
            // m_vpMovingMinus3
            // 
            this.m_vpMovingMinus3.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpMovingMinus3.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpMovingMinus3.Location = new System.Drawing.Point(705, 175);
            this.m_vpMovingMinus3.Name = "m_vpMovingMinus3";
            this.m_vpMovingMinus3.Size = new System.Drawing.Size(40, 40);
            this.m_vpMovingMinus3.TabIndex = 93;
            this.m_vpMovingMinus3.TabStop = false;
            this.m_vpMovingMinus3.Variable = null;
            // 
            // m_vpMovingPlus3
            // 
            this.m_vpMovingPlus3.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpMovingPlus3.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpMovingPlus3.Location = new System.Drawing.Point(705, 73);
            this.m_vpMovingPlus3.Name = "m_vpMovingPlus3";
            this.m_vpMovingPlus3.Size = new System.Drawing.Size(40, 40);
            this.m_vpMovingPlus3.TabIndex = 91;
            this.m_vpMovingPlus3.TabStop = false;
            this.m_vpMovingPlus3.Variable = null;
            // 
            // m_vbJogPlus3
            // 
            this.m_vbJogPlus3.BackColor = System.Drawing.Color.Transparent;
            this.m_vbJogPlus3.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbJogPlus3.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbJogPlus3.DisableInverted = false;
            this.m_vbJogPlus3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbJogPlus3.ImageOff = null;
            this.m_vbJogPlus3.ImageOn = null;
            this.m_vbJogPlus3.Location = new System.Drawing.Point(524, 20);
            this.m_vbJogPlus3.Mode = VarButtonMode.Switch;
            this.m_vbJogPlus3.Name = "m_vbJogPlus3";
            this.m_vbJogPlus3.Size = new System.Drawing.Size(150, 45);
            this.m_vbJogPlus3.TabIndex = 89;
            this.m_vbJogPlus3.Text = "Drive 3 Jog+";
            this.m_vbJogPlus3.UseVisualStyleBackColor = false;
            this.m_vbJogPlus3.Variable = null;
            this.m_vbJogPlus3.VariableDisable = null;
            this.m_vbJogPlus3.VariableWatch = null;
            // 
            // m_vbJogMinus3
            // 
            this.m_vbJogMinus3.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbJogMinus3.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbJogMinus3.DisableInverted = false;
            this.m_vbJogMinus3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbJogMinus3.ImageOff = null;
            this.m_vbJogMinus3.ImageOn = null;
            this.m_vbJogMinus3.Location = new System.Drawing.Point(524, 71);
            this.m_vbJogMinus3.Mode = VarButtonMode.Switch;
            this.m_vbJogMinus3.Name = "m_vbJogMinus3";
            this.m_vbJogMinus3.Size = new System.Drawing.Size(150, 45);
            this.m_vbJogMinus3.TabIndex = 90;
            this.m_vbJogMinus3.Text = "Drive 3 Jog-";
            this.m_vbJogMinus3.UseVisualStyleBackColor = true;
            this.m_vbJogMinus3.Variable = null;
            this.m_vbJogMinus3.VariableDisable = null;
            this.m_vbJogMinus3.VariableWatch = null;
            // 
            // m_vpMovingMinus2
            // 
            this.m_vpMovingMinus2.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpMovingMinus2.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpMovingMinus2.Location = new System.Drawing.Point(446, 175);
            this.m_vpMovingMinus2.Name = "m_vpMovingMinus2";
            this.m_vpMovingMinus2.Size = new System.Drawing.Size(40, 40);
            this.m_vpMovingMinus2.TabIndex = 88;
            this.m_vpMovingMinus2.TabStop = false;
            this.m_vpMovingMinus2.Variable = null;
            // 
            // m_vpMovingPlus2
            // 
            this.m_vpMovingPlus2.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpMovingPlus2.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpMovingPlus2.Location = new System.Drawing.Point(446, 73);
            this.m_vpMovingPlus2.Name = "m_vpMovingPlus2";
            this.m_vpMovingPlus2.Size = new System.Drawing.Size(40, 40);
            this.m_vpMovingPlus2.TabIndex = 86;
            this.m_vpMovingPlus2.TabStop = false;
            this.m_vpMovingPlus2.Variable = null;
            // 
            // m_vbJogPlus2
            // 
            this.m_vbJogPlus2.BackColor = System.Drawing.Color.Transparent;
            this.m_vbJogPlus2.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbJogPlus2.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbJogPlus2.DisableInverted = false;
            this.m_vbJogPlus2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbJogPlus2.ImageOff = null;
            this.m_vbJogPlus2.ImageOn = null;
            this.m_vbJogPlus2.Location = new System.Drawing.Point(265, 20);
            this.m_vbJogPlus2.Mode = VarButtonMode.Switch;
            this.m_vbJogPlus2.Name = "m_vbJogPlus2";
            this.m_vbJogPlus2.Size = new System.Drawing.Size(150, 45);
            this.m_vbJogPlus2.TabIndex = 84;
            this.m_vbJogPlus2.Text = "Drive 2 Jog+";
            this.m_vbJogPlus2.UseVisualStyleBackColor = false;
            this.m_vbJogPlus2.Variable = null;
            this.m_vbJogPlus2.VariableDisable = null;
            this.m_vbJogPlus2.VariableWatch = null;
            // 
            // m_vbJogMinus2
            // 
            this.m_vbJogMinus2.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbJogMinus2.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbJogMinus2.DisableInverted = false;
            this.m_vbJogMinus2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbJogMinus2.ImageOff = null;
            this.m_vbJogMinus2.ImageOn = null;
            this.m_vbJogMinus2.Location = new System.Drawing.Point(265, 71);
            this.m_vbJogMinus2.Mode = VarButtonMode.Switch;
            this.m_vbJogMinus2.Name = "m_vbJogMinus2";
            this.m_vbJogMinus2.Size = new System.Drawing.Size(150, 45);
            this.m_vbJogMinus2.TabIndex = 85;
            this.m_vbJogMinus2.Text = "Drive 2 Jog-";
            this.m_vbJogMinus2.UseVisualStyleBackColor = true;
            this.m_vbJogMinus2.Variable = null;
            this.m_vbJogMinus2.VariableDisable = null;
            this.m_vbJogMinus2.VariableWatch = null;
            // 
            // m_vpMovingMinus1
            // 
            this.m_vpMovingMinus1.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpMovingMinus1.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpMovingMinus1.Location = new System.Drawing.Point(187, 175);
            this.m_vpMovingMinus1.Name = "m_vpMovingMinus1";
            this.m_vpMovingMinus1.Size = new System.Drawing.Size(40, 40);
            this.m_vpMovingMinus1.TabIndex = 83;
            this.m_vpMovingMinus1.TabStop = false;
            this.m_vpMovingMinus1.Variable = null;
            // 
            // m_vpMovingPlus1
            // 
            this.m_vpMovingPlus1.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpMovingPlus1.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpMovingPlus1.Location = new System.Drawing.Point(187, 73);
            this.m_vpMovingPlus1.Name = "m_vpMovingPlus1";
            this.m_vpMovingPlus1.Size = new System.Drawing.Size(40, 40);
            this.m_vpMovingPlus1.TabIndex = 81;
            this.m_vpMovingPlus1.TabStop = false;
            this.m_vpMovingPlus1.Variable = null;
            // 
            // m_vbJogPlus1
            // 
            this.m_vbJogPlus1.BackColor = System.Drawing.Color.Transparent;
            this.m_vbJogPlus1.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbJogPlus1.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbJogPlus1.DisableInverted = false;
            this.m_vbJogPlus1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbJogPlus1.ImageOff = null;
            this.m_vbJogPlus1.ImageOn = null;
            this.m_vbJogPlus1.Location = new System.Drawing.Point(6, 20);
            this.m_vbJogPlus1.Mode = VarButtonMode.Switch;
            this.m_vbJogPlus1.Name = "m_vbJogPlus1";
            this.m_vbJogPlus1.Size = new System.Drawing.Size(150, 45);
            this.m_vbJogPlus1.TabIndex = 42;
            this.m_vbJogPlus1.Text = "Drive 1 Jog+";
            this.m_vbJogPlus1.UseVisualStyleBackColor = false;
            this.m_vbJogPlus1.Variable = null;
            this.m_vbJogPlus1.VariableDisable = null;
            this.m_vbJogPlus1.VariableWatch = null;
            // 
            // m_vbJogMinus1
            // 
            this.m_vbJogMinus1.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbJogMinus1.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbJogMinus1.DisableInverted = false;
            this.m_vbJogMinus1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbJogMinus1.ImageOff = null;
            this.m_vbJogMinus1.ImageOn = null;
            this.m_vbJogMinus1.Location = new System.Drawing.Point(6, 71);
            this.m_vbJogMinus1.Mode = VarButtonMode.Switch;
            this.m_vbJogMinus1.Name = "m_vbJogMinus1";
            this.m_vbJogMinus1.Size = new System.Drawing.Size(150, 45);
            this.m_vbJogMinus1.TabIndex = 43;
            this.m_vbJogMinus1.Text = "Drive 1 Jog-";
            this.m_vbJogMinus1.UseVisualStyleBackColor = true;
            this.m_vbJogMinus1.Variable = null;
            this.m_vbJogMinus1.VariableDisable = null;
            this.m_vbJogMinus1.VariableWatch = null;
            // 
            // m_vbForwardOn1
            // 
            this.m_vbForwardOn1.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbForwardOn1.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbForwardOn1.DisableInverted = false;
            this.m_vbForwardOn1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbForwardOn1.ImageOff = null;
            this.m_vbForwardOn1.ImageOn = null;
            this.m_vbForwardOn1.Location = new System.Drawing.Point(6, 122);
            this.m_vbForwardOn1.Mode = VarButtonMode.Switch;
            this.m_vbForwardOn1.Name = "m_vbForwardOn1";
            this.m_vbForwardOn1.Size = new System.Drawing.Size(150, 45);
            this.m_vbForwardOn1.TabIndex = 96;
            this.m_vbForwardOn1.Text = "Drive 1 Forward";
            this.m_vbForwardOn1.UseVisualStyleBackColor = true;
            this.m_vbForwardOn1.Variable = null;
            this.m_vbForwardOn1.VariableDisable = null;
            this.m_vbForwardOn1.VariableWatch = null;
            // 
            // m_vbStop1
            // 
            this.m_vbStop1.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbStop1.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbStop1.DisableInverted = false;
            this.m_vbStop1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbStop1.ImageOff = null;
            this.m_vbStop1.ImageOn = null;
            this.m_vbStop1.Location = new System.Drawing.Point(6, 224);
            this.m_vbStop1.Mode = VarButtonMode.Switch;
            this.m_vbStop1.Name = "m_vbStop1";
            this.m_vbStop1.Size = new System.Drawing.Size(150, 45);
            this.m_vbStop1.TabIndex = 95;
            this.m_vbStop1.Text = "Drive 1 Stop";
            this.m_vbStop1.UseVisualStyleBackColor = true;
            this.m_vbStop1.Variable = null;
            this.m_vbStop1.VariableDisable = null;
            this.m_vbStop1.VariableWatch = null;
            // 
            // m_vbBackwardOn1
            // 
            this.m_vbBackwardOn1.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbBackwardOn1.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbBackwardOn1.DisableInverted = false;
            this.m_vbBackwardOn1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbBackwardOn1.ImageOff = null;
            this.m_vbBackwardOn1.ImageOn = null;
            this.m_vbBackwardOn1.Location = new System.Drawing.Point(6, 173);
            this.m_vbBackwardOn1.Mode = VarButtonMode.Switch;
            this.m_vbBackwardOn1.Name = "m_vbBackwardOn1";
            this.m_vbBackwardOn1.Size = new System.Drawing.Size(150, 45);
            this.m_vbBackwardOn1.TabIndex = 94;
            this.m_vbBackwardOn1.Text = "Drive 1 Backward";
            this.m_vbBackwardOn1.UseVisualStyleBackColor = true;
            this.m_vbBackwardOn1.Variable = null;
            this.m_vbBackwardOn1.VariableDisable = null;
            this.m_vbBackwardOn1.VariableWatch = null;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(162, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 32);
            this.label3.TabIndex = 98;
            this.label3.Text = "Drive 1 Moving Backward (-)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(162, 26);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(91, 32);
            this.label31.TabIndex = 97;
            this.label31.Text = "Drive 1 Moving Forward (+)";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_vbForwardOn2
            // 
            this.m_vbForwardOn2.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbForwardOn2.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbForwardOn2.DisableInverted = false;
            this.m_vbForwardOn2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbForwardOn2.ImageOff = null;
            this.m_vbForwardOn2.ImageOn = null;
            this.m_vbForwardOn2.Location = new System.Drawing.Point(265, 122);
            this.m_vbForwardOn2.Mode = VarButtonMode.Switch;
            this.m_vbForwardOn2.Name = "m_vbForwardOn2";
            this.m_vbForwardOn2.Size = new System.Drawing.Size(150, 45);
            this.m_vbForwardOn2.TabIndex = 101;
            this.m_vbForwardOn2.Text = "Drive 2 Forward";
            this.m_vbForwardOn2.UseVisualStyleBackColor = true;
            this.m_vbForwardOn2.Variable = null;
            this.m_vbForwardOn2.VariableDisable = null;
            this.m_vbForwardOn2.VariableWatch = null;
            // 
            // m_vbStop2
            // 
            this.m_vbStop2.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbStop2.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbStop2.DisableInverted = false;
            this.m_vbStop2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbStop2.ImageOff = null;
            this.m_vbStop2.ImageOn = null;
            this.m_vbStop2.Location = new System.Drawing.Point(265, 224);
            this.m_vbStop2.Mode = VarButtonMode.Switch;
            this.m_vbStop2.Name = "m_vbStop2";
            this.m_vbStop2.Size = new System.Drawing.Size(150, 45);
            this.m_vbStop2.TabIndex = 100;
            this.m_vbStop2.Text = "Drive 2 Stop";
            this.m_vbStop2.UseVisualStyleBackColor = true;
            this.m_vbStop2.Variable = null;
            this.m_vbStop2.VariableDisable = null;
            this.m_vbStop2.VariableWatch = null;
            // 
            // m_vbBackwardOn2
            // 
            this.m_vbBackwardOn2.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbBackwardOn2.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbBackwardOn2.DisableInverted = false;
            this.m_vbBackwardOn2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbBackwardOn2.ImageOff = null;
            this.m_vbBackwardOn2.ImageOn = null;
            this.m_vbBackwardOn2.Location = new System.Drawing.Point(265, 173);
            this.m_vbBackwardOn2.Mode = VarButtonMode.Switch;
            this.m_vbBackwardOn2.Name = "m_vbBackwardOn2";
            this.m_vbBackwardOn2.Size = new System.Drawing.Size(150, 45);
            this.m_vbBackwardOn2.TabIndex = 99;
            this.m_vbBackwardOn2.Text = "Drive 2 Backward";
            this.m_vbBackwardOn2.UseVisualStyleBackColor = true;
            this.m_vbBackwardOn2.Variable = null;
            this.m_vbBackwardOn2.VariableDisable = null;
            this.m_vbBackwardOn2.VariableWatch = null;
            // 
            // m_vbForwardOn3
            // 
            this.m_vbForwardOn3.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbForwardOn3.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbForwardOn3.DisableInverted = false;
            this.m_vbForwardOn3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbForwardOn3.ImageOff = null;
            this.m_vbForwardOn3.ImageOn = null;
            this.m_vbForwardOn3.Location = new System.Drawing.Point(524, 122);
            this.m_vbForwardOn3.Mode = VarButtonMode.Switch;
            this.m_vbForwardOn3.Name = "m_vbForwardOn3";
            this.m_vbForwardOn3.Size = new System.Drawing.Size(150, 45);
            this.m_vbForwardOn3.TabIndex = 104;
            this.m_vbForwardOn3.Text = "Drive 3 Forward";
            this.m_vbForwardOn3.UseVisualStyleBackColor = true;
            this.m_vbForwardOn3.Variable = null;
            this.m_vbForwardOn3.VariableDisable = null;
            this.m_vbForwardOn3.VariableWatch = null;
            // 
            // m_vbStop3
            // 
            this.m_vbStop3.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbStop3.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbStop3.DisableInverted = false;
            this.m_vbStop3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbStop3.ImageOff = null;
            this.m_vbStop3.ImageOn = null;
            this.m_vbStop3.Location = new System.Drawing.Point(524, 224);
            this.m_vbStop3.Mode = VarButtonMode.Switch;
            this.m_vbStop3.Name = "m_vbStop3";
            this.m_vbStop3.Size = new System.Drawing.Size(150, 45);
            this.m_vbStop3.TabIndex = 103;
            this.m_vbStop3.Text = "Drive 3 Stop";
            this.m_vbStop3.UseVisualStyleBackColor = true;
            this.m_vbStop3.Variable = null;
            this.m_vbStop3.VariableDisable = null;
            this.m_vbStop3.VariableWatch = null;
            // 
            // m_vbBackwardOn3
            // 
            this.m_vbBackwardOn3.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbBackwardOn3.BackColorOn = System.Drawing.Color.SkyBlue;
            this.m_vbBackwardOn3.DisableInverted = false;
            this.m_vbBackwardOn3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbBackwardOn3.ImageOff = null;
            this.m_vbBackwardOn3.ImageOn = null;
            this.m_vbBackwardOn3.Location = new System.Drawing.Point(524, 173);
            this.m_vbBackwardOn3.Mode = VarButtonMode.Switch;
            this.m_vbBackwardOn3.Name = "m_vbBackwardOn3";
            this.m_vbBackwardOn3.Size = new System.Drawing.Size(150, 45);
            this.m_vbBackwardOn3.TabIndex = 102;
            this.m_vbBackwardOn3.Text = "Drive 3 Backward";
            this.m_vbBackwardOn3.UseVisualStyleBackColor = true;
            this.m_vbBackwardOn3.Variable = null;
            this.m_vbBackwardOn3.VariableDisable = null;
            this.m_vbBackwardOn3.VariableWatch = null;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(421, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 32);
            this.label1.TabIndex = 106;
            this.label1.Text = "Drive 2 Moving Backward (-)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(421, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 32);
            this.label2.TabIndex = 105;
            this.label2.Text = "Drive 2 Moving Forward (+)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(680, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 32);
            this.label4.TabIndex = 108;
            this.label4.Text = "Drive 3 Moving Backward (-)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(680, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 32);
            this.label5.TabIndex = 107;
            this.label5.Text = "Drive 3 Moving Forward (+)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // BridelorDriverDrive3FwdRwd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(788, 385);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_lblText);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BridelorDriverDrive3FwdRwd";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingMinus3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingPlus3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingMinus2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingPlus2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingMinus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMovingPlus1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
