namespace GarreZa.HMI
{
    partial class BridelorStepTimeMonitoringHeaderControl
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
            this.m_lblTimeoutAdd = new System.Windows.Forms.Label();
            this.m_lblHeaderTimeout = new System.Windows.Forms.Label();
            this.m_lblHeaderTimeoutCount = new System.Windows.Forms.Label();
            this.m_lblHeaderMax = new System.Windows.Forms.Label();
            this.m_lblHeaderAvg = new System.Windows.Forms.Label();
            this.m_lblHeaderMin = new System.Windows.Forms.Label();
            this.m_lblHeaderLast = new System.Windows.Forms.Label();
            this.m_lblHeaderActual = new System.Windows.Forms.Label();
            this.m_lblHeaderDisableTimeout = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_lblStep
            // 
            this.m_lblStep.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_lblStep.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblStep.Location = new System.Drawing.Point(0, 0);
            this.m_lblStep.Name = "m_lblStep";
            this.m_lblStep.Size = new System.Drawing.Size(144, 35);
            this.m_lblStep.TabIndex = 28;
            this.m_lblStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblTimeoutAdd
            // 
            this.m_lblTimeoutAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_lblTimeoutAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTimeoutAdd.Location = new System.Drawing.Point(504, 0);
            this.m_lblTimeoutAdd.Name = "m_lblTimeoutAdd";
            this.m_lblTimeoutAdd.Size = new System.Drawing.Size(60, 35);
            this.m_lblTimeoutAdd.TabIndex = 29;
            this.m_lblTimeoutAdd.Text = "Timeout Add.";
            this.m_lblTimeoutAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_lblHeaderTimeout
            // 
            this.m_lblHeaderTimeout.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_lblHeaderTimeout.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHeaderTimeout.Location = new System.Drawing.Point(444, 0);
            this.m_lblHeaderTimeout.Name = "m_lblHeaderTimeout";
            this.m_lblHeaderTimeout.Size = new System.Drawing.Size(60, 35);
            this.m_lblHeaderTimeout.TabIndex = 30;
            this.m_lblHeaderTimeout.Text = "Timeout";
            this.m_lblHeaderTimeout.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_lblHeaderTimeoutCount
            // 
            this.m_lblHeaderTimeoutCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_lblHeaderTimeoutCount.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHeaderTimeoutCount.Location = new System.Drawing.Point(394, 0);
            this.m_lblHeaderTimeoutCount.Name = "m_lblHeaderTimeoutCount";
            this.m_lblHeaderTimeoutCount.Size = new System.Drawing.Size(50, 35);
            this.m_lblHeaderTimeoutCount.TabIndex = 31;
            this.m_lblHeaderTimeoutCount.Text = "Timeout Count";
            this.m_lblHeaderTimeoutCount.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_lblHeaderMax
            // 
            this.m_lblHeaderMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_lblHeaderMax.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHeaderMax.Location = new System.Drawing.Point(344, 0);
            this.m_lblHeaderMax.Name = "m_lblHeaderMax";
            this.m_lblHeaderMax.Size = new System.Drawing.Size(50, 35);
            this.m_lblHeaderMax.TabIndex = 32;
            this.m_lblHeaderMax.Text = "Max";
            this.m_lblHeaderMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_lblHeaderAvg
            // 
            this.m_lblHeaderAvg.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_lblHeaderAvg.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHeaderAvg.Location = new System.Drawing.Point(294, 0);
            this.m_lblHeaderAvg.Name = "m_lblHeaderAvg";
            this.m_lblHeaderAvg.Size = new System.Drawing.Size(50, 35);
            this.m_lblHeaderAvg.TabIndex = 33;
            this.m_lblHeaderAvg.Text = "Avg";
            this.m_lblHeaderAvg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_lblHeaderMin
            // 
            this.m_lblHeaderMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_lblHeaderMin.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHeaderMin.Location = new System.Drawing.Point(244, 0);
            this.m_lblHeaderMin.Name = "m_lblHeaderMin";
            this.m_lblHeaderMin.Size = new System.Drawing.Size(50, 35);
            this.m_lblHeaderMin.TabIndex = 34;
            this.m_lblHeaderMin.Text = "Min";
            this.m_lblHeaderMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_lblHeaderLast
            // 
            this.m_lblHeaderLast.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_lblHeaderLast.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHeaderLast.Location = new System.Drawing.Point(194, 0);
            this.m_lblHeaderLast.Name = "m_lblHeaderLast";
            this.m_lblHeaderLast.Size = new System.Drawing.Size(50, 35);
            this.m_lblHeaderLast.TabIndex = 35;
            this.m_lblHeaderLast.Text = "Last";
            this.m_lblHeaderLast.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_lblHeaderActual
            // 
            this.m_lblHeaderActual.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_lblHeaderActual.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHeaderActual.Location = new System.Drawing.Point(144, 0);
            this.m_lblHeaderActual.Name = "m_lblHeaderActual";
            this.m_lblHeaderActual.Size = new System.Drawing.Size(50, 35);
            this.m_lblHeaderActual.TabIndex = 36;
            this.m_lblHeaderActual.Text = "Actual";
            this.m_lblHeaderActual.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_lblHeaderDisableTimeout
            // 
            this.m_lblHeaderDisableTimeout.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_lblHeaderDisableTimeout.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHeaderDisableTimeout.Location = new System.Drawing.Point(564, 0);
            this.m_lblHeaderDisableTimeout.Name = "m_lblHeaderDisableTimeout";
            this.m_lblHeaderDisableTimeout.Size = new System.Drawing.Size(66, 35);
            this.m_lblHeaderDisableTimeout.TabIndex = 37;
            this.m_lblHeaderDisableTimeout.Text = "Disable Timeout";
            this.m_lblHeaderDisableTimeout.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // BridelorStepTimeMonitoringHeaderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_lblStep);
            this.Controls.Add(this.m_lblHeaderActual);
            this.Controls.Add(this.m_lblHeaderLast);
            this.Controls.Add(this.m_lblHeaderMin);
            this.Controls.Add(this.m_lblHeaderAvg);
            this.Controls.Add(this.m_lblHeaderMax);
            this.Controls.Add(this.m_lblHeaderTimeoutCount);
            this.Controls.Add(this.m_lblHeaderTimeout);
            this.Controls.Add(this.m_lblTimeoutAdd);
            this.Controls.Add(this.m_lblHeaderDisableTimeout);
            this.Name = "BridelorStepTimeMonitoringHeaderControl";
            this.Size = new System.Drawing.Size(630, 35);
            this.ResumeLayout(false);
        }



        #endregion
        public System.Windows.Forms.Label m_lblStep;
        private System.Windows.Forms.Label m_lblTimeoutAdd;
        private System.Windows.Forms.Label m_lblHeaderTimeout;
        private System.Windows.Forms.Label m_lblHeaderTimeoutCount;
        private System.Windows.Forms.Label m_lblHeaderMax;
        private System.Windows.Forms.Label m_lblHeaderAvg;
        private System.Windows.Forms.Label m_lblHeaderMin;
        private System.Windows.Forms.Label m_lblHeaderLast;
        private System.Windows.Forms.Label m_lblHeaderActual;
        private System.Windows.Forms.Label m_lblHeaderDisableTimeout;
    }
}
