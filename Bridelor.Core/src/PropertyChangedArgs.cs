/*
 * Holds one ready-made PropertyChangedEventArgs per property name as a static readonly field, so
 * code raising PropertyChanged passes the same instance each time instead of allocating a new one
 * per change. Each field is built from nameof of itself, which makes its PropertyName exactly the
 * field's name, and listeners see only that string. The type initializer creates all instances
 * once, before the first field is read, and no field depends on another, so their order changes
 * nothing. PropertyIds adds no fields, so reading PropertyIds.Address yields this class's very
 * instance, since static fields are not copied into a derived class.
 */
using System.ComponentModel;

namespace Bridelor.Core
{
    /// <summary>
    /// Cached change-notification arguments, one per property name, shared by the contact
    /// details, the CMZ entries (as PropertyIds) and the zones (as PropertyChangedArgs and as
    /// BridelorCreatorZoneBase.PropertyNames).
    /// InvertedImageVisibility and KeepAliveImageVisibility are raised by the zones together with
    /// VirtualInputInverted and KeepAlive, although no property of the model carries these names.
    /// </summary>
    public class PropertyChangedArgs
    {
        /// <summary>
        /// nameof inside a field's own initializer names that field, so this argument's
        /// PropertyName is "Address". Renaming the field renames the string, and any binding or
        /// handler that matches on the old name stops receiving the change.
        /// </summary>
        public static readonly PropertyChangedEventArgs Address = new PropertyChangedEventArgs(nameof(Address));
        /// <summary>
        /// Sharing one instance among all raisers works because the PropertyName of a
        /// PropertyChangedEventArgs cannot be changed after construction.
        /// </summary>
        public static readonly PropertyChangedEventArgs AutoReset = new PropertyChangedEventArgs(nameof(AutoReset));
        public static readonly PropertyChangedEventArgs Company = new PropertyChangedEventArgs(nameof(Company));
        public static readonly PropertyChangedEventArgs Country = new PropertyChangedEventArgs(nameof(Country));
        /// <summary>
        /// DeclarationAsHardwareInput, DeclarationAsHardwareOutput and DeclarationAsInput are
        /// distinct names, so a listener watching one is not told when another changes.
        /// </summary>
        public static readonly PropertyChangedEventArgs DeclarationAsHardwareInput = new PropertyChangedEventArgs(nameof(DeclarationAsHardwareInput));
        public static readonly PropertyChangedEventArgs DeclarationAsHardwareOutput = new PropertyChangedEventArgs(nameof(DeclarationAsHardwareOutput));
        public static readonly PropertyChangedEventArgs DeclarationAsInput = new PropertyChangedEventArgs(nameof(DeclarationAsInput));
        public static readonly PropertyChangedEventArgs EmailAddress = new PropertyChangedEventArgs(nameof(EmailAddress));
        public static readonly PropertyChangedEventArgs ErrorDelay = new PropertyChangedEventArgs(nameof(ErrorDelay));
        /// <summary>
        /// Expression and ExpressionInternal are separate notifications. A change reported only
        /// under ExpressionInternal reaches no listener on Expression, and the reverse; the same
        /// holds for InputExpression and InputExpressionInternal.
        /// </summary>
        public static readonly PropertyChangedEventArgs Expression = new PropertyChangedEventArgs(nameof(Expression));
        public static readonly PropertyChangedEventArgs ExpressionInternal = new PropertyChangedEventArgs(nameof(ExpressionInternal));
        public static readonly PropertyChangedEventArgs FaultMode = new PropertyChangedEventArgs(nameof(FaultMode));
        public static readonly PropertyChangedEventArgs FirstName = new PropertyChangedEventArgs(nameof(FirstName));
        public static readonly PropertyChangedEventArgs GhostMode = new PropertyChangedEventArgs(nameof(GhostMode));
        public static readonly PropertyChangedEventArgs GhostModeDelay = new PropertyChangedEventArgs(nameof(GhostModeDelay));
        /// <summary>
        /// nameof yields the simple identifier, so this string is "Guid", just as the Type field's
        /// string is "Type".
        /// </summary>
        public static readonly PropertyChangedEventArgs Guid = new PropertyChangedEventArgs(nameof(Guid));
        public static readonly PropertyChangedEventArgs HmiText = new PropertyChangedEventArgs(nameof(HmiText));
        /// <summary>
        /// Each of the five HmiZone...Variable names has its own instance, so a zone that changes
        /// several of them must raise each one.
        /// </summary>
        public static readonly PropertyChangedEventArgs HmiZoneAnalogVariable = new PropertyChangedEventArgs(nameof(HmiZoneAnalogVariable));
        public static readonly PropertyChangedEventArgs HmiZoneInputParameterVariable = new PropertyChangedEventArgs(nameof(HmiZoneInputParameterVariable));
        public static readonly PropertyChangedEventArgs HmiZoneSetpointParameterVariable = new PropertyChangedEventArgs(nameof(HmiZoneSetpointParameterVariable));
        public static readonly PropertyChangedEventArgs HmiZoneWindowNegParameterVariable = new PropertyChangedEventArgs(nameof(HmiZoneWindowNegParameterVariable));
        public static readonly PropertyChangedEventArgs HmiZoneWindowPosParameterVariable = new PropertyChangedEventArgs(nameof(HmiZoneWindowPosParameterVariable));
        /// <summary>
        /// The string is the all-capital "ID" exactly as written, not "Id".
        /// </summary>
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs(nameof(ID));
        public static readonly PropertyChangedEventArgs InputAnalogFunction = new PropertyChangedEventArgs(nameof(InputAnalogFunction));
        public static readonly PropertyChangedEventArgs InputAnalogSetpoint = new PropertyChangedEventArgs(nameof(InputAnalogSetpoint));
        public static readonly PropertyChangedEventArgs InputAnalogSetpointParameter = new PropertyChangedEventArgs(nameof(InputAnalogSetpointParameter));
        public static readonly PropertyChangedEventArgs InputDelayParameter = new PropertyChangedEventArgs(nameof(InputDelayParameter));
        public static readonly PropertyChangedEventArgs InputDescription = new PropertyChangedEventArgs(nameof(InputDescription));
        public static readonly PropertyChangedEventArgs InputExpression = new PropertyChangedEventArgs(nameof(InputExpression));
        public static readonly PropertyChangedEventArgs InputExpressionInternal = new PropertyChangedEventArgs(nameof(InputExpressionInternal));
        public static readonly PropertyChangedEventArgs InputMode = new PropertyChangedEventArgs(nameof(InputMode));
        /// <summary>
        /// InputParameter, InputParameterList and ParameterInput are three different strings, and
        /// each reaches only listeners on that exact name.
        /// </summary>
        public static readonly PropertyChangedEventArgs InputParameter = new PropertyChangedEventArgs(nameof(InputParameter));
        public static readonly PropertyChangedEventArgs InputParameterList = new PropertyChangedEventArgs(nameof(InputParameterList));
        public static readonly PropertyChangedEventArgs InputVariable = new PropertyChangedEventArgs(nameof(InputVariable));
        public static readonly PropertyChangedEventArgs Inverted = new PropertyChangedEventArgs(nameof(Inverted));
        public static readonly PropertyChangedEventArgs InvertedImageVisibility = new PropertyChangedEventArgs(nameof(InvertedImageVisibility));
        /// <summary>
        /// The paired names are spelled differently: IsDigitalModeInActive uses "InActive", while
        /// IsParameterInputNotActive and IsWindowModeNotActive use "NotActive". A listener must use
        /// each spelling exactly as the field is named.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsDigitalModeActive = new PropertyChangedEventArgs(nameof(IsDigitalModeActive));
        public static readonly PropertyChangedEventArgs IsDigitalModeInActive = new PropertyChangedEventArgs(nameof(IsDigitalModeInActive));
        public static readonly PropertyChangedEventArgs IsParameterInputActive = new PropertyChangedEventArgs(nameof(IsParameterInputActive));
        public static readonly PropertyChangedEventArgs IsParameterInputNotActive = new PropertyChangedEventArgs(nameof(IsParameterInputNotActive));
        public static readonly PropertyChangedEventArgs IsWindowModeActive = new PropertyChangedEventArgs(nameof(IsWindowModeActive));
        public static readonly PropertyChangedEventArgs IsWindowModeNotActive = new PropertyChangedEventArgs(nameof(IsWindowModeNotActive));
        public static readonly PropertyChangedEventArgs KeepAlive = new PropertyChangedEventArgs(nameof(KeepAlive));
        public static readonly PropertyChangedEventArgs KeepAliveImageVisibility = new PropertyChangedEventArgs(nameof(KeepAliveImageVisibility));
        /// <summary>
        /// LanguageItems is one notification for the whole property, not one per item.
        /// </summary>
        public static readonly PropertyChangedEventArgs LanguageItems = new PropertyChangedEventArgs(nameof(LanguageItems));
        public static readonly PropertyChangedEventArgs LastName = new PropertyChangedEventArgs(nameof(LastName));
        public static readonly PropertyChangedEventArgs OutputAnalogSetpointParameter = new PropertyChangedEventArgs(nameof(OutputAnalogSetpointParameter));
        public static readonly PropertyChangedEventArgs OutputAnalogValue = new PropertyChangedEventArgs(nameof(OutputAnalogValue));
        public static readonly PropertyChangedEventArgs OutputDescription = new PropertyChangedEventArgs(nameof(OutputDescription));
        /// <summary>
        /// OutputDistribution and OutputDistributionStored are separate notifications, so raising
        /// one does not raise the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs OutputDistribution = new PropertyChangedEventArgs(nameof(OutputDistribution));
        public static readonly PropertyChangedEventArgs OutputDistributionStored = new PropertyChangedEventArgs(nameof(OutputDistributionStored));
        public static readonly PropertyChangedEventArgs OutputGroup = new PropertyChangedEventArgs(nameof(OutputGroup));
        public static readonly PropertyChangedEventArgs OutputHmiReset = new PropertyChangedEventArgs(nameof(OutputHmiReset));
        public static readonly PropertyChangedEventArgs OutputMode = new PropertyChangedEventArgs(nameof(OutputMode));
        public static readonly PropertyChangedEventArgs OutputParameterList = new PropertyChangedEventArgs(nameof(OutputParameterList));
        public static readonly PropertyChangedEventArgs OutputVariable = new PropertyChangedEventArgs(nameof(OutputVariable));
        public static readonly PropertyChangedEventArgs Parameter = new PropertyChangedEventArgs(nameof(Parameter));
        public static readonly PropertyChangedEventArgs ParameterInput = new PropertyChangedEventArgs(nameof(ParameterInput));
        public static readonly PropertyChangedEventArgs ParameterMode = new PropertyChangedEventArgs(nameof(ParameterMode));
        /// <summary>
        /// Parent and ZoneMemParent are different names, so a handler on Parent does not hear
        /// ZoneMemParent changes.
        /// </summary>
        public static readonly PropertyChangedEventArgs Parent = new PropertyChangedEventArgs(nameof(Parent));
        public static readonly PropertyChangedEventArgs PostalCode = new PropertyChangedEventArgs(nameof(PostalCode));
        public static readonly PropertyChangedEventArgs Section = new PropertyChangedEventArgs(nameof(Section));
        /// <summary>
        /// ShowInputParameterList and ShowOutputParameterList are reported apart from
        /// InputParameterList and OutputParameterList.
        /// </summary>
        public static readonly PropertyChangedEventArgs ShowInputParameterList = new PropertyChangedEventArgs(nameof(ShowInputParameterList));
        public static readonly PropertyChangedEventArgs ShowOutputParameterList = new PropertyChangedEventArgs(nameof(ShowOutputParameterList));
        public static readonly PropertyChangedEventArgs TelephoneNumber = new PropertyChangedEventArgs(nameof(TelephoneNumber));
        public static readonly PropertyChangedEventArgs Town = new PropertyChangedEventArgs(nameof(Town));
        public static readonly PropertyChangedEventArgs Type = new PropertyChangedEventArgs(nameof(Type));
        public static readonly PropertyChangedEventArgs VariableName = new PropertyChangedEventArgs(nameof(VariableName));
        /// <summary>
        /// VariableNameFullyQualified, VirtualInputFullyQualified and VirtualOutputFullyQualified
        /// are reported apart from VariableName, VirtualInput and VirtualOutput. A change reported
        /// only under the short name does not reach listeners on the fully qualified one.
        /// </summary>
        public static readonly PropertyChangedEventArgs VariableNameFullyQualified = new PropertyChangedEventArgs(nameof(VariableNameFullyQualified));
        public static readonly PropertyChangedEventArgs VirtualInput = new PropertyChangedEventArgs(nameof(VirtualInput));
        /// <summary>
        /// nameof keeps the trailing digits, giving "VirtualInputDecisionPath1" here and
        /// "VirtualInputDecisionPath2" below.
        /// </summary>
        public static readonly PropertyChangedEventArgs VirtualInputDecisionPath1 = new PropertyChangedEventArgs(nameof(VirtualInputDecisionPath1));
        public static readonly PropertyChangedEventArgs VirtualInputDecisionPath2 = new PropertyChangedEventArgs(nameof(VirtualInputDecisionPath2));
        public static readonly PropertyChangedEventArgs VirtualInputDelay = new PropertyChangedEventArgs(nameof(VirtualInputDelay));
        public static readonly PropertyChangedEventArgs VirtualInputFullyQualified = new PropertyChangedEventArgs(nameof(VirtualInputFullyQualified));
        public static readonly PropertyChangedEventArgs VirtualInputInverted = new PropertyChangedEventArgs(nameof(VirtualInputInverted));
        public static readonly PropertyChangedEventArgs VirtualOutput = new PropertyChangedEventArgs(nameof(VirtualOutput));
        public static readonly PropertyChangedEventArgs VirtualOutputFullyQualified = new PropertyChangedEventArgs(nameof(VirtualOutputFullyQualified));
        /// <summary>
        /// WindowNegativeParameter and WindowPositiveParameter are separate from the
        /// HmiZoneWindowNegParameterVariable and HmiZoneWindowPosParameterVariable names above.
        /// </summary>
        public static readonly PropertyChangedEventArgs WindowNegativeParameter = new PropertyChangedEventArgs(nameof(WindowNegativeParameter));
        public static readonly PropertyChangedEventArgs WindowPositiveParameter = new PropertyChangedEventArgs(nameof(WindowPositiveParameter));
        /// <summary>
        /// To add a property name, add a field here whose nameof names that same field. A nameof of
        /// a different field would give that other name, and the new argument would announce the
        /// wrong property.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZoneMemParent = new PropertyChangedEventArgs(nameof(ZoneMemParent));
    }
}
