/*
 * Login form with English messages that takes a personnel number and password typed by hand, or a
 * burst of digit keystrokes ending in Enter, which logs in without a password. Form-level key
 * preview sends every keystroke into cScanned, and a 300 ms timer started by the first key of a
 * burst empties it. Pressing OK disables the form and starts a BackgroundWorker that calls
 * UserManagementServer.ProcessLogin and hands back a result code with an Employee. The completion
 * handler closes with OK, asks for a new password, reports an error, or closes with Abort,
 * depending on the code. The worker arguments are read defensively, with empty defaults when none
 * arrive.
 */
using Bridelor.Core.Controls;
using Bridelor.Core.Dialogs;
using Bridelor.Core.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bridelor.Core
{
    /// <summary>
    /// Dialog für den User Login
    /// </summary>
    public class UserManagementDialogLoginEn : Form
    {
        /// <summary>
        /// BackgroudWorker für den Login
        /// </summary>
        private BackgroundWorker workerLogin;

        /// <summary>
        /// Variable für die Personalnummer
        /// </summary>
        private ItemVariable varPersonnelNumber;

        /// <summary>
        /// Variable für das Passwort
        /// </summary>
        private ItemVariable varPassword;

        /// <summary>
        /// Variable für den RFID Code
        /// </summary>
        private List<char> cScanned;

        /// <summary>
        /// Timer, der für eine korrekte Verarbeitung des RFID Codes benötigt wird
        /// </summary>
        private Timer resetTimer;

        /// <summary>
        /// Festlegung das der Login ohne Eingabe eines Passworts erfolgen soll
        /// </summary>
        private bool loginWithoutPassword;

        private IContainer components;

        private Label m_lblNumber;

        private Button m_btCancel;

        private Button m_btOk;

        private PictureBox pictureBox1;

        private VarIn m_viPersonnelNumber;

        private VarIn m_viPassword;

        private Label label2;

        private GradientWaitingBar m_wbMain;

        /// <summary>
        /// Konstruktor der Klasse initialisiert die Dialog Instanz
        /// </summary>
        public UserManagementDialogLoginEn()
        {
            // The designer code has to run first because the VarIn controls bound further down
            // only exist after it.
            InitializeComponent();

            // Neuen BackgroundWorker anlegen wenn noch nich vorhanden
            if (workerLogin == null)
            {
                workerLogin = new BackgroundWorker();

                workerLogin.DoWork += new DoWorkEventHandler(workerLogin_DoWork);
                workerLogin.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerLogin_RunWorkerCompleted);
            }

            // Neuen Timer anlegen wenn noch nich vorhanden
            if (resetTimer == null)
            {
                resetTimer = new Timer();
                // The 300 ms interval is the whole time a burst of keys has from its first key
                // until Enter; after that the buffer is emptied.
                resetTimer.Interval = 300;
                resetTimer.Tick += new EventHandler(resetTimer_Tick);
            }

            // Variablen initialisieren
            varPersonnelNumber = new ItemIntern("PersonnelNumber", 0, false);
            varPassword = new ItemIntern("Password", string.Empty, false);

            m_viPersonnelNumber.Variable = varPersonnelNumber;
            m_viPassword.Variable = varPassword;

            // The logged-in employee is reset when the dialog is constructed, before any attempt
            // is made.
            UserManagementServer.LoggedEmployee = null;

            InitializeLogin();

            // With key preview on, UserManagementDialogLogin_KeyPress receives each keystroke
            // ahead of the focused control, which is what lets a digit burst be caught wherever
            // the focus is.
            KeyPreview = true;

            KeyPress += new KeyPressEventHandler(UserManagementDialogLogin_KeyPress);

            Load += new EventHandler(UserManagementDialogLogin_Load);
        }

        private void UserManagementDialogLogin_Load(object sender, EventArgs e)
        {
            // Focus starts on a label rather than an input field.
            ActiveControl = m_lblNumber;
        }

        /// <summary>
        /// Keypress-Event Methode
        /// </summary>
        /// <param name="sender">Event-Auslöser</param>
        /// <param name="e">Übergabeparameter</param>
        private void UserManagementDialogLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A running timer is not restarted, so its 300 ms count is measured from the first key
            // of the burst. Example: if digits arrive at 0, 100 and 200 ms and Enter at 250 ms,
            // all three are read. If Enter comes at 320 ms, the tick has already cleared them.
            if (!resetTimer.Enabled)
                resetTimer.Start();

            // Neue Liste anlegen wenn noch nich vorhanden
            if (cScanned == null)
                cScanned = new List<char>();

            if (e.KeyChar == 13)
            {
                string sScanned = string.Empty;
                foreach (char chrCurrent in cScanned)
                {
                    // A non-digit ends the attempt without clearing cScanned; the timer tick
                    // clears it later. char.IsNumber also lets through non-ASCII numerals, which
                    // Convert.ToInt32 then rejects in the try below.
                    if (!char.IsNumber(chrCurrent))
                    {
                        e.Handled = true;
                        return;
                    }

                    sScanned += chrCurrent;
                }

                try
                {
                    // Enter with no digits before it gives an empty string, and too many digits
                    // overflow an Int32. Both throw, are caught, and submit nothing.
                    varPersonnelNumber.Value = Convert.ToInt32(sScanned);
                    e.Handled = true;
                    cScanned.Clear();

                    // The flag must be set before PerformClick because m_btOk_Click passes it to
                    // the worker and then clears it.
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

            // Each keystroke is marked as handled on every path, so it is not passed on as a
            // character to the focused control.
            e.Handled = true;
        }

        /// <summary>
        /// Timer Event-Methode
        /// </summary>
        /// <param name="sender">Event-Auslöser</param>
        /// <param name="e">Übergabeparameter</param>
        private void resetTimer_Tick(object sender, EventArgs e)
        {
            cScanned.Clear();
            resetTimer.Stop();
        }

        /// <summary>
        /// Keypress-Event Methode
        /// </summary>
        /// <param name="sender">Event-Auslöser</param>
        /// <param name="e">Übergabeparameter</param>
        private void m_tbPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the password field submits the login; Keys.Enter converts to the
            // character with code 13.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                m_btOk.PerformClick();
            }
        }

        /// <summary>
        /// Override der Methode, die beim zeigen des Dialogs aufgerufen wird.
        /// </summary>
        /// <param name="e">Übergabeparameter</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

        }

        /// <summary>
        /// Methode initialisiert den Login
        /// </summary>
        private void InitializeLogin()
        {
            m_viPassword.KeyPress += new KeyPressEventHandler(m_tbPassword_KeyPress);
        }

        /// <summary>
        /// Click-Event Methode
        /// </summary>
        /// <param name="sender">Event-Auslöser</param>
        /// <param name="e">Übergabeparameter</param>
        private void m_btOk_Click(object sender, EventArgs e)
        {
            // Every control is disabled, including the waiting bar, and then only the bar is
            // enabled again. Refresh draws this before the worker is started.
            m_wbMain.Visible = true;
            foreach (Control control in Controls)
            {
                control.Enabled = false;
            }
            m_wbMain.Enabled = true;
            Refresh();

            // Field texts are captured here on the UI thread and given to the worker as one array.
            // Clearing the flag afterwards means a later manual OK is checked with a password.
            workerLogin.RunWorkerAsync(new object[] { loginWithoutPassword, m_viPersonnelNumber.Text, m_viPassword.Text });
            loginWithoutPassword = false;
        }

        /// <summary>
        /// Click-Event Methode
        /// </summary>
        /// <param name="sender">Event-Auslöser</param>
        /// <param name="e">Übergabeparameter</param>
        private void m_btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Methode regelt den Login Vorgang
        /// </summary>
        /// <param name="sender">Event-Auslöser</param>
        /// <param name="e">Übergabeparameter</param>
        private void workerLogin_DoWork(object sender, DoWorkEventArgs e)
        {
            // Empty defaults mean that a missing or non-array argument leaves the personnel number
            // text empty. TryParse then fails, and the result is code 0, the wrong-credentials
            // branch.
            bool loginWithoutPasswordArg = false;
            string personnelNumberText = string.Empty;
            string passwordText = string.Empty;

            // The argument array is expected in the order flag, personnel number text, password
            // text, as built in m_btOk_Click.
            object[] args = e.Argument as object[];
            if (args != null)
            {
                loginWithoutPasswordArg = (bool)args[0];
                personnelNumberText = (string)args[1];
                passwordText = (string)args[2];
            }

            int iResult;
            Employee employee;

            object[] res = new object[2];

            try
            {
                int iPersonnelNumber;
                // Text that is not an integer, such as an empty field, never reaches ProcessLogin.
                if (!int.TryParse(personnelNumberText, out iPersonnelNumber))
                {
                    res[0] = 0;
                    res[1] = null;
                    e.Result = res;
                    return;
                }
                // Any exception from ProcessLogin is turned into code 4 by the catch below, so the
                // completion handler still receives a code.
                UserManagementServer.ProcessLogin(loginWithoutPasswordArg, iPersonnelNumber, passwordText, out iResult, out employee);
                res[0] = iResult;
                res[1] = employee;
                e.Result = res;
            }
            catch (Exception)
            {
                res[0] = 4;
                res[1] = null;
                e.Result = res;
            }
        }

        /// <summary>
        /// Methode wird nach Ablauf des Login Vorgangs aufgerufen
        /// </summary>
        /// <param name="sender">Event-Auslöser</param>
        /// <param name="e">Übergabeparameter</param>
        private void workerLogin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] result;
            int iResult = 0;
            Employee employee = null;

            if (e.Result is object[])
            {
                result = (object[])e.Result;
                iResult = (int)result[0];
                employee = (Employee)result[1];
            }

            // Code 0 and any code other than 1 to 4 fall through to default, which shows the
            // wrong-credentials message and clears only the password.
            switch (iResult)
            {
                case 1:
                    DialogResult = DialogResult.OK;
                    Close();
                    break;

                // Code 2 opens UserManagementDialogNewPasswordEn. If that dialog returns OK, only
                // the salted hash of the new password is stored, LastLogin is set to now, and the
                // employee is saved before being made LoggedEmployee.
                case 2:
                    // Dialog für neues Passwort:
                    UserManagementDialogNewPasswordEn dlgNewPassword = new UserManagementDialogNewPasswordEn();
                    dlgNewPassword.FullName = employee.Username;
                    if (dlgNewPassword.ShowDialog() == DialogResult.OK)
                    {
                        string newPassword;
                        try
                        {
                            newPassword = UserManagementHelper.CreateSaltedHash(dlgNewPassword.Password);
                            employee.Password = newPassword;
                            employee.LastLogin = DateTime.Now;
                            UserManagementServer.MachineDatabase.UpdateEmployee(employee);
                        }
                        catch
                        {
                            MessageBoxError.Show("Errors occurred while saving the new password! Please try again.", "System error");
                            foreach (Control control in Controls)
                            {
                                control.Enabled = true;
                            }
                            m_wbMain.Visible = false;
                            m_viPassword.Text = string.Empty;
                            dlgNewPassword.Dispose();
                            // This break exits the switch, so the Dispose after the if block does
                            // not run a second time.
                            break;
                        }

                        UserManagementServer.LoggedEmployee = employee;

                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // If the new-password dialog is cancelled, the form is unlocked and the
                        // password field cleared, leaving the personnel number in place for
                        // another attempt.
                        foreach (Control control in Controls)
                        {
                            control.Enabled = true;
                        }
                        m_wbMain.Visible = false;
                        m_viPassword.Text = string.Empty;
                    }
                    dlgNewPassword.Dispose();
                    break;

                // Code 3 clears both fields, since the number itself was not recognised.
                case 3:
                    MessageBoxError.Show("The entered ID number was not found or is not configured yet!");
                    foreach (Control control in Controls)
                    {
                        control.Enabled = true;
                    }
                    m_wbMain.Visible = false;
                    m_viPassword.Text = string.Empty;
                    m_viPersonnelNumber.Text = string.Empty;
                    break;
                // Code 4 unlocks the controls but then closes the dialog with Abort instead of
                // allowing another attempt.
                case 4:
                    MessageBoxError.Show("Errors occurred during log-in procedure! Please try again in a few moments.", "System error");
                    foreach (Control control in Controls)
                    {
                        control.Enabled = true;
                    }
                    m_wbMain.Visible = false;
                    DialogResult = DialogResult.Abort;
                    Close();
                    break;
                default:
                    MessageBoxError.Show("Wrong username or password! Please try again.");
                    foreach (Control control in Controls)
                    {
                        control.Enabled = true;
                    }
                    m_wbMain.Visible = false;
                    m_viPassword.Text = string.Empty;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, taking layout and text from the form's resources. Both input fields
        /// start with an empty Value, and the password field masks input with 'x'. ControlBox is
        /// false, so Cancel is the only shown way to close the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserManagementDialogLoginEn));
            m_lblNumber = new Label();
            m_btCancel = new Button();
            m_btOk = new Button();
            label2 = new Label();
            pictureBox1 = new PictureBox();
            m_wbMain = new GradientWaitingBar();
            m_viPassword = new VarIn();
            m_viPersonnelNumber = new VarIn();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // m_lblNumber
            // 
            resources.ApplyResources(m_lblNumber, "m_lblNumber");
            m_lblNumber.Name = "m_lblNumber";
            // 
            // m_btCancel
            // 
            resources.ApplyResources(m_btCancel, "m_btCancel");
            m_btCancel.Name = "m_btCancel";
            m_btCancel.Click += new EventHandler(m_btCancel_Click);
            // 
            // m_btOk
            // 
            resources.ApplyResources(m_btOk, "m_btOk");
            m_btOk.Name = "m_btOk";
            m_btOk.Click += new EventHandler(m_btOk_Click);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = Resources.LockBig;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // m_wbMain
            // 
            m_wbMain.BackColor = Color.White;
            resources.ApplyResources(m_wbMain, "m_wbMain");
            m_wbMain.GradientColor1 = Color.Bisque;
            m_wbMain.GradientColor2 = Color.DarkOrange;
            m_wbMain.Interval = 10;
            m_wbMain.Name = "m_wbMain";
            m_wbMain.ScrollWAY = GradientWaitingBar.SCROLLGRADIENTALIGN.HORIZONTAL;
            m_wbMain.Speed = 8;
            // 
            // m_viPassword
            // 
            m_viPassword.BackColor = Color.White;
            m_viPassword.BorderStyle = BorderStyle.Fixed3D;
            m_viPassword.DisableInverted = false;
            resources.ApplyResources(m_viPassword, "m_viPassword");
            m_viPassword.Name = "m_viPassword";
            m_viPassword.PasswordChar = 'x';
            m_viPassword.PlaceholderText = "0000";
            m_viPassword.Unit = "";
            m_viPassword.Value = "";
            m_viPassword.ValueAlignment = ContentAlignment.MiddleRight;
            m_viPassword.Variable = null;
            m_viPassword.VariableDisable = null;
            // 
            // m_viPersonnelNumber
            // 
            m_viPersonnelNumber.BackColor = Color.White;
            m_viPersonnelNumber.BorderStyle = BorderStyle.Fixed3D;
            m_viPersonnelNumber.DisableInverted = false;
            resources.ApplyResources(m_viPersonnelNumber, "m_viPersonnelNumber");
            m_viPersonnelNumber.Name = "m_viPersonnelNumber";
            m_viPersonnelNumber.PasswordChar = '\0';
            m_viPersonnelNumber.PlaceholderText = "00000";
            m_viPersonnelNumber.Unit = "";
            m_viPersonnelNumber.Value = "";
            m_viPersonnelNumber.ValueAlignment = ContentAlignment.MiddleRight;
            m_viPersonnelNumber.Variable = null;
            m_viPersonnelNumber.VariableDisable = null;
            // 
            // UserManagementDialogLoginEn
            // 
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            ControlBox = false;
            Controls.Add(m_wbMain);
            Controls.Add(m_viPassword);
            Controls.Add(label2);
            Controls.Add(m_viPersonnelNumber);
            Controls.Add(pictureBox1);
            Controls.Add(m_btOk);
            Controls.Add(m_btCancel);
            Controls.Add(m_lblNumber);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserManagementDialogLoginEn";
            TopMost = true;
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
