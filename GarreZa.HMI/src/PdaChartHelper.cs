/*
 * Builds and styles the Windows Forms chart pieces used to plot machine data. Either area builder
 * replaces all chart areas with a single area named "Default", and CreateSeries then adds one
 * series per machine data column to that area, linking each series and its column in both
 * directions. CreateSeriesClone makes a detached line copy of a series. The last two helpers work
 * on plotted values: a nearest-point search by X, and a conversion of a primary Y value onto the
 * secondary Y scale. An area builder must run before CreateSeries, which looks up the "Default"
 * area by name when a series uses the secondary axis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace GarreZa.HMI
{
    public static class PdaChartHelper
    {
        internal static void CreateChartArea(Chart chart)
        {
            Legend pdalegend = new Legend();
            pdalegend.Name = "Default";
            pdalegend.BackColor = Color.Transparent;
            pdalegend.Enabled = false;
            pdalegend.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
            pdalegend.IsTextAutoFit = false;
            // The name "Default" must match the area name that CreateSeries and CreateSeriesClone
            // assign to every series.
            ChartArea area = new ChartArea("Default");
            area.BackColor = Color.WhiteSmoke;
            // The secondary axes start disabled but are fully styled below, so when CreateSeries
            // enables AxisY2 it already matches AxisY in font, number format and grid.
            area.AxisX2.Enabled = AxisEnabled.False;
            area.AxisY2.Enabled = AxisEnabled.False;
            area.AxisX.LabelStyle.Font = new Font("Tahoma", 7f, FontStyle.Regular);
            area.AxisY.LabelStyle.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            // Format "0.###" shows at most three decimals and drops trailing zeros, so 12.500 is
            // shown as 12.5.
            area.AxisY.LabelStyle.Format = "0.###";
            area.AxisY2.LabelStyle.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            area.AxisY2.LabelStyle.Format = "0.###";
            area.IsSameFontSizeForAllAxes = true;
            area.AxisX.IsLabelAutoFit = true;
            area.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            // X values are shown as dates, and the newline splits each label into a day.month.year
            // line above an hours:minutes:seconds line.
            area.AxisX.LabelStyle.Format = "dd.MM.yy\nHH:mm:ss";
            area.AxisX.MajorGrid.Enabled = true;
            area.AxisX.MajorGrid.LineColor = Color.DarkGray;
            area.AxisX.MinorGrid.Enabled = true;
            area.AxisX.MinorGrid.LineColor = Color.Gainsboro;
            area.AxisX.MinorGrid.LineDashStyle = ChartDashStyle.DashDot;
            area.AxisY.MajorGrid.Enabled = true;
            area.AxisY.MajorGrid.LineColor = Color.DarkGray;
            area.AxisY.MinorGrid.Enabled = true;
            area.AxisY.MinorGrid.LineColor = Color.Gainsboro;
            area.AxisY.MinorGrid.LineDashStyle = ChartDashStyle.DashDot;
            area.AxisY2.MajorGrid.Enabled = true;
            area.AxisY2.MajorGrid.LineColor = Color.DarkGray;
            area.AxisY2.MinorGrid.Enabled = true;
            area.AxisY2.MinorGrid.LineColor = Color.Gainsboro;
            area.AxisY2.MinorGrid.LineDashStyle = ChartDashStyle.DashDotDot;
            area.AxisY2.ScrollBar.Enabled = false;
            // Clearing first removes any areas left from an earlier build, so the chart ends up
            // with exactly this one area.
            chart.ChartAreas.Clear();            
            chart.ChartAreas.Add(area);
        }

        /// <summary>
        /// Uses the same styling as CreateChartArea but without the date label format, and sets up
        /// the X axis intervals as plain numbers.
        /// </summary>
        internal static void CreateChartAreaYOnly(Chart chart)
        {
            
            ChartArea area = new ChartArea("Default");
            area.BackColor = Color.WhiteSmoke;
            area.AxisX2.Enabled = AxisEnabled.False;
            area.AxisY2.Enabled = AxisEnabled.False;
            area.AxisX.LabelStyle.Font = new Font("Tahoma", 7f, FontStyle.Regular);
            area.AxisY.LabelStyle.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            area.AxisY.LabelStyle.Format = "0.###";
            area.AxisY2.LabelStyle.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            area.AxisY2.LabelStyle.Format = "0.###";
            area.IsSameFontSizeForAllAxes = true;
            area.AxisX.IsLabelAutoFit = true;
            area.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            area.AxisX.MajorGrid.Enabled = true;
            area.AxisX.MajorGrid.LineColor = Color.DarkGray;
            area.AxisX.MinorGrid.Enabled = true;
            area.AxisX.MinorGrid.LineColor = Color.Gainsboro;
            area.AxisX.MinorGrid.LineDashStyle = ChartDashStyle.DashDot;
            area.AxisY.MajorGrid.Enabled = true;
            area.AxisY.MajorGrid.LineColor = Color.DarkGray;
            area.AxisY.MinorGrid.Enabled = true;
            area.AxisY.MinorGrid.LineColor = Color.Gainsboro;
            area.AxisY.MinorGrid.LineDashStyle = ChartDashStyle.DashDot;
            area.AxisY2.MajorGrid.Enabled = true;
            area.AxisY2.MajorGrid.LineColor = Color.DarkGray;
            area.AxisY2.MinorGrid.Enabled = true;
            area.AxisY2.MinorGrid.LineColor = Color.Gainsboro;
            area.AxisY2.MinorGrid.LineDashStyle = ChartDashStyle.DashDotDot;
            area.AxisY2.ScrollBar.Enabled = false;
            area.AxisX.Interval = 0; //auto
            // FixedCount keeps about the same number of X intervals whatever the range, instead of
            // choosing a rounded step.
            area.AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;
            area.AxisX.IntervalOffset = 0;
            area.AxisX.IntervalOffsetType = DateTimeIntervalType.Number;
            area.AxisX.IntervalType = DateTimeIntervalType.Number;

            
            chart.ChartAreas.Clear();
            chart.ChartAreas.Add(area);
        }

        /// <summary>
        /// Each column gets one series, appended after any series already on the chart. When the
        /// column carries a DataAnalysisSelected, its saved width, color, axis, dash style and
        /// chart type replace the defaults.
        /// </summary>
        internal static void CreateSeries(Chart chart, List<MachineDataColumn> columns)
        {
            Series[] series = new Series[columns.Count];

            // CREATE SERIES
            for (int i = 0; i < columns.Count; i++)
            {
                series[i] = new Series(columns[i].FullName);
                series[i].XValueType = ChartValueType.DateTime;
                series[i].BorderDashStyle = ChartDashStyle.Solid;

                //Show legend
                series[i].IsVisibleInLegend = true;

                #region ASSIGN AREAS
                series[i].ChartArea = "Default";
                series[i].Legend = "Default";
                #endregion

                // Tag, ChartSeriesIndex and Serie below link the series and its column both ways.
                series[i].Tag = columns[i]; // associate series with machine variable

                // restore site
                if (columns[i].DataAnalysisControl != null && columns[i].DataAnalysisControl is DataAnalysisSelected)
                {
                    series[i].BorderWidth = (columns[i].DataAnalysisControl as DataAnalysisSelected).LineWidth;
                    series[i].Color = (columns[i].DataAnalysisControl as DataAnalysisSelected).LineColor;
                    // The stored integers are cast straight to the chart enums, so they must hold
                    // valid AxisType, ChartDashStyle and SeriesChartType values.
                    series[i].YAxisType = (AxisType)(columns[i].DataAnalysisControl as DataAnalysisSelected).YAxisType;
                    series[i].BorderDashStyle = (ChartDashStyle)(columns[i].DataAnalysisControl as DataAnalysisSelected).DashStyle;
                    series[i].ChartType = (SeriesChartType)(columns[i].DataAnalysisControl as DataAnalysisSelected).ChartType;
                }

                // The secondary Y axis is switched on once any series uses it and is not switched
                // off here. This lookup needs the "Default" area to exist.
                if (series[i].YAxisType == AxisType.Secondary)
                {
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.True;
                }

                #region ASSIGN SERIES
                chart.Series.Add(series[i]);  // add series to chart
                // The index is taken after Add, so it counts series already on the chart: with
                // three series present, the first column gets index 3.
                int serie_index = chart.Series.Count - 1;
                columns[i].ChartSeriesIndex = serie_index; // remember series index in variable

                if(columns[i].DataAnalysisControl is DataAnalysisSelected)
                {
                    (columns[i].DataAnalysisControl as DataAnalysisSelected).Serie = series[i];
                }

                #endregion

                // Empty points end up with the series color and width, set after the restore above
                // so they follow the saved look. They are drawn as dotted segments with
                // black-bordered diamond markers.
                series[i].EmptyPointStyle.Color = Color.Gray;
                series[i].EmptyPointStyle.MarkerSize = 7;
                series[i].EmptyPointStyle.MarkerStyle = MarkerStyle.Diamond;
                series[i].EmptyPointStyle.MarkerColor = series[i].Color;
                series[i].EmptyPointStyle.MarkerBorderColor = Color.Black;
                series[i].EmptyPointStyle.BorderDashStyle = ChartDashStyle.Dot;
                series[i].EmptyPointStyle.BorderWidth = series[i].BorderWidth;
                series[i].EmptyPointStyle.Color = series[i].Color;
                // This is set on the new series itself, so it applies even when the chart
                // already held series before this call.
                series[i]["EmptyPointValue"] = "Average";
            }
        }

        /// <summary>
        /// Returns a new line series that copies the source's width, color, Y axis and dash style,
        /// plus a clone of each point, so editing the copy's points leaves the source alone. The
        /// copy is not added to any chart.
        /// </summary>
        internal static Series CreateSeriesClone(Series series)
        {
            Series Copyseries = new Series(series.Name + "_Clone");
            Copyseries.ChartType = SeriesChartType.Line;
            Copyseries.XValueType = ChartValueType.DateTime;

            // The following line ensures the series will appear in legend.
            Copyseries.IsVisibleInLegend = true;

            #region ASSIGN AREAS
            Copyseries.ChartArea = "Default";
            Copyseries.Legend = "Default";
            #endregion
           
            // restore site            
            Copyseries.BorderWidth = series.BorderWidth;
            Copyseries.Color = series.Color;
            Copyseries.YAxisType = series.YAxisType;
            Copyseries.BorderDashStyle = series.BorderDashStyle;
            Copyseries.EmptyPointStyle.Color = Color.Gray;
            Copyseries.EmptyPointStyle.MarkerSize = 7;
            Copyseries.EmptyPointStyle.MarkerStyle = MarkerStyle.Diamond;
            Copyseries.EmptyPointStyle.MarkerColor = series.Color;
            Copyseries.EmptyPointStyle.MarkerBorderColor = Color.Black;
            Copyseries.EmptyPointStyle.BorderDashStyle = ChartDashStyle.Dot;
            Copyseries.EmptyPointStyle.BorderWidth = series.BorderWidth;
            Copyseries.EmptyPointStyle.Color = series.Color;
            // Average places empty points at the average of their neighbours rather than at zero.
            Copyseries["EmptyPointValue"] = "Average";
            for (int i = 0; i < series.Points.Count; i++)
            {
                Copyseries.Points.Add(series.Points[i].Clone());
            }

            return Copyseries;
        }

        /// <summary>
        /// Scans every point and returns the one whose X is closest to xValue, with its index in
        /// ret. The strict comparison keeps the first of equally close points: for X values 1, 4, 6
        /// and xValue 5, the distances are 4, 1, 1, so index 1 wins. On an empty collection, ret is
        /// 0 and the result is null, so callers must test the point rather than ret.
        /// </summary>
        internal static DataPoint FindNearestByXValue(DataPointCollection points, double xValue, out int ret)
        {
            int count = points.Count;
            if (count == 0)
            {
                ret = 0;
                return null;
            }

            double deltaX;
            double bestDeltaX = double.MaxValue;
            int best = 0;

            for (int i = 0; i < count; ++i)
            {

                // A NaN X gives a NaN distance, which never compares smaller, so that point is
                // skipped. If every X is NaN, index 0 is returned.
                deltaX = Math.Abs(xValue - points[i].XValue);
                if (deltaX < bestDeltaX)
                {
                    best = i;
                    bestDeltaX = deltaX;
                }
            }

            ret = best;
            return points[best];
        }

        /// <summary>
        /// Maps a value on the first area's primary Y axis to the same relative height on its
        /// secondary Y axis. For example, AxisY 0 to 200 with valueY1 50 gives 25 %; AxisY2 10 to
        /// 30 spans 20, 25 % of 20 is 5, so the result is 15.
        /// </summary>
        internal static double ValueY1toValueY2Range(ref Chart m_chartOpen, double valueY1)
        {
            // If any of the four axis limits is NaN there is no range to map between, so 0 is
            // returned.
            if (double.IsNaN(m_chartOpen.ChartAreas[0].AxisY.Maximum) ||
                double.IsNaN(m_chartOpen.ChartAreas[0].AxisY.Minimum) ||
                double.IsNaN(m_chartOpen.ChartAreas[0].AxisY2.Maximum) ||
                double.IsNaN(m_chartOpen.ChartAreas[0].AxisY2.Minimum))
            {
                return 0;
            }

            double newDeltaY1 = m_chartOpen.ChartAreas[0].AxisY.Maximum - m_chartOpen.ChartAreas[0].AxisY.Minimum;
            double valuePercentageY1 = (100 / newDeltaY1) * (valueY1 - m_chartOpen.ChartAreas[0].AxisY.Minimum);


            double deltaY2 = m_chartOpen.ChartAreas[0].AxisY2.Maximum - m_chartOpen.ChartAreas[0].AxisY2.Minimum;
            double percentageY2 = deltaY2 / 100 * valuePercentageY1;
            return m_chartOpen.ChartAreas[0].AxisY2.Minimum + percentageY2;

        }
    }
}
