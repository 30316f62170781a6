namespace GarreZa.HMI
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.m_pTop = new System.Windows.Forms.Panel();
            this.alarmLineModern1 = new Bridelor.Core.Controls.AlarmLineModern();
            this.panel9 = new System.Windows.Forms.Panel();
            this.m_lblDate = new System.Windows.Forms.Label();
            this.m_lblTime = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.m_pPlantSettings = new System.Windows.Forms.Panel();
            this.m_bP = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.m_pbLogo = new System.Windows.Forms.PictureBox();
            this.m_pSettings = new System.Windows.Forms.Panel();
            this.labelLanguages = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.m_vbGlobalAutoRelease = new Bridelor.Core.Controls.VarButtonTouch();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_vbGlobalSeqReset = new Bridelor.Core.Controls.VarButtonTouch();
            this.labelFeatures = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.m_btSetValueSnapshots = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_vbGlobalReset = new Bridelor.Core.Controls.VarButtonTouch();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_btTakeScreenshot = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelSettings = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_btSwitchFullScreen = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.m_btExit = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.m_btMinimizeApp = new System.Windows.Forms.Button();
            this.m_splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.m_pHwZones = new System.Windows.Forms.Panel();
            this.m_pHwZoneButtons = new System.Windows.Forms.Panel();
            this.labelHWZones = new System.Windows.Forms.Label();
            this.m_pG4AUpper = new System.Windows.Forms.Panel();
            this.m_pG4A = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.m_pParameters = new Bridelor.Core.BridelorGlobalSettingsControl();
            this.m_lblLoadingStatus = new System.Windows.Forms.Label();
            this.m_pTop.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbLogo)).BeginInit();
            this.m_pSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerMain)).BeginInit();
            this.m_splitContainerMain.Panel1.SuspendLayout();
            this.m_splitContainerMain.Panel2.SuspendLayout();
            this.m_splitContainerMain.SuspendLayout();
            this.m_pHwZoneButtons.SuspendLayout();
            this.m_pG4AUpper.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pTop
            // 
            this.m_pTop.BackColor = System.Drawing.Color.Silver;
            this.m_pTop.Controls.Add(this.alarmLineModern1);
            this.m_pTop.Controls.Add(this.panel9);
            this.m_pTop.Controls.Add(this.panel11);
            this.m_pTop.Controls.Add(this.m_pPlantSettings);
            this.m_pTop.Controls.Add(this.m_bP);
            this.m_pTop.Controls.Add(this.panel16);
            this.m_pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pTop.Location = new System.Drawing.Point(0, 0);
            this.m_pTop.Name = "m_pTop";
            this.m_pTop.Size = new System.Drawing.Size(1419, 60);
            this.m_pTop.TabIndex = 1;
            // 
            // alarmLineModern1
            // 
            this.alarmLineModern1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alarmLineModern1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alarmLineModern1.Location = new System.Drawing.Point(172, 0);
            this.alarmLineModern1.Margin = new System.Windows.Forms.Padding(5);
            this.alarmLineModern1.Name = "alarmLineModern1";
            this.alarmLineModern1.Size = new System.Drawing.Size(867, 60);
            this.alarmLineModern1.TabIndex = 36;
            this.alarmLineModern1.Click += new System.EventHandler(this.alarmLineModern1_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.m_lblDate);
            this.panel9.Controls.Add(this.m_lblTime);
            this.panel9.Controls.Add(this.pictureBox1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(1039, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(260, 60);
            this.panel9.TabIndex = 35;
            // 
            // m_lblDate
            // 
            this.m_lblDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lblDate.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblDate.ForeColor = System.Drawing.Color.Black;
            this.m_lblDate.Location = new System.Drawing.Point(60, 38);
            this.m_lblDate.Name = "m_lblDate";
            this.m_lblDate.Size = new System.Drawing.Size(200, 22);
            this.m_lblDate.TabIndex = 5;
            this.m_lblDate.Text = "19.09.2011 16:30:55";
            this.m_lblDate.Visible = false;
            // 
            // m_lblTime
            // 
            this.m_lblTime.AutoSize = true;
            this.m_lblTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblTime.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTime.ForeColor = System.Drawing.Color.Black;
            this.m_lblTime.Location = new System.Drawing.Point(60, 0);
            this.m_lblTime.Name = "m_lblTime";
            this.m_lblTime.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.m_lblTime.Size = new System.Drawing.Size(112, 35);
            this.m_lblTime.TabIndex = 3;
            this.m_lblTime.Text = "16:30:55";
            this.m_lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.m_lblTime.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::GarreZa.HMI.Properties.Resources.clock_40;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // panel11
            // 
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(166, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(6, 60);
            this.panel11.TabIndex = 38;
            // 
            // m_pPlantSettings
            // 
            this.m_pPlantSettings.BackColor = System.Drawing.Color.Silver;
            this.m_pPlantSettings.BackgroundImage = global::GarreZa.HMI.Properties.Resources.parameter_40;
            this.m_pPlantSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_pPlantSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_pPlantSettings.Location = new System.Drawing.Point(1299, 0);
            this.m_pPlantSettings.Name = "m_pPlantSettings";
            this.m_pPlantSettings.Padding = new System.Windows.Forms.Padding(3);
            this.m_pPlantSettings.Size = new System.Drawing.Size(60, 60);
            this.m_pPlantSettings.TabIndex = 39;
            this.m_pPlantSettings.Click += new System.EventHandler(this.m_pPlantSettings_Click);
            // 
            // m_bP
            // 
            this.m_bP.BackColor = System.Drawing.Color.Silver;
            this.m_bP.BackgroundImage = global::GarreZa.HMI.Properties.Resources.settings_button;
            this.m_bP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_bP.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_bP.Location = new System.Drawing.Point(1359, 0);
            this.m_bP.Name = "m_bP";
            this.m_bP.Padding = new System.Windows.Forms.Padding(3);
            this.m_bP.Size = new System.Drawing.Size(60, 60);
            this.m_bP.TabIndex = 33;
            this.m_bP.Click += new System.EventHandler(this.m_bP_Click);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.m_pbLogo);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Padding = new System.Windows.Forms.Padding(6);
            this.panel16.Size = new System.Drawing.Size(166, 60);
            this.panel16.TabIndex = 40;
            // 
            // m_pbLogo
            // 
            this.m_pbLogo.BackgroundImage = global::GarreZa.HMI.Properties.Resources.Bridelor_logo_r0_g38_b58;
            this.m_pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.m_pbLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pbLogo.Location = new System.Drawing.Point(6, 6);
            this.m_pbLogo.Name = "m_pbLogo";
            this.m_pbLogo.Size = new System.Drawing.Size(160, 48);
            this.m_pbLogo.TabIndex = 1;
            this.m_pbLogo.TabStop = false;
            // 
            // m_pSettings
            // 
            this.m_pSettings.BackColor = System.Drawing.Color.Silver;
            this.m_pSettings.Controls.Add(this.labelLanguages);
            this.m_pSettings.Controls.Add(this.panel15);
            this.m_pSettings.Controls.Add(this.comboBoxLanguages);
            this.m_pSettings.Controls.Add(this.panel14);
            this.m_pSettings.Controls.Add(this.panel13);
            this.m_pSettings.Controls.Add(this.m_vbGlobalAutoRelease);
            this.m_pSettings.Controls.Add(this.panel1);
            this.m_pSettings.Controls.Add(this.m_vbGlobalSeqReset);
            this.m_pSettings.Controls.Add(this.labelFeatures);
            this.m_pSettings.Controls.Add(this.panel6);
            this.m_pSettings.Controls.Add(this.m_btSetValueSnapshots);
            this.m_pSettings.Controls.Add(this.panel7);
            this.m_pSettings.Controls.Add(this.m_vbGlobalReset);
            this.m_pSettings.Controls.Add(this.panel5);
            this.m_pSettings.Controls.Add(this.panel2);
            this.m_pSettings.Controls.Add(this.m_btTakeScreenshot);
            this.m_pSettings.Controls.Add(this.panel3);
            this.m_pSettings.Controls.Add(this.labelSettings);
            this.m_pSettings.Controls.Add(this.panel4);
            this.m_pSettings.Controls.Add(this.m_btSwitchFullScreen);
            this.m_pSettings.Controls.Add(this.panel8);
            this.m_pSettings.Controls.Add(this.m_btExit);
            this.m_pSettings.Controls.Add(this.panel12);
            this.m_pSettings.Controls.Add(this.m_btMinimizeApp);
            this.m_pSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_pSettings.Location = new System.Drawing.Point(1219, 66);
            this.m_pSettings.Name = "m_pSettings";
            this.m_pSettings.Padding = new System.Windows.Forms.Padding(10);
            this.m_pSettings.Size = new System.Drawing.Size(200, 782);
            this.m_pSettings.TabIndex = 214;
            this.m_pSettings.Visible = false;
            // 
            // labelLanguages
            // 
            this.labelLanguages.AutoSize = true;
            this.labelLanguages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelLanguages.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelLanguages.Location = new System.Drawing.Point(10, 418);
            this.labelLanguages.Name = "labelLanguages";
            this.labelLanguages.Size = new System.Drawing.Size(68, 17);
            this.labelLanguages.TabIndex = 467;
            this.labelLanguages.Text = "Language";
            // 
            // panel15
            // 
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Location = new System.Drawing.Point(10, 435);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(180, 6);
            this.panel15.TabIndex = 466;
            // 
            // comboBoxLanguages
            // 
            this.comboBoxLanguages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.comboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguages.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.comboBoxLanguages.FormattingEnabled = true;
            this.comboBoxLanguages.Location = new System.Drawing.Point(10, 441);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.Size = new System.Drawing.Size(180, 25);
            this.comboBoxLanguages.TabIndex = 465;
            this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            // 
            // panel14
            // 
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(10, 466);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(180, 6);
            this.panel14.TabIndex = 464;
            // 
            // panel13
            // 
            this.panel13.AutoSize = true;
            this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel13.Location = new System.Drawing.Point(10, 472);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(180, 0);
            this.panel13.TabIndex = 463;
            // 
            // m_vbGlobalAutoRelease
            // 
            this.m_vbGlobalAutoRelease.BackColor = System.Drawing.Color.Transparent;
            this.m_vbGlobalAutoRelease.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbGlobalAutoRelease.BackColorOn = System.Drawing.Color.LightBlue;
            this.m_vbGlobalAutoRelease.DisableInverted = false;
            this.m_vbGlobalAutoRelease.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_vbGlobalAutoRelease.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbGlobalAutoRelease.Image = ((System.Drawing.Image)(resources.GetObject("m_vbGlobalAutoRelease.Image")));
            this.m_vbGlobalAutoRelease.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_vbGlobalAutoRelease.ImageOff = null;
            this.m_vbGlobalAutoRelease.ImageOn = null;
            this.m_vbGlobalAutoRelease.Location = new System.Drawing.Point(10, 118);
            this.m_vbGlobalAutoRelease.Mode = Bridelor.Core.VarButtonMode.Toggle;
            this.m_vbGlobalAutoRelease.Name = "m_vbGlobalAutoRelease";
            this.m_vbGlobalAutoRelease.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.m_vbGlobalAutoRelease.Size = new System.Drawing.Size(180, 45);
            this.m_vbGlobalAutoRelease.TabIndex = 448;
            this.m_vbGlobalAutoRelease.Text = "Global automatic\r\nrelease";
            this.m_vbGlobalAutoRelease.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_vbGlobalAutoRelease.UseVisualStyleBackColor = false;
            this.m_vbGlobalAutoRelease.Variable = null;
            this.m_vbGlobalAutoRelease.Variable2 = null;
            this.m_vbGlobalAutoRelease.VariableDisable = null;
            this.m_vbGlobalAutoRelease.VariableWatch = null;
            this.m_vbGlobalAutoRelease.VariableWatchInverted = false;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(180, 6);
            this.panel1.TabIndex = 460;
            // 
            // m_vbGlobalSeqReset
            // 
            this.m_vbGlobalSeqReset.BackColor = System.Drawing.Color.Transparent;
            this.m_vbGlobalSeqReset.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbGlobalSeqReset.BackColorOn = System.Drawing.Color.LightBlue;
            this.m_vbGlobalSeqReset.DisableInverted = false;
            this.m_vbGlobalSeqReset.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_vbGlobalSeqReset.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_vbGlobalSeqReset.Image = ((System.Drawing.Image)(resources.GetObject("m_vbGlobalSeqReset.Image")));
            this.m_vbGlobalSeqReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_vbGlobalSeqReset.ImageOff = null;
            this.m_vbGlobalSeqReset.ImageOn = null;
            this.m_vbGlobalSeqReset.Location = new System.Drawing.Point(10, 67);
            this.m_vbGlobalSeqReset.Mode = Bridelor.Core.VarButtonMode.Toggle;
            this.m_vbGlobalSeqReset.Name = "m_vbGlobalSeqReset";
            this.m_vbGlobalSeqReset.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.m_vbGlobalSeqReset.Size = new System.Drawing.Size(180, 45);
            this.m_vbGlobalSeqReset.TabIndex = 459;
            this.m_vbGlobalSeqReset.Text = "Global sequence\r\nstep reset";
            this.m_vbGlobalSeqReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_vbGlobalSeqReset.UseVisualStyleBackColor = false;
            this.m_vbGlobalSeqReset.Variable = null;
            this.m_vbGlobalSeqReset.Variable2 = null;
            this.m_vbGlobalSeqReset.VariableDisable = null;
            this.m_vbGlobalSeqReset.VariableWatch = null;
            this.m_vbGlobalSeqReset.VariableWatchInverted = false;
            // 
            // labelFeatures
            // 
            this.labelFeatures.AutoSize = true;
            this.labelFeatures.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelFeatures.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFeatures.Location = new System.Drawing.Point(10, 472);
            this.labelFeatures.Name = "labelFeatures";
            this.labelFeatures.Size = new System.Drawing.Size(60, 17);
            this.labelFeatures.TabIndex = 207;
            this.labelFeatures.Text = "Features";
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(10, 489);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(180, 6);
            this.panel6.TabIndex = 458;
            // 
            // m_btSetValueSnapshots
            // 
            this.m_btSetValueSnapshots.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_btSetValueSnapshots.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btSetValueSnapshots.Image = global::GarreZa.HMI.Properties.Resources.snapshot_30;
            this.m_btSetValueSnapshots.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btSetValueSnapshots.Location = new System.Drawing.Point(10, 495);
            this.m_btSetValueSnapshots.Name = "m_btSetValueSnapshots";
            this.m_btSetValueSnapshots.Size = new System.Drawing.Size(180, 45);
            this.m_btSetValueSnapshots.TabIndex = 457;
            this.m_btSetValueSnapshots.Text = "Manage process set\r\nvalue snapshots";
            this.m_btSetValueSnapshots.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btSetValueSnapshots.UseVisualStyleBackColor = true;
            this.m_btSetValueSnapshots.Click += new System.EventHandler(this.m_btSetValueSnapshots_Click);
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(10, 61);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(180, 6);
            this.panel7.TabIndex = 456;
            // 
            // m_vbGlobalReset
            // 
            this.m_vbGlobalReset.BackColor = System.Drawing.Color.Transparent;
            this.m_vbGlobalReset.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbGlobalReset.BackColorOn = System.Drawing.Color.LightBlue;
            this.m_vbGlobalReset.DisableInverted = false;
            this.m_vbGlobalReset.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_vbGlobalReset.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_vbGlobalReset.Image = ((System.Drawing.Image)(resources.GetObject("m_vbGlobalReset.Image")));
            this.m_vbGlobalReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_vbGlobalReset.ImageOff = null;
            this.m_vbGlobalReset.ImageOn = null;
            this.m_vbGlobalReset.Location = new System.Drawing.Point(10, 16);
            this.m_vbGlobalReset.Mode = Bridelor.Core.VarButtonMode.Toggle;
            this.m_vbGlobalReset.Name = "m_vbGlobalReset";
            this.m_vbGlobalReset.Padding = new System.Windows.Forms.Padding(3);
            this.m_vbGlobalReset.Size = new System.Drawing.Size(180, 45);
            this.m_vbGlobalReset.TabIndex = 449;
            this.m_vbGlobalReset.Text = "Global reset";
            this.m_vbGlobalReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_vbGlobalReset.UseVisualStyleBackColor = false;
            this.m_vbGlobalReset.Variable = null;
            this.m_vbGlobalReset.Variable2 = null;
            this.m_vbGlobalReset.VariableDisable = null;
            this.m_vbGlobalReset.VariableWatch = null;
            this.m_vbGlobalReset.VariableWatchInverted = false;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(10, 10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(180, 6);
            this.panel5.TabIndex = 455;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(10, 540);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(180, 6);
            this.panel2.TabIndex = 209;
            // 
            // m_btTakeScreenshot
            // 
            this.m_btTakeScreenshot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_btTakeScreenshot.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btTakeScreenshot.Image = ((System.Drawing.Image)(resources.GetObject("m_btTakeScreenshot.Image")));
            this.m_btTakeScreenshot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btTakeScreenshot.Location = new System.Drawing.Point(10, 546);
            this.m_btTakeScreenshot.Name = "m_btTakeScreenshot";
            this.m_btTakeScreenshot.Size = new System.Drawing.Size(180, 50);
            this.m_btTakeScreenshot.TabIndex = 206;
            this.m_btTakeScreenshot.Text = "Take a screenshot";
            this.m_btTakeScreenshot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btTakeScreenshot.UseVisualStyleBackColor = true;
            this.m_btTakeScreenshot.Click += new System.EventHandler(this.m_btTakeScreenshot_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(10, 596);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(180, 6);
            this.panel3.TabIndex = 208;
            // 
            // labelSettings
            // 
            this.labelSettings.AutoSize = true;
            this.labelSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelSettings.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSettings.Location = new System.Drawing.Point(10, 602);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Size = new System.Drawing.Size(58, 17);
            this.labelSettings.TabIndex = 201;
            this.labelSettings.Text = "Settings";
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(10, 619);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(180, 6);
            this.panel4.TabIndex = 462;
            // 
            // m_btSwitchFullScreen
            // 
            this.m_btSwitchFullScreen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_btSwitchFullScreen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btSwitchFullScreen.Image = global::GarreZa.HMI.Properties.Resources.screen_resolution_30;
            this.m_btSwitchFullScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btSwitchFullScreen.Location = new System.Drawing.Point(10, 625);
            this.m_btSwitchFullScreen.Name = "m_btSwitchFullScreen";
            this.m_btSwitchFullScreen.Size = new System.Drawing.Size(180, 45);
            this.m_btSwitchFullScreen.TabIndex = 461;
            this.m_btSwitchFullScreen.Text = "Switch \r\nFullscreen/Window";
            this.m_btSwitchFullScreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btSwitchFullScreen.UseVisualStyleBackColor = true;
            this.m_btSwitchFullScreen.Click += new System.EventHandler(this.m_btSwitchFullScreen_Click);
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(10, 670);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(180, 6);
            this.panel8.TabIndex = 202;
            // 
            // m_btExit
            // 
            this.m_btExit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_btExit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btExit.Image = ((System.Drawing.Image)(resources.GetObject("m_btExit.Image")));
            this.m_btExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btExit.Location = new System.Drawing.Point(10, 676);
            this.m_btExit.Name = "m_btExit";
            this.m_btExit.Size = new System.Drawing.Size(180, 45);
            this.m_btExit.TabIndex = 1;
            this.m_btExit.Text = "Close HMI";
            this.m_btExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btExit.UseVisualStyleBackColor = true;
            this.m_btExit.Click += new System.EventHandler(this.m_btExit_Click);
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(10, 721);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(180, 6);
            this.panel12.TabIndex = 204;
            // 
            // m_btMinimizeApp
            // 
            this.m_btMinimizeApp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_btMinimizeApp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btMinimizeApp.Image = ((System.Drawing.Image)(resources.GetObject("m_btMinimizeApp.Image")));
            this.m_btMinimizeApp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btMinimizeApp.Location = new System.Drawing.Point(10, 727);
            this.m_btMinimizeApp.Name = "m_btMinimizeApp";
            this.m_btMinimizeApp.Size = new System.Drawing.Size(180, 45);
            this.m_btMinimizeApp.TabIndex = 203;
            this.m_btMinimizeApp.Text = "Minimize HMI";
            this.m_btMinimizeApp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btMinimizeApp.UseVisualStyleBackColor = true;
            this.m_btMinimizeApp.Click += new System.EventHandler(this.m_btMinimizeApp_Click);
            // 
            // m_splitContainerMain
            // 
            this.m_splitContainerMain.BackColor = System.Drawing.Color.LightGray;
            this.m_splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainerMain.Location = new System.Drawing.Point(0, 66);
            this.m_splitContainerMain.Name = "m_splitContainerMain";
            // 
            // m_splitContainerMain.Panel1
            // 
            this.m_splitContainerMain.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.m_splitContainerMain.Panel1.Controls.Add(this.m_pHwZones);
            this.m_splitContainerMain.Panel1.Controls.Add(this.m_pHwZoneButtons);
            // 
            // m_splitContainerMain.Panel2
            // 
            this.m_splitContainerMain.Panel2.Controls.Add(this.m_pG4AUpper);
            this.m_splitContainerMain.Size = new System.Drawing.Size(899, 782);
            this.m_splitContainerMain.SplitterDistance = 462;
            this.m_splitContainerMain.TabIndex = 222;
            // 
            // m_pHwZones
            // 
            this.m_pHwZones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pHwZones.Location = new System.Drawing.Point(0, 55);
            this.m_pHwZones.Name = "m_pHwZones";
            this.m_pHwZones.Size = new System.Drawing.Size(462, 727);
            this.m_pHwZones.TabIndex = 218;
            // 
            // m_pHwZoneButtons
            // 
            this.m_pHwZoneButtons.BackColor = System.Drawing.Color.Silver;
            this.m_pHwZoneButtons.Controls.Add(this.labelHWZones);
            this.m_pHwZoneButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pHwZoneButtons.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_pHwZoneButtons.Location = new System.Drawing.Point(0, 0);
            this.m_pHwZoneButtons.Name = "m_pHwZoneButtons";
            this.m_pHwZoneButtons.Padding = new System.Windows.Forms.Padding(3);
            this.m_pHwZoneButtons.Size = new System.Drawing.Size(462, 55);
            this.m_pHwZoneButtons.TabIndex = 217;
            // 
            // labelHWZones
            // 
            this.labelHWZones.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelHWZones.Location = new System.Drawing.Point(3, 3);
            this.labelHWZones.Name = "labelHWZones";
            this.labelHWZones.Size = new System.Drawing.Size(78, 49);
            this.labelHWZones.TabIndex = 4;
            this.labelHWZones.Text = "Hardware\r\nZones";
            this.labelHWZones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pG4AUpper
            // 
            this.m_pG4AUpper.BackColor = System.Drawing.SystemColors.Control;
            this.m_pG4AUpper.Controls.Add(this.m_pG4A);
            this.m_pG4AUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pG4AUpper.Location = new System.Drawing.Point(0, 0);
            this.m_pG4AUpper.Name = "m_pG4AUpper";
            this.m_pG4AUpper.Padding = new System.Windows.Forms.Padding(10);
            this.m_pG4AUpper.Size = new System.Drawing.Size(433, 782);
            this.m_pG4AUpper.TabIndex = 2;
            // 
            // m_pG4A
            // 
            this.m_pG4A.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pG4A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pG4A.Location = new System.Drawing.Point(10, 10);
            this.m_pG4A.Name = "m_pG4A";
            this.m_pG4A.Size = new System.Drawing.Size(413, 762);
            this.m_pG4A.TabIndex = 2;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(135)))));
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 60);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1419, 6);
            this.panel10.TabIndex = 223;
            // 
            // m_pParameters
            // 
            this.m_pParameters.BackColor = System.Drawing.Color.Silver;
            this.m_pParameters.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_pParameters.Location = new System.Drawing.Point(899, 66);
            this.m_pParameters.Name = "m_pParameters";
            this.m_pParameters.Size = new System.Drawing.Size(320, 782);
            this.m_pParameters.TabIndex = 224;
            this.m_pParameters.Visible = false;
            // 
            // m_lblLoadingStatus
            // 
            this.m_lblLoadingStatus.AutoSize = true;
            this.m_lblLoadingStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lblLoadingStatus.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblLoadingStatus.Location = new System.Drawing.Point(0, 818);
            this.m_lblLoadingStatus.Name = "m_lblLoadingStatus";
            this.m_lblLoadingStatus.Size = new System.Drawing.Size(214, 30);
            this.m_lblLoadingStatus.TabIndex = 225;
            this.m_lblLoadingStatus.Text = "Getting ready HMI...";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1419, 848);
            this.ControlBox = false;
            this.Controls.Add(this.m_lblLoadingStatus);
            this.Controls.Add(this.m_splitContainerMain);
            this.Controls.Add(this.m_pParameters);
            this.Controls.Add(this.m_pSettings);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.m_pTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.m_pTop.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbLogo)).EndInit();
            this.m_pSettings.ResumeLayout(false);
            this.m_pSettings.PerformLayout();
            this.m_splitContainerMain.Panel1.ResumeLayout(false);
            this.m_splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerMain)).EndInit();
            this.m_splitContainerMain.ResumeLayout(false);
            this.m_pHwZoneButtons.ResumeLayout(false);
            this.m_pG4AUpper.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

        private System.Windows.Forms.Panel m_pTop;
        private System.Windows.Forms.Panel m_pSettings;
        private System.Windows.Forms.Label labelFeatures;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_btTakeScreenshot;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelSettings;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button m_btExit;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button m_btMinimizeApp;
        private System.Windows.Forms.Panel m_bP;
        private Bridelor.Core.Controls.VarButtonTouch m_vbGlobalAutoRelease;
        private System.Windows.Forms.Panel panel7;
        private Bridelor.Core.Controls.VarButtonTouch m_vbGlobalReset;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button m_btSetValueSnapshots;
        private System.Windows.Forms.SplitContainer m_splitContainerMain;
        private System.Windows.Forms.Panel m_pG4AUpper;
        private System.Windows.Forms.Panel m_pG4A;
        private System.Windows.Forms.Panel panel1;
        private Bridelor.Core.Controls.VarButtonTouch m_vbGlobalSeqReset;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button m_btSwitchFullScreen;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label m_lblTime;
        private System.Windows.Forms.Label m_lblDate;
        private System.Windows.Forms.Panel m_pHwZones;
        private System.Windows.Forms.Panel m_pHwZoneButtons;
        private Bridelor.Core.Controls.AlarmLineModern alarmLineModern1;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label labelHWZones;
        private System.Windows.Forms.Panel m_pPlantSettings;
        private Bridelor.Core.BridelorGlobalSettingsControl m_pParameters;
        private System.Windows.Forms.Label m_lblLoadingStatus;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.ComboBox comboBoxLanguages;
        private System.Windows.Forms.Label labelLanguages;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.PictureBox m_pbLogo;
    }
}
