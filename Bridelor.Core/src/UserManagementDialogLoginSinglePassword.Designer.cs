namespace Bridelor.Core
{
    partial class UserManagementDialogLoginSinglePassword
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserManagementDialogLoginSinglePassword));
            this.m_btCancel = new System.Windows.Forms.Button();
            this.m_btOk = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_wbMain = new Bridelor.Core.Controls.GradientWaitingBar();
            this.m_viPassword = new Bridelor.Core.Controls.VarIn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btCancel
            // 
            resources.ApplyResources(this.m_btCancel, "m_btCancel");
            this.m_btCancel.Name = "m_btCancel";
            this.m_btCancel.Click += new System.EventHandler(this.m_btCancel_Click);
            // 
            // m_btOk
            // 
            resources.ApplyResources(this.m_btOk, "m_btOk");
            this.m_btOk.Name = "m_btOk";
            this.m_btOk.Click += new System.EventHandler(this.m_btOk_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Bridelor.Core.Properties.Resources.LockBig;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // m_wbMain
            // 
            this.m_wbMain.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_wbMain, "m_wbMain");
            this.m_wbMain.GradientColor1 = System.Drawing.Color.Bisque;
            this.m_wbMain.GradientColor2 = System.Drawing.Color.DarkOrange;
            this.m_wbMain.Interval = 10;
            this.m_wbMain.Name = "m_wbMain";
            this.m_wbMain.ScrollWAY = Bridelor.Core.Controls.GradientWaitingBar.SCROLLGRADIENTALIGN.HORIZONTAL;
            this.m_wbMain.Speed = 8;
            // 
            // m_viPassword
            // 
            this.m_viPassword.BackColor = System.Drawing.Color.White;
            this.m_viPassword.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_viPassword.DisableInverted = false;
            this.m_viPassword.DisableValueChangedEvent = false;
            resources.ApplyResources(this.m_viPassword, "m_viPassword");
            this.m_viPassword.Name = "m_viPassword";
            this.m_viPassword.PasswordChar = 'x';
            this.m_viPassword.PlaceholderText = "0000";
            this.m_viPassword.TimeFactor = ((long)(1));
            this.m_viPassword.Unit = "";
            this.m_viPassword.Value = "";
            this.m_viPassword.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_viPassword.Variable = null;
            this.m_viPassword.VariableDisable = null;
            // 
            // UserManagementDialogLoginSinglePassword
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.m_wbMain);
            this.Controls.Add(this.m_viPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_btOk);
            this.Controls.Add(this.m_btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserManagementDialogLoginSinglePassword";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button m_btCancel;
        private System.Windows.Forms.Button m_btOk;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Bridelor.Core.Controls.VarIn m_viPassword;
        private System.Windows.Forms.Label label2;
        private Bridelor.Core.Controls.GradientWaitingBar m_wbMain;
    }
}
