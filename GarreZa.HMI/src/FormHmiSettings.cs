/*
 * Binds the HMI settings controls to shared VariablesIntern variables and updates those variables
 * when the buttons are clicked. The constructor creates the controls, registers two of them with
 * LanguageServer, then binds the parameter-size entry and gives each sorting button the flag it
 * watches. The column presets and the entry field all write the same nParameterSize variable. Each
 * sorting choice is kept as a pair of boolean flags that every click handler sets together.
 */
using System;
using System.Windows.Forms;
using Bridelor.Core;
using Win = GarreZa.HMI.Properties;

namespace GarreZa.HMI
{
    public partial class FormHmiSettings : Form
    {
        /// <summary>
        /// InitializeComponent must run first: the controls are null until it creates them, and the
        /// bindings below would throw without them.
        /// </summary>
        public FormHmiSettings()
        {
            InitializeComponent();

            RegisterControls();

            // The column buttons below write this same variable, so a preset and a typed value
            // replace each other.
            VarInParameterSize.Variable = VariablesIntern.nParameterSize;

            // Each button watches the flag that its own click handler sets to true.
            BtnHwZoneButtonsSortingAlphabetical.VariableWatch = VariablesIntern.HwZoneButtonsSortingAlphabetical;
            BtnHwZoneButtonsSortingDefault.VariableWatch = VariablesIntern.HwZoneButtonsSortingDefault;

            BtnSeqButtonsSortingAlphabetical.VariableWatch = VariablesIntern.SeqButtonsSortingAlphabetical;
            BtnSeqButtonsSortingDefault.VariableWatch = VariablesIntern.SeqButtonsSortingDefault;

            BtnAlarmListSortTime.VariableWatch = VariablesIntern.AlarmListSortTime;
            BtnAlarmListSortSeverity.VariableWatch = VariablesIntern.AlarmListSortSeverity;
            BtnAlarmListSortAsc.VariableWatch = VariablesIntern.AlarmListSortAsc;
            BtnAlarmListSortDesc.VariableWatch = VariablesIntern.AlarmListSortDesc;
        }

        /// <summary>
        /// Only the panel-size label and the close button are passed to LanguageServer here.
        /// </summary>
        private void RegisterControls()
        {
            LanguageServer.RegisterControlInLanguageServer(m_lblParameterPanelSize);

            LanguageServer.RegisterControlInLanguageServer(m_btCloseHmiSettings);
        }

        private void m_btCloseHmiSettings_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Presets are 305, 590 and 860 for one, two and three columns, and each is written
        /// directly with no range check in this form.
        /// </summary>
        private void m_btColumn1_Click(object sender, EventArgs e)
        {
            VariablesIntern.nParameterSize.Value = 305;
        }

        private void m_btColumn2_Click(object sender, EventArgs e)
        {
            VariablesIntern.nParameterSize.Value = 590;
        }

        private void m_btColumn3_Click(object sender, EventArgs e)
        {
            VariablesIntern.nParameterSize.Value = 860;
        }

        private void FormHmiSettings_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both flags of a pair are written on every click, so after either button of the pair
        /// exactly one flag is true.
        /// </summary>
        private void BtnHwZoneButtonsSortingDefault_Click(object sender, EventArgs e)
        {
            VariablesIntern.HwZoneButtonsSortingAlphabetical.Value = false;
            VariablesIntern.HwZoneButtonsSortingDefault.Value = true;
        }

        private void BtnHwZoneButtonsSortingAlphabetical_Click(object sender, EventArgs e)
        {
            VariablesIntern.HwZoneButtonsSortingAlphabetical.Value = true;
            VariablesIntern.HwZoneButtonsSortingDefault.Value = false;
        }

        private void BtnSeqButtonsSortingDefault_Click(object sender, EventArgs e)
        {
            VariablesIntern.SeqButtonsSortingAlphabetical.Value = false;
            VariablesIntern.SeqButtonsSortingDefault.Value = true;
        }

        private void BtnSeqButtonsSortingAlphabetical_Click(object sender, EventArgs e)
        {
            VariablesIntern.SeqButtonsSortingAlphabetical.Value = true;
            VariablesIntern.SeqButtonsSortingDefault.Value = false;
        }

        /// <summary>
        /// Sort key and sort direction are separate pairs. Severity followed by Ascending leaves
        /// AlarmListSortSeverity and AlarmListSortAsc both true.
        /// </summary>
        private void BtnAlarmListSortTime_Click(object sender, EventArgs e)
        {
            VariablesIntern.AlarmListSortTime.Value = true;
            VariablesIntern.AlarmListSortSeverity.Value = false;
        }

        private void BtnAlarmListSortSeverity_Click(object sender, EventArgs e)
        {
            VariablesIntern.AlarmListSortTime.Value = false;
            VariablesIntern.AlarmListSortSeverity.Value = true;
        }

        private void BtnAlarmListSortAsc_Click(object sender, EventArgs e)
        {
            VariablesIntern.AlarmListSortAsc.Value = true;
            VariablesIntern.AlarmListSortDesc.Value = false;
        }

        private void BtnAlarmListSortDesc_Click(object sender, EventArgs e)
        {
            VariablesIntern.AlarmListSortAsc.Value = false;
            VariablesIntern.AlarmListSortDesc.Value = true;
        }
    }
}
