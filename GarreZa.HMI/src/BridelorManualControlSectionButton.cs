/*
 * Works as a navigation tile: a click on the control, its label or its arrow picture hides
 * ManualControlPanel and shows SubManualControlsPanel. Both panels are assigned from outside, and
 * a null one is skipped, so a tile with only one panel set does only that half of the switch.
 */
using Bridelor.Core;

namespace GarreZa.HMI
{
    public partial class BridelorManualControlSectionButton : UserControl
    {
        /// <summary>
        /// getters and setters
        /// </summary>
        public BridelorManualControlSubPanel SubManualControlsPanel { get; set; } = null;
        public Panel ManualControlPanel { get; set; } = null;

        public BridelorManualControlSectionButton()
        {
            InitializeComponent();

            // Clicks on the child label and picture are wired separately in the designer to the
            // same EnableSubPanel call.
            this.Click += BridelorParameterSectionButton_Click;
        }

        private void BridelorParameterSectionButton_Click(object? sender, EventArgs e)
        {
            EnableSubPanel();
        }

        private void m_lbl_Click(object sender, EventArgs e)
        {
            EnableSubPanel();
        }

        private void m_pb_Click(object sender, EventArgs e)
        {
            EnableSubPanel();
        }

        private void EnableSubPanel()
        {
            if (ManualControlPanel != null)
            {
                ManualControlPanel.Visible = false;
            }
            if (SubManualControlsPanel != null)
            {
                SubManualControlsPanel.Visible = true;
            }
        }
    }
}
