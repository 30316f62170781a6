/*
 * The caller sets UnhandledException, shows the form and reads ExitApp once it has closed. Each
 * button sets ExitApp before calling Close. If the form closes some other way, ExitApp keeps its
 * default of false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bridelor.Core.Dialogs
{
    /// <summary>
    /// Shows an error nobody caught and lets the operator continue or exit; ExitApp tells the
    /// caller which was chosen.
    /// </summary>
    public class FormUnhandledException : Form
    {
        private Label m_labelMessage;
        private TextBox m_tbDetails;
        private Button m_btContinue;
        private Button m_btExit;

        public FormUnhandledException()
        {
            InitializeComponent();
        }

        public Exception UnhandledException
        {
            set
            {
                // A null exception leaves only the fixed text in the label and an empty details
                // box.
                m_labelMessage.Text = "An unexpected error occurred: " + (value != null ? value.Message : string.Empty);
                // ToString carries the type, message and stack trace, so the details box shows
                // more than the label.
                m_tbDetails.Text = value != null ? value.ToString() : string.Empty;
            }
        }

        public bool ExitApp { get; private set; }

        private void m_btContinue_Click(object sender, EventArgs e)
        {
            ExitApp = false;
            Close();
        }

        private void m_btExit_Click(object sender, EventArgs e)
        {
            ExitApp = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.m_labelMessage = new Label();
            this.m_tbDetails = new TextBox();
            this.m_btContinue = new Button();
            this.m_btExit = new Button();
            this.SuspendLayout();
            // 
            // m_labelMessage
            // 
            this.m_labelMessage.Location = new Point(12, 12);
            this.m_labelMessage.Name = "m_labelMessage";
            this.m_labelMessage.Size = new Size(600, 45);
            // 
            // m_tbDetails
            // 
            this.m_tbDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbDetails.Location = new Point(12, 60);
            this.m_tbDetails.Multiline = true;
            this.m_tbDetails.Name = "m_tbDetails";
            this.m_tbDetails.ReadOnly = true;
            this.m_tbDetails.ScrollBars = ScrollBars.Both;
            this.m_tbDetails.Size = new Size(600, 240);
            this.m_tbDetails.WordWrap = false;
            // 
            // m_btContinue
            // 
            this.m_btContinue.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btContinue.Location = new Point(356, 312);
            this.m_btContinue.Name = "m_btContinue";
            this.m_btContinue.Size = new Size(125, 40);
            this.m_btContinue.Text = "Continue";
            this.m_btContinue.Click += new EventHandler(this.m_btContinue_Click);
            // 
            // m_btExit
            // 
            this.m_btExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btExit.Location = new Point(487, 312);
            this.m_btExit.Name = "m_btExit";
            this.m_btExit.Size = new Size(125, 40);
            this.m_btExit.Text = "Exit";
            this.m_btExit.Click += new EventHandler(this.m_btExit_Click);
            // 
            // FormUnhandledException
            // 
            this.ClientSize = new Size(624, 364);
            this.ControlBox = false;
            this.Controls.Add(this.m_labelMessage);
            this.Controls.Add(this.m_tbDetails);
            this.Controls.Add(this.m_btContinue);
            this.Controls.Add(this.m_btExit);
            this.Font = new Font("Tahoma", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormUnhandledException";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Unhandled error";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
