/*
 * Contracts for creator items: zone inputs and outputs with their signal modes, parameters and HMI
 * variables, and expressions linked in both directions to the variables they use. An expression
 * item lists the variables it reads in UsedItems, and each such variable lists the expressions
 * that point at it in References. UpdateNameInReferences receives the old and new fully qualified
 * names. Parsing goes through TryParseExpression, which takes a PlcOpenParser and a set of known
 * variables.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Bridelor.Core
{
    public interface IBridelorCreatorStepCrossSequence
    {
        Guid CrossSequenceID { get; set; }
    }

    public interface IBridelorCreatorZoneIn
    {
        int VirtualInputDelay { get; set; }

        string VirtualInput { get; set; }

        /// <summary>
        /// Read-only, unlike VirtualInput, so callers set the short name and can only read the
        /// fully qualified one.
        /// </summary>
        string VirtualInputFullyQualified { get; }

        bool VirtualInputInverted { get; set; }

        bool GhostMode { get; set; }

        int GhostModeDelay { get; set; }

        /// <summary>
        /// Uses the In variant of the signal mode, which adds Expression and ParameterInput to the
        /// choices the output side has.
        /// </summary>
        BridelorCreatorZoneSignalModeIn InputMode { get; set; }

        BridelorCreatorZoneAnalogFunction InputAnalogFunction { get; set; }

        double InputAnalogSetpoint { get; set; }

        BridelorCreatorParameter InputParameter { get; set; }

        BridelorCreatorParameter InputDelayParameter { get; set; }

        BridelorCreatorParameter InputAnalogSetpointParameter { get; set; }

        BridelorParameterList InputParameterList { get; set; }

        bool ShowInputParameterList { get; set; }

        BridelorCreatorParameter WindowPositiveParameter { get; set; }

        BridelorCreatorParameter WindowNegativeParameter { get; set; }

        bool DeclarationAsHardwareInput { get; set; }

        string InputDescription { get; set; }

        ItemVariable InputVariable { get; set; }

        void DeactivateOnlineStateInput();

        ItemVariable HmiZoneAnalogVariable { get; set; }

        ItemVariable HmiZoneSetpointParameterVariable { get; set; }

        ItemVariable HmiZoneInputParameterVariable { get; set; }

        ItemVariable HmiZoneWindowPosParameterVariable { get; set; }

        ItemVariable HmiZoneWindowNegParameterVariable { get; set; }
    }

    public interface IBridelorCreatorZoneOut
    {
        string VirtualOutput { get; set; }

        string VirtualOutputFullyQualified { get; }

        string OutputGroup { get; set; }

        BridelorCreatorZoneSignalMode OutputMode { get; set; }

        double OutputAnalogValue { get; set; }

        BridelorCreatorParameter OutputAnalogSetpointParameter { get; set; }

        BridelorCreatorParameter OutputDistribution { get; set; }

        bool OutputDistributionStored { get; set; }

        bool DeclarationAsHardwareOutput { get; set; }

        string OutputDescription { get; set; }

        BridelorParameterList OutputParameterList { get; set; }

        bool ShowOutputParameterList { get; set; }

        ItemVariable OutputVariable { get; set; }

        void DeactivateOnlineStateOutput();
    }

    public interface IBridelorExpressionItem
    {
        List<IBridelorParserVariable> UsedItems { get; }

        string Expression { get; set; }

        CMZExpressionMode ExpressionMode { get; }

        string VariableName { get; }

        IBridelorFolderItem Parent { get; set; }

        ParameterTwinCatType Type { get; }

        /// <summary>
        /// errorMessage is an out parameter, so an implementation must assign it on every return
        /// path, including success.
        /// </summary>
        bool TryParseExpression(PlcOpenParser parser, IEnumerable<IBridelorParserVariable> varDict, out string errorMessage);
    }

    public interface IBridelorFolderItem
    {
        ObservableCollection<BridelorCreatorParameter> Parameters { get; }

        string NamePlcOpenCompliant { get; }

        string Name { get; }
    }

    public interface IBridelorParserVariable
    {
        string Name { get; }

        ParameterTwinCatType TwinCatDataType { get; }

        string VariableNameFullyQualified { get; }

        List<IBridelorExpressionItem> References { get; }

        /// <summary>
        /// Both arguments are fully qualified names, in the same form as
        /// VariableNameFullyQualified.
        /// </summary>
        void UpdateNameInReferences(string oldFullyQName, string newFullyQName);
    }
}
