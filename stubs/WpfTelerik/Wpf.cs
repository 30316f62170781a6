// Stand-in for the few WPF types (PresentationCore, PresentationFramework, WindowsFormsIntegration)
// that the project's code names. It is not WPF: Mono has no WPF, so nothing here renders.
// System.Windows.Rect comes from WindowsBase, which Mono has.
namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }

    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom,
        Stretch
    }

    public enum MessageBoxButton
    {
        OK = 0,
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4
    }

    public enum MessageBoxImage
    {
        None = 0,
        Error = 16,
        Question = 32,
        Warning = 48,
        Information = 64
    }

    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Yes = 6,
        No = 7
    }

    /// <summary>
    /// Shows the message through the WinForms message box, so an error still reaches the user.
    /// </summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return (MessageBoxResult)System.Windows.Forms.MessageBox.Show(messageBoxText, caption,
                (System.Windows.Forms.MessageBoxButtons)button, (System.Windows.Forms.MessageBoxIcon)icon);
        }
    }

    /// <summary>
    /// Base of the elements an ElementHost can hold.
    /// </summary>
    public class UIElement
    {
        public Media.Effects.Effect Effect { get; set; }
    }

    public class FrameworkElement : UIElement
    {
        public object DataContext { get; set; }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; }
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color DarkBlue { get { return Color.FromArgb(255, 0, 0, 139); } }
        public static Color DarkGray { get { return Color.FromArgb(255, 169, 169, 169); } }
        public static Color LightGoldenrodYellow { get { return Color.FromArgb(255, 250, 250, 210); } }
        public static Color LightGray { get { return Color.FromArgb(255, 211, 211, 211); } }
        public static Color WhiteSmoke { get { return Color.FromArgb(255, 245, 245, 245); } }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }
}

namespace System.Windows.Media.Effects
{
    public abstract class Effect
    {
    }

    public class DropShadowEffect : Effect
    {
        public Color Color { get; set; }

        public double BlurRadius { get; set; }

        public double ShadowDepth { get; set; }

        public double Opacity { get; set; }
    }
}

namespace System.Windows.Forms.Integration
{
    /// <summary>
    /// A plain WinForms control that holds a WPF element without rendering it.
    /// </summary>
    public class ElementHost : Control
    {
        public UIElement Child { get; set; }
    }
}
