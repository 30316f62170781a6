/*
 * Loads alarm history for a chosen time window on a background worker and shows it in a grid,
 * appending rows in chunks as the user scrolls toward the bottom. RefreshData writes the window
 * into alarmsFrom and alarmsTo and starts the worker, whose DoWork calls
 * AlarmHistoryServer.GetAlarms. The completion handler stores the list in queriedAlarms and resets
 * the paging counters, and UpdateRows turns list entries into grid rows. queriedAlarms,
 * actRowstoShow and actRowsShowed are shared by the completion handler, UpdateRows and the scroll
 * handler. The warning and system-alarm check boxes are read only while UpdateRows appends rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    [ToolboxItem(true)]
    public partial class AlarmListHistory : UserControl
    {
        /// <summary>
        /// Created once in the constructor and reused for every refresh, so a second refresh can
        /// only start after the first has completed.
        /// </summary>
        private BackgroundWorker workerData;
        /// <summary>
        /// Full result of the last completed query, or an empty list after an error or no result;
        /// null until then, and the scroll handler does nothing while it is null.
        /// </summary>
        List<ItemAlarm> queriedAlarms;
        /// <summary>
        /// Size of the first page shown after a query; the scroll handler extends the page by a
        /// literal 1000.
        /// </summary>
        const int withOutRowsPaging = 1000;
        /// <summary>
        /// Index into queriedAlarms that UpdateRows stops at.
        /// </summary>
        int actRowstoShow;
        /// <summary>
        /// Number of list entries UpdateRows has consumed, including entries skipped by the
        /// filters, so it can exceed the number of grid rows.
        /// </summary>
        int actRowsShowed;
        /// <summary>
        /// Query window; WorkerData_DoWork reads these fields on the worker thread, not the
        /// argument array passed to RunWorkerAsync.
        /// </summary>
        DateTime alarmsFrom;
        DateTime alarmsTo;
        /// <summary>
        /// Makes the scroll handler ignore the one Scroll event after a chunk was appended, so a
        /// single scroll cannot append two chunks in a row.
        /// </summary>
        bool blockNextScrollEvent;
        public AlarmListHistory()
        {
            InitializeComponent();

            // Must follow InitializeComponent because it looks columns up by name. It must also
            // come before m_cbRange.SelectedIndex is set, because it clears and refills the range
            // items.
            InitGlobalization();

            m_dgvAlarms.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            m_dgvAlarms.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            m_dgvAlarms.Scroll += M_dgvAlarms_Scroll;

            m_dgvAlarms.RowHeadersVisible = false;
            m_dgvAlarms.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            m_dgvAlarms.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            if (workerData == null)
            {
                workerData = new BackgroundWorker();
                workerData.DoWork += WorkerData_DoWork;
                workerData.RunWorkerCompleted += WorkerData_RunWorkerCompleted;
                workerData.WorkerReportsProgress = true;
            }



            DataGridViewExtensions.DoubleBuffered(m_dgvAlarms, true);
            this.Resize += AlarmListHistory_Resize;

            // One entry per year from 2018 through the current year; in 2024 that gives 7 entries,
            // and the last one is selected below.
            for (int year = 2018; year <= DateTime.Now.Year; year++)
            {
                m_cbFilterYear.Items.Add(year.ToString());
            }
            for (int month = 1; month <= 12; month++)
            {
                // Month names come from the current culture in calendar order, so SelectedIndex +
                // 1 is the month number RefreshData uses.
                m_cbFilterMonth.Items.Add(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.GetMonthName(month));
            }
            m_cbFilterMonth.SelectedIndex = DateTime.Now.Month - 1;
            m_cbFilterYear.SelectedIndex = m_cbFilterYear.Items.Count - 1;
            // Handlers are attached only after the default selections, so setting the defaults
            // does not raise them.
            m_cbFilterYear.SelectedIndexChanged += m_cbFilterYear_SelectedIndexChanged;
            m_cbFilterMonth.SelectedIndexChanged += m_cbFilterMonth_SelectedIndexChanged;
            m_cbShowWarnings.CheckedChanged += m_cbShowWarnings_CheckedChanged;

            // Index 0 is the three-day window; the range handler is attached afterwards, so year
            // and month stay disabled as the designer set them.
            m_cbRange.SelectedIndex = 0;
            m_cbRange.SelectedIndexChanged += M_cbRange_SelectedIndexChanged;
        }

        private void M_dgvAlarms_Scroll(object sender, ScrollEventArgs e)
        {
            if (blockNextScrollEvent)
            {
                blockNextScrollEvent = false;
                return;
            }

            if (queriedAlarms == null)
                return;

            // Row height is fixed (template 26, no row autosize), so with 1000 rows the sum is
            // 26000.
            int rowheights = 0;
            foreach (DataGridViewRow a in m_dgvAlarms.Rows)
            {
                rowheights += a.Height;
            }

            // Fires when fewer than a grid height of rows remain below the view. With 26000 total
            // and a grid 159 high, the next chunk loads once the offset passes 25841.
            if ((rowheights - m_dgvAlarms.Height) < m_dgvAlarms.VerticalScrollingOffset)
            {
                actRowstoShow += 1000;
                UpdateRows();
                blockNextScrollEvent = true;
            }
        }

        private void WorkerData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker hands any exception from DoWork here. The message goes into the
            // fifth value, the AlarmText column, and the empty list makes later scroll paging add
            // nothing.
            if (e.Error != null)
            {
                m_dgvAlarms.Rows.Clear();
                m_dgvAlarms.Rows.Add(new object[] { "---", "---", "---", "---", "< " + e.Error.Message + " >" });
                m_dgvAlarms.ClearSelection();
                queriedAlarms = new List<ItemAlarm>();
                actRowstoShow = 0;
                actRowsShowed = 0;
                m_lblCount.Text = string.Format("alarm count:\n{0} loaded,\n{1} displayed", 0, 0);
                // Every completion path resets the cursor, because RefreshData sets the wait
                // cursor before starting the worker.
                this.Cursor = Cursors.Default;
                return;
            }
            // DoWork reports a null or empty result as -1; 0 is handled the same way.
            if (e.Result is int && ((int)e.Result == -1 || (int)e.Result == 0))
            {
                m_dgvAlarms.Rows.Clear();
                m_dgvAlarms.Rows.Add(new object[] { "---", "---", "---", "---", "< no alarms found >" });
                m_dgvAlarms.ClearSelection();

                this.Cursor = Cursors.Default;
                queriedAlarms = new List<ItemAlarm>();
                actRowstoShow = 0;
                actRowsShowed = 0;
                m_lblCount.Text = string.Format("alarm count:\n{0} loaded,\n{1} displayed", queriedAlarms?.Count ?? 0, actRowsShowed);
                return;
            }
            m_dgvAlarms.Rows.Clear();

            // A list result starts paging again from its first entry, with a first page of
            // withOutRowsPaging entries.
            if (e.Result is List<ItemAlarm>)
            {
                this.queriedAlarms = (List<ItemAlarm>)e.Result;
                this.actRowstoShow = withOutRowsPaging;
                this.actRowsShowed = 0;

                UpdateRows();
            }

            m_dgvAlarms.ClearSelection();
            this.Cursor = Cursors.Default;
        }
        private void UpdateRows()
        {
            // A break inside the switch leaves only the switch, so a filtered entry is skipped
            // without a row but still counted by the increment after the switch.
            while (actRowsShowed < actRowstoShow && actRowsShowed < queriedAlarms.Count)
            {
                int newRow;
                // Value order matches the grid columns: activation, acknowledged, deactivation,
                // employee, text, state.
                object[] RowValues = new object[6];
                switch (queriedAlarms[actRowsShowed].State)
                {
                    // Active alarm: no acknowledge or deactivation time, and an employee ID of 0
                    // shows as "---". Entries whose text contains "Exception" need the
                    // system-alarm box. Warning and Information entries need the warnings box.
                    // Other types keep the grid's default OrangeRed.
                    case Bridelor.Core.AlarmState.InTo:
                        RowValues[0] = queriedAlarms[actRowsShowed].AlarmInDateTime.ToString();
                        RowValues[1] = string.Empty;
                        RowValues[2] = string.Empty;

                        if (queriedAlarms[actRowsShowed].AlarmAckEmployeeID == 0)
                            RowValues[3] = "---";
                        else
                            RowValues[3] = queriedAlarms[actRowsShowed].AlarmAckEmployeeID;

                        RowValues[4] = queriedAlarms[actRowsShowed].AlarmText;
                        RowValues[5] = queriedAlarms[actRowsShowed].State;
                        if (queriedAlarms[actRowsShowed].AlarmText.Contains("Exception") && m_cbShowSystemalarms.Checked == false)
                            break;

                        if ((queriedAlarms[actRowsShowed].Type == AlarmType.Warning || queriedAlarms[actRowsShowed].Type == AlarmType.Information) && m_cbShowWarnings.Checked == false)
                            break;

                        newRow = m_dgvAlarms.Rows.Add(RowValues);
                        if (queriedAlarms[actRowsShowed].Type == AlarmType.Warning)
                            m_dgvAlarms.Rows[newRow].DefaultCellStyle.BackColor = Color.Orange;

                        if (queriedAlarms[actRowsShowed].Type == AlarmType.Information)
                            m_dgvAlarms.Rows[newRow].DefaultCellStyle.BackColor = Color.SteelBlue;

                        break;
                    // Acknowledged entries bypass both filters and are always added.
                    case Bridelor.Core.AlarmState.Ack:
                        RowValues[0] = queriedAlarms[actRowsShowed].AlarmInDateTime.ToString();
                        RowValues[1] = queriedAlarms[actRowsShowed].AlarmAckDateTime.ToString();
                        RowValues[2] = string.Empty;

                        if (queriedAlarms[actRowsShowed].AlarmAckEmployeeID == 0)
                            RowValues[3] = "---";
                        else
                            RowValues[3] = queriedAlarms[actRowsShowed].AlarmAckEmployeeID;

                        RowValues[4] = queriedAlarms[actRowsShowed].AlarmText;
                        RowValues[5] = queriedAlarms[actRowsShowed].State;
                        newRow = m_dgvAlarms.Rows.Add(RowValues);
                        m_dgvAlarms.Rows[newRow].DefaultCellStyle.BackColor = Color.MidnightBlue;
                        break;
                    case Bridelor.Core.AlarmState.OutOf:
                        RowValues[0] = queriedAlarms[actRowsShowed].AlarmInDateTime.ToString();
                        // A time equal to DateTime's default or to SqlDateTime.MinValue is treated
                        // as not set and shown blank.
                        if (queriedAlarms[actRowsShowed].AlarmAckDateTime == default(DateTime) || queriedAlarms[actRowsShowed].AlarmAckDateTime == SqlDateTime.MinValue)
                        {
                            RowValues[1] = string.Empty;
                        }
                        else
                        {
                            RowValues[1] = queriedAlarms[actRowsShowed].AlarmAckDateTime.ToString();
                        }

                        if (queriedAlarms[actRowsShowed].AlarmOutDateTime == default(DateTime) || queriedAlarms[actRowsShowed].AlarmOutDateTime == SqlDateTime.MinValue)
                        {
                            RowValues[2] = string.Empty;
                        }
                        else
                        {
                            RowValues[2] = queriedAlarms[actRowsShowed].AlarmOutDateTime.ToString();
                        }

                        if (queriedAlarms[actRowsShowed].AlarmAckEmployeeID == 0)
                            RowValues[3] = "---";
                        else
                            RowValues[3] = queriedAlarms[actRowsShowed].AlarmAckEmployeeID;

                        RowValues[4] = queriedAlarms[actRowsShowed].AlarmText;
                        RowValues[5] = queriedAlarms[actRowsShowed].State;

                        if (queriedAlarms[actRowsShowed].AlarmText.Contains("Exception") && m_cbShowSystemalarms.Checked == false)
                            break;

                        // For deactivated entries only Warning is filtered; Information entries
                        // are added regardless of the warnings box.
                        if (queriedAlarms[actRowsShowed].Type == AlarmType.Warning && m_cbShowWarnings.Checked == false)
                            break;

                        newRow = m_dgvAlarms.Rows.Add(RowValues);

                        m_dgvAlarms.Rows[newRow].DefaultCellStyle.BackColor = Color.Black;
                        break;
                    // Entries with any other state consume an index but add no row.
                    default:
                        break;
                }
                actRowsShowed++;
            }

            // "displayed" is actRowsShowed, the consumed count, not the number of grid rows.
            m_lblCount.Text = string.Format("alarm count:\n{0} loaded,\n{1} displayed", queriedAlarms.Count, actRowsShowed);
        }

        private void WorkerData_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; an exception here reaches the completion handler as
            // e.Error.
            var alarms = AlarmHistoryServer.GetAlarms(alarmsFrom, alarmsTo);

            if (alarms == null || alarms.Count == 0)
            {
                e.Result = -1;
                return;
            }

            e.Result = alarms;
        }

        private void InitGlobalization()
        {
            // Matches any culture whose English name contains "english". The replacement range
            // items keep the original order, so the SelectedIndex cases in RefreshData keep their
            // meaning. Other cultures keep the German designer texts.
            if (CultureInfo.CurrentCulture.EnglishName.ToLower().Contains("english"))
            {
                m_dgvAlarms.Columns["AlarmTime"].HeaderText = "Triggered";
                m_dgvAlarms.Columns["AlarmAckTime"].HeaderText = "Acknowledged";
                m_dgvAlarms.Columns["AlarmOutTime"].HeaderText = "Deactivated";
                m_dgvAlarms.Columns["Mitarbeiter"].HeaderText = "Employee";
                m_dgvAlarms.Columns["AlarmText"].HeaderText = "Alarm text";
                m_dgvAlarms.Columns["AlarmState"].HeaderText = "State";

                m_cbShowWarnings.Text = "Show warnings";
                m_cbShowSystemalarms.Text = "Show system alarms";
                m_btRefresh.Text = "Refresh";

                m_cbRange.Items.Clear();
                m_cbRange.Items.Add("Show from last 3 days");
                m_cbRange.Items.Add("Show from last 7 days");
                m_cbRange.Items.Add("Show from last 30 days");
                m_cbRange.Items.Add("Month input");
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
            // Resets the alarm text column to 400 pixels on every resize.
            m_dgvAlarms.Columns["AlarmText"].Width = 400;
        }

        private void m_btRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void RefreshData()
        {
            this.Cursor = Cursors.WaitCursor;
            if (m_cbFilterYear.SelectedIndex < 0 || m_cbFilterMonth.SelectedIndex < 0)
                return;
            // A refresh while a query is still running is ignored; the running query's completion
            // later restores the cursor.
            if (workerData.IsBusy)
                return;

            // The placeholder row stays visible until the completion handler clears the grid.
            m_dgvAlarms.Rows.Clear();
            m_dgvAlarms.Rows.Add(new object[] { "---", "---", "---", "---", "< Loading alarms... >" });
            m_dgvAlarms.ClearSelection();

            switch (m_cbRange.SelectedIndex)
            {
                // Cases 0 to 2 end at the current time. Case 3 covers a whole calendar month: year
                // 2024, month 2 gives 1 Feb 00:00:00 to 29 Feb 23:59:59. Any other index starts no
                // query.
                case 0:
                    alarmsFrom = DateTime.Now.AddDays(-3);
                    alarmsTo = DateTime.Now;
                    workerData.RunWorkerAsync(new object[] { alarmsFrom, alarmsTo });
                    break;
                case 1:
                    alarmsFrom = DateTime.Now.AddDays(-7);
                    alarmsTo = DateTime.Now;
                    workerData.RunWorkerAsync(new object[] { alarmsFrom, alarmsTo });
                    break;
                case 2:
                    alarmsFrom = DateTime.Now.AddDays(-30);
                    alarmsTo = DateTime.Now;
                    workerData.RunWorkerAsync(new object[] { alarmsFrom, alarmsTo });
                    break;
                case 3:
                    // The year items are the year.ToString() strings added in the constructor, so
                    // they parse back to int.
                    int year = int.Parse(m_cbFilterYear.SelectedItem.ToString());
                    int month = m_cbFilterMonth.SelectedIndex + 1;
                    alarmsFrom = new DateTime(year, month, 1);
                    alarmsTo = new DateTime(year, month, DateTime.DaysInMonth(year, month), 23, 59, 59);
                    workerData.RunWorkerAsync(new object[] { alarmsFrom, alarmsTo });
                    break;
            }
        }

        private void m_dgvAlarms_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void M_cbRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Year and month pickers are used only by the month-input range at index 3, so they
            // are enabled just for that choice.
            switch (m_cbRange.SelectedIndex)
            {
                case 3:
                    m_cbFilterYear.Enabled = true;
                    m_cbFilterMonth.Enabled = true;
                    break;
                default:
                    m_cbFilterYear.Enabled = false;
                    m_cbFilterMonth.Enabled = false;
                    break;

            }
        }

        /// <summary>
        /// Empty handler; toggling the box changes only rows that UpdateRows appends afterwards.
        /// </summary>
        private void m_cbShowWarnings_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
