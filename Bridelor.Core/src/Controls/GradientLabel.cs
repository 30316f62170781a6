/*
 * Draws a label's text itself and, on request, sweeps a white highlight band across it in a short
 * timed animation. StartGradient sets the started flag and starts a 20 ms timer, and each tick
 * advances a step counter and repaints. OnPaint turns the counter into blend positions of a
 * horizontal gradient brush. Once the counter passes the step limit, the tick handler resets it,
 * stops the timer and clears the flag, so the next paint uses plain ForeColor again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Bridelor.Core.Controls
{
    [ToolboxItem(true)]
    public class GradientLabel : Label
    {
        /// <summary>
        /// Step limit: the counter rises to 16, and the tick after that ends the sweep, so one run
        /// takes 17 ticks, about 340 ms at the 20 ms interval.
        /// </summary>
        private int gradientSteps = 15;
        private Timer gradientTimer;
        /// <summary>
        /// Current step, 0 while idle; OnPaint multiplies it into the band positions.
        /// </summary>
        private float gradientStepsAct;
        private bool gradientStarted;
        private System.ComponentModel.IContainer components;

        public GradientLabel()
        {
            // Must run before the timer is created: it builds the container the timer is added to,
            // and Dispose later releases the timer through that container.
            this.InitializeComponent();
            this.DoubleBuffered = true;

            if (gradientTimer == null)
            {
                gradientTimer = new Timer(this.components);
                gradientTimer.Tick += new EventHandler(gradientTimer_Tick);
                gradientTimer.Interval = 20;
            }
        }


        private void gradientTimer_Tick(object sender, EventArgs e)
        {
            if (gradientStepsAct > gradientSteps)
            {
                // Reset to 0 before the final Refresh so the label repaints with the solid brush
                // and a later StartGradient starts the band from the left again.
                gradientStepsAct = 0;
                gradientTimer.Stop();
                gradientStarted = false;
                this.Refresh();
            }
            else
            {
                gradientStepsAct++;
                this.Refresh();
            }
        }

        public void StartGradient()
        {
            gradientStarted = true;
            gradientTimer.Start();
            this.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            SolidBrush s = new SolidBrush(this.ForeColor);

            // The brush rectangle begins 500 pixels left of the control, so the gradient spans
            // Width + 500 pixels and the text covers only its rightmost part; the two named colors
            // are replaced by InterpolationColors below.
            LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(-500, 0, this.Width + 500, this.Height), Color.Pink, Color.Green, LinearGradientMode.Horizontal);

            ColorBlend blend = new ColorBlend();
            blend.Colors = new Color[] { this.ForeColor, this.ForeColor, Color.White, Color.White, this.ForeColor, this.ForeColor };

            // The band's inner edges move by 0.06 and 0.08 per step, with a 0.1-wide fade on each
            // side; at step 10 the positions are 0, 0.5, 0.6, 0.8, 0.9, 1, so ForeColor runs to
            // 0.5, fades to white at 0.6, stays white to 0.8 and is back to ForeColor at 0.9.
            float cPosXG = 0.06f * gradientStepsAct;
            float cPosXW = 0.08f * gradientStepsAct;
            blend.Positions = new float[] { 0.0f, cPosXG - 0.1f, cPosXG, cPosXW, cPosXW + 0.1f, 1.0f };

            brush.InterpolationColors = blend;

            PointF LabelPoint = new PointF(0, 0);
            float cLabelHeight = Convert.ToSingle(this.Height);
            float cLabelWidht = Convert.ToSingle(this.Width);
            // Base Label painting is not called, so the text origin is computed here from the
            // measured text size; for MiddleCenter with height 30 and text height 14, y = 15 - 7 =
            // 8. TopLeft needs no measuring.
            switch (this.TextAlign)
            {
                case ContentAlignment.BottomCenter:
                    SizeF TextSizeBC = g.MeasureString(this.Text, this.Font);
                    LabelPoint = new PointF((Convert.ToSingle(cLabelWidht / 2) - (Convert.ToSingle(TextSizeBC.Width / 2))), Convert.ToSingle(cLabelHeight - TextSizeBC.Height));
                    break;
                case ContentAlignment.BottomLeft:
                    SizeF TextSizeBL = g.MeasureString(this.Text, this.Font);
                    LabelPoint = new PointF(0, Convert.ToSingle(cLabelHeight - TextSizeBL.Height + 1f));
                    break;
                case ContentAlignment.BottomRight:
                    SizeF TextSizeBR = g.MeasureString(this.Text, this.Font);
                    LabelPoint = new PointF(Convert.ToSingle(cLabelWidht - TextSizeBR.Width), Convert.ToSingle(cLabelHeight - TextSizeBR.Height));
                    break;
                case ContentAlignment.MiddleCenter:
                    SizeF TextSizeMC = g.MeasureString(this.Text, this.Font);
                    LabelPoint = new PointF((Convert.ToSingle(cLabelWidht / 2) - (Convert.ToSingle(TextSizeMC.Width / 2))), Convert.ToSingle((cLabelHeight / 2) - (TextSizeMC.Height / 2)));
                    break;
                case ContentAlignment.MiddleLeft:
                    SizeF TextSizeML = g.MeasureString(this.Text, this.Font);
                    LabelPoint = new PointF(0.0F, Convert.ToSingle((cLabelHeight / 2) - (TextSizeML.Height / 2)));
                    break;
                case ContentAlignment.MiddleRight:
                    SizeF TextSizeMR = g.MeasureString(this.Text, this.Font);
                    LabelPoint = new PointF(Convert.ToSingle(cLabelWidht - TextSizeMR.Width), Convert.ToSingle((cLabelHeight / 2) - (TextSizeMR.Height / 2)));
                    break;
                case ContentAlignment.TopCenter:
                    SizeF TextSizeTC = g.MeasureString(this.Text, this.Font);
                    LabelPoint = new PointF(Convert.ToSingle((cLabelWidht / 2) - TextSizeTC.Width / 2), 0.0F);
                    break;
                case ContentAlignment.TopLeft:
                    LabelPoint = new PointF(0, 0);
                    break;
                case ContentAlignment.TopRight:
                    SizeF TextSizeTR = g.MeasureString(this.Text, this.Font);
                    LabelPoint = new PointF(Convert.ToSingle(cLabelWidht - TextSizeTR.Width), 0.0F);
                    break;
            }

            // The gradient brush is used only while a sweep runs; otherwise the text is drawn in
            // ForeColor.
            if (this.gradientStarted)
            {
                e.Graphics.DrawString(this.Text, this.Font, brush, LabelPoint);
            }
            else
            {
                e.Graphics.DrawString(this.Text, this.Font, s, LabelPoint);
            }
            s.Dispose();
            brush.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the animation timer that was created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
