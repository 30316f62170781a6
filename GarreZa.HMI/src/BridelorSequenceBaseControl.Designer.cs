namespace GarreZa.HMI
{
    partial class BridelorSequenceBaseControl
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
            if (disposing)
            {
                // The static events would keep this control alive and call it once it is gone.
                PulseHelper.Pulse500ms -= PulseHelper_Pulse;
                Bridelor.Core.LanguageServer.CurrentIDChanged -= CurrentIdChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BridelorSequenceBaseControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_pManualControls = new Telerik.WinControls.UI.RadPanel();
            this.m_pManualControlsMain = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_lblSeqManualControls = new System.Windows.Forms.Label();
            this.m_pButtons = new System.Windows.Forms.Panel();
            this.m_btnLogicLayer = new System.Windows.Forms.Button();
            this.m_pSpaceLogicLayer = new System.Windows.Forms.Panel();
            this.m_btnSystemLayer = new System.Windows.Forms.Button();
            this.m_pSpaceSystemLayer = new System.Windows.Forms.Panel();
            this.m_btDiag = new System.Windows.Forms.Button();
            this.m_pSpaceDiag = new System.Windows.Forms.Panel();
            this.m_btMonitoring = new System.Windows.Forms.Button();
            this.m_pSpaceParameters = new System.Windows.Forms.Panel();
            this.m_btParameters = new System.Windows.Forms.Button();
            this.m_pSpaceManualControls = new System.Windows.Forms.Panel();
            this.m_btManualControls = new System.Windows.Forms.Button();
            this.m_pParameters = new Telerik.WinControls.UI.RadPanel();
            this.m_pParametersMain = new System.Windows.Forms.FlowLayoutPanel();
            this.m_pStepTimeMonitoring = new System.Windows.Forms.Panel();
            this.m_flpStepTimeMonitoring = new System.Windows.Forms.FlowLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_lblSeqStepTimeMonitoring = new System.Windows.Forms.Label();
            this.m_pDiag = new System.Windows.Forms.Panel();
            this.m_lblSeqDiagnose = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tabControlLoaded = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.m_voProcTimeMonBuffer = new Bridelor.Core.Controls.VarOut();
            this.label4 = new System.Windows.Forms.Label();
            this.m_voProcTimeSteps = new Bridelor.Core.Controls.VarOut();
            this.label3 = new System.Windows.Forms.Label();
            this.m_voProcTimeZones = new Bridelor.Core.Controls.VarOut();
            this.label2 = new System.Windows.Forms.Label();
            this.m_voInterval = new Bridelor.Core.Controls.VarOut();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.m_dgvSteps = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel11 = new System.Windows.Forms.Panel();
            this.m_dgvZones = new System.Windows.Forms.DataGridView();
            this.m_pSystemLayer = new System.Windows.Forms.Panel();
            this.m_pInnerSystemLayer = new System.Windows.Forms.Panel();
            this.m_dgvSystemLayer = new System.Windows.Forms.DataGridView();
            this.m_lblSystemLayer = new System.Windows.Forms.Label();
            this.m_pLogicLayer = new System.Windows.Forms.Panel();
            this.hostLogicLayer = new Bridelor.Core.BridelorCreator.HostLogicLayer();
            this.label1 = new System.Windows.Forms.Label();
            this.m_pManualControlsMainSpace = new System.Windows.Forms.Panel();
            this.m_pSpace1 = new System.Windows.Forms.Panel();
            this.BridelorSequenceControl = new GarreZa.HMI.BridelorSequence();
            ((System.ComponentModel.ISupportInitialize)(this.m_pManualControls)).BeginInit();
            this.m_pManualControls.SuspendLayout();
            this.m_pManualControlsMain.SuspendLayout();
            this.m_pButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pParameters)).BeginInit();
            this.m_pParameters.SuspendLayout();
            this.m_pStepTimeMonitoring.SuspendLayout();
            this.m_pDiag.SuspendLayout();
            this.tabControlLoaded.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSteps)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvZones)).BeginInit();
            this.m_pSystemLayer.SuspendLayout();
            this.m_pInnerSystemLayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSystemLayer)).BeginInit();
            this.m_pLogicLayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pManualControls
            // 
            this.m_pManualControls.BackColor = System.Drawing.Color.Gainsboro;
            this.m_pManualControls.Controls.Add(this.m_pManualControlsMain);
            this.m_pManualControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pManualControls.Location = new System.Drawing.Point(571, 0);
            this.m_pManualControls.Name = "m_pManualControls";
            this.m_pManualControls.Padding = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.m_pManualControls.Size = new System.Drawing.Size(100, 826);
            this.m_pManualControls.TabIndex = 217;
            this.m_pManualControls.Visible = false;
            // 
            // m_pManualControlsMain
            // 
            this.m_pManualControlsMain.AutoScroll = true;
            this.m_pManualControlsMain.Controls.Add(this.panel3);
            this.m_pManualControlsMain.Controls.Add(this.panel7);
            this.m_pManualControlsMain.Controls.Add(this.m_lblSeqManualControls);
            this.m_pManualControlsMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pManualControlsMain.Location = new System.Drawing.Point(6, 3);
            this.m_pManualControlsMain.Name = "m_pManualControlsMain";
            this.m_pManualControlsMain.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.m_pManualControlsMain.Size = new System.Drawing.Size(88, 820);
            this.m_pManualControlsMain.TabIndex = 214;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(6, 27);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(76, 6);
            this.panel3.TabIndex = 214;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(6, 17);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(76, 10);
            this.panel7.TabIndex = 202;
            // 
            // m_lblSeqManualControls
            // 
            this.m_lblSeqManualControls.AutoSize = true;
            this.m_lblSeqManualControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblSeqManualControls.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSeqManualControls.Location = new System.Drawing.Point(6, 0);
            this.m_lblSeqManualControls.Name = "m_lblSeqManualControls";
            this.m_lblSeqManualControls.Size = new System.Drawing.Size(110, 17);
            this.m_lblSeqManualControls.TabIndex = 201;
            this.m_lblSeqManualControls.Text = "Manual Controls";
            // 
            // m_pButtons
            // 
            this.m_pButtons.Controls.Add(this.m_btnLogicLayer);
            this.m_pButtons.Controls.Add(this.m_pSpaceLogicLayer);
            this.m_pButtons.Controls.Add(this.m_btnSystemLayer);
            this.m_pButtons.Controls.Add(this.m_pSpaceSystemLayer);
            this.m_pButtons.Controls.Add(this.m_btDiag);
            this.m_pButtons.Controls.Add(this.m_pSpaceDiag);
            this.m_pButtons.Controls.Add(this.m_btMonitoring);
            this.m_pButtons.Controls.Add(this.m_pSpaceParameters);
            this.m_pButtons.Controls.Add(this.m_btParameters);
            this.m_pButtons.Controls.Add(this.m_pSpaceManualControls);
            this.m_pButtons.Controls.Add(this.m_btManualControls);
            this.m_pButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pButtons.Location = new System.Drawing.Point(400, 0);
            this.m_pButtons.Name = "m_pButtons";
            this.m_pButtons.Padding = new System.Windows.Forms.Padding(6, 0, 3, 3);
            this.m_pButtons.Size = new System.Drawing.Size(62, 826);
            this.m_pButtons.TabIndex = 218;
            // 
            // m_btnLogicLayer
            // 
            this.m_btnLogicLayer.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_btnLogicLayer.Image = global::GarreZa.HMI.Properties.Resources.logic_layer_40;
            this.m_btnLogicLayer.Location = new System.Drawing.Point(6, 300);
            this.m_btnLogicLayer.Name = "m_btnLogicLayer";
            this.m_btnLogicLayer.Size = new System.Drawing.Size(53, 50);
            this.m_btnLogicLayer.TabIndex = 17;
            this.m_btnLogicLayer.Text = " ";
            this.m_btnLogicLayer.UseVisualStyleBackColor = true;
            this.m_btnLogicLayer.Click += new System.EventHandler(this.m_btnLogicLayer_Click);
            // 
            // m_pSpaceLogicLayer
            // 
            this.m_pSpaceLogicLayer.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pSpaceLogicLayer.Location = new System.Drawing.Point(6, 290);
            this.m_pSpaceLogicLayer.Name = "m_pSpaceLogicLayer";
            this.m_pSpaceLogicLayer.Size = new System.Drawing.Size(53, 10);
            this.m_pSpaceLogicLayer.TabIndex = 16;
            // 
            // m_btnSystemLayer
            // 
            this.m_btnSystemLayer.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_btnSystemLayer.Image = global::GarreZa.HMI.Properties.Resources.system_layer_40;
            this.m_btnSystemLayer.Location = new System.Drawing.Point(6, 240);
            this.m_btnSystemLayer.Name = "m_btnSystemLayer";
            this.m_btnSystemLayer.Size = new System.Drawing.Size(53, 50);
            this.m_btnSystemLayer.TabIndex = 15;
            this.m_btnSystemLayer.Text = " ";
            this.m_btnSystemLayer.UseVisualStyleBackColor = true;
            this.m_btnSystemLayer.Click += new System.EventHandler(this.m_btnSystemLayer_Click);
            // 
            // m_pSpaceSystemLayer
            // 
            this.m_pSpaceSystemLayer.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pSpaceSystemLayer.Location = new System.Drawing.Point(6, 230);
            this.m_pSpaceSystemLayer.Name = "m_pSpaceSystemLayer";
            this.m_pSpaceSystemLayer.Size = new System.Drawing.Size(53, 10);
            this.m_pSpaceSystemLayer.TabIndex = 14;
            // 
            // m_btDiag
            // 
            this.m_btDiag.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_btDiag.Image = ((System.Drawing.Image)(resources.GetObject("m_btDiag.Image")));
            this.m_btDiag.Location = new System.Drawing.Point(6, 180);
            this.m_btDiag.Name = "m_btDiag";
            this.m_btDiag.Size = new System.Drawing.Size(53, 50);
            this.m_btDiag.TabIndex = 7;
            this.m_btDiag.Text = " ";
            this.m_btDiag.UseVisualStyleBackColor = true;
            this.m_btDiag.Click += new System.EventHandler(this.m_btDiag_Click);
            // 
            // m_pSpaceDiag
            // 
            this.m_pSpaceDiag.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pSpaceDiag.Location = new System.Drawing.Point(6, 170);
            this.m_pSpaceDiag.Name = "m_pSpaceDiag";
            this.m_pSpaceDiag.Size = new System.Drawing.Size(53, 10);
            this.m_pSpaceDiag.TabIndex = 11;
            // 
            // m_btMonitoring
            // 
            this.m_btMonitoring.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_btMonitoring.Image = global::GarreZa.HMI.Properties.Resources.stopwatch_40;
            this.m_btMonitoring.Location = new System.Drawing.Point(6, 120);
            this.m_btMonitoring.Name = "m_btMonitoring";
            this.m_btMonitoring.Size = new System.Drawing.Size(53, 50);
            this.m_btMonitoring.TabIndex = 10;
            this.m_btMonitoring.Text = " ";
            this.m_btMonitoring.UseVisualStyleBackColor = true;
            this.m_btMonitoring.Click += new System.EventHandler(this.m_btMonitoring_Click);
            // 
            // m_pSpaceParameters
            // 
            this.m_pSpaceParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pSpaceParameters.Location = new System.Drawing.Point(6, 110);
            this.m_pSpaceParameters.Name = "m_pSpaceParameters";
            this.m_pSpaceParameters.Size = new System.Drawing.Size(53, 10);
            this.m_pSpaceParameters.TabIndex = 9;
            // 
            // m_btParameters
            // 
            this.m_btParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_btParameters.Image = global::GarreZa.HMI.Properties.Resources.bridelor_parameters;
            this.m_btParameters.Location = new System.Drawing.Point(6, 60);
            this.m_btParameters.Name = "m_btParameters";
            this.m_btParameters.Size = new System.Drawing.Size(53, 50);
            this.m_btParameters.TabIndex = 8;
            this.m_btParameters.UseVisualStyleBackColor = true;
            this.m_btParameters.Click += new System.EventHandler(this.m_btParameters_Click);
            // 
            // m_pSpaceManualControls
            // 
            this.m_pSpaceManualControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pSpaceManualControls.Location = new System.Drawing.Point(6, 50);
            this.m_pSpaceManualControls.Name = "m_pSpaceManualControls";
            this.m_pSpaceManualControls.Size = new System.Drawing.Size(53, 10);
            this.m_pSpaceManualControls.TabIndex = 4;
            // 
            // m_btManualControls
            // 
            this.m_btManualControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_btManualControls.Image = ((System.Drawing.Image)(resources.GetObject("m_btManualControls.Image")));
            this.m_btManualControls.Location = new System.Drawing.Point(6, 0);
            this.m_btManualControls.Name = "m_btManualControls";
            this.m_btManualControls.Size = new System.Drawing.Size(53, 50);
            this.m_btManualControls.TabIndex = 1;
            this.m_btManualControls.UseVisualStyleBackColor = true;
            this.m_btManualControls.Click += new System.EventHandler(this.m_btManualControls_Click);
            // 
            // m_pParameters
            // 
            this.m_pParameters.AutoScroll = true;
            this.m_pParameters.BackColor = System.Drawing.Color.Gainsboro;
            this.m_pParameters.Controls.Add(this.m_pParametersMain);
            this.m_pParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pParameters.Location = new System.Drawing.Point(465, 0);
            this.m_pParameters.Name = "m_pParameters";
            this.m_pParameters.Padding = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.m_pParameters.Size = new System.Drawing.Size(100, 826);
            this.m_pParameters.TabIndex = 223;
            this.m_pParameters.Visible = false;
            // 
            // m_pParametersMain
            // 
            this.m_pParametersMain.AutoScroll = true;
            this.m_pParametersMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pParametersMain.Location = new System.Drawing.Point(6, 3);
            this.m_pParametersMain.Margin = new System.Windows.Forms.Padding(0);
            this.m_pParametersMain.Name = "m_pParametersMain";
            this.m_pParametersMain.Size = new System.Drawing.Size(88, 820);
            this.m_pParametersMain.TabIndex = 210;
            // 
            // m_pStepTimeMonitoring
            // 
            this.m_pStepTimeMonitoring.AutoScroll = true;
            this.m_pStepTimeMonitoring.BackColor = System.Drawing.Color.Gainsboro;
            this.m_pStepTimeMonitoring.Controls.Add(this.m_flpStepTimeMonitoring);
            this.m_pStepTimeMonitoring.Controls.Add(this.panel5);
            this.m_pStepTimeMonitoring.Controls.Add(this.m_lblSeqStepTimeMonitoring);
            this.m_pStepTimeMonitoring.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pStepTimeMonitoring.Location = new System.Drawing.Point(671, 0);
            this.m_pStepTimeMonitoring.Name = "m_pStepTimeMonitoring";
            this.m_pStepTimeMonitoring.Padding = new System.Windows.Forms.Padding(3);
            this.m_pStepTimeMonitoring.Size = new System.Drawing.Size(100, 826);
            this.m_pStepTimeMonitoring.TabIndex = 224;
            this.m_pStepTimeMonitoring.Visible = false;
            // 
            // m_flpStepTimeMonitoring
            // 
            this.m_flpStepTimeMonitoring.AutoScroll = true;
            this.m_flpStepTimeMonitoring.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_flpStepTimeMonitoring.Location = new System.Drawing.Point(3, 30);
            this.m_flpStepTimeMonitoring.Margin = new System.Windows.Forms.Padding(1);
            this.m_flpStepTimeMonitoring.Name = "m_flpStepTimeMonitoring";
            this.m_flpStepTimeMonitoring.Size = new System.Drawing.Size(94, 793);
            this.m_flpStepTimeMonitoring.TabIndex = 206;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 20);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(94, 10);
            this.panel5.TabIndex = 204;
            // 
            // m_lblSeqStepTimeMonitoring
            // 
            this.m_lblSeqStepTimeMonitoring.AutoSize = true;
            this.m_lblSeqStepTimeMonitoring.BackColor = System.Drawing.Color.Gainsboro;
            this.m_lblSeqStepTimeMonitoring.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblSeqStepTimeMonitoring.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSeqStepTimeMonitoring.Location = new System.Drawing.Point(3, 3);
            this.m_lblSeqStepTimeMonitoring.Name = "m_lblSeqStepTimeMonitoring";
            this.m_lblSeqStepTimeMonitoring.Size = new System.Drawing.Size(144, 17);
            this.m_lblSeqStepTimeMonitoring.TabIndex = 205;
            this.m_lblSeqStepTimeMonitoring.Text = "Step Time Monitoring";
            // 
            // m_pDiag
            // 
            this.m_pDiag.BackColor = System.Drawing.Color.Gainsboro;
            this.m_pDiag.Controls.Add(this.tabControlLoaded);
            this.m_pDiag.Controls.Add(this.panel8);
            this.m_pDiag.Controls.Add(this.m_lblSeqDiagnose);
            this.m_pDiag.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pDiag.Location = new System.Drawing.Point(771, 0);
            this.m_pDiag.Name = "m_pDiag";
            this.m_pDiag.Padding = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.m_pDiag.Size = new System.Drawing.Size(500, 826);
            this.m_pDiag.TabIndex = 225;
            this.m_pDiag.Visible = false;
            // 
            // m_lblSeqDiagnose
            // 
            this.m_lblSeqDiagnose.AutoSize = true;
            this.m_lblSeqDiagnose.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblSeqDiagnose.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSeqDiagnose.Location = new System.Drawing.Point(6, 3);
            this.m_lblSeqDiagnose.Name = "m_lblSeqDiagnose";
            this.m_lblSeqDiagnose.Size = new System.Drawing.Size(66, 17);
            this.m_lblSeqDiagnose.TabIndex = 199;
            this.m_lblSeqDiagnose.Text = "Diagnose";
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(6, 20);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(488, 10);
            this.panel8.TabIndex = 200;
            // 
            // tabControlLoaded
            // 
            this.tabControlLoaded.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlLoaded.Controls.Add(this.tabPage1);
            this.tabControlLoaded.Controls.Add(this.tabPage2);
            this.tabControlLoaded.Controls.Add(this.tabPage3);
            this.tabControlLoaded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLoaded.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlLoaded.ItemSize = new System.Drawing.Size(100, 40);
            this.tabControlLoaded.Location = new System.Drawing.Point(6, 30);
            this.tabControlLoaded.Name = "tabControlLoaded";
            this.tabControlLoaded.SelectedIndex = 0;
            this.tabControlLoaded.Size = new System.Drawing.Size(488, 793);
            this.tabControlLoaded.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlLoaded.TabIndex = 201;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.m_voProcTimeMonBuffer);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.m_voProcTimeSteps);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.m_voProcTimeZones);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.m_voInterval);
            this.tabPage1.Location = new System.Drawing.Point(4, 44);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(480, 745);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Processing Times";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.label5.Location = new System.Drawing.Point(6, 114);
            this.label5.Margin = new System.Windows.Forms.Padding(3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 30);
            this.label5.TabIndex = 7;
            this.label5.Text = "Processing time of Monitoring Buffer:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_voProcTimeMonBuffer
            // 
            this.m_voProcTimeMonBuffer.BackColorOff = System.Drawing.Color.Khaki;
            this.m_voProcTimeMonBuffer.BackColorOn = System.Drawing.Color.DarkOrange;
            this.m_voProcTimeMonBuffer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voProcTimeMonBuffer.DecimalDigits = 2;
            this.m_voProcTimeMonBuffer.DisableValueChangedEvent = false;
            this.m_voProcTimeMonBuffer.ImageOff = null;
            this.m_voProcTimeMonBuffer.ImageOn = null;
            this.m_voProcTimeMonBuffer.Location = new System.Drawing.Point(147, 114);
            this.m_voProcTimeMonBuffer.Margin = new System.Windows.Forms.Padding(3);
            this.m_voProcTimeMonBuffer.Name = "m_voProcTimeMonBuffer";
            this.m_voProcTimeMonBuffer.Size = new System.Drawing.Size(110, 30);
            this.m_voProcTimeMonBuffer.TabIndex = 6;
            this.m_voProcTimeMonBuffer.Text = "0.0";
            this.m_voProcTimeMonBuffer.TimeFactor = ((long)(1));
            this.m_voProcTimeMonBuffer.Unit = "ms";
            this.m_voProcTimeMonBuffer.Variable = null;
            this.m_voProcTimeMonBuffer.VariableWatch = null;
            this.m_voProcTimeMonBuffer.VariableWatchInverted = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.label4.Location = new System.Drawing.Point(6, 78);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 30);
            this.label4.TabIndex = 5;
            this.label4.Text = "Processing time of Step Texts";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_voProcTimeSteps
            // 
            this.m_voProcTimeSteps.BackColorOff = System.Drawing.Color.Khaki;
            this.m_voProcTimeSteps.BackColorOn = System.Drawing.Color.DarkOrange;
            this.m_voProcTimeSteps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voProcTimeSteps.DecimalDigits = 2;
            this.m_voProcTimeSteps.DisableValueChangedEvent = false;
            this.m_voProcTimeSteps.ImageOff = null;
            this.m_voProcTimeSteps.ImageOn = null;
            this.m_voProcTimeSteps.Location = new System.Drawing.Point(147, 78);
            this.m_voProcTimeSteps.Margin = new System.Windows.Forms.Padding(3);
            this.m_voProcTimeSteps.Name = "m_voProcTimeSteps";
            this.m_voProcTimeSteps.Size = new System.Drawing.Size(110, 30);
            this.m_voProcTimeSteps.TabIndex = 4;
            this.m_voProcTimeSteps.Text = "0.0";
            this.m_voProcTimeSteps.TimeFactor = ((long)(1));
            this.m_voProcTimeSteps.Unit = "ms";
            this.m_voProcTimeSteps.Variable = null;
            this.m_voProcTimeSteps.VariableWatch = null;
            this.m_voProcTimeSteps.VariableWatchInverted = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.label3.Location = new System.Drawing.Point(6, 42);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 30);
            this.label3.TabIndex = 3;
            this.label3.Text = "Processing time of Zone Texts:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_voProcTimeZones
            // 
            this.m_voProcTimeZones.BackColorOff = System.Drawing.Color.Khaki;
            this.m_voProcTimeZones.BackColorOn = System.Drawing.Color.DarkOrange;
            this.m_voProcTimeZones.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voProcTimeZones.DecimalDigits = 2;
            this.m_voProcTimeZones.DisableValueChangedEvent = false;
            this.m_voProcTimeZones.ImageOff = null;
            this.m_voProcTimeZones.ImageOn = null;
            this.m_voProcTimeZones.Location = new System.Drawing.Point(147, 42);
            this.m_voProcTimeZones.Margin = new System.Windows.Forms.Padding(3);
            this.m_voProcTimeZones.Name = "m_voProcTimeZones";
            this.m_voProcTimeZones.Size = new System.Drawing.Size(110, 30);
            this.m_voProcTimeZones.TabIndex = 2;
            this.m_voProcTimeZones.Text = "0.0";
            this.m_voProcTimeZones.TimeFactor = ((long)(1));
            this.m_voProcTimeZones.Unit = "ms";
            this.m_voProcTimeZones.Variable = null;
            this.m_voProcTimeZones.VariableWatch = null;
            this.m_voProcTimeZones.VariableWatchInverted = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "Interval time:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_voInterval
            // 
            this.m_voInterval.BackColorOff = System.Drawing.Color.Khaki;
            this.m_voInterval.BackColorOn = System.Drawing.Color.DarkOrange;
            this.m_voInterval.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voInterval.DecimalDigits = 0;
            this.m_voInterval.DisableValueChangedEvent = false;
            this.m_voInterval.ImageOff = null;
            this.m_voInterval.ImageOn = null;
            this.m_voInterval.Location = new System.Drawing.Point(147, 6);
            this.m_voInterval.Margin = new System.Windows.Forms.Padding(3);
            this.m_voInterval.Name = "m_voInterval";
            this.m_voInterval.Size = new System.Drawing.Size(110, 30);
            this.m_voInterval.TabIndex = 0;
            this.m_voInterval.Text = "0.0";
            this.m_voInterval.TimeFactor = ((long)(1));
            this.m_voInterval.Unit = "ms";
            this.m_voInterval.Variable = null;
            this.m_voInterval.VariableWatch = null;
            this.m_voInterval.VariableWatchInverted = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage2.Controls.Add(this.panel9);
            this.tabPage2.Location = new System.Drawing.Point(4, 44);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(480, 745);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Steps loaded";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.m_dgvSteps);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(474, 739);
            this.panel9.TabIndex = 99;
            // 
            // m_dgvSteps
            // 
            this.m_dgvSteps.AllowUserToAddRows = false;
            this.m_dgvSteps.AllowUserToDeleteRows = false;
            this.m_dgvSteps.AllowUserToResizeColumns = false;
            this.m_dgvSteps.AllowUserToResizeRows = false;
            this.m_dgvSteps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvSteps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvSteps.Location = new System.Drawing.Point(0, 0);
            this.m_dgvSteps.MultiSelect = false;
            this.m_dgvSteps.Name = "m_dgvSteps";
            this.m_dgvSteps.ReadOnly = true;
            this.m_dgvSteps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvSteps.Size = new System.Drawing.Size(474, 739);
            this.m_dgvSteps.TabIndex = 98;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage3.Controls.Add(this.panel11);
            this.tabPage3.Location = new System.Drawing.Point(4, 44);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(480, 745);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Zones loaded";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.m_dgvZones);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(474, 739);
            this.panel11.TabIndex = 100;
            // 
            // m_dgvZones
            // 
            this.m_dgvZones.AllowUserToAddRows = false;
            this.m_dgvZones.AllowUserToDeleteRows = false;
            this.m_dgvZones.AllowUserToResizeColumns = false;
            this.m_dgvZones.AllowUserToResizeRows = false;
            this.m_dgvZones.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvZones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvZones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvZones.Location = new System.Drawing.Point(0, 0);
            this.m_dgvZones.MultiSelect = false;
            this.m_dgvZones.Name = "m_dgvZones";
            this.m_dgvZones.ReadOnly = true;
            this.m_dgvZones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvZones.Size = new System.Drawing.Size(474, 739);
            this.m_dgvZones.TabIndex = 99;
            // 
            // m_pSystemLayer
            // 
            this.m_pSystemLayer.Controls.Add(this.m_pInnerSystemLayer);
            this.m_pSystemLayer.Controls.Add(this.m_lblSystemLayer);
            this.m_pSystemLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pSystemLayer.Location = new System.Drawing.Point(565, 0);
            this.m_pSystemLayer.Name = "m_pSystemLayer";
            this.m_pSystemLayer.Size = new System.Drawing.Size(1274, 826);
            this.m_pSystemLayer.TabIndex = 227;
            this.m_pSystemLayer.Visible = false;
            // 
            // m_pInnerSystemLayer
            // 
            this.m_pInnerSystemLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pInnerSystemLayer.Controls.Add(this.m_dgvSystemLayer);
            this.m_pInnerSystemLayer.Location = new System.Drawing.Point(6, 20);
            this.m_pInnerSystemLayer.Name = "m_pInnerSystemLayer";
            this.m_pInnerSystemLayer.Size = new System.Drawing.Size(1274, 796);
            this.m_pInnerSystemLayer.TabIndex = 2;
            // 
            // m_dgvSystemLayer
            // 
            this.m_dgvSystemLayer.AllowUserToAddRows = false;
            this.m_dgvSystemLayer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.m_dgvSystemLayer.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_dgvSystemLayer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvSystemLayer.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvSystemLayer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvSystemLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvSystemLayer.Location = new System.Drawing.Point(0, 0);
            this.m_dgvSystemLayer.Name = "m_dgvSystemLayer";
            this.m_dgvSystemLayer.ReadOnly = true;
            this.m_dgvSystemLayer.Size = new System.Drawing.Size(1274, 796);
            this.m_dgvSystemLayer.TabIndex = 1;
            this.m_dgvSystemLayer.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvSystemLayer_CellPainting);
            this.m_dgvSystemLayer.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvSystemLayer_ColumnAdded);
            // 
            // m_lblSystemLayer
            // 
            this.m_lblSystemLayer.AutoSize = true;
            this.m_lblSystemLayer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSystemLayer.Location = new System.Drawing.Point(-1, 0);
            this.m_lblSystemLayer.Name = "m_lblSystemLayer";
            this.m_lblSystemLayer.Size = new System.Drawing.Size(89, 17);
            this.m_lblSystemLayer.TabIndex = 0;
            this.m_lblSystemLayer.Text = "System Layer";
            // 
            // m_pLogicLayer
            // 
            this.m_pLogicLayer.Controls.Add(this.hostLogicLayer);
            this.m_pLogicLayer.Controls.Add(this.label1);
            this.m_pLogicLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pLogicLayer.Location = new System.Drawing.Point(1271, 0);
            this.m_pLogicLayer.Name = "m_pLogicLayer";
            this.m_pLogicLayer.Size = new System.Drawing.Size(568, 826);
            this.m_pLogicLayer.TabIndex = 228;
            this.m_pLogicLayer.Visible = false;
            // 
            // hostLogicLayer
            // 
            this.hostLogicLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hostLogicLayer.Location = new System.Drawing.Point(0, 17);
            this.hostLogicLayer.Name = "hostLogicLayer";
            this.hostLogicLayer.Size = new System.Drawing.Size(568, 809);
            this.hostLogicLayer.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Logic Layer";
            // 
            // m_pManualControlsMainSpace
            // 
            this.m_pManualControlsMainSpace.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pManualControlsMainSpace.Location = new System.Drawing.Point(565, 0);
            this.m_pManualControlsMainSpace.Name = "m_pManualControlsMainSpace";
            this.m_pManualControlsMainSpace.Size = new System.Drawing.Size(6, 826);
            this.m_pManualControlsMainSpace.TabIndex = 229;
            // 
            // m_pSpace1
            // 
            this.m_pSpace1.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pSpace1.Location = new System.Drawing.Point(462, 0);
            this.m_pSpace1.Name = "m_pSpace1";
            this.m_pSpace1.Size = new System.Drawing.Size(3, 826);
            this.m_pSpace1.TabIndex = 230;
            // 
            // BridelorSequenceControl
            // 
            this.BridelorSequenceControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.BridelorSequenceControl.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.BridelorSequenceControl.InFront = false;
            this.BridelorSequenceControl.Location = new System.Drawing.Point(0, 0);
            this.BridelorSequenceControl.MaximumSize = new System.Drawing.Size(400, 2000);
            this.BridelorSequenceControl.Name = "BridelorSequenceControl";
            this.BridelorSequenceControl.ShowStepControls = true;
            this.BridelorSequenceControl.Size = new System.Drawing.Size(400, 826);
            this.BridelorSequenceControl.TabIndex = 220;
            // 
            // BridelorSequenceBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_pLogicLayer);
            this.Controls.Add(this.m_pDiag);
            this.Controls.Add(this.m_pStepTimeMonitoring);
            this.Controls.Add(this.m_pManualControls);
            this.Controls.Add(this.m_pManualControlsMainSpace);
            this.Controls.Add(this.m_pSystemLayer);
            this.Controls.Add(this.m_pParameters);
            this.Controls.Add(this.m_pSpace1);
            this.Controls.Add(this.m_pButtons);
            this.Controls.Add(this.BridelorSequenceControl);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Name = "BridelorSequenceBaseControl";
            this.Size = new System.Drawing.Size(1839, 826);
            ((System.ComponentModel.ISupportInitialize)(this.m_pManualControls)).EndInit();
            this.m_pManualControls.ResumeLayout(false);
            this.m_pManualControlsMain.ResumeLayout(false);
            this.m_pManualControlsMain.PerformLayout();
            this.m_pButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pParameters)).EndInit();
            this.m_pParameters.ResumeLayout(false);
            this.m_pStepTimeMonitoring.ResumeLayout(false);
            this.m_pStepTimeMonitoring.PerformLayout();
            this.m_pDiag.ResumeLayout(false);
            this.m_pDiag.PerformLayout();
            this.tabControlLoaded.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSteps)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvZones)).EndInit();
            this.m_pSystemLayer.ResumeLayout(false);
            this.m_pSystemLayer.PerformLayout();
            this.m_pInnerSystemLayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSystemLayer)).EndInit();
            this.m_pLogicLayer.ResumeLayout(false);
            this.m_pLogicLayer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        
        private Telerik.WinControls.UI.RadPanel m_pManualControls;
        private System.Windows.Forms.Panel m_pButtons;

        private System.Windows.Forms.Panel m_pSpaceManualControls;
        private System.Windows.Forms.Button m_btManualControls;
        private System.Windows.Forms.Button m_btDiag;
        private System.Windows.Forms.Panel m_pSpaceParameters;
        private System.Windows.Forms.Button m_btParameters;
        private Telerik.WinControls.UI.RadPanel m_pParameters;
        private System.Windows.Forms.Button m_btMonitoring;
        private System.Windows.Forms.Panel m_pSpaceDiag;

        #region CustomControls
        private System.Windows.Forms.Panel m_pStepTimeMonitoring;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label m_lblSeqStepTimeMonitoring;
        private System.Windows.Forms.FlowLayoutPanel m_pParametersMain;
        private System.Windows.Forms.FlowLayoutPanel m_flpStepTimeMonitoring;
        #endregion CustomControls
        #region CustomControls
        private System.Windows.Forms.Panel panel7;

        private System.Windows.Forms.Label m_lblSeqManualControls;
        private System.Windows.Forms.Label m_lblSeqDiagnose;
        private System.Windows.Forms.Panel panel8;
        #endregion CustomControls
        #region CustomControls
        private System.Windows.Forms.Panel m_pDiag;
        private System.Windows.Forms.TabControl tabControlLoaded;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.DataGridView m_dgvSteps;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.DataGridView m_dgvZones;

        #endregion CustomControls
        #region CustomControls
        private System.Windows.Forms.Panel panel3;
        #endregion
        private System.Windows.Forms.Panel m_pSystemLayer;
        private System.Windows.Forms.DataGridView m_dgvSystemLayer;
        private System.Windows.Forms.Label m_lblSystemLayer;
        private System.Windows.Forms.Button m_btnSystemLayer;
        private System.Windows.Forms.Panel m_pSpaceSystemLayer;
        private System.Windows.Forms.Panel m_pInnerSystemLayer;
        private System.Windows.Forms.Button m_btnLogicLayer;
        private System.Windows.Forms.Panel m_pSpaceLogicLayer;
        private System.Windows.Forms.Panel m_pLogicLayer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label5;
        private Bridelor.Core.Controls.VarOut m_voProcTimeMonBuffer;
        private System.Windows.Forms.Label label4;
        private Bridelor.Core.Controls.VarOut m_voProcTimeSteps;
        private System.Windows.Forms.Label label3;
        private Bridelor.Core.Controls.VarOut m_voProcTimeZones;
        private System.Windows.Forms.Label label2;
        private Bridelor.Core.Controls.VarOut m_voInterval;
        public System.Windows.Forms.Panel m_pManualControlsMain;

        public BridelorSequence BridelorSequenceControl;
        private System.Windows.Forms.Panel m_pManualControlsMainSpace;
        private System.Windows.Forms.Panel m_pSpace1;
        private Bridelor.Core.BridelorCreator.HostLogicLayer hostLogicLayer;
    }
}
