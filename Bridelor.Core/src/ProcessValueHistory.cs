/*
 * Records changes of process values as rows in a ProcessValueHistory table, with one class for SQL
 * Server and one for SQLite. WriteValue queues a row in a locked list and, if the BackgroundWorker
 * is idle, hands it a snapshot of the queue. DoWork copies the rows into an in-memory DataTable,
 * and UpdateServer inserts every pending row through a data adapter whose INSERT comes from a
 * command builder. When a batch finishes, the completion handler calls WriteValue with the
 * double.MinValue sentinel to flush rows queued in the meantime. On a database error, the SQL
 * Server class writes pending rows to XML cache files and resends them at the next construction;
 * the SQLite class only logs the error.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace Bridelor.Core
{
    /// <summary>
    /// Process value history row
    /// </summary>
    public class ProcessValueHistoryRow
    {
        /// <summary>
        /// Name of process value represeented
        /// </summary>
        public string ProcessValueName { get; set; }

        /// <summary>
        /// Variable name
        /// </summary>
        public string VariableName { get; set; }

        /// <summary>
        /// Timestamp
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Employee id as int
        /// </summary>
        public int EmployeeID { get; set; }

        /// <summary>
        /// Current process value
        /// </summary>
        public double ProcessValue { get; set; }

        /// <summary>
        /// Old process value
        /// </summary>
        public double ProcessValueOld { get; set; }

        /// <summary>
        /// Instantiate process value
        /// </summary>
        public ProcessValueHistoryRow()
        {
        }

        /// <summary>
        /// Type to define if this was saved by an input control (process set value) or by an output variable (process value)
        /// </summary>
        public ProcessValueType ProcessValueType { get; set; }
    }

    /// <summary>
    /// Process value history for sql server tables
    /// </summary>
    public class ProcessValueHistorySql : IProcessValueHistory, IDisposable
    {
		/// <summary>
		/// Sets or gets the sql server connection string
		/// </summary>
		public string SqlConnectionString { get; set; }

		/// <summary>
		/// Gets or sets the name of the process value represeented
		/// </summary>
		public string Name { get; set; }

        /// <summary>
        /// Type to define if this was saved by an input control (process set value) or by an output variable (process value)
        /// </summary>
            public ProcessValueType ProcessValueType { get; set; }

        /// <summary>
        /// Used to build the cache file names. For example, "Oven Temp" becomes "OvenTemp", so
        /// names that differ only by spaces share one cache file. A null Name throws here.
        /// </summary>
        internal string NameWithoutSpace
        {
            get
            {
                return Name.Replace(" ", string.Empty);
            }
        }

        /// <summary>
        /// Staging table. Rows in the Added state are the ones not yet inserted into the database.
        /// </summary>
        DataTable dtLocalProcessValueHistory;
		/// <summary>
		/// Its connection is created closed; the adapter opens and closes it around each Update.
		/// </summary>
		SqlDataAdapter daProcessValueHistory;
		/// <summary>
		/// Rows waiting for the worker. Every add, snapshot and clear happens under a lock on this
		/// list.
		/// </summary>
		private volatile List<ProcessValueHistoryRow> cacheListRows = new List<ProcessValueHistoryRow>();
		/// <summary>
		/// Only one batch is saved at a time; IsBusy decides whether WriteValue starts a batch or
		/// only queues.
		/// </summary>
		BackgroundWorker workerSaveProcessValueHistory;

        /// <summary>
        /// Backing field for the explicit interface property below, set in Init.
        /// </summary>
        internal bool writeOnValueChangedFromPLC;

		/// <summary>
		/// Reachable only through an IProcessValueHistory reference, because it is implemented
		/// explicitly.
		/// </summary>
		bool IProcessValueHistory.WriteOnValueChangedFromPLC
		{
			get
			{
				return writeOnValueChangedFromPLC;
			}

			set
			{
				writeOnValueChangedFromPLC = value;
			}
		}

		/// <summary>
		/// Instantiate process value history hander
		/// </summary>
		/// <param name="ValueName"></param>
		/// <param name="machineDatabase"></param>
		/// <param name="ValueType"></param>
		public ProcessValueHistorySql(string ValueName, IMachineDatabase machineDatabase, ProcessValueType ValueType)
		{
			// Delegates to Init with value changes from the PLC turned off.
			Init(ValueName, machineDatabase, ValueType, false);
		}

		/// <summary>
		/// Instantiate process value history handler
		/// </summary>
		/// <param name="ValueName"></param>
		/// <param name="machineDatabase"></param>
		/// <param name="ValueType"></param>
		/// <param name="WriteOnValueChangedFromPLC"></param>
		public ProcessValueHistorySql(string ValueName, IMachineDatabase machineDatabase, ProcessValueType ValueType, bool WriteOnValueChangedFromPLC)
		{
			Init(ValueName, machineDatabase, ValueType, WriteOnValueChangedFromPLC);
		}

		/// <summary>
		/// Init is reached only through the constructors, so each null-guarded field is created
		/// exactly once per instance.
		/// </summary>
		private void Init(string ValueName, IMachineDatabase machineDatabase, ProcessValueType ValueType, bool WriteOnValueChangedFromPLC)
		{
            // check the table exists
            machineDatabase.CheckProcessValueHistoryTable();
            writeOnValueChangedFromPLC = WriteOnValueChangedFromPLC;

            Name = ValueName;
			SqlConnectionString = machineDatabase.ConnectionString;
            this.ProcessValueType = ValueType;

            // The ordering matters: CheckProcessValueHistoryTable runs first, so the select and
            // the builder refer to an existing table.
            if (daProcessValueHistory == null)
            {
                SqlConnection conn = new SqlConnection(SqlConnectionString);
                SqlCommand cmd = new SqlCommand("SELECT ProcessValueHistory.* FROM ProcessValueHistory", conn);
                daProcessValueHistory = new SqlDataAdapter();
                daProcessValueHistory.SelectCommand = cmd;
                // The builder registers with the adapter and derives the INSERT command from the
                // select, so the local variable needs no further use.
                var cmdBuilder = new SqlCommandBuilder(daProcessValueHistory);
            }

            if (workerSaveProcessValueHistory == null)
            {
                workerSaveProcessValueHistory = new BackgroundWorker();
                workerSaveProcessValueHistory.DoWork += workerSaveProcessValueHistory_DoWork;
                workerSaveProcessValueHistory.RunWorkerCompleted += workerSaveProcessValueHistory_RunWorkerCompleted;
            }

            if (dtLocalProcessValueHistory == null)
            {
                dtLocalProcessValueHistory = new DataTable("ProcessValueHistory");
                // These cache paths are relative to the current working directory, unlike the
                // ProcessSetValues folder, which uses the base directory.
                if (!Directory.Exists("CacheFiles"))
                    Directory.CreateDirectory("CacheFiles");
                // A leftover cache means an earlier send failed. The schema is read before the
                // data so the columns get their types, and UpdateServer then tries to send the
                // loaded rows.
                if (File.Exists("CacheFiles\\ProcessValueHistory." + NameWithoutSpace + ".LocalCache.xml"))
                {
                    dtLocalProcessValueHistory.ReadXmlSchema("CacheFiles\\ProcessValueHistory." + NameWithoutSpace + ".Schema.LocalCache.xml");
                    dtLocalProcessValueHistory.ReadXml("CacheFiles\\ProcessValueHistory." + NameWithoutSpace + ".LocalCache.xml");
                    UpdateServer();
                }
                else
                {
                    // Column names must match the database table, because the adapter maps
                    // DataTable columns to table columns by name.
                    dtLocalProcessValueHistory.Columns.Add(new DataColumn("Variable", typeof(string)));
                    dtLocalProcessValueHistory.Columns.Add(new DataColumn("Name", typeof(string)));
                    dtLocalProcessValueHistory.Columns.Add(new DataColumn("Timestamp", typeof(System.Data.SqlTypes.SqlDateTime)));
                    dtLocalProcessValueHistory.Columns.Add(new DataColumn("EmployeeID", typeof(int)));
                    dtLocalProcessValueHistory.Columns.Add(new DataColumn("Value", typeof(double)));
                    dtLocalProcessValueHistory.Columns.Add(new DataColumn("ValueOld", typeof(double)));
                    dtLocalProcessValueHistory.Columns.Add(new DataColumn("ValueType", typeof(string)));
                }
            }
        }

        /// <summary>
        /// Rows queued while the worker was busy are flushed here. Passing the sentinel adds no row
        /// and only triggers a new batch; for example, three writes during one batch go out
        /// together as the next batch of three.
        /// </summary>
        private void workerSaveProcessValueHistory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (cacheListRows.Count > 0)
                WriteValue(double.MinValue, double.MinValue, string.Empty);
        }

        /// <summary>
        /// Writes a value
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="ValueOld"></param>
        /// <param name="VariableName"></param>
        public bool WriteValue(double Value, double ValueOld, string VariableName)
        {
            try
            {
                // double.MinValue is the flush-only sentinel, so a real value equal to it is never
                // recorded.
                if (Value != double.MinValue)
                {
                    ProcessValueHistoryRow row = new ProcessValueHistoryRow();
                    row.VariableName = VariableName;
                    row.ProcessValueName = Name;
                    // Local time is stored, and the employee id is always 0 for rows made here.
                    row.TimeStamp = System.DateTime.Now;
                    row.EmployeeID = 0;
                    row.ProcessValue = Value;
                    row.ProcessValueOld = ValueOld;
                    row.ProcessValueType = ProcessValueType;
                    lock (cacheListRows)
                        cacheListRows.Add(row);
                }

                // if worker is busy
                // save row in cache list
                // after worker is completed, worker is called again (this method is called)
                lock (cacheListRows)
                if (!workerSaveProcessValueHistory.IsBusy)
                {
                    // The worker gets its own array, so the list can be cleared and refilled while
                    // the batch runs.
                    var rows = new ProcessValueHistoryRow[cacheListRows.Count];
                    for (int i = 0; i < cacheListRows.Count; i++)
                    {
                        rows[i] = cacheListRows[i];
                    }
                    cacheListRows.Clear();
                    // The array may be empty, for example on a sentinel call with nothing queued.
                    // DoWork then adds no rows but still calls UpdateServer, which retries rows
                    // left pending.
                    workerSaveProcessValueHistory.RunWorkerAsync(rows);
                }
                // add to history
                if (Value != double.MinValue)
                    AlarmServer.AddInformationToHistory($"Set value changed: variable name: {VariableName}, value new: {Value}, value old: {ValueOld}");
                return true;
            }
            catch (Exception ex)
            {
				Logging.Write(ex);
				// Exceptions are logged and reported as false. If one happens after the queue was
				// cleared but before the worker started, that snapshot is not saved.
				return false;
            }
        }

        /// <summary>
        /// Runs on a worker thread. Because IsBusy keeps batches from overlapping, the table is
        /// filled by one batch at a time.
        /// </summary>
        private void workerSaveProcessValueHistory_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var rows = (ProcessValueHistoryRow[])e.Argument;

                foreach (var row in rows)
                {
                    DataRow newRow = dtLocalProcessValueHistory.NewRow();
                    newRow["Variable"] = row.VariableName;
                    newRow["Name"] = row.ProcessValueName;
                    // DateTime.MinValue lies below the SQL Server datetime range, so it is stored
                    // as the lowest SqlDateTime instead.
                    newRow["Timestamp"] = (row.TimeStamp == DateTime.MinValue) ? System.Data.SqlTypes.SqlDateTime.MinValue : row.TimeStamp;
                    newRow["EmployeeID"] = row.EmployeeID;
                    newRow["Value"] = row.ProcessValue;
                    newRow["ValueOld"] = row.ProcessValueOld;
                    // The enum is stored as its string code in the ValueType column.
                    newRow["ValueType"] = ProcessValueTypeHelper.GetTypeCode(row.ProcessValueType);
                    dtLocalProcessValueHistory.Rows.Add(newRow);
                }

                UpdateServer();
            }
            catch (Exception ex)
            {
                Logging.Write(ex);
            }
        }

        private void UpdateServer()
        {
            // Selects every row still pending, including rows left from earlier failed sends or
            // loaded from the cache.
            var dtAddedRows = dtLocalProcessValueHistory.Select(null, null, DataViewRowState.Added);
            try
            {
                // On success, Update marks the sent rows as unchanged. AcceptChanges, the deletes
                // and the second AcceptChanges then remove them, so only unsent rows stay in
                // memory.
                int updatedRows = daProcessValueHistory.Update(dtAddedRows);
                dtLocalProcessValueHistory.AcceptChanges();
                var dtUnchangedRows = dtLocalProcessValueHistory.Select(null, null, DataViewRowState.Unchanged);
                foreach (var row in dtUnchangedRows)
                {
                    row.Delete();
                }
                dtLocalProcessValueHistory.AcceptChanges();
                // Once a send succeeds, no pending rows remain, so the cache files are removed.
                if (File.Exists("CacheFiles\\ProcessValueHistory." + NameWithoutSpace + ".LocalCache.xml"))
                {
                    File.Delete("CacheFiles\\ProcessValueHistory." + NameWithoutSpace + ".LocalCache.xml");
                    File.Delete("CacheFiles\\ProcessValueHistory." + NameWithoutSpace + ".Schema.LocalCache.xml");
                }
            }
            catch (SqlException sqlex)
            {
                Logging.Write(sqlex);
                dtLocalProcessValueHistory.WriteXml("CacheFiles\\ProcessValueHistory." + NameWithoutSpace + ".LocalCache.xml");
                dtLocalProcessValueHistory.WriteXmlSchema("CacheFiles\\ProcessValueHistory." + NameWithoutSpace + ".Schema.LocalCache.xml");
            }
        }

        /// <summary>
        /// Dispose objects
        /// </summary>
        public void Dispose()
        {
            // Releases the table, the adapter and the worker.
            if (dtLocalProcessValueHistory != null)
                dtLocalProcessValueHistory.Dispose();
            if (daProcessValueHistory != null)
                daProcessValueHistory.Dispose();
            if (workerSaveProcessValueHistory != null)
                workerSaveProcessValueHistory.Dispose();
        }

        /// <summary>
        /// Forwards to the public WriteValue, so calls through the interface and direct calls
        /// behave the same.
        /// </summary>
        bool IProcessValueHistory.WriteValue(double Value, double ValueOld, string VariableName)
        {
            return WriteValue(Value, ValueOld, VariableName);
        }
    }

    /// <summary>
    /// Process value history for sqlite tables
    /// </summary>
    public class ProcessValueHistorySqlite : IProcessValueHistory, IDisposable
    {
        /// <summary>
        /// Sets or gets the sql server connection string
        /// </summary>
        public string SqlConnectionString { get; set; }

        /// <summary>
        /// Gets or sets the name of the process value represeented
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Type to define if this was saved by an input control (process set value) or by an output variable (process value)
        /// </summary>
            public ProcessValueType ProcessValueType { get; set; }

        /// <summary>
        /// Used only for the name; unlike the SQL Server class, this one writes no cache files.
        /// </summary>
        internal string NameWithoutSpace
        {
            get
            {
                return Name.Replace(" ", string.Empty);
            }
        }

        /// <summary>
        /// Staging table. Rows in the Added state are the ones not yet inserted into SQLite.
        /// </summary>
        DataTable dtLocalProcessValueHistory;
        SQLiteDataAdapter daProcessValueHistory;
        /// <summary>
        /// Rows waiting for the worker, guarded by a lock on this list, as in the SQL Server class.
        /// </summary>
        private volatile List<ProcessValueHistoryRow> cacheListRows = new List<ProcessValueHistoryRow>();
        BackgroundWorker workerSaveProcessValueHistory;

        internal bool writeOnValueChangedFromPLC;

		bool IProcessValueHistory.WriteOnValueChangedFromPLC
		{
			get
			{
				return writeOnValueChangedFromPLC;
			}

			set
			{
				writeOnValueChangedFromPLC = value;
			}
		}

		/// <summary>
		/// Instantiate process value history hander
		/// </summary>
		/// <param name="ValueName"></param>
		/// <param name="machineDatabase"></param>
		/// <param name="ValueType"></param>
		public ProcessValueHistorySqlite(string ValueName, IMachineDatabase machineDatabase, ProcessValueType ValueType)
        {
            // Delegates to Init with value changes from the PLC turned off.
            Init(ValueName, machineDatabase, ValueType, false);
        }

        /// <summary>
        /// Instantiate process value history handler
        /// </summary>
        /// <param name="ValueName"></param>
        /// <param name="machineDatabase"></param>
        /// <param name="ValueType"></param>
        /// <param name="WriteOnValueChangedFromPLC"></param>
        public ProcessValueHistorySqlite(string ValueName, IMachineDatabase machineDatabase, ProcessValueType ValueType, bool WriteOnValueChangedFromPLC)
        {
            Init(ValueName, machineDatabase, ValueType, WriteOnValueChangedFromPLC);
        }

        /// <summary>
        /// Follows the same order as the SQL Server Init: the table check runs first, then the
        /// adapter and the builder, then the worker and the staging table.
        /// </summary>
        private void Init(string ValueName, IMachineDatabase machineDatabase, ProcessValueType ValueType, bool WriteOnValueChangedFromPLC)
        {
            // check the table exists
            machineDatabase.CheckProcessValueHistoryTable();
            writeOnValueChangedFromPLC = WriteOnValueChangedFromPLC;

            Name = ValueName;
            SqlConnectionString = machineDatabase.ConnectionString;
            this.ProcessValueType = ValueType;

            if (daProcessValueHistory == null)
            {
                SQLiteConnection conn = new SQLiteConnection(SqlConnectionString);
                SQLiteCommand cmd = new SQLiteCommand("SELECT ProcessValueHistory.* FROM ProcessValueHistory", conn);
                daProcessValueHistory = new SQLiteDataAdapter();
                daProcessValueHistory.SelectCommand = cmd;
                // Registers with the adapter and derives the INSERT command from the select.
                var cmdBuilder = new SQLiteCommandBuilder(daProcessValueHistory);
            }

            if (workerSaveProcessValueHistory == null)
            {
                workerSaveProcessValueHistory = new BackgroundWorker();
                workerSaveProcessValueHistory.DoWork += workerSaveProcessValueHistory_DoWork;
                workerSaveProcessValueHistory.RunWorkerCompleted += workerSaveProcessValueHistory_RunWorkerCompleted;
            }

            if (dtLocalProcessValueHistory == null)
            {
                // There is no cache reload here, so the table always starts empty. Column names
                // must match the SQLite table, and Timestamp uses DateTime instead of SqlDateTime.
                dtLocalProcessValueHistory = new DataTable("ProcessValueHistory");
                dtLocalProcessValueHistory.Columns.Add(new DataColumn("Variable", typeof(string)));
                dtLocalProcessValueHistory.Columns.Add(new DataColumn("Name", typeof(string)));
                dtLocalProcessValueHistory.Columns.Add(new DataColumn("Timestamp", typeof(DateTime)));
                dtLocalProcessValueHistory.Columns.Add(new DataColumn("EmployeeID", typeof(int)));
                dtLocalProcessValueHistory.Columns.Add(new DataColumn("Value", typeof(double)));
                dtLocalProcessValueHistory.Columns.Add(new DataColumn("ValueOld", typeof(double)));
                dtLocalProcessValueHistory.Columns.Add(new DataColumn("ValueType", typeof(string)));
            }
        }

        /// <summary>
        /// Rows queued while the worker was busy are flushed with the sentinel call, as in the SQL
        /// Server class.
        /// </summary>
        private void workerSaveProcessValueHistory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (cacheListRows.Count > 0)
                WriteValue(double.MinValue, double.MinValue, string.Empty);
        }

        /// <summary>
        /// Writes a value
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="ValueOld"></param>
        /// <param name="VariableName"></param>
        public bool WriteValue(double Value, double ValueOld, string VariableName)
        {
            try
            {
                // double.MinValue is the flush-only sentinel; only other values create a row.
                if (Value != double.MinValue)
                {
                    ProcessValueHistoryRow row = new ProcessValueHistoryRow();
                    row.VariableName = VariableName;
                    row.ProcessValueName = Name;
                    row.TimeStamp = System.DateTime.Now;
                    row.EmployeeID = 0;
                    row.ProcessValue = Value;
                    row.ProcessValueOld = ValueOld;
                    row.ProcessValueType = ProcessValueType;
                    lock (cacheListRows)
                        cacheListRows.Add(row);
                }

                // if worker is busy
                // save row in cache list
                // after worker is completed, worker is called again (this method is called)
                lock (cacheListRows)
                if (!workerSaveProcessValueHistory.IsBusy)
                {
                    var rows = new ProcessValueHistoryRow[cacheListRows.Count];
                    for (int i = 0; i < cacheListRows.Count; i++)
                    {
                        rows[i] = cacheListRows[i];
                    }
                    cacheListRows.Clear();
                    // An empty batch still runs UpdateServer, which retries any rows left pending.
                    workerSaveProcessValueHistory.RunWorkerAsync(rows);
                }
                // add to history
                if (Value != double.MinValue)
                    AlarmServer.AddInformationToHistory($"Set value changed: variable name: {VariableName}, value new: {Value}, value old: {ValueOld}");
                return true;
            }
            catch (Exception ex)
            {
				Logging.Write(ex);
				return false;
            }
        }

        /// <summary>
        /// Runs on a worker thread; batches never overlap because IsBusy is checked before each
        /// start.
        /// </summary>
        private void workerSaveProcessValueHistory_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var rows = (ProcessValueHistoryRow[])e.Argument;

                foreach (var row in rows)
                {
                    DataRow newRow = dtLocalProcessValueHistory.NewRow();
                    newRow["Variable"] = row.VariableName;
                    newRow["Name"] = row.ProcessValueName;
                    // The cast to DateTime matches the column type and keeps the same lower bound
                    // as the SQL Server class.
                    newRow["Timestamp"] = (row.TimeStamp == DateTime.MinValue) ? (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue : row.TimeStamp;
                    newRow["EmployeeID"] = row.EmployeeID;
                    newRow["Value"] = row.ProcessValue;
                    newRow["ValueOld"] = row.ProcessValueOld;
                    newRow["ValueType"] = ProcessValueTypeHelper.GetTypeCode(row.ProcessValueType);
                    dtLocalProcessValueHistory.Rows.Add(newRow);
                }

                UpdateServer();
            }
            catch (Exception ex)
            {
                Logging.Write(ex);
            }
        }

        private void UpdateServer()
        {
            // Selects every pending row, including rows from earlier batches that failed to send.
            var dtAddedRows = dtLocalProcessValueHistory.Select(null, null, DataViewRowState.Added);
            try
            {
                // On success, the sent rows become unchanged and are then deleted from memory, so
                // the table holds only unsent rows.
                int updatedRows = daProcessValueHistory.Update(dtAddedRows);
                dtLocalProcessValueHistory.AcceptChanges();
                var dtUnchangedRows = dtLocalProcessValueHistory.Select(null, null, DataViewRowState.Unchanged);
                foreach (var row in dtUnchangedRows)
                {
                    row.Delete();
                }
                dtLocalProcessValueHistory.AcceptChanges();
            }
            catch (SQLiteException sqlex)
            {
                Logging.Write(sqlex);
            }
        }

        /// <summary>
        /// Dispose objects
        /// </summary>
        public void Dispose()
        {
            // Releases the table, the adapter and the worker.
            if (dtLocalProcessValueHistory != null)
                dtLocalProcessValueHistory.Dispose();
            if (daProcessValueHistory != null)
                daProcessValueHistory.Dispose();
            if (workerSaveProcessValueHistory != null)
                workerSaveProcessValueHistory.Dispose();
        }

        /// <summary>
        /// Forwards to the public WriteValue, so calls through the interface and direct calls
        /// behave the same.
        /// </summary>
        bool IProcessValueHistory.WriteValue(double Value, double ValueOld, string VariableName)
        {
            return WriteValue(Value, ValueOld, VariableName);
        }
    }
}
