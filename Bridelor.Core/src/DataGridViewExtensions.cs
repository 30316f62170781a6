using System.Reflection;
using System.Windows.Forms;

namespace Bridelor.Core
{
    /// <summary>
    /// Extension methods for DataGridView.
    /// </summary>
    public static class DataGridViewExtensions
    {
        public static void DoubleBuffered(this DataGridView dataGridView, bool setting)
        {
            // DoubleBuffered is not public on DataGridView, so it is set through reflection to
            // reduce repaint flicker.
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dataGridView, setting, null);
        }
    }
}
