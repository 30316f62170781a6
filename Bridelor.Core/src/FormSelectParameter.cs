/*
 * Lists the parameters of the loaded project's first plant, each with the layer it belongs to, and
 * lets the user pick one. Rows are filled in the Shown handler rather than the constructor, so
 * Exclusions set after construction but before showing still apply. Each row's Tag holds its
 * parameter, which Select copies into SelectedParameter before closing; Cancel sets the property
 * to null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Bridelor.Core
{
    internal partial class FormSelectParameter : Form
    {
        /// <summary>
        /// List of parameters to exclude from list
        /// </summary>
        internal List<String> Exclusions { get; set; } = new List<String>();

        internal FormSelectParameter()
        {
            InitializeComponent();

            // Init datagridview
            m_dgvMain.AutoGenerateColumns = false;
            m_dgvMain.Columns.Add(new DataGridViewTextBoxColumn { Name = "Name", HeaderText = "Name" });
            m_dgvMain.Columns.Add(new DataGridViewTextBoxColumn { Name = "Layer", HeaderText = "Layer" });

            // Set headers for sorted column name
            DataGridViewCellStyle cellStyle = m_dgvMain.Columns["Name"].DefaultCellStyle;
            cellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            m_dgvMain.Columns["Name"].DefaultCellStyle = cellStyle;

            m_dgvMain.SelectionChanged += M_dgvMain_SelectionChanged;

            m_btSelect.Enabled = false;

            this.Shown += FormSelectParameter_Shown;
        }

        private void FormSelectParameter_Shown(object sender, EventArgs e)
        {
            // Only the first plant is read. For Layer, a sequence parameter gets zone and sequence
            // joined by a backslash (zone Z1, sequence S2 gives Z1\S2), a zone parameter gets the
            // zone name, a plant parameter gets the text Plant, and anything else an empty string.
            foreach(BridelorCreatorParameter param in BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].AllParameter)
            {
                String layer = String.Empty;
                if(param.ParentSequence != null)
                {
                    layer = param.ParentSequence.ParentHwZone.Name + "\\" + param.ParentSequence.Name;
                }
                else if(param.ParentHwZone != null)
                {
                    layer = param.ParentHwZone.Name ?? "";
                }
                else if(param.ParentPlant != null)
                {
                    layer = "Plant";
                }
                // Exclusions are matched exactly against the fully qualified variable name, not
                // the Name shown in the grid.
                if (!Exclusions.Any(s => s == param.VariableNameFullyQualified))
                {
                    int index = m_dgvMain.Rows.Add(new object[] { param.Name, layer });
                    m_dgvMain.Rows[index].Tag = param;
                }
            }

            m_dgvMain.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); // Practically all colums
            // After filling, the selection is cleared and Select disabled so the user must pick a
            // row explicitly.
            m_dgvMain.ClearSelection();
            m_btSelect.Enabled = false;
        }

        private void M_dgvMain_SelectionChanged(object sender, EventArgs e)
        {
            if (m_dgvMain.SelectedRows != null)
            {
                // This handler works both ways: Select is enabled for exactly one selected row and
                // disabled otherwise.
                m_btSelect.Enabled = m_dgvMain.SelectedRows.Count == 1;
            }
        }

        internal BridelorCreatorParameter SelectedParameter { get; set; }

        private void m_btClose_Click(object sender, EventArgs e)
        {
            this.SelectedParameter = null;
            this.Close();
        }

        private void m_btSelect_Click(object sender, EventArgs e)
        {
            if (m_dgvMain.SelectedRows != null)
            {
                if (m_dgvMain.SelectedRows.Count == 1)
                {
                    this.SelectedParameter = (BridelorCreatorParameter)m_dgvMain.SelectedRows[0].Tag;
                    this.Close();
                }
            }
        }
    }
}
