namespace GarreZa.HMI
{
    partial class BridelorHwZoneHeaderButton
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BridelorHwZoneHeaderButton));
            ButtonMain = new Button();
            panel1 = new Panel();
            m_vpWarning = new Bridelor.Core.Controls.VarPicture();
            panel2 = new Panel();
            m_vpInterlock = new Bridelor.Core.Controls.VarPicture();
            panel3 = new Panel();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_vpWarning).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_vpInterlock).BeginInit();
            SuspendLayout();
            // 
            // ButtonMain
            // 
            ButtonMain.AutoSize = true;
            ButtonMain.BackColor = Color.WhiteSmoke;
            ButtonMain.Dock = DockStyle.Fill;
            ButtonMain.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            ButtonMain.Location = new Point(0, 0);
            ButtonMain.Name = "ButtonMain";
            ButtonMain.Size = new Size(84, 40);
            ButtonMain.TabIndex = 0;
            ButtonMain.Text = "lorem ips";
            ButtonMain.TextAlign = ContentAlignment.MiddleLeft;
            ButtonMain.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(m_vpWarning);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(m_vpInterlock);
            panel1.Controls.Add(panel3);
            panel1.Dock = DockStyle.Right;
            panel1.Location = new Point(84, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(16, 40);
            panel1.TabIndex = 8;
            // 
            // m_vpWarning
            // 
            m_vpWarning.BackColor = Color.WhiteSmoke;
            m_vpWarning.BackgroundImageLayout = ImageLayout.Stretch;
            m_vpWarning.Dock = DockStyle.Bottom;
            m_vpWarning.Image = GarreZa.HMI.Properties.Resources.error_16;
            m_vpWarning.ImageOff = null;
            m_vpWarning.ImageOn = null;
            m_vpWarning.Location = new Point(0, 2);
            m_vpWarning.Name = "m_vpWarning";
            m_vpWarning.Size = new Size(16, 16);
            m_vpWarning.TabIndex = 7;
            m_vpWarning.TabStop = false;
            m_vpWarning.Variable = null;
            // 
            // panel2
            // 
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 18);
            panel2.Name = "panel2";
            panel2.Size = new Size(16, 3);
            panel2.TabIndex = 8;
            // 
            // m_vpInterlock
            // 
            m_vpInterlock.BackColor = Color.WhiteSmoke;
            m_vpInterlock.BackgroundImageLayout = ImageLayout.Stretch;
            m_vpInterlock.Dock = DockStyle.Bottom;
            m_vpInterlock.Image = (Image)resources.GetObject("m_vpInterlock.Image");
            m_vpInterlock.ImageOff = null;
            m_vpInterlock.ImageOn = null;
            m_vpInterlock.Location = new Point(0, 21);
            m_vpInterlock.Name = "m_vpInterlock";
            m_vpInterlock.Size = new Size(16, 16);
            m_vpInterlock.TabIndex = 1;
            m_vpInterlock.TabStop = false;
            m_vpInterlock.Variable = null;
            // 
            // panel3
            // 
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 37);
            panel3.Name = "panel3";
            panel3.Size = new Size(16, 3);
            panel3.TabIndex = 9;
            // 
            // BridelorHwZoneHeaderButton
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            Controls.Add(ButtonMain);
            Controls.Add(panel1);
            Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point);
            Name = "BridelorHwZoneHeaderButton";
            Size = new Size(100, 40);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)m_vpWarning).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_vpInterlock).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Bridelor.Core.Controls.VarPicture m_vpInterlock;
        private Bridelor.Core.Controls.VarPicture m_vpWarning;
        public Button ButtonMain;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
    }
}
