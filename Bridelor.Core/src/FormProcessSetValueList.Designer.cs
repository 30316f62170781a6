namespace Bridelor.Core
{
    partial class FormProcessSetValueList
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
            m_processSetValueList = new Controls.ProcessSetValueList();
            panel1 = new System.Windows.Forms.Panel();
            m_btRestore = new Controls.IconButton();
            m_btClose = new Controls.IconButton();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // m_processSetValueList
            // 
            m_processSetValueList.Dock = System.Windows.Forms.DockStyle.Fill;
            m_processSetValueList.Location = new System.Drawing.Point(0, 0);
            m_processSetValueList.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            m_processSetValueList.Name = "m_processSetValueList";
            m_processSetValueList.ProcessSetValues = null;
            m_processSetValueList.Size = new System.Drawing.Size(1115, 532);
            m_processSetValueList.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(m_btRestore);
            panel1.Controls.Add(m_btClose);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 532);
            panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            panel1.Size = new System.Drawing.Size(1115, 58);
            panel1.TabIndex = 1;
            // 
            // m_btRestore
            // 
            m_btRestore.BackColor = System.Drawing.Color.Transparent;
            m_btRestore.Dock = System.Windows.Forms.DockStyle.Left;
            m_btRestore.Enabled = false;
            m_btRestore.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            m_btRestore.Icon = null;
            m_btRestore.IconDisabled = null;
            m_btRestore.IconLocation = new System.Drawing.Point(0, 0);
            m_btRestore.Image = Bridelor.Core.Properties.Resources.load;
            m_btRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_btRestore.Location = new System.Drawing.Point(4, 3);
            m_btRestore.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            m_btRestore.Name = "m_btRestore";
            m_btRestore.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            m_btRestore.Size = new System.Drawing.Size(210, 52);
            m_btRestore.TabIndex = 27;
            m_btRestore.Text = "restore selected value";
            m_btRestore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_btRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            m_btRestore.UseVisualStyleBackColor = false;
            m_btRestore.Click += m_btRestore_Click;
            // 
            // m_btClose
            // 
            m_btClose.BackColor = System.Drawing.Color.Transparent;
            m_btClose.Dock = System.Windows.Forms.DockStyle.Right;
            m_btClose.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            m_btClose.Icon = null;
            m_btClose.IconDisabled = null;
            m_btClose.IconLocation = new System.Drawing.Point(0, 0);
            m_btClose.Image = Bridelor.Core.Properties.Resources.metro_logout;
            m_btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_btClose.Location = new System.Drawing.Point(925, 3);
            m_btClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            m_btClose.Name = "m_btClose";
            m_btClose.Size = new System.Drawing.Size(186, 52);
            m_btClose.TabIndex = 24;
            m_btClose.Text = "Close";
            m_btClose.UseVisualStyleBackColor = false;
            m_btClose.Click += m_btClose_Click;
            // 
            // FormProcessSetValueList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1115, 590);
            Controls.Add(m_processSetValueList);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "FormProcessSetValueList";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Parameter set values";
            TopMost = true;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Controls.ProcessSetValueList m_processSetValueList;
        private System.Windows.Forms.Panel panel1;
        private Controls.IconButton m_btClose;
        private Controls.IconButton m_btRestore;
    }
}
