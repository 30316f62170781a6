/*
 * Shows a list of process set values in a read-only grid with full-row selection. Assigning the
 * list clears the grid and refills it, and each row's Tag keeps its ProcessSetValue so a selection
 * can be mapped back to its object. Selection changes are turned into the two events.
 * RestoreSelectedValue passes the tagged object to ProcessSetValuesServer. Column widths are
 * recalculated each time the grid is resized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Grid of the values in one process set values file, one row per value. Selecting a single
    /// row raises ValueSelected, anything else ValueNotSelected; RestoreSelectedValue writes the
    /// selected saved value back to its variable.
    /// </summary>
    [ToolboxItem(true)]
    public class ProcessSetValueList : UserControl
    {
        /// <summary>
        /// Only the reference is stored, so later changes to the same list do not appear until the
        /// property is assigned again.
        /// </summary>
        private List<ProcessSetValue> processSetValues;

        private DataGridView m_dgvValues;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn VariableGroup;
        private DataGridViewTextBoxColumn VariableName;
        private DataGridViewTextBoxColumn ValueSaved;
        private DataGridViewTextBoxColumn ValueTimestamp;

        public event Action ValueSelected;

        public event Action ValueNotSelected;

        public ProcessSetValueList()
        {
            InitializeComponent();

            m_dgvValues.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            m_dgvValues.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_dgvValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            m_dgvValues.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            m_dgvValues.DoubleBuffered(true);

            m_dgvValues.SelectionChanged += M_dgvValues_SelectionChanged;
        }

        /// <summary>
        /// Assigning rebuilds the grid; null leaves it empty.
        /// </summary>
        public List<ProcessSetValue> ProcessSetValues
        {
            get { return processSetValues; }
            set
            {
                processSetValues = value;
                RefreshData();
            }
        }

        /// <summary>
        /// Returns false when no single value is selected or the restore fails.
        /// </summary>
        public bool RestoreSelectedValue()
        {
            ProcessSetValue selected = GetSelectedValue();
            if (selected == null)
                return false;
            return ProcessSetValuesServer.RestoreProcessSetValue(selected);
        }

        private ProcessSetValue GetSelectedValue()
        {
            // MultiSelect is off, so Count is 0 or 1; the as cast gives null for a row whose Tag
            // holds no ProcessSetValue.
            if (m_dgvValues.SelectedRows.Count == 1)
                return m_dgvValues.SelectedRows[0].Tag as ProcessSetValue;
            return null;
        }

        /// <summary>
        /// RefreshData clears rows and selection, which can raise this handler, so listeners may
        /// get ValueNotSelected after a reload.
        /// </summary>
        private void M_dgvValues_SelectionChanged(object sender, EventArgs e)
        {
            if (GetSelectedValue() != null)
                ValueSelected?.Invoke();
            else
                ValueNotSelected?.Invoke();
        }

        private void RefreshData()
        {
            m_dgvValues.Rows.Clear();

            if (processSetValues != null)
            {
                // Incremented before use, so the first row is numbered 1.
                int number = 0;
                foreach (ProcessSetValue processSetValue in processSetValues)
                {
                    // A null group or value is shown as "---". Each entry and its Variable are
                    // dereferenced, so a null entry or a null Variable throws.
                    object[] newRow = { ++number,
                                        processSetValue.VarControlGroup ?? "---",
                                        processSetValue.Variable.Name,
                                        processSetValue.Variable.Value != null ? processSetValue.Variable.Value.ToString() : "---",
                                        processSetValue.Variable.ValueTimeStamp.ToString() };

                    int index = m_dgvValues.Rows.Add(newRow);
                    // GetSelectedValue relies on this Tag to find the object behind the selected
                    // row.
                    m_dgvValues.Rows[index].Tag = processSetValue;
                }
            }

            // Leaves no row selected after a reload, so ValueSelected fires only when the user
            // picks a row.
            m_dgvValues.ClearSelection();
        }

        /// <summary>
        /// Group and name share 70 % of the width, value and time stamp 30 %.
        /// </summary>
        private void m_dgvValues_Resize(object sender, EventArgs e)
        {
            // For example, a grid 900 pixels wide gives 800: columns 1 and 2 each get 280, and
            // columns 3 and 4 each get 120. Narrow grids fall back to the minimums of 100 and 50.
            // Column 0 keeps its designer width.
            var width = m_dgvValues.Width - 100;
            m_dgvValues.Columns[1].Width = Math.Max((int)(width * 0.35), 100);
            m_dgvValues.Columns[2].Width = Math.Max((int)(width * 0.35), 100);
            m_dgvValues.Columns[3].Width = Math.Max((int)(width * 0.15), 50);
            m_dgvValues.Columns[4].Width = Math.Max((int)(width * 0.15), 50);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.m_dgvValues = new DataGridView();
            this.ID = new DataGridViewTextBoxColumn();
            this.VariableGroup = new DataGridViewTextBoxColumn();
            this.VariableName = new DataGridViewTextBoxColumn();
            this.ValueSaved = new DataGridViewTextBoxColumn();
            this.ValueTimestamp = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.m_dgvValues)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvValues
            // 
            this.m_dgvValues.AllowUserToAddRows = false;
            this.m_dgvValues.AllowUserToDeleteRows = false;
            this.m_dgvValues.AllowUserToResizeColumns = false;
            this.m_dgvValues.AllowUserToResizeRows = false;
            this.m_dgvValues.BackgroundColor = SystemColors.ButtonFace;
            this.m_dgvValues.BorderStyle = BorderStyle.Fixed3D;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Segoe UI", 9.75F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.m_dgvValues.ColumnHeadersDefaultCellStyle = headerStyle;
            this.m_dgvValues.ColumnHeadersHeight = 30;
            this.m_dgvValues.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.VariableGroup,
            this.VariableName,
            this.ValueSaved,
            this.ValueTimestamp});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.m_dgvValues.DefaultCellStyle = cellStyle;
            this.m_dgvValues.Dock = DockStyle.Fill;
            this.m_dgvValues.MultiSelect = false;
            this.m_dgvValues.Name = "m_dgvValues";
            this.m_dgvValues.ReadOnly = true;
            this.m_dgvValues.RowHeadersWidth = 30;
            this.m_dgvValues.RowTemplate.Height = 30;
            this.m_dgvValues.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvValues.TabIndex = 0;
            this.m_dgvValues.Resize += new EventHandler(this.m_dgvValues_Resize);
            // 
            // ID
            // 
            this.ID.HeaderText = "No.";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Width = 50;
            // 
            // VariableGroup
            // 
            this.VariableGroup.HeaderText = "Variable Group";
            this.VariableGroup.Name = "VariableGroup";
            this.VariableGroup.ReadOnly = true;
            this.VariableGroup.Width = 250;
            // 
            // VariableName
            // 
            this.VariableName.HeaderText = "Variable Name";
            this.VariableName.Name = "VariableName";
            this.VariableName.ReadOnly = true;
            this.VariableName.Width = 300;
            // 
            // ValueSaved
            // 
            this.ValueSaved.HeaderText = "Value saved";
            this.ValueSaved.Name = "ValueSaved";
            this.ValueSaved.ReadOnly = true;
            this.ValueSaved.Width = 150;
            // 
            // ValueTimestamp
            // 
            this.ValueTimestamp.HeaderText = "Value timestamp";
            this.ValueTimestamp.Name = "ValueTimestamp";
            this.ValueTimestamp.ReadOnly = true;
            this.ValueTimestamp.Width = 150;
            // 
            // ProcessSetValueList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.m_dgvValues);
            this.Name = "ProcessSetValueList";
            this.Size = new Size(1185, 553);
            ((ISupportInitialize)(this.m_dgvValues)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
