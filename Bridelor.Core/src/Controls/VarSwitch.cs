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
    public class VarSwitch : UserControl, IUserManagementControl, IProcessSetValueControl
    {
        #region Variables
        private delegate void ValueChangedDelegate(object sender, ItemValueChangedEventArgs e);
        volatile object m_value;
        volatile object m_valueDisable;

        Image imageOn;
        Image imageOff;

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
        #endregion

        /// <summary>
        /// Steuert, ob das Control im Prozesszustandsverwaltungsserver angemeldet wird. Bei abhängigen Controls.
        /// </summary>
        [DefaultValue(true)]
        public bool IgnoreInProcessSetValuesServer { get; set; } = true;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VarSwitch()
        {
            InitializeComponent();

            imageOn = Properties.Resources.switchOn;
            imageOff = Properties.Resources.switchOff;

            if (usergroups == null)
            {
                usergroups = new ObservableList<string>();
                // Additions to this list reach usergroups_ItemAdded; a list assigned later through
                // Usergroups is used as given, without this handler.
                usergroups.ItemAdded += new EventHandler(usergroups_ItemAdded);
            }

            // Verhindert das Anzeigen des ErrorProviders bei nicht korrekter Variable im Designtime
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                // LicenseManager.UsageMode is used because DesignMode is not yet valid inside a
                // constructor.
                m_vpError.Visible = false;
                InDesignTime = true;
            }

            // Paintroutine um die Usergroups anzuzeigen
            m_btMain.Paint += new PaintEventHandler(M_btMain_Paint);
        }


        /// <summary>
        /// Variable, an die das Control gebunden ist. Wird im Init-Teil von Editor aus der ProjectEngine ausgelesen
        /// Über diese Variable wird der aktuelle Zustand ermittelt und ausgegeben.
        /// </summary>
        public IVariable Variable
        {
            get { return m_variable; }
            set
            { 
                if (m_variable != null)
                    m_variable.ValueChanged -= m_variable_ValueChanged;

                m_variable = value;

                // The error picture is hidden on every assignment, also when null is assigned, and
                // the control registers again at the ProcessSetValuesServer each time.
                m_vpError.Visible = false;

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
            set { m_variableStatus = value; }
        }

        /// <summary>
        /// Variable, an die das Control optional gebunden werden kann. Wird im Init-Teil von Editor aus der ProjectEngine ausgelesen
        /// Deaktiviert Eingaben, wenn der Variablenwert == TRUE ist!
        /// </summary>
        public ItemVariable VariableDisable
        {
            get { return m_variableDisable; }
            set 
            { 
                if (m_variableDisable != null)
                    m_variableDisable.ValueChanged -= m_variableDisable_ValueChanged;

                m_variableDisable = value;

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
            set { m_inverting = value; }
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
                    // Both ';' and ',' separate entries and empty entries are dropped, e.g.
                    // "1;2,,3" gives 1, 2 and 3, and the getter then returns "1,2,3".
                    string[] values = t.Split(new string[] { ";", "," }, StringSplitOptions.RemoveEmptyEntries);
                    if (usergroups != null)
                    {
                        // The list is cleared before parsing, so an invalid entry leaves it
                        // holding only the entries before it. Any failure, including a null
                        // string, surfaces as FormatException.
                        usergroups.Clear();
                        foreach (string s in values)
                        {
                            // The conversion only checks that the entry is an integer; the entry
                            // string itself is what gets stored.
                            int i = Convert.ToInt32(s);
                            usergroups.Add(s);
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
        /// Wert, der in der Variable gespeichert ist.
        /// Steuerungstechnische Darstellung im Text
        /// </summary>
        public object Value
        {
            get
            {
                if (m_variable != null)
                {
                    return m_variable.Value;
                }
                // Without a variable the getter returns an empty string, not null, and the setter
                // drops the value.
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
        private void m_btMain_Click(object sender, EventArgs e)
        {
            UserManagementServer.ReportUserIsActive();

            // When the history server is initialized, the variable must be an ItemVariable,
            // otherwise the cast below throws InvalidCastException. A history is created only once
            // per variable; later clicks find it set and skip the block.
            if (m_variable != null)
            {
                // ProcessValueHistory aktivieren, wenn initalisiert und noch nicht aktiv
                if ((ProcessValueHistoryServer.Initialized == true) && (((ItemVariable)m_variable).ProcessValueHistory == null))
                {
                    // Projektnamen ermitteln
                    string s = string.Empty;
                    // The history name is the parent's Text, a separator and the variable name,
                    // e.g. a parent titled "Station A" and a variable "Valve1" give "Station A -
                    // Valve1". Without a parent it is the bare variable name.
                    if (this.Parent != null) { s = Parent.Text; s += " - "; }
                    else if (this.ParentForm != null) { s = ParentForm.Text; s += " - "; }
                    // Only SQL and SQLite databases get a history; with any other database the
                    // property stays null and the block runs again on the next click.
                    if (ProcessValueHistoryServer.MachineDatabase is MachineDatabaseSql)
                        ((ItemVariable)m_variable).ProcessValueHistory = new ProcessValueHistorySql(s + m_variable.Name, ProcessValueHistoryServer.MachineDatabase, ProcessValueType.Steuerung);
                    else if (ProcessValueHistoryServer.MachineDatabase is MachineDatabaseSqlite)
                        ((ItemVariable)m_variable).ProcessValueHistory = new ProcessValueHistorySqlite(s + m_variable.Name, ProcessValueHistoryServer.MachineDatabase, ProcessValueType.Steuerung);
                }

                // The raw variable value is flipped; Inverting is not consulted here and only
                // swaps the images in m_variable_ValueChanged. The image is not changed in this
                // handler either; it follows when the variable reports its change.
                if (m_variable.Value is bool)
                {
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
                        m_variable.Value is System.UInt64 ||
                        m_variable.Value is System.Int64)
                {
                    // Any value above zero counts as on and becomes 0, while zero or a negative
                    // value becomes 1. The result is always a boxed Int32 whatever the variable
                    // held, e.g. a UInt16 holding 5 is replaced by Int32 0. Values of other types,
                    // such as float or string, are left unchanged.
                    if (Convert.ToDecimal(m_variable.Value) > 0)
                        m_variable.Value = 0;
                    else
                        m_variable.Value = 1;
                }
            }
        }

        private void M_btMain_Paint(object sender, PaintEventArgs e)
        {
            // The usergroups are drawn over the button only in the designer; at runtime this
            // handler paints nothing.
            if (InDesignTime == true)
            {
                if (string.IsNullOrEmpty(this.UsergroupsString) == false)
                {
                    using (Font f = new Font("Courier New", 7.0f))
                    using (SolidBrush b = new SolidBrush(Color.Black))
                    {
                        Point p = new Point(0, 0);
                        e.Graphics.DrawString(this.UsergroupsString, f, b, p);
                    }
                }
            }
        }
        /// <summary>
        /// Anmeldung am ValueChanged-Event der Variable
        /// </summary>
        private void OnVariableChanged()
        {
            if (m_variable != null)
            {
                m_variable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                // Calling the handler at once with a null sender shows the current value, and
                // writes it to the status variable, without waiting for the first change.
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

                // A null value skips the initial update, so Enabled keeps its current state until
                // the disable variable first reports a change.
                if (m_variableDisable.Value != null)
                {
                    m_valueDisable = m_variableDisable.Value;
                    OnValueDisableChanged();
                }
            }
        }

        /// <summary>
        /// ValueChanged der DisableVariable
        /// </summary>
        void m_variableDisable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new ValueChangedDelegate(m_variableDisable_ValueChanged), new object[] { sender, e });
                return;
            }
            if (m_variableDisable != null)
            {
                m_valueDisable = m_variableDisable.Value;
            }

            OnValueDisableChanged();
        }

        /// <summary>
        /// Reaktion auf veränderung des Wertes der DisableVariable
        /// </summary>
        private void OnValueDisableChanged()
        {
            // Only a bool disables the control; integer or null values leave Enabled as it is,
            // e.g. 1 does not disable.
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
            // The status variable is written before the thread check, so a call from another
            // thread writes it there and again when the marshaled call re-enters. It always
            // receives the raw value, not the inverted display state.
            if (m_variableStatus != null)
            {
                m_variableStatus.Value = e.Value;
            }

            // Invoke blocks the calling thread until the UI thread has run this handler, because
            // the button image may only be set on the UI thread.
            if (InvokeRequired)
            {
                ValueChangedDelegate d = new ValueChangedDelegate(m_variable_ValueChanged);
                Invoke(d, new object[] { sender, e });
                return;
            }
            else
            {
                if (m_variable != null)
                {
                    // m_value is only refreshed while a variable is bound; otherwise the previous
                    // value decides the image.
                    m_value = e.Value;
                }

                // Bei Variablenänderung das Bild umschalten
                if (m_value is bool)
                {
                    if (m_inverting == true)
                    {
                        if ((bool)m_value == true)
                            m_btMain.Image = imageOff;
                        else
                            m_btMain.Image = imageOn;
                    }
                    else
                    {
                        if ((bool)m_value == true)
                            m_btMain.Image = imageOn;
                        else
                            m_btMain.Image = imageOff;
                    }
                }
                else if (m_value is System.Int16 || 
                        m_value is System.Int32 ||
                        m_value is System.UInt16 ||
                        m_value is System.UInt32 ||
                        m_value is System.SByte ||
                        m_value is System.UInt64 ||
                        m_value is System.Int64)
                {
                    if (m_inverting == true)
                    {
                        // Same rule as the click: above zero is on, zero or negative is off, and
                        // Inverting swaps only which image is shown.
                        if (Convert.ToDecimal(m_value) > 0)
                            m_btMain.Image = imageOff;
                        else
                            m_btMain.Image = imageOn;
                    }
                    else
                    {
                        if (Convert.ToDecimal(m_value) > 0)
                            m_btMain.Image = imageOn;
                        else
                            m_btMain.Image = imageOff;
                    }
                }
            }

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
                    Core.UserManagementServer.AddControl(this);
                }
            }
        }


    /// <summary>
    /// Freigabe der Komponenten
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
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
      m_btMain = new System.Windows.Forms.Button();
      m_vpError = new VarPicture();
      ((System.ComponentModel.ISupportInitialize)(m_vpError)).BeginInit();
      this.SuspendLayout();
      m_btMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      m_btMain.Dock = System.Windows.Forms.DockStyle.Fill;
      m_btMain.FlatAppearance.BorderColor = System.Drawing.Color.Red;
      m_btMain.FlatAppearance.BorderSize = 0;
      m_btMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      m_btMain.Image = global::Bridelor.Core.Properties.Resources.switchOff;
      m_btMain.Location = new System.Drawing.Point(0, 0);
      m_btMain.Name = "m_btMain";
      m_btMain.Size = new System.Drawing.Size(115, 52);
      m_btMain.TabIndex = 0;
      m_btMain.UseVisualStyleBackColor = true;
      m_btMain.Click += new System.EventHandler(this.m_btMain_Click);
      m_vpError.BackgroundImage = global::Bridelor.Core.Properties.Resources.var_error;
      m_vpError.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      m_vpError.ImageOff = null;
      m_vpError.ImageOn = null;
      m_vpError.Location = new System.Drawing.Point(3, 3);
      m_vpError.Name = "m_vpError";
      m_vpError.Size = new System.Drawing.Size(30, 30);
      m_vpError.TabIndex = 1;
      m_vpError.TabStop = false;
      m_vpError.Variable = null;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(m_vpError);
      this.Controls.Add(m_btMain);
      this.Name = "VarSwitch";
      this.Size = new System.Drawing.Size(115, 52);
      ((System.ComponentModel.ISupportInitialize)(m_vpError)).EndInit();
      this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button m_btMain;
    private VarPicture m_vpError;

    #endregion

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
