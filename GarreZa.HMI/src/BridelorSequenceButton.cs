/*
 * Binds a button to four PLC variables of one sequence, read over ADS or OPC UA, and redraws its
 * text and back color when they change. InitVariables builds the items from the sequence's GVL
 * names, then AttachVariables subscribes to them and draws once. Variable events may arrive off
 * the UI thread, so they are marshalled with BeginInvoke. The 500 ms pulse reruns the color logic
 * so the blink advances, and a language change redraws the text. Both update methods return early
 * or fall back to transparent while items are null or have no value, so they can run before
 * InitVariables.
 */
using Bridelor.Core;

namespace GarreZa.HMI
{
    /// <summary>
    /// Per-sequence button of the zone overview. It shows the sequence's header text and the text of
    /// the current step, and its back color shows the state the header button's light shows: red on
    /// an interlock fault, green when automatic mode is selected and released, blinking green on the
    /// 500 ms pulse when selected but not released.
    /// </summary>
    public class BridelorSequenceButton : Button
    {
        private static readonly Color ColorAuto = Color.FromArgb(131, 187, 38);

        /// <summary>
        /// Set only when InitVariables gets a non-null sequence. UpdateText and GetStepText read
        /// its header text and Steps.
        /// </summary>
        private BridelorCreatorSequence _seq;
        private ItemVariable stepCounter;
        private ItemVariable noInterlock;
        private ItemVariable autoRelease;
        private ItemVariable autoModeSelected;

        public BridelorSequenceButton()
        {
            // The pulse and language handlers are attached at construction, before any variables
            // exist, which is why the update methods guard against null items.
            PulseHelper.InitPulse();
            PulseHelper.Pulse500ms += PulseHelper_Pulse;
            LanguageServer.CurrentIDChanged += LanguageServer_CurrentIDChanged;
        }

        public bool DriverIncluded { get; set; }

        public void InitVariables(BridelorCreatorSequence seq, AdsController adsController)
        {
            // A null sequence returns before any field is touched, so the button keeps whatever it
            // had.
            if (seq == null)
            {
                return;
            }

            _seq = seq;
            try
            {
                // HMI interface paths come from SequenceGvlHmiName and sequence interface paths
                // from SequenceGvlName. For example, HMI name "G" gives
                // "G.stHmiIf.iHmiMsgStepCounter".
                stepCounter = new ItemAds(adsController, _seq.SequenceGvlHmiName + ".stHmiIf.iHmiMsgStepCounter", typeof(Int16));
                noInterlock = new ItemAds(adsController, _seq.SequenceGvlHmiName + ".stHmiIf.xHmiMsgInterlockFault", typeof(bool));
                autoRelease = new ItemAds(adsController, _seq.SequenceGvlName + ".stSeqIf.xSeqAutomaticReleased", typeof(bool));
                autoModeSelected = new ItemAds(adsController, _seq.SequenceGvlName + ".stSeqIf.xSeqAutomaticModeSelected", typeof(bool));
                AttachVariables();
            }
            catch (Exception ex)
            {
                // If an item constructor throws, items created before it stay in their fields, but
                // AttachVariables is not reached, so no handlers are attached and nothing is
                // drawn.
                AlarmServer.AddSystemAlarm("BridelorSequenceButton.InitVariables: Error occurred during creating variables. Sequence: " + _seq.Name + " Message: " + ex.Message);
            }
        }

        public void InitVariables(BridelorCreatorSequence seq, OpcController opcController)
        {
            if (seq == null)
            {
                return;
            }

            _seq = seq;
            try
            {
                // The four items are created between Suspend and Restore. The finally restores
                // even when creation throws, before the outer catch raises the alarm.
                opcController.SuspendApplyChanges();
                try
                {
                    stepCounter = new ItemOpc(opcController, _seq.SequenceGvlHmiName + ".stHmiIf.iHmiMsgStepCounter");
                    noInterlock = new ItemOpc(opcController, _seq.SequenceGvlHmiName + ".stHmiIf.xHmiMsgInterlockFault");
                    autoRelease = new ItemOpc(opcController, _seq.SequenceGvlName + ".stSeqIf.xSeqAutomaticReleased");
                    autoModeSelected = new ItemOpc(opcController, _seq.SequenceGvlName + ".stSeqIf.xSeqAutomaticModeSelected");
                }
                finally
                {
                    opcController.RestoreApplyChanges();
                }
                AttachVariables();
            }
            catch (Exception ex)
            {
                AlarmServer.AddSystemAlarm("BridelorSequenceButton.InitVariables: Error occurred during creating variables. Sequence: " + _seq.Name + " Message: " + ex.Message);
            }
        }

        private void AttachVariables()
        {
            // The three bits share one handler because the color depends on all of them together.
            // The step counter drives only the text.
            stepCounter.ValueChanged += StepCounter_ValueChanged;
            noInterlock.ValueChanged += Bit_ValueChanged;
            autoRelease.ValueChanged += Bit_ValueChanged;
            autoModeSelected.ValueChanged += Bit_ValueChanged;

            // Draws once right away instead of waiting for a change event.
            UpdateText();
            UpdateBackColor();
        }

        private void PulseHelper_Pulse()
        {
            UpdateBackColor();
        }

        private void LanguageServer_CurrentIDChanged(object sender, EventArgs e)
        {
            UpdateText();
        }

        private void StepCounter_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                // Only the update method is queued. It reads the item's Value when it runs, not
                // the value carried by the event.
                BeginInvoke(new MethodInvoker(UpdateText));
            }
            else
            {
                UpdateText();
            }
        }

        private void Bit_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateBackColor));
            }
            else
            {
                UpdateBackColor();
            }
        }

        /// <summary>
        /// Until the step counter has a value only the header text shows.
        /// </summary>
        private void UpdateText()
        {
            if (_seq == null || stepCounter == null)
            {
                return;
            }

            if (stepCounter.Value == null)
            {
                Text = _seq.HmiHeaderButtonText;
                return;
            }

            // Convert.ToInt32 accepts the Int16 read over ADS or whatever type the OPC item
            // delivers. For example, counter 3 on a sequence with 5 steps shows the header, then
            // the prefix text and the text of Steps[2].
            Text = _seq.HmiHeaderButtonText + Environment.NewLine + BridelorSequence.SystemText("SeqButtonInternal001") + GetStepText(Convert.ToInt32(stepCounter.Value));
        }

        /// <summary>
        /// The counter is 1-based: 3 is seq.Steps[2].
        /// </summary>
        private string GetStepText(int counter)
        {
            // Covers 0, negatives and values beyond the step list. For example, counter 7 with 5
            // steps shows the SeqButtonInternal004 text followed by "7".
            if (counter < 1 || counter > _seq.Steps.Count)
            {
                return BridelorSequence.SystemText("SeqButtonInternal004") + counter;
            }

            BridelorCreatorStepBase step = _seq.Steps[counter - 1];
            // Lookup order: the language item whose ID matches the current language, then
            // HmiDisplayText, then a generic text that differs for decision steps.
            string text = step.LanguageItems?.FirstOrDefault(l => l.ID == LanguageServer.CurrentID)?.Text;
            if (string.IsNullOrEmpty(text))
            {
                text = step.HmiDisplayText;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = BridelorSequence.SystemText(step is BridelorCreatorStepDecision ? "SeqButtonInternal002" : "SeqButtonInternal003");
            }
            return text;
        }

        private void UpdateBackColor()
        {
            // If any of the three values is missing, the button is transparent.
            if (noInterlock?.Value == null || autoRelease?.Value == null || autoModeSelected?.Value == null)
            {
                BackColor = Color.Transparent;
                return;
            }

            // An interlock fault wins over the automatic state.
            if ((bool)noInterlock.Value)
            {
                BackColor = Color.Red;
            }
            else if ((bool)autoModeSelected.Value && ((bool)autoRelease.Value || (bool)PulseHelper.VarPulse500ms.Value))
            {
                BackColor = ColorAuto;
            }
            else
            {
                BackColor = Color.Transparent;
            }
        }
    }
}
