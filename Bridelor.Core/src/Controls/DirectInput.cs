using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Types text into the focused text box of the open forms, in the notation of SendKeys: "\b"
    /// deletes the selection or the character before the caret, a character in braces such as
    /// "{+}" stands for itself, every other character is inserted in place of the selection.
    /// </summary>
    internal static class DirectInput
    {
        internal static void Send(string keys)
        {
            TextBoxBase target = null;
            foreach (Form form in Application.OpenForms)
            {
                target = FindFocused(form) as TextBoxBase;
                if (target != null)
                    break;
            }

            if (target == null)
                return;

            for (int i = 0; i < keys.Length; i++)
            {
                if (keys[i] == '\b')
                {
                    if (target.SelectionLength == 0 && target.SelectionStart > 0)
                        target.Select(target.SelectionStart - 1, 1);
                    target.SelectedText = string.Empty;
                }
                else if (keys[i] == '{' && i + 2 < keys.Length && keys[i + 2] == '}')
                {
                    target.SelectedText = keys[i + 1].ToString();
                    i += 2;
                }
                else
                {
                    target.SelectedText = keys[i].ToString();
                }
            }
        }

        private static Control FindFocused(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.Focused)
                    return control;

                Control found = FindFocused(control);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
