using System;

using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Drawing.Design;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Used to mask a button located on the front panel. The user press the button and 
    /// thus triggger the function behind the button
    /// </summary>
    [ToolboxItem(true)]
    public class VarButtonTouch : TouchButton, IUserManagementControl
    {
        #region className implementation

        #region enum implementation

        #endregion

        #region delegate implementation

        #endregion

        #region member fields

        /// <summary>
        /// The fields mirror VarButton, but there is no second cached value. Toggle reads
        /// Variable2's own value.
        /// </summary>
        private VarButtonMode m_mode;
        private ItemVariable m_variable;
        private ItemVariable m_variable2;
        private ItemVariable m_variableWatch;
        private ItemVariable m_variableDisable;

        private volatile object m_value;
        private volatile object m_valueWatch;
        private volatile object m_valueDisable;

        private System.Drawing.Color m_backColorOn = System.Drawing.Color.DarkGray;
        private System.Drawing.Color m_backColorOff = System.Drawing.Color.Transparent;

        private bool m_disableInverted;
        bool InDesignTime;
        private bool m_variableWatchInverted;

        private UserManagementControlMode userManagementControlMode;
        private ObservableList<string> usergroups;

        private TouchInputType touchInput;

        private System.Drawing.Image imageOn;
        private System.Drawing.Image imageOff;

        #endregion

        #region events

        #endregion

        #region class implementation

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="VarButtonTouch"/> class.
        /// </summary>
        public VarButtonTouch()
            : base()
        {
            // The designer-generated setup runs first, so the size it sets is in place before
            // handlers and images are applied.
            InitializeComponent();

            InitializeControls();
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls()
        {
            // Touch and mouse events both drive Switch mode. A device that raises both can write
            // the same true or false twice, which leaves the same end state.
            this.TouchDown += new EventHandler<TouchEventArgs>(VarButton_TouchDown);
            this.TouchUp += new EventHandler<TouchEventArgs>(VarButton_TouchUp);
            this.Click += new EventHandler(m_btValue_Click);

            this.MouseDown += new MouseEventHandler(VarButtonTouch_MouseDown);

            this.MouseUp += new MouseEventHandler(VarButtonTouch_MouseUp);

            if (this.usergroups == null)
            {
                this.usergroups = new ObservableList<string>();
                this.usergroups.ItemAdded += new EventHandler(usergroups_ItemAdded);
            }

            // set default image
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.BackgroundImage = Core.Properties.Resources.var_error;
                this.BackgroundImageLayout = ImageLayout.Zoom;
            }

            // This flag lets OnPaint draw the authorised group IDs while the control is in the
            // designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                InDesignTime = true;
            }
        }

        #endregion
        #region commands

        #endregion
        #region queries

        #endregion

        /// <summary>
        /// Sets or returns the back color of this button if the LED is off
        /// </summary>
        /// <value>The color of the back off.</value>
        public System.Drawing.Color BackColorOff
        {
            get
            {
                return m_backColorOff;
            }

            set
            {
                m_backColorOff = value;
            }
        }




        /// <summary>
        /// Sets or returns the back color of this button if the LED is on
        /// </summary>
        /// <value>The color of the back on.</value>
        public System.Drawing.Color BackColorOn
        {
            get
            {
                return m_backColorOn;
            }

            set
            {
                m_backColorOn = value;
            }
        }



        /// <summary>
        /// Key functional mode to set this button to
        /// </summary>
        public VarButtonMode Mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }



        /// <summary>
        /// Link to the process or web service variable that is written
        /// when the button is operated
        /// </summary>
        public ItemVariable Variable
        {
            get
            {
                return m_variable;
            }
            set
            {
                if (m_variable != null)
                {
                    m_variable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                }

                m_variable = value;
                // Assigning Variable clears the error image, even when the new value is null.
                this.BackgroundImage = null;

                // This subscribes to the new variable and seeds m_value for Toggle.
                OnVariableChanged();
            }
        }


        /// <summary>
        /// Link to a second process or web service variable that is written
        /// when the button is operated
        /// </summary>
        public ItemVariable Variable2
        {
            get
            {
                return m_variable2;
            }
            set
            {
                // This only stores the variable. No ValueChanged subscription or cached value is
                // set up for it here.
                m_variable2 = value;
            }
        }

        /// <summary>
        /// Link to the process or web service variable that is read to determine
        /// if the color of this button needs to be changed
        /// </summary>
        public ItemVariable VariableWatch
        {
            get { return m_variableWatch; }
            set
            {
                if (m_variableWatch != null)
                {
                    m_variableWatch.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variableWatch_ValueChanged);
                }

                m_variableWatch = value;

                // Seeding happens only when the watch variable already holds a non-null value.
                OnVariableWatchChanged();
            }
        }

        /// <summary>
        /// Inverts the evaluation of the watch variable
        /// </summary>
        public bool VariableWatchInverted
        {
            get { return m_variableWatchInverted; }
            set
            {
                m_variableWatchInverted = value;

                // This reapplies the current watch value so the inversion shows immediately.
                OnValueWatchChanged();
            }
        }


        /// <summary>
        /// Link to the process or web service variable that is read to determine
        /// if this button is enabled or not
        /// </summary>
        public ItemVariable VariableDisable
        {
            get { return m_variableDisable; }
            set
            {
                if (m_variableDisable != null)
                {
                    m_variableDisable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variableDisable_ValueChanged);
                }

                m_variableDisable = value;

                OnVariableDisableChanged();
            }
        }



        /// <summary>
        /// Inverts the evaluation of the disable variable
        /// </summary>
        public bool DisableInverted
        {
            get { return m_disableInverted; }
            set
            {
                m_disableInverted = value;

                // This reapplies the current disable value so Enabled follows the new inversion at
                // once.
                OnValueDisableChanged();
            }
        }

        /// <summary>
        /// ImageOn and ImageOff are applied only when both are set. Otherwise only BackColor
        /// changes.
        /// </summary>
        public System.Drawing.Image ImageOn
        {
            get
            {
                return this.imageOn;
            }
            set
            {
                this.imageOn = value;
            }
        }

        public System.Drawing.Image ImageOff
        {
            get
            {
                return this.imageOff;
            }
            set
            {
                this.imageOff = value;
            }
        }

        /// <summary>
        /// This value is stored only and is not read by the handlers in this class.
        /// </summary>
        [DefaultValue(TouchInputType.Automatic)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TouchInputType TouchInput
        {
            get
            {
                return this.touchInput;
            }
            set
            {
                this.touchInput = value;
            }
        }

        [DefaultValue(UserManagementControlMode.Disable)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserManagementControlMode UserManagementControlMode
        {
            get
            {
                return this.userManagementControlMode;
            }
            set
            {
                this.userManagementControlMode = value;
            }
        }

        /// <summary>
        /// Each Add raises ItemAdded, which registers the control with UserManagementServer.
        /// </summary>
        [Description("Contains the ID's of the authorized usergroups")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(@"System.Windows.Forms.Design.StringCollectionEditor, System.Design", typeof(UITypeEditor))]
        [MergableProperty(true)]
        public ObservableList<string> Usergroups
        {
            get
            {
                return this.usergroups;
            }
            set
            {
                if (this.usergroups != null)
                {
                    this.usergroups.ItemAdded -= new EventHandler(usergroups_ItemAdded);
                }

                this.usergroups = value;

                if (this.usergroups != null)
                {
                    this.usergroups.ItemAdded += new EventHandler(usergroups_ItemAdded);
                }
            }
        }

        [Description("Contains the ID's of the authorized usergroups")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(true)]
        public string UsergroupsString
        {
            get
            {
                // The groups are joined with commas, for example ["4","7"] gives "4,7". A null or
                // empty list gives an empty string.
                string values = String.Empty;

                if (usergroups != null && usergroups.Count > 0)
                {
                    for (int i = 0; i < usergroups.Count; i++)
                    {
                        values += usergroups[i];

                        if (i < usergroups.Count - 1)
                        {
                            values += ",";
                        }
                    }
                }

                return values;
            }
            set
            {
                string values = value;
                try
                {
                    // Either ';' or ',' separates entries, and empty entries are dropped. For
                    // example ";5,,6" gives ["5","6"].
                    string[] intUsergroups = values.Split(new string[] { ";", "," }, StringSplitOptions.RemoveEmptyEntries);

                    if (usergroups != null)
                    {
                        // Clearing happens first. A bad entry leaves the already added earlier
                        // entries in the list.
                        usergroups.Clear();

                        foreach (string usergroup in intUsergroups)
                        {
                            // This only checks that the entry parses as an integer. The original
                            // text is stored.
                            int temp = Convert.ToInt32(usergroup);
                            usergroups.Add(usergroup);
                        }
                    }
                }
                catch (Exception innerException)
                {
                    // Null input and non-numeric entries both end here as a FormatException.
                    throw new FormatException("Invalid usergroups format! Please provide a string like '1,2,3'...");
                }
            }
        }

        #region privates

        #region others

        /// <summary>
        /// Adds the on value changed event.
        /// </summary>
        void OnVariableChanged()
        {
            // subscribe to the value changed event
            if (m_variable != null)
            {
                // This keeps m_value current for the Toggle decision in Click.
                this.m_variable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);

                if (m_variable != null)
                {
                    m_value = m_variable.Value;
                }
            }
        }


        /// <summary>
        /// Adds the on value watch changed event.
        /// </summary>
        void OnVariableWatchChanged()
        {
            // subscribe to the value changed event
            if (m_variableWatch != null)
            {
                // Watch changes come in through this handler and recolour the button.
                this.m_variableWatch.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variableWatch_ValueChanged);

                if (m_variableWatch.Value != null)
                {
                    m_valueWatch = m_variableWatch.Value;

                    OnValueWatchChanged();
                }
            }
        }


        /// <summary>
        /// Adds the on value disable changed event.
        /// </summary>
        void OnVariableDisableChanged()
        {
            // subscribe to the value changed event
            if (m_variableDisable != null)
            {
                // Disable changes come in through this handler and update Enabled.
                this.m_variableDisable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variableDisable_ValueChanged);

                if (m_variableDisable.Value != null)
                {
                    m_valueDisable = m_variableDisable.Value;

                    OnValueDisableChanged();
                }
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the m_variable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemValueChangedEventArgs"/> instance containing the event data.</param>
        void m_variable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (m_variable != null)
            {
                // The value is taken from the event arguments, not reread from the variable.
                this.m_value = e.Value;
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the m_variableWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void m_variableWatch_ValueChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(m_variableWatch_ValueChanged), new object[] { sender, e });
                return;
            }
            // read the current variable value
            if (m_variableWatch != null)
            {
                // The value is reread from the variable. When the variable is null, the last value
                // is reapplied.
                m_valueWatch = m_variableWatch.Value;
            }

            OnValueWatchChanged();
        }

        /// <summary>
        /// Handles the ValueChanged event of the m_variableDisable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemValueChangedEventArgs"/> instance containing the event data.</param>
        void m_variableDisable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<ItemValueChangedEventArgs>(m_variableDisable_ValueChanged), new object[] { sender, e });
                return;
            }
            //read the current variable value
            if (m_variableDisable != null)
            {
                // The value is reread from the variable. When the variable is null, the last
                // cached value is kept.
                m_valueDisable = m_variableDisable.Value;
            }

            OnValueDisableChanged();
        }

        /// <summary>
        /// Called when [value watch changed].
        /// </summary>
        void OnValueWatchChanged()
        {
            // update own LED status
            if (m_valueWatch is bool)
            {
                // Only bool values change the colour or image. A null value or another type leaves
                // them as they are.
                if (m_variableWatchInverted)
                {
                    // When inverted, false shows the On look. For example false gives BackColorOn.
                    this.BackColor = (bool)m_valueWatch == false ? m_backColorOn : m_backColorOff;

                    if ((imageOff != null) && (imageOn != null))
                    {
                        this.BackgroundImage = (bool)m_valueWatch == false ? imageOn : imageOff;
                    }
                }
                else
                {
                    // When not inverted, true shows the On look. For example true gives
                    // BackColorOn.
                    this.BackColor = (bool)m_valueWatch == true ? m_backColorOn : m_backColorOff;

                    if ((imageOff != null) && (imageOn != null))
                    {
                        this.BackgroundImage = (bool)m_valueWatch == true ? imageOn : imageOff;
                    }
                }
            }
        }

        /// <summary>
        /// Called when [value disable changed].
        /// </summary>
        void OnValueDisableChanged()
        {
            // update own enabled state
            if (m_valueDisable is bool)
            {
                // True disables unless inverted, and false enables unless inverted. A value that
                // is not a bool leaves Enabled unchanged.
                if ((bool)m_valueDisable)
                {
                    if (m_disableInverted)
                    {
                        this.Enabled = true;
                    }
                    else
                    {
                        this.Enabled = false;
                    }
                }
                else
                {
                    if (m_disableInverted)
                    {
                        this.Enabled = false;
                    }
                    else
                    {
                        this.Enabled = true;
                    }
                }

                // The repaint is synchronous, so the enabled state shows immediately.
                this.Refresh();
            }
        }

        /// <summary>
        /// The mouse release handlers do not report user activity. Only the touch and click
        /// handlers report it.
        /// </summary>
        void VarButtonTouch_MouseUp(object sender, MouseEventArgs e)
        {
            // The mouse release ends a Switch press, writing false.
            if ((m_variable != null) && (m_mode == VarButtonMode.Switch))
            {
                m_variable.Value = false;
            }

            if ((m_variable2 != null) && (m_mode == VarButtonMode.Switch))
            {
                m_variable2.Value = false;
            }
        }

        void VarButtonTouch_MouseDown(object sender, MouseEventArgs e)
        {
            // The mouse press starts a Switch press, writing true.
            if ((m_variable != null) && (m_mode == VarButtonMode.Switch))
            {
                m_variable.Value = true;
            }

            if ((m_variable2 != null) && (m_mode == VarButtonMode.Switch))
            {
                m_variable2.Value = true;
            }
        }

        /// <summary>
        /// Called when [on touch up].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TouchEventArgs"/> instance containing the event data.</param>
        void VarButton_TouchUp(object sender, TouchEventArgs e)
        {
            // A touch release reports activity and ends a Switch press by writing false.
            UserManagementServer.ReportUserIsActive();

            if ((m_variable != null) && (m_mode == VarButtonMode.Switch))
            {
                m_variable.Value = false;
            }

            if ((m_variable2 != null) && (m_mode == VarButtonMode.Switch))
            {
                m_variable2.Value = false;
            }
        }

        /// <summary>
        /// Called when [on touch down].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TouchEventArgs"/> instance containing the event data.</param>
        void VarButton_TouchDown(object sender, TouchEventArgs e)
        {
            // A touch press reports activity and writes true in Switch mode.
            UserManagementServer.ReportUserIsActive();

            if ((m_variable != null) && (m_mode == VarButtonMode.Switch))
            {
                m_variable.Value = true;
            }

            if ((m_variable2 != null) && (m_mode == VarButtonMode.Switch))
            {
                m_variable2.Value = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the m_btValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void m_btValue_Click(object sender, EventArgs e)
        {
            UserManagementServer.ReportUserIsActive();

            // set the process request and the web request
            if ((m_variable != null))
            {
                // Switch has no case here, so Click writes nothing in that mode. The press and
                // release handlers cover it.
                switch (m_mode)
                {
                    case VarButtonMode.On:
                        m_variable.Value = true;
                        break;
                    case VarButtonMode.Off:
                        m_variable.Value = false;
                        break;
                    case VarButtonMode.Toggle:
                        // Convert.ToBoolean(null) is false, so with no cached value the toggle
                        // writes true. A non-boolean string throws FormatException.
                        if (Convert.ToBoolean(m_value))
                        {
                            m_variable.Value = false;
                        }
                        else
                        {
                            m_variable.Value = true;
                        }
                        break;
                }
            }

            // same for second variable
            if ((m_variable2 != null))
            {
                switch (m_mode)
                {
                    case VarButtonMode.On:
                        m_variable2.Value = true;
                        break;
                    case VarButtonMode.Off:
                        m_variable2.Value = false;
                        break;
                    case VarButtonMode.Toggle:
                        if (Convert.ToBoolean(m_variable2.Value))
                        {
                            m_variable2.Value = false;
                        }
                        else
                        {
                            m_variable2.Value = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the ItemAdded event of the usergroups control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void usergroups_ItemAdded(object sender, EventArgs e)
        {
            // This runs on every added group, so AddControl can be called more than once.
            if (this.usergroups != null && this.usergroups.Count > 0)
            {
                UserManagementServer.AddControl(this);
            }
        }

        #endregion

        #region overrides

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"></see> that 
        /// contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The authorised group IDs are drawn at the top-left only in the designer.
            if (this.InDesignTime && !String.IsNullOrEmpty(this.UsergroupsString))
            {
                using (System.Drawing.Font drawFont = new System.Drawing.Font("Courier New", 7))
                using (System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(this.ForeColor))
                {
                    System.Drawing.Point temp = new System.Drawing.Point(0, 0);
                    e.Graphics.DrawString(this.UsergroupsString, drawFont, drawBrush, temp);
                }
            }
        }
        #endregion

        #endregion

        #region component designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_variable != null)
                {
                    m_variable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                }

                if (m_variableWatch != null)
                {
                    m_variableWatch.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variableWatch_ValueChanged);
                }

                if (m_variableDisable != null)
                {
                    m_variableDisable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variableDisable_ValueChanged);
                }
            }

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
            this.SuspendLayout();

            // 
            // VarButtonTouch
            // 
            this.Size = new System.Drawing.Size(224, 78);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #endregion

        #endregion
    }
}
