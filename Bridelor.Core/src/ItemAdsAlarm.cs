using System;
using System.Collections.Generic;

namespace Bridelor.Core
{
    /// <summary>
    /// Alarm from a PLC variable over ADS: a bool bit (active when true, or when false if Inverted)
    /// or an integer code whose text comes from AlarmTexts. It joins AlarmServer.AlarmItems and its
    /// controller's AdsItemsAlarm; the controller updates the AlarmServer when the value changes.
    /// </summary>
    public class ItemAdsAlarm : ItemAlarm, IItemAds
    {
        private readonly AdsController controller;
        private string m_name;
        private object m_adsValue;
        private DateTime m_adsTimeStamp;
        private Type m_adsType;
        private uint m_adsHandle;
        private bool m_noNotification;
        private string controllerAddress = string.Empty;

        /// <summary>
        /// Alarm with one text.
        /// </summary>
        public ItemAdsAlarm(AdsController Controller, string Path, Type AdsType, string AlarmText)
        {
            this.AlarmText = AlarmText;
            controller = Controller;
            m_name = Path;
            m_adsType = AdsType;
            AddToInternalVariableList();
        }

        /// <summary>
        /// Alarm code and the text of each code.
        /// </summary>
        public ItemAdsAlarm(AdsController Controller, string Path, Type AdsType, Dictionary<int, string> AlarmTexts)
        {
            this.AlarmTexts = AlarmTexts;
            controller = Controller;
            m_name = Path;
            m_adsType = AdsType;
            AddToInternalVariableList();
        }

        /// <summary>
        /// The last value notified by the PLC; writing it sends it to the PLC.
        /// </summary>
        public override object Value
        {
            get
            {
                return m_adsValue;
            }
            set
            {
                if (m_adsHandle == 0)
                {
                    AlarmServer.AddSystemAlarm("ItemAdsAlarm.Value.set: PLC not connected, value not written to variable " + m_name);
                    return;
                }
                try
                {
                    controller.WriteAny(m_adsHandle, Convert.ChangeType(value, m_adsType));
                }
                catch (Exception ex)
                {
                    AlarmServer.AddSystemAlarm("ItemAdsAlarm.Value.set: Error while writing value to variable " + m_name + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Time of the last value notified by the PLC.
        /// </summary>
        public override DateTime AlarmDateTime
        {
            get { return m_adsTimeStamp; }
        }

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
                if (string.IsNullOrEmpty(controllerAddress))
                    controllerAddress = string.IsNullOrEmpty(controller.FriendlyName) ? controller.Address : controller.FriendlyName;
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

        int IItemAds.AdsStringLength { get; set; }

        int IItemAds.AdsTypeLength { get; set; }

        /// <summary>
        /// Set by the controller's notifications; like ItemOpcAlarm it raises no ValueChanged.
        /// </summary>
        object IItemAds.AdsValue
        {
            get { return m_adsValue; }
            set { m_adsValue = value; }
        }

        Type IItemAds.AdsType
        {
            get { return m_adsType; }
            set { m_adsType = value; }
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
            get { return 0; }
        }

        #endregion

        /// <summary>
        /// Joins AlarmServer.AlarmItems and the controller's AdsItemsAlarm; a connected controller
        /// registers the alarm at once.
        /// </summary>
        internal override void AddToInternalVariableList()
        {
            if (AlarmServer.AlarmItems == null)
                AlarmServer.AlarmItems = new List<ItemAlarm>();
            AlarmServer.AlarmItems.Add(this);

            controller.AdsItemsAlarm.Add(this);
            if (controller.IsConnected)
                controller.AddItem(this);
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
