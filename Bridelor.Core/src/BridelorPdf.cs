/*
 * Lays out tables on PDF pages and returns the pages it used. DrawMultibleTables opens the first
 * page with its local NewPage, which writes the header text and moves the running y below it. For
 * each table, column widths come from GetColumnWidths, which measures Auto columns through
 * GetMaxColumnWidth. Headers and rows are then drawn cell by cell with DrawCell, and a new page
 * with repeated headers starts whenever the next row would cross the bottom margin. The local
 * functions share page, gfx and y, so NewPage must run before any width or position is read from
 * page.
 */
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bridelor.Core
{
    /// <summary>
    /// Draws tables into a PDF document for the project documentation. Every page gets the
    /// document's header text; a table that does not fit continues on a new page with its column
    /// headers repeated.
    /// </summary>
    public static class BridelorPdf
    {
        public const string DefaultFontFamily = "Arial";

        private const double m_defaultFontSize = 8;
        private static readonly XColor m_headerColor = XColor.FromArgb(255, 220, 220, 220);

        /// <summary>
        /// Draws one table with column headers and returns the pages it used.
        /// </summary>
        public static List<PdfPage> DrawTable(PdfDocument document, DocInfo docInfo, object[][] data, ColumnInfo[] columns)
        {
            return DrawMultibleTables(document, docInfo, new[] { data }, new[] { columns }, new[] { new TableInfo(new List<GroupHeader>()) }, 0);
        }

        /// <summary>
        /// Draws the tables one below the other, tableSpacing points apart, and returns the pages
        /// used. A table with group headers shows them instead of the column headers.
        /// </summary>
        public static List<PdfPage> DrawMultibleTables(PdfDocument document, DocInfo docInfo, object[][][] data, ColumnInfo[][] columns, TableInfo[] tableInfos, double tableSpacing)
        {
            var pages = new List<PdfPage>();
            // Margins are read in the order left, top, right, bottom, so fewer than four entries
            // throws.
            int[] margins = docInfo.Margins.ToArray();
            double left = margins[0], top = margins[1], right = margins[2], bottom = margins[3];
            XGraphics gfx = null;
            PdfPage page = null;
            double y = 0;

            // The previous page's graphics are disposed before the next page is added. y restarts
            // at the top margin plus twice the header font height, which leaves one blank line
            // under the header text.
            void NewPage()
            {
                gfx?.Dispose();
                page = document.AddPage();
                page.Size = docInfo.PageSize;
                page.Orientation = docInfo.PageOrientation;
                gfx = XGraphics.FromPdfPage(page);
                var headerFont = new XFont(DefaultFontFamily, 10, XFontStyle.Bold);
                gfx.DrawString(docInfo.HeaderText ?? string.Empty, headerFont, XBrushes.Black, new XRect(left, top, page.Width - left - right, headerFont.Height), XStringFormats.TopLeft);
                y = top + headerFont.Height * 2;
                pages.Add(page);
            }

            // The first page is made before the loop so that page.Width is available to the width
            // calculation. With no tables, the result is one page holding only the header.
            NewPage();
            for (int t = 0; t < data.Length; t++)
            {
                var info = tableInfos[t];
                var dataFont = info.DataFont ?? new XFont(DefaultFontFamily, m_defaultFontSize);
                var headerFont = info.HeaderFont ?? new XFont(DefaultFontFamily, m_defaultFontSize, XFontStyle.Bold);
                double[] widths = GetColumnWidths(columns[t], data[t], headerFont, dataFont, info.TextMargin, page.Width - left - right);
                // With both fonts 9 points high and a TextMargin of 2, a row is 9 + 2 * 2 = 13
                // points high.
                double rowHeight = Math.Max(dataFont.Height, headerFont.Height) + 2 * info.TextMargin;

                void DrawHeaders()
                {
                    // A group header spans StartIndex through EndIndex inclusive.
                    var cells = info.GroupHeaders.Any()
                        ? info.GroupHeaders.Select(g => (Start: g.StartIndex, End: g.EndIndex, Text: g.Text))
                        : columns[t].Select((c, i) => (Start: i, End: i, Text: c.Header));
                    foreach (var cell in cells)
                    {
                        // With widths [50, 80, 60], a group from 1 to 2 starts at left + 50 and is
                        // 80 + 60 = 140 wide.
                        double x = left + widths.Take(cell.Start).Sum();
                        double width = widths.Skip(cell.Start).Take(cell.End - cell.Start + 1).Sum();
                        DrawCell(gfx, new XRect(x, y, width, rowHeight), cell.Text, headerFont, m_headerColor, info.TextMargin);
                    }
                    y += rowHeight;
                }

                // Room for the header row plus one data row is required, so headers never end a
                // page on their own.
                if (y + 2 * rowHeight > page.Height - bottom)
                {
                    NewPage();
                }
                DrawHeaders();
                foreach (var row in data[t])
                {
                    if (y + rowHeight > page.Height - bottom)
                    {
                        NewPage();
                        DrawHeaders();
                    }
                    double x = left;
                    // A row shorter than the columns leaves the rightmost cells undrawn, and extra
                    // values in a row are ignored.
                    for (int c = 0; c < widths.Length && c < row.Length; c++)
                    {
                        // A ColoredDataCell supplies its own background. The cell's text comes
                        // from its ToString result.
                        var color = row[c] is ColoredDataCell colored ? colored.Color : XColors.White;
                        DrawCell(gfx, new XRect(x, y, widths[c], rowHeight), ToText(row[c]), dataFont, color, info.TextMargin);
                        x += widths[c];
                    }
                    y += rowHeight;
                }
                // Spacing is also added after the last table. It never forces a page break itself;
                // the next table's room check handles that.
                y += tableSpacing;
            }
            gfx?.Dispose();
            return pages;
        }

        /// <summary>
        /// Width of the widest value's text plus the text margin on both sides.
        /// </summary>
        public static double GetMaxColumnWidth(List<object> values, XFont font, double textMargin)
        {
            // The measuring context only measures text and draws nothing. An empty list gives a
            // width of just 2 * textMargin.
            using (var gfx = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards))
            {
                double max = 0;
                foreach (var value in values)
                {
                    max = Math.Max(max, gfx.MeasureString(ToText(value), font).Width);
                }
                return max + 2 * textMargin;
            }
        }

        /// <summary>
        /// Fixed columns take their width, Auto columns their widest text and Fill columns share
        /// what is left of the available width equally.
        /// </summary>
        private static double[] GetColumnWidths(ColumnInfo[] columns, object[][] data, XFont headerFont, XFont dataFont, double textMargin, double availableWidth)
        {
            // Fill columns, and any mode not handled in the switch, keep 0 here so that they add
            // nothing to the sum used below.
            var widths = new double[columns.Length];
            for (int c = 0; c < columns.Length; c++)
            {
                switch (columns[c].FitMode)
                {
                    case FitMode.Fixed:
                        widths[c] = columns[c].FixedWidth;
                        break;
                    case FitMode.Auto:
                        // Rows too short to have this column are skipped.
                        widths[c] = Math.Max(GetMaxColumnWidth(new List<object> { columns[c].Header }, headerFont, textMargin),
                                             GetMaxColumnWidth(data.Where(r => r.Length > c).Select(r => r[c]).ToList(), dataFont, textMargin));
                        break;
                }
            }
            int fillCount = columns.Count(c => c.FitMode == FitMode.Fill);
            if (fillCount > 0)
            {
                // If 500 points are available and fixed and auto columns take 250, two Fill
                // columns get 125 each. An overfull table gives Fill columns a width of 0.
                double fillWidth = Math.Max(0, availableWidth - widths.Sum()) / fillCount;
                for (int c = 0; c < columns.Length; c++)
                {
                    if (columns[c].FitMode == FitMode.Fill)
                    {
                        widths[c] = fillWidth;
                    }
                }
            }
            return widths;
        }

        private static void DrawCell(XGraphics gfx, XRect rect, string text, XFont font, XColor background, double textMargin)
        {
            gfx.DrawRectangle(new XPen(XColors.Gray, 0.5), new XSolidBrush(background), rect);
            // The text area is inset by the margin on every side, with its size clamped at zero.
            var textRect = new XRect(rect.X + textMargin, rect.Y + textMargin, Math.Max(0, rect.Width - 2 * textMargin), Math.Max(0, rect.Height - 2 * textMargin));
            gfx.DrawString(text ?? string.Empty, font, XBrushes.Black, textRect, XStringFormats.TopLeft);
        }

        /// <summary>
        /// A null value draws as empty text.
        /// </summary>
        private static string ToText(object value) => value?.ToString() ?? string.Empty;
    }
}
