/*
 * Describes the target systems a project can address, and keeps a static catalog of them that is
 * built once. Each descriptor holds a display name, an internal key and a communication type. OPC
 * UA descriptors also hold a namespace index, a node path prefix and a divider. Every setter
 * stores a value and raises PropertyChanged only when the new value differs from the stored one.
 * Equality and hashing look only at the internal key. The catalog is created on the first read of
 * Targets, and later reads return that same collection.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Bridelor.Core
{
    /// <summary>
    /// Two descriptors with the same TargetSystemInternal count as equal even if their Name or OPC
    /// UA settings differ. Lookups such as Contains or IndexOf on a collection of these objects
    /// therefore match by key alone.
    /// </summary>
    public class BridelorCreatorTargetSystem: INotifyPropertyChanged
    {
        private string name;
        private BridelorCreatorTargetSystemsInternal targetSystemInternal;
        private BridelorCreatorTargetSystemCommunication communicationType;

        // OPC
        private string opcUaBasePath = string.Empty;
        /// <summary>
        /// Stays 0 until assigned, which is the case for catalog entries that never set it, such as
        /// the ADS entry.
        /// </summary>
        private ushort opcUaBaseNamespaceIndex;
        /// <summary>
        /// Has no initializer, unlike opcUaBasePath, so it is null until assigned. The ADS catalog
        /// entry never assigns it.
        /// </summary>
        private string baseDivider;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // The ordinal comparison makes a change of case alone, such as "abc" to "ABC",
                // count as a change and raise the event. Assigning null when the name is already
                // null raises nothing.
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }

                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public BridelorCreatorTargetSystemsInternal TargetSystemInternal
        {
            get
            {
                return targetSystemInternal;
            }
            set
            {
                // Guarding against equal values keeps bound listeners from reacting to assignments
                // that change nothing.
                if (targetSystemInternal == value)
                {
                    return;
                }

                targetSystemInternal = value;
                OnPropertyChanged(nameof(TargetSystemInternal));
            }
        }

        public BridelorCreatorTargetSystemCommunication CommunicationType
        {
            get
            {
                return communicationType;
            }
            set
            {
                if (communicationType == value)
                {
                    return;
                }

                communicationType = value;
                OnPropertyChanged(nameof(CommunicationType));
            }
        }

        /// <summary>
        /// Returns Name, so any text built through ToString shows the display name. The result is
        /// null for a descriptor whose Name was never set.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Null, or any object that is not a descriptor, gives false. Otherwise only the internal
        /// keys are compared, so Name, CommunicationType and the OPC UA fields play no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            BridelorCreatorTargetSystem other = obj as BridelorCreatorTargetSystem;

            if (other != null)
            {
                return TargetSystemInternal.Equals(other.TargetSystemInternal);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The hash is taken from the same key that Equals compares. Descriptors that are equal
        /// therefore hash alike, which keeps hashed collections consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return TargetSystemInternal.GetHashCode();
        }

        /// <summary>
        /// Base path for the OPC UA nodes (prefix)
        /// </summary>
        public string OpcUaBasePath
        {
            get
            {
                return opcUaBasePath;
            }
            set
            {
                // Like the other string setters, this compares ordinally. Setting the same prefix
                // again raises no notification.
                if (string.Equals(opcUaBasePath, value, StringComparison.Ordinal))
                {
                    return;
                }

                opcUaBasePath = value;
                OnPropertyChanged(nameof(OpcUaBasePath));
            }
        }

        /// <summary>
        /// Namespace index for the OPC UA nodes
        /// </summary>
        public ushort OpcUaBaseNamespaceIndex
        {
            get
            {
                return opcUaBaseNamespaceIndex;
            }
            set
            {
                // Numeric comparison. Reassigning the current index, for example 4 over 4, leaves
                // listeners untouched.
                if (opcUaBaseNamespaceIndex == value)
                {
                    return;
                }

                opcUaBaseNamespaceIndex = value;
                OnPropertyChanged(nameof(OpcUaBaseNamespaceIndex));
            }
        }

        /// <summary>
        /// Base divider for the OPC UA nodes (separator)
        /// </summary>
        public string BaseDivider
        {
            get
            {
                return baseDivider;
            }
            set
            {
                if (string.Equals(baseDivider, value, StringComparison.Ordinal))
                {
                    return;
                }

                baseDivider = value;
                OnPropertyChanged(nameof(BaseDivider));
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate into a local means the null check and the call use the same
            // handler list. A subscriber removed between the check and the call then cannot turn
            // the invocation into a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Holds the catalog that callers read through Targets.
    /// </summary>
    public static class BridelorCreatorTargetSystems
    {
        /// <summary>
        /// Null until Targets is first read. After that it refers to the one shared collection.
        /// </summary>
        private static ObservableCollection<BridelorCreatorTargetSystem> targets;
        public static ObservableCollection<BridelorCreatorTargetSystem> Targets
        {
            get
            {
                // Only the first read builds the list. Each entry is created by object
                // initializers, so every property setter runs once during construction. Nothing is
                // subscribed yet at that point, so no PropertyChanged handler is called.
                if (targets == null)
                {
                    // The entries are added in this order, so a bound list shows them in this
                    // order. Several entries share the same prefix, namespace index and divider,
                    // yet they stay distinct because their internal keys differ. The ADS entry
                    // sets no OPC UA fields, so it keeps an empty prefix, index 0 and a null
                    // divider.
                    targets = new ObservableCollection<BridelorCreatorTargetSystem>()
                    {
                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.BeckhoffTwinCAT3, Name = "Beckhoff TwinCAT 3", CommunicationType = BridelorCreatorTargetSystemCommunication.ADS },

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.BeckhoffTwinCAT3OpcUa, Name = "Beckhoff TwinCAT 3 OPC UA", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "", BaseDivider = "." },

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.Lenzec520, Name = "Lenze c520", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "|var|c500.Application.", BaseDivider = "."},

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.BoschctrlXCORE, Name = "Bosch ctrlX CORE", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 2, OpcUaBasePath = "plc/app/Application/sym/", BaseDivider = "/"},

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.BoschctrlXCOREvirtual, Name = "Bosch ctrlX COREvirtual", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 2, OpcUaBasePath = "plc/app/Application/sym/", BaseDivider = "/"},

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.RaspberryPiCoDeSysRTE, Name = "CODESYS Control for Raspberry Pi", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "|var|CODESYS Control for Raspberry Pi MC SL.Application.", BaseDivider="." },

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.CoDeSysControlWin, Name = "CODESYS Control Win V3", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "|var|CODESYS Control Win V3.Application.", BaseDivider="." },

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.CoDeSysControlWin64, Name = "CODESYS Control Win V3 x64", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "|var|CODESYS Control Win V3 x64.Application.", BaseDivider="." },

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.KunbusRevPiCore3Plus, Name = "KUNBUS RevPi Core 3+", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "|var|CODESYS Control for Raspberry Pi MC SL.Application.", BaseDivider="." },

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.KunbusRevPiCore3, Name = "KUNBUS RevPi Core 3", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "|var|CODESYS Control for Raspberry Pi MC SL.Application.", BaseDivider="." },

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.KunbusRevPiCore, Name = "KUNBUS RevPi Core", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "|var|CODESYS Control for Raspberry Pi MC SL.Application.", BaseDivider="." },

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.PLCnextSlAXC, Name = "CODESYS Control for PLCnext SL AXC Fx152", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "|var|CODESYS Control for PLCnext SL.Application.", BaseDivider="." },
                        
                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.KebaDU3x0, Name = "KEBA DU3x0", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "APPL.Application.", BaseDivider="." },

                        new BridelorCreatorTargetSystem() { TargetSystemInternal = BridelorCreatorTargetSystemsInternal.CustomOpcUa, Name = "Custom OPC UA", CommunicationType = BridelorCreatorTargetSystemCommunication.OpcUa, OpcUaBaseNamespaceIndex = 4, OpcUaBasePath = "|var|CODESYS Control Win V3.Application.", BaseDivider=".", }
                    };
                }
                // Every caller gets the same ObservableCollection. An entry added or removed by
                // one caller is seen by all later readers and raises the collection's change
                // notifications.
                return targets;
            }
        }
    }
}
