namespace GarreZa.HMI
{
    partial class DialogPdaMoreOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogPdaMoreOptions));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_btOk = new System.Windows.Forms.ToolStripButton();
            this.m_btCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tbGranularity = new System.Windows.Forms.TextBox();
            this.m_cbOptimize = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cbPdaOnlyExport = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cbNoAnomaly = new System.Windows.Forms.CheckBox();
            this.m_cbPointsYOnly = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btOk,
            this.m_btCancel,
            this.toolStripSeparator1});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // m_btOk
            // 
            this.m_btOk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_btOk.Image = global::GarreZa.HMI.Properties.Resources.metro_checkmark_menu;
            resources.ApplyResources(this.m_btOk, "m_btOk");
            this.m_btOk.Name = "m_btOk";
            this.m_btOk.Click += new System.EventHandler(this.m_btOk_Click);
            // 
            // m_btCancel
            // 
            this.m_btCancel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_btCancel.Image = global::GarreZa.HMI.Properties.Resources.metro_delete_menu;
            resources.ApplyResources(this.m_btCancel, "m_btCancel");
            this.m_btCancel.Name = "m_btCancel";
            this.m_btCancel.Click += new System.EventHandler(this.m_btCancel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_tbGranularity
            // 
            resources.ApplyResources(this.m_tbGranularity, "m_tbGranularity");
            this.m_tbGranularity.Name = "m_tbGranularity";
            // 
            // m_cbOptimize
            // 
            resources.ApplyResources(this.m_cbOptimize, "m_cbOptimize");
            this.m_cbOptimize.Name = "m_cbOptimize";
            this.m_cbOptimize.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_cbPdaOnlyExport);
            this.groupBox1.Controls.Add(this.m_tbGranularity);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_cbPdaOnlyExport
            // 
            resources.ApplyResources(this.m_cbPdaOnlyExport, "m_cbPdaOnlyExport");
            this.m_cbPdaOnlyExport.Name = "m_cbPdaOnlyExport";
            this.m_cbPdaOnlyExport.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_cbNoAnomaly);
            this.groupBox2.Controls.Add(this.m_cbPointsYOnly);
            this.groupBox2.Controls.Add(this.m_cbOptimize);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // m_cbNoAnomaly
            // 
            resources.ApplyResources(this.m_cbNoAnomaly, "m_cbNoAnomaly");
            this.m_cbNoAnomaly.Checked = true;
            this.m_cbNoAnomaly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_cbNoAnomaly.Name = "m_cbNoAnomaly";
            this.m_cbNoAnomaly.UseVisualStyleBackColor = true;
            // 
            // m_cbPointsYOnly
            // 
            resources.ApplyResources(this.m_cbPointsYOnly, "m_cbPointsYOnly");
            this.m_cbPointsYOnly.Name = "m_cbPointsYOnly";
            this.m_cbPointsYOnly.UseVisualStyleBackColor = true;
            // 
            // DialogPdaMoreOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DialogPdaMoreOptions";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_btOk;
        private System.Windows.Forms.ToolStripButton m_btCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_tbGranularity;
        private System.Windows.Forms.CheckBox m_cbOptimize;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox m_cbPointsYOnly;
        private System.Windows.Forms.CheckBox m_cbPdaOnlyExport;
        private System.Windows.Forms.CheckBox m_cbNoAnomaly;
    }
}
