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
    public class VarButton : System.Windows.Forms.Button, IUserManagementControl
    {
        #region className implementation

        #region enum implementation

        #endregion

        #region delegate implementation

        #endregion

        #region member fields

        /// <summary>
        /// Mode is read on every input event. Switch writes true on press and false on release or
        /// focus loss. On, Off and Toggle write once per Click.
        /// </summary>
        private VarButtonMode m_mode;
        private ItemVariable m_variable;
        private ItemVariable m_variable2;
        private ItemVariable m_variableWatch;
        private ItemVariable m_variableDisable;

        /// <summary>
        /// These hold the last values seen from the linked variables. Volatile makes a read in a
        /// handler see the latest reference stored by a ValueChanged handler.
        /// </summary>
        private volatile object m_value;
        private volatile object m_value2;
        private volatile object m_valueWatch;
        private volatile object m_valueDisable;

        /// <summary>
        /// These are the defaults until the designer sets them. BackColorOff is Transparent, so an
        /// unwatched or false state shows the parent behind the button.
        /// </summary>
        private System.Drawing.Color m_backColorOn = System.Drawing.Color.DarkGray;
        private System.Drawing.Color m_backColorOff = System.Drawing.Color.Transparent;

        private bool m_disableInverted;
        private bool m_variableWatchInverted;

        private UserManagementControlMode userManagementControlMode;
        private ObservableList<string> usergroups;

        private TouchInputType touchInput;

        private System.Drawing.Image imageOff;
        private System.Drawing.Image imageOn;

        /// <summary>
        /// This is set only in InitializeControls. OnPaint reads it to decide whether to overlay
        /// the user group list.
        /// </summary>
        bool InDesignTime;

        #endregion

        #region events

        #endregion

        #region class implementation

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="VarButton"/> class.
        /// </summary>
        public VarButton()
            : base()
        {
            InitializeComponent();

            InitializeControls();
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls()
        {
            // Switch mode needs both the press and the release events. Click alone cannot hold a
            // variable true for as long as the button is held down.
            MouseDown += new MouseEventHandler(m_btValue_MouseDown);
            MouseUp += new MouseEventHandler(m_btValue_MouseUp);
            // Losing focus also releases a Switch, so the variable does not stay true if the mouse
            // up goes to another control.
            LostFocus += new EventHandler(VarButton_LostFocus);
            Click += new EventHandler(m_btValue_Click);

            // The ItemAdded handler registers this control with UserManagementServer once the list
            // holds at least one group.
            if (usergroups == null)
            {
                usergroups = new ObservableList<string>();
                usergroups.ItemAdded += new EventHandler(usergroups_ItemAdded);
            }

            // The error image shows until a Variable or Variable2 is assigned. Both setters clear
            // it.
            this.BackgroundImage = Core.Properties.Resources.var_error;
            this.BackgroundImageLayout = ImageLayout.Zoom;

            // LicenseManager reports Designtime while the control is hosted by the Forms designer.
            // The flag enables the group overlay in OnPaint.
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
                // The image is cleared even when the new value is null, so the error image goes
                // away after any assignment.
                this.BackgroundImage = null;

                // This subscribes to the assigned variable and seeds m_value. Toggle can then work
                // from the first click, before any ValueChanged arrives.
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
                if (m_variable2 != null)
                {
                    m_variable2.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable2_ValueChanged);
                }
                m_variable2 = value;
                this.BackgroundImage = null;

                // This subscribes to Variable2 and seeds m_value2, which Toggle uses for the
                // second variable.
                OnVariableChanged2();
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

                // The watch state is seeded only when the variable already holds a non-null value.
                // Otherwise the colour stays unchanged until the first ValueChanged.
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

                // This reapplies the current watch value so that changing the inversion takes
                // effect at once, without waiting for a new value.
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

                // This reapplies the current disable value so that flipping the inversion changes
                // Enabled immediately.
                OnValueDisableChanged();
            }
        }

        /// <summary>
        /// The images are used only when both ImageOn and ImageOff are set. With only one set, only
        /// BackColor follows the watch variable.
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
        /// This value is only stored and returned here. No event handler in this class reads it.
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
        /// Group IDs are kept as strings. Each Add raises ItemAdded, which registers the control
        /// with UserManagementServer.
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
                if (usergroups != null)
                {
                    usergroups.ItemAdded -= new EventHandler(usergroups_ItemAdded);
                }
                usergroups = value;
                if (usergroups != null)
                {
                    usergroups.ItemAdded += new EventHandler(usergroups_ItemAdded);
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
                // The groups are joined with commas, for example ["1","2","3"] gives "1,2,3". A
                // null or empty list gives an empty string.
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
                    // Both ';' and ',' are accepted as separators, and empty entries are dropped.
                    // For example "1;;2," gives ["1","2"].
                    string[] intUsergroups = values.Split(new string[] { ";", "," }, StringSplitOptions.RemoveEmptyEntries);

                    // When the list is null, the input is parsed but nothing is stored.
                    if (usergroups != null)
                    {
                        // The list is cleared before parsing. An entry that fails to convert
                        // leaves the entries before it in the list.
                        usergroups.Clear();

                        foreach (string usergroup in intUsergroups)
                        {
                            // The conversion only checks that the entry is an integer. The
                            // original string is what gets stored.
                            int temp = Convert.ToInt32(usergroup);
                            usergroups.Add(usergroup);
                        }
                    }
                }
                catch (Exception innerException)
                {
                    // Any failure becomes a FormatException, including a null input, because Split
                    // is then called on null.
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
                // The handler stores e.Value into m_value. That cached value is what Toggle reads.
                this.m_variable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);

                if (m_variable != null)
                {
                    m_value = m_variable.Value;
                }
            }
        }


        /// <summary>
        /// Adds the on value changed event.
        /// </summary>
        void OnVariableChanged2()
        {
            // subscribe to the value changed event
            if (m_variable2 != null)
            {
                this.m_variable2.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variable2_ValueChanged);

                if (m_variable2 != null)
                {
                    m_value2 = m_variable2.Value;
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
                // Watch changes come in through this handler and recolour the button through
                // OnValueWatchChanged.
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
                // Disable changes come in through this handler and update Enabled through
                // OnValueDisableChanged.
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
                // The value is taken from the event arguments. The watch and disable handlers
                // instead reread Value from the variable.
                this.m_value = e.Value;
            }
        }


        /// <summary>
        /// Handles the ValueChanged event of the m_variable2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemValueChangedEventArgs"/> instance containing the event data.</param>
        void m_variable2_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (m_variable2 != null)
            {
                this.m_value2 = e.Value;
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
                // The value is reread from the variable rather than the event arguments. A null
                // variable keeps the old cached value but still recolours.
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
                // The value is reread from the variable. A null variable keeps the old cached
                // value.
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
                // Only a bool changes the appearance. A null value or another type leaves the
                // colour and image as they are.
                if (m_variableWatchInverted)
                {
                    // When inverted, false selects the On colour and image. For example false
                    // gives BackColorOn.
                    this.BackColor = (bool)m_valueWatch == false ? m_backColorOn : m_backColorOff;

                    if ((imageOff != null) && (imageOn != null))
                    {
                        this.BackgroundImage = (bool)m_valueWatch == false ? imageOn : imageOff;
                    }
                }
                else
                {
                    // When not inverted, true selects the On colour. For example false gives
                    // BackColorOff.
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
                // Truth table: true without inversion disables, true with inversion enables, false
                // without inversion enables, false with inversion disables. A value that is not a
                // bool leaves Enabled as it is.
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

                // Refresh repaints synchronously, so the disabled look shows before the next
                // message loop pass.
                this.Refresh();
            }
        }


        /// <summary>
        /// Called when [on touch up].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        void m_btValue_MouseUp(object sender, MouseEventArgs e)
        {
            // Every press, release, click and focus loss counts as user activity for
            // UserManagementServer.
            UserManagementServer.ReportUserIsActive();
            
            // In Switch mode the release writes false, so the variable is true only while the
            // button is held.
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
        /// Called when [lost focus].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void VarButton_LostFocus(object sender, EventArgs e)
        {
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
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        void m_btValue_MouseDown(object sender, MouseEventArgs e)
        {
            // In Switch mode the press writes true to both linked variables. Other modes act only
            // in Click.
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
                switch (m_mode)
                {
                    // Switch writes in MouseDown and MouseUp, so Click deliberately writes nothing
                    // for it.
                    case VarButtonMode.Switch:
                        //already handled earlier
                        break;
                    case VarButtonMode.On:
                        m_variable.Value = true;
                        break;
                    case VarButtonMode.Off:
                        m_variable.Value = false;
                        break;
                    case VarButtonMode.Toggle:
                        // Toggle decides from the cached m_value, not a fresh read.
                        // Convert.ToBoolean(null) is false, so an unknown value writes true. A
                        // string that is not "True" or "False" throws FormatException.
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
                    case VarButtonMode.Switch:
                        //already handled earlier
                        break;
                    case VarButtonMode.On:
                        m_variable2.Value = true;
                        break;
                    case VarButtonMode.Off:
                        m_variable2.Value = false;
                        break;
                    case VarButtonMode.Toggle:
                        // This is the same toggle rule, using the second variable's own cached
                        // value m_value2.
                        if (Convert.ToBoolean(m_value2))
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
            // The check runs on every added item. AddControl may therefore be called once per
            // group added.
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

            // The group list is drawn only in the designer, at the top-left in a 7pt font, so
            // authorised groups can be seen while laying out the panel.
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (m_variable != null)
                {
                    m_variable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                }
                if (m_variable2 != null)
                {
                    m_variable2.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable2_ValueChanged);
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
            // VarButton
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
