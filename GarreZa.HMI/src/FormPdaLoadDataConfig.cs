/*
 * Lets the user pick one saved name to load or delete. The caller fills the list through
 * SavedNames. After an OK result it reads SaveName and checks DeleteActive to tell a delete from a
 * load, because both outcomes return OK.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace GarreZa.HMI
{
    public partial class FormPdaLoadDataConfig : Form
    {
        List<string> savedNames;

        public FormPdaLoadDataConfig()
        {
            InitializeComponent();
        }

        public List<string> SavedNames
        {
            get
            {
                return savedNames;
            }
            set
            {
                // Sorts the caller's own list in place and appends its names to the combo box, so
                // each set adds to any items already there.
                savedNames = value;
                if (savedNames != null && savedNames.Count > 0)
                {
                    savedNames.Sort();
                    m_cbLoad.Items.AddRange(savedNames.ToArray());
                }
            }
        }

        public string SaveName
        {
            get
            {
                // Meaningful only once an item is selected, because SelectedItem is null with no
                // selection; read it after an OK result.
                return m_cbLoad.SelectedItem.ToString();
            }
        }

        public bool DeleteActive { get; set; }

        private void m_btLoad_Click(object sender, EventArgs e)
        {
            // Re-checks the selection because the designer leaves this button enabled until the
            // selection first changes, and Enter also triggers it as the accept button.
            if (m_cbLoad.SelectedIndex >= 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(StringResources.ChooseDataset, "Bridelor HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

            if (m_cbLoad.SelectedIndex >= 0)
            {
                DialogResult r = MessageBox.Show(StringResources.DeleteDataset1 + m_cbLoad.SelectedItem.ToString() + StringResources.DeleteDataset2,
                    "Bridelor HMI", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if ( r == DialogResult.Yes)
                {
                    // Set before closing so the caller, which sees OK for both a load and a
                    // delete, can tell a confirmed delete apart.
                    DeleteActive = true;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void m_cbLoad_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cbLoad.SelectedIndex < 0)
            {
                m_btLoad.Enabled = false;
                m_btDelete.Enabled = false;
            }
            else
            {
                m_btLoad.Enabled = true;
                m_btDelete.Enabled = true;
            }
        }
    }
}
