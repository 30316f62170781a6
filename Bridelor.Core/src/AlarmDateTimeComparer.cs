using System.Collections.Generic;

namespace Bridelor.Core
	{
	/// <summary>
	/// To keep the AlarmHistory in a sort order by date
	/// </summary>
	public class AlarmDateTimeComparer : IComparer<ItemAlarm>
		{
		/// <summary>
		/// Sorts newest first by AlarmInDateTime; a null on either side counts as equal, so nulls
		/// stay where they are.
		/// </summary>
		public int Compare(ItemAlarm x, ItemAlarm y)
			{
			if (x == null || y == null)
				return 0;

			// Negating the comparison reverses the order, so later times come before earlier ones.
			return x.AlarmInDateTime.CompareTo(y.AlarmInDateTime) * -1;
			}
		}
	}
