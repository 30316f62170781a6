/*
 * Collects process values into rows and writes them in batches to a SQL Server table, saving
 * failed batches to local XML files. In timer mode (positive interval) or on ValueChanged events
 * of trigger columns, WriteSqlData is called. It builds one row from the configured columns,
 * queues it under a lock, and hands the whole queue to a BackgroundWorker whenever the worker is
 * idle. The worker stages the rows in dtLocalSqlData, and UpdateServer inserts every Added row
 * through a SqlDataAdapter and command builder, then empties the table. The outcome passes through
 * RunWorkerCompleted and is posted to the constructor's SynchronizationContext, which raises
 * WriteSqlDataCompleted with the measured write time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using Timer = System.Timers.Timer;

namespace Bridelor.Core.DataCollector
{
    public class DataCollectorSql : IDataCollector
    {
        #region declarations

        /// <summary>
        /// Staging table whose Added rows are the pending inserts; after a successful write it is
        /// emptied, after a failed one the rows the server did not take stay Added and go out again
        /// with the next batch.
        /// </summary>
        public DataTable dtLocalSqlData;
        public DataSet dsLocalSqlData;
        /// <summary>
        /// Reused for every write; UpdateServer replaces its SelectCommand each time and recreates
        /// the command builder, which derives the INSERT from that select.
        /// </summary>
        public SqlDataAdapter daSqlData;
        private SqlCommandBuilder scbProcValues;
        /// <summary>
        /// Runs DoWork on a thread-pool thread; only one batch is in flight at a time, because
        /// WriteSqlData starts it only while IsBusy is false.
        /// </summary>
        public BackgroundWorker workerWriteSqlData;
        /// <summary>
        /// Rows built while the worker is busy wait here; they leave only when a later WriteSqlData
        /// call finds the worker idle.
        /// </summary>
        private List<Dictionary<string, object>> cacheListRows;
        /// <summary>
        /// Restarted when a batch is handed to the worker and stopped in UpdateServer; its elapsed
        /// milliseconds become the Period of the completion event.
        /// </summary>
        private Stopwatch stopWatchSqlWrite;
        private int interval;
        private Timer timerSqlData, timerSqlDataEnergyMeter;
        /// <summary>
        /// Relative paths, so they resolve against the process's current directory.
        /// </summary>
        private string cacheFileSchema, cacheFile, cacheFilesDir;
        /// <summary>
        /// Used only as the select the command builder reads the table layout from; no rows are
        /// fetched with it.
        /// </summary>
        private string strSqlCmd;
        public event EventHandler<WriteSqlDataCompletedEventArgs> WriteSqlDataCompleted;

        /// <summary>
        /// Completion events are posted through this context, so the object needs to be constructed
        /// on a thread that has one, such as a Windows Forms UI thread.
        /// </summary>
        private SynchronizationContext syncContext;

        // Prevent a "flood" of the alarms
        private bool errorWritten;

        // Guards cacheListRows and the worker start; only the worker touches dtLocalSqlData
        private readonly object syncRoot = new object();

        #endregion

        #region constructors/destructors

        /// <summary>
        /// Creates no timer, worker, queue or table; only the constructor with parameters sets
        /// these up.
        /// </summary>
        public DataCollectorSql()
        {
        }

        /// <summary>
        /// Construktor mit Interval-Angabe, dann greift ein Timer
        /// </summary>
        /// <param name="machineDatabase">IMachineDatabase: void CheckProcessValueTable(string TableName, List<DataColumn> DataColumns)</param>
        /// <param name="Interval">Der Interval ist in ms</param>
        public DataCollectorSql(IMachineDatabase machineDatabase, string TableName, List<DataColumn> DataColumns, int Interval)
        {
            // SynchronizationContext für Threads um Invoke Irrsinn zu verringern
            syncContext = SynchronizationContext.Current;

            //Check table(s)!
            machineDatabase.CheckProcessValueTable(TableName, DataColumns);

            SqlConnectionString = machineDatabase.ConnectionString;
            this.TableName = TableName;
            this.DataColumns = DataColumns;
            // Example: TableName ProcessValues gives "SELECT ProcessValues.* FROM ProcessValues".
            strSqlCmd = string.Format("SELECT {0}.* FROM {0}", this.TableName);

            interval = Interval;

            // Example: TableName Line1 gives CacheFiles\LocalCache.Line1.Schema.xml and
            // CacheFiles\LocalCache.Line1.xml; UpdateServer writes both on a SqlException and
            // deletes both after a successful write.
            cacheFileSchema = string.Format(@"CacheFiles\LocalCache.{0}.Schema.xml", this.TableName);
            cacheFile = string.Format(@"CacheFiles\LocalCache.{0}.xml", this.TableName);
            cacheFilesDir = "CacheFiles";

            if (daSqlData == null)
                daSqlData = new SqlDataAdapter();

            // initialise sql thread
            if (workerWriteSqlData == null)
            {
                workerWriteSqlData = new BackgroundWorker();
                workerWriteSqlData.RunWorkerCompleted += workerWriteSqlData_RunWorkerCompleted;
                workerWriteSqlData.DoWork += workerWriteSqlData_DoWork;
            }

            // initialise timer für prozessdaten
            if (timerSqlData == null)
            {
                timerSqlData = new Timer();
                timerSqlData.Elapsed += timerSqlData_Elapsed;
                // A non-positive interval leaves the timer at its default interval; the timer is
                // then never started, because event mode takes over below.
                if (interval > 0)
                    timerSqlData.Interval = interval;
            }

            if (cacheListRows == null)
                cacheListRows = new List<Dictionary<string, object>>();

            if (stopWatchSqlWrite == null)
                stopWatchSqlWrite = new Stopwatch();

            // lokale datatable die die cachten prozess per datarows eröffnen
            if (dtLocalSqlData == null)
            {
                //  Spaltenliste für die Tabelle übergeben
                dtLocalSqlData = new DataTable(this.TableName);
                // Only the data file's existence is checked; a missing schema file makes
                // ReadXmlSchema throw and lands in the catch below.
                if (System.IO.File.Exists(cacheFile) == true)
                {
                    try
                    {
                        // The schema is read first so that ReadXml fills the columns it defines.
                        dtLocalSqlData.ReadXmlSchema(cacheFileSchema);
                        dtLocalSqlData.ReadXml(cacheFile);
                    }
                    catch (Exception ex)
                    {
                        // A cache file that cannot be read is only logged and alarmed. The
                        // constructor carries on with an empty table built from DataColumns.
                        Logging.Write(ex);
                        // The unreadable files stay on disk; the next successful write deletes
                        // them.
                        AlarmServer.AddSystemAlarm($"SqlDataCollector: Error while reading the local saved files!");
                        dtLocalSqlData = new DataTable(this.TableName);
                    }
                }
                // Columns defined by a loaded cache schema win over DataColumns; only an empty
                // table is built from the column list.
                if (dtLocalSqlData.Columns.Count == 0)
                {
                    // ID maps to int, Timestamp to DateTime and Data to float; WriteSqlData puts
                    // DateTime.Now and float values into the latter two, so the types must match.
                    foreach (DataColumn dc in DataColumns)
                    {
                        switch (dc.DataColumnType)
                        {
                            case DataColumnType.ID:
                                dtLocalSqlData.Columns.Add(new System.Data.DataColumn(dc.ColumnName, typeof(int)));
                                break;

                            case DataColumnType.Timestamp:
                                dtLocalSqlData.Columns.Add(new System.Data.DataColumn(dc.ColumnName, typeof(DateTime)));
                                break;

                            case DataColumnType.Data:
                                dtLocalSqlData.Columns.Add(new System.Data.DataColumn(dc.ColumnName, typeof(float)));
                                break;
                        }
                    }
                }
            }

            // The write mode is fixed here: a positive Interval writes on every timer tick, zero
            // or less writes on value changes of trigger columns; setting Interval later does not
            // switch modes.
            if (interval > 0)
            {
                // nur nach dem Timer-Interval
                timerSqlData.Start();

                if (timerSqlDataEnergyMeter != null)
                {
                    timerSqlDataEnergyMeter.Start();
                }
            }
            else
            {
                // Init ValueChangedWriteTrigger eventhandler
                InitValueChangedWriteTrigger();
            }
        }

        /// <summary>
        /// Stops and releases the timers; ValueChanged subscriptions from event mode stay in place
        /// and rows still queued are not written.
        /// </summary>
        public void Disable()
        {
            timerSqlData.Stop();
            timerSqlData.Dispose();
            timerSqlData = null;

            if (timerSqlDataEnergyMeter != null)
            {
                timerSqlDataEnergyMeter.Stop();
                timerSqlDataEnergyMeter.Dispose();
                timerSqlDataEnergyMeter = null;
            }
        }

        #endregion

        #region properties

        internal string SqlConnectionString
        {
            get;
            set;
        }

        internal string TableName
        {
            get;
            set;
        }

        internal List<DataColumn> DataColumns
        {
            get;
            set;
        }

        /// <summary>
        /// Only positive values reach the timers; zero or less is stored but leaves the timer
        /// interval as it was.
        /// </summary>
        public int Interval
        {
            get
            {
                return interval;
            }

            set
            {
                interval = value;

                if ((timerSqlData != null) && (interval > 0))
                {
                    // Elapsed Interval anpassen falls der Timer schon initialisiert wurde
                    timerSqlData.Interval = interval;
                }

                if ((timerSqlDataEnergyMeter != null) && (interval > 0))
                {
                    // Elapsed Interval anpassen falls der Timer schon initialisiert wurde
                    timerSqlDataEnergyMeter.Interval = interval;
                }
            }
        }

        #endregion

        #region events

        /// <summary>
        /// Runs after each batch; e.Error is set when DoWork threw, for example when a row key
        /// names no column of dtLocalSqlData. The alarm goes out once per series of such failures:
        /// errorWritten is cleared by the next completion without an exception, even one whose
        /// Result is false.
        /// </summary>
        private void workerWriteSqlData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (!errorWritten)
                {
                    AlarmServer.AddSystemAlarm("Exception in SqlDataCollector.cs [Table: " + TableName + "]: " + e.Error.Message);
                    Logging.Write(e.Error);
                    errorWritten = true;
                }

                // send completed via SynchronizationContext
                syncContext.Post(OnWriteProcessValueCompleted, false);
            }
            else
            {
                errorWritten = false;

                // UpdateServer delivers a bool; any other result is reported as false.
                if ((e.Result != null) && (e.Result is bool))
                {
                    // send completed via SynchronizationContext
                    syncContext.Post(OnWriteProcessValueCompleted, e.Result);
                }
                else
                {
                    // send completed via SynchronizationContext
                    syncContext.Post(OnWriteProcessValueCompleted, false);
                }
            }
        }

        /// <summary>
        /// Runs on the captured context with a null sender; Period is the stopwatch time rounded to
        /// two decimals, e.g. 12.3456 ms becomes 12.35.
        /// </summary>
        private void OnWriteProcessValueCompleted(object state)
        {
            if (WriteSqlDataCompleted != null)
                WriteSqlDataCompleted(null, new WriteSqlDataCompletedEventArgs((bool)state, DateTime.Now, Math.Round(stopWatchSqlWrite.Elapsed.TotalMilliseconds, 2)));
        }

        /// <summary>
        /// Each trigger column needs a non-null Variable, since its ValueChanged is subscribed
        /// here; every change then writes a full row of all columns.
        /// </summary>
        private void InitValueChangedWriteTrigger()
        {
            foreach (DataColumn dc in DataColumns)
            {
                if (dc.ValueChangedWriteTrigger)
                {
                    // ValueChanged eventhandler setzen
                    dc.Variable.ValueChanged += Variable_ValueChanged;
                }
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on thread-pool threads, so calls can overlap each
        /// other and value-change calls; the lock in WriteSqlData orders them.
        /// </summary>
        private void timerSqlData_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            WriteSqlData();
        }

        private void Variable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            WriteSqlData();
        }

        /// <summary>
        /// The lock makes building the row, the IsBusy check and RunWorkerAsync one step;
        /// RunWorkerAsync throws InvalidOperationException when the worker is already running.
        /// </summary>
        internal void WriteSqlData()
        {
            lock (syncRoot)
            {
                // zeile in der lokalen tabelle
                Dictionary<string, object> newRow = new Dictionary<string, object>();

                // ID columns get no entry here, so their value in the staged row stays at the
                // column default.
                foreach (DataColumn dc in DataColumns)
                {
                    switch (dc.DataColumnType)
                    {
                        case DataColumnType.Timestamp:
                            newRow[dc.ColumnName] = DateTime.Now;
                            break;

                        case DataColumnType.Data:
                            if (dc.Variable == null)
                            {
                                // A Data column without a variable is written as 0.
                                newRow[dc.ColumnName] = 0.0f;
                            }
                            else
                            {
                                float finalValue = CalculateFinalValue(dc.Variable,
                                dc.VariableArithmeticValue, 
                                dc.Arithmetic, 
                                dc.FactorValue);

                                newRow[dc.ColumnName] = finalValue;
                            }
                            break;
                    }
                }

                cacheListRows.Add(newRow);

                if (!workerWriteSqlData.IsBusy)
                {
                    stopWatchSqlWrite.Restart();

                    // The worker gets its own array, so rows added after the Clear stay queued for
                    // the next batch and cannot change the one being written.
                    Dictionary<string, object>[] data = cacheListRows.ToArray();
                    cacheListRows.Clear();

                    workerWriteSqlData.RunWorkerAsync(data);
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Zielwert berechnen:
        /// Variable (*,/,+,-) VariableArithmeticValue * FactorValue
        ///             Variable                    * FactorValue
        /// </summary>
        /// <param name="Variable"></param>
        /// <param name="VariableArithmeticValue"></param>
        /// <param name="Arithmetic"></param>
        /// <param name="FactorValue"></param>
        /// <returns></returns>
        public float CalculateFinalValue(IVariable Variable,
            IVariable VariableArithmeticValue,
            DataColumnBasicArithmetics Arithmetic,
            float FactorValue)
        {
            // Example: Variable 12, Division by 4 and FactorValue 0.5 give 12 / 4 * 0.5 = 1.5;
            // without an arithmetic variable the result is 12 * 0.5 = 6.
            float finalValue = 0f;

            // Variable must be non-null in both branches; Convert.ToSingle throws when a value
            // does not convert to float.
            if (VariableArithmeticValue != null)
            {
                finalValue = Convert.ToSingle(Variable.Value);
                float arithmeticValue = Convert.ToSingle(VariableArithmeticValue.Value);
                switch (Arithmetic)
                {
                    case DataColumnBasicArithmetics.Addition:
                        finalValue += arithmeticValue;
                        break;

                    case DataColumnBasicArithmetics.Subtraction:
                        finalValue -= arithmeticValue;
                        break;

                    case DataColumnBasicArithmetics.Multiplication:
                        finalValue *= arithmeticValue;
                        break;

                    case DataColumnBasicArithmetics.Division:
                        // A divisor of 0 skips the division, so 12 with FactorValue 0.5 still
                        // yields 6; an Arithmetic value outside these four cases also leaves the
                        // value unchanged.
                        if (arithmeticValue != 0)
                        {
                            finalValue /= arithmeticValue;
                        }
                        break;
                }

                // mit dem Factor rechnen
                finalValue *= FactorValue;
            }
            else
            {
                // eigener Wert mit dem Factor rechnen
                finalValue = Convert.ToSingle(Variable.Value) * FactorValue;
            }

            // SQL-Server habe Probleme mit unendlichen Zahlen
            if (float.IsNaN(finalValue) || float.IsInfinity(finalValue))
            {
                // Example: 3E38 * 10 overflows float to Infinity and is written as 0.
                return 0;
            }

            // Werte kleiner +/- 1E-37 werden als 0 geschrieben
            // (min. positiv)
            if ((finalValue > 0) && (finalValue < 1E-37f))
            {
                // Example: 5E-38 is written as 0, while 2E-37 passes through.
                return 0;
            }
            // (max. negativ)
            else if ((finalValue < 0) && (finalValue > -1E-37f))
            {
                return 0;
            }

            return finalValue;
        }

        #endregion

        #region workers
        /// <summary>
        /// Runs on the worker thread; each dictionary key must name a column of dtLocalSqlData,
        /// otherwise the assignment throws and the completion handler sees e.Error.
        /// </summary>
        private void workerWriteSqlData_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument == null)
            {
                e.Result = false;
                return;
            }

            Dictionary<string, object>[] rows = (Dictionary<string, object>[])e.Argument;

            // Only this worker touches dtLocalSqlData, so the database write needs no lock.
            foreach (Dictionary<string, object> values in rows)
            {
                // rows schreiben
                DataRow row = dtLocalSqlData.NewRow();
                foreach (KeyValuePair<string, object> value in values)
                    row[value.Key] = value.Value;
                dtLocalSqlData.Rows.Add(row);
            }

            e.Result = UpdateServer();
        }

        #endregion

        #region ADO.NET

        /// <summary>
        /// Inserts every Added row, including rows left over from failed earlier writes, then
        /// empties the table. Returns true on success and false on a SqlException after saving the
        /// table; other exceptions propagate to the worker.
        /// </summary>
        private bool UpdateServer()
        {
            // neue zeilen finden
            DataRow[] Rows = dtLocalSqlData.Select(null, null, DataViewRowState.Added);
            if (Rows == null)
                return true;

            try
            {
                using (SqlConnection connection = new SqlConnection(SqlConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(strSqlCmd, connection);

                    if (daSqlData.SelectCommand != null)
                        daSqlData.SelectCommand.Dispose();
                    // A new SelectCommand needs a new builder, which is why the old builder is
                    // disposed and replaced right after.
                    daSqlData.SelectCommand = cmd;
                    if (scbProcValues != null)
                        scbProcValues.Dispose();
                    scbProcValues = new SqlCommandBuilder(daSqlData);

                    // The adapter opens and closes the connection itself; with default settings
                    // each inserted row is accepted and becomes Unchanged.
                    int rowsChanged = daSqlData.Update(Rows);

                    // Commits any remaining changes so every sent row counts as Unchanged for the
                    // purge below.
                    dtLocalSqlData.AcceptChanges();

                    // Alle Daten aus der lokalen Tabelle löschen
                    DataRow[] arrUnChangedRows = dtLocalSqlData.Select(null, null, DataViewRowState.Unchanged);
                    foreach (DataRow row in arrUnChangedRows)
                    {
                        row.Delete();
                    }

                    // Removes the deleted rows for good, leaving the table empty so it does not
                    // grow with each batch.
                    dtLocalSqlData.AcceptChanges();
                }

                // delete the cache files if they exist
                if (System.IO.File.Exists(cacheFile))
                {
                    System.IO.File.Delete(cacheFile);
                    System.IO.File.Delete(cacheFileSchema);
                }

                // stop stopwatch
                stopWatchSqlWrite.Stop();

                return true;
            }
            catch (SqlException ex)
            {
                // The whole table, including the rows the server did not take, is saved so the
                // constructor can reload it after a restart.
                if (!System.IO.Directory.Exists(cacheFilesDir))
                {
                    System.IO.Directory.CreateDirectory(cacheFilesDir);
                }

                dtLocalSqlData.WriteXmlSchema(cacheFileSchema);
                dtLocalSqlData.WriteXml(cacheFile);

                // Log
                Logging.Write(ex);

                // stop
                stopWatchSqlWrite.Stop();

                return false;
            }
        }
        #endregion
    }
}
