/*
 * Holds page settings for a PDF export: header text, margins, page size and orientation.
 */
using PdfSharpCore;
using System.Collections.Generic;
using System.Linq;

namespace Bridelor.Core;

public class DocInfo(IEnumerable<int> margins)
{
    public string HeaderText { get; set; } = string.Empty;
    public IEnumerable<int> Margins { get; } = margins;
    public PageSize PageSize { get; set; } = PageSize.A4;
    public PageOrientation PageOrientation { get; set; }

    /// <summary>
    /// ToArray copies the margins, so the clone does not share the original sequence.
    /// </summary>
    public DocInfo Clone() => new(Margins.ToArray())
    {
        HeaderText = HeaderText,
        PageSize = PageSize,
        PageOrientation = PageOrientation
    };
}
