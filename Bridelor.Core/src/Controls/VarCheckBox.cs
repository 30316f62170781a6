/*
 * Binds a WinForms checkbox to a process variable. A click toggles the variable's boolean or
 * integer value rather than the box itself, and Checked follows the variable's ValueChanged
 * events, with Inverting able to flip the mapping. After a click the control disables itself until
 * the variable reports a value or a five-second timer ticks, so repeated clicks cannot stack up. A
 * second variable sets Enabled from its boolean value, and a third is assigned every value the
 * bound variable reports. Adding usergroup IDs registers the control with UserManagementServer,
 * and in the designer the IDs are painted over the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// This checkbox will be bounded to a valid variable
    /// </summary>
    [ToolboxItem(true)]
    public class VarCheckBox : CheckBox, IUserManagementControl, IProcessSetValueControl
    {
        /// <summary>
        /// Signature of both ValueChanged handlers, so each can re-invoke itself on the UI thread
        /// through Control.Invoke.
        /// </summary>
        private delegate void ValueChangedDelegate(object sender, ItemValueChangedEventArgs e);
        /// <summary>
        /// Last value taken from the bound variable in m_variable_ValueChanged; volatile because
        /// ValueChanged may be raised off the UI thread.
        /// </summary>
        private volatile object m_value;
        /// <summary>
        /// Last value read from VariableDisable; only a bool has any effect in
        /// OnValueDisableChanged.
        /// </summary>
        private volatile object m_valueDisable;
        /// <summary>
        /// Click lock timeout, started on each click with a variable and stopped by its own tick or
        /// by the next value update.
        /// </summary>
        private Timer timeoutChangingValue;
        /// <summary>
        /// True only while Enabled was cleared by a click, so the tick and value updates re-enable
        /// only that lock and leave a disable set by VariableDisable in place.
        /// </summary>
        private bool disableComeFromClick;
        /// <summary>
        /// Set in the constructor when the designer creates the control; OnPaint draws the
        /// usergroup IDs only then.
        /// </summary>
        private bool InDesignTime;
        private UserManagementControlMode userManagementControlMode;
        private ObservableList<string> usergroups;
        private TouchInputType touchInput;
        private IContainer components;
        /// <summary>
        /// Child picture created in InitializeComponent; hidden in the designer and whenever
        /// Variable is assigned.
        /// </summary>
        private VarPicture m_vpError;

        /// <summary>
        /// This checkbox will be bounded to a valid variable
        /// </summary>
        public VarCheckBox()
            : base()
        {
            // Must run before the design-time check below, because it creates m_vpError.
            InitializeComponent();

            // Init of Usergroups ino constructor, because self-constructed object
            if (usergroups == null)
            {
                // The ItemAdded hook passes this control to UserManagementServer once an ID is
                // added; the Usergroups setter moves the hook to any list that replaces this one.
                usergroups = new ObservableList<string>();
                usergroups.ItemAdded += usergroups_ItemAdded;
            }

            if (timeoutChangingValue == null)
            {
                // A System.Windows.Forms timer, so Tick runs on the UI thread; 5000 ms gives the
                // five-second click lock.
                timeoutChangingValue = new Timer();
                timeoutChangingValue.Interval = 5000;
                timeoutChangingValue.Tick += new EventHandler(timeoutChangingValue_Tick);
            }
            this.DoubleBuffered = true;

            // Click is raised by user clicks, not by code setting Checked, so the value handler
            // updating Checked does not toggle the variable again.
            this.Click += VarCheckBox_Click;

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                m_vpError.Visible = false;
                InDesignTime = true;
            }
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
                // Detaching first and OnVariableChanged attaching afterwards keeps a single
                // subscription, even when the same variable is assigned twice.
                if (m_variable != null)
                    m_variable.ValueChanged -= m_variable_ValueChanged;
                m_variable = value;
                // Runs for every assignment, including null.
                m_vpError.Visible = false;

                // Subscribes to the new variable and applies its current value at once.
                OnVariableChanged();
                // Called on every assignment, including null.
                ProcessSetValuesServer.AddVarControl(this);
            }
        }

        /// <summary>
        /// Set the checked-value – for example: the Emergency-Stop button, if the
        /// signal is pushed
        /// </summary>
        public ItemVariable VariableStatus
        {
            // Plain field with no subscription; m_variable_ValueChanged writes each reported value
            // into it.
            get { return m_variableStatus; }
            set { m_variableStatus = value; }
        }

        /// <summary>
        /// Bind a variable to invalidate the control
        /// </summary>
        public ItemVariable VariableDisable
        {
            get
            {
                return m_variableDisable;
            }
            set
            {
                // Same detach-then-attach order as Variable, so replacing the variable leaves no
                // handler on the old one.
                if (m_variableDisable != null)
                    m_variableDisable.ValueChanged -= m_variableDisable_ValueChanged;
                m_variableDisable = value;
                OnVariableDisableChanged();
            }
        }

        /// <summary>
        /// If true this control will return the value when it's false
        /// </summary>
        public bool Inverting
        {
            get
            {
                return m_inverting;
            }
            set
            {
                m_inverting = value;
                // Re-applies the current value so Checked flips immediately under the new mapping.
                OnInvertingChanged();
            }
        }

        /// <summary>
        /// Display touchdisplay when control got focus
        /// </summary>
        [DefaultValue(TouchInputType.Automatic)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public TouchInputType TouchInput
        {
            get { return touchInput; }
            set { touchInput = value; }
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
            // Replacing the list moves the ItemAdded handler; a null list makes UsergroupsString
            // return "" and its setter store nothing.
            get { return usergroups; }
            set
            {
                if (usergroups != null)
                    usergroups.ItemAdded -= usergroups_ItemAdded;
                usergroups = value;
                if (usergroups != null)
                    usergroups.ItemAdded += usergroups_ItemAdded;
            }
        }

        [Description("Contains the ID's of the authorized usergroups")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(true)]
        public string UsergroupsString
        {
            get
            {
                // Joins the IDs with commas: ["1","2","3"] gives "1,2,3"; a null or empty list
                // gives "".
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
                    // Both separators are accepted and empty pieces dropped: "1;2,,3" gives "1",
                    // "2" and "3".
                    var splitArray = valueString.Split(new string[] { ";", ",", }, StringSplitOptions.RemoveEmptyEntries);

                    if (usergroups != null)
                    {
                        // first clear the list
                        usergroups.Clear();

                        // fill it again
                        foreach (var idString in splitArray)
                        {
                            // check if idString is a valid number
                            Convert.ToInt32(idString);

                            // The ID is stored as its original text, and each Add raises
                            // ItemAdded, so UserManagementServer.AddControl runs once per ID.
                            usergroups.Add(idString);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure, such as a null string or a non-numeric piece, becomes a
                    // FormatException; the list was already cleared, so "1,x,3" leaves only "1".
                    throw new FormatException("Invalid usergroups format! Please provide a string like '1,2,3'...");
                }
            }
        }

        /// <summary>
        /// Set the checked-value – for example: the Emergency-Stop button, if the
        /// signal is pushed
        /// </summary>
        public object Value
        {
            get
            {
                // With no variable bound, the getter returns an empty string and the setter does
                // nothing.
                if (m_variable != null)
                    return m_variable.Value;
                else
                    return string.Empty;
            }
            set
            {
                if (m_variable != null)
                    m_variable.Value = value;
            }
        }
        /// <summary>
        /// If the Variable has changed, the variable is transfered to the PLC and
        /// the control is temporary locked. This prevented to cause short operation
        /// of this control by bad network connections.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VarCheckBox_Click(object sender, EventArgs e)
        {
            // Reported on every click, with or without a bound variable.
            UserManagementServer.ReportUserIsActive();

            if (m_variable != null)
            {
                // Locks the control until the value update arrives or the timer ticks after 5 s;
                // the flag marks this disable as the click's own.
                Enabled = false;
                disableComeFromClick = true;
                timeoutChangingValue.Start();

                // --------------------------------------------------------------------------
                // Hier wird ein PHV-Objekt erstellt, wenn beim Erstellen des Screens
                // schon klar war, dass es an diesem Screen ein solches geben muss, die
                // Datenbankserver-Klasse zu diesem Zeitpunkt aber nicht die Datenbank-
                // verbindung hat. Dann wird es hier beim Klicken erstellt.
                // --------------------------------------------------------------------------
                if (ProcessValueHistoryServer.Initialized == true && ((ItemVariable)m_variable).ProcessValueHistory == null)
                {
                    // The history name is the parent's Text, " - " and the variable name: a group
                    // titled "Pump" and a variable "Start" give "Pump - Start".
                    string controlsOrigin = string.Empty;

                    // Falls vorhanden, Name des Vaterbereiches (Group) ermitteln und voranstellen
                    if (Parent != null)
                    {
                        controlsOrigin = Parent.Text;

                        controlsOrigin += " - ";
                    }

                    // The history class follows the database class; for any other class the
                    // history stays null and this block runs again on the next click.
                    if (ProcessValueHistoryServer.MachineDatabase is MachineDatabaseSql)
                        ((ItemVariable)m_variable).ProcessValueHistory = new ProcessValueHistorySql(controlsOrigin + m_variable.Name, ProcessValueHistoryServer.MachineDatabase, ProcessValueType.Steuerung);

                    else if (ProcessValueHistoryServer.MachineDatabase is MachineDatabaseSqlite)
                        ((ItemVariable)m_variable).ProcessValueHistory = new ProcessValueHistorySqlite(controlsOrigin + m_variable.Name, ProcessValueHistoryServer.MachineDatabase, ProcessValueType.Steuerung);
                }

                // Only bool and the four integer types are toggled; for any other type nothing is
                // written and the control stays locked until the timer ticks.
                if (m_variable.Value is bool)
                {
                    if ((bool)m_variable.Value == true)
                    {
                        m_variable.Value = false;
                    }
                    else
                    {
                        m_variable.Value = true;
                    }
                }

                // any int value is toggled as well
                else if (m_variable.Value is short || m_variable.Value is int || m_variable.Value is ushort || m_variable.Value is uint)
                {
                    // Any positive value becomes 0 and anything else becomes 1: 5 gives 0 and 0 or
                    // -3 gives 1. The new value is a boxed int whatever the original type.
                    if (Convert.ToDecimal(m_variable.Value) > 0)
                    {
                        m_variable.Value = 0;
                    }
                    else
                    {
                        m_variable.Value = 1;
                    }
                }
            }
            else // if(m_variable != null)
            {
                // Without a variable the control toggles its own Checked state.
                if (this.Checked == true)
                    this.Checked = false;
                else
                    this.Checked = true;
            }
        }
        private void timeoutChangingValue_Tick(object sender, EventArgs e)
        {
            // Re-enables only a lock set by a click; stopping the timer makes each tick a one-shot
            // timeout.
            if (disableComeFromClick == true)
            {
                Enabled = true;
                disableComeFromClick = false;
            }
            timeoutChangingValue.Stop();
        }
        private void OnVariableChanged()
        {
            if (m_variable != null)
            {
                // The Variable setter removed the previous variable's handler first.
                m_variable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);

                // Applies the current value at once, with a null sender, so Checked and
                // VariableStatus match the new variable before any event arrives.
                m_variable_ValueChanged(null, new ItemValueChangedEventArgs(m_variable.Value));
            }
        }
        private void OnVariableDisableChanged()
        {
            if (m_variableDisable != null)
            {
                m_variableDisable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variableDisable_ValueChanged);
                // A null value is skipped, so the previous m_valueDisable and Enabled state are
                // kept.
                if (m_variableDisable.Value != null)
                {
                    m_valueDisable = m_variableDisable.Value;
                    OnValueDisableChanged();
                }
            }
        }
        private void OnInvertingChanged()
        {
            if (m_variable != null)
            {
                // Re-runs the value handler only when a value exists; otherwise Checked keeps its
                // current state.
                if (m_variable.Value != null)
                {
                    m_variable_ValueChanged(null, new ItemValueChangedEventArgs(m_variable.Value));
                }
            }
        }
        private void m_variableDisable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                // Invoke is synchronous; the handler runs again on the UI thread, and this call
                // returns without repeating the work.
                this.Invoke(new ValueChangedDelegate(this.m_variableDisable_ValueChanged), new object[] { sender, e });
                return;
            }
            // Reads the variable's current Value, not e.Value.
            if (m_variableDisable != null)
                m_valueDisable = m_variableDisable.Value;

            OnValueDisableChanged();
        }
        private void OnValueDisableChanged()
        {
            // Non-bool values are ignored. True disables and false enables, and false re-enables
            // even during a click lock.
            if (m_valueDisable is bool) // reset enabled state
            {
                if ((bool)m_valueDisable == true)
                {
                    Enabled = false;
                }
                else
                {
                    Enabled = true;
                }
            }
        }
        private void m_variable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // Assigned before the thread check, so when raised off the UI thread the status
            // variable is written here and again in the invoked call.
            if (m_variableStatus != null)
                m_variableStatus.Value = e.Value;

            if (this.InvokeRequired == true)
            {
                VarCheckBox.ValueChangedDelegate a = new ValueChangedDelegate(this.m_variable_ValueChanged);
                this.Invoke(a, new object[] { sender, e });
            }
            else
            {
                if (m_variable != null)
                {
                    // Any reported value ends the click lock, because it shows the write reached
                    // the variable.
                    if (disableComeFromClick == true)
                    {
                        Enabled = true;
                        disableComeFromClick = false;
                    }
                    timeoutChangingValue.Stop();
                    m_value = e.Value;

                    // With Inverting false, true checks the box; with Inverting true, true clears
                    // it.
                    if (m_value is bool)
                    {
                        if (m_inverting == false)
                        {
                            if ((bool)m_value == true)
                                Checked = true;
                            else
                                Checked = false;
                        }
                        else
                        {
                            if ((bool)m_value == true)
                                Checked = false;
                            else
                                Checked = true;
                        }
                    }
                    else if (m_value is short || m_value is int || m_value is ushort || m_value is uint)
                    {
                        // Positive means checked: 3 checks the box and 0 or -1 clears it, and
                        // Inverting reverses this. Other types leave Checked unchanged.
                        if (m_inverting == false)
                        {
                            if (Convert.ToDecimal(m_value) > 0)
                                Checked = true;
                            else
                                Checked = false;
                        }
                        else
                        {
                            if (Convert.ToDecimal(m_value) > 0)
                                Checked = false;
                            else
                                Checked = true;
                        }
                    }
                }
                // Repaints even when no variable is bound or the value type was not handled.
                Invalidate();
            }
        }

        private void usergroups_ItemAdded(object sender, EventArgs e)
        {
            // Runs on every added ID, so the control is passed to UserManagementServer once per
            // Add.
            if (usergroups != null && usergroups.Count > 0)
            {
                UserManagementServer.AddControl(this);
            }
        }

        /// <summary>
        /// Paints the background of the control.
        /// </summary>
        /// <param name="pevent">A <see cref="T:System.Windows.Forms.PaintEventArgs"></see> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            // Design-time only; the ID string is drawn at the top-left in 7 pt type, and the font
            // and brush are disposed after each paint.
            if (InDesignTime && !String.IsNullOrEmpty(UsergroupsString))
            {
                using (var font = new Font("Courier New", 7f))
                using (var brush = new SolidBrush(ForeColor))
                    pevent.Graphics.DrawString(UsergroupsString, font, brush, new Point(0, 0));
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Detaches from both variables so their events stop calling into the disposed control.
            if (disposing)
            {
                if (m_variable != null)
                    m_variable.ValueChanged -= m_variable_ValueChanged;
                if (m_variableDisable != null)
                    m_variableDisable.ValueChanged -= m_variableDisable_ValueChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region IT'S NOT MY CODE! NORMALLY YOU DON'T NEED TO READ OR TOUCH THIS!!!
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            m_vpError = new VarPicture();
            ((System.ComponentModel.ISupportInitialize)m_vpError).BeginInit();
            SuspendLayout();
            // 
            // m_vpError
            // 
            m_vpError.BackgroundImage = Properties.Resources.var_error;
            m_vpError.BackgroundImageLayout = ImageLayout.Zoom;
            m_vpError.ImageOff = null;
            m_vpError.ImageOn = null;
            m_vpError.Location = new Point(3, 3);
            m_vpError.Name = "m_vpError";
            m_vpError.Size = new Size(30, 30);
            m_vpError.TabIndex = 2;
            m_vpError.TabStop = false;
            m_vpError.Variable = null;
            // 
            // VarSwitchModern
            // 
            Controls.Add(m_vpError);
            Name = "VarSwitchModern";
            Size = new Size(110, 45);
            ((System.ComponentModel.ISupportInitialize)m_vpError).EndInit();
            ResumeLayout(false);
        }
        #endregion
        #endregion
        /// <summary>
        /// Null until Variable is set; every handler checks for null before use.
        /// </summary>
        private IVariable m_variable;
        private ItemVariable m_variableStatus;
        private ItemVariable m_variableDisable;
        /// <summary>
        /// False by default, which maps true or positive values to checked.
        /// </summary>
        private bool m_inverting;

        /// <summary>
        /// Explicit interface members forward to the control's own Name and Parent; Parent is
        /// read-only here.
        /// </summary>
        string IProcessSetValueControl.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        Control IProcessSetValueControl.Parent
        {
            get { return Parent; }
        }

        /// <summary>
        /// The initializer and DefaultValue agree, so the designer writes the property only when it
        /// is set to false.
        /// </summary>
        [DefaultValue(true)]
        public bool IgnoreInProcessSetValuesServer { get; set; } = true;
    }
}
