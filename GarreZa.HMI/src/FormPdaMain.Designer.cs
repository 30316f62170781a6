using Bridelor.Core.Controls;

namespace GarreZa.HMI
{
    partial class FormPdaMain
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.m_splitMain = new System.Windows.Forms.SplitContainer();
            this.m_pSelDataAnalysis = new System.Windows.Forms.Panel();
            this.m_selectedData = new System.Windows.Forms.FlowLayoutPanel();
            this.m_tsSelectedProcessData = new System.Windows.Forms.ToolStrip();
            this.m_btSave = new System.Windows.Forms.ToolStripButton();
            this.m_btLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btClearSelectedMachineDataColumns = new System.Windows.Forms.ToolStripButton();
            this.m_pFilter = new System.Windows.Forms.Panel();
            this.m_dtpDateBegin = new System.Windows.Forms.DateTimePicker();
            this.m_dtpDateEnd = new System.Windows.Forms.DateTimePicker();
            this.m_btMoreOptions = new System.Windows.Forms.Button();
            this.m_btResetFilterTo = new System.Windows.Forms.Button();
            this.m_btResetFilterFrom = new System.Windows.Forms.Button();
            this.m_dtpTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.m_dtpTimeBegin = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_btStartData = new System.Windows.Forms.Button();
            this.m_scChart = new System.Windows.Forms.SplitContainer();
            this.m_tsTools = new System.Windows.Forms.ToolStrip();
            this.m_btMinimizeQueryPanel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btChartSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btChartModeZoom = new System.Windows.Forms.ToolStripButton();
            this.m_btChartModeZoomX = new System.Windows.Forms.ToolStripButton();
            this.m_btChartModeZoomY = new System.Windows.Forms.ToolStripButton();
            this.m_btZoomReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btChartModeCursor = new System.Windows.Forms.ToolStripButton();
            this.m_btChartModeCursorY = new System.Windows.Forms.ToolStripButton();
            this.m_btChartModeAmplitude = new System.Windows.Forms.ToolStripButton();
            this.m_btChartModePeriod = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btMinimizeTreeviewPanel = new System.Windows.Forms.ToolStripButton();
            this.m_btExport = new System.Windows.Forms.ToolStripButton();
            this.m_treeView = new System.Windows.Forms.TreeView();
            this.m_wbRefresh = new GradientWaitingBar();
            this.m_tsProcessDataExplorer = new System.Windows.Forms.ToolStrip();
            this.m_btAddMachineDataColumns = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tbRefreshTreeView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tbTreeviewSearch = new System.Windows.Forms.ToolStripTextBox();
            this.m_btTreeviewSearch = new System.Windows.Forms.ToolStripButton();
            this.m_btTreeViewSearchClear = new System.Windows.Forms.ToolStripButton();
            this.m_cmsChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_btCursorSetBegin = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btCursorSetEnd = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitMain)).BeginInit();
            this.m_splitMain.Panel1.SuspendLayout();
            this.m_splitMain.Panel2.SuspendLayout();
            this.m_splitMain.SuspendLayout();
            this.m_pSelDataAnalysis.SuspendLayout();
            this.m_tsSelectedProcessData.SuspendLayout();
            this.m_pFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_scChart)).BeginInit();
            this.m_scChart.Panel1.SuspendLayout();
            this.m_scChart.Panel2.SuspendLayout();
            this.m_scChart.SuspendLayout();
            this.m_tsTools.SuspendLayout();
            this.m_tsProcessDataExplorer.SuspendLayout();
            this.m_cmsChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_splitMain
            // 
            this.m_splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_splitMain.Location = new System.Drawing.Point(0, 0);
            this.m_splitMain.Name = "m_splitMain";
            this.m_splitMain.Panel1.Controls.Add(this.m_pSelDataAnalysis);
            this.m_splitMain.Panel2.Controls.Add(this.m_scChart);
            this.m_splitMain.Size = new System.Drawing.Size(1306, 611);
            this.m_splitMain.SplitterDistance = 278;
            this.m_splitMain.TabIndex = 1;
            // 
            // m_pSelDataAnalysis
            // 
            this.m_pSelDataAnalysis.Controls.Add(this.m_selectedData);
            this.m_pSelDataAnalysis.Controls.Add(this.m_tsSelectedProcessData);
            this.m_pSelDataAnalysis.Controls.Add(this.m_pFilter);
            this.m_pSelDataAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pSelDataAnalysis.Location = new System.Drawing.Point(0, 0);
            this.m_pSelDataAnalysis.Name = "m_pSelDataAnalysis";
            this.m_pSelDataAnalysis.Size = new System.Drawing.Size(278, 611);
            this.m_pSelDataAnalysis.TabIndex = 0;
            // 
            // m_selectedData
            // 
            this.m_selectedData.AllowDrop = true;
            this.m_selectedData.AutoScroll = true;
            this.m_selectedData.BackColor = System.Drawing.Color.Gainsboro;
            this.m_selectedData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_selectedData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_selectedData.Location = new System.Drawing.Point(0, 25);
            this.m_selectedData.Name = "m_selectedData";
            this.m_selectedData.Size = new System.Drawing.Size(278, 478);
            this.m_selectedData.TabIndex = 0;
            // 
            // m_tsSelectedProcessData
            // 
            this.m_tsSelectedProcessData.BackColor = System.Drawing.Color.Gainsboro;
            this.m_tsSelectedProcessData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btSave,
            this.m_btLoad,
            this.toolStripSeparator3,
            this.m_btClearSelectedMachineDataColumns});
            this.m_tsSelectedProcessData.Location = new System.Drawing.Point(0, 0);
            this.m_tsSelectedProcessData.Name = "m_tsSelectedProcessData";
            this.m_tsSelectedProcessData.Size = new System.Drawing.Size(278, 25);
            this.m_tsSelectedProcessData.TabIndex = 1;
            // 
            // m_btSave
            // 
            this.m_btSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btSave.Image = Properties.Resources.metro_save_menu;
            this.m_btSave.Name = "m_btSave";
            this.m_btSave.Size = new System.Drawing.Size(23, 22);
            this.m_btSave.Click += new System.EventHandler(this.m_btSave_Click);
            // 
            // m_btLoad
            // 
            this.m_btLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btLoad.Image = Properties.Resources.metro_folder_menu;
            this.m_btLoad.Name = "m_btLoad";
            this.m_btLoad.Size = new System.Drawing.Size(23, 22);
            this.m_btLoad.Click += new System.EventHandler(this.m_btLoad_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // m_btClearSelectedMachineDataColumns
            // 
            this.m_btClearSelectedMachineDataColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btClearSelectedMachineDataColumns.Image = Properties.Resources.metro_delete_menu;
            this.m_btClearSelectedMachineDataColumns.Name = "m_btClearSelectedMachineDataColumns";
            this.m_btClearSelectedMachineDataColumns.Size = new System.Drawing.Size(23, 22);
            this.m_btClearSelectedMachineDataColumns.Click += new System.EventHandler(this.m_btClearSelectedMachineDataColumns_Click);
            // 
            // m_pFilter
            // 
            this.m_pFilter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pFilter.Controls.Add(this.m_dtpDateBegin);
            this.m_pFilter.Controls.Add(this.m_dtpDateEnd);
            this.m_pFilter.Controls.Add(this.m_btMoreOptions);
            this.m_pFilter.Controls.Add(this.m_btResetFilterTo);
            this.m_pFilter.Controls.Add(this.m_btResetFilterFrom);
            this.m_pFilter.Controls.Add(this.m_dtpTimeEnd);
            this.m_pFilter.Controls.Add(this.m_dtpTimeBegin);
            this.m_pFilter.Controls.Add(this.label4);
            this.m_pFilter.Controls.Add(this.label3);
            this.m_pFilter.Controls.Add(this.m_btStartData);
            this.m_pFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pFilter.Location = new System.Drawing.Point(0, 503);
            this.m_pFilter.Name = "m_pFilter";
            this.m_pFilter.Size = new System.Drawing.Size(278, 108);
            this.m_pFilter.TabIndex = 2;
            // 
            // m_dtpDateBegin
            // 
            this.m_dtpDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtpDateBegin.Location = new System.Drawing.Point(46, 4);
            this.m_dtpDateBegin.Name = "m_dtpDateBegin";
            this.m_dtpDateBegin.Size = new System.Drawing.Size(105, 23);
            this.m_dtpDateBegin.TabIndex = 0;
            // 
            // m_dtpDateEnd
            // 
            this.m_dtpDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtpDateEnd.Location = new System.Drawing.Point(46, 31);
            this.m_dtpDateEnd.Name = "m_dtpDateEnd";
            this.m_dtpDateEnd.Size = new System.Drawing.Size(105, 23);
            this.m_dtpDateEnd.TabIndex = 1;
            // 
            // m_btMoreOptions
            // 
            this.m_btMoreOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_btMoreOptions.Location = new System.Drawing.Point(10, 60);
            this.m_btMoreOptions.Name = "m_btMoreOptions";
            this.m_btMoreOptions.Size = new System.Drawing.Size(87, 40);
            this.m_btMoreOptions.TabIndex = 3;
            this.m_btMoreOptions.Text = "Advanced options...";
            this.m_btMoreOptions.UseVisualStyleBackColor = true;
            this.m_btMoreOptions.Click += new System.EventHandler(this.m_btMoreOptions_Click);
            // 
            // m_btResetFilterTo
            // 
            this.m_btResetFilterTo.BackgroundImage = Properties.Resources.reset_small;
            this.m_btResetFilterTo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.m_btResetFilterTo.Location = new System.Drawing.Point(248, 31);
            this.m_btResetFilterTo.Name = "m_btResetFilterTo";
            this.m_btResetFilterTo.Size = new System.Drawing.Size(23, 23);
            this.m_btResetFilterTo.TabIndex = 4;
            this.m_btResetFilterTo.UseVisualStyleBackColor = true;
            this.m_btResetFilterTo.Click += new System.EventHandler(this.m_btResetFilterTo_Click);
            // 
            // m_btResetFilterFrom
            // 
            this.m_btResetFilterFrom.BackgroundImage = Properties.Resources.reset_small;
            this.m_btResetFilterFrom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.m_btResetFilterFrom.Location = new System.Drawing.Point(248, 4);
            this.m_btResetFilterFrom.Name = "m_btResetFilterFrom";
            this.m_btResetFilterFrom.Size = new System.Drawing.Size(23, 23);
            this.m_btResetFilterFrom.TabIndex = 5;
            this.m_btResetFilterFrom.UseVisualStyleBackColor = true;
            this.m_btResetFilterFrom.Click += new System.EventHandler(this.m_btResetFilterFrom_Click);
            // 
            // m_dtpTimeEnd
            // 
            this.m_dtpTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dtpTimeEnd.Location = new System.Drawing.Point(157, 31);
            this.m_dtpTimeEnd.Name = "m_dtpTimeEnd";
            this.m_dtpTimeEnd.ShowUpDown = true;
            this.m_dtpTimeEnd.Size = new System.Drawing.Size(85, 23);
            this.m_dtpTimeEnd.TabIndex = 6;
            // 
            // m_dtpTimeBegin
            // 
            this.m_dtpTimeBegin.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dtpTimeBegin.Location = new System.Drawing.Point(157, 4);
            this.m_dtpTimeBegin.Name = "m_dtpTimeBegin";
            this.m_dtpTimeBegin.ShowUpDown = true;
            this.m_dtpTimeBegin.Size = new System.Drawing.Size(85, 23);
            this.m_dtpTimeBegin.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(13, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 21);
            this.label4.TabIndex = 8;
            this.label4.Text = "to:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 21);
            this.label3.TabIndex = 9;
            this.label3.Text = "from:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_btStartData
            // 
            this.m_btStartData.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.m_btStartData.Location = new System.Drawing.Point(103, 60);
            this.m_btStartData.Name = "m_btStartData";
            this.m_btStartData.Size = new System.Drawing.Size(168, 40);
            this.m_btStartData.TabIndex = 11;
            this.m_btStartData.Text = "Start query";
            this.m_btStartData.UseVisualStyleBackColor = true;
            this.m_btStartData.Click += new System.EventHandler(this.m_btStartData_Click);
            // 
            // m_scChart
            // 
            this.m_scChart.BackColor = System.Drawing.Color.LightGray;
            this.m_scChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_scChart.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_scChart.Location = new System.Drawing.Point(0, 0);
            this.m_scChart.Name = "m_scChart";
            this.m_scChart.Panel1.Controls.Add(this.m_tsTools);
            this.m_scChart.Panel2.Controls.Add(this.m_treeView);
            this.m_scChart.Panel2.Controls.Add(this.m_wbRefresh);
            this.m_scChart.Panel2.Controls.Add(this.m_tsProcessDataExplorer);
            this.m_scChart.Size = new System.Drawing.Size(1024, 611);
            this.m_scChart.SplitterDistance = 700;
            this.m_scChart.TabIndex = 0;
            // 
            // m_tsTools
            // 
            this.m_tsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btMinimizeQueryPanel,
            this.toolStripSeparator7,
            this.m_btChartSettings,
            this.toolStripSeparator5,
            this.m_btChartModeZoom,
            this.m_btChartModeZoomX,
            this.m_btChartModeZoomY,
            this.m_btZoomReset,
            this.toolStripSeparator4,
            this.m_btChartModeCursor,
            this.m_btChartModeCursorY,
            this.m_btChartModeAmplitude,
            this.m_btChartModePeriod,
            this.toolStripSeparator1,
            this.m_btMinimizeTreeviewPanel,
            this.m_btExport});
            this.m_tsTools.Location = new System.Drawing.Point(0, 0);
            this.m_tsTools.Name = "m_tsTools";
            this.m_tsTools.Size = new System.Drawing.Size(700, 25);
            this.m_tsTools.TabIndex = 0;
            // 
            // m_btMinimizeQueryPanel
            // 
            this.m_btMinimizeQueryPanel.CheckOnClick = true;
            this.m_btMinimizeQueryPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btMinimizeQueryPanel.Image = Properties.Resources.metro_collapse_left;
            this.m_btMinimizeQueryPanel.Name = "m_btMinimizeQueryPanel";
            this.m_btMinimizeQueryPanel.Size = new System.Drawing.Size(23, 22);
            this.m_btMinimizeQueryPanel.Text = "Show or hide the query window";
            this.m_btMinimizeQueryPanel.CheckedChanged += new System.EventHandler(this.m_btMinimizeQueryPanel_CheckedChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // m_btChartSettings
            // 
            this.m_btChartSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btChartSettings.Image = Properties.Resources.metro_chart_settings_menu;
            this.m_btChartSettings.Name = "m_btChartSettings";
            this.m_btChartSettings.Size = new System.Drawing.Size(23, 22);
            this.m_btChartSettings.Text = "Settings diagram...";
            this.m_btChartSettings.Click += new System.EventHandler(this.m_btChartSettings_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // m_btChartModeZoom
            // 
            this.m_btChartModeZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btChartModeZoom.Image = Properties.Resources.metro_zoom_in_menu;
            this.m_btChartModeZoom.Name = "m_btChartModeZoom";
            this.m_btChartModeZoom.Size = new System.Drawing.Size(23, 22);
            this.m_btChartModeZoom.Text = "Free zooming";
            this.m_btChartModeZoom.Click += new System.EventHandler(this.m_btChartModeZoom_Click);
            // 
            // m_btChartModeZoomX
            // 
            this.m_btChartModeZoomX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btChartModeZoomX.Image = Properties.Resources.metro_zoom_horiz_menu;
            this.m_btChartModeZoomX.Name = "m_btChartModeZoomX";
            this.m_btChartModeZoomX.Size = new System.Drawing.Size(23, 22);
            this.m_btChartModeZoomX.Text = "Zoom X-axis";
            this.m_btChartModeZoomX.Click += new System.EventHandler(this.m_btChartModeZoomX_Click);
            // 
            // m_btChartModeZoomY
            // 
            this.m_btChartModeZoomY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btChartModeZoomY.Image = Properties.Resources.metro_zoom_vertical_menu;
            this.m_btChartModeZoomY.Name = "m_btChartModeZoomY";
            this.m_btChartModeZoomY.Size = new System.Drawing.Size(23, 22);
            this.m_btChartModeZoomY.Text = "Zoom Y-axis";
            this.m_btChartModeZoomY.Click += new System.EventHandler(this.m_btChartModeZoomY_Click);
            // 
            // m_btZoomReset
            // 
            this.m_btZoomReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btZoomReset.Image = Properties.Resources.metro_zoom_out_menu;
            this.m_btZoomReset.Name = "m_btZoomReset";
            this.m_btZoomReset.Size = new System.Drawing.Size(23, 22);
            this.m_btZoomReset.Text = "Zoom reset";
            this.m_btZoomReset.Click += new System.EventHandler(this.m_btZoomReset_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // m_btChartModeCursor
            // 
            this.m_btChartModeCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btChartModeCursor.Image = Properties.Resources.chart_cursor_menu;
            this.m_btChartModeCursor.Name = "m_btChartModeCursor";
            this.m_btChartModeCursor.Size = new System.Drawing.Size(23, 22);
            this.m_btChartModeCursor.Text = "Cursor X-axis";
            this.m_btChartModeCursor.Click += new System.EventHandler(this.m_btChartModeCursor_Click);
            // 
            // m_btChartModeCursorY
            // 
            this.m_btChartModeCursorY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btChartModeCursorY.Image = Properties.Resources.chart_cursor_y_menu;
            this.m_btChartModeCursorY.Name = "m_btChartModeCursorY";
            this.m_btChartModeCursorY.Size = new System.Drawing.Size(23, 22);
            this.m_btChartModeCursorY.Text = "Cursor Y-axis";
            this.m_btChartModeCursorY.Click += new System.EventHandler(this.m_btChartModeCursorY_Click);
            // 
            // m_btChartModeAmplitude
            // 
            this.m_btChartModeAmplitude.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btChartModeAmplitude.Image = Properties.Resources.chart_amplitude_menu;
            this.m_btChartModeAmplitude.Name = "m_btChartModeAmplitude";
            this.m_btChartModeAmplitude.Size = new System.Drawing.Size(23, 22);
            this.m_btChartModeAmplitude.Text = "Amplitude measurement";
            this.m_btChartModeAmplitude.Click += new System.EventHandler(this.m_btChartModeAmplitude_Click);
            // 
            // m_btChartModePeriod
            // 
            this.m_btChartModePeriod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btChartModePeriod.Image = Properties.Resources.chart_period_menu;
            this.m_btChartModePeriod.Name = "m_btChartModePeriod";
            this.m_btChartModePeriod.Size = new System.Drawing.Size(23, 22);
            this.m_btChartModePeriod.Text = "Period duration measurement";
            this.m_btChartModePeriod.Click += new System.EventHandler(this.m_btChartModePeriod_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_btMinimizeTreeviewPanel
            // 
            this.m_btMinimizeTreeviewPanel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_btMinimizeTreeviewPanel.CheckOnClick = true;
            this.m_btMinimizeTreeviewPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btMinimizeTreeviewPanel.Image = Properties.Resources.metro_collapse_right;
            this.m_btMinimizeTreeviewPanel.Name = "m_btMinimizeTreeviewPanel";
            this.m_btMinimizeTreeviewPanel.Size = new System.Drawing.Size(23, 22);
            this.m_btMinimizeTreeviewPanel.CheckedChanged += new System.EventHandler(this.m_btMinimizeTreeviewPanel_CheckedChanged);
            // 
            // m_btExport
            // 
            this.m_btExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btExport.Image = Properties.Resources.metro_excel_menu;
            this.m_btExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btExport.Name = "m_btExport";
            this.m_btExport.Size = new System.Drawing.Size(23, 22);
            this.m_btExport.Text = "toolStripButton1";
            this.m_btExport.Click += new System.EventHandler(this.m_btExport_Click);
            // 
            // m_treeView
            // 
            this.m_treeView.BackColor = System.Drawing.Color.Gainsboro;
            this.m_treeView.CheckBoxes = true;
            this.m_treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeView.ItemHeight = 20;
            this.m_treeView.Location = new System.Drawing.Point(0, 31);
            this.m_treeView.Name = "m_treeView";
            this.m_treeView.Size = new System.Drawing.Size(320, 580);
            this.m_treeView.TabIndex = 0;
            this.m_treeView.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeView_BeforeCheck);
            this.m_treeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.m_treeView_AfterCheck);
            // 
            // m_wbRefresh
            // 
            this.m_wbRefresh.BackColor = System.Drawing.Color.White;
            this.m_wbRefresh.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_wbRefresh.GradientColor1 = System.Drawing.Color.Bisque;
            this.m_wbRefresh.GradientColor2 = System.Drawing.Color.DarkOrange;
            this.m_wbRefresh.Interval = 10;
            this.m_wbRefresh.Location = new System.Drawing.Point(0, 25);
            this.m_wbRefresh.Name = "m_wbRefresh";
            this.m_wbRefresh.ScrollWAY = GradientWaitingBar.SCROLLGRADIENTALIGN.HORIZONTAL;
            this.m_wbRefresh.Size = new System.Drawing.Size(320, 6);
            this.m_wbRefresh.Speed = 8;
            this.m_wbRefresh.TabIndex = 1;
            // 
            // m_tsProcessDataExplorer
            // 
            this.m_tsProcessDataExplorer.BackColor = System.Drawing.Color.Gainsboro;
            this.m_tsProcessDataExplorer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btAddMachineDataColumns,
            this.toolStripSeparator2,
            this.m_tbRefreshTreeView,
            this.toolStripSeparator6,
            this.m_tbTreeviewSearch,
            this.m_btTreeviewSearch,
            this.m_btTreeViewSearchClear});
            this.m_tsProcessDataExplorer.Location = new System.Drawing.Point(0, 0);
            this.m_tsProcessDataExplorer.Name = "m_tsProcessDataExplorer";
            this.m_tsProcessDataExplorer.Size = new System.Drawing.Size(320, 25);
            this.m_tsProcessDataExplorer.TabIndex = 2;
            // 
            // m_btAddMachineDataColumns
            // 
            this.m_btAddMachineDataColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btAddMachineDataColumns.Image = Properties.Resources.metro_plus_menu;
            this.m_btAddMachineDataColumns.Name = "m_btAddMachineDataColumns";
            this.m_btAddMachineDataColumns.Size = new System.Drawing.Size(23, 22);
            this.m_btAddMachineDataColumns.Click += new System.EventHandler(this.m_btAddMachineDataColumns_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_tbRefreshTreeView
            // 
            this.m_tbRefreshTreeView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tbRefreshTreeView.Image = Properties.Resources.metro_refresh_menu;
            this.m_tbRefreshTreeView.Name = "m_tbRefreshTreeView";
            this.m_tbRefreshTreeView.Size = new System.Drawing.Size(23, 22);
            this.m_tbRefreshTreeView.Click += new System.EventHandler(this.m_tbRefreshTreeView_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // m_tbTreeviewSearch
            // 
            this.m_tbTreeviewSearch.Margin = new System.Windows.Forms.Padding(6, 0, 1, 0);
            this.m_tbTreeviewSearch.Name = "m_tbTreeviewSearch";
            this.m_tbTreeviewSearch.Size = new System.Drawing.Size(100, 25);
            this.m_tbTreeviewSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbTreeviewSearch_KeyPress);
            // 
            // m_btTreeviewSearch
            // 
            this.m_btTreeviewSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btTreeviewSearch.Image = Properties.Resources.metro_search_metro;
            this.m_btTreeviewSearch.Name = "m_btTreeviewSearch";
            this.m_btTreeviewSearch.Size = new System.Drawing.Size(23, 22);
            this.m_btTreeviewSearch.Click += new System.EventHandler(this.m_btTreeviewSearch_Click);
            // 
            // m_btTreeViewSearchClear
            // 
            this.m_btTreeViewSearchClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btTreeViewSearchClear.Image = Properties.Resources.metro_delete_menu;
            this.m_btTreeViewSearchClear.Name = "m_btTreeViewSearchClear";
            this.m_btTreeViewSearchClear.Size = new System.Drawing.Size(23, 22);
            this.m_btTreeViewSearchClear.Click += new System.EventHandler(this.m_btTreeViewSearchClear_Click);
            // 
            // m_cmsChart
            // 
            this.m_cmsChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btCursorSetBegin,
            this.m_btCursorSetEnd});
            this.m_cmsChart.Name = "m_cmsChart";
            this.m_cmsChart.Size = new System.Drawing.Size(68, 48);
            this.m_cmsChart.Opening += new System.ComponentModel.CancelEventHandler(this.m_cmsChart_Opening);
            // 
            // m_btCursorSetBegin
            // 
            this.m_btCursorSetBegin.Name = "m_btCursorSetBegin";
            this.m_btCursorSetBegin.Size = new System.Drawing.Size(67, 22);
            this.m_btCursorSetBegin.Click += new System.EventHandler(this.m_btCursorSetBegin_Click);
            // 
            // m_btCursorSetEnd
            // 
            this.m_btCursorSetEnd.Name = "m_btCursorSetEnd";
            this.m_btCursorSetEnd.Size = new System.Drawing.Size(67, 22);
            this.m_btCursorSetEnd.Click += new System.EventHandler(this.m_btCursorSetEnd_Click);
            // 
            // FormPdaMain
            // 
            this.Controls.Add(this.m_splitMain);
            this.Name = "FormPdaMain";
            this.Size = new System.Drawing.Size(1306, 611);
            this.m_splitMain.Panel1.ResumeLayout(false);
            this.m_splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitMain)).EndInit();
            this.m_splitMain.ResumeLayout(false);
            this.m_pSelDataAnalysis.ResumeLayout(false);
            this.m_pSelDataAnalysis.PerformLayout();
            this.m_tsSelectedProcessData.ResumeLayout(false);
            this.m_tsSelectedProcessData.PerformLayout();
            this.m_pFilter.ResumeLayout(false);
            this.m_scChart.Panel1.ResumeLayout(false);
            this.m_scChart.Panel1.PerformLayout();
            this.m_scChart.Panel2.ResumeLayout(false);
            this.m_scChart.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_scChart)).EndInit();
            this.m_scChart.ResumeLayout(false);
            this.m_tsTools.ResumeLayout(false);
            this.m_tsTools.PerformLayout();
            this.m_tsProcessDataExplorer.ResumeLayout(false);
            this.m_tsProcessDataExplorer.PerformLayout();
            this.m_cmsChart.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStrip m_tsProcessDataExplorer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_btAddMachineDataColumns;
        private System.Windows.Forms.ToolStripButton m_tbRefreshTreeView;
        private GradientWaitingBar m_wbRefresh;
        private System.Windows.Forms.ContextMenuStrip m_cmsChart;
        private System.Windows.Forms.ToolStripMenuItem m_btCursorSetBegin;
        private System.Windows.Forms.ToolStripMenuItem m_btCursorSetEnd;
        private System.Windows.Forms.SplitContainer m_splitMain;
        private System.Windows.Forms.Panel m_pSelDataAnalysis;
        private System.Windows.Forms.ToolStrip m_tsSelectedProcessData;
        private System.Windows.Forms.ToolStripButton m_btSave;
        private System.Windows.Forms.ToolStripButton m_btLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_btClearSelectedMachineDataColumns;
        private System.Windows.Forms.Panel m_pFilter;
        private System.Windows.Forms.Button m_btMoreOptions;
        private System.Windows.Forms.Button m_btResetFilterTo;
        private System.Windows.Forms.Button m_btResetFilterFrom;
        private System.Windows.Forms.DateTimePicker m_dtpTimeEnd;
        private System.Windows.Forms.DateTimePicker m_dtpTimeBegin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker m_dtpDateEnd;
        private System.Windows.Forms.DateTimePicker m_dtpDateBegin;
        private System.Windows.Forms.ToolStrip m_tsTools;
        private System.Windows.Forms.ToolStripButton m_btChartSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton m_btChartModeZoom;
        private System.Windows.Forms.ToolStripButton m_btChartModeZoomX;
        private System.Windows.Forms.ToolStripButton m_btChartModeZoomY;
        private System.Windows.Forms.ToolStripButton m_btZoomReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton m_btChartModeCursor;
        private System.Windows.Forms.ToolStripButton m_btChartModeCursorY;
        private System.Windows.Forms.ToolStripButton m_btChartModeAmplitude;
        private System.Windows.Forms.ToolStripButton m_btChartModePeriod;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_btMinimizeTreeviewPanel;
        private System.Windows.Forms.ToolStripButton m_btMinimizeQueryPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.SplitContainer m_scChart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripTextBox m_tbTreeviewSearch;
        private System.Windows.Forms.ToolStripButton m_btTreeviewSearch;
        private System.Windows.Forms.ToolStripButton m_btTreeViewSearchClear;
        public System.Windows.Forms.Button m_btStartData;
        public System.Windows.Forms.TreeView m_treeView;
        public System.Windows.Forms.FlowLayoutPanel m_selectedData;
        private System.Windows.Forms.ToolStripButton m_btExport;
    }
}
