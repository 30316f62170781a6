/*
 * Keeps alarm history, employees and process-value history in a SQLite database and creates or
 * extends their tables. Every method opens its own connection from the single connection string
 * built in the constructor and disposes it before returning, so calls share no open connection.
 * The Check methods run through Execute, which logs any exception and returns false instead of
 * throwing, while the employee reads and writes let exceptions reach the caller.
 * CheckProcessValueTable turns a DataColumn list into column definitions through
 * GetColumnDefinition, creates the table, then adds missing columns one by one.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.SqlTypes;
using System.IO;
using Bridelor.Core.DataCollector;

namespace Bridelor.Core
{
    /// <summary>
    /// Machine database in a SQLite file beside the program, named after the project. The Check
    /// methods create their table when it is missing. Dates are stored as text
    /// (yyyy-MM-dd HH:mm:ss.fffffff); a date that is not set is stored as 1753-01-01.
    /// </summary>
    public class MachineDatabaseSqlite : IMachineDatabase
    {
        /// <summary>
        /// Set once in the constructor and read-only afterwards, so an instance always works on the
        /// same file.
        /// </summary>
        private readonly string m_connectionString;

        /// <summary>
        /// Uses MachineDatabase.db in the program folder.
        /// </summary>
        public MachineDatabaseSqlite()
            : this("MachineDatabase")
        {
        }

        /// <summary>
        /// The file is projectName.db in the program folder; a rooted name keeps its own folder.
        /// </summary>
        public MachineDatabaseSqlite(string projectName)
        {
            // The extension is always appended, so "Line1" gives Line1.db and "Line1.db" gives
            // Line1.db.db.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, projectName + ".db");
            // FailIfMissing is not set, so the first Open creates the file when it does not exist
            // yet.
            m_connectionString = new SQLiteConnectionStringBuilder { DataSource = file, Version = 3 }.ConnectionString;
        }

        public string ConnectionString
        {
            get { return m_connectionString; }
        }

        /// <summary>
        /// IF NOT EXISTS makes repeated calls harmless; an existing AlarmHistory table is left as
        /// it is even when its columns differ.
        /// </summary>
        public bool CheckAlarmHistoryTable()
        {
            return Execute("CREATE TABLE IF NOT EXISTS AlarmHistory (ID INTEGER PRIMARY KEY AUTOINCREMENT, AlarmDateTime DATETIME, " +
                "AlarmOutDateTime DATETIME, AlarmAckDateTime DATETIME, AlarmText TEXT, AlarmState INT, AlarmType INT, " +
                "AlarmComment TEXT, AlarmAckEmployeeID INT)");
        }

        /// <summary>
        /// ID is a plain INT key without AUTOINCREMENT, so InsertEmployee must supply it, and a
        /// duplicate ID makes the insert throw.
        /// </summary>
        public bool CheckEmployeesTable()
        {
            return Execute("CREATE TABLE IF NOT EXISTS employees (ID INT PRIMARY KEY, Username TEXT, Password TEXT, LastLogin DATETIME)");
        }

        /// <summary>
        /// The table has no key, so every row written is kept, duplicates included.
        /// </summary>
        public bool CheckProcessValueHistoryTable()
        {
            return Execute("CREATE TABLE IF NOT EXISTS ProcessValueHistory (Variable TEXT, Name TEXT, Timestamp DATETIME, " +
                "EmployeeID INT, Value REAL, ValueOld REAL, ValueType TEXT)");
        }

        /// <summary>
        /// Creates the table with the given columns, or adds the value columns that an existing
        /// table lacks.
        /// </summary>
        public bool CheckProcessValueTable(string TableName, List<DataColumn> DataColumns)
        {
            // For a Timestamp column Time and a value column Speed this builds "[Time] DATETIME"
            // and "[Speed] REAL".
            List<string> columns = new List<string>();
            foreach (DataColumn dc in DataColumns)
                columns.Add("[" + dc.ColumnName + "] " + GetColumnDefinition(dc.DataColumnType));

            // On an existing table this does nothing, so the column check below is what brings an
            // older table up to date.
            if (!Execute("CREATE TABLE IF NOT EXISTS [" + TableName + "] (" + string.Join(", ", columns) + ")"))
                return false;

            try
            {
                List<string> existing = new List<string>();
                using (SQLiteConnection connection = new SQLiteConnection(m_connectionString))
                using (SQLiteCommand command = new SQLiteCommand("PRAGMA table_info([" + TableName + "])", connection))
                {
                    connection.Open();
                    using (SQLiteDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                            existing.Add(((string)reader["name"]).ToLowerInvariant());
                }

                foreach (DataColumn dc in DataColumns)
                {
                    // ID columns are never added later. The first failing ALTER returns false and
                    // leaves the columns added before it in place.
                    if (dc.DataColumnType != DataColumnType.ID && !existing.Contains(dc.ColumnName.ToLowerInvariant()) &&
                        !Execute("ALTER TABLE [" + TableName + "] ADD COLUMN [" + dc.ColumnName + "] " + GetColumnDefinition(dc.DataColumnType)))
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logging.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns null when no employee has the ID.
        /// </summary>
        public Employee GetEmployee(int id)
        {
            using (SQLiteConnection connection = new SQLiteConnection(m_connectionString))
            using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM employees WHERE ID = @id", connection))
            {
                command.Parameters.AddWithValue("@id", id);
                connection.Open();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    // Only the first matching row is read.
                    if (!reader.Read())
                        return null;

                    // A NULL Username or Password becomes null through the as cast.
                    Employee emp = new Employee((int)reader["ID"], reader["Username"] as string);
                    emp.Password = reader["Password"] as string;
                    // A NULL or non-date LastLogin gives DateTime.MinValue.
                    emp.LastLogin = reader["LastLogin"] is DateTime ? (DateTime)reader["LastLogin"] : DateTime.MinValue;
                    return emp;
                }
            }
        }

        /// <summary>
        /// An unknown ID updates no row and raises no error.
        /// </summary>
        public void UpdateEmployee(Employee emp)
        {
            WriteEmployee("UPDATE employees SET Username = @name, Password = @password, LastLogin = @lastLogin WHERE ID = @id", emp);
        }

        public void InsertEmployee(Employee emp)
        {
            WriteEmployee("INSERT INTO employees (ID, Username, Password, LastLogin) VALUES (@id, @name, @password, @lastLogin)", emp);
        }

        /// <summary>
        /// Insert and update share the same four parameter names; exceptions from Open or the
        /// statement are not caught.
        /// </summary>
        private void WriteEmployee(string sql, Employee emp)
        {
            using (SQLiteConnection connection = new SQLiteConnection(m_connectionString))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@id", emp.ID);
                command.Parameters.AddWithValue("@name", emp.Username);
                command.Parameters.AddWithValue("@password", emp.Password);
                // Only the exact DateTime.MinValue is replaced; any other date is written
                // unchanged.
                command.Parameters.AddWithValue("@lastLogin", emp.LastLogin == DateTime.MinValue ? (DateTime)SqlDateTime.MinValue : emp.LastLogin);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static string GetColumnDefinition(DataColumnType type)
        {
            switch (type)
            {
                case DataColumnType.ID:
                    return "INTEGER PRIMARY KEY AUTOINCREMENT";
                case DataColumnType.Timestamp:
                    return "DATETIME";
                // Every type other than ID and Timestamp is stored as REAL.
                default:
                    return "REAL";
            }
        }

        /// <summary>
        /// Each statement gets a fresh connection.
        /// </summary>
        private bool Execute(string sql)
        {
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(m_connectionString))
                using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                Logging.Write(ex);
                return false;
            }
        }
    }
}
