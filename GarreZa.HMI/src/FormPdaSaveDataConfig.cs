/*
 * Asks for a new name to save under and rejects an empty name or one already in SavedNames, which
 * the caller supplies. On an OK result the caller reads the typed text from SaveName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarreZa.HMI
{
    public partial class FormPdaSaveDataConfig : Form
    {
        List<string> savedNames;

        public FormPdaSaveDataConfig()
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_tbSaveName.Focus();
        }

        public List<string> SavedNames
        {
            get
            {
                return savedNames;
            }
            set
            {
                savedNames = value;
            }
        }

        public string SaveName
        {
            get
            {
                return m_tbSaveName.Text;
            }
        }

        private void m_btSave_Click(object sender, EventArgs e)
        {
            // Repeats the empty check because the Save button starts enabled and Enter triggers it
            // as the accept button, even before any text is typed.
            if (String.IsNullOrEmpty(m_tbSaveName.Text))
            {
                MessageBox.Show(StringResources.AddName, "Bridelor HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_tbSaveName.Focus();
                return;
            }
            // List Contains compares case-sensitively, so with "Run1" saved, "Run1" is refused but
            // "run1" is accepted; a null or empty list skips the check.
            if (savedNames != null && savedNames.Count > 0 && savedNames.Contains(m_tbSaveName.Text))
            {
                MessageBox.Show(StringResources.NameAlreadyUsed, "Bridelor HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_tbSaveName.Focus();
                m_tbSaveName.SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_tbSaveName_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(m_tbSaveName.Text))
            {
                m_btSave.Enabled = false;
            }
            else
            {
                m_btSave.Enabled = true;
            }
        }
    }
}
