namespace Bridelor.Core
{
    partial class UserManagementDialogNewPasswordEn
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserManagementDialogNewPasswordEn));
            this.m_lblNumber = new System.Windows.Forms.Label();
            this.m_btCancel = new System.Windows.Forms.Button();
            this.m_btOk = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_lblUser = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_wbMain = new Bridelor.Core.Controls.GradientWaitingBar();
            this.m_tbNewPasswordRetype = new Bridelor.Core.Controls.VarIn();
            this.m_tbNewPassword = new Bridelor.Core.Controls.VarIn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblNumber
            // 
            resources.ApplyResources(this.m_lblNumber, "m_lblNumber");
            this.m_lblNumber.Name = "m_lblNumber";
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
            // m_lblUser
            // 
            resources.ApplyResources(this.m_lblUser, "m_lblUser");
            this.m_lblUser.Name = "m_lblUser";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // m_tbNewPasswordRetype
            // 
            this.m_tbNewPasswordRetype.BackColor = System.Drawing.Color.White;
            this.m_tbNewPasswordRetype.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_tbNewPasswordRetype.DisableInverted = false;
            resources.ApplyResources(this.m_tbNewPasswordRetype, "m_tbNewPasswordRetype");
            this.m_tbNewPasswordRetype.Name = "m_tbNewPasswordRetype";
            this.m_tbNewPasswordRetype.PasswordChar = 'x';
            this.m_tbNewPasswordRetype.PlaceholderText = "0000";
            this.m_tbNewPasswordRetype.Unit = "";
            this.m_tbNewPasswordRetype.Value = "";
            this.m_tbNewPasswordRetype.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_tbNewPasswordRetype.Variable = null;
            this.m_tbNewPasswordRetype.VariableDisable = null;
            // 
            // m_tbNewPassword
            // 
            this.m_tbNewPassword.BackColor = System.Drawing.Color.White;
            this.m_tbNewPassword.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_tbNewPassword.DisableInverted = false;
            resources.ApplyResources(this.m_tbNewPassword, "m_tbNewPassword");
            this.m_tbNewPassword.Name = "m_tbNewPassword";
            this.m_tbNewPassword.PasswordChar = 'x';
            this.m_tbNewPassword.PlaceholderText = "00000";
            this.m_tbNewPassword.Unit = "";
            this.m_tbNewPassword.Value = "";
            this.m_tbNewPassword.ValueAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_tbNewPassword.Variable = null;
            this.m_tbNewPassword.VariableDisable = null;
            // 
            // UserManagementDialogNewPasswordEn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_lblUser);
            this.Controls.Add(this.m_wbMain);
            this.Controls.Add(this.m_tbNewPasswordRetype);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_tbNewPassword);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_btOk);
            this.Controls.Add(this.m_btCancel);
            this.Controls.Add(this.m_lblNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserManagementDialogNewPasswordEn";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lblNumber;
        private System.Windows.Forms.Button m_btCancel;
        private System.Windows.Forms.Button m_btOk;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Bridelor.Core.Controls.VarIn m_tbNewPassword;
        private Bridelor.Core.Controls.VarIn m_tbNewPasswordRetype;
        private System.Windows.Forms.Label label2;
        private Bridelor.Core.Controls.GradientWaitingBar m_wbMain;
        private System.Windows.Forms.Label m_lblUser;
        private System.Windows.Forms.Label label3;
    }
}
