/*
 * Builds HMI alarms from a plant model by walking its TCMZ fault lists and binding each entry to a
 * boolean PLC array element. Each of the two overloads, one for an ADS controller and one for an
 * OPC controller, walks the same three levels in order. First come the plant-wide fatal,
 * gate/fortress and warning lists, then those three lists for each hardware zone, then the CMZ
 * list of each sequence in that zone. Alarm text joins the zone or sequence name, an optional
 * section prefix from GetSectionText and the entry's HMI text. Exceptions are caught per level and
 * reported as system alarms, so a failure only skips the rest of its own block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bridelor.Core;

namespace GarreZa.HMI
{
    /// <summary>
    /// Static helper whose only state is the three shared control lists at the end of the class.
    /// </summary>
    public static class BridelorHmiHelper
    {
        /// <summary>
        /// HwZones and each zone's Sequences are enumerated outside any try block, so an exception
        /// while reading them reaches the caller. Every alarm created here is typed as bool.
        /// </summary>
        public static void InitAlarmsFromBridelorPlant(AdsController plcMain, BridelorCreatorPlant bridelorCreatorPlant)
        {
            #region TCMZ Plant

            // One try covers all three plant lists, so an exception in any of them skips the
            // remaining plant entries, but the hardware zone loop below still runs.
            try
            {
                //Create alarm for TCMZ overview with plant fatal faults
                if (bridelorCreatorPlant.TcmzFatalFaults != null && bridelorCreatorPlant.TcmzFatalFaults.Count > 0)
                {
                    // Plant-level symbols use the list position unchanged: the first entry maps to
                    // Global_TCMZ.aFatalFault[0] and the third to [2]. IndexOf returns the first
                    // equal element, so an entry listed twice gets the earlier index both times.
                    foreach (BridelorCreatorCMZ cmz in bridelorCreatorPlant.TcmzFatalFaults)
                    {
                        // With Section "Infeed" and HmiText "Door open", the text reads "TCMZ
                        // Plant Fatal Fault: Infeed | Door open". With a blank section the prefix
                        // and separator are dropped.
                        ItemAdsAlarm alarm = new ItemAdsAlarm(plcMain, "Global_TCMZ.aFatalFault[" + bridelorCreatorPlant.TcmzFatalFaults.IndexOf(cmz) + "]", typeof(bool), "TCMZ Plant Fatal Fault: " + GetSectionText(cmz) + cmz.HmiText);
                        // Plant fatal faults are the only alarms in this class given Critical
                        // severity.
                        alarm.Severity = AlarmSeverity.Critical;
                    }
                }

                //Create alarm for TCMZ overview with plant gate/fortress faults
                if (bridelorCreatorPlant.TcmzGateFortressFaults != null && bridelorCreatorPlant.TcmzGateFortressFaults.Count > 0)
                {
                    foreach (BridelorCreatorCMZ cmz in bridelorCreatorPlant.TcmzGateFortressFaults)
                    {
                        ItemAdsAlarm alarm = new ItemAdsAlarm(plcMain, "Global_TCMZ.aGateFortressFault[" + bridelorCreatorPlant.TcmzGateFortressFaults.IndexOf(cmz) + "]", typeof(bool), "TCMZ Plant Gate/Fortress Fault: " + GetSectionText(cmz) + cmz.HmiText);
                        // Gate/fortress entries get Major severity at both plant and zone level.
                        alarm.Severity = AlarmSeverity.Major;
                    }
                }

                if (bridelorCreatorPlant.TcmzWarningFaults != null && bridelorCreatorPlant.TcmzWarningFaults.Count > 0)
                {
                    foreach (BridelorCreatorCMZ cmz in bridelorCreatorPlant.TcmzWarningFaults)
                    {
                        ItemAdsAlarm alarm = new ItemAdsAlarm(plcMain, "Global_TCMZ.aWarningFault[" + bridelorCreatorPlant.TcmzWarningFaults.IndexOf(cmz) + "]", typeof(bool), "TCMZ Plant Warning Fault: " + GetSectionText(cmz) + cmz.HmiText);
                        // Warning entries set both the Warning flag and Warning severity, while
                        // fatal and gate/fortress entries leave the flag untouched.
                        alarm.Warning = true;
                        alarm.Severity = AlarmSeverity.Warning;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception message is reported, and processing continues with the
                // hardware zones.
                AlarmServer.AddSystemAlarm("Error occurred while creating plant CMZ alarms! Message: " + e.Message);
            }

            #endregion

            #region TCMZ Per HW Zone

            // Each zone has its own try, so a failure in one zone skips only the rest of that
            // zone's lists and sequences, and the next zone is still processed.
            foreach (BridelorCreatorHwZone hwZone in bridelorCreatorPlant.HwZones)
            {
                try
                {
                    //Create alarm for TCMZ overview with HW zone fatal faults
                    if (hwZone.TcmzFatalFaults != null && hwZone.TcmzFatalFaults.Count > 0)
                    {
                        foreach (BridelorCreatorCMZ cmz in hwZone.TcmzFatalFaults)
                        {
                            // Zone-level symbols prefix the zone's PLC-compliant name and add 1 to
                            // the list position. For a zone named "Z1" in that form, the first
                            // entry maps to Z1_TCMZ.aFatalFault[1].
                            ItemAdsAlarm alarm = new ItemAdsAlarm(plcMain, hwZone.NamePlcOpenCompliant + "_TCMZ.aFatalFault[" + (hwZone.TcmzFatalFaults.IndexOf(cmz) + 1) + "]", typeof(bool), "TCMZ " + hwZone.Name + " Fatal Fault: " + GetSectionText(cmz) + cmz.HmiText);
                            // Zone fatal faults get Minor severity, while plant fatal faults get
                            // Critical.
                            alarm.Severity = AlarmSeverity.Minor;
                        }
                    }

                    //Create alarm for TCMZ overview with HW zone gate/fortress faults
                    if (hwZone.TcmzGateFortressFaults != null && hwZone.TcmzGateFortressFaults.Count > 0)
                    {
                        foreach (BridelorCreatorCMZ cmz in hwZone.TcmzGateFortressFaults)
                        {
                            ItemAdsAlarm alarm = new ItemAdsAlarm(plcMain, hwZone.NamePlcOpenCompliant + "_TCMZ.aGateFortressFault[" + (hwZone.TcmzGateFortressFaults.IndexOf(cmz) + 1) + "]", typeof(bool), "TCMZ " + hwZone.Name + " Gate/Fortress Fault: " + GetSectionText(cmz) + cmz.HmiText);
                            alarm.Severity = AlarmSeverity.Major;
                        }
                    }

                    if (hwZone.TcmzWarningFaults != null && hwZone.TcmzWarningFaults.Count > 0)
                    {
                        foreach (BridelorCreatorCMZ cmz in hwZone.TcmzWarningFaults)
                        {
                            ItemAdsAlarm alarm = new ItemAdsAlarm(plcMain, hwZone.NamePlcOpenCompliant + "_TCMZ.aWarningFault[" + (hwZone.TcmzWarningFaults.IndexOf(cmz) + 1) + "]", typeof(bool), "TCMZ " + hwZone.Name + " Warning Fault: " + GetSectionText(cmz) + cmz.HmiText);
                            alarm.Warning = true;
                            alarm.Severity = AlarmSeverity.Warning;

                        }
                    }

                    #region TCMZ Per HW Zone->Sequences

                    //Create alarm for TCMZ overview with Sequence faults
                    foreach (var seqx in hwZone.Sequences)
                    {
                        // This try sits inside the zone's try, so one failing sequence is reported
                        // and the next sequence of the same zone is still processed.
                        try
                        {
                            // Sequences with a null or empty CMZ list get no alarms.
                            if (seqx.CMZ != null && seqx.CMZ.Count > 0)
                            {
                                foreach (var cmz in seqx.CMZ)
                                {
                                    // Picks the CMZ's text for the current HMI language.
                                    // FirstOrDefault yields null when no item matches
                                    // LanguageServer.CurrentID.
                                    LanguageItem langItemEn = cmz.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID);
                                    // Fetches the system text item named "SeqInternal026" for the
                                    // current language from the loaded project. Its text sits
                                    // between the sequence name and the section prefix.
                                    LanguageItem langItem = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(x => x.ID == LanguageServer.CurrentID && x.InternalSystemName == "SeqInternal026");
                                    // Sequence symbols add 2 to the list position, so the first
                                    // CMZ maps to <sequence>.aCmz[2]. If either lookup above
                                    // returned null, reading .Text throws, and the catch below
                                    // skips the remaining CMZ entries of this sequence. No space
                                    // separates the system text from the section prefix.
                                    ItemAdsAlarm alarm = new ItemAdsAlarm(plcMain, seqx.NamePlcOpenCompliant + ".aCmz[" + (seqx.CMZ.IndexOf(cmz) + 2) + "]", typeof(bool), $"{hwZone.Name}, {seqx.Name} {langItem.Text}{GetSectionText(cmz)}{langItemEn.Text}");
                                    alarm.Severity = AlarmSeverity.Major;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Names both the sequence and the zone, so the failing entry can be
                            // located.
                            AlarmServer.AddSystemAlarm($"Error occurred while creating CMZ alarms for sequence '{seqx.Name}' in hardware zone '{hwZone.Name}'! Message: " + e.Message);
                        }

                    }

                    #endregion
                }
                catch (Exception e)
                {
                    // Reports which zone failed, and the loop moves on to the next zone.
                    AlarmServer.AddSystemAlarm($"Error occurred while CMZ alarms for hardware zone '{hwZone.Name}'! Message: " + e.Message);
                }

            }
            #endregion
        }

        /// <summary>
        /// OPC counterpart of the ADS overload, with the same lists, index offsets, severities and
        /// error handling. Here ItemOpcAlarm takes no value type, and zone-level texts read "TCMZ
        /// HwZone &lt;name&gt; ..." instead of "TCMZ &lt;name&gt; ...".
        /// </summary>
        public static void InitAlarmsFromBridelorPlant(OpcController plcMain, BridelorCreatorPlant bridelorCreatorPlant)
        {
            #region TCMZ Plant

            try
            {
                //Create alarm for TCMZ overview with plant fatal faults
                if (bridelorCreatorPlant.TcmzFatalFaults != null && bridelorCreatorPlant.TcmzFatalFaults.Count > 0)
                {
                    foreach (BridelorCreatorCMZ cmz in bridelorCreatorPlant.TcmzFatalFaults)
                    {
                        // Uses the 0-based list position, as in the ADS overload.
                        ItemOpcAlarm alarm = new ItemOpcAlarm(plcMain, "Global_TCMZ.aFatalFault[" + bridelorCreatorPlant.TcmzFatalFaults.IndexOf(cmz) + "]", "TCMZ Plant Fatal Fault: " + GetSectionText(cmz) + cmz.HmiText);
                        alarm.Severity = AlarmSeverity.Critical;
                    }
                }

                //Create alarm for TCMZ overview with plant gate/fortress faults
                if (bridelorCreatorPlant.TcmzGateFortressFaults != null && bridelorCreatorPlant.TcmzGateFortressFaults.Count > 0)
                {
                    foreach (BridelorCreatorCMZ cmz in bridelorCreatorPlant.TcmzGateFortressFaults)
                    {
                        ItemOpcAlarm alarm = new ItemOpcAlarm(plcMain, "Global_TCMZ.aGateFortressFault[" + bridelorCreatorPlant.TcmzGateFortressFaults.IndexOf(cmz) + "]", "TCMZ Plant Gate/Fortress Fault: " + GetSectionText(cmz) + cmz.HmiText);
                        alarm.Severity = AlarmSeverity.Major;
                    }
                }

                if (bridelorCreatorPlant.TcmzWarningFaults != null && bridelorCreatorPlant.TcmzWarningFaults.Count > 0)
                {
                    foreach (BridelorCreatorCMZ cmz in bridelorCreatorPlant.TcmzWarningFaults)
                    {
                        ItemOpcAlarm alarm = new ItemOpcAlarm(plcMain, "Global_TCMZ.aWarningFault[" + bridelorCreatorPlant.TcmzWarningFaults.IndexOf(cmz) + "]", "TCMZ Plant Warning Fault: " + GetSectionText(cmz) + cmz.HmiText);
                        alarm.Warning = true;
                        alarm.Severity = AlarmSeverity.Warning;
                    }
                }
            }
            catch (Exception e)
            {
                AlarmServer.AddSystemAlarm("Error occurred while creating plant CMZ alarms! Message: " + e.Message);
            }

            #endregion

            #region TCMZ Per HW Zone

            foreach (BridelorCreatorHwZone hwZone in bridelorCreatorPlant.HwZones)
            {
                try
                {
                    //Create alarm for TCMZ overview with HW zone fatal faults
                    if (hwZone.TcmzFatalFaults != null && hwZone.TcmzFatalFaults.Count > 0)
                    {
                        foreach (BridelorCreatorCMZ cmz in hwZone.TcmzFatalFaults)
                        {
                            // Adds 1 to the position as in the ADS overload, so the first zone
                            // entry maps to aFatalFault[1].
                            ItemOpcAlarm alarm = new ItemOpcAlarm(plcMain, hwZone.NamePlcOpenCompliant + "_TCMZ.aFatalFault[" + (hwZone.TcmzFatalFaults.IndexOf(cmz) + 1) + "]", "TCMZ HwZone " + hwZone.Name + " Fatal Fault: " + GetSectionText(cmz) + cmz.HmiText);
                            alarm.Severity = AlarmSeverity.Minor;
                        }
                    }

                    //Create alarm for TCMZ overview with HW zone gate/fortress faults
                    if (hwZone.TcmzGateFortressFaults != null && hwZone.TcmzGateFortressFaults.Count > 0)
                    {
                        foreach (BridelorCreatorCMZ cmz in hwZone.TcmzGateFortressFaults)
                        {
                            ItemOpcAlarm alarm = new ItemOpcAlarm(plcMain, hwZone.NamePlcOpenCompliant + "_TCMZ.aGateFortressFault[" + (hwZone.TcmzGateFortressFaults.IndexOf(cmz) + 1) + "]", "TCMZ HwZone " + hwZone.Name + " Gate/Fortress Fault: " + GetSectionText(cmz) + cmz.HmiText);
                            alarm.Severity = AlarmSeverity.Major;
                        }
                    }

                    if (hwZone.TcmzWarningFaults != null && hwZone.TcmzWarningFaults.Count > 0)
                    {
                        foreach (BridelorCreatorCMZ cmz in hwZone.TcmzWarningFaults)
                        {
                            ItemOpcAlarm alarm = new ItemOpcAlarm(plcMain, hwZone.NamePlcOpenCompliant + "_TCMZ.aWarningFault[" + (hwZone.TcmzWarningFaults.IndexOf(cmz) + 1) + "]", "TCMZ HwZone " + hwZone.Name + " Warning Fault: " + GetSectionText(cmz) + cmz.HmiText);
                            alarm.Warning = true;
                            alarm.Severity = AlarmSeverity.Warning;

                        }
                    }

                    #region TCMZ Per HW Zone->Sequences

                    //Create alarm for TCMZ overview with Sequence faults
                    foreach (var seqx in hwZone.Sequences)
                    {
                        try
                        {
                            if (seqx.CMZ != null && seqx.CMZ.Count > 0)
                            {
                                foreach (var cmz in seqx.CMZ)
                                {
                                    LanguageItem langItemEn = cmz.LanguageItems.FirstOrDefault(l => l.ID == LanguageServer.CurrentID);
                                    LanguageItem langItem = BridelorCreatorProjectHandler.LoadedProject.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(x => x.ID == LanguageServer.CurrentID && x.InternalSystemName == "SeqInternal026");
                                    // Adds 2 to the position, the same as the ADS symbol. A
                                    // missing language item throws here and is caught per
                                    // sequence.
                                    ItemOpcAlarm alarm = new ItemOpcAlarm(plcMain, seqx.NamePlcOpenCompliant + ".aCmz[" + (seqx.CMZ.IndexOf(cmz) + 2) + "]", $"{hwZone.Name}, {seqx.Name} {langItem.Text}{GetSectionText(cmz)}{langItemEn.Text}");
                                    alarm.Severity = AlarmSeverity.Major;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            AlarmServer.AddSystemAlarm($"Error occurred while creating CMZ alarms for sequence '{seqx.Name}' in hardware zone '{hwZone.Name}'! Message: " + e.Message);
                        }

                    }

                    #endregion
                }
                catch (Exception e)
                {
                    AlarmServer.AddSystemAlarm($"Error occurred while creating CMZ alarms for hardware zone '{hwZone.Name}'! Message: " + e.Message);
                }

            }
            #endregion
        }

        /// <summary>
        /// Returns the section followed by " | " as a prefix for alarm text. It returns an empty
        /// string when the section is null, empty or whitespace, so entries without a section get
        /// no separator. A null cmz throws here.
        /// </summary>
        private static string GetSectionText(BridelorCreatorCMZ cmz)
        {
            if (string.IsNullOrWhiteSpace(cmz.Section))
                return string.Empty;
            else
                return cmz.Section + " | ";
        }


        /// <summary>
        /// Shared by all users of this static class for the life of the process, and starts empty.
        /// </summary>
        public static List<BridelorSequence> SequenceControls = new List<BridelorSequence>();

        /// <summary>
        /// Process-wide list that starts empty.
        /// </summary>
        public static List<BridelorSequenceBaseControl> BridelorSequenceBaseControls = new List<BridelorSequenceBaseControl>();

        /// <summary>
        /// Process-wide list that starts empty.
        /// </summary>
        public static List<BridelorHwZoneBaseControl> BridelorHwZoneBaseControls = new List<BridelorHwZoneBaseControl>();



    }
}
