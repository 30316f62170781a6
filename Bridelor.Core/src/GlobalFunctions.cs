/*
 * Contracts and option enums for talking to controllers: an ADS controller that reads and writes
 * TwinCAT symbols through numeric handles, the shapes of ADS and OPC UA items, a generic connect
 * and disconnect controller, HMI layout and touch input choices, and an alarm history store. A
 * caller of IAdsController gets a handle for a symbol name, uses it for each read and write, and
 * deletes it afterwards. A block of analyzer warnings is switched off at the top and restored at
 * the end of the file.
 */
using Newtonsoft.Json;
using Bridelor.Core.DataCollector;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows;
using System.Windows.Forms;


#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CA1416 // Platform Compatibility
#pragma warning disable BSA0100
#pragma warning disable BSA0011
#pragma warning disable BSA0002 // Get value from yesterday
#pragma warning disable BSA0001 // Get value from yesterday
#pragma warning disable BSA0009 // DateTimeNow - Less sensitive - 10 ms
#pragma warning disable BSA0010 // DateTimeNow - Moderate - 1 ms
#pragma warning disable BSA0004

namespace Bridelor.Core
{
    public enum AdsVariableCodeGeneration
    {
        Complete,
        Assignments,
        Definition
    }

    /// <summary>
    /// Members with an explicit public modifier are allowed in interfaces from C# 8 on, and mean
    /// the same as members without one.
    /// </summary>
    public interface IAdsController
    {
        // Data
        //
        /// <summary>
        /// All Items connected with this controller
        /// </summary>
        public List<ItemVariable> AdsItems { get; }

        /// <summary>
        /// Holds the alarm items separately from the plain variables in AdsItems.
        /// </summary>
        public List<ItemAlarm> AdsItemsAlarm { get; }

        string DeviceAdress { get; }

        int DevicePort { get; }

        TwinCAT.Ads.AmsAddress AmsAddress { get; }

        // Functions
        //
        uint CreateVariableHandle(string adsName);

        /// <summary>
        /// Writes the bytes held in an AdsStream to the handle; the ReadOnlyMemory overload takes
        /// bytes without a stream, and WriteAny takes a typed value.
        /// </summary>
        void Write(uint variableHandle, TwinCAT.Ads.AdsStream adsStream);

        void Write(uint variableHandle, ReadOnlyMemory<byte> writeBuffer);

        void WriteAny(uint variableHandle, object value);

        /// <summary>
        /// Releases a handle obtained from CreateVariableHandle; after this the handle must not be
        /// passed to Write or ReadAny again.
        /// </summary>
        void DeleteVariableHandle(uint variableHandle);

        /// <summary>
        /// Returns object, so the caller casts the result to the type it passed as adsType.
        /// </summary>
        object ReadAny(uint variableHandle, Type adsType, int[] v);

        object ReadAny(uint variableHandle, Type adsType);

        /// <summary>
        /// Settable, unlike the address members, which are read-only.
        /// </summary>
        bool SimulationMode { get; set; }
    }

    interface IItemAds
    {
        // Name des Adstrings
        string AdsName { get; set; }
        // Ads Variable Handle
        uint AdsHandle { get; set; }
        // ADS Stringläbße
        int AdsStringLength { get; set; }
        // ADS variablenfix
        int AdsTypeLength { get; set; }

        object AdsValue { get; set; }

        Type AdsType { get; set; }

        DateTime AdsTimeStamp { get; set; }

        bool NoNotification { get; set; }

        int ArrayLength { get; }
    }

    /// <summary>
    /// Fixed is 0, so a FitMode field left at its default value is Fixed.
    /// </summary>
    public enum FitMode
    {
        Fixed,
        Auto,
        Fill
    }

    public enum HeaderMode
    {
        Standard,
        Rotated
    }

    public enum TouchInputType
    {
        Automatic,
        TouchNumpad,
        TouchKeyboard,
        TouchKeyboardSmall
    }

    public enum TouchInputSize
    {
        Normal,
        Small,
        Big,
    }

    public interface IController
    {
        void Connect();

        /// <summary>
        /// Only Disconnect reports a bool result; Connect returns nothing.
        /// </summary>
        bool Disconnect();

        bool IsConnected { get; }

        string Address { get; }

        string FriendlyName { get; set; }
    }

    public interface IItemOpc
    {
        // OPC UA Path of the Browse or PLC-Server
        string RelativePath { get; set; }

        // Monitored item of the subscription
        Opc.Ua.Client.MonitoredItem MonitoredItem { get; set; }

        // Current value
        Opc.Ua.DataValue DataValue { get; set; }

        // Belonging subscription
        Opc.Ua.Client.Subscription Subscription { get; set; }

        // When this value is true the GlobalCallBack function does not get the value directly.
        // Use the controller.ForceValueReadLocal() to set true and wait in the While loop until 
        // the GlobalCallBack() set the value.
        // Then the ForceValueReadLocal function must be set back to false!
        bool NoNotification { get; set; }
    }

    internal interface IAlarmHistory
    {
        List<ItemAlarm> SearchAlarms(DateTime begin, DateTime end);
        List<ItemAlarm> SearchAlarms(DateTime begin, DateTime end, System.Globalization.CultureInfo culture);

        void WriteAlarmSynchron(ItemAlarm item);
    }
}
#pragma warning restore BSA0004
#pragma warning restore BSA0010 // DateTimeNow - Moderate - 1 ms
#pragma warning restore BSA0009 // DateTimeNow - Less sensitive - 10 ms
#pragma warning restore BSA0001 // Get value from yesterday
#pragma warning restore BSA0002 // Get value from yesterday
#pragma warning restore BSA0011
#pragma warning restore BSA0100
#pragma warning restore CA1416 // Platform Compatibility
#pragma warning restore CS0219 // Variable is assigned but its value is never used
