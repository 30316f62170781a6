namespace Bridelor.Core.Controls
{
    partial class DiagEtherCAT
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView m_dgvFiles;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmOutTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmAckTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dgvFiles = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmOutTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmAckTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvFiles
            // 
            this.m_dgvFiles.AllowUserToAddRows = false;
            this.m_dgvFiles.AllowUserToDeleteRows = false;
            this.m_dgvFiles.AllowUserToResizeColumns = false;
            this.m_dgvFiles.AllowUserToResizeRows = false;
            this.m_dgvFiles.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.m_dgvFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvFiles.ColumnHeadersHeight = 30;
            this.m_dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.AlarmOutTime,
            this.AlarmTime,
            this.AlarmAckTime,
            this.Column1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvFiles.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvFiles.Location = new System.Drawing.Point(0, 0);
            this.m_dgvFiles.Name = "m_dgvFiles";
            this.m_dgvFiles.ReadOnly = true;
            this.m_dgvFiles.RowHeadersWidth = 30;
            this.m_dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvFiles.Size = new System.Drawing.Size(1185, 553);
            this.m_dgvFiles.TabIndex = 22;
            this.m_dgvFiles.Resize += new System.EventHandler(this.m_dgvFiles_Resize);
            // 
            // ID
            // 
            this.ID.HeaderText = "No.";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Width = 50;
            // 
            // AlarmOutTime
            // 
            this.AlarmOutTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlarmOutTime.HeaderText = "Variable Group";
            this.AlarmOutTime.Name = "AlarmOutTime";
            this.AlarmOutTime.ReadOnly = true;
            this.AlarmOutTime.Width = 250;
            // 
            // AlarmTime
            // 
            this.AlarmTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlarmTime.HeaderText = "Variable Name";
            this.AlarmTime.Name = "AlarmTime";
            this.AlarmTime.ReadOnly = true;
            this.AlarmTime.Width = 300;
            // 
            // AlarmAckTime
            // 
            this.AlarmAckTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlarmAckTime.HeaderText = "Value saved";
            this.AlarmAckTime.Name = "AlarmAckTime";
            this.AlarmAckTime.ReadOnly = true;
            this.AlarmAckTime.Width = 150;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Value timestamp";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // DiagEtherCAT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_dgvFiles);
            this.Name = "ProcessSetValueList";
            this.Size = new System.Drawing.Size(1185, 553);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFiles)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
