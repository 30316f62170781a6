/*
 * Plain option sets for cameras, data columns, device and login events, drives, OPC UA security,
 * process values and HMI controls. None carries explicit numbers, so each value is its declaration
 * index.
 */
namespace Bridelor.Core
{
    public enum CameraResolutions
    {
        /// <summary>
        /// Names sort alphabetically in the same order as their values 0 to 10, and these also rise
        /// with pixel count, from 160x120 up to 2592x1944.
        /// </summary>
        Resolution_01_160x120,
        Resolution_02_176x144,
        Resolution_03_320x240,
        Resolution_04_352x288,
        Resolution_05_640x480,
        Resolution_06_800x600,
        Resolution_07_1280x720,
        Resolution_08_1600x1200,
        Resolution_09_1920x1080,
        Resolution_10_2048x1536,
        Resolution_11_2592x1944
    }

    public enum DataColumnBasicArithmetics
    {
        Addition,
        Subtraction,
        Multiplication,
        Division
    }

    public enum DeviceMonitoringEventType
    {
        DeviceAttached,
        DeviceRemoved,
        Error
    }

    public enum LenzeDrive
    {
        Drive_8400,
        Drive_9400,
        Drive_9300,
        Drive_i700,
        Drive_i700_DoubleAxis1,
        Drive_i700_DoubleAxis2,
        Drive_i500
    }

    public enum LoggingState
    {
        LoggedIn,
        LoggedOff,
        ConnectionBroken,
        ConnectionRecovered
    }

    public enum OpcUaSecurityModes
    {
        None,
        Sign,
        SignAndEncrypt
    }

    /// <summary>
    /// Together with OpcUaSecurityModes, these values name the security settings of an OPC UA
    /// connection.
    /// </summary>
    public enum OpcUaSecurityPolicies
    {
        None,
        Basic256,
        Basic256Sha256,
        Aes256Sha256RsaPss
    }

    /// <summary>
    /// Identifiers are used as they stand, including the umlaut in Länge, which C# accepts in
    /// identifiers.
    /// </summary>
    public enum ProcessValueType
    {
        NotDefined,
        Temperatur,
        Geschwindigkeit,
        Umdrehung,
        Prozent,
        Durchmesser,
        Länge,
        Welligkeit,
        Druck,
        Drehmoment,
        Menge,
        Steuerung,
        Niveau,
        Zeit,
        Kraft,
        Standard,
        Strom,
        Gewicht,
        Dichte,
        Spannung,
        Frequenz,
        Leistung
    }

    public enum GarreZaHmiWindowMode
    {
        FullScreen,
        Sizable
    }

    public enum TimeBase
    {
        Seconds,
        Milliseconds
    }

    public enum UserManagementControlMode
    {
        Disable,
        Invisible
    }

    public enum VarButtonMode
    {
        On,
        Off,
        Toggle,
        Switch
    }
}
