/*
 * Shows process set values in a fixed tool window and lets the user restore the selected one. The
 * list control's selection events switch the restore button on and off, and a restore click asks a
 * confirmation question before calling the list's restore.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bridelor.Core.Controls;
using Bridelor.Core.Dialogs;

namespace Bridelor.Core;

public partial class FormProcessSetValueList :Form
{
    #region Constructor ----------------------------------------------------------------------------------------

    public FormProcessSetValueList(List<ProcessSetValue> processSetValues)
    {
        //Initialise the form
        InitializeComponent();

        m_processSetValueList.ProcessSetValues = processSetValues;
        // Handlers are attached only after the values are assigned, so the restore button is
        // disabled explicitly below rather than left to these events.
        m_processSetValueList.ValueSelected += M_processSetValueList_ValueSelected;
        m_processSetValueList.ValueNotSelected += M_processSetValueList_ValueNotSelected;

        // ----------------------------------
        // Initialize buttons
        // ----------------------------------

        // Restore
        m_btRestore.Enabled = false;
    }

    private void M_processSetValueList_ValueNotSelected()
    {
        m_btRestore.Enabled = false;
    }

    private void M_processSetValueList_ValueSelected()
    {
        m_btRestore.Enabled = true;
    }

    #endregion

    #region Methods --------------------------------------------------------------------------------------------

    private void m_btClose_Click(object sender, EventArgs e)
    {
        // Close window
        Close();
    }

    /// <summary>
    /// The button is enabled only after the list reports a selection.
    /// </summary>
    private void m_btRestore_Click(object sender, EventArgs e)
    {
        // Ask user
        var message = new MessageBoxQuestion();
        message.Message = "Are you sure you want to restore the selected value? Be aware changing process set values while machine is running!";
        var dialogResult = message.ShowDialog();

        // Any answer other than Yes leaves the values unchanged.
        if (dialogResult == DialogResult.Yes)
        {
            // Change values
            m_processSetValueList.RestoreSelectedValue();
        }
    }

    #endregion
}
