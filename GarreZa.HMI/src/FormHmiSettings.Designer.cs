using System;
using System.Drawing;
using Bridelor.Core;
using Win = GarreZa.HMI.Properties;

namespace GarreZa.HMI
{
    partial class FormHmiSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.VarInParameterSize = new Bridelor.Core.Controls.VarIn();
            this.m_lblParameterPanelSize = new System.Windows.Forms.Label();
            this.m_btCloseHmiSettings = new System.Windows.Forms.Button();
            this.m_btColumn1 = new System.Windows.Forms.Button();
            this.m_btColumn2 = new System.Windows.Forms.Button();
            this.m_btColumn3 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnHwZoneButtonsSortingDefault = new Bridelor.Core.Controls.VarButtonTouch();
            this.BtnHwZoneButtonsSortingAlphabetical = new Bridelor.Core.Controls.VarButtonTouch();
            this.BtnSeqButtonsSortingAlphabetical = new Bridelor.Core.Controls.VarButtonTouch();
            this.BtnSeqButtonsSortingDefault = new Bridelor.Core.Controls.VarButtonTouch();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnAlarmListSortSeverity = new Bridelor.Core.Controls.VarButtonTouch();
            this.BtnAlarmListSortTime = new Bridelor.Core.Controls.VarButtonTouch();
            this.label3 = new System.Windows.Forms.Label();
            this.BtnAlarmListSortDesc = new Bridelor.Core.Controls.VarButtonTouch();
            this.BtnAlarmListSortAsc = new Bridelor.Core.Controls.VarButtonTouch();
            this.SuspendLayout();
            // 
            // VarInParameterSize
            // 
            this.VarInParameterSize.BackColor = System.Drawing.Color.White;
            this.VarInParameterSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VarInParameterSize.DisableInverted = false;
            this.VarInParameterSize.DisableValueChangedEvent = false;
            this.VarInParameterSize.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.VarInParameterSize.Location = new System.Drawing.Point(12, 218);
            this.VarInParameterSize.Name = "VarInParameterSize";
            this.VarInParameterSize.PasswordChar = '\0';
            this.VarInParameterSize.PlaceholderText = "0000";
            this.VarInParameterSize.Size = new System.Drawing.Size(186, 40);
            this.VarInParameterSize.TabIndex = 473;
            this.VarInParameterSize.TimeFactor = ((long)(1));
            this.VarInParameterSize.Unit = "";
            this.VarInParameterSize.Value = "";
            this.VarInParameterSize.ValueAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.VarInParameterSize.Variable = ((Bridelor.Core.IVariable)(null));
            this.VarInParameterSize.VariableDisable = null;
            // 
            // m_lblParameterPanelSize
            // 
            this.m_lblParameterPanelSize.AutoSize = true;
            this.m_lblParameterPanelSize.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.m_lblParameterPanelSize.Location = new System.Drawing.Point(12, 198);
            this.m_lblParameterPanelSize.Name = "m_lblParameterPanelSize";
            this.m_lblParameterPanelSize.Size = new System.Drawing.Size(130, 17);
            this.m_lblParameterPanelSize.TabIndex = 474;
            this.m_lblParameterPanelSize.Text = "Parameter Panel Size";
            // 
            // m_btCloseHmiSettings
            // 
            this.m_btCloseHmiSettings.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.m_btCloseHmiSettings.Image = GarreZa.HMI.Properties.Resources.exit_new;
			this.m_btCloseHmiSettings.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btCloseHmiSettings.Location = new System.Drawing.Point(601, 453);
            this.m_btCloseHmiSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.m_btCloseHmiSettings.Name = "m_btCloseHmiSettings";
            this.m_btCloseHmiSettings.Size = new System.Drawing.Size(186, 45);
            this.m_btCloseHmiSettings.TabIndex = 475;
            this.m_btCloseHmiSettings.Text = "Close";
            this.m_btCloseHmiSettings.TextAlign = ContentAlignment.MiddleRight;
            this.m_btCloseHmiSettings.UseVisualStyleBackColor = true;
            this.m_btCloseHmiSettings.Click += new System.EventHandler(this.m_btCloseHmiSettings_Click);
            // 
            // m_btColumn1
            // 
            this.m_btColumn1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_btColumn1.Location = new System.Drawing.Point(204, 218);
            this.m_btColumn1.Name = "m_btColumn1";
            this.m_btColumn1.Size = new System.Drawing.Size(100, 40);
            this.m_btColumn1.TabIndex = 476;
            this.m_btColumn1.Text = "1 Column";
            this.m_btColumn1.UseVisualStyleBackColor = true;
            this.m_btColumn1.Click += new System.EventHandler(this.m_btColumn1_Click);
            // 
            // m_btColumn2
            // 
            this.m_btColumn2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_btColumn2.Location = new System.Drawing.Point(310, 218);
            this.m_btColumn2.Name = "m_btColumn2";
            this.m_btColumn2.Size = new System.Drawing.Size(100, 40);
            this.m_btColumn2.TabIndex = 477;
            this.m_btColumn2.Text = "2 Columns";
            this.m_btColumn2.UseVisualStyleBackColor = true;
            this.m_btColumn2.Click += new System.EventHandler(this.m_btColumn2_Click);
            // 
            // m_btColumn3
            // 
            this.m_btColumn3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_btColumn3.Location = new System.Drawing.Point(416, 218);
            this.m_btColumn3.Name = "m_btColumn3";
            this.m_btColumn3.Size = new System.Drawing.Size(100, 40);
            this.m_btColumn3.TabIndex = 478;
            this.m_btColumn3.Text = "3 Columns";
            this.m_btColumn3.UseVisualStyleBackColor = true;
            this.m_btColumn3.Click += new System.EventHandler(this.m_btColumn3_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(408, 17);
            this.label1.TabIndex = 479;
            this.label1.Text = "Hardware zone buttons sorting (HMI restart required after changes):";
            // 
            // BtnHwZoneButtonsSortingDefault
            // 
            this.BtnHwZoneButtonsSortingDefault.BackColorOff = System.Drawing.Color.Transparent;
            this.BtnHwZoneButtonsSortingDefault.BackColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(187)))), ((int)(((byte)(38)))));
            this.BtnHwZoneButtonsSortingDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnHwZoneButtonsSortingDefault.DisableInverted = false;
            this.BtnHwZoneButtonsSortingDefault.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnHwZoneButtonsSortingDefault.ImageOff = null;
            this.BtnHwZoneButtonsSortingDefault.ImageOn = null;
            this.BtnHwZoneButtonsSortingDefault.Location = new System.Drawing.Point(12, 29);
            this.BtnHwZoneButtonsSortingDefault.Mode = Bridelor.Core.VarButtonMode.On;
            this.BtnHwZoneButtonsSortingDefault.Name = "BtnHwZoneButtonsSortingDefault";
            this.BtnHwZoneButtonsSortingDefault.Size = new System.Drawing.Size(100, 40);
            this.BtnHwZoneButtonsSortingDefault.TabIndex = 480;
            this.BtnHwZoneButtonsSortingDefault.Text = "Default";
            this.BtnHwZoneButtonsSortingDefault.UseVisualStyleBackColor = true;
            this.BtnHwZoneButtonsSortingDefault.Variable = null;
            this.BtnHwZoneButtonsSortingDefault.Variable2 = null;
            this.BtnHwZoneButtonsSortingDefault.VariableDisable = null;
            this.BtnHwZoneButtonsSortingDefault.VariableWatch = null;
            this.BtnHwZoneButtonsSortingDefault.VariableWatchInverted = false;
            this.BtnHwZoneButtonsSortingDefault.Click += new System.EventHandler(this.BtnHwZoneButtonsSortingDefault_Click);
            // 
            // BtnHwZoneButtonsSortingAlphabetical
            // 
            this.BtnHwZoneButtonsSortingAlphabetical.BackColorOff = System.Drawing.Color.Transparent;
            this.BtnHwZoneButtonsSortingAlphabetical.BackColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(187)))), ((int)(((byte)(38)))));
            this.BtnHwZoneButtonsSortingAlphabetical.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnHwZoneButtonsSortingAlphabetical.DisableInverted = false;
            this.BtnHwZoneButtonsSortingAlphabetical.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnHwZoneButtonsSortingAlphabetical.ImageOff = null;
            this.BtnHwZoneButtonsSortingAlphabetical.ImageOn = null;
            this.BtnHwZoneButtonsSortingAlphabetical.Location = new System.Drawing.Point(118, 29);
            this.BtnHwZoneButtonsSortingAlphabetical.Mode = Bridelor.Core.VarButtonMode.On;
            this.BtnHwZoneButtonsSortingAlphabetical.Name = "BtnHwZoneButtonsSortingAlphabetical";
            this.BtnHwZoneButtonsSortingAlphabetical.Size = new System.Drawing.Size(100, 40);
            this.BtnHwZoneButtonsSortingAlphabetical.TabIndex = 481;
            this.BtnHwZoneButtonsSortingAlphabetical.Text = "Alphabetical";
            this.BtnHwZoneButtonsSortingAlphabetical.UseVisualStyleBackColor = true;
            this.BtnHwZoneButtonsSortingAlphabetical.Variable = null;
            this.BtnHwZoneButtonsSortingAlphabetical.Variable2 = null;
            this.BtnHwZoneButtonsSortingAlphabetical.VariableDisable = null;
            this.BtnHwZoneButtonsSortingAlphabetical.VariableWatch = null;
            this.BtnHwZoneButtonsSortingAlphabetical.VariableWatchInverted = false;
            this.BtnHwZoneButtonsSortingAlphabetical.Click += new System.EventHandler(this.BtnHwZoneButtonsSortingAlphabetical_Click);
            // 
            // BtnSeqButtonsSortingAlphabetical
            // 
            this.BtnSeqButtonsSortingAlphabetical.BackColorOff = System.Drawing.Color.Transparent;
            this.BtnSeqButtonsSortingAlphabetical.BackColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(187)))), ((int)(((byte)(38)))));
            this.BtnSeqButtonsSortingAlphabetical.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnSeqButtonsSortingAlphabetical.DisableInverted = false;
            this.BtnSeqButtonsSortingAlphabetical.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnSeqButtonsSortingAlphabetical.ImageOff = null;
            this.BtnSeqButtonsSortingAlphabetical.ImageOn = null;
            this.BtnSeqButtonsSortingAlphabetical.Location = new System.Drawing.Point(118, 92);
            this.BtnSeqButtonsSortingAlphabetical.Mode = Bridelor.Core.VarButtonMode.On;
            this.BtnSeqButtonsSortingAlphabetical.Name = "BtnSeqButtonsSortingAlphabetical";
            this.BtnSeqButtonsSortingAlphabetical.Size = new System.Drawing.Size(100, 40);
            this.BtnSeqButtonsSortingAlphabetical.TabIndex = 484;
            this.BtnSeqButtonsSortingAlphabetical.Text = "Alphabetical";
            this.BtnSeqButtonsSortingAlphabetical.UseVisualStyleBackColor = true;
            this.BtnSeqButtonsSortingAlphabetical.Variable = null;
            this.BtnSeqButtonsSortingAlphabetical.Variable2 = null;
            this.BtnSeqButtonsSortingAlphabetical.VariableDisable = null;
            this.BtnSeqButtonsSortingAlphabetical.VariableWatch = null;
            this.BtnSeqButtonsSortingAlphabetical.VariableWatchInverted = false;
            this.BtnSeqButtonsSortingAlphabetical.Click += new System.EventHandler(this.BtnSeqButtonsSortingAlphabetical_Click);
            // 
            // BtnSeqButtonsSortingDefault
            // 
            this.BtnSeqButtonsSortingDefault.BackColorOff = System.Drawing.Color.Transparent;
            this.BtnSeqButtonsSortingDefault.BackColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(187)))), ((int)(((byte)(38)))));
            this.BtnSeqButtonsSortingDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnSeqButtonsSortingDefault.DisableInverted = false;
            this.BtnSeqButtonsSortingDefault.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnSeqButtonsSortingDefault.ImageOff = null;
            this.BtnSeqButtonsSortingDefault.ImageOn = null;
            this.BtnSeqButtonsSortingDefault.Location = new System.Drawing.Point(12, 92);
            this.BtnSeqButtonsSortingDefault.Mode = Bridelor.Core.VarButtonMode.On;
            this.BtnSeqButtonsSortingDefault.Name = "BtnSeqButtonsSortingDefault";
            this.BtnSeqButtonsSortingDefault.Size = new System.Drawing.Size(100, 40);
            this.BtnSeqButtonsSortingDefault.TabIndex = 483;
            this.BtnSeqButtonsSortingDefault.Text = "Default";
            this.BtnSeqButtonsSortingDefault.UseVisualStyleBackColor = true;
            this.BtnSeqButtonsSortingDefault.Variable = null;
            this.BtnSeqButtonsSortingDefault.Variable2 = null;
            this.BtnSeqButtonsSortingDefault.VariableDisable = null;
            this.BtnSeqButtonsSortingDefault.VariableWatch = null;
            this.BtnSeqButtonsSortingDefault.VariableWatchInverted = false;
            this.BtnSeqButtonsSortingDefault.Click += new System.EventHandler(this.BtnSeqButtonsSortingDefault_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label2.Location = new System.Drawing.Point(12, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(375, 17);
            this.label2.TabIndex = 482;
            this.label2.Text = "Sequence buttons sorting (HMI restart required after changes):";
            // 
            // BtnAlarmListSortSeverity
            // 
            this.BtnAlarmListSortSeverity.BackColorOff = System.Drawing.Color.Transparent;
            this.BtnAlarmListSortSeverity.BackColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(187)))), ((int)(((byte)(38)))));
            this.BtnAlarmListSortSeverity.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnAlarmListSortSeverity.DisableInverted = false;
            this.BtnAlarmListSortSeverity.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAlarmListSortSeverity.ImageOff = null;
            this.BtnAlarmListSortSeverity.ImageOn = null;
            this.BtnAlarmListSortSeverity.Location = new System.Drawing.Point(118, 155);
            this.BtnAlarmListSortSeverity.Mode = Bridelor.Core.VarButtonMode.On;
            this.BtnAlarmListSortSeverity.Name = "BtnAlarmListSortSeverity";
            this.BtnAlarmListSortSeverity.Size = new System.Drawing.Size(100, 40);
            this.BtnAlarmListSortSeverity.TabIndex = 487;
            this.BtnAlarmListSortSeverity.Text = "Severity";
            this.BtnAlarmListSortSeverity.UseVisualStyleBackColor = true;
            this.BtnAlarmListSortSeverity.Variable = null;
            this.BtnAlarmListSortSeverity.Variable2 = null;
            this.BtnAlarmListSortSeverity.VariableDisable = null;
            this.BtnAlarmListSortSeverity.VariableWatch = null;
            this.BtnAlarmListSortSeverity.VariableWatchInverted = false;
            this.BtnAlarmListSortSeverity.Click += new System.EventHandler(this.BtnAlarmListSortSeverity_Click);
            // 
            // BtnAlarmListSortTime
            // 
            this.BtnAlarmListSortTime.BackColorOff = System.Drawing.Color.Transparent;
            this.BtnAlarmListSortTime.BackColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(187)))), ((int)(((byte)(38)))));
            this.BtnAlarmListSortTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnAlarmListSortTime.DisableInverted = false;
            this.BtnAlarmListSortTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAlarmListSortTime.ImageOff = null;
            this.BtnAlarmListSortTime.ImageOn = null;
            this.BtnAlarmListSortTime.Location = new System.Drawing.Point(12, 155);
            this.BtnAlarmListSortTime.Mode = Bridelor.Core.VarButtonMode.On;
            this.BtnAlarmListSortTime.Name = "BtnAlarmListSortTime";
            this.BtnAlarmListSortTime.Size = new System.Drawing.Size(100, 40);
            this.BtnAlarmListSortTime.TabIndex = 486;
            this.BtnAlarmListSortTime.Text = "Time";
            this.BtnAlarmListSortTime.UseVisualStyleBackColor = true;
            this.BtnAlarmListSortTime.Variable = null;
            this.BtnAlarmListSortTime.Variable2 = null;
            this.BtnAlarmListSortTime.VariableDisable = null;
            this.BtnAlarmListSortTime.VariableWatch = null;
            this.BtnAlarmListSortTime.VariableWatchInverted = false;
            this.BtnAlarmListSortTime.Click += new System.EventHandler(this.BtnAlarmListSortTime_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label3.Location = new System.Drawing.Point(12, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 17);
            this.label3.TabIndex = 485;
            this.label3.Text = "Alarm list sorting";
            // 
            // BtnAlarmListSortDesc
            // 
            this.BtnAlarmListSortDesc.BackColorOff = System.Drawing.Color.Transparent;
            this.BtnAlarmListSortDesc.BackColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(187)))), ((int)(((byte)(38)))));
            this.BtnAlarmListSortDesc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnAlarmListSortDesc.DisableInverted = false;
            this.BtnAlarmListSortDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAlarmListSortDesc.ImageOff = null;
            this.BtnAlarmListSortDesc.ImageOn = null;
            this.BtnAlarmListSortDesc.Location = new System.Drawing.Point(330, 155);
            this.BtnAlarmListSortDesc.Mode = Bridelor.Core.VarButtonMode.On;
            this.BtnAlarmListSortDesc.Name = "BtnAlarmListSortDesc";
            this.BtnAlarmListSortDesc.Size = new System.Drawing.Size(100, 40);
            this.BtnAlarmListSortDesc.TabIndex = 489;
            this.BtnAlarmListSortDesc.Text = "Descending";
            this.BtnAlarmListSortDesc.UseVisualStyleBackColor = true;
            this.BtnAlarmListSortDesc.Variable = null;
            this.BtnAlarmListSortDesc.Variable2 = null;
            this.BtnAlarmListSortDesc.VariableDisable = null;
            this.BtnAlarmListSortDesc.VariableWatch = null;
            this.BtnAlarmListSortDesc.VariableWatchInverted = false;
            this.BtnAlarmListSortDesc.Click += new System.EventHandler(this.BtnAlarmListSortDesc_Click);
            // 
            // BtnAlarmListSortAsc
            // 
            this.BtnAlarmListSortAsc.BackColorOff = System.Drawing.Color.Transparent;
            this.BtnAlarmListSortAsc.BackColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(187)))), ((int)(((byte)(38)))));
            this.BtnAlarmListSortAsc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnAlarmListSortAsc.DisableInverted = false;
            this.BtnAlarmListSortAsc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAlarmListSortAsc.ImageOff = null;
            this.BtnAlarmListSortAsc.ImageOn = null;
            this.BtnAlarmListSortAsc.Location = new System.Drawing.Point(224, 155);
            this.BtnAlarmListSortAsc.Mode = Bridelor.Core.VarButtonMode.On;
            this.BtnAlarmListSortAsc.Name = "BtnAlarmListSortAsc";
            this.BtnAlarmListSortAsc.Size = new System.Drawing.Size(100, 40);
            this.BtnAlarmListSortAsc.TabIndex = 488;
            this.BtnAlarmListSortAsc.Text = "Ascending";
            this.BtnAlarmListSortAsc.UseVisualStyleBackColor = true;
            this.BtnAlarmListSortAsc.Variable = null;
            this.BtnAlarmListSortAsc.Variable2 = null;
            this.BtnAlarmListSortAsc.VariableDisable = null;
            this.BtnAlarmListSortAsc.VariableWatch = null;
            this.BtnAlarmListSortAsc.VariableWatchInverted = false;
            this.BtnAlarmListSortAsc.Click += new System.EventHandler(this.BtnAlarmListSortAsc_Click);
            // 
            // FormHmiSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(800, 510);
            this.Controls.Add(this.BtnAlarmListSortDesc);
            this.Controls.Add(this.BtnAlarmListSortAsc);
            this.Controls.Add(this.BtnAlarmListSortSeverity);
            this.Controls.Add(this.BtnAlarmListSortTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BtnSeqButtonsSortingAlphabetical);
            this.Controls.Add(this.BtnSeqButtonsSortingDefault);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BtnHwZoneButtonsSortingAlphabetical);
            this.Controls.Add(this.BtnHwZoneButtonsSortingDefault);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_btColumn3);
            this.Controls.Add(this.m_btColumn2);
            this.Controls.Add(this.m_btColumn1);
            this.Controls.Add(this.m_btCloseHmiSettings);
            this.Controls.Add(this.m_lblParameterPanelSize);
            this.Controls.Add(this.VarInParameterSize);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormHmiSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HMI Settings";
            this.Load += new System.EventHandler(this.FormHmiSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Bridelor.Core.Controls.VarIn VarInParameterSize;
        private System.Windows.Forms.Label m_lblParameterPanelSize;
        private System.Windows.Forms.Button m_btCloseHmiSettings;
        private System.Windows.Forms.Button m_btColumn1;
        private System.Windows.Forms.Button m_btColumn2;
        private System.Windows.Forms.Button m_btColumn3;
        private System.Windows.Forms.Label label1;
        private Bridelor.Core.Controls.VarButtonTouch BtnHwZoneButtonsSortingDefault;
        private Bridelor.Core.Controls.VarButtonTouch BtnHwZoneButtonsSortingAlphabetical;
        private Bridelor.Core.Controls.VarButtonTouch BtnSeqButtonsSortingAlphabetical;
        private Bridelor.Core.Controls.VarButtonTouch BtnSeqButtonsSortingDefault;
        private System.Windows.Forms.Label label2;
        private Bridelor.Core.Controls.VarButtonTouch BtnAlarmListSortSeverity;
        private Bridelor.Core.Controls.VarButtonTouch BtnAlarmListSortTime;
        private System.Windows.Forms.Label label3;
        private Bridelor.Core.Controls.VarButtonTouch BtnAlarmListSortDesc;
        private Bridelor.Core.Controls.VarButtonTouch BtnAlarmListSortAsc;
    }
}
