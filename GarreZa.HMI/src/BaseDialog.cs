namespace GarreZa.HMI
{
    /// <summary>
    /// Common base of the PDA dialogs: a form without taskbar entry and without minimize and
    /// maximize boxes.
    /// </summary>
    public class BaseDialog : Form
    {
        public BaseDialog()
        {
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }
    }
}
