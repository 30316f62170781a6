/*
 * Gives one series its own Y axis scale by stacking two transparent chart areas over an existing
 * area. The series moves into the first area, whose axes are hidden. An invisible copy of its
 * points goes into the second area, which shows only a Y axis moved left by axisOffset.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace GarreZa.HMI
{
    class PdaLabelHelper
    {
        public void CreateYAxis(Chart chart, ChartArea area, Series series, float axisOffset, float labelsSize)
        {


            // Create a new chart area
            ChartArea yAxisChartArea = chart.ChartAreas.Add("ChartArea_" + series.Name);
            yAxisChartArea.BackColor = Color.Transparent;
            yAxisChartArea.BorderColor = Color.Transparent;
            // Copying Position and InnerPlotPosition lays the new area exactly over the original,
            // so the series still plots in the same place.
            yAxisChartArea.Position.FromRectangleF(area.Position.ToRectangleF());
            yAxisChartArea.InnerPlotPosition.FromRectangleF(area.InnerPlotPosition.ToRectangleF());
            yAxisChartArea.AxisX.MajorGrid.Enabled = false;
            yAxisChartArea.AxisX.MajorTickMark.Enabled = false;
            yAxisChartArea.AxisX.LabelStyle.Enabled = false;
            yAxisChartArea.AxisY.MajorGrid.Enabled = false;
            yAxisChartArea.AxisY.MajorTickMark.Enabled = false;
            yAxisChartArea.AxisY.LabelStyle.Enabled = false;
            yAxisChartArea.AxisY.LineColor = chart.Series[0].Color;
            yAxisChartArea.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;
            series.ChartArea = yAxisChartArea.Name;            
            // Create a new chart area
            ChartArea scaleChartArea = chart.ChartAreas.Add("AxisY_" + series.ChartArea);
            scaleChartArea.BackColor = Color.Transparent;
            scaleChartArea.BorderColor = Color.Transparent;
            scaleChartArea.AxisY.LineColor = series.Color;
            scaleChartArea.Position.FromRectangleF(chart.ChartAreas[series.ChartArea].Position.ToRectangleF());
            scaleChartArea.InnerPlotPosition.FromRectangleF(chart.ChartAreas[series.ChartArea].InnerPlotPosition.ToRectangleF());

            // Create invisible series in a new chart area
            Series scaleSeries = chart.Series.Add(series.Name + "_Copy");
            scaleSeries.ChartType = series.ChartType;
            // The first Y value of each point is copied once, so the scale area autoscales over
            // the same data as the series. Points added to the series later are not copied.
            foreach (DataPoint point in series.Points)
            {
                scaleSeries.Points.AddXY(point.XValue, point.YValues[0]); ;
            }
            scaleSeries.IsVisibleInLegend = false;
            scaleSeries.Color = Color.Transparent;
            scaleSeries.BorderColor = Color.Transparent;
            scaleSeries.ChartArea = scaleChartArea.Name;

            // With the X axis and Y grid hidden, only the Y axis line and labels remain, drawn in
            // the series color.
            scaleChartArea.AxisX.LineWidth = 0;
            scaleChartArea.AxisX.MajorGrid.Enabled = false;
            scaleChartArea.AxisX.MajorTickMark.Enabled = false;
            scaleChartArea.AxisX.LabelStyle.Enabled = false;
            scaleChartArea.AxisY.MajorGrid.Enabled = false;
            scaleChartArea.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;
            scaleChartArea.AxisY.LabelStyle.Font = area.AxisY.LabelStyle.Font;

            // Move Chart area to make room for series
            scaleChartArea.Position.X -= axisOffset;

            // Shrink Chart area to make room for Axis labels
            scaleChartArea.InnerPlotPosition.X += labelsSize;
        }
    }
}
