using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bridelor.Core
{
    /// <summary>
    /// Settings for generating and running the HMI and the PLC code of a project. The project file
    /// holds one instance; loading a project makes it the Current one.
    /// </summary>
    public class BridelorCreatorGenerationSettings : INotifyPropertyChanged
    {
        private BridelorCreatorTargetSystem m_targetSystem;
        private int m_plcInterval = 100;
        private bool m_twinCatLocal;
        private string m_twinCatAmsNetId;
        private int m_twinCatPlcPort = 851;
        private string m_opcUaAddress;
        private OpcUaSecurityPolicies m_opcUaSecurityPolicy;
        private OpcUaSecurityModes m_opcUaSecurityMode;
        private string m_opcUaUsername;
        private string m_opcUaPassword;
        private int m_opcUaMonitoredItemsPerSubscription = 1000;
        private GarreZaHmiWindowMode m_windowMode;
        private string m_title;
        private string m_networkShare;
        private bool m_keepSourceFiles;
        private bool m_transferHmiFiles;
        private BridelorCreatorBasicLibVersion m_basicLibVersion;
        private bool m_addAutomaticReleaseJumps;
        private bool m_addLicensingCode;
        private bool m_addEmptyStartpage;
        private string m_targetLicenseKey;
        private bool m_removeHardwareAdressDeclarations;
        private bool m_generateCodeForThirdPartyHMI;
        private bool m_enableGlobalFirstDetectedErrors;
        private int m_globalFirstDetectedErrorsMaximum;
        private bool m_enableAlarmHistory;
        private bool m_enableSetValueHistory;
        private bool m_enableDeviceMonitor;
        private bool m_enableProcessMonitor;
        private bool m_enableTimeSync;
        private bool m_enableWebView;
        private bool m_enableLogicLayerView;
        private bool m_enableSystemLayerView;
        private bool m_enableDiagnoseView;
        private string m_webViewAddress;
        private string m_webViewButtonTitle;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Settings of the loaded project, read by the code generators.
        /// </summary>
        public static BridelorCreatorGenerationSettings Current { get; set; }

        /// <summary>
        /// True when the target is TwinCAT 3 reached through OPC UA.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsTargetTcOpcUa => TargetSystem != null && TargetSystem.TargetSystemInternal == BridelorCreatorTargetSystemsInternal.BeckhoffTwinCAT3OpcUa;

        /// <summary>
        /// True when the generated files are to be transferred and a network share to copy them to
        /// is set.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsComplete => TransferHmiFiles && !string.IsNullOrEmpty(NetworkShare);

        /// <summary>
        /// Controller the project is built for; decides between ADS and OPC UA.
        /// </summary>
        public BridelorCreatorTargetSystem TargetSystem
        {
            get => m_targetSystem;
            set => SetField(ref m_targetSystem, value);
        }

        /// <summary>
        /// Cycle in milliseconds at which the HMI reads the controller.
        /// </summary>
        public int PlcInterval
        {
            get => m_plcInterval;
            set => SetField(ref m_plcInterval, value);
        }

        /// <summary>
        /// The TwinCAT runtime runs on the HMI computer, so no AMS net id is needed.
        /// </summary>
        public bool TwinCatLocal
        {
            get => m_twinCatLocal;
            set => SetField(ref m_twinCatLocal, value);
        }

        /// <summary>
        /// AMS net id of a remote TwinCAT runtime.
        /// </summary>
        public string TwinCatAmsNetId
        {
            get => m_twinCatAmsNetId;
            set => SetField(ref m_twinCatAmsNetId, value);
        }

        /// <summary>
        /// ADS port of the PLC runtime.
        /// </summary>
        public int TwinCatPlcPort
        {
            get => m_twinCatPlcPort;
            set => SetField(ref m_twinCatPlcPort, value);
        }

        /// <summary>
        /// Endpoint address of the OPC UA server.
        /// </summary>
        public string OpcUaAddress
        {
            get => m_opcUaAddress;
            set => SetField(ref m_opcUaAddress, value);
        }

        public OpcUaSecurityPolicies OpcUaSecurityPolicy
        {
            get => m_opcUaSecurityPolicy;
            set => SetField(ref m_opcUaSecurityPolicy, value);
        }

        public OpcUaSecurityModes OpcUaSecurityMode
        {
            get => m_opcUaSecurityMode;
            set => SetField(ref m_opcUaSecurityMode, value);
        }

        public string OpcUaUsername
        {
            get => m_opcUaUsername;
            set => SetField(ref m_opcUaUsername, value);
        }

        public string OpcUaPassword
        {
            get => m_opcUaPassword;
            set => SetField(ref m_opcUaPassword, value);
        }

        /// <summary>
        /// Upper limit of monitored items per OPC UA subscription.
        /// </summary>
        public int OpcUaMonitoredItemsPerSubscription
        {
            get => m_opcUaMonitoredItemsPerSubscription;
            set => SetField(ref m_opcUaMonitoredItemsPerSubscription, value);
        }

        public GarreZaHmiWindowMode WindowMode
        {
            get => m_windowMode;
            set => SetField(ref m_windowMode, value);
        }

        /// <summary>
        /// Title of the HMI window and name of the generated HMI project.
        /// </summary>
        public string Title
        {
            get => m_title;
            set => SetField(ref m_title, value);
        }

        /// <summary>
        /// Folder on the target machine the generated files are copied to.
        /// </summary>
        public string NetworkShare
        {
            get => m_networkShare;
            set => SetField(ref m_networkShare, value);
        }

        public bool KeepSourceFiles
        {
            get => m_keepSourceFiles;
            set => SetField(ref m_keepSourceFiles, value);
        }

        public bool TransferHmiFiles
        {
            get => m_transferHmiFiles;
            set => SetField(ref m_transferHmiFiles, value);
        }

        /// <summary>
        /// Version of the basic PLC library the code is generated for.
        /// </summary>
        public BridelorCreatorBasicLibVersion BasicLibVersion
        {
            get => m_basicLibVersion;
            set => SetField(ref m_basicLibVersion, value);
        }

        public bool AddAutomaticReleaseJumps
        {
            get => m_addAutomaticReleaseJumps;
            set => SetField(ref m_addAutomaticReleaseJumps, value);
        }

        public bool AddLicensingCode
        {
            get => m_addLicensingCode;
            set => SetField(ref m_addLicensingCode, value);
        }

        public bool AddEmptyStartpage
        {
            get => m_addEmptyStartpage;
            set => SetField(ref m_addEmptyStartpage, value);
        }

        /// <summary>
        /// License key written to the generated code; empty leaves the key out.
        /// </summary>
        public string TargetLicenseKey
        {
            get => m_targetLicenseKey;
            set => SetField(ref m_targetLicenseKey, value);
        }

        /// <summary>
        /// Declares no %I* and %Q* addresses in the generated code.
        /// </summary>
        public bool RemoveHardwareAdressDeclarations
        {
            get => m_removeHardwareAdressDeclarations;
            set => SetField(ref m_removeHardwareAdressDeclarations, value);
        }

        public bool GenerateCodeForThirdPartyHMI
        {
            get => m_generateCodeForThirdPartyHMI;
            set => SetField(ref m_generateCodeForThirdPartyHMI, value);
        }

        public bool EnableGlobalFirstDetectedErrors
        {
            get => m_enableGlobalFirstDetectedErrors;
            set => SetField(ref m_enableGlobalFirstDetectedErrors, value);
        }

        public int GlobalFirstDetectedErrorsMaximum
        {
            get => m_globalFirstDetectedErrorsMaximum;
            set => SetField(ref m_globalFirstDetectedErrorsMaximum, value);
        }

        public bool EnableAlarmHistory
        {
            get => m_enableAlarmHistory;
            set => SetField(ref m_enableAlarmHistory, value);
        }

        public bool EnableSetValueHistory
        {
            get => m_enableSetValueHistory;
            set => SetField(ref m_enableSetValueHistory, value);
        }

        public bool EnableDeviceMonitor
        {
            get => m_enableDeviceMonitor;
            set => SetField(ref m_enableDeviceMonitor, value);
        }

        public bool EnableProcessMonitor
        {
            get => m_enableProcessMonitor;
            set => SetField(ref m_enableProcessMonitor, value);
        }

        public bool EnableTimeSync
        {
            get => m_enableTimeSync;
            set => SetField(ref m_enableTimeSync, value);
        }

        public bool EnableWebView
        {
            get => m_enableWebView;
            set => SetField(ref m_enableWebView, value);
        }

        public bool EnableLogicLayerView
        {
            get => m_enableLogicLayerView;
            set => SetField(ref m_enableLogicLayerView, value);
        }

        public bool EnableSystemLayerView
        {
            get => m_enableSystemLayerView;
            set => SetField(ref m_enableSystemLayerView, value);
        }

        public bool EnableDiagnoseView
        {
            get => m_enableDiagnoseView;
            set => SetField(ref m_enableDiagnoseView, value);
        }

        public string WebViewAddress
        {
            get => m_webViewAddress;
            set => SetField(ref m_webViewAddress, value);
        }

        public string WebViewButtonTitle
        {
            get => m_webViewButtonTitle;
            set => SetField(ref m_webViewButtonTitle, value);
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged only when it differs from the stored one.
        /// </summary>
        private void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
