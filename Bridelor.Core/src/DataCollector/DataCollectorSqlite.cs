/*
 * Collects process values into rows and writes them in batches to a SQLite table. In timer mode
 * (positive interval) or on ValueChanged events of trigger columns, WriteSqlData is called; in
 * event mode MinimumDifferenceFromLastValue can thin out those calls. WriteSqlData builds a row,
 * queues it under a lock and hands the queue to a BackgroundWorker when the worker is idle. The
 * worker stages the rows in dtLocalSqlData, and UpdateServer inserts the Added ones through a
 * SQLiteDataAdapter; rows that fail stay in memory and go out with the next batch. Completion is
 * posted to the constructor's SynchronizationContext and raised as WriteSqlDataCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Threading;
using Timer = System.Timers.Timer;

namespace Bridelor.Core.DataCollector
{
    public class DataCollectorSqlite : IDataCollector
    {
        #region declarations

        /// <summary>
        /// Staging table; rows the database did not take stay Added and are retried with the next
        /// batch, but are held in memory only.
        /// </summary>
        public DataTable dtLocalSqlData;
        public DataSet dsLocalSqlData;
        /// <summary>
        /// Reused for every write; UpdateServer swaps in a fresh SelectCommand and command builder
        /// each time.
        /// </summary>
        public SQLiteDataAdapter daSqlData;
        private SQLiteCommandBuilder scbProcValues;
        /// <summary>
        /// Only one batch is in flight at a time, because WriteSqlData starts the worker only while
        /// IsBusy is false.
        /// </summary>
        public BackgroundWorker workerWriteSqlData;
        /// <summary>
        /// Rows built while the worker is busy wait here until a later WriteSqlData call finds it
        /// idle.
        /// </summary>
        private List<Dictionary<string, object>> cacheListRows;
        // Guards cacheListRows and the worker start; only the worker touches dtLocalSqlData
        private readonly object syncRoot = new object();
        /// <summary>
        /// Restarted when a batch is handed over and stopped in UpdateServer; its elapsed time
        /// becomes the event's Period.
        /// </summary>
        private Stopwatch stopWatchSqlWrite;
        private int interval;
        private Timer timerSqlData, timerSqlDataEnergyMeter;
        /// <summary>
        /// Used only as the select the command builder reads the table layout from.
        /// </summary>
        private string strSqlCmd;
        public event EventHandler<WriteSqlDataCompletedEventArgs> WriteSqlDataCompleted;

        /// <summary>
        /// Completion events are posted through this context, so the object needs to be constructed
        /// on a thread that has one.
        /// </summary>
        private SynchronizationContext syncContext;

        // Prevent a "flood" of the alarms
        private bool errorWritten;

        /// <summary>
        /// Value of the last change that caused a write; a single value shared by every trigger
        /// column, whichever variable changed.
        /// </summary>
        private double lastValue;
        /// <summary>
        /// False until the first value change, which always writes regardless of the dead band.
        /// </summary>
        private bool firstValueDone;

        #endregion

        #region constructors/destructors

        /// <summary>
        /// Creates no timer, worker, queue or table; only the constructor with parameters sets
        /// these up.
        /// </summary>
        public DataCollectorSqlite()
        {
        }

        /// <summary>
        /// Construktor mit Interval-Angabe, dann greift ein Timer
        /// </summary>
        /// <param name="machineDatabase">IMachineDatabase: void CheckProcessValueTable(string TableName, List<DataColumn> DataColumns)</param>
        /// <param name="Interval">Der Interval ist in ms</param>
        public DataCollectorSqlite(IMachineDatabase machineDatabase, string TableName, List<DataColumn> DataColumns, int Interval)
        {
            // SynchronizationContext für Threads um Invoke Irrsinn zu verringern
            syncContext = SynchronizationContext.Current;

            //Check table(s)!
            machineDatabase.CheckProcessValueTable(TableName, DataColumns);

            SQLiteConnectionString = machineDatabase.ConnectionString;
            this.TableName = TableName;
            this.DataColumns = DataColumns;
            strSqlCmd = string.Format("SELECT {0}.* FROM {0}", this.TableName);

            interval = Interval;

            if (daSqlData == null)
                daSqlData = new SQLiteDataAdapter();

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
                // With a non-positive interval the timer keeps its default interval and is never
                // started.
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

                // Unlike the SQL Server collector there is no file cache, so columns always come
                // from DataColumns: ID as int, Timestamp as DateTime, Data as float.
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

            // The write mode is fixed here: a positive Interval writes on every timer tick, zero
            // or less writes on value changes of trigger columns.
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
        /// Stops and releases the timers; ValueChanged subscriptions stay in place and queued rows
        /// are not written.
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

        internal string SQLiteConnectionString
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
        /// Only positive values reach the timers; zero or less is stored without touching the timer
        /// interval.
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

        /// <summary>
        /// Dead band for event mode; 0 or less lets every value change write. Example: last written
        /// 10 with band 0.5: 10.4 writes nothing, 10.6 writes and becomes the new reference.
        /// </summary>
        public double MinimumDifferenceFromLastValue
        {
            get;
            set;
        }

        #endregion

        #region events

        /// <summary>
        /// Alarms once per series of exceptions from DoWork; errorWritten is cleared by the next
        /// completion without an exception, even one whose Result is false.
        /// </summary>
        private void workerWriteSqlData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (!errorWritten)
                {
                    AlarmServer.AddSystemAlarm("Exception in SqliteDataCollector.cs [Table: " + TableName + "]: " + e.Error.Message);
                    Logging.Write(e.Error);
                    errorWritten = true;
                }

                // send completed via SynchronizationContext
                syncContext.Post(OnWriteProcessValueCompleted, false);
            }
            else
            {
                errorWritten = false;

                // Any result that is not a bool is reported as false.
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
        /// Sender is null; Period is the stopwatch time rounded to two decimals, e.g. 7.891 ms
        /// becomes 7.89.
        /// </summary>
        private void OnWriteProcessValueCompleted(object state)
        {
            if (WriteSqlDataCompleted != null)
                WriteSqlDataCompleted(null, new WriteSqlDataCompletedEventArgs((bool)state, DateTime.Now, Math.Round(stopWatchSqlWrite.Elapsed.TotalMilliseconds, 2)));
        }

        /// <summary>
        /// Each trigger column needs a non-null Variable, since its ValueChanged is subscribed
        /// here.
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
        /// Elapsed comes on thread-pool threads and can overlap value-change calls; the lock in
        /// WriteSqlData orders them.
        /// </summary>
        private void timerSqlData_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            WriteSqlData();
        }

        /// <summary>
        /// e.Value must convert to double; the row written holds all columns, not only the one
        /// whose variable changed.
        /// </summary>
        private void Variable_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            // MinimumDifferenceFromLastValue prüfen
            if ((MinimumDifferenceFromLastValue > 0) &&
                (firstValueDone))
            {
                double newValue = Convert.ToDouble(e.Value);
                double valuePlus = lastValue + MinimumDifferenceFromLastValue;
                double valueMinus = lastValue - MinimumDifferenceFromLastValue;

                // The band is exclusive: with lastValue 10 and band 0.5, exactly 10.5 writes
                // nothing and lastValue stays 10.
                if (newValue > valuePlus)
                {
                    WriteSqlData();
                    lastValue = Convert.ToDouble(e.Value);
                }
                else if (newValue < valueMinus)
                {
                    WriteSqlData();
                    lastValue = Convert.ToDouble(e.Value);
                }
            }
            else
            {
                WriteSqlData();
                lastValue = Convert.ToDouble(e.Value);
            }

            firstValueDone = true;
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
                                // A Data column without a variable is written as 0; ID columns get
                                // no entry and stay at their default.
                                newRow[dc.ColumnName] = 0.0f;
                            }
                            else
                            {
                                // the final value
                                float finalValue = CalculateFinalValue(dc.Variable, 
                                dc.VariableArithmeticValue, 
                                dc.Arithmetic, 
                                dc.FactorValue);

                                // Wert ins neueste DataRow setzen
                                newRow[dc.ColumnName] = finalValue;
                            }
                            break;
                    }
                }

                cacheListRows.Add(newRow);

                if (!workerWriteSqlData.IsBusy)
                {
                    stopWatchSqlWrite.Restart();

                    // The worker gets its own array, so rows added after the Clear wait for the
                    // next batch.
                    Dictionary<string, object>[] data = cacheListRows.ToArray();
                    cacheListRows.Clear();

                    workerWriteSqlData.RunWorkerAsync(data);
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Calculate the final value: 
        /// Variable           (*,/,+,-) VariableArithmeticValue * FactorValue
        /// Variable                    * FactorValue
        /// </summary>
        /// <param name="Variable"></param>
        /// <param name="VariableArithmeticValue"></param>
        /// <param name="Arithmetic"></param>
        /// <param name="FactorValue"></param>
        /// <returns></returns>
        public float CalculateFinalValue(IVariable Variable,
            IVariable VariableArithmeticValue,
            DataColumnBasicArithmetics Arithmetic,
            float FactorValue
            )
        {
            // Example: Variable 10, Subtraction of 4 and FactorValue 2 give (10 - 4) * 2 = 12;
            // without an arithmetic variable the result is 10 * 2 = 20.
            float finalValue = 0;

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
                        // A divisor of 0 skips the division, so 10 with FactorValue 2 still yields
                        // 20; an Arithmetic value outside these four cases also leaves the value
                        // unchanged.
                        if (arithmeticValue != 0)
                        {
                            finalValue /= arithmeticValue;
                        }
                        break;
                }

                // calculate the factor value
                finalValue *= FactorValue;
            }
            else
            {
                // calculate the factor value with the value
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
        /// Each dictionary key must name a column of dtLocalSqlData, otherwise the assignment
        /// throws and the completion handler sees e.Error.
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
        /// Inserts every Added row, including rows left from failed writes, then empties the table;
        /// returns false on a SQLiteException, while other exceptions propagate to the worker.
        /// </summary>
        private bool UpdateServer()
        {
            // find the new rows
            DataRow[] Rows = dtLocalSqlData.Select(null, null, DataViewRowState.Added);
            if (Rows == null)
                return true;

            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(SQLiteConnectionString))
                {
                    SQLiteCommand cmd = new SQLiteCommand(strSqlCmd, connection);

                    if (daSqlData.SelectCommand != null)
                        daSqlData.SelectCommand.Dispose();
                    daSqlData.SelectCommand = cmd;
                    if (scbProcValues != null)
                        scbProcValues.Dispose();
                    scbProcValues = new SQLiteCommandBuilder(daSqlData);

                    // The adapter opens and closes the connection itself; with default settings
                    // each inserted row is accepted and becomes Unchanged.
                    daSqlData.Update(Rows);

                    // Commits any remaining changes so every sent row counts as Unchanged for the
                    // purge below.
                    dtLocalSqlData.AcceptChanges();

                    // delete all the data from the local table
                    DataRow[] arrUnChangedRows = dtLocalSqlData.Select(null, null, DataViewRowState.Unchanged);
                    foreach (DataRow row in arrUnChangedRows)
                    {
                        if (row != null)
                        {
                            row.Delete();
                        }
                    }

                    // Removes the deleted rows for good, leaving the table empty so it does not
                    // grow with each batch.
                    dtLocalSqlData.AcceptChanges();
                }


                // stop stopwatch
                stopWatchSqlWrite.Stop();

                return true;
            }
            catch (SQLiteException ex)
            {
                // error writing in the database --> SQLiteException "database is locked" oder other...
                if (!ex.Message.ToLower().Contains("database is locked"))
                {
                    // Only errors other than "database is locked" are alarmed and logged; a locked
                    // database, which SQLite reports when another connection holds a lock, fails
                    // silently and its rows are retried with the next batch.
                    AlarmServer.AddSystemAlarm("SQLiteException in SqliteDataCollector.cs (UpdateServer): " + ex.Message);

                    // Log
                    Logging.Write(ex);
                }

                // stop
                stopWatchSqlWrite.Stop();

                return false;
            }
        }
        #endregion
    }
}
