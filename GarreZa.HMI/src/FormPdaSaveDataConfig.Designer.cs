namespace GarreZa.HMI
{
    partial class FormPdaSaveDataConfig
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPdaSaveDataConfig));
            this.m_btCancel = new System.Windows.Forms.Button();
            this.m_btSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tbSaveName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_btCancel
            // 
            this.m_btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_btCancel, "m_btCancel");
            this.m_btCancel.Name = "m_btCancel";
            this.m_btCancel.UseVisualStyleBackColor = true;
            // 
            // m_btSave
            // 
            resources.ApplyResources(this.m_btSave, "m_btSave");
            this.m_btSave.Name = "m_btSave";
            this.m_btSave.UseVisualStyleBackColor = true;
            this.m_btSave.Click += new System.EventHandler(this.m_btSave_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_tbSaveName
            // 
            resources.ApplyResources(this.m_tbSaveName, "m_tbSaveName");
            this.m_tbSaveName.Name = "m_tbSaveName";
            this.m_tbSaveName.TextChanged += new System.EventHandler(this.m_tbSaveName_TextChanged);
            // 
            // FormPdaSaveDataConfig
            // 
            this.AcceptButton = this.m_btSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btCancel;
            this.Controls.Add(this.m_tbSaveName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_btSave);
            this.Controls.Add(this.m_btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormPdaSaveDataConfig";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button m_btCancel;
        private System.Windows.Forms.Button m_btSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_tbSaveName;
    }
}
