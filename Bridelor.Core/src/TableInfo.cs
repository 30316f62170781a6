using PdfSharpCore.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace Bridelor.Core
{
    /// <summary>
    /// Layout of one PDF table: its group header row, fonts and the space between cell text and
    /// cell border. Fonts left null are drawn in BridelorPdf.DefaultFontFamily.
    /// </summary>
    public class TableInfo
    {
        public TableInfo(List<GroupHeader> groupHeaders)
        {
            GroupHeaders = groupHeaders;
        }

        public List<GroupHeader> GroupHeaders { get; }

        public XFont HeaderFont { get; set; }

        public XFont DataFont { get; set; }

        public double TextMargin { get; set; } = 2;

        /// <summary>
        /// Copies the group headers too, so a clone's header texts can be changed alone.
        /// </summary>
        public TableInfo Clone() => new TableInfo(GroupHeaders.Select(g => new GroupHeader { StartIndex = g.StartIndex, EndIndex = g.EndIndex, Text = g.Text }).ToList())
        {
            HeaderFont = HeaderFont,
            DataFont = DataFont,
            TextMargin = TextMargin
        };
    }
}
