using System.Diagnostics;
using Bridelor.Core;

namespace GarreZa.HMI
{
    /// <summary>
    /// Step view of a sequence page: the text of the current step (stHmiIf.iHmiMsgStepCounter of the
    /// sequence's HMI list) and the texts of the lamp bits that are set (aHmi, and aHmiStored when the
    /// sequence stores interlocks). Bits 0 to 10 are the sequence's internal bits, from bit 11 on each
    /// bit is a zone's Lamp or LampPair. The view only updates while InFront is set. The time of each
    /// update is written in ms to the three processing time variables.
    /// </summary>
    public class BridelorSequence : UserControl
    {
        /// <summary>
        /// System texts of the internal bits 0 to 10, in bit order as the PLC code generator numbers
        /// them. Bit 2 is "Press automatic release".
        /// </summary>
        private static readonly string[] InternalBitTexts =
        {
            "SeqInternal006", "SeqInternal007", "SeqInternal009", "SeqInternal011", "SeqInternal012", "SeqInternal013",
            "SeqInternal014", "SeqInternal015", "SeqInternal016", "SeqInternal017", "SeqInternal018"
        };

        private BridelorCreatorSequence seq;
        private ItemVariable varStepCounter;
        private ItemVariable[] varLamps;
        private ItemVariable[] varLampsStored;
        private bool commonInitDone;
        private bool inFront;

        private Label m_lblSeqActualStep;
        private Label m_lblSeqActualStepText;
        private Label m_lblSeqWaitingFor;
        private ListBox m_lbLamps;

        /// <summary>
        /// Processing time in ms of reading the lamp bits into the view's buffer.
        /// </summary>
        public ItemVariable varProcTimeMonBuffer;

        /// <summary>
        /// Processing time in ms of the current step's text.
        /// </summary>
        public ItemVariable varProcTimeSteps;

        /// <summary>
        /// Processing time in ms of the lamp texts.
        /// </summary>
        public ItemVariable varProcTimeZones;

        public BridelorSequence()
        {
            InitializeComponent();

            varProcTimeMonBuffer = new ItemIntern("varProcTimeMonBuffer", 0d, false);
            varProcTimeSteps = new ItemIntern("varProcTimeSteps", 0d, false);
            varProcTimeZones = new ItemIntern("varProcTimeZones", 0d, false);

            LanguageServer.RegisterControlInLanguageServer(m_lblSeqActualStep);
            LanguageServer.RegisterControlInLanguageServer(m_lblSeqWaitingFor);
        }

        /// <summary>
        /// Setting it true shows the current state at once.
        /// </summary>
        public bool InFront
        {
            get
            {
                return inFront;
            }
            set
            {
                inFront = value;
                if (inFront)
                {
                    ProcessStepText();
                    ProcessLamps();
                }
            }
        }

        /// <summary>
        /// Set by the sequence page. The view has no step controls of its own to show.
        /// </summary>
        public bool ShowStepControls { get; set; }

        public void Init(AdsController adsController, string namePlcOpenCompliant, BridelorCreatorSequence sequence, ItemVariable hwZoneAuto, ItemVariable hwZoneSafetyKey)
        {
            seq = sequence;
            string gvlHmi = "GVL_" + namePlcOpenCompliant + "_HMI";
            int numLamps = seq.GetNextLampNumber() - 1;

            varStepCounter = new ItemAds(adsController, gvlHmi + ".stHmiIf.iHmiMsgStepCounter", typeof(Int16));
            varLamps = new ItemVariable[numLamps + 1];
            varLampsStored = seq.InterlockStored ? new ItemVariable[numLamps + 1] : null;
            for (int i = 0; i <= numLamps; i++)
            {
                varLamps[i] = new ItemAds(adsController, gvlHmi + ".aHmi[" + i + "]", typeof(bool));
                if (varLampsStored != null)
                {
                    varLampsStored[i] = new ItemAds(adsController, gvlHmi + ".aHmiStored[" + i + "]", typeof(bool));
                }
            }
        }

        /// <summary>
        /// The caller brackets this call with SuspendApplyChanges/RestoreApplyChanges.
        /// </summary>
        public void Init(OpcController opcController, string namePlcOpenCompliant, BridelorCreatorSequence sequence, ItemVariable hwZoneAuto, ItemVariable hwZoneSafetyKey)
        {
            seq = sequence;
            string gvlHmi = "GVL_" + namePlcOpenCompliant + "_HMI";
            int numLamps = seq.GetNextLampNumber() - 1;

            varStepCounter = new ItemOpc(opcController, gvlHmi + ".stHmiIf.iHmiMsgStepCounter");
            varLamps = new ItemVariable[numLamps + 1];
            varLampsStored = seq.InterlockStored ? new ItemVariable[numLamps + 1] : null;
            for (int i = 0; i <= numLamps; i++)
            {
                varLamps[i] = new ItemOpc(opcController, gvlHmi + ".aHmi[" + i + "]");
                if (varLampsStored != null)
                {
                    varLampsStored[i] = new ItemOpc(opcController, gvlHmi + ".aHmiStored[" + i + "]");
                }
            }
        }

        /// <summary>
        /// Attaches the change handlers of the variables made by Init. The page calls it on every
        /// opening; only the first call after Init attaches them.
        /// </summary>
        public void CommonInit()
        {
            if (commonInitDone || seq == null)
            {
                return;
            }
            commonInitDone = true;

            varStepCounter.ValueChanged += VarStepCounter_ValueChanged;
            foreach (ItemVariable v in varLamps)
            {
                v.ValueChanged += VarLamp_ValueChanged;
            }
            if (varLampsStored != null)
            {
                foreach (ItemVariable v in varLampsStored)
                {
                    v.ValueChanged += VarLamp_ValueChanged;
                }
            }

            LanguageServer.CurrentIDChanged += LanguageServer_CurrentIDChanged;
        }

        private void LanguageServer_CurrentIDChanged(object sender, EventArgs e)
        {
            if (inFront)
            {
                ProcessStepText();
                ProcessLamps();
            }
        }

        private void VarStepCounter_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (!inFront)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ProcessStepText));
            }
            else
            {
                ProcessStepText();
            }
        }

        private void VarLamp_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            if (!inFront)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ProcessLamps));
            }
            else
            {
                ProcessLamps();
            }
        }

        private void ProcessStepText()
        {
            if (seq == null)
            {
                return;
            }

            Stopwatch sw = Stopwatch.StartNew();
            m_lblSeqActualStepText.Text = GetStepText();
            sw.Stop();
            varProcTimeSteps.Value = sw.Elapsed.TotalMilliseconds;
        }

        /// <summary>
        /// The counter is 1-based: 3 is seq.Steps[2]. A step without text shows its name marked as
        /// decision or as having no text.
        /// </summary>
        private string GetStepText()
        {
            if (seq.Steps.Count == 0)
            {
                return SystemText("SeqInternal032");
            }

            if (varStepCounter.Value == null)
            {
                return string.Empty;
            }

            int counter = Convert.ToInt32(varStepCounter.Value);
            if (counter < 1 || counter > seq.Steps.Count)
            {
                return SystemText("SeqInternal031") + counter;
            }

            BridelorCreatorStepBase step = seq.Steps[counter - 1];
            string text = LanguageText(step.LanguageItems, step.HmiDisplayText);
            if (!string.IsNullOrEmpty(text))
            {
                return text;
            }

            return step.Name + SystemText(step is BridelorCreatorStepDecision ? "SeqInternal029" : "SeqInternal030");
        }

        private void ProcessLamps()
        {
            if (seq == null)
            {
                return;
            }

            Stopwatch sw = Stopwatch.StartNew();
            bool[] lamps = ReadBits(varLamps);
            bool[] lampsStored = varLampsStored != null ? ReadBits(varLampsStored) : null;
            sw.Stop();
            varProcTimeMonBuffer.Value = sw.Elapsed.TotalMilliseconds;

            sw.Restart();
            List<string> texts = new List<string>();
            for (int i = 0; i < lamps.Length; i++)
            {
                if (lamps[i])
                {
                    texts.Add(LampText(i, false));
                }
                if (lampsStored != null && lampsStored[i])
                {
                    texts.Add(LampText(i, true));
                }
            }

            m_lbLamps.BeginUpdate();
            m_lbLamps.Items.Clear();
            m_lbLamps.Items.AddRange(texts.ToArray());
            m_lbLamps.EndUpdate();
            sw.Stop();
            varProcTimeZones.Value = sw.Elapsed.TotalMilliseconds;
        }

        private static bool[] ReadBits(ItemVariable[] variables)
        {
            bool[] bits = new bool[variables.Length];
            for (int i = 0; i < variables.Length; i++)
            {
                bits[i] = variables[i].Value is bool b && b;
            }
            return bits;
        }

        private string LampText(int bit, bool stored)
        {
            if (bit < InternalBitTexts.Length)
            {
                return SystemText(InternalBitTexts[bit]);
            }

            BridelorCreatorZoneBase zone = seq.Zones.FirstOrDefault(z => z.Lamp == bit);
            if (zone != null)
            {
                return SystemText(stored ? "SeqInternal021" : "SeqInternal019") + LanguageText(zone.LanguageItems, zone.HmiDisplayText, zone.Name);
            }

            BridelorCreatorZoneBase zonePair = seq.Zones.FirstOrDefault(z => z.LampPair == bit);
            if (zonePair != null)
            {
                return SystemText(stored ? "SeqInternal022" : "SeqInternal020") + LanguageText(zonePair.LanguageItems, zonePair.HmiDisplayText, zonePair.Name);
            }

            return SystemText(stored ? "SeqInternal021" : "SeqInternal019") + "[" + bit + "]";
        }

        /// <summary>
        /// The item's text in the current language, else the fallbacks in order; empty texts count
        /// as missing.
        /// </summary>
        private static string LanguageText(IEnumerable<LanguageItem> languageItems, params string[] fallbacks)
        {
            string text = languageItems?.FirstOrDefault(l => l.ID == LanguageServer.CurrentID)?.Text;
            if (!string.IsNullOrEmpty(text))
            {
                return text;
            }

            return fallbacks.FirstOrDefault(f => !string.IsNullOrEmpty(f)) ?? string.Empty;
        }

        /// <summary>
        /// A system text of the loaded project in the current language, else in English. The
        /// sequence button and the parameter panes take their system texts from here too.
        /// </summary>
        internal static string SystemText(string internalSystemName)
        {
            var items = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems;
            LanguageItem item = items.FirstOrDefault(x => x.ID == LanguageServer.CurrentID && x.InternalSystemName == internalSystemName)
                ?? items.FirstOrDefault(x => x.ID == LanguageId.English && x.InternalSystemName == internalSystemName);
            return item?.Text ?? string.Empty;
        }

        /// <summary>
        /// Top-docked controls are docked last-added first, so the labels are added after the list
        /// and in reverse order.
        /// </summary>
        private void InitializeComponent()
        {
            m_lblSeqActualStep = new Label();
            m_lblSeqActualStepText = new Label();
            m_lblSeqWaitingFor = new Label();
            m_lbLamps = new ListBox();
            SuspendLayout();

            m_lblSeqActualStep.Dock = DockStyle.Top;
            m_lblSeqActualStep.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            m_lblSeqActualStep.Name = "m_lblSeqActualStep";
            m_lblSeqActualStep.Size = new Size(400, 30);
            m_lblSeqActualStep.Text = "Actual step";
            m_lblSeqActualStep.TextAlign = ContentAlignment.BottomLeft;

            m_lblSeqActualStepText.BackColor = Color.White;
            m_lblSeqActualStepText.BorderStyle = BorderStyle.FixedSingle;
            m_lblSeqActualStepText.Dock = DockStyle.Top;
            m_lblSeqActualStepText.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            m_lblSeqActualStepText.Name = "m_lblSeqActualStepText";
            m_lblSeqActualStepText.Size = new Size(400, 70);
            m_lblSeqActualStepText.TextAlign = ContentAlignment.MiddleLeft;

            m_lblSeqWaitingFor.Dock = DockStyle.Top;
            m_lblSeqWaitingFor.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            m_lblSeqWaitingFor.Name = "m_lblSeqWaitingFor";
            m_lblSeqWaitingFor.Size = new Size(400, 30);
            m_lblSeqWaitingFor.Text = "Waiting for";
            m_lblSeqWaitingFor.TextAlign = ContentAlignment.BottomLeft;

            m_lbLamps.Dock = DockStyle.Fill;
            m_lbLamps.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            m_lbLamps.IntegralHeight = false;
            m_lbLamps.Name = "m_lbLamps";
            m_lbLamps.SelectionMode = SelectionMode.None;

            Controls.Add(m_lbLamps);
            Controls.Add(m_lblSeqWaitingFor);
            Controls.Add(m_lblSeqActualStepText);
            Controls.Add(m_lblSeqActualStep);
            Name = "BridelorSequence";
            Padding = new Padding(6);
            Size = new Size(400, 826);
            ResumeLayout(false);
        }
    }
}
