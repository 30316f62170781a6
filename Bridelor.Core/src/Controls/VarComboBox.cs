/*
 * Binds a WinForms combo box to a process variable through the selected index. A selection change
 * writes SelectedIndex into the variable, and a ValueChanged carrying a byte, short, int or double
 * moves the selection. A guard flag keeps that programmatic selection from being written back to
 * the variable. A second variable sets Enabled from its boolean value, with DisableInverted
 * flipping the meaning. Handlers raised on other threads are re-run on the UI thread with Invoke,
 * and Dispose detaches both variables.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Combobox with options for bindings
    /// </summary>
    [ToolboxItem(true)]
    public class VarComboBox : ComboBox, IUserManagementControl
    {
        /// <summary>
        /// Signature of both ValueChanged handlers, so each can re-invoke itself through
        /// Control.Invoke.
        /// </summary>
        private delegate void ValueChangedDelegate(object sender, ItemValueChangedEventArgs e);
        /// <summary>
        /// Last non-null value from the bound variable, applied to SelectedIndex.
        /// </summary>
        private volatile object m_value;
        /// <summary>
        /// Last value of VariableDisable, kept so DisableInverted can be re-applied without reading
        /// the variable again.
        /// </summary>
        private volatile object m_valueDisable;
        private IVariable m_variable;
        private IVariable m_variableDisable;
        private bool m_disableInverted;
        /// <summary>
        /// True only while m_variable_ValueChanged sets SelectedIndex, so the resulting
        /// SelectedIndexChanged is not written back to the variable.
        /// </summary>
        private bool blockSelectedIndexChangedEvent;
        private UserManagementControlMode userManagementControlMode;
        private ObservableList<string> usergroups;
        private IContainer components;

        /// <summary>
        /// Combobox with options for bindings
        /// </summary>
        public VarComboBox()
            : base()
        {
            InitializeComponent();

            if (usergroups == null)
            {
                // Only the list is created; this class attaches no handler to it.
                usergroups = new ObservableList<string>();
            }

            this.SelectedIndexChanged += VarComboBox_SelectedIndexChanged;
        }



        /// <summary>
        /// Set for this control a valid IVariable
        /// </summary>
        public IVariable Variable
        {
            get
            {
                return m_variable;
            }
            set
            {
                // Detaching before OnVariableChanged attaches keeps a single subscription, even
                // when the same variable is assigned again.
                if (m_variable != null)
                    m_variable.ValueChanged -= m_variable_ValueChanged;
                m_variable = value;

                OnVariableChanged();
            }
        }

        /// <summary>
        /// Bind a variable to invalidate the control
        /// </summary>
        public IVariable VariableDisable
        {
            get
            {
                return m_variableDisable;
            }
            set
            {
                // Same detach-then-attach order for the disable variable.
                if (m_variableDisable != null)
                    m_variableDisable.ValueChanged -= m_variableDisable_ValueChanged;
                m_variableDisable = value;
                OnVariableDisableChanged();
            }
        }

        /// <summary>
        /// Set this on true, if this control should be deactivated, when the value is true.
        /// </summary>
        public bool DisableInverted
        {
            get
            {
                return m_disableInverted;
            }
            set
            {
                m_disableInverted = value;
                // Re-applies the stored disable value, so changing the flag at runtime updates
                // Enabled at once when a bool has been received.
                OnValueDisableChanged();
            }
        }


        [DefaultValue(UserManagementControlMode.Disable)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserManagementControlMode UserManagementControlMode
        {
            get { return userManagementControlMode; }
            set { userManagementControlMode = value; }
        }

        [Description("Contains the ID's of the authorized usergroups")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(@"System.Windows.Forms.Design.StringCollectionEditor, System.Design", typeof(UITypeEditor))]
        [MergableProperty(true)]
        public ObservableList<string> Usergroups
        {
            get { return usergroups; }
            // The list is replaced as given, and null is accepted.
            set { usergroups = value; }
        }


        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            base.OnBackgroundImageChanged(e);
        }
        #region Logic

        private void VarComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (blockSelectedIndexChangedEvent == false)
            {
                if (m_variable != null)
                {
                    // Writes the boxed int index, including -1 when the selection is cleared.
                    m_variable.Value = SelectedIndex;
                }
            }
        }

        private void OnVariableChanged()
        {
            if (m_variable != null)
            {
                m_variable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);

                // Applies the variable's current value at once with a null sender, so the
                // selection matches before any event arrives.
                m_variable_ValueChanged(null, new ItemValueChangedEventArgs(m_variable.Value));

            }
        }
        private void OnVariableDisableChanged()
        {
            if (m_variableDisable != null)
            {
                m_variableDisable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variableDisable_ValueChanged);
                // A null value is skipped and the previous enabled state is kept.
                if (m_variableDisable.Value != null)
                {
                    m_valueDisable = m_variableDisable.Value;
                    OnValueDisableChanged();
                }
            }
        }
        private void m_variableDisable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                // Re-runs on the UI thread synchronously, then returns so the work is not done
                // twice.
                this.Invoke(new VarComboBox.ValueChangedDelegate(this.m_variableDisable_ValueChanged), new object[] { sender, e });
                return;
            }
            // Reads the variable's current Value, not e.Value.
            if (m_variableDisable != null)
                m_valueDisable = m_variableDisable.Value;

            OnValueDisableChanged();
        }
        private void OnValueDisableChanged()
        {
            // Non-bool values are ignored. Not inverted, true disables and false enables;
            // inverted, true enables and false disables.
            if (m_valueDisable is bool) // Zustand der Enabled Eigenschaft setzen
            {
                if ((bool)m_valueDisable == true)
                {
                    if (m_disableInverted == true)
                    {
                        Enabled = true;
                    }
                    else
                    {
                        Enabled = false;
                    }
                }
                else
                {
                    if (m_disableInverted == true)
                    {
                        Enabled = false;
                    }
                    else
                    {
                        Enabled = true;
                    }
                }
                // Refresh repaints at once so the new enabled look shows immediately.
                this.Refresh();
            }
        }
        private void m_variable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                VarComboBox.ValueChangedDelegate a = new VarComboBox.ValueChangedDelegate(this.m_variable_ValueChanged);
                this.Invoke(a, new object[] { sender, e });
            }
            else
            {
                // A null value leaves the current selection unchanged.
                if (e.Value == null)
                    return;

                if (m_variable != null)
                {
                    m_value = e.Value;
                }

                Type objectType = m_value.GetType();

                // Only these four types move the selection; long, float, bool or string values
                // leave it as it is.
                if ((m_value is byte) ||
                    (m_value is short) ||
                    (m_value is int) ||
                    (m_value is double))
                {
                    // Setting SelectedIndex raises SelectedIndexChanged synchronously, and the
                    // flag makes that handler skip the write back.
                    blockSelectedIndexChangedEvent = true;

                    try
                    {
                        // Convert.ToInt32 rounds doubles to the nearest integer, with halves going
                        // to the even one: 2.6 gives 2 → 3 and 2.5 gives 2. An index outside the
                        // items, such as 7 with three items, throws and is caught.
                        SelectedIndex = Convert.ToInt32(m_value);
                    }
                    catch
                    {
                        // Clears the selection when the value cannot be used as an index; the flag
                        // is still set, so -1 is not written to the variable.
                        SelectedIndex = -1;
                    }

                    // Reached after both the try and the catch, so later user selections are
                    // written again.
                    blockSelectedIndexChangedEvent = false;
                }

                Invalidate();
            }
        }
        #endregion

        #region IT'S NOT MY CODE! NORMALLY YOU DON'T NEED TO READ OR TOUCH THIS!!!
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Detaches both handlers so the variables stop calling into the disposed control.
            if (disposing && (m_variable != null))
                m_variable.ValueChanged -= m_variable_ValueChanged;
            if (disposing && (m_variableDisable != null))
                m_variableDisable.ValueChanged -= m_variableDisable_ValueChanged;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // VarLabel
            // 
            Name = "VarLabel";
            Size = new Size(186, 87);
            ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
