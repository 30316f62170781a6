/*
 * Lists the alarm items held by AlarmServer in a grid that fills the form above a bottom button
 * panel. The grid is bound only once the form is first shown, its columns are generated from the
 * bound items, and a formatting handler draws the rows in alternating colours.
 */
using Bridelor.Core.Controls;
using Bridelor.Core.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Bridelor.Core
{
    public class FormManageAlarmItems : Form
    {
        private IContainer components = null;

        private DataGridView m_dgvMain;
        private IconButton m_btClose;
        private IconButton iconButton1;
        private Panel panel1;

        public FormManageAlarmItems()
        {
            InitializeComponent();

            m_dgvMain.DoubleBuffered(true);

            m_dgvMain.AutoGenerateColumns = true;
            m_dgvMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            m_dgvMain.CellFormatting += m_dgvMain_CellFormatting;
            m_dgvMain.RowTemplate.Height = 40;

            Shown += FormManageAlarmItems_Shown;
        }

        private void FormManageAlarmItems_Shown(object sender, EventArgs e)
        {
            RefreshData();
        }
        
        private void RefreshData()
        {
            // With no item list or a zero AlarmCount the DataSource is left as it was, so on first
            // show the grid has no rows.
            if (AlarmServer.AlarmItems != null && AlarmServer.AlarmCount > 0)
            {
                m_dgvMain.DataSource = AlarmServer.AlarmItems;
            }
        }

        private void m_dgvMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Even row indexes (0, 2, 4) get LightSteelBlue and odd ones AliceBlue; the early
            // return keeps the second colour from overwriting the first.
            if (e.RowIndex % 2 == 0)
            {
                e.CellStyle.BackColor = Color.LightSteelBlue;
                return;
            }
            e.CellStyle.BackColor = Color.AliceBlue;
        }

        private void m_btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_dgvMain = new DataGridView();
            this.iconButton1 = new IconButton();
            this.m_btClose = new IconButton();
            this.panel1 = new Panel();
            ((ISupportInitialize)(this.m_dgvMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvMain
            // 
            this.m_dgvMain.BorderStyle = BorderStyle.Fixed3D;
            this.m_dgvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvMain.Dock = DockStyle.Fill;
            this.m_dgvMain.Location = new Point(0, 0);
            this.m_dgvMain.Name = "m_dgvMain";
            this.m_dgvMain.Size = new Size(1100, 520);
            this.m_dgvMain.TabIndex = 0;
            // 
            // iconButton1
            // 
            this.iconButton1.BackColor = Color.Transparent;
            this.iconButton1.Dock = DockStyle.Left;
            this.iconButton1.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.iconButton1.Icon = null;
            this.iconButton1.IconDisabled = null;
            this.iconButton1.IconLocation = new Point(0, 0);
            this.iconButton1.Image = Resources.metro_ok;
            this.iconButton1.ImageAlign = ContentAlignment.MiddleLeft;
            this.iconButton1.Location = new Point(5, 5);
            this.iconButton1.Name = "iconButton1";
            this.iconButton1.Size = new Size(226, 45);
            this.iconButton1.TabIndex = 25;
            this.iconButton1.Text = "       Alle Alarme aktivieren";
            this.iconButton1.UseVisualStyleBackColor = false;
            // 
            // m_btClose
            // 
            this.m_btClose.BackColor = Color.Transparent;
            this.m_btClose.Dock = DockStyle.Right;
            this.m_btClose.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_btClose.Icon = null;
            this.m_btClose.IconDisabled = null;
            this.m_btClose.IconLocation = new Point(0, 0);
            this.m_btClose.Image = Resources.metro_logout;
            this.m_btClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btClose.Location = new Point(936, 5);
            this.m_btClose.Name = "m_btClose";
            this.m_btClose.Size = new Size(159, 45);
            this.m_btClose.TabIndex = 24;
            this.m_btClose.Text = "       Schließen";
            this.m_btClose.UseVisualStyleBackColor = false;
            this.m_btClose.Click += new EventHandler(this.m_btClose_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_btClose);
            this.panel1.Controls.Add(this.iconButton1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 520);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(5);
            this.panel1.Size = new Size(1100, 55);
            this.panel1.TabIndex = 26;
            // 
            // FormManageAlarmItems
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1100, 575);
            this.ControlBox = false;
            this.Controls.Add(this.m_dgvMain);
            this.Controls.Add(this.panel1);
            this.Name = "FormManageAlarmItems";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Alarme verwalten";
            ((ISupportInitialize)(this.m_dgvMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
