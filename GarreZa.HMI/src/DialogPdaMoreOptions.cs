/*
 * Edits five options for a caller: the caller sets the properties, OnShown copies them into the
 * controls, and OK copies the controls back only after the granularity passes validation. Cancel
 * closes without touching the properties, so they keep the values the caller set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;


namespace GarreZa.HMI
{
    public partial class DialogPdaMoreOptions : BaseDialog
    {
        public DialogPdaMoreOptions()
        {
            InitializeComponent();
        }

        public int OptionGranularity { get; set; }
        public bool OptionOptimize { get; set; }
        public bool PointsYOnly { get; set; }
        public bool OnlyExport { get; set; }
        public bool NoAnomaly { get; set; }

        /// <summary>
        /// Runs when the dialog is displayed, so the properties must be set before the dialog is
        /// shown for their values to appear in the controls.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            toolStrip1.Focus();
            m_btCancel.Select();
            m_tbGranularity.Text = OptionGranularity.ToString();
            m_tbGranularity.DeselectAll();
            m_cbOptimize.Checked = OptionOptimize;
            m_cbPointsYOnly.Checked = PointsYOnly;
            m_cbPdaOnlyExport.Checked = OnlyExport;
            m_cbNoAnomaly.Checked = NoAnomaly;
        }

        private void m_btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void m_btOk_Click(object sender, EventArgs e)
        {
            if (CheckInputs() == false)
                return;

            // int.Parse cannot fail here because CheckInputs has just parsed the same text.
            OptionGranularity = int.Parse(m_tbGranularity.Text);
            OptionOptimize = m_cbOptimize.Checked;
            PointsYOnly = m_cbPointsYOnly.Checked;
            OnlyExport = m_cbPdaOnlyExport.Checked;
            NoAnomaly = m_cbNoAnomaly.Checked;
            
            DialogResult = DialogResult.OK;
            Close();
        }

        private bool CheckInputs()
        {
            int d;
            // Accepts only a positive integer: "5" passes, while "abc", "0" and "-3" show the
            // error box and keep the dialog open.
            if (int.TryParse(m_tbGranularity.Text, out d) == false || d <=0)
            {
                MessageBox.Show(StringResources.GranularityError, "Bridelor HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
