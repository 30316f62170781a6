using System;
using System.Collections.Generic;
using System.Threading;
using Bridelor.Core.Controller;
using TwinCAT.Ads;

namespace Bridelor.Core
{
    /// <summary>
    /// Connection to a PLC over ADS. Connect creates a variable handle and a value notification for
    /// every item in AdsItems and AdsItemsAlarm (items made later are added at once), hands the
    /// notified values to the items and, for alarms, updates the AlarmServer on the thread that
    /// created the controller. The controller lists itself in Controllers.AdsControllers until it
    /// is disconnected.
    /// </summary>
    public class AdsController : IAdsController, IController
    {
        private readonly SynchronizationContext syncContext;
        private AdsClient m_client;

        /// <summary>
        /// PLC cycle in milliseconds, handed on to the controllers made from this one.
        /// </summary>
        public int globalCycleTime;

        /// <summary>
        /// Controller of the local PLC runtime at the given port.
        /// </summary>
        public AdsController(int port, int cycleTime)
            : this(string.Empty, port, cycleTime)
        {
        }

        public AdsController(string amsNetId, int port, int cycleTime)
        {
            syncContext = SynchronizationContext.Current;
            DeviceAdress = amsNetId;
            DevicePort = port;
            globalCycleTime = cycleTime;

            if (Controllers.AdsControllers == null)
                Controllers.AdsControllers = new List<IAdsController>();
            Controllers.AdsControllers.Add(this);
        }

        public List<ItemVariable> AdsItems { get; } = new List<ItemVariable>();

        public List<ItemAlarm> AdsItemsAlarm { get; } = new List<ItemAlarm>();

        /// <summary>
        /// AMS net id; empty for the local runtime.
        /// </summary>
        public string DeviceAdress { get; }

        public int DevicePort { get; }

        /// <summary>
        /// Address of the connected PLC; null while not connected.
        /// </summary>
        public AmsAddress AmsAddress { get; private set; }

        /// <summary>
        /// Every address is answered by the stand-in PLC, so the mode changes nothing here.
        /// </summary>
        public bool SimulationMode { get; set; }

        public bool IsConnected
        {
            get { return m_client != null; }
        }

        public string Address
        {
            get { return (string.IsNullOrEmpty(DeviceAdress) ? "local" : DeviceAdress) + ":" + DevicePort; }
        }

        public string FriendlyName { get; set; }

        public void Connect()
        {
            Connect(false);
        }

        /// <summary>
        /// Connects and registers every listed item. A failure raises a system alarm, or is thrown
        /// when throwExceptions is set.
        /// </summary>
        public void Connect(bool throwExceptions)
        {
            try
            {
                if (m_client != null)
                    return;

                AmsAddress address = new AmsAddress(DeviceAdress, DevicePort);
                AdsClient client = new AdsClient();
                client.Connect(address);
                if (client.TryReadState(out StateInfo state) != AdsErrorCode.NoError)
                {
                    client.Dispose();
                    throw new InvalidOperationException("The PLC " + Address + " does not answer.");
                }
                client.Notification += Client_Notification;
                m_client = client;
                AmsAddress = address;

                foreach (ItemVariable item in AdsItems.ToArray())
                    AddItem((IItemAds)item);
                foreach (ItemAlarm alarm in AdsItemsAlarm.ToArray())
                    AddItem((IItemAds)alarm);
            }
            catch (Exception ex)
            {
                if (throwExceptions)
                    throw;
                AlarmServer.AddSystemAlarm("AdsController: Error has occurred while connecting to " + Address + "! " + ex.Message);
            }
        }

        /// <summary>
        /// Closes the connection; the items keep their last values and report writes as not
        /// connected.
        /// </summary>
        public bool Disconnect()
        {
            try
            {
                Controllers.AdsControllers.Remove(this);
                if (m_client != null)
                {
                    m_client.Notification -= Client_Notification;
                    m_client.Dispose();
                    m_client = null;
                }
                AmsAddress = null;
                foreach (ItemVariable item in AdsItems)
                    ((IItemAds)item).AdsHandle = 0;
                foreach (ItemAlarm alarm in AdsItemsAlarm)
                    ((IItemAds)alarm).AdsHandle = 0;
                return true;
            }
            catch (Exception ex)
            {
                AlarmServer.AddSystemAlarm("AdsController: Error has occurred while disconnecting! " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates the item's handle and, unless it reads on demand, its value notification, which
        /// then delivers the current value.
        /// </summary>
        internal void AddItem(IItemAds item)
        {
            try
            {
                item.AdsHandle = Client.CreateVariableHandle(item.AdsName);
                if (!item.NoNotification)
                    Client.AddNotification(item.AdsHandle, item.AdsType, item);
            }
            catch (Exception ex)
            {
                AlarmServer.AddSystemAlarm("AdsController: Error has occurred while adding ADS variable \"" + item.AdsName + "\"! " + ex.Message);
            }
        }

        private void Client_Notification(object sender, AdsNotificationEventArgs e)
        {
            try
            {
                IItemAds item = (IItemAds)e.UserData;
                item.AdsTimeStamp = e.TimeStamp;
                item.AdsValue = e.Value;

                if (item is ItemAlarm)
                {
                    // Update AlarmServer
                    if (syncContext != null)
                        syncContext.Post((o) => AlarmServer.UpdateAlarmCollection(AdsItemsAlarm), null);
                    else
                        AlarmServer.UpdateAlarmCollection(AdsItemsAlarm);
                }
            }
            catch (Exception exc)
            {
                Logging.Write(exc);
            }
        }

        private AdsClient Client
        {
            get { return m_client ?? throw new InvalidOperationException("AdsController " + Address + " is not connected."); }
        }

        #region IAdsController

        public uint CreateVariableHandle(string adsName)
        {
            return Client.CreateVariableHandle(adsName);
        }

        public void DeleteVariableHandle(uint variableHandle)
        {
            Client.DeleteVariableHandle(variableHandle);
        }

        public void Write(uint variableHandle, AdsStream adsStream)
        {
            Client.Write(variableHandle, adsStream.ToArray());
        }

        public void Write(uint variableHandle, ReadOnlyMemory<byte> writeBuffer)
        {
            Client.Write(variableHandle, writeBuffer);
        }

        public void WriteAny(uint variableHandle, object value)
        {
            Client.WriteAny(variableHandle, value);
        }

        public object ReadAny(uint variableHandle, Type adsType, int[] v)
        {
            return Client.ReadAny(variableHandle, adsType, v);
        }

        public object ReadAny(uint variableHandle, Type adsType)
        {
            return Client.ReadAny(variableHandle, adsType);
        }

        #endregion
    }
}
