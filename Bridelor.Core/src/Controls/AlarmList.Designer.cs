namespace Bridelor.Core.Controls
{
    partial class AlarmList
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dgvAlarms = new System.Windows.Forms.DataGridView();
            this.m_lblCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAlarms)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvAlarms
            // 
            this.m_dgvAlarms.AllowUserToAddRows = false;
            this.m_dgvAlarms.AllowUserToDeleteRows = false;
            this.m_dgvAlarms.AllowUserToResizeRows = false;
            this.m_dgvAlarms.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.m_dgvAlarms.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvAlarms.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvAlarms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.OrangeRed;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvAlarms.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvAlarms.Location = new System.Drawing.Point(0, 0);
            this.m_dgvAlarms.MultiSelect = false;
            this.m_dgvAlarms.Name = "m_dgvAlarms";
            this.m_dgvAlarms.ReadOnly = true;
            this.m_dgvAlarms.RowHeadersWidth = 30;
            this.m_dgvAlarms.RowTemplate.Height = 30;
            this.m_dgvAlarms.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvAlarms.ShowCellErrors = false;
            this.m_dgvAlarms.ShowCellToolTips = false;
            this.m_dgvAlarms.ShowEditingIcon = false;
            this.m_dgvAlarms.ShowRowErrors = false;
            this.m_dgvAlarms.Size = new System.Drawing.Size(1195, 432);
            this.m_dgvAlarms.TabIndex = 0;
            // 
            // m_lblCount
            // 
            this.m_lblCount.AutoSize = true;
            this.m_lblCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lblCount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.m_lblCount.Location = new System.Drawing.Point(0, 432);
            this.m_lblCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblCount.Name = "m_lblCount";
            this.m_lblCount.Size = new System.Drawing.Size(80, 13);
            this.m_lblCount.TabIndex = 1;
            this.m_lblCount.Text = "alarm count: 0";
            // 
            // AlarmList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dgvAlarms);
            this.Controls.Add(this.m_lblCount);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "AlarmList";
            this.Size = new System.Drawing.Size(1195, 445);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAlarms)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView m_dgvAlarms;
        private System.Windows.Forms.Label m_lblCount;
    }
}
