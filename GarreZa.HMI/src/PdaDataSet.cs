/*
 * Describes named, time-stamped sets of chart parameters kept in UserSettings.PdaDataSets. Each
 * PdaParameter names a parameter by Guid and carries its line styling as plain integers, so a
 * whole set serializes to JSON; the Color itself is skipped and is stored as LineColorArgb.
 */
using System.Text.Json.Serialization;
using Bridelor.Core;
using Bridelor.Core.Dialogs;

namespace GarreZa.HMI
{
    public class PdaDataSet
    {
        List<PdaParameter> _PdaParameters;

        public PdaDataSet()
        {
            // A new set starts with an empty list, so parameters can be added to it at once.
            _PdaParameters = new List<PdaParameter>();
        }
        public string Name { get; set; }
        public DateTime Created { get; set; }
        public List<PdaParameter> PdaParameters { get => _PdaParameters; set => _PdaParameters = value; }
    }
    public class PdaParameter
    {
        public PdaParameter()
        {

        }
        public Guid ParameterID { get; set; }
        [JsonIgnore]
        public Color LineColor { get; set; }
        /// <summary>
        /// LineColor as stored in the settings file: System.Text.Json cannot rebuild a Color from
        /// its read-only properties.
        /// </summary>
        public int LineColorArgb { get => LineColor.ToArgb(); set => LineColor = Color.FromArgb(value); }
        public int LineWidth { get; set; }
        public int YAxisType { get; set; }
        public int ChartDashStyle { get; set; }
        public int SeriesChartType { get; set; }
    }
}
