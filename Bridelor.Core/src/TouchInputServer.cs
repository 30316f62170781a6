using System.Windows.Forms;
using Bridelor.Core.Controls;

namespace Bridelor.Core
{
    /// <summary>
    /// Shows the on-screen input of a touch control: the big or the small keyboard, or the numpad.
    /// Each form is made once and only hidden after an input, so it is shown again next time.
    /// </summary>
    public class TouchInputServer
    {
        private TouchKeyboardBig m_keyboardBig;
        private TouchKeyboardSmall m_keyboardSmall;
        private TouchNumpad m_numpad;

        /// <summary>
        /// Null until Init; controls show no touch input before.
        /// </summary>
        public static TouchInputServer touchInput { get; private set; }

        public static void Init()
        {
            if (touchInput == null)
                touchInput = new TouchInputServer();
        }

        /// <summary>
        /// Automatic gives the keyboard for a text variable and the numpad for any other.
        /// </summary>
        public void ShowTouchInput(Control control, IVariable variable, object value, TouchInputType touchInputType)
        {
            if (touchInputType == TouchInputType.Automatic)
                touchInputType = variable.Value is string ? TouchInputType.TouchKeyboard : TouchInputType.TouchNumpad;

            ShowTouchInput(control, touchInputType);
        }

        /// <summary>
        /// Without a variable, Automatic gives the big keyboard.
        /// </summary>
        public void ShowTouchInput(Control control, TouchInputType touchInputType)
        {
            Form form;
            switch (touchInputType)
            {
                case TouchInputType.TouchNumpad:
                    if (m_numpad == null)
                        m_numpad = new TouchNumpad();
                    form = m_numpad;
                    break;
                case TouchInputType.TouchKeyboardSmall:
                    if (m_keyboardSmall == null)
                        m_keyboardSmall = new TouchKeyboardSmall();
                    form = m_keyboardSmall;
                    break;
                default:
                    if (m_keyboardBig == null)
                        m_keyboardBig = new TouchKeyboardBig();
                    form = m_keyboardBig;
                    break;
            }

            // Mono disables the hidden form when a modal dialog (the login) starts.
            form.Enabled = true;
            form.TopMost = true;
            form.Show();
            form.Activate();
            // Set once the form is visible, so it can focus its box and select the old value.
            ((ITouchForm)form).ControlToSend = control;
        }
    }
}
