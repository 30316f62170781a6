using System;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// On-screen numpad for numbers, the counterpart of TouchKeyboardSmall: the form is hidden
    /// rather than closed, and Enter writes the text of the box to a VarIn target.
    /// </summary>
    public partial class TouchNumpad : Form, ITouchForm
    {
        Control m_controlToSend = null;

        public TouchNumpad()
        {
            InitializeComponent();

            m_tbInput.KeyDown += new KeyEventHandler(m_tbInput_KeyDown);
        }

        public Control ControlToSend
        {
            get { return m_controlToSend; }
            set
            {
                m_controlToSend = value;
                OnControlToSendChanged();
            }
        }

        public Type TypeValue { get; set; }

        public IVariable Variable { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (m_tbInput.CanFocus)
            {
                m_tbInput.Focus();
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            if (m_tbInput.CanFocus)
            {
                m_tbInput.Focus();
            }
        }

        /// <summary>
        /// A VarIn target preloads its value; selecting it lets the first key replace it.
        /// </summary>
        private void OnControlToSendChanged()
        {
            if (m_controlToSend is VarIn)
            {
                m_tbInput.Text = (m_controlToSend as VarIn).Value.ToString();
                m_tbInput.PasswordChar = (m_controlToSend as VarIn).PasswordChar;
            }

            if (m_tbInput.CanFocus)
            {
                m_tbInput.Focus();
                m_tbInput.SelectAll();
            }
        }

        /// <summary>
        /// Shared click handler of the digit, sign and decimal separator keys.
        /// </summary>
        private void KeyButton(object sender, EventArgs e)
        {
            m_tbInput.Focus();
            DirectInput.Send((sender as Button).Text);
        }

        private void m_btDelete_Click(object sender, EventArgs e)
        {
            m_tbInput.Focus();
            DirectInput.Send("\b");
        }

        private void m_tbInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                m_btEnter_Click(null, null);
            }
        }

        private void m_btEnter_Click(object sender, EventArgs e)
        {
            if (m_controlToSend is VarIn)
            {
                (m_controlToSend as VarIn).Value = m_tbInput.Text;
            }
            Hide();
        }

        private void m_btEsc_Click(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
