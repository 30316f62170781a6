/*
 * Shows the timing figures of one sequence step and lets the operator edit its timeout settings,
 * by binding the designer's output, input and switch widgets to PLC variables over ADS. Callers
 * set Sequence and Step, then call InitAdsVariables with a controller. Each variable path is built
 * from the sequence's PLC-compliant name and the step ID. Time fields convert PLC milliseconds to
 * seconds, and StepTimeMonitoringDigits sets their decimals.
 */
using Bridelor.Core;
using Bridelor.Core.Controls.Helper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarreZa.HMI
{
    public partial class BridelorStepTimeMonitoringControl : UserControl
    {
        public BridelorStepTimeMonitoringControl()
        {
            InitializeComponent();
        }

        public BridelorCreatorSequence Sequence { get; set; }

        public BridelorCreatorStepBase Step { get; set; }

        public void InitAdsVariables(AdsController controller) 
        {
            // If any of the three is missing, every widget stays unbound; calling again once they
            // are set binds them.
            if (Sequence == null || Step == null || controller == null)
            {
                return;
            }

            try
            {
                // For example, a sequence named Fill with step ID 3 gives
                // GVL_Fill.aStepMonitoringMatrix[3].timStepTimeActual.
                m_voAct.Variable = new ItemAds(controller, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{Step.ID}].timStepTimeActual", typeof(int));
                m_voMax.Variable = new ItemAds(controller, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{Step.ID}].timStepTimeMax", typeof(int));
                m_voAvg.Variable = new ItemAds(controller, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{Step.ID}].timStepTimeAvg", typeof(int));
                m_voMin.Variable = new ItemAds(controller, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{Step.ID}].timStepTimeMin", typeof(int));
                m_voLast.Variable = new ItemAds(controller, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{Step.ID}].timStepTimeLast", typeof(int));
                m_voLast.VariableWatch = new ItemAds(controller, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{Step.ID}].xTimeoutOccurred", typeof(bool));
                m_voTimeoutCount.Variable = new ItemAds(controller, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{Step.ID}].diStepTimeoutCount", typeof(int));

                m_viTimeout.Variable = new ItemAds(controller, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{Step.ID}].timStepTimeoutSet", typeof(int));
                m_viTimeoutAdd.Variable = new ItemAds(controller, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{Step.ID}].timStepTimeoutAdd", typeof(int));
                m_vsDisable.Variable = new ItemAds(controller, $"GVL_{Sequence.NamePlcOpenCompliant}.aStepMonitoringMatrix[{Step.ID}].xDisableTimeout", typeof(bool));
            }
            catch (Exception)
            {
                // Bindings made before the throw stay in place; only the six output fields turn
                // OrangeRed, while the timeout inputs and the disable switch keep their look.
                m_voAct.BackColor = Color.OrangeRed;
                m_voAvg.BackColor = Color.OrangeRed;
                m_voLast.BackColor = Color.OrangeRed;
                m_voMax.BackColor = Color.OrangeRed;
                m_voMin.BackColor = Color.OrangeRed;
                m_voTimeoutCount.BackColor = Color.OrangeRed;
            }
        }

        /// <summary>
        /// The timeout count field is not changed, and the getter reads only the actual-time field.
        /// </summary>
        public int StepTimeMonitoringDigits 
        {
            get => m_voAct.DecimalDigits;
            set 
            {
                m_viTimeout.DecimalDigits = value;
                m_viTimeoutAdd.DecimalDigits = value;
                m_voAct.DecimalDigits = value;
                m_voAvg.DecimalDigits = value;
                m_voLast.DecimalDigits = value;
                m_voMax.DecimalDigits = value;
                m_voMin.DecimalDigits = value;
            } 
        }
    }
}
