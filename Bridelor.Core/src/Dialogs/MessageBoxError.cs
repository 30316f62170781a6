/*
 * The static Show builds a dialog, sets its text and caption, and shows it modally; the using
 * block disposes it after the operator closes it. m_pbIcon is protected, which lets MessageBoxInfo
 * swap the icon in its constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bridelor.Core.Dialogs
{
    /// <summary>
    /// Error message with an OK button, laid out like MessageBoxQuestion.
    /// </summary>
    public class MessageBoxError : Form
    {
        private Button m_btOk;
        protected PictureBox m_pbIcon;
        private Label m_labelMessage;

        public MessageBoxError()
        {
            InitializeComponent();
        }

        public string Message
        {
            set { m_labelMessage.Text = value; }
            get { return m_labelMessage.Text; }
        }

        public static void Show(string message)
        {
            // Without a caption, the title is "Error".
            Show(message, "Error");
        }

        public static void Show(string message, string caption)
        {
            using (MessageBoxError messageBox = new MessageBoxError())
            {
                messageBox.Message = message;
                messageBox.Text = caption;
                messageBox.ShowDialog();
            }
        }

        /// <summary>
        /// Enter also runs this handler, because the form's AcceptButton is this button.
        /// </summary>
        private void m_btOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.m_btOk = new Button();
            this.m_pbIcon = new PictureBox();
            this.m_labelMessage = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btOk
            // 
            this.m_btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btOk.Location = new Point(372, 150);
            this.m_btOk.Name = "m_btOk";
            this.m_btOk.Size = new Size(100, 40);
            this.m_btOk.Text = "OK";
            this.m_btOk.Click += new EventHandler(this.m_btOk_Click);
            // 
            // m_pbIcon
            // 
            this.m_pbIcon.BackgroundImage = global::Bridelor.Core.Properties.Resources.error;
            this.m_pbIcon.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_pbIcon.Location = new Point(12, 12);
            this.m_pbIcon.Name = "m_pbIcon";
            this.m_pbIcon.Size = new Size(64, 64);
            this.m_pbIcon.TabStop = false;
            // 
            // m_labelMessage
            // 
            this.m_labelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_labelMessage.Location = new Point(88, 12);
            this.m_labelMessage.Name = "m_labelMessage";
            this.m_labelMessage.Size = new Size(384, 130);
            this.m_labelMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MessageBoxError
            // 
            this.AcceptButton = this.m_btOk;
            this.ClientSize = new Size(484, 202);
            this.Controls.Add(this.m_labelMessage);
            this.Controls.Add(this.m_pbIcon);
            this.Controls.Add(this.m_btOk);
            this.Font = new Font("Tahoma", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxError";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Error";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.m_pbIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
