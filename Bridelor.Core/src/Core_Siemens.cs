/*
 * Enums for Siemens PLC access: connection types with fixed numeric codes, and the data types of a
 * tag value.
 */
using System;

using PLC = DotNetSiemensPLCToolBoxLibrary.Communication;

namespace Bridelor.Core
{
    public enum SiemensControllerConnectionType
    {
        ISO_over_TCP = 122,

        ISO_over_TCP_CP_243 = 123,

        IBHLinkS7 = 223,

        ISO_over_TCP_Managed = 9122,
    }

    public enum SiemensDataType
    {
        /// <summary>
        /// Bool is 0 and each later member adds one, so LReal is 22, and inserting a member
        /// renumbers every member after it.
        /// </summary>
        Bool = 0,
        Int,
        Dint,
        Byte,
        SByte,
        Word,
        Dword,
        Float,
        String,
        DateTime,
        Time,
        Date,
        S5Time,
        BCDByte,
        BCDWord,
        BCDDWord,
        TimeOfDay,
        ByteArray,
        CharArray,
        Struct,
        LInt,
        LWord,
        LReal
    };
}
