/*
 * Modal yes/no question dialog: Message fills the label, and each button sets DialogResult and
 * closes the form, so ShowDialog returns Yes or No. Button captions come from the form resources.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Bridelor.Core.Dialogs
{
    public partial class MessageBoxQuestion : Form
    {
        private bool m_Result;

        public MessageBoxQuestion()
        {
            InitializeComponent();

            // Any English culture, e.g. English (United Kingdom), gets fixed English captions;
            // other cultures keep the resource texts.
            if (CultureInfo.CurrentCulture.EnglishName.ToLower().Contains("english"))
            {
                buttonYes.Text = "Yes";
                buttonNo.Text = "No";
            }
        }

        public string Message
        {
            set { m_labelMessage.Text = value; }
            get { return m_labelMessage.Text; }
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
