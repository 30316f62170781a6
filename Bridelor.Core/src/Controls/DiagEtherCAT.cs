/*
 * Lists process set values in a read-only grid, one row per entry of the ProcessSetValues list.
 * Assigning the property rebuilds all rows through RefreshData, numbering them from 1, showing
 * "---" for a missing group, value or timestamp and storing the source object in each row's Tag.
 * Resizing the grid spreads its width over the four data columns by fixed shares with minimum
 * widths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace Bridelor.Core.Controls
{
    [ToolboxItem(true)]
    public partial class DiagEtherCAT : UserControl
    {
        List<ProcessSetValue> processSetValues;

        public DiagEtherCAT()
        {
            InitializeComponent();

            InitGlobalization();

            m_dgvFiles.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            m_dgvFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Automatic sizing is off, so only the Resize handler sets column widths.
            m_dgvFiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            m_dgvFiles.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            m_dgvFiles.DoubleBuffered(true);

            m_dgvFiles.SelectionChanged += M_dgvFiles_SelectionChanged;
        }

        public List<ProcessSetValue> ProcessSetValues
        {
            get { return processSetValues; }
            // Every assignment rebuilds the grid; changing the list in place shows nothing until
            // it is assigned again or RefreshData runs.
            set
            {
                processSetValues = value;
                RefreshData();
            }
        }

        private void M_dgvFiles_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// set localized strings
        /// </summary>
        private void InitGlobalization()
        {
            var IsGerman = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLower().Contains("deutsch");
        }

        private void m_btRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void RefreshData()
        {
            // Clearing first keeps repeated refreshes from stacking rows; a null list leaves the
            // grid empty.
            m_dgvFiles.Rows.Clear();

            if (processSetValues != null)
            {
                int ID = 0;

                foreach (ProcessSetValue processSetValue in processSetValues)
                {
                    // Pre-increment makes the first row show 1.
                    object[] newRow = { ++ID,
                                        processSetValue.VarControlGroup != null ? processSetValue.VarControlGroup.ToString() : "---",
                                        processSetValue.Variable.Name.ToString(),
                                        processSetValue.Variable.Value != null ? processSetValue.Variable.Value.ToString() : "---",
                                        processSetValue.Variable.ValueTimeStamp != null ? processSetValue.Variable.ValueTimeStamp.ToString() : "---"
                    };

                    int index = m_dgvFiles.Rows.Add(newRow);
                    // Tag keeps the ProcessSetValue so a row can be mapped back to its entry.
                    m_dgvFiles.Rows[index].Tag = processSetValue;
                }

                m_dgvFiles.ClearSelection();
            }
        }

        /// <summary>
        /// resize the dgv columns
        /// </summary>
        private void m_dgvFiles_Resize(object sender, EventArgs e)
        {
            // With the default width 1185 this leaves 1085: columns 1 and 2 get 379 each and
            // columns 3 and 4 get 162; at width 300 the shares fall to 70 and 30 and are raised to
            // the minimums 100 and 50.
            var width = m_dgvFiles.Width - 100;                                     // reserve space for ScrollBar and Column[0]
            m_dgvFiles.Columns[1].Width = (int)(width * 0.35) > 100 ? (int)(width * 0.35) : 100;
            m_dgvFiles.Columns[2].Width = (int)(width * 0.35) > 100 ? (int)(width * 0.35) : 100;
            m_dgvFiles.Columns[3].Width = (int)(width * 0.15) > 50 ? (int)(width * 0.15) : 50;
            m_dgvFiles.Columns[4].Width = (int)(width * 0.15) > 50 ? (int)(width * 0.15) : 50;
        }
    }
}
