namespace Bridelor.Core.Controls
{
    partial class ChartSeriesSelection
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel PanelArea;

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
            this.PanelArea = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // PanelArea
            // 
            this.PanelArea.AutoScroll = true;
            this.PanelArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelArea.Location = new System.Drawing.Point(0, 0);
            this.PanelArea.Name = "PanelArea";
            this.PanelArea.Size = new System.Drawing.Size(100, 100);
            this.PanelArea.TabIndex = 0;
            // 
            // ChartSeriesSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelArea);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ChartSeriesSelection";
            this.Size = new System.Drawing.Size(100, 100);
            this.ResumeLayout(false);
        }
    }
}
