/*
 * Holds internal HMI items with fixed starting values and forwards alarm list sort choices to
 * AlarmServer. The static constructor creates every item first and then subscribes four handlers,
 * one per alarm sort option. Each handler writes one AlarmServer setting when its item turns true.
 */
using Bridelor.Core;
using System;
using System.ComponentModel;

namespace GarreZa.HMI
{
	public static class VariablesIntern
	{
		public static ItemVariable PasswordSettings;
		public static ItemVariable PasswordExit;
		public static ItemVariable bSeqReset;
		public static ItemVariable nParameterSize;
		public static ItemVariable HwZoneButtonsSortingDefault;
		public static ItemVariable HwZoneButtonsSortingAlphabetical;
		public static ItemVariable SeqButtonsSortingDefault;
		public static ItemVariable SeqButtonsSortingAlphabetical;
		public static ItemVariable AlarmListSortTime;
		public static ItemVariable AlarmListSortSeverity;
		public static ItemVariable AlarmListSortAsc;
		public static ItemVariable AlarmListSortDesc;

		/// <summary>
		/// Runs on first access to any member. The sort options come in pairs, such as
		/// time/severity and ascending/descending, that act as exclusive choices.
		/// </summary>
		static VariablesIntern()
		{
			PasswordSettings = new ItemIntern("PasswordSettings", "4444", true);
			PasswordExit = new ItemIntern("PasswordExit", "1345", true);
			bSeqReset = new ItemIntern("bSeqReset", false, false);
			nParameterSize = new ItemIntern("nParameterSize", 305, true);
			HwZoneButtonsSortingDefault = new ItemIntern("HwZoneButtonsSortingDefault", true, true);
			HwZoneButtonsSortingAlphabetical = new ItemIntern("HwZoneButtonsSortingAlphabetical", false, true);
			SeqButtonsSortingDefault = new ItemIntern("SeqButtonsSortingDefault", true, true);
			SeqButtonsSortingAlphabetical = new ItemIntern("SeqButtonsSortingAlphabetical", false, true);
			// The four alarm sort items are created before their handlers are subscribed, so these
			// starting values cannot reach AlarmServer through the handlers here.
			AlarmListSortTime = new ItemIntern("AlarmListSortTime", true, true);
			AlarmListSortSeverity = new ItemIntern("AlarmListSortSeverity", false, true);
			AlarmListSortAsc = new ItemIntern("AlarmListSortAsc", false, true);
			AlarmListSortDesc = new ItemIntern("AlarmListSortDesc", true, true);

			// Only the alarm list items get handlers in this class. The hardware zone and sequence
			// button sorting pairs have none here.
			AlarmListSortTime.ValueChanged += AlarmListSortTime_ValueChanged;
			AlarmListSortSeverity.ValueChanged += AlarmListSortSeverity_ValueChanged;
			AlarmListSortAsc.ValueChanged += AlarmListSortAsc_ValueChanged;
			AlarmListSortDesc.ValueChanged += AlarmListSortDesc_ValueChanged;
		}

		#region Private methods

		/// <summary>
		/// Reacts only to true. Setting an option to false changes nothing, so the other option of
		/// the pair has to be set to true.
		/// </summary>
		private static void AlarmListSortDesc_ValueChanged(object sender, ItemValueChangedEventArgs e)
		{
			// The type check skips values that are not Boolean, so these values, like false, leave
			// AlarmServer unchanged. Example: setting AlarmListSortAsc to true makes the direction
			// Ascending, while AlarmListSortDesc keeps its own value unless other code clears it.
			if (e.Value is Boolean && (Boolean)e.Value == true)
			{
				AlarmServer.AlarmSortDirection = ListSortDirection.Descending;
			}
		}

		private static void AlarmListSortAsc_ValueChanged(object sender, ItemValueChangedEventArgs e)
		{
			if (e.Value is Boolean && (Boolean)e.Value == true)
			{
				AlarmServer.AlarmSortDirection = ListSortDirection.Ascending;
			}
		}

		private static void AlarmListSortSeverity_ValueChanged(object sender, ItemValueChangedEventArgs e)
		{
			if (e.Value is Boolean && (Boolean)e.Value == true)
			{
				// Time and severity both write the same SortProperty, so whichever was last set to
				// true decides the order.
				AlarmServer.SortProperty = AlarmListSortProperty.Severity;
			}
		}

		private static void AlarmListSortTime_ValueChanged(object sender, ItemValueChangedEventArgs e)
		{
			if (e.Value is Boolean && (Boolean)e.Value == true)
			{
				// AlarmListSortTime maps to the DateTime sort property.
				AlarmServer.SortProperty = AlarmListSortProperty.DateTime;
			}
		}

        #endregion Private methods
    }
}
