/*
 * Builds one PLC connection from the loaded project's generation settings, using either ADS or OPC
 * UA depending on the target system's communication type. Before the connection is used, it
 * registers HMI variables and alarms against it. The two static controller fields are shared
 * state: Program reads plcMainOpc when it resolves history variables, so Init must run first.
 * Close disconnects both controllers and clears them, which lets a later Init build fresh ones.
 */
using Opc.Ua.Client;
using Bridelor.Core;
using Bridelor.Core.Dialogs;
using Bridelor.Core.Utility;

namespace GarreZa.HMI
{
    public static class Controller
    {
        // Ads
        public static AdsController plcMainAds;

        // Opc
        public static OpcController plcMainOpc;

        #region Public methods

        /// <summary>
        /// A repeated call for the same protocol does nothing because of the null checks, so a
        /// reconnect needs Close first. Without a target system, an error box is shown and both
        /// fields stay as they were.
        /// </summary>
        public static void Init(BridelorCreatorPlant bridelorCreatorPlant)
        {
            if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TargetSystem == null)
            {
                MessageBoxError.Show("There is no target system selected in the loaded GarreZa project file! Please select one to initialize the PLC connection.");
                return;
            }

            switch (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TargetSystem.CommunicationType)
            {
                case BridelorCreatorTargetSystemCommunication.ADS:
                    if (plcMainAds == null)
                    {
                        // A local TwinCAT runtime is addressed by port and interval alone; a
                        // remote one also needs its AMS Net Id.
                        if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TwinCatLocal)
                        {
                            plcMainAds = new AdsController(
                                BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TwinCatPlcPort,
                                BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.PlcInterval);
                        }
                        else
                        {
                            plcMainAds = new AdsController(
                                BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TwinCatAmsNetId,
                                BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TwinCatPlcPort,
                                BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.PlcInterval);
                        }

                        // On the ADS path, variables, alarms and plant alarms are all registered
                        // before Connect is called.
                        Variables.Init(plcMainAds, bridelorCreatorPlant);
                        Alarms.Init(plcMainAds);
                        BridelorHmiHelper.InitAlarmsFromBridelorPlant(plcMainAds, bridelorCreatorPlant);

                        plcMainAds.Connect();
                    }
                    break;

                case BridelorCreatorTargetSystemCommunication.OpcUa:
                    if (plcMainOpc == null)
                    {
                        plcMainOpc = new OpcController(
                            BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.OpcUaAddress,
                            BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.PlcInterval,
                            BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.OpcUaSecurityPolicy,
                            BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.OpcUaSecurityMode,
                            BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.OpcUaUsername,
                            BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.OpcUaPassword,
                            false);

                        // These base path and namespace settings are applied before Variables.Init
                        // creates ItemOpc items against this controller.
                        plcMainOpc.DoNotBrowseVariables = true;
                        plcMainOpc.BaseNamespaceIndex = BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TargetSystem.OpcUaBaseNamespaceIndex;
                        plcMainOpc.BasePath = BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TargetSystem.OpcUaBasePath;
                        plcMainOpc.BaseDivider = BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.TargetSystem.BaseDivider;
                        plcMainOpc.ReadNodesDuringAddingVariables = false;

                        Variables.Init(plcMainOpc, bridelorCreatorPlant);
                        Alarms.Init(plcMainOpc);

                        plcMainOpc.Connect();

                        // On the OPC UA path, plant alarms are initialized after Connect, unlike
                        // the ADS path where this happens before it.
                        BridelorHmiHelper.InitAlarmsFromBridelorPlant(plcMainOpc, bridelorCreatorPlant);
                    }
                    break;

                // Any other communication type creates no controller, so both fields stay null.
                default:
                    break;
            }
        }

        /// <summary>
        /// Disconnects the ADS and OPC controllers and clears both fields.
        /// </summary>
        public static void Close()
        {
            // Clearing the field matters because Init only creates a controller while its field is
            // null.
            if (plcMainAds != null)
            {
                plcMainAds.Disconnect();
                plcMainAds = null;
            }

            if (plcMainOpc != null)
            {
                plcMainOpc.Disconnect();
                plcMainOpc = null;
            }
        }

        #endregion Public methods
    }
}
