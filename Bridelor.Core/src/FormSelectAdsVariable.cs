/*
 * Builds a pick list of ADS items from every registered ADS controller and binds it to a read-only
 * grid. Items whose names match an excluded item are left out, and so are items the optional
 * predicate rejects. Select stays disabled until a single row is selected. Select stores that
 * row's item in SelectedAdsItem and closes, while Cancel sets it to null and closes, so callers
 * read the property after the form has closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bridelor.Core.Controller;

namespace Bridelor.Core
{
    internal partial class FormSelectAdsVariable : Form
    {
        /// <summary>
        /// Returns true to keep an item in the list; when no predicate is passed, every item that
        /// is not excluded is kept.
        /// </summary>
        internal delegate Boolean Predicate(ItemAds item);

        private List<ItemAds> variables = null;

        internal FormSelectAdsVariable(IEnumerable<ItemAds> excludedVars, Predicate pred = null)
        {
            InitializeComponent();

            variables = new List<ItemAds>();

            if (Controllers.AdsControllers != null)
            {
                foreach (IAdsController cont in Controllers.AdsControllers)
                {
                    if (cont.AdsItems != null)
                    {
                        foreach (ItemVariable item in cont.AdsItems)
                        {
                            Boolean exclude = false;
                            // Names are compared with String.Compare, which is case-sensitive and
                            // culture-aware, and the first match ends the scan.
                            foreach (ItemAds excludedVar in excludedVars)
                            {
                                if (String.Compare(excludedVar.Name, ((ItemAds)item).Name) == 0) { exclude = true; break; }
                            }
                            if (!exclude)
                            {
                                if (pred == null || pred((ItemAds)item))
                                {
                                    variables.Add((ItemAds)item);
                                }
                            }
                        }
                    }
                }
            }

            // Init datagridview
            m_dgvMain.AutoGenerateColumns = false;
            // Automatic column generation is off, so DataPropertyName is what binds each column to
            // the item's Name and Value properties.
            m_dgvMain.Columns.Add(new DataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name", HeaderText = "Ads Item Name"});
            m_dgvMain.Columns.Add(new DataGridViewTextBoxColumn { Name = "Value", DataPropertyName = "Value", HeaderText = "Value" });

            // Set headers for sorted column name
            DataGridViewCellStyle cellStyle = m_dgvMain.Columns["Name"].DefaultCellStyle;
            cellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            m_dgvMain.Columns["Name"].DefaultCellStyle = cellStyle;

            // Both handlers are hooked before DataSource is assigned so the binding's events reach
            // them.
            m_dgvMain.SelectionChanged += M_dgvMain_SelectionChanged;
            m_dgvMain.DataBindingComplete += M_dgvMain_DataBindingComplete;
            m_dgvMain.DataSource = variables;
            m_btSelect.Enabled = false;
        }

        /// <summary>
        /// This handler only ever enables Select; turning it off again is left to the
        /// binding-complete handler.
        /// </summary>
        private void M_dgvMain_SelectionChanged(object sender, EventArgs e)
        {
            if (m_dgvMain.SelectedRows != null)
            {
                if (m_dgvMain.SelectedRows.Count == 1)
                {
                    m_btSelect.Enabled = true;
                }
            }
        }

        internal ItemAds SelectedAdsItem { get; set; }

        /// <summary>
        /// The grid can select a row when binding, so the selection is cleared and Select disabled
        /// to make the user pick a row explicitly.
        /// </summary>
        private void M_dgvMain_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            m_dgvMain.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); // Practically all colums
            m_dgvMain.ClearSelection();
            m_btSelect.Enabled = false;
        }


        private void m_btClose_Click(object sender, EventArgs e)
        {
            this.SelectedAdsItem = null;
            this.Close();
        }

        private void m_btSelect_Click(object sender, EventArgs e)
        {
            if (m_dgvMain.SelectedRows != null)
            {
                if (m_dgvMain.SelectedRows.Count == 1)
                {
                    this.SelectedAdsItem = (ItemAds)m_dgvMain.SelectedRows[0].DataBoundItem;
                    this.Close();
                }
            }
        }
    }
}
