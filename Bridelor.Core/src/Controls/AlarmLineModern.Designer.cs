namespace Bridelor.Core.Controls
{
    partial class AlarmLineModern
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
            this.m_lblDateTime = new System.Windows.Forms.Label();
            this.m_pbError = new System.Windows.Forms.PictureBox();
            this.m_pnlClockCount = new System.Windows.Forms.Panel();
            this.m_lblAlarmText = new System.Windows.Forms.Label();
            this.m_lblAlarmCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbError)).BeginInit();
            this.m_pnlClockCount.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblDateTime
            // 
            this.m_lblDateTime.BackColor = System.Drawing.Color.Transparent;
            this.m_lblDateTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblDateTime.Location = new System.Drawing.Point(0, 0);
            this.m_lblDateTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblDateTime.Name = "m_lblDateTime";
            this.m_lblDateTime.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.m_lblDateTime.Size = new System.Drawing.Size(160, 32);
            this.m_lblDateTime.TabIndex = 0;
            this.m_lblDateTime.Text = "01.01.0001 00:00:00";
            this.m_lblDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pbError
            // 
            this.m_pbError.BackgroundImage = global::Bridelor.Core.Properties.Resources.error_40;
            this.m_pbError.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_pbError.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pbError.Location = new System.Drawing.Point(0, 0);
            this.m_pbError.Margin = new System.Windows.Forms.Padding(2);
            this.m_pbError.Name = "m_pbError";
            this.m_pbError.Size = new System.Drawing.Size(50, 65);
            this.m_pbError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_pbError.TabIndex = 38;
            this.m_pbError.TabStop = false;
            this.m_pbError.Visible = false;
            // 
            // m_pnlClockCount
            // 
            this.m_pnlClockCount.Controls.Add(this.m_lblAlarmCount);
            this.m_pnlClockCount.Controls.Add(this.m_lblDateTime);
            this.m_pnlClockCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pnlClockCount.Location = new System.Drawing.Point(50, 0);
            this.m_pnlClockCount.Name = "m_pnlClockCount";
            this.m_pnlClockCount.Size = new System.Drawing.Size(160, 65);
            this.m_pnlClockCount.TabIndex = 39;
            // 
            // m_lblAlarmText
            // 
            this.m_lblAlarmText.BackColor = System.Drawing.Color.Transparent;
            this.m_lblAlarmText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblAlarmText.Location = new System.Drawing.Point(210, 0);
            this.m_lblAlarmText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblAlarmText.Name = "m_lblAlarmText";
            this.m_lblAlarmText.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.m_lblAlarmText.Size = new System.Drawing.Size(553, 65);
            this.m_lblAlarmText.TabIndex = 40;
            this.m_lblAlarmText.Text = "m_lblAlarmText";
            this.m_lblAlarmText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblAlarmCount
            // 
            this.m_lblAlarmCount.BackColor = System.Drawing.Color.Transparent;
            this.m_lblAlarmCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lblAlarmCount.Location = new System.Drawing.Point(0, 33);
            this.m_lblAlarmCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblAlarmCount.Name = "m_lblAlarmCount";
            this.m_lblAlarmCount.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.m_lblAlarmCount.Size = new System.Drawing.Size(160, 32);
            this.m_lblAlarmCount.TabIndex = 1;
            this.m_lblAlarmCount.Text = "Alarms: 0";
            this.m_lblAlarmCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AlarmLineModern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_lblAlarmText);
            this.Controls.Add(this.m_pnlClockCount);
            this.Controls.Add(this.m_pbError);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AlarmLineModern";
            this.Size = new System.Drawing.Size(763, 65);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbError)).EndInit();
            this.m_pnlClockCount.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Globalization.CultureInfo currentCulture;
        private System.Windows.Forms.Label m_lblDateTime;
        private System.Windows.Forms.PictureBox m_pbError;
        private System.Windows.Forms.Panel m_pnlClockCount;
        private System.Windows.Forms.Label m_lblAlarmText;
        private System.Windows.Forms.Label m_lblAlarmCount;
    }
}
