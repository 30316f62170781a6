using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// control for ChartView SitePanel VariableList
    /// </summary>
    [ToolboxItem(true)]
    public partial class ChartVariableCtrl : UserControl
    {
        //cb checkChanged event
        public event EventHandler CheckedChanged;
        //btn deleteclick event
        public event EventHandler DeleteClick;
        //return checkBox Info
        public bool Checked
        {
            // This is the live checkbox state. It is true right after construction.
            get { return this.m_cbVariable.Checked; }
        }

        public string VariableName { get; }

        public Color Color { get; }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="variableName"></param>
        /// <param name="color"></param>
        public ChartVariableCtrl(string variableName, Color color)
        {
            InitializeComponent();

            m_cbVariable.Checked = true;

            // The Color property and the swatch background always hold the same value.
            this.m_pbColor.BackColor = this.Color = color;

            VariableName = variableName;
            // VariableName keeps the full name. Only the checkbox text is shortened.
            FitVariableName();
        }

        /// <summary>
        /// actual columns width is checked, longer strings are cut and ellipsis characters set to the beginning
        /// </summary>
        void FitVariableName()
        {
            //calculate margin
            int controllWidth = m_panelCB.Margin.Left + m_panelCB.Margin.Right + 12;
            //write controlText
            string textToWrite = VariableName;
            //measure position
            using (Graphics gr = this.CreateGraphics())
            //cut string if its too long
            if (gr.MeasureString(textToWrite, m_cbVariable.Font).Width > m_panelCB.Width - controllWidth)
            {
                // Leading characters are dropped one at a time until "..." plus the rest fits the
                // panel width minus margins and 12 px, so the end of the name stays visible. If
                // nothing fits, only "..." remains.
                while (textToWrite.Length > 0 && (gr.MeasureString("..." + textToWrite, m_cbVariable.Font).Width > this.m_panelCB.Width - controllWidth))
                    textToWrite = textToWrite.Substring(1);
                textToWrite = "..." + textToWrite;
            }
            m_cbVariable.Text = textToWrite;
        }

        //status of checkbox is changed -> raise CheckedChanged event
        private void m_cbVariable_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged?.Invoke(this, e);
        }

        private void m_btnDelete_Click(object sender, EventArgs e)
        {
            DeleteClick?.Invoke(this, e);
        }


        /// <summary>
        /// Each resize refits from the full VariableName, so widening the control brings characters
        /// back.
        /// </summary>
        private void ChartVariableCtrl_SizeChanged(object sender, EventArgs e)
        {
            FitVariableName();
        }
    }
}
