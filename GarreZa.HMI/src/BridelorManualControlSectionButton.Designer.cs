namespace GarreZa.HMI
{
    partial class BridelorManualControlSectionButton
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
            m_lbl = new Label();
            m_pb = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)m_pb).BeginInit();
            SuspendLayout();
            // 
            // m_lbl
            // 
            m_lbl.BackColor = SystemColors.Control;
            m_lbl.Dock = DockStyle.Fill;
            m_lbl.Location = new Point(1, 1);
            m_lbl.Margin = new Padding(4, 0, 4, 0);
            m_lbl.Name = "m_lbl";
            m_lbl.Size = new Size(248, 48);
            m_lbl.TabIndex = 0;
            m_lbl.Text = "test section test section test section test section test section test section ";
            m_lbl.TextAlign = ContentAlignment.MiddleLeft;
            m_lbl.Click += m_lbl_Click;
            // 
            // m_pb
            // 
            m_pb.BackColor = SystemColors.Control;
            m_pb.Dock = DockStyle.Right;
            m_pb.Image = Bridelor.Core.Properties.Resources.next_page_light_blue_30;
            m_pb.Location = new Point(249, 1);
            m_pb.Margin = new Padding(4);
            m_pb.Name = "m_pb";
            m_pb.Size = new Size(50, 48);
            m_pb.SizeMode = PictureBoxSizeMode.CenterImage;
            m_pb.TabIndex = 1;
            m_pb.TabStop = false;
            m_pb.Click += m_pb_Click;
            // 
            // BridelorManualControlSectionButton
            // 
            AutoScaleDimensions = new SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DarkGray;
            Controls.Add(m_lbl);
            Controls.Add(m_pb);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Margin = new Padding(4);
            Name = "BridelorManualControlSectionButton";
            Padding = new Padding(1);
            Size = new Size(300, 50);
            ((System.ComponentModel.ISupportInitialize)m_pb).EndInit();
            ResumeLayout(false);
        }

        private PictureBox m_pb;
        public Label m_lbl;
    }
}
