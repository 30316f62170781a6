/*
 * Shared HMI definitions: enums for machine-data column kinds, chart modes and process-data
 * acquisition kinds. Two structs with sequential Ansi layout at pack 8 mirror native monitoring
 * data. The first holds a one-byte active flag, 16-bit zone and step numbers, and a nested
 * timestamp of three unsigned 32-bit fields.
 */
using System;

namespace GarreZa.HMI
{
    /// <summary>
    /// Values are implicit and numbered from None = 0 through Binary = 37, so inserting or
    /// reordering members shifts every later number.
    /// </summary>
    public enum MachineDataColumnType
    {
        None,
        UniqueIdentifier,
        TimeStamp,
        Filter,
        Temperaturen,
        Geschwindigkeit,
        Umdrehungen,
        Prozent,
        Durchmesser,
        Länge,
        Welligkeit,
        Drehmoment,
        Druck,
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
        Leistung,
        Durchsatz,
        MengeGas,
        MengeWasserMeterStunde,
        MengeWasserLiterMinute,
        MengeWasserLiterSekunde,
        MengeKubikMeter,
        Konzentration,
        Blindleistung,
        Scheinleistung,
        WirkleistungZählwert,
        BlindleistungZählwert,
        ScheinleistungZählwert,
        Binary
    }

    /// <summary>
    /// Nothing is the last member, so the default value of a ChartMode is Realtime (0), not
    /// Nothing.
    /// </summary>
    public enum ChartMode
    {
        Realtime,
        Period,
        Amplitude,
        Zoom,
        CursorX,
        CursorY,
        Nothing
    }

    /// <summary>
    /// The default value is ProcessData (0).
    /// </summary>
    public enum ProcessDataAcquisitionDataType
    {
        ProcessData,
        ProcessDataCho,
        GridData,
        PreLoad
    }

    /// <summary>
    /// Defines the <see cref="stMonitoring" />
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi, Pack = 8)]
    public struct stMonitoring
    {

        /// <summary>
        /// Defines the xActive
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        public bool xActive;

        /// <summary>
        /// Defines the iZoneNo
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
        public short iZoneNo;

        /// <summary>
        /// Defines the iStepNo
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
        public short iStepNo;

        /// <summary>
        /// Defines the stTimeStamp
        /// </summary>
        public stMonitoringTimestamp stTimeStamp;
    }


    /// <summary>
    /// Each field marshals as a 4-byte unsigned integer, so the struct is 12 bytes with no padding.
    /// Field order fixes the native layout, so reordering changes which native value lands in which
    /// field.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi, Pack = 8)]
    public struct stMonitoringTimestamp
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
        public UInt32 dtTimeStamp;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
        public UInt32 todTimeStamp;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
        public UInt32 datTimeStamp;
    }

}
