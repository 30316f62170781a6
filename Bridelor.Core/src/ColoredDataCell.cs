using PdfSharpCore.Drawing;

namespace Bridelor.Core
{
    /// <summary>
    /// A PDF table cell drawn on a coloured background.
    /// </summary>
    public class ColoredDataCell
    {
        public ColoredDataCell(XColor color, object value)
        {
            Color = color;
            Value = value;
        }

        public XColor Color { get; }

        public object Value { get; }

        public override string ToString() => Value?.ToString() ?? string.Empty;
    }
}
