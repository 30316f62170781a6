#pragma warning disable IDE1006 // Benennungsstile

namespace Bridelor.Core.Controls
{
    partial class AlarmListHistoryModern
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_cbFilterYear = new System.Windows.Forms.ComboBox();
            this.m_dgvAlarms = new System.Windows.Forms.DataGridView();
            this.AlarmTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmAckTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmOutTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_lblCount = new System.Windows.Forms.Label();
            this.m_cbFilterMonth = new System.Windows.Forms.ComboBox();
            this.m_cbRange = new System.Windows.Forms.ComboBox();
            this.m_pBottom = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cbShowInformation = new System.Windows.Forms.CheckBox();
            this.m_cbShowAcknowledged = new System.Windows.Forms.CheckBox();
            this.m_cbShowSystemalarms = new System.Windows.Forms.CheckBox();
            this.m_cbShowDeactivated = new System.Windows.Forms.CheckBox();
            this.m_cbShowInterlocks = new System.Windows.Forms.CheckBox();
            this.m_cbShowActivated = new System.Windows.Forms.CheckBox();
            this.m_cbShowSetProcessValues = new System.Windows.Forms.CheckBox();
            this.m_cbShowWarnings = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_btRefresh = new IconButton();
            this.m_pbBack = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAlarms)).BeginInit();
            this.m_pBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cbFilterYear
            // 
            this.m_cbFilterYear.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_cbFilterYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbFilterYear.Enabled = false;
            this.m_cbFilterYear.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_cbFilterYear.Location = new System.Drawing.Point(559, 5);
            this.m_cbFilterYear.MaxDropDownItems = 10;
            this.m_cbFilterYear.Name = "m_cbFilterYear";
            this.m_cbFilterYear.Size = new System.Drawing.Size(113, 33);
            this.m_cbFilterYear.TabIndex = 19;
            // 
            // m_dgvAlarms
            // 
            this.m_dgvAlarms.AllowUserToAddRows = false;
            this.m_dgvAlarms.AllowUserToDeleteRows = false;
            this.m_dgvAlarms.AllowUserToResizeColumns = false;
            this.m_dgvAlarms.AllowUserToResizeRows = false;
            this.m_dgvAlarms.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.m_dgvAlarms.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvAlarms.ColumnHeadersHeight = 30;
            this.m_dgvAlarms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvAlarms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AlarmTime,
            this.AlarmAckTime,
            this.AlarmOutTime,
            this.AlarmText,
            this.AlarmState});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.OrangeRed;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvAlarms.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvAlarms.Location = new System.Drawing.Point(0, 0);
            this.m_dgvAlarms.Name = "m_dgvAlarms";
            this.m_dgvAlarms.ReadOnly = true;
            this.m_dgvAlarms.RowHeadersWidth = 30;
            this.m_dgvAlarms.RowTemplate.Height = 24;
            this.m_dgvAlarms.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvAlarms.Size = new System.Drawing.Size(1147, 149);
            this.m_dgvAlarms.TabIndex = 22;
            this.m_dgvAlarms.CellContentClick += m_dgvAlarms_CellContentClick;
            // 
            // AlarmTime
            // 
            this.AlarmTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlarmTime.HeaderText = "Aktivierungszeit";
            this.AlarmTime.Name = "AlarmTime";
            this.AlarmTime.ReadOnly = true;
            this.AlarmTime.Width = 133;
            // 
            // AlarmAckTime
            // 
            this.AlarmAckTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlarmAckTime.HeaderText = "Quittiert";
            this.AlarmAckTime.Name = "AlarmAckTime";
            this.AlarmAckTime.ReadOnly = true;
            this.AlarmAckTime.Width = 133;
            // 
            // AlarmOutTime
            // 
            this.AlarmOutTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlarmOutTime.HeaderText = "Deaktivierungszeit";
            this.AlarmOutTime.Name = "AlarmOutTime";
            this.AlarmOutTime.ReadOnly = true;
            this.AlarmOutTime.Width = 133;
            // 
            // AlarmText
            // 
            this.AlarmText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AlarmText.HeaderText = "Störungstext";
            this.AlarmText.Name = "AlarmText";
            this.AlarmText.ReadOnly = true;
            this.AlarmText.Width = 98;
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
            // m_lblCount
            // 
            this.m_lblCount.AutoSize = true;
            this.m_lblCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_lblCount.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.m_lblCount.Location = new System.Drawing.Point(5, 5);
            this.m_lblCount.Name = "m_lblCount";
            this.m_lblCount.Size = new System.Drawing.Size(65, 26);
            this.m_lblCount.TabIndex = 27;
            this.m_lblCount.Text = "0 loaded\r\n0 displayed";
            this.m_lblCount.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_cbFilterMonth
            // 
            this.m_cbFilterMonth.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_cbFilterMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbFilterMonth.Enabled = false;
            this.m_cbFilterMonth.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_cbFilterMonth.Location = new System.Drawing.Point(677, 5);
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
            this.m_cbRange.Location = new System.Drawing.Point(854, 5);
            this.m_cbRange.MaxDropDownItems = 10;
            this.m_cbRange.Name = "m_cbRange";
            this.m_cbRange.Size = new System.Drawing.Size(228, 33);
            this.m_cbRange.TabIndex = 28;
            // 
            // m_pBottom
            // 
            this.m_pBottom.Controls.Add(this.panel1);
            this.m_pBottom.Controls.Add(this.panel2);
            this.m_pBottom.Controls.Add(this.m_cbFilterYear);
            this.m_pBottom.Controls.Add(this.m_lblCount);
            this.m_pBottom.Controls.Add(this.panel3);
            this.m_pBottom.Controls.Add(this.m_cbFilterMonth);
            this.m_pBottom.Controls.Add(this.panel6);
            this.m_pBottom.Controls.Add(this.m_cbRange);
            this.m_pBottom.Controls.Add(this.panel5);
            this.m_pBottom.Controls.Add(this.m_btRefresh);
            this.m_pBottom.Controls.Add(this.m_pbBack);
            this.m_pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pBottom.Location = new System.Drawing.Point(0, 149);
            this.m_pBottom.Name = "m_pBottom";
            this.m_pBottom.Padding = new System.Windows.Forms.Padding(5);
            this.m_pBottom.Size = new System.Drawing.Size(1147, 60);
            this.m_pBottom.TabIndex = 29;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cbShowInformation);
            this.panel1.Controls.Add(this.m_cbShowAcknowledged);
            this.panel1.Controls.Add(this.m_cbShowSystemalarms);
            this.panel1.Controls.Add(this.m_cbShowDeactivated);
            this.panel1.Controls.Add(this.m_cbShowInterlocks);
            this.panel1.Controls.Add(this.m_cbShowActivated);
            this.panel1.Controls.Add(this.m_cbShowSetProcessValues);
            this.panel1.Controls.Add(this.m_cbShowWarnings);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(139, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(415, 50);
            this.panel1.TabIndex = 38;
            // 
            // m_cbShowInformation
            // 
            this.m_cbShowInformation.AutoSize = true;
            this.m_cbShowInformation.Location = new System.Drawing.Point(271, 17);
            this.m_cbShowInformation.Margin = new System.Windows.Forms.Padding(0);
            this.m_cbShowInformation.Name = "m_cbShowInformation";
            this.m_cbShowInformation.Size = new System.Drawing.Size(119, 17);
            this.m_cbShowInformation.TabIndex = 8;
            this.m_cbShowInformation.Text = "Show information";
            this.m_cbShowInformation.UseVisualStyleBackColor = true;
            // 
            // m_cbShowAcknowledged
            // 
            this.m_cbShowAcknowledged.AutoSize = true;
            this.m_cbShowAcknowledged.Checked = true;
            this.m_cbShowAcknowledged.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_cbShowAcknowledged.Location = new System.Drawing.Point(0, 34);
            this.m_cbShowAcknowledged.Margin = new System.Windows.Forms.Padding(0);
            this.m_cbShowAcknowledged.Name = "m_cbShowAcknowledged";
            this.m_cbShowAcknowledged.Size = new System.Drawing.Size(134, 17);
            this.m_cbShowAcknowledged.TabIndex = 7;
            this.m_cbShowAcknowledged.Text = "Show acknowledged";
            this.m_cbShowAcknowledged.UseVisualStyleBackColor = true;
            // 
            // m_cbShowSystemalarms
            // 
            this.m_cbShowSystemalarms.AutoSize = true;
            this.m_cbShowSystemalarms.Location = new System.Drawing.Point(143, 0);
            this.m_cbShowSystemalarms.Margin = new System.Windows.Forms.Padding(0);
            this.m_cbShowSystemalarms.Name = "m_cbShowSystemalarms";
            this.m_cbShowSystemalarms.Size = new System.Drawing.Size(128, 17);
            this.m_cbShowSystemalarms.TabIndex = 0;
            this.m_cbShowSystemalarms.Text = "Show system alarms";
            this.m_cbShowSystemalarms.UseVisualStyleBackColor = true;
            // 
            // m_cbShowDeactivated
            // 
            this.m_cbShowDeactivated.AutoSize = true;
            this.m_cbShowDeactivated.Checked = true;
            this.m_cbShowDeactivated.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_cbShowDeactivated.Location = new System.Drawing.Point(0, 17);
            this.m_cbShowDeactivated.Margin = new System.Windows.Forms.Padding(0);
            this.m_cbShowDeactivated.Name = "m_cbShowDeactivated";
            this.m_cbShowDeactivated.Size = new System.Drawing.Size(117, 17);
            this.m_cbShowDeactivated.TabIndex = 6;
            this.m_cbShowDeactivated.Text = "Show deactivated";
            this.m_cbShowDeactivated.UseVisualStyleBackColor = true;
            // 
            // m_cbShowInterlocks
            // 
            this.m_cbShowInterlocks.AutoSize = true;
            this.m_cbShowInterlocks.Location = new System.Drawing.Point(143, 34);
            this.m_cbShowInterlocks.Margin = new System.Windows.Forms.Padding(0);
            this.m_cbShowInterlocks.Name = "m_cbShowInterlocks";
            this.m_cbShowInterlocks.Size = new System.Drawing.Size(108, 17);
            this.m_cbShowInterlocks.TabIndex = 2;
            this.m_cbShowInterlocks.Text = "Show interlocks";
            this.m_cbShowInterlocks.UseVisualStyleBackColor = true;
            // 
            // m_cbShowActivated
            // 
            this.m_cbShowActivated.AutoSize = true;
            this.m_cbShowActivated.Checked = true;
            this.m_cbShowActivated.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_cbShowActivated.Location = new System.Drawing.Point(0, 0);
            this.m_cbShowActivated.Margin = new System.Windows.Forms.Padding(0);
            this.m_cbShowActivated.Name = "m_cbShowActivated";
            this.m_cbShowActivated.Size = new System.Drawing.Size(104, 17);
            this.m_cbShowActivated.TabIndex = 5;
            this.m_cbShowActivated.Text = "Show activated";
            this.m_cbShowActivated.UseVisualStyleBackColor = true;
            // 
            // m_cbShowSetProcessValues
            // 
            this.m_cbShowSetProcessValues.AutoSize = true;
            this.m_cbShowSetProcessValues.Location = new System.Drawing.Point(271, 0);
            this.m_cbShowSetProcessValues.Margin = new System.Windows.Forms.Padding(0);
            this.m_cbShowSetProcessValues.Name = "m_cbShowSetProcessValues";
            this.m_cbShowSetProcessValues.Size = new System.Drawing.Size(150, 17);
            this.m_cbShowSetProcessValues.TabIndex = 3;
            this.m_cbShowSetProcessValues.Text = "Show set process values";
            this.m_cbShowSetProcessValues.UseVisualStyleBackColor = true;
            // 
            // m_cbShowWarnings
            // 
            this.m_cbShowWarnings.AutoSize = true;
            this.m_cbShowWarnings.Checked = true;
            this.m_cbShowWarnings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_cbShowWarnings.Location = new System.Drawing.Point(143, 17);
            this.m_cbShowWarnings.Margin = new System.Windows.Forms.Padding(0);
            this.m_cbShowWarnings.Name = "m_cbShowWarnings";
            this.m_cbShowWarnings.Size = new System.Drawing.Size(106, 17);
            this.m_cbShowWarnings.TabIndex = 1;
            this.m_cbShowWarnings.Text = "Show warnings";
            this.m_cbShowWarnings.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(554, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 50);
            this.panel2.TabIndex = 39;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(672, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(5, 50);
            this.panel3.TabIndex = 33;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(849, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(5, 50);
            this.panel6.TabIndex = 32;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(1082, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(10, 50);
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
            this.m_btRefresh.Image = Properties.Resources.metro_refresh;
            this.m_btRefresh.Location = new System.Drawing.Point(1092, 5);
            this.m_btRefresh.Name = "m_btRefresh";
            this.m_btRefresh.Size = new System.Drawing.Size(50, 50);
            this.m_btRefresh.TabIndex = 23;
            this.m_btRefresh.UseVisualStyleBackColor = false;
            this.m_btRefresh.Click += new System.EventHandler(this.m_btRefresh_Click);
            // 
            // m_pbBack
            // 
            this.m_pbBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pbBack.Image = Properties.Resources.previous_page_light_blue_30;
            this.m_pbBack.Name = "m_pbBack";
            this.m_pbBack.Size = new System.Drawing.Size(50, 50);
            this.m_pbBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pbBack.Click += new System.EventHandler(this.m_pbBack_Click);
            // 
            // AlarmListHistoryModern
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_dgvAlarms);
            this.Controls.Add(this.m_pBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Name = "AlarmListHistoryModern";
            this.Size = new System.Drawing.Size(1147, 209);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAlarms)).EndInit();
            this.m_pBottom.ResumeLayout(false);
            this.m_pBottom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox m_cbFilterYear;
        private System.Windows.Forms.DataGridView m_dgvAlarms;
        private IconButton m_btRefresh;
        public System.Windows.Forms.PictureBox m_pbBack;
        private System.Windows.Forms.Label m_lblCount;
        private System.Windows.Forms.ComboBox m_cbFilterMonth;
        private System.Windows.Forms.ComboBox m_cbRange;
        private System.Windows.Forms.Panel m_pBottom;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmAckTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmOutTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmText;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlarmState;
        private System.Windows.Forms.CheckBox m_cbShowSystemalarms;
        private System.Windows.Forms.CheckBox m_cbShowWarnings;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox m_cbShowInterlocks;
        private System.Windows.Forms.CheckBox m_cbShowSetProcessValues;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox m_cbShowAcknowledged;
        private System.Windows.Forms.CheckBox m_cbShowDeactivated;
        private System.Windows.Forms.CheckBox m_cbShowActivated;
        private System.Windows.Forms.CheckBox m_cbShowInformation;
        private System.Windows.Forms.Panel panel2;
    }
}
