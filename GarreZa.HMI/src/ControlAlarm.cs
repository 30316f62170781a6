using Bridelor.Core;
using Bridelor.Core.Controls;

namespace GarreZa.HMI
{
    /// <summary>
    /// Active alarm page of the main form: the alarm list bound to AlarmServer, with buttons to
    /// acknowledge the alarms, to open the alarm history and to go back to the hardware zones.
    /// </summary>
    public class ControlAlarm : UserControl
    {
        private AlarmList m_alarmList;
        private Panel m_pBottom;
        private Button m_btAcknowledge;
        private Button m_btHistory;
        private Button m_btBack;

        public ControlAlarm()
        {
            InitializeComponent();
        }

        private void m_btAcknowledge_Click(object sender, EventArgs e)
        {
            AlarmServer.AcknowledgeAlarms();
        }

        private void m_btHistory_Click(object sender, EventArgs e)
        {
            Program.FormMain.AlarmHistoryBringToFront();
        }

        private void m_btBack_Click(object sender, EventArgs e)
        {
            Program.FormMain.HwZonesBringToFront();
        }

        /// <summary>
        /// The list is added before the bottom panel, so the panel docks first and the list fills
        /// the rest. In the panel the back button is added last and so takes the left edge.
        /// </summary>
        private void InitializeComponent()
        {
            m_alarmList = new AlarmList();
            m_pBottom = new Panel();
            m_btAcknowledge = new Button();
            m_btHistory = new Button();
            m_btBack = new Button();
            m_pBottom.SuspendLayout();
            SuspendLayout();

            m_alarmList.Dock = DockStyle.Fill;
            m_alarmList.Name = "m_alarmList";

            m_btAcknowledge.Dock = DockStyle.Right;
            m_btAcknowledge.Name = "m_btAcknowledge";
            m_btAcknowledge.Size = new Size(200, 50);
            m_btAcknowledge.Text = "Acknowledge alarms";
            m_btAcknowledge.UseVisualStyleBackColor = true;
            m_btAcknowledge.Click += m_btAcknowledge_Click;

            m_btHistory.Dock = DockStyle.Left;
            m_btHistory.Name = "m_btHistory";
            m_btHistory.Size = new Size(200, 50);
            m_btHistory.Text = "Alarm history";
            m_btHistory.UseVisualStyleBackColor = true;
            m_btHistory.Click += m_btHistory_Click;

            m_btBack.Dock = DockStyle.Left;
            m_btBack.Name = "m_btBack";
            m_btBack.Size = new Size(200, 50);
            m_btBack.Text = "Back";
            m_btBack.UseVisualStyleBackColor = true;
            m_btBack.Click += m_btBack_Click;

            m_pBottom.Controls.Add(m_btAcknowledge);
            m_pBottom.Controls.Add(m_btHistory);
            m_pBottom.Controls.Add(m_btBack);
            m_pBottom.Dock = DockStyle.Bottom;
            m_pBottom.Name = "m_pBottom";
            m_pBottom.Padding = new Padding(5);
            m_pBottom.Size = new Size(800, 60);

            Controls.Add(m_alarmList);
            Controls.Add(m_pBottom);
            Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Name = "ControlAlarm";
            Size = new Size(800, 500);
            m_pBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
