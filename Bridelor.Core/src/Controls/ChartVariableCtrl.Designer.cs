namespace Bridelor.Core.Controls
{
    partial class ChartVariableCtrl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox m_pbColor;
        private System.Windows.Forms.Button m_btnDelete;
        private System.Windows.Forms.Panel m_panelCB;
        private System.Windows.Forms.CheckBox m_cbVariable;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_pbColor = new System.Windows.Forms.PictureBox();
            this.m_btnDelete = new System.Windows.Forms.Button();
            this.m_panelCB = new System.Windows.Forms.Panel();
            this.m_cbVariable = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbColor)).BeginInit();
            this.m_panelCB.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.m_pbColor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2, 8, 2, 8);
            this.panel1.Size = new System.Drawing.Size(30, 25);
            this.panel1.TabIndex = 14;
            // 
            // m_pbColor
            // 
            this.m_pbColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_pbColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pbColor.Location = new System.Drawing.Point(2, 8);
            this.m_pbColor.Name = "m_pbColor";
            this.m_pbColor.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.m_pbColor.Size = new System.Drawing.Size(26, 9);
            this.m_pbColor.TabIndex = 11;
            this.m_pbColor.TabStop = false;
            // 
            // m_btnDelete
            // 
            this.m_btnDelete.AutoSize = true;
            this.m_btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_btnDelete.Image = global::Bridelor.Core.Properties.Resources.deleteMini;
            this.m_btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnDelete.Location = new System.Drawing.Point(152, 0);
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.m_btnDelete.Size = new System.Drawing.Size(25, 25);
            this.m_btnDelete.TabIndex = 18;
            this.m_btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnDelete.UseVisualStyleBackColor = true;
            this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
            // 
            // m_panelCB
            // 
            this.m_panelCB.BackColor = System.Drawing.Color.Transparent;
            this.m_panelCB.Controls.Add(this.m_cbVariable);
            this.m_panelCB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelCB.Location = new System.Drawing.Point(30, 0);
            this.m_panelCB.Name = "m_panelCB";
            this.m_panelCB.Padding = new System.Windows.Forms.Padding(2, 1, 2, 0);
            this.m_panelCB.Size = new System.Drawing.Size(122, 25);
            this.m_panelCB.TabIndex = 19;
            // 
            // m_cbVariable
            // 
            this.m_cbVariable.AutoSize = true;
            this.m_cbVariable.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_cbVariable.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cbVariable.Location = new System.Drawing.Point(2, 1);
            this.m_cbVariable.Name = "m_cbVariable";
            this.m_cbVariable.Size = new System.Drawing.Size(112, 24);
            this.m_cbVariable.TabIndex = 16;
            this.m_cbVariable.Text = "checkBox1 und so";
            this.m_cbVariable.UseVisualStyleBackColor = true;
            this.m_cbVariable.CheckedChanged += new System.EventHandler(this.m_cbVariable_CheckedChanged);
            // 
            // ChartVariableCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_panelCB);
            this.Controls.Add(this.m_btnDelete);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(1920, 25);
            this.MinimumSize = new System.Drawing.Size(72, 25);
            this.Name = "ChartVariableCtrl";
            this.Size = new System.Drawing.Size(177, 25);
            this.SizeChanged += new System.EventHandler(this.ChartVariableCtrl_SizeChanged);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbColor)).EndInit();
            this.m_panelCB.ResumeLayout(false);
            this.m_panelCB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
