/*
 * Keeps one process-wide alarm history store and answers time-range queries against it. The first
 * Init creates the store from the type of the machine database: AlarmHistorySql for
 * MachineDatabaseSql, AlarmHistorySqlite for MachineDatabaseSqlite. GetAlarms only delegates to
 * that store and passes Culture along when one has been set.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Bridelor.Core
	{
	/// <summary>
	/// Der Server verwaltet die AlarmHistory in der SQL-Datenbank
	/// </summary>
	public static class AlarmHistoryServer
		{
		internal static IAlarmHistory history;
		private static CultureInfo culture = null;

		public static bool Init(IMachineDatabase machineDatabase)
			{
			return Init(machineDatabase, false);
			}

		/// <summary>
		/// When not read-only, the table check runs before the store is created. Later calls keep
		/// the first store even if they pass another database or flag, and the method returns true
		/// in every case, including database types that match neither branch.
		/// </summary>
		public static bool Init(IMachineDatabase machineDatabase, bool ReadOnly)
			{
			if(ReadOnly == false)
				machineDatabase.CheckAlarmHistoryTable();

			if (machineDatabase is MachineDatabaseSql)
				{
				if (AlarmHistoryServer.history == null)
					{
					AlarmHistoryServer.history = new AlarmHistorySql(machineDatabase.ConnectionString, ReadOnly);
					}
				}
			else
				if (machineDatabase is MachineDatabaseSqlite)
					{
					if (AlarmHistoryServer.history == null)
						{
						AlarmHistoryServer.history = new AlarmHistorySqlite(machineDatabase.ConnectionString, ReadOnly);
						}
					}
			return true;
			}

		/// <summary>
		/// Gets/Sets culture to use for date/time conversion
		/// </summary>
		public static CultureInfo Culture
			{
			get
				{ return AlarmHistoryServer.culture; }

			set
				{ AlarmHistoryServer.culture = value; }
			}

		/// <summary>
		/// Ermittelt alle abgespeicherten Alarme, der angegeben Zeit zwischen <paramref name="begin"/>
		/// und <paramref name="end"/>
		/// </summary>
		public static List<ItemAlarm> GetAlarms (DateTime begin, DateTime end)
			{
			// Without a prior Init this gives an empty list, whatever the range.
			if (AlarmHistoryServer.history != null)
				{
				if (AlarmHistoryServer.culture == null)
					return AlarmHistoryServer.history.SearchAlarms(begin, end);
				else
					return AlarmHistoryServer.history.SearchAlarms(begin, end, culture);
				}
			else
				return new List<ItemAlarm>();
			}
		}
	}
