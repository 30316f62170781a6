/*
 * A dialog that edits the Y and Y2 axes of a caller-supplied ChartArea, writing each control
 * change straight into that chart area with no separate apply step. Setting ChartArea copies the
 * axes' fixed bounds into the numeric controls. From then on, the checkbox and value handlers
 * update bounds, grid intervals and scale breaks on the chart area. Each time a bound is written,
 * CalcGrid derives the tick and grid spacing of both axes from their current ranges. Every handler
 * reads m_chartArea, so ChartArea must be set before the user touches any control.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System;

namespace GarreZa.HMI
{
    public partial class DialogChartSettings : BaseDialog
    {
        private ChartArea m_chartArea;

        public DialogChartSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The field must be assigned before OnChartAreaChanged runs, because setting the numeric
        /// controls' values there fires their ValueChanged handlers, which read m_chartArea.
        /// </summary>
        public ChartArea ChartArea
        {
            get => m_chartArea;
            set
            {
                m_chartArea = value;
                OnChartAreaChanged();
            }
        }

        /// <summary>
        /// Only bounds that are not NaN are copied, so controls for automatic bounds keep their
        /// previous value. A bound beyond decimal's range makes the double-to-decimal cast throw
        /// OverflowException. The Y2 group is disabled only when AxisY2.Enabled is exactly False,
        /// not Auto.
        /// </summary>
        private void OnChartAreaChanged()
        {
            if (!double.IsNaN(m_chartArea.AxisY.Maximum))
                m_nudY1AxisMax.Value = (decimal)m_chartArea.AxisY.Maximum;
            if (!double.IsNaN(m_chartArea.AxisY.Minimum))
                m_nudY1AxisMin.Value = (decimal)m_chartArea.AxisY.Minimum;
            if (!double.IsNaN(m_chartArea.AxisY2.Maximum))
                m_nudY2AxisMax.Value = (decimal)m_chartArea.AxisY2.Maximum;
            if (!double.IsNaN(m_chartArea.AxisY2.Minimum))
                m_nudY2AxisMin.Value = (decimal)m_chartArea.AxisY2.Minimum;
            if (m_chartArea.AxisY2.Enabled == AxisEnabled.False)
                m_gbY2.Enabled = false;
        }

        /// <summary>
        /// Checking resets the bounds and all three intervals to NaN. Unchecking writes the
        /// controls' current values as fixed bounds and then recomputes the grid.
        /// </summary>
        private void m_cbY1AutoScale_CheckedChanged(object sender, EventArgs e)
        {
            if (m_cbY1AutoScale.Checked == true)
            {
                m_nudY1AxisMax.Enabled = false;
                m_nudY1AxisMin.Enabled = false;

                m_chartArea.AxisY.Minimum = double.NaN;
                m_chartArea.AxisY.Maximum = double.NaN;
                m_chartArea.AxisY.Interval = double.NaN;
                m_chartArea.AxisY.MajorGrid.Interval = double.NaN;
                m_chartArea.AxisY.MinorGrid.Interval = double.NaN;
            }

            else
            {
                m_nudY1AxisMax.Enabled = true;
                m_nudY1AxisMin.Enabled = true;

                m_chartArea.AxisY.Minimum = (double)m_nudY1AxisMin.Value;
                m_chartArea.AxisY.Maximum = (double)m_nudY1AxisMax.Value;

                this.CalcGrid();
            }
        }

        /// <summary>
        /// Same behaviour as the Y1 handler, applied to AxisY2 and its controls.
        /// </summary>
        private void m_cbY2AutoScale_CheckedChanged(object sender, EventArgs e)
        {
            if (m_cbY2AutoScale.Checked == true)
            {
                m_nudY2AxisMax.Enabled = false;
                m_nudY2AxisMin.Enabled = false;

                m_chartArea.AxisY2.Minimum = double.NaN;
                m_chartArea.AxisY2.Maximum = double.NaN;
                m_chartArea.AxisY2.Interval = double.NaN;
                m_chartArea.AxisY2.MajorGrid.Interval = double.NaN;
                m_chartArea.AxisY2.MinorGrid.Interval = double.NaN;
            }
            else
            {
                m_nudY2AxisMax.Enabled = true;
                m_nudY2AxisMin.Enabled = true;

                m_chartArea.AxisY2.Minimum = (double)m_nudY2AxisMin.Value;
                m_chartArea.AxisY2.Maximum = (double)m_nudY2AxisMax.Value;

                this.CalcGrid();
            }
        }

        /// <summary>
        /// A new minimum is written only when it is strictly below the current maximum, or when the
        /// maximum is NaN. For example, with maximum 100, entering 120 leaves the chart's minimum
        /// unchanged while the control still shows 120.
        /// </summary>
        private void m_nudY1AxisMin_ValueChanged(object sender, EventArgs e)
        {
            if (double.IsNaN(m_chartArea.AxisY.Maximum) || m_nudY1AxisMin.Value < (decimal)m_chartArea.AxisY.Maximum)
            {
                m_chartArea.AxisY.Minimum = (double)m_nudY1AxisMin.Value;
                this.CalcGrid();
            }
        }

        /// <summary>
        /// Mirror of the minimum check: the new maximum must be strictly above the current minimum,
        /// or the minimum must be NaN.
        /// </summary>
        private void m_nudY1AxisMax_ValueChanged(object sender, EventArgs e)
        {
            if (double.IsNaN(m_chartArea.AxisY.Minimum) || m_nudY1AxisMax.Value > (decimal)m_chartArea.AxisY.Minimum)
            {
                m_chartArea.AxisY.Maximum = (double)m_nudY1AxisMax.Value;
                this.CalcGrid();
            }
        }

        private void m_nudY2AxisMin_ValueChanged(object sender, EventArgs e)
        {
            if (double.IsNaN(m_chartArea.AxisY2.Maximum) || m_nudY2AxisMin.Value < (decimal)m_chartArea.AxisY2.Maximum)
            {
                m_chartArea.AxisY2.Minimum = (double)m_nudY2AxisMin.Value;
                this.CalcGrid();
            }
        }

        private void m_nudY2AxisMax_ValueChanged(object sender, EventArgs e)
        {
            if (double.IsNaN(m_chartArea.AxisY2.Minimum) || m_nudY2AxisMax.Value > (decimal)m_chartArea.AxisY2.Minimum)
            {
                m_chartArea.AxisY2.Maximum = (double)m_nudY2AxisMax.Value;
                this.CalcGrid();
            }
        }

        /// <summary>
        /// Both axes are recomputed whichever bound changed. The axis interval and major grid are a
        /// tenth of the range, and the minor grid is a fiftieth. For example, a range of 0 to 50
        /// gives 5, 5 and 1. If either bound is NaN, all three values for that axis become NaN.
        /// </summary>
        private void CalcGrid()
        {
            double y = Math.Abs(m_chartArea.AxisY.Maximum - m_chartArea.AxisY.Minimum);
            double y2 = Math.Abs(m_chartArea.AxisY2.Maximum - m_chartArea.AxisY2.Minimum);

            m_chartArea.AxisY.Interval = y / 10d;
            m_chartArea.AxisY.MajorGrid.Interval = y / 10d;
            m_chartArea.AxisY.MinorGrid.Interval = y / 50d;

            m_chartArea.AxisY2.Interval = y2 / 10d;
            m_chartArea.AxisY2.MajorGrid.Interval = y2 / 10d;
            m_chartArea.AxisY2.MinorGrid.Interval = y2 / 50d;
        }

        /// <summary>
        /// The style settings are applied each time the box is checked. Unchecking only disables
        /// the break, leaving the other style values in place.
        /// </summary>
        private void m_cbScaleBreak_CheckedChanged(object sender, EventArgs e)
        {
            m_nudScaleBreakThreshold.Enabled = m_cbScaleBreak.Checked;
            if (m_cbScaleBreak.Checked)
            {
                m_chartArea.AxisY.ScaleBreakStyle.Enabled = true;
                m_chartArea.AxisY.ScaleBreakStyle.BreakLineStyle = BreakLineStyle.Ragged;
                m_chartArea.AxisY.ScaleBreakStyle.Spacing = 1;
                m_chartArea.AxisY.ScaleBreakStyle.LineWidth = 1;
                m_chartArea.AxisY.ScaleBreakStyle.LineColor = System.Drawing.Color.DarkBlue;
                // The cast to int cannot lose anything, because the control has no decimal places
                // and is limited to 10 through 90.
                m_chartArea.AxisY.ScaleBreakStyle.CollapsibleSpaceThreshold = (int)m_nudScaleBreakThreshold.Value;
            }
            else
                m_chartArea.AxisY.ScaleBreakStyle.Enabled = false;
        }

        /// <summary>
        /// Same as the Y1 scale-break handler, applied to AxisY2.
        /// </summary>
        private void m_cbScaleBreakY2_CheckedChanged(object sender, EventArgs e)
        {
            m_nudScaleBreakThresholdY2.Enabled = m_cbScaleBreakY2.Checked;
            if (m_cbScaleBreakY2.Checked)
            {
                m_chartArea.AxisY2.ScaleBreakStyle.Enabled = true;
                m_chartArea.AxisY2.ScaleBreakStyle.BreakLineStyle = BreakLineStyle.Ragged;
                m_chartArea.AxisY2.ScaleBreakStyle.Spacing = 1;
                m_chartArea.AxisY2.ScaleBreakStyle.LineWidth = 1;
                m_chartArea.AxisY2.ScaleBreakStyle.LineColor = System.Drawing.Color.DarkBlue;
                m_chartArea.AxisY2.ScaleBreakStyle.CollapsibleSpaceThreshold = (int)m_nudScaleBreakThresholdY2.Value;
            }
            else
                m_chartArea.AxisY2.ScaleBreakStyle.Enabled = false;
        }

        /// <summary>
        /// The threshold is written even while scale breaks are off, so it is already in place when
        /// the break is enabled.
        /// </summary>
        private void m_nudScaleBreakThreshold_ValueChanged(object sender, EventArgs e)
        {
            m_chartArea.AxisY.ScaleBreakStyle.CollapsibleSpaceThreshold = (int)m_nudScaleBreakThreshold.Value;
        }

        private void m_nudScaleBreakThresholdY2_ValueChanged(object sender, EventArgs e)
        {
            m_chartArea.AxisY2.ScaleBreakStyle.CollapsibleSpaceThreshold = (int)m_nudScaleBreakThresholdY2.Value;
        }
    }
}
