/*
 * Dialog that asks for a new password twice and hands it back through Password once both entries
 * match. Each VarIn box is bound to its own ItemIntern variable, and the OK handler compares the
 * two values as strings. On a match it copies the value to Password and closes with OK; otherwise
 * it shows an error and stays open.
 */
using System.Windows.Forms;
using Bridelor.Core.Dialogs;

namespace Bridelor.Core
{
    public partial class UserManagementDialogNewPassword : Form
    {
        #region Data

        private ItemVariable password;
        private ItemVariable passwordRetype;
        private string fullName;
        
        #endregion
        
        #region init
        
        public UserManagementDialogNewPassword()
        {
            InitializeComponent();

            password = new ItemIntern("password", string.Empty, false);
            passwordRetype = new ItemIntern("passwordRetype", string.Empty, false);

            m_tbNewPassword.Variable = password;
            m_tbNewPasswordRetype.Variable = passwordRetype;

        }
        
        #endregion
        
        #region Public Properties
        
        public string Password { get; set; }
        
        public string FullName
        {
            get { return fullName; }
            set 
            { 
                fullName = value;
                // The label's current text serves as the format string, so the name fills any
                // placeholder on the first set, and that placeholder is gone for later sets.
                m_lblUser.Text = string.Format(m_lblUser.Text, fullName); 
            }
        }
        
        #endregion


        private void m_btOk_Click(object sender, System.EventArgs e)
        {
            // string.Compare without options is case-sensitive and culture-aware; a result of 0
            // means the two entries match.
            if (string.Compare(password.Value.ToString(), passwordRetype.Value.ToString()) == 0)
            {
                this.Password = password.Value.ToString();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else MessageBoxError.Show("The passwords you entered do not match. Please try again.");
        }

        private void m_btCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
