namespace GarreZa.HMI
{
    partial class BridelorStepTimeMonitoringControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblStep = new System.Windows.Forms.Label();
            this.m_voAct = new Bridelor.Core.Controls.VarOut();
            this.m_voLast = new Bridelor.Core.Controls.VarOut();
            this.m_voMin = new Bridelor.Core.Controls.VarOut();
            this.m_voAvg = new Bridelor.Core.Controls.VarOut();
            this.m_voMax = new Bridelor.Core.Controls.VarOut();
            this.m_voTimeoutCount = new Bridelor.Core.Controls.VarOut();
            this.m_viTimeout = new Bridelor.Core.Controls.VarIn();
            this.m_viTimeoutAdd = new Bridelor.Core.Controls.VarIn();
            this.m_vsDisable = new Bridelor.Core.Controls.VarSwitchModern();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_lblStep
            // 
            this.m_lblStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblStep.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblStep.Location = new System.Drawing.Point(0, 0);
            this.m_lblStep.Name = "m_lblStep";
            this.m_lblStep.Size = new System.Drawing.Size(144, 28);
            this.m_lblStep.TabIndex = 28;
            this.m_lblStep.Text = "step text step text step text step text step text";
            this.m_lblStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_voAct
            // 
            this.m_voAct.BackColorOff = System.Drawing.Color.Khaki;
            this.m_voAct.BackColorOn = System.Drawing.Color.DarkOrange;
            this.m_voAct.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voAct.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.Milliseconds, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.Seconds);
            this.m_voAct.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_voAct.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_voAct.ImageOff = null;
            this.m_voAct.ImageOn = null;
            this.m_voAct.Location = new System.Drawing.Point(144, 0);
            this.m_voAct.Name = "m_voAct";
            this.m_voAct.Size = new System.Drawing.Size(50, 28);
            this.m_voAct.TabIndex = 189;
            this.m_voAct.Text = "123,456";
            this.m_voAct.Unit = "";
            this.m_voAct.Variable = null;
            this.m_voAct.VariableWatch = null;
            this.m_voAct.VariableWatchInverted = false;
            // 
            // m_voLast
            // 
            this.m_voLast.BackColorOff = System.Drawing.Color.Khaki;
            this.m_voLast.BackColorOn = System.Drawing.Color.DarkOrange;
            this.m_voLast.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voLast.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.Milliseconds, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.Seconds);
            this.m_voLast.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_voLast.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_voLast.ImageOff = null;
            this.m_voLast.ImageOn = null;
            this.m_voLast.Location = new System.Drawing.Point(194, 0);
            this.m_voLast.Name = "m_voLast";
            this.m_voLast.Size = new System.Drawing.Size(50, 28);
            this.m_voLast.TabIndex = 188;
            this.m_voLast.Text = "123,456";
            this.m_voLast.Unit = "";
            this.m_voLast.Variable = null;
            this.m_voLast.VariableWatch = null;
            this.m_voLast.VariableWatchInverted = false;
            // 
            // m_voMin
            // 
            this.m_voMin.BackColorOff = System.Drawing.Color.Khaki;
            this.m_voMin.BackColorOn = System.Drawing.Color.DarkOrange;
            this.m_voMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voMin.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.Milliseconds, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.Seconds);
            this.m_voMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_voMin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_voMin.ImageOff = null;
            this.m_voMin.ImageOn = null;
            this.m_voMin.Location = new System.Drawing.Point(244, 0);
            this.m_voMin.Name = "m_voMin";
            this.m_voMin.Size = new System.Drawing.Size(50, 28);
            this.m_voMin.TabIndex = 187;
            this.m_voMin.Text = "123,456";
            this.m_voMin.Unit = "";
            this.m_voMin.Variable = null;
            this.m_voMin.VariableWatch = null;
            this.m_voMin.VariableWatchInverted = false;
            // 
            // m_voAvg
            // 
            this.m_voAvg.BackColorOff = System.Drawing.Color.Khaki;
            this.m_voAvg.BackColorOn = System.Drawing.Color.DarkOrange;
            this.m_voAvg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voAvg.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.Milliseconds, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.Seconds);
            this.m_voAvg.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_voAvg.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_voAvg.ImageOff = null;
            this.m_voAvg.ImageOn = null;
            this.m_voAvg.Location = new System.Drawing.Point(294, 0);
            this.m_voAvg.Name = "m_voAvg";
            this.m_voAvg.Size = new System.Drawing.Size(50, 28);
            this.m_voAvg.TabIndex = 186;
            this.m_voAvg.Text = "123,456";
            this.m_voAvg.Unit = "";
            this.m_voAvg.Variable = null;
            this.m_voAvg.VariableWatch = null;
            this.m_voAvg.VariableWatchInverted = false;
            // 
            // m_voMax
            // 
            this.m_voMax.BackColorOff = System.Drawing.Color.Khaki;
            this.m_voMax.BackColorOn = System.Drawing.Color.DarkOrange;
            this.m_voMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voMax.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.Milliseconds, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.Seconds);
            this.m_voMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_voMax.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_voMax.ImageOff = null;
            this.m_voMax.ImageOn = null;
            this.m_voMax.Location = new System.Drawing.Point(344, 0);
            this.m_voMax.Name = "m_voMax";
            this.m_voMax.Size = new System.Drawing.Size(50, 28);
            this.m_voMax.TabIndex = 185;
            this.m_voMax.Text = "123,456";
            this.m_voMax.Unit = "";
            this.m_voMax.Variable = null;
            this.m_voMax.VariableWatch = null;
            this.m_voMax.VariableWatchInverted = false;
            // 
            // m_voTimeoutCount
            // 
            this.m_voTimeoutCount.BackColorOff = System.Drawing.Color.Khaki;
            this.m_voTimeoutCount.BackColorOn = System.Drawing.Color.DarkOrange;
            this.m_voTimeoutCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_voTimeoutCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_voTimeoutCount.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_voTimeoutCount.ImageOff = null;
            this.m_voTimeoutCount.ImageOn = null;
            this.m_voTimeoutCount.Location = new System.Drawing.Point(394, 0);
            this.m_voTimeoutCount.Name = "m_voTimeoutCount";
            this.m_voTimeoutCount.Size = new System.Drawing.Size(50, 28);
            this.m_voTimeoutCount.TabIndex = 184;
            this.m_voTimeoutCount.Text = "123,456";
            this.m_voTimeoutCount.Unit = "";
            this.m_voTimeoutCount.Variable = null;
            this.m_voTimeoutCount.VariableWatch = null;
            this.m_voTimeoutCount.VariableWatchInverted = false;
            // 
            // m_viTimeout
            // 
            this.m_viTimeout.BackColor = System.Drawing.Color.White;
            this.m_viTimeout.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viTimeout.DecimalDigits = 3;
            this.m_viTimeout.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.Milliseconds, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.Seconds);
            this.m_viTimeout.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_viTimeout.DisableInverted = false;
            this.m_viTimeout.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_viTimeout.Location = new System.Drawing.Point(444, 0);
            this.m_viTimeout.Name = "m_viTimeout";
            this.m_viTimeout.PasswordChar = '\0';
            this.m_viTimeout.PlaceholderText = "300,123";
            this.m_viTimeout.Size = new System.Drawing.Size(60, 28);
            this.m_viTimeout.TabIndex = 183;
            this.m_viTimeout.Unit = "";
            this.m_viTimeout.Value = "";
            this.m_viTimeout.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viTimeout.Variable = null;
            this.m_viTimeout.VariableDisable = null;
            // 
            // m_viTimeoutAdd
            // 
            this.m_viTimeoutAdd.BackColor = System.Drawing.Color.White;
            this.m_viTimeoutAdd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viTimeoutAdd.DecimalDigits = 3;
            this.m_viTimeoutAdd.TimeFactor = Bridelor.Core.Controls.Helper.CalculationHelper.GetTimeFactor(Bridelor.Core.Controls.Helper.CalculationHelper.PlcTimeBase.Milliseconds, Bridelor.Core.Controls.Helper.CalculationHelper.TimeUnit.Seconds);
            this.m_viTimeoutAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_viTimeoutAdd.DisableInverted = false;
            this.m_viTimeoutAdd.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_viTimeoutAdd.Location = new System.Drawing.Point(504, 0);
            this.m_viTimeoutAdd.Name = "m_viTimeoutAdd";
            this.m_viTimeoutAdd.PasswordChar = '\0';
            this.m_viTimeoutAdd.PlaceholderText = "300,123";
            this.m_viTimeoutAdd.Size = new System.Drawing.Size(60, 28);
            this.m_viTimeoutAdd.TabIndex = 182;
            this.m_viTimeoutAdd.Unit = "";
            this.m_viTimeoutAdd.Value = "";
            this.m_viTimeoutAdd.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viTimeoutAdd.Variable = null;
            this.m_viTimeoutAdd.VariableDisable = null;
            // 
            // m_vsDisable
            // 
            this.m_vsDisable.BorderControl = 3F;
            this.m_vsDisable.BorderWidth = 2F;
            this.m_vsDisable.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_vsDisable.Inverting = false;
            this.m_vsDisable.Location = new System.Drawing.Point(570, 0);
            this.m_vsDisable.Name = "m_vsDisable";
            this.m_vsDisable.Size = new System.Drawing.Size(60, 28);
            this.m_vsDisable.TabIndex = 190;
            this.m_vsDisable.Value = "";
            this.m_vsDisable.Variable = null;
            this.m_vsDisable.VariableDisable = null;
            this.m_vsDisable.VariableStatus = null;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(564, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(6, 28);
            this.panel1.TabIndex = 191;
            // 
            // BridelorStepTimeMonitoringControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_lblStep);
            this.Controls.Add(this.m_voAct);
            this.Controls.Add(this.m_voLast);
            this.Controls.Add(this.m_voMin);
            this.Controls.Add(this.m_voAvg);
            this.Controls.Add(this.m_voMax);
            this.Controls.Add(this.m_voTimeoutCount);
            this.Controls.Add(this.m_viTimeout);
            this.Controls.Add(this.m_viTimeoutAdd);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_vsDisable);
            this.Name = "BridelorStepTimeMonitoringControl";
            this.Size = new System.Drawing.Size(630, 28);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label m_lblStep;
        public Bridelor.Core.Controls.VarIn m_viTimeoutAdd;
        public Bridelor.Core.Controls.VarIn m_viTimeout;
        public Bridelor.Core.Controls.VarOut m_voTimeoutCount;
        public Bridelor.Core.Controls.VarOut m_voMax;
        public Bridelor.Core.Controls.VarOut m_voAvg;
        public Bridelor.Core.Controls.VarOut m_voMin;
        public Bridelor.Core.Controls.VarOut m_voLast;
        public Bridelor.Core.Controls.VarOut m_voAct;
        private System.Windows.Forms.Panel panel1;
        public Bridelor.Core.Controls.VarSwitchModern m_vsDisable;
    }
}
