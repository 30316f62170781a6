/*
 * Draws a flat on/off switch and binds it to a process variable: a click flips a bool or writes
 * 0/1 to an integer variable, and the variable's ValueChanged event, moved onto the UI thread,
 * sets Checked, which OnPaint reads to place the thumb. After a click the control greys itself out
 * until a new value comes back or a five-second timer fires, and disableComeFromClick tells which
 * path disabled it. A second, boolean variable can also disable the control. An optional status
 * variable mirrors every incoming value. The usergroup list registers the control with the user
 * management server once it holds entries.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Bridelor.Core;



namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Control für die Eingabe von Variablen, true-false oder 1-0
    /// Disbale-Prüfung
    /// Berechtigungsprüfung
    /// Logging in die 
    /// </summary>
    [ToolboxItem(true)]
    public class VarSwitchModern : UserControl, IUserManagementControl, IProcessSetValueControl
    {
        #region Variables
        /// <summary>
        /// Signature used with Invoke to re-enter the two ValueChanged handlers on the UI thread
        /// when an event is raised on another thread.
        /// </summary>
        private delegate void ValueChangedDelegate(object sender, ItemValueChangedEventArgs e);
        /// <summary>
        /// Last value taken from the bound variable in the UI-thread branch of
        /// m_variable_ValueChanged; only its type and sign decide Checked.
        /// </summary>
        volatile object m_value;
        /// <summary>
        /// Last value read from the disable variable; only a bool here changes Enabled, and any
        /// other type leaves Enabled as it is.
        /// </summary>
        volatile object m_valueDisable;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread; it re-enables the control when no
        /// value change follows a click.
        /// </summary>
        System.Windows.Forms.Timer timeoutChangingValue;
        /// <summary>
        /// True between MouseDown and the next Click or MouseLeave; while it is set, OnPaint moves
        /// the thumb 6 pixels toward the centre as press feedback.
        /// </summary>
        bool mouseIsDown;
        /// <summary>
        /// Marks that Enabled was cleared by a click and not by the disable variable, so the timer
        /// and the value handler undo only the click's disabling.
        /// </summary>
        bool disableComeFromClick = false;


        /// <summary>
        /// Set once in the constructor; it hides the error picture and turns on the usergroup
        /// caption in OnPaint.
        /// </summary>
        bool InDesignTime = false;

        // Usermanagement
        private UserManagementControlMode userManagementControlMode = UserManagementControlMode.Disable;
        private ObservableList<string> usergroups = null;

        // Input type
        private Bridelor.Core.TouchInputType touchInput = TouchInputType.Automatic;
        
        // Variablen
        IVariable    m_variable;
        ItemVariable m_variableStatus;
        ItemVariable m_variableDisable;

        // Optionen
        bool m_inverting;
        /// <summary>
        /// Drawn state of the thumb; it is set from the variable in m_variable_ValueChanged, or
        /// toggled directly by a click when no variable is bound.
        /// </summary>
        bool m_checked;

        /// <summary>
        /// Paint colours; each setter below calls Invalidate so a change shows at once.
        /// </summary>
        Color m_borderColor = Color.DarkGray;
        Color m_offColor = Color.DarkGray;
        Color m_onColor = Color.ForestGreen;
        Color m_switchColor = Color.Black;

        /// <summary>
        /// Gap in pixels between the inner side of the frame pen and the coloured track.
        /// </summary>
        float m_borderSpace = 1;
        /// <summary>
        /// Inset of the frame from the control edge; with the default 5, a 110x45 control gets the
        /// frame rectangle (5, 5, 100, 35).
        /// </summary>
        float m_borderControl = 5f;
        float m_borderWidth = 4f;

        /// <summary>
        /// Thumb width as a percentage of the width inside the frame inset; 25 gives a factor of 4,
        /// so on a 110-pixel control the thumb is (110 - 10) / 4 = 25 pixels wide.
        /// </summary>
        int m_switchSizePercentage = 25;
        #endregion
        /// <summary>
        /// Steuert, ob das Control im Prozesszustandsverwaltungsserver angemeldet wird. Bei abhängigen Controls.
        /// </summary>
        [DefaultValue(true)]
        public bool IgnoreInProcessSetValuesServer { get; set; } = true;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VarSwitchModern()
        {
            // InitializeComponent must run first, because the design-time check below uses
            // m_vpError, which it creates.
            InitializeComponent();
            // Usergroups starts as an empty list with the ItemAdded handler attached, so entries
            // added later can trigger registration through usergroups_ItemAdded.
            if (usergroups == null) {
              usergroups = new ObservableList<string>();
              usergroups.ItemAdded += new EventHandler(usergroups_ItemAdded);
            }

            // Timer für die Sperre nach dem Klick
            if (timeoutChangingValue == null) {
              timeoutChangingValue = new System.Windows.Forms.Timer();
              // After a click the control stays greyed out for at most five seconds when no value
              // change arrives; only a click starts this timer.
              timeoutChangingValue.Interval = 5000;
              timeoutChangingValue.Tick += new EventHandler(timeoutChangingValue_Tick);
            }
            // Double Buffer, verbetert die Darstellung
            this.DoubleBuffered = true;

            // Clicks, presses and leaving are handled on the UserControl itself, because the
            // switch is painted in OnPaint and has no child button.
            this.Click += new EventHandler(VarSwitchModern_Click);
            this.MouseDown += new MouseEventHandler(VarSwitchModern_MouseDown);
            this.MouseLeave += new EventHandler(VarSwitchModern_MouseLeave);

            // Verhindert das Anzeigen des ErrorProviders bei nicht korrekter Variable im Designtime
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                m_vpError.Visible = false;
                InDesignTime = true;
            }

        }
        /// <summary>
        /// Variable, an die das Control gebunden ist. Wird im Init-Teil von Editor aus der ProjectEngine ausgelesen
        /// Über diese Variable wird der aktuelle Zustand ermittelt und ausgegeben.
        /// </summary>
        public IVariable Variable
        {
            get
            {
                return m_variable;
            }
            set
            {
                // Unhooks from the old variable first, so rebinding, even to the same object, does
                // not leave two subscriptions from this setter.
                if (m_variable != null)
                    m_variable.ValueChanged -= m_variable_ValueChanged;
                m_variable = value;

                m_vpError.Visible = false;

                // Subscribes and pushes the current value through the handler, so Checked and the
                // status variable match the variable right away.
                OnVariableChanged();

                // Anmeldung am ProessSetValuesServer, damit die gesetzten Werte gespeichert werden können
                ProcessSetValuesServer.AddVarControl(this);
            }
        }
        /// <summary>
        /// Statusvariable, an die das Control optional gebunden werden kann. Wird im Init-Teil von Editor aus der ProjectEngine ausgelesen
        /// Die Variable wird beschrieben bei eingaben
        /// </summary>
        public ItemVariable VariableStatus
        {
            get { return m_variableStatus; }
            // Only stored here; the initial push from the Variable setter reaches this variable
            // only if it was set before Variable.
            set { m_variableStatus = value; }
        }
        /// <summary>
        /// Variable, an die das Control optional gebunden werden kann. Wird im Init-Teil von Editor aus der ProjectEngine ausgelesen
        /// Deaktiviert Eingaben, wenn der Variablenwert == TRUE ist!
        /// </summary>
        public ItemVariable VariableDisable
        {
            get
            {
                return m_variableDisable;
            }
            set
            {
                if (m_variableDisable != null)
                    m_variableDisable.ValueChanged -= m_variableDisable_ValueChanged;
                m_variableDisable = value;

                // Subscribes to the new variable and applies its current value at once if that
                // value is not null.
                OnVariableDisableChanged();
            }
        }
        /// <summary>
        /// Wenn INVERTING ist, wird der Inhalt der Variable invertiert dargestellt.
        /// (Wert von Variable = false -> Schalter = true (ein))
        /// (Wert von Variable = true  -> Schalter = false (aus))
        /// </summary>
        public bool Inverting
        {
            get { return m_inverting; }
            set
            {
                m_inverting = value;

                // Redraws from the current variable value with the new polarity; without a bound
                // variable, Checked stays as it is.
                OnInvertingChanged();
            }
        }

        /// <summary>
        /// border culor of the control
        /// </summary>
        [DefaultValue(typeof(Color), "DarkGray")]
        public Color BorderColor
        {
            get { return m_borderColor; }
            set
            {
                m_borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// off color of the control
        /// </summary>
        [DefaultValue(typeof(Color), "DarkGray")]
        public Color OffColor
        {
            get { return m_offColor; }
            set
            {
                m_offColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// on color of the control
        /// </summary>
        [DefaultValue(typeof(Color), "ForestGreen")]
        public Color OnColor
        {
            get { return m_onColor; }
            set
            {
                m_onColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// switch color of the control
        /// </summary>
        [DefaultValue(typeof(Color), "Black")]
        public Color SwitchColor
        {
            get { return m_switchColor; }
            set
            {
                m_switchColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Border space of the control
        /// </summary>
        [DefaultValue(1f)]
        public float BorderSpace
        {
            get { return m_borderSpace; }
            set
            {
                m_borderSpace = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// height of the switch control
        /// </summary>
        [DefaultValue(5f)]
        public float BorderControl
        {
            get { return m_borderControl; }
            set
            {
                m_borderControl = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// size of the border of the control
        /// </summary>
        [DefaultValue(4f)]
        public float BorderWidth
        {
            get { return m_borderWidth; }
            set
            {
                m_borderWidth = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// size of the switch in percent of the control
        /// </summary>
        [DefaultValue(25)]
        public int SwitchSizePercentage
        {
            get { return m_switchSizePercentage; }
            set
            {
                m_switchSizePercentage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// switch state of the control
        /// </summary>
        [DefaultValue(false)]
        public bool Checked
        {
            get
            {
                return m_checked;
            }
            set
            {
                // Changes only the drawn state; setting it does not write the bound variable, and
                // the next value change overwrites it.
                m_checked = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Legt die Art der Touch-Tastatur fest.
        /// </summary>
        [DefaultValue(Bridelor.Core.TouchInputType.Automatic)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Core.TouchInputType TouchInput
        {
            get { return touchInput; }
            set { touchInput = value; }
        }

        /// <summary>
        /// Art des User-Managements
        /// Legt fest, was am Control geändert wird: Read-Only. Visible oder Enabled
        /// </summary>
        [DefaultValue(Core.UserManagementControlMode.Disable)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public UserManagementControlMode UserManagementControlMode
        {
            get { return userManagementControlMode; }
            set { userManagementControlMode = value; }
        }


        /// <summary>
        /// Usergroup, die im UsermanagementServer ausgewählt wurde, setzt man hier.
        /// Kann auch in Zukunft über die Projektverwaltung gemacht werden.
        /// </summary>
        [Description("Contains the ID's of the authorized usergroups")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [MergableProperty(true)]
        public ObservableList<string> Usergroups
        {
            get { return usergroups; }
            set
            {
                // Moves the ItemAdded handler from the old list to the new one; a null list is
                // accepted and leaves nothing subscribed.
                if (usergroups != null)
                    usergroups.ItemAdded -= usergroups_ItemAdded;
                usergroups = value;
                if (usergroups != null)
                    usergroups.ItemAdded += usergroups_ItemAdded;
            }
        }
        /// <summary>
        /// Usergroup, die im UsermanagementServer ausgewählt wurde, setzt man hier.
        /// Kann auch in Zukunft über die Projektverwaltung gemacht werden.
        /// </summary>
        [Description("Contains the ID's of the authorized usergroups")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(true)]
        public string UsergroupsString
        {
            get
            {
                // Joins the groups with commas, so entries 1, 2 and 3 give "1,2,3"; an empty or
                // null list gives an empty string.
                string tmp = string.Empty;
                if ((usergroups != null) && (usergroups.Count > 0))
                {
                    for (int i = 0; i < usergroups.Count; i++)
                    {
                        tmp += usergroups[i];
                        if (i < (usergroups.Count - 1))
                            tmp += ",";
                    }
                }
                return tmp;
            }
            set
            {
                string t = value;
                try
                {
                    // Both ';' and ',' act as separators and empty entries are dropped, so
                    // "1;2,,3" yields 1, 2 and 3.
                    string[] values = t.Split(new string[] { ";", "," }, StringSplitOptions.RemoveEmptyEntries);
                    if (usergroups != null)
                    {
                        // The list is cleared before parsing, so when an entry is bad, the entries
                        // before it stay in the list as the FormatException is raised.
                        usergroups.Clear();
                        foreach (string s in values)
                        {
                            // Each entry must parse as an Int32, or the whole value is rejected;
                            // the text, not the parsed number, is what gets stored.
                            int i = Convert.ToInt32(s);
                            usergroups.Add(s);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure, including a null value that makes Split throw, comes out as
                    // this FormatException.
                    throw new FormatException("Invalid usergroups format! Please provide a string like '1,2,3'...");
                }
            }
        }
        /// <summary>
        /// Wert, der in der Variable gespeichert ist.
        /// Steuerungstechnische Darstellung
        /// </summary>
        public object Value
        {
            get
            {
                if (m_variable != null)
                {
                    return m_variable.Value;
                }
                // Without a bound variable the getter returns an empty string rather than null.
                return string.Empty;
            }
            set
            {
                if (m_variable != null)
                {
                    m_variable.Value = value;
                }
            }
        }
        /// <summary>
        /// Wechselt beim Klick die Grafiken und den Wert der Variable
        /// Boolsche Variable -> Invertieren
        /// INT Variable -> 0 = False, alles andere = true
        /// </summary>
        private void VarSwitchModern_Click(object sender, EventArgs e)
        {
            // Click follows the mouse release, so the pressed offset is cleared here before the
            // redraw that the value change causes.
            mouseIsDown = false;
            Core.UserManagementServer.ReportUserIsActive();

            if (m_variable != null)
            {
                // Für 5sec. ausgrauen
                this.Enabled = false;
                // m_variable_ValueChanged ends this disabling early when a new value arrives;
                // otherwise the timer tick ends it after five seconds.
                disableComeFromClick = true;
                timeoutChangingValue.Start();

                // ProcessValueHistory aktivieren, wenn initalisiert und noch nicht aktiv
                if ((ProcessValueHistoryServer.Initialized == true) && (((ItemVariable)m_variable).ProcessValueHistory == null))
                {
                    // Projektnamen ermitteln
                    string s = string.Empty;
                    // The history name is the parent's text, " - " and the variable name, e.g.
                    // "Press - Speed"; with no parent it is just the variable name.
                    if (this.Parent != null) { s = Parent.Text; s += " - "; }
                    else if (this.ParentForm != null) { s = ParentForm.Text; s += " - "; }
                    // Only SQL and SQLite machine databases get a history object; with any other
                    // database the variable stays without one, and this check runs again on the
                    // next click.
                    if (ProcessValueHistoryServer.MachineDatabase is MachineDatabaseSql)
                        ((ItemVariable)m_variable).ProcessValueHistory = new ProcessValueHistorySql(s + m_variable.Name, ProcessValueHistoryServer.MachineDatabase, ProcessValueType.Steuerung);
                    else if (ProcessValueHistoryServer.MachineDatabase is MachineDatabaseSqlite)
                        ((ItemVariable)m_variable).ProcessValueHistory = new ProcessValueHistorySqlite(s + m_variable.Name, ProcessValueHistoryServer.MachineDatabase, ProcessValueType.Steuerung);
                }

                // Variablenwert ändern
                if (m_variable.Value is bool)
                {
                    // A bool is negated; the new value comes back through ValueChanged, which then
                    // updates Checked.
                    if ((bool)m_variable.Value)
                        m_variable.Value = false;
                    else
                        m_variable.Value = true;
                }
                else if (m_variable.Value is System.Int16 ||
                        m_variable.Value is System.Int32 ||
                        m_variable.Value is System.UInt16 ||
                        m_variable.Value is System.UInt32 ||
                        m_variable.Value is System.SByte ||
                        m_variable.Value is System.Byte ||
                        m_variable.Value is System.UInt64 ||
                        m_variable.Value is System.Int64)
                {
                    // Any integer above zero counts as on and becomes 0, and zero or a negative
                    // becomes 1, e.g. 5 -> 0 and -3 -> 1. The literal is boxed as Int32 whatever
                    // integer type the variable held. Values of other types, such as floats, are
                    // left unchanged, so the control stays disabled until the timer fires.
                    if (Convert.ToDecimal(m_variable.Value) > 0)
                        m_variable.Value = 0;
                    else
                        m_variable.Value = 1;
                }
            }
            else
            {
                // Beim Test ohne Variablen-Verknüpfung, Wechsel des Wertes herbeiführen.
                if (this.Checked)
                    this.Checked = false;
                else
                    this.Checked = true;
            }
        }

        private void VarSwitchModern_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the pressed look changes here; the value switches on Click.
            mouseIsDown = true;
            this.Invalidate();
        }
        private void VarSwitchModern_MouseLeave(object sender, EventArgs e)
        {
            // A press that leaves the control drops the offset here, because no Click clears it
            // then.
            mouseIsDown = false;
            this.Invalidate();
        }

        private void timeoutChangingValue_Tick(object sender, EventArgs e)
        {
            // Re-enables only if a click disabled the control; a disable that came from the
            // disable variable is left alone.
            if (disableComeFromClick == true)
            {
                this.Enabled = true;
                disableComeFromClick = false;
            }

            // Stopping makes the timer fire once per click.
            timeoutChangingValue.Stop();
        }

        /// <summary>
        /// Anmeldung am ValueChanged-Event der Variable
        /// </summary>
        private void OnVariableChanged()
        {
            if (m_variable != null)
            {
                m_variable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                // The handler is called directly with the current value and a null sender, so the
                // display is right without waiting for the first change.
                m_variable_ValueChanged(null, new ItemValueChangedEventArgs(m_variable.Value));
            }
        }
        /// <summary>
        /// Anmeldung am ValueChanged der DisableVariable
        /// </summary>
        private void OnVariableDisableChanged()
        {
            if (m_variableDisable != null)
            {
                m_variableDisable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variableDisable_ValueChanged);

                // A null value leaves Enabled untouched until the first change event.
                if (m_variableDisable.Value != null)
                {
                    m_valueDisable = m_variableDisable.Value;
                    OnValueDisableChanged();
                }
            }
        }

        /// <summary>
        /// Verändert den sichbaren Wert bei veränderung des Invertings-Wertes
        /// </summary>
        private void OnInvertingChanged()
        {
            if ((m_variable != null) && (m_variable.Value != null))
            {
                // Replays the current value so Checked flips with the new polarity; this also
                // rewrites the status variable and ends a pending click disable.
                m_variable_ValueChanged(null, new ItemValueChangedEventArgs(m_variable.Value));
            }
        }

        /// <summary>
        /// ValueChanged der DisableVariable
        /// </summary>
        void m_variableDisable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the raising thread until the UI thread has run the handler.
                Invoke(new ValueChangedDelegate(m_variableDisable_ValueChanged), new object[] { sender, e });
                return;
            }
            if (m_variableDisable != null)
            {
                // Reads the variable's current value, not e.Value.
                m_valueDisable = m_variableDisable.Value;
            }

            OnValueDisableChanged();
        }

        /// <summary>
        /// Reaktion auf veränderung des Wertes der DisableVariable
        /// </summary>
        private void OnValueDisableChanged()
        {
            // Only a bool has an effect: true disables and false enables; null or other types keep
            // the current state.
            if (m_valueDisable is bool)
            {
               if ((bool)m_valueDisable == true)
                   this.Enabled = false;
               else
                   this.Enabled = true;
            }
        }

        /// <summary>
        /// ValueChanged der Variable, schreibt die Statusvariable
        /// </summary>
        void m_variable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // The status variable is written before the thread check, so for an event from a
            // worker thread it is written on that thread and again on the UI thread after Invoke.
            if (m_variableStatus != null)
            {
                m_variableStatus.Value = e.Value;
            }

            if (InvokeRequired)
            {
                ValueChangedDelegate d = new ValueChangedDelegate(m_variable_ValueChanged);
                // The caller blocks until the UI-thread pass finishes; the Invalidate at the end
                // runs only in that pass.
                Invoke(d, new object[] { sender, e });
                return;
            }
            else
            {
                // Without a bound variable nothing below runs, and only the redraw happens.
                if (m_variable != null)
                {
                    // Aktiviert das Control nach dem Klick wieder
                    if (disableComeFromClick == true)
                    {
                        // Any incoming value ends a click disable early, even a value the variable
                        // received from elsewhere.
                        this.Enabled = true;
                        disableComeFromClick = false;
                    }
                    timeoutChangingValue.Stop();


                    m_value = e.Value;

                    // Grafik ändern
                    if (m_value is bool)
                    {
                        // Inverting swaps the mapping, so true shows off and false shows on.
                        if (m_inverting == true)
                        {
                            if ((bool)m_value == true)
                                this.Checked = false;
                            else
                                this.Checked = true;
                        }
                        else
                        {
                            if ((bool)m_value == true)
                                this.Checked = true;
                            else
                                this.Checked = false;
                        }
                    }
                    else if (m_value is System.Int16 ||
                            m_value is System.Int32 ||
                            m_value is System.UInt16 ||
                            m_value is System.UInt32 ||
                            m_value is System.SByte ||
                            m_value is System.Byte ||
                            m_value is System.UInt64 ||
                            m_value is System.Int64)
                    {
                        if (m_inverting == true)
                        {
                            // Integers follow the click rule: above zero is on, and zero or below
                            // is off before inversion; e.g. 3 with Inverting set shows off.
                            if (Convert.ToDecimal(m_value) > 0)
                                this.Checked = false;
                            else
                                this.Checked = true;
                        }
                        else
                        {
                            if (Convert.ToDecimal(m_value) > 0)
                                this.Checked = true;
                            else
                                this.Checked = false;
                        }
                    }
                }
            }

            // The Checked setter already invalidates; this call also covers values of other types,
            // which leave Checked unchanged.
            this.Invalidate();
        }
        /// <summary>
        /// Anmeldung am UsermanagementServer, wenn Usergroups hinzugefügt wurden
        /// </summary>
        private void usergroups_ItemAdded(object sender, EventArgs e)
        {
            if (usergroups != null)
            {
                if (usergroups.Count > 0)
                {
                    // Called again on each later addition while the list is non-empty.
                    Core.UserManagementServer.AddControl(this);
                }
            }
        }

        /// <summary>
        /// paint all element of the control
        /// </summary>
        /// <param name="e">paint event args</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // draw stand element
            RectangleF standRectF = new RectangleF(m_borderControl, m_borderControl, Width - m_borderControl * 2, Height - m_borderControl * 2);
            using (Pen borderPen = new Pen(m_borderColor, m_borderWidth))
                g.DrawRectangle(borderPen, standRectF.X, standRectF.Y, standRectF.Width, standRectF.Height);

            // calculate the rectangle
            float factor = 100.0f / m_switchSizePercentage;
            // For 110x45 with defaults: width (110 - 10) / 4 = 25 and height 45 - 10 = 35.
            SizeF switchSizeF = new SizeF((Width - 2 * m_borderControl) / factor, Height - 2 * m_borderControl);
            int a = 0;
            // While the mouse is pressed, the thumb is drawn 6 pixels further toward the centre.
            if (mouseIsDown == true)
                a = 6;

            // calculate switch rectangle
            RectangleF switchRectF = new RectangleF(0, m_borderControl - 1, switchSizeF.Width + 2, switchSizeF.Height + 2);
            // The track sits inside the frame inset, pen and gap, 5 + 4 + 1 = 10, giving (10, 10,
            // 90, 25) for 110x45. The thumb is 2 pixels larger than its computed size and starts 1
            // pixel above the inset, so it covers the frame line from y 4 to 41.
            RectangleF switchBgRectF = new RectangleF(m_borderControl + m_borderWidth + m_borderSpace, m_borderControl + m_borderWidth + m_borderSpace, Width - (m_borderControl + m_borderWidth + m_borderSpace) * 2 - switchRectF.X, Height - (m_borderControl + m_borderWidth + m_borderSpace) * 2);

            // draw value elements
            if (this.Checked)
            {
                // On: the thumb is placed at the right, at 110 - 25 - 5 - 1 = 79 with defaults, or
                // 73 while pressed.
                switchRectF.X = Width - switchSizeF.Width - m_borderControl - 1 - a;
                if (this.Enabled)
                {
                    FillRect(g, this.OnColor, switchBgRectF);
                    FillRect(g, m_switchColor, switchRectF);
                }
                else
                {
                    // Disabled and on: the track is drawn at half alpha and the thumb at alpha
                    // 160, so the background shows through.
                    FillRect(g, Color.FromArgb(128, OnColor), switchBgRectF);
                    FillRect(g, Color.FromArgb(160, m_switchColor), switchRectF);
                }
            }
            else
            {
                // Off: the thumb starts at borderControl - 1 = 4, or at 10 while pressed.
                switchRectF.X = m_borderControl - 1 + a;
                if (this.Enabled)
                {
                    FillRect(g, this.OffColor, switchBgRectF);
                    FillRect(g, m_switchColor, switchRectF);
                }
                else
                {
                    // Disabled and off keeps the track opaque; only the thumb is faded.
                    FillRect(g, this.OffColor, switchBgRectF);
                    FillRect(g, Color.FromArgb(160, m_switchColor), switchRectF);
                }
            }

            if (InDesignTime == true)
            {
                if (string.IsNullOrEmpty(this.UsergroupsString) == false)
                {
                    Font f = new Font("Courier New", 7.0f);
                    SizeF sz = g.MeasureString(this.UsergroupsString, f);
                    // The usergroup caption is right-aligned inside the frame; on a 110-pixel
                    // control with text 20 pixels wide it starts at x 110 - 20 - 4 - 1 - 3 = 82
                    // and y 4 + 1 + 3 = 8.
                    Point p = new Point(Convert.ToInt32(Convert.ToSingle(this.Width) - sz.Width) - Convert.ToInt32(this.BorderWidth) - Convert.ToInt32(this.BorderSpace) - 3,
                                        Convert.ToInt32(this.BorderWidth) + Convert.ToInt32(this.BorderSpace) + 3);
                    using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                        g.DrawString(this.UsergroupsString, f, textBrush, p);
                    f.Dispose();
                }
            }
        }


        /// <summary>
        /// Creates and disposes one brush per fill.
        /// </summary>
        private static void FillRect(Graphics g, Color color, RectangleF rect)
        {
            using (SolidBrush brush = new SolidBrush(color))
                g.FillRectangle(brush, rect);
        }

    /// <summary>
    /// Freigabe der Komponenten
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Unsubscribing stops the variables' events from keeping the disposed control alive and
      // calling into it.
      if (disposing)
      {
        if (m_variable != null)
          m_variable.ValueChanged -= m_variable_ValueChanged;
        if (m_variableDisable != null)
          m_variableDisable.ValueChanged -= m_variableDisable_ValueChanged;
      }
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      m_vpError = new VarPicture();
      ((System.ComponentModel.ISupportInitialize)(m_vpError)).BeginInit();
      this.SuspendLayout();
      // 
      // m_vpError
      // 
      m_vpError.BackgroundImage = global::Bridelor.Core.Properties.Resources.var_error;
      m_vpError.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      m_vpError.ImageOff = null;
      m_vpError.ImageOn = null;
      m_vpError.Location = new System.Drawing.Point(3, 3);
      m_vpError.Name = "m_vpError";
      m_vpError.Size = new System.Drawing.Size(30, 30);
      m_vpError.TabIndex = 2;
      m_vpError.TabStop = false;
      m_vpError.Variable = null;
      // 
      // VarSwitchModern
      // 
      this.Controls.Add(m_vpError);
      this.Name = "VarSwitchModern";
      this.Size = new System.Drawing.Size(110, 45);
      ((System.ComponentModel.ISupportInitialize)(m_vpError)).EndInit();
      this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
    private VarPicture m_vpError;

    #endregion

    /// <summary>
    /// The explicit interface members map onto the control's own Name and Parent.
    /// </summary>
    string IProcessSetValueControl.Name { get => this.Name; set => this.Name = value; }

    Control IProcessSetValueControl.Parent
    {
      get
      {
        return base.Parent;
      }
    }
  }
}
