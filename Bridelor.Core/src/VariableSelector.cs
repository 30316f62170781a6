/*
 * Shows a read-only grid bound to the caller's variable collection and lets the user pick one row.
 * Binding completion clears the grid's automatic selection and disables Select, and a single
 * selected row enables it again. Select stores the row's bound item in SelectedAdsItem and closes;
 * Cancel sets it to null and closes. Callers read the property after the form closes.
 */
namespace Bridelor.Core
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal partial class VariableSelector : Form
    {
        internal VariableSelector(ICollection<ItemVariable> vars)
        {
            InitializeComponent();

            // Only the two hand-made columns appear; each DataPropertyName maps a column to the
            // bound item's property of that name.
            m_dgvMain.AutoGenerateColumns = false;
            m_dgvMain.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "Name",
                DataPropertyName = "Name",
                HeaderText = "Ads Item Name"
            });

            m_dgvMain.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "Value",
                DataPropertyName = "Value",
                HeaderText = "Value"
            });

            var cellStyle = m_dgvMain.Columns["Name"].DefaultCellStyle;
            cellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold); ;
            m_dgvMain.Columns["Name"].DefaultCellStyle = cellStyle;


            // The handlers are attached before DataSource is set, so they see the binding that
            // assignment triggers.
            m_dgvMain.SelectionChanged += M_dgvMain_SelectionChanged;
            m_dgvMain.DataBindingComplete += M_dgvMain_DataBindingComplete;
            m_dgvMain.DataSource = vars;
            m_btSelect.Enabled = false;
        }

        /// <summary>
        /// This handler never disables Select again.
        /// </summary>
        private void M_dgvMain_SelectionChanged(object sender, EventArgs e)
        {
            if (m_dgvMain.SelectedRows != null && m_dgvMain.SelectedRows.Count == 1)
            {
                m_btSelect.Enabled = true;
            }
        }

        internal ItemAds SelectedAdsItem { get; set; }

        private void M_dgvMain_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            m_dgvMain.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            m_dgvMain.ClearSelection();
            m_btSelect.Enabled = false;
        }

        private void m_btClose_Click(object sender, EventArgs e)
        {
            SelectedAdsItem = null;
            this.Close();
        }

        private void m_btSelect_Click(object sender, EventArgs e)
        {
            if (m_dgvMain.SelectedRows != null && m_dgvMain.SelectedRows.Count == 1)
            {
                // The button's designer DialogResult of OK closes a ShowDialog caller with OK.
                SelectedAdsItem = (ItemAds)m_dgvMain.SelectedRows[0].DataBoundItem;                
                this.Close();
            }
        }
    }
}
