using System;
using System.Collections.Generic;
using System.Reflection;
using Opc.Ua.Client;
using Opc.Ua;
using System.Security.Permissions;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Bridelor.Core
{
    /// <summary>
    /// Container for alarms from alarm table (OPC server). To name the alarms in the OPC server, it is recommented to use inividual 
    /// alarm texts for each alarm (constructors provide the parameters "AlarmText" or "AlarmTexts"). Since the received alarm value is a code, each alarm code can
    /// have its own text. The default alarm text is "Alarm: + RelativePath".
    /// </summary>
    public class ItemOpcAlarm : ItemAlarm, IItemOpc
    {
        /// <summary>
        /// Creates an empty alarm with no controller, which is not registered in any list.
        /// </summary>
        public ItemOpcAlarm()
        {
            if (m_dataValue == null)
                m_dataValue = new DataValue();
        }

        /// <summary>
        /// PROFINET message alarm (alarm table or AS PDIAG HMI diagnostic buffer)
        /// </summary>
        public ItemOpcAlarm(OpcController Controller, string RelativePath)
        {
            if (m_dataValue == null)
                m_dataValue = new DataValue();
            // The default text is built from the path, e.g. "Alarm: DB13.Steuerung.alarmAll".
            AlarmText = "Alarm: " + RelativePath;
            this.controller = Controller;
            this.relativePath = RelativePath;
            AddToInternalVariableList();
        }

        /// <summary>
        /// PROFINET message alarm with a specific alarm text
        /// </summary>
        /// <param name="Controller">Controller object</param>
        /// <param name="RelativePath">i.e. DB13.Steuerung.alarmAll</param>
        /// <param name="AlarmText">Alarm text to set in the WPF control</param>
        public ItemOpcAlarm(OpcController Controller, string RelativePath, string AlarmText)
        {
            if (m_dataValue == null)
                m_dataValue = new DataValue();
            this.AlarmText = AlarmText;
            this.controller = Controller;
            this.relativePath = RelativePath;
            AddToInternalVariableList();
        }

        /// <summary>
        /// PROFINET message alarm with a specific alarm text
        /// </summary>
        /// <param name="Controller">Controller object</param>
        /// <param name="RelativePath">i.e. DB13.Steuerung.alarmAll</param>
        /// <param name="AlarmText">Alarm text to set in the WPF control</param>
        public ItemOpcAlarm(OpcController Controller, string RelativePath, string AlarmText, bool EmailNotification)
        {
            if (m_dataValue == null)
                m_dataValue = new DataValue();
            this.EmailNotification = EmailNotification;
            this.AlarmText = AlarmText;
            this.controller = Controller;
            this.relativePath = RelativePath;
            AddToInternalVariableList();
        }

        /// <summary>
        /// PROFINET message alarm. The first integer is the value to compare with, the second string is the according message
        /// </summary>
        /// <param name="Controller">Controller object</param>
        /// <param name="RelativePath">i.e. DB13.Steuerung.alarmAll</param>
        /// <param name="AlarmTexts">Dictionary with value and alarm message</param>
        public ItemOpcAlarm(OpcController Controller, string RelativePath, Dictionary<int, string> AlarmTexts)
        {
            if (m_dataValue == null)
                m_dataValue = new DataValue();
            this.controller = Controller;
            this.relativePath = RelativePath;
            // No single AlarmText is set here, so the text depends on the code that is received.
            this.AlarmTexts = AlarmTexts;
            AddToInternalVariableList();
        }

        /// <summary>
        /// The alarm is registered with the alarm server and the controller before it is
        /// subscribed; a null controller throws after it has already been added to AlarmItems.
        /// </summary>
        internal void AddToInternalVariableList()
        {
            if (AlarmServer.AlarmItems == null)
                AlarmServer.AlarmItems = new List<ItemAlarm>();
            AlarmServer.AlarmItems.Add(this);

            controller.AddItemToAlarmList(this);

            // Subscribes at once if already connected; otherwise the controller is expected to add
            // it when it connects.
            if (controller.ConnectIsDone)
                controller.AddAlarm(this);
        }

        private OpcController controller;
        private string relativePath;
        private MonitoredItem m_monitoredItem;
        private Subscription m_subscription;
        private DataValue m_dataValue;
        [JsonIgnore]
        private bool noNotification;
        private string controllerAddress = string.Empty;

        #region Interface

        /// <summary>
        /// i.e. DB13.Steuerung.alarmAll
        /// </summary>
        [JsonIgnore]
        public string RelativePath
        {
            get
            {
                return relativePath;
            }
            set
            {
                relativePath = value;
            }
        }

        /// <summary>
        /// Monitored item of the alarm in the subscription
        /// </summary>
        [JsonIgnore]
        public MonitoredItem MonitoredItem
        {
            get
            {
                return m_monitoredItem;
            }
            set
            {
                m_monitoredItem = value;
            }
        }

        [JsonIgnore]
        public Subscription Subscription
        {
            get
            {
                return m_subscription;
            }
            set
            {
                m_subscription = value;
            }
        }
        
        /// <summary>
        /// If set, all notifications sent by the controller will be ignored
        /// </summary>
        bool IItemOpc.NoNotification
        {
            set
            {
                noNotification = value;
            }
            get
            {
                return noNotification;
            }
        }

        /// <summary>
        /// Alarm value of the OPC server. Array of actual and past alarms.
        /// </summary>
        public DataValue DataValue
        {
            get
            {
                return m_dataValue;
            }
            // Unlike ItemOpc, this raises no change notification, and a null m_dataValue throws
            // here.
            set
            {
                object oldValue = null;
                if(m_dataValue.Value != null)
                    oldValue = m_dataValue.Value;
                
                m_dataValue = value;

                // Limits come from the type range of the first primitive value, and array values
                // leave them null.
                if (LimitMin == null || LimitMax == null)
                {
                    if (m_dataValue.Value != null)
                    {
                        Type vType = m_dataValue.Value.GetType();
                        if (vType.IsPrimitive)
                        {
                            if (LimitMax == null)
                            {
                                FieldInfo uFieldInfo = vType.GetField("MaxValue",
                                    BindingFlags.Public | BindingFlags.Static);
                                if (uFieldInfo != null)
                                    LimitMax = uFieldInfo.GetValue(null);
                            }
                            if (LimitMin == null)
                            {
                                FieldInfo uFieldInfo = vType.GetField("MinValue",
                                    BindingFlags.Public | BindingFlags.Static);
                                if (uFieldInfo != null)
                                    LimitMin = uFieldInfo.GetValue(null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Alarm value of the OPC server. Array of actual and past alarms.
        /// </summary>
        public override object Value
        {
            get
            {
                if (m_dataValue == null)
                {
                    AlarmServer.AddSystemAlarm("ItemOpc: Value Result not initialized. (Variable: " + RelativePath + ")", false);
                    return null;
                }
                return m_dataValue.Value;
            }
            // The value is written without type conversion, so its .NET type must match the node's
            // type.
            set
            {
                if (controller != null)
                {
                    if (controller.IsConnected)
                    {
                        var uDataValue = new DataValue();
                        // A local time is sent as the source timestamp of the written value.
                        uDataValue.SourceTimestamp = DateTime.Now;
                        uDataValue.Value = value;

                        WriteValueCollection nodesToWrite = new WriteValueCollection();
                        nodesToWrite.Add(new WriteValue()
                        {
                            NodeId = m_monitoredItem.StartNodeId,
                            Value = uDataValue
                        });
                        StatusCodeCollection statusCodes;
                        DiagnosticInfoCollection diagnosticInfos;
                        // A rejected write is reported as a system alarm.
                        var response = controller._session.Write(
                            null,
                            nodesToWrite,
                            out statusCodes,
                            out diagnosticInfos);
                        if (statusCodes != null && statusCodes.Count > 0 && StatusCode.IsBad(statusCodes[0]))
                            AlarmServer.AddSystemAlarm("ItemOpc: Write rejected, status " + statusCodes[0] + ". (Variable: " + RelativePath + ")", false);
                    }
                }
                else
                {
                    m_dataValue.Value = value;
                }
            }
        }

        /// <summary>
        /// Timestamp of the alarm. It marks the last alarm occurence, but disappears with a new alarm. Clear() does not affect this value.
        /// </summary>
        public override DateTime AlarmDateTime
        {
            get
            {
                if (m_dataValue != null)
                    return TimeZoneInfo.ConvertTimeFromUtc(m_dataValue.SourceTimestamp, TimeZoneInfo.Local);
                else
                    return DateTime.MinValue;
            }
        }

        #endregion

        /// <summary>
        /// The relative path of the variable
        /// </summary>
        public override string Name
        {
            get
            {
                return relativePath;
            }
            set
            {
                relativePath = value;
            }
        }

        /// <summary>
        /// Controller addresse
        /// </summary>
        public override string ControllerAddress
        {
            get
            {
                // Resolved once and cached: the friendly name is preferred, the address is the
                // fallback, and a null controller throws.
                if (string.IsNullOrEmpty(controllerAddress))
                {
                    if (string.IsNullOrEmpty(((IController)controller).FriendlyName))
                    {
                        controllerAddress = ((IController)controller).Address;
                        return controllerAddress;
                    }
                    else
                    {
                        controllerAddress = ((IController)controller).FriendlyName;
                        return controllerAddress;
                    }
                }
                else
                    return controllerAddress;
            }
            set
            {
                controllerAddress = value;
            }
        }

        public override string ToString()
        {
            return relativePath;
        }
    }
}
