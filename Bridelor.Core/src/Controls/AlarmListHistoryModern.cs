/*
 * Shows alarm history in a grid, loading it off the UI thread and adding it in filtered batches.
 * RefreshData turns the range combo box into a from/to window, stores it in fields and starts a
 * BackgroundWorker whose DoWork asks AlarmHistoryServer for alarms in that window. On completion
 * the list is kept in queriedAlarms, and UpdateRows walks it with a cursor. It skips alarms hidden
 * by the checkboxes and adds colored rows until 1000 alarms have been processed. Scrolling near
 * the bottom raises that limit by 1000 and calls UpdateRows again, so the list, both counters and
 * the scroll flag are state shared by these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

#pragma warning disable IDE1006 // Benennungsstile

namespace Bridelor.Core.Controls
{
    [ToolboxItem(true)]
    public partial class AlarmListHistoryModern : UserControl
    {
        /// <summary>
        /// Created once in the constructor; RefreshData checks IsBusy, so at most one query runs at
        /// a time.
        /// </summary>
        BackgroundWorker workerData;
        /// <summary>
        /// Full result of the last query; null until the first query completes, and replaced by an
        /// empty list on error or when nothing is found.
        /// </summary>
        List<ItemAlarm> queriedAlarms;
        /// <summary>
        /// Upper bound on how many alarms UpdateRows may process; it counts skipped alarms too, so
        /// a batch of 1000 can yield fewer grid rows.
        /// </summary>
        int actRowstoShow = 0;
        /// <summary>
        /// Cursor into queriedAlarms: the index of the next alarm UpdateRows looks at, advanced for
        /// shown and filtered alarms alike.
        /// </summary>
        int actRowsShowed = 0;

        // subscribed context and datasets ---------------------------------------------
        DateTime alarmsFrom;
        /// <summary>
        /// Query window read by WorkerData_DoWork; RefreshData sets both before it starts the
        /// worker.
        /// </summary>
        DateTime alarmsTo;

        public AlarmListHistoryModern()
        {
            InitializeComponent();

            // Runs before m_cbRange.SelectedIndex is set below, because it may clear and refill
            // the range items, which would drop any selection.
            this.InitGlobalization();

            this.m_dgvAlarms.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dgvAlarms.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvAlarms.Scroll += this.M_dgvAlarms_Scroll;

            this.m_dgvAlarms.RowHeadersVisible = false;
            this.m_dgvAlarms.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            this.m_dgvAlarms.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            if (workerData == null)
            {
                workerData = new BackgroundWorker();
                workerData.DoWork += WorkerData_DoWork;
                workerData.RunWorkerCompleted += WorkerData_RunWorkerCompleted;
                workerData.WorkerReportsProgress = true;
            }

            // double buffer
            this.m_dgvAlarms.DoubleBuffered(true);

            this.Resize += AlarmListHistory_Resize;

            // Years run from 2020 to the current year, so the last index, selected below, is the
            // current year.
            for (int i = 2020; i <= DateTime.Now.Year; i++)
            {
                this.m_cbFilterYear.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 12; i++)
            {
                // Month names come from the current culture in calendar order, so index i stands
                // for month i+1, which RefreshData relies on.
                this.m_cbFilterMonth.Items.Add(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.GetMonthName(i));
            }

            this.m_cbFilterMonth.SelectedIndex = DateTime.Now.Month - 1;
            this.m_cbFilterYear.SelectedIndex = this.m_cbFilterYear.Items.Count - 1;
            // The handlers are attached after the initial selections, so setting those selections
            // does not raise the events.
            this.m_cbFilterYear.SelectedIndexChanged += this.m_cbFilterYear_SelectedIndexChanged;
            this.m_cbFilterMonth.SelectedIndexChanged += this.m_cbFilterMonth_SelectedIndexChanged;

            this.m_cbShowWarnings.CheckedChanged += this.m_cbShowWarnings_CheckedChanged;

            this.m_cbRange.SelectedIndex = 0;
            // Subscribed after selecting index 0, so the year and month boxes keep their disabled
            // designer state until the user picks another range.
            this.m_cbRange.SelectedIndexChanged += M_cbRange_SelectedIndexChanged;
        }

        private void M_dgvAlarms_Scroll(object sender, ScrollEventArgs e)
        {
            // Swallows one Scroll event after a batch has been added, so a single scroll does not
            // request two batches.
            if (this.blockNextScrollEvent)
            {
                this.blockNextScrollEvent = false;
                return;
            }

            // Mono raises Scroll when the empty grid is first sized, before any query has run.
            if (this.queriedAlarms == null)
                return;

            // Total height of all grid rows, summed row by row.
            int sumRows = 0;

            foreach (DataGridViewRow row in this.m_dgvAlarms.Rows)
            {
                sumRows += row.Height;
            }

            // True once the scroll offset passes the last full view. Example: 1000 rows of 24
            // pixels give 24000; with a grid height of 149 the next batch loads when the offset
            // exceeds 23851.
            if (sumRows - this.m_dgvAlarms.Height < this.m_dgvAlarms.VerticalScrollingOffset)
            {
                // Raises the limit by one batch; UpdateRows continues from the cursor, so earlier
                // rows are not added again.
                this.actRowstoShow += 1000;
                this.UpdateRows();
                this.blockNextScrollEvent = true;
            }
        }

        private void WorkerData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker returns -1 when the server gives null or an empty list. The previous list
            // is then discarded, so the count shown here is zero.
            if (e.Error != null)
            {
                // Replaces the grid with one placeholder row carrying the error message and resets
                // the paging state, so later scrolling adds nothing.
                this.m_dgvAlarms.Rows.Clear();
                this.m_dgvAlarms.Rows.Add("---", "---", "---", "< " + e.Error.Message + " >");
                this.m_dgvAlarms.ClearSelection();
                this.Cursor = Cursors.Default;
                this.queriedAlarms = new List<ItemAlarm>();
                this.actRowstoShow = 0;
                this.actRowsShowed = 0;
                m_lblCount.Text = $"{queriedAlarms.Count} loaded\n{this.actRowsShowed} displayed";
                return;
            }

            if (e.Result is int)
            {
                // Only -1 is produced by WorkerData_DoWork; 0 is handled the same way.
                if(((int)e.Result == -1) || ((int)e.Result == 0))
                {
                    this.m_dgvAlarms.Rows.Clear();
                    this.m_dgvAlarms.Rows.Add("---", "---", "---", "< no alarms found >");
                    this.m_dgvAlarms.ClearSelection();
                    this.Cursor = Cursors.Default;
                    this.queriedAlarms = new List<ItemAlarm>();
                    this.actRowstoShow = 0;
                    this.actRowsShowed = 0;
                    m_lblCount.Text = $"{queriedAlarms?.Count ?? 0} loaded\n{this.actRowsShowed} displayed";
                    return;
                }
            }
            
            this.m_dgvAlarms.Rows.Clear();

            // A new list restarts paging: the cursor goes back to zero and the first batch covers
            // 1000 alarms.
            if (e.Result is List<ItemAlarm>)
            {
                this.queriedAlarms = (List<ItemAlarm>)e.Result;
                this.actRowstoShow = 1000;
                this.actRowsShowed = 0;
                this.UpdateRows();
            }

            // Clears the selection the grid gives its first added row, and restores the cursor
            // that RefreshData set to waiting.
            this.m_dgvAlarms.ClearSelection();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds rows from queriedAlarms, starting at actRowsShowed, until actRowstoShow alarms have
        /// been processed or the list ends. Each alarm passes the filter checks in order, and any
        /// failed check advances the cursor and skips it. Rows already in the grid stay, so a
        /// checkbox change only affects alarms not yet processed.
        /// </summary>
        private void UpdateRows()
        {
            while (this.actRowsShowed < this.actRowstoShow && this.actRowsShowed < this.queriedAlarms.Count)
            {
                int index;
                object[] rowdata = new object[6];

                // Text markers, compared in lower case, classify an alarm as a system alarm for
                // the system-alarms checkbox, whatever its SystemAlarm flag.
                if (this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().Contains("exception")
                   || this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().Contains("itemads.")
                   || this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().Contains("itemopc.")
                   || this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().Contains("error attaching the variable"))
                {
                    if (this.m_cbShowSystemalarms.Checked == false)
                    {
                        this.actRowsShowed++;
                        continue;
                    }
                }

                // Interlock texts are matched by prefix, unlike the substring checks above.
                if (this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().StartsWith("interlock occurred")
                    || this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().StartsWith("interlock fault sequence"))
                {
                    if (this.m_cbShowInterlocks.Checked == false)
                    {
                        this.actRowsShowed++;
                        continue;
                    }
                }

                // This block applies only to information alarms flagged as system alarms; all
                // others pass through it untouched.
                if(this.queriedAlarms[this.actRowsShowed].Type == AlarmType.Information && this.queriedAlarms[this.actRowsShowed].SystemAlarm)
                {
                    if(this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().StartsWith("set value changed"))
                    {
                        if (this.m_cbShowSetProcessValues.Checked == false)
                        {
                            this.actRowsShowed++;
                            continue;
                        }
                    }

                    // Information alarms starting with "interlock fault sequence" stay visible
                    // even when information is hidden; only the interlock checkbox above can hide
                    // them.
                    if (this.m_cbShowInformation.Checked == false && !(this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().StartsWith("interlock fault sequence")))
                    {
                        this.actRowsShowed++;
                        continue;
                    }
                }

                if(this.queriedAlarms[this.actRowsShowed].Type == AlarmType.Warning)
                {
                    if (this.m_cbShowWarnings.Checked == false)
                    {
                        this.actRowsShowed++;
                        continue;
                    }
                }

                // States other than InTo, Ack and OutOf add no row but still advance the cursor,
                // so they are counted as filtered.
                switch (this.queriedAlarms[this.actRowsShowed].State)
                {
                    case Bridelor.Core.AlarmState.InTo:
                        {
                            if (this.m_cbShowActivated.Checked == false)
                            {
                                this.actRowsShowed++;
                                continue;
                            }

                            // Active alarms show only their activation time; the other two time
                            // cells stay empty.
                            rowdata[0] = this.queriedAlarms[this.actRowsShowed].AlarmInDateTime.ToString();
                            rowdata[1] = string.Empty;
                            rowdata[2] = string.Empty;
                            rowdata[3] = this.queriedAlarms[this.actRowsShowed].AlarmText;
                            rowdata[4] = this.queriedAlarms[this.actRowsShowed].State;

                            index = m_dgvAlarms.Rows.Add(rowdata);

                            // Without these overrides the row keeps the grid's default OrangeRed
                            // background.
                            if (this.queriedAlarms[this.actRowsShowed].Type == AlarmType.Warning)
                            {
                                m_dgvAlarms.Rows[index].DefaultCellStyle.BackColor = Color.Orange;
                            }

                            // Specify different color for information messages
                            if (this.queriedAlarms[this.actRowsShowed].Type == AlarmType.Information)
                            {
                                if (this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().Contains("interlock fault sequence"))
                                {
                                    m_dgvAlarms.Rows[index].DefaultCellStyle.BackColor = Color.IndianRed;
                                }
                                else if (this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().Contains("set value changed"))
                                {
                                    m_dgvAlarms.Rows[index].DefaultCellStyle.BackColor = Color.DarkMagenta;
                                }
                                else
                                {
                                    m_dgvAlarms.Rows[index].DefaultCellStyle.BackColor = Color.SteelBlue;
                                }
                            }

                            // Checked last, so a system alarm with one of these markers ends up
                            // Firebrick even if an information color was set above.
                            if (this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().Contains("exception")
                               || this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().Contains("itemads.")
                               || this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().Contains("itemopc.")
                               || this.queriedAlarms[this.actRowsShowed].AlarmText.ToLower().Contains("error attaching the variable"))
                            {
                                if (this.queriedAlarms[this.actRowsShowed].SystemAlarm)
                                {
                                    m_dgvAlarms.Rows[index].DefaultCellStyle.BackColor = Color.Firebrick;
                                }
                            }
                        }
                        break;
                    case Bridelor.Core.AlarmState.Ack:
                        {
                            if (this.m_cbShowAcknowledged.Checked == false)
                            {
                                this.actRowsShowed++;
                                continue;
                            }

                            rowdata[0] = this.queriedAlarms[this.actRowsShowed].AlarmInDateTime.ToString();
                            rowdata[1] = this.queriedAlarms[this.actRowsShowed].AlarmAckDateTime.ToString();
                            rowdata[2] = string.Empty;
                            rowdata[3] = this.queriedAlarms[this.actRowsShowed].AlarmText;
                            rowdata[4] = this.queriedAlarms[this.actRowsShowed].State;

                            index = m_dgvAlarms.Rows.Add(rowdata);

                            m_dgvAlarms.Rows[index].DefaultCellStyle.BackColor = Color.MidnightBlue;
                        }
                        break;
                    // Deactivated alarms may lack acknowledgement or deactivation times, so each
                    // is checked for an unset value below.
                    case Bridelor.Core.AlarmState.OutOf:
                        {
                            if (this.m_cbShowDeactivated.Checked == false)
                            {
                                this.actRowsShowed++;
                                continue;
                            }

                            rowdata[0] = this.queriedAlarms[this.actRowsShowed].AlarmInDateTime.ToString();

                            // Both the .NET minimum and the SQL Server minimum datetime count as
                            // no timestamp here and are shown as an empty cell.
                            if (this.queriedAlarms[this.actRowsShowed].AlarmAckDateTime == DateTime.MinValue || this.queriedAlarms[this.actRowsShowed].AlarmAckDateTime == SqlDateTime.MinValue)
                            {
                                rowdata[1] = string.Empty;
                            }
                            else
                            {
                                rowdata[1] = this.queriedAlarms[this.actRowsShowed].AlarmAckDateTime.ToString();
                            }

                            if (this.queriedAlarms[this.actRowsShowed].AlarmOutDateTime == DateTime.MinValue || this.queriedAlarms[this.actRowsShowed].AlarmOutDateTime == SqlDateTime.MinValue)
                            {
                                rowdata[2] = string.Empty;
                            }
                            else
                            {
                                rowdata[2] = this.queriedAlarms[this.actRowsShowed].AlarmOutDateTime.ToString();
                            }

                            rowdata[3] = this.queriedAlarms[this.actRowsShowed].AlarmText;
                            rowdata[4] = this.queriedAlarms[this.actRowsShowed].State;

                            index = m_dgvAlarms.Rows.Add(rowdata);

                            m_dgvAlarms.Rows[index].DefaultCellStyle.BackColor = Color.Black;
                        }
                        break;
                }
                this.actRowsShowed++;
            }

            // Example: with 1500 alarms loaded, the cursor is at 1000 after the first batch; if
            // 800 rows were added, the label reads 1000 to display and 200 filtered.
            m_lblCount.Text = $"{queriedAlarms.Count} loaded\n{this.actRowsShowed} to display\n{this.actRowsShowed - this.m_dgvAlarms.Rows.Count} filtered";
        }

        /// <summary>
        /// Set by the scroll handler after it adds a batch; cleared by the next Scroll event, which
        /// is then ignored.
        /// </summary>
        bool blockNextScrollEvent = false;

        /// <summary>
        /// Runs on a worker thread; the window comes from the alarmsFrom and alarmsTo fields.
        /// </summary>
        private void WorkerData_DoWork(object sender, DoWorkEventArgs e)
        {
            List<ItemAlarm> queriedAlarms = AlarmHistoryServer.GetAlarms(alarmsFrom, alarmsTo);
            // A null or empty result becomes -1, which the completion handler turns into the "no
            // alarms found" row.
            if (queriedAlarms == null || queriedAlarms.Count == 0)
            {
                e.Result = -1;
                return;
            }

            e.Result = queriedAlarms;
        }

        /// <summary>
        /// Replaces the designer's German texts with English ones when the culture's English name
        /// contains "english"; other cultures keep the designer texts. The range items are re-added
        /// in the same order, so indexes 0 to 3 still match the cases in RefreshData.
        /// </summary>
        private void InitGlobalization()
        {
            if (CultureInfo.CurrentCulture.EnglishName.ToLower().Contains("english"))
            {
                this.m_dgvAlarms.Columns["AlarmTime"].HeaderText = "Triggered";
                this.m_dgvAlarms.Columns["AlarmAckTime"].HeaderText = "Acknowledged";
                this.m_dgvAlarms.Columns["AlarmOutTime"].HeaderText = "Deactivated";
                this.m_dgvAlarms.Columns["AlarmText"].HeaderText = "Alarm text";
                this.m_dgvAlarms.Columns["AlarmState"].HeaderText = "State";

                this.m_cbShowWarnings.Text = "Show warnings";
                this.m_cbShowSystemalarms.Text = "Show system alarms";

                this.m_cbRange.Items.Clear();
                this.m_cbRange.Items.Add("Show from last 3 days");
                this.m_cbRange.Items.Add("Show from last 7 days");
                this.m_cbRange.Items.Add("Show from last 30 days");
                this.m_cbRange.Items.Add("Month input");
            }
        }

        private void m_cbFilterMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void m_cbFilterYear_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void AlarmListHistory_Resize(object sender, EventArgs e)
        {
            // Every resize sets the alarm text column back to 400 pixels.
            this.m_dgvAlarms.Columns["AlarmText"].Width = 400;
        }
        private void m_btRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        /// <summary>
        /// Builds the query window from the range selection and starts the background query; the
        /// grid shows a loading row until WorkerData_RunWorkerCompleted replaces it.
        /// </summary>
        private void RefreshData()
        {
            this.Cursor = Cursors.WaitCursor;

            if(this.m_cbFilterYear.SelectedIndex < 0 || this.m_cbFilterMonth.SelectedIndex < 0)
            {
                return;
            }

            // A click while a query is running is ignored rather than queued.
            if (workerData.IsBusy)
            {
                return;
            }

            m_dgvAlarms.Rows.Clear();
            m_dgvAlarms.Rows.Add("---", "---", "---", "< Loading alarms... >");
            m_dgvAlarms.ClearSelection();

            switch (this.m_cbRange.SelectedIndex)
            {
                case 0:
                    {
                        // The fixed ranges end now and start 3, 7 or 30 days earlier, at the
                        // current time of day.
                        this.alarmsFrom = DateTime.Now.AddDays(-3);
                        this.alarmsTo = DateTime.Now;
                        this.workerData.RunWorkerAsync(new object[] { alarmsFrom, alarmsTo });
                    }
                    break;
                case 1:
                    {
                        this.alarmsFrom = DateTime.Now.AddDays(-7);
                        this.alarmsTo = DateTime.Now;
                        this.workerData.RunWorkerAsync(new object[] { alarmsFrom, alarmsTo });
                    }
                    break;
                case 2:
                    {
                        this.alarmsFrom = DateTime.Now.AddDays(-30);
                        this.alarmsTo = DateTime.Now;
                        this.workerData.RunWorkerAsync(new object[] { alarmsFrom, alarmsTo });
                    }
                    break;
                case 3:
                    {
                        // Example: year 2024 with month index 1 gives month 2, running from the
                        // 1st at 00:00:00 through the 29th at 23:59:59, since DaysInMonth accounts
                        // for leap years.
                        var year = int.Parse(this.m_cbFilterYear.SelectedItem.ToString());
                        var month = this.m_cbFilterMonth.SelectedIndex + 1;
                        this.alarmsFrom = new DateTime(year, month, 1);
                        this.alarmsTo = new DateTime(year, month, DateTime.DaysInMonth(year, month), 23, 59, 59);
                        this.workerData.RunWorkerAsync(new object[] { alarmsFrom, alarmsTo });
                    }
                    break;
                default:
                    return;
            }
        }

        private void m_dgvAlarms_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void M_cbRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Year and month only take part in the query for the month range, index 3, so they are
            // enabled only then.
            if (this.m_cbRange.SelectedIndex == 3)
            {
                this.m_cbFilterYear.Enabled = true;
                this.m_cbFilterMonth.Enabled = true;
            }
            else
            {
                this.m_cbFilterYear.Enabled = false;
                this.m_cbFilterMonth.Enabled = false;
            }
        }

        private void m_pbBack_Click(object sender, EventArgs e)
        {
        }

        private void m_cbShowWarnings_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_dgvAlarms_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
