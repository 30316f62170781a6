namespace Bridelor.Core.Controls
{
    partial class AlarmLine
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label m_lblDateTime;
        private System.Windows.Forms.Label m_lblAlarmText;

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
            this.m_lblDateTime = new System.Windows.Forms.Label();
            this.m_lblAlarmText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_lblDateTime
            // 
            this.m_lblDateTime.BackColor = System.Drawing.Color.Transparent;
            this.m_lblDateTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_lblDateTime.Location = new System.Drawing.Point(0, 0);
            this.m_lblDateTime.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.m_lblDateTime.Name = "m_lblDateTime";
            this.m_lblDateTime.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.m_lblDateTime.Size = new System.Drawing.Size(200, 76);
            this.m_lblDateTime.TabIndex = 0;
            this.m_lblDateTime.Text = "01.01.0001 00:00:00";
            this.m_lblDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblAlarmText
            // 
            this.m_lblAlarmText.BackColor = System.Drawing.Color.Transparent;
            this.m_lblAlarmText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblAlarmText.Location = new System.Drawing.Point(200, 0);
            this.m_lblAlarmText.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.m_lblAlarmText.Name = "m_lblAlarmText";
            this.m_lblAlarmText.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.m_lblAlarmText.Size = new System.Drawing.Size(750, 76);
            this.m_lblAlarmText.TabIndex = 1;
            this.m_lblAlarmText.Text = "m_lblAlarmText";
            this.m_lblAlarmText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AlarmLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.m_lblAlarmText);
            this.Controls.Add(this.m_lblDateTime);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "AlarmLine";
            this.Size = new System.Drawing.Size(950, 76);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
