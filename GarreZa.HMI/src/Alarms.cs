/*
 * Holds static alarm item fields and ADS and OPC UA Init overloads, which Controller.Init calls
 * while setting up the matching PLC connection.
 */
using Bridelor.Core;

namespace GarreZa.HMI
{
	public static class Alarms
	{
		// Test Alarms
		public static ItemAlarm g_HMI_bTestAlarm02;
		public static ItemAlarm g_HMI_bTestAlarm03;
		public static ItemAlarm g_HMI_bTestAlarm04;
		public static ItemAlarm g_HMI_bTestAlarm05;
		public static ItemAlarm g_HMI_bTestAlarm06;

		#region Public methods

		public static void Init(AdsController c)
		{
		}

		public static void Init(OpcController c)
		{
		}

		#endregion Public methods
	}
}
