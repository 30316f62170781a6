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
                    variable = new ItemAds((IAdsController)adsController, para.VariableNameFullyQualified, para.DotNetDataType, para.PlcStringLength);
                }
                else
                {
                    variable = new ItemAds((IAdsController)adsController, para.VariableNameFullyQualified, para.DotNetDataType, para.LimitMin.HasValue ? para.LimitMin.Value : double.MinValue, para.LimitMax.HasValue ? para.LimitMax.Value : double.MaxValue);
                }
            }

            if (variable != null)
            {
                para.Variable = variable; // Cache the item
            }

            return variable;
        }
    }
}
