/*
 * Runs the data servers against one SQLite database that is created in a temp folder per test
 * class and deleted afterwards. Writes happen in background workers, so each test polls with
 * WaitFor until the expected rows or records appear. Query then checks them with plain SQL on a
 * separate connection. Covered are alarm history over a period, the settings file, process value
 * history, data collector tables filled on change or on an interval, and employee login.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bridelor.Core;
using Bridelor.Core.Controls;
using Bridelor.Core.DataCollector;
using GarreZa.HMI;
using Global = GarreZa.HMI.Global;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One SQLite machine database in a temp folder for all data tests; the history servers keep
    /// the first database they are given.
    /// </summary>
    public class DataTestsDatabase : IDisposable
    {
        /// <summary>
        /// A Guid in the name gives each fixture instance its own folder.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid().ToString("N"));

        public MachineDatabaseSqlite Database { get; }

        public DataTestsDatabase()
        {
            Directory.CreateDirectory(Folder);
            Database = new MachineDatabaseSqlite(Path.Combine(Folder, "machine"));
        }

        public void Dispose()
        {
            // ClearAllPools releases pooled connections so their file handles close before the
            // delete. A file still locked only leaves the folder behind.
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    public class DataTests : IClassFixture<DataTestsDatabase>
    {
        private readonly MachineDatabaseSqlite db;

        public DataTests(DataTestsDatabase fixture)
        {
            // IClassFixture passes the same instance to every test of this class, so all tests
            // share one database.
            db = fixture.Database;
        }

        // The servers write in background workers: poll until the condition holds (or 10 s pass).
        private static T WaitFor<T>(Func<T> read, Func<T, bool> done)
        {
            // The first read is followed by up to 100 more at 100 ms intervals, about 10 s. The
            // last value is returned even if done never held, so the caller's assertion reports
            // the failure.
            T value = read();
            for (int i = 0; i < 100 && !done(value); i++)
            {
                Thread.Sleep(100);
                value = read();
            }
            return value;
        }

        private List<object[]> Query(string sql, string parameter = null)
        {
            var rows = new List<object[]>();
            // Each query opens its own connection and disposes it, independent of the servers'
            // connections.
            using (var connection = new SQLiteConnection(db.ConnectionString))
            using (var command = new SQLiteCommand(sql, connection))
            {
                if (parameter != null)
                    command.Parameters.AddWithValue("@p", parameter);
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        // GetValues fills the row in SELECT order with the provider's types, such
                        // as double for REAL and long for INTEGER.
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        [Fact]
        public void AlarmHistoryStoresRaisedAndClearedAlarmsAndReadsThemBackForAPeriod()
        {
            // The period starts a second early so a timestamp taken at the same instant still
            // falls inside it.
            DateTime begin = DateTime.Now.AddSeconds(-1);
            Assert.True(AlarmHistoryServer.Init(db));
            // A Guid in the text keeps these rows apart from other alarms in the shared database.
            string text = "Door open " + Guid.NewGuid();
            var alarm = new ItemInternAlarm("Test.DoorOpen", text, false) { Value = true };

            AlarmServer.UpdateAlarmCollection(new List<ItemAlarm> { alarm });
            // The test waits for the raised record to be stored before clearing, so both records
            // come in order.
            WaitFor(() => AlarmHistoryServer.GetAlarms(begin, DateTime.Now.AddSeconds(1)), l => l != null && l.Any(a => a.AlarmText == text));
            alarm.Value = false;
            AlarmServer.UpdateAlarmCollection(new List<ItemAlarm> { alarm });

            List<ItemAlarm> stored = WaitFor(() => AlarmHistoryServer.GetAlarms(begin, DateTime.Now.AddSeconds(1)),
                l => l != null && l.Count(a => a.AlarmText == text) == 2);
            Assert.NotNull(stored);
            Assert.Contains(stored, a => a.AlarmText == text && a.State == AlarmState.InTo && a.AlarmInDateTime >= begin);
            Assert.Contains(stored, a => a.AlarmText == text && a.State == AlarmState.OutOf && a.AlarmOutDateTime >= begin);
            // A period from two days to one day before begin must not contain the alarm; null
            // counts as empty.
            List<ItemAlarm> before = AlarmHistoryServer.GetAlarms(begin.AddDays(-2), begin.AddDays(-1));
            Assert.True(before == null || !before.Any(a => a.AlarmText == text));
        }

        [Fact]
        public void PdaLineColorIsKeptThroughTheSettingsFile()
        {
            // The settings file lies in the working directory, the program's folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Global.Settings = new UserSettings();
            Global.Settings.PdaDataSets.Add(new PdaDataSet { Name = "Set", PdaParameters = { new PdaParameter { LineColor = Color.Red } } });
            try
            {
                Assert.True(UserSettings.Save());
                // Clearing Settings makes Load rebuild it from the file, so the color cannot
                // survive in memory.
                Global.Settings = null;
                Assert.True(UserSettings.Load());
                // Colors are compared as ARGB because Color.Equals also compares names, and a
                // named Color.Red read back from a file need not carry its name.
                Assert.Equal(Color.Red.ToArgb(), Global.Settings.PdaDataSets.Single().PdaParameters.Single().LineColor.ToArgb());
            }
            finally
            {
                File.Delete("Bridelor.HMI.settings");
            }
        }

        [Fact]
        public void SetValueChangeIsStoredWithOldAndNewValue()
        {
            Assert.True(ProcessValueHistoryServer.Init(db));
            var variable = new ItemIntern("Test.SetValue", 1.5, false);
            // The history row is looked up under "local.Test.SetValue" and is expected to store
            // the given display name.
            variable.ProcessValueHistory = new ProcessValueHistorySqlite("Zone 1 - Test.SetValue", db, ProcessValueType.Steuerung, true);

            variable.Value = 2.5;

            var rows = WaitFor(() => Query("SELECT Value, ValueOld, Name FROM ProcessValueHistory WHERE Variable = @p", "local.Test.SetValue"), r => r.Count > 0);
            // One change must give exactly one row.
            Assert.Single(rows);
            Assert.Equal(2.5, rows[0][0]);
            Assert.Equal(1.5, rows[0][1]);
            Assert.Equal("Zone 1 - Test.SetValue", rows[0][2]);
        }

        [Fact]
        public void DataCollectorWritesParameterRowsOnValueChangeAndByInterval()
        {
            var onChange = new ItemIntern("Test.OnChange", 1.0, false);
            // Interval 0 with the data column marked true: a single row is expected after a single
            // change.
            new DataCollectorSqlite(db, "parameter_on_change", new List<DataColumn>
            {
                new DataColumn("ID", DataColumnType.ID),
                new DataColumn("Timestamp", DataColumnType.Timestamp),
                new DataColumn("Data", DataColumnType.Data, onChange, true)
            }, 0);
            var timed = new ItemIntern("Test.Timed", 7.0, false);
            // Interval 100: at least three rows are expected without any value change.
            var collector = new DataCollectorSqlite(db, "parameter_timed", new List<DataColumn>
            {
                new DataColumn("ID", DataColumnType.ID),
                new DataColumn("Timestamp", DataColumnType.Timestamp),
                new DataColumn("Data", DataColumnType.Data, timed)
            }, 100);

            onChange.Value = 4.0;

            var changed = WaitFor(() => Query("SELECT ID, Timestamp, Data FROM parameter_on_change"), r => r.Count > 0);
            Assert.Single(changed);
            Assert.Equal(4.0, changed[0][2]);
            // The Timestamp column reads back as a DateTime.
            Assert.IsType<DateTime>(changed[0][1]);
            var ticks = WaitFor(() => Query("SELECT ID, Data FROM parameter_timed ORDER BY ID"), r => r.Count >= 3);
            // Disable stops further rows once the check has enough.
            collector.Disable();
            Assert.True(ticks.Count >= 3);
            Assert.All(ticks, r => Assert.Equal(7.0, r[1]));
            // IDs are read back as long and must run 1, 2, 3 from the first row, since the table
            // is new in this database.
            Assert.Equal(new long[] { 1, 2, 3 }, ticks.Take(3).Select(r => (long)r[0]));
        }

        [Fact]
        public void LoginChecksIdAndSaltedPassword()
        {
            UserManagementServer.AddUsergroup(new Usergroup { ID = 7, Name = "Operators", Employees = { new Employee(4711, "Operator") } }, db);
            UserManagementServer.LoggedEmployee = null;

            // Without a password yet the employee must set one, as the login dialog then does.
            UserManagementServer.ProcessLogin(false, 4711, "", out int result, out Employee employee);
            Assert.Equal(2, result);
            employee.Password = UserManagementHelper.CreateSaltedHash("secret");
            // The hash is stored so the following logins check against it.
            db.UpdateEmployee(employee);

            UserManagementServer.ProcessLogin(false, 4711, "wrong", out result, out employee);
            // A wrong password must give none of the codes 1 to 4 and must not log anyone in.
            Assert.DoesNotContain(result, new[] { 1, 2, 3, 4 });
            Assert.Null(UserManagementServer.LoggedEmployee);

            UserManagementServer.ProcessLogin(false, 9999, "secret", out result, out employee);
            // An unknown ID gives 3 even with the right password.
            Assert.Equal(3, result);

            UserManagementServer.ProcessLogin(false, 4711, "secret", out result, out employee);
            // Success gives 1 and sets LoggedEmployee.
            Assert.Equal(1, result);
            Assert.Equal(4711, UserManagementServer.LoggedEmployee.ID);
            // The stored password is not the plain text.
            Assert.NotEqual("secret", db.GetEmployee(4711).Password);
        }
    }
}
