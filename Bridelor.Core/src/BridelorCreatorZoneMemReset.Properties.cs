/*
 * Names each property of BridelorCreatorZoneMemReset that can announce a change. The zone's
 * setters pass these members to OnPropertyChanged instead of string names, so a new notifying
 * property needs a member here first.
 */
#pragma warning disable 1591

namespace Bridelor.Core
{
	using System.ComponentModel.DataAnnotations;

	using Bridelor.Core.BridelorCreatorTypes.Zones;

	public enum BridelorCreatorZoneMemResetProperty
	{
		/// <summary>
		/// No values are given, so Parent is 0 and each later member is one higher; inserting a
		/// member renumbers all members that follow it.
		/// </summary>
		Parent,
		VariableName,
		Expression,
		VirtualInput,
		VirtualInputFullyQualified,
		InputDescription,
		VirtualInputInverted,
		InvertedImageVisibility,
		VirtualInputDelay,
		InputDelayParameter,
		DeclarationAsHardwareInput,
		GhostMode,
		GhostModeDelay,
		InputMode,
		InputAnalogSetpoint,
		InputAnalogSetpointParameter,
		InputParameter,
		InputAnalogFunction,
		InputParameterList,
		ShowInputParameterList,
		WindowPositiveParameter,
		WindowNegativeParameter,
		InputExpressionInternal,
		InputExpression,
		VirtualOutput,
		VirtualOutputFullyQualified,
		OutputDescription,
		OutputGroup,
		DeclarationAsHardwareOutput,
		OutputMode,
		OutputAnalogValue,
		OutputAnalogSetpointParameter,
		OutputParameterList,
		ShowOutputParameterList,
		OutputDistribution,
		OutputDistributionStored,
		InputVariable,
		OutputVariable,
		HmiZoneAnalogVariable,
		HmiZoneSetpointParameterVariable,
		HmiZoneInputParameterVariable,
		HmiZoneWindowPosParameterVariable,
		HmiZoneWindowNegParameterVariable
	}
}
