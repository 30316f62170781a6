namespace Bridelor.Core
{
    partial class VariableSelector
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dgvMain = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_btSelect = new System.Windows.Forms.Button();
            this.m_btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvMain
            // 
            this.m_dgvMain.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.m_dgvMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvMain.Location = new System.Drawing.Point(0, 0);
            this.m_dgvMain.Name = "m_dgvMain";
            this.m_dgvMain.ReadOnly = true;
            this.m_dgvMain.RowTemplate.Height = 30;
            this.m_dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvMain.Size = new System.Drawing.Size(555, 300);
            this.m_dgvMain.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Controls.Add(this.m_btSelect);
            this.panel1.Controls.Add(this.m_btClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 300);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(555, 69);
            this.panel1.TabIndex = 1;
            // 
            // m_btSelect
            // 
            this.m_btSelect.AutoSize = true;
            this.m_btSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_btSelect.Image = global::Bridelor.Core.Properties.Resources.plus;
            this.m_btSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btSelect.Location = new System.Drawing.Point(369, 5);
            this.m_btSelect.Name = "m_btSelect";
            this.m_btSelect.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.m_btSelect.Size = new System.Drawing.Size(100, 59);
            this.m_btSelect.TabIndex = 4;
            this.m_btSelect.Text = "   Select";
            this.m_btSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btSelect.UseVisualStyleBackColor = true;
            this.m_btSelect.Click += new System.EventHandler(this.m_btSelect_Click);
            // 
            // m_btClose
            // 
            this.m_btClose.AutoSize = true;
            this.m_btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_btClose.Image = global::Bridelor.Core.Properties.Resources.close;
            this.m_btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btClose.Location = new System.Drawing.Point(469, 5);
            this.m_btClose.Name = "m_btClose";
            this.m_btClose.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.m_btClose.Size = new System.Drawing.Size(81, 59);
            this.m_btClose.TabIndex = 3;
            this.m_btClose.Text = "Cancel";
            this.m_btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btClose.UseVisualStyleBackColor = true;
            this.m_btClose.Click += new System.EventHandler(this.m_btClose_Click);
            // 
            // VariableSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 369);
            this.Controls.Add(this.m_dgvMain);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "VariableSelector";
            this.Text = "Select Ads Variable";
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dgvMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button m_btSelect;
        private System.Windows.Forms.Button m_btClose;
    }
}
