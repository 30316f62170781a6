/*
 * Builds one fixed-size row: a text label filling the row, beside a touch input button docked at
 * its right edge.
 */
using Bridelor.Core;
using Bridelor.Core.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarreZa.HMI
{
    public class BridelorParameterControlButton : UserControl
    {
        private IContainer components;
        public Label m_lblText;
        public VarButtonTouch m_vbInput;

        public BridelorParameterControlButton()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is added before the button, so WinForms docks the button first and the Fill
        /// label takes the 370 pixels left of it (545 − 175).
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblText = new Label();
            this.m_vbInput = new VarButtonTouch();
            this.SuspendLayout();
            // 
            // m_lblText
            // 
            this.m_lblText.Dock = DockStyle.Fill;
            this.m_lblText.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_lblText.Location = new Point(0, 0);
            this.m_lblText.Margin = new Padding(4, 0, 4, 0);
            this.m_lblText.Name = "m_lblText";
            this.m_lblText.Size = new Size(370, 52);
            this.m_lblText.TabIndex = 28;
            this.m_lblText.Text = "bridelor parameter";
            this.m_lblText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_vbInput
            // 
            this.m_vbInput.BackColorOff = Color.Transparent;
            this.m_vbInput.BackColorOn = Color.DarkGray;
            this.m_vbInput.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_vbInput.DisableInverted = false;
            this.m_vbInput.Dock = DockStyle.Right;
            this.m_vbInput.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_vbInput.ImageOff = null;
            this.m_vbInput.ImageOn = null;
            this.m_vbInput.Location = new Point(370, 0);
            this.m_vbInput.Margin = new Padding(4, 3, 4, 3);
            this.m_vbInput.Mode = default(VarButtonMode);
            this.m_vbInput.Name = "m_vbInput";
            this.m_vbInput.Size = new Size(175, 52);
            this.m_vbInput.TabIndex = 29;
            this.m_vbInput.Text = "varButtonTouch1 varButtonTouch1";
            this.m_vbInput.UseVisualStyleBackColor = true;
            this.m_vbInput.Variable = null;
            this.m_vbInput.Variable2 = null;
            this.m_vbInput.VariableDisable = null;
            this.m_vbInput.VariableWatch = null;
            this.m_vbInput.VariableWatchInverted = false;
            // 
            // BridelorParameterControlButton
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.m_lblText);
            this.Controls.Add(this.m_vbInput);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "BridelorParameterControlButton";
            this.Size = new Size(545, 52);
            this.ResumeLayout(false);
        }
    }
}
