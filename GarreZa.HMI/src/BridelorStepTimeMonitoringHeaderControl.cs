/*
 * Fills the column header labels of a step time monitoring row with text from the loaded project's
 * system language items, and refills them whenever the current language ID changes. Each label is
 * looked up by the current language ID together with the label's designer Name, which must equal
 * an item's InternalSystemName. The step label gets no text here.
 */
using System.Linq;

using Bridelor.Core;

namespace GarreZa.HMI
{
    public partial class BridelorStepTimeMonitoringHeaderControl : UserControl
    {
        public BridelorStepTimeMonitoringHeaderControl()
        {
            // InitializeComponent must run first, because the lookups read each label's Name and
            // write its Text, and the label fields are unset until it runs.
            InitializeComponent();
            ChangeControlsLanguage();

            // Every later language switch reruns the same lookups, so the captions follow the
            // selected language without the control being rebuilt.
            LanguageServer.CurrentIDChanged += CurrentIdChanged;
        }
        private void CurrentIdChanged(object sender, EventArgs e)
        {
            ChangeControlsLanguage();
        }
        private void ChangeControlsLanguage()
        {
            // Replace swaps the two-character sequence backslash-n for a real line break, so a
            // stored text such as Actual\nTime shows on two lines. Renaming the label in the
            // designer changes its lookup key.
            m_lblHeaderActual.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID && l.InternalSystemName == m_lblHeaderActual.Name).Text.Replace(@"\n", Environment.NewLine);

            m_lblHeaderLast.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID && l.InternalSystemName == m_lblHeaderLast.Name).Text.Replace(@"\n", Environment.NewLine);

            m_lblHeaderMin.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID && l.InternalSystemName == m_lblHeaderMin.Name).Text.Replace(@"\n", Environment.NewLine);

            m_lblHeaderAvg.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID && l.InternalSystemName == m_lblHeaderAvg.Name).Text.Replace(@"\n", Environment.NewLine);

            m_lblHeaderMax.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID && l.InternalSystemName == m_lblHeaderMax.Name).Text.Replace(@"\n", Environment.NewLine);

            m_lblHeaderTimeoutCount.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID && l.InternalSystemName == m_lblHeaderTimeoutCount.Name).Text.Replace(@"\n", Environment.NewLine);

            m_lblHeaderTimeout.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID && l.InternalSystemName == m_lblHeaderTimeout.Name).Text.Replace(@"\n", Environment.NewLine);

            m_lblTimeoutAdd.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID && l.InternalSystemName == m_lblTimeoutAdd.Name).Text.Replace(@"\n", Environment.NewLine);

            m_lblHeaderDisableTimeout.Text = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID && l.InternalSystemName == m_lblHeaderDisableTimeout.Name).Text.Replace(@"\n", Environment.NewLine);
        }

    }
}
