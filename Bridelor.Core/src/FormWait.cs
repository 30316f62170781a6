/*
 * UdpateStatusText sets the centered label directly, so a job running on another thread has to
 * marshal the call to the UI thread.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Bridelor.Core
{
    /// <summary>
    /// Small modal window that shows a status text while a job runs; the job closes it.
    /// </summary>
    public class FormWait : Form
    {
        private Label m_lblStatus;

        public FormWait()
        {
            InitializeComponent();
        }

        public void UdpateStatusText(string text)
        {
            m_lblStatus.Text = text;
        }

        private void InitializeComponent()
        {
            this.m_lblStatus = new Label();
            this.SuspendLayout();
            // 
            // m_lblStatus
            // 
            this.m_lblStatus.Dock = DockStyle.Fill;
            this.m_lblStatus.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.m_lblStatus.Name = "m_lblStatus";
            this.m_lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormWait
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 120);
            this.ControlBox = false;
            this.Controls.Add(this.m_lblStatus);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormWait";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Please wait";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
