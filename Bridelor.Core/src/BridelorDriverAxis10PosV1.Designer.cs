namespace Bridelor.Core
{
    partial class BridelorDriverAxis10PosV1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && adsControllerDriver != null)
            {
                adsControllerDriver.Disconnect();
                adsControllerDriver = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_vbPos01 = new Bridelor.Core.Controls.VarButtonTouch();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_votPos10 = new Bridelor.Core.Controls.VarOutText();
            this.m_votPos09 = new Bridelor.Core.Controls.VarOutText();
            this.m_votPos08 = new Bridelor.Core.Controls.VarOutText();
            this.m_votPos07 = new Bridelor.Core.Controls.VarOutText();
            this.m_votPos06 = new Bridelor.Core.Controls.VarOutText();
            this.m_votPos05 = new Bridelor.Core.Controls.VarOutText();
            this.m_votPos04 = new Bridelor.Core.Controls.VarOutText();
            this.m_votPos03 = new Bridelor.Core.Controls.VarOutText();
            this.m_votPos02 = new Bridelor.Core.Controls.VarOutText();
            this.m_votPos01 = new Bridelor.Core.Controls.VarOutText();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.m_viCam10 = new Bridelor.Core.Controls.VarIn();
            this.m_viCam09 = new Bridelor.Core.Controls.VarIn();
            this.m_viCam08 = new Bridelor.Core.Controls.VarIn();
            this.m_viCam07 = new Bridelor.Core.Controls.VarIn();
            this.m_viCam06 = new Bridelor.Core.Controls.VarIn();
            this.m_viCam05 = new Bridelor.Core.Controls.VarIn();
            this.m_viCam04 = new Bridelor.Core.Controls.VarIn();
            this.m_viCam03 = new Bridelor.Core.Controls.VarIn();
            this.m_viCam02 = new Bridelor.Core.Controls.VarIn();
            this.m_viCam01 = new Bridelor.Core.Controls.VarIn();
            this.m_vpPos10 = new Bridelor.Core.Controls.VarPicture();
            this.m_viPos10 = new Bridelor.Core.Controls.VarIn();
            this.m_vbPos10 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpPos09 = new Bridelor.Core.Controls.VarPicture();
            this.m_viPos09 = new Bridelor.Core.Controls.VarIn();
            this.m_vbPos09 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpPos08 = new Bridelor.Core.Controls.VarPicture();
            this.m_viPos08 = new Bridelor.Core.Controls.VarIn();
            this.m_vbPos08 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpPos07 = new Bridelor.Core.Controls.VarPicture();
            this.m_viPos07 = new Bridelor.Core.Controls.VarIn();
            this.m_vbPos07 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpPos06 = new Bridelor.Core.Controls.VarPicture();
            this.m_viPos06 = new Bridelor.Core.Controls.VarIn();
            this.m_vbPos06 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpPos05 = new Bridelor.Core.Controls.VarPicture();
            this.m_viPos05 = new Bridelor.Core.Controls.VarIn();
            this.m_vbPos05 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpPos04 = new Bridelor.Core.Controls.VarPicture();
            this.m_viPos04 = new Bridelor.Core.Controls.VarIn();
            this.m_vbPos04 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpPos03 = new Bridelor.Core.Controls.VarPicture();
            this.m_viPos03 = new Bridelor.Core.Controls.VarIn();
            this.m_vbPos03 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpPos02 = new Bridelor.Core.Controls.VarPicture();
            this.m_viPos02 = new Bridelor.Core.Controls.VarIn();
            this.m_vbPos02 = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vpPos01 = new Bridelor.Core.Controls.VarPicture();
            this.m_viPos01 = new Bridelor.Core.Controls.VarIn();
            this.m_vbHomePos = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbRelPos = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbJogPlus = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbJogMinus = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_vbSetPos = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_viSetPos = new Bridelor.Core.Controls.VarIn();
            this.label11 = new System.Windows.Forms.Label();
            this.m_viAutoDec = new Bridelor.Core.Controls.VarIn();
            this.label12 = new System.Windows.Forms.Label();
            this.m_viStopDec = new Bridelor.Core.Controls.VarIn();
            this.label13 = new System.Windows.Forms.Label();
            this.m_viESTopDec = new Bridelor.Core.Controls.VarIn();
            this.label14 = new System.Windows.Forms.Label();
            this.m_viAutoAcc = new Bridelor.Core.Controls.VarIn();
            this.label15 = new System.Windows.Forms.Label();
            this.m_viAutoVel = new Bridelor.Core.Controls.VarIn();
            this.label16 = new System.Windows.Forms.Label();
            this.m_viHomePos = new Bridelor.Core.Controls.VarIn();
            this.label17 = new System.Windows.Forms.Label();
            this.m_viEStopJerk = new Bridelor.Core.Controls.VarIn();
            this.label18 = new System.Windows.Forms.Label();
            this.m_viStopJerk = new Bridelor.Core.Controls.VarIn();
            this.label19 = new System.Windows.Forms.Label();
            this.m_viRelPos = new Bridelor.Core.Controls.VarIn();
            this.label20 = new System.Windows.Forms.Label();
            this.m_viJogAcc = new Bridelor.Core.Controls.VarIn();
            this.label21 = new System.Windows.Forms.Label();
            this.m_viJogDec = new Bridelor.Core.Controls.VarIn();
            this.label22 = new System.Windows.Forms.Label();
            this.m_viJogVel = new Bridelor.Core.Controls.VarIn();
            this.label23 = new System.Windows.Forms.Label();
            this.m_viAutoJerk = new Bridelor.Core.Controls.VarIn();
            this.label24 = new System.Windows.Forms.Label();
            this.m_viJogJerk = new Bridelor.Core.Controls.VarIn();
            this.label25 = new System.Windows.Forms.Label();
            this.m_voActPos = new Bridelor.Core.Controls.VarOut();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.m_voActVel = new Bridelor.Core.Controls.VarOut();
            this.label30 = new System.Windows.Forms.Label();
            this.m_voActPosNumber = new Bridelor.Core.Controls.VarOut();
            this.m_vpMoving = new Bridelor.Core.Controls.VarPicture();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.m_vpStandstill = new Bridelor.Core.Controls.VarPicture();
            this.label33 = new System.Windows.Forms.Label();
            this.m_vpHomePos = new Bridelor.Core.Controls.VarPicture();
            this.label34 = new System.Windows.Forms.Label();
            this.m_vpRelPos = new Bridelor.Core.Controls.VarPicture();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.m_vpFaultAxis = new Bridelor.Core.Controls.VarPicture();
            this.label38 = new System.Windows.Forms.Label();
            this.m_vpFault = new Bridelor.Core.Controls.VarPicture();
            this.label36 = new System.Windows.Forms.Label();
            this.m_vpFaultModeSel = new Bridelor.Core.Controls.VarPicture();
            this.label320985 = new System.Windows.Forms.Label();
            this.m_vpFaultMcFb = new Bridelor.Core.Controls.VarPicture();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_lblText = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_vbGlobalReset = new Bridelor.Core.Controls.VarButtonTouch();
            this.m_btClose = new System.Windows.Forms.Button();
            this.m_vbDisableAxis = new Bridelor.Core.Controls.VarButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMoving)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStandstill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpHomePos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpRelPos)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultModeSel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultMcFb)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_vbPos01
            // 
            this.m_vbPos01.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbPos01.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbPos01.DisableInverted = false;
            this.m_vbPos01.ImageOff = null;
            this.m_vbPos01.ImageOn = null;
            this.m_vbPos01.Location = new System.Drawing.Point(339, 43);
            this.m_vbPos01.Mode = VarButtonMode.Switch;
            this.m_vbPos01.Name = "m_vbPos01";
            this.m_vbPos01.Size = new System.Drawing.Size(142, 40);
            this.m_vbPos01.TabIndex = 0;
            this.m_vbPos01.Text = "Move to position 01";
            this.m_vbPos01.UseVisualStyleBackColor = true;
            this.m_vbPos01.Variable = null;
            this.m_vbPos01.VariableDisable = null;
            this.m_vbPos01.VariableWatch = null;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_votPos10);
            this.groupBox1.Controls.Add(this.m_votPos09);
            this.groupBox1.Controls.Add(this.m_votPos08);
            this.groupBox1.Controls.Add(this.m_votPos07);
            this.groupBox1.Controls.Add(this.m_votPos06);
            this.groupBox1.Controls.Add(this.m_votPos05);
            this.groupBox1.Controls.Add(this.m_votPos04);
            this.groupBox1.Controls.Add(this.m_votPos03);
            this.groupBox1.Controls.Add(this.m_votPos02);
            this.groupBox1.Controls.Add(this.m_votPos01);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.m_viCam10);
            this.groupBox1.Controls.Add(this.m_viCam09);
            this.groupBox1.Controls.Add(this.m_viCam08);
            this.groupBox1.Controls.Add(this.m_viCam07);
            this.groupBox1.Controls.Add(this.m_viCam06);
            this.groupBox1.Controls.Add(this.m_viCam05);
            this.groupBox1.Controls.Add(this.m_viCam04);
            this.groupBox1.Controls.Add(this.m_viCam03);
            this.groupBox1.Controls.Add(this.m_viCam02);
            this.groupBox1.Controls.Add(this.m_viCam01);
            this.groupBox1.Controls.Add(this.m_vpPos10);
            this.groupBox1.Controls.Add(this.m_viPos10);
            this.groupBox1.Controls.Add(this.m_vbPos10);
            this.groupBox1.Controls.Add(this.m_vpPos09);
            this.groupBox1.Controls.Add(this.m_viPos09);
            this.groupBox1.Controls.Add(this.m_vbPos09);
            this.groupBox1.Controls.Add(this.m_vpPos08);
            this.groupBox1.Controls.Add(this.m_viPos08);
            this.groupBox1.Controls.Add(this.m_vbPos08);
            this.groupBox1.Controls.Add(this.m_vpPos07);
            this.groupBox1.Controls.Add(this.m_viPos07);
            this.groupBox1.Controls.Add(this.m_vbPos07);
            this.groupBox1.Controls.Add(this.m_vpPos06);
            this.groupBox1.Controls.Add(this.m_viPos06);
            this.groupBox1.Controls.Add(this.m_vbPos06);
            this.groupBox1.Controls.Add(this.m_vpPos05);
            this.groupBox1.Controls.Add(this.m_viPos05);
            this.groupBox1.Controls.Add(this.m_vbPos05);
            this.groupBox1.Controls.Add(this.m_vpPos04);
            this.groupBox1.Controls.Add(this.m_viPos04);
            this.groupBox1.Controls.Add(this.m_vbPos04);
            this.groupBox1.Controls.Add(this.m_vpPos03);
            this.groupBox1.Controls.Add(this.m_viPos03);
            this.groupBox1.Controls.Add(this.m_vbPos03);
            this.groupBox1.Controls.Add(this.m_vpPos02);
            this.groupBox1.Controls.Add(this.m_viPos02);
            this.groupBox1.Controls.Add(this.m_vbPos02);
            this.groupBox1.Controls.Add(this.m_vpPos01);
            this.groupBox1.Controls.Add(this.m_viPos01);
            this.groupBox1.Controls.Add(this.m_vbPos01);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(9, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(541, 551);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Positions";
            // 
            // m_votPos10
            // 
            this.m_votPos10.AutoSize = false;
            this.m_votPos10.BackColor = System.Drawing.Color.Transparent;
            this.m_votPos10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_votPos10.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_votPos10.Location = new System.Drawing.Point(6, 457);
            this.m_votPos10.Name = "m_votPos10";
            this.m_votPos10.Size = new System.Drawing.Size(95, 40);
            this.m_votPos10.TabIndex = 61;
            this.m_votPos10.Text = "Position 10";
            this.m_votPos10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_votPos10.Variable = null;
            // 
            // m_votPos09
            // 
            this.m_votPos09.AutoSize = false;
            this.m_votPos09.BackColor = System.Drawing.Color.Transparent;
            this.m_votPos09.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_votPos09.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_votPos09.Location = new System.Drawing.Point(6, 411);
            this.m_votPos09.Name = "m_votPos09";
            this.m_votPos09.Size = new System.Drawing.Size(95, 40);
            this.m_votPos09.TabIndex = 60;
            this.m_votPos09.Text = "Position 09";
            this.m_votPos09.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_votPos09.Variable = null;
            // 
            // m_votPos08
            // 
            this.m_votPos08.AutoSize = false;
            this.m_votPos08.BackColor = System.Drawing.Color.Transparent;
            this.m_votPos08.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_votPos08.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_votPos08.Location = new System.Drawing.Point(6, 365);
            this.m_votPos08.Name = "m_votPos08";
            this.m_votPos08.Size = new System.Drawing.Size(95, 40);
            this.m_votPos08.TabIndex = 59;
            this.m_votPos08.Text = "Position 08";
            this.m_votPos08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_votPos08.Variable = null;
            // 
            // m_votPos07
            // 
            this.m_votPos07.AutoSize = false;
            this.m_votPos07.BackColor = System.Drawing.Color.Transparent;
            this.m_votPos07.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_votPos07.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_votPos07.Location = new System.Drawing.Point(6, 319);
            this.m_votPos07.Name = "m_votPos07";
            this.m_votPos07.Size = new System.Drawing.Size(95, 40);
            this.m_votPos07.TabIndex = 58;
            this.m_votPos07.Text = "Position 07";
            this.m_votPos07.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_votPos07.Variable = null;
            // 
            // m_votPos06
            // 
            this.m_votPos06.AutoSize = false;
            this.m_votPos06.BackColor = System.Drawing.Color.Transparent;
            this.m_votPos06.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_votPos06.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_votPos06.Location = new System.Drawing.Point(6, 273);
            this.m_votPos06.Name = "m_votPos06";
            this.m_votPos06.Size = new System.Drawing.Size(95, 40);
            this.m_votPos06.TabIndex = 57;
            this.m_votPos06.Text = "Position 06";
            this.m_votPos06.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_votPos06.Variable = null;
            // 
            // m_votPos05
            // 
            this.m_votPos05.AutoSize = false;
            this.m_votPos05.BackColor = System.Drawing.Color.Transparent;
            this.m_votPos05.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_votPos05.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_votPos05.Location = new System.Drawing.Point(6, 227);
            this.m_votPos05.Name = "m_votPos05";
            this.m_votPos05.Size = new System.Drawing.Size(95, 40);
            this.m_votPos05.TabIndex = 56;
            this.m_votPos05.Text = "Position 05";
            this.m_votPos05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_votPos05.Variable = null;
            // 
            // m_votPos04
            // 
            this.m_votPos04.AutoSize = false;
            this.m_votPos04.BackColor = System.Drawing.Color.Transparent;
            this.m_votPos04.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_votPos04.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_votPos04.Location = new System.Drawing.Point(6, 181);
            this.m_votPos04.Name = "m_votPos04";
            this.m_votPos04.Size = new System.Drawing.Size(95, 40);
            this.m_votPos04.TabIndex = 55;
            this.m_votPos04.Text = "Position 04";
            this.m_votPos04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_votPos04.Variable = null;
            // 
            // m_votPos03
            // 
            this.m_votPos03.AutoSize = false;
            this.m_votPos03.BackColor = System.Drawing.Color.Transparent;
            this.m_votPos03.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_votPos03.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_votPos03.Location = new System.Drawing.Point(6, 135);
            this.m_votPos03.Name = "m_votPos03";
            this.m_votPos03.Size = new System.Drawing.Size(95, 40);
            this.m_votPos03.TabIndex = 54;
            this.m_votPos03.Text = "Position 03";
            this.m_votPos03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_votPos03.Variable = null;
            // 
            // m_votPos02
            // 
            this.m_votPos02.AutoSize = false;
            this.m_votPos02.BackColor = System.Drawing.Color.Transparent;
            this.m_votPos02.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_votPos02.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_votPos02.Location = new System.Drawing.Point(6, 89);
            this.m_votPos02.Name = "m_votPos02";
            this.m_votPos02.Size = new System.Drawing.Size(95, 40);
            this.m_votPos02.TabIndex = 53;
            this.m_votPos02.Text = "Position 02";
            this.m_votPos02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_votPos02.Variable = null;
            // 
            // m_votPos01
            // 
            this.m_votPos01.AutoSize = false;
            this.m_votPos01.BackColor = System.Drawing.Color.Transparent;
            this.m_votPos01.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_votPos01.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_votPos01.Location = new System.Drawing.Point(6, 43);
            this.m_votPos01.Name = "m_votPos01";
            this.m_votPos01.Size = new System.Drawing.Size(95, 40);
            this.m_votPos01.TabIndex = 52;
            this.m_votPos01.Text = "Position 01";
            this.m_votPos01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_votPos01.Variable = null;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(223, 13);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(110, 27);
            this.label27.TabIndex = 51;
            this.label27.Text = "Cam size";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(107, 13);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 27);
            this.label26.TabIndex = 50;
            this.label26.Text = "Set position";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_viCam10
            // 
            this.m_viCam10.BackColor = System.Drawing.Color.White;
            this.m_viCam10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viCam10.DecimalDigits = 3;
            this.m_viCam10.DisableInverted = false;
            this.m_viCam10.Location = new System.Drawing.Point(223, 457);
            this.m_viCam10.Name = "m_viCam10";
            this.m_viCam10.PasswordChar = '\0';
            this.m_viCam10.PlaceholderText = "0000";
            this.m_viCam10.Size = new System.Drawing.Size(110, 40);
            this.m_viCam10.TabIndex = 49;
            this.m_viCam10.Unit = "mm";
            this.m_viCam10.Value = "";
            this.m_viCam10.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viCam10.Variable = null;
            this.m_viCam10.VariableDisable = null;
            // 
            // m_viCam09
            // 
            this.m_viCam09.BackColor = System.Drawing.Color.White;
            this.m_viCam09.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viCam09.DecimalDigits = 3;
            this.m_viCam09.DisableInverted = false;
            this.m_viCam09.Location = new System.Drawing.Point(223, 411);
            this.m_viCam09.Name = "m_viCam09";
            this.m_viCam09.PasswordChar = '\0';
            this.m_viCam09.PlaceholderText = "0000";
            this.m_viCam09.Size = new System.Drawing.Size(110, 40);
            this.m_viCam09.TabIndex = 48;
            this.m_viCam09.Unit = "mm";
            this.m_viCam09.Value = "";
            this.m_viCam09.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viCam09.Variable = null;
            this.m_viCam09.VariableDisable = null;
            // 
            // m_viCam08
            // 
            this.m_viCam08.BackColor = System.Drawing.Color.White;
            this.m_viCam08.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viCam08.DecimalDigits = 3;
            this.m_viCam08.DisableInverted = false;
            this.m_viCam08.Location = new System.Drawing.Point(223, 365);
            this.m_viCam08.Name = "m_viCam08";
            this.m_viCam08.PasswordChar = '\0';
            this.m_viCam08.PlaceholderText = "0000";
            this.m_viCam08.Size = new System.Drawing.Size(110, 40);
            this.m_viCam08.TabIndex = 47;
            this.m_viCam08.Unit = "mm";
            this.m_viCam08.Value = "";
            this.m_viCam08.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viCam08.Variable = null;
            this.m_viCam08.VariableDisable = null;
            // 
            // m_viCam07
            // 
            this.m_viCam07.BackColor = System.Drawing.Color.White;
            this.m_viCam07.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viCam07.DecimalDigits = 3;
            this.m_viCam07.DisableInverted = false;
            this.m_viCam07.Location = new System.Drawing.Point(223, 319);
            this.m_viCam07.Name = "m_viCam07";
            this.m_viCam07.PasswordChar = '\0';
            this.m_viCam07.PlaceholderText = "0000";
            this.m_viCam07.Size = new System.Drawing.Size(110, 40);
            this.m_viCam07.TabIndex = 46;
            this.m_viCam07.Unit = "mm";
            this.m_viCam07.Value = "";
            this.m_viCam07.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viCam07.Variable = null;
            this.m_viCam07.VariableDisable = null;
            // 
            // m_viCam06
            // 
            this.m_viCam06.BackColor = System.Drawing.Color.White;
            this.m_viCam06.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viCam06.DecimalDigits = 3;
            this.m_viCam06.DisableInverted = false;
            this.m_viCam06.Location = new System.Drawing.Point(223, 273);
            this.m_viCam06.Name = "m_viCam06";
            this.m_viCam06.PasswordChar = '\0';
            this.m_viCam06.PlaceholderText = "0000";
            this.m_viCam06.Size = new System.Drawing.Size(110, 40);
            this.m_viCam06.TabIndex = 45;
            this.m_viCam06.Unit = "mm";
            this.m_viCam06.Value = "";
            this.m_viCam06.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viCam06.Variable = null;
            this.m_viCam06.VariableDisable = null;
            // 
            // m_viCam05
            // 
            this.m_viCam05.BackColor = System.Drawing.Color.White;
            this.m_viCam05.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viCam05.DecimalDigits = 3;
            this.m_viCam05.DisableInverted = false;
            this.m_viCam05.Location = new System.Drawing.Point(223, 227);
            this.m_viCam05.Name = "m_viCam05";
            this.m_viCam05.PasswordChar = '\0';
            this.m_viCam05.PlaceholderText = "0000";
            this.m_viCam05.Size = new System.Drawing.Size(110, 40);
            this.m_viCam05.TabIndex = 44;
            this.m_viCam05.Unit = "mm";
            this.m_viCam05.Value = "";
            this.m_viCam05.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viCam05.Variable = null;
            this.m_viCam05.VariableDisable = null;
            // 
            // m_viCam04
            // 
            this.m_viCam04.BackColor = System.Drawing.Color.White;
            this.m_viCam04.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viCam04.DecimalDigits = 3;
            this.m_viCam04.DisableInverted = false;
            this.m_viCam04.Location = new System.Drawing.Point(223, 181);
            this.m_viCam04.Name = "m_viCam04";
            this.m_viCam04.PasswordChar = '\0';
            this.m_viCam04.PlaceholderText = "0000";
            this.m_viCam04.Size = new System.Drawing.Size(110, 40);
            this.m_viCam04.TabIndex = 43;
            this.m_viCam04.Unit = "mm";
            this.m_viCam04.Value = "";
            this.m_viCam04.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viCam04.Variable = null;
            this.m_viCam04.VariableDisable = null;
            // 
            // m_viCam03
            // 
            this.m_viCam03.BackColor = System.Drawing.Color.White;
            this.m_viCam03.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viCam03.DecimalDigits = 3;
            this.m_viCam03.DisableInverted = false;
            this.m_viCam03.Location = new System.Drawing.Point(223, 135);
            this.m_viCam03.Name = "m_viCam03";
            this.m_viCam03.PasswordChar = '\0';
            this.m_viCam03.PlaceholderText = "0000";
            this.m_viCam03.Size = new System.Drawing.Size(110, 40);
            this.m_viCam03.TabIndex = 42;
            this.m_viCam03.Unit = "mm";
            this.m_viCam03.Value = "";
            this.m_viCam03.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viCam03.Variable = null;
            this.m_viCam03.VariableDisable = null;
            // 
            // m_viCam02
            // 
            this.m_viCam02.BackColor = System.Drawing.Color.White;
            this.m_viCam02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viCam02.DecimalDigits = 3;
            this.m_viCam02.DisableInverted = false;
            this.m_viCam02.Location = new System.Drawing.Point(223, 89);
            this.m_viCam02.Name = "m_viCam02";
            this.m_viCam02.PasswordChar = '\0';
            this.m_viCam02.PlaceholderText = "0000";
            this.m_viCam02.Size = new System.Drawing.Size(110, 40);
            this.m_viCam02.TabIndex = 41;
            this.m_viCam02.Unit = "mm";
            this.m_viCam02.Value = "";
            this.m_viCam02.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viCam02.Variable = null;
            this.m_viCam02.VariableDisable = null;
            // 
            // m_viCam01
            // 
            this.m_viCam01.BackColor = System.Drawing.Color.White;
            this.m_viCam01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viCam01.DecimalDigits = 3;
            this.m_viCam01.DisableInverted = false;
            this.m_viCam01.Location = new System.Drawing.Point(223, 43);
            this.m_viCam01.Name = "m_viCam01";
            this.m_viCam01.PasswordChar = '\0';
            this.m_viCam01.PlaceholderText = "0000";
            this.m_viCam01.Size = new System.Drawing.Size(110, 40);
            this.m_viCam01.TabIndex = 40;
            this.m_viCam01.Unit = "mm";
            this.m_viCam01.Value = "";
            this.m_viCam01.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viCam01.Variable = null;
            this.m_viCam01.VariableDisable = null;
            // 
            // m_vpPos10
            // 
            this.m_vpPos10.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpPos10.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpPos10.Location = new System.Drawing.Point(487, 457);
            this.m_vpPos10.Name = "m_vpPos10";
            this.m_vpPos10.Size = new System.Drawing.Size(40, 40);
            this.m_vpPos10.TabIndex = 39;
            this.m_vpPos10.TabStop = false;
            this.m_vpPos10.Variable = null;
            // 
            // m_viPos10
            // 
            this.m_viPos10.BackColor = System.Drawing.Color.White;
            this.m_viPos10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPos10.DecimalDigits = 3;
            this.m_viPos10.DisableInverted = false;
            this.m_viPos10.Location = new System.Drawing.Point(107, 457);
            this.m_viPos10.Name = "m_viPos10";
            this.m_viPos10.PasswordChar = '\0';
            this.m_viPos10.PlaceholderText = "0000";
            this.m_viPos10.Size = new System.Drawing.Size(110, 40);
            this.m_viPos10.TabIndex = 38;
            this.m_viPos10.Unit = "mm";
            this.m_viPos10.Value = "";
            this.m_viPos10.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viPos10.Variable = null;
            this.m_viPos10.VariableDisable = null;
            // 
            // m_vbPos10
            // 
            this.m_vbPos10.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbPos10.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbPos10.DisableInverted = false;
            this.m_vbPos10.ImageOff = null;
            this.m_vbPos10.ImageOn = null;
            this.m_vbPos10.Location = new System.Drawing.Point(339, 457);
            this.m_vbPos10.Mode = VarButtonMode.Switch;
            this.m_vbPos10.Name = "m_vbPos10";
            this.m_vbPos10.Size = new System.Drawing.Size(142, 40);
            this.m_vbPos10.TabIndex = 36;
            this.m_vbPos10.Text = "Move to position 10";
            this.m_vbPos10.UseVisualStyleBackColor = true;
            this.m_vbPos10.Variable = null;
            this.m_vbPos10.VariableDisable = null;
            this.m_vbPos10.VariableWatch = null;
            // 
            // m_vpPos09
            // 
            this.m_vpPos09.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpPos09.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpPos09.Location = new System.Drawing.Point(487, 411);
            this.m_vpPos09.Name = "m_vpPos09";
            this.m_vpPos09.Size = new System.Drawing.Size(40, 40);
            this.m_vpPos09.TabIndex = 35;
            this.m_vpPos09.TabStop = false;
            this.m_vpPos09.Variable = null;
            // 
            // m_viPos09
            // 
            this.m_viPos09.BackColor = System.Drawing.Color.White;
            this.m_viPos09.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPos09.DecimalDigits = 3;
            this.m_viPos09.DisableInverted = false;
            this.m_viPos09.Location = new System.Drawing.Point(107, 411);
            this.m_viPos09.Name = "m_viPos09";
            this.m_viPos09.PasswordChar = '\0';
            this.m_viPos09.PlaceholderText = "0000";
            this.m_viPos09.Size = new System.Drawing.Size(110, 40);
            this.m_viPos09.TabIndex = 34;
            this.m_viPos09.Unit = "mm";
            this.m_viPos09.Value = "";
            this.m_viPos09.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viPos09.Variable = null;
            this.m_viPos09.VariableDisable = null;
            // 
            // m_vbPos09
            // 
            this.m_vbPos09.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbPos09.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbPos09.DisableInverted = false;
            this.m_vbPos09.ImageOff = null;
            this.m_vbPos09.ImageOn = null;
            this.m_vbPos09.Location = new System.Drawing.Point(339, 411);
            this.m_vbPos09.Mode = VarButtonMode.Switch;
            this.m_vbPos09.Name = "m_vbPos09";
            this.m_vbPos09.Size = new System.Drawing.Size(142, 40);
            this.m_vbPos09.TabIndex = 32;
            this.m_vbPos09.Text = "Move to position 09";
            this.m_vbPos09.UseVisualStyleBackColor = true;
            this.m_vbPos09.Variable = null;
            this.m_vbPos09.VariableDisable = null;
            this.m_vbPos09.VariableWatch = null;
            // 
            // m_vpPos08
            // 
            this.m_vpPos08.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpPos08.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpPos08.Location = new System.Drawing.Point(487, 365);
            this.m_vpPos08.Name = "m_vpPos08";
            this.m_vpPos08.Size = new System.Drawing.Size(40, 40);
            this.m_vpPos08.TabIndex = 31;
            this.m_vpPos08.TabStop = false;
            this.m_vpPos08.Variable = null;
            // 
            // m_viPos08
            // 
            this.m_viPos08.BackColor = System.Drawing.Color.White;
            this.m_viPos08.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPos08.DecimalDigits = 3;
            this.m_viPos08.DisableInverted = false;
            this.m_viPos08.Location = new System.Drawing.Point(107, 365);
            this.m_viPos08.Name = "m_viPos08";
            this.m_viPos08.PasswordChar = '\0';
            this.m_viPos08.PlaceholderText = "0000";
            this.m_viPos08.Size = new System.Drawing.Size(110, 40);
            this.m_viPos08.TabIndex = 30;
            this.m_viPos08.Unit = "mm";
            this.m_viPos08.Value = "";
            this.m_viPos08.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viPos08.Variable = null;
            this.m_viPos08.VariableDisable = null;
            // 
            // m_vbPos08
            // 
            this.m_vbPos08.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbPos08.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbPos08.DisableInverted = false;
            this.m_vbPos08.ImageOff = null;
            this.m_vbPos08.ImageOn = null;
            this.m_vbPos08.Location = new System.Drawing.Point(339, 365);
            this.m_vbPos08.Mode = VarButtonMode.Switch;
            this.m_vbPos08.Name = "m_vbPos08";
            this.m_vbPos08.Size = new System.Drawing.Size(142, 40);
            this.m_vbPos08.TabIndex = 28;
            this.m_vbPos08.Text = "Move to position 08";
            this.m_vbPos08.UseVisualStyleBackColor = true;
            this.m_vbPos08.Variable = null;
            this.m_vbPos08.VariableDisable = null;
            this.m_vbPos08.VariableWatch = null;
            // 
            // m_vpPos07
            // 
            this.m_vpPos07.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpPos07.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpPos07.Location = new System.Drawing.Point(487, 319);
            this.m_vpPos07.Name = "m_vpPos07";
            this.m_vpPos07.Size = new System.Drawing.Size(40, 40);
            this.m_vpPos07.TabIndex = 27;
            this.m_vpPos07.TabStop = false;
            this.m_vpPos07.Variable = null;
            // 
            // m_viPos07
            // 
            this.m_viPos07.BackColor = System.Drawing.Color.White;
            this.m_viPos07.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPos07.DecimalDigits = 3;
            this.m_viPos07.DisableInverted = false;
            this.m_viPos07.Location = new System.Drawing.Point(107, 319);
            this.m_viPos07.Name = "m_viPos07";
            this.m_viPos07.PasswordChar = '\0';
            this.m_viPos07.PlaceholderText = "0000";
            this.m_viPos07.Size = new System.Drawing.Size(110, 40);
            this.m_viPos07.TabIndex = 26;
            this.m_viPos07.Unit = "mm";
            this.m_viPos07.Value = "";
            this.m_viPos07.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viPos07.Variable = null;
            this.m_viPos07.VariableDisable = null;
            // 
            // m_vbPos07
            // 
            this.m_vbPos07.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbPos07.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbPos07.DisableInverted = false;
            this.m_vbPos07.ImageOff = null;
            this.m_vbPos07.ImageOn = null;
            this.m_vbPos07.Location = new System.Drawing.Point(339, 319);
            this.m_vbPos07.Mode = VarButtonMode.Switch;
            this.m_vbPos07.Name = "m_vbPos07";
            this.m_vbPos07.Size = new System.Drawing.Size(142, 40);
            this.m_vbPos07.TabIndex = 24;
            this.m_vbPos07.Text = "Move to position 07";
            this.m_vbPos07.UseVisualStyleBackColor = true;
            this.m_vbPos07.Variable = null;
            this.m_vbPos07.VariableDisable = null;
            this.m_vbPos07.VariableWatch = null;
            // 
            // m_vpPos06
            // 
            this.m_vpPos06.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpPos06.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpPos06.Location = new System.Drawing.Point(487, 273);
            this.m_vpPos06.Name = "m_vpPos06";
            this.m_vpPos06.Size = new System.Drawing.Size(40, 40);
            this.m_vpPos06.TabIndex = 23;
            this.m_vpPos06.TabStop = false;
            this.m_vpPos06.Variable = null;
            // 
            // m_viPos06
            // 
            this.m_viPos06.BackColor = System.Drawing.Color.White;
            this.m_viPos06.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPos06.DecimalDigits = 3;
            this.m_viPos06.DisableInverted = false;
            this.m_viPos06.Location = new System.Drawing.Point(107, 273);
            this.m_viPos06.Name = "m_viPos06";
            this.m_viPos06.PasswordChar = '\0';
            this.m_viPos06.PlaceholderText = "0000";
            this.m_viPos06.Size = new System.Drawing.Size(110, 40);
            this.m_viPos06.TabIndex = 22;
            this.m_viPos06.Unit = "mm";
            this.m_viPos06.Value = "";
            this.m_viPos06.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viPos06.Variable = null;
            this.m_viPos06.VariableDisable = null;
            // 
            // m_vbPos06
            // 
            this.m_vbPos06.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbPos06.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbPos06.DisableInverted = false;
            this.m_vbPos06.ImageOff = null;
            this.m_vbPos06.ImageOn = null;
            this.m_vbPos06.Location = new System.Drawing.Point(339, 273);
            this.m_vbPos06.Mode = VarButtonMode.Switch;
            this.m_vbPos06.Name = "m_vbPos06";
            this.m_vbPos06.Size = new System.Drawing.Size(142, 40);
            this.m_vbPos06.TabIndex = 20;
            this.m_vbPos06.Text = "Move to position 06";
            this.m_vbPos06.UseVisualStyleBackColor = true;
            this.m_vbPos06.Variable = null;
            this.m_vbPos06.VariableDisable = null;
            this.m_vbPos06.VariableWatch = null;
            // 
            // m_vpPos05
            // 
            this.m_vpPos05.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpPos05.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpPos05.Location = new System.Drawing.Point(487, 227);
            this.m_vpPos05.Name = "m_vpPos05";
            this.m_vpPos05.Size = new System.Drawing.Size(40, 40);
            this.m_vpPos05.TabIndex = 19;
            this.m_vpPos05.TabStop = false;
            this.m_vpPos05.Variable = null;
            // 
            // m_viPos05
            // 
            this.m_viPos05.BackColor = System.Drawing.Color.White;
            this.m_viPos05.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPos05.DecimalDigits = 3;
            this.m_viPos05.DisableInverted = false;
            this.m_viPos05.Location = new System.Drawing.Point(107, 227);
            this.m_viPos05.Name = "m_viPos05";
            this.m_viPos05.PasswordChar = '\0';
            this.m_viPos05.PlaceholderText = "0000";
            this.m_viPos05.Size = new System.Drawing.Size(110, 40);
            this.m_viPos05.TabIndex = 18;
            this.m_viPos05.Unit = "mm";
            this.m_viPos05.Value = "";
            this.m_viPos05.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viPos05.Variable = null;
            this.m_viPos05.VariableDisable = null;
            // 
            // m_vbPos05
            // 
            this.m_vbPos05.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbPos05.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbPos05.DisableInverted = false;
            this.m_vbPos05.ImageOff = null;
            this.m_vbPos05.ImageOn = null;
            this.m_vbPos05.Location = new System.Drawing.Point(339, 227);
            this.m_vbPos05.Mode = VarButtonMode.Switch;
            this.m_vbPos05.Name = "m_vbPos05";
            this.m_vbPos05.Size = new System.Drawing.Size(142, 40);
            this.m_vbPos05.TabIndex = 16;
            this.m_vbPos05.Text = "Move to position 05";
            this.m_vbPos05.UseVisualStyleBackColor = true;
            this.m_vbPos05.Variable = null;
            this.m_vbPos05.VariableDisable = null;
            this.m_vbPos05.VariableWatch = null;
            // 
            // m_vpPos04
            // 
            this.m_vpPos04.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpPos04.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpPos04.Location = new System.Drawing.Point(487, 181);
            this.m_vpPos04.Name = "m_vpPos04";
            this.m_vpPos04.Size = new System.Drawing.Size(40, 40);
            this.m_vpPos04.TabIndex = 15;
            this.m_vpPos04.TabStop = false;
            this.m_vpPos04.Variable = null;
            // 
            // m_viPos04
            // 
            this.m_viPos04.BackColor = System.Drawing.Color.White;
            this.m_viPos04.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPos04.DecimalDigits = 3;
            this.m_viPos04.DisableInverted = false;
            this.m_viPos04.Location = new System.Drawing.Point(107, 181);
            this.m_viPos04.Name = "m_viPos04";
            this.m_viPos04.PasswordChar = '\0';
            this.m_viPos04.PlaceholderText = "0000";
            this.m_viPos04.Size = new System.Drawing.Size(110, 40);
            this.m_viPos04.TabIndex = 14;
            this.m_viPos04.Unit = "mm";
            this.m_viPos04.Value = "";
            this.m_viPos04.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viPos04.Variable = null;
            this.m_viPos04.VariableDisable = null;
            // 
            // m_vbPos04
            // 
            this.m_vbPos04.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbPos04.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbPos04.DisableInverted = false;
            this.m_vbPos04.ImageOff = null;
            this.m_vbPos04.ImageOn = null;
            this.m_vbPos04.Location = new System.Drawing.Point(339, 181);
            this.m_vbPos04.Mode = VarButtonMode.Switch;
            this.m_vbPos04.Name = "m_vbPos04";
            this.m_vbPos04.Size = new System.Drawing.Size(142, 40);
            this.m_vbPos04.TabIndex = 12;
            this.m_vbPos04.Text = "Move to position 04";
            this.m_vbPos04.UseVisualStyleBackColor = true;
            this.m_vbPos04.Variable = null;
            this.m_vbPos04.VariableDisable = null;
            this.m_vbPos04.VariableWatch = null;
            // 
            // m_vpPos03
            // 
            this.m_vpPos03.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpPos03.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpPos03.Location = new System.Drawing.Point(487, 135);
            this.m_vpPos03.Name = "m_vpPos03";
            this.m_vpPos03.Size = new System.Drawing.Size(40, 40);
            this.m_vpPos03.TabIndex = 11;
            this.m_vpPos03.TabStop = false;
            this.m_vpPos03.Variable = null;
            // 
            // m_viPos03
            // 
            this.m_viPos03.BackColor = System.Drawing.Color.White;
            this.m_viPos03.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPos03.DecimalDigits = 3;
            this.m_viPos03.DisableInverted = false;
            this.m_viPos03.Location = new System.Drawing.Point(107, 135);
            this.m_viPos03.Name = "m_viPos03";
            this.m_viPos03.PasswordChar = '\0';
            this.m_viPos03.PlaceholderText = "0000";
            this.m_viPos03.Size = new System.Drawing.Size(110, 40);
            this.m_viPos03.TabIndex = 10;
            this.m_viPos03.Unit = "mm";
            this.m_viPos03.Value = "";
            this.m_viPos03.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viPos03.Variable = null;
            this.m_viPos03.VariableDisable = null;
            // 
            // m_vbPos03
            // 
            this.m_vbPos03.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbPos03.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbPos03.DisableInverted = false;
            this.m_vbPos03.ImageOff = null;
            this.m_vbPos03.ImageOn = null;
            this.m_vbPos03.Location = new System.Drawing.Point(339, 135);
            this.m_vbPos03.Mode = VarButtonMode.Switch;
            this.m_vbPos03.Name = "m_vbPos03";
            this.m_vbPos03.Size = new System.Drawing.Size(142, 40);
            this.m_vbPos03.TabIndex = 8;
            this.m_vbPos03.Text = "Move to position 03";
            this.m_vbPos03.UseVisualStyleBackColor = true;
            this.m_vbPos03.Variable = null;
            this.m_vbPos03.VariableDisable = null;
            this.m_vbPos03.VariableWatch = null;
            // 
            // m_vpPos02
            // 
            this.m_vpPos02.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpPos02.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpPos02.Location = new System.Drawing.Point(487, 89);
            this.m_vpPos02.Name = "m_vpPos02";
            this.m_vpPos02.Size = new System.Drawing.Size(40, 40);
            this.m_vpPos02.TabIndex = 7;
            this.m_vpPos02.TabStop = false;
            this.m_vpPos02.Variable = null;
            // 
            // m_viPos02
            // 
            this.m_viPos02.BackColor = System.Drawing.Color.White;
            this.m_viPos02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPos02.DecimalDigits = 3;
            this.m_viPos02.DisableInverted = false;
            this.m_viPos02.Location = new System.Drawing.Point(107, 89);
            this.m_viPos02.Name = "m_viPos02";
            this.m_viPos02.PasswordChar = '\0';
            this.m_viPos02.PlaceholderText = "0000";
            this.m_viPos02.Size = new System.Drawing.Size(110, 40);
            this.m_viPos02.TabIndex = 6;
            this.m_viPos02.Unit = "mm";
            this.m_viPos02.Value = "";
            this.m_viPos02.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viPos02.Variable = null;
            this.m_viPos02.VariableDisable = null;
            // 
            // m_vbPos02
            // 
            this.m_vbPos02.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbPos02.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbPos02.DisableInverted = false;
            this.m_vbPos02.ImageOff = null;
            this.m_vbPos02.ImageOn = null;
            this.m_vbPos02.Location = new System.Drawing.Point(339, 89);
            this.m_vbPos02.Mode = VarButtonMode.Switch;
            this.m_vbPos02.Name = "m_vbPos02";
            this.m_vbPos02.Size = new System.Drawing.Size(142, 40);
            this.m_vbPos02.TabIndex = 4;
            this.m_vbPos02.Text = "Move to position 02";
            this.m_vbPos02.UseVisualStyleBackColor = true;
            this.m_vbPos02.Variable = null;
            this.m_vbPos02.VariableDisable = null;
            this.m_vbPos02.VariableWatch = null;
            // 
            // m_vpPos01
            // 
            this.m_vpPos01.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpPos01.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpPos01.Location = new System.Drawing.Point(487, 43);
            this.m_vpPos01.Name = "m_vpPos01";
            this.m_vpPos01.Size = new System.Drawing.Size(40, 40);
            this.m_vpPos01.TabIndex = 3;
            this.m_vpPos01.TabStop = false;
            this.m_vpPos01.Variable = null;
            // 
            // m_viPos01
            // 
            this.m_viPos01.BackColor = System.Drawing.Color.White;
            this.m_viPos01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPos01.DecimalDigits = 3;
            this.m_viPos01.DisableInverted = false;
            this.m_viPos01.Location = new System.Drawing.Point(107, 43);
            this.m_viPos01.Name = "m_viPos01";
            this.m_viPos01.PasswordChar = '\0';
            this.m_viPos01.PlaceholderText = "0000";
            this.m_viPos01.Size = new System.Drawing.Size(110, 40);
            this.m_viPos01.TabIndex = 2;
            this.m_viPos01.Unit = "mm";
            this.m_viPos01.Value = "";
            this.m_viPos01.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viPos01.Variable = null;
            this.m_viPos01.VariableDisable = null;
            // 
            // m_vbHomePos
            // 
            this.m_vbHomePos.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbHomePos.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbHomePos.DisableInverted = false;
            this.m_vbHomePos.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbHomePos.ImageOff = null;
            this.m_vbHomePos.ImageOn = null;
            this.m_vbHomePos.Location = new System.Drawing.Point(188, 63);
            this.m_vbHomePos.Mode = VarButtonMode.Switch;
            this.m_vbHomePos.Name = "m_vbHomePos";
            this.m_vbHomePos.Size = new System.Drawing.Size(101, 40);
            this.m_vbHomePos.TabIndex = 40;
            this.m_vbHomePos.Text = "Start homing";
            this.m_vbHomePos.UseVisualStyleBackColor = true;
            this.m_vbHomePos.Variable = null;
            this.m_vbHomePos.VariableDisable = null;
            this.m_vbHomePos.VariableWatch = null;
            // 
            // m_vbRelPos
            // 
            this.m_vbRelPos.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbRelPos.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbRelPos.DisableInverted = false;
            this.m_vbRelPos.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbRelPos.ImageOff = null;
            this.m_vbRelPos.ImageOn = null;
            this.m_vbRelPos.Location = new System.Drawing.Point(188, 109);
            this.m_vbRelPos.Mode = VarButtonMode.Switch;
            this.m_vbRelPos.Name = "m_vbRelPos";
            this.m_vbRelPos.Size = new System.Drawing.Size(101, 40);
            this.m_vbRelPos.TabIndex = 41;
            this.m_vbRelPos.Text = "Start relative positioning";
            this.m_vbRelPos.UseVisualStyleBackColor = true;
            this.m_vbRelPos.Variable = null;
            this.m_vbRelPos.VariableDisable = null;
            this.m_vbRelPos.VariableWatch = null;
            // 
            // m_vbJogPlus
            // 
            this.m_vbJogPlus.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbJogPlus.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbJogPlus.DisableInverted = false;
            this.m_vbJogPlus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbJogPlus.ImageOff = null;
            this.m_vbJogPlus.ImageOn = null;
            this.m_vbJogPlus.Location = new System.Drawing.Point(188, 155);
            this.m_vbJogPlus.Mode = VarButtonMode.Switch;
            this.m_vbJogPlus.Name = "m_vbJogPlus";
            this.m_vbJogPlus.Size = new System.Drawing.Size(101, 40);
            this.m_vbJogPlus.TabIndex = 42;
            this.m_vbJogPlus.Text = "Jog+";
            this.m_vbJogPlus.UseVisualStyleBackColor = true;
            this.m_vbJogPlus.Variable = null;
            this.m_vbJogPlus.VariableDisable = null;
            this.m_vbJogPlus.VariableWatch = null;
            // 
            // m_vbJogMinus
            // 
            this.m_vbJogMinus.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbJogMinus.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbJogMinus.DisableInverted = false;
            this.m_vbJogMinus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbJogMinus.ImageOff = null;
            this.m_vbJogMinus.ImageOn = null;
            this.m_vbJogMinus.Location = new System.Drawing.Point(295, 155);
            this.m_vbJogMinus.Mode = VarButtonMode.Switch;
            this.m_vbJogMinus.Name = "m_vbJogMinus";
            this.m_vbJogMinus.Size = new System.Drawing.Size(101, 40);
            this.m_vbJogMinus.TabIndex = 43;
            this.m_vbJogMinus.Text = "Jog-";
            this.m_vbJogMinus.UseVisualStyleBackColor = true;
            this.m_vbJogMinus.Variable = null;
            this.m_vbJogMinus.VariableDisable = null;
            this.m_vbJogMinus.VariableWatch = null;
            // 
            // m_vbSetPos
            // 
            this.m_vbSetPos.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbSetPos.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbSetPos.DisableInverted = false;
            this.m_vbSetPos.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_vbSetPos.ImageOff = null;
            this.m_vbSetPos.ImageOn = null;
            this.m_vbSetPos.Location = new System.Drawing.Point(188, 17);
            this.m_vbSetPos.Mode = VarButtonMode.Switch;
            this.m_vbSetPos.Name = "m_vbSetPos";
            this.m_vbSetPos.Size = new System.Drawing.Size(101, 40);
            this.m_vbSetPos.TabIndex = 44;
            this.m_vbSetPos.Text = "Set position";
            this.m_vbSetPos.UseVisualStyleBackColor = true;
            this.m_vbSetPos.Variable = null;
            this.m_vbSetPos.VariableDisable = null;
            this.m_vbSetPos.VariableWatch = null;
            // 
            // m_viSetPos
            // 
            this.m_viSetPos.BackColor = System.Drawing.Color.White;
            this.m_viSetPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viSetPos.DecimalDigits = 3;
            this.m_viSetPos.DisableInverted = false;
            this.m_viSetPos.Location = new System.Drawing.Point(72, 17);
            this.m_viSetPos.Name = "m_viSetPos";
            this.m_viSetPos.PasswordChar = '\0';
            this.m_viSetPos.PlaceholderText = "0000";
            this.m_viSetPos.Size = new System.Drawing.Size(110, 40);
            this.m_viSetPos.TabIndex = 41;
            this.m_viSetPos.Unit = "mm";
            this.m_viSetPos.Value = "";
            this.m_viSetPos.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viSetPos.Variable = null;
            this.m_viSetPos.VariableDisable = null;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(6, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 40);
            this.label11.TabIndex = 40;
            this.label11.Text = "Set position";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viAutoDec
            // 
            this.m_viAutoDec.BackColor = System.Drawing.Color.White;
            this.m_viAutoDec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viAutoDec.DisableInverted = false;
            this.m_viAutoDec.Location = new System.Drawing.Point(72, 109);
            this.m_viAutoDec.Name = "m_viAutoDec";
            this.m_viAutoDec.PasswordChar = '\0';
            this.m_viAutoDec.PlaceholderText = "0000";
            this.m_viAutoDec.Size = new System.Drawing.Size(110, 40);
            this.m_viAutoDec.TabIndex = 46;
            this.m_viAutoDec.Unit = "mm/s²";
            this.m_viAutoDec.Value = "";
            this.m_viAutoDec.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viAutoDec.Variable = null;
            this.m_viAutoDec.VariableDisable = null;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(6, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 40);
            this.label12.TabIndex = 45;
            this.label12.Text = "Dec in automatic mode";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viStopDec
            // 
            this.m_viStopDec.BackColor = System.Drawing.Color.White;
            this.m_viStopDec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viStopDec.DisableInverted = false;
            this.m_viStopDec.Location = new System.Drawing.Point(72, 201);
            this.m_viStopDec.Name = "m_viStopDec";
            this.m_viStopDec.PasswordChar = '\0';
            this.m_viStopDec.PlaceholderText = "0000";
            this.m_viStopDec.Size = new System.Drawing.Size(110, 40);
            this.m_viStopDec.TabIndex = 48;
            this.m_viStopDec.Unit = "mm/s²";
            this.m_viStopDec.Value = "";
            this.m_viStopDec.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viStopDec.Variable = null;
            this.m_viStopDec.VariableDisable = null;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(6, 201);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 40);
            this.label13.TabIndex = 47;
            this.label13.Text = "Dec in halt mode";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viESTopDec
            // 
            this.m_viESTopDec.BackColor = System.Drawing.Color.White;
            this.m_viESTopDec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viESTopDec.DisableInverted = false;
            this.m_viESTopDec.Location = new System.Drawing.Point(72, 155);
            this.m_viESTopDec.Name = "m_viESTopDec";
            this.m_viESTopDec.PasswordChar = '\0';
            this.m_viESTopDec.PlaceholderText = "0000";
            this.m_viESTopDec.Size = new System.Drawing.Size(110, 40);
            this.m_viESTopDec.TabIndex = 50;
            this.m_viESTopDec.Unit = "mm/s²";
            this.m_viESTopDec.Value = "";
            this.m_viESTopDec.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viESTopDec.Variable = null;
            this.m_viESTopDec.VariableDisable = null;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 155);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 40);
            this.label14.TabIndex = 49;
            this.label14.Text = "Dec in emergency stop mode";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viAutoAcc
            // 
            this.m_viAutoAcc.BackColor = System.Drawing.Color.White;
            this.m_viAutoAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viAutoAcc.DisableInverted = false;
            this.m_viAutoAcc.Location = new System.Drawing.Point(72, 63);
            this.m_viAutoAcc.Name = "m_viAutoAcc";
            this.m_viAutoAcc.PasswordChar = '\0';
            this.m_viAutoAcc.PlaceholderText = "0000";
            this.m_viAutoAcc.Size = new System.Drawing.Size(110, 40);
            this.m_viAutoAcc.TabIndex = 52;
            this.m_viAutoAcc.Unit = "mm/s²";
            this.m_viAutoAcc.Value = "";
            this.m_viAutoAcc.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viAutoAcc.Variable = null;
            this.m_viAutoAcc.VariableDisable = null;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(6, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 40);
            this.label15.TabIndex = 51;
            this.label15.Text = "Acc in automatic mode";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viAutoVel
            // 
            this.m_viAutoVel.BackColor = System.Drawing.Color.White;
            this.m_viAutoVel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viAutoVel.DisableInverted = false;
            this.m_viAutoVel.Location = new System.Drawing.Point(72, 17);
            this.m_viAutoVel.Name = "m_viAutoVel";
            this.m_viAutoVel.PasswordChar = '\0';
            this.m_viAutoVel.PlaceholderText = "0000";
            this.m_viAutoVel.Size = new System.Drawing.Size(110, 40);
            this.m_viAutoVel.TabIndex = 54;
            this.m_viAutoVel.Unit = "mm/s";
            this.m_viAutoVel.Value = "";
            this.m_viAutoVel.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viAutoVel.Variable = null;
            this.m_viAutoVel.VariableDisable = null;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(6, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 40);
            this.label16.TabIndex = 53;
            this.label16.Text = "Velocity in automatic mode";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viHomePos
            // 
            this.m_viHomePos.BackColor = System.Drawing.Color.White;
            this.m_viHomePos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viHomePos.DecimalDigits = 3;
            this.m_viHomePos.DisableInverted = false;
            this.m_viHomePos.Location = new System.Drawing.Point(72, 63);
            this.m_viHomePos.Name = "m_viHomePos";
            this.m_viHomePos.PasswordChar = '\0';
            this.m_viHomePos.PlaceholderText = "0000";
            this.m_viHomePos.Size = new System.Drawing.Size(110, 40);
            this.m_viHomePos.TabIndex = 56;
            this.m_viHomePos.Unit = "mm";
            this.m_viHomePos.Value = "";
            this.m_viHomePos.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viHomePos.Variable = null;
            this.m_viHomePos.VariableDisable = null;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(6, 63);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 40);
            this.label17.TabIndex = 55;
            this.label17.Text = "Home position";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viEStopJerk
            // 
            this.m_viEStopJerk.BackColor = System.Drawing.Color.White;
            this.m_viEStopJerk.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viEStopJerk.DisableInverted = false;
            this.m_viEStopJerk.Location = new System.Drawing.Point(254, 63);
            this.m_viEStopJerk.Name = "m_viEStopJerk";
            this.m_viEStopJerk.PasswordChar = '\0';
            this.m_viEStopJerk.PlaceholderText = "0000";
            this.m_viEStopJerk.Size = new System.Drawing.Size(110, 40);
            this.m_viEStopJerk.TabIndex = 70;
            this.m_viEStopJerk.Unit = "mm/s²";
            this.m_viEStopJerk.Value = "";
            this.m_viEStopJerk.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viEStopJerk.Variable = null;
            this.m_viEStopJerk.VariableDisable = null;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(188, 63);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 40);
            this.label18.TabIndex = 69;
            this.label18.Text = "Jerk in emergency stop mode";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viStopJerk
            // 
            this.m_viStopJerk.BackColor = System.Drawing.Color.White;
            this.m_viStopJerk.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viStopJerk.DisableInverted = false;
            this.m_viStopJerk.Location = new System.Drawing.Point(254, 109);
            this.m_viStopJerk.Name = "m_viStopJerk";
            this.m_viStopJerk.PasswordChar = '\0';
            this.m_viStopJerk.PlaceholderText = "0000";
            this.m_viStopJerk.Size = new System.Drawing.Size(110, 40);
            this.m_viStopJerk.TabIndex = 68;
            this.m_viStopJerk.Unit = "mm/s²";
            this.m_viStopJerk.Value = "";
            this.m_viStopJerk.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viStopJerk.Variable = null;
            this.m_viStopJerk.VariableDisable = null;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(188, 109);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 40);
            this.label19.TabIndex = 67;
            this.label19.Text = "Jerk in halt mode";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viRelPos
            // 
            this.m_viRelPos.BackColor = System.Drawing.Color.White;
            this.m_viRelPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viRelPos.DecimalDigits = 3;
            this.m_viRelPos.DisableInverted = false;
            this.m_viRelPos.Location = new System.Drawing.Point(72, 109);
            this.m_viRelPos.Name = "m_viRelPos";
            this.m_viRelPos.PasswordChar = '\0';
            this.m_viRelPos.PlaceholderText = "0000";
            this.m_viRelPos.Size = new System.Drawing.Size(110, 40);
            this.m_viRelPos.TabIndex = 66;
            this.m_viRelPos.Unit = "mm";
            this.m_viRelPos.Value = "";
            this.m_viRelPos.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viRelPos.Variable = null;
            this.m_viRelPos.VariableDisable = null;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(6, 109);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 40);
            this.label20.TabIndex = 65;
            this.label20.Text = "Set value relative move";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viJogAcc
            // 
            this.m_viJogAcc.BackColor = System.Drawing.Color.White;
            this.m_viJogAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viJogAcc.DisableInverted = false;
            this.m_viJogAcc.Location = new System.Drawing.Point(436, 63);
            this.m_viJogAcc.Name = "m_viJogAcc";
            this.m_viJogAcc.PasswordChar = '\0';
            this.m_viJogAcc.PlaceholderText = "0000";
            this.m_viJogAcc.Size = new System.Drawing.Size(110, 40);
            this.m_viJogAcc.TabIndex = 64;
            this.m_viJogAcc.Unit = "mm/s²";
            this.m_viJogAcc.Value = "";
            this.m_viJogAcc.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viJogAcc.Variable = null;
            this.m_viJogAcc.VariableDisable = null;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(370, 63);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 40);
            this.label21.TabIndex = 63;
            this.label21.Text = "Acc in jog mode";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viJogDec
            // 
            this.m_viJogDec.BackColor = System.Drawing.Color.White;
            this.m_viJogDec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viJogDec.DisableInverted = false;
            this.m_viJogDec.Location = new System.Drawing.Point(436, 109);
            this.m_viJogDec.Name = "m_viJogDec";
            this.m_viJogDec.PasswordChar = '\0';
            this.m_viJogDec.PlaceholderText = "0000";
            this.m_viJogDec.Size = new System.Drawing.Size(110, 40);
            this.m_viJogDec.TabIndex = 62;
            this.m_viJogDec.Unit = "mm/s²";
            this.m_viJogDec.Value = "";
            this.m_viJogDec.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viJogDec.Variable = null;
            this.m_viJogDec.VariableDisable = null;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(370, 109);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 40);
            this.label22.TabIndex = 61;
            this.label22.Text = "Dec in jog mode";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viJogVel
            // 
            this.m_viJogVel.BackColor = System.Drawing.Color.White;
            this.m_viJogVel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viJogVel.DisableInverted = false;
            this.m_viJogVel.Location = new System.Drawing.Point(436, 17);
            this.m_viJogVel.Name = "m_viJogVel";
            this.m_viJogVel.PasswordChar = '\0';
            this.m_viJogVel.PlaceholderText = "0000";
            this.m_viJogVel.Size = new System.Drawing.Size(110, 40);
            this.m_viJogVel.TabIndex = 60;
            this.m_viJogVel.Unit = "mm/s";
            this.m_viJogVel.Value = "";
            this.m_viJogVel.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viJogVel.Variable = null;
            this.m_viJogVel.VariableDisable = null;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(370, 17);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 40);
            this.label23.TabIndex = 59;
            this.label23.Text = "Velocity in jog mode";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viAutoJerk
            // 
            this.m_viAutoJerk.BackColor = System.Drawing.Color.White;
            this.m_viAutoJerk.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viAutoJerk.DisableInverted = false;
            this.m_viAutoJerk.Location = new System.Drawing.Point(254, 17);
            this.m_viAutoJerk.Name = "m_viAutoJerk";
            this.m_viAutoJerk.PasswordChar = '\0';
            this.m_viAutoJerk.PlaceholderText = "0000";
            this.m_viAutoJerk.Size = new System.Drawing.Size(110, 40);
            this.m_viAutoJerk.TabIndex = 58;
            this.m_viAutoJerk.Unit = "mm/s²";
            this.m_viAutoJerk.Value = "";
            this.m_viAutoJerk.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viAutoJerk.Variable = null;
            this.m_viAutoJerk.VariableDisable = null;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(188, 17);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 40);
            this.label24.TabIndex = 57;
            this.label24.Text = "Jerk in automatic mode";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_viJogJerk
            // 
            this.m_viJogJerk.BackColor = System.Drawing.Color.White;
            this.m_viJogJerk.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viJogJerk.DisableInverted = false;
            this.m_viJogJerk.Location = new System.Drawing.Point(436, 155);
            this.m_viJogJerk.Name = "m_viJogJerk";
            this.m_viJogJerk.PasswordChar = '\0';
            this.m_viJogJerk.PlaceholderText = "0000";
            this.m_viJogJerk.Size = new System.Drawing.Size(110, 40);
            this.m_viJogJerk.TabIndex = 72;
            this.m_viJogJerk.Unit = "mm/s²";
            this.m_viJogJerk.Value = "";
            this.m_viJogJerk.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viJogJerk.Variable = null;
            this.m_viJogJerk.VariableDisable = null;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(370, 155);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 40);
            this.label25.TabIndex = 71;
            this.label25.Text = "Jerk in jog mode";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_voActPos
            // 
            this.m_voActPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voActPos.DecimalDigits = 3;
            this.m_voActPos.Location = new System.Drawing.Point(503, 17);
            this.m_voActPos.Margin = new System.Windows.Forms.Padding(3);
            this.m_voActPos.Name = "m_voActPos";
            this.m_voActPos.Size = new System.Drawing.Size(110, 40);
            this.m_voActPos.TabIndex = 73;
            this.m_voActPos.Text = "0000";
            this.m_voActPos.Unit = "mm";
            this.m_voActPos.Variable = null;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(437, 17);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(60, 40);
            this.label28.TabIndex = 74;
            this.label28.Text = "Actual position";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(437, 63);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 40);
            this.label29.TabIndex = 76;
            this.label29.Text = "Actual velocity";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_voActVel
            // 
            this.m_voActVel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voActVel.DecimalDigits = 1;
            this.m_voActVel.Location = new System.Drawing.Point(503, 63);
            this.m_voActVel.Margin = new System.Windows.Forms.Padding(3);
            this.m_voActVel.Name = "m_voActVel";
            this.m_voActVel.Size = new System.Drawing.Size(110, 40);
            this.m_voActVel.TabIndex = 75;
            this.m_voActVel.Text = "0000";
            this.m_voActVel.Unit = "mm/s";
            this.m_voActVel.Variable = null;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(437, 109);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(60, 40);
            this.label30.TabIndex = 78;
            this.label30.Text = "Actual position number";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_voActPosNumber
            // 
            this.m_voActPosNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voActPosNumber.Location = new System.Drawing.Point(503, 109);
            this.m_voActPosNumber.Margin = new System.Windows.Forms.Padding(3);
            this.m_voActPosNumber.Name = "m_voActPosNumber";
            this.m_voActPosNumber.Size = new System.Drawing.Size(110, 40);
            this.m_voActPosNumber.TabIndex = 77;
            this.m_voActPosNumber.Text = "0000";
            this.m_voActPosNumber.Unit = "";
            this.m_voActPosNumber.Variable = null;
            // 
            // m_vpMoving
            // 
            this.m_vpMoving.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpMoving.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpMoving.Location = new System.Drawing.Point(249, 201);
            this.m_vpMoving.Name = "m_vpMoving";
            this.m_vpMoving.Size = new System.Drawing.Size(40, 40);
            this.m_vpMoving.TabIndex = 79;
            this.m_vpMoving.TabStop = false;
            this.m_vpMoving.Variable = null;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(183, 201);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 40);
            this.label31.TabIndex = 80;
            this.label31.Text = "Moving";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(290, 201);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 40);
            this.label32.TabIndex = 82;
            this.label32.Text = "Standstill";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpStandstill
            // 
            this.m_vpStandstill.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpStandstill.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpStandstill.Location = new System.Drawing.Point(356, 201);
            this.m_vpStandstill.Name = "m_vpStandstill";
            this.m_vpStandstill.Size = new System.Drawing.Size(40, 40);
            this.m_vpStandstill.TabIndex = 81;
            this.m_vpStandstill.TabStop = false;
            this.m_vpStandstill.Variable = null;
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(290, 63);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 40);
            this.label33.TabIndex = 84;
            this.label33.Text = "Homing done";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpHomePos
            // 
            this.m_vpHomePos.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpHomePos.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpHomePos.Location = new System.Drawing.Point(356, 63);
            this.m_vpHomePos.Name = "m_vpHomePos";
            this.m_vpHomePos.Size = new System.Drawing.Size(40, 40);
            this.m_vpHomePos.TabIndex = 83;
            this.m_vpHomePos.TabStop = false;
            this.m_vpHomePos.Variable = null;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(290, 109);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(60, 40);
            this.label34.TabIndex = 86;
            this.label34.Text = "Relative move done";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpRelPos
            // 
            this.m_vpRelPos.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpRelPos.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpRelPos.Location = new System.Drawing.Point(356, 109);
            this.m_vpRelPos.Name = "m_vpRelPos";
            this.m_vpRelPos.Size = new System.Drawing.Size(40, 40);
            this.m_vpRelPos.TabIndex = 85;
            this.m_vpRelPos.TabStop = false;
            this.m_vpRelPos.Variable = null;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.m_vpFaultAxis);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.m_vpFault);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.m_vpFaultModeSel);
            this.groupBox2.Controls.Add(this.label320985);
            this.groupBox2.Controls.Add(this.m_vpFaultMcFb);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.m_vbSetPos);
            this.groupBox2.Controls.Add(this.m_viSetPos);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.m_voActPosNumber);
            this.groupBox2.Controls.Add(this.m_vbHomePos);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.m_vpRelPos);
            this.groupBox2.Controls.Add(this.m_voActVel);
            this.groupBox2.Controls.Add(this.m_vbRelPos);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.m_voActPos);
            this.groupBox2.Controls.Add(this.m_viRelPos);
            this.groupBox2.Controls.Add(this.m_vbJogPlus);
            this.groupBox2.Controls.Add(this.m_vpHomePos);
            this.groupBox2.Controls.Add(this.m_vbJogMinus);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.m_vpMoving);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.m_vpStandstill);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.m_viHomePos);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(556, 101);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(624, 256);
            this.groupBox2.TabIndex = 87;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Control";
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(435, 201);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(40, 40);
            this.label37.TabIndex = 94;
            this.label37.Text = "Fault Axis";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFaultAxis
            // 
            this.m_vpFaultAxis.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFaultAxis.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpFaultAxis.Location = new System.Drawing.Point(481, 201);
            this.m_vpFaultAxis.Name = "m_vpFaultAxis";
            this.m_vpFaultAxis.Size = new System.Drawing.Size(40, 40);
            this.m_vpFaultAxis.TabIndex = 93;
            this.m_vpFaultAxis.TabStop = false;
            this.m_vpFaultAxis.Variable = null;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(435, 155);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(40, 40);
            this.label38.TabIndex = 92;
            this.label38.Text = "Fault";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFault
            // 
            this.m_vpFault.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFault.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpFault.Location = new System.Drawing.Point(481, 155);
            this.m_vpFault.Name = "m_vpFault";
            this.m_vpFault.Size = new System.Drawing.Size(40, 40);
            this.m_vpFault.TabIndex = 91;
            this.m_vpFault.TabStop = false;
            this.m_vpFault.Variable = null;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(527, 201);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(40, 40);
            this.label36.TabIndex = 90;
            this.label36.Text = "Fault Mode Sel";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFaultModeSel
            // 
            this.m_vpFaultModeSel.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFaultModeSel.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpFaultModeSel.Location = new System.Drawing.Point(573, 201);
            this.m_vpFaultModeSel.Name = "m_vpFaultModeSel";
            this.m_vpFaultModeSel.Size = new System.Drawing.Size(40, 40);
            this.m_vpFaultModeSel.TabIndex = 89;
            this.m_vpFaultModeSel.TabStop = false;
            this.m_vpFaultModeSel.Variable = null;
            // 
            // label320985
            // 
            this.label320985.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label320985.Location = new System.Drawing.Point(527, 155);
            this.label320985.Name = "label320985";
            this.label320985.Size = new System.Drawing.Size(40, 40);
            this.label320985.TabIndex = 88;
            this.label320985.Text = "Fault MC_FB";
            this.label320985.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_vpFaultMcFb
            // 
            this.m_vpFaultMcFb.ImageOff = Bridelor.Core.Properties.Resources.circle_gray;
            this.m_vpFaultMcFb.ImageOn = Bridelor.Core.Properties.Resources.circle_green;
            this.m_vpFaultMcFb.Location = new System.Drawing.Point(573, 155);
            this.m_vpFaultMcFb.Name = "m_vpFaultMcFb";
            this.m_vpFaultMcFb.Size = new System.Drawing.Size(40, 40);
            this.m_vpFaultMcFb.TabIndex = 87;
            this.m_vpFaultMcFb.TabStop = false;
            this.m_vpFaultMcFb.Variable = null;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_viJogJerk);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.m_viAutoDec);
            this.groupBox3.Controls.Add(this.m_viEStopJerk);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.m_viStopDec);
            this.groupBox3.Controls.Add(this.m_viStopJerk);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.m_viESTopDec);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.m_viAutoAcc);
            this.groupBox3.Controls.Add(this.m_viJogAcc);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.m_viAutoVel);
            this.groupBox3.Controls.Add(this.m_viJogDec);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.m_viJogVel);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.m_viAutoJerk);
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(556, 346);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(624, 254);
            this.groupBox3.TabIndex = 88;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Set values";
            // 
            // m_lblText
            // 
            this.m_lblText.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblText.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblText.Location = new System.Drawing.Point(3, 3);
            this.m_lblText.Margin = new System.Windows.Forms.Padding(10);
            this.m_lblText.Name = "m_lblText";
            this.m_lblText.Size = new System.Drawing.Size(1183, 30);
            this.m_lblText.TabIndex = 89;
            this.m_lblText.Text = "Bridelor Driver Axis 10 Positions";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_vbGlobalReset);
            this.panel1.Controls.Add(this.m_btClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 608);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1183, 45);
            this.panel1.TabIndex = 90;
            // 
            // m_vbGlobalReset
            // 
            this.m_vbGlobalReset.BackColor = System.Drawing.Color.Transparent;
            this.m_vbGlobalReset.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbGlobalReset.BackColorOn = System.Drawing.Color.LightBlue;
            this.m_vbGlobalReset.DisableInverted = false;
            this.m_vbGlobalReset.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_vbGlobalReset.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_vbGlobalReset.Image = Bridelor.Core.Properties.Resources.Restart;
            this.m_vbGlobalReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_vbGlobalReset.ImageOff = null;
            this.m_vbGlobalReset.ImageOn = null;
            this.m_vbGlobalReset.Location = new System.Drawing.Point(0, 0);
            this.m_vbGlobalReset.Mode = VarButtonMode.Switch;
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
            // m_btClose
            // 
            this.m_btClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_btClose.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_btClose.Image = Bridelor.Core.Properties.Resources.metro_logout;
            this.m_btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btClose.Location = new System.Drawing.Point(1023, 0);
            this.m_btClose.Name = "m_btClose";
            this.m_btClose.Size = new System.Drawing.Size(160, 45);
            this.m_btClose.TabIndex = 0;
            this.m_btClose.Text = "    Close";
            this.m_btClose.UseVisualStyleBackColor = true;
            this.m_btClose.Click += new System.EventHandler(this.m_btClose_Click);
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
            this.m_vbDisableAxis.Location = new System.Drawing.Point(1037, 49);
            this.m_vbDisableAxis.Mode = VarButtonMode.Toggle;
            this.m_vbDisableAxis.Name = "m_vbDisableAxis";
            this.m_vbDisableAxis.Size = new System.Drawing.Size(142, 40);
            this.m_vbDisableAxis.TabIndex = 91;
            this.m_vbDisableAxis.Text = "Disable Axis";
            this.m_vbDisableAxis.UseVisualStyleBackColor = true;
            this.m_vbDisableAxis.Variable = null;
            this.m_vbDisableAxis.Variable2 = null;
            this.m_vbDisableAxis.VariableDisable = null;
            this.m_vbDisableAxis.VariableWatch = null;
            // 
            // BridelorDriverAxis10PosV1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1189, 656);
            this.Controls.Add(this.m_vbDisableAxis);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_lblText);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BridelorDriverAxis10PosV1";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpPos01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpMoving)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpStandstill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpHomePos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpRelPos)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultModeSel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpFaultMcFb)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Bridelor.Core.Controls.VarButtonTouch m_vbPos01;
        private System.Windows.Forms.GroupBox groupBox1;
        private Bridelor.Core.Controls.VarIn m_viPos01;
        private Bridelor.Core.Controls.VarIn m_viPos10;
        private Bridelor.Core.Controls.VarButtonTouch m_vbPos10;
        private Bridelor.Core.Controls.VarIn m_viPos09;
        private Bridelor.Core.Controls.VarButtonTouch m_vbPos09;
        private Bridelor.Core.Controls.VarIn m_viPos08;
        private Bridelor.Core.Controls.VarButtonTouch m_vbPos08;
        private Bridelor.Core.Controls.VarIn m_viPos07;
        private Bridelor.Core.Controls.VarButtonTouch m_vbPos07;
        private Bridelor.Core.Controls.VarIn m_viPos06;
        private Bridelor.Core.Controls.VarButtonTouch m_vbPos06;
        private Bridelor.Core.Controls.VarIn m_viPos05;
        private Bridelor.Core.Controls.VarButtonTouch m_vbPos05;
        private Bridelor.Core.Controls.VarIn m_viPos04;
        private Bridelor.Core.Controls.VarButtonTouch m_vbPos04;
        private Bridelor.Core.Controls.VarIn m_viPos03;
        private Bridelor.Core.Controls.VarButtonTouch m_vbPos03;
        private Bridelor.Core.Controls.VarIn m_viPos02;
        private Bridelor.Core.Controls.VarButtonTouch m_vbPos02;
        private Bridelor.Core.Controls.VarButtonTouch m_vbHomePos;
        private Bridelor.Core.Controls.VarButtonTouch m_vbRelPos;
        private Bridelor.Core.Controls.VarButtonTouch m_vbJogPlus;
        private Bridelor.Core.Controls.VarButtonTouch m_vbJogMinus;
        private Bridelor.Core.Controls.VarButtonTouch m_vbSetPos;
        private Bridelor.Core.Controls.VarIn m_viSetPos;
        private System.Windows.Forms.Label label11;
        private Bridelor.Core.Controls.VarIn m_viAutoDec;
        private System.Windows.Forms.Label label12;
        private Bridelor.Core.Controls.VarIn m_viStopDec;
        private System.Windows.Forms.Label label13;
        private Bridelor.Core.Controls.VarIn m_viESTopDec;
        private System.Windows.Forms.Label label14;
        private Bridelor.Core.Controls.VarIn m_viAutoAcc;
        private System.Windows.Forms.Label label15;
        private Bridelor.Core.Controls.VarIn m_viAutoVel;
        private System.Windows.Forms.Label label16;
        private Bridelor.Core.Controls.VarIn m_viHomePos;
        private System.Windows.Forms.Label label17;
        private Bridelor.Core.Controls.VarIn m_viEStopJerk;
        private System.Windows.Forms.Label label18;
        private Bridelor.Core.Controls.VarIn m_viStopJerk;
        private System.Windows.Forms.Label label19;
        private Bridelor.Core.Controls.VarIn m_viRelPos;
        private System.Windows.Forms.Label label20;
        private Bridelor.Core.Controls.VarIn m_viJogAcc;
        private System.Windows.Forms.Label label21;
        private Bridelor.Core.Controls.VarIn m_viJogDec;
        private System.Windows.Forms.Label label22;
        private Bridelor.Core.Controls.VarIn m_viJogVel;
        private System.Windows.Forms.Label label23;
        private Bridelor.Core.Controls.VarIn m_viAutoJerk;
        private System.Windows.Forms.Label label24;
        private Bridelor.Core.Controls.VarIn m_viJogJerk;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private Bridelor.Core.Controls.VarIn m_viCam10;
        private Bridelor.Core.Controls.VarIn m_viCam09;
        private Bridelor.Core.Controls.VarIn m_viCam08;
        private Bridelor.Core.Controls.VarIn m_viCam07;
        private Bridelor.Core.Controls.VarIn m_viCam06;
        private Bridelor.Core.Controls.VarIn m_viCam05;
        private Bridelor.Core.Controls.VarIn m_viCam04;
        private Bridelor.Core.Controls.VarIn m_viCam03;
        private Bridelor.Core.Controls.VarIn m_viCam02;
        private Bridelor.Core.Controls.VarIn m_viCam01;
        private Bridelor.Core.Controls.VarOut m_voActPos;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private Bridelor.Core.Controls.VarOut m_voActVel;
        private System.Windows.Forms.Label label30;
        private Bridelor.Core.Controls.VarOut m_voActPosNumber;
        private Bridelor.Core.Controls.VarPicture m_vpMoving;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private Bridelor.Core.Controls.VarPicture m_vpStandstill;
        private System.Windows.Forms.Label label33;
        private Bridelor.Core.Controls.VarPicture m_vpHomePos;
        private System.Windows.Forms.Label label34;
        private Bridelor.Core.Controls.VarPicture m_vpRelPos;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label m_lblText;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button m_btClose;
        private Bridelor.Core.Controls.VarButtonTouch m_vbGlobalReset;
        private Bridelor.Core.Controls.VarOutText m_votPos10;
        private Bridelor.Core.Controls.VarOutText m_votPos09;
        private Bridelor.Core.Controls.VarOutText m_votPos08;
        private Bridelor.Core.Controls.VarOutText m_votPos07;
        private Bridelor.Core.Controls.VarOutText m_votPos06;
        private Bridelor.Core.Controls.VarOutText m_votPos05;
        private Bridelor.Core.Controls.VarOutText m_votPos04;
        private Bridelor.Core.Controls.VarOutText m_votPos03;
        private Bridelor.Core.Controls.VarOutText m_votPos02;
        private Bridelor.Core.Controls.VarOutText m_votPos01;
        private System.Windows.Forms.Label label37;
        private Bridelor.Core.Controls.VarPicture m_vpFaultAxis;
        private System.Windows.Forms.Label label38;
        private Bridelor.Core.Controls.VarPicture m_vpFault;
        private System.Windows.Forms.Label label36;
        private Bridelor.Core.Controls.VarPicture m_vpFaultModeSel;
        private System.Windows.Forms.Label label320985;
        private Bridelor.Core.Controls.VarPicture m_vpFaultMcFb;
        private Bridelor.Core.Controls.VarPicture m_vpPos01;
        private Bridelor.Core.Controls.VarPicture m_vpPos10;
        private Bridelor.Core.Controls.VarPicture m_vpPos09;
        private Bridelor.Core.Controls.VarPicture m_vpPos08;
        private Bridelor.Core.Controls.VarPicture m_vpPos07;
        private Bridelor.Core.Controls.VarPicture m_vpPos06;
        private Bridelor.Core.Controls.VarPicture m_vpPos05;
        private Bridelor.Core.Controls.VarPicture m_vpPos04;
        private Bridelor.Core.Controls.VarPicture m_vpPos03;
        private Bridelor.Core.Controls.VarPicture m_vpPos02;
        private Bridelor.Core.Controls.VarButton m_vbDisableAxis;
    }
}
