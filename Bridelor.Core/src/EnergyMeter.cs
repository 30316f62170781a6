/*
 * Two structs hold energy meter readings as a fixed block of 32-bit floats, laid out in
 * declaration order so that marshaling maps each field to a fixed byte offset. EnergyMeterValues
 * holds 26 floats, which is 104 bytes. EnergyMeterTHDValues repeats those 26 fields in the same
 * order and appends ten THD values, 144 bytes in all. Because the first 104 bytes match, the front
 * of a THD block can be read with the shorter layout.
 */
using System.Runtime.InteropServices;

namespace Bridelor.Core
{
    /// <summary>
    /// Pack = 8 adds no padding here: every field is a 4-byte float, so alignment stays at 4 and
    /// field n sits at offset 4·n; for example fSpannungL2, the seventh field, sits at offset 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct EnergyMeterValues
    {
        /// <summary>
        /// Each of the phases L1, L2 and L3 has the same six fields in the same order, so a phase
        /// block is 24 bytes; the four Gesamt fields start at offset 72, the three Zaehler fields
        /// at 88, and fNetzfrequenz at 100.
        /// </summary>
        [MarshalAs(UnmanagedType.R4)] public float fSpannungL1;
        [MarshalAs(UnmanagedType.R4)] public float fStromL1;
        [MarshalAs(UnmanagedType.R4)] public float fWirkleistungL1;
        [MarshalAs(UnmanagedType.R4)] public float fBlindleistungL1;
        [MarshalAs(UnmanagedType.R4)] public float fScheinleistungL1;
        [MarshalAs(UnmanagedType.R4)] public float fLeistungsfaktorL1;
        [MarshalAs(UnmanagedType.R4)] public float fSpannungL2;
        [MarshalAs(UnmanagedType.R4)] public float fStromL2;
        [MarshalAs(UnmanagedType.R4)] public float fWirkleistungL2;
        [MarshalAs(UnmanagedType.R4)] public float fBlindleistungL2;
        [MarshalAs(UnmanagedType.R4)] public float fScheinleistungL2;
        [MarshalAs(UnmanagedType.R4)] public float fLeistungsfaktorL2;
        [MarshalAs(UnmanagedType.R4)] public float fSpannungL3;
        [MarshalAs(UnmanagedType.R4)] public float fStromL3;
        [MarshalAs(UnmanagedType.R4)] public float fWirkleistungL3;
        [MarshalAs(UnmanagedType.R4)] public float fBlindleistungL3;
        [MarshalAs(UnmanagedType.R4)] public float fScheinleistungL3;
        [MarshalAs(UnmanagedType.R4)] public float fLeistungsfaktorL3;
        [MarshalAs(UnmanagedType.R4)] public float fWirkleistungGesamt;
        [MarshalAs(UnmanagedType.R4)] public float fBlindleistungGesamt;
        [MarshalAs(UnmanagedType.R4)] public float fScheinleistungGesamt;
        [MarshalAs(UnmanagedType.R4)] public float fLeistungsfaktorGesamt;
        [MarshalAs(UnmanagedType.R4)] public float fZaehlerWirkenergie;
        [MarshalAs(UnmanagedType.R4)] public float fZaehlerBlindenergie;
        [MarshalAs(UnmanagedType.R4)] public float fZaehlerScheinenergie;
        [MarshalAs(UnmanagedType.R4)] public float fNetzfrequenz;
    }

    /// <summary>
    /// Its first 26 fields must stay identical in order and type to EnergyMeterValues; any change
    /// to field order, type or count in either struct shifts every later offset, and later fields
    /// then read the wrong four bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct EnergyMeterTHDValues
    {
        [MarshalAs(UnmanagedType.R4)] public float fSpannungL1;
        [MarshalAs(UnmanagedType.R4)] public float fStromL1;
        [MarshalAs(UnmanagedType.R4)] public float fWirkleistungL1;
        [MarshalAs(UnmanagedType.R4)] public float fBlindleistungL1;
        [MarshalAs(UnmanagedType.R4)] public float fScheinleistungL1;
        [MarshalAs(UnmanagedType.R4)] public float fLeistungsfaktorL1;
        [MarshalAs(UnmanagedType.R4)] public float fSpannungL2;
        [MarshalAs(UnmanagedType.R4)] public float fStromL2;
        [MarshalAs(UnmanagedType.R4)] public float fWirkleistungL2;
        [MarshalAs(UnmanagedType.R4)] public float fBlindleistungL2;
        [MarshalAs(UnmanagedType.R4)] public float fScheinleistungL2;
        [MarshalAs(UnmanagedType.R4)] public float fLeistungsfaktorL2;
        [MarshalAs(UnmanagedType.R4)] public float fSpannungL3;
        [MarshalAs(UnmanagedType.R4)] public float fStromL3;
        [MarshalAs(UnmanagedType.R4)] public float fWirkleistungL3;
        [MarshalAs(UnmanagedType.R4)] public float fBlindleistungL3;
        [MarshalAs(UnmanagedType.R4)] public float fScheinleistungL3;
        [MarshalAs(UnmanagedType.R4)] public float fLeistungsfaktorL3;
        [MarshalAs(UnmanagedType.R4)] public float fWirkleistungGesamt;
        [MarshalAs(UnmanagedType.R4)] public float fBlindleistungGesamt;
        [MarshalAs(UnmanagedType.R4)] public float fScheinleistungGesamt;
        [MarshalAs(UnmanagedType.R4)] public float fLeistungsfaktorGesamt;
        [MarshalAs(UnmanagedType.R4)] public float fZaehlerWirkenergie;
        [MarshalAs(UnmanagedType.R4)] public float fZaehlerBlindenergie;
        [MarshalAs(UnmanagedType.R4)] public float fZaehlerScheinenergie;
        [MarshalAs(UnmanagedType.R4)] public float fNetzfrequenz;
        /// <summary>
        /// The THD fields begin at offset 104, exactly where EnergyMeterValues ends: six
        /// fTHD_Spannung values come first, then four fTHD_Strom values, ending with fTHD_StromN at
        /// offset 140.
        /// </summary>
        [MarshalAs(UnmanagedType.R4)] public float fTHD_SpannungL1N;
        [MarshalAs(UnmanagedType.R4)] public float fTHD_SpannungL2N;
        [MarshalAs(UnmanagedType.R4)] public float fTHD_SpannungL3N;
        [MarshalAs(UnmanagedType.R4)] public float fTHD_SpannungL12;
        [MarshalAs(UnmanagedType.R4)] public float fTHD_SpannungL32;
        [MarshalAs(UnmanagedType.R4)] public float fTHD_SpannungL13;
        [MarshalAs(UnmanagedType.R4)] public float fTHD_StromL1;
        [MarshalAs(UnmanagedType.R4)] public float fTHD_StromL2;
        [MarshalAs(UnmanagedType.R4)] public float fTHD_StromL3;
        [MarshalAs(UnmanagedType.R4)] public float fTHD_StromN;
    }
}
