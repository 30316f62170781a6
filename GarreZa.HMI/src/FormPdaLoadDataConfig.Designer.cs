namespace GarreZa.HMI
{
    partial class FormPdaLoadDataConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPdaLoadDataConfig));
            this.label1 = new System.Windows.Forms.Label();
            this.m_btLoad = new System.Windows.Forms.Button();
            this.m_btCancel = new System.Windows.Forms.Button();
            this.m_cbLoad = new System.Windows.Forms.ComboBox();
            this.m_btDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_btLoad
            // 
            resources.ApplyResources(this.m_btLoad, "m_btLoad");
            this.m_btLoad.Name = "m_btLoad";
            this.m_btLoad.UseVisualStyleBackColor = true;
            this.m_btLoad.Click += new System.EventHandler(this.m_btLoad_Click);
            // 
            // m_btCancel
            // 
            resources.ApplyResources(this.m_btCancel, "m_btCancel");
            this.m_btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btCancel.Name = "m_btCancel";
            this.m_btCancel.UseVisualStyleBackColor = true;
            // 
            // m_cbLoad
            // 
            resources.ApplyResources(this.m_cbLoad, "m_cbLoad");
            this.m_cbLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbLoad.FormattingEnabled = true;
            this.m_cbLoad.Name = "m_cbLoad";
            this.m_cbLoad.SelectedIndexChanged += new System.EventHandler(this.m_cbLoad_SelectedIndexChanged);
            // 
            // m_btDelete
            // 
            resources.ApplyResources(this.m_btDelete, "m_btDelete");
            this.m_btDelete.Name = "m_btDelete";
            this.m_btDelete.UseVisualStyleBackColor = true;
            this.m_btDelete.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormPdaLoadDataConfig
            // 
            this.AcceptButton = this.m_btLoad;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btCancel;
            this.Controls.Add(this.m_btDelete);
            this.Controls.Add(this.m_cbLoad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_btLoad);
            this.Controls.Add(this.m_btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormPdaLoadDataConfig";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_btLoad;
        private System.Windows.Forms.Button m_btCancel;
        private System.Windows.Forms.ComboBox m_cbLoad;
        private System.Windows.Forms.Button m_btDelete;
    }
}
