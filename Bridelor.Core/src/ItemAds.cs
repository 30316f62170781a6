using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

namespace Bridelor.Core
{
    /// <summary>
    /// A PLC variable reached over ADS by its symbol path. Its value arrives through the controller's
    /// notifications; writing Value sends it to the PLC. The item joins its controller's AdsItems and
    /// is registered at once when the controller is already connected.
    /// </summary>
    public class ItemAds : ItemVariable, IItemAds
    {
        /// <summary>
        /// Length of a PLC STRING declared without one.
        /// </summary>
        private const int DefaultStringLength = 80;

        private readonly IAdsController controller;
        private string m_name;
        private object m_adsValue;
        private DateTime m_adsTimeStamp;
        private uint m_adsHandle;
        private int m_stringLength;
        private int m_typeLength;
        private bool m_noNotification;
        private string controllerAddress = string.Empty;

        /// <summary>
        /// The .NET type the symbol is read and written as.
        /// </summary>
        public Type adsType;

        public ItemAds(IAdsController Controller, string Path, Type AdsType)
            : this(Controller, Path, AdsType, DefaultStringLength)
        {
        }

        /// <summary>
        /// For a PLC STRING of the given length.
        /// </summary>
        public ItemAds(IAdsController Controller, string Path, Type AdsType, int StringLength)
        {
            syncContext = SynchronizationContext.Current;
            controller = Controller;
            m_name = Path;
            adsType = AdsType;
            m_stringLength = StringLength;
            m_typeLength = AdsType == typeof(string) ? StringLength + 1 : (AdsType == typeof(bool) ? 1 : (AdsType.IsPrimitive ? Marshal.SizeOf(AdsType) : 0));
            AddToInternalVariableList();
        }

        public ItemAds(IAdsController Controller, string Path, Type AdsType, double LimitMin, double LimitMax)
            : this(Controller, Path, AdsType, DefaultStringLength)
        {
            this.LimitMin = LimitMin;
            this.LimitMax = LimitMax;
        }

        public IAdsController Controller
        {
            get { return controller; }
        }

        /// <summary>
        /// The last value notified by the PLC; null until the controller has connected.
        /// </summary>
        public override object Value
        {
            get
            {
                if (m_noNotification)
                    return GetValueSync();
                return m_adsValue;
            }
            set
            {
                // The handle exists only while the controller is connected.
                if (m_adsHandle == 0)
                {
                    AlarmServer.AddSystemAlarm("ItemAds.Value.set: PLC not connected, value not written to variable " + m_name);
                    return;
                }

                // save trends
                try
                {
                    if (ProcessValueHistory != null)
                        ProcessValueHistory.WriteValue(Convert.ToDouble(value), Convert.ToDouble(m_adsValue), ControllerAddress + "." + m_name);
                }
                catch (Exception ex)
                {
                    Logging.Write(ex);
                }

                try
                {
                    controller.WriteAny(m_adsHandle, Convert.ChangeType(value, adsType, CultureInfo.CurrentCulture));
                }
                catch (Exception ex)
                {
                    AlarmServer.AddSystemAlarm("ItemAds.Value.set: Error while writing value to variable " + m_name + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the value from the PLC into the cache without raising ValueChanged; null while the
        /// controller is not connected.
        /// </summary>
        public override object GetValueSync()
        {
            if (m_adsHandle == 0)
                return null;
            try
            {
                m_adsValue = controller.ReadAny(m_adsHandle, adsType, new int[] { m_stringLength });
            }
            catch (Exception ex)
            {
                AlarmServer.AddSystemAlarm($"ItemAds.GetValueSync: Error ReadAny '{ex.Message}' (Variable: {m_name})", false);
            }
            return m_adsValue;
        }

        public override DateTime ValueTimeStamp
        {
            get { return m_adsTimeStamp; }
            set { m_adsTimeStamp = value; }
        }

        /// <summary>
        /// The symbol path in the PLC.
        /// </summary>
        public override string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Controller addresse
        /// </summary>
        public override string ControllerAddress
        {
            get
            {
                // Resolved once: the friendly name is preferred, the address is the fallback.
                if (string.IsNullOrEmpty(controllerAddress) && controller is IController iController)
                    controllerAddress = string.IsNullOrEmpty(iController.FriendlyName) ? iController.Address : iController.FriendlyName;
                return controllerAddress;
            }
            set
            {
                controllerAddress = value;
            }
        }

        #region IItemAds

        string IItemAds.AdsName
        {
            get { return m_name; }
            set { m_name = value; }
        }

        uint IItemAds.AdsHandle
        {
            get { return m_adsHandle; }
            set { m_adsHandle = value; }
        }

        int IItemAds.AdsStringLength
        {
            get { return m_stringLength; }
            set { m_stringLength = value; }
        }

        int IItemAds.AdsTypeLength
        {
            get { return m_typeLength; }
            set { m_typeLength = value; }
        }

        /// <summary>
        /// Set by the controller's notifications; raises ValueChanged.
        /// </summary>
        object IItemAds.AdsValue
        {
            get
            {
                return m_adsValue;
            }
            set
            {
                object oldValue = m_adsValue;
                m_adsValue = value;
                OnValueResultChanged(value, m_adsTimeStamp, oldValue);
            }
        }

        Type IItemAds.AdsType
        {
            get { return adsType; }
            set { adsType = value; }
        }

        DateTime IItemAds.AdsTimeStamp
        {
            get { return m_adsTimeStamp; }
            set { m_adsTimeStamp = value; }
        }

        bool IItemAds.NoNotification
        {
            get { return m_noNotification; }
            set { m_noNotification = value; }
        }

        int IItemAds.ArrayLength
        {
            get { return (m_adsValue as Array)?.Length ?? 0; }
        }

        #endregion

        /// <summary>
        /// Joins the controller's AdsItems; a connected controller registers the item at once.
        /// </summary>
        internal override void AddToInternalVariableList()
        {
            controller.AdsItems.Add(this);
            if (controller is AdsController adsController && adsController.IsConnected)
                adsController.AddItem(this);
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
