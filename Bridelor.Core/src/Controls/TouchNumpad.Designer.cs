using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    partial class TouchNumpad
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Four columns: the input box on top, then 7 8 9 Del, 4 5 6 Esc, 1 2 3 Enter and
        /// - 0 and the decimal separator of the current culture.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new TableLayoutPanel();
            this.m_tbInput = new TextBox();
            this.m_btDelete = new TouchButton();
            this.m_btEsc = new TouchButton();
            this.m_btEnter = new TouchButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.AppWorkspace;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.ColumnCount = 4;
            this.panel1.RowCount = 5;
            for (int i = 0; i < 4; i++)
                this.panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            for (int i = 0; i < 5; i++)
                this.panel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.m_tbInput, 0, 0);
            this.panel1.SetColumnSpan(this.m_tbInput, 4);
            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "-", "0", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator };
            for (int i = 0; i < keys.Length; i++)
            {
                TouchButton key = new TouchButton();
                key.Dock = DockStyle.Fill;
                key.Name = "m_bt" + i;
                key.Text = keys[i];
                key.Click += new System.EventHandler(this.KeyButton);
                this.panel1.Controls.Add(key, i % 3, 1 + i / 3);
            }
            this.panel1.Controls.Add(this.m_btDelete, 3, 1);
            this.panel1.Controls.Add(this.m_btEsc, 3, 2);
            this.panel1.Controls.Add(this.m_btEnter, 3, 3);
            this.panel1.SetRowSpan(this.m_btEnter, 2);
            // 
            // m_tbInput
            // 
            this.m_tbInput.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbInput.Name = "m_tbInput";
            this.m_tbInput.TextAlign = HorizontalAlignment.Right;
            // 
            // m_btDelete
            // 
            this.m_btDelete.Dock = DockStyle.Fill;
            this.m_btDelete.Name = "m_btDelete";
            this.m_btDelete.Text = "Del";
            this.m_btDelete.Click += new System.EventHandler(this.m_btDelete_Click);
            // 
            // m_btEsc
            // 
            this.m_btEsc.Dock = DockStyle.Fill;
            this.m_btEsc.Name = "m_btEsc";
            this.m_btEsc.Text = "Esc";
            this.m_btEsc.Click += new System.EventHandler(this.m_btEsc_Click);
            // 
            // m_btEnter
            // 
            this.m_btEnter.Dock = DockStyle.Fill;
            this.m_btEnter.Name = "m_btEnter";
            this.m_btEnter.Text = "Enter";
            this.m_btEnter.Click += new System.EventHandler(this.m_btEnter_Click);
            // 
            // TouchNumpad
            // 
            this.ClientSize = new Size(400, 360);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TouchNumpad";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel panel1;
        private TextBox m_tbInput;
        private TouchButton m_btDelete;
        private TouchButton m_btEsc;
        private TouchButton m_btEnter;
    }
}
