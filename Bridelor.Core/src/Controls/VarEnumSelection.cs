/*
 * Lets the user pick one of the combobox items, writes a short value for that item into the bound
 * IVariable, and selects the matching item when the variable changes. ItemValues maps each item
 * position to its value; a null list, or a position past its end, uses the position itself. The
 * Variable setter subscribes m_variable_ValueChanged and shows the current value at once, and
 * selection changes go back to the variable through m_vesSelectionChanged. Usergroup IDs, given as
 * a list or as a separated string, register the control with UserManagementServer.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Bridelor.Core.Controls
{
    [ToolboxItem(true)]
    public class VarEnumSelection : ComboBox, IUserManagementControl
    {
        private IVariable m_variable;
        private UserManagementControlMode userManagementControlMode;
        private ObservableList<string> usergroups;
        private TouchInputType touchInput;

        /// <summary>
        /// ItemValues[i] is the value for the item at position i; Content serialization lets the
        /// designer persist the entries, and null is handled wherever the list is read.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Collection<short> ItemValues { get; set; }

        public VarEnumSelection()
        {
            SelectedValueChanged += new EventHandler(m_vesSelectionChanged);
            Click += new EventHandler(m_vesEnumSelection_Click);

            // Starts empty, so until values are added every item maps to its own position.
            if (ItemValues == null)
            {
                ItemValues = new Collection<short>();
            }

            if (usergroups == null)
            {
                usergroups = new ObservableList<string>();
                // Adding usergroups registers the control with UserManagementServer for access
                // control.
                usergroups.ItemAdded += usergroups_ItemAdded;
            }
        }

        /// <summary>
        /// Setting the same variable again first removes and then re-adds its handler, so it stays
        /// subscribed once; setting null only unsubscribes and leaves the current selection as it
        /// is.
        /// </summary>
        public IVariable Variable
        {
            get { return m_variable; }
            set
            {
                if (m_variable != null)
                {
                    m_variable.ValueChanged -= m_variable_ValueChanged;
                }
                m_variable = value;
                OnVariableChanged();
            }
        }

        [DefaultValue(UserManagementControlMode.Disable)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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
            set
            {
                if (usergroups != null)
                {
                    usergroups.ItemAdded -= usergroups_ItemAdded;
                }
                usergroups = value;
                if (usergroups != null)
                {
                    usergroups.ItemAdded += usergroups_ItemAdded;
                }
            }
        }

        /// <summary>
        /// The getter joins the IDs with commas. The setter accepts ';' or ',' as separators,
        /// checks that each ID parses as an Int32, and stores the original text, so "1, 2" keeps "
        /// 2" with its space.
        /// </summary>
        [Description("Contains the ID's of the authorized usergroups")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(true)]
        public string UsergroupsString
        {
            get
            {
                string returnString = string.Empty;

                if (usergroups != null && usergroups.Count > 0)
                {
                    for (int i = 0; i < usergroups.Count; i++)
                    {
                        returnString += usergroups[i];
                        if (i < usergroups.Count - 1)
                        {
                            returnString += ",";
                        }
                    }
                }

                return returnString;
            }
            set
            {
                string valueString = value;

                // set: check if passed string is valid or not

                // split
                try
                {
                    // A null string throws here, and the catch turns that into the
                    // FormatException.
                    var splitArray = valueString.Split(new string[] { ";", ",", }, StringSplitOptions.RemoveEmptyEntries);

                    // The list is cleared before the IDs are checked, so "1,x,3" leaves only "1"
                    // in the list when the exception is thrown.
                    if (usergroups != null)
                    {
                        // first clear the list
                        usergroups.Clear();

                        // fill it again
                        foreach (var idString in splitArray)
                        {
                            // check if idString is a valid number
                            Convert.ToInt32(idString);

                            usergroups.Add(idString);
                        }
                    }
                }
                catch (Exception)
                {
                    throw new FormatException("Invalid usergroups format! Please provide a string like '1,2,3'...");
                }
            }
        }

        /// <summary>
        /// Runs for each ItemAdded and registers the control again each time, so three IDs give
        /// three AddControl calls.
        /// </summary>
        private void usergroups_ItemAdded(object sender, EventArgs e)
        {
            if (usergroups != null && usergroups.Count > 0)
            {
                UserManagementServer.AddControl(this);
            }
        }

        /// <summary>
        /// Unsubscribing stops later value changes from reaching this combobox once it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_variable != null))
            {
                m_variable.ValueChanged -= m_variable_ValueChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each click counts as user activity, whether or not the selection changes.
        /// </summary>
        private void m_vesEnumSelection_Click(object sender, EventArgs e)
        {
            UserManagementServer.ReportUserIsActive();
        }

        /// <summary>
        /// Example: with ItemValues {10, 20}, choosing position 1 writes 20 and choosing position 2
        /// writes 2.
        /// </summary>
        private void m_vesSelectionChanged(object sender, EventArgs e)
        {
            if (m_variable != null)
            {
                // With no mapped value, the position itself is written as a short, so an empty
                // selection writes -1.
                if (ItemValues == null || ItemValues.Count <= SelectedIndex || SelectedIndex == -1)
                {
                    m_variable.Value = (short)(SelectedIndex);
                }
                else
                {
                    // The check above keeps SelectedIndex within ItemValues, so this index is
                    // valid.
                    var value = ItemValues[SelectedIndex];
                    m_variable.Value = value;
                }
            }
            else
            {
                // With no bound variable the selection is always cleared, so the user cannot pick
                // an item.
                SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The handler is called directly after subscribing, on the calling thread; if that is not
        /// the UI thread, the handler marshals itself.
        /// </summary>
        private void OnVariableChanged()
        {
            if (m_variable != null)
            {
                m_variable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);

                // Passes null event args; the handler reads the variable directly, so it works
                // without them.
                m_variable_ValueChanged(m_variable, null);
            }
        }
        private void m_variable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                // Invoke runs the handler again on the UI thread and waits for it; the return
                // keeps the body from also running on the calling thread.
                Invoke(new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged), sender, e);
                return;
            }
            // Only short values are matched; any other type, or a value found nowhere in the list,
            // clears the selection.
            if (m_variable != null && m_variable.Value is short)
            {
                for (short i = 0; i < Items.Count; i++)
                {
                    // Uses the mapped value where one exists and the position otherwise, for
                    // example ItemValues {10, 20} with three items compares against 10, 20 and 2.
                    var compareValue = ItemValues == null || i >= ItemValues.Count ? i : ItemValues[i];

                    // compareValue is a short here in both cases, so the two values are compared
                    // as shorts.
                    if (Convert.ToInt16(m_variable.Value) == compareValue)
                    {
                        // Setting SelectedIndex fires SelectedValueChanged, which writes the same
                        // value back to the variable.
                        SelectedIndex = i;
                        Refresh();
                        return;
                    }
                }
            }
            // The handler is detached while the selection is cleared, so clearing it does not
            // write -1 back to the variable.
            SelectedValueChanged -= m_vesSelectionChanged;
            SelectedIndex = -1;
            SelectedValueChanged += m_vesSelectionChanged;
        }
    }
}
