namespace GarreZa.HMI
{
    partial class BridelorManualControlSubPanel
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
            m_pSubManualControls = new Panel();
            m_pSpaceTop = new Panel();
            m_pTop = new Panel();
            m_lblBackToManualConrols = new Label();
            m_pb = new PictureBox();
            m_pSubManualControls.SuspendLayout();
            m_pTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_pb).BeginInit();
            SuspendLayout();
            // 
            // m_pSubManualControls
            // 
            m_pSubManualControls.AutoScroll = true;
            m_pSubManualControls.Controls.Add(m_pSpaceTop);
            m_pSubManualControls.Controls.Add(m_pTop);
            m_pSubManualControls.Dock = DockStyle.Fill;
            m_pSubManualControls.Location = new Point(0, 0);
            m_pSubManualControls.Name = "m_pSubManualControls";
            m_pSubManualControls.Size = new Size(250, 500);
            m_pSubManualControls.TabIndex = 224;
            // 
            // m_pSpaceTop
            // 
            m_pSpaceTop.Dock = DockStyle.Top;
            m_pSpaceTop.Location = new Point(0, 50);
            m_pSpaceTop.Name = "m_pSpaceTop";
            m_pSpaceTop.Size = new Size(250, 10);
            m_pSpaceTop.TabIndex = 204;
            // 
            // m_pTop
            // 
            m_pTop.Controls.Add(m_lblBackToManualConrols);
            m_pTop.Controls.Add(m_pb);
            m_pTop.Dock = DockStyle.Top;
            m_pTop.Location = new Point(0, 0);
            m_pTop.Name = "m_pTop";
            m_pTop.Size = new Size(250, 50);
            m_pTop.TabIndex = 210;
            // 
            // m_lblBackToManualConrols
            // 
            m_lblBackToManualConrols.Dock = DockStyle.Fill;
            m_lblBackToManualConrols.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            m_lblBackToManualConrols.Location = new Point(50, 0);
            m_lblBackToManualConrols.Name = "m_lblBackToManualConrols";
            m_lblBackToManualConrols.Size = new Size(200, 50);
            m_lblBackToManualConrols.TabIndex = 206;
            m_lblBackToManualConrols.Text = "Back to Manual Controls";
            m_lblBackToManualConrols.TextAlign = ContentAlignment.MiddleLeft;
            m_lblBackToManualConrols.Click += m_lblParameters_Click;
            // 
            // m_pb
            // 
            m_pb.Dock = DockStyle.Left;
            m_pb.Image = Bridelor.Core.Properties.Resources.previous_page_light_blue_30;
            m_pb.Location = new Point(0, 0);
            m_pb.Margin = new Padding(4);
            m_pb.Name = "m_pb";
            m_pb.Size = new Size(50, 50);
            m_pb.SizeMode = PictureBoxSizeMode.CenterImage;
            m_pb.TabIndex = 207;
            m_pb.TabStop = false;
            m_pb.Click += m_pb_Click;
            // 
            // BridelorManualControlSubPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_pSubManualControls);
            Name = "BridelorManualControlSubPanel";
            Size = new Size(250, 500);
            m_pSubManualControls.ResumeLayout(false);
            m_pTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)m_pb).EndInit();
            ResumeLayout(false);
        }

        private Panel m_pSpaceTop;
        public Panel m_pSubManualControls;
        private Panel m_pTop;
        public Label m_lblBackToManualConrols;
        public PictureBox m_pb;
    }
}
