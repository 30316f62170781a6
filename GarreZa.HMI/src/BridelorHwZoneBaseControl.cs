/*
 * Shows one hardware zone of the HMI: it binds the top-bar mode switches, lamps and buttons to PLC
 * variables over OPC or ADS, builds one overview tile, one header button and one sequence panel
 * per sequence, and switches which panel is in front. One of the two Init overloads must run after
 * construction and after VariableParameterSize is set; each creates the variables, wires the
 * value-change handlers, creates the per-sequence controls and then runs CommonInit. The automatic
 * switch is bound to an internal variable that is kept in step with the PLC key-switch variables
 * in both directions, with blockVarAutoManIntern stopping the echo. The click handlers clear
 * InFront on every sequence control in the static BridelorHmiHelper lists before one panel or the
 * overview is brought forward.
 */
using Bridelor.Core;
using Bridelor.Core.Controls;
using GarreZa.HMI.Properties;

namespace GarreZa.HMI
{
	public partial class BridelorHwZoneBaseControl : UserControl
	{
		/// <summary>
		/// Only the controller passed to the Init overload that ran is set; the other stays null.
		/// InitParameter passes both fields on.
		/// </summary>
		private AdsController? adsControllerHwZone = null;
		private OpcController? opcControllerHwZone = null;
		private ItemVariable varAutomaticModeKeySwitch;
		private ItemVariable varManualModeKeySwitch;
		private ItemVariable varSafetyFunctionKeySwitch;
		private ItemVariable varAutoManIntern;
		private ItemVariable varAutomaticSelected;
		private ItemVariable varAllSeqAutoRelease;
		private ItemVariable varAllSeqReadyToStart;
		private ItemVariable varAutomaticReleasedWatch;
		private ItemVariable varAutomaticModeOn;
		/// <summary>
		/// True only while VarAutomaticModeKeySwitch_ValueChanged writes varAutoManIntern, so
		/// VarAutoManIntern_ValueChanged returns early instead of writing the value straight back
		/// to the PLC key switches.
		/// </summary>
		private bool blockVarAutoManIntern = false;
		/// <summary>
		/// Assigned in Init; VarAutomaticModeKeySwitch_ValueChanged and m_btParameters_Click
		/// dereference it, so neither may run before Init.
		/// </summary>
		private BridelorCreatorHwZone hwZone = null!;
		private bool inFront = false;

		/// <summary>
		/// Raised once per non-excluded sequence, after its controls exist. The constructor always
		/// subscribes a handler, which is why Init can invoke it with the null-forgiving operator.
		/// </summary>
		public event Action<BridelorCreatorSequence>? SequenceReady;
		public event Action<string>? ProgressText;

		/// <summary>
		/// Keyed by sequence name; Dictionary.Add throws if two non-excluded sequences share a
		/// name.
		/// </summary>
		public Dictionary<string, BridelorSequenceBaseControl> SequenceBaseControls { get; private set; } = null!;
		/// <summary>
		/// Copied into every sequence control made in InitBaseControl, so it must be set before
		/// Init.
		/// </summary>
		public ItemVariable VariableParameterSize { get; set; } = null!;

		public BridelorHwZoneBaseControl()
		{
			// Runs first so that every designer control exists before the handlers below are
			// attached.
			this.InitializeComponent();
			PulseHelper.InitPulse();
			// Every sequence reported through SequenceReady is forwarded as its name to
			// ProgressText.
			SequenceReady += seq => ProgressText?.Invoke(seq.Name);

			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);

			// With the scroll bars hidden and their maximum at zero, the control never shows its
			// own scrolling; the inner panels handle overflow.
			this.AutoScroll = false;
			this.HorizontalScroll.Visible = false;
			this.HorizontalScroll.Maximum = 0;
			this.VerticalScroll.Visible = false;
			this.VerticalScroll.Maximum = 0;

			//Flowlayout
			m_btOverview.Click += ButtonSeqResetColors_Click;
			//FlowlayoutEnd

			RegisterControls();
			SequenceBaseControls = [];
			// The overview button starts highlighted with the same half-transparent blue (alpha
			// 100) used to mark the selected header button.
			m_btOverview.BackColor = Color.FromArgb(100, 0, 84, 135);
			// Leaving the release button clears the PLC release variable, so the release stays
			// true only while the button has focus.
			m_vbHwZoneAutoRelease.LostFocus += M_vbHwZoneAutoRelease_LostFocus;
		}

		/// <summary>
		/// Setting this to true clicks the overview button, which clears InFront on all sequence
		/// controls, brings the overview tiles forward and highlights the overview button.
		/// </summary>
		public bool InFront
		{
			get
			{
				return this.inFront;
			}
			set
			{
				inFront = value;
				if (inFront)
				{
					m_btOverview.PerformClick();
				}
			}
		}

		private void M_vbHwZoneAutoRelease_LostFocus(object? sender, EventArgs e)
		{
			// Writes false only when the variable currently holds true, which avoids a write on
			// every focus loss.
			if (m_vbHwZoneAutoRelease?.Variable.Value is bool b && b)
			{
				m_vbHwZoneAutoRelease.Variable.Value = false;
			}
		}

		/// <summary>
		/// Each control listed here gets its text translated by LanguageServer; a new translatable
		/// control must be added here.
		/// </summary>
		private void RegisterControls()
		{
			LanguageServer.RegisterControlInLanguageServer(m_lblManualAutoMode);
			LanguageServer.RegisterControlInLanguageServer(m_vbHwZoneAutoRelease);
			LanguageServer.RegisterControlInLanguageServer(m_vbEocMode);
			LanguageServer.RegisterControlInLanguageServer(m_lblSafetyFunctionMode);
			LanguageServer.RegisterControlInLanguageServer(m_lblAutomaticLamp);
			LanguageServer.RegisterControlInLanguageServer(m_lblSafetyGateLamp);
			LanguageServer.RegisterControlInLanguageServer(m_lblEmergencyStopLamp);
			LanguageServer.RegisterControlInLanguageServer(m_lblEOCReachedLamp);
			LanguageServer.RegisterControlInLanguageServer(m_btOverview);
			LanguageServer.RegisterControlInLanguageServer(VarButtonLampTest);
			LanguageServer.RegisterControlInLanguageServer(m_lblAllSeqReadyToStart);
			LanguageServer.RegisterControlInLanguageServer(m_lblAnySeqReadyToStart);
		}

		/// <summary>
		/// OPC variant. Unlike the ADS variant, it syncs the automatic switch once from a
		/// synchronous read of the key switch, and it leaves the parameter controls to be built on
		/// the first Parameters click.
		/// </summary>
		public void Init(BridelorCreatorHwZone hwZone, OpcController OpcController)
		{
			this.hwZone = hwZone;
			this.opcControllerHwZone = OpcController;

			// Internal variables live only in the HMI; they are not PLC symbols.
			varAutoManIntern = new ItemIntern("varAutoManIntern", false, false);
			varAutomaticReleasedWatch = new ItemIntern("varAutomaticReleasedWatch", false, false);
			// Symbol paths are "GVL_" plus the zone's PLC-compliant name plus a suffix, e.g. a
			// name of Zone1 gives GVL_Zone1_IOs.xAutomaticModeKeySwitch.
			varAutomaticModeKeySwitch = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xAutomaticModeKeySwitch");
			varManualModeKeySwitch = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xManualModeKeySwitch");

			// The switch is bound to the internal variable, not the PLC key switch;
			// VarAutoManIntern_ValueChanged forwards changes to both PLC key-switch variables.
			m_vsAutomatic.Variable = varAutoManIntern;

			varAutomaticSelected = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAutomaticSelected");
			varSafetyFunctionKeySwitch = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xSafetyFunctionKeySwitch");
			m_vsSafetyFunction.Variable = varSafetyFunctionKeySwitch;
			m_vpAutoLamp.Variable = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xAutoLamp");
			m_vpEmergencyLamp.Variable = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xEmergencyStopLamp");
			m_vpEocLamp.Variable = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xEocLamp");
			m_vpSafetyGateLamp.Variable = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xSafetyGateLamp");
			m_vpAnySeqReadyToStart.Variable = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAnySeqReadyToStart");
			m_vpAllSeqReadyToStart.Variable = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAllSeqReadyToStart");

			m_vbEocMode.Variable = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_HMI.stHmiIf.xHmiPbEoc");
			m_vbEocMode.VariableWatch = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_HMI.stHmiIf.xHmiEocModeOn");
			VarButtonLampTest.Variable = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_HMI.stHmiIf.xHmiLampTest");
			// The lamp-test button watches the same variable it writes, so its on state is the PLC
			// value itself.
			VarButtonLampTest.VariableWatch = VarButtonLampTest.Variable;
			m_vbHwZoneAutoRelease.Variable = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + "_HMI.xRelease");
			// The release button's on state comes from the internal variable computed in
			// VarAllSeqAutoRelease_ValueChanged, not from a PLC symbol.
			m_vbHwZoneAutoRelease.VariableWatch = varAutomaticReleasedWatch;

			varAllSeqAutoRelease = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAllSeqAutoRelease");
			varAllSeqReadyToStart = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAllSeqReadyToStart");
			varAutomaticModeOn = new ItemOpc(OpcController, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAutomaticModeOn");

			// One handler recomputes the release indication whenever any of its inputs changes,
			// including the shared 500 ms pulse that makes it blink.
			varAllSeqAutoRelease.ValueChanged += VarAllSeqAutoRelease_ValueChanged;
			varAllSeqReadyToStart.ValueChanged += VarAllSeqAutoRelease_ValueChanged;
			PulseHelper.VarPulse500ms.ValueChanged += VarAllSeqAutoRelease_ValueChanged;

			varAutoManIntern.ValueChanged += VarAutoManIntern_ValueChanged;
			varAutomaticModeKeySwitch.ValueChanged += VarAutomaticModeKeySwitch_ValueChanged;
			// Called once by hand with the current value so the switch matches the key switch
			// before any change arrives.
			VarAutomaticModeKeySwitch_ValueChanged(varAutomaticModeKeySwitch, new ItemValueChangedEventArgs(varAutomaticModeKeySwitch.GetValueSync()));

			// Sorting reorders hwZone.Sequences in place, which sets the order of the tiles,
			// header buttons and SequenceReady events.
			if ((bool)VariablesIntern.HwZoneButtonsSortingAlphabetical.Value)
			{
				hwZone.Sequences.Sort(new SeqHmiHeaderButtonTextComparer<BridelorCreatorHwZone>());
			}

			foreach (BridelorCreatorSequence seq in hwZone.Sequences)
			{
				// Excluded sequences get no controls, no dictionary entry and no SequenceReady
				// event.
				if (!seq.IsExcluded)
				{
					var seqDissolved = BridelorSystemLayerHelper.DissolveSequence(seq);
					// The OPC controller goes in and the ADS one stays null, so the header button
					// is bound over OPC only.
					InitBaseControl(seqDissolved, out var btSeq, out var formSeq, OpcController, null);

					if (OpcController is not null)
					{
						btSeq.InitVariables(seqDissolved, OpcController);
						formSeq.Init(OpcController, seqDissolved, varAutomaticModeKeySwitch, varSafetyFunctionKeySwitch);
					}

					//Save in static list to allow to access these from the outside
					BridelorHmiHelper.BridelorSequenceBaseControls.Add(formSeq);

					// The key is the original sequence name, while the controls were built from
					// the dissolved copy.
					SequenceBaseControls.Add(seq.Name, formSeq);

					SequenceReady!.Invoke(seq);
				}
			}

			CommonInit(hwZone);
		}

		/// <summary>
		/// Runs last in both Init overloads. The parameter button is hidden when the zone has no
		/// parameters, and the safety-function switch and label, hidden by the designer, appear
		/// only when the zone asks for them.
		/// </summary>
		private void CommonInit(BridelorCreatorHwZone hwZone)
		{
			if (hwZone.Parameters == null || !hwZone.Parameters.Any())
			{
				m_btParameters.Visible = false;
			}

			if (hwZone.ShowSafetyFunctionKeySwitch)
			{
				m_lblSafetyFunctionMode.Visible = true;
				m_vsSafetyFunction.Visible = true;
			}
		}

		/// <summary>
		/// ADS variant. It builds the parameter controls at once and, unlike the OPC variant, does
		/// not sync the automatic switch from the key switch until that value first changes.
		/// </summary>
		public void Init(BridelorCreatorHwZone hwZone, AdsController AdsController)
		{
			this.hwZone = hwZone;
			this.adsControllerHwZone = AdsController;

			varAutoManIntern = new ItemIntern("varAutoManIntern", false, false);
			varAutomaticReleasedWatch = new ItemIntern("varAutomaticReleasedWatch", false, false);
			varSafetyFunctionKeySwitch = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xSafetyFunctionKeySwitch", typeof(bool));
			m_vsSafetyFunction.Variable = varSafetyFunctionKeySwitch;
			varAutomaticModeKeySwitch = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xAutomaticModeKeySwitch", typeof(bool));
			varManualModeKeySwitch = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xManualModeKeySwitch", typeof(bool));

			m_vsAutomatic.Variable = varAutoManIntern;

			varAutomaticSelected = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAutomaticSelected", typeof(bool));
			m_vpAutoLamp.Variable = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xAutoLamp", typeof(bool));
			m_vpEmergencyLamp.Variable = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xEmergencyStopLamp", typeof(bool));
			m_vpEocLamp.Variable = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xEocLamp", typeof(bool));
			m_vpSafetyGateLamp.Variable = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs.xSafetyGateLamp", typeof(bool));
			m_vpAnySeqReadyToStart.Variable = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAnySeqReadyToStart", typeof(bool));
			m_vpAllSeqReadyToStart.Variable = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAllSeqReadyToStart", typeof(bool));

			m_vbEocMode.Variable = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_HMI.stHmiIf.xHmiPbEoc", typeof(bool));
			m_vbEocMode.VariableWatch = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_HMI.stHmiIf.xHmiEocModeOn", typeof(bool));
			m_vbHwZoneAutoRelease.Variable = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_HMI.xRelease", typeof(bool));
			m_vbHwZoneAutoRelease.VariableWatch = varAutomaticReleasedWatch;
			VarButtonLampTest.Variable = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + "_HMI.stHmiIf.xHmiLampTest", typeof(bool));
			VarButtonLampTest.VariableWatch = VarButtonLampTest.Variable;

			varAllSeqAutoRelease = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAllSeqAutoRelease", typeof(bool));
			varAllSeqReadyToStart = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAllSeqReadyToStart", typeof(bool));
			varAutomaticModeOn = new ItemAds(adsControllerHwZone, "GVL_" + hwZone.NamePlcOpenCompliant + ".stHwzIf.xAutomaticModeOn", typeof(bool));

			varAllSeqAutoRelease.ValueChanged += VarAllSeqAutoRelease_ValueChanged;
			varAllSeqReadyToStart.ValueChanged += VarAllSeqAutoRelease_ValueChanged;
			PulseHelper.VarPulse500ms.ValueChanged += VarAllSeqAutoRelease_ValueChanged;

			varAutoManIntern.ValueChanged += VarAutoManIntern_ValueChanged;
			varAutomaticModeKeySwitch.ValueChanged += VarAutomaticModeKeySwitch_ValueChanged;

			// Builds the parameter controls now; the InitParameterDone guard makes later
			// Parameters clicks skip rebuilding.
			InitParameter(hwZone);

			if ((bool)VariablesIntern.HwZoneButtonsSortingAlphabetical.Value)
			{
				hwZone.Sequences.Sort(new SeqHmiHeaderButtonTextComparer<BridelorCreatorHwZone>());
			}

			foreach (BridelorCreatorSequence seq in hwZone.Sequences)
			{
				if (!seq.IsExcluded)
				{
					var seqDissolved = BridelorSystemLayerHelper.DissolveSequence(seq);
					InitBaseControl(seqDissolved, out var btSeq, out var formSeq, null, adsControllerHwZone);

					if (adsControllerHwZone is not null)
					{
						btSeq.InitVariables(seqDissolved, adsControllerHwZone);
						formSeq.Init(adsControllerHwZone, seqDissolved, varAutomaticModeKeySwitch, varSafetyFunctionKeySwitch);
					}

					BridelorHmiHelper.BridelorSequenceBaseControls.Add(formSeq);

					SequenceBaseControls.Add(seq.Name, formSeq);

					SequenceReady!.Invoke(seq);
				}
			}

			CommonInit(hwZone);
		}

		/// <summary>
		/// Guard set by the first InitParameter call, so the parameter controls are created at most
		/// once per instance.
		/// </summary>
		private bool InitParameterDone = false;

		private void InitParameter(BridelorCreatorHwZone hwZone)
		{
			if (!InitParameterDone)
			{
				InitParameterDone = true;
			}
			else
			{
				return;
			}

			// Receives both controller fields; whichever Init overload did not run leaves its
			// controller null.
			BridelorParameterControlsHelper.CreateParameterControls(hwZone.Parameters!, m_pParametersMain, m_pParameters, varAutomaticSelected, adsControllerHwZone, opcControllerHwZone);
		}

		/// <summary>
		/// Computes the release button's watch state: true while all sequences are auto-released;
		/// otherwise it follows the 500 ms pulse while all are ready and automatic mode is on, e.g.
		/// release false, ready true, auto true gives a blink; any other mix gives false. If any
		/// input value is still null, nothing changes.
		/// </summary>
		private void VarAllSeqAutoRelease_ValueChanged(object? sender, ItemValueChangedEventArgs e)
		{
			if (varAllSeqAutoRelease is null || varAllSeqAutoRelease.Value is null ||
				varAllSeqReadyToStart is null || varAllSeqReadyToStart.Value is null ||
				varAutomaticModeOn is null || varAutomaticModeOn.Value is null)
			{
				return;
			}

			if ((bool)varAllSeqAutoRelease.Value)
			{
				varAutomaticReleasedWatch.Value = true;
			}
			else if (!(bool)varAllSeqAutoRelease.Value && (bool)varAllSeqReadyToStart.Value && (bool)PulseHelper.VarPulse500ms.Value && (bool)varAutomaticModeOn.Value)
			{
				varAutomaticReleasedWatch.Value = true;
			}
			else
			{
				varAutomaticReleasedWatch.Value = false;
			}
		}

		private void VarAutomaticModeKeySwitch_ValueChanged(object? sender, ItemValueChangedEventArgs e)
		{
			// A non-bool value skips the mirroring but still clears the pinned checkboxes below.
			if (e.Value is bool b)
			{
				// Set around both writes so the internal variable's change handler does not send
				// the value back to the key switches.
				blockVarAutoManIntern = true;

				if (b)
				{
					m_vsAutomatic.Checked = true;
					varAutoManIntern.Value = true;
				}
				else
				{
					m_vsAutomatic.Checked = false;
					varAutoManIntern.Value = false;
				}

				blockVarAutoManIntern = false;
			}

			//Reset checkbox
			foreach (CheckBox item in ServicesHmi.ManualButtonPinCheckBoxes)
			{
				// Only pinned manual checkboxes whose button belongs to a zone of a sequence in
				// this hardware zone are unchecked; those of other zones stay as they are.
				if (item.Tag is VarButtonTouch varButton && varButton.Tag is BridelorCreatorZoneBase creatorZone
					&& hwZone.Sequences.Contains(creatorZone.ParentSequence) && item.Checked)
				{
					item.Checked = false;
				}
			}
		}

		/// <summary>
		/// Switch to PLC: true sets automatic true and manual false, false sets the reverse, so the
		/// two key-switch variables are written as a complementary pair.
		/// </summary>
		private void VarAutoManIntern_ValueChanged(object? sender, ItemValueChangedEventArgs e)
		{
			if (this.blockVarAutoManIntern)
			{
				return;
			}

			if (e.Value is bool b)
			{
				if (b)
				{
					if (varAutomaticModeKeySwitch != null)
					{
						varAutomaticModeKeySwitch.Value = true;
					}

					if (varManualModeKeySwitch != null)
					{
						varManualModeKeySwitch.Value = false;
					}
				}
				else
				{
					if (varAutomaticModeKeySwitch != null)
					{
						varAutomaticModeKeySwitch.Value = false;
					}

					if (varManualModeKeySwitch != null)
					{
						varManualModeKeySwitch.Value = true;
					}
				}
			}
		}

		//Flowlayout
		private void InitBaseControl(BridelorCreatorSequence seqDissolved, out BridelorSequenceButton btSeq, out BridelorSequenceBaseControl formSeq, OpcController? opcController, AdsController? adsController)
		{
			//Button für Seq-Auswahl
			btSeq = new BridelorSequenceButton
			{
				Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0),
				Name = "bt" + seqDissolved.Name,
				Size = new Size(300, 70),
				TabIndex = 85,
				Text = seqDissolved.HmiHeaderButtonText,
				TextAlign = ContentAlignment.TopLeft,
			};
			// Each sequence gets three linked controls: a tile in m_flpMain, a panel docked in
			// m_pMain and a header button in m_flpSeqButtons. The tile's and header button's Tag
			// point to the panel, and the panel's Tag points back to the header button.
			btSeq.Click += BtSeq_Click;

			//Die BaseForm hinzufügen
			formSeq = new BridelorSequenceBaseControl
			{
				Dock = System.Windows.Forms.DockStyle.Fill,
				Padding = new Padding(6),
				VariableParameterSize = VariableParameterSize!,
			};
			// All panels and m_flpMain fill m_pMain together; only z-order decides which one
			// shows, hence the BringToFront calls in the click handlers.
			this.m_pMain.Controls.Add(formSeq);

			//Button in FlowBoy "Seq"
			BridelorSequenceHeaderButton seqHeaderButton = new()
			{
				AutoSize = true,
				Size = new Size(80, 35),
			};
			seqHeaderButton.ButtonMain.Size = new Size(80, 35);
			seqHeaderButton.ButtonMain.Text = seqDissolved.HmiHeaderButtonText;
			seqHeaderButton.ButtonMain.Click += ButtonSeq_Click;
			// Runs after ButtonSeq_Click, so the clicked header button is recoloured once its
			// panel is in front.
			seqHeaderButton.ButtonMain.Click += ButtonSeqResetColors_Click;
			seqHeaderButton.ButtonMain.Tag = formSeq;
			seqHeaderButton.ButtonMain.UseVisualStyleBackColor = true;

			// Only one controller is non-null, so the header button is bound over exactly one
			// transport.
			if (opcController is not null)
			{
				seqHeaderButton.InitVariables(seqDissolved, opcController);
			}
			if (adsController is not null)
			{
				seqHeaderButton.InitVariables(seqDissolved, adsController);
			}

			m_flpSeqButtons.Controls.Add(seqHeaderButton);
			formSeq.Tag = seqHeaderButton;

			btSeq.DriverIncluded = false;
			btSeq.Tag = formSeq;
			m_flpMain.Controls.Add(btSeq);

		}

		//Flowlayout
		private void ButtonSeqResetColors_Click(object? sender, EventArgs e)
		{
			// Alle Elemente im FlowLayoutPanel durchlaufen und die Farbe der Buttons zurücksetzen
			foreach (Control control in m_flpSeqButtons.Controls)
			{
				// Plain buttons, such as the overview button, are reset directly; header buttons
				// are reset through their inner ButtonMain.
				if (control is Button button)
				{
					button.BackColor = Color.Transparent; // Standardfarbe setzen
				}
				else if (control is BridelorSequenceHeaderButton headerButton)
				{
					headerButton.ButtonMain.BackColor = Color.Transparent; // Standardfarbe setzen
				}
			}
			// Die Farbe des angeklickten Buttons setzen
			if (sender is Button clickedButton)
			{
				// The sender is the overview button or a header's ButtonMain, so exactly the
				// clicked one is highlighted.
				clickedButton.BackColor = Color.FromArgb(100, 0, 84, 135);
			}
		}
		//Flowlayout
		private void ButtonSeq_Click(object? sender, EventArgs e)
		{
			if(sender is Button senderButton)
			{
				if(senderButton.Tag is BridelorSequenceBaseControl baseFormSeq)
				{
					// Every sequence control in both static lists loses InFront before the chosen
					// one gains it, so at most one is marked in front.
					foreach(var seq in BridelorHmiHelper.SequenceControls)
					{
						seq.InFront = false;
					}
					foreach (var seq in BridelorHmiHelper.BridelorSequenceBaseControls)
					{
						seq.InFront = false;
					}
					// The panel is brought forward and its manual, parameter and common parts are
					// initialised before InFront is set last.
					baseFormSeq.BringToFront();
					baseFormSeq.InitManualControls();
					baseFormSeq.InitParameters();
					baseFormSeq.InitCommon();
					baseFormSeq.InFront = true;
				}
			}
		}

		//Flowlayout
		private void BtSeq_Click(object? sender, EventArgs e)
		{
			foreach (BridelorSequenceBaseControl seq in BridelorHmiHelper.BridelorSequenceBaseControls)
			{
				seq.InFront = false;
			}
			foreach (var seq in BridelorHmiHelper.SequenceControls)
			{
				seq.InFront = false;
			}

			//Visible machen und nach vorne holen
			var form = (sender as Control)!.Tag as BridelorSequenceBaseControl;
			// Unlike the header-button path, this path also makes the panel visible and recolours
			// its header button through the panel's Tag.
			form!.Visible = true;
			form.InitManualControls();
			form.InitParameters();
			form.InitCommon();
			form.BringToFront();
			form.InFront = true;

			// Farbe der Buttons aller Seqs zurücksetzen setzen
			foreach (Control control in m_flpSeqButtons.Controls)
			{
				if (control is Button button)
				{
					button.BackColor = Color.Transparent; // Standardfarbe setzen
				}
			}

			// Die Farbe des angeklickten Buttons setzen
			var seqHeaderButton = form.Tag as BridelorSequenceHeaderButton;
			if (seqHeaderButton != null)
			{
				seqHeaderButton.ButtonMain.BackColor = Color.FromArgb(100, 0, 84, 135);
			}
		}

		private void m_btParameters_Click(object? sender, EventArgs e)
		{
			// Builds the parameter controls on first use when Init did not. Each click resets the
			// panel size to 305 by 100 and toggles its visibility.
			InitParameter(hwZone);
			m_pParameters.Size = new Size(305, 100);
			m_pParameters.Visible = !m_pParameters.Visible;
		}

		//Flowlayout
		private void m_btOverview_Click(object? sender, EventArgs e)
		{
			foreach (BridelorSequenceBaseControl seq in BridelorHmiHelper.BridelorSequenceBaseControls)
			{
				seq.InFront = false;
			}
			foreach (var seq in BridelorHmiHelper.SequenceControls)
			{
				seq.InFront = false;
			}

			// Bringing the tile panel forward covers every sequence panel docked in m_pMain.
			m_flpMain.BringToFront();
		}
	}
}
