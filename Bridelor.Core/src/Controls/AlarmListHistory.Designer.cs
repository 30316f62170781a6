using Bridelor.Core.Properties;

namespace Bridelor.Core.Controls
{
    partial class AlarmListHistory
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_cbFilterYear = new System.Windows.Forms.ComboBox();
            this.m_cbShowWarnings = new System.Windows.Forms.CheckBox();
            this.m_cbShowSystemalarms = new System.Windows.Forms.CheckBox();
            this.m_lblCount = new System.Windows.Forms.Label();
            this.m_cbFilterMonth = new System.Windows.Forms.ComboBox();
            this.m_cbRange = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_btRefresh = new Bridelor.Core.Controls.IconButton();
            this.AlarmState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mitarbeiter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmOutTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmAckTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvAlarms = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAlarms)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cbFilterYear
            // 
            this.m_cbFilterYear.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_cbFilterYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbFilterYear.Enabled = false;
            this.m_cbFilterYear.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_cbFilterYear.Location = new System.Drawing.Point(455, 5);
            this.m_cbFilterYear.MaxDropDownItems = 10;
            this.m_cbFilterYear.Name = "m_cbFilterYear";
            this.m_cbFilterYear.Size = new System.Drawing.Size(113, 33);
            this.m_cbFilterYear.TabIndex = 19;
            // 
            // m_cbShowWarnings
            // 
            this.m_cbShowWarnings.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_cbShowWarnings.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cbShowWarnings.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_cbShowWarnings.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.m_cbShowWarnings.FlatAppearance.CheckedBackColor = System.Drawing.Color.SkyBlue;
            this.m_cbShowWarnings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cbShowWarnings.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_cbShowWarnings.Location = new System.Drawing.Point(5, 5);
            this.m_cbShowWarnings.Name = "m_cbShowWarnings";
            this.m_cbShowWarnings.Size = new System.Drawing.Size(100, 40);
            this.m_cbShowWarnings.TabIndex = 25;
            this.m_cbShowWarnings.Text = "Warnungen\r\nanzeigen";
            this.m_cbShowWarnings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_cbShowWarnings.UseVisualStyleBackColor = true;
            // 
            // m_cbShowSystemalarms
            // 
            this.m_cbShowSystemalarms.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_cbShowSystemalarms.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cbShowSystemalarms.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_cbShowSystemalarms.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.m_cbShowSystemalarms.FlatAppearance.CheckedBackColor = System.Drawing.Color.SkyBlue;
            this.m_cbShowSystemalarms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cbShowSystemalarms.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_cbShowSystemalarms.Location = new System.Drawing.Point(110, 5);
            this.m_cbShowSystemalarms.Name = "m_cbShowSystemalarms";
            this.m_cbShowSystemalarms.Size = new System.Drawing.Size(100, 40);
            this.m_cbShowSystemalarms.TabIndex = 26;
            this.m_cbShowSystemalarms.Text = "Systemalarme\r\nanzeigen";
            this.m_cbShowSystemalarms.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_cbShowSystemalarms.UseVisualStyleBackColor = true;
            // 
            // m_lblCount
            // 
            this.m_lblCount.AutoSize = true;
            this.m_lblCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_lblCount.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.m_lblCount.Location = new System.Drawing.Point(210, 5);
            this.m_lblCount.Name = "m_lblCount";
            this.m_lblCount.Size = new System.Drawing.Size(74, 39);
            this.m_lblCount.TabIndex = 27;
            this.m_lblCount.Text = "alarm count: \r\n0 loaded, \r\n0 displayed";
            // 
            // m_cbFilterMonth
            // 
            this.m_cbFilterMonth.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_cbFilterMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbFilterMonth.Enabled = false;
            this.m_cbFilterMonth.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_cbFilterMonth.Location = new System.Drawing.Point(573, 5);
            this.m_cbFilterMonth.MaxDropDownItems = 12;
            this.m_cbFilterMonth.Name = "m_cbFilterMonth";
            this.m_cbFilterMonth.Size = new System.Drawing.Size(172, 33);
            this.m_cbFilterMonth.TabIndex = 20;
            // 
            // m_cbRange
            // 
            this.m_cbRange.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_cbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbRange.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_cbRange.Items.AddRange(new object[] {
            "Zeige letzten 3 Tage",
            "Zeige letzten 7 Tage",
            "Zeige letzten 30 Tage",
            "Monatsangabe"});
            this.m_cbRange.Location = new System.Drawing.Point(750, 5);
            this.m_cbRange.MaxDropDownItems = 10;
            this.m_cbRange.Name = "m_cbRange";
            this.m_cbRange.Size = new System.Drawing.Size(228, 33);
            this.m_cbRange.TabIndex = 28;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cbFilterYear);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.m_cbFilterMonth);
            this.panel1.Controls.Add(this.m_lblCount);
            this.panel1.Controls.Add(this.m_cbShowSystemalarms);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.m_cbShowWarnings);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.m_cbRange);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.m_btRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 159);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(1147, 50);
            this.panel1.TabIndex = 29;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(568, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(5, 40);
            this.panel3.TabIndex = 33;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(105, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 40);
            this.panel2.TabIndex = 29;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(745, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(5, 40);
            this.panel6.TabIndex = 32;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(978, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(5, 40);
            this.panel5.TabIndex = 31;
            // 
            // m_btRefresh
            // 
            this.m_btRefresh.BackColor = System.Drawing.Color.Transparent;
            this.m_btRefresh.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_btRefresh.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_btRefresh.Icon = null;
            this.m_btRefresh.IconDisabled = null;
            this.m_btRefresh.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btRefresh.Image = Resources.metro_refresh;
            this.m_btRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btRefresh.Location = new System.Drawing.Point(983, 5);
            this.m_btRefresh.Name = "m_btRefresh";
            this.m_btRefresh.Size = new System.Drawing.Size(159, 40);
            this.m_btRefresh.TabIndex = 23;
            this.m_btRefresh.Text = "       Aktualisieren";
            this.m_btRefresh.UseVisualStyleBackColor = false;
            this.m_btRefresh.Click += new System.EventHandler(this.m_btRefresh_Click);
            // 
            // AlarmState
            // 
            this.AlarmState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlarmState.HeaderText = "Status";
            this.AlarmState.Name = "AlarmState";
            this.AlarmState.ReadOnly = true;
            this.AlarmState.Visible = false;
            this.AlarmState.Width = 150;
            // 
            // AlarmText
            // 
            this.AlarmText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AlarmText.HeaderText = "Störungstext";
            this.AlarmText.Name = "AlarmText";
            this.AlarmText.ReadOnly = true;
            this.AlarmText.Width = 112;
            // 
            // Mitarbeiter
            // 
            this.Mitarbeiter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Mitarbeiter.HeaderText = "Mitarbeiter";
            this.Mitarbeiter.Name = "Mitarbeiter";
            this.Mitarbeiter.ReadOnly = true;
            // 
            // AlarmOutTime
            // 
            this.AlarmOutTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlarmOutTime.HeaderText = "Deaktivierungszeit";
            this.AlarmOutTime.Name = "AlarmOutTime";
            this.AlarmOutTime.ReadOnly = true;
            this.AlarmOutTime.Width = 133;
            // 
            // AlarmAckTime
            // 
            this.AlarmAckTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlarmAckTime.HeaderText = "Quittiert";
            this.AlarmAckTime.Name = "AlarmAckTime";
            this.AlarmAckTime.ReadOnly = true;
            this.AlarmAckTime.Width = 133;
            // 
            // AlarmTime
            // 
            this.AlarmTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlarmTime.HeaderText = "Aktivierungszeit";
            this.AlarmTime.Name = "AlarmTime";
            this.AlarmTime.ReadOnly = true;
            this.AlarmTime.Width = 133;
            // 
            // m_dgvAlarms
            // 
            this.m_dgvAlarms.AllowUserToAddRows = false;
            this.m_dgvAlarms.AllowUserToDeleteRows = false;
            this.m_dgvAlarms.AllowUserToResizeColumns = false;
            this.m_dgvAlarms.AllowUserToResizeRows = false;
            this.m_dgvAlarms.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.m_dgvAlarms.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvAlarms.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvAlarms.ColumnHeadersHeight = 30;
            this.m_dgvAlarms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvAlarms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AlarmTime,
            this.AlarmAckTime,
            this.AlarmOutTime,
            this.Mitarbeiter,
            this.AlarmText,
            this.AlarmState});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.OrangeRed;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvAlarms.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvAlarms.Location = new System.Drawing.Point(0, 0);
            this.m_dgvAlarms.Name = "m_dgvAlarms";
            this.m_dgvAlarms.ReadOnly = true;
            this.m_dgvAlarms.RowHeadersWidth = 30;
            this.m_dgvAlarms.RowTemplate.Height = 26;
            this.m_dgvAlarms.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvAlarms.Size = new System.Drawing.Size(1147, 159);
            this.m_dgvAlarms.TabIndex = 22;
            // 
            // AlarmListHistory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_dgvAlarms);
            this.Controls.Add(this.panel1);
            this.Name = "AlarmListHistory";
            this.Size = new System.Drawing.Size(1147, 209);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAlarms)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox m_cbFilterYear;
        private IconButton m_btRefresh;
        private System.Windows.Forms.CheckBox m_cbShowWarnings;
        private System.Windows.Forms.CheckBox m_cbShowSystemalarms;
        private System.Windows.Forms.Label m_lblCount;
        private System.Windows.Forms.ComboBox m_cbFilterMonth;
        private System.Windows.Forms.ComboBox m_cbRange;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmState;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmText;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mitarbeiter;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmOutTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmAckTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmTime;
        private System.Windows.Forms.DataGridView m_dgvAlarms;
    }
}
