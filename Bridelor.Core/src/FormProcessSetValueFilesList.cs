/*
 * Hosts a ProcessSetValueFilesList control that fills a fixed tool window, with a bottom panel
 * whose only button closes the form.
 */
using Bridelor.Core;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bridelor.Core.Controls;
using Bridelor.Core.Properties;

namespace Bridelor.Core
{
    public class FormProcessSetValueFilesList : Form
    {
        private IContainer components = null;

        private Panel panel1;
        private IconButton m_btClose;
        private ProcessSetValueFilesList processSetValueFilesList1;

        public FormProcessSetValueFilesList()
        {
            InitializeComponent();
        }

        private void m_btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill control is added before the bottom-docked panel, so the panel is docked first
        /// and the list takes the remaining 1833 by 890 area.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.m_btClose = new IconButton();
            this.processSetValueFilesList1 = new ProcessSetValueFilesList();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_btClose);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 890);
            this.panel1.Margin = new Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(4, 3, 4, 3);
            this.panel1.Size = new Size(1833, 58);
            this.panel1.TabIndex = 1;
            // 
            // m_btClose
            // 
            this.m_btClose.BackColor = Color.Transparent;
            this.m_btClose.Dock = DockStyle.Right;
            this.m_btClose.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            this.m_btClose.Icon = null;
            this.m_btClose.IconDisabled = null;
            this.m_btClose.IconLocation = new Point(0, 0);
            this.m_btClose.Image = Resources.metro_logout;
            this.m_btClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btClose.Location = new Point(1643, 3);
            this.m_btClose.Margin = new Padding(4, 3, 4, 3);
            this.m_btClose.Name = "m_btClose";
            this.m_btClose.Size = new Size(186, 52);
            this.m_btClose.TabIndex = 24;
            this.m_btClose.Text = "Close";
            this.m_btClose.UseVisualStyleBackColor = false;
            this.m_btClose.Click += new EventHandler(this.m_btClose_Click);
            // 
            // processSetValueFilesList1
            // 
            this.processSetValueFilesList1.Dock = DockStyle.Fill;
            this.processSetValueFilesList1.Location = new Point(0, 0);
            this.processSetValueFilesList1.Name = "processSetValueFilesList1";
            this.processSetValueFilesList1.Size = new Size(1833, 890);
            this.processSetValueFilesList1.TabIndex = 2;
            // 
            // FormProcessSetValueFilesList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1833, 948);
            this.Controls.Add(this.processSetValueFilesList1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "FormProcessSetValueFilesList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Parameter set values";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
