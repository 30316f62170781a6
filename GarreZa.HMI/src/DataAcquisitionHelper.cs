/*
 * Turns a BridelorCreatorParameter into a MachineDataColumn that points at the table holding that
 * parameter's samples. It also loads samples or distinct batch numbers for such columns from the
 * SQLite machine database. GetProcessValues runs one query per column against the column's
 * Datatable and fills that column's Values list. GetDistinctBegleitNummer reads the batch-number
 * column from the first column's table. Both open a fresh connection from
 * MachineDB.MDB.ConnectionString for their queries and catch failures, showing them in a message
 * box.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using Bridelor.Core;

namespace GarreZa.HMI
{
    /// <summary>
    /// Builds column descriptors from creator parameters; the Datatable set here is the table that
    /// DataAcquisitionReader later queries.
    /// </summary>
    public static class DataAcquisitionHelper
    {
        /// <summary>
        /// Erzeugt einen neuen MachineDataBaseColumn aus einem BridelorCreaterParamer
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public static MachineDataColumn CreateMachineDatabaseColumn(BridelorCreatorParameter para)
        {
            // Every parameter becomes a 4-byte float column. Datatable is "parameter_" plus the
            // parameter's ID string with each '-' turned into '_', so an ID string "a-b" gives
            // "parameter_a_b". With no project name, Database becomes an empty string and
            // DatabaseFullName becomes just ".db", because concatenating null adds nothing.
            // LoadedProject is dereferenced, so a project must be loaded.
            return new MachineDataColumn
            {
                ColumnName = para.FullName,
                Size = 4,
                DataType = typeof(float),
                IsAutoIncrement = false,
                Database = BridelorCreatorProjectHandler.LoadedProject.ProjectName ?? "",
                DatabaseFullName = BridelorCreatorProjectHandler.LoadedProject.ProjectName + ".db",
                Datatable = "parameter_" + para.ID.ToString().Replace("-", "_"),
                Parameter = para
            };
        }
    }

    public static class DataAcquisitionReader
    {
        /// <summary>
        /// For each column, loads the rows of its table whose TimeStamp lies in the closed range
        /// Begin to End, sorted by time, into that column's Values. A Granularität above 1 thins
        /// the rows by ID; 0 or 1 keeps every row. Returns the number of non-null samples loaded
        /// over all columns: 0 for an empty list, or -1 after an error has been shown.
        /// </summary>
        public static int GetProcessValues(System.Collections.Generic.List<MachineDataColumn> machineColumns, DateTime Begin, DateTime End, string BegleitkartenNummer, int Granularität)
        {
            int tableRangeValue = 0;    //Wird zurück gegeben um den ProgressBar Range einzusetzen

            try
            {
                //Jeder MachineDataColumn wird in eigener SQL Abfrage geladen.
                foreach (MachineDataColumn machineColumn in machineColumns)
                {
                    // Rows are later read by position, Data at index 0 and TimeStamp at index 1,
                    // so the order of the selected columns must stay as is.
                    string sqlString = string.Empty;
                    sqlString += "SELECT ";
                    //Spaltenname Data:
                    sqlString += "[";
                    sqlString += "Data";
                    sqlString += "]";

                    sqlString += ",";

                    //Spaltenname TimeStamp:
                    sqlString += "[TimeStamp]";
                    sqlString += $" FROM {machineColumn.Datatable}";

                    // DateTime.MinValue means no start was chosen. It is replaced by
                    // SqlDateTime.MinValue, the smallest SQL datetime (1753-01-01), so the lower
                    // bound admits every stored sample.
                    if (Begin == DateTime.MinValue)
                    {
                        //Wird kein Zeitraum übergeben wird der kleinste mögliche Wert für DateTime angewendet
                        sqlString += $" WHERE [TimeStamp] >= '{System.Data.SqlTypes.SqlDateTime.MinValue.Value:yyyy-MM-dd HH:mm:ss}'";
                    }
                    else
                    {
                        // Both bounds are sent as text in yyyy-MM-dd HH:mm:ss form, so seconds are
                        // the finest resolution and fractional seconds of Begin or End are
                        // dropped.
                        sqlString += $" WHERE [TimeStamp] >= '{Begin.ToString("yyyy-MM-dd HH:mm:ss")}'";
                    }

                    // End is inclusive; with End before Begin the query matches nothing and the
                    // column ends up with an empty list.
                    sqlString += $" AND [TimeStamp] <= '{End.ToString("yyyy-MM-dd HH:mm:ss")}'";

                    // Die zurückgelieferten Werte auf den Granularitätswert eingrenzen (für "groben" Überblick)
                    if (Granularität > 1) // Nur bei Granularität > 1 einschränken
                        sqlString += $" AND [ID] % {Granularität} = 0";

                    // When Granularität is above 1, only rows whose ID is a multiple of it remain.
                    // For example, 10 keeps IDs 10, 20, 30, about one row in ten; the time sort
                    // applies to what is left.
                    sqlString += " ORDER BY [TimeStamp] ASC";

                    // A new connection is opened for every column, and the using block closes it
                    // even when reading throws.
                    using (var conn = new System.Data.SQLite.SQLiteConnection(MachineDB.MDB.ConnectionString))
                    {
                        conn.Open();

                        var command = new System.Data.SQLite.SQLiteCommand(sqlString, conn)
                        {
                            // mindestens 1 Stunde Timeout
                            CommandTimeout = 3600
                        };

                        var reader = command.ExecuteReader();


                        // Values is replaced rather than appended to, so a new call discards the
                        // previous load. A failure while reading leaves a partial list for this
                        // column, and columns handled earlier keep their new lists.
                        machineColumn.Values = new System.Collections.Generic.List<MachineDataColumnValue>();

                        while (reader.Read())
                        {
                            object[] values = new object[2];

                            reader.GetValues(values);

                            // Rows with a NULL Data value are skipped and not counted, so the
                            // result can be smaller than the number of rows the query matched.
                            if (!(values[0] is DBNull))
                            {
                                MachineDataColumnValue value = new MachineDataColumnValue();

                                // Data is converted to double whatever the float type declared for
                                // the column.
                                value.Value = Convert.ToDouble(values[0]);
                                value.TimeStamp = Convert.ToDateTime(values[1]);

                                machineColumn.Values.Add(value);
                                tableRangeValue++;
                            }
                        }
                    }

                }
                // The total sums all columns, e.g. 120 samples for one column and 80 for another
                // give 200.
                return tableRangeValue;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Es sind Fehler bei der Abfrage der Prozessdaten augetreten:" + Environment.NewLine + Environment.NewLine + ex.Message, "GarreZa.HMI Systemfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // -1 marks failure; samples loaded for earlier columns stay in their Values.
                return -1;
            }
        }

        /// <summary>
        /// Alle in den BridelorDatenbanken vorkommenden Chargen (BegleitkartenNummer) werden mit einer SQL Anfrage ermittelt.
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<string> GetDistinctBegleitNummer(System.Collections.Generic.List<MachineDataColumn> machineColumns)
        {
            // An empty list yields null, the same result as a failed query, whereas a table
            // without rows yields an empty list.
            if (machineColumns.Count == 0)
            {
                return null;
            }

            try
            {
                string sqlString = string.Empty;
                sqlString += "SELECT DISTINCT";
                sqlString += " [ED003-BegleitkartenNummer]";
                // Only the first column's table is queried, so that table must have a column named
                // ED003-BegleitkartenNummer; the other columns in the list play no part.
                sqlString += $" FROM {machineColumns[0].Datatable}";
                sqlString += " ORDER BY [ED003-BegleitkartenNummer] ASC";

                System.Collections.Generic.List<string> chargen = null;

                using (var conn = new System.Data.SQLite.SQLiteConnection(MachineDB.MDB.ConnectionString))
                {
                    conn.Open();

                    var command = new System.Data.SQLite.SQLiteCommand(sqlString, conn);
                    var reader = command.ExecuteReader();
                    chargen = new System.Collections.Generic.List<string>();

                    while (reader.Read())
                    {
                        // Each value is stored via ToString, so a NULL batch number arrives as an
                        // empty string. The order is the one the database sorted by, not an
                        // ordering of this text.
                        chargen.Add(reader.GetValue(0).ToString());
                    }
                }
                return chargen;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Es sind Fehler bei der Abfrage der Prozessdaten augetreten:" + Environment.NewLine + Environment.NewLine + ex.Message, "GarreZa.HMI Systemfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // null here cannot be told apart from the empty-input case.
                return null;
            }
        }
    }
}
