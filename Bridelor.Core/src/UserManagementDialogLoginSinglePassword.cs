/*
 * Login dialog that signs a user in either with a typed password or with a personnel number typed
 * as a quick run of digits ending in Enter. The form previews every key and buffers it in
 * cScanned, and a 300 ms timer empties that buffer. Enter turns the buffered digits into
 * varPersonnelNumber and clicks OK with loginWithoutPassword set. The OK click disables the form,
 * shows the waiting bar and hands the mode flag and the password text to a BackgroundWorker. The
 * worker calls UserManagementServer.ProcessLogin and packs the result code and the employee into
 * an object array. The completion handler runs on the UI thread and closes the dialog, opens the
 * new-password dialog, or re-enables the form after an error message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Bridelor.Core.Dialogs;
using Forms = System.Windows.Forms;

namespace Bridelor.Core
{
    public partial class UserManagementDialogLoginSinglePassword : Form
    {
        #region Data

        private BackgroundWorker workerLogin;
        private ItemVariable varPersonnelNumber;
        private ItemVariable varPassword;
        /// <summary>
        /// Characters collected since the reset timer last fired; the list is created on the first
        /// key press.
        /// </summary>
        private List<char> cScanned;
        /// <summary>
        /// Empties cScanned 300 ms after the first key of a run; it is not restarted on each key,
        /// so the window counts from that first key.
        /// </summary>
        private Timer resetTimer;
        /// <summary>
        /// Set only by the Enter path of the form key handler, just before it clicks OK;
        /// m_btOk_Click passes it to the worker and then clears it, so a later manual click logs in
        /// by password.
        /// </summary>
        private bool loginWithoutPassword;

        #endregion


        #region init

        public UserManagementDialogLoginSinglePassword()
        {
            InitializeComponent();

            if (workerLogin == null)
            {
                workerLogin = new BackgroundWorker();
                workerLogin.DoWork += workerLogin_DoWork;
                workerLogin.RunWorkerCompleted += workerLogin_RunWorkerCompleted;
            }
            if (resetTimer == null)
            {
                resetTimer = new Timer();
                resetTimer.Interval = 300;
                resetTimer.Tick += resetTimer_Tick;
            }

            // Starts at 1000, the same fixed ID the worker uses for password logins.
            varPersonnelNumber = new ItemIntern("PersonnelNumber", 1000, false);
            varPassword = new ItemIntern("Password", string.Empty, false);

            m_viPassword.Variable = varPassword;

            // Clears any employee left from an earlier login as soon as the dialog is created.
            UserManagementServer.LoggedEmployee = null;

            InitializeLogin();

            // With KeyPreview the form's KeyPress handler sees each key before the focused control
            // does.
            KeyPreview = true;
            KeyPress += UserManagementDialogLogin_KeyPress;
            Load += UserManagementDialogLogin_Load;
        }

        #endregion


        #region events

        void UserManagementDialogLogin_Load(object sender, EventArgs e)
        {

        }

        #endregion


        #region eventhandler

        void UserManagementDialogLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!resetTimer.Enabled) resetTimer.Start();

            if (cScanned == null) cScanned = new List<char>();

            // Example: '4', '7', '1', '\r' typed within the window gives num "471" and a login as
            // personnel number 471. A non-numeric character returns without clearing the buffer
            // and leaves that to the timer.
            if (e.KeyChar == '\r')
            {
                string num = string.Empty;
                foreach (char c in cScanned)
                {
                    if (!char.IsNumber(c))
                    {
                        e.Handled = true;
                        return;
                    }
                    num = string.Concat(num, c);
                }
                // An empty buffer or a number outside the int range makes Convert.ToInt32 throw;
                // the catch swallows the exception and no login starts.
                try
                {
                    varPersonnelNumber.Value = Convert.ToInt32(num);
                    e.Handled = true;
                    cScanned.Clear();

                    loginWithoutPassword = true;
                    m_btOk.PerformClick();
                }
                catch (Exception)
                {
                    e.Handled = true;
                }
            }
            else
            {
                cScanned.Add(e.KeyChar);
            }
            // Every key press ends up marked handled, including plain characters that are only
            // added to the buffer.
            e.Handled = true;
        }

        void resetTimer_Tick(object sender, EventArgs e)
        {
            cScanned.Clear();
            resetTimer.Stop();
        }

        void m_tbPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Enter converts to '\r', so pressing Enter in the password field submits the
            // form.
            if (e.KeyChar == Convert.ToChar(Forms.Keys.Enter)) m_btOk.PerformClick();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        void InitializeLogin()
        {
            m_viPassword.KeyPress += m_tbPassword_KeyPress;
        }

        #endregion


        #region click events

        private void m_btOk_Click(object sender, EventArgs e)
        {
            m_wbMain.Visible = true;
            // Disables every control to block input while the worker runs, then re-enables the
            // waiting bar so it keeps animating; Refresh paints this state before the worker
            // starts.
            foreach (Control c in Controls) c.Enabled = false;
            m_wbMain.Enabled = true;
            Refresh();
           
            // The flag's value is copied into the argument array, so clearing the field on the
            // next line does not affect this run.
            workerLogin.RunWorkerAsync(new object[] { loginWithoutPassword, m_viPassword.Text });

            loginWithoutPassword = false;

        }

        private void m_btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion


        #region login handler

        void workerLogin_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            bool loginWithoutPassword = (bool)args[0];

            int loginResult;
            Employee employee;
            object[] result = new object[2];

            try
            {
                // Personnel-number logins use the buffered number; password logins always pass ID
                // 1000.
                int id = loginWithoutPassword ? Convert.ToInt32(varPersonnelNumber.Value) : 1000;
                UserManagementServer.ProcessLogin(loginWithoutPassword, id, (string)args[1], out loginResult, out employee);
                result[0] = loginResult;
                result[1] = employee;
                e.Result = result;
            }
            catch
            {
                // Any exception becomes result code 4, which the completion handler reports as a
                // system error before closing with Abort.
                result[0] = 4;
                result[1] = null;
                e.Result = result;
            }
        }
        
        void workerLogin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int returnCode = 0;
            Employee employee = null;

            object[] resultprop;
            // If the result is not an array, returnCode stays 0 and the wrong-credentials branch
            // runs.
            if (e.Result is object[])
            {
                resultprop = (object[])e.Result;
                returnCode = (int)resultprop[0];
                employee = (Employee)resultprop[1];
            }
            
            switch (returnCode)
            {
                case 1:
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
                // Code 2 asks for a new password, stores its salted hash and the current time, and
                // only then sets LoggedEmployee and closes with OK; a cancelled prompt re-enables
                // the form instead.
                case 2:
                    UserManagementDialogNewPasswordEn unewpass = new UserManagementDialogNewPasswordEn();
                    unewpass.FullName = employee.Username;
                    if (unewpass.ShowDialog() == DialogResult.OK)
                    {
                        string newpass;
                        try
                        {
                            newpass = UserManagementHelper.CreateSaltedHash(unewpass.Password);
                            employee.Password = newpass;
                            employee.LastLogin = DateTime.Now;
                            UserManagementServer.MachineDatabase.UpdateEmployee(employee);
                        }
                        catch 
                        {
                            // The break below leaves the switch after disposing the prompt, so the
                            // form stays open with the password cleared.
                            MessageBoxError.Show("The new password could not be saved! Please try again.");
                            foreach (Control c in Controls) c.Enabled = true;
                            m_wbMain.Visible = false;
                            m_viPassword.Text = string.Empty;
                            unewpass.Dispose();
                            break;
                        }
                        UserManagementServer.LoggedEmployee = employee;
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        foreach (Control c in Controls) c.Enabled = true;
                        m_wbMain.Visible = false;
                        m_viPassword.Text = string.Empty;
                    }
                    unewpass.Dispose();
                    break;
                case 3:
                    MessageBoxError.Show("The entered ID number was not found or is not configured yet!");
                    foreach (Control c in Controls) c.Enabled = true;
                    m_wbMain.Visible = false;
                    m_viPassword.Text = string.Empty;
                    break;
                case 4:
                    MessageBoxError.Show("Errors occurred during log-in procedure! Please try again in a few moments.","System error");
                    foreach (Control c in Controls) c.Enabled = true;
                    m_wbMain.Visible = false;
                    // Unlike the other failures, a system error closes the dialog with Abort
                    // instead of letting the user retry.
                    DialogResult = DialogResult.Abort;
                    Close();
                    break;
                case 0:
                default:
                   MessageBoxError.Show("Wrong username or password! Please try again.");
                    foreach (Control c in Controls) c.Enabled = true;
                    m_wbMain.Visible = false;
                    m_viPassword.Text = string.Empty;
                    break;
            }
        }
        #endregion
    }
}
