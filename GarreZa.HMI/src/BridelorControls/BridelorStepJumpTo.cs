/*
 * A modal tool window lists the steps of a sequence in a read-only grid and returns the step
 * number the operator picks. The number lives in an internal item bound to the input box. Typing
 * changes it directly, and selecting a grid row copies that step's ID into it. Assigning Sequence
 * binds the grid and sets the item's upper limit. After binding, the columns are hidden or
 * renamed. The jump button stores the item value in SelectedStepNumber and closes with OK. The
 * close button, or AutomaticReleased turning true, closes with Cancel.
 */
using Bridelor.Core;
using Bridelor.Core.Controls;
using System;
using System.Windows.Forms;

namespace GarreZa.HMI.BridelorControls
{
    public partial class BridelorStepJumpTo : Form
    {
        private BridelorCreatorSequence sequence = null;
        private ItemIntern itemStepNumber;
        private ItemVariable automaticReleased;

        public BridelorStepJumpTo()
        {
            InitializeComponent();

            m_dgvSteps.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvSteps.SelectionChanged += M_dgvSteps_SelectionChanged;

            // The input box starts at 1 and has a lower limit of 1; the Sequence setter adds the
            // upper limit.
            this.itemStepNumber = new ItemIntern("StepNumber", 1, false);
            this.itemStepNumber.LimitMin = 1; 
            this.m_viStepNumber.Variable = this.itemStepNumber;
        }
        private void M_dgvSteps_SelectionChanged(object sender, System.EventArgs e)
        {
            // Acts only when exactly one bound row is selected; after ClearSelection in the
            // binding handler no row is selected, so the item keeps its value.
            if (m_dgvSteps.SelectedRows.Count == 1 && m_dgvSteps.SelectedRows[0].DataBoundItem != null)
            {
                if (m_dgvSteps.SelectedRows[0].DataBoundItem is BridelorCreatorStepBase stepBase)
                {
                    this.itemStepNumber.Value = stepBase.ID;
                }
            }
        }

        public BridelorCreatorSequence Sequence
        {
            get { return sequence; }
            set
            {
                sequence = value;
                m_dgvSteps.AutoGenerateColumns = true;
                m_dgvSteps.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(M_dgvSteps_DataBindingComplete);
                m_dgvSteps.DataSource = sequence.Steps;
                // The upper limit is the step count, so a sequence of 12 steps bounds the input to
                // 1..12.
                this.itemStepNumber.LimitMax = sequence.Steps.Count;
            }
        }

        public ItemVariable AutomaticReleased
        {
            get { return this.automaticReleased; }
            internal set
            {
                // The old variable is unhooked first, so only the current variable can close this
                // dialog.
                if (this.automaticReleased != null)
                {
                    this.automaticReleased.ValueChanged -= AutomaticReleased_ValueChanged;
                }
                this.automaticReleased = value;
                if (this.automaticReleased != null)
                {
                    this.automaticReleased.ValueChanged += AutomaticReleased_ValueChanged;
                }
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Removing before adding keeps the handler attached once, including when it was
            // detached on a previous close and the form is shown again.
            if (this.Visible && this.automaticReleased != null)
            {
                this.automaticReleased.ValueChanged -= AutomaticReleased_ValueChanged;
                this.automaticReleased.ValueChanged += AutomaticReleased_ValueChanged;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.automaticReleased != null)
            {
                // Once closed, later value changes no longer reach this form.
                this.automaticReleased.ValueChanged -= AutomaticReleased_ValueChanged;
            }
            base.OnFormClosed(e);
        }

        private void AutomaticReleased_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // Only a boolean true cancels; false, null or a non-boolean value leaves the dialog
            // open.
            if (e.Value != null && e.Value is bool && (bool)e.Value == true)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Only the jump button sets this; otherwise it keeps its default of 0.
        /// </summary>
        public int SelectedStepNumber { get; set; }

        /// <summary>
        /// Column names match the step properties that the grid generates columns for, so renaming
        /// such a property breaks these lookups.
        /// </summary>
        private void M_dgvSteps_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            m_dgvSteps.Columns["NewID"].Visible = false;
            m_dgvSteps.Columns["HmiShowIndication"].Visible = false;
            m_dgvSteps.Columns["StepTimeout"].Visible = false;
            m_dgvSteps.Columns["StepTimeoutAdditional"].Visible = false;
            m_dgvSteps.Columns["StepTimeoutDisable"].Visible = false;
            m_dgvSteps.Columns["IsStartShape"].Visible = false;
            m_dgvSteps.Columns["HmiDisplayText"].HeaderText = "HMI Text";
            m_dgvSteps.Columns["EndOfCycle"].HeaderText = "EOC";
            
            // Leaves no row highlighted, so the operator has to pick a row explicitly.
            m_dgvSteps.ClearSelection();
            m_dgvSteps.CurrentCell = null;

            try
            {
                // Any exception from resizing is swallowed, so the dialog still opens with its
                // existing column widths.
                m_dgvSteps.AutoResizeColumns();
            }
            catch
            { }
        }

        private void m_btClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void m_vbStepJumpTo_Click(object sender, EventArgs e)
        {
            // An item value of 5 gives SelectedStepNumber 5; callers read it after an OK result.
            this.SelectedStepNumber = Convert.ToInt32(this.itemStepNumber.Value);
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
