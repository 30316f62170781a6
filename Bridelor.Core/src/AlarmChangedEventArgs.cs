using System;

namespace Bridelor.Core
	{
	/// <summary>
	/// Enthält die Argumente des Ereignisses "Alarm hat sich geändert"
	/// </summary>
	public class AlarmChangedEventArgs : EventArgs
		{
		private ItemAlarm m_itemAlarm;

		/// <summary>
		/// Holds the alarm as passed in; no copy is made, so later changes to it are visible here.
		/// </summary>
		public AlarmChangedEventArgs(ItemAlarm itemAlarm)
			{
			this.m_itemAlarm = itemAlarm;
			}

		/// <summary>
		/// Der geänderte Alarm
		/// </summary>
		public ItemAlarm ItemAlarm
			{
			get { return this.m_itemAlarm; }
			}

		}
	}
