namespace Bridelor.Core
{
    /// <summary>
    /// A header row cell of a PDF table spanning the columns StartIndex to EndIndex.
    /// </summary>
    public class GroupHeader
    {
        public int StartIndex { get; set; }

        public int EndIndex { get; set; }

        public string Text { get; set; }
    }
}
