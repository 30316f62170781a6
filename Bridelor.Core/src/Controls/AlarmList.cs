/*
 * Shows all alarms in a read-only grid bound directly to AlarmServer.AlarmCollection, with a count
 * label below it. The constructor builds three fixed columns, hooks the formatting and binding
 * events, binds the data source and subscribes to AlarmCollectionChanged. It unsubscribes when the
 * control is disposed. Count updates are posted through AlarmServer.SyncContext, and each
 * cell-format call recolours its row from the bound ItemAlarm.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    [ToolboxItem(true)]
    public partial class AlarmList : System.Windows.Forms.UserControl
    {
        #region constructor

        public AlarmList()
        {
            InitializeComponent();

            // Works like AlarmLineModern: only the first constructor stores a context. The later
            // Post calls rely on a context having been stored.
            if (AlarmServer.SyncContext == null)
                AlarmServer.SyncContext = SynchronizationContext.Current;

            m_dgvAlarms.DoubleBuffered(true);

            // Turning off auto-generation before binding limits the grid to the three columns from
            // CreateColumns. M_dgvAlarms_CellFormatting depends on their positions 0 to 2.
            m_dgvAlarms.AutoGenerateColumns = false;
            CreateColumns();

            this.Resize += new System.EventHandler(this.AlarmList_Resize);
            m_dgvAlarms.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.M_dgvAlarms_CellFormatting);
            m_dgvAlarms.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.M_dgvAlarms_DataBindingComplete);

            m_dgvAlarms.DataSource = AlarmServer.AlarmCollection;
            AlarmServer.AlarmCollectionChanged += new EventHandler<EventArgs>(AlarmServer_AlarmCollectionChanged);
            this.Disposed += (s, ev) => AlarmServer.AlarmCollectionChanged -= AlarmServer_AlarmCollectionChanged;
            AlarmServer.CheckAlarms();

        }

        #endregion

        object lockObj = new object();

        #region callbacks
        void AlarmServer_AlarmCollectionChanged(object sender, EventArgs e)
        {
            // Post queues the label update asynchronously on the stored context and carries the
            // count read when the change happened, so the raising thread does not wait.
            AlarmServer.SyncContext.Post(OnAlarmCollectionChangedUI, AlarmServer.AlarmCount);
        }

        private void M_dgvAlarms_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Removes any selection left by the rebind and refreshes the count, so the label
            // matches the newly bound rows.
            m_dgvAlarms.ClearSelection();
            AlarmServer.SyncContext.Post(OnAlarmCollectionChangedUI, AlarmServer.AlarmCount);
        }

        private void OnAlarmCollectionChangedUI(object state)
        {
            m_lblCount.Text = "alarm count: " + state;
        }
        #endregion

        private void CreateColumns()
        {
            // de is true when the culture's English name contains "english", which selects English
            // headers; any other culture gets German headers.
            var de = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLower().Contains("english");

            DataGridViewTextBoxColumn name = new DataGridViewTextBoxColumn();
            name.Name = "Triggered";
            name.DataPropertyName = "AlarmInDateTime";
            name.HeaderText = de ? "Triggered" : "Ausgelöst";
            name.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            name.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";

            DataGridViewTextBoxColumn ack = new DataGridViewTextBoxColumn();
            ack.Name = "Acknowledged";
            ack.DataPropertyName = "AlarmAckDateTime";
            ack.HeaderText = de ? "Acknowledged" : "Quittiert";
            ack.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            ack.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
            // NullValue handles a null acknowledge time; M_dgvAlarms_CellFormatting separately
            // replaces a DateTime.MinValue time.
            ack.DefaultCellStyle.NullValue = "---";

            DataGridViewTextBoxColumn value = new DataGridViewTextBoxColumn();
            value.Name = "AlarmText";
            value.DataPropertyName = "AlarmText";
            value.HeaderText = de ? "Alarm text" : "Alarm Text";
            value.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.m_dgvAlarms.Columns.Add(name);
            this.m_dgvAlarms.Columns.Add(ack);
            this.m_dgvAlarms.Columns.Add(value);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Rows are set to twice the font height, e.g. FontHeight 17 gives 34 pixels. Because
            // this is a RowTemplate setting, it applies to rows created after the change.
            m_dgvAlarms.RowTemplate.Height = FontHeight * 2;
        }
        public void ClearSelection()
        {
            m_dgvAlarms.ClearSelection();
        }

        int lastAlarmCount;
        private void AlarmList_Resize(object sender, EventArgs e)
        {
        }

        private void M_dgvAlarms_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var a = this.m_dgvAlarms.Rows[e.RowIndex].DataBoundItem as ItemAlarm;
            // Column 1 is Acknowledged, so an unset acknowledge time (DateTime.MinValue) shows as
            // "---" instead of a date.
            if (e.ColumnIndex == 1 && e.Value is DateTime && (DateTime)e.Value == DateTime.MinValue)
                e.Value = "---";

            // Row colour uses the first match: alarm text in column 2 containing both '<' and '>'
            // gives LightBlue, then Warning, SystemAlarm, and the states InTo, Ack and OutOf. With
            // no match the row keeps its current colour. This runs for every formatted cell, so a
            // row is set to the same colour several times.
            if (m_dgvAlarms.Rows[e.RowIndex].Cells[2].Value != null && m_dgvAlarms.Rows[e.RowIndex].Cells[2].Value.ToString().Contains("<") && m_dgvAlarms.Rows[e.RowIndex].Cells[2].Value.ToString().Contains(">"))
                m_dgvAlarms.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            else if (a.Warning)
                m_dgvAlarms.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
            else if (a.SystemAlarm)
                m_dgvAlarms.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Firebrick;
            else if (a.State == AlarmState.InTo)
                m_dgvAlarms.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.OrangeRed;
            else if (a.State == AlarmState.Ack)
                m_dgvAlarms.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.MidnightBlue;
            else if (a.State == AlarmState.OutOf)
                m_dgvAlarms.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Black;
        }
    }
}
