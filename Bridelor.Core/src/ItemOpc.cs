/*
 * Represents one variable on an OPC UA server and routes reads and writes through its
 * OpcController's session. Each public constructor records the controller and path, then registers
 * the item in the controller's OpcItems list, and subscribes it at once through AddVariable if the
 * controller has already connected. Incoming values arrive by assigning DataValue, which also
 * derives limits and raises the change event. Writes through Value convert the caller's object to
 * the server's current built-in type before sending. With noNotification set, reading Value
 * performs a synchronous ReadValue instead of using the last received DataValue.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Opc.Ua.Client;
using Newtonsoft.Json;
using Opc.Ua;
using System.Threading;

namespace Bridelor.Core
{
    /// <summary>
    /// A OPC item, it represents a variable in the OPC server
    /// </summary>
    public class ItemOpc : ItemVariable, IItemOpc
    {
        /// <summary>
        /// Empty means not yet resolved; the ControllerAddress getter fills it from the controller
        /// on first read.
        /// </summary>
        private string controllerAddress = string.Empty;

        /// <summary>
        /// Creates an item with no controller and no path and skips registration, so it stays
        /// outside any controller's list until Controller is assigned.
        /// </summary>
        internal ItemOpc()
        {
            syncContext = SynchronizationContext.Current;
            // The DataValue is not null after construction, so Value and ValueTimeStamp have an
            // object to read before the first server value arrives.
            if (m_dataValue == null)
                m_dataValue = new DataValue();
        }

        /// <summary>
        /// Creates an ItemOpc variable.
        /// </summary>
        /// <param name="RelativePath">The path of the variable in the OPC Unified Architecture: i.e. DB11.Std_Info.Is_CB_Filled</param>
        public ItemOpc(string RelativePath)
        {
            syncContext = SynchronizationContext.Current;
            if (m_dataValue == null)
                m_dataValue = new DataValue();
            this.relativePath = RelativePath;
            // Without a controller this registration does nothing, so the item is only listed once
            // Controller is set.
            AddToInternalVariableList();
        }

        /// <summary>
        /// Creates an ItemOpc variable.
        /// </summary>
        /// <param name="Controller">Controller that represents the OPC server</param>
        /// <param name="RelativePath">The path of the variable in the OPC Unified Architecture: i.e. DB11.Std_Info.Is_CB_Filled</param>
        public ItemOpc(OpcController Controller, string RelativePath)
        {
            syncContext = SynchronizationContext.Current;
            if (m_dataValue == null)
                m_dataValue = new DataValue();
            this.controller = Controller;
            this.relativePath = RelativePath;
            AddToInternalVariableList();
        }

        /// <summary>
        /// Creates an ItemOpc variable.
        /// </summary>
        /// <param name="Controller">Controller that represents the OPC server</param>
        /// <param name="RelativePath">The path of the variable in the OPC Unified Architecture: i.e. DB11.Std_Info.Is_CB_Filled</param>
        /// <param name="NoNotification">No notifications received from the server are handled</param>
        public ItemOpc(OpcController Controller, string RelativePath, bool NoNotification)
        {
            syncContext = SynchronizationContext.Current;
            if (m_dataValue == null)
                m_dataValue = new DataValue();
            // Set before registering, because AddToInternalVariableList passes the flag to
            // AddVariable when the controller is already connected.
            this.noNotification = NoNotification;
            this.controller = Controller;
            this.relativePath = RelativePath;
            AddToInternalVariableList();
        }

        /// <summary>
        /// Creates an ItemOpc variable.
        /// </summary>
        /// <param name="Controller">Controller that represents the OPC server</param>
        /// <param name="RelativePath">The path of the variable in the OPC Unified Architecture: i.e. DB11.Std_Info.Is_CB_Filled</param>
        /// <param name="LimitMin">Minimum value possible</param>
        /// <param name="LimitMax">Maximum value possible</param>
        public ItemOpc(OpcController Controller, string RelativePath, double LimitMin, double LimitMax)
        {
            syncContext = SynchronizationContext.Current;
            if (m_dataValue == null)
                m_dataValue = new DataValue();
            // Explicit limits are set before any value arrives, so the DataValue setter's
            // type-based defaults never replace them.
            this.LimitMin = LimitMin;
            this.LimitMax = LimitMax;
            this.controller = Controller;
            this.relativePath = RelativePath;
            AddToInternalVariableList();
        }

        /// <summary>
        /// The controller's session serves every read and write. m_monitoredItem supplies the node
        /// id for both, and reads return null until it is set.
        /// </summary>
        private OpcController controller;
        private string relativePath;
        private MonitoredItem m_monitoredItem;
        private Subscription m_subscription;
        private DataValue m_dataValue;
        /// <summary>
        /// When true, Value bypasses the cached DataValue and reads from the server on each access.
        /// </summary>
        private bool noNotification;

        /// <summary>
        /// The path of the variable in the OPC Unified Architecture: i.e. DB11.Std_Info.Is_CB_Filled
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
        /// Monitored item of the variable in the subscription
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

        /// <summary>
        /// The OPC subscription containing all the active variables
        /// </summary>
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
        /// The actual value of the OPC variable, TimeStamps are available in this object.
        /// </summary>
        [JsonIgnore]
        public DataValue DataValue
        {
            get
            {
                return m_dataValue;
            }
            set
            {
                // The previous value is captured before replacement so the change event can report
                // both old and new.
                object oldValue = null;
                if(m_dataValue != null)
                    if (m_dataValue.Value != null)
                        oldValue = m_dataValue.Value;
                
                m_dataValue = value;

                // Limits still missing are taken from the first primitive value received. Example:
                // a first value of type UInt16 sets LimitMin 0 and LimitMax 65535. A later value
                // of another type changes nothing, because both limits are then set.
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

                // The server's source timestamp is passed with the value; unlike ItemIntern, no
                // local clock time is recorded.
                OnValueResultChanged(m_dataValue.Value, m_dataValue.SourceTimestamp, oldValue);
            }
        }

        /// <summary>
        /// Mirrors the source timestamp of the last DataValue; the setter accepts and discards any
        /// value.
        /// </summary>
        public override DateTime ValueTimeStamp
        {
            get
            {
                if (m_dataValue != null)
                    return m_dataValue.SourceTimestamp;
                else
                    return DateTime.MinValue;
            }
            set
            {

            }
        }

        /// <summary>
        /// The actual value of the OPC variable.
        /// </summary>
        public override object Value
        {
            get
            {
                // Each read issues a session round trip and replaces the cached DataValue as a
                // side effect.
                if (noNotification)
                    return GetValueSync();

                if (m_dataValue == null)
                {
                    AlarmServer.AddSystemAlarm("ItemOpc: Value Result not initialized. (Variable: " + RelativePath + ")", false);
                    return null;
                }
                return m_dataValue.Value;
            }
            set
            {
                // There are three paths. With a connected controller the value is sent to the
                // server. With a controller that is not connected nothing happens. With no
                // controller the value is stored in the local DataValue only.
                if (controller != null)
                {
                    // Writing needs the server type from a previously received value; without one
                    // the assignment is dropped silently.
                    if (m_dataValue == null)
                        return;
                    if (m_dataValue.WrappedValue.TypeInfo == null)
                        return;
                    if (controller.IsConnected)
                    {
                        var uDataValue = new DataValue();
                        // The target type comes from the last received value, not from the
                        // argument. Example: if the server last sent an Int16 and the caller
                        // assigns the double 41.6, Convert.ToInt16 rounds it to 42. A string such
                        // as "abc" for an Int32 node throws FormatException out of the setter.
                        Variant uDataValueVariant = m_dataValue.WrappedValue;

                        // Convert value type to right OPC value
                        switch (uDataValueVariant.TypeInfo.BuiltInType)
                        {
                            case BuiltInType.Null:
                                break;
                            case BuiltInType.Boolean:
                                uDataValue.Value = Convert.ToBoolean(value);
                                break;
                            case BuiltInType.SByte:
                                uDataValue.Value = Convert.ToSByte(value);
                                break;
                            case BuiltInType.Byte:
                                uDataValue.Value = Convert.ToByte(value);
                                break;
                            case BuiltInType.Int16:
                                uDataValue.Value = Convert.ToInt16(value);
                                break;
                            case BuiltInType.UInt16:
                                uDataValue.Value = Convert.ToUInt16(value);
                                break;
                            case BuiltInType.Int32:
                                uDataValue.Value = Convert.ToInt32(value);
                                break;
                            case BuiltInType.UInt32:
                                uDataValue.Value = Convert.ToUInt32(value);
                                break;
                            case BuiltInType.Int64:
                                uDataValue.Value = Convert.ToInt64(value);
                                break;
                            case BuiltInType.UInt64:
                                uDataValue.Value = Convert.ToUInt64(value);
                                break;
                            case BuiltInType.Float:
                                uDataValue.Value = Convert.ToSingle(value);
                                break;
                            case BuiltInType.Double:
                                uDataValue.Value = Convert.ToDouble(value);
                                break;
                            case BuiltInType.String:
                                uDataValue.Value = Convert.ToString(value);
                                break;
                            case BuiltInType.DateTime:
                                uDataValue.Value = Convert.ToDateTime(value);
                                break;
                            case BuiltInType.Guid:
                            case BuiltInType.XmlElement:
                            case BuiltInType.NodeId:
                            case BuiltInType.ExpandedNodeId:
                            case BuiltInType.StatusCode:
                            case BuiltInType.QualifiedName:
                            case BuiltInType.LocalizedText:
                            case BuiltInType.ExtensionObject:
                            case BuiltInType.DataValue:
                            case BuiltInType.Variant:
                            case BuiltInType.DiagnosticInfo:
                            case BuiltInType.Number:
                            case BuiltInType.Integer:
                            case BuiltInType.UInteger:
                            case BuiltInType.Enumeration:
                            default:
                                // Any other built-in type ends the assignment with
                                // NotImplementedException before trend recording or writing.
                                throw new NotImplementedException("OpcWrite value convert not implemented!");
                        }

                        // save trends
                        try
                        {
                            // Trend recording passes the requested value as the new reading and
                            // the current server value as the old one, keyed as ControllerAddress
                            // plus "." plus RelativePath. A value that cannot convert to double,
                            // such as a string, is only logged and does not stop the write.
                            if (ProcessValueHistory != null)
                            {
                                double valueCurrent = Convert.ToDouble(m_dataValue.Value);
                                ProcessValueHistory.WriteValue(Convert.ToDouble(value), valueCurrent, ControllerAddress + "." + RelativePath);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logging.Write(ex);
                        }

                        // create write value
                        WriteValue nodeToWrite = new WriteValue();
                        // The monitored item's node id selects the target node, and the Value
                        // attribute is written.
                        nodeToWrite.NodeId = m_monitoredItem.StartNodeId;
                        nodeToWrite.Value = uDataValue;
                        nodeToWrite.AttributeId = Attributes.Value;

                        // write to plc
                        WriteValueCollection nodesToWrite = new WriteValueCollection();
                        nodesToWrite.Add(nodeToWrite);
                        RequestHeader requestHeader = new RequestHeader();
                        // Full diagnostics are requested, but only the status codes are examined
                        // below.
                        requestHeader.ReturnDiagnostics = (uint)(DiagnosticsMasks.All);
                        StatusCodeCollection statusCodes = null;
                        DiagnosticInfoCollection diagnosticInfos = null;
                        // The write does not touch the cached DataValue, so Value keeps returning
                        // the old reading until DataValue is assigned again or a read replaces it.
                        var response = controller._session.Write(
                            requestHeader,
                            nodesToWrite,
                            out statusCodes,
                            out diagnosticInfos);

                        // A single node is written, so the first status code decides whether any
                        // alarm is raised; each non-good status then produces one system alarm.
                        if (StatusCode.IsBad(statusCodes[0]))
                        {
                            foreach (StatusCode status in statusCodes)
                            {
                                string statusStr = status.ToString();
                                if (statusStr.ToLower() != "good")
                                {
                                    AlarmServer.AddSystemAlarm("ItemOpc.Value.set: Error while writing value to variable " + m_monitoredItem.StartNodeId + ": " + statusStr);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a controller the cached DataValue acts as plain storage: no
                    // conversion, trend entry or change event takes place.
                    m_dataValue.Value = value;
                }
            }
        }

        /// <summary>
        /// On a read failure the alarm is raised but the previous DataValue is kept, so the last
        /// known value is returned rather than null.
        /// </summary>
        public override object GetValueSync()
        {
            if (m_monitoredItem == null)
                return null;
            try
            {
                m_dataValue = controller._session.ReadValue(m_monitoredItem.StartNodeId);
            }
            catch(Exception ex)
            {
                AlarmServer.AddSystemAlarm($"ItemOpc.GetValueSync: Error ReadValue '{ex.Message}' (Variable: {RelativePath})", false);
            }
            if (m_dataValue == null)
            {
                AlarmServer.AddSystemAlarm("ItemOpc.GetValueSync: Value Result not initialized. (Variable: " + RelativePath + ")", false);
                return null;
            }
            return m_dataValue.Value;
        }

        /// <summary>
        /// Refreshes the cached DataValue like GetValueSync but returns nothing and raises no
        /// change event.
        /// </summary>
        public void ReadValueOnce()
        {
            if (m_monitoredItem == null)
                return;
            try
            {
                m_dataValue = controller._session.ReadValue(m_monitoredItem.StartNodeId);
            }
            catch (Exception ex)
            {
                AlarmServer.AddSystemAlarm($"ItemOpc.ReadValueOnce: Error ReadValue '{ex.Message}' (Variable: {RelativePath})", false);
            }
            if (m_dataValue == null)
            {
                AlarmServer.AddSystemAlarm("ItemOpc: Value Result not initialized. (Variable: " + RelativePath + ")", false);
            }
        }

        /// <summary>
        /// The relative path of the variable, same as RelativePath.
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
        /// The controller that provides all the OPC services like connect, disconnect...
        /// </summary>
        public OpcController Controller
        {
            get
            {
                return controller;
            }
            set
            {
                // Assigning the same controller again keeps the existing registration.
                if (value == controller)
                    return;
                // Moves the item between controllers. It is removed from the old controller's
                // OpcItems, then added to the new one, which also subscribes it if that controller
                // is already connected. Assigning null leaves the item detached.
                if (controller != null && controller.OpcItems != null)
                    controller.OpcItems.Remove(this);
                controller = value;
                AddToInternalVariableList();
            }
        }
        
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

        public override ItemVariable[] ArrayElements
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Adds without a duplicate check, so each call appends one more entry. Callers run it once
        /// per constructor and once per controller change. Before connection the item is only
        /// listed; AddVariable is called here only once ConnectIsDone is true.
        /// </summary>
        internal override void AddToInternalVariableList()
        {
            if (controller != null)
            {
                if (controller.OpcItems == null)
                    controller.OpcItems = new List<ItemVariable>();
                controller.OpcItems.Add(this);

                if (controller.ConnectIsDone)
                    controller.AddVariable(this, noNotification);
            }
        }

        /// <summary>
        /// Controller addresse
        /// </summary>
        public override string ControllerAddress
        {
            get
            {
                // Resolved once and cached: FriendlyName is preferred, and Address is used when
                // FriendlyName is null or empty. Later changes to the controller's names are not
                // reflected until this property is set to an empty string.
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

        /// <summary>
        /// Returns the path, the same text as Name.
        /// </summary>
        public override string ToString()
        {
            return RelativePath;
        }
    }
}
