// Stand-in for the few Telerik types (WPF RadDiagram, WinForms RadPanel) that the project's code
// names. It is not Telerik's library: nothing here renders. A diagram keeps the XML it loads and
// holds no items, so the logic-layer view stays empty.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadDiagram : FrameworkElement
    {
        public Brush Background { get; set; }

        public List<object> Items { get; } = new List<object>();

        public string LoadedXml { get; private set; }

        public void Load(string serializationXml)
        {
            LoadedXml = serializationXml;
        }

        public void ResetViewport(bool animate)
        {
        }

        public void BringIntoView(Rect bounds, bool canvasCoordinates)
        {
        }
    }

    public abstract class RadDiagramItem : FrameworkElement
    {
        public string Id { get; set; }

        public Rect Bounds { get; set; }

        public object Content { get; set; }

        public Brush Foreground { get; set; }
    }

    public class RadDiagramShape : RadDiagramItem
    {
    }

    public class RadDiagramConnection : RadDiagramItem
    {
        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }
    }
}

namespace Telerik.Windows.Controls.Diagrams
{
    public static class BackgroundGrid
    {
        public static void SetLineStroke(object element, Brush value)
        {
        }
    }
}

namespace Telerik.Windows.Controls.Diagrams.Primitives
{
    public static class BackgroundPageGrid
    {
        public static void SetIsGridVisible(object element, bool isGridVisible)
        {
        }
    }
}

namespace Telerik.WinControls.UI
{
    public class RadPanel : System.Windows.Forms.Panel, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RadDiagram : System.Windows.Forms.Control
    {
    }
}
