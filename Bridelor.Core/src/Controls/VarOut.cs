/*
 * Shows the live value of a bound variable as label text, formatted by its type and scaled by
 * configurable factors, and can recolor itself from a second boolean watch variable. Setting
 * Variable subscribes to its ValueChanged event. Each change is posted to the UI thread, where
 * UpdateVarOut stores the value and a receipt timestamp and invalidates the control. OnPaint then
 * calls DrawValue, which builds the text and places it according to ValueAlignment. VariableWatch
 * follows the same subscribe-and-marshal path but drives BackColor and Image through
 * OnValueWatchChanged. Dispose removes both subscriptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TwinCAT.Ads;
using Bridelor.Core;

namespace Bridelor.Core.Controls
{ 
    [ToolboxItem(true)]
    public class VarOut : Label
    {
        /// <summary>
        /// Signature used to marshal UpdateVarOut onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void delegateUpdateVarOut(ItemValueChangedEventArgs e);

        /// <summary>
        /// Last value to display, read by DrawValue during paint; it stays null until the bound
        /// variable reports a non-null value.
        /// </summary>
        private volatile Object m_value;
        /// <summary>
        /// Receipt time of the last change event, boxed as an OLE Automation date double; null
        /// means no event has arrived yet, which DrawValue shows as "no change...".
        /// </summary>
        private volatile Object m_timestamp;
        /// <summary>
        /// Fixed once in the constructor; it only suppresses the error icon while the control is
        /// hosted in the designer.
        /// </summary>
        private bool InDesignTime;
        private ItemVariable m_variableWatch;
        private bool m_variableWatchInverted;
        private Color m_backColorOn = Color.DarkOrange;
        private Color m_backColorOff = Color.Khaki;
        /// <summary>
        /// Last value of the watch variable; only a bool here changes the control's appearance.
        /// </summary>
        private volatile Object m_valueWatch;        
        private IVariable m_variable;
        private bool drawTimestamp;
        /// <summary>
        /// Appended after a space to numeric text and to the placeholder Text.
        /// </summary>
        string m_unit = String.Empty;
        /// <summary>
        /// Backing store for the overridden Text; DrawValue draws it only while no variable is
        /// bound.
        /// </summary>
        string m_text = String.Empty;
        private bool _useValueScaled;
        /// <summary>
        /// -1 leaves the number unformatted, 0 rounds to an integer, and a positive count builds a
        /// fixed-point format string.
        /// </summary>
        private int decimalDigits = -1;
        /// <summary>
        /// The scaled value is divided by 10 to this power, so 2 turns 12346 into 123.46.
        /// </summary>
        private int decimalPlace = 0;
        /// <summary>
        /// Divisor applied to numeric values after ValueFactor, alongside the DecimalPlace
        /// division.
        /// </summary>
        private Int64 timeFactor = 1;
        private double factorValue = 1;
        /// <summary>
        /// Composite format string that receives the TimeSpan as argument 0.
        /// </summary>
        private string timeSpanFormat = "{0:%dd}d {0:%hh}h {0:%m}m {0:%s}s {0:%fff}ms";
        private ContentAlignment m_valueAlignment = ContentAlignment.MiddleCenter;
        private Image imageOn;
        private Image imageOff;
        private IContainer components;

        public VarOut()
        {
            InitializeComponent();
            AutoSize = false;                  
            BackColor = Color.Khaki;                      
            DoubleBuffered = true;
            DoubleClick += new EventHandler(VarOut_DoubleClick);
            // The usage mode is read once here, so a control built at design time keeps that flag
            // for its whole lifetime.
            if (System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime ) this.InDesignTime = true;
            else this.InDesignTime = false;
        }

        /// <summary>
        /// Opens a separate topmost scope window for ADS or OPC items, and a new one on every
        /// double-click; other IVariable types do nothing.
        /// </summary>
        private void VarOut_DoubleClick(object sender, EventArgs e)
        {
            if (this.Variable != null && this.Variable as ItemAds != null)
            {
                FormScopeView f = new FormScopeView();
                f.Init((ItemAds)this.Variable);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.TopMost = true;
                f.Show(); 
            }
            if (this.Variable != null && this.Variable as ItemOpc != null)
            {
                FormScopeView f = new FormScopeView();
                f.Init((ItemOpc)this.Variable);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.TopMost = true;
                f.Show();
            }
        }

        #region Variable

        public IVariable Variable
        {
            get
            {
                return m_variable;
            }
            set
            {
                // The old handler is removed before the field is replaced, so assigning the same
                // variable twice never leaves a duplicate subscription. m_value is not cleared, so
                // the previous value stays on screen until the new variable supplies a non-null
                // one.
                if (m_variable != null)
                {
                    m_variable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                    m_variable = null;
                }

                m_variable = value;
                OnVariableChanged();
            }
        }

        #endregion

        #region Draw Timestamp

        [DefaultValue(false)]
        public bool DrawTimestamp
        {
            get { return drawTimestamp; }
            set
            {
                drawTimestamp = value;
                this.Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// When true, change events store the variable's ValueScaled instead of the raw event
        /// value; the initial value set in OnVariableChanged is always the raw Value.
        /// </summary>
        [DefaultValue(false)]
        public bool UseValueScaledToDisplay
        {
            get { return _useValueScaled; }
            set {
                _useValueScaled = value;
                this.Invalidate(); 
            }

        }


        #region Unit

        public string Unit
        {
            get { return m_unit; }
            set
            {
                m_unit = value;
                this.Invalidate();
            }
        }

        #endregion

        #region Text

        /// <summary>
        /// Stored in m_text rather than passed to the base Label, so the label's own text property
        /// and painting never see it.
        /// </summary>
        public override string Text
        {
            get { return m_text; }
            set
            {
                m_text = value;
                this.Invalidate();
            }
        }

        #endregion

        [DefaultValue(-1)]
        public int DecimalDigits
        {
            get { return decimalDigits; }
            set
            {
                // -1 : do nothing
                // 0 : round to 0 decimal places
                decimalDigits = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Factor of PLC
        /// </summary>
        [DefaultValue(0)]
        public int DecimalPlace
        {
            get { return decimalPlace; }
            set
            {
                decimalPlace = value;
                this.Invalidate();
            }
        }
 

        /// <summary>
        /// Divisor for numeric display; TimeSpan, bool and string values ignore it.
        /// </summary>
        [DefaultValue(1)]
        public Int64 TimeFactor
        {
            get { return timeFactor ; }
            set
            {
                timeFactor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Multiplier applied to numeric values before TimeFactor and DecimalPlace divide them.
        /// </summary>
        [DefaultValue(1d)]
        public double ValueFactor
        {
            get { return factorValue; }
            set
            {
                factorValue = value;
                this.Invalidate();
            }
        }


        [DefaultValue("{0:%dd}d {0:%hh}h {0:%m}m {0:%s}s {0:%fff}ms")]
        public string TimeSpanFormat
        {
            get { return timeSpanFormat; }
            set
            {
                timeSpanFormat = value;
                this.Invalidate();
            }
        }

        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        public ContentAlignment ValueAlignment
        {
            get { return m_valueAlignment; }
            set
            {
                m_valueAlignment = value;
                this.Invalidate();
            }
        }
        #region Is Error

        /// <summary>
        /// Setting this does not repaint; the color takes effect on the next watch update or on an
        /// inversion change.
        /// </summary>
        public Color BackColorOff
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

        public Color BackColorOn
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

        #endregion

        #region Variable Watch

        /// <summary>
        /// Unlike Variable, the stored watch value is kept when a new watch variable whose Value is
        /// null is assigned, so the old color stays until that variable raises a change.
        /// </summary>
        public ItemVariable VariableWatch
        {
            get
            {
                return m_variableWatch;
            }
            set
            {
                if (m_variableWatch != null)
                {
                    m_variableWatch.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variableWatch_ValueChanged);
                }
                m_variableWatch = value;
                OnVariableWatchChanged();
            }
        }

        /// <summary>
        /// ImageOn and ImageOff are applied only when both are set.
        /// </summary>
        public Image ImageOn
        {
            get
            {
                return imageOn;

            }
            set
            {
                imageOn = value;
            }
        }

        public Image ImageOff
        {
            get
            {
                return imageOff;
            }
            set
            {
                imageOff = value;
            }
        }

        /// <summary>
        /// Changing the inversion reapplies the colors immediately from the last stored watch
        /// value.
        /// </summary>
        public bool VariableWatchInverted
        {
            get
            {
                return m_variableWatchInverted;
            }
            set
            {
                m_variableWatchInverted = value;
                OnValueWatchChanged();
            }
        }

        #endregion

        #region Disable Value Changed Event

        /// <summary>
        /// When true, value change events are dropped before they reach the UI thread; watch events
        /// are still handled.
        /// </summary>
        public bool DisableValueChangedEvent { get; set; }
        #endregion

        #region Hide Properties

        /// <summary>
        /// Overridden only to declare false as the designer default, which matches what the
        /// constructor sets.
        /// </summary>
        [DefaultValue(false)]
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        [DefaultValue(typeof(Color), "Khaki")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(110, 40);
            }
        }

        #endregion

        #region Paint

        /// <summary>
        /// Draw text-value
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e) {
            // base.OnPaint is not called, so all foreground content comes from DrawValue.
            Graphics g = e.Graphics;
            this.DrawValue(g);
        }

        #endregion

        #region ValueChanged Events

        private void m_variable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // Dropped events are not queued, so the display catches up only on the next change
            // after this flag is cleared.
            if (this.DisableValueChangedEvent == true) return;
            delegateUpdateVarOut del = new delegateUpdateVarOut(UpdateVarOut);
            // BeginInvoke posts the update and returns at once; the event source does not wait for
            // the repaint.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(del, new object[] { e });
                return;
            }
            UpdateVarOut(e);
        }

        /// <summary>
        /// Runs on the UI thread. The timestamp is local wall-clock time at receipt, not a time
        /// taken from the source.
        /// </summary>
        private void UpdateVarOut(ItemValueChangedEventArgs e)
        {
            if (m_variable != null)
            {
                if (_useValueScaled)
                {
                    try
                    {
                        // The cast to ItemVariable or the conversion can throw for other variable
                        // types or non-numeric values; either failure falls back to the raw event
                        // value.
                        m_value = Convert.ToDouble(((ItemVariable)m_variable).ValueScaled);
                    }
                    catch
                    {
                        m_value = e.Value;
                    }
                }
                else m_value = e.Value;
                this.m_timestamp = DateTime.Now.ToOADate();
            }
            this.Invalidate();
        }

        #region Variable Watch


        /// <summary>
        /// Seeds m_value from the current value so a reading shows before the first change event,
        /// while m_timestamp stays null until that event arrives.
        /// </summary>
        private void OnVariableChanged()
        {
            if (m_variable != null)
            {
                m_variable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);

                if (m_variable.Value != null)
                {
                    m_value = m_variable.Value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Mirrors OnVariableChanged for the watch variable and applies the colors at once when a
        /// value is already present.
        /// </summary>
        private void OnVariableWatchChanged()
        {
            if (m_variableWatch != null)
            {
                m_variableWatch.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variableWatch_ValueChanged);

                if (m_variableWatch.Value != null)
                {
                    m_valueWatch = m_variableWatch.Value;
                    OnValueWatchChanged();
                }
            }
        }

        /// <summary>
        /// Takes EventArgs so it can re-post itself with the same arguments; the re-posted call
        /// runs on the UI thread and skips this branch.
        /// </summary>
        private void m_variableWatch_ValueChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(m_variableWatch_ValueChanged), new object[] { sender, e });
                return;
            }
            if (m_variableWatch != null)
            {
                m_valueWatch = m_variableWatch.Value;
            }
            OnValueWatchChanged();
        }

        /// <summary>
        /// A null or non-bool watch value leaves the colors and image unchanged. For example, with
        /// inversion on and a watch value of false, the control gets BackColorOn and ImageOn.
        /// </summary>
        private void OnValueWatchChanged()
        {
            if (m_valueWatch is bool)
            {
                if (m_variableWatchInverted)
                {
                    this.BackColor = (!(bool)m_valueWatch) ? m_backColorOn : m_backColorOff;
                    if ((this.imageOff != null) && (this.imageOn != null))
                    {
                        this.Image = (!(bool)this.m_valueWatch) ? this.imageOn : this.imageOff;
                    }
                }
                else
                {
                    this.BackColor = ((bool)m_valueWatch) ? m_backColorOn : m_backColorOff;
                    if ((this.imageOff != null) && (this.imageOn != null))
                    {
                        this.Image = ((bool)this.m_valueWatch) ? this.imageOn : this.imageOff;
                    }
                }
            }
        }

        #endregion

        #endregion

        #region DrawText

        /// <summary>
        /// The branch is chosen by the runtime type of m_variable.Value, not of m_value. With
        /// UseValueScaledToDisplay, a double stored in m_value is still formatted by the raw
        /// variable's type branch.
        /// </summary>
        private void DrawValue(Graphics g)
        {
            bool isError = false;
            string text = String.Empty;
            
            
            
            // No variable: the placeholder Text and unit are drawn with the error
            // icon.
            if (m_variable == null)
            {
                // Normalises a null Unit to empty before it is concatenated.
                if (String.IsNullOrEmpty(m_unit))
                {
                    m_unit = String.Empty;
                }
                // A Text of "---" with a Unit of "mm" yields "--- mm".
                text = m_text + " " + m_unit;
                isError = true;
            }
            else
            {
                isError = false;

                // A variable with no value yet is shown as "0" with the error icon. The "0" is
                // kept in a local only.
                Object value = m_value;
                if (value == null)
                {
                    value = "0";
                    isError = true;
                }

                if (String.IsNullOrEmpty(m_unit))
                {
                    m_unit = String.Empty;
                }

                // Trace: value 12346, factor 1, time factor 1, DecimalPlace 2 gives 123.46;
                // DecimalDigits 1 builds the format "0.0" and yields "123.5 mm", with the decimal
                // separator taken from the current culture.
                if (m_variable.Value is Double || m_variable.Value is float)
                {
                    double val = Convert.ToDouble(value);
                    val *= factorValue;
                    val /= timeFactor;
                    val /= Math.Pow(10, decimalPlace);
                    if (decimalDigits >= 0)
                    {
                        // Math.Round with no MidpointRounding argument rounds half to even, so 2.5
                        // shows as 2 and 3.5 as 4.
                        if (decimalDigits == 0) text = Math.Round(val, decimalDigits).ToString() + " " + m_unit;
                        else
                        {
                            string format = "0.";
                            for (int i = 0; i < decimalDigits; i++)
                            {
                                format += "0";
                            }
                            text = val.ToString(format) + " " + m_unit;
                        }
                    }
                    else
                    {
                        text = val.ToString() + " " + m_unit;
                    }
                }
                else if (m_variable.Value is Boolean)
                {
                    // Booleans are shown as "True" or "False" without the unit or any scaling.
                    bool val = Convert.ToBoolean(value);

                    if (val == true)
                    {
                        text = "True";
                    }
                    else
                    {
                        text = "False";
                    }
                }
                else if (m_variable.Value is TimeSpan)
                {
                    // Reads m_variable.Value directly, so the "0" placeholder and the stored
                    // m_value are ignored for TimeSpan values.
                    TimeSpan t = (TimeSpan)m_variable.Value;
                    if (timeSpanFormat != null)
                    {
                        text = string.Format(timeSpanFormat, t); //"{0:%dd}d {0:%hh}h {0:%m}m {0:%s}s {0:%fff}ms"
                    }
                    else text = t.Days.ToString() + "d " + t.Hours.ToString() + "h " + t.Minutes + "m " + t.Seconds.ToString() + "s "; 
                }
                else if (m_variable.Value is int || m_variable.Value is short || m_variable.Value is ushort ||
                           m_variable.Value is uint || m_variable.Value is ulong || m_variable.Value is long ||
                           m_variable.Value is sbyte)
                {
                    double val = Convert.ToDouble(value);
                    val *= factorValue;
                    val /= timeFactor;
                    val /= Math.Pow(10, decimalPlace);
                    if (decimalDigits >= 0)
                    {
                        if (decimalDigits == 0) text = Math.Round(val, decimalDigits).ToString() + " " + m_unit;
                        else
                        {
                            string format = "0.";
                            // A formatting failure is shown as "f.err" with the value and the
                            // format string instead of failing the paint.
                            try
                            {
                                for (int i = 0; i < decimalDigits; i++)
                                {
                                    format += "0";
                                }
                                text = val.ToString(format) + " " + m_unit;
                            }
                            catch
                            {
                                text = $"f.err ({value}, {format})";
                            }
                        }
                    }
                    else
                    {
                        text = val.ToString() + " " + m_unit;
                    }
                }
                else if (m_variable.Value is String)
                {
                    // Shown as-is, without the unit; an unset value shows the "0" placeholder.
                    text = value.ToString();
                }
                else
                {
                    // Any other type is scaled the same way but never rounded by DecimalDigits. A
                    // value that cannot become a double is shown as "c.err" with the value.
                    try
                    {
                        double val = Convert.ToDouble(value);
                        val *= factorValue;
                        val /= timeFactor;
                        val /= Math.Pow(10, decimalPlace);
                        text = val.ToString() + " " + m_unit;
                    }
                    catch (Exception)
                    {
                        text = $"c.err ({value})";

                    }
                    
                }
            }

            // The text is positioned from a measured size. Each offset is width or height minus
            // the text size, halved for centred alignments.
            Point pntValue = new Point(0, 0);
            Single height = Convert.ToSingle(this.Height);
            Single width = Convert.ToSingle(this.Width);
            SizeF v;


            switch (m_valueAlignment)
            {
                case ContentAlignment.BottomCenter:
                    // Measuring with the control width as the limit accounts for wrapping, so the
                    // measured height includes every wrapped line.
                    v = g.MeasureString(text, this.Font, this.Width);
                    pntValue = new Point(Convert.ToInt32(width / 2 - v.Width / 2), Convert.ToInt32(height - v.Height));
                    break;
                case ContentAlignment.BottomLeft:
                    v = g.MeasureString(text, this.Font, this.Width);
                    // BottomLeft adds one pixel to Y, unlike the other bottom alignments.
                    pntValue = new Point(0, Convert.ToInt32(height - v.Height + 1));
                    break;
                case ContentAlignment.BottomRight:
                    v = g.MeasureString(text, this.Font, this.Width);
                    pntValue = new Point(Convert.ToInt32(width - v.Width), Convert.ToInt32(height - v.Height));
                    break;
                case ContentAlignment.MiddleCenter:
                    v = g.MeasureString(text, this.Font, this.Width);
                    pntValue = new Point(Convert.ToInt32(width / 2 - v.Width / 2), Convert.ToInt32(height / 2 - v.Height / 2));
                    break;
                case ContentAlignment.MiddleLeft:
                    v = g.MeasureString(text, this.Font, this.Width);
                    pntValue = new Point(0, Convert.ToInt32(height / 2 - v.Height / 2));
                    break;
                case ContentAlignment.MiddleRight:
                    v = g.MeasureString(text, this.Font, this.Width);
                    pntValue = new Point(Convert.ToInt32(width - v.Width), Convert.ToInt32(height / 2 - v.Height / 2));
                    break;
                case ContentAlignment.TopCenter:
                    v = g.MeasureString(text, this.Font, this.Width);
                    pntValue = new Point(Convert.ToInt32(width / 2 - v.Width / 2), 0);
                    break;
                // TopLeft needs no measurement because the text starts at the origin.
                case ContentAlignment.TopLeft:
                    pntValue = new Point(0, 0);
                    break;
                case ContentAlignment.TopRight:
                    v = g.MeasureString(text, this.Font, this.Width);
                    pntValue = new Point(Convert.ToInt32(width - v.Width), 0);
                    break;
            }

            // Y is clamped to 0, so text taller than the control stays anchored at the top; X is
            // not clamped.
            RectangleF rect = new RectangleF(pntValue.X, pntValue.Y < 0 ? 0 : pntValue.Y, width, height);
            using (SolidBrush brush = new SolidBrush(this.ForeColor)) g.DrawString(text, this.Font, brush, rect);

            if (drawTimestamp)
            {
                // The font is created on every paint with a timestamp and disposed after drawing.
                Font fnt = new Font("Courier New", 7);
                Point pnt = new Point(0, 0);

                string sTime;
                if (this.m_timestamp != null)
                {
                    // m_timestamp always holds a boxed double written by UpdateVarOut, so this
                    // unboxing cast matches.
                    DateTime t = DateTime.FromOADate((double)this.m_timestamp);
                    sTime = t.ToLongTimeString() + "." + t.Millisecond.ToString("000");
                }
                else
                {
                    sTime = "no change...";
                }


                // The timestamp goes to the bottom-right corner, except when the value itself is
                // bottom-right, where it moves to the top-left.
                switch (m_valueAlignment)
                {
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopRight:
                        SizeF vtime = g.MeasureString(sTime, fnt);
                        pnt = new Point(Convert.ToInt32(width - vtime.Width), Convert.ToInt32(height - vtime.Height));
                        break;
                    case ContentAlignment.BottomRight:
                        pnt = new Point(0, 0);
                        break;
                }

                using (SolidBrush brush = new SolidBrush(this.ForeColor)) g.DrawString(sTime, fnt, brush, pnt);
                fnt.Dispose();
            }

            // The icon is a square of Height minus 6 at (3, 3); a 40-pixel-high control draws it
            // at 34 by 34.
            if (isError && !InDesignTime)
            {
                g.DrawImage(Bridelor.Core.Properties.Resources.var_error, 3,3, this.Height - 6, this.Height - 6);
            }

            
        }
        #endregion      

        /// <summary>
        /// Unsubscribing here stops the variables from holding a reference to the disposed control
        /// and calling into it after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_variable != null) m_variable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                if (m_variableWatch != null) m_variableWatch.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variableWatch_ValueChanged);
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
            // VarOut
            //
            this.BorderStyle = BorderStyle.Fixed3D;            
            this.Size = new System.Drawing.Size(110, 40);
            this.ResumeLayout(false);

        }

        #endregion

        
    }
}
