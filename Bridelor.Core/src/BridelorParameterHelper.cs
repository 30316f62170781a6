using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bridelor.Core.Controls;
using Opc.Ua;

namespace Bridelor.Core
{
    public static class BridelorParameterHelper
    {
        /// <summary>
        /// Helper to create the parameter variables from the project parameters
        /// </summary>
        /// <param name="adsController"></param>
        /// <param name="opcController"></param>
        public static ItemVariable CreateParameterVariable(BridelorCreatorParameter para, AdsController adsController, OpcController opcController)
        {
            if (string.IsNullOrEmpty(para.VariableName))
            {
                return null;
            }

            // The cached variable is returned even when the controllers passed now differ from the
            // ones it was built with.
            if (para.Variable != null)
            {
                // It is already assigned
                return para.Variable;
            }

            ItemVariable variable = null;
            if (opcController != null)
            {
                // OPC UA needed
                variable = new ItemOpc(opcController, para.VariableNameFullyQualified, para.LimitMin.HasValue ? para.LimitMin.Value : double.MinValue, para.LimitMax.HasValue ? para.LimitMax.Value : double.MaxValue);
            }
            else if (adsController != null)
            {
                // ADS needed
                if (para.TwinCatDataType == ParameterTwinCatType.STRING)
                {
                    // Strings take the PLC string length instead of value limits.
                    variable = new ItemAds(adsController, para.VariableNameFullyQualified, para.DotNetDataType, para.PlcStringLength);
                }
                else
                {
                    variable = new ItemAds(adsController, para.VariableNameFullyQualified, para.DotNetDataType, para.LimitMin.HasValue ? para.LimitMin.Value : double.MinValue, para.LimitMax.HasValue ? para.LimitMax.Value : double.MaxValue);
                }
            }

            if (variable != null)
            {
                para.Variable = variable; // Cache the item
            }

            return variable;
        }

        /// <summary>
        /// The parameter's text in the current language, else its HMI text, else its name.
        /// </summary>
        public static string ParameterText(BridelorCreatorParameter para)
        {
            string text = para.LanguageItems?.FirstOrDefault(l => l.ID == LanguageServer.CurrentID)?.Text;
            if (string.IsNullOrEmpty(text))
            {
                text = para.HmiText;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = para.Name;
            }
            return text;
        }

        /// <summary>
        /// A parameter row of the HMI panes: the parameter's text and a VarIn (on-screen keyboard)
        /// bound to its variable, disabled while disable is true.
        /// </summary>
        public static Panel CreateValueRow(BridelorCreatorParameter para, ItemVariable variable, ItemVariable disable, int height)
        {
            var row = new Panel();
            row.Size = new Size(300, height);

            var label = new Label();
            label.Dock = DockStyle.Fill;
            label.Text = ParameterText(para);
            label.TextAlign = ContentAlignment.MiddleLeft;

            var input = new VarIn();
            input.Dock = DockStyle.Right;
            input.Size = new Size(130, height);
            input.Unit = para.Unit ?? string.Empty;
            input.DecimalDigits = para.DecimalDigits;
            input.DecimalPlace = para.DecimalPlace;
            input.Variable = variable;
            input.VariableDisable = disable;
            if (para.PasswordProtected)
            {
                input.UsergroupsString = "2";
            }

            // The label is added first, so the input docks first and takes the right edge.
            row.Controls.Add(label);
            row.Controls.Add(input);
            return row;
        }
    }
}
