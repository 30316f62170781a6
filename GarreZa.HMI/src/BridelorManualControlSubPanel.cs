/*
 * Returns from a sub-panel to the previous view: clicking the back label or the arrow hides this
 * panel and shows ParameterPanel if one has been assigned. The back label is registered with
 * LanguageServer at construction.
 */
using Bridelor.Core;
using Bridelor.Core.Controls;

namespace GarreZa.HMI
{
    public partial class BridelorManualControlSubPanel : UserControl
    {
        /// <summary>
        /// getters and setters
        /// </summary>
        public Panel ParameterPanel { get; set; } = null;

        public BridelorManualControlSubPanel()
        {
            InitializeComponent();

            RegisterControls();
        }
        private void RegisterControls()
        {
            LanguageServer.RegisterControlInLanguageServer(m_lblBackToManualConrols);
        }

        private void m_pb_Click(object sender, EventArgs e)
        {
            // Both back handlers behave the same way: this panel is hidden before ParameterPanel
            // is shown.
            this.Visible = false;

            if (ParameterPanel != null)
            {
                ParameterPanel.Visible = true;
            }
        }

        private void m_lblParameters_Click(object sender, EventArgs e)
        {
            this.Visible = false;

            if (ParameterPanel != null)
            {
                ParameterPanel.Visible = true;
            }
        }
    }
}
