/*
 * Shows the newest alarm as one line: an error icon, a left panel with the alarm time above an
 * entry count, and the alarm text filling the rest. The constructor subscribes to
 * AlarmServer.AlarmCollectionChanged and unsubscribes when the control is disposed. Each change is
 * run on the UI thread, where ProcessAlarmMessage redraws the whole line from
 * AlarmServer.GetLastAlarmItem and AlarmServer.AlarmCount. Clicks on the two labels are passed on
 * as clicks on the control itself.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    [ToolboxItem(true)]
    public partial class AlarmLineModern : System.Windows.Forms.UserControl
    {
        #region constructor

        public AlarmLineModern()
        {
            InitializeComponent();

            // The first control constructed stores the constructing thread's context; later
            // controls keep whatever is already stored.
            if (AlarmServer.SyncContext == null)
                AlarmServer.SyncContext = SynchronizationContext.Current;
            AlarmServer.AlarmCollectionChanged += new EventHandler<EventArgs>(AlarmServer_AlarmCollectionChanged);
            // Removing the handler on Disposed stops the static event from keeping a reference to
            // this control and calling into it after disposal.
            this.Disposed += (s, ev) => AlarmServer.AlarmCollectionChanged -= AlarmServer_AlarmCollectionChanged;
            // Called after subscribing, so any AlarmCollectionChanged it raises already reaches
            // this control's handler.
            AlarmServer.CheckAlarms();

            this.m_lblAlarmText.Click += new System.EventHandler(this.m_lblAlarmText_Click);
            this.m_lblDateTime.Click += new System.EventHandler(this.m_lblDateTime_Click);
            this.ForeColorChanged += new EventHandler(AlarmLine_ForeColorChanged);
            currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Copies the control's ForeColor to the children; m_lblAlarmCount sets no ForeColor of its
        /// own, so it takes its colour from m_pnlClockCount. The next ProcessAlarmMessage call
        /// overwrites these colours.
        /// </summary>
        private void AlarmLine_ForeColorChanged(object sender, EventArgs e)
        {
            this.m_lblAlarmText.ForeColor = this.ForeColor;
            this.m_lblDateTime.ForeColor = this.ForeColor;
            this.m_pnlClockCount.ForeColor = this.ForeColor;
        }

        /// <summary>
        /// Both label handlers raise Click on the control, so a subscriber to the control's Click
        /// also sees clicks that land on the labels.
        /// </summary>
        private void m_lblDateTime_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
        private void m_lblAlarmText_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        void AlarmServer_AlarmCollectionChanged(object sender, EventArgs e)
        {
            // Invoke runs ProcessAlarmMessage on the control's UI thread and blocks the raising
            // thread until it finishes; the return prevents a second run on the wrong thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ProcessAlarmMessage));
                return;
            }
            ProcessAlarmMessage();
        }
        void ProcessAlarmMessage()
        {
            // With no alarm the line is reset: the icon is hidden, the texts are cleared and
            // colours become black on transparent. The date label shows "No alarms" when the
            // culture's English name contains "english" (e.g. "English (United States)"), and
            // German text otherwise.
            var a = AlarmServer.GetLastAlarmItem();
            if (a == null)
            {
                m_pbError.Visible = false;
                m_lblAlarmText.Text = String.Empty;
                m_lblAlarmCount.Text = String.Empty;
                if (System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLower().Contains("english"))
                {
                    m_lblDateTime.Text = "No alarms";
                }
                else
                {
                    m_lblDateTime.Text = "Keine Störungen";
                }
                m_lblAlarmText.BackColor = System.Drawing.Color.Transparent;
                m_lblDateTime.BackColor = System.Drawing.Color.Transparent;
                m_pnlClockCount.BackColor = System.Drawing.Color.Transparent;
                m_lblAlarmText.ForeColor = System.Drawing.Color.Black;
                m_lblDateTime.ForeColor = System.Drawing.Color.Black;
                m_pnlClockCount.ForeColor = System.Drawing.Color.Black;
                return;
            }
            // A disabled alarm leaves the line exactly as the previous call left it.
            if (a.Disabled)
                return;

            m_pbError.Visible = true;

            // System alarms show AlarmDateTime and other alarms show AlarmInDateTime, both as
            // day.month.year hour:minute:second.
            if (a.SystemAlarm)
            {
                this.m_lblAlarmText.Text = a.AlarmText;
                this.m_lblDateTime.Text = a.AlarmDateTime.ToString("dd.MM.yyyy HH:mm:ss");
            }
            else
            {
                m_lblAlarmText.Text = a.AlarmText;
                m_lblDateTime.Text = a.AlarmInDateTime.ToString("dd.MM.yyyy HH:mm:ss");
            }

            // Warning takes priority over SystemAlarm, which takes priority over State. A State
            // other than InTo or Ack keeps the colours set by the previous call.
            if (a.Warning)
            {
                m_lblAlarmText.BackColor = System.Drawing.Color.Orange;
                m_lblAlarmText.ForeColor = System.Drawing.Color.White;
            }
            else if (a.SystemAlarm)
            {
                m_lblAlarmText.BackColor = System.Drawing.Color.Firebrick;
                m_lblAlarmText.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                switch (a.State)
                {
                    case AlarmState.InTo:
                        m_lblAlarmText.BackColor = System.Drawing.Color.OrangeRed;
                        m_lblAlarmText.ForeColor = System.Drawing.Color.White;
                        break;
                    case AlarmState.Ack:
                        m_lblAlarmText.BackColor = System.Drawing.Color.MidnightBlue;
                        m_lblAlarmText.ForeColor = System.Drawing.Color.White;
                        break;
                }
            }
            m_lblAlarmCount.Text = "Entries: " + AlarmServer.AlarmCount;
            // The time label and the panel copy the text label's colours, so the line shows as one
            // coloured band.
            m_lblDateTime.BackColor = m_lblAlarmText.BackColor;
            m_lblDateTime.ForeColor = m_lblAlarmText.ForeColor;
            m_pnlClockCount.BackColor = m_lblAlarmText.BackColor;
            m_pnlClockCount.ForeColor = m_lblAlarmText.ForeColor;
        }

        #endregion
    }
}
