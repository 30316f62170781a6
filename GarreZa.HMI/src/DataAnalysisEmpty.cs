/*
 * User control holding a label, a picture box showing the arrow_down_drop_zone image, and a panel.
 * Their layout and text are applied from the control's localized resources. The constructor only
 * runs the designer setup, and Dispose releases the components container when disposing.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace GarreZa.HMI
{
    public class DataAnalysisEmpty : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_lblDataStart;
        private System.Windows.Forms.PictureBox m_pbDataStart;
        private System.Windows.Forms.Panel panel1;

        public DataAnalysisEmpty()
        {
            InitializeComponent();
        }

        #region Code Initialization

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataAnalysisEmpty));
            this.m_lblDataStart = new System.Windows.Forms.Label();
            this.m_pbDataStart = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbDataStart)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblDataStart
            // 
            resources.ApplyResources(this.m_lblDataStart, "m_lblDataStart");
            this.m_lblDataStart.Name = "m_lblDataStart";
            // 
            // m_pbDataStart
            // 
            resources.ApplyResources(this.m_pbDataStart, "m_pbDataStart");
            this.m_pbDataStart.BackgroundImage = global::GarreZa.HMI.Properties.Resources.arrow_down_drop_zone;
            this.m_pbDataStart.Name = "m_pbDataStart";
            this.m_pbDataStart.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // DataAnalysisEmpty
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pbDataStart);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_lblDataStart);
            this.Name = "DataAnalysisEmpty";
            ((System.ComponentModel.ISupportInitialize)(this.m_pbDataStart)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
