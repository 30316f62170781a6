/*
 * Turns double buffering of a Chart on or off by setting its non-public DoubleBuffered instance
 * property through reflection.
 */
using System.Reflection;

namespace GarreZa.HMI
{
    public static class ChartExtension
    {
        public static void DoubleBuffered(this System.Windows.Forms.DataVisualization.Charting.Chart chart, bool setting)
        {
            chart.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(chart, setting, null);
        }
    }
}
