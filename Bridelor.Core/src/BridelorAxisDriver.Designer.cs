namespace Bridelor.Core
{
    partial class BridelorAxisDriver
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            Bridelor.Core.Controls.VarStateView.State state1 = new Bridelor.Core.Controls.VarStateView.State();
            Bridelor.Core.Controls.VarStateView.State state2 = new Bridelor.Core.Controls.VarStateView.State();
            Bridelor.Core.Controls.VarStateView.State state3 = new Bridelor.Core.Controls.VarStateView.State();
            Bridelor.Core.Controls.VarStateView.State state4 = new Bridelor.Core.Controls.VarStateView.State();
            Bridelor.Core.Controls.VarStateView.State state5 = new Bridelor.Core.Controls.VarStateView.State();
            Bridelor.Core.Controls.VarStateView.State state6 = new Bridelor.Core.Controls.VarStateView.State();
            Bridelor.Core.Controls.VarStateView.State state7 = new Bridelor.Core.Controls.VarStateView.State();
            Bridelor.Core.Controls.VarStateView.State state8 = new Bridelor.Core.Controls.VarStateView.State();
            Bridelor.Core.Controls.VarStateView.State state9 = new Bridelor.Core.Controls.VarStateView.State();
            Bridelor.Core.Controls.VarStateView.State state10 = new Bridelor.Core.Controls.VarStateView.State();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_btClose = new System.Windows.Forms.Button();
            this.m_lblText = new System.Windows.Forms.Label();
            this.m_tc = new System.Windows.Forms.TabControl();
            this.AbsCmd = new System.Windows.Forms.TabPage();
            this.RelCmd = new System.Windows.Forms.TabPage();
            this.JogCmd = new System.Windows.Forms.TabPage();
            this.General = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.m_viDelayEnergySaving = new Bridelor.Core.Controls.VarIn();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_vesSyncMode = new Bridelor.Core.Controls.VarEnumSelection();
            this.m_vesSearchMode = new Bridelor.Core.Controls.VarEnumSelection();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_viSearchVelocity = new Bridelor.Core.Controls.VarIn();
            this.label6 = new System.Windows.Forms.Label();
            this.m_viSyncVelocity = new Bridelor.Core.Controls.VarIn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_viJerkHalt = new Bridelor.Core.Controls.VarIn();
            this.m_viJerkStop = new Bridelor.Core.Controls.VarIn();
            this.m_viJerkEStop = new Bridelor.Core.Controls.VarIn();
            this.m_viDecEStop = new Bridelor.Core.Controls.VarIn();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_viDecHalt = new Bridelor.Core.Controls.VarIn();
            this.m_viDecStop = new Bridelor.Core.Controls.VarIn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_vbDisableAxis = new Bridelor.Core.Controls.VarButton();
            this.m_vbSetSetPoint = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbMoveHome = new Bridelor.Core.Controls.VarButtonTouch();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_viSetPos = new Bridelor.Core.Controls.VarIn();
            this.m_viHomingPos = new Bridelor.Core.Controls.VarIn();
            this.Diagnostic = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.m_vpStatusStopping = new Bridelor.Core.Controls.VarPicture();
            this.label33 = new System.Windows.Forms.Label();
            this.m_vpStatusErrorStop = new Bridelor.Core.Controls.VarPicture();
            this.label25 = new System.Windows.Forms.Label();
            this.m_vpStateMotionDisc = new Bridelor.Core.Controls.VarPicture();
            this.label26 = new System.Windows.Forms.Label();
            this.m_vpStatusMotionCont = new Bridelor.Core.Controls.VarPicture();
            this.label27 = new System.Windows.Forms.Label();
            this.m_vpStatusMotionSync = new Bridelor.Core.Controls.VarPicture();
            this.label31 = new System.Windows.Forms.Label();
            this.m_vpStatusConstantVel = new Bridelor.Core.Controls.VarPicture();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.m_vpFbErrorsMoveAbs1 = new Bridelor.Core.Controls.VarPicture();
            this.m_vpFbErrorsReadAxis = new Bridelor.Core.Controls.VarPicture();
            this.m_vpFbErrorsReset = new Bridelor.Core.Controls.VarPicture();
            this.label44 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.m_vpFbErrorsJog = new Bridelor.Core.Controls.VarPicture();
            this.m_vpFbErrorsSetPosition = new Bridelor.Core.Controls.VarPicture();
            this.label43 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.m_vpFbErrorsMoveRelative2 = new Bridelor.Core.Controls.VarPicture();
            this.m_vpFbErrorsPower = new Bridelor.Core.Controls.VarPicture();
            this.label42 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.m_vpFbErrorsMoveRelative1 = new Bridelor.Core.Controls.VarPicture();
            this.m_vpFbErrorsHome = new Bridelor.Core.Controls.VarPicture();
            this.label41 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.m_vpFbErrorsMoveAbs2 = new Bridelor.Core.Controls.VarPicture();
            this.m_vpFbErrorsHalt = new Bridelor.Core.Controls.VarPicture();
            this.label40 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.m_vpFbErrorsStop = new Bridelor.Core.Controls.VarPicture();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.m_vpDecelerating = new Bridelor.Core.Controls.VarPicture();
            this.m_vpAccelerating = new Bridelor.Core.Controls.VarPicture();
            this.label24 = new System.Windows.Forms.Label();
            this.m_viActTor = new Bridelor.Core.Controls.VarOut();
            this.label30 = new System.Windows.Forms.Label();
            this.m_voActPosNumber = new Bridelor.Core.Controls.VarOut();
            this.label29 = new System.Windows.Forms.Label();
            this.m_voActVel = new Bridelor.Core.Controls.VarOut();
            this.label28 = new System.Windows.Forms.Label();
            this.m_voActPos = new Bridelor.Core.Controls.VarOut();
            this.m_vbJogPlus = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbJogMinus = new Bridelor.Core.Controls.VarButtonTouch();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_btnHistory = new System.Windows.Forms.Button();
            this.m_vsvDriverState = new Bridelor.Core.Controls.VarStateView();
            this.m_vpHomingDone = new Bridelor.Core.Controls.VarPicture();
            this.m_vpStandStill = new Bridelor.Core.Controls.VarPicture();
            this.m_vpCmdReceived = new Bridelor.Core.Controls.VarPicture();
            this.m_vpHoming = new Bridelor.Core.Controls.VarPicture();
            this.m_vpMoving = new Bridelor.Core.Controls.VarPicture();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.m_vpFaultUdiAds = new Bridelor.Core.Controls.VarOut();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_vpFaultTotal = new Bridelor.Core.Controls.VarPicture();
            this.button1 = new System.Windows.Forms.Button();
            this.m_vpFaultDriveDevice = new Bridelor.Core.Controls.VarPicture();
            this.m_vpFaultMCFB = new Bridelor.Core.Controls.VarPicture();
            this.m_vpFaultAxis = new Bridelor.Core.Controls.VarPicture();
            this.m_vbGlobalReset = new Bridelor.Core.Controls.VarButtonTouch();
            this.panel1.SuspendLayout();
            this.m_tc.SuspendLayout();
            this.General.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Diagnostic.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStatusStopping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStatusErrorStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStateMotionDisc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStatusMotionCont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStatusMotionSync)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStatusConstantVel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsMoveAbs1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsReadAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsJog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsSetPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsMoveRelative2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsMoveRelative1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsMoveAbs2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsHalt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpDecelerating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpAccelerating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpHomingDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStandStill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpCmdReceived)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpHoming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMoving)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultDriveDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultMCFB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultAxis)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_vbGlobalReset);
            this.panel1.Controls.Add(this.m_btClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 608);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 45);
            this.panel1.TabIndex = 96;
            // 
            // m_btClose
            // 
            this.m_btClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_btClose.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_btClose.Image = global::Bridelor.Core.Properties.Resources.metro_logout;
            this.m_btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btClose.Location = new System.Drawing.Point(848, 0);
            this.m_btClose.Name = "m_btClose";
            this.m_btClose.Size = new System.Drawing.Size(160, 45);
            this.m_btClose.TabIndex = 0;
            this.m_btClose.Text = "    Close";
            this.m_btClose.UseVisualStyleBackColor = true;
            this.m_btClose.Click += new System.EventHandler(this.m_btClose_Click);
            // 
            // m_lblText
            // 
            this.m_lblText.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblText.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblText.Location = new System.Drawing.Point(3, 3);
            this.m_lblText.Margin = new System.Windows.Forms.Padding(10);
            this.m_lblText.Name = "m_lblText";
            this.m_lblText.Size = new System.Drawing.Size(1008, 30);
            this.m_lblText.TabIndex = 98;
            this.m_lblText.Text = "Bridelor Axis Driver";
            // 
            // m_tc
            // 
            this.m_tc.Controls.Add(this.AbsCmd);
            this.m_tc.Controls.Add(this.RelCmd);
            this.m_tc.Controls.Add(this.JogCmd);
            this.m_tc.Controls.Add(this.General);
            this.m_tc.Controls.Add(this.Diagnostic);
            this.m_tc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tc.ItemSize = new System.Drawing.Size(102, 30);
            this.m_tc.Location = new System.Drawing.Point(7, 32);
            this.m_tc.Name = "m_tc";
            this.m_tc.SelectedIndex = 0;
            this.m_tc.Size = new System.Drawing.Size(515, 570);
            this.m_tc.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_tc.TabIndex = 71;
            // 
            // AbsCmd
            // 
            this.AbsCmd.AccessibleName = "AbsCmd";
            this.AbsCmd.AutoScroll = true;
            this.AbsCmd.BackColor = System.Drawing.SystemColors.Control;
            this.AbsCmd.Location = new System.Drawing.Point(4, 34);
            this.AbsCmd.Name = "AbsCmd";
            this.AbsCmd.Padding = new System.Windows.Forms.Padding(3);
            this.AbsCmd.Size = new System.Drawing.Size(507, 532);
            this.AbsCmd.TabIndex = 0;
            this.AbsCmd.Text = "Absolut Commands";
            // 
            // RelCmd
            // 
            this.RelCmd.AccessibleName = "RelCmd";
            this.RelCmd.AutoScroll = true;
            this.RelCmd.BackColor = System.Drawing.SystemColors.Control;
            this.RelCmd.Location = new System.Drawing.Point(4, 34);
            this.RelCmd.Name = "RelCmd";
            this.RelCmd.Padding = new System.Windows.Forms.Padding(3);
            this.RelCmd.Size = new System.Drawing.Size(507, 532);
            this.RelCmd.TabIndex = 1;
            this.RelCmd.Text = "Relative Commands";
            // 
            // JogCmd
            // 
            this.JogCmd.AccessibleName = "JogCmd";
            this.JogCmd.AutoScroll = true;
            this.JogCmd.BackColor = System.Drawing.SystemColors.Control;
            this.JogCmd.Location = new System.Drawing.Point(4, 34);
            this.JogCmd.Name = "JogCmd";
            this.JogCmd.Padding = new System.Windows.Forms.Padding(3);
            this.JogCmd.Size = new System.Drawing.Size(507, 532);
            this.JogCmd.TabIndex = 2;
            this.JogCmd.Text = "Jog Commands";
            // 
            // General
            // 
            this.General.AccessibleName = "General";
            this.General.AutoScroll = true;
            this.General.BackColor = System.Drawing.SystemColors.Control;
            this.General.Controls.Add(this.groupBox6);
            this.General.Controls.Add(this.groupBox5);
            this.General.Controls.Add(this.groupBox4);
            this.General.Controls.Add(this.groupBox1);
            this.General.Location = new System.Drawing.Point(4, 34);
            this.General.Name = "General";
            this.General.Padding = new System.Windows.Forms.Padding(3);
            this.General.Size = new System.Drawing.Size(507, 532);
            this.General.TabIndex = 3;
            this.General.Text = "General Settings";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.m_viDelayEnergySaving);
            this.groupBox6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(6, 451);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(493, 73);
            this.groupBox6.TabIndex = 112;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Energy Saving";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(254, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(117, 40);
            this.label11.TabIndex = 111;
            this.label11.Text = "Delay Energy Saving";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viDelayEnergySaving
            // 
            this.m_viDelayEnergySaving.BackColor = System.Drawing.Color.White;
            this.m_viDelayEnergySaving.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viDelayEnergySaving.DisableInverted = false;
            this.m_viDelayEnergySaving.Location = new System.Drawing.Point(377, 20);
            this.m_viDelayEnergySaving.Name = "m_viDelayEnergySaving";
            this.m_viDelayEnergySaving.PasswordChar = '\0';
            this.m_viDelayEnergySaving.PlaceholderText = "0000";
            this.m_viDelayEnergySaving.Size = new System.Drawing.Size(110, 40);
            this.m_viDelayEnergySaving.TabIndex = 110;
            this.m_viDelayEnergySaving.Unit = "ms";
            this.m_viDelayEnergySaving.Value = "";
            this.m_viDelayEnergySaving.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viDelayEnergySaving.Variable = null;
            this.m_viDelayEnergySaving.VariableDisable = null;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.m_vesSyncMode);
            this.groupBox5.Controls.Add(this.m_vesSearchMode);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.m_viSearchVelocity);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.m_viSyncVelocity);
            this.groupBox5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(6, 333);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(493, 112);
            this.groupBox5.TabIndex = 104;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Homing Parameters";
            // 
            // m_vesSyncMode
            // 
            this.m_vesSyncMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_vesSyncMode.FormattingEnabled = true;
            this.m_vesSyncMode.Items.AddRange(new object[] {
            "Positive Direction",
            "Shortest Way",
            "Negative Direction",
            "Current Direction",
            "Undefined Direction"});
            this.m_vesSyncMode.ItemValues.Add(((short)(1)));
            this.m_vesSyncMode.ItemValues.Add(((short)(2)));
            this.m_vesSyncMode.ItemValues.Add(((short)(3)));
            this.m_vesSyncMode.ItemValues.Add(((short)(4)));
            this.m_vesSyncMode.ItemValues.Add(((short)(128)));
            this.m_vesSyncMode.Location = new System.Drawing.Point(132, 77);
            this.m_vesSyncMode.Name = "m_vesSyncMode";
            this.m_vesSyncMode.Size = new System.Drawing.Size(153, 21);
            this.m_vesSyncMode.TabIndex = 120;
            this.m_vesSyncMode.Variable = null;
            // 
            // m_vesSearchMode
            // 
            this.m_vesSearchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_vesSearchMode.FormattingEnabled = true;
            this.m_vesSearchMode.Items.AddRange(new object[] {
            "Positive Direction",
            "Shortest Way",
            "Negative Direction",
            "Current Direction",
            "Undefined Direction"});
            this.m_vesSearchMode.ItemValues.Add(((short)(1)));
            this.m_vesSearchMode.ItemValues.Add(((short)(2)));
            this.m_vesSearchMode.ItemValues.Add(((short)(3)));
            this.m_vesSearchMode.ItemValues.Add(((short)(4)));
            this.m_vesSearchMode.ItemValues.Add(((short)(128)));
            this.m_vesSearchMode.Location = new System.Drawing.Point(132, 31);
            this.m_vesSearchMode.Name = "m_vesSearchMode";
            this.m_vesSearchMode.Size = new System.Drawing.Size(153, 21);
            this.m_vesSearchMode.TabIndex = 119;
            this.m_vesSearchMode.Variable = null;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(9, 66);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(117, 40);
            this.label13.TabIndex = 118;
            this.label13.Text = "Sync Direction Mode";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(9, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(117, 40);
            this.label12.TabIndex = 117;
            this.label12.Text = "Search Direction Mode";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(254, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(117, 40);
            this.label5.TabIndex = 111;
            this.label5.Text = "Search Velocity";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viSearchVelocity
            // 
            this.m_viSearchVelocity.BackColor = System.Drawing.Color.White;
            this.m_viSearchVelocity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viSearchVelocity.DecimalDigits = 3;
            this.m_viSearchVelocity.DisableInverted = false;
            this.m_viSearchVelocity.Location = new System.Drawing.Point(377, 20);
            this.m_viSearchVelocity.Name = "m_viSearchVelocity";
            this.m_viSearchVelocity.PasswordChar = '\0';
            this.m_viSearchVelocity.PlaceholderText = "0000";
            this.m_viSearchVelocity.Size = new System.Drawing.Size(110, 40);
            this.m_viSearchVelocity.TabIndex = 110;
            this.m_viSearchVelocity.Unit = "mm/s";
            this.m_viSearchVelocity.Value = "";
            this.m_viSearchVelocity.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viSearchVelocity.Variable = null;
            this.m_viSearchVelocity.VariableDisable = null;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(257, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 40);
            this.label6.TabIndex = 109;
            this.label6.Text = "Sync Velocity";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viSyncVelocity
            // 
            this.m_viSyncVelocity.BackColor = System.Drawing.Color.White;
            this.m_viSyncVelocity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viSyncVelocity.DecimalDigits = 3;
            this.m_viSyncVelocity.DisableInverted = false;
            this.m_viSyncVelocity.Location = new System.Drawing.Point(377, 66);
            this.m_viSyncVelocity.Name = "m_viSyncVelocity";
            this.m_viSyncVelocity.PasswordChar = '\0';
            this.m_viSyncVelocity.PlaceholderText = "0000";
            this.m_viSyncVelocity.Size = new System.Drawing.Size(110, 40);
            this.m_viSyncVelocity.TabIndex = 108;
            this.m_viSyncVelocity.Unit = "mm/s";
            this.m_viSyncVelocity.Value = "";
            this.m_viSyncVelocity.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viSyncVelocity.Variable = null;
            this.m_viSyncVelocity.VariableDisable = null;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.m_viJerkHalt);
            this.groupBox4.Controls.Add(this.m_viJerkStop);
            this.groupBox4.Controls.Add(this.m_viJerkEStop);
            this.groupBox4.Controls.Add(this.m_viDecEStop);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.m_viDecHalt);
            this.groupBox4.Controls.Add(this.m_viDecStop);
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(6, 169);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(493, 158);
            this.groupBox4.TabIndex = 103;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Stop/Halt Reactions";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(254, 112);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(117, 40);
            this.label10.TabIndex = 110;
            this.label10.Text = "Jerk Halt";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(254, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(117, 40);
            this.label9.TabIndex = 109;
            this.label9.Text = "Jerk Stop";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(254, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(117, 40);
            this.label8.TabIndex = 108;
            this.label8.Text = "Jerk E-Stop";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(9, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(117, 40);
            this.label7.TabIndex = 107;
            this.label7.Text = "Deceleration E-Stop";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viJerkHalt
            // 
            this.m_viJerkHalt.BackColor = System.Drawing.Color.White;
            this.m_viJerkHalt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viJerkHalt.DecimalDigits = 3;
            this.m_viJerkHalt.DisableInverted = false;
            this.m_viJerkHalt.Location = new System.Drawing.Point(377, 112);
            this.m_viJerkHalt.Name = "m_viJerkHalt";
            this.m_viJerkHalt.PasswordChar = '\0';
            this.m_viJerkHalt.PlaceholderText = "0000";
            this.m_viJerkHalt.Size = new System.Drawing.Size(110, 40);
            this.m_viJerkHalt.TabIndex = 106;
            this.m_viJerkHalt.Unit = "mm/s³";
            this.m_viJerkHalt.Value = "";
            this.m_viJerkHalt.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viJerkHalt.Variable = null;
            this.m_viJerkHalt.VariableDisable = null;
            // 
            // m_viJerkStop
            // 
            this.m_viJerkStop.BackColor = System.Drawing.Color.White;
            this.m_viJerkStop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viJerkStop.DecimalDigits = 3;
            this.m_viJerkStop.DisableInverted = false;
            this.m_viJerkStop.Location = new System.Drawing.Point(377, 66);
            this.m_viJerkStop.Name = "m_viJerkStop";
            this.m_viJerkStop.PasswordChar = '\0';
            this.m_viJerkStop.PlaceholderText = "0000";
            this.m_viJerkStop.Size = new System.Drawing.Size(110, 40);
            this.m_viJerkStop.TabIndex = 105;
            this.m_viJerkStop.Unit = "mm/s³";
            this.m_viJerkStop.Value = "";
            this.m_viJerkStop.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viJerkStop.Variable = null;
            this.m_viJerkStop.VariableDisable = null;
            // 
            // m_viJerkEStop
            // 
            this.m_viJerkEStop.BackColor = System.Drawing.Color.White;
            this.m_viJerkEStop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viJerkEStop.DecimalDigits = 3;
            this.m_viJerkEStop.DisableInverted = false;
            this.m_viJerkEStop.Location = new System.Drawing.Point(377, 20);
            this.m_viJerkEStop.Name = "m_viJerkEStop";
            this.m_viJerkEStop.PasswordChar = '\0';
            this.m_viJerkEStop.PlaceholderText = "0000";
            this.m_viJerkEStop.Size = new System.Drawing.Size(110, 40);
            this.m_viJerkEStop.TabIndex = 104;
            this.m_viJerkEStop.Unit = "mm/s³";
            this.m_viJerkEStop.Value = "";
            this.m_viJerkEStop.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viJerkEStop.Variable = null;
            this.m_viJerkEStop.VariableDisable = null;
            // 
            // m_viDecEStop
            // 
            this.m_viDecEStop.BackColor = System.Drawing.Color.White;
            this.m_viDecEStop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viDecEStop.DecimalDigits = 3;
            this.m_viDecEStop.DisableInverted = false;
            this.m_viDecEStop.Location = new System.Drawing.Point(132, 20);
            this.m_viDecEStop.Name = "m_viDecEStop";
            this.m_viDecEStop.PasswordChar = '\0';
            this.m_viDecEStop.PlaceholderText = "0000";
            this.m_viDecEStop.Size = new System.Drawing.Size(110, 40);
            this.m_viDecEStop.TabIndex = 103;
            this.m_viDecEStop.Unit = "mm/s²";
            this.m_viDecEStop.Value = "";
            this.m_viDecEStop.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viDecEStop.Variable = null;
            this.m_viDecEStop.VariableDisable = null;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 40);
            this.label3.TabIndex = 102;
            this.label3.Text = "Deceleration Stop";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(15, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 40);
            this.label4.TabIndex = 101;
            this.label4.Text = "Deceleration Halt";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viDecHalt
            // 
            this.m_viDecHalt.BackColor = System.Drawing.Color.White;
            this.m_viDecHalt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viDecHalt.DecimalDigits = 3;
            this.m_viDecHalt.DisableInverted = false;
            this.m_viDecHalt.Location = new System.Drawing.Point(132, 112);
            this.m_viDecHalt.Name = "m_viDecHalt";
            this.m_viDecHalt.PasswordChar = '\0';
            this.m_viDecHalt.PlaceholderText = "0000";
            this.m_viDecHalt.Size = new System.Drawing.Size(110, 40);
            this.m_viDecHalt.TabIndex = 100;
            this.m_viDecHalt.Unit = "mm/s²";
            this.m_viDecHalt.Value = "";
            this.m_viDecHalt.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viDecHalt.Variable = null;
            this.m_viDecHalt.VariableDisable = null;
            // 
            // m_viDecStop
            // 
            this.m_viDecStop.BackColor = System.Drawing.Color.White;
            this.m_viDecStop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viDecStop.DecimalDigits = 3;
            this.m_viDecStop.DisableInverted = false;
            this.m_viDecStop.Location = new System.Drawing.Point(132, 66);
            this.m_viDecStop.Name = "m_viDecStop";
            this.m_viDecStop.PasswordChar = '\0';
            this.m_viDecStop.PlaceholderText = "0000";
            this.m_viDecStop.Size = new System.Drawing.Size(110, 40);
            this.m_viDecStop.TabIndex = 99;
            this.m_viDecStop.Unit = "mm/s²";
            this.m_viDecStop.Value = "";
            this.m_viDecStop.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viDecStop.Variable = null;
            this.m_viDecStop.VariableDisable = null;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_vbDisableAxis);
            this.groupBox1.Controls.Add(this.m_vbSetSetPoint);
            this.groupBox1.Controls.Add(this.m_vbMoveHome);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_viSetPos);
            this.groupBox1.Controls.Add(this.m_viHomingPos);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(493, 150);
            this.groupBox1.TabIndex = 94;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Control";
            // 
            // m_vbDisableAxis
            // 
            this.m_vbDisableAxis.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbDisableAxis.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbDisableAxis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.m_vbDisableAxis.DisableInverted = false;
            this.m_vbDisableAxis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_vbDisableAxis.ImageOff = null;
            this.m_vbDisableAxis.ImageOn = null;
            this.m_vbDisableAxis.Location = new System.Drawing.Point(377, 12);
            this.m_vbDisableAxis.Mode = Bridelor.Core.VarButtonMode.Toggle;
            this.m_vbDisableAxis.Name = "m_vbDisableAxis";
            this.m_vbDisableAxis.Size = new System.Drawing.Size(110, 40);
            this.m_vbDisableAxis.TabIndex = 98;
            this.m_vbDisableAxis.Text = "Disable Axis";
            this.m_vbDisableAxis.UseVisualStyleBackColor = true;
            this.m_vbDisableAxis.Variable = null;
            this.m_vbDisableAxis.Variable2 = null;
            this.m_vbDisableAxis.VariableDisable = null;
            this.m_vbDisableAxis.VariableWatch = null;
            this.m_vbDisableAxis.VariableWatchInverted = false;
            // 
            // m_vbSetSetPoint
            // 
            this.m_vbSetSetPoint.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbSetSetPoint.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbSetSetPoint.DisableInverted = false;
            this.m_vbSetSetPoint.ImageOff = null;
            this.m_vbSetSetPoint.ImageOn = null;
            this.m_vbSetSetPoint.Location = new System.Drawing.Point(377, 104);
            this.m_vbSetSetPoint.Mode = Bridelor.Core.VarButtonMode.Switch;
            this.m_vbSetSetPoint.Name = "m_vbSetSetPoint";
            this.m_vbSetSetPoint.Size = new System.Drawing.Size(110, 40);
            this.m_vbSetSetPoint.TabIndex = 0;
            this.m_vbSetSetPoint.Text = "Set Setpoint";
            this.m_vbSetSetPoint.UseVisualStyleBackColor = true;
            this.m_vbSetSetPoint.Variable = null;
            this.m_vbSetSetPoint.VariableDisable = null;
            this.m_vbSetSetPoint.VariableWatch = null;
            // 
            // m_vbMoveHome
            // 
            this.m_vbMoveHome.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbMoveHome.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbMoveHome.DisableInverted = false;
            this.m_vbMoveHome.ImageOff = null;
            this.m_vbMoveHome.ImageOn = null;
            this.m_vbMoveHome.Location = new System.Drawing.Point(377, 58);
            this.m_vbMoveHome.Mode = Bridelor.Core.VarButtonMode.Switch;
            this.m_vbMoveHome.Name = "m_vbMoveHome";
            this.m_vbMoveHome.Size = new System.Drawing.Size(110, 40);
            this.m_vbMoveHome.TabIndex = 1;
            this.m_vbMoveHome.Text = "Move Home";
            this.m_vbMoveHome.UseVisualStyleBackColor = true;
            this.m_vbMoveHome.Variable = null;
            this.m_vbMoveHome.VariableDisable = null;
            this.m_vbMoveHome.VariableWatch = null;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 40);
            this.label2.TabIndex = 102;
            this.label2.Text = "Homing Position";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 40);
            this.label1.TabIndex = 101;
            this.label1.Text = "Set Position";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viSetPos
            // 
            this.m_viSetPos.BackColor = System.Drawing.Color.White;
            this.m_viSetPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viSetPos.DecimalDigits = 3;
            this.m_viSetPos.DisableInverted = false;
            this.m_viSetPos.Location = new System.Drawing.Point(132, 104);
            this.m_viSetPos.Name = "m_viSetPos";
            this.m_viSetPos.PasswordChar = '\0';
            this.m_viSetPos.PlaceholderText = "0000";
            this.m_viSetPos.Size = new System.Drawing.Size(110, 40);
            this.m_viSetPos.TabIndex = 100;
            this.m_viSetPos.Unit = "mm";
            this.m_viSetPos.Value = "";
            this.m_viSetPos.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viSetPos.Variable = null;
            this.m_viSetPos.VariableDisable = null;
            // 
            // m_viHomingPos
            // 
            this.m_viHomingPos.BackColor = System.Drawing.Color.White;
            this.m_viHomingPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viHomingPos.DecimalDigits = 3;
            this.m_viHomingPos.DisableInverted = false;
            this.m_viHomingPos.Location = new System.Drawing.Point(132, 58);
            this.m_viHomingPos.Name = "m_viHomingPos";
            this.m_viHomingPos.PasswordChar = '\0';
            this.m_viHomingPos.PlaceholderText = "0000";
            this.m_viHomingPos.Size = new System.Drawing.Size(110, 40);
            this.m_viHomingPos.TabIndex = 99;
            this.m_viHomingPos.Unit = "mm";
            this.m_viHomingPos.Value = "";
            this.m_viHomingPos.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viHomingPos.Variable = null;
            this.m_viHomingPos.VariableDisable = null;
            // 
            // Diagnostic
            // 
            this.Diagnostic.AutoScroll = true;
            this.Diagnostic.BackColor = System.Drawing.SystemColors.Control;
            this.Diagnostic.Controls.Add(this.groupBox8);
            this.Diagnostic.Controls.Add(this.groupBox9);
            this.Diagnostic.Location = new System.Drawing.Point(4, 34);
            this.Diagnostic.Name = "Diagnostic";
            this.Diagnostic.Size = new System.Drawing.Size(507, 532);
            this.Diagnostic.TabIndex = 4;
            this.Diagnostic.Text = "Diagnostic";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.m_vpStatusStopping);
            this.groupBox8.Controls.Add(this.label33);
            this.groupBox8.Controls.Add(this.m_vpStatusErrorStop);
            this.groupBox8.Controls.Add(this.label25);
            this.groupBox8.Controls.Add(this.m_vpStateMotionDisc);
            this.groupBox8.Controls.Add(this.label26);
            this.groupBox8.Controls.Add(this.m_vpStatusMotionCont);
            this.groupBox8.Controls.Add(this.label27);
            this.groupBox8.Controls.Add(this.m_vpStatusMotionSync);
            this.groupBox8.Controls.Add(this.label31);
            this.groupBox8.Controls.Add(this.m_vpStatusConstantVel);
            this.groupBox8.Controls.Add(this.label32);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(6, 13);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(493, 205);
            this.groupBox8.TabIndex = 151;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Extended Status";
            // 
            // m_vpStatusStopping
            // 
            this.m_vpStatusStopping.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpStatusStopping.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpStatusStopping.Location = new System.Drawing.Point(423, 19);
            this.m_vpStatusStopping.Name = "m_vpStatusStopping";
            this.m_vpStatusStopping.Size = new System.Drawing.Size(40, 40);
            this.m_vpStatusStopping.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpStatusStopping.TabIndex = 127;
            this.m_vpStatusStopping.TabStop = false;
            this.m_vpStatusStopping.Variable = null;
            this.m_vpStatusStopping.Click += new System.EventHandler(this.varPicture6_Click);
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(299, 20);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(118, 40);
            this.label33.TabIndex = 128;
            this.label33.Text = "Stopping";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label33.Click += new System.EventHandler(this.label33_Click);
            // 
            // m_vpStatusErrorStop
            // 
            this.m_vpStatusErrorStop.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpStatusErrorStop.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpStatusErrorStop.Location = new System.Drawing.Point(423, 157);
            this.m_vpStatusErrorStop.Name = "m_vpStatusErrorStop";
            this.m_vpStatusErrorStop.Size = new System.Drawing.Size(40, 40);
            this.m_vpStatusErrorStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpStatusErrorStop.TabIndex = 117;
            this.m_vpStatusErrorStop.TabStop = false;
            this.m_vpStatusErrorStop.Variable = null;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(299, 157);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(118, 40);
            this.label25.TabIndex = 118;
            this.label25.Text = "Stop Error";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpStateMotionDisc
            // 
            this.m_vpStateMotionDisc.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpStateMotionDisc.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpStateMotionDisc.Location = new System.Drawing.Point(180, 20);
            this.m_vpStateMotionDisc.Name = "m_vpStateMotionDisc";
            this.m_vpStateMotionDisc.Size = new System.Drawing.Size(40, 40);
            this.m_vpStateMotionDisc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpStateMotionDisc.TabIndex = 119;
            this.m_vpStateMotionDisc.TabStop = false;
            this.m_vpStateMotionDisc.Variable = null;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(56, 20);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(118, 40);
            this.label26.TabIndex = 120;
            this.label26.Text = "Discrete Motion";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpStatusMotionCont
            // 
            this.m_vpStatusMotionCont.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpStatusMotionCont.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpStatusMotionCont.Location = new System.Drawing.Point(180, 66);
            this.m_vpStatusMotionCont.Name = "m_vpStatusMotionCont";
            this.m_vpStatusMotionCont.Size = new System.Drawing.Size(40, 40);
            this.m_vpStatusMotionCont.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpStatusMotionCont.TabIndex = 121;
            this.m_vpStatusMotionCont.TabStop = false;
            this.m_vpStatusMotionCont.Variable = null;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(56, 66);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(118, 40);
            this.label27.TabIndex = 122;
            this.label27.Text = "Continous Motion";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpStatusMotionSync
            // 
            this.m_vpStatusMotionSync.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpStatusMotionSync.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpStatusMotionSync.Location = new System.Drawing.Point(180, 112);
            this.m_vpStatusMotionSync.Name = "m_vpStatusMotionSync";
            this.m_vpStatusMotionSync.Size = new System.Drawing.Size(40, 40);
            this.m_vpStatusMotionSync.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpStatusMotionSync.TabIndex = 123;
            this.m_vpStatusMotionSync.TabStop = false;
            this.m_vpStatusMotionSync.Variable = null;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(56, 112);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(118, 40);
            this.label31.TabIndex = 124;
            this.label31.Text = "Syncronised Motion";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpStatusConstantVel
            // 
            this.m_vpStatusConstantVel.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpStatusConstantVel.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpStatusConstantVel.Location = new System.Drawing.Point(423, 65);
            this.m_vpStatusConstantVel.Name = "m_vpStatusConstantVel";
            this.m_vpStatusConstantVel.Size = new System.Drawing.Size(40, 40);
            this.m_vpStatusConstantVel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpStatusConstantVel.TabIndex = 125;
            this.m_vpStatusConstantVel.TabStop = false;
            this.m_vpStatusConstantVel.Variable = null;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(299, 65);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(118, 40);
            this.label32.TabIndex = 126;
            this.label32.Text = "Constant Velocity";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsMoveAbs1);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsReadAxis);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsReset);
            this.groupBox9.Controls.Add(this.label44);
            this.groupBox9.Controls.Add(this.label34);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsJog);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsSetPosition);
            this.groupBox9.Controls.Add(this.label43);
            this.groupBox9.Controls.Add(this.label35);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsMoveRelative2);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsPower);
            this.groupBox9.Controls.Add(this.label42);
            this.groupBox9.Controls.Add(this.label36);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsMoveRelative1);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsHome);
            this.groupBox9.Controls.Add(this.label41);
            this.groupBox9.Controls.Add(this.label37);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsMoveAbs2);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsHalt);
            this.groupBox9.Controls.Add(this.label40);
            this.groupBox9.Controls.Add(this.label38);
            this.groupBox9.Controls.Add(this.m_vpFbErrorsStop);
            this.groupBox9.Controls.Add(this.label39);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(6, 224);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(493, 300);
            this.groupBox9.TabIndex = 152;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Function Block Faults";
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(299, 249);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(118, 40);
            this.label45.TabIndex = 153;
            this.label45.Text = "MC Read Axis Error";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFbErrorsMoveAbs1
            // 
            this.m_vpFbErrorsMoveAbs1.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsMoveAbs1.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsMoveAbs1.Location = new System.Drawing.Point(423, 19);
            this.m_vpFbErrorsMoveAbs1.Name = "m_vpFbErrorsMoveAbs1";
            this.m_vpFbErrorsMoveAbs1.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsMoveAbs1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsMoveAbs1.TabIndex = 141;
            this.m_vpFbErrorsMoveAbs1.TabStop = false;
            this.m_vpFbErrorsMoveAbs1.Variable = null;
            // 
            // m_vpFbErrorsReadAxis
            // 
            this.m_vpFbErrorsReadAxis.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsReadAxis.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsReadAxis.Location = new System.Drawing.Point(423, 249);
            this.m_vpFbErrorsReadAxis.Name = "m_vpFbErrorsReadAxis";
            this.m_vpFbErrorsReadAxis.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsReadAxis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsReadAxis.TabIndex = 152;
            this.m_vpFbErrorsReadAxis.TabStop = false;
            this.m_vpFbErrorsReadAxis.Variable = null;
            // 
            // m_vpFbErrorsReset
            // 
            this.m_vpFbErrorsReset.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsReset.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsReset.Location = new System.Drawing.Point(180, 19);
            this.m_vpFbErrorsReset.Name = "m_vpFbErrorsReset";
            this.m_vpFbErrorsReset.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsReset.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsReset.TabIndex = 129;
            this.m_vpFbErrorsReset.TabStop = false;
            this.m_vpFbErrorsReset.Variable = null;
            // 
            // label44
            // 
            this.label44.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(299, 203);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(118, 40);
            this.label44.TabIndex = 150;
            this.label44.Text = "MC Jog Error";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(56, 19);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(118, 40);
            this.label34.TabIndex = 130;
            this.label34.Text = "MC Reset Error";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFbErrorsJog
            // 
            this.m_vpFbErrorsJog.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsJog.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsJog.Location = new System.Drawing.Point(423, 203);
            this.m_vpFbErrorsJog.Name = "m_vpFbErrorsJog";
            this.m_vpFbErrorsJog.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsJog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsJog.TabIndex = 149;
            this.m_vpFbErrorsJog.TabStop = false;
            this.m_vpFbErrorsJog.Variable = null;
            // 
            // m_vpFbErrorsSetPosition
            // 
            this.m_vpFbErrorsSetPosition.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsSetPosition.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsSetPosition.Location = new System.Drawing.Point(180, 65);
            this.m_vpFbErrorsSetPosition.Name = "m_vpFbErrorsSetPosition";
            this.m_vpFbErrorsSetPosition.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsSetPosition.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsSetPosition.TabIndex = 131;
            this.m_vpFbErrorsSetPosition.TabStop = false;
            this.m_vpFbErrorsSetPosition.Variable = null;
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(258, 157);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(159, 40);
            this.label43.TabIndex = 148;
            this.label43.Text = "MC Move Relative 2 Error";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(56, 65);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(118, 40);
            this.label35.TabIndex = 132;
            this.label35.Text = "MC Set Position Error";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFbErrorsMoveRelative2
            // 
            this.m_vpFbErrorsMoveRelative2.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsMoveRelative2.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsMoveRelative2.Location = new System.Drawing.Point(423, 157);
            this.m_vpFbErrorsMoveRelative2.Name = "m_vpFbErrorsMoveRelative2";
            this.m_vpFbErrorsMoveRelative2.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsMoveRelative2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsMoveRelative2.TabIndex = 147;
            this.m_vpFbErrorsMoveRelative2.TabStop = false;
            this.m_vpFbErrorsMoveRelative2.Variable = null;
            // 
            // m_vpFbErrorsPower
            // 
            this.m_vpFbErrorsPower.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsPower.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsPower.Location = new System.Drawing.Point(180, 111);
            this.m_vpFbErrorsPower.Name = "m_vpFbErrorsPower";
            this.m_vpFbErrorsPower.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsPower.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsPower.TabIndex = 133;
            this.m_vpFbErrorsPower.TabStop = false;
            this.m_vpFbErrorsPower.Variable = null;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(255, 111);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(162, 40);
            this.label42.TabIndex = 146;
            this.label42.Text = "MC Move Relative 1 Error";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(56, 111);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(118, 40);
            this.label36.TabIndex = 134;
            this.label36.Text = "MC Power Error";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFbErrorsMoveRelative1
            // 
            this.m_vpFbErrorsMoveRelative1.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsMoveRelative1.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsMoveRelative1.Location = new System.Drawing.Point(423, 111);
            this.m_vpFbErrorsMoveRelative1.Name = "m_vpFbErrorsMoveRelative1";
            this.m_vpFbErrorsMoveRelative1.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsMoveRelative1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsMoveRelative1.TabIndex = 145;
            this.m_vpFbErrorsMoveRelative1.TabStop = false;
            this.m_vpFbErrorsMoveRelative1.Variable = null;
            // 
            // m_vpFbErrorsHome
            // 
            this.m_vpFbErrorsHome.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsHome.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsHome.Location = new System.Drawing.Point(180, 157);
            this.m_vpFbErrorsHome.Name = "m_vpFbErrorsHome";
            this.m_vpFbErrorsHome.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsHome.TabIndex = 135;
            this.m_vpFbErrorsHome.TabStop = false;
            this.m_vpFbErrorsHome.Variable = null;
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(299, 65);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(118, 40);
            this.label41.TabIndex = 144;
            this.label41.Text = "MC Move Abs 2 Error";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(56, 157);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(118, 40);
            this.label37.TabIndex = 136;
            this.label37.Text = "MC Home Error";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFbErrorsMoveAbs2
            // 
            this.m_vpFbErrorsMoveAbs2.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsMoveAbs2.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsMoveAbs2.Location = new System.Drawing.Point(423, 65);
            this.m_vpFbErrorsMoveAbs2.Name = "m_vpFbErrorsMoveAbs2";
            this.m_vpFbErrorsMoveAbs2.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsMoveAbs2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsMoveAbs2.TabIndex = 143;
            this.m_vpFbErrorsMoveAbs2.TabStop = false;
            this.m_vpFbErrorsMoveAbs2.Variable = null;
            // 
            // m_vpFbErrorsHalt
            // 
            this.m_vpFbErrorsHalt.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsHalt.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsHalt.Location = new System.Drawing.Point(180, 203);
            this.m_vpFbErrorsHalt.Name = "m_vpFbErrorsHalt";
            this.m_vpFbErrorsHalt.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsHalt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsHalt.TabIndex = 137;
            this.m_vpFbErrorsHalt.TabStop = false;
            this.m_vpFbErrorsHalt.Variable = null;
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(299, 19);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(118, 40);
            this.label40.TabIndex = 142;
            this.label40.Text = "MC Move Abs 1 Error";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(56, 203);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(118, 40);
            this.label38.TabIndex = 138;
            this.label38.Text = "MC Halt Error";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFbErrorsStop
            // 
            this.m_vpFbErrorsStop.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFbErrorsStop.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFbErrorsStop.Location = new System.Drawing.Point(180, 249);
            this.m_vpFbErrorsStop.Name = "m_vpFbErrorsStop";
            this.m_vpFbErrorsStop.Size = new System.Drawing.Size(40, 40);
            this.m_vpFbErrorsStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFbErrorsStop.TabIndex = 139;
            this.m_vpFbErrorsStop.TabStop = false;
            this.m_vpFbErrorsStop.Variable = null;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(56, 249);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(118, 40);
            this.label39.TabIndex = 140;
            this.label39.Text = "MC Stop Error";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label47);
            this.groupBox2.Controls.Add(this.label46);
            this.groupBox2.Controls.Add(this.m_vpDecelerating);
            this.groupBox2.Controls.Add(this.m_vpAccelerating);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.m_viActTor);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.m_voActPosNumber);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.m_voActVel);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.m_voActPos);
            this.groupBox2.Controls.Add(this.m_vbJogPlus);
            this.groupBox2.Controls.Add(this.m_vbJogMinus);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(556, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(450, 216);
            this.groupBox2.TabIndex = 93;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Control";
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(274, 73);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(118, 40);
            this.label47.TabIndex = 118;
            this.label47.Text = "Decelerating";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(274, 27);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(118, 40);
            this.label46.TabIndex = 117;
            this.label46.Tag = "";
            this.label46.Text = "Accelerating";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpDecelerating
            // 
            this.m_vpDecelerating.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpDecelerating.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpDecelerating.Location = new System.Drawing.Point(398, 73);
            this.m_vpDecelerating.Name = "m_vpDecelerating";
            this.m_vpDecelerating.Size = new System.Drawing.Size(40, 40);
            this.m_vpDecelerating.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpDecelerating.TabIndex = 88;
            this.m_vpDecelerating.TabStop = false;
            this.m_vpDecelerating.Variable = null;
            // 
            // m_vpAccelerating
            // 
            this.m_vpAccelerating.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpAccelerating.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpAccelerating.Location = new System.Drawing.Point(398, 27);
            this.m_vpAccelerating.Name = "m_vpAccelerating";
            this.m_vpAccelerating.Size = new System.Drawing.Size(40, 40);
            this.m_vpAccelerating.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpAccelerating.TabIndex = 87;
            this.m_vpAccelerating.TabStop = false;
            this.m_vpAccelerating.Variable = null;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(9, 119);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(115, 40);
            this.label24.TabIndex = 80;
            this.label24.Text = "Actual Torque";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viActTor
            // 
            this.m_viActTor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viActTor.DecimalDigits = 1;
            this.m_viActTor.Location = new System.Drawing.Point(130, 119);
            this.m_viActTor.Margin = new System.Windows.Forms.Padding(3);
            this.m_viActTor.Name = "m_viActTor";
            this.m_viActTor.Size = new System.Drawing.Size(110, 40);
            this.m_viActTor.TabIndex = 79;
            this.m_viActTor.Text = "0000";
            this.m_viActTor.Unit = "%";
            this.m_viActTor.Variable = null;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(6, 163);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(118, 40);
            this.label30.TabIndex = 78;
            this.label30.Text = "Actual position number";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_voActPosNumber
            // 
            this.m_voActPosNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voActPosNumber.Location = new System.Drawing.Point(130, 165);
            this.m_voActPosNumber.Margin = new System.Windows.Forms.Padding(3);
            this.m_voActPosNumber.Name = "m_voActPosNumber";
            this.m_voActPosNumber.Size = new System.Drawing.Size(110, 40);
            this.m_voActPosNumber.TabIndex = 77;
            this.m_voActPosNumber.Text = "0000";
            this.m_voActPosNumber.Unit = "";
            this.m_voActPosNumber.Variable = null;
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(9, 73);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(115, 40);
            this.label29.TabIndex = 76;
            this.label29.Text = "Actual velocity";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_voActVel
            // 
            this.m_voActVel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voActVel.DecimalDigits = 1;
            this.m_voActVel.Location = new System.Drawing.Point(130, 73);
            this.m_voActVel.Margin = new System.Windows.Forms.Padding(3);
            this.m_voActVel.Name = "m_voActVel";
            this.m_voActVel.Size = new System.Drawing.Size(110, 40);
            this.m_voActVel.TabIndex = 75;
            this.m_voActVel.Text = "0000";
            this.m_voActVel.Unit = "mm/s";
            this.m_voActVel.Variable = null;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(9, 27);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(115, 40);
            this.label28.TabIndex = 74;
            this.label28.Text = "Actual position";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_voActPos
            // 
            this.m_voActPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voActPos.DecimalDigits = 3;
            this.m_voActPos.Location = new System.Drawing.Point(130, 27);
            this.m_voActPos.Margin = new System.Windows.Forms.Padding(3);
            this.m_voActPos.Name = "m_voActPos";
            this.m_voActPos.Size = new System.Drawing.Size(110, 40);
            this.m_voActPos.TabIndex = 73;
            this.m_voActPos.Text = "0000";
            this.m_voActPos.Unit = "mm";
            this.m_voActPos.Variable = null;
            // 
            // m_vbJogPlus
            // 
            this.m_vbJogPlus.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbJogPlus.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbJogPlus.DisableInverted = false;
            this.m_vbJogPlus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbJogPlus.ImageOff = null;
            this.m_vbJogPlus.ImageOn = null;
            this.m_vbJogPlus.Location = new System.Drawing.Point(328, 119);
            this.m_vbJogPlus.Mode = Bridelor.Core.VarButtonMode.Switch;
            this.m_vbJogPlus.Name = "m_vbJogPlus";
            this.m_vbJogPlus.Size = new System.Drawing.Size(110, 40);
            this.m_vbJogPlus.TabIndex = 42;
            this.m_vbJogPlus.Text = "Jog+";
            this.m_vbJogPlus.UseVisualStyleBackColor = true;
            this.m_vbJogPlus.Variable = null;
            this.m_vbJogPlus.VariableDisable = null;
            this.m_vbJogPlus.VariableWatch = null;
            this.m_vbJogPlus.Visible = false;
            // 
            // m_vbJogMinus
            // 
            this.m_vbJogMinus.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbJogMinus.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbJogMinus.DisableInverted = false;
            this.m_vbJogMinus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbJogMinus.ImageOff = null;
            this.m_vbJogMinus.ImageOn = null;
            this.m_vbJogMinus.Location = new System.Drawing.Point(328, 165);
            this.m_vbJogMinus.Mode = Bridelor.Core.VarButtonMode.Switch;
            this.m_vbJogMinus.Name = "m_vbJogMinus";
            this.m_vbJogMinus.Size = new System.Drawing.Size(110, 40);
            this.m_vbJogMinus.TabIndex = 43;
            this.m_vbJogMinus.Text = "Jog-";
            this.m_vbJogMinus.UseVisualStyleBackColor = true;
            this.m_vbJogMinus.Variable = null;
            this.m_vbJogMinus.VariableDisable = null;
            this.m_vbJogMinus.VariableWatch = null;
            this.m_vbJogMinus.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_btnHistory);
            this.groupBox3.Controls.Add(this.m_vsvDriverState);
            this.groupBox3.Controls.Add(this.m_vpHomingDone);
            this.groupBox3.Controls.Add(this.m_vpStandStill);
            this.groupBox3.Controls.Add(this.m_vpCmdReceived);
            this.groupBox3.Controls.Add(this.m_vpHoming);
            this.groupBox3.Controls.Add(this.m_vpMoving);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(556, 254);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(192, 346);
            this.groupBox3.TabIndex = 94;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Status";
            // 
            // m_btnHistory
            // 
            this.m_btnHistory.Location = new System.Drawing.Point(12, 66);
            this.m_btnHistory.Name = "m_btnHistory";
            this.m_btnHistory.Size = new System.Drawing.Size(158, 40);
            this.m_btnHistory.TabIndex = 122;
            this.m_btnHistory.Text = "Status History";
            this.m_btnHistory.UseVisualStyleBackColor = true;
            this.m_btnHistory.Click += new System.EventHandler(this.m_btnHistory_Click);
            // 
            // m_vsvDriverState
            // 
            this.m_vsvDriverState.AutoSize = false;
            state1.Text = "Init";
            state1.Value = 0;
            state2.Text = "Startup";
            state2.Value = 10;
            state3.Text = "Ready for Command";
            state3.Value = 20;
            state4.Text = "Operating";
            state4.Value = 30;
            state5.Text = "Stop";
            state5.Value = 50;
            state6.Text = "Error";
            state6.Value = 60;
            state7.Text = "Halt";
            state7.Value = 70;
            state8.Text = "Safe Stop";
            state8.Value = 80;
            state9.Text = "Ready not Enabled";
            state9.Value = 90;
            state10.Text = "Homing";
            state10.Value = 100;
            this.m_vsvDriverState.Items.Add(state1);
            this.m_vsvDriverState.Items.Add(state2);
            this.m_vsvDriverState.Items.Add(state3);
            this.m_vsvDriverState.Items.Add(state4);
            this.m_vsvDriverState.Items.Add(state5);
            this.m_vsvDriverState.Items.Add(state6);
            this.m_vsvDriverState.Items.Add(state7);
            this.m_vsvDriverState.Items.Add(state8);
            this.m_vsvDriverState.Items.Add(state9);
            this.m_vsvDriverState.Items.Add(state10);
            this.m_vsvDriverState.Location = new System.Drawing.Point(12, 20);
            this.m_vsvDriverState.Name = "m_vsvDriverState";
            this.m_vsvDriverState.Size = new System.Drawing.Size(158, 40);
            this.m_vsvDriverState.TabIndex = 121;
            this.m_vsvDriverState.Text = "Invalid State";
            this.m_vsvDriverState.Value = null;
            this.m_vsvDriverState.Variable = null;
            // 
            // m_vpHomingDone
            // 
            this.m_vpHomingDone.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpHomingDone.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpHomingDone.Location = new System.Drawing.Point(130, 250);
            this.m_vpHomingDone.Name = "m_vpHomingDone";
            this.m_vpHomingDone.Size = new System.Drawing.Size(40, 40);
            this.m_vpHomingDone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpHomingDone.TabIndex = 87;
            this.m_vpHomingDone.TabStop = false;
            this.m_vpHomingDone.Variable = null;
            // 
            // m_vpStandStill
            // 
            this.m_vpStandStill.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpStandStill.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpStandStill.Location = new System.Drawing.Point(130, 158);
            this.m_vpStandStill.Name = "m_vpStandStill";
            this.m_vpStandStill.Size = new System.Drawing.Size(40, 40);
            this.m_vpStandStill.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpStandStill.TabIndex = 86;
            this.m_vpStandStill.TabStop = false;
            this.m_vpStandStill.Variable = null;
            // 
            // m_vpCmdReceived
            // 
            this.m_vpCmdReceived.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpCmdReceived.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpCmdReceived.Location = new System.Drawing.Point(130, 296);
            this.m_vpCmdReceived.Name = "m_vpCmdReceived";
            this.m_vpCmdReceived.Size = new System.Drawing.Size(40, 40);
            this.m_vpCmdReceived.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpCmdReceived.TabIndex = 85;
            this.m_vpCmdReceived.TabStop = false;
            this.m_vpCmdReceived.Variable = null;
            // 
            // m_vpHoming
            // 
            this.m_vpHoming.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpHoming.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpHoming.Location = new System.Drawing.Point(130, 204);
            this.m_vpHoming.Name = "m_vpHoming";
            this.m_vpHoming.Size = new System.Drawing.Size(40, 40);
            this.m_vpHoming.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpHoming.TabIndex = 84;
            this.m_vpHoming.TabStop = false;
            this.m_vpHoming.Variable = null;
            // 
            // m_vpMoving
            // 
            this.m_vpMoving.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpMoving.ImageOn = global::Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpMoving.Location = new System.Drawing.Point(130, 112);
            this.m_vpMoving.Name = "m_vpMoving";
            this.m_vpMoving.Size = new System.Drawing.Size(40, 40);
            this.m_vpMoving.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpMoving.TabIndex = 83;
            this.m_vpMoving.TabStop = false;
            this.m_vpMoving.Variable = null;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(6, 296);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(118, 40);
            this.label18.TabIndex = 115;
            this.label18.Text = "Command Received";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(6, 204);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(118, 40);
            this.label17.TabIndex = 114;
            this.label17.Text = "Homing";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(12, 250);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(118, 40);
            this.label16.TabIndex = 113;
            this.label16.Text = "Homing Done";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(6, 158);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(118, 40);
            this.label15.TabIndex = 112;
            this.label15.Text = "Stand Still";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 112);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(118, 40);
            this.label14.TabIndex = 111;
            this.label14.Text = "Moving";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.m_vpFaultUdiAds);
            this.groupBox7.Controls.Add(this.m_vpFaultDriveDevice);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.m_vpFaultMCFB);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.m_vpFaultAxis);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.m_vpFaultTotal);
            this.groupBox7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(754, 254);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(252, 346);
            this.groupBox7.TabIndex = 95;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Faults and Errors";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(6, 204);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(118, 40);
            this.label19.TabIndex = 120;
            this.label19.Text = "UDI-ADS number";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFaultUdiAds
            // 
            this.m_vpFaultUdiAds.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_vpFaultUdiAds.Location = new System.Drawing.Point(130, 204);
            this.m_vpFaultUdiAds.Margin = new System.Windows.Forms.Padding(3);
            this.m_vpFaultUdiAds.Name = "m_vpFaultUdiAds";
            this.m_vpFaultUdiAds.Size = new System.Drawing.Size(110, 40);
            this.m_vpFaultUdiAds.TabIndex = 79;
            this.m_vpFaultUdiAds.Text = "0000";
            this.m_vpFaultUdiAds.Unit = "";
            this.m_vpFaultUdiAds.Variable = null;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(6, 158);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(118, 40);
            this.label20.TabIndex = 119;
            this.label20.Text = "Drive Device Fault";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(6, 112);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(118, 40);
            this.label21.TabIndex = 118;
            this.label21.Text = "MC-FB Fault";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(6, 66);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(118, 40);
            this.label22.TabIndex = 117;
            this.label22.Text = "Axis Fault";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(6, 20);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(118, 40);
            this.label23.TabIndex = 116;
            this.label23.Text = "Total Fault";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFaultTotal
            // 
            this.m_vpFaultTotal.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFaultTotal.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFaultTotal.Location = new System.Drawing.Point(130, 20);
            this.m_vpFaultTotal.Name = "m_vpFaultTotal";
            this.m_vpFaultTotal.Size = new System.Drawing.Size(40, 40);
            this.m_vpFaultTotal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFaultTotal.TabIndex = 83;
            this.m_vpFaultTotal.TabStop = false;
            this.m_vpFaultTotal.Variable = null;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(648, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(172, 24);
            this.button1.TabIndex = 99;
            this.button1.Text = "ScopeViewTest";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // m_vpFaultDriveDevice
            // 
            this.m_vpFaultDriveDevice.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFaultDriveDevice.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFaultDriveDevice.Location = new System.Drawing.Point(130, 158);
            this.m_vpFaultDriveDevice.Name = "m_vpFaultDriveDevice";
            this.m_vpFaultDriveDevice.Size = new System.Drawing.Size(40, 40);
            this.m_vpFaultDriveDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFaultDriveDevice.TabIndex = 123;
            this.m_vpFaultDriveDevice.TabStop = false;
            this.m_vpFaultDriveDevice.Variable = null;
            // 
            // m_vpFaultMCFB
            // 
            this.m_vpFaultMCFB.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFaultMCFB.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFaultMCFB.Location = new System.Drawing.Point(130, 112);
            this.m_vpFaultMCFB.Name = "m_vpFaultMCFB";
            this.m_vpFaultMCFB.Size = new System.Drawing.Size(40, 40);
            this.m_vpFaultMCFB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFaultMCFB.TabIndex = 122;
            this.m_vpFaultMCFB.TabStop = false;
            this.m_vpFaultMCFB.Variable = null;
            // 
            // m_vpFaultAxis
            // 
            this.m_vpFaultAxis.ImageOff = global::Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFaultAxis.ImageOn = global::Bridelor.Core.Properties.Resources.circle_red;
            this.m_vpFaultAxis.Location = new System.Drawing.Point(130, 66);
            this.m_vpFaultAxis.Name = "m_vpFaultAxis";
            this.m_vpFaultAxis.Size = new System.Drawing.Size(40, 40);
            this.m_vpFaultAxis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_vpFaultAxis.TabIndex = 121;
            this.m_vpFaultAxis.TabStop = false;
            this.m_vpFaultAxis.Variable = null;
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
            this.m_vbGlobalReset.Mode = Bridelor.Core.VarButtonMode.Switch;
            this.m_vbGlobalReset.Name = "m_vbGlobalReset";
            this.m_vbGlobalReset.Padding = new System.Windows.Forms.Padding(6);
            this.m_vbGlobalReset.Size = new System.Drawing.Size(169, 45);
            this.m_vbGlobalReset.TabIndex = 415;
            this.m_vbGlobalReset.Text = "     Global reset";
            this.m_vbGlobalReset.UseVisualStyleBackColor = false;
            this.m_vbGlobalReset.Variable = null;
            this.m_vbGlobalReset.VariableDisable = null;
            this.m_vbGlobalReset.VariableWatch = null;
            // 
            // BridelorAxisDriver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 656);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.m_tc);
            this.Controls.Add(this.m_lblText);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "BridelorAxisDriver";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BridelorAxisDriver_FormClosing);
            this.panel1.ResumeLayout(false);
            this.m_tc.ResumeLayout(false);
            this.General.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.Diagnostic.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStatusStopping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStatusErrorStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStateMotionDisc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStatusMotionCont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStatusMotionSync)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStatusConstantVel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsMoveAbs1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsReadAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsJog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsSetPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsMoveRelative2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsMoveRelative1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsMoveAbs2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsHalt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFbErrorsStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpDecelerating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpAccelerating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpHomingDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStandStill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpCmdReceived)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpHoming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMoving)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultDriveDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultMCFB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultAxis)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Controls.VarButtonTouch m_vbGlobalReset;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button m_btClose;
        private System.Windows.Forms.Label m_lblText;
        private System.Windows.Forms.TabControl m_tc;
        private System.Windows.Forms.TabPage AbsCmd;
        private System.Windows.Forms.TabPage RelCmd;
        private System.Windows.Forms.TabPage JogCmd;
        private System.Windows.Forms.TabPage General;
        private System.Windows.Forms.GroupBox groupBox1;
        private Controls.VarButton m_vbDisableAxis;
        private Controls.VarButtonTouch m_vbSetSetPoint;
        private Controls.VarButtonTouch m_vbMoveHome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Controls.VarIn m_viSetPos;
        private Controls.VarIn m_viHomingPos;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label11;
        private Controls.VarIn m_viDelayEnergySaving;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label5;
        private Controls.VarIn m_viSearchVelocity;
        private System.Windows.Forms.Label label6;
        private Controls.VarIn m_viSyncVelocity;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Controls.VarIn m_viJerkHalt;
        private Controls.VarIn m_viJerkStop;
        private Controls.VarIn m_viJerkEStop;
        private Controls.VarIn m_viDecEStop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Controls.VarIn m_viDecHalt;
        private Controls.VarIn m_viDecStop;
        private Controls.VarButtonTouch m_vbJogMinus;
        private Controls.VarButtonTouch m_vbJogPlus;
        private Controls.VarOut m_voActPos;
        private System.Windows.Forms.Label label28;
        private Controls.VarOut m_voActVel;
        private System.Windows.Forms.Label label29;
        private Controls.VarOut m_voActPosNumber;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private Controls.VarPicture m_vpHomingDone;
        private Controls.VarPicture m_vpStandStill;
        private Controls.VarPicture m_vpCmdReceived;
        private Controls.VarPicture m_vpHoming;
        private Controls.VarPicture m_vpMoving;
        private System.Windows.Forms.GroupBox groupBox7;
        private Controls.VarPicture m_vpFaultDriveDevice;
        private Controls.VarPicture m_vpFaultMCFB;
        private Controls.VarPicture m_vpFaultAxis;
        private Controls.VarOut m_vpFaultUdiAds;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private Controls.VarPicture m_vpFaultTotal;
        private Controls.VarEnumSelection m_vesSearchMode;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private Controls.VarEnumSelection m_vesSyncMode;
        private Controls.VarStateView m_vsvDriverState;
        private System.Windows.Forms.Button m_btnHistory;
        private System.Windows.Forms.Label label24;
        private Controls.VarOut m_viActTor;
        private System.Windows.Forms.TabPage Diagnostic;
        private System.Windows.Forms.Label label44;
        private Controls.VarPicture m_vpFbErrorsJog;
        private System.Windows.Forms.Label label43;
        private Controls.VarPicture m_vpFbErrorsMoveRelative2;
        private System.Windows.Forms.Label label42;
        private Controls.VarPicture m_vpFbErrorsMoveRelative1;
        private System.Windows.Forms.Label label41;
        private Controls.VarPicture m_vpFbErrorsMoveAbs2;
        private System.Windows.Forms.Label label40;
        private Controls.VarPicture m_vpFbErrorsMoveAbs1;
        private System.Windows.Forms.Label label39;
        private Controls.VarPicture m_vpFbErrorsStop;
        private System.Windows.Forms.Label label38;
        private Controls.VarPicture m_vpFbErrorsHalt;
        private System.Windows.Forms.Label label37;
        private Controls.VarPicture m_vpFbErrorsHome;
        private System.Windows.Forms.Label label36;
        private Controls.VarPicture m_vpFbErrorsPower;
        private System.Windows.Forms.Label label35;
        private Controls.VarPicture m_vpFbErrorsSetPosition;
        private System.Windows.Forms.Label label34;
        private Controls.VarPicture m_vpFbErrorsReset;
        private System.Windows.Forms.Label label33;
        private Controls.VarPicture m_vpStatusStopping;
        private System.Windows.Forms.Label label32;
        private Controls.VarPicture m_vpStatusConstantVel;
        private System.Windows.Forms.Label label31;
        private Controls.VarPicture m_vpStatusMotionSync;
        private System.Windows.Forms.Label label27;
        private Controls.VarPicture m_vpStatusMotionCont;
        private System.Windows.Forms.Label label26;
        private Controls.VarPicture m_vpStateMotionDisc;
        private System.Windows.Forms.Label label25;
        private Controls.VarPicture m_vpStatusErrorStop;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label45;
        private Controls.VarPicture m_vpFbErrorsReadAxis;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private Controls.VarPicture m_vpDecelerating;
        private Controls.VarPicture m_vpAccelerating;
        private System.Windows.Forms.Button button1;
    }
}
