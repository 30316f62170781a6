using System.Collections.ObjectModel;
using Bridelor.Core;
using Bridelor.Core.Controls;

namespace GarreZa.HMI
{
    /// <summary>
    /// Builds the parameter rows of a zone or sequence page: one row per parameter shown in the HMI,
    /// with its text and an input bound to the parameter's PLC variable. Values get a VarIn (on-screen
    /// keyboard), BOOL parameters a button in the parameter's ButtonMode. With more than one section,
    /// each section gets a button in the list that opens its own sub panel.
    /// </summary>
    public static class BridelorParameterControlsHelper
    {
        private const int RowHeight = 52;

        /// <summary>
        /// Only the controller that is not null is used. Parameters with DisableInputInAutomatic are
        /// disabled while disableWhenTrue is true.
        /// </summary>
        public static void CreateParameterControls(ObservableCollection<BridelorCreatorParameter> parameters, FlowLayoutPanel flowLayoutPanel, Panel panel, ItemVariable disableWhenTrue, AdsController adsController, OpcController opcController)
        {
            if (parameters == null)
            {
                return;
            }

            flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel.WrapContents = false;
            // Rows follow the list's width, which the pages change when they open the panel.
            flowLayoutPanel.ClientSizeChanged += (sender, e) => FitRowsToWidth(flowLayoutPanel);

            List<BridelorCreatorParameter> shown = parameters.Where(p => !p.HideInHmi).ToList();
            List<string> sections = shown.Select(p => p.Section ?? string.Empty).Distinct().ToList();

            if (sections.Count > 1)
            {
                foreach (string section in sections)
                {
                    var subPanel = new BridelorManualControlSubPanel();
                    subPanel.Dock = DockStyle.Fill;
                    subPanel.Visible = false;
                    subPanel.ParameterPanel = flowLayoutPanel;
                    // Named after the system text of the parameter sub panel, so the language
                    // switch gives the back label that text.
                    subPanel.m_lblBackToManualConrols.Name = "m_lblSubPanelParameters";
                    string backText = BridelorSequence.SystemText("m_lblSubPanelParameters");
                    subPanel.m_lblBackToManualConrols.Text = string.IsNullOrEmpty(backText) ? "Parameters" : backText;
                    panel.Controls.Add(subPanel);
                    subPanel.BringToFront();

                    foreach (BridelorCreatorParameter para in shown.Where(p => (p.Section ?? string.Empty) == section))
                    {
                        Control row = CreateRow(para, disableWhenTrue, adsController, opcController);
                        if (row == null)
                        {
                            continue;
                        }

                        // Top-docked rows are laid out in reverse z-order, so each new row is
                        // brought to the front to come below the ones before it.
                        row.Dock = DockStyle.Top;
                        subPanel.m_pSubManualControls.Controls.Add(row);
                        row.BringToFront();
                    }

                    var sectionButton = new BridelorManualControlSectionButton();
                    sectionButton.m_lbl.Text = " " + (string.IsNullOrEmpty(section) ? "Common" : section);
                    sectionButton.SubManualControlsPanel = subPanel;
                    sectionButton.ManualControlPanel = flowLayoutPanel;
                    flowLayoutPanel.Controls.Add(sectionButton);
                }
            }
            else
            {
                foreach (BridelorCreatorParameter para in shown)
                {
                    Control row = CreateRow(para, disableWhenTrue, adsController, opcController);
                    if (row != null)
                    {
                        flowLayoutPanel.Controls.Add(row);
                    }
                }
            }

            FitRowsToWidth(flowLayoutPanel);
        }

        /// <summary>
        /// Null when the parameter has no PLC variable.
        /// </summary>
        private static Control CreateRow(BridelorCreatorParameter para, ItemVariable disableWhenTrue, AdsController adsController, OpcController opcController)
        {
            ItemVariable variable = BridelorParameterHelper.CreateParameterVariable(para, adsController, opcController);
            if (variable == null)
            {
                return null;
            }

            ItemVariable disable = para.DisableInputInAutomatic ? disableWhenTrue : null;

            if (!para.IsTypeNotBool)
            {
                var rowButton = new BridelorParameterControlButton();
                rowButton.Size = new Size(300, RowHeight);
                rowButton.m_lblText.Text = BridelorParameterHelper.ParameterText(para);
                rowButton.m_vbInput.Text = string.Empty;
                rowButton.m_vbInput.Size = new Size(100, RowHeight);
                rowButton.m_vbInput.Mode = para.ButtonMode;
                rowButton.m_vbInput.BackColorOff = Color.Transparent;
                rowButton.m_vbInput.BackColorOn = Color.FromArgb(131, 187, 38);
                rowButton.m_vbInput.Variable = variable;
                rowButton.m_vbInput.VariableWatch = variable;
                rowButton.m_vbInput.VariableDisable = disable;
                if (para.PasswordProtected)
                {
                    rowButton.m_vbInput.UsergroupsString = "2";
                }
                return rowButton;
            }

            return BridelorParameterHelper.CreateValueRow(para, variable, disable, RowHeight);
        }

        private static void FitRowsToWidth(FlowLayoutPanel flowLayoutPanel)
        {
            int width = Math.Max(100, flowLayoutPanel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 6);
            foreach (Control control in flowLayoutPanel.Controls)
            {
                control.Width = width;
            }
        }
    }
}
