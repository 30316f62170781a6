namespace Bridelor.Core.Dialogs
{
    /// <summary>
    /// Information with an OK button: the error box's layout with the information icon.
    /// </summary>
    public class MessageBoxInfo : MessageBoxError
    {
        public MessageBoxInfo()
        {
            this.m_pbIcon.BackgroundImage = global::Bridelor.Core.Properties.Resources.info;
            this.Name = "MessageBoxInfo";
            this.Text = "Information";
        }
    }
}
