/*
 * Passes a PDF export's document and settings to handlers, which can set the Cancel and Skip flags
 * or supply a tree to prepend.
 */
using PdfSharpCore.Pdf;
using System;

namespace Bridelor.Core;

public class OnPdfExportEventArgs(DocInfo docInfo, PdfDocument document) : EventArgs
{
    public bool Cancel { get; set; }
    public bool Skip { get; set; }
    public DocInfo DocInfo { get; } = docInfo;
    public DocumentHirarchyTree? PrependBeforeExecute { get; set; }

    public PdfDocument Document { get; } = document;
}
