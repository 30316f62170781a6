/*
 * Binds a label to an ItemVariable and replaces its Text with one of eight configurable status
 * strings each time the variable reports a new value. Assigning Variable unsubscribes the old
 * variable, subscribes the new one and at once sends its current value through the same handler
 * that later change events use. The handler moves itself onto the UI thread, stores the value and
 * maps integer values 0 to 7 to StatusText0 through StatusText7. Dispose removes the subscription
 * so the variable stops calling into a disposed label.
 */
using Bridelor.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Shows one of eight fixed status texts chosen by the integer value of Variable.
    /// </summary>
    [ToolboxItem(true)]
    public class VarLabel : Label
    {
        #region VALUE_CHANGED_DELEGATE
        /// <summary>
        /// Has the same signature as the change handler, so the handler can pass itself to Invoke
        /// when a change arrives on another thread.
        /// </summary>
        private delegate void ValueChangedDelegate(object sender, ItemValueChangedEventArgs e);
        #endregion
        /// <summary>
        /// Holds the last received value. When the handler runs with no variable bound, the switch
        /// is evaluated again on this stored value.
        /// </summary>
        private volatile object m_value;

        private List<LanguageItem> languageItems;

        private ItemVariable m_variable;
        /// <summary>
        /// Each text stays null until it is set, so a value that selects an unset text assigns null
        /// to Text.
        /// </summary>
        private string _statusText0;
        private string _statusText1;
        private string _statusText2;
        private string _statusText3;
        private string _statusText4;
        private string _statusText5;
        private string _statusText6;
        private string _statusText7;

        private System.ComponentModel.IContainer components;

        public VarLabel() : base()
        {
            this.InitializeComponent();
        }

        public ItemVariable Variable
        {
            get
            {
                return m_variable;
            }
            set
            {
                // Without this unsubscribe, a label bound to a second variable would still react
                // to changes from the first.
                if (m_variable != null)
                {
                    m_variable.ValueChanged -= m_variable_ValueChanged;
                }
                m_variable = value;
                OnVariableChanged();
            }
        }

        /// <summary>
        /// Changing a status text does not update Text right away. The new text shows only at the
        /// next value change.
        /// </summary>
        public string StatusText0 { get => _statusText0; set => _statusText0 = value; }
        public string StatusText1 { get => _statusText1; set => _statusText1 = value; }
        public string StatusText2 { get => _statusText2; set => _statusText2 = value; }
        public string StatusText3 { get => _statusText3; set => _statusText3 = value; }
        public string StatusText4 { get => _statusText4; set => _statusText4 = value; }
        public string StatusText5 { get => _statusText5; set => _statusText5 = value; }
        public string StatusText6 { get => _statusText6; set => _statusText6 = value; }
        public string StatusText7 { get => _statusText7; set => _statusText7 = value; }

        #region REGION CTOR & OVERRIDES
        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            base.OnBackgroundImageChanged(e);

        }
        #endregion

        #region REGION ON_VARIABLE
        private void OnVariableChanged()
        {
            // Assigning null leaves the current Text as it is.
            if (m_variable != null)
            {
                m_variable.ValueChanged += m_variable_ValueChanged;
                // Shows the text for the current value as soon as a variable is bound.
                m_variable_ValueChanged(null, new ItemValueChangedEventArgs(m_variable.Value));
            }
        }

        private void m_variable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // ValueChanged can arrive off the UI thread. Invoke re-enters this method on the UI
            // thread and blocks the caller until it has run.
            if (this.InvokeRequired)
            {
                ValueChangedDelegate d = new ValueChangedDelegate(m_variable_ValueChanged);
                this.Invoke(d, new object[]
                {
                    sender,
                    e
                });
            }
            else
            {
                // With no variable bound the previous value is kept.
                if (m_variable != null)
                {
                    // The value is taken from the event arguments, not read again from the
                    // variable. For example, e.Value 3 selects StatusText3.
                    m_value = e.Value;
                }

                // Only byte, Int16 and Int32 select a text. Any other type, including Int64 or
                // bool, leaves Text unchanged.
                if (m_value is byte || m_value is Int16 || m_value is Int32)
                {
                    // A byte 5 selects StatusText5, while an Int32 -1 or 8 falls to the default
                    // text.
                    switch (Convert.ToInt32(m_value))
                    {
                        case 0:
                            this.Text = _statusText0;
                            break;
                        case 1:
                            this.Text = _statusText1;
                            break;
                        case 2:
                            this.Text = _statusText2;
                            break;
                        case 3:
                            this.Text = _statusText3;
                            break;
                        case 4:
                            this.Text = _statusText4;
                            break;
                        case 5:
                            this.Text = _statusText5;
                            break;
                        case 6:
                            this.Text = _statusText6;
                            break;
                        case 7:
                            this.Text = _statusText7;
                            break;
                        // Values outside 0 to 7, negatives included, get this fixed fallback text.
                        default:
                            this.Text = "-- kein Text vorhanden --";
                            break;
                    }
                }

                base.Invalidate();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Removes the handler so later value changes no longer reach this disposed label.
            if (disposing && (m_variable != null))
            {
                m_variable.ValueChanged -= m_variable_ValueChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VarLabel
            // 
            this.Name = "VarLabel";
            this.Size = new Size(186, 87);
            this.ResumeLayout(false);
        }
    }
}
