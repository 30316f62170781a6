/*
 * Paints a gradient that slides along one axis to show that work is in progress. A timer adds
 * Speed to an offset, wrapped to the bar's length, and asks for a repaint; OnPaint then draws a
 * three-stop gradient band shifted by that offset. UpdateTimer switches the timer on or off
 * whenever the handle is created or the visible or enabled state changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Waiting bar: bands running from GradientColor1 to GradientColor2 and back move along
    /// ScrollWAY by Speed pixels every Interval milliseconds, while the bar is visible and enabled.
    /// </summary>
    [ToolboxItem(true)]
    public class GradientWaitingBar : Control
    {
        public enum SCROLLGRADIENTALIGN
        {
            HORIZONTAL,
            VERTICAL
        }

        private Timer m_timer;
        private int m_offset;

        public GradientWaitingBar()
        {
            // The bar is repainted on every tick, so double buffering keeps the redraw from
            // flickering.
            DoubleBuffered = true;

            m_timer = new Timer();
            // The default is 10 ms; the Interval property reads and writes this timer directly.
            m_timer.Interval = 10;
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        public Color GradientColor1 { get; set; } = Color.Bisque;

        public Color GradientColor2 { get; set; } = Color.DarkOrange;

        public int Interval
        {
            get { return m_timer.Interval; }
            // The timer rejects values below 1, so a zero or negative Interval throws here.
            set { m_timer.Interval = value; }
        }

        public int Speed { get; set; } = 1;

        public SCROLLGRADIENTALIGN ScrollWAY { get; set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateTimer();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateTimer();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateTimer();
        }

        /// <summary>
        /// The bar only runs at run time, so the designer shows it standing still.
        /// </summary>
        private void UpdateTimer()
        {
            // Because OnHandleCreated also calls this, a bar that became visible before it had a
            // handle still starts once the handle exists.
            m_timer.Enabled = Visible && Enabled && IsHandleCreated && LicenseManager.UsageMode == LicenseUsageMode.Runtime;
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            int length = ScrollWAY == SCROLLGRADIENTALIGN.HORIZONTAL ? Width : Height;
            // For example, with Width 200, an offset of 199 and Speed 1, the offset wraps to 0. A
            // zero length, as when the bar is collapsed, resets the offset instead of dividing by
            // zero.
            m_offset = length > 0 ? (m_offset + Speed) % length : 0;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (Width <= 0 || Height <= 0)
                return;

            // One band spans the whole bar; the brush tiles it, so the shifted band wraps round.
            Rectangle band;
            if (ScrollWAY == SCROLLGRADIENTALIGN.HORIZONTAL)
                band = new Rectangle(m_offset, 0, Width, Height);
            else
                band = new Rectangle(0, m_offset, Width, Height);

            using (LinearGradientBrush brush = new LinearGradientBrush(band, GradientColor1, GradientColor2,
                ScrollWAY == SCROLLGRADIENTALIGN.HORIZONTAL ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
            {
                ColorBlend blend = new ColorBlend();
                // Starting and ending on GradientColor1 makes the two ends of a band match, so no
                // seam shows where the tiled copies meet.
                blend.Colors = new Color[] { GradientColor1, GradientColor2, GradientColor1 };
                blend.Positions = new float[] { 0f, 0.5f, 1f };
                brush.InterpolationColors = blend;
                // The brush fills the whole client area rather than only the band; the parts
                // outside the band come from the brush's tiling.
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is disposed only on an explicit Dispose, not during finalization.
            if (disposing)
                m_timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
