/*
 * Value sets that describe PLC programs: comparison and fault modes, TwinCAT data types, parameter
 * directions and layers, step and zone types, target controllers and licence levels. Several enums
 * carry explicit numbers, so a member is known by its value rather than by its place in the list,
 * and enums that look alike do not share numbering. System.ComponentModel supplies the Browsable
 * attribute that hides one input mode from property grids.
 */
using System.ComponentModel;

namespace Bridelor.Core
{
    /// <summary>
    /// Shares the numbers 0 to 5 with CmzParameterMode, but from 6 on they differ: here 6 is
    /// Expression and 7 is NotEquals, while there 6 is NotEquals and 7 is Window, so casting one
    /// enum to the other changes the meaning.
    /// </summary>
    public enum CMZExpressionMode
    {
        None,
        GreaterThan,
        LessThan,
        Equals,
        GreaterEquals,
        LessEquals,
        Expression,
        NotEquals
    }

    public enum CmzFaultMode
    {
        SequenceFault,
        FatalFaults,
        GateFortressFaults,
        WarningFaults
    }

    public enum CmzParameterMode
    {
        None,
        GreaterThan,
        LessThan,
        Equals,
        GreaterEquals,
        LessEquals,
        NotEquals,
        Window
    }

    /// <summary>
    /// The numbering has gaps: NONE to LREAL are 0 to 5, SINT restarts at 16 so USINT through DT
    /// become 17 to 24, then STRING is 30, BOOL is 33, WORD is 40 and DWORD is 41.
    /// </summary>
    public enum ParameterTwinCatType
    {
        NONE,
        BYTE,
        INT,
        DINT,
        REAL,
        LREAL,
        SINT = 16,
        USINT,
        UINT,
        UDINT,
        LINT,
        ULINT,
        TIME,
        DATE,
        DT,
        STRING = 30,
        BOOL = 33,
        WORD = 40,
        DWORD
    }

    public enum ParameterType
    {
        In,
        Out,
        InOut,
        None,
        CMZ_REAL,
        CMZ_VAR
    }

    public enum BridelorCreatorBasicLibVersion
    {
        Version303,
        /// <summary>
        /// Basic library 3.02. Added after Version303 so stored numbers keep their meaning; its
        /// code-block generator is not part of this version.
        /// </summary>
        V302
    }

    public enum BridelorCreatorDriverInputInterface
    {
        None,
        stGlobalInterface,
        stHmiGlobalInterface,
        stHardwareZoneInterface,
        stHmiHardwareZone,
        stSequenceInterface,
        stHmiSequence
    }

    public enum BridelorCreatorLevel
    {
        None,
        Sequence,
        HwZone,
        Plant
    }

    public enum BridelorCreatorParameterLayer
    {
        Plant,
        HwZone,
        Sequence
    }

    public enum BridelorCreatorParameterType
    {
        Input,
        Output
    }

    /// <summary>
    /// Levels rise by ten, so a numeric comparison ranks NoLicense below Express, Express below
    /// Standard and Standard below Professional.
    /// </summary>
    public enum BridelorCreatorProductKeyLevel
    {
        NoLicense = 0,
        Express = 10,
        Standard = 20,
        Professional = 30
    }

    /// <summary>
    /// Declaration order is not numeric order: Jump is 3, CrossSequence 4, Loop 5 and JumpAbsolute
    /// 6, and Enum.GetValues returns the members sorted by value, not as written.
    /// </summary>
    public enum BridelorCreatorStepType
    {
        Step,
        Timer,
        Decision,
        Jump,
        JumpAbsolute = 6,
        CrossSequence = 4,
        Loop = 5,
        CrossSequenceSlave = 7
    }

    public enum BridelorCreatorSystemZoneType
    {
        DecisionPath1,
        DecisionPath1Inv,
        DecisionPath2,
        DecisionPath2Inv,
        DecisionXOR,
        CrossSequenceMasterSetter,
        CrossSequenceMasterGetter,
        CrossSequenceSlaveSetter,
        CrossSequenceSlaveGetter,
        Timer,
        RepeaterSet,
        RepeaterReset,
        None
    }

    public enum BridelorCreatorTargetSystemCommunication
    {
        ADS,
        OpcUa
    }

    public enum BridelorCreatorTargetSystemsInternal
    {
        BeckhoffTwinCAT3,
        BeckhoffTwinCAT3OpcUa,
        BoschctrlXCORE,
        BoschctrlXCOREvirtual,
        Lenzec520,
        RaspberryPiCoDeSysRTE,
        CoDeSysControlWin,
        CoDeSysControlWin64,
        KunbusRevPiCore3Plus,
        KunbusRevPiCore3,
        KunbusRevPiCore,
        PLCnextSlAXC,
        KebaDU3x0,
        /// <summary>
        /// The members above are 0 to 12, and CustomOpcUa stands apart at 1000.
        /// </summary>
        CustomOpcUa = 1000
    }

    /// <summary>
    /// Equals is 0 here, unlike CmzParameterMode, where 0 is None and Equals is 3.
    /// </summary>
    public enum BridelorCreatorZoneAnalogFunction
    {
        Equals,
        GreaterThan,
        LessThan,
        GreaterEquals,
        LessEquals,
        Window
    }

    public enum BridelorCreatorZoneSignalMode
    {
        Digital,
        AnalogValue,
        AnalogParameter,
        ParameterList
    }

    /// <summary>
    /// Shares member names with BridelorCreatorZoneSignalMode but not their numbers: ParameterList
    /// is 3 there and 4 here, because Expression takes 3.
    /// </summary>
    public enum BridelorCreatorZoneSignalModeIn
    {
        Digital,
        AnalogValue,
        AnalogParameter,
        /// <summary>
        /// Hidden from property grids and other designers that honour Browsable, yet still a valid
        /// value in code.
        /// </summary>
        [Browsable(false)]
        Expression,
        ParameterList,
        ParameterInput
    }

    public enum BridelorDriverType
    {
        None,
        Axis10PosV1,
        Drive1FwdRwd,
        Drive3FwdRwd
    }

    public enum BridelorParameterListType
    {
        In,
        Out
    }

    public enum BridelorPlcCodeVariableType
    {
        IN,
        OUT,
        IN_OUT,
        LOCAL,
        LOCAL_CONSTANT,
        LOCAL_RETAIN,
        LOCAL_PERSISTENT
    }
}
