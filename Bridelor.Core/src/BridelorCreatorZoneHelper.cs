#nullable enable
using System;
using System.Windows.Forms;
using Bridelor.Core.BridelorCreatorTypes.Zones;
using Bridelor.Core.Serialization;
using TwinCAT.Ads;

namespace Bridelor.Core
{
    /// <summary>
    /// Links the input and output variables of zones to a controller so their online state can be read.
    /// </summary>
    public static class BridelorCreatorZoneHelper
    {
        /// <summary>
        ///     Activates the output state.<br />Returns the <see cref="ItemVariable" /> which has been registered for reading its
        ///     online value.
        /// </summary>
        /// <param name="controller">Connect with this controller.</param>
        /// <param name="zoneOut"></param>
        public static ItemVariable? ActivateOnlineStateZoneOutput(AdsController controller, IBridelorCreatorZoneOut zoneOut)
        {
            // The interface alone does not expose SystemZoneType, ParentSequence,
            // CrossSequenceVariable or TempOutputVariable, so the zone is also viewed as its base
            // class to build the symbol name.
            var zone = zoneOut as BridelorCreatorZoneBase;

            // Without a controller nothing is registered, OutputVariable keeps its previous value
            // and the caller gets null.
            if (controller != null)
            {
                switch (zone.SystemZoneType)
                {
                    // These zone types exchange state across sequences, so they read the shared
                    // boolean named by CrossSequenceVariable instead of a symbol built from the
                    // sequence name.
                    case BridelorCreatorSystemZoneType.Notification:
                    case BridelorCreatorSystemZoneType.ParTrf:
                    case BridelorCreatorSystemZoneType.ParTrb:
                    case BridelorCreatorSystemZoneType.Action:
                        zoneOut.OutputVariable = new ItemAds(controller, zone.CrossSequenceVariable, typeof(bool));
                        break;

                    // Error zones always read their virtual output, whatever OutputGroup or
                    // OutputMode is set.
                    case BridelorCreatorSystemZoneType.ErrorInvalidAlternative:
                    case BridelorCreatorSystemZoneType.ErrorBypass:
                        zoneOut.OutputVariable = new ItemAds(controller,
                                                             zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString(),
                                                             typeof(bool));
                        break;

                    default:
                        // Zones that share an output group read one group symbol in the sequence's
                        // IO list, so all of them show the same online state.
                        if (!string.IsNullOrEmpty(zoneOut.OutputGroup))
                        {
                            // For example, with NamePlcOpenCompliant "Line1" and a group whose
                            // compliant form is "Clamp", the symbol is
                            // GVL_Line1_IOs.o_xOutputGroup_Clamp.
                            string arrayName =
                                $@"GVL_{zone.ParentSequence.NamePlcOpenCompliant}_IOs.o_xOutputGroup_{zoneOut.OutputGroup.ToPlcOpenCompliantString()}";
                            zoneOut.OutputVariable = new ItemAds(controller, arrayName, typeof(bool));
                        }

                        else
                        {
                            // The group check runs first, so OutputMode only matters for zones
                            // without a group.
                            switch (zoneOut.OutputMode)
                            {
                                case BridelorCreatorZoneSignalMode.Direct:
                                    zoneOut.OutputVariable = new ItemAds(controller, zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString(), typeof(bool));
                                    break;

                                // The set/reset modes read the temporary output variable inside
                                // the sequence instance, not the virtual output itself.
                                case BridelorCreatorZoneSignalMode.SetReset:
                                case BridelorCreatorZoneSignalMode.SetResetTriggerFall:
                                case BridelorCreatorZoneSignalMode.SetResetTriggerRise:

                                    zoneOut.OutputVariable = new ItemAds(controller, $"{zone.ParentSequence.NamePlcOpenCompliant}.{zone.TempOutputVariable}", typeof(bool));
                                    break;
                            }
                        }

                        break;
                }



                //Link the variable to its zone
               zoneOut.OutputVariable.Tag = zoneOut;

                //Return the registered Variable
                return zoneOut.OutputVariable;
            }

            return null;
        }

        /// <summary>
        ///     Activates the input state.<br />Returns the <see cref="ItemVariable" /> which has been registered for reading its
        ///     online value.
        /// </summary>
        /// <param name="controller">Connect with this controller.</param>
        /// <param name="zoneIn"></param>
        public static ItemVariable? ActivateOnlineStateZoneInput(AdsController controller, IBridelorCreatorZoneIn zoneIn)
        {
            var zone = zoneIn as BridelorCreatorZoneBase;

            // Without a controller nothing is registered, InputVariable keeps its previous value
            // and the caller gets null.
            if (controller != null)
            {
                switch (zone.SystemZoneType)
                {
                    // These cross-sequence types read the same shared variable as their output
                    // side.
                    case BridelorCreatorSystemZoneType.Notification:
                    case BridelorCreatorSystemZoneType.ParTrf:
                    case BridelorCreatorSystemZoneType.ParTrb:
                    case BridelorCreatorSystemZoneType.Action:
                        zoneIn.InputVariable = new ItemAds(controller, zone.CrossSequenceVariable, typeof(bool));
                        break;

                    // Timer zones report their state through their own timer variable.
                    case BridelorCreatorSystemZoneType.Timer:
                        zoneIn.InputVariable = new ItemAds(controller, zone.TimerVariable, typeof(bool));
                        break;

                    default:
                        // The feedback flag is numbered from 1 by the zone's position in
                        // ParentSequence.Zones. The third zone (index 2) of "Line1" reads
                        // Line1.xFeedbackStateZone3. Reordering the zones changes which symbol a
                        // zone reads, so activate only after the order is final.
                        zoneIn.InputVariable = new ItemAds(controller,
                                                           $@"{zone.ParentSequence.NamePlcOpenCompliant}.xFeedbackStateZone{zone.ParentSequence.Zones.IndexOf(zone) + 1}",
                                                           typeof(bool));
                        break;
                }

               //Link the input variable to its zone
                zoneIn.InputVariable.Tag = zoneIn;

                //Return the registered Variable
                return zoneIn.InputVariable;
            }

            return null;
        }

        /// <summary>
        ///     Activates the output state.<br />Returns the <see cref="ItemVariable" /> which has been registered for reading its
        ///     online value.
        /// </summary>
        /// <param name="controller">Connect with this controller.</param>
        /// <param name="zoneOut"></param>
        public static ItemVariable? ActivateOnlineStateZoneOutput(OpcController controller,
                                                                  IBridelorCreatorZoneOut zoneOut)
        {
            var zone = zoneOut as BridelorCreatorZoneBase;

            if (controller != null)
            {
                // The cross-sequence and error types are handled as in the ADS overload; all other
                // system zone types go through the group and mode logic here.
                switch (zone.SystemZoneType)
                {
                    case BridelorCreatorSystemZoneType.Notification:
                    case BridelorCreatorSystemZoneType.ParTrf:
                    case BridelorCreatorSystemZoneType.ParTrb:
                    case BridelorCreatorSystemZoneType.Action:
                        zoneOut.OutputVariable = new ItemOpc(controller, zone.CrossSequenceVariable);
                        break;

                    case BridelorCreatorSystemZoneType.ErrorInvalidAlternative:
                    case BridelorCreatorSystemZoneType.ErrorBypass:
                        zoneOut.OutputVariable = new ItemOpc(controller, zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString());
                        break;

                    default:
                        if (!string.IsNullOrEmpty(zoneOut.OutputGroup))
                        {
                            string arrayName = $@"GVL_{zone.ParentSequence.NamePlcOpenCompliant}_IOs.o_xOutputGroup_{zoneOut.OutputGroup.ToPlcOpenCompliantString()}";
                            // ItemOpc takes only the node name. The boolean type given to ItemAds
                            // is not passed here.
                            zoneOut.OutputVariable = new ItemOpc(controller, arrayName);

                        }

                        else
                        {
                            switch (zoneOut.OutputMode)
                            {
                                case BridelorCreatorZoneSignalMode.Direct:
                                    zoneOut.OutputVariable = new ItemOpc(controller, zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString());
                                    break;

                                case BridelorCreatorZoneSignalMode.SetReset:
                                case BridelorCreatorZoneSignalMode.SetResetTriggerFall:
                                case BridelorCreatorZoneSignalMode.SetResetTriggerRise:
                                    zoneOut.OutputVariable = new ItemOpc(controller, $"{zone.ParentSequence.NamePlcOpenCompliant}.{zone.TempOutputVariable}");
                                    break;
                            }
                        }

                        break;
                }



                //Link the variable to its zone
                zoneOut.OutputVariable.Tag = zoneOut;

                //Return the registered Variable
                return zoneOut.OutputVariable;
            }

            return null;
        }



        /// <summary>
        ///     Activates the input state.<br />Returns the <see cref="ItemVariable" /> which has been registered for reading its
        ///     online value.
        /// </summary>
        /// <param name="controller">Connect with this controller.</param>
        /// <param name="zoneIn"></param>
        public static ItemVariable? ActivateOnlineStateZoneInput(OpcController controller, IBridelorCreatorZoneIn zoneIn)
        {
            var zone = zoneIn as BridelorCreatorZoneBase;

            if (controller != null)
            {
                // The cross-sequence types and Timer are handled separately on OPC, as on ADS.
                switch (zone.SystemZoneType)
                {
                    case BridelorCreatorSystemZoneType.Notification:
                    case BridelorCreatorSystemZoneType.ParTrf:
                    case BridelorCreatorSystemZoneType.ParTrb:
                    case BridelorCreatorSystemZoneType.Action:
                        zoneIn.InputVariable = new ItemOpc(controller, zone.CrossSequenceVariable);
                        break;

                    case BridelorCreatorSystemZoneType.Timer:
                        zoneIn.InputVariable = new ItemOpc(controller, zone.TimerVariable);
                        break;

                    default:
                        // The name follows the same 1-based position rule as the ADS overload, so
                        // both controllers read the same symbol for a given zone.
                        zoneIn.InputVariable = new ItemOpc(controller,
                                                           $@"{zone.ParentSequence.NamePlcOpenCompliant}.xFeedbackStateZone{zone.ParentSequence.Zones.IndexOf(zone) + 1}");
                        break;
                }

                //Link the input variable to its zone
                zoneIn.InputVariable.Tag = zoneIn;

                //Return the registered Variable
                return zoneIn.InputVariable;
            }

            return null;
        }

    }
}
