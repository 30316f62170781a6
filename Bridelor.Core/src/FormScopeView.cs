/*
 * Init hooks the item's ValueChanged event and starts a one-second timer. Each change is converted
 * to float and stored with the current time as an OLE Automation date. OnPaint scales every sample
 * into the plot area. Closing the form stops the timer and unhooks the handler, and Dispose frees
 * the timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Bridelor.Core
{
    /// <summary>
    /// Scope of one ADS or OPC item: the value is sampled at every change and drawn over time as a
    /// step line up to now; the window keeps the last 1000 samples.
    /// </summary>
    public class FormScopeView : Form
    {
        /// <summary>
        /// Samples are kept oldest first; AddPoint drops index 0 once there are more than 1000.
        /// </summary>
        private readonly List<ScopePoint> m_points = new List<ScopePoint>();
        private readonly Timer m_timer = new Timer();
        private ItemVariable m_item;

        public FormScopeView()
        {
            BackColor = Color.White;
            ClientSize = new Size(640, 320);
            DoubleBuffered = true;

            // Repaints every second, so the line keeps running on to now between changes.
            m_timer.Interval = 1000;
            m_timer.Tick += delegate { Invalidate(); };
        }

        public void Init(ItemAds item)
        {
            InitItem(item);
        }

        public void Init(ItemOpc item)
        {
            InitItem(item);
        }

        private void InitItem(ItemVariable item)
        {
            m_item = item;
            Text = item.Name;
            // Seeds the plot with the current value, so a line shows before the first change: one
            // sample plus the run to the right edge gives DrawLines its two points.
            AddPoint(item.Value);
            m_item.ValueChanged += m_item_ValueChanged;
            m_timer.Start();
        }

        /// <summary>
        /// The event can come from any thread; BeginInvoke queues AddPoint onto the form's UI
        /// thread before it touches m_points.
        /// </summary>
        private void m_item_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (InvokeRequired)
                BeginInvoke(new Action<object>(AddPoint), e.Value);
            else
                AddPoint(e.Value);
        }

        /// <summary>
        /// A value that is no number (a text) is left out.
        /// </summary>
        private void AddPoint(object value)
        {
            float number;
            try
            {
                number = Convert.ToSingle(value);
            }
            catch (Exception)
            {
                return;
            }

            m_points.Add(new ScopePoint { Name = m_item.Name, Value = number, Timestamp = DateTime.Now.ToOADate() });
            if (m_points.Count > 1000)
                m_points.RemoveAt(0);
            Invalidate();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_timer.Stop();
            // Unhooking stops the item from keeping this closed form alive and calling into it.
            if (m_item != null)
                m_item.ValueChanged -= m_item_ValueChanged;
            base.OnFormClosed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The 60 px left margin holds the min and max labels. A client area too small for the
            // margins gives a zero or negative size, and nothing is drawn.
            Rectangle area = new Rectangle(60, 10, ClientSize.Width - 70, ClientSize.Height - 20);
            if (m_points.Count == 0 || area.Width <= 0 || area.Height <= 0)
                return;

            float min = m_points.Min(p => p.Value);
            float max = m_points.Max(p => p.Value);
            // A flat series gets a range of plus and minus one, which avoids dividing by zero: a
            // constant 5 is drawn at mid-height between 4 and 6.
            if (max == min)
            {
                min -= 1;
                max += 1;
            }
            double start = m_points[0].Timestamp;
            // The time axis runs from the first sample to now, with a minimum of one second
            // (1/86400 of a day), so x never divides by zero.
            double span = Math.Max(DateTime.Now.ToOADate() - start, 1.0 / 86400);

            // Each value holds until the next one, so the line steps at every change.
            List<PointF> line = new List<PointF>();
            float y = 0;
            foreach (ScopePoint point in m_points)
            {
                float x = area.Left + (float)((point.Timestamp - start) / span * area.Width);
                // With a span of 10 s, a sample 5 s after the start sits at half the width. The
                // line first runs there at the previous y, then steps to the new y.
                if (line.Count > 0)
                    line.Add(new PointF(x, y));
                y = area.Bottom - (point.Value - min) / (max - min) * area.Height;
                line.Add(new PointF(x, y));
            }
            // Carries the last value on to the right edge, which stands for now.
            line.Add(new PointF(area.Right, y));

            Graphics g = e.Graphics;
            g.DrawRectangle(Pens.Gray, area);
            g.DrawLines(Pens.Blue, line.ToArray());
            g.DrawString(max.ToString(), Font, Brushes.Black, 2, area.Top);
            g.DrawString(min.ToString(), Font, Brushes.Black, 2, area.Bottom - Font.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
