/*
 * Orders DataGridView rows by the ItemAlarm in each Tag: newest AlarmInDateTime first, then by
 * AlarmText for equal times.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Bridelor.Core
	{
	class AlarmListRowComparer : IComparer
		{
		#region IComparer Member

		public int Compare(object x, object y)
			{
			DataGridViewRow tx = (DataGridViewRow)x;
			DataGridViewRow ty = (DataGridViewRow)y;

			ItemAlarm item1 = tx.Tag as ItemAlarm;
			ItemAlarm item2 = ty.Tag as ItemAlarm;

			// Negation reverses the date order; rows at 10:00 and 09:00 give -1, so the 10:00 row
			// comes first.
			int tmpInt = DateTime.Compare(item1.AlarmInDateTime, item2.AlarmInDateTime) * -1;

			if (tmpInt == 0)
				tmpInt = string.Compare(item1.AlarmText, item2.AlarmText);

			return tmpInt;
			}

		#endregion IComparer Member
		}
	}
