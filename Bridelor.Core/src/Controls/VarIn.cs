/*
 * A WinForms input box that shows one variable's value scaled for display and writes typed text
 * back into that variable. Incoming values arrive through m_variable_ValueChanged, which divides
 * integers by TimeFactor and 10^DecimalPlace and stores the result in m_value. OnPaint then
 * formats m_value with DecimalDigits, Unit, alignment and password masking. The Value setter runs
 * the opposite path: it multiplies entered text back up, checks the variable's limits, and either
 * writes the variable or shows an error dialog. A second bool variable drives Enabled, while
 * clicks and user groups hook the control into touch input and user management.
 */
#region USING ...
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Bridelor.Core;
using System.Drawing.Design;
#endregion

namespace Bridelor.Core.Controls
{
    [ToolboxItem(true)]
    public class VarIn : UserControl, IUserManagementControl, IProcessSetValueControl
    {
        /// <summary>
        /// Bound variable. Its ValueChanged handler is attached and detached only through the
        /// Variable setter, OnVariableChanged and Dispose.
        /// </summary>
        private IVariable m_variable;
        /// <summary>
        /// Optional variable whose bool value switches Enabled, combined with m_disableInverted.
        /// </summary>
        private IVariable m_variableDisable;
        bool InDesignTime;

        /// <summary>
        /// Shown value: the raw text when no variable is bound, the variable's string, or a double
        /// already scaled down by TimeFactor and DecimalPlace.
        /// </summary>
        private volatile object m_value = string.Empty;
        /// <summary>
        /// Last value read from VariableDisable. Only a bool has any effect in
        /// OnValueDisableChanged.
        /// </summary>
        private volatile object m_valueDisable = null;

        private bool m_disableInverted;

        private System.Drawing.ContentAlignment m_valueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        private char m_passwordChar;
        /// <summary>
        /// Drawn in place of the value when no variable is bound or number formatting fails.
        /// </summary>
        private string m_placeholderText = "0000";
        private string m_unit = string.Empty;

        private UserManagementControlMode userManagementControlMode = UserManagementControlMode.Disable;
        ObservableList<string> usergroups = null;
        TouchInputType touchInput = TouchInputType.Automatic;

        private System.ComponentModel.IContainer components;
        private VarPicture m_vpError;

        #region REGION CTOR
        /// <summary>
        /// InitializeComponent must run first because InitializeControl touches m_vpError, which
        /// InitializeComponent creates.
        /// </summary>
        public VarIn()
        {
            InitializeComponent();

            InitializeControl();

            // Cached here so DrawValue can hide the error picture and print user groups while the
            // form designer hosts the control.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                InDesignTime = true;
            else
                InDesignTime = false;
        }

        private void InitializeControl()
        {
            this.Click += VarIn_Click;

            // Subscribing to ItemAdded lets the first added group register the control with
            // UserManagementServer.
            if (usergroups == null)
            {
                usergroups = new ObservableList<string>();
                usergroups.ItemAdded += Usergroups_ItemAdded;
            }

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                m_vpError.Visible = false;
        }
        #endregion REGION CTOR

        /// <summary>
        /// Switching variables detaches the old handler first, so the control stops reacting to the
        /// old variable; OnVariableChanged then subscribes to the new one. Every assignment,
        /// including null, also calls ProcessSetValuesServer.AddVarControl.
        /// </summary>
        public IVariable Variable
        {
            set
            {
                if (m_variable != null)
                {
                    m_variable.ValueChanged -= m_variable_ValueChanged;
                    m_variable = null;
                }

                m_variable = value;
                OnVariableChanged();

                ProcessSetValuesServer.AddVarControl(this);
            }
            get
            {
                return m_variable;
            }
        }

        /// <summary>
        /// A value of -1 draws double and float values unformatted. A value of 0 rounds them to a
        /// whole number, and a positive count formats them to that many decimals. Setting it only
        /// repaints.
        /// </summary>
        [DefaultValue(-1)]
        public int DecimalDigits
        {
            get
            {
                return decimalDigits;
            }
            set
            {
                decimalDigits = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Power of ten between the stored and the shown value: 2 turns a stored 1234 into 12.34.
        /// Setting it only repaints, so m_value keeps the old scaling until the variable next
        /// raises ValueChanged.
        /// </summary>
        [DefaultValue(0)]
        public int DecimalPlace
        {
            get
            {
                return decimalPlace;
            }
            set
            {
                decimalPlace = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Extra divisor applied only to integer variables, before DecimalPlace. The Value setter
        /// multiplies it back only when the variable's type equals typeBackup.
        /// </summary>
        [DefaultValue(1)]
        public long TimeFactor
        {
            get
            {
                return timeFactor;
            }
            set
            {
                timeFactor = value;
                this.Invalidate();
            }
        }

        public System.Drawing.ContentAlignment ValueAlignment
        {
            set
            {
                m_valueAlignment = value;
                this.Invalidate();
            }
            get
            {
                return m_valueAlignment;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(TouchInputType.Automatic)]
        public TouchInputType TouchInput
        {
            set
            {
                touchInput = value;
            }
            get
            {
                return touchInput;
            }
        }

        #region //// USERMANAGEMENT ////

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(UserManagementControlMode.Disable)]
        public UserManagementControlMode UserManagementControlMode
        {
            set
            {
                userManagementControlMode = value;
            }
            get
            {
                return userManagementControlMode;
            }
        }

        [Description("Contains the ID's of the authorized usergroups")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(true)]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public ObservableList<string> Usergroups
        {
            // Moves the ItemAdded subscription from the old list to the new one, so additions to a
            // replaced list no longer register the control.
            set
            {
                if (usergroups != null)
                    usergroups.ItemAdded -= Usergroups_ItemAdded;
                usergroups = value;
                if (usergroups != null)
                    usergroups.ItemAdded += Usergroups_ItemAdded;
            }
            get
            {
                return usergroups;
            }
        }

        [Description("Contains the ID's of the authorized usergroups")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(true)]
        public string UsergroupsString
        {
            // Accepts ';' or ',' as separators and drops empty entries, so '1;2,,3' becomes 1, 2
            // and 3. Convert.ToInt32 only validates each entry; the text itself is stored. A
            // non-numeric entry or a null string ends in the FormatException, with the entries
            // before it already added.
            set
            {
                string ugs = value;
                try
                {
                    string[] splitedStrings = ugs.Split(new string[] { ";", "," }, StringSplitOptions.RemoveEmptyEntries);

                    if (usergroups != null)
                    {
                        usergroups.Clear();

                        foreach (string s in splitedStrings)
                        {
                            Convert.ToInt32(s);
                            usergroups.Add(s);
                        }
                    }
                }
                catch (Exception)
                {
                    throw new FormatException("Invalid usergroups format! Please provide a string like '1,2,3'...");
                }
            }
            // Joins the groups with commas and no trailing separator. An empty or null list gives
            // an empty string.
            get
            {
                string ugs = string.Empty;

                if (usergroups != null)
                {
                    if (usergroups.Count > 0)
                    {
                        for (int i = 0; i < usergroups.Count; i++)
                        {
                            ugs += usergroups[i];

                            if (i < usergroups.Count - 1)
                                ugs += ",";
                        }
                    }
                }

                return ugs;
            }
        }
        #endregion

        [DefaultValue(false)]
        public bool IgnoreInProcessSetValuesServer { get; set; }

        public object Value
        {
            // Always hands out a string, so a scaled double comes back in its ToString form.
            get
            {
                if (m_value == null)
                    return string.Empty;
                else
                    return m_value.ToString();
            }
            set
            {
                // Without a variable the text is only kept and drawn (login dialogs, designer
                // lines).
                if (m_variable == null)
                {
                    m_value = value;
                    Invalidate();
                    return;
                }

                // The entered text is the shown value: it is scaled back the way
                // m_variable_ValueChanged scales, converted to the variable's type and written only
                // within LimitMin and LimitMax.
                object newValue;
                // Example: with DecimalPlace 2, TimeFactor 1000 and an Int32 variable, an entered
                // 1.5 becomes 1.5 * 100 * 1000 = 150000. m_variable_ValueChanged then shows it
                // again as 150000 / 1000 / 100 = 1.5.
                double factor = Math.Pow(10, decimalPlace);
                try
                {
                    // String variables take the text unchanged, without a limit check.
                    if (m_variable.Value is string)
                    {
                        newValue = Convert.ToString(value);
                    }
                    else
                    {
                        // A null variable value makes GetType throw, and the catch turns that into
                        // the error dialog.
                        Type type = m_variable.Value.GetType();
                        // typeBackup is set only for integer variables, so float and double
                        // variables are scaled by DecimalPlace alone, matching how
                        // m_variable_ValueChanged shows them.
                        if (type == typeBackup)
                            factor *= timeFactor;
                        // For integer types Convert.ChangeType rounds the double to the nearest
                        // integer and throws on overflow; the catch reports that as invalid.
                        newValue = Convert.ChangeType(Convert.ToDouble(value) * factor, type);
                        // The limits are compared against the scaled value that would be stored,
                        // not against the entered number.
                        if ((m_variable.LimitMin != null && Convert.ToDouble(newValue) < Convert.ToDouble(m_variable.LimitMin))
                            || (m_variable.LimitMax != null && Convert.ToDouble(newValue) > Convert.ToDouble(m_variable.LimitMax)))
                            newValue = null;
                    }
                }
                catch (Exception)
                {
                    newValue = null;
                }

                if (newValue == null)
                {
                    string range = string.Empty;
                    // The range is divided by the same factor so it reads in shown units. It
                    // appears only when both limits are set.
                    if (m_variable.LimitMin != null && m_variable.LimitMax != null)
                        range = " (" + Convert.ToDouble(m_variable.LimitMin) / factor + " ... " + Convert.ToDouble(m_variable.LimitMax) / factor + ")";
                    Dialogs.MessageBoxError.Show("The value '" + value + "' is invalid or out of range" + range + "!");
                    return;
                }

                // m_value is not changed here; it is refreshed through m_variable_ValueChanged.
                m_variable.Value = newValue;
            }
        }

        public IVariable VariableDisable
        {
            // Unlike Variable, this setter does not register with ProcessSetValuesServer.
            // OnVariableDisableChanged subscribes and applies the current state.
            set
            {
                if (m_variableDisable != null)
                    m_variableDisable.ValueChanged -= m_variableDisable_ValueChanged;

                m_variableDisable = value;
                OnVariableDisableChanged();
            }
            get
            {
                return m_variableDisable;
            }
        }

        public bool DisableInverted
        {
            // Reapplies the last disable value at once, so the same bool now gives the opposite
            // Enabled.
            set
            {
                m_disableInverted = value;
                OnValueDisableChanged();
            }
            get
            {
                return m_disableInverted;
            }
        }

        public char PasswordChar
        {
            // Any non-zero character masks the drawn text with one mask character per character of
            // m_value; the unit is then not drawn.
            set
            {
                m_passwordChar = value;
            }
            get
            {
                return m_passwordChar;
            }
        }

        public string PlaceholderText
        {
            set
            {
                m_placeholderText = value;
            }
            get
            {
                return m_placeholderText;
            }
        }

        public string Unit
        {
            set
            {
                m_unit = value;
                this.Invalidate();
            }
            get
            {
                return m_unit;
            }
        }

        /// <summary>
        /// When true at the moment Variable is set, the control never subscribes to that variable
        /// and keeps its previous m_value.
        /// </summary>
        public bool DisableValueChangedEvent { get; set; }

        public override string Text
        {
            // Reports the stored value rather than the Control text, before unit and DecimalDigits
            // formatting.
            get
            {
                return m_value.ToString();
            }
        }

        protected override Size DefaultSize
        {
            get
            {
                // Matches the size set in InitializeComponent.
                return new Size(110, 40);
            }
        }
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            // The gray background marks the control as disabled, including when VariableDisable
            // switches it off.
            base.OnEnabledChanged(e);

            if (base.Enabled)
            {
                BackColor = Color.White;
            }
            else
            {
                BackColor = SystemColors.Control;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            DrawValue(g);
        }

        #region REGION ON_VARIABLE

        /// <summary>
        /// Calling the handler with null arguments pulls the current value into m_value right away
        /// instead of waiting for the next change. A null variable value leaves m_value as it is.
        /// </summary>
        private void OnVariableChanged()
        {
            if (DisableValueChangedEvent)
                return;

            if (m_variable != null)
            {
                m_variable.ValueChanged += m_variable_ValueChanged;
                if (m_variable.Value != null)
                {
                    m_variable_ValueChanged(null, null);
                    Invalidate();
                }
            }
        }

        private void OnVariableDisableChanged()
        {
            // Copies a current non-null value and applies it, so Enabled is correct before the
            // first change event arrives.
            if (m_variableDisable != null)
            {
                m_variableDisable.ValueChanged += m_variableDisable_ValueChanged;
                if (m_variableDisable.Value != null)
                {
                    m_valueDisable = m_variableDisable.Value;
                    OnValueDisableChanged();
                }
            }
        }

        /// <summary>
        /// Type of the last integer value seen. The Value setter applies TimeFactor only when the
        /// variable's current type equals it.
        /// </summary>
        private System.Type typeBackup;
        private int decimalPlace;
        private int decimalDigits = -1;
        private long timeFactor = 1;

        /// <summary>
        /// Integer example: an Int32 12345 with TimeFactor 1 and DecimalPlace 2 is stored as 12345
        /// / 1 / 100 = 123.45.
        /// </summary>
        private void m_variable_ValueChanged(object sender, EventArgs e)
        {
            if (m_variable != null)
            {
                if (m_variable.Value is Int64 || m_variable.Value is Int32 || m_variable.Value is Int16 || m_variable.Value is UInt64 || m_variable.Value is UInt32 || m_variable.Value is UInt16 || m_variable.Value is SByte || m_variable.Value is byte)
                {
                    typeBackup = m_variable.Value.GetType();
                    double tmpValue = Convert.ToDouble(m_variable.Value);
                    tmpValue = tmpValue / timeFactor;
                    tmpValue = tmpValue / Math.Pow(10, decimalPlace);
                    m_value = tmpValue;
                }
                else
                {
                    if (m_variable.Value is string)
                    {
                        m_value = m_variable.Value;
                    }
                    else
                    {
                        double d;
                        try
                        {
                            // Other values go through decimal first, so a float 0.1 becomes 0.1
                            // rather than its wider binary double form. Values beyond decimal's
                            // range throw OverflowException and are converted straight to double.
                            decimal tmpValue = Convert.ToDecimal(m_variable.Value);
                            d = Convert.ToDouble(tmpValue);
                        }
                        catch (OverflowException)
                        {
                            d = Convert.ToDouble(m_variable.Value);
                        }
                        // TimeFactor is not applied here; only integer variables use it.
                        d = d / Math.Pow(10, decimalPlace);
                        m_value = d;
                    }
                }

                Invalidate();
            }
        }

        private void m_variableDisable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // When the event is raised off the control's thread, the handler re-enters itself
            // through Invoke, so Enabled and Refresh run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<ItemValueChangedEventArgs>(m_variableDisable_ValueChanged), sender, e);
                return;
            }
            if (m_variableDisable != null)
                m_valueDisable = m_variableDisable.Value;

            OnValueDisableChanged();
        }

        private void OnValueDisableChanged()
        {
            // Enabled is the inverse of the bool XOR DisableInverted: true with inversion off
            // disables, true with inversion on enables. Non-bool values change nothing. Refresh
            // repaints at once.
            if (m_valueDisable is bool)
            {
                if ((bool)m_valueDisable)
                {
                    if (m_disableInverted)
                        this.Enabled = true;
                    else
                        this.Enabled = false;
                }
                else
                {
                    if (m_disableInverted)
                        this.Enabled = false;
                    else
                        this.Enabled = true;
                }

                Refresh();
            }
        }
        #endregion

        private void VarIn_Click(object sender, EventArgs e)
        {
            // Every click counts as user activity. Input opens only if a touch input handler is
            // installed: with a variable it receives the variable and the current shown value,
            // without one only the control.
            UserManagementServer.ReportUserIsActive();

            if (TouchInputServer.touchInput != null)
            {
                if (m_variable != null)
                    TouchInputServer.touchInput.ShowTouchInput(this, m_variable, m_value, touchInput);
                else
                    TouchInputServer.touchInput.ShowTouchInput(this, touchInput);
            }
        }

        private void Usergroups_ItemAdded(object sender, EventArgs e)
        {
            // Registers with UserManagementServer on each addition while the list is non-empty.
            if (usergroups != null)
            {
                if (usergroups.Count > 0)
                    UserManagementServer.AddControl(this);
            }
        }


        #region REGION DRAW
        private void DrawValue(Graphics g)
        {
            // variableIsEmpty drives the error picture. It is set when m_value was null, when no
            // variable is bound, or when number formatting fails.
            bool variableIsEmpty = false;

            if (m_value == null)
            {
                m_value = string.Empty;
                variableIsEmpty = true;
            }

            if (string.IsNullOrEmpty(m_unit))
                m_unit = string.Empty;

            string drawValue = string.Empty;

            // Without a variable the placeholder is drawn rather than the text kept by the Value
            // setter, and the error picture is shown at run time.
            if (m_variable == null)
            {
                drawValue = m_placeholderText;

                if (!string.IsNullOrEmpty(m_unit))
                    drawValue += " " + m_unit;

                variableIsEmpty = true;
            }
            else
            {
                // DecimalDigits applies only to double and float variables. Every other type draws
                // m_value as is, with a trailing space when Unit is empty.
                if (m_variable.Value is double || m_variable.Value is float)
                {
                    if (decimalDigits >= 0)
                    {
                        if (decimalDigits == 0)
                        {
                            try
                            {
                                double value = Convert.ToDouble(m_value);
                                // Math.Round rounds halves to even here, so 2.5 draws as 2 and 3.5
                                // as 4.
                                double result = Math.Round(value, decimalDigits);
                                drawValue = result + " " + m_unit;
                            }
                            catch (Exception)
                            {
                                variableIsEmpty = true;

                                drawValue = m_placeholderText;
                            }
                        }
                        else
                        {
                            // Builds a format such as '0.00' for two digits, so 3.14159 draws as
                            // 3.14 and 3 as 3.00.
                            string decimals = "0.";

                            for (int i = 0; i < decimalDigits; i++)
                                decimals += "0";

                            try
                            {
                                drawValue = Convert.ToDouble(m_value).ToString(decimals) + " " + m_unit;
                            }
                            catch (Exception)
                            {
                                variableIsEmpty = true;

                                drawValue = m_placeholderText;
                            }
                        }
                    }
                    else
                    {
                        drawValue = m_value.ToString() + " " + m_unit;
                    }
                }
                else if (m_variable.Value is Int32 || m_variable.Value is Int16)
                {
                    drawValue = m_value.ToString() + " " + m_unit;
                }
                else
                {
                    drawValue = m_value.ToString() + " " + m_unit;
                }
            }

            // Centre example: a 110 by 40 control and text measured at 50 by 15 give X = 55 - 25 =
            // 30 and Y = (int)(20 - 7.5) - 1 = 11. Right alignments keep a 3 pixel margin, and
            // TopLeft skips measuring.
            Point loc = new Point(0, 0);
            switch (m_valueAlignment)
            {
                case System.Drawing.ContentAlignment.BottomCenter:
                    {
                        SizeF s = g.MeasureString(drawValue, this.Font, this.Width);
                        loc = new Point((int)(this.Width / 2 - s.Width / 2), (int)((this.Height - s.Height)));
                    } break;
                case System.Drawing.ContentAlignment.BottomLeft:
                    {
                        SizeF s = g.MeasureString(drawValue, this.Font, this.Width);
                        loc = new Point(0, (int)((this.Height - s.Height)));
                    } break;
                case System.Drawing.ContentAlignment.BottomRight:
                    {
                        SizeF s = g.MeasureString(drawValue, this.Font, this.Width);
                        loc = new Point((int)((this.Width - s.Width) - 3), (int)((this.Height - s.Height)));
                    } break;

                case System.Drawing.ContentAlignment.MiddleCenter:
                    {
                        SizeF s = g.MeasureString(drawValue, this.Font, this.Width);
                        loc = new Point((int)(this.Width / 2 - s.Width / 2), (int)(this.Height / 2 - s.Height / 2) - 1);
                    } break;
                case System.Drawing.ContentAlignment.MiddleLeft:
                    {
                        SizeF s = g.MeasureString(drawValue, this.Font, this.Width);
                        loc = new Point(0, (int)((this.Height / 2 - s.Height / 2) - 1));
                    } break;
                case System.Drawing.ContentAlignment.MiddleRight:
                    {
                        SizeF s = g.MeasureString(drawValue, this.Font, this.Width);
                        loc = new Point((int)((this.Width - s.Width) - 3), (int)((this.Height / 2 - s.Height / 2)) - 1);
                    } break;
                case System.Drawing.ContentAlignment.TopCenter:
                    {
                        SizeF s = g.MeasureString(drawValue, this.Font, this.Width);
                        loc = new Point((int)(this.Width / 2 - s.Width / 2), 0);
                    } break;
                case System.Drawing.ContentAlignment.TopLeft:
                    {
                        loc = new Point(0, 0);
                    } break;
                case System.Drawing.ContentAlignment.TopRight:
                    {
                        SizeF s = g.MeasureString(drawValue, this.Font, this.Width);
                        loc = new Point((int)((this.Width - s.Width) - 3), 0);
                    } break;
            }

            // Only Y is clamped at 0; text wider than the control gives a negative X.
            RectangleF r = new RectangleF(loc.X, loc.Y < 0 ? 0 : loc.Y, base.Width, base.Height);

            // Masking happens after placement, so the position comes from the unmasked text with
            // its unit.
            if (m_passwordChar > '\0')
            {
                drawValue = string.Empty;
                for (int i = 0; i < m_value.ToString().Length; i++)
                    drawValue += m_passwordChar;

                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    g.DrawString(drawValue, this.Font, brush, r);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    g.DrawString(drawValue, this.Font, brush, r);
            }

            // Visible is set only when it must change, so painting does not touch the child
            // control on every pass.
            if (!InDesignTime)
            {
                if (variableIsEmpty && !m_vpError.Visible)
                    m_vpError.Visible = true;

                if (!variableIsEmpty && m_vpError.Visible)
                    m_vpError.Visible = false;
            }
            else
            {
                m_vpError.Visible = false;
            }

            // In the designer the user group IDs are printed small at top-left, so the assignment
            // is visible on the form.
            if (InDesignTime)
            {
                if (!string.IsNullOrEmpty(UsergroupsString))
                {
                    using (Font drawFont = new Font("Courier New", 7f))
                    using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    {
                        Point drawPoint = new Point(0, 0);

                        g.DrawString(UsergroupsString, drawFont, brush, drawPoint);
                    }
                }
            }
        }
        #endregion

        #region REGION INTERFACE / UserControl

        protected override void Dispose(bool disposing)
        {
            // Detaching both handlers keeps the variables from holding references to a disposed
            // control or calling into it.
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

        /// <summary>
        /// Creates the error picture, a 40 by 40 zoomed image docked left and hidden until
        /// DrawValue shows it. It also turns on double buffering for the custom painting.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_vpError = new VarPicture();
            ((System.ComponentModel.ISupportInitialize)(this.m_vpError)).BeginInit();
            this.SuspendLayout();
            // 
            // m_vpError
            // 
            this.m_vpError.BackgroundImage = Bridelor.Core.Properties.Resources.var_error;
            this.m_vpError.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_vpError.Dock = DockStyle.Left;
            this.m_vpError.ImageOff = null;
            this.m_vpError.ImageOn = null;
            this.m_vpError.Location = new Point(0, 0);
            this.m_vpError.Name = "m_vpError";
            this.m_vpError.Size = new Size(40, 40);
            this.m_vpError.TabIndex = 0;
            this.m_vpError.TabStop = false;
            this.m_vpError.Variable = null;
            this.m_vpError.Visible = false;
            // 
            // VarIn
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.m_vpError);
            this.DoubleBuffered = true;
            this.Name = "VarIn";
            this.Size = new Size(110, 40);
            ((System.ComponentModel.ISupportInitialize)(this.m_vpError)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Explicit interface members forward to the control's own Name and Parent.
        /// </summary>
        string IProcessSetValueControl.Name
        {
            get
            {
                return this.Name;
            }

            set
            {
                this.Name = value;
            }
        }

        Control IProcessSetValueControl.Parent
        {
            get
            {
                return this.Parent;
            }
        }
    }
}
