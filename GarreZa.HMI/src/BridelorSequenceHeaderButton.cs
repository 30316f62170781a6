/*
 * A WinForms user control that shows a sequence button with two 16-pixel status lamps to its
 * right, both driven by PLC boolean variables. One of the two InitVariables overloads, for ADS or
 * for OPC, is called to bind the sequence's interface variables, subscribe to their changes and to
 * the sequence's indication event, and build the per-step text array. Bit_ValueChanged redraws the
 * interlock lamp from three bits and a shared 500 ms pulse; the pulse also calls it every period
 * so the lamp can blink. WarningBit_ValueChanged redraws the warning lamp from four bits plus the
 * sequence's ShowIndication flag, and Dispose detaches the static pulse and sequence handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bridelor.Core;
using Bridelor.Core.Controls;

namespace GarreZa.HMI
{
    public class BridelorSequenceHeaderButton : UserControl
    {
        /// <summary>
        /// Public so a containing form can restyle the button; its clicks are re-raised as this
        /// control's own Click.
        /// </summary>
        public Button ButtonMain;
        ItemVariable noInterlock;
        ItemVariable autoRelease;
        ItemVariable autoModeSelected;
        /// <summary>
        /// One entry per sequence step, indexed like _seq.Steps, filled at the end of InitVariables
        /// in the current language.
        /// </summary>
        string[] stepStrings;
        BridelorCreatorSequence _seq;
        ItemVariable xHmiMsgStepTimeoutStored;
        ItemVariable xHmiMsgSeqEndOfCycleReached;
        ItemVariable xHmiPbSingleStepOn;
        ItemVariable _variableGhostMode;
        IContainer components;
        VarPicture m_vpInterlock;
        VarPicture m_vpWarning;
        Panel panel1;
        Panel panel2;
        Panel panel3;

        public BridelorSequenceHeaderButton()
        {
            InitializeComponent();

            // Subscribing to a static event keeps this control referenced until Dispose removes
            // the handler.
            PulseHelper.InitPulse();
            PulseHelper.Pulse500ms += PulseHelper_Pulse;
        }

        private void PulseHelper_Pulse()
        {
            // The handler ignores sender and args, so passing nulls just re-evaluates the
            // interlock lamp every 500 ms, even when no variable has changed.
            Bit_ValueChanged(null, null);
        }

        private void M_btMain_Click(object sender, EventArgs e)
        {
            // Re-raising the click through the control lets callers subscribe to the header
            // control rather than to the inner button.
            OnClick(e);
        }

        private void m_lblActStep_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // The lamps start out WhiteSmoke in the designer, so they are kept in step with the
            // control's background here.
            m_vpInterlock.BackColor = BackColor;
            m_vpWarning.BackColor = BackColor;
        }

        public void InitVariables(BridelorCreatorSequence seq, AdsController adsController)
        {
            if (seq != null)
            {
                _seq = seq;
                // The handler is attached before the try block, so it stays attached even if
                // creating the variables fails below.
                _seq.ShowIndicationChanged += Seq_ShowIndicationChanged;
                try
                {
                    noInterlock = new ItemAds(adsController, _seq.SequenceGvlHmiName + ".stHmiIf.xHmiMsgInterlockFault", typeof(bool));
                    autoRelease = new ItemAds(adsController, _seq.SequenceGvlName + ".stSeqIf.xSeqAutomaticReleased", typeof(bool));
                    autoModeSelected = new ItemAds(adsController, _seq.SequenceGvlName + ".stSeqIf.xSeqAutomaticModeSelected", typeof(bool));
                    xHmiMsgStepTimeoutStored = new ItemAds(adsController, _seq.SequenceGvlHmiName + ".stHmiIf.xHmiMsgStepTimeoutStored", typeof(bool));
                    // Four variables feed the warning lamp; noInterlock, autoRelease and
                    // autoModeSelected feed the interlock lamp further down.
                    xHmiMsgStepTimeoutStored.ValueChanged += WarningBit_ValueChanged;
                    xHmiMsgSeqEndOfCycleReached = new ItemAds(adsController, _seq.SequenceGvlName.ToPlcOpenCompliantString() + ".stSeqIf.xSeqEndOfCycleReached", typeof(bool));
                    xHmiMsgSeqEndOfCycleReached.ValueChanged += WarningBit_ValueChanged;
                    xHmiPbSingleStepOn = new ItemAds(adsController, _seq.SequenceGvlHmiName.ToPlcOpenCompliantString() + ".stHmiIf.xHmiPbSingleStepOn", typeof(bool));
                    xHmiPbSingleStepOn.ValueChanged += WarningBit_ValueChanged;
                    _variableGhostMode = new ItemAds(adsController, seq.SequenceGvlHmiName + ".stHmiIf.xHmiPbGhostModeRelease", typeof(bool));
                    _variableGhostMode.ValueChanged += WarningBit_ValueChanged;

                    noInterlock.ValueChanged += Bit_ValueChanged;
                    autoRelease.ValueChanged += Bit_ValueChanged;
                    autoModeSelected.ValueChanged += Bit_ValueChanged;

                    // Draws the interlock lamp once straight away; values not yet read are null,
                    // and then the lamp is simply cleared.
                    Bit_ValueChanged(null, null);

                    // Text rule per step: with no HmiDisplayText and English active, the step's
                    // Name is used; in every other case the LanguageItems entry whose ID matches
                    // the current language is used.
                    int length = _seq.Steps.Count;
                    stepStrings = new string[length];
                    for (int i = 0; i < length; i++)
                    {
                        if (string.IsNullOrEmpty(_seq.Steps[i].HmiDisplayText))
                        {
                            if (LanguageServer.CurrentID == LanguageId.English)
                                stepStrings[i] = _seq.Steps[i].Name;
                            else
                                stepStrings[i] = _seq.Steps[i].LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text;
                        }
                        else
                            stepStrings[i] = _seq.Steps[i].LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in creating, subscribing or looking up text is reported as a
                    // system alarm and swallowed; fields set before the failure remain, and the
                    // lamp handlers treat missing values as blank.
                    AlarmServer.AddSystemAlarm("BridelorSequenceButton.InitVariables: Error occurred during creating variables. Sequence: " + _seq.Name + " Message: " + ex.Message);
                }
            }
        }

        public void InitVariables(BridelorCreatorSequence seq, OpcController opcController)
        {
            if (seq != null)
            {
                _seq = seq;
                _seq.ShowIndicationChanged += Seq_ShowIndicationChanged;
                try
                {
                    // The OPC items are created between SuspendApplyChanges and
                    // RestoreApplyChanges; the finally block restores apply-changes even if one
                    // item throws.
                    opcController.SuspendApplyChanges();
                    try
                    {
                    noInterlock = new ItemOpc(opcController, _seq.SequenceGvlHmiName + ".stHmiIf.xHmiMsgInterlockFault");
                    autoRelease = new ItemOpc(opcController, _seq.SequenceGvlName + ".stSeqIf.xSeqAutomaticReleased");
                    autoModeSelected = new ItemOpc(opcController, _seq.SequenceGvlName + ".stSeqIf.xSeqAutomaticModeSelected");
                    xHmiMsgStepTimeoutStored = new ItemOpc(opcController, _seq.SequenceGvlHmiName + ".stHmiIf.xHmiMsgStepTimeoutStored");
                    xHmiMsgStepTimeoutStored.ValueChanged += WarningBit_ValueChanged;
                    xHmiMsgSeqEndOfCycleReached = new ItemOpc(opcController, _seq.SequenceGvlName.ToPlcOpenCompliantString() + ".stSeqIf.xSeqEndOfCycleReached");
                    xHmiMsgSeqEndOfCycleReached.ValueChanged += WarningBit_ValueChanged;
                    xHmiPbSingleStepOn = new ItemOpc(opcController, _seq.SequenceGvlHmiName.ToPlcOpenCompliantString() + ".stHmiIf.xHmiPbSingleStepOn");
                    xHmiPbSingleStepOn.ValueChanged += WarningBit_ValueChanged;
                    _variableGhostMode = new ItemOpc(opcController, seq.SequenceGvlHmiName + ".stHmiIf.xHmiPbGhostModeRelease");
                    _variableGhostMode.ValueChanged += WarningBit_ValueChanged;
                    }
                    finally
                    {
                        opcController.RestoreApplyChanges();
                    }

                    // These subscriptions and the first redraw run only after the controller has
                    // restored apply-changes.
                    noInterlock.ValueChanged += Bit_ValueChanged;
                    autoRelease.ValueChanged += Bit_ValueChanged;
                    autoModeSelected.ValueChanged += Bit_ValueChanged;

                    Bit_ValueChanged(null, null);

                    int length = _seq.Steps.Count;
                    stepStrings = new string[length];
                    for (int i = 0; i < length; i++)
                    {
                        if (string.IsNullOrEmpty(_seq.Steps[i].HmiDisplayText))
                        {
                            if (LanguageServer.CurrentID == LanguageId.English)
                                stepStrings[i] = _seq.Steps[i].Name;
                            else
                                stepStrings[i] = _seq.Steps[i].LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text;
                        }
                        else
                            stepStrings[i] = _seq.Steps[i].LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID).Text;
                    }
                }
                catch (Exception ex)
                {
                    AlarmServer.AddSystemAlarm("BridelorSequenceButton.InitVariables: Error occurred during creating variables. Sequence: " + _seq.Name + " Message: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// ShowIndication is part of the warning condition, so a change on the sequence redraws
        /// that lamp.
        /// </summary>
        void Seq_ShowIndicationChanged()
        {
            WarningBit_ValueChanged(null, null);
        }

        private void Bit_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // Until all three interlock inputs have a value the lamp shows no image at all.
            if (autoRelease == null || autoRelease.Value == null || autoModeSelected == null || autoModeSelected.Value == null || noInterlock.Value == null)
            {
                m_vpInterlock.Image = null;
                return;
            }

            // Priority: an interlock fault shows red over everything else; otherwise the lamp
            // reflects automatic mode.
            if (!(bool)noInterlock.Value)
            {
                // Automatic mode is selected but not released: green only while the pulse is true.
                // Example: released false, selected true, pulse true gives green; on the next tick
                // the pulse is false, neither branch matches, and the lamp turns gray, so it
                // blinks.
                if (!(bool)autoRelease.Value && (bool)autoModeSelected.Value && (bool)PulseHelper.VarPulse500ms.Value)
                {
                    m_vpInterlock.Image = Properties.Resources.circle_green_16;
                }
                else if ((bool)autoRelease.Value && (bool)autoModeSelected.Value)
                {
                    // Released and selected gives steady green regardless of the pulse.
                    m_vpInterlock.Image = Properties.Resources.circle_green_16;
                }
                else
                    m_vpInterlock.Image = Properties.Resources.circle_gray_16;
            }
            else
            {
                m_vpInterlock.Image = Properties.Resources.circle_red_16;
            }
        }

        private void WarningBit_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // The warning lamp stays blank until all four warning variables exist and have values.
            if (xHmiMsgStepTimeoutStored == null || xHmiMsgStepTimeoutStored.Value == null ||
                xHmiMsgSeqEndOfCycleReached == null || xHmiMsgSeqEndOfCycleReached.Value == null ||
                xHmiPbSingleStepOn == null || xHmiPbSingleStepOn.Value == null || _variableGhostMode == null || _variableGhostMode.Value == null)
            {
                m_vpWarning.Image = null;
                return;
            }

            // The error icon wins over the ghost icon: ghost shows only when ghost-mode release is
            // true and none of the timeout, end-of-cycle, single-step or sequence-indication
            // conditions hold.
            if ((bool)xHmiMsgStepTimeoutStored.Value || (bool)xHmiMsgSeqEndOfCycleReached.Value || (bool)xHmiPbSingleStepOn.Value || _seq.ShowIndication)
            {
                m_vpWarning.Image = Properties.Resources.error_16;                
            }
            else if ((bool)_variableGhostMode.Value)
                m_vpWarning.Image = Properties.Resources.ghost_16;
            else
                m_vpWarning.Image = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The static pulse and the sequence would keep this control alive and call it
                // once it is gone.
                PulseHelper.Pulse500ms -= PulseHelper_Pulse;
                if (_seq != null)
                    _seq.ShowIndicationChanged -= Seq_ShowIndicationChanged;
            }
            // Designer-created components are disposed only on explicit disposal, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ButtonMain fills whatever width the 16-pixel panel1 docked on the right leaves (110 of
        /// 126). Inside panel1 everything docks to the bottom; by their locations the stack from
        /// top is the warning lamp (y 2–18), a 3-pixel spacer, the interlock lamp (y 21–37) and
        /// another 3-pixel spacer.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BridelorSequenceHeaderButton));
            ButtonMain = new Button();
            panel1 = new Panel();
            m_vpWarning = new VarPicture();
            panel2 = new Panel();
            m_vpInterlock = new VarPicture();
            panel3 = new Panel();
            panel1.SuspendLayout();
            ((ISupportInitialize)m_vpWarning).BeginInit();
            ((ISupportInitialize)m_vpInterlock).BeginInit();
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
            ButtonMain.Size = new Size(110, 40);
            ButtonMain.TabIndex = 0;
            ButtonMain.Text = "lorem ipsum";
            ButtonMain.TextAlign = ContentAlignment.MiddleLeft;
            ButtonMain.UseVisualStyleBackColor = false;
            ButtonMain.Click += M_btMain_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(m_vpWarning);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(m_vpInterlock);
            panel1.Controls.Add(panel3);
            panel1.Dock = DockStyle.Right;
            panel1.Location = new Point(110, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(16, 40);
            panel1.TabIndex = 8;
            // 
            // m_vpWarning
            // 
            m_vpWarning.BackColor = Color.WhiteSmoke;
            m_vpWarning.BackgroundImageLayout = ImageLayout.Stretch;
            m_vpWarning.Dock = DockStyle.Bottom;
            m_vpWarning.Image = Properties.Resources.error_16;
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
            // BridelorSequenceHeaderButton
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            Controls.Add(ButtonMain);
            Controls.Add(panel1);
            Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point);
            Name = "BridelorSequenceHeaderButton";
            Size = new Size(126, 40);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)m_vpWarning).EndInit();
            ((ISupportInitialize)m_vpInterlock).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
