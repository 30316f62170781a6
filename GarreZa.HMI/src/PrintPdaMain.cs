/*
 * Prints a chart as a fixed two-page landscape document. Every page gets a header and a footer.
 * The header shows the machine label, the logo and the period start and end at the top right; the
 * footer shows the print date, "page n of 2" and the app version. Page one adds the chart rendered
 * as an image. Page two adds a legend of the series tagged with MachineDataColumn, plus a Y-axis
 * column when both axes are in use. The Chart and the filter text properties must be set before
 * GetDocument or PrintChart, and pageCount carries state from one PrintPage event to the next.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using Margins = System.Drawing.Printing.Margins;

namespace GarreZa.HMI
{
    public class PrintPdaMain
    {
        /// <summary>
        /// Incremented at the start of every PrintPage event, and it decides which content is
        /// drawn. It is reset to 0 after page two so the next print job starts again at page one.
        /// </summary>
        private int pageCount = 0;

        /// <summary>
        /// Must be set before GetDocument or PrintChart, because both store their PrintDocument on
        /// this chart.
        /// </summary>
        private Chart m_chart;
        private string m_maschine;
        private string m_begleitkartenNummer;
        /// <summary>
        /// The filter begin and end texts must be non-null when printing, because ToString is
        /// called on them.
        /// </summary>
        private string m_filterBegin;
        private string m_filterEnd;

        public PrintPdaMain()
        {
        }

        public Chart Chart
		{
			get { return m_chart; }
			set { m_chart = value; }
		}
		public string Maschine
		{
			get { return m_maschine; }
			set { m_maschine = value; }
		}
		public string BegleitkartenNummer
		{
			get { return m_begleitkartenNummer; }
			set { m_begleitkartenNummer = value; }
		}
		public string FilterBegin
		{
			get { return m_filterBegin; }
			set { m_filterBegin = value; }
		}
		public string FilterEnd
		{
			get { return m_filterEnd; }
			set { m_filterEnd = value; }
		}

        /// <summary>
        /// Replaces the chart's PrintDocument with a new one wired to printDoc_PrintPage, so the
        /// handler is never attached twice to one document. The document is set to landscape with
        /// margins in hundredths of an inch and returned unprinted, for the caller to print or
        /// preview.
        /// </summary>
        public PrintDocument GetDocument()
        {
            m_chart.Printing.PrintDocument = new PrintDocument();
            m_chart.Printing.PrintDocument.PrintPage += this.printDoc_PrintPage;
            m_chart.Printing.PrintDocument.DefaultPageSettings.Landscape = true;
            m_chart.Printing.PrintDocument.DefaultPageSettings.Margins = new Margins(59, 79, 59, 59);
            return m_chart.Printing.PrintDocument;
        }

        /// <summary>
        /// Uses the same setup as GetDocument but prints straight away with the document's default
        /// printer settings.
        /// </summary>
        public void PrintChart()
        {

            m_chart.Printing.PrintDocument = new PrintDocument();
            m_chart.Printing.PrintDocument.PrintPage += this.printDoc_PrintPage;
            m_chart.Printing.PrintDocument.DefaultPageSettings.Landscape = true;
            m_chart.Printing.PrintDocument.DefaultPageSettings.Margins = new Margins(59, 79, 59, 59);
            m_chart.Printing.PrintDocument.Print();
        }

        private void printDoc_PrintPage(Object sender, PrintPageEventArgs e)
        {
            pageCount++;
            // This one-unit gap separates each bold label from its value text.
            Int32 standardSpacer = 1;
            var valueFont = new Font("Tahoma", 10, System.Drawing.FontStyle.Regular);
            var labelFont = new Font("Tahoma", 10, System.Drawing.FontStyle.Bold);

            // The machine label starts 120 units right of the left margin, because the logo is
            // drawn at the margin itself.
            SizeF measureMachineLabelText = e.Graphics.MeasureString(StringResources.Machine + ": ", labelFont);
            e.Graphics.DrawString(StringResources.Machine + ": ", labelFont, Brushes.Black, new PointF(e.MarginBounds.X + 120, e.MarginBounds.Y));

            SizeF measureMachineValueText = e.Graphics.MeasureString(m_maschine, valueFont);
            e.Graphics.DrawString(m_maschine, valueFont, Brushes.Black, new PointF(e.MarginBounds.X + measureMachineLabelText.Width + standardSpacer + 120, e.MarginBounds.Y));

            // The logo bitmap is disposed as soon as it has been drawn.
            using (var logo = Properties.Resources.Bridelor_logo_r0_g38_b58)
                e.Graphics.DrawImage(logo, new Point(e.MarginBounds.Left, e.MarginBounds.Top + 3));

            // The value text is right-aligned so that it ends 20 units before the right margin,
            // and its label is placed just to its left. For example, with the right margin at
            // 1021, a value 100 wide and a label 80 wide, the value starts at 901 and the label at
            // 1021-100-1-80-20=820.
            SizeF measureFilterBeginText = e.Graphics.MeasureString(m_filterBegin.ToString(), valueFont);
            e.Graphics.DrawString(m_filterBegin.ToString(), valueFont, Brushes.Black, new PointF(e.MarginBounds.Right - measureFilterBeginText.Width - 20, e.MarginBounds.Y));

            SizeF measureFilterEndText = e.Graphics.MeasureString(m_filterEnd.ToString(), valueFont);
            // The end row sits one text height below the begin row, and its label is aligned
            // against the end value's own width.
            e.Graphics.DrawString(m_filterEnd.ToString(), valueFont, Brushes.Black, new PointF(e.MarginBounds.Right - measureFilterEndText.Width - 20, e.MarginBounds.Y + measureFilterBeginText.Height));
            SizeF measureFilterBeginLabelText = e.Graphics.MeasureString(StringResources.PeriodStart + ": ", labelFont);
            e.Graphics.DrawString(StringResources.PeriodStart + ": ", labelFont, Brushes.Black, new PointF(e.MarginBounds.Right - measureFilterBeginText.Width - standardSpacer - measureFilterBeginLabelText.Width - 20, e.MarginBounds.Y));

            SizeF measureFilterEndLabelText = e.Graphics.MeasureString(StringResources.PeriodEnd + ": ", labelFont);
            e.Graphics.DrawString(StringResources.PeriodEnd + ": ", labelFont, Brushes.Black, e.MarginBounds.Right - measureFilterEndText.Width - standardSpacer - measureFilterEndLabelText.Width - 20, e.MarginBounds.Y + measureFilterBeginText.Height);

            var footerFont = new Font("Tahoma", 8, System.Drawing.FontStyle.Regular);

            // The footer's bottom edge lines up with the bottom margin; the print date label and
            // the current local time sit at the left.
            SizeF measurerPrintDate = e.Graphics.MeasureString(StringResources.PrintDate + " ", footerFont);
            e.Graphics.DrawString(StringResources.PrintDate + " ", footerFont, Brushes.Black, new PointF(e.MarginBounds.X, e.MarginBounds.Bottom - measurerPrintDate.Height));
            e.Graphics.DrawString(System.DateTime.Now.ToString(), footerFont, Brushes.Black, new PointF(e.MarginBounds.X + measurerPrintDate.Width + standardSpacer, e.MarginBounds.Bottom - measurerPrintDate.Height));

            // The total page count is fixed at 2, both in the measured text and in the drawn text.
            // The text is centred on the full page width rather than the margin width: a page 1100
            // wide with text 60 wide gives x=520.
            SizeF measurePage = e.Graphics.MeasureString(string.Format(StringResources.Page + " {0} {1} 2", this.pageCount, StringResources.Of), footerFont);
            e.Graphics.DrawString(string.Format(StringResources.Page + " {0} {1} {2}", this.pageCount, StringResources.Of, 2), footerFont, Brushes.Black, e.PageBounds.Width / 2 - measurePage.Width / 2, e.MarginBounds.Bottom - measurePage.Height);
			// The version text is right-aligned to the right margin.
			SizeF measurerBridelor = e.Graphics.MeasureString("Bridelor.HMI v" + Global.CurrentAppVersion.ToString(), footerFont);
			e.Graphics.DrawString("Bridelor.HMI v" + Global.CurrentAppVersion.ToString(), footerFont, Brushes.Black, new PointF(e.MarginBounds.Right - measurerBridelor.Width, e.MarginBounds.Bottom - measurerBridelor.Height));

			// The chart is saved to memory as EMF and scaled into the area below the header. That
			// area's top is the margin top plus the footer text height plus 30, and its height
			// shrinks by that same text height, 35 and the label height.
			if (this.pageCount == 1)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                m_chart.SaveImage(ms, ChartImageFormat.Emf);
                ms.Position = 0;
                var img = Image.FromStream(ms);
                Rectangle rect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Y + Convert.ToInt32(measurerPrintDate.Height) + 30, e.MarginBounds.Width, e.MarginBounds.Height - Convert.ToInt32(measurerPrintDate.Height) - 35 - Convert.ToInt32(measureMachineLabelText.Height));
                e.Graphics.DrawImage(img, rect);
                img.Dispose();
                ms.Dispose();
            }
            else if (pageCount == 2)
            {
                // These flags record whether any tagged series uses the primary axis and whether
                // any uses the secondary axis.
                Boolean primaryAxisExists = false;
                Boolean secondaryAxisExists = false;

                var legendHeaderFont = new Font("Tahoma", 14, System.Drawing.FontStyle.Bold);
                var legendContentFont = new Font("Tahoma", 10, System.Drawing.FontStyle.Regular);
                PointF singleValueXMax = new PointF();
                e.Graphics.DrawString(StringResources.Legend + ":", legendHeaderFont, Brushes.Black, new PointF(e.MarginBounds.X + 60, e.MarginBounds.Y + 60));
                // Each row's Y is 100 + i*30 below the margin top, taken from the series index.
                // Skipped series therefore leave empty gaps in the legend.
                for (Int32 i = 0; i < this.m_chart.Series.Count; i++)
                {
                    if (!(this.m_chart.Series[i].Tag is MachineDataColumn)) continue;
                    if (this.m_chart.Series[i].Tag is MachineDataColumn && m_chart.Series[i].Tag is MachineDataColumn)
                    {
                        String fillBrushFullName = (this.m_chart.Series[i].Tag as MachineDataColumn).Parameter.FullName;
                        // Each series gets a 20x20 colour swatch filled with the series colour.
                        Rectangle legend = new Rectangle(e.MarginBounds.X + 60, e.MarginBounds.Y + 100 + (i * 30), 20, 20);
                        Brush fillBrush = new SolidBrush(this.m_chart.Series[i].Color);
                        e.Graphics.FillRectangle(fillBrush, legend);
                        fillBrush.Dispose();

                        SizeF measureTextBrushName = e.Graphics.MeasureString(fillBrushFullName, legendContentFont);
                        // The series name starts 10 units right of the swatch and is centred
                        // vertically on it.
                        PointF locationXBrushName = new PointF(legend.X + legend.Width + 10, legend.Y + (legend.Height - measureTextBrushName.Height) / 2);
                        e.Graphics.DrawString(fillBrushFullName, legendContentFont, System.Drawing.Brushes.Black, locationXBrushName);

                        // This keeps the rightmost point, 20 units past the end of any name, as
                        // the shared X for the axis column. For example, with legend.X=100 and a
                        // name 150 wide, the value is 100+20+30+150=300.
                        Single valueXRight = legend.X + legend.Width + 30 + measureTextBrushName.Width;
                        if (valueXRight > singleValueXMax.X)
                        {
                            singleValueXMax.X = valueXRight;
                        }

                        // The Y position is taken from the first drawn row without its i * 30
                        // offset, and the axis loop adds i * 30 to it.
                        if (singleValueXMax.Y == 0)
                        {
                            singleValueXMax.Y = locationXBrushName.Y - (i * 30);
                        }
                    }

                    // Untagged series never reach this check, because of the continue above, so
                    // only tagged series set the flags.
                    if (this.m_chart.Series[i].YAxisType == AxisType.Primary)
                    {
                        primaryAxisExists = true;
                    }
                    else
                    {
                        secondaryAxisExists = true;
                    }
                }

                // Axis labels are drawn only when both axes are in use; with a single axis the
                // column is left out.
                if (primaryAxisExists && secondaryAxisExists)
                {
                    for (Int32 i = 0; i < this.m_chart.Series.Count; i++)
                    {
                        if (!(this.m_chart.Series[i].Tag is MachineDataColumn)) continue;
                        String axisLegendValue = String.Empty;
                        if (this.m_chart.Series[i].YAxisType == AxisType.Primary)
                        {
                            // Colons are stripped from the resource text for the legend.
                            axisLegendValue = StringResources.YAxisPrimary.Replace(":", "");
                        }
                        else
                        {
                            axisLegendValue = StringResources.YAxisSecondary.Replace(":", "");
                        }

                        SizeF measureTextAxisLegendValue = e.Graphics.MeasureString(axisLegendValue, legendContentFont);

                        // Each axis label is drawn on the same row as its series, at the shared X
                        // column.
                        e.Graphics.DrawString(axisLegendValue, legendContentFont, System.Drawing.Brushes.Black, singleValueXMax.X, singleValueXMax.Y + (i * 30));
                    }
                }
                legendHeaderFont.Dispose();
                legendContentFont.Dispose();
            }

            // These fonts are created anew for each page, so they are disposed at the end of each
            // page.
            valueFont.Dispose();
            labelFont.Dispose();
            footerFont.Dispose();

            // Setting HasMorePages after page one triggers a second PrintPage event. After page
            // two the counter is reset, and any other count ends the job.
            if (pageCount == 1)
            {
                e.HasMorePages = true;
            }
            else if (pageCount == 2)
            {
                pageCount = 0;
                e.HasMorePages = false;
            }
            else
            {
                e.HasMorePages = false;
            }
        }
    }
}
