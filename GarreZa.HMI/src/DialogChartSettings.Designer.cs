using System.ComponentModel;
using System.Windows.Forms;

namespace GarreZa.HMI
{
    partial class DialogChartSettings
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing == true && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogChartSettings));
            m_gbY1 = new GroupBox();
            m_nudScaleBreakThreshold = new NumericUpDown();
            label7 = new Label();
            m_cbScaleBreak = new CheckBox();
            label2 = new Label();
            m_cbY1AutoScale = new CheckBox();
            m_nudY1AxisMax = new NumericUpDown();
            label1 = new Label();
            m_nudY1AxisMin = new NumericUpDown();
            m_gbY2 = new GroupBox();
            m_nudScaleBreakThresholdY2 = new NumericUpDown();
            label3 = new Label();
            label5 = new Label();
            m_cbY2AutoScale = new CheckBox();
            m_cbScaleBreakY2 = new CheckBox();
            m_nudY2AxisMax = new NumericUpDown();
            label4 = new Label();
            m_nudY2AxisMin = new NumericUpDown();
            m_gbY1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_nudScaleBreakThreshold).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_nudY1AxisMax).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_nudY1AxisMin).BeginInit();
            m_gbY2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_nudScaleBreakThresholdY2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_nudY2AxisMax).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_nudY2AxisMin).BeginInit();
            SuspendLayout();
            // 
            // m_gbY1
            // 
            m_gbY1.Controls.Add(m_nudScaleBreakThreshold);
            m_gbY1.Controls.Add(label7);
            m_gbY1.Controls.Add(m_cbScaleBreak);
            m_gbY1.Controls.Add(label2);
            m_gbY1.Controls.Add(m_cbY1AutoScale);
            m_gbY1.Controls.Add(m_nudY1AxisMax);
            m_gbY1.Controls.Add(label1);
            m_gbY1.Controls.Add(m_nudY1AxisMin);
            resources.ApplyResources(m_gbY1, "m_gbY1");
            m_gbY1.Name = "m_gbY1";
            m_gbY1.TabStop = false;
            // 
            // m_nudScaleBreakThreshold
            // 
            resources.ApplyResources(m_nudScaleBreakThreshold, "m_nudScaleBreakThreshold");
            m_nudScaleBreakThreshold.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            m_nudScaleBreakThreshold.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            m_nudScaleBreakThreshold.Name = "m_nudScaleBreakThreshold";
            m_nudScaleBreakThreshold.Value = new decimal(new int[] { 20, 0, 0, 0 });
            m_nudScaleBreakThreshold.ValueChanged += m_nudScaleBreakThreshold_ValueChanged;
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // m_cbScaleBreak
            // 
            resources.ApplyResources(m_cbScaleBreak, "m_cbScaleBreak");
            m_cbScaleBreak.Name = "m_cbScaleBreak";
            m_cbScaleBreak.UseVisualStyleBackColor = true;
            m_cbScaleBreak.CheckedChanged += m_cbScaleBreak_CheckedChanged;
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // m_cbY1AutoScale
            // 
            resources.ApplyResources(m_cbY1AutoScale, "m_cbY1AutoScale");
            m_cbY1AutoScale.Checked = true;
            m_cbY1AutoScale.CheckState = CheckState.Checked;
            m_cbY1AutoScale.Name = "m_cbY1AutoScale";
            m_cbY1AutoScale.UseVisualStyleBackColor = true;
            m_cbY1AutoScale.CheckedChanged += m_cbY1AutoScale_CheckedChanged;
            // 
            // m_nudY1AxisMax
            // 
            m_nudY1AxisMax.DecimalPlaces = 3;
            resources.ApplyResources(m_nudY1AxisMax, "m_nudY1AxisMax");
            m_nudY1AxisMax.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            m_nudY1AxisMax.Minimum = new decimal(new int[] { -1, -1, -1, int.MinValue });
            m_nudY1AxisMax.Name = "m_nudY1AxisMax";
            m_nudY1AxisMax.ValueChanged += m_nudY1AxisMax_ValueChanged;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // m_nudY1AxisMin
            // 
            m_nudY1AxisMin.DecimalPlaces = 3;
            resources.ApplyResources(m_nudY1AxisMin, "m_nudY1AxisMin");
            m_nudY1AxisMin.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            m_nudY1AxisMin.Minimum = new decimal(new int[] { -1, -1, -1, int.MinValue });
            m_nudY1AxisMin.Name = "m_nudY1AxisMin";
            m_nudY1AxisMin.ValueChanged += m_nudY1AxisMin_ValueChanged;
            // 
            // m_gbY2
            // 
            m_gbY2.Controls.Add(m_nudScaleBreakThresholdY2);
            m_gbY2.Controls.Add(label3);
            m_gbY2.Controls.Add(label5);
            m_gbY2.Controls.Add(m_cbY2AutoScale);
            m_gbY2.Controls.Add(m_cbScaleBreakY2);
            m_gbY2.Controls.Add(m_nudY2AxisMax);
            m_gbY2.Controls.Add(label4);
            m_gbY2.Controls.Add(m_nudY2AxisMin);
            resources.ApplyResources(m_gbY2, "m_gbY2");
            m_gbY2.Name = "m_gbY2";
            m_gbY2.TabStop = false;
            // 
            // m_nudScaleBreakThresholdY2
            // 
            resources.ApplyResources(m_nudScaleBreakThresholdY2, "m_nudScaleBreakThresholdY2");
            m_nudScaleBreakThresholdY2.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            m_nudScaleBreakThresholdY2.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            m_nudScaleBreakThresholdY2.Name = "m_nudScaleBreakThresholdY2";
            m_nudScaleBreakThresholdY2.Value = new decimal(new int[] { 20, 0, 0, 0 });
            m_nudScaleBreakThresholdY2.ValueChanged += m_nudScaleBreakThresholdY2_ValueChanged;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // m_cbY2AutoScale
            // 
            resources.ApplyResources(m_cbY2AutoScale, "m_cbY2AutoScale");
            m_cbY2AutoScale.Checked = true;
            m_cbY2AutoScale.CheckState = CheckState.Checked;
            m_cbY2AutoScale.Name = "m_cbY2AutoScale";
            m_cbY2AutoScale.UseVisualStyleBackColor = true;
            m_cbY2AutoScale.CheckedChanged += m_cbY2AutoScale_CheckedChanged;
            // 
            // m_cbScaleBreakY2
            // 
            resources.ApplyResources(m_cbScaleBreakY2, "m_cbScaleBreakY2");
            m_cbScaleBreakY2.Name = "m_cbScaleBreakY2";
            m_cbScaleBreakY2.UseVisualStyleBackColor = true;
            m_cbScaleBreakY2.CheckedChanged += m_cbScaleBreakY2_CheckedChanged;
            // 
            // m_nudY2AxisMax
            // 
            m_nudY2AxisMax.DecimalPlaces = 3;
            resources.ApplyResources(m_nudY2AxisMax, "m_nudY2AxisMax");
            m_nudY2AxisMax.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            m_nudY2AxisMax.Minimum = new decimal(new int[] { -1, -1, -1, int.MinValue });
            m_nudY2AxisMax.Name = "m_nudY2AxisMax";
            m_nudY2AxisMax.ValueChanged += m_nudY2AxisMax_ValueChanged;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // m_nudY2AxisMin
            // 
            m_nudY2AxisMin.DecimalPlaces = 3;
            resources.ApplyResources(m_nudY2AxisMin, "m_nudY2AxisMin");
            m_nudY2AxisMin.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            m_nudY2AxisMin.Minimum = new decimal(new int[] { -1, -1, -1, int.MinValue });
            m_nudY2AxisMin.Name = "m_nudY2AxisMin";
            m_nudY2AxisMin.ValueChanged += m_nudY2AxisMin_ValueChanged;
            // 
            // DialogChartSettings
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_gbY2);
            Controls.Add(m_gbY1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "DialogChartSettings";
            m_gbY1.ResumeLayout(false);
            m_gbY1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)m_nudScaleBreakThreshold).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_nudY1AxisMax).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_nudY1AxisMin).EndInit();
            m_gbY2.ResumeLayout(false);
            m_gbY2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)m_nudScaleBreakThresholdY2).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_nudY2AxisMax).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_nudY2AxisMin).EndInit();
            ResumeLayout(false);
        }

        private GroupBox m_gbY1;
        private NumericUpDown m_nudScaleBreakThreshold;
        private Label label7;
        private CheckBox m_cbScaleBreak;
        private Label label2;
        private CheckBox m_cbY1AutoScale;
        private NumericUpDown m_nudY1AxisMax;
        private Label label1;
        private NumericUpDown m_nudY1AxisMin;
        private GroupBox m_gbY2;
        private NumericUpDown m_nudScaleBreakThresholdY2;
        private Label label3;
        private Label label5;
        private CheckBox m_cbY2AutoScale;
        private CheckBox m_cbScaleBreakY2;
        private NumericUpDown m_nudY2AxisMax;
        private Label label4;
        private NumericUpDown m_nudY2AxisMin;

        #endregion
    }
}
