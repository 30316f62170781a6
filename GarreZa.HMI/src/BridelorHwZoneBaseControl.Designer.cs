namespace GarreZa.HMI
{
	partial class BridelorHwZoneBaseControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			m_pParameters = new Telerik.WinControls.UI.RadPanel();
			m_pParametersMain = new System.Windows.Forms.FlowLayoutPanel();
			m_pMain = new System.Windows.Forms.Panel();
			m_flpMain = new System.Windows.Forms.FlowLayoutPanel();
			m_flpSeqButtons = new System.Windows.Forms.FlowLayoutPanel();
			m_btOverview = new System.Windows.Forms.Button();
			panel27 = new System.Windows.Forms.Panel();
			panel4 = new System.Windows.Forms.Panel();
			panel17 = new System.Windows.Forms.Panel();
			m_lblSafetyFunctionMode = new System.Windows.Forms.Label();
			m_vsSafetyFunction = new Bridelor.Core.Controls.VarSwitchModern();
			panel12 = new System.Windows.Forms.Panel();
			m_btParameters = new System.Windows.Forms.Button();
			panel32 = new System.Windows.Forms.Panel();
			m_lblAnySeqReadyToStart = new System.Windows.Forms.Label();
			m_vpAnySeqReadyToStart = new Bridelor.Core.Controls.VarPicture();
			panel30 = new System.Windows.Forms.Panel();
			panel29 = new System.Windows.Forms.Panel();
			m_lblAllSeqReadyToStart = new System.Windows.Forms.Label();
			m_vpAllSeqReadyToStart = new Bridelor.Core.Controls.VarPicture();
			panel5 = new System.Windows.Forms.Panel();
			panel3 = new System.Windows.Forms.Panel();
			m_lblAutomaticLamp = new System.Windows.Forms.Label();
			m_vpAutoLamp = new Bridelor.Core.Controls.VarPicture();
			panel7 = new System.Windows.Forms.Panel();
			panel6 = new System.Windows.Forms.Panel();
			m_lblSafetyGateLamp = new System.Windows.Forms.Label();
			m_vpSafetyGateLamp = new Bridelor.Core.Controls.VarPicture();
			panel9 = new System.Windows.Forms.Panel();
			panel8 = new System.Windows.Forms.Panel();
			m_lblEmergencyStopLamp = new System.Windows.Forms.Label();
			m_vpEmergencyLamp = new Bridelor.Core.Controls.VarPicture();
			panel11 = new System.Windows.Forms.Panel();
			panel10 = new System.Windows.Forms.Panel();
			m_lblEOCReachedLamp = new System.Windows.Forms.Label();
			m_vpEocLamp = new Bridelor.Core.Controls.VarPicture();
			panel37 = new System.Windows.Forms.Panel();
			VarButtonLampTest = new Bridelor.Core.Controls.VarButton();
			panel36 = new System.Windows.Forms.Panel();
			m_vbEocMode = new Bridelor.Core.Controls.VarButton();
			panel35 = new System.Windows.Forms.Panel();
			m_vbHwZoneAutoRelease = new Bridelor.Core.Controls.VarButton();
			panel24 = new System.Windows.Forms.Panel();
			panel16 = new System.Windows.Forms.Panel();
			m_lblManualAutoMode = new System.Windows.Forms.Label();
			m_vsAutomatic = new Bridelor.Core.Controls.VarSwitchModern();
			panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)m_pParameters).BeginInit();
			m_pParameters.SuspendLayout();
			m_pMain.SuspendLayout();
			m_flpSeqButtons.SuspendLayout();
			panel4.SuspendLayout();
			panel17.SuspendLayout();
			panel32.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)m_vpAnySeqReadyToStart).BeginInit();
			panel29.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)m_vpAllSeqReadyToStart).BeginInit();
			panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)m_vpAutoLamp).BeginInit();
			panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)m_vpSafetyGateLamp).BeginInit();
			panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)m_vpEmergencyLamp).BeginInit();
			panel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)m_vpEocLamp).BeginInit();
			panel16.SuspendLayout();
			SuspendLayout();
			// 
			// m_pParameters
			// 
			m_pParameters.AutoScroll = true;
			m_pParameters.BackColor = System.Drawing.Color.Silver;
			m_pParameters.Controls.Add(m_pParametersMain);
			m_pParameters.Dock = System.Windows.Forms.DockStyle.Left;
			m_pParameters.Location = new System.Drawing.Point(0, 57);
			m_pParameters.Name = "m_pParameters";
			m_pParameters.Padding = new System.Windows.Forms.Padding(6, 3, 6, 3);
			m_pParameters.Size = new System.Drawing.Size(320, 613);
			m_pParameters.TabIndex = 225;
			m_pParameters.Visible = false;
			// 
			// m_pParametersMain
			// 
			m_pParametersMain.AutoScroll = true;
			m_pParametersMain.Dock = System.Windows.Forms.DockStyle.Fill;
			m_pParametersMain.Location = new System.Drawing.Point(6, 3);
			m_pParametersMain.Name = "m_pParametersMain";
			m_pParametersMain.Size = new System.Drawing.Size(308, 607);
			m_pParametersMain.TabIndex = 211;
			// 
			// m_pMain
			// 
			m_pMain.Controls.Add(m_flpMain);
			m_pMain.Controls.Add(m_flpSeqButtons);
			m_pMain.Controls.Add(panel27);
			m_pMain.Dock = System.Windows.Forms.DockStyle.Fill;
			m_pMain.Location = new System.Drawing.Point(320, 57);
			m_pMain.Name = "m_pMain";
			m_pMain.Size = new System.Drawing.Size(1090, 613);
			m_pMain.TabIndex = 114;
			// 
			// m_flpMain
			// 
			m_flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			m_flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			m_flpMain.Location = new System.Drawing.Point(0, 44);
			m_flpMain.Name = "m_flpMain";
			m_flpMain.Padding = new System.Windows.Forms.Padding(6);
			m_flpMain.Size = new System.Drawing.Size(1090, 569);
			m_flpMain.TabIndex = 114;
			// 
			// m_flpSeqButtons
			// 
			m_flpSeqButtons.AutoSize = true;
			m_flpSeqButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			m_flpSeqButtons.BackColor = System.Drawing.Color.Gainsboro;
			m_flpSeqButtons.Controls.Add(m_btOverview);
			m_flpSeqButtons.Dock = System.Windows.Forms.DockStyle.Top;
			m_flpSeqButtons.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			m_flpSeqButtons.Location = new System.Drawing.Point(0, 3);
			m_flpSeqButtons.Name = "m_flpSeqButtons";
			m_flpSeqButtons.Size = new System.Drawing.Size(1090, 41);
			m_flpSeqButtons.TabIndex = 229;
			// 
			// m_btOverview
			// 
			m_btOverview.AutoSize = true;
			m_btOverview.BackColor = System.Drawing.Color.SkyBlue;
			m_btOverview.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			m_btOverview.Location = new System.Drawing.Point(3, 3);
			m_btOverview.Name = "m_btOverview";
			m_btOverview.Size = new System.Drawing.Size(93, 35);
			m_btOverview.TabIndex = 1;
			m_btOverview.Text = "Overview";
			m_btOverview.UseVisualStyleBackColor = false;
			m_btOverview.Click += m_btOverview_Click;
			// 
			// panel27
			// 
			panel27.BackColor = System.Drawing.Color.Gray;
			panel27.Dock = System.Windows.Forms.DockStyle.Top;
			panel27.Location = new System.Drawing.Point(0, 0);
			panel27.Name = "panel27";
			panel27.Size = new System.Drawing.Size(1090, 3);
			panel27.TabIndex = 228;
			// 
			// panel4
			// 
			panel4.BackColor = System.Drawing.Color.Silver;
			panel4.Controls.Add(panel17);
			panel4.Controls.Add(panel12);
			panel4.Controls.Add(m_btParameters);
			panel4.Controls.Add(panel32);
			panel4.Controls.Add(panel30);
			panel4.Controls.Add(panel29);
			panel4.Controls.Add(panel5);
			panel4.Controls.Add(panel3);
			panel4.Controls.Add(panel7);
			panel4.Controls.Add(panel6);
			panel4.Controls.Add(panel9);
			panel4.Controls.Add(panel8);
			panel4.Controls.Add(panel11);
			panel4.Controls.Add(panel10);
			panel4.Controls.Add(panel37);
			panel4.Controls.Add(VarButtonLampTest);
			panel4.Controls.Add(panel36);
			panel4.Controls.Add(m_vbEocMode);
			panel4.Controls.Add(panel35);
			panel4.Controls.Add(m_vbHwZoneAutoRelease);
			panel4.Controls.Add(panel24);
			panel4.Controls.Add(panel16);
			panel4.Controls.Add(panel1);
			panel4.Dock = System.Windows.Forms.DockStyle.Top;
			panel4.Location = new System.Drawing.Point(0, 0);
			panel4.Name = "panel4";
			panel4.Padding = new System.Windows.Forms.Padding(6);
			panel4.Size = new System.Drawing.Size(1410, 57);
			panel4.TabIndex = 229;
			// 
			// panel17
			// 
			panel17.Controls.Add(m_lblSafetyFunctionMode);
			panel17.Controls.Add(m_vsSafetyFunction);
			panel17.Dock = System.Windows.Forms.DockStyle.Left;
			panel17.Location = new System.Drawing.Point(342, 6);
			panel17.Name = "panel17";
			panel17.Size = new System.Drawing.Size(90, 45);
			panel17.TabIndex = 488;
			// 
			// m_lblSafetyFunctionMode
			// 
			m_lblSafetyFunctionMode.Dock = System.Windows.Forms.DockStyle.Fill;
			m_lblSafetyFunctionMode.Font = new System.Drawing.Font("Segoe UI", 6.75F);
			m_lblSafetyFunctionMode.Location = new System.Drawing.Point(0, 0);
			m_lblSafetyFunctionMode.Name = "m_lblSafetyFunctionMode";
			m_lblSafetyFunctionMode.Size = new System.Drawing.Size(90, 10);
			m_lblSafetyFunctionMode.TabIndex = 454;
			m_lblSafetyFunctionMode.Text = "Safety Function \r\nmode";
			m_lblSafetyFunctionMode.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			m_lblSafetyFunctionMode.Visible = false;
			// 
			// m_vsSafetyFunction
			// 
			m_vsSafetyFunction.BorderControl = 3F;
			m_vsSafetyFunction.BorderWidth = 2F;
			m_vsSafetyFunction.Dock = System.Windows.Forms.DockStyle.Bottom;
			m_vsSafetyFunction.Inverting = false;
			m_vsSafetyFunction.Location = new System.Drawing.Point(0, 10);
			m_vsSafetyFunction.Name = "m_vsSafetyFunction";
			m_vsSafetyFunction.OffColor = System.Drawing.Color.LightSlateGray;
			m_vsSafetyFunction.Size = new System.Drawing.Size(90, 35);
			m_vsSafetyFunction.TabIndex = 468;
			m_vsSafetyFunction.Value = "";
			m_vsSafetyFunction.Variable = null;
			m_vsSafetyFunction.VariableDisable = null;
			m_vsSafetyFunction.VariableStatus = null;
			m_vsSafetyFunction.Visible = false;
			// 
			// panel12
			// 
			panel12.Dock = System.Windows.Forms.DockStyle.Left;
			panel12.Location = new System.Drawing.Point(336, 6);
			panel12.Name = "panel12";
			panel12.Size = new System.Drawing.Size(6, 45);
			panel12.TabIndex = 500;
			// 
			// m_btParameters
			// 
			m_btParameters.Dock = System.Windows.Forms.DockStyle.Left;
			m_btParameters.Image = Properties.Resources.bridelor_parameters_30;
			m_btParameters.Location = new System.Drawing.Point(291, 6);
			m_btParameters.Name = "m_btParameters";
			m_btParameters.Size = new System.Drawing.Size(45, 45);
			m_btParameters.TabIndex = 501;
			m_btParameters.UseVisualStyleBackColor = true;
			m_btParameters.Click += m_btParameters_Click;
			// 
			// panel32
			// 
			panel32.Controls.Add(m_lblAnySeqReadyToStart);
			panel32.Controls.Add(m_vpAnySeqReadyToStart);
			panel32.Dock = System.Windows.Forms.DockStyle.Right;
			panel32.Location = new System.Drawing.Point(1194, 6);
			panel32.Name = "panel32";
			panel32.Size = new System.Drawing.Size(30, 45);
			panel32.TabIndex = 499;
			// 
			// m_lblAnySeqReadyToStart
			// 
			m_lblAnySeqReadyToStart.Dock = System.Windows.Forms.DockStyle.Fill;
			m_lblAnySeqReadyToStart.Font = new System.Drawing.Font("Segoe UI", 6.75F);
			m_lblAnySeqReadyToStart.Location = new System.Drawing.Point(0, 0);
			m_lblAnySeqReadyToStart.Name = "m_lblAnySeqReadyToStart";
			m_lblAnySeqReadyToStart.Size = new System.Drawing.Size(30, 15);
			m_lblAnySeqReadyToStart.TabIndex = 459;
			m_lblAnySeqReadyToStart.Text = "ANY";
			m_lblAnySeqReadyToStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_vpAnySeqReadyToStart
			// 
			m_vpAnySeqReadyToStart.Dock = System.Windows.Forms.DockStyle.Bottom;
			m_vpAnySeqReadyToStart.ImageOff = Properties.Resources.circle_gray;
			m_vpAnySeqReadyToStart.ImageOn = Properties.Resources.circle_green;
			m_vpAnySeqReadyToStart.Location = new System.Drawing.Point(0, 15);
			m_vpAnySeqReadyToStart.Name = "m_vpAnySeqReadyToStart";
			m_vpAnySeqReadyToStart.Size = new System.Drawing.Size(30, 30);
			m_vpAnySeqReadyToStart.TabIndex = 458;
			m_vpAnySeqReadyToStart.TabStop = false;
			m_vpAnySeqReadyToStart.Variable = null;
			// 
			// panel30
			// 
			panel30.Dock = System.Windows.Forms.DockStyle.Right;
			panel30.Location = new System.Drawing.Point(1224, 6);
			panel30.Name = "panel30";
			panel30.Size = new System.Drawing.Size(6, 45);
			panel30.TabIndex = 498;
			// 
			// panel29
			// 
			panel29.Controls.Add(m_lblAllSeqReadyToStart);
			panel29.Controls.Add(m_vpAllSeqReadyToStart);
			panel29.Dock = System.Windows.Forms.DockStyle.Right;
			panel29.Location = new System.Drawing.Point(1230, 6);
			panel29.Name = "panel29";
			panel29.Size = new System.Drawing.Size(30, 45);
			panel29.TabIndex = 497;
			// 
			// m_lblAllSeqReadyToStart
			// 
			m_lblAllSeqReadyToStart.Dock = System.Windows.Forms.DockStyle.Fill;
			m_lblAllSeqReadyToStart.Font = new System.Drawing.Font("Segoe UI", 6.75F);
			m_lblAllSeqReadyToStart.Location = new System.Drawing.Point(0, 0);
			m_lblAllSeqReadyToStart.Name = "m_lblAllSeqReadyToStart";
			m_lblAllSeqReadyToStart.Size = new System.Drawing.Size(30, 15);
			m_lblAllSeqReadyToStart.TabIndex = 459;
			m_lblAllSeqReadyToStart.Text = "ALL";
			m_lblAllSeqReadyToStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_vpAllSeqReadyToStart
			// 
			m_vpAllSeqReadyToStart.Dock = System.Windows.Forms.DockStyle.Bottom;
			m_vpAllSeqReadyToStart.ImageOff = Properties.Resources.circle_gray;
			m_vpAllSeqReadyToStart.ImageOn = Properties.Resources.circle_green;
			m_vpAllSeqReadyToStart.Location = new System.Drawing.Point(0, 15);
			m_vpAllSeqReadyToStart.Name = "m_vpAllSeqReadyToStart";
			m_vpAllSeqReadyToStart.Size = new System.Drawing.Size(30, 30);
			m_vpAllSeqReadyToStart.TabIndex = 458;
			m_vpAllSeqReadyToStart.TabStop = false;
			m_vpAllSeqReadyToStart.Variable = null;
			// 
			// panel5
			// 
			panel5.Dock = System.Windows.Forms.DockStyle.Right;
			panel5.Location = new System.Drawing.Point(1260, 6);
			panel5.Name = "panel5";
			panel5.Size = new System.Drawing.Size(6, 45);
			panel5.TabIndex = 496;
			// 
			// panel3
			// 
			panel3.Controls.Add(m_lblAutomaticLamp);
			panel3.Controls.Add(m_vpAutoLamp);
			panel3.Dock = System.Windows.Forms.DockStyle.Right;
			panel3.Location = new System.Drawing.Point(1266, 6);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(30, 45);
			panel3.TabIndex = 495;
			// 
			// m_lblAutomaticLamp
			// 
			m_lblAutomaticLamp.Dock = System.Windows.Forms.DockStyle.Fill;
			m_lblAutomaticLamp.Font = new System.Drawing.Font("Segoe UI", 6.75F);
			m_lblAutomaticLamp.Location = new System.Drawing.Point(0, 0);
			m_lblAutomaticLamp.Name = "m_lblAutomaticLamp";
			m_lblAutomaticLamp.Size = new System.Drawing.Size(30, 15);
			m_lblAutomaticLamp.TabIndex = 459;
			m_lblAutomaticLamp.Text = "AUTO";
			m_lblAutomaticLamp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_vpAutoLamp
			// 
			m_vpAutoLamp.Dock = System.Windows.Forms.DockStyle.Bottom;
			m_vpAutoLamp.ImageOff = Properties.Resources.circle_gray;
			m_vpAutoLamp.ImageOn = Properties.Resources.circle_green;
			m_vpAutoLamp.Location = new System.Drawing.Point(0, 15);
			m_vpAutoLamp.Name = "m_vpAutoLamp";
			m_vpAutoLamp.Size = new System.Drawing.Size(30, 30);
			m_vpAutoLamp.TabIndex = 458;
			m_vpAutoLamp.TabStop = false;
			m_vpAutoLamp.Variable = null;
			// 
			// panel7
			// 
			panel7.Dock = System.Windows.Forms.DockStyle.Right;
			panel7.Location = new System.Drawing.Point(1296, 6);
			panel7.Name = "panel7";
			panel7.Size = new System.Drawing.Size(6, 45);
			panel7.TabIndex = 494;
			// 
			// panel6
			// 
			panel6.Controls.Add(m_lblSafetyGateLamp);
			panel6.Controls.Add(m_vpSafetyGateLamp);
			panel6.Dock = System.Windows.Forms.DockStyle.Right;
			panel6.Location = new System.Drawing.Point(1302, 6);
			panel6.Name = "panel6";
			panel6.Size = new System.Drawing.Size(30, 45);
			panel6.TabIndex = 493;
			// 
			// m_lblSafetyGateLamp
			// 
			m_lblSafetyGateLamp.Dock = System.Windows.Forms.DockStyle.Fill;
			m_lblSafetyGateLamp.Font = new System.Drawing.Font("Segoe UI", 6.75F);
			m_lblSafetyGateLamp.Location = new System.Drawing.Point(0, 0);
			m_lblSafetyGateLamp.Name = "m_lblSafetyGateLamp";
			m_lblSafetyGateLamp.Size = new System.Drawing.Size(30, 15);
			m_lblSafetyGateLamp.TabIndex = 459;
			m_lblSafetyGateLamp.Text = "SG";
			m_lblSafetyGateLamp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_vpSafetyGateLamp
			// 
			m_vpSafetyGateLamp.Dock = System.Windows.Forms.DockStyle.Bottom;
			m_vpSafetyGateLamp.ImageOff = Properties.Resources.circle_gray;
			m_vpSafetyGateLamp.ImageOn = Properties.Resources.circle_green;
			m_vpSafetyGateLamp.Location = new System.Drawing.Point(0, 15);
			m_vpSafetyGateLamp.Name = "m_vpSafetyGateLamp";
			m_vpSafetyGateLamp.Size = new System.Drawing.Size(30, 30);
			m_vpSafetyGateLamp.TabIndex = 458;
			m_vpSafetyGateLamp.TabStop = false;
			m_vpSafetyGateLamp.Variable = null;
			// 
			// panel9
			// 
			panel9.Dock = System.Windows.Forms.DockStyle.Right;
			panel9.Location = new System.Drawing.Point(1332, 6);
			panel9.Name = "panel9";
			panel9.Size = new System.Drawing.Size(6, 45);
			panel9.TabIndex = 492;
			// 
			// panel8
			// 
			panel8.Controls.Add(m_lblEmergencyStopLamp);
			panel8.Controls.Add(m_vpEmergencyLamp);
			panel8.Dock = System.Windows.Forms.DockStyle.Right;
			panel8.Location = new System.Drawing.Point(1338, 6);
			panel8.Name = "panel8";
			panel8.Size = new System.Drawing.Size(30, 45);
			panel8.TabIndex = 490;
			// 
			// m_lblEmergencyStopLamp
			// 
			m_lblEmergencyStopLamp.Dock = System.Windows.Forms.DockStyle.Fill;
			m_lblEmergencyStopLamp.Font = new System.Drawing.Font("Segoe UI", 6.75F);
			m_lblEmergencyStopLamp.Location = new System.Drawing.Point(0, 0);
			m_lblEmergencyStopLamp.Name = "m_lblEmergencyStopLamp";
			m_lblEmergencyStopLamp.Size = new System.Drawing.Size(30, 15);
			m_lblEmergencyStopLamp.TabIndex = 459;
			m_lblEmergencyStopLamp.Text = "ES";
			m_lblEmergencyStopLamp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_vpEmergencyLamp
			// 
			m_vpEmergencyLamp.Dock = System.Windows.Forms.DockStyle.Bottom;
			m_vpEmergencyLamp.ImageOff = Properties.Resources.circle_gray;
			m_vpEmergencyLamp.ImageOn = Properties.Resources.circle_red;
			m_vpEmergencyLamp.Location = new System.Drawing.Point(0, 15);
			m_vpEmergencyLamp.Name = "m_vpEmergencyLamp";
			m_vpEmergencyLamp.Size = new System.Drawing.Size(30, 30);
			m_vpEmergencyLamp.TabIndex = 458;
			m_vpEmergencyLamp.TabStop = false;
			m_vpEmergencyLamp.Variable = null;
			// 
			// panel11
			// 
			panel11.Dock = System.Windows.Forms.DockStyle.Right;
			panel11.Location = new System.Drawing.Point(1368, 6);
			panel11.Name = "panel11";
			panel11.Size = new System.Drawing.Size(6, 45);
			panel11.TabIndex = 491;
			// 
			// panel10
			// 
			panel10.Controls.Add(m_lblEOCReachedLamp);
			panel10.Controls.Add(m_vpEocLamp);
			panel10.Dock = System.Windows.Forms.DockStyle.Right;
			panel10.Location = new System.Drawing.Point(1374, 6);
			panel10.Name = "panel10";
			panel10.Size = new System.Drawing.Size(30, 45);
			panel10.TabIndex = 489;
			// 
			// m_lblEOCReachedLamp
			// 
			m_lblEOCReachedLamp.Dock = System.Windows.Forms.DockStyle.Fill;
			m_lblEOCReachedLamp.Font = new System.Drawing.Font("Segoe UI", 6.75F);
			m_lblEOCReachedLamp.Location = new System.Drawing.Point(0, 0);
			m_lblEOCReachedLamp.Name = "m_lblEOCReachedLamp";
			m_lblEOCReachedLamp.Size = new System.Drawing.Size(30, 15);
			m_lblEOCReachedLamp.TabIndex = 459;
			m_lblEOCReachedLamp.Text = "EOC";
			m_lblEOCReachedLamp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_vpEocLamp
			// 
			m_vpEocLamp.Dock = System.Windows.Forms.DockStyle.Bottom;
			m_vpEocLamp.ImageOff = Properties.Resources.circle_gray;
			m_vpEocLamp.ImageOn = Properties.Resources.circle_blue;
			m_vpEocLamp.Location = new System.Drawing.Point(0, 15);
			m_vpEocLamp.Name = "m_vpEocLamp";
			m_vpEocLamp.Size = new System.Drawing.Size(30, 30);
			m_vpEocLamp.TabIndex = 458;
			m_vpEocLamp.TabStop = false;
			m_vpEocLamp.Variable = null;
			// 
			// panel37
			// 
			panel37.Dock = System.Windows.Forms.DockStyle.Left;
			panel37.Location = new System.Drawing.Point(285, 6);
			panel37.Name = "panel37";
			panel37.Size = new System.Drawing.Size(6, 45);
			panel37.TabIndex = 487;
			// 
			// VarButtonLampTest
			// 
			VarButtonLampTest.BackColor = System.Drawing.Color.Transparent;
			VarButtonLampTest.BackColorOff = System.Drawing.Color.Transparent;
			VarButtonLampTest.BackColorOn = System.Drawing.Color.FromArgb(131, 187, 38);
			VarButtonLampTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			VarButtonLampTest.DisableInverted = false;
			VarButtonLampTest.Dock = System.Windows.Forms.DockStyle.Left;
			VarButtonLampTest.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			VarButtonLampTest.Image = Properties.Resources.bulb_30;
			VarButtonLampTest.ImageOff = null;
			VarButtonLampTest.ImageOn = null;
			VarButtonLampTest.Location = new System.Drawing.Point(240, 6);
			VarButtonLampTest.Mode = Bridelor.Core.VarButtonMode.Switch;
			VarButtonLampTest.Name = "VarButtonLampTest";
			VarButtonLampTest.Padding = new System.Windows.Forms.Padding(6, 0, 3, 0);
			VarButtonLampTest.Size = new System.Drawing.Size(45, 45);
			VarButtonLampTest.TabIndex = 485;
			VarButtonLampTest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			VarButtonLampTest.UseVisualStyleBackColor = false;
			VarButtonLampTest.Variable = null;
			VarButtonLampTest.Variable2 = null;
			VarButtonLampTest.VariableDisable = null;
			VarButtonLampTest.VariableWatch = null;
			VarButtonLampTest.VariableWatchInverted = false;
			// 
			// panel36
			// 
			panel36.Dock = System.Windows.Forms.DockStyle.Left;
			panel36.Location = new System.Drawing.Point(234, 6);
			panel36.Name = "panel36";
			panel36.Size = new System.Drawing.Size(6, 45);
			panel36.TabIndex = 481;
			// 
			// m_vbEocMode
			// 
			m_vbEocMode.BackColor = System.Drawing.Color.Transparent;
			m_vbEocMode.BackColorOff = System.Drawing.Color.Transparent;
			m_vbEocMode.BackColorOn = System.Drawing.Color.FromArgb(131, 187, 38);
			m_vbEocMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			m_vbEocMode.DisableInverted = false;
			m_vbEocMode.Dock = System.Windows.Forms.DockStyle.Left;
			m_vbEocMode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			m_vbEocMode.Image = Properties.Resources.end_24;
			m_vbEocMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			m_vbEocMode.ImageOff = null;
			m_vbEocMode.ImageOn = null;
			m_vbEocMode.Location = new System.Drawing.Point(189, 6);
			m_vbEocMode.Mode = Bridelor.Core.VarButtonMode.Switch;
			m_vbEocMode.Name = "m_vbEocMode";
			m_vbEocMode.Padding = new System.Windows.Forms.Padding(6, 0, 3, 0);
			m_vbEocMode.Size = new System.Drawing.Size(45, 45);
			m_vbEocMode.TabIndex = 480;
			m_vbEocMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			m_vbEocMode.UseVisualStyleBackColor = false;
			m_vbEocMode.Variable = null;
			m_vbEocMode.Variable2 = null;
			m_vbEocMode.VariableDisable = null;
			m_vbEocMode.VariableWatch = null;
			m_vbEocMode.VariableWatchInverted = false;
			// 
			// panel35
			// 
			panel35.Dock = System.Windows.Forms.DockStyle.Left;
			panel35.Location = new System.Drawing.Point(183, 6);
			panel35.Name = "panel35";
			panel35.Size = new System.Drawing.Size(6, 45);
			panel35.TabIndex = 479;
			// 
			// m_vbHwZoneAutoRelease
			// 
			m_vbHwZoneAutoRelease.BackColor = System.Drawing.Color.Transparent;
			m_vbHwZoneAutoRelease.BackColorOff = System.Drawing.Color.Transparent;
			m_vbHwZoneAutoRelease.BackColorOn = System.Drawing.Color.FromArgb(131, 187, 38);
			m_vbHwZoneAutoRelease.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			m_vbHwZoneAutoRelease.DisableInverted = false;
			m_vbHwZoneAutoRelease.Dock = System.Windows.Forms.DockStyle.Left;
			m_vbHwZoneAutoRelease.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			m_vbHwZoneAutoRelease.Image = Properties.Resources.Single;
			m_vbHwZoneAutoRelease.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			m_vbHwZoneAutoRelease.ImageOff = null;
			m_vbHwZoneAutoRelease.ImageOn = null;
			m_vbHwZoneAutoRelease.Location = new System.Drawing.Point(138, 6);
			m_vbHwZoneAutoRelease.Mode = Bridelor.Core.VarButtonMode.Switch;
			m_vbHwZoneAutoRelease.Name = "m_vbHwZoneAutoRelease";
			m_vbHwZoneAutoRelease.Padding = new System.Windows.Forms.Padding(6, 0, 3, 0);
			m_vbHwZoneAutoRelease.Size = new System.Drawing.Size(45, 45);
			m_vbHwZoneAutoRelease.TabIndex = 478;
			m_vbHwZoneAutoRelease.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			m_vbHwZoneAutoRelease.UseVisualStyleBackColor = false;
			m_vbHwZoneAutoRelease.Variable = null;
			m_vbHwZoneAutoRelease.Variable2 = null;
			m_vbHwZoneAutoRelease.VariableDisable = null;
			m_vbHwZoneAutoRelease.VariableWatch = null;
			m_vbHwZoneAutoRelease.VariableWatchInverted = false;
			// 
			// panel24
			// 
			panel24.Dock = System.Windows.Forms.DockStyle.Left;
			panel24.Location = new System.Drawing.Point(111, 6);
			panel24.Name = "panel24";
			panel24.Size = new System.Drawing.Size(27, 45);
			panel24.TabIndex = 476;
			// 
			// panel16
			// 
			panel16.Controls.Add(m_lblManualAutoMode);
			panel16.Controls.Add(m_vsAutomatic);
			panel16.Dock = System.Windows.Forms.DockStyle.Left;
			panel16.Location = new System.Drawing.Point(21, 6);
			panel16.Name = "panel16";
			panel16.Size = new System.Drawing.Size(90, 45);
			panel16.TabIndex = 470;
			// 
			// m_lblManualAutoMode
			// 
			m_lblManualAutoMode.Dock = System.Windows.Forms.DockStyle.Fill;
			m_lblManualAutoMode.Font = new System.Drawing.Font("Segoe UI", 6.75F);
			m_lblManualAutoMode.Location = new System.Drawing.Point(0, 0);
			m_lblManualAutoMode.Name = "m_lblManualAutoMode";
			m_lblManualAutoMode.Size = new System.Drawing.Size(90, 10);
			m_lblManualAutoMode.TabIndex = 469;
			m_lblManualAutoMode.Text = "Automatic Mode";
			m_lblManualAutoMode.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_vsAutomatic
			// 
			m_vsAutomatic.BorderControl = 3F;
			m_vsAutomatic.BorderWidth = 2F;
			m_vsAutomatic.Dock = System.Windows.Forms.DockStyle.Bottom;
			m_vsAutomatic.Inverting = false;
			m_vsAutomatic.Location = new System.Drawing.Point(0, 10);
			m_vsAutomatic.Name = "m_vsAutomatic";
			m_vsAutomatic.OffColor = System.Drawing.Color.LightSlateGray;
			m_vsAutomatic.Size = new System.Drawing.Size(90, 35);
			m_vsAutomatic.TabIndex = 470;
			m_vsAutomatic.Value = "";
			m_vsAutomatic.Variable = null;
			m_vsAutomatic.VariableDisable = null;
			m_vsAutomatic.VariableStatus = null;
			// 
			// panel1
			// 
			panel1.Dock = System.Windows.Forms.DockStyle.Left;
			panel1.Location = new System.Drawing.Point(6, 6);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(15, 45);
			panel1.TabIndex = 502;
			// 
			// BridelorHwZoneBaseControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			Controls.Add(m_pMain);
			Controls.Add(m_pParameters);
			Controls.Add(panel4);
			DoubleBuffered = true;
			Font = new System.Drawing.Font("Segoe UI", 8.25F);
			Name = "BridelorHwZoneBaseControl";
			Size = new System.Drawing.Size(1410, 670);
			((System.ComponentModel.ISupportInitialize)m_pParameters).EndInit();
			m_pParameters.ResumeLayout(false);
			m_pMain.ResumeLayout(false);
			m_pMain.PerformLayout();
			m_flpSeqButtons.ResumeLayout(false);
			m_flpSeqButtons.PerformLayout();
			panel4.ResumeLayout(false);
			panel17.ResumeLayout(false);
			panel32.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)m_vpAnySeqReadyToStart).EndInit();
			panel29.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)m_vpAllSeqReadyToStart).EndInit();
			panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)m_vpAutoLamp).EndInit();
			panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)m_vpSafetyGateLamp).EndInit();
			panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)m_vpEmergencyLamp).EndInit();
			panel10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)m_vpEocLamp).EndInit();
			panel16.ResumeLayout(false);
			ResumeLayout(false);
		}

		private Telerik.WinControls.UI.RadPanel m_pParameters;
		private System.Windows.Forms.FlowLayoutPanel m_pParametersMain;
		private System.Windows.Forms.Panel m_pMain;
		private System.Windows.Forms.FlowLayoutPanel m_flpMain;
		private System.Windows.Forms.Panel panel27;
		private System.Windows.Forms.FlowLayoutPanel m_flpSeqButtons;
		private System.Windows.Forms.Button m_btOverview;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Label m_lblManualAutoMode;
		private Bridelor.Core.Controls.VarSwitchModern m_vsAutomatic;
		private Bridelor.Core.Controls.VarButton VarButtonLampTest;
		private System.Windows.Forms.Panel panel36;
		private Bridelor.Core.Controls.VarButton m_vbEocMode;
		private System.Windows.Forms.Panel panel35;
		private Bridelor.Core.Controls.VarButton m_vbHwZoneAutoRelease;
		private System.Windows.Forms.Panel panel24;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Label m_lblSafetyFunctionMode;
		private Bridelor.Core.Controls.VarSwitchModern m_vsSafetyFunction;
		private System.Windows.Forms.Panel panel37;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label m_lblEOCReachedLamp;
		private Bridelor.Core.Controls.VarPicture m_vpEocLamp;
		private System.Windows.Forms.Panel panel32;
		private System.Windows.Forms.Label m_lblAnySeqReadyToStart;
		private Bridelor.Core.Controls.VarPicture m_vpAnySeqReadyToStart;
		private System.Windows.Forms.Panel panel30;
		private System.Windows.Forms.Panel panel29;
		private System.Windows.Forms.Label m_lblAllSeqReadyToStart;
		private Bridelor.Core.Controls.VarPicture m_vpAllSeqReadyToStart;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label m_lblAutomaticLamp;
		private Bridelor.Core.Controls.VarPicture m_vpAutoLamp;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label m_lblSafetyGateLamp;
		private Bridelor.Core.Controls.VarPicture m_vpSafetyGateLamp;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label m_lblEmergencyStopLamp;
		private Bridelor.Core.Controls.VarPicture m_vpEmergencyLamp;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Button m_btParameters;
		private System.Windows.Forms.Panel panel1;
	}
}
