namespace GarreZa.HMI.BridelorControls
{
    partial class BridelorStepJumpTo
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dgvSteps = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_btClose = new Bridelor.Core.Controls.VarButton();
            this.m_vbStepJumpTo = new Bridelor.Core.Controls.VarButton();
            this.m_viStepNumber = new Bridelor.Core.Controls.VarIn();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSteps)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvSteps
            // 
            this.m_dgvSteps.AllowUserToAddRows = false;
            this.m_dgvSteps.AllowUserToDeleteRows = false;
            this.m_dgvSteps.AllowUserToResizeColumns = false;
            this.m_dgvSteps.AllowUserToResizeRows = false;
            this.m_dgvSteps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvSteps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvSteps.Location = new System.Drawing.Point(0, 57);
            this.m_dgvSteps.MultiSelect = false;
            this.m_dgvSteps.Name = "m_dgvSteps";
            this.m_dgvSteps.ReadOnly = true;
            this.m_dgvSteps.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.m_dgvSteps.RowTemplate.Height = 30;
            this.m_dgvSteps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvSteps.Size = new System.Drawing.Size(800, 393);
            this.m_dgvSteps.TabIndex = 99;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_vbStepJumpTo);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.m_btClose);
            this.panel1.Controls.Add(this.m_viStepNumber);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(800, 51);
            this.panel1.TabIndex = 100;
            // 
            // m_btClose
            // 
            this.m_btClose.BackColor = System.Drawing.Color.Transparent;
            this.m_btClose.BackColorOff = System.Drawing.Color.Transparent;
            this.m_btClose.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.m_btClose.DisableInverted = false;
            this.m_btClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_btClose.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_btClose.Image = global::GarreZa.HMI.Properties.Resources.close;
            this.m_btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btClose.ImageOff = null;
            this.m_btClose.ImageOn = null;
            this.m_btClose.Location = new System.Drawing.Point(697, 3);
            this.m_btClose.Margin = new System.Windows.Forms.Padding(0);
            this.m_btClose.Mode = Bridelor.Core.VarButtonMode.Switch;
            this.m_btClose.Name = "m_btClose";
            this.m_btClose.Padding = new System.Windows.Forms.Padding(3);
            this.m_btClose.Size = new System.Drawing.Size(100, 45);
            this.m_btClose.TabIndex = 211;
            this.m_btClose.Text = "Close";
            this.m_btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btClose.UseVisualStyleBackColor = false;
            this.m_btClose.Variable = null;
            this.m_btClose.Variable2 = null;
            this.m_btClose.VariableDisable = null;
            this.m_btClose.VariableWatch = null;
            this.m_btClose.VariableWatchInverted = false;
            this.m_btClose.Click += new System.EventHandler(this.m_btClose_Click);
            // 
            // m_vbStepJumpTo
            // 
            this.m_vbStepJumpTo.BackColor = System.Drawing.Color.Transparent;
            this.m_vbStepJumpTo.BackColorOff = System.Drawing.Color.Transparent;
            this.m_vbStepJumpTo.BackColorOn = System.Drawing.Color.DarkGray;
            this.m_vbStepJumpTo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.m_vbStepJumpTo.DisableInverted = false;
            this.m_vbStepJumpTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_vbStepJumpTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_vbStepJumpTo.Image = global::GarreZa.HMI.Properties.Resources.hand_drag_30;
            this.m_vbStepJumpTo.ImageOff = null;
            this.m_vbStepJumpTo.ImageOn = null;
            this.m_vbStepJumpTo.Location = new System.Drawing.Point(189, 3);
            this.m_vbStepJumpTo.Margin = new System.Windows.Forms.Padding(0);
            this.m_vbStepJumpTo.Mode = Bridelor.Core.VarButtonMode.Switch;
            this.m_vbStepJumpTo.Name = "m_vbStepJumpTo";
            this.m_vbStepJumpTo.Size = new System.Drawing.Size(50, 45);
            this.m_vbStepJumpTo.TabIndex = 209;
            this.m_vbStepJumpTo.UseVisualStyleBackColor = false;
            this.m_vbStepJumpTo.Variable = null;
            this.m_vbStepJumpTo.Variable2 = null;
            this.m_vbStepJumpTo.VariableDisable = null;
            this.m_vbStepJumpTo.VariableWatch = null;
            this.m_vbStepJumpTo.VariableWatchInverted = false;
            this.m_vbStepJumpTo.Click += new System.EventHandler(this.m_vbStepJumpTo_Click);
            // 
            // m_viStepNumber
            // 
            this.m_viStepNumber.BackColor = System.Drawing.Color.White;
            this.m_viStepNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viStepNumber.DisableInverted = false;
            this.m_viStepNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_viStepNumber.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_viStepNumber.Location = new System.Drawing.Point(76, 3);
            this.m_viStepNumber.Name = "m_viStepNumber";
            this.m_viStepNumber.PasswordChar = '\0';
            this.m_viStepNumber.PlaceholderText = "0000";
            this.m_viStepNumber.Size = new System.Drawing.Size(110, 45);
            this.m_viStepNumber.TabIndex = 210;
            this.m_viStepNumber.TimeFactor = ((long)(1));
            this.m_viStepNumber.Unit = "";
            this.m_viStepNumber.Value = "";
            this.m_viStepNumber.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_viStepNumber.Variable = null;
            this.m_viStepNumber.VariableDisable = null;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 45);
            this.label1.TabIndex = 212;
            this.label1.Text = "Step Number";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 6);
            this.panel2.TabIndex = 101;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(186, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(3, 45);
            this.panel3.TabIndex = 213;
            // 
            // BridelorStepJumpTo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.m_dgvSteps);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BridelorStepJumpTo";
            this.Text = "Jump to step";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSteps)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dgvSteps;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Bridelor.Core.Controls.VarButton m_btClose;
        private Bridelor.Core.Controls.VarButton m_vbStepJumpTo;
        private Bridelor.Core.Controls.VarIn m_viStepNumber;
        private System.Windows.Forms.Label label1;
    }
}
