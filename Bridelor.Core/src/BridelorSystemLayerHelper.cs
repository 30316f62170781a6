/*
 * Builds and edits the step-by-zone grid of a BridelorCreatorSequence, where each step carries a
 * ZoneValues list indexed by each zone's ZoneValueIndex, and flattens repeater loops into plain
 * copied steps. The zone adders append a zone to seq.Zones and then widen every step's list
 * through FillZoneValues; the step adders give a new step one cell per existing zone index through
 * AddZoneValues. The system-zone builders for decisions, cross-sequence pairs, timers and
 * repeaters sit on top of the zone adders and write fixed cell values into the steps that own
 * them. DissolveSequence is the entry point for flattening: it deep-copies the sequence through a
 * JSON round trip, lets DissolveRepeaterSteps insert one copy of the repeated block per extra
 * iteration and relink jumps, decisions and cross-sequence IDs through each step's CopiedStep,
 * then fills in parent links that are null or unset in the copy. Language items are registered
 * through LanguageServer after each zone or step is added.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Bridelor.Core
{
    public static class BridelorSystemLayerHelper
    {
        /// <summary>
        /// Static, so a single value is shared by every caller in the process.
        /// </summary>
        public static bool GeneratingPlcCodeActive  { get; set; }

		/// <summary>
		/// Creates the five system zones of a decision and marks which steps drive them. For a
		/// decision D: the Path 1 step's row gets Set1 = 1 and Reset2 = 1, the Path 2 step's row
		/// gets Reset1 = 1 and Set2 = 1, and D's own row gets XOR = 2. Each zone is requested from
		/// seq.GetNextZoneId() at the moment it is created, so the five zones get indexes in
		/// creation order.
		/// </summary>
		public static void AddDecisionSystemZones(BridelorCreatorSequence seq, BridelorCreatorStepDecision decision, BridelorCreatorStep decisionPath1, BridelorCreatorStep decisionPath2)
		{
			var zInSet1 = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), decision.Name + " Path 1", true, decision.Name);
			zInSet1.IsSystemZone = true;
			zInSet1.SystemZoneType = BridelorCreatorSystemZoneType.DecisionPath1;
			// Replaces the default "i_xZone{n}" input that AddZoneIn assigned with a name built
			// from the decision's PLCopen-compliant name.
			zInSet1.VirtualInput = "i_x" + (decision.Name.ToPlcOpenCompliantString()) + "_Path1";
			decisionPath1.ZoneValues[zInSet1.ZoneValueIndex] = 1;
			// Reads the same Path 1 input as the set zone, but inverted, so the pair reacts to
			// both states of one signal.
			var zInReset1 = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), decision.Name + " Path 1 Inv", true, decision.Name);
			zInReset1.VirtualInput = "i_x" + (decision.Name.ToPlcOpenCompliantString()) + "_Path1";
			zInReset1.VirtualInputInverted = true;
			zInReset1.IsSystemZone = true;
			zInReset1.SystemZoneType = BridelorCreatorSystemZoneType.DecisionPath1Inv;
			// The Path 2 step, not the Path 1 step, takes the inverted Path 1 zone; together with
			// the line that gives the Path 1 step the inverted Path 2 zone, each path step holds
			// its own set zone plus the other path's inverted zone.
			decisionPath2.ZoneValues[zInReset1.ZoneValueIndex] = 1;
			var zInSet2 = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), decision.Name + " Path 2", true, decision.Name);
			zInSet2.VirtualInput = "i_x" + (decision.Name.ToPlcOpenCompliantString()) + "_Path2";
			zInSet2.IsSystemZone = true;
			zInSet2.SystemZoneType = BridelorCreatorSystemZoneType.DecisionPath2;
			decisionPath2.ZoneValues[zInSet2.ZoneValueIndex] = 1;
			var zInReset2 = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), decision.Name + " Path 2 Inv", true, decision.Name);
			zInReset2.VirtualInput = "i_x" + (decision.Name.ToPlcOpenCompliantString()) + "_Path2";
			zInReset2.VirtualInputInverted = true;
			zInReset2.IsSystemZone = true;
			zInReset2.SystemZoneType = BridelorCreatorSystemZoneType.DecisionPath2Inv;
            decisionPath1.ZoneValues[zInReset2.ZoneValueIndex] = 1;
			var zInXOR = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), decision.Name + " XOR", true, decision.Name);
			zInXOR.VirtualInput = "i_x" + (decision.Name.ToPlcOpenCompliantString()) + "_XOR";
			zInXOR.IsSystemZone = true;
			// Only the decision step's own row gets a cell for the XOR zone; every other row keeps
			// the 0 written by FillZoneValues.
			decision.ZoneValues[zInXOR.ZoneValueIndex] = 2;
			zInXOR.SystemZoneType = BridelorCreatorSystemZoneType.DecisionXOR;
			// The zones are listed on the decision in creation order: Set1, Reset1, Set2, Reset2,
			// XOR.
			decision.SystemZones.Add(zInSet1);
			decision.SystemZones.Add(zInReset1);
			decision.SystemZones.Add(zInSet2);
			decision.SystemZones.Add(zInReset2);
			decision.SystemZones.Add(zInXOR);
			// Only this overload switches ShowSystemZones on.
			decision.ShowSystemZones = true;
			// LanguageServer.AddZoneLanguageItems already ran inside AddZoneIn with the zone's
			// initial fields; it runs again here now that the virtual input, inversion and
			// system-zone type are set.
			LanguageServer.AddZoneLanguageItems(seq, zInSet1);
			LanguageServer.AddZoneLanguageItems(seq, zInReset1);
			LanguageServer.AddZoneLanguageItems(seq, zInSet2);
			LanguageServer.AddZoneLanguageItems(seq, zInReset2);
			LanguageServer.AddZoneLanguageItems(seq, zInXOR);
		}

		/// <summary>
		/// Same five zones as the overload above, but without path steps: none of the four path
		/// zones gets a value in any row, so their cells stay at 0, and only the decision row gets
		/// XOR = 2. The XOR zone is named " Path 1 or 2" here instead of " XOR", and
		/// ShowSystemZones is left as it is.
		/// </summary>
		public static void AddDecisionSystemZones(BridelorCreatorSequence seq, BridelorCreatorStepDecision decision)
        {
            var zInSet1 = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), decision.Name + " Path 1", true, decision.Name);
            zInSet1.IsSystemZone = true;
			zInSet1.SystemZoneType = BridelorCreatorSystemZoneType.DecisionPath1;
			zInSet1.VirtualInput = "i_x" + (decision.Name.ToPlcOpenCompliantString()) + "_Path1";

			var zInReset1 = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), decision.Name + " Path 1 Inv", true, decision.Name);
			zInReset1.VirtualInput = "i_x" + (decision.Name.ToPlcOpenCompliantString()) + "_Path1";
			zInReset1.VirtualInputInverted = true;
			zInReset1.IsSystemZone = true;
			zInReset1.SystemZoneType = BridelorCreatorSystemZoneType.DecisionPath1Inv;

            var zInSet2 = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), decision.Name + " Path 2", true, decision.Name);
            zInSet2.VirtualInput = "i_x" + (decision.Name.ToPlcOpenCompliantString()) + "_Path2";
            zInSet2.IsSystemZone = true;
			zInSet2.SystemZoneType = BridelorCreatorSystemZoneType.DecisionPath2;

            var zInReset2 = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), decision.Name + " Path 2 Inv", true, decision.Name);
            zInReset2.VirtualInput = "i_x" + (decision.Name.ToPlcOpenCompliantString()) + "_Path2";
            zInReset2.VirtualInputInverted = true;
            zInReset2.IsSystemZone = true;
			zInReset2.SystemZoneType = BridelorCreatorSystemZoneType.DecisionPath2Inv;

			var zInXOR = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), decision.Name + " Path 1 or 2", true, decision.Name);
			zInXOR.VirtualInput = "i_x" + (decision.Name.ToPlcOpenCompliantString()) + "_XOR";
			zInXOR.IsSystemZone = true;
			decision.ZoneValues[zInXOR.ZoneValueIndex] = 2;
			zInXOR.SystemZoneType = BridelorCreatorSystemZoneType.DecisionXOR;

			decision.SystemZones.Add(zInSet1);
			decision.SystemZones.Add(zInReset1);
			decision.SystemZones.Add(zInSet2);
			decision.SystemZones.Add(zInReset2);
			decision.SystemZones.Add(zInXOR);

			LanguageServer.AddZoneLanguageItems(seq, zInSet1);
			LanguageServer.AddZoneLanguageItems(seq, zInReset1);
			LanguageServer.AddZoneLanguageItems(seq, zInSet2);
			LanguageServer.AddZoneLanguageItems(seq, zInReset2);
			LanguageServer.AddZoneLanguageItems(seq, zInXOR);
		}

		/// <summary>
		/// Adds one in/out zone for the master setter step and one in zone for the master getter
		/// step, each with the value 2 only in its own step's row. Both zones have an empty group
		/// name and keep the default "i_xZone{n}" input that the adders assign.
		/// </summary>
		public static void AddCrossSequenceMasterSystemZones(BridelorCreatorSequence seq, BridelorCreatorStepCrossSequenceMasterSetter masterSetter, BridelorCreatorStepCrossSequenceMasterGetter masterGetter)
		{
			// The zone name is the compliant form of the step name, or an empty string when that
			// conversion yields null.
			var zInOutMasterSetter = (BridelorCreatorZoneInOut)AddZoneInOut(seq, seq.GetNextZoneId(), masterSetter.Name.ToPlcOpenCompliantString() ?? "", string.Empty);
			zInOutMasterSetter.IsSystemZone = true;
			zInOutMasterSetter.SystemZoneType = BridelorCreatorSystemZoneType.CrossSequenceMasterSetter;
			masterSetter.ZoneValues[zInOutMasterSetter.ZoneValueIndex] = 2;

			// The false argument does not decide the outcome: the zone is flagged as a system zone
			// two lines below.
			var zInMasterGetter = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), masterGetter.Name.ToPlcOpenCompliantString() ?? "", false, string.Empty);
			// The getter's zone reads its input inverted, unlike the setter's zone.
			zInMasterGetter.VirtualInputInverted = true;
			zInMasterGetter.IsSystemZone = true;
			zInMasterGetter.SystemZoneType = BridelorCreatorSystemZoneType.CrossSequenceMasterGetter;
			masterGetter.ZoneValues[zInMasterGetter.ZoneValueIndex] = 2;

			masterSetter.SystemZones.Add(zInOutMasterSetter);
			masterGetter.SystemZones.Add(zInMasterGetter);

			LanguageServer.AddZoneLanguageItems(seq, zInOutMasterSetter);
			LanguageServer.AddZoneLanguageItems(seq, zInMasterGetter);
		}

		/// <summary>
		/// Mirror of the master helper: the slave getter gets a non-inverted in zone and the slave
		/// setter gets an inverted in/out zone, each with the value 2 only in its own step's row.
		/// </summary>
		public static void AddCrossSequenceSlaveSystemZones(BridelorCreatorSequence seq, BridelorCreatorStepCrossSequenceSlaveGetter slaveGetter, BridelorCreatorStepCrossSequenceSlaveSetter slaveSetter)
        {
			var zinCsSlaveGetter = (BridelorCreatorZoneIn)AddZoneIn(seq, seq.GetNextZoneId(), slaveGetter.Name.ToPlcOpenCompliantString() ?? "", false, string.Empty);
			zinCsSlaveGetter.IsSystemZone = true;
            zinCsSlaveGetter.SystemZoneType = BridelorCreatorSystemZoneType.CrossSequenceSlaveGetter;
			slaveGetter.ZoneValues[zinCsSlaveGetter.ZoneValueIndex] = 2;

			var zInOutSlaveSetter = (BridelorCreatorZoneInOut)AddZoneInOut(seq, seq.GetNextZoneId(), slaveSetter.Name.ToPlcOpenCompliantString() ?? "", string.Empty);
			zInOutSlaveSetter.IsSystemZone = true;
			zInOutSlaveSetter.VirtualInputInverted = true;
			zInOutSlaveSetter.SystemZoneType = BridelorCreatorSystemZoneType.CrossSequenceSlaveSetter;
			slaveSetter.ZoneValues[zInOutSlaveSetter.ZoneValueIndex] = 2;

			slaveGetter.SystemZones.Add(zinCsSlaveGetter);
			slaveSetter.SystemZones.Add(zInOutSlaveSetter);

			LanguageServer.AddZoneLanguageItems(seq, zInOutSlaveSetter);
			LanguageServer.AddZoneLanguageItems(seq, zinCsSlaveGetter);
		}

		/// <summary>
		/// Adds one in/out zone whose input is the timer's "timer.Q" instead of the default
		/// "i_xZone{n}", while the output keeps "o_xZone_{n}". The timer step's row gets the value
		/// 2 for it.
		/// </summary>
		public static void AddTimerSystemZones(BridelorCreatorSequence seq, BridelorCreatorStepTimer stepTimer)
        {
			var zInOutStepTimer = (BridelorCreatorZoneInOut)AddZoneInOut(seq, seq.GetNextZoneId(), stepTimer.Name + " Timer", string.Empty);
			zInOutStepTimer.IsSystemZone = true;
			zInOutStepTimer.SystemZoneType = BridelorCreatorSystemZoneType.Timer;
			zInOutStepTimer.VirtualInput = "timer.Q";
            stepTimer.ZoneValues[zInOutStepTimer.ZoneValueIndex] = 2;
			stepTimer.SystemZones.Add(zInOutStepTimer);
			LanguageServer.AddZoneLanguageItems(seq, zInOutStepTimer);
		}

		/// <summary>
		/// Adds two in/out zones per iteration, set then inverted reset, so for iteration i the set
		/// zone is appended to stepRepeater.SystemZones right before its reset zone.
		/// AddRepeaterSystemZonesAndSetZoneValues reads them back at positions 2i and 2i+1, which
		/// holds only if the list is empty before this call. A LoopingIterations of zero or less
		/// adds nothing.
		/// </summary>
		public static void AddRepeaterSystemZones(BridelorCreatorSequence seq, BridelorCreatorStepLoop stepRepeater)
		{
			for (int i = 0; i < stepRepeater.LoopingIterations; i++)
			{
				// Passing the zone type makes AddZoneInOut set IsSystemZone and SystemZoneType
				// itself.
				var zInOutStepRepeaterSet = (BridelorCreatorZoneInOut)AddZoneInOut(seq, seq.GetNextZoneId(), $"{stepRepeater.Name} Iteration {i+1}", string.Empty, BridelorCreatorSystemZoneType.RepeaterSet);
				zInOutStepRepeaterSet.IsSystemZone = true;
				// Clears the default "i_xZone{n}" input that AddZoneInOut assigned.
				zInOutStepRepeaterSet.VirtualInput = "";
				// Appends to the default output instead of replacing it: a zone with index 7 in
				// the first iteration (i = 0) gets "o_xZone_8RepeaterIteration1".
				zInOutStepRepeaterSet.VirtualOutput += "RepeaterIteration" + (i+1).ToString();
				// In the repeater's own row the set zone is 0 and the reset zone (below) is 2.
				stepRepeater.ZoneValues[zInOutStepRepeaterSet.ZoneValueIndex] = 0;
				stepRepeater.SystemZones.Add(zInOutStepRepeaterSet);
				LanguageServer.AddZoneLanguageItems(seq, zInOutStepRepeaterSet);

				var zInOutStepRepeaterReset = (BridelorCreatorZoneInOut)AddZoneInOut(seq, seq.GetNextZoneId(), $"{stepRepeater.Name} Iteration {i + 1} Inv", string.Empty, BridelorCreatorSystemZoneType.RepeaterReset);
				zInOutStepRepeaterReset.IsSystemZone = true;
				zInOutStepRepeaterReset.VirtualInput = "";
				zInOutStepRepeaterReset.VirtualInputInverted = true;
				// The reset zone drives the same output name as its set zone and reads its input
				// inverted.
				zInOutStepRepeaterReset.VirtualOutput = zInOutStepRepeaterSet.VirtualOutput;
				stepRepeater.ZoneValues[zInOutStepRepeaterReset.ZoneValueIndex] = 2;
				stepRepeater.SystemZones.Add(zInOutStepRepeaterReset);
				LanguageServer.AddZoneLanguageItems(seq, zInOutStepRepeaterReset);
			}
        }

        /// <summary>
        /// Creates an in zone at index ZoneID, appends it to seq.Zones, adds a 0 cell for that
        /// index to every step, raises seq.OnSystemZoneAdded and registers its language items. The
        /// zone is appended before FillZoneValues runs, so the zone list already includes it while
        /// the step rows are widened.
        /// </summary>
        public static BridelorCreatorZoneBase AddZoneIn(BridelorCreatorSequence seq, int ZoneID, string Name, bool IsSystemZone, string GroupName)
		{
			var newZone = new BridelorCreatorZoneIn();

			// Each call gives the zone a new Guid, independent of ZoneID.
			newZone.ID = Guid.NewGuid();
			newZone.Name = Name;
			newZone.ZoneValueIndex = ZoneID;
			// Lamp and LampPair come from two separate GetNextLampNumber calls, and LampPair has 1
			// added to its result.
			newZone.Lamp = seq.GetNextLampNumber();
			newZone.LampPair = seq.GetNextLampNumber() + 1;
			newZone.PairCheckGroup = seq.GetNextPairCheckGroupNumber();
			// Starts the cross-interlock list with a single false entry.
			newZone.ZoneCrossInterlockValues.Add(false);
			// The default input name is 1-based: ZoneID 0 gives "i_xZone1".
			newZone.VirtualInput = $"i_xZone{ZoneID + 1}";
			newZone.GroupName = GroupName;

			seq.Zones.Add(newZone);
			FillZoneValues(seq, newZone.ZoneValueIndex);
            // Raised for every zone created here, whether or not the caller later flags it as a
            // system zone.
            seq.OnSystemZoneAdded(newZone);
            LanguageServer.AddZoneLanguageItems(seq, newZone);
			return newZone;
		}

		/// <summary>
		/// Same as AddZoneIn, plus a default output "o_xZone_{n}" (with an underscore, unlike the
		/// input name) and an optional system-zone type. With the default None, IsSystemZone and
		/// SystemZoneType are left as the new zone has them and callers set them afterwards.
		/// </summary>
		public static BridelorCreatorZoneBase AddZoneInOut(BridelorCreatorSequence seq, int ZoneID, string Name, string GroupName, BridelorCreatorSystemZoneType SystemZoneType = BridelorCreatorSystemZoneType.None)
		{
			var newZone = new BridelorCreatorZoneInOut();

			newZone.ID = Guid.NewGuid();
			newZone.Name = Name;
			newZone.ZoneValueIndex = ZoneID;
			newZone.Lamp = seq.GetNextLampNumber();
			newZone.LampPair = seq.GetNextLampNumber() + 1;
			newZone.PairCheckGroup = seq.GetNextPairCheckGroupNumber();
			newZone.ZoneCrossInterlockValues.Add(false);
			newZone.VirtualInput = $"i_xZone{ZoneID + 1}";
			newZone.VirtualOutput = $"o_xZone_{ZoneID + 1}";
			newZone.GroupName = GroupName;
			if (SystemZoneType != BridelorCreatorSystemZoneType.None)
			{
				newZone.IsSystemZone = true;
				newZone.SystemZoneType = SystemZoneType;
			}

			seq.Zones.Add(newZone);
			FillZoneValues(seq, newZone.ZoneValueIndex);
			seq.OnSystemZoneAdded(newZone);
			LanguageServer.AddZoneLanguageItems(seq, newZone);
			return newZone;
		}

		/// <summary>
		/// Sets the cell at zoneValueIndex to 0 in every step's row. When a row is too short it
		/// adds just one cell, so the new 0 lands at zoneValueIndex only if the row length equals
		/// that index: a row of 5 cells (0..4) gets cell 5 for index 5, while an existing index 3
		/// is simply reset to 0.
		/// </summary>
		public static void FillZoneValues(BridelorCreatorSequence seq, int zoneValueIndex)
		{
			foreach (var step in seq.Steps)
			{
				if (step.ZoneValues.Count <= zoneValueIndex)
				{
					step.ZoneValues.Add(0);
				}
				else
				{
					step.ZoneValues[zoneValueIndex] = 0;
				}
			}
		}

		/// <summary>
		/// Copies the column of selectedZoneForCopying into the column of copiedZone for every step
		/// except cross-sequence steps, whose rows keep their own values. Each non-cross step's row
		/// must reach both indexes, otherwise List indexing throws.
		/// </summary>
		public static void CopyZoneValues(BridelorCreatorSequence seq, BridelorCreatorZoneBase copiedZone, BridelorCreatorZoneBase selectedZoneForCopying)
		{
			for (int i = 0; i < seq.Steps.Count; i++)
			{
				if (!seq.Steps[i].IsCrossSequenceStep)
				{
					var newValue = seq.Steps[i].ZoneValues[selectedZoneForCopying.ZoneValueIndex];
					seq.Steps[i].ZoneValues[copiedZone.ZoneValueIndex] = newValue;
				}
			}
		}

		/// <summary>
		/// Copies every cell of stepBase's row into copiedStep's row, except the cells of repeater
		/// set and reset zones, which keep whatever copiedStep already holds there. The loop runs
		/// over copiedStep's length, so stepBase's row must be at least as long.
		/// </summary>
		public static void CopyZoneValues(BridelorCreatorStepBase stepBase, BridelorCreatorStepBase copiedStep)
		{
			for (int i = 0; i < copiedStep.ZoneValues.Count; i++)
			{
				// SingleOrDefault throws when two zones share index i; when no zone has index i
				// the cell is copied anyway.
				var zone = stepBase.ParentSequence.Zones.SingleOrDefault(z => z.ZoneValueIndex == i);

				if (zone != null && zone.IsSystemZone && (zone.SystemZoneType == BridelorCreatorSystemZoneType.RepeaterSet || zone.SystemZoneType == BridelorCreatorSystemZoneType.RepeaterReset))
				{
					continue;
				}

				var newValue = stepBase.ZoneValues[i];
				copiedStep.ZoneValues[i] = newValue;
			}
		}

        /// <summary>
        /// Appends a plain step with the next step ID, named "Step {ID}", and a zero row for every
        /// zone index. Unlike the overload with an explicit ID, it neither inserts nor calls
        /// UpdateInfoText.
        /// </summary>
        public static BridelorCreatorStepBase AddStep(BridelorCreatorSequence seq)
        {
            var step = new BridelorCreatorStep();
            step.ID = seq.GetNextStepId();
            step.Name = $"Step {step.ID}";

            AddZoneValues(seq, step);

			seq.Steps.Add(step);
            LanguageServer.AddStepLanguageItems(seq, step);
			return step;
        }

        /// <summary>
        /// Creates a plain step with the given ID, name and decision-start flags, inserts it at
        /// InsertIdx or appends it when InsertIdx is negative, then refreshes its info text.
        /// List.Insert throws when InsertIdx is greater than the step count.
        /// </summary>
        public static BridelorCreatorStep AddStep(BridelorCreatorSequence seq, Int64 ID, string Name, int InsertIdx = -1, bool IsDecisionStartStep1 = false, bool IsDecisionStartStep2 = false)
        {
            var step = new BridelorCreatorStep();
            step.ID = ID;
            step.Name = Name;
            step.IsDecisionPath1StartStep = IsDecisionStartStep1;
            step.IsDecisionPath2StartStep = IsDecisionStartStep2;

			// The row is filled before the step enters seq.Steps, so the step never appears in the
			// list without a row.
			AddZoneValues(seq, step);

            if (InsertIdx >= 0)
            {
                seq.Steps.Insert(InsertIdx, step);
            }
            else
            {
				seq.Steps.Add(step);
			}

			step.UpdateInfoText();
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
        }

        /// <summary>
        /// Appends a timer step with the next step ID and a timer value of 5.0.
        /// </summary>
        public static BridelorCreatorStepBase AddStepTimer(BridelorCreatorSequence seq)
        {
            var step = new BridelorCreatorStepTimer();
            step.ID = seq.GetNextStepId();
            step.Name = $"Step {step.ID}";
            step.TimerValue = 5.0;

			AddZoneValues(seq, step);

			seq.Steps.Add(step);
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
        }

        /// <summary>
        /// Timer counterpart of the explicit-ID AddStep. It is the only explicit-ID adder here that
        /// falls back to "Step {ID}" when Name is null or empty.
        /// </summary>
        public static BridelorCreatorStepTimer AddStepTimer(BridelorCreatorSequence seq, Int64 ID, string Name, int InsertIdx = -1)
        {
            var step = new BridelorCreatorStepTimer();
            step.ID = ID;
            if (string.IsNullOrEmpty(Name))
            {
                step.Name = $"Step {step.ID}";
            }
            else
            {
				step.Name = Name;
			}
            // DissolveRepeaterSteps overwrites this 5.0 with the repeated timer's value.
            step.TimerValue = 5.0;

			AddZoneValues(seq, step);

            if (InsertIdx >= 0)
            {
				seq.Steps.Insert(InsertIdx, step);
			}
            else
            {
				seq.Steps.Add(step);
			}

            step.UpdateInfoText();
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

        /// <summary>
        /// Appends a jump step named "Jump {ID}" with no jump target set.
        /// </summary>
        public static BridelorCreatorStepBase AddStepJump(BridelorCreatorSequence seq)
        {
            var step = new BridelorCreatorStepJump();
            step.ID = seq.GetNextStepId();
            step.Name = $"Jump {step.ID}";

            AddZoneValues(seq, step);

			seq.Steps.Add(step);
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Inserts or appends a jump step with the given ID and name; the caller sets JumpStep
		/// afterwards.
		/// </summary>
		public static BridelorCreatorStepJump AddStepJump(BridelorCreatorSequence seq, Int64 ID, string Name, int InsertIdx = -1)
		{
			var step = new BridelorCreatorStepJump();
            step.ID = ID;
			step.Name = Name;

            AddZoneValues(seq, step);

            if (InsertIdx >= 0)
            {
				seq.Steps.Insert(InsertIdx, step);
			}
            else
            {
				seq.Steps.Add(step);
			}

			step.UpdateInfoText();
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Appends an absolute jump step, named like a relative jump as "Jump {ID}".
		/// </summary>
		public static BridelorCreatorStepBase AddStepJumpAbsolute(BridelorCreatorSequence seq)
		{
			var step = new BridelorCreatorStepJumpAbsolute();
			step.ID = seq.GetNextStepId();
			step.Name = $"Jump {step.ID}";

			AddZoneValues(seq, step);

			seq.Steps.Add(step);
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Inserts or appends an absolute jump step; the caller sets JumpStep afterwards.
		/// </summary>
		public static BridelorCreatorStepJumpAbsolute AddStepJumpAbsolute(BridelorCreatorSequence seq, Int64 ID, string Name, int InsertIdx = -1)
		{
			var step = new BridelorCreatorStepJumpAbsolute();
			step.ID = ID;
			step.Name = Name;

			AddZoneValues(seq, step);

			if (InsertIdx >= 0)
			{
				seq.Steps.Insert(InsertIdx, step);
			}
			else
			{
				seq.Steps.Add(step);
			}

			step.UpdateInfoText();
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Appends a repeater (loop) step named "Repeater {ID}" with no looping target set.
		/// </summary>
		public static BridelorCreatorStepBase AddStepRepeater(BridelorCreatorSequence seq)
        {
            var step = new BridelorCreatorStepLoop();
            step.ID = seq.GetNextStepId();
            step.Name = $"Repeater {step.ID}";

            AddZoneValues(seq, step);

            seq.Steps.Add(step);
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Inserts or appends a repeater step; DissolveRepeaterSteps sets LoopingStep on it
		/// afterwards only when a copied repeater target is available.
		/// </summary>
		public static BridelorCreatorStepLoop AddStepRepeater(BridelorCreatorSequence seq, Int64 ID, string Name, int InsertIdx = -1)
		{
			var step = new BridelorCreatorStepLoop();
            step.ID = ID;
            step.Name = Name;

			AddZoneValues(seq, step);

			if (InsertIdx >= 0)
			{
                seq.Steps.Insert(InsertIdx, step);
			}
            else
            {
				seq.Steps.Add(step);
			}

            step.UpdateInfoText();
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Appends a decision step under the first free "Decision n" name. Unlike the explicit-ID
		/// overload, it leaves DecisionID unset.
		/// </summary>
		public static BridelorCreatorStepBase AddStepDecision(BridelorCreatorSequence seq)
        {
            var step = new BridelorCreatorStepDecision();
            step.ID = seq.GetNextStepId();
            //Find a decision name that is not already in use
            step.Name = GetNewDecisionName(seq, "Decision");

            AddZoneValues(seq, step);

            seq.Steps.Add(step);
            LanguageServer.AddStepLanguageItems(seq, step);
            return step;
        }

        /// <summary>
        /// Tries v + " 1", v + " 2" and so on, and returns the first name no decision step in the
        /// sequence has yet; other step types are not checked. With "Decision 1" and "Decision 2"
        /// taken it returns "Decision 3", and with none taken "Decision 1".
        /// </summary>
        private static string GetNewDecisionName(BridelorCreatorSequence seq, string v)
        {
			var iCounter = 1;
			string newName = v + $" {iCounter}";
			if (seq.Steps.OfType<BridelorCreatorStepDecision>().Any(d => d.Name == newName))
			{
				iCounter++;
				newName = v + $" {iCounter}";
				while (seq.Steps.OfType<BridelorCreatorStepDecision>().Any(d => d.Name == newName))
				{
					iCounter++;
					newName = v + $" {iCounter}";
				}
			}
			return newName;
        }

        /// <summary>
        /// Inserts or appends a decision step with the given ID and name and a new DecisionID Guid,
        /// so each copy made while dissolving gets its own DecisionID.
        /// </summary>
        public static BridelorCreatorStepDecision AddStepDecision(BridelorCreatorSequence seq, Int64 ID, string Name, int InsertIdx = -1)
		{
			var guid = Guid.NewGuid();
			var step = new BridelorCreatorStepDecision();
            step.ID = ID;
            step.Name = Name;
            step.DecisionID = guid;

			AddZoneValues(seq, step);

			if (InsertIdx >= 0)
			{
				seq.Steps.Insert(InsertIdx, step);
			}
			else
			{
				seq.Steps.Add(step);
			}

			step.UpdateInfoText();
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Appends a cross-sequence master setter step with the next step ID. Unlike the
		/// explicit-ID overload, it sets neither a CrossSequenceName nor a CrossSequenceID.
		/// </summary>
		public static BridelorCreatorStepBase AddStepCrossSequenceMasterSetter(BridelorCreatorSequence seq)
		{
			var step = new BridelorCreatorStepCrossSequenceMasterSetter();
			step.ID = seq.GetNextStepId();
			step.Name = $"CrossSeq Master Setter {step.ID}";

            AddZoneValues(seq, step);

			seq.Steps.Add(step);
			LanguageServer.AddStepLanguageItems(seq, step);
            return step;
		}

		/// <summary>
		/// Inserts or appends a master setter step with a generated CrossSequenceName and a new
		/// CrossSequenceID.
		/// </summary>
		public static BridelorCreatorStepCrossSequenceMasterSetter AddStepCrossSequenceMasterSetter(BridelorCreatorSequence seq, Int64 ID, string Name, int InsertIdx = -1)
		{
			var step = new BridelorCreatorStepCrossSequenceMasterSetter();
			step.ID = ID;
			step.Name = Name;

            // The name comes from StringExtensions.AddRandomString with the "CS_" prefix and the
            // argument 6; DissolveRepeaterSteps replaces it with the repeated step's name on
            // copies.
            step.CrossSequenceName = StringExtensions.AddRandomString("CS_", 6);

            // A new Guid per call; on dissolved copies it is later replaced by the partner copy's
            // ID.
            step.CrossSequenceID = Guid.NewGuid();

            AddZoneValues(seq, step);

			if (InsertIdx >= 0)
			{
				seq.Steps.Insert(InsertIdx, step);
			}
			else
			{
				seq.Steps.Add(step);
			}

            step.UpdateInfoText();
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Inserts or appends a master getter step with a new CrossSequenceID, which
		/// DissolveRepeaterSteps aligns with its master setter's copy.
		/// </summary>
		public static BridelorCreatorStepCrossSequenceMasterGetter AddStepCrossSequenceMasterGetter(BridelorCreatorSequence seq, Int64 ID, string Name, int InsertIdx = -1)
		{
			var step = new BridelorCreatorStepCrossSequenceMasterGetter();
            step.ID = ID;
            step.Name = Name;

			step.CrossSequenceID = Guid.NewGuid();

			AddZoneValues(seq, step);

			if (InsertIdx >= 0)
			{
				seq.Steps.Insert(InsertIdx, step);
			}
			else
			{
				seq.Steps.Add(step);
			}

            step.UpdateInfoText();
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Appends a slave getter step named "CrossSeq Slave Getter {ID}" without a
		/// CrossSequenceID.
		/// </summary>
		public static BridelorCreatorStepBase CreateStepCrossSeqSlave(BridelorCreatorSequence seq)
		{
			var step = new BridelorCreatorStepCrossSequenceSlaveGetter();
			step.ID = seq.GetNextStepId();
			step.Name = $"CrossSeq Slave Getter {step.ID}";

			AddZoneValues(seq, step);

			seq.Steps.Add(step);
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Inserts or appends a slave getter step with a new CrossSequenceID, which
		/// DissolveRepeaterSteps aligns with its slave setter's copy.
		/// </summary>
		public static BridelorCreatorStepCrossSequenceSlaveGetter AddStepCrossSequenceSlaveGetter(BridelorCreatorSequence seq, Int64 ID, string Name, int InsertIdx = -1)
		{
			var step = new BridelorCreatorStepCrossSequenceSlaveGetter();
            step.ID = ID;
            step.Name = Name;

			step.CrossSequenceID = Guid.NewGuid();

			AddZoneValues(seq, step);

            if (InsertIdx >= 0)
            {
				seq.Steps.Insert(InsertIdx, step);
			}
			else
			{
				seq.Steps.Add(step);
			}

			step.UpdateInfoText();
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Inserts or appends a slave setter step with a new CrossSequenceID, which
		/// DissolveRepeaterSteps aligns with its slave getter's copy.
		/// </summary>
		public static BridelorCreatorStepCrossSequenceSlaveSetter AddStepCrossSequenceSlaveSetter(BridelorCreatorSequence seq, Int64 ID, string Name, int InsertIdx = -1)
		{
			var step = new BridelorCreatorStepCrossSequenceSlaveSetter();
			step.ID = ID;
			step.Name = Name;

            step.CrossSequenceID = Guid.NewGuid();

			AddZoneValues(seq, step);

			if (InsertIdx >= 0)
			{
				seq.Steps.Insert(InsertIdx, step);
			}
			else
			{
				seq.Steps.Add(step);
			}

			step.UpdateInfoText();
			LanguageServer.AddStepLanguageItems(seq, step);
			return step;
		}

		/// <summary>
		/// Appends GetMaxZoneId() + 1 zero cells to the step's row, one for each index from 0 to
		/// the maximum; a maximum below 0 adds none. It appends rather than resizes, so it is meant
		/// for steps whose row has not been filled yet.
		/// </summary>
		public static void AddZoneValues(BridelorCreatorSequence seq, BridelorCreatorStepBase bridelorCreatorStep)
		{
			var MaxZoneIdx = seq.GetMaxZoneId();
			for (int i = 0; i <= MaxZoneIdx; i++)
			{
				bridelorCreatorStep.ZoneValues.Add(0);
			}
		}

		/// <summary>
		/// Deep-copies a sequence by serializing it to JSON and reading it back, then fills in the
		/// ParentSequence of slave getters' master setters where the copy has it as null.
		/// </summary>
		public static BridelorCreatorSequence CopySequence4dissolve(BridelorCreatorSequence seq2copy)
		{
			BridelorCreatorSequence copy;

			// TypeNameHandling.Auto writes type names where the runtime type differs from the
			// declared one, so derived steps and zones come back as their own types.
			// PreserveReferencesHandling.Objects writes $id and $ref markers, so an object reached
			// from several places, such as a step shared between lists, is again one object in the
			// copy.
			var json = JsonConvert.SerializeObject(seq2copy, Formatting.Indented,
			   new JsonSerializerSettings
			   {
                   TypeNameHandling = TypeNameHandling.Auto,
                   PreserveReferencesHandling = PreserveReferencesHandling.Objects,
                   ReferenceLoopHandling = ReferenceLoopHandling.Ignore
               }
			);

            // The same type and reference settings must be used for reading, or the $type and $ref
            // markers written above would not be resolved.
            copy = JsonConvert.DeserializeObject<BridelorCreatorSequence>(json,
                new JsonSerializerSettings
                {
                    TypeNameHandling = TypeNameHandling.Auto,
                    PreserveReferencesHandling = PreserveReferencesHandling.Objects
                }); 

            // The copied master setter is looked up through its slave getter; when its
            // ParentSequence is null, it takes the value the original slave getter's master setter
            // has.
            var reservedSteps = copy.Steps.OfType<BridelorCreatorStepCrossSequenceSlaveGetter>();
            foreach (var slaveGetter in reservedSteps)
            {
                if (slaveGetter.MasterSetter !=null && slaveGetter.MasterSetter.ParentSequence == null)
                {
                    // Matches by UniqueID, which the round trip keeps; SingleOrDefault throws if
                    // two original steps share that UniqueID.
                    var originalSlaveGetter = seq2copy.Steps.SingleOrDefault(s => s.UniqueID == slaveGetter.UniqueID);
                    if (originalSlaveGetter != null)
                    {
                        var originalMasterSetter = originalSlaveGetter as BridelorCreatorStepCrossSequenceSlaveGetter;
                        if (originalMasterSetter != null)
                        {
                            slaveGetter.MasterSetter.ParentSequence = originalMasterSetter.MasterSetter.ParentSequence;
                        }
                    }
                }
            }

			return copy;
		}

		/// <summary>
		/// Flattens every repeater step that has a looping target and more than one iteration. The
		/// repeated steps stay as iteration 1, and for each further iteration a copy of the whole
		/// block is inserted right before the repeater, with jumps, decision paths and
		/// cross-sequence IDs pointed at the copies of the same iteration. The repeater then gets
		/// its per-iteration system zones and cell values.
		/// </summary>
		public static void DissolveRepeaterSteps(BridelorCreatorSequence seq2dissolve)
		{
			// A snapshot of the repeater steps taken before any inserts, so repeater copies
			// created while dissolving are not themselves dissolved by this loop.
			var ListLoopSteps = seq2dissolve.Steps.OfType<BridelorCreatorStepLoop>().ToList();
			for (int i = 0; i < ListLoopSteps.Count; i++)
			{
				var loopStep = ListLoopSteps[i];
				if (loopStep.LoopingStep != null && loopStep.LoopingIterations > 1)
				{
					// Copies are inserted at this index and the index is incremented after each
					// insert, so each copy lands right before the repeater, in block order.
					var startIdx = seq2dissolve.Steps.IndexOf(loopStep);
					
					var stepsRepeated = loopStep.GetAllRepeatingSteps();
					if (stepsRepeated == null || stepsRepeated.Count <= 0)
					{
						// Writes the error and returns, which also leaves every later repeater in
						// the snapshot undissolved.
						BridelorPlcCodeGeneratorEvents.WriteErrorText($"Error while dissolve repeater steps in sequence '{seq2dissolve.Name}' at Step {loopStep.Name} ({loopStep.ID})! No steps to repeat found.");
						return;
					}

                    // LoopingIterations - 1 copies of the block. With 3 iterations, a block [A, B]
                    // and the repeater at index 5, the result is A, B, A Iteration 2, B Iteration
                    // 2, A Iteration 3, B Iteration 3, then the repeater.
                    for (int j = 0; j < (loopStep.LoopingIterations - 1); j++)
					{
						// Reset for each iteration: the copy of the repeater target, the copies
						// made in this iteration, and the last decision met in the block together
						// with its copy.
						BridelorCreatorStepBase copiedRepeaterStartStep = null;
						BridelorCreatorStepBase copiedStep = null;
						var copiedSteps = new List<BridelorCreatorStepBase>();
						BridelorCreatorStepDecision originalDecision = null;
						BridelorCreatorStepDecision copyDecision = null;
                        // With cancel zones, each copied iteration starts with a jump back to the
                        // repeater.
                        if (loopStep.HasZonesCancel && j < (loopStep.LoopingIterations - 1))
						{
							var stepId = seq2dissolve.GetNextStepId();
							// Takes the next free insert position, so the cancel jump precedes
							// this iteration's copies.
							var cancelJump = AddStepJump(seq2dissolve, stepId, loopStep.Name + " Cancel Jump", startIdx++);
                            cancelJump.IsRepeaterCancelJump = true;
                            cancelJump.JumpStep = loopStep;
							// The jump is given the repeater's LanguageItems list itself, not a
							// copy of it.
							cancelJump.LanguageItems = loopStep.LanguageItems;
							foreach (var paraList in seq2dissolve.ParameterLists)
							{
                                // Each parameter list must already hold exactly one value for the
                                // new jump; SingleOrDefault throws on two, and none leaves value
                                // null.
                                var value = paraList.Values.SingleOrDefault(p => p.Step == cancelJump);
                                value.IgnoreInPlcCodeGeneration = true;
							}

							
                            // Every cell where the repeater's row has 14 gets 13 in the cancel
                            // jump's row; all other cells of the jump stay 0.
                            for (int v = 0; v < loopStep.ZoneValues.Count; v++)
                            {
                                if (loopStep.ZoneValues[v] == 14)
                                {
                                    cancelJump.ZoneValues[v] = 13;
                                }
                            }
						}

						// Each case creates a step of the same type with a new step ID and an "
						// Iteration n" name, inserts it at the next position, copies the
						// parameter-list values, then copies the zone row. Cases are tried in
						// order and the first matching type wins.
						foreach (var stepRepeating in stepsRepeated)
						{
							switch (stepRepeating)
							{
								case BridelorCreatorStep stepRepeat:
									{
										var stepId = seq2dissolve.GetNextStepId();
										// Iteration numbers start at 2 because the original block
										// is iteration 1; j = 0 gives "Iteration 2".
										copiedStep = AddStep(seq2dissolve, stepId, $"{stepRepeating.Name} Iteration {j + 2}", startIdx++, false, false);
                                        // Parameter-list values are copied before the zone row,
                                        // and the zone row copy skips repeater set and reset
                                        // cells.
                                        UpdateParameterLists(seq2dissolve, copiedStep, stepRepeating);
                                        CopyZoneValues(stepRepeating, copiedStep);
										break;
									}
								case BridelorCreatorStepTimer timerRepeat:
									{
										var stepId = seq2dissolve.GetNextStepId();
										copiedStep = AddStepTimer(seq2dissolve, stepId, $"{stepRepeating.Name} Iteration {j + 2}", startIdx++);
                                        UpdateParameterLists(seq2dissolve, copiedStep, stepRepeating);
										CopyZoneValues(stepRepeating, copiedStep);
                                        if (copiedStep is BridelorCreatorStepTimer copiedTimer)
                                        {
											// Replaces the default 5.0 from AddStepTimer with the
											// repeated timer's value and parameter.
											copiedTimer.TimerValue = timerRepeat.TimerValue;
											copiedTimer.TimerParameter = timerRepeat.TimerParameter;
                                        }
										break;
									}
								case BridelorCreatorStepJump jumpRepeat:
									{
										var stepId = seq2dissolve.GetNextStepId();
										copiedStep = AddStepJump(seq2dissolve, stepId, $"{stepRepeating.Name} Iteration {j + 2}", startIdx++);
                                        UpdateParameterLists(seq2dissolve, copiedStep, stepRepeating);
										CopyZoneValues(stepRepeating, copiedStep);
										if (copiedStep is BridelorCreatorStepJump copiedJump)
										{
											// Still points at the original target; the jump pass
											// after the block retargets it when that target is
											// inside the repeated block.
											copiedJump.JumpStep = jumpRepeat.JumpStep;
										}
										break;
									}
								case BridelorCreatorStepJumpAbsolute absoluteJump:
									{
										var stepId = seq2dissolve.GetNextStepId();
										copiedStep = AddStepJumpAbsolute(seq2dissolve, stepId, $"{stepRepeating.Name} Iteration {j + 2}", startIdx++);
                                        UpdateParameterLists(seq2dissolve, copiedStep, stepRepeating);
										CopyZoneValues(stepRepeating, copiedStep);
										if (copiedStep is BridelorCreatorStepJumpAbsolute copiedJump)
										{
											copiedJump.JumpStep = absoluteJump.JumpStep;
										}
										break;
									}
								case BridelorCreatorStepLoop loopRepeat:
                                    {
                                        var stepId = seq2dissolve.GetNextStepId();
                                        copiedStep = AddStepRepeater(seq2dissolve, stepId, $"{stepRepeating.Name} Iteration {j + 2}", startIdx++);
                                        UpdateParameterLists(seq2dissolve, copiedStep, stepRepeating);
                                        CopyZoneValues(stepRepeating, copiedStep);
										// A nested repeater inside the block is pointed at the
										// copy of the step flagged IsRepeaterTarget, which works
										// only when that target comes earlier in the block. It
										// then gets its own system zones and cell values, using
										// the first half of its repeating steps: with 4 steps, the
										// first 2.
										if (copiedStep is BridelorCreatorStepLoop copiedLoop && copiedRepeaterStartStep != null)
										{
											copiedLoop.LoopingStep = copiedRepeaterStartStep;
											var stepsCopiedLoopStep = copiedLoop.GetAllRepeatingSteps();
											AddRepeaterSystemZonesAndSetZoneValues(seq2dissolve, copiedLoop, stepsCopiedLoopStep.ToList().Take(stepsCopiedLoopStep.Count / 2).ToList(), loopStep.HasZonesCancel);
										}
										break;
									}
								case BridelorCreatorStepDecision decisionStep:
									{
										var stepId = seq2dissolve.GetNextStepId();
										copiedStep = AddStepDecision(seq2dissolve, stepId, $"{stepRepeating.Name} Iteration {j + 2}", startIdx++);
                                        UpdateParameterLists(seq2dissolve, copiedStep, stepRepeating);
										CopyZoneValues(stepRepeating, copiedStep);
										// Despite the names, originalDecision holds the new copy
										// and copyDecision holds the repeated decision; both are
										// used below to carry the Path1 and Path2 links over to
										// the copies.
										originalDecision = copiedStep as BridelorCreatorStepDecision;
                                        copyDecision = decisionStep;
										// The copy's SystemZones gets the same zone objects as the
										// repeated step; no new zones are created for the copy.
										if (stepRepeating is BridelorCreatorStepWithSystemZone stepWithSystemZone)
										{
											foreach (var item in stepWithSystemZone.SystemZones)
											{
												if (copiedStep is BridelorCreatorStepWithSystemZone copiedStepWithSystemZone)
												{
											        copiedStepWithSystemZone.SystemZones.Add(item);
												}
											}
										}
										break;
									}
                                case BridelorCreatorStepCrossSequenceMasterSetter csMasterSetter:
                                    {
										var stepid = seq2dissolve.GetNextStepId();
										copiedStep = AddStepCrossSequenceMasterSetter(seq2dissolve, stepid, $"{stepRepeating.Name} Iteration {j + 2}", startIdx++);
                                        UpdateParameterLists(seq2dissolve, copiedStep, stepRepeating);
										CopyZoneValues(stepRepeating, copiedStep);
										if (copiedStep is BridelorCreatorStepCrossSequenceMasterSetter masterSetter)
										{
											// Copies keep the repeated setter's CrossSequenceName
											// and CrossSequenceVariable instead of the generated
											// name.
											masterSetter.CrossSequenceName = csMasterSetter.CrossSequenceName;
											masterSetter.CrossSequenceVariable = csMasterSetter.CrossSequenceVariable;
										}
										if (stepRepeating is BridelorCreatorStepWithSystemZone stepWithSystemZone)
										{
											foreach (var item in stepWithSystemZone.SystemZones)
											{
												if (copiedStep is BridelorCreatorStepWithSystemZone copiedStepWithSystemZone)
												{
													copiedStepWithSystemZone.SystemZones.Add(item);
												}
											}
										}
										break;
                                    }
                                case BridelorCreatorStepCrossSequenceMasterGetter masterGetter:
                                    {
										var stepid = seq2dissolve.GetNextStepId();
										copiedStep = AddStepCrossSequenceMasterGetter(seq2dissolve, stepid, $"{stepRepeating.Name} Iteration {j + 2}", startIdx++);
										UpdateParameterLists(seq2dissolve, copiedStep, stepRepeating);
										CopyZoneValues(stepRepeating, copiedStep);
										if (stepRepeating is BridelorCreatorStepWithSystemZone stepWithSystemZone)
										{
											foreach (var item in stepWithSystemZone.SystemZones)
											{
												if (copiedStep is BridelorCreatorStepWithSystemZone copiedStepWithSystemZone)
												{
													copiedStepWithSystemZone.SystemZones.Add(item);
												}
											}
										}
										break;
                                    }
                                case BridelorCreatorStepCrossSequenceSlaveGetter csSlaveGetter:
								    {
										var stepId = seq2dissolve.GetNextStepId();
										copiedStep = AddStepCrossSequenceSlaveGetter(seq2dissolve, stepId, $"{stepRepeating.Name} Iteration {j + 2}", startIdx++);
										UpdateParameterLists(seq2dissolve, copiedStep, stepRepeating);
										CopyZoneValues(stepRepeating, copiedStep);
										if (stepRepeating is BridelorCreatorStepWithSystemZone stepWithSystemZone)
										{
											foreach (var item in stepWithSystemZone.SystemZones)
											{
												if (copiedStep is BridelorCreatorStepWithSystemZone copiedStepWithSystemZone)
												{
													copiedStepWithSystemZone.SystemZones.Add(item);
												}
											}
										}
										break;
								    }
                                case BridelorCreatorStepCrossSequenceSlaveSetter csSlaveSetter:
									{
										var stepId = seq2dissolve.GetNextStepId();
										copiedStep = AddStepCrossSequenceSlaveSetter(seq2dissolve, stepId, $"{stepRepeating.Name} Iteration {j + 2}", startIdx++);
										UpdateParameterLists(seq2dissolve, copiedStep, stepRepeating);
										CopyZoneValues(stepRepeating, copiedStep);
										if (stepRepeating is BridelorCreatorStepWithSystemZone stepWithSystemZone)
										{
											foreach (var item in stepWithSystemZone.SystemZones)
											{
												if (copiedStep is BridelorCreatorStepWithSystemZone copiedStepWithSystemZone)
												{
													copiedStepWithSystemZone.SystemZones.Add(item);
												}
											}
										}
										break;
									}
							}
							// Fields copied the same way for every step type after the
							// type-specific part.
							copiedStep.EndOfCycle = stepRepeating.EndOfCycle;
							copiedStep.StepTimeout = stepRepeating.StepTimeout;
							copiedStep.StepTimeoutAdditional = stepRepeating.StepTimeoutAdditional;
							copiedStep.StepTimeoutDisable = stepRepeating.StepTimeoutDisable;
							copiedStep.StepTimeoutParameter = stepRepeating.StepTimeoutParameter;
							copiedStep.HmiShowIndication = stepRepeating.HmiShowIndication;
                            // CopiedStep is overwritten in each iteration, so while this iteration
                            // is being relinked it points to this iteration's copy.
                            copiedStep.OriginalStep = stepRepeating;
                            stepRepeating.CopiedStep = copiedStep;
							// Each language item is recreated with the same ID and names but
							// tagged with the copy; a non-empty text gets " Iteration n" appended,
							// for example "Open" becomes "Open Iteration 2".
							foreach (var item in stepRepeating.LanguageItems)
							{
                                var newLangItem = new LanguageItem()
                                { 
                                    ID = item.ID,
                                    PrettyName = item.PrettyName,
                                    InternalSystemName = item.InternalSystemName,
                                    Tag = copiedStep
                                };
                                if (!string.IsNullOrEmpty(item.Text))
                                {
                                    newLangItem.Text = item.Text + $" Iteration {j + 2}";
                                }
								copiedStep.LanguageItems.Add(newLangItem);
							}
							// Remembered so that a repeater later in this same block can be
							// pointed at this copy.
							if (copiedStep != null && stepRepeating.IsRepeaterTarget)
                            {
                                copiedRepeaterStartStep = copiedStep;
                            }
                            // Only steps after the decision in the block can be found here, and
                            // only the last decision met in this iteration is tracked.
                            if (copyDecision != null && copiedStep != null)
                            {
                                if (copyDecision.Path1 == stepRepeating)
                                {
                                    originalDecision.Path1 = copiedStep;
                                }
                                if (copyDecision.Path2 == stepRepeating)
                                {
                                    originalDecision.Path2 = copiedStep;
                                }
                            }
                            // Copied as references to the original steps for now; the loop after
                            // the block swaps them for copies.
                            if (stepRepeating.DecisionRelated != null)
                            {
                                copiedStep.DecisionRelated = stepRepeating.DecisionRelated;
                            }
                            if (stepRepeating.DecisionEndStep != null)
                            {
                                copiedStep.DecisionEndStep = stepRepeating.DecisionEndStep;
                            }
                            if (stepRepeating.IsDecisionPath1EndStep)
                            {
                                copiedStep.IsDecisionPath1EndStep = stepRepeating.IsDecisionPath1EndStep;
                            }
                            if (stepRepeating.IsDecisionPath2EndStep)
                            {
                                copiedStep.IsDecisionPath2EndStep = stepRepeating.IsDecisionPath2EndStep;
                            }
                            copiedSteps.Add(copiedStep);
						}
                        // Runs after the whole block is copied, so each referenced step already
                        // has this iteration's CopiedStep; the new reference is whatever
                        // CopiedStep the referenced step holds.
                        foreach (var item in copiedSteps)
                        {
                            if (item.DecisionEndStep != null)
                            {
                                var copiedDecisionEndStep = item.DecisionEndStep.CopiedStep;
                                item.DecisionEndStep = copiedDecisionEndStep;
                            }
                            if (item.DecisionRelated != null)
                            {
                                var copiedDecisionRelated = item.DecisionRelated.CopiedStep;
                                item.DecisionRelated = copiedDecisionRelated;
                            }
                        }
						// Only jumps whose target lies inside the repeated block are retargeted to
						// this iteration's copy; jumps out of the block keep their target.
						foreach (var item in copiedSteps.OfType<BridelorCreatorStepJump>())
						{
							if (stepsRepeated.Contains(item.JumpStep))
							{
                                var copiedJumpTarget = item.JumpStep.CopiedStep;
								item.JumpStep = copiedJumpTarget;
							}
						}
						// Copies got new random CrossSequenceIDs; here each copy takes the ID of
						// its partner's copy, so the pairs in one iteration match each other.
						// Assigning from both sides gives the same result in either order, because
						// the second assignment copies a value that already matches; continue
						// moves on to the next repeated step.
						foreach (var item in stepsRepeated)
						{
							if (item is BridelorCreatorStepCrossSequenceSlaveSetter slaveSetter)
							{
								var copiedSlaveSetter = slaveSetter.CopiedStep as BridelorCreatorStepCrossSequenceSlaveSetter;
                                if (copiedSlaveSetter == null)
                                {
                                    continue;
                                }
								var originalSlaveGetter = slaveSetter.GetSlaveGetterStep();
								if (originalSlaveGetter != null)
								{
									var copiedSlaveGetter = originalSlaveGetter.CopiedStep as BridelorCreatorStepCrossSequenceSlaveGetter;
                                    if (copiedSlaveGetter == null)
                                    {
                                        continue;
                                    }
                                    copiedSlaveSetter.CrossSequenceID = copiedSlaveGetter.CrossSequenceID;
								}
								
							}
							if (item is BridelorCreatorStepCrossSequenceSlaveGetter slaveGetter)
							{
								var copiedSlaveGetter = slaveGetter.CopiedStep as BridelorCreatorStepCrossSequenceSlaveGetter;
                                if (copiedSlaveGetter == null)
                                {
                                    continue;
                                }
								var originalSlaveSetter = slaveGetter.GetSlaveSetterStep();
								if (originalSlaveSetter != null)
								{
									var copiedSlaveSetter = originalSlaveSetter.CopiedStep as BridelorCreatorStepCrossSequenceSlaveSetter;
                                    if (copiedSlaveSetter == null)
                                    {
                                        continue;
                                    }
                                    copiedSlaveGetter.CrossSequenceID = copiedSlaveSetter.CrossSequenceID;
								}
							}
							if (item is BridelorCreatorStepCrossSequenceMasterSetter masterSetter)
							{
								var copiedMasterSetter = masterSetter.CopiedStep as BridelorCreatorStepCrossSequenceMasterSetter;
                                if (copiedMasterSetter == null)
                                {
                                    continue;
                                }
								var originalMasterGetter = masterSetter.GetMasterGetterStep();
								if (originalMasterGetter != null)
								{
									var copiedMasterGetter = originalMasterGetter.CopiedStep as BridelorCreatorStepCrossSequenceMasterGetter;
                                    if (copiedMasterGetter == null)
                                    {
                                        continue;
                                    }
                                    copiedMasterSetter.CrossSequenceID = copiedMasterGetter.CrossSequenceID;
								}
							}
							if (item is BridelorCreatorStepCrossSequenceMasterGetter masterGetter)
							{
								var copiedMasterGetter = masterGetter.CopiedStep as BridelorCreatorStepCrossSequenceMasterGetter;
                                if (copiedMasterGetter == null)
                                {
                                    continue;
                                }
								var originalMasterSetter = masterGetter.GetMasterSetterStep();
								if (originalMasterSetter != null)
								{
									var copiedMasterSetter = originalMasterSetter.CopiedStep as BridelorCreatorStepCrossSequenceMasterSetter;
                                    if (copiedMasterSetter == null)
                                    {
                                        continue;
                                    }
                                    copiedMasterGetter.CrossSequenceID = copiedMasterSetter.CrossSequenceID;
								}
							}
						}
					}
					// Runs after all copies exist, because the cell values are written by step
					// position across every iteration.
					AddRepeaterSystemZonesAndSetZoneValues(seq2dissolve, loopStep, stepsRepeated, loopStep.HasZonesCancel);
				}
			}
		}

        /// <summary>
        /// For each parameter list, copies Value, ValueName, Parameter and Function from the
        /// original step's entry to the copy's entry. Each list must hold exactly one entry for
        /// both steps; SingleOrDefault throws on two, and a missing entry leaves a null.
        /// </summary>
        private static void UpdateParameterLists(BridelorCreatorSequence seq2dissolve, BridelorCreatorStepBase copiedStep, BridelorCreatorStepBase originalStep)
        {
            foreach (var paraList in seq2dissolve.ParameterLists)
            {
                var originalValue = paraList.Values.SingleOrDefault(p => p.Step == originalStep);
                var copiedValue = paraList.Values.SingleOrDefault(p => p.Step == copiedStep);
                copiedValue.Value = originalValue.Value;
                copiedValue.ValueName = originalValue.ValueName;
                copiedValue.Parameter = originalValue.Parameter;
                copiedValue.Function = originalValue.Function;
            }
        }

        /// <summary>
        /// Adds two system zones per iteration to the repeater, then for each iteration j marks the
        /// rows from the looping target up to the step before the repeater. Rows before iteration
        /// j's block get the reset zone (SystemZones[2j+1]) = 1; the first row of iteration j's
        /// block gets the set zone (SystemZones[2j]) = 2 and later rows get it = 1. The parameter
        /// stepsRepeated only supplies the block length.
        /// </summary>
        public static void AddRepeaterSystemZonesAndSetZoneValues(BridelorCreatorSequence seq, BridelorCreatorStepLoop stepLoop, List<BridelorCreatorStepBase> stepsRepeated, bool RepeaterContainsCancelJumps)
		{
            AddRepeaterSystemZones(seq, stepLoop);
			var stepsRepeating = stepLoop.GetAllRepeatingSteps();
            // The result is only null-checked; the rows are chosen from step IDs below.
            if (stepsRepeating != null)
            {
				// Step IDs are used as positions: a step with ID k is taken to be at seq.Steps[k -
				// 1], so IDs must follow list order.
				var startStepLastId = (int)stepLoop.LoopingStep.ID - 1;
                for (int j = 0; j < stepLoop.LoopingIterations; j++)
                {
					bool decisionInEachIteration = true;
					// Target ID 4, repeater ID 10, a block of 2 and 3 iterations give rows 3..8. j
					// = 0: row 3 gets set0 = 2 and rows 4..8 get set0 = 1. j = 1: rows 3 and 4 get
					// reset1 = 1, row 5 gets set1 = 2 and rows 6..8 get set1 = 1. j = 2: rows 3..6
					// get reset2 = 1, row 7 gets set2 = 2 and row 8 gets set2 = 1.
					for (int i = (int)(stepLoop.LoopingStep.ID - 1); i < (stepLoop.ID - 1); i++)
					{
                        if (i < startStepLastId)
                        {
							seq.Steps[i].ZoneValues[stepLoop.SystemZones[j * 2 + 1].ZoneValueIndex] = 1;
						}
                        else
                        {
							if (decisionInEachIteration)
							{
								seq.Steps[i].ZoneValues[stepLoop.SystemZones[j * 2].ZoneValueIndex] = 2;
								decisionInEachIteration = false;
							}
                            else
                            {
								seq.Steps[i].ZoneValues[stepLoop.SystemZones[j * 2].ZoneValueIndex] = 1;
							}
						}
					}
                    // Moves to the first row of the next iteration's block, counting the cancel
                    // jump that starts each copied block when there is one.
                    startStepLastId += stepsRepeated.Count;
					if (RepeaterContainsCancelJumps)
					{
						startStepLastId++;
					}
				}
			}
		}

		/// <summary>
		/// Returns the sequence with its repeaters flattened. The result is a new copy only when at
		/// least one repeater has a looping target and more than one iteration; otherwise the same
		/// instance is returned, and the info-text refresh and master-setter relinking below then
		/// act on it directly.
		/// </summary>
		public static BridelorCreatorSequence DissolveSequence(BridelorCreatorSequence seq)
        {
			BridelorCreatorSequence copiedSequence = null;
            var repeaterSteps = seq.Steps.OfType<BridelorCreatorStepLoop>();
            // Each qualifying repeater starts from a fresh copy of the original and dissolves all
            // repeaters in it, so the copy made for the last qualifying repeater is the one kept.
            foreach (var item in repeaterSteps)
            {
                if (item.LoopingStep != null && item.LoopingIterations > 1)
                {
                    copiedSequence = BridelorSystemLayerHelper.CopySequence4dissolve(seq);
                    BridelorSystemLayerHelper.DissolveRepeaterSteps(copiedSequence);
                }
            }
            if (copiedSequence == null)
            {
                copiedSequence = seq;
			}
            else
            {
				// The copy is given the original's hardware zone as its parent.
				copiedSequence.ParentHwZone = seq.ParentHwZone;
                foreach (var loadedStep in copiedSequence.Steps)
                {
                    if (loadedStep is BridelorCreatorStepTimer stepTimer)
                    {
                        if (stepTimer.TimerParameter != null)
                        {
                            // Timer and repeater parameters in the copy take ParentPlant,
                            // ParentHwZone and ParentSequence from the step's AllParameters entry
                            // with the same ID; with no match they are left as they are.
                            var timerPara = loadedStep.AllParameters.FirstOrDefault(p => p.ID == stepTimer.TimerParameter.ID);
                            if (timerPara != null)
                            {
                                stepTimer.TimerParameter.ParentPlant = timerPara.ParentPlant;
                                stepTimer.TimerParameter.ParentHwZone = timerPara.ParentHwZone;
                                stepTimer.TimerParameter.ParentSequence = timerPara.ParentSequence;
                            }
                        }
                    }
                    else if (loadedStep is BridelorCreatorStepLoop repeaterStep)
                    {
                        if (repeaterStep.IterationsReset != null)
                        {
                            var repeaterPara = loadedStep.AllParameters.FirstOrDefault(p => p.ID == repeaterStep.IterationsReset.ID);
                            if (repeaterPara != null)
                            {
                                repeaterStep.IterationsReset.ParentPlant = repeaterPara.ParentPlant;
                                repeaterStep.IterationsReset.ParentHwZone = repeaterPara.ParentHwZone;
                                repeaterStep.IterationsReset.ParentSequence = repeaterPara.ParentSequence;
                            }
                        }
                    }
                }

				foreach (var loadedZone in copiedSequence.Zones)
				{
					// Reflection reaches every public property whose declared type is exactly
					// BridelorCreatorParameter; a property declared with a derived or base type is
					// not matched.
					var zoneProperties = loadedZone.GetType().GetProperties();
					var listOfParameters = zoneProperties.Where(z => z.PropertyType == typeof(BridelorCreatorParameter));
					foreach (var paraProp in listOfParameters)
					{
						var paraObj = paraProp.GetValue(loadedZone);
						if (paraObj != null && paraObj is BridelorCreatorParameter para)
						{
							var loadedPara = copiedSequence.AllParameters.FirstOrDefault(p => p.ID == para.ID);
							if (loadedPara != null)
							{
								para.ParentPlant = loadedPara.ParentPlant;
								para.ParentHwZone = loadedPara.ParentHwZone;
								para.ParentSequence = loadedPara.ParentSequence;
							}
						}
					}
				}
				// Same parameter relinking as for zones, for the CMZ entries.
				foreach (var loadedCMZ in copiedSequence.CMZ)
				{

					var cmzProperties = loadedCMZ.GetType().GetProperties();
					var listOfParameters = cmzProperties.Where(z => z.PropertyType == typeof(BridelorCreatorParameter));
					foreach (var paraProp in listOfParameters)
					{
						var paraObj = paraProp.GetValue(loadedCMZ);
						if (paraObj != null && paraObj is BridelorCreatorParameter para)
						{
							var loadedPara = copiedSequence.AllParameters.FirstOrDefault(p => p.ID == para.ID);
							if (loadedPara != null)
							{
								para.ParentPlant = loadedPara.ParentPlant;
								para.ParentHwZone = loadedPara.ParentHwZone;
								para.ParentSequence = loadedPara.ParentSequence;
							}
						}
					}
				}
			}
			// Runs on both the copy and the unchanged original.
			foreach (var step in copiedSequence.Steps)
			{
                step.UpdateInfoText();
				if (step is BridelorCreatorStepCrossSequenceSlaveGetter slaveGetter && slaveGetter.MasterSetter != null && slaveGetter.MasterSetter.ParentSequence == null)
				{
					// Both filters use the same UniqueID test, so SingleOrDefault returns the
					// single match across the plant's steps or throws when there are several. This
					// needs the step's sequence to have a hardware zone with a plant.
					var listOfMasterSetters = step.ParentSequence.ParentHwZone.ParentPlant.AllSteps.Where(s => s.UniqueID == slaveGetter.MasterSetter.UniqueID);
					var masterSetter = listOfMasterSetters.SingleOrDefault(s => s.UniqueID == slaveGetter.MasterSetter.UniqueID);
					if (masterSetter != null)
					{
						slaveGetter.MasterSetter.ParentSequence = masterSetter.ParentSequence;
					}
				}
			}
			// Restores the master setter parent links reached through the returned sequence's zones.
			foreach (var zone in copiedSequence.Zones)
			{
				// The lookup goes through the zone's own ParentSequence, its hardware zone and
				// that zone's plant, and SingleOrDefault throws when more than one plant step has
				// the UniqueID.
				if (zone.StepCrossSequenceSlave != null && zone.StepCrossSequenceSlave.MasterSetter != null && zone.StepCrossSequenceSlave.MasterSetter.ParentSequence == null)
				{
					var masterSetter = zone.ParentSequence.ParentHwZone.ParentPlant.AllSteps.SingleOrDefault(s => s.UniqueID == zone.StepCrossSequenceSlave.MasterSetter.UniqueID);
					if (masterSetter != null)
					{
						zone.StepCrossSequenceSlave.MasterSetter.ParentSequence = masterSetter.ParentSequence;
					}
				}
			}
			// Callers cannot assume a new instance: without a qualifying repeater this is the
			// sequence that was passed in.
			return copiedSequence;
		}
	}
}
