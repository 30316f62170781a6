/*
 * A tree of named groups, where each node holds its own PDF pages plus child groups. All its
 * queries recurse through Children.
 */
using PdfSharpCore.Pdf;
using System.Collections.Generic;
using System.Linq;

namespace Bridelor.Core;

public class DocumentHirarchyTree
{
    public DocumentHirarchyTree()
    {
    }

    /// <summary>
    /// Uses the passed list itself as Pages.
    /// </summary>
    public DocumentHirarchyTree(List<PdfPage> pages) => Pages = pages;

    public string GroupName { get; set; } = string.Empty;

    public List<PdfPage> Pages { get; } = new(16);
    public List<DocumentHirarchyTree> Children { get; } = new(32);
    public object? Tag { get; set; }

    /// <summary>
    /// Counts pages recursively; for example, 2 own pages plus one child holding 3 gives 5.
    /// </summary>
    public int PageCount => Pages.Count + Children.Sum(x => x.PageCount);

    /// <summary>
    /// Depth-first pre-order: each node comes before its descendants.
    /// </summary>
    public List<DocumentHirarchyTree> GetItemsPreOrder()
    {
        List<DocumentHirarchyTree> acc = new(128) { this };
        foreach (var child in Children)
        {
            acc.AddRange(child.GetItemsPreOrder());
        }
        return acc;
    }

    /// <summary>
    /// Returns the node's own first page, otherwise the first page found in the children in order,
    /// or null if the subtree has none.
    /// </summary>
    public PdfPage? FirstPage()
    {
        if (Pages.Any())
            return Pages.First();
        PdfPage? page = null;
        foreach (var child in Children)
        {
            page = child.FirstPage();
            if (page != null)
                return page;
        }
        return page;
    }

    public void RemoveEmptyLeaves()
    {
        // Walks backwards so that RemoveAt does not shift unvisited indexes. Children are pruned
        // first, so a node left empty by pruning is removed as well.
        for (var i = Children.Count - 1; i >= 0; i--)
        {
            if (Children[i] == null)
            {
                Children.RemoveAt(i);
                continue;
            }
            Children[i].RemoveEmptyLeaves();
            if (!Children[i].Children.Any() && !Children[i].Pages.Any())
                Children.RemoveAt(i);
        }
    }
}
