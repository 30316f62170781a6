using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bridelor.Core.Controls;

namespace Bridelor.Core
{
    /// <summary>
    /// Plant parameter pane of the HMI main form: a title and one row per plant parameter shown in
    /// the HMI, with its text and an input bound to the parameter's PLC variable. Values get a VarIn
    /// (on-screen keyboard), BOOL parameters a button in the parameter's ButtonMode.
    /// </summary>
    public class BridelorGlobalSettingsControl : UserControl
    {
        private const int RowHeight = 52;

        private Label m_lblGlobalParameters;
        private Panel m_pRows;

        public BridelorGlobalSettingsControl()
        {
            InitializeComponent();
            LanguageServer.RegisterControlInLanguageServer(m_lblGlobalParameters);
        }

        public void Init(BridelorCreatorPlant plant, AdsController adsController)
        {
            CreateRows(plant, adsController, null);
        }

        public void Init(BridelorCreatorPlant plant, OpcController opcController)
        {
            CreateRows(plant, null, opcController);
        }

        /// <summary>
        /// Parameters without a PLC variable get no row.
        /// </summary>
        private void CreateRows(BridelorCreatorPlant plant, AdsController adsController, OpcController opcController)
        {
            foreach (BridelorCreatorParameter para in plant.Parameters.Where(p => !p.HideInHmi))
            {
                ItemVariable variable = BridelorParameterHelper.CreateParameterVariable(para, adsController, opcController);
                if (variable == null)
                {
                    continue;
                }

                Control row;
                if (!para.IsTypeNotBool)
                {
                    var button = new VarButtonTouch();
                    button.Mode = para.ButtonMode;
                    button.BackColorOff = Color.Transparent;
                    button.BackColorOn = Color.FromArgb(131, 187, 38);
                    button.Variable = variable;
                    button.VariableWatch = variable;
                    if (para.PasswordProtected)
                    {
                        button.UsergroupsString = "2";
                    }
                    button.Dock = DockStyle.Right;
                    button.Size = new Size(130, RowHeight);

                    var label = new Label();
                    label.Dock = DockStyle.Fill;
                    label.Text = BridelorParameterHelper.ParameterText(para);
                    label.TextAlign = ContentAlignment.MiddleLeft;

                    // The label is added first, so the button docks first and takes the right edge.
                    row = new Panel();
                    row.Size = new Size(300, RowHeight);
                    row.Controls.Add(label);
                    row.Controls.Add(button);
                }
                else
                {
                    row = BridelorParameterHelper.CreateValueRow(para, variable, null, RowHeight);
                }
                row.Dock = DockStyle.Top;

                // Top-docked rows are laid out in reverse z-order, so each new row is brought to
                // the front to come below the ones before it.
                m_pRows.Controls.Add(row);
                row.BringToFront();
            }
        }

        private void InitializeComponent()
        {
            m_lblGlobalParameters = new Label();
            m_pRows = new Panel();
            SuspendLayout();

            m_lblGlobalParameters.Dock = DockStyle.Top;
            m_lblGlobalParameters.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            m_lblGlobalParameters.Name = "m_lblGlobalParameters";
            m_lblGlobalParameters.Size = new Size(320, 40);
            m_lblGlobalParameters.Text = "Parameters";
            m_lblGlobalParameters.TextAlign = ContentAlignment.MiddleLeft;

            m_pRows.AutoScroll = true;
            m_pRows.Dock = DockStyle.Fill;
            m_pRows.Name = "m_pRows";

            Controls.Add(m_pRows);
            Controls.Add(m_lblGlobalParameters);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "BridelorGlobalSettingsControl";
            Padding = new Padding(10);
            Size = new Size(320, 782);
            ResumeLayout(false);
        }
    }
}
