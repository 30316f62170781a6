/*
 * Shows the newest alarm from the static AlarmServer as one line, with a timestamp label and a
 * text label colored by alarm kind and state. The constructor stores the current synchronization
 * context in AlarmServer if none is set yet. It then subscribes to the collection-changed event
 * and calls CheckAlarms. Each change event is marshalled to the UI thread and redraws both labels
 * from GetLastAlarmItem. The subscription is removed on Dispose, and clicks on either label are
 * raised again as the control's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    [ToolboxItem(true)]
    public partial class AlarmLine : UserControl
    {
        private CultureInfo currentCulture;

        public AlarmLine()
        {
            InitializeComponent();

            // Only the first AlarmLine built sets the context, from the thread running this
            // constructor; later instances leave it as it is.
            if (AlarmServer.SyncContext == null)
            {
                AlarmServer.SyncContext = SynchronizationContext.Current;
            }

            AlarmServer.AlarmCollectionChanged += AlarmServer_AlarmCollectionChanged;
            this.Disposed += AlarmLine_Disposed;

            // Subscribing first means any change event raised by this call already reaches this
            // control.
            AlarmServer.CheckAlarms();

            // The labels fill the whole control, so without this forwarding, clicks on them would
            // never raise the control's Click.
            m_lblAlarmText.Click += M_lblAlarmText_Click;
            m_lblDateTime.Click += M_lblDateTime_Click;

            this.ForeColorChanged += AlarmLine_ForeColorChanged;

            currentCulture = Thread.CurrentThread.CurrentCulture;
        }

        private void AlarmLine_ForeColorChanged(object sender, EventArgs e)
        {
            // ProcessAlarmMessage sets explicit label colors, so the labels stop inheriting
            // ForeColor; this handler copies it down again.
            m_lblAlarmText.ForeColor = this.ForeColor;
            m_lblDateTime.ForeColor = this.ForeColor;
        }



        private void M_lblDateTime_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void M_lblAlarmText_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        private void AlarmLine_Disposed(object sender, EventArgs e)
        {
            // The event is static, so without this it would keep a reference to the disposed
            // control and still call its handler.
            AlarmServer.AlarmCollectionChanged -= AlarmServer_AlarmCollectionChanged;
        }

        private void AlarmServer_AlarmCollectionChanged(object sender, EventArgs e)
        {
            // Invoke blocks the raising thread until the update has run on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ProcessAlarmMessage));
                return;
            }
            ProcessAlarmMessage();
        }

        private void ProcessAlarmMessage()
        {
            ItemAlarm lastAlarm = AlarmServer.GetLastAlarmItem();

            if (lastAlarm == null)
            {
                m_lblAlarmText.Text = string.Empty;
                // The text language comes from the culture's English name: for example, "English
                // (United States)" contains "english" and gets "No alarms", while "German
                // (Germany)" gets the German text.
                if (CultureInfo.CurrentCulture.EnglishName.ToLower().Contains("english"))
                {
                    m_lblDateTime.Text = "No alarms";
                }
                else
                {
                    m_lblDateTime.Text = "Keine Fehler";
                }
                m_lblAlarmText.BackColor = Color.Transparent;
                m_lblDateTime.BackColor = Color.Transparent;
                m_lblAlarmText.ForeColor = Color.Black;
                m_lblDateTime.ForeColor = Color.Black;
            }
            else
            {
                // A disabled last alarm leaves the labels showing whatever the previous update
                // set.
                if (lastAlarm.Disabled)
                    return;

                if (lastAlarm.SystemAlarm) m_lblAlarmText.Text = lastAlarm.AlarmText;
                else m_lblAlarmText.Text = lastAlarm.AlarmText;

                // System alarms show AlarmDateTime and others show AlarmInDateTime, both in the
                // current culture's default format.
                if (lastAlarm.SystemAlarm)
                {
                    m_lblDateTime.Text = lastAlarm.AlarmDateTime.ToString();
                }
                else
                {
                    m_lblDateTime.Text = lastAlarm.AlarmInDateTime.ToString();
                }

                // Colors follow a priority: Warning wins over SystemAlarm, which wins over the
                // State colors.
                if (lastAlarm.Warning)
                {
                    m_lblAlarmText.BackColor = Color.Orange;
                    m_lblAlarmText.ForeColor = Color.White;
                }
                else if (lastAlarm.SystemAlarm)
                {
                    m_lblAlarmText.BackColor = Color.Firebrick;
                    m_lblAlarmText.ForeColor = Color.White;
                }
                else
                {
                    switch (lastAlarm.State)
                    {
                        // These states keep the label colors from the previous update.
                        case AlarmState.Nothing:
                        case AlarmState.OutOf:
                            break;

                        case AlarmState.InTo:
                            m_lblAlarmText.BackColor = Color.OrangeRed;
                            m_lblAlarmText.ForeColor = Color.White;
                            break;

                        case AlarmState.Ack:
                            m_lblAlarmText.BackColor = Color.MidnightBlue;
                            m_lblAlarmText.ForeColor = Color.White;
                            break;
                    }
                }

                // The date label copies the text label's colors so the line reads as one colored
                // band.
                m_lblDateTime.BackColor = m_lblAlarmText.BackColor;
                m_lblDateTime.ForeColor = m_lblAlarmText.ForeColor;
            }
        }
    }
}
