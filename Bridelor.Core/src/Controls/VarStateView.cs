/*
 * Translates a numeric state into a label text by looking it up in a designer-editable list of
 * State entries. Assigning Variable subscribes to ValueChanged and runs the handler once. The
 * handler marshals to the UI thread with BeginInvoke and copies the item's current Value into
 * Value, whose setter calls OnValueChanged to search Items and set Text. Value can also be set
 * directly, in which case the next change from the item overwrites it.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bridelor.Core;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Label mapping an Int16 variable to the text of the matching Items entry. Anything else shows
    /// "Invalid State".
    /// </summary>
    [ToolboxItem(true)]
    public class VarStateView : Label
    {
        /// <summary>
        /// One mapping entry. When values are duplicated, the first entry in Items wins.
        /// </summary>
        [DisplayName("State")]
        public class State {
            public String Text { get;set; }
            public Int16 Value { get;set; }

            /// <summary>
            /// A public parameterless constructor lets designer-generated code create entries and
            /// then set Text and Value.
            /// </summary>
            public State() { }
        }

        private IVariable m_variable;
        private System.ComponentModel.IContainer components;
        
        public VarStateView()
        {           
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.TextAlign = ContentAlignment.MiddleCenter;

            // Created here because the designer serializes Items as Content, adding entries to
            // this instance.
            this.Items = new Collection<State>();
        }

        public IVariable Variable {
            get {
                return m_variable;
            }

            set {
                // A null assignment is ignored and keeps the last variable.
                if (value != null) {
                    if (m_variable != null) {
                        // The method group converts to a delegate equal to the one added in
                        // OnVariableChanged, so this removes that subscription.
                        m_variable.ValueChanged -= m_variableValueChanged;
                    }
                    m_variable = value;
                    OnVariableChanged();
                }
            }
        }

        /// <summary>
        /// Backing store for Value; writing it directly does not call OnValueChanged.
        /// </summary>
        private Object m_Value { get;  set; }
        
        /// <summary>
        /// Setting Value always rewrites Text, even when the new value equals the old one.
        /// </summary>
        public object Value {
            get {
                return m_Value;
            }
            set {
                m_Value = value;
                OnValueChanged();
            }
        }
       
        
        /// <summary>
        /// Content serialization makes the designer add entries to the existing collection instead
        /// of assigning a new one.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        public Collection<State> Items { get; set; }

        #region Hide Properties

        [DefaultValue(typeof(ContentAlignment),"MiddleCenter")]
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
                m_variable.ValueChanged+= new EventHandler<ItemValueChangedEventArgs>(m_variableValueChanged);
                // Null args are fine because the handler reads the item's Value directly.
                m_variableValueChanged(m_variable,null); 
            }
        }
      
        private void m_variableValueChanged(object sender, ItemValueChangedEventArgs e) {
            if (this.InvokeRequired) {
                // The post does not block the notifying thread. The item's Value is read only when
                // the UI thread runs the lambda, so it may be newer than the change that triggered
                // it.
                this.BeginInvoke(new Action(() => m_variableValueChanged(sender, e)));
                return;
            }
            this.Value = m_variable.Value;             
        }

        private void OnValueChanged()
        {
            // Only a boxed Int16 can match. An int of the same number, null, or an empty Items
            // gives "Invalid State".
            if ((this.Value is Int16) && (Items.Any()))
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    // Convert.ToInt16 here only unboxes, because the type test above already
                    // passed. E.g. Items {0 "Off", 1 "On"} with value 1 shows "On", while 5 shows
                    // "Invalid State".
                    if (Convert.ToInt16(this.Value) == Items[i].Value)
                    {
                        this.Text = Items[i].Text;
                        return;
                    }
                }
                
            }
            this.Text = "Invalid State";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_variable != null))
            {
                // Removes the subscription so the item no longer calls into the disposed control.
                m_variable.ValueChanged -= m_variableValueChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
