/*
 * Displays an item's current value as plain text in a bordered label, using Label's own text
 * drawing rather than custom painting. Assigning Variable subscribes to the item's ValueChanged
 * event and at once pushes the current value through the same handler. That handler marshals to
 * the UI thread synchronously and writes the value's ToString into Text. Dispose removes the
 * subscription.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bridelor.Core;

namespace Bridelor.Core.Controls {
    /// <summary>
    /// Label that shows the variable's value via ToString, with no unit or scaling, using Label's
    /// own text drawing.
    /// </summary>
    [ToolboxItem(true)]
    public class VarOutText : Label
    {
        /// <summary>
        /// Last value received from the item and the source of Text after each change. It is
        /// written only on the UI thread, after the marshalling in the handler.
        /// </summary>
        private volatile Object m_value;
        private ItemVariable m_variable;
        private IContainer components;

        /// <summary>
        /// BackColor, BorderStyle and TextAlign are set to the values named by the DefaultValue
        /// attributes below, so the designer treats them as unchanged and does not serialize them.
        /// </summary>
        public VarOutText() {
            this.InitializeComponent();
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.TextAlign = ContentAlignment.MiddleCenter;
        }

        public ItemVariable Variable {
            get {
                return m_variable;
            }

            set {
                // A null assignment is ignored, so the last variable keeps driving the text.
                if (value != null) {
                    if (m_variable != null) {
                        m_variable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                    }
                    m_variable = value;
                    OnVariableChanged();
                }
            }
        }

        protected override void OnBackgroundImageChanged(EventArgs e) {
            base.OnBackgroundImageChanged(e);
        }

        #region Hide Properties

        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        public override ContentAlignment TextAlign
        {
            get { return base.TextAlign; }
            set { base.TextAlign = value; }
        }

        [DefaultValue(typeof(Color), "WhiteSmoke")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        [DefaultValue(typeof(BorderStyle), "Fixed3D")]
        public override BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        [DefaultValue(typeof(bool), "true")]
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(110, 40);
            }
        }

        #endregion
        private void OnVariableChanged() {
            if(m_variable != null) {
                // Subscribing before reading the current value means a change arriving in between
                // is still delivered, at worst repeating the same text.
                m_variable.ValueChanged+= new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                // Pushes the current value through the handler so the text is filled before the
                // first change.
                m_variable_ValueChanged(null,new ItemValueChangedEventArgs(m_variable.Value));
            }
        }

        /// <summary>
        /// Its signature matches the handler, so Invoke can call the handler itself again on the UI
        /// thread.
        /// </summary>
        private delegate void ValueChangedDelegate(object sender, ItemValueChangedEventArgs e);

        private void m_variable_ValueChanged(object sender, ItemValueChangedEventArgs e) {            
                // Invoke is synchronous and blocks the notifying thread until the text is set.
                if (this.InvokeRequired) {
                    ValueChangedDelegate s = new ValueChangedDelegate(m_variable_ValueChanged);
                    this.Invoke(s, new object[] { sender, e });
                    // Returning here keeps the text from also being set on the calling thread.
                    return;
                }

                if (m_variable != null) {
                    m_value = e.Value;
                }

                // A null value shows empty text.
                this.Text = m_value != null ? m_value.ToString() : String.Empty;
             
        }

        /// <summary>
        /// Removing the handler stops the item from holding a reference to this control and from
        /// calling into it after disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            if(disposing && (m_variable != null)) {
                m_variable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
