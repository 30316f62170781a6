namespace Bridelor.Core
{
    /// <summary>
    /// One column of a PDF table: its header text and how its width is found. Fixed uses
    /// FixedWidth, Auto the widest text of the column, Fill shares the width left on the page.
    /// </summary>
    public class ColumnInfo
    {
        public string Header { get; set; }

        public FitMode FitMode { get; set; }

        /// <summary>
        /// Width in points, used with FitMode.Fixed.
        /// </summary>
        public double FixedWidth { get; set; }
    }
}
