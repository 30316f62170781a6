/*
 * Records alarm changes in an SQLite AlarmHistory table and reads them back by time range. A
 * writable instance handles each AlarmServer.AlarmChanged event by copying the alarm into a cache
 * list, and WriteAlarm hands the whole cache to a BackgroundWorker whenever the worker is idle.
 * When a batch finishes, alarms that arrived in the meantime start another run. The worker turns
 * the alarms into added rows of a local DataTable, and UpdateServer inserts those rows through a
 * data adapter and then removes them. Reads open their own connection and map each result row to a
 * new alarm object.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Data.SqlTypes;

#endregion Using

namespace Bridelor.Core
	{
	/// <summary>
	/// Der Server verwaltet die AlarmHistory in der SQL-Datenbank
	/// </summary>
	class AlarmHistorySqlite : IAlarmHistory
		{
		/// <summary>
		/// Staging table whose columns mirror AlarmHistory; rows wait here in Added state until
		/// they are written, and ID is never filled in.
		/// </summary>
		DataTable dtLocalAlarmHistory;
		BackgroundWorker workerSaveAlarmHistory;
		/// <summary>
		/// Alarms waiting for the worker; WriteAlarm adds to it under a lock on the list itself and
		/// empties it when a batch is handed over.
		/// </summary>
		volatile List<ItemAlarm> cacheListRows = new List<ItemAlarm>();
		bool readOnly;
		string _SQLiteConnectionString;

		/// <summary>
		/// Serializes DoWork, so a background batch and WriteAlarmSynchron never change the
		/// DataTable at the same time.
		/// </summary>
		private readonly object lckObject = new object();

		#region Konstruktion
		internal AlarmHistorySqlite(string SQLiteConnectionString, bool ReadOnly)
			{
			this._SQLiteConnectionString = SQLiteConnectionString;
			this.readOnly = ReadOnly;

			// Read-only instances never subscribe and so only read.
			if(!readOnly)
				AlarmServer.AlarmChanged += new EventHandler<AlarmChangedEventArgs>(AlarmServer_AlarmChanged);

			if (workerSaveAlarmHistory == null)
				{
				workerSaveAlarmHistory = new BackgroundWorker();
				workerSaveAlarmHistory.DoWork += new DoWorkEventHandler(workerSaveAlarmHistory_DoWork);
				workerSaveAlarmHistory.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerSaveAlarmHistory_RunWorkerCompleted);
				}

			if (dtLocalAlarmHistory == null)
				{
				dtLocalAlarmHistory = new DataTable("AlarmHistory");
				dtLocalAlarmHistory.Columns.Add(new DataColumn("ID", typeof(int)));
				dtLocalAlarmHistory.Columns.Add(new DataColumn("AlarmDateTime", typeof(DateTime)));
				dtLocalAlarmHistory.Columns.Add(new DataColumn("AlarmOutDateTime", typeof(DateTime)));
				dtLocalAlarmHistory.Columns.Add(new DataColumn("AlarmAckDateTime", typeof(DateTime)));
				dtLocalAlarmHistory.Columns.Add(new DataColumn("AlarmText", typeof(string)));
				dtLocalAlarmHistory.Columns.Add(new DataColumn("AlarmState", typeof(int)));
				dtLocalAlarmHistory.Columns.Add(new DataColumn("AlarmType", typeof(int)));
				dtLocalAlarmHistory.Columns.Add(new DataColumn("AlarmComment", typeof(string)));
				dtLocalAlarmHistory.Columns.Add(new DataColumn("AlarmAckEmployeeID", typeof(int)));
				}
			}

		#endregion Konstruktion

		#region Schreiben
		internal void AlarmServer_AlarmChanged(object sender, AlarmChangedEventArgs e)
			{
			WriteAlarm(e.ItemAlarm);
			}

		/// <summary>
		/// Alarms cached while the worker was busy get their own run here; null is passed so
		/// nothing is added twice. For example, if three alarms arrived during a batch, this call
		/// sends those three.
		/// </summary>
		void workerSaveAlarmHistory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
			{
			if(cacheListRows.Count > 0)
				WriteAlarm(null);
			}

		internal bool WriteAlarm(ItemAlarm value)
			{
			try
				{
				if (value != null)
					{
					// A new alarm is built from the event's values, so later changes to the
					// original object don't reach the queued entry.
					ItemAlarm neu = new ItemInternAlarm(value.Name, value.AlarmText, false);
					neu.AlarmAckDateTime = value.AlarmAckDateTime;
					neu.AlarmInDateTime = value.AlarmInDateTime;
					neu.AlarmOutDateTime = value.AlarmOutDateTime;
					neu.AlarmAckEmployeeID = value.AlarmAckEmployeeID;
					neu.State = value.State;
					neu.Type = value.Type;

					lock (cacheListRows)
						cacheListRows.Add(neu);
					}

				// The busy check and the drain share one lock, so an alarm added at the same
				// moment lands either in this batch or in the cache left for the completion
				// handler. While the worker is busy, alarms just stay cached.
				lock (cacheListRows)
				if (!workerSaveAlarmHistory.IsBusy)
					{
					ItemAlarm[] itemAlarm = new ItemAlarm[cacheListRows.Count];

					for (int i = 0; i< cacheListRows.Count; i++)
						{
						itemAlarm[i] = cacheListRows[i];
						}

					cacheListRows.Clear();

					// The worker gets an array copy, so the cache can keep filling while the batch
					// is written.
					workerSaveAlarmHistory.RunWorkerAsync(itemAlarm);
					}
				// True also when the alarm was only cached; false only when an exception is
				// thrown.
				return true;
				}
			catch (Exception )
				{
				return false;
				}
			}

		/// <summary>
		/// Writes one alarm on the calling thread and bypasses the cache and the worker; the lock
		/// in DoWork keeps it from overlapping a background batch.
		/// </summary>
		void IAlarmHistory.WriteAlarmSynchron(ItemAlarm item)
			{
			ItemAlarm[] itemAlarm = new ItemAlarm[1];
			itemAlarm[0] = item;
			workerSaveAlarmHistory_DoWork(null, new DoWorkEventArgs(itemAlarm));
			}

		void workerSaveAlarmHistory_DoWork(object sender, DoWorkEventArgs e)
			{
			lock (lckObject)
				{
				ItemAlarm[] itemAlarm = (ItemAlarm[])e.Argument;

				foreach (ItemAlarm item in itemAlarm)
					{
					DataRow row = dtLocalAlarmHistory.NewRow();
					// Null entries are skipped, so an array holding only null adds no rows and
					// UpdateServer finds nothing to write.
					if (item != null)
						{
						row["AlarmDateTime"] = item.AlarmInDateTime;
						// An unset time (DateTime.MinValue) is stored as the earliest SqlDateTime
						// value instead of year 1.
						row["AlarmOutDateTime"] = item.AlarmOutDateTime == DateTime.MinValue ? (DateTime)(SqlDateTime.MinValue) : item.AlarmOutDateTime;
						row["AlarmAckDateTime"] = item.AlarmAckDateTime == DateTime.MinValue ? (DateTime)(SqlDateTime.MinValue) : item.AlarmAckDateTime;
						row["AlarmText"] = item.AlarmText;
						row["AlarmState"] = item.State;
						row["AlarmType"] = item.Type;
						// Comment and employee ID are written as NULL whatever the alarm holds.
						row["AlarmComment"] = DBNull.Value;
						row["AlarmAckEmployeeID"] = DBNull.Value;

						dtLocalAlarmHistory.Rows.Add(row);
						}
					}

				UpdateServer();
				}
			}

		void UpdateServer()
			{
			DataRow[] changedRows;

			// Only rows in Added state are taken, i.e. rows not yet written, including rows left
			// over after a locked-database attempt.
			changedRows = dtLocalAlarmHistory.Select(null, null, DataViewRowState.Added);

			if(changedRows.Length > 0)
				{
				try
				{
					using (SQLiteConnection connection = new SQLiteConnection(this._SQLiteConnectionString))
					{
						using (SQLiteCommand selectCommand = new SQLiteCommand("SELECT AlarmHistory.* FROM AlarmHistory", connection))
						{
							using (SQLiteDataAdapter daAlarmHistory = new SQLiteDataAdapter())
							{
								daAlarmHistory.SelectCommand = selectCommand;
								// The command builder derives the INSERT from the AlarmHistory
								// select, and the adapter uses that INSERT for the added rows.
								SQLiteCommandBuilder sqlBuilder = new SQLiteCommandBuilder(daAlarmHistory);

								int rowCount;
								try
								{
									// Each inserted row is marked Unchanged by the adapter.
									rowCount = daAlarmHistory.Update(changedRows);
								}
								catch (SQLiteException ex)
								{
									// Errors other than "database is locked" raise a system alarm
									// and are logged. On a locked database the rows not yet written
									// stay added, so the next update writes them.
									if (!ex.Message.ToLower().Contains("database is locked"))
									{
										AlarmServer.AddSystemAlarm("SQLiteException in AlarmHistorySqlite.cs (UpdateServer): " + ex.Message);
										Logging.Write(ex);
									}
									else
										return;
								}

								// After any other error the rows are accepted too. They then count
								// as Unchanged and are deleted below, so that batch is dropped,
								// not retried.
								dtLocalAlarmHistory.AcceptChanges();
							}
						}
					}

					// Written rows, now Unchanged, are deleted and accepted so they leave the
					// table, which then holds only rows still waiting. For example, five added
					// rows updated successfully end as five Unchanged rows, which are removed,
					// leaving the table empty.
					DataRow[] unchangedRows;

					unchangedRows = dtLocalAlarmHistory.Select(null, null, DataViewRowState.Unchanged);
						foreach (DataRow row in unchangedRows)
						{
							row.Delete();
						}
						dtLocalAlarmHistory.AcceptChanges();
					}
				catch (SQLiteException)
					{

					}
				}
		}
		#endregion Schreiben

		#region Lesen
		List<ItemAlarm> IAlarmHistory.SearchAlarms(DateTime begin, DateTime end)
			{
			// BETWEEN includes both bounds; newest alarms come first, and alarms with equal times
			// are ordered by state, descending.
			string strQuery = "SELECT * FROM AlarmHistory WHERE AlarmDateTime BETWEEN DATETIME(@begin) AND DATETIME(@end) ORDER BY AlarmDateTime DESC, AlarmState DESC";

			// The fixed pattern and the invariant culture keep the parameters independent of the
			// machine locale: seconds are kept and fractions dropped.
			return ReadRowsAndBuildAlarms(this._SQLiteConnectionString, strQuery, begin.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), end.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
			}

		internal static List<ItemAlarm> SearchAlarms(string ConnectionString, string MachineNumber, DateTime begin, DateTime end)
			{
			// As the instance overload: DATETIME() turns the ISO strings into SQLite's stored form.
			string strQuery = "SELECT * FROM AlarmHistory WHERE AlarmDateTime BETWEEN DATETIME(@begin) AND DATETIME(@end) ORDER BY AlarmDateTime DESC, AlarmState DESC";

			// The machine number is appended to the connection string as its Initial Catalog
			// entry.
			return ReadRowsAndBuildAlarms(ConnectionString + ";Initial Catalog=" + MachineNumber, strQuery, begin.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), end.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
			}

		/// <summary>
		/// The culture argument is not used; the query is the same as in the overload without
		/// culture.
		/// </summary>
		List<ItemAlarm> IAlarmHistory.SearchAlarms(DateTime begin, DateTime end, System.Globalization.CultureInfo culture)
			{
			return ((IAlarmHistory)this).SearchAlarms(begin, end);
			}

		internal static List<ItemAlarm> SearchAlarms(string ConnectionString, string MachineNumber, DateTime begin, DateTime end, System.Globalization.CultureInfo culture)
			{
			return SearchAlarms(ConnectionString, MachineNumber, begin, end);
			}
		/// <summary>
		/// Returns null when the query finds no rows or any exception occurs, and a list only when
		/// at least one row is read; GetAlarms passes that null on to its caller.
		/// </summary>
		private static List<ItemAlarm> ReadRowsAndBuildAlarms(string _SQLiteConnectionString, string strQuery, string begin, string end)
			{
			SQLiteDataReader rsData = null;
			SQLiteCommand cmDBCommand = null;
			List<ItemAlarm> alarms = null;

			using (SQLiteConnection con = new SQLiteConnection(_SQLiteConnectionString))
				{
				try
					{
					con.Open();

					cmDBCommand = new SQLiteCommand();
					cmDBCommand.Connection = con;
					cmDBCommand.CommandText = strQuery;
					cmDBCommand.Parameters.AddWithValue("@begin", begin);
					cmDBCommand.Parameters.AddWithValue("@end", end);

					rsData = cmDBCommand.ExecuteReader();

					if (rsData != null && rsData.HasRows)
						{
						alarms = new List<ItemAlarm>();
						while (rsData.Read())
							{
							// The name stays empty because the table has no column for it.
							ItemAlarm item = new ItemInternAlarm("", (string)rsData["AlarmText"], false);

							item.State = (AlarmState)(int)rsData["AlarmState"];

							item.AlarmInDateTime = (DateTime)rsData["AlarmDateTime"];

							// A NULL type is read as AlarmType.Alarm, and NULL times become
							// DateTime.MinValue, which is also what the writer treats as unset.
							if (rsData["AlarmType"] != DBNull.Value)
								item.Type = (AlarmType)(int)rsData["AlarmType"];
							else
								item.Type = AlarmType.Alarm;

							if (rsData["AlarmOutDateTime"] != DBNull.Value)
								item.AlarmOutDateTime = (DateTime)rsData["AlarmOutDateTime"];
							else
								item.AlarmOutDateTime = DateTime.MinValue;

								{
								// A table without this column raises IndexOutOfRangeException, and
								// the time is then read as unset.
								try
									{
									if (rsData["AlarmAckDateTime"] != DBNull.Value)
										item.AlarmAckDateTime = (DateTime)rsData["AlarmAckDateTime"];
									else
										item.AlarmAckDateTime = DateTime.MinValue;
									}
								catch (IndexOutOfRangeException)
									{
									item.AlarmAckDateTime = DateTime.MinValue;
									}
								}

								{
								// Like the acknowledge time, a missing or NULL employee ID becomes
								// 0.
								try
									{
									if (rsData["AlarmAckEmployeeID"] != DBNull.Value)
										item.AlarmAckEmployeeID = (int)rsData["AlarmAckEmployeeID"];
									else
										item.AlarmAckEmployeeID = 0;
									}
								catch (IndexOutOfRangeException)
									{
									item.AlarmAckEmployeeID = 0;
									}
								}


							alarms.Add(item);
							}
						return alarms;
						}
					else
						return alarms;
					}
				catch (Exception)
					{
					return null;
					}
				}
			}
		#endregion Lesen
		}
	}
