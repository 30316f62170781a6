/*
 * Dialog that binds a VarIn field to its own ItemIntern variable named "text". Apply closes it
 * with DialogResult OK and Cancel with DialogResult Cancel, and the entered value stays reachable
 * through TextVariable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bridelor.Core;
using Bridelor.Core.Controls;

namespace Bridelor.Core
{
    public class FormEnterText : Form
    {
        private ItemVariable textVariable;

        private IContainer components = null;

        private VarIn m_viText;
        private Button m_btApply;
        private Button m_btCancel;
        private Label label1;

        public FormEnterText()
        {
            // Must run first: it creates m_viText and sets its Variable to null, so binding before
            // this call would throw or be overwritten.
            this.InitializeComponent();

            textVariable = new ItemIntern("text", "", false);
            textVariable.IgnoreInProcessSetVariableServer = true;
            m_viText.Variable = textVariable;
        }

        public ItemVariable TextVariable
        {
            get { return textVariable; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets a ShowDialog caller tell Apply from Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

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
            this.m_btApply = new Button();
            this.m_btCancel = new Button();
            this.label1 = new Label();
            this.m_viText = new VarIn();
            this.SuspendLayout();
            // 
            // m_btApply
            // 
            this.m_btApply.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            this.m_btApply.Location = new Point(593, 86);
            this.m_btApply.Name = "m_btApply";
            this.m_btApply.Size = new Size(150, 45);
            this.m_btApply.TabIndex = 1;
            this.m_btApply.Text = "Apply";
            this.m_btApply.UseVisualStyleBackColor = true;
            this.m_btApply.Click += new EventHandler(this.button1_Click);
            // 
            // m_btCancel
            // 
            this.m_btCancel.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            this.m_btCancel.Location = new Point(437, 86);
            this.m_btCancel.Name = "m_btCancel";
            this.m_btCancel.Size = new Size(150, 45);
            this.m_btCancel.TabIndex = 2;
            this.m_btCancel.Text = "Cancel";
            this.m_btCancel.UseVisualStyleBackColor = true;
            this.m_btCancel.Click += new EventHandler(this.m_btCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(104, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "Enter a name:";
            // 
            // m_viText
            // 
            this.m_viText.BackColor = Color.White;
            this.m_viText.BorderStyle = BorderStyle.Fixed3D;
            this.m_viText.DisableInverted = false;
            this.m_viText.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_viText.Location = new Point(12, 36);
            this.m_viText.Name = "m_viText";
            this.m_viText.PasswordChar = '\0';
            this.m_viText.PlaceholderText = "0000";
            this.m_viText.Size = new Size(731, 44);
            this.m_viText.TabIndex = 0;
            this.m_viText.Unit = "";
            this.m_viText.ValueAlignment = ContentAlignment.MiddleCenter;
            this.m_viText.Variable = null;
            this.m_viText.VariableDisable = null;
            // 
            // FormEnterText
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(755, 143);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_btCancel);
            this.Controls.Add(this.m_btApply);
            this.Controls.Add(this.m_viText);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormEnterText";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Enter text";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
