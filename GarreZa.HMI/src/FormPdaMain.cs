/*
 * Lets a user pick historised parameters of the loaded project from a tree, collect them as cards
 * in a flow panel, query their values for a date and time range and plot them on a chart built in
 * code, with zoom, cursor, amplitude and period tools plus export, print and saved selections.
 * RefreshTreeview builds the tree in workerDb's completion handler and tags each leaf with a
 * MachineDataColumn, and drag-drop or the add button turns those columns into DataAnalysisSelected
 * cards. m_btStartData_Click gathers the columns from the cards, asks DataAcquisitionReader for
 * values and hands the same columns to FillChartControl, which adds the points. The toolbar
 * handlers set chartMode, which decides what the chart's cursor events do. DragDropActionActive,
 * queryBegin and queryEnd are shared between handlers, and the cursor modes expect a query to have
 * run first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Bridelor.Core;
using Bridelor.Core.Dialogs;
using GarreZa.HMI.Properties;
using Cursor = System.Windows.Forms.Cursor;

namespace GarreZa.HMI
{
    public partial class FormPdaMain : UserControl
    {
        /// <summary>
        /// The chart is built here rather than in the designer. The constructor docks it into the
        /// left panel of m_scChart and gives it the designer's context menu.
        /// </summary>
        private Chart m_chart = new Chart();

        /// <summary>
        /// While true, m_selectedData_ControlAddedRemoved returns at once, so clearing the card
        /// panel in the middle of an operation does not put the placeholder back.
        /// </summary>
        private bool DragDropActionActive;
        /// <summary>
        /// Rebuilt on every tree refresh: cleared first, then given one column for each parameter
        /// leaf node that is created.
        /// </summary>
        private List<MachineDataColumn> machineDataColumns = new List<MachineDataColumn>(); //Alle Machieine Datenspalten
        /// <summary>
        /// Stays null until the first query runs, and the export button tests for that. Each query
        /// replaces it with the columns of the cards then in the panel, in panel order.
        /// </summary>
        private List<MachineDataColumn> selectedDataColumns; //Selected Machine Datenspalten für die Anzeige
        /// <summary>
        /// Chosen by the toolbar mode buttons and reset to Nothing at the start of each query. It
        /// picks the branch taken by both cursor event handlers, and the context menu enables its
        /// two items only in CursorX mode.
        /// </summary>
        private ChartMode chartMode = ChartMode.Nothing;
        /// <summary>
        /// Passed to DataAcquisitionReader.GetProcessValues on each query. It is changed only
        /// through the advanced options dialog.
        /// </summary>
        private int optionGranularity = 1;
        /// <summary>
        /// When true, FillChartControl keeps the first and last value of a column and drops any
        /// inner value that equals both of its neighbours.
        /// </summary>
        private bool optionOptimize = true;
        /// <summary>
        /// When true, values outside a column's DataAnomalyValues limits are counted and left out
        /// of the chart.
        /// </summary>
        private bool optionNoAnomaly = true;

        /// <summary>
        /// Created once in the constructor. Its handlers are hooked up there, and the ones shown
        /// have empty bodies.
        /// </summary>
        private BackgroundWorker workerQuery;
        /// <summary>
        /// Started by RefreshTreeview. Only its completion handler does work: it builds the tree.
        /// </summary>
        private BackgroundWorker workerDb;

        /// <summary>
        /// Together with timeSearchEnded this measures how long a query took, in seconds, for the
        /// status text.
        /// </summary>
        private DateTime timeSearchStarted;
        private DateTime timeSearchEnded;
        /// <summary>
        /// Set from the pickers when a query starts. RecalculateChartArea reads both fields after
        /// each X view change and each zoom reset, so the axis keeps the queried range rather than
        /// the range of the data.
        /// </summary>
        private DateTime queryBegin;
        private DateTime queryEnd;
        /// <summary>
        /// One tooltip is shared by all cursor modes to show readings beside the mouse. It is
        /// hidden on every mode switch, on each new query and whenever the control, the chart or
        /// the main form loses focus.
        /// </summary>
        private ToolTip tooltip;
        /// <summary>
        /// One-shot flag for m_dtpDateEnd_ValueChanged. The end time jumps to 23:59:59 only on the
        /// first change to a past date. The reset-to button clears the flag again.
        /// </summary>
        private bool filterDateFirstPastGo;
        /// <summary>
        /// Text used to filter the tree. Empty or null means every name matches.
        /// </summary>
        private string sTreeViewSearch;
        /// <summary>
        /// When set, points are added by Y value only, using their index as X, and a separate chart
        /// area variant is created for that case.
        /// </summary>
        private bool optionPointsYOnly;
        /// <summary>
        /// When set, a query fills the columns but skips the chart and opens the export dialog
        /// instead.
        /// </summary>
        private bool optionExportOnly;

        /// <summary>
        /// Each query resets these four counters. FillChartControl raises the point counters, and
        /// the status text reports all four.
        /// </summary>
        private int dataSetsCount;
        private int dataPointsCount;
        private int dataPointsAnomalyCount;
        private int dataPointsShowed;
        /// <summary>
        /// Created on the first settings click and reused after that. Each query sets it back to
        /// null, so the next click builds a dialog bound to the chart area that query created.
        /// </summary>
        private DialogChartSettings chartSettings;

        public FormPdaMain()
        {
            // Must run first, because every later line uses controls that the designer code
            // creates.
            InitializeComponent();
            // Enables the load button when saved selections exist in the user settings.
            InitializeSavedDataConfigs();

            // Diagrammkörper einhängen
            m_chart.BackColor = Color.WhiteSmoke;
            // Set here because the chart is not known to the designer. m_cmsChart_Opening then
            // enables the cursor items only in CursorX mode.
            m_chart.ContextMenuStrip = m_cmsChart;
            m_chart.Name = "m_chart";
            // The chart sits in the same panel as the tool strip. BringToFront puts it last in the
            // docking order, so its Fill docking takes only the space the tool strip leaves.
            m_scChart.Panel1.Controls.Add(m_chart);
            m_chart.Dock = DockStyle.Fill;
            m_chart.BringToFront();
            m_chart.DoubleBuffered(true);

            // All four focus handlers only hide the tooltip. This keeps a cursor reading from
            // staying on screen when the user switches away from the chart, the control or the
            // main form.
            LostFocus += FormPdaMain_LostFocus;
            Program.FormMain.LostFocus += MdiParent_LostFocus;
            Program.FormMain.Deactivate += MdiParent_Deactivate;
            
            // The keys below are the names that SetNodeImage and the folder nodes use as ImageKey.
            // A key missing here leaves the node without its icon.
            var imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.Images.Add("default", Resources.column);
            imageList.Images.Add("folder", Resources.folder_horizontal_open);
            imageList.Images.Add("temp", Resources.metro_temp_menu);
            imageList.Images.Add("drehzahl", Resources.rotation);
            imageList.Images.Add("refresh", Resources.refresh_16_16);
            imageList.Images.Add("speed", Resources.speedometer);
            imageList.Images.Add("diameter", Resources.diameter);
            imageList.Images.Add("waviness", Resources.waviness);
            imageList.Images.Add("percent", Resources.percent);
            imageList.Images.Add("length", Resources.length);
            imageList.Images.Add("torque", Resources.torque);
            imageList.Images.Add("niveau", Resources.metro_niveau_menu);
            m_treeView.ImageList = imageList;

            // Pressing a mouse button on a node starts a drag, and m_selectedData accepts the drop
            // through the two handlers that follow.
            m_treeView.MouseDown += m_treeView_MouseDown;
            m_treeView.NodeMouseDoubleClick += m_treeView_NodeMouseDoubleClick;

            m_selectedData.AllowDrop = true;
            m_selectedData.DragEnter += m_selectedData_DragEnter;
            m_selectedData.DragDrop += m_selectedData_DragDrop;
            // Both events share one handler, which keeps the panel from ever being empty and
            // enables the query filter and save button only while real cards are shown.
            m_selectedData.ControlAdded += m_selectedData_ControlAddedRemoved;
            m_selectedData.ControlRemoved += m_selectedData_ControlAddedRemoved;

            // Called once by hand with null arguments, because the handler ignores them. The empty
            // panel thus gets its placeholder and starts with the filter and save button disabled.
            m_selectedData_ControlAddedRemoved(null, null);

            // The Changing events give live readings while the cursor or selection moves. The
            // Changed events act once a move has ended: period min and max values, and axis
            // interval updates after zooming.
            m_chart.CursorPositionChanging += m_chart_CursorPositionChanging;
            m_chart.CursorPositionChanged += m_chart_CursorPositionChanged;
            m_chart.AxisViewChanging += m_chart_AxisViewChanging;
            m_chart.AxisViewChanged += m_chart_AxisViewChanged;
            m_chart.LostFocus += M_chart_LostFocus;

            // The time range defaults to today from midnight until now. The date pickers keep the
            // current date that the control starts with.
            m_dtpTimeBegin.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            m_dtpTimeEnd.Value = DateTime.Now;

            // Both workers report progress and support cancellation, but only the handlers
            // attached here decide what they do.
            if (workerQuery == null)
            {
                workerQuery = new BackgroundWorker();
                workerQuery.WorkerReportsProgress = true;
                workerQuery.WorkerSupportsCancellation = true;
                workerQuery.DoWork += workerQuery_DoWork;
                workerQuery.ProgressChanged += workerQuery_ProgressChanged;
                workerQuery.RunWorkerCompleted += workerQuery_RunWorkerCompleted;
            }

            if (workerDb == null)
            {
                workerDb = new BackgroundWorker();
                workerDb.WorkerReportsProgress = true;
                workerDb.WorkerSupportsCancellation = true;
                workerDb.DoWork += workerDb_DoWork;
                workerDb.RunWorkerCompleted += workerDb_RunWorkerCompleted;
            }

            if (tooltip == null)
            {
                tooltip = new System.Windows.Forms.ToolTip();
                // Registers the chart with the tooltip without text. The readings are shown later
                // with explicit Show calls at mouse positions.
                tooltip.SetToolTip(m_chart, string.Empty);
            }
        }

        /// <summary>
        /// Set to the data set count at the end of each query. It is 0 when the query found
        /// nothing.
        /// </summary>
        public int DataCount { get; set; }

        /// <summary>
        /// Puts the start back to today at 00:00:00. Both pickers are set, because a query takes
        /// the date from one and the time from the other.
        /// </summary>
        private void m_btResetFilterFrom_Click(object sender, EventArgs e)
        {
            m_dtpDateBegin.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            m_dtpTimeBegin.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        }

        /// <summary>
        /// Puts the end back to now and clears the one-shot flag, so the next move of the end date
        /// into the past sets the end time to 23:59:59 again.
        /// </summary>
        private void m_btResetFilterTo_Click(object sender, EventArgs e)
        {
            m_dtpDateEnd.Value = DateTime.Now;
            m_dtpTimeEnd.Value = DateTime.Now;
            filterDateFirstPastGo = false;
        }

        /// <summary>
        /// When the end date is moved before today for the first time, the end time becomes
        /// 23:59:59 so the whole chosen day is covered. Example: with the time at 14:00, picking
        /// yesterday sets 23:59:59. Later changes keep whatever time is set until the flag is
        /// cleared.
        /// </summary>
        private void m_dtpDateEnd_ValueChanged(object sender, EventArgs e)
        {
            if (filterDateFirstPastGo == false)
            {
                if (m_dtpDateEnd.Value.Date < DateTime.Now.Date)
                {
                    m_dtpTimeEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                    filterDateFirstPastGo = true;
                }
            }
        }

        /// <summary>
        /// Refuses the drop by default and allows a copy only for a leaf node whose Tag is a column
        /// that has no card yet. Folder nodes have children and are refused.
        /// </summary>
        private void m_selectedData_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            // The drag data is the clone made in m_treeView_MouseDown. TreeNode.Clone copies the
            // Tag, so the column is still reachable here.
            var data = e.Data.GetData(typeof(TreeNode));
            TreeNode node = null;

            if (data is TreeNode)
                node = (TreeNode)data;

            // Parameter nodes are the only nodes built without children, so this check keeps
            // folders out.
            if (node != null && node.Nodes.Count == 0)
            {
                MachineDataColumn column = (MachineDataColumn)((TreeNode)data).Tag;

                if (column != null)
                {
                    // Cards made by AddNewDataControl are named after column.FullName, so a hit
                    // for that name means the column is already shown and the drop stays refused.
                    // The search covers only direct children of the panel.
                    Control[] controls = m_selectedData.Controls.Find(column.FullName, false);

                    if (controls != null && controls.Length > 0)
                        return;

                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// DragDrop is raised only when DragEnter allowed an effect, so duplicates and folders
        /// never get this far.
        /// </summary>
        private void m_selectedData_DragDrop(object sender, DragEventArgs e)
        {
            var data = e.Data.GetData(typeof(TreeNode));

            if (data is TreeNode)
                AddNewDataControl((MachineDataColumn)((TreeNode)data).Tag);
        }

        private void m_treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Removes the placeholder while DragDropActionActive is set, so the remove event does not
        /// add it straight back. The new card is added after the flag is cleared, so its add event
        /// enables the filter panel and the save button.
        /// </summary>
        public void AddNewDataControl(MachineDataColumn column)
        {
            DragDropActionActive = true;

            // Only the first control is checked, because the placeholder is added only when the
            // panel is empty and is therefore always alone.
            if (m_selectedData.Controls.Count > 0 && m_selectedData.Controls[0] is DataAnalysisEmpty)
            {
                m_selectedData.Controls.Clear();
            }

            DragDropActionActive = false;

            var dataAnalysisSelected = new DataAnalysisSelected();
            dataAnalysisSelected.Name = column.FullName;
            // Cards are 10 pixels narrower than the panel and 100 pixels high. The name must stay
            // column.FullName, because m_selectedData_DragEnter finds duplicates by it.
            dataAnalysisSelected.Size = new Size(m_selectedData.Width - 10, 100);
            dataAnalysisSelected.DataColumn = column;
            m_selectedData.Controls.Add(dataAnalysisSelected);
        }
        
        /// <summary>
        /// Same steps as the overload above, plus the card's line colour, for callers that already
        /// chose one.
        /// </summary>
        public void AddNewDataControl(MachineDataColumn column, Color LineColor)
        {
            DragDropActionActive = true;

            if (m_selectedData.Controls.Count > 0 && m_selectedData.Controls[0] is DataAnalysisEmpty)
            {
                m_selectedData.Controls.Clear();
            }

            DragDropActionActive = false;

            var dataAnalysisSelected = new DataAnalysisSelected();
            dataAnalysisSelected.Name = column.FullName;
            dataAnalysisSelected.Size = new Size(m_selectedData.Width - 10, 100);
            dataAnalysisSelected.DataColumn = column;
            dataAnalysisSelected.LineColor = LineColor;
            m_selectedData.Controls.Add(dataAnalysisSelected);
        }

        /// <summary>
        /// Keeps two rules: the panel is never empty, and the filter panel and save button are
        /// enabled only while real cards are shown. Adding the placeholder raises ControlAdded
        /// again. That inner call sees one control, which is the placeholder, and disables both,
        /// and then the outer call does the same.
        /// </summary>
        private void m_selectedData_ControlAddedRemoved(object sender, ControlEventArgs e)
        {
            // Set while a caller clears the panel and refills it, so the empty state in between
            // does not bring in the placeholder.
            if (this.DragDropActionActive == true)
                return;

            if (m_selectedData.Controls.Count == 0)
            {
                m_selectedData.Controls.Add(new DataAnalysisEmpty() { Size = new Size(m_selectedData.Width - 10, 200) });
            }

            if (m_selectedData.Controls.Count > 0 && m_selectedData.Controls[0] is DataAnalysisEmpty)
            {
                m_pFilter.Enabled = false;
                m_btSave.Enabled = false;
            }
            else
            {
                m_pFilter.Enabled = true;
                m_btSave.Enabled = true;
            }
        }

        /// <summary>
        /// Any button press on a node selects it and starts a copy drag of a clone. Dragging the
        /// clone leaves the node in the tree. DoDragDrop does not return until the drag ends. A
        /// press on empty space clears the selection and starts no drag.
        /// </summary>
        private void m_treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Despite its name, this variable holds the TreeView that raised the event.
            var node = sender as TreeView;
            TreeNode tn = node.GetNodeAt(e.X, e.Y);

            node.SelectedNode = tn;

            if (tn != null)
                node.DoDragDrop(tn.Clone(), DragDropEffects.Copy);
        }

        /// <summary>
        /// Clears the search filter and its text box before rebuilding, so the refresh shows every
        /// historised parameter.
        /// </summary>
        private void m_tbRefreshTreeView_Click(object sender, EventArgs e)
        {
            sTreeViewSearch = string.Empty;
            m_tbTreeviewSearch.Text = string.Empty;
            RefreshTreeview();
        }

        /// <summary>
        /// Disables the explorer tool strip and shows the waiting bar, and calls Refresh so both
        /// are painted before the rebuild. The rebuild runs in workerDb's completion handler. If
        /// the worker is still busy, that handler is called directly with null arguments, which it
        /// ignores.
        /// </summary>
        public void RefreshTreeview()
        {
            m_tsProcessDataExplorer.Enabled = false;
            // Sets the tree's base font. Each node created later sets its own NodeFont, which is
            // what it is drawn with.
            m_treeView.Font = new Font("Tahoma", 10, FontStyle.Bold);
            Refresh();

            m_treeView.Nodes.Clear();
            m_wbRefresh.Visible = true;

            if (workerDb.IsBusy == false)
			{
                workerDb.RunWorkerAsync();
            }
            else
			{
                workerDb_RunWorkerCompleted(null, null);
            }
        }

        private void workerDb_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Builds up to three levels from the first plant of the loaded project: a Plant folder
        /// with plant parameters, one folder per HW zone with its parameters, and a folder for each
        /// sequence inside a zone. Only parameters with IsHistorySet that match the search become
        /// leaves. Each leaf carries a fresh MachineDataColumn in its Tag, which drag-drop and the
        /// add button read.
        /// </summary>
        private void workerDb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Both the nodes and the column list are cleared, so repeated refreshes do not pile up
            // duplicates.
            m_treeView.Nodes.Clear();
            machineDataColumns.Clear();

            // Plant aufbauen
            try
            {
                // Creates the Plant folder only if at least one plant parameter would become a
                // leaf, so searching never leaves an empty Plant folder.
                if(BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].Parameters.Any(p => p.IsHistorySet && MatchesTreeViewSearch(p.Name)))
				{
                    var pTn = new TreeNode
                    {
                        NodeFont = new Font("Segoe UI", 10, FontStyle.Bold),
                        ImageKey = "folder",
                        SelectedImageKey = "folder",
                        Text = "Plant",
                        Name = "Plant"
                    };

                    m_treeView.Nodes.Add(pTn);
                    foreach (var plantPara in BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].Parameters)
                    {
                        if (plantPara.IsHistorySet == true && MatchesTreeViewSearch(plantPara.Name))
                        {
                            var pTn2 = new TreeNode
                            {
                                NodeFont = new Font("Segoe UI", 9, FontStyle.Regular),
                                Text = plantPara.Name,
                                Name = plantPara.Name
                            };

                            // Every leaf is passed the Standard type. SetNodeImage has no case for
                            // it, so all leaves get the "default" icon.
                            SetNodeImage(MachineDataColumnType.Standard, pTn2);
                            pTn.Nodes.Add(pTn2);
                            // The same column object goes into machineDataColumns and into the
                            // node's Tag.
                            var column = DataAcquisitionHelper.CreateMachineDatabaseColumn(plantPara);
                            machineDataColumns.Add(column);
                            pTn2.Tag = column;
                        }
                    }
                }

                // Each HW zone of the first plant becomes a root folder of its own, next to the
                // Plant folder.
                foreach (var hwZone in BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].HwZones)
                {
                    // Tests the zone's own parameters together with those of its sequences. A zone
                    // whose only match sits in a sequence still gets a folder, holding just that
                    // sequence folder.
                    if (hwZone.AllParametersHwZoneAndSequences.Any(p => p.IsHistorySet && MatchesTreeViewSearch(p.Name)))
                    {
                        var hwZoneTreeNode = new TreeNode
                        {
                            NodeFont = new Font("Segoe UI", 10, FontStyle.Bold),
                            ImageKey = "folder",
                            SelectedImageKey = "folder",
                            Text = hwZone.Name,
                            Name = hwZone.Name
                        };

                        m_treeView.Nodes.Add(hwZoneTreeNode);
                        foreach (var hwZonePara in hwZone.Parameters)
                        {
                            if (hwZonePara.IsHistorySet == true && MatchesTreeViewSearch(hwZonePara.Name))
                            {
                                var hwZoneParaTreeNode = new TreeNode
                                {
                                    NodeFont = new Font("Segoe UI", 9, FontStyle.Regular),
                                    Text = hwZonePara.Name,
                                    Name = hwZonePara.Name
                                };

                                SetNodeImage(MachineDataColumnType.Standard, hwZoneParaTreeNode);
                                hwZoneTreeNode.Nodes.Add(hwZoneParaTreeNode);
                                var column = DataAcquisitionHelper.CreateMachineDatabaseColumn(hwZonePara);
                                machineDataColumns.Add(column);
                                hwZoneParaTreeNode.Tag = column;
                            }
                        }

                        // Sequence folders are nested under their zone and are created only when
                        // one of their own parameters would become a leaf.
                        foreach (var seq in hwZone.Sequences)
                        {
                            if (seq.Parameters.Any(p => p.IsHistorySet && MatchesTreeViewSearch(p.Name)))
                            {
                                var sTn = new TreeNode
                                {
                                    NodeFont = new Font("Segoe UI", 10, FontStyle.Bold),
                                    ImageKey = "folder",
                                    SelectedImageKey = "folder",
                                    Text = seq.Name,
                                    Name = seq.Name
                                };

                                hwZoneTreeNode.Nodes.Add(sTn);
                                foreach (var seqPara in seq.Parameters)
                                {
                                    if (seqPara.IsHistorySet == true && MatchesTreeViewSearch(seqPara.Name))
                                    {
                                        var sTn2 = new TreeNode
                                        {
                                            NodeFont = new Font("Segoe UI", 9, FontStyle.Regular),
                                            Text = seqPara.Name,
                                            Name = seqPara.Name
                                        };

                                        SetNodeImage(MachineDataColumnType.Standard, sTn2);
                                        sTn.Nodes.Add(sTn2);
                                        var column = DataAcquisitionHelper.CreateMachineDatabaseColumn(seqPara);
                                        machineDataColumns.Add(column);
                                        sTn2.Tag = column;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
	            // A failure while building is logged and shown in an error dialog. The tree keeps
	            // whatever nodes were added before the exception.
	            Logging.Write(ex);
				
	            var messageBox = new MessageBoxError
	            {
		            Message = "An error occured in FormStart.OnStartUpFinished() Enable History Data Collection!" + Environment.NewLine + Environment.NewLine +
		                      ex.Message
	            };

	            messageBox.ShowDialog();
			}

            // Runs after both the normal path and the catch path, so the explorer tool strip is
            // enabled again and the waiting bar is hidden either way.
            m_wbRefresh.Visible = false;
            m_tsProcessDataExplorer.Enabled = true;
        }

        /// <summary>
        /// Maps a column type to a key of the image list built in the constructor. Both ImageKey
        /// and SelectedImageKey are set, so a node keeps its icon when selected. Druck shares the
        /// "speed" icon with Geschwindigkeit, and any type without a case gets "default".
        /// </summary>
        private void SetNodeImage(MachineDataColumnType machineDataColumnType, TreeNode node)
        {
            switch (machineDataColumnType)
            {
                case MachineDataColumnType.Temperaturen:
                    node.ImageKey = "temp";
                    node.SelectedImageKey = "temp";
                    break;
                case MachineDataColumnType.Geschwindigkeit:
                    node.ImageKey = "speed";
                    node.SelectedImageKey = "speed";
                    break;
                case MachineDataColumnType.Umdrehungen:
                    node.ImageKey = "drehzahl";
                    node.SelectedImageKey = "drehzahl";
                    break;
                case MachineDataColumnType.Prozent:
                    node.ImageKey = "percent";
                    node.SelectedImageKey = "percent";
                    break;
                case MachineDataColumnType.Durchmesser:
                    node.ImageKey = "diameter";
                    node.SelectedImageKey = "diameter";
                    break;
                case MachineDataColumnType.Länge:
                    node.ImageKey = "length";
                    node.SelectedImageKey = "length";
                    break;
                case MachineDataColumnType.Welligkeit:
                    node.ImageKey = "waviness";
                    node.SelectedImageKey = "waviness";
                    break;
                case MachineDataColumnType.Drehmoment:
                    node.ImageKey = "torque";
                    node.SelectedImageKey = "torque";
                    break;
                case MachineDataColumnType.Druck:
                    node.ImageKey = "speed";
                    node.SelectedImageKey = "speed";
                    break;
                case MachineDataColumnType.Niveau:
                    node.ImageKey = "niveau";
                    node.SelectedImageKey = "niveau";
                    break;
                default:
                    node.ImageKey = "default";
                    node.SelectedImageKey = "default";
                    break;
            }
        }

        /// <summary>
        /// Runs the query and redraws the chart on the UI thread. It clears the old chart, collects
        /// the columns from the cards, fetches their values, fills the series, rescales the axes
        /// and enables the tools. In export-only mode the chart steps are skipped and the export
        /// dialog opens.
        /// </summary>
        public void m_btStartData_Click(object sender, EventArgs e)
        {
            // The date comes from the date picker and the time from the time picker, down to whole
            // seconds. Example: a date picker on day D and a time picker at 06:30:00 give D
            // 06:30:00.
            queryBegin = new DateTime(m_dtpDateBegin.Value.Year, m_dtpDateBegin.Value.Month, m_dtpDateBegin.Value.Day, m_dtpTimeBegin.Value.Hour, m_dtpTimeBegin.Value.Minute, m_dtpTimeBegin.Value.Second);
            queryEnd = new DateTime(m_dtpDateEnd.Value.Year, m_dtpDateEnd.Value.Month, m_dtpDateEnd.Value.Day, m_dtpTimeEnd.Value.Hour, m_dtpTimeEnd.Value.Minute, m_dtpTimeEnd.Value.Second);

            // An end before the start stops the query with a message, before anything is cleared.
            // Equal start and end are accepted.
            if(queryEnd < queryBegin)
			{
                MessageBox.Show(StringResources.TimeError,"Bridelor HMI",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
			}
            

            // The filter panel stays disabled until the query finishes. Refresh paints the wait
            // cursor and the disabled state before the work starts.
            Cursor = Cursors.WaitCursor;
            m_pFilter.Enabled = false;
            Refresh();

            // zeitmessungen
            timeSearchStarted = DateTime.Now;

            // Layout is suspended while series are rebuilt. The layout is resumed in the try block
            // below.
            m_chart.SuspendLayout();

            // Hides and resets the cursor label of each card from the previous query before its
            // series are cleared. It expects each old series Tag to be a column whose
            // DataAnalysisControl is a card. On the first query there are no series and both loops
            // do nothing.
            foreach (var serie in m_chart.Series)
				((((serie.Tag as MachineDataColumn).DataAnalysisControl as DataAnalysisSelected)!).m_lblCursorValue!).Visible = false;

            foreach (var serie in m_chart.Series)
                ((((serie.Tag as MachineDataColumn).DataAnalysisControl as DataAnalysisSelected)!).m_lblCursorValue!).Text = StringResources.Value0;

            // Removes all series, areas and annotations and leaves any cursor mode. The mode
            // buttons below are unchecked and disabled until the query is done.
            m_chart.Series.Clear();
            m_chart.ChartAreas.Clear();
            m_chart.Annotations.Clear();
            chartMode = ChartMode.Nothing;

            m_btChartModeZoom.Checked = false;
            m_btChartModeZoomX.Checked = false;
            m_btChartModeZoomY.Checked = false;
            m_btChartModeCursor.Checked = false;
            m_btChartModeCursorY.Checked = false;
            m_btChartModeAmplitude.Checked = false;
            m_btChartModePeriod.Checked = false;

            m_btChartModeAmplitude.Enabled = false;
            m_btChartModeCursor.Enabled = false;
            m_btChartModeCursorY.Enabled = false;
            m_btChartModePeriod.Enabled = false;
            m_btChartModeZoom.Enabled = false;
            m_btChartModeZoomX.Enabled = false;
            m_btChartModeZoomY.Enabled = false;
            m_btChartSettings.Enabled = false;
            m_btZoomReset.Enabled = false;

            tooltip.Hide(m_chart);
            // Drops the settings dialog so the next settings click binds a new one to the chart
            // area created below.
            chartSettings = null;

            // chart aktualiseren
            selectedDataColumns = null;
            // Takes the columns from the cards in panel order. The placeholder fails the type test
            // and is skipped. The back-link lets code that starts from a column reach its card,
            // for example to update its cursor label.
            selectedDataColumns = new List<MachineDataColumn>();

            foreach (var o in m_selectedData.Controls)
            {
                DataAnalysisSelected dataAnalysisSelected = null;

                if (o is DataAnalysisSelected)
                    dataAnalysisSelected = o as DataAnalysisSelected;

                if (dataAnalysisSelected != null)
                {
                    MachineDataColumn column = dataAnalysisSelected.DataColumn;
                    column.DataAnalysisControl = dataAnalysisSelected;

                    selectedDataColumns.Add(column);
                }
            }

            // Creates the chart area before any series is added. The series themselves are made
            // later by FillChartControl.
            PdaChartHelper.CreateChartArea(m_chart);

            // Daten requeste und einfügen
            m_chart.Series.Clear();

            DateTime minQueryTime = DateTime.MinValue;
            DateTime maxQueryTime = DateTime.MaxValue;

            // The point counters are reset here and raised inside FillChartControl. A query that
            // returns no data leaves them at zero.
            dataPointsCount = 0;
            dataPointsShowed = 0;
            dataPointsAnomalyCount = 0;

            dataSetsCount = 0;

            // Asks for the values of all selected columns between queryBegin and queryEnd at the
            // chosen granularity. A returned count above zero leads to FillChartControl, which
            // reads the values from the same column objects.
            var count = DataAcquisitionReader.GetProcessValues(selectedDataColumns, queryBegin, queryEnd, string.Empty, optionGranularity);

            if (count > 0)
            {
                dataSetsCount += count;
                FillChartControl(selectedDataColumns, optionOptimize);
            }
            else
            {
                // With nothing found, an error dialog is shown next, but the method still goes on
                // to rescale the empty chart and enable the tools.
                dataSetsCount = 0;
            }

            if(dataSetsCount == 0)
                MessageBox.Show(StringResources.NoData,"Bridelor HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Publishes the data set count of this query through the DataCount property.
            DataCount = this.dataSetsCount;

            // When the user setting is on, checking the button raises its CheckedChanged handler,
            // which collapses the tree panel to give the chart more room.
            if(Global.Settings.PdaMainClosePeAfterQuery)
                m_btMinimizeTreeviewPanel.Checked = true;


            // In normal mode the axes are rescaled from the new data, then RecalculateChartArea
            // fixes the X axis to the queried range and sets the grid steps. An out-of-memory
            // error here is shown in a dialog.
            try
            {
                if (this.optionExportOnly == false)
                {
                    foreach (var ca in m_chart.ChartAreas)
                        ca.RecalculateAxesScale();

                    RecalculateChartArea(queryBegin, queryEnd);
                    m_chart.ResumeLayout();
                }
            }
            catch (OutOfMemoryException exc)
            {
                MessageBox.Show(StringResources.ErrorOccured + Environment.NewLine + Environment.NewLine +
                                exc.Message + Environment.NewLine + Environment.NewLine + StringResources.OutOfMemory,"Bridelor HMI",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

            // Zeitmessungen 2
            timeSearchEnded = DateTime.Now;
            // The time feeds the status text. The "0,0" format groups thousands and prints at
            // least two digits: 12345 becomes "12,345" in an English culture, and 5 becomes "05".
            var time = timeSearchEnded - timeSearchStarted;

            // show errors and timestamp
            string status = string.Format(StringResources.StatusBar, dataSetsCount.ToString("0,0"), time.TotalSeconds.ToString("0.00"),
                this.dataPointsCount.ToString("0,0"), this.dataPointsShowed.ToString("0,0"), this.dataPointsAnomalyCount.ToString("0,0"));
            // The text lists the full name of each selected column, followed by the status with
            // each ", " turned into a line break.
            string text = "Selected machine data columns:" + Environment.NewLine + Environment.NewLine;

            foreach (MachineDataColumn item in selectedDataColumns)
            {
                text += item.FullName;
                text += Environment.NewLine;
            }

            text += Environment.NewLine;
            text += status.Replace(", ", Environment.NewLine);


            // In normal mode, export is enabled only when the first series has points, the chart
            // tools are turned on, and every card gets a reference to the chart.
            if (this.optionExportOnly == false)
            {
                if (m_chart.Series.Count > 0 && m_chart.Series[0].Points.Count > 0)
                    m_btExport.Enabled = true;
                else
                    m_btExport.Enabled = false;

                m_btChartModeAmplitude.Enabled = true;
                m_btChartModeCursor.Enabled = true;
                m_btChartModeCursorY.Enabled = true;
                m_btChartModePeriod.Enabled = true;
                m_btChartModeZoom.Enabled = true;
                m_btChartModeZoomX.Enabled = true;
                m_btChartModeZoomY.Enabled = true;
                m_btChartSettings.Enabled = true;
                m_btZoomReset.Enabled = true;

                tooltip.Hide(m_chart);

                // Chart store in DataControls
                foreach (var o in m_selectedData.Controls)
                {
                    DataAnalysisSelected dataAnalysisSelected = null;

                    if (o is DataAnalysisSelected)
                        dataAnalysisSelected = o as DataAnalysisSelected;

                    if (dataAnalysisSelected != null)
                    {
                        dataAnalysisSelected.Chart = m_chart;
                    }
                }
            }
            else
            {
                // In export-only mode the chart was not filled, so the export dialog gets the
                // columns that hold the values just queried.
                var dialogDataExport = new DialogDataExport(this.selectedDataColumns);
                dialogDataExport.ShowDialog();
            }

            // Restores the cursor and the filter panel on both the chart path and the export path.
            Cursor = Cursors.Default;
            m_pFilter.Enabled = true;
        }

        private void workerQuery_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void workerQuery_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void workerQuery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Adds the queried values to the chart and keeps the counters: dataPointsCount counts
        /// every raw value, dataPointsAnomalyCount counts values dropped by the anomaly limits, and
        /// dataPointsShowed counts points actually plotted.
        /// </summary>
        private void FillChartControl(List<MachineDataColumn> columns, bool optimize)
        {
            // In export-only mode no series are created and no points are counted, so all three
            // counters stay at zero.
            if (this.optionExportOnly == true)
                return;

            // Series must exist before filling, because points are added by each column's
            // ChartSeriesIndex.
            PdaChartHelper.CreateSeries(m_chart, columns);

            // In Y-only mode an extra chart area variant is created, and points are added without
            // time stamps.
            if (this.optionPointsYOnly == true)
                PdaChartHelper.CreateChartAreaYOnly(m_chart);

            try
            {
                // Every raw value raises dataPointsCount before any filtering, so the status shows
                // raw, dropped and plotted counts side by side.
                for (int c = 0; c < columns.Count; c++)
                {
                    for (int i = 0; i < columns[c].Values.Count; i++)
                    {
                        this.dataPointsCount++;

						// When anomalies are hidden and a column has anomaly limits, a value below
						// MinValue or above MaxValue is dropped. Values equal to a limit are kept.
						if (this.optionNoAnomaly && columns[c].DataAnomalyValues != null)
						{
                            // Example: with limits 0 and 100, a value of 100 is kept and 101 is
                            // dropped.
                            if (columns[c].Values[i].Value < columns[c].DataAnomalyValues.MinValue || columns[c].Values[i].Value > columns[c].DataAnomalyValues.MaxValue)
                            {
                                this.dataPointsAnomalyCount++;
                                continue;
                            }
                        }

                        // Without optimizing, every value that passes the anomaly check is
                        // plotted. With optimizing, the first and last values are always plotted,
                        // and the else branch decides for inner values.
                        if (optimize == false || i == 0 || i == columns[c].Values.Count - 1)
                        {
                            this.dataPointsShowed++;

                            // Y-only mode uses the point index as X, and the normal mode uses the
                            // time stamp.
                            if (this.optionPointsYOnly == true)
                                m_chart.Series[columns[c].ChartSeriesIndex].Points.AddY(columns[c].Values[i].Value);
                            else
                                m_chart.Series[columns[c].ChartSeriesIndex].Points.AddXY(columns[c].Values[i].TimeStamp, columns[c].Values[i].Value);
                        }
                        else // Optimieren der Datenpunkt-Anzahl
                        {
                            // Compares an inner value with both neighbours and plots it unless all
                            // three are equal. Example: values 5, 5, 5, 7 plot index 0, skip index
                            // 1 (5, 5, 5), plot index 2 (5, 5, 7) and plot index 3. The neighbours
                            // are read from the raw list, including values dropped as anomalies.
                            double a, b, d;

                            a = Convert.ToDouble(columns[c].Values[i - 1].Value);
                            b = Convert.ToDouble(columns[c].Values[i].Value);
                            d = Convert.ToDouble(columns[c].Values[i + 1].Value);

                            if (a != b || b != d)
                            {
                                this.dataPointsShowed++;

                                if (this.optionPointsYOnly == true)
                                    m_chart.Series[columns[c].ChartSeriesIndex].Points.AddY(columns[c].Values[i].Value);
                                else
                                    m_chart.Series[columns[c].ChartSeriesIndex].Points.AddXY(columns[c].Values[i].TimeStamp, columns[c].Values[i].Value);
                            }
                        }
                    }

                    (columns[c].DataAnalysisControl as DataAnalysisSelected)!.ExecuteFeatures();
                }
            }
            catch (OutOfMemoryException exc)
            {
                // An out-of-memory error leaves the loop, so later columns are not filled. The
                // counters keep what was counted up to that point.
                MessageBox.Show(StringResources.ErrorOccured + Environment.NewLine + Environment.NewLine +
                                exc.Message + Environment.NewLine + Environment.NewLine + StringResources.OutOfMemory, "Bridelor HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same filling as above, except that DataAnomalyValues must not be null and the timestamps
        /// widen queryBegin and queryEnd through ref. When anomalies are hidden, only values that
        /// pass the anomaly check can widen the range, because rejected values skip the rest of the loop.
        /// </summary>
        private void FillChartControl(List<MachineDataColumn> columns, ref DateTime queryBegin, ref DateTime queryEnd, bool optimize)
        {
            // The ref parameters have the same names as the fields, so inside this method
            // queryBegin and queryEnd mean the caller's variables. The fields change only when a
            // caller passes them.
            if (this.optionExportOnly == true)
                return;

            // Unlike the overload above, there is no Y-only branch: points always use time stamps,
            // and no per-card features are run.
            PdaChartHelper.CreateSeries(m_chart, columns);

            try
            {
                for (int c = 0; c < columns.Count; c++)
                {
                    for (int i = 0; i < columns[c].Values.Count; i++)
                    {
                        this.dataPointsCount++;

                        // Hiding anomalies here reads the limits of every column without a null
                        // test.
                        if (this.optionNoAnomaly && (columns[c].Values[i].Value < columns[c].DataAnomalyValues!.MinValue ||
                            columns[c].Values[i].Value > columns[c].DataAnomalyValues.MaxValue))
                        {
                            this.dataPointsAnomalyCount++;
                            continue;
                        }

                        // Same thinning rule as the first overload: the ends are always kept, and
                        // an inner value is kept only if it differs from one of its neighbours.
                        if (optimize == false || i == 0 || i == columns[c].Values.Count - 1)
                        {
                            this.dataPointsShowed++;
                            m_chart.Series[columns[c].ChartSeriesIndex].Points.AddXY(columns[c].Values[i].TimeStamp, columns[c].Values[i].Value);
                        }
                        else // Optimieren der Datenpunkt-Anzahl
                        {
                            double a, b, d;

                            a = Convert.ToDouble(columns[c].Values[i - 1].Value);
                            b = Convert.ToDouble(columns[c].Values[i].Value);
                            d = Convert.ToDouble(columns[c].Values[i + 1].Value);

                            if (a != b || b != d)
                            {
                                this.dataPointsShowed++;
                                m_chart.Series[columns[c].ChartSeriesIndex].Points.AddXY(columns[c].Values[i].TimeStamp, columns[c].Values[i].Value);
                            }
                        }

                        // Moves the caller's range outward to cover every value that reached this
                        // point. Example: with a range of 08:00 to 09:00, a value stamped 07:55
                        // moves the begin to 07:55.
                        if (columns[c].Values[i].TimeStamp > queryEnd)
                            queryEnd = columns[c].Values[i].TimeStamp;

                        if (columns[c].Values[i].TimeStamp < queryBegin)
                            queryBegin = columns[c].Values[i].TimeStamp;
                    }
                }
            }
            catch (OutOfMemoryException exc)
            {
                MessageBox.Show(StringResources.ErrorOccured + Environment.NewLine + Environment.NewLine +
                                exc.Message + Environment.NewLine + Environment.NewLine + StringResources.OutOfMemory, "Bridelor HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The parameters hide the fields of the same name, and the callers shown pass those
        /// fields. Equal begin and end give an X interval of 0.
        /// </summary>
        private void RecalculateChartArea(DateTime queryBegin, DateTime queryEnd)
        {
            if (m_chart.ChartAreas != null && m_chart.ChartAreas.Count > 0)
            {
                foreach (ChartArea ca in m_chart.ChartAreas)
                {
                    // When not zoomed, the X axis is pinned to the queried range as OLE Automation
                    // dates, with ten major steps and four minor steps per major step. Example: a
                    // one-hour range gives 360 s between major lines and 90 s between minor ones.
                    if (ca.AxisX.ScaleView.IsZoomed == false)
                    {
                        DateTime min = queryBegin;
                        DateTime max = queryEnd;

                        ca.AxisX.Minimum = min.ToOADate();
                        ca.AxisX.Maximum = max.ToOADate();

                        ca.AxisX.IntervalType = DateTimeIntervalType.Seconds;
                        TimeSpan interval = max - min;

                        double lInterval = interval.TotalSeconds / 10;
                        ca.AxisX.Interval = lInterval;

                        ca.AxisX.MinorGrid.IntervalType = DateTimeIntervalType.Seconds;
                        ca.AxisX.MinorGrid.Interval = lInterval / 4;
                    }
                    else
                    {
                        // When zoomed, the steps follow the visible window while the axis limits
                        // stay as they are. Example: a 10-minute view gives 60 s and 15 s.
                        DateTime ViewMin = DateTime.FromOADate(ca.AxisX.ScaleView.ViewMinimum);
                        DateTime ViewMax = DateTime.FromOADate(ca.AxisX.ScaleView.ViewMaximum);

                        ca.AxisX.IntervalType = DateTimeIntervalType.Seconds;
                        TimeSpan interval = ViewMax - ViewMin;

                        double lInterval = interval.TotalSeconds / 10;
                        ca.AxisX.Interval = lInterval;

                        ca.AxisX.MinorGrid.IntervalType = DateTimeIntervalType.Seconds;
                        ca.AxisX.MinorGrid.Interval = lInterval / 4;
                    }

                    // Y steps follow the visible primary Y range. Example: a view from 0 to 200
                    // gives a major step of 20 and a minor step of 5. MaximumAutoSize limits the
                    // share of the chart that the Y axis may take to 10 percent.
                    double min_yIAxisPrim = ca.AxisY.ScaleView.ViewMinimum;
                    double max_yIAxisPrim = ca.AxisY.ScaleView.ViewMaximum;
                    double yIntervalAxisPrim = max_yIAxisPrim - min_yIAxisPrim;

                    ca.AxisY.Interval = yIntervalAxisPrim / 10;
                    ca.AxisY.MinorGrid.Interval = yIntervalAxisPrim / 40;
                    ca.AxisY.MaximumAutoSize = 10f;
                }
            }
        }

        /// <summary>
        /// Setting the intervals to NaN lets the chart control pick them again automatically, for
        /// X, Y and Y2 in every area.
        /// </summary>
        private void ResetChartArea()
        {
            if (m_chart.ChartAreas != null && m_chart.ChartAreas.Count > 0)
            {
                foreach (ChartArea ca in m_chart.ChartAreas)
                {
                    ca.AxisX.Interval = double.NaN;
                    ca.AxisX.MinorGrid.Interval = double.NaN;

                    ca.AxisY.Interval = double.NaN;
                    ca.AxisY.MinorGrid.Interval = double.NaN;

                    ca.AxisY2.Interval = double.NaN;
                    ca.AxisY2.MinorGrid.Interval = double.NaN;

                }
            }
        }

        private void m_chart_AxisViewChanging(object sender, ViewEventArgs e)
        {
        }

        /// <summary>
        /// After an X zoom or scroll the grid steps are recalculated. After a Y zoom the same
        /// relative slice is applied to the secondary Y axis, so series on Y2 stay lined up with
        /// the primary view.
        /// </summary>
        private void m_chart_AxisViewChanged(object sender, ViewEventArgs e)
        {
            switch (e.Axis.AxisName)
            {
                case AxisName.X:
                    RecalculateChartArea(queryBegin, queryEnd);
                    break;
                case AxisName.Y:
                    // Y2 Axis Y2.Muximum berechnen
                    // Neue Achsenlänge
                    double displaySum = e.ChartArea.AxisY!.Maximum - e.ChartArea.AxisY.Minimum;

                    // Eckpunkt für diese Länge
                    double dispShifted = e.NewPosition - e.ChartArea.AxisY.Minimum;
                    // Expresses the new view start as a percentage of the primary Y range, then
                    // applies that percentage to the Y2 range. Example: Y from 0 to 100 with a
                    // view start of 20 gives 20 percent. With Y2 from 0 to 1000, the Y2 view then
                    // starts at 200.
                    double dispPercentage = (100 / displaySum) * dispShifted;

                    //Neuer Gesamtwert
                    double total = e.ChartArea.AxisY2!.Maximum - e.ChartArea.AxisY2.Minimum;

                    // Eckpunkt
                    double totalShifted = (total / 100) * dispPercentage;

                    // Startpunkt
                    double newStart = e.ChartArea.AxisY2.Minimum + totalShifted;

                    // Länge
                    double dispPercentageSize = (100 / displaySum) * e.NewSize;
                    // The view size is carried over the same way. Example: a Y view size of 30 on
                    // the range 0 to 100 is 30 percent, which is 300 on a Y2 range of 0 to 1000.
                    double newSize = (total / 100) * dispPercentageSize;

                    // The final argument makes the chart save the view state, as with a zoom by
                    // the user.
                    e.ChartArea.AxisY2.ScaleView.Zoom(newStart, newSize, e.NewSizeType, true);

                    // Recalculates the grid so the Y steps fit the new primary view.
                    RecalculateChartArea(queryBegin, queryEnd);
                    break;
            }
        }
        /// <summary>
        /// Does nothing without a chart area. For each area, the intervals go back to automatic,
        /// each zoomed axis is reset, and the grid is recalculated from the stored query range.
        /// </summary>
        private void m_btZoomReset_Click(object sender, EventArgs e)
        {
            if (m_chart.ChartAreas.Count == 0)
                return;

            Cursor = Cursors.WaitCursor;

            foreach (ChartArea ca in m_chart.ChartAreas)
            {
                ResetChartArea();

                if (ca.AxisX.ScaleView.IsZoomed == true)
                    ca.AxisX.ScaleView.ZoomReset();

                if (ca.AxisY.ScaleView.IsZoomed == true)
                    ca.AxisY.ScaleView.ZoomReset();

                if (ca.AxisY2.ScaleView.IsZoomed == true)
                    ca.AxisY2.ScaleView.ZoomReset();

                RecalculateChartArea(queryBegin, queryEnd);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Free zoom: both cursors can select and all three axes can zoom, so dragging a rectangle
        /// zooms X and Y. Clearing positions and selections with NaN removes marks left by an
        /// earlier mode.
        /// </summary>
        private void m_btChartModeZoom_Click(object sender, EventArgs e)
        {
            if (m_chart.ChartAreas.Count == 0)
                return;

            Cursor = Cursors.WaitCursor;

            // All three zoom buttons set the same Zoom mode, which the cursor event handlers
            // ignore. Only the enabled cursors differ between them.
            chartMode = ChartMode.Zoom;

            m_btChartModeZoom.Checked = true;
            m_btChartModeZoomX.Checked = false;
            m_btChartModeZoomY.Checked = false;
            m_btChartModeCursor.Checked = false;
            m_btChartModeCursorY.Checked = false;
            m_btChartModeAmplitude.Checked = false;
            m_btChartModePeriod.Checked = false;


            tooltip.Hide(m_chart);

            foreach (ChartArea ca in m_chart.ChartAreas)
            {
                ca.CursorX.IsUserEnabled = true;
                ca.CursorX.IsUserSelectionEnabled = true;
                ca.CursorY.IsUserEnabled = true;
                ca.CursorY.IsUserSelectionEnabled = true;

                // An interval of 0 lets the cursor stop at any value instead of snapping to a
                // step.
                ca.CursorX.Interval = 0;
                ca.CursorY.Interval = 0;

                ca.CursorX.SelectionStart = double.NaN;
                ca.CursorX.SelectionEnd = double.NaN;
                ca.CursorX.Position = double.NaN;

                ca.CursorY.SelectionStart = double.NaN;
                ca.CursorY.SelectionEnd = double.NaN;
                ca.CursorY.Position = double.NaN;

                ca.AxisX.ScaleView.Zoomable = true;
                ca.AxisY.ScaleView.Zoomable = true;
                ca.AxisY2.ScaleView.Zoomable = true;

                // Scrolling a zoomed X view moves it in steps of 0.1 seconds.
                ca.AxisX.ScaleView.SmallScrollSizeType = DateTimeIntervalType.Seconds;
                ca.AxisX.ScaleView.SmallScrollSize = 0.1;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// X-only zoom: only the X cursor can select, so a drag zooms the time axis and leaves Y as
        /// it is.
        /// </summary>
        private void m_btChartModeZoomX_Click(object sender, EventArgs e)
        {
            if (m_chart.ChartAreas.Count == 0)
                return;

            Cursor = Cursors.WaitCursor;

            chartMode = ChartMode.Zoom;

            m_btChartModeZoom.Checked = false;
            m_btChartModeZoomX.Checked = true;
            m_btChartModeZoomY.Checked = false;
            m_btChartModeCursor.Checked = false;
            m_btChartModeCursorY.Checked = false;
            m_btChartModeAmplitude.Checked = false;
            m_btChartModePeriod.Checked = false;

            tooltip.Hide(m_chart);

            foreach (ChartArea ca in m_chart.ChartAreas)
            {
                ca.CursorX.IsUserEnabled = true;
                ca.CursorX.IsUserSelectionEnabled = true;
                ca.CursorY.IsUserEnabled = false;
                ca.CursorY.IsUserSelectionEnabled = false;

                ca.CursorX.Interval = 0;
                ca.CursorY.Interval = 0;

                ca.CursorX.SelectionStart = double.NaN;
                ca.CursorX.SelectionEnd = double.NaN;
                ca.CursorX.Position = double.NaN;

                ca.CursorY.SelectionStart = double.NaN;
                ca.CursorY.SelectionEnd = double.NaN;
                ca.CursorY.Position = double.NaN;

                ca.AxisX.ScaleView.Zoomable = true;
                ca.AxisY.ScaleView.Zoomable = true;
                ca.AxisY2.ScaleView.Zoomable = true;

                ca.AxisX.ScaleView.SmallScrollSizeType = DateTimeIntervalType.Seconds;
                ca.AxisX.ScaleView.SmallScrollSize = 0.1;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Y-only zoom: only the Y cursor can select. A resulting Y zoom is copied onto Y2 by
        /// m_chart_AxisViewChanged.
        /// </summary>
        private void m_btChartModeZoomY_Click(object sender, EventArgs e)
        {
            if (m_chart.ChartAreas.Count == 0)
                return;

            Cursor = Cursors.WaitCursor;

            chartMode = ChartMode.Zoom;

            m_btChartModeZoom.Checked = false;
            m_btChartModeZoomX.Checked = false;
            m_btChartModeZoomY.Checked = true;
            m_btChartModeCursor.Checked = false;
            m_btChartModeCursorY.Checked = false;
            m_btChartModeAmplitude.Checked = false;
            m_btChartModePeriod.Checked = false;

            tooltip.Hide(m_chart);

            foreach (ChartArea ca in m_chart.ChartAreas)
            {
                ca.CursorX.IsUserEnabled = false;
                ca.CursorX.IsUserSelectionEnabled = false;
                ca.CursorY.IsUserEnabled = true;
                ca.CursorY.IsUserSelectionEnabled = true;

                ca.CursorX.Interval = 0;
                ca.CursorY.Interval = 0;

                ca.CursorX.SelectionStart = double.NaN;
                ca.CursorX.SelectionEnd = double.NaN;
                ca.CursorX.Position = double.NaN;

                ca.CursorY.SelectionStart = double.NaN;
                ca.CursorY.SelectionEnd = double.NaN;
                ca.CursorY.Position = double.NaN;

                ca.AxisX.ScaleView.Zoomable = true;
                ca.AxisY.ScaleView.Zoomable = true;
                ca.AxisY2.ScaleView.Zoomable = true;

                ca.AxisX.ScaleView.SmallScrollSizeType = DateTimeIntervalType.Seconds;
                ca.AxisX.ScaleView.SmallScrollSize = 0.1;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// X cursor mode needs data. It shows the cursor label of each card reachable through a
        /// series Tag and turns zooming off, so a click moves the cursor instead of zooming.
        /// m_chart_CursorPositionChanging then fills the labels with the value nearest the cursor.
        /// </summary>
        private void m_btChartModeCursor_Click(object sender, EventArgs e)
        {
            if (m_chart.ChartAreas.Count == 0)
                return;

            if (m_chart.Series.Count == 0)
                return;

            Cursor = Cursors.WaitCursor;

            chartMode = ChartMode.CursorX;

            m_btChartModeZoom.Checked = false;
            m_btChartModeZoomX.Checked = false;
            m_btChartModeZoomY.Checked = false;
            m_btChartModeCursor.Checked = true;
            m_btChartModeCursorY.Checked = false;
            m_btChartModeAmplitude.Checked = false;
            m_btChartModePeriod.Checked = false;

            tooltip.Hide(m_chart);

            foreach (var serie in m_chart.Series)
            {
                // Only series whose Tag and card link are set get a visible label. The other
                // modes' loops do not make this test.
                if (serie.Tag != null)
                {
                    if ((serie.Tag as MachineDataColumn).DataAnalysisControl != null)
                        ((((serie.Tag as MachineDataColumn).DataAnalysisControl as DataAnalysisSelected)!).m_lblCursorValue!).Visible = true;
                }
            }

            foreach (ChartArea ca in m_chart.ChartAreas)
            {
                // The cursor can be placed but does not select, and the context menu items that
                // copy its position into the filter are enabled in this mode.
                ca.CursorX.IsUserEnabled = true;
                ca.CursorX.IsUserSelectionEnabled = false;

                ca.CursorX.Position = double.NaN;
                ca.CursorX.Interval = 0;

                ca.CursorY.IsUserEnabled = false;
                ca.CursorY.IsUserSelectionEnabled = false;
                ca.CursorY.SelectionStart = double.NaN;
                ca.CursorY.SelectionEnd = double.NaN;
                ca.CursorY.Position = double.NaN;
                ca.CursorY.Interval = 0;

                ca.AxisX.ScaleView.Zoomable = false;
                ca.AxisY.ScaleView.Zoomable = false;
                ca.AxisY2.ScaleView.Zoomable = false;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Y cursor mode hides the card labels and lets only the Y cursor move. The reading is
        /// shown in the tooltip for both Y axes.
        /// </summary>
        private void m_btChartModeCursorY_Click(object sender, EventArgs e)
        {
            if (m_chart.ChartAreas.Count == 0)
                return;

            if (m_chart.Series.Count == 0)
                return;

            Cursor = Cursors.WaitCursor;

            chartMode = ChartMode.CursorY;

            m_btChartModeZoom.Checked = false;
            m_btChartModeZoomX.Checked = false;
            m_btChartModeZoomY.Checked = false;
            m_btChartModeCursor.Checked = false;
            m_btChartModeCursorY.Checked = true;
            m_btChartModeAmplitude.Checked = false;
            m_btChartModePeriod.Checked = false;

            tooltip.Hide(m_chart);

            foreach (var serie in m_chart.Series)
                ((((serie.Tag as MachineDataColumn).DataAnalysisControl as DataAnalysisSelected)!).m_lblCursorValue!).Visible = false;

            foreach (ChartArea ca in m_chart.ChartAreas)
            {
                ca.CursorX.IsUserEnabled = false;
                ca.CursorX.IsUserSelectionEnabled = false;

                ca.CursorX.Position = double.NaN;
                ca.CursorX.SelectionStart = double.NaN;
                ca.CursorX.SelectionEnd = double.NaN;
                ca.CursorX.Interval = 0;

                ca.CursorY.IsUserEnabled = true;
                ca.CursorY.IsUserSelectionEnabled = false;
                ca.CursorY.SelectionStart = double.NaN;
                ca.CursorY.SelectionEnd = double.NaN;
                ca.CursorY.Position = double.NaN;
                ca.CursorY.Interval = 0;

                ca.AxisX.ScaleView.Zoomable = false;
                ca.AxisY.ScaleView.Zoomable = false;
                ca.AxisY2.ScaleView.Zoomable = false;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Amplitude mode lets the user drag a Y selection. Its height is shown in the tooltip for
        /// both Y axes while the selection changes.
        /// </summary>
        private void m_btChartModeAmplitude_Click(object sender, EventArgs e)
        {
            if (m_chart.ChartAreas.Count == 0)
                return;

            if (m_chart.Series.Count == 0)
                return;

            Cursor = Cursors.WaitCursor;

            chartMode = ChartMode.Amplitude;

            m_btChartModeZoom.Checked = false;
            m_btChartModeZoomX.Checked = false;
            m_btChartModeZoomY.Checked = false;
            m_btChartModeCursor.Checked = false;
            m_btChartModeCursorY.Checked = false;
            m_btChartModeAmplitude.Checked = true;
            m_btChartModePeriod.Checked = false;

            tooltip.Hide(m_chart);

            if (m_chart.Series != null && m_chart.Series.Count > 0)
            {
                foreach (var serie in m_chart.Series)
                    ((((serie.Tag as MachineDataColumn).DataAnalysisControl as DataAnalysisSelected)!).m_lblCursorValue!).Visible = false;
            }

            foreach (ChartArea ca in m_chart.ChartAreas)
            {
                ca.CursorX.IsUserEnabled = false;
                ca.CursorX.IsUserSelectionEnabled = false;
                ca.CursorX.SelectionStart = double.NaN;
                ca.CursorX.SelectionEnd = double.NaN;
                ca.CursorX.Position = double.NaN;

                ca.CursorY.IsUserEnabled = true;
                ca.CursorY.IsUserSelectionEnabled = true;

                ca.CursorY.Position = double.NaN;
                ca.CursorY.Interval = 0;
                
                ca.AxisX.ScaleView.Zoomable = false;
                ca.AxisY.ScaleView.Zoomable = false;
                ca.AxisY2.ScaleView.Zoomable = false;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Period mode lets the user drag an X selection. While dragging, the tooltip shows the
        /// duration. When the drag ends, each card label shows the min and max of its series inside
        /// the selection.
        /// </summary>
        private void m_btChartModePeriod_Click(object sender, EventArgs e)
        {
            if (m_chart.ChartAreas.Count == 0)
                return;

            if (m_chart.Series.Count == 0)
                return;

            Cursor = Cursors.WaitCursor;

            chartMode = ChartMode.Period;

            m_btChartModeZoom.Checked = false;
            m_btChartModeZoomX.Checked = false;
            m_btChartModeZoomY.Checked = false;
            m_btChartModeCursor.Checked = false;
            m_btChartModeCursorY.Checked = false;
            m_btChartModeAmplitude.Checked = false;
            m_btChartModePeriod.Checked = true;

            tooltip.Hide(m_chart);

            foreach (var serie in m_chart.Series)
                ((((serie.Tag as MachineDataColumn).DataAnalysisControl as DataAnalysisSelected)!).m_lblCursorValue!).Visible = true;

            foreach (ChartArea ca in m_chart.ChartAreas)
            {
                ca.CursorX.IsUserEnabled = true;
                ca.CursorX.IsUserSelectionEnabled = true;

                ca.CursorX.Position = double.NaN;
                ca.CursorX.Interval = 0;

                ca.CursorY.IsUserEnabled = false;
                ca.CursorY.IsUserSelectionEnabled = false;
                ca.CursorY.SelectionStart = double.NaN;
                ca.CursorY.SelectionEnd = double.NaN;
                ca.CursorY.Position = double.NaN;

                ca.AxisX.ScaleView.Zoomable = false;
                ca.AxisY.ScaleView.Zoomable = false;
                ca.AxisY2.ScaleView.Zoomable = false;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Gives live feedback while a cursor or selection moves. Which reading is shown depends on
        /// chartMode, and the zoom modes and Nothing do nothing here.
        /// </summary>
        private void m_chart_CursorPositionChanging(object sender, CursorEventArgs e)
        {
            if (m_chart.ChartAreas.Count == 0)
                return;

            switch (chartMode)
            {
                case ChartMode.Nothing:
                case ChartMode.Zoom:
                case ChartMode.Realtime:
                    break;
                // For every enabled series with a Tag, the card label shows the Y of the point
                // nearest the cursor's X, and the tooltip shows the X as a date and time. The same
                // tooltip is shown once per series.
                case ChartMode.CursorX:
                    if (e.Axis.AxisName == AxisName.X)
                    {
                        foreach (var serie in m_chart.Series)
                        {
                            // verhilft dazu das nur die angezeigten Cursorwerte überall hin wandern
                            if (serie.Enabled == true)
                            {
                                if ((m_chart.Series[serie.Name].Tag) != null)
                                {
                                    var i = 0;
                                    var foundPoint = PdaChartHelper.FindNearestByXValue(serie.Points, e.NewPosition, out i);

                                    if (foundPoint != null)
                                    {
                                        // Rounds to the configured digits and forces a dot as the
                                        // decimal mark. Example: 12.3456 with 2 digits becomes
                                        // "12.35", followed by the column's unit.
                                        string value = StringResources.Value + Math.Round(foundPoint.YValues[0], Global.Settings.PdaCursorXDigits).ToString().Replace(",", ".") + " " + (((m_chart.Series[serie.Name].Tag) as MachineDataColumn)!).Unit!;

                                        ((((m_chart.Series[serie.Name].Tag) as MachineDataColumn)!).DataAnalysisControl as DataAnalysisSelected)!.m_lblCursorValue!.Text = value;
                                    }
                                    else
                                        ((((m_chart.Series[serie.Name].Tag) as MachineDataColumn)!).DataAnalysisControl as DataAnalysisSelected)!.m_lblCursorValue!.Text = "Wert: ---";


                                    // The tooltip is placed 20 pixels right of and 5 pixels below
                                    // the mouse, so it does not cover the cursor.
                                    Point pMouse = m_chart.PointToClient(Cursor.Position);
                                    pMouse.X += 20;
                                    pMouse.Y += 5;
                                    tooltip.Show(StringResources.XAxis + DateTime.FromOADate(e.NewPosition), m_chart, pMouse);
                                }
                            }
                        }
                    }
                    break;
                // Shows the primary Y value and the matching secondary Y value at the cursor, each
                // rounded to the configured Y digits.
                case ChartMode.CursorY:
                    foreach (ChartArea ca in m_chart.ChartAreas)
                    {
                        Point pMouse = m_chart.PointToClient(Cursor.Position);
                        pMouse.X += 20;
                        pMouse.Y += 5;
                        tooltip.Show(StringResources.YAxisPrimary + Math.Round(e.NewPosition, Global.Settings.PdaCursorYDigits) + Environment.NewLine + StringResources.YAxisSecondary
                            + Math.Round(PdaChartHelper.ValueY1toValueY2Range(ref m_chart, e.NewPosition), Global.Settings.PdaCursorYDigits), m_chart, pMouse);

                        // Switches the cursor to the secondary axis to read its position there,
                        // then back to the primary axis, which the cursor uses in this mode.
                        ca.CursorY.AxisType = AxisType.Secondary;
                        var yValue2 = ca.CursorY.Position;
                        ca.CursorY.AxisType = AxisType.Primary;
                    }
                    break;
                // Works only once both ends of the Y selection exist, and reads only the first
                // chart area. Example: a selection from 40 to 15 gives an amplitude of 25 on the
                // primary axis. The Y2 amplitude is the distance between both ends converted to
                // the Y2 range.
                case ChartMode.Amplitude:
                    if (e.Axis.AxisName == AxisName.Y)
                    {
                        if (!double.IsNaN(m_chart.ChartAreas[0].CursorY.SelectionStart) && !double.IsNaN(m_chart.ChartAreas[0].CursorY.SelectionEnd))
                        {
                            var yValue = m_chart.ChartAreas[0].CursorY.SelectionStart;
                            var amplitude = Math.Abs(m_chart.ChartAreas[0].CursorY.SelectionEnd - yValue);

                            double oValue = PdaChartHelper.ValueY1toValueY2Range(ref m_chart, m_chart.ChartAreas[0].CursorY.SelectionStart);
                            double uValue = PdaChartHelper.ValueY1toValueY2Range(ref m_chart, m_chart.ChartAreas[0].CursorY.SelectionEnd);
                            var uAmplitude = Math.Abs(uValue - oValue);

                            Point pMouse = m_chart.PointToClient(Cursor.Position);
                            pMouse.X += 20;
                            pMouse.Y += 5;
                            tooltip.Show(StringResources.YAxisPrimary + Math.Round(amplitude, Global.Settings.PdaAmplitudeDigits) + Environment.NewLine
                                + StringResources.YAxisSecondary + Math.Round(uAmplitude, Global.Settings.PdaAmplitudeDigits), m_chart, pMouse);
                        }
                    }
                    break;
                // Shows the selected duration in seconds with three decimals, followed by a
                // breakdown. Example: 3725 s gives "3725.000s (1h 2m 5s)", and 90000 s gives
                // "90000.000s (1d 1h 0m 0s)".
                case ChartMode.Period:
                    if (e.Axis.AxisName == AxisName.X)
                    {
                        if (!double.IsNaN(m_chart.ChartAreas[0].CursorX.SelectionStart) && !double.IsNaN(m_chart.ChartAreas[0].CursorX.SelectionEnd))
                        {
                            var xValueBegin = DateTime.FromOADate(m_chart.ChartAreas[0].CursorX.SelectionStart);
                            var xValueEnd = DateTime.FromOADate(m_chart.ChartAreas[0].CursorX.SelectionEnd);

                            TimeSpan periodTime;

                            // The order is swapped when the user dragged from right to left, so
                            // the span is never negative.
                            if (xValueEnd > xValueBegin)
                                periodTime = (xValueEnd - xValueBegin);
                            else
                                periodTime = (xValueBegin - xValueEnd);

                            // The decimal mark comes from the current culture, so a comma is
                            // replaced to show a dot.
                            var strText = periodTime.TotalSeconds.ToString("0.000").Replace(",", ".") + "s ";

                            // The breakdown starts at the largest unit that is not zero. A span
                            // under one hour shows only minutes and seconds.
                            if (periodTime.Days > 0)
                                strText += "(" + periodTime.Days.ToString() + "d " + periodTime.Hours.ToString() + "h "
                                    + periodTime.Minutes.ToString() + "m " + periodTime.Seconds.ToString() + "s)";
                            else if (periodTime.Days == 0 && periodTime.Hours > 0)
                                strText += "(" + periodTime.Hours.ToString() + "h " + periodTime.Minutes.ToString() + "m " + periodTime.Seconds.ToString() + "s)";
                            else if (periodTime.Days == 0 && periodTime.Hours == 0)
                                strText += "(" + periodTime.Minutes.ToString() + "m " + periodTime.Seconds.ToString() + "s)";


                            Point pMouse = m_chart.PointToClient(Cursor.Position);
                            pMouse.X += 20;
                            pMouse.Y += 5;
                            tooltip.Show(strText, m_chart, pMouse);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Acts only in Period mode and only after a selection has ended. It fills each enabled
        /// series' card label with the min and max values inside the selected time span.
        /// </summary>
        private void m_chart_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            if (m_chart.ChartAreas.Count == 0)
                return;

            switch (chartMode)
            {
                case ChartMode.Nothing:
                case ChartMode.Zoom:
                case ChartMode.Realtime:
                case ChartMode.Amplitude:
                case ChartMode.CursorX:
                case ChartMode.CursorY:
                    break;
                case ChartMode.Period:
                    if (e.Axis.AxisName == AxisName.X)
                    {
                        if (!double.IsNaN(m_chart.ChartAreas[0].CursorX.SelectionStart) && !double.IsNaN(m_chart.ChartAreas[0].CursorX.SelectionEnd))
                        {
                            DateTime xValueBegin, xValueEnd;

                            // Orders the ends so that startOA is the earlier time, whichever way
                            // the user dragged.
                            if (m_chart.ChartAreas[0].CursorX.SelectionStart < m_chart.ChartAreas[0].CursorX.SelectionEnd)
                            {
                                xValueBegin = DateTime.FromOADate(m_chart.ChartAreas[0].CursorX.SelectionStart);
                                xValueEnd = DateTime.FromOADate(m_chart.ChartAreas[0].CursorX.SelectionEnd);
                            }
                            else
                            {
                                xValueEnd = DateTime.FromOADate(m_chart.ChartAreas[0].CursorX.SelectionStart);
                                xValueBegin = DateTime.FromOADate(m_chart.ChartAreas[0].CursorX.SelectionEnd);
                            }

                            double startOA = xValueBegin.ToOADate();
                            double endOA = xValueEnd.ToOADate();

                            foreach (var serie in m_chart.Series)
                            {
                                if (serie.Enabled == true)
                                {
                                    string mimax;

                                    try
                                    {
                                        // Only points strictly inside the span count. A point
                                        // exactly on a selection edge is left out.
                                        var points = serie.Points.Where(d => d.XValue > startOA && d.XValue < endOA).ToList();
                                        var s = new Series();

                                        foreach (var point in points)
                                            s.Points.Add(point);

                                        if (s.Points.Count > 0)
                                        {
                                            // Min and max are taken from the first Y value of the
                                            // copied points and rounded to the Y cursor digits.
                                            // Example output: "Min: 3.1 | Max: 7.4 bar". The unit
                                            // follows the max value only.
                                            var minPoint = s.Points.FindMinByValue("Y1");
                                            var maxPoint = s.Points.FindMaxByValue("Y1");

                                            var minStr = Math.Round(minPoint!.YValues[0], Global.Settings.PdaCursorYDigits);
                                            var maxStr = Math.Round(maxPoint!.YValues[0], Global.Settings.PdaCursorYDigits);
                                            mimax = string.Format("Min: {0} | Max: {1}", minStr.ToString().Replace(",", "."), maxStr.ToString().Replace(",", ".") + " " + (((m_chart.Series[serie.Name].Tag) as MachineDataColumn)!).Unit);
                                        }
                                        else
                                            mimax = string.Format("Min: {0} | Max: {1}", 0.ToString().Replace(",", "."), 0.ToString().Replace(",", ".") + " " + (((m_chart.Series[serie.Name].Tag) as MachineDataColumn)!).Unit);
                                    }
                                    catch (Exception)
                                    {
                                        // Any failure in the calculation shows a fixed error text
                                        // on that card instead of values.
                                        mimax = "error min max calc";
                                    }

                                    ((((m_chart.Series[serie.Name].Tag) as MachineDataColumn)!).DataAnalysisControl as DataAnalysisSelected)!.m_lblCursorValue!.Text = mimax;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void m_btExportToCsv_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints only after a query has created series. The printout gets the chart, an empty
        /// number for the BegleitkartenNummer field, and the visible X range, so a zoomed chart is
        /// printed with the zoom bounds.
        /// </summary>
        public void Print()
        {
            if (m_chart.Series != null && m_chart.Series.Count > 0)
            {
                using (PrintDialog printDialog = new PrintDialog())
                {
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        var printHelper = new PrintPdaMain();

                        printHelper.Chart = m_chart;
                        printHelper.BegleitkartenNummer = string.Empty;
                        printHelper.FilterBegin = DateTime.FromOADate(m_chart.ChartAreas[0].AxisX.ScaleView.ViewMinimum).ToString();
                        printHelper.FilterEnd = DateTime.FromOADate(m_chart.ChartAreas[0].AxisX.ScaleView.ViewMaximum).ToString();

                        try
                        {
                            // The machine name is taken from the first card's database. A failure
                            // here is shown in a dialog, and printing still goes ahead without it.
                            if (m_selectedData.Controls[0] is DataAnalysisSelected)
                            {
                                MachineDataColumn column = (m_selectedData.Controls[0] as DataAnalysisSelected)!.DataColumn;
                                printHelper.Maschine = column.Database;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(StringResources.ProtocolError + Environment.NewLine + Environment.NewLine +
                                            ex.Message,"Bridelor HMI",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }

                        printHelper.PrintChart();
                    }
                }
            }
            else
            {
                MessageBox.Show(StringResources.StartQueryFirst,"Bridelor HMI",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike Print, this needs the first series to hold points. It fills the same fields and
        /// shows the document in a preview dialog.
        /// </summary>
        public void PrintPreview()
        {
            if (m_chart.Series.Count > 0 && m_chart.Series[0].Points.Count > 0)
            {
                var printHelper = new PrintPdaMain();

                printHelper.Chart = m_chart;
                printHelper.BegleitkartenNummer = string.Empty;
                printHelper.FilterBegin = DateTime.FromOADate(m_chart.ChartAreas[0].AxisX.ScaleView.ViewMinimum).ToString();
                printHelper.FilterEnd = DateTime.FromOADate(m_chart.ChartAreas[0].AxisX.ScaleView.ViewMaximum).ToString();

                if (m_selectedData.Controls[0] is DataAnalysisSelected)
                {
                    MachineDataColumn column = (m_selectedData.Controls[0] as DataAnalysisSelected)!.DataColumn;
                    printHelper.Maschine = column.Database;
                }

                using (PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog())
                {
                    printPreviewDialog.Document = printHelper.GetDocument();
                    printPreviewDialog.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show(StringResources.StartQueryFirst, "Bridelor HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void PageSetup()
        {
        }

        /// <summary>
        /// Opens the save dialog just below and right of the mouse, with the names already in use.
        /// On OK it stores one PdaParameter per card: the parameter ID and the line style settings.
        /// It then persists the user settings and enables the load button.
        /// </summary>
        private void m_btSave_Click(object sender, EventArgs e)
        {
            using (FormPdaSaveDataConfig fmSaveData = new FormPdaSaveDataConfig())
            {
                fmSaveData.StartPosition = FormStartPosition.Manual;
                fmSaveData.Location = new Point(MousePosition.X + 10, MousePosition.Y + 10);
                if(Global.Settings != null && Global.Settings.PdaDataSets != null && Global.Settings.PdaDataSets.Count > 0)
                    fmSaveData.SavedNames = new List<string>(Global.Settings.PdaDataSets.Select(p => p.Name));

                if (fmSaveData.ShowDialog() == DialogResult.OK)
                {
                    PdaDataSet dataSet = new PdaDataSet();
                    dataSet.Name = fmSaveData.SaveName;
                    dataSet.Created = DateTime.Now;

                    // Each control is cast to a card. The save button is disabled whenever the
                    // placeholder is shown, so only cards are expected here.
                    foreach (var o in m_selectedData.Controls)
                    {
                        var pda = new PdaParameter();
                        var column = ((DataAnalysisSelected)(o));
                        pda.ParameterID = column.DataColumn.Parameter.ID;
                        pda.LineColor = column.LineColor;
                        pda.LineWidth = column.LineWidth;
                        pda.YAxisType = column.YAxisType;
                        pda.SeriesChartType = column.ChartType;
                        pda.ChartDashStyle = column.DashStyle;

                        dataSet.PdaParameters.Add(pda);
                    }

					Global.Settings.PdaDataSets!.Add(dataSet);
                    m_btLoad.Enabled = true;
                    UserSettings.Save();
                }
            }
        }

        /// <summary>
        /// Enables loading when saved sets exist. If reading the settings fails, the load button is
        /// coloured red.
        /// </summary>
        private void InitializeSavedDataConfigs()
        {
            try
            {
                if (Global.Settings != null && Global.Settings.PdaDataSets != null && Global.Settings.PdaDataSets.Count > 0)
                    m_btLoad.Enabled = true;
            }
            catch (Exception) // error if config changed
            {
                m_btLoad.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Loads or deletes a saved set chosen in the dialog. Sets are matched by name, and
        /// SingleOrDefault expects at most one set per name.
        /// </summary>
        private void m_btLoad_Click(object sender, EventArgs e)
        {
            using (FormPdaLoadDataConfig fmLoadData = new FormPdaLoadDataConfig())
            {
                fmLoadData.StartPosition = FormStartPosition.Manual;
                fmLoadData.Location = new Point(MousePosition.X + 10, MousePosition.Y + 10);
                if (Global.Settings!=null && Global.Settings.PdaDataSets != null)
                    fmLoadData.SavedNames = new List<string>(Global.Settings.PdaDataSets.Select(p => p.Name));

                if (fmLoadData.ShowDialog() == DialogResult.OK)
                {
                    if (fmLoadData.DeleteActive == false)
                    {
                        if (string.IsNullOrEmpty(fmLoadData.SaveName) == false)
                        {
                            var dataSet = Global.Settings!.PdaDataSets!.SingleOrDefault(p => p.Name == fmLoadData.SaveName);

                            if (dataSet != null)
                            {
								// The panel is cleared with the flag set, so no placeholder is
								// added. Each card added below raises ControlAdded, which enables
								// the filter panel and save button again.
								this.DragDropActionActive = true;

								m_selectedData.Controls.Clear();

                                this.DragDropActionActive = false;

                                foreach (var pdaPara in dataSet.PdaParameters)
                                {
                                    // Each saved parameter ID is looked up among all parameters of
                                    // the first plant, and a fresh column is built from it. The
                                    // card gets the saved colour, width, axis, chart type and dash
                                    // style.
                                    var column = DataAcquisitionHelper.CreateMachineDatabaseColumn(BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].AllParameter.SingleOrDefault(p => p.ID == pdaPara.ParameterID)!);
                                    var dataAnalysisSelected = new DataAnalysisSelected();
                                    // Cards built from a saved set are named after the database
                                    // and column name joined by a dash.
                                    dataAnalysisSelected.Name = column.Database + "-" + column.ColumnName;
                                    dataAnalysisSelected.Size = new Size(m_selectedData.Width - 10, 100);
                                    dataAnalysisSelected.DataColumn = column;
                                    dataAnalysisSelected.LineColor = pdaPara.LineColor;
                                    dataAnalysisSelected.LineWidth = pdaPara.LineWidth;
                                    dataAnalysisSelected.YAxisType = pdaPara.YAxisType;
                                    dataAnalysisSelected.ChartType = pdaPara.SeriesChartType;
                                    dataAnalysisSelected.DashStyle = pdaPara.ChartDashStyle;
                                    m_selectedData.Controls.Add(dataAnalysisSelected);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Delete branch: removes the named set, persists the settings, and
                        // disables the load button once no sets remain.
                        if (string.IsNullOrEmpty(fmLoadData.SaveName) == false)
                        {
                            var dataSet = Global.Settings!.PdaDataSets!.SingleOrDefault(p => p.Name == fmLoadData.SaveName);
                            Global.Settings.PdaDataSets?.Remove(dataSet!);
                            UserSettings.Save();

                            if (Global.Settings.PdaDataSets == null || Global.Settings.PdaDataSets.Count == 0)
								m_btLoad.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts empty points into the first series wherever no point exists at the 1-second
        /// spacing.
        /// </summary>
        private void fillWithZeroPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_chart.DataManipulator.InsertEmptyPoints(1.0, IntervalType.Seconds, m_chart.Series[0]);
        }

        /// <summary>
        /// Walks every root node and adds a card for each checked leaf that has no card yet.
        /// </summary>
        private void m_btAddMachineDataColumns_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in m_treeView.Nodes)
            {
                GetNodeRecursive(node);
            }
        }

        /// <summary>
        /// For a checked node, the placeholder is removed with the flag set. A checked node whose
        /// Tag is a column gets a new card unless a card with the same Parameter.ID already exists.
        /// Children are visited afterwards whether or not the node is checked.
        /// </summary>
        private void GetNodeRecursive(TreeNode treeNode)
        {
            if (treeNode.Checked == true)
            {
                this.DragDropActionActive = true;

                if (m_selectedData.Controls.Count > 0 && m_selectedData.Controls[0] is DataAnalysisEmpty)
                {
                    m_selectedData.Controls.Clear();
                }

                this.DragDropActionActive = false;

                if (treeNode.Tag is MachineDataColumn)
                {
                    MachineDataColumn column = (MachineDataColumn)treeNode.Tag;

                    if (column != null)
                    {
                        foreach (var o in m_selectedData.Controls)
                        {
                            if (((DataAnalysisSelected)o).DataColumn.Parameter.ID == column.Parameter.ID)
                            {
                                // Returning also skips this node's children. The column nodes are
                                // leaves, so nothing further is lost.
                                return;
                            }
                        }

                        var dataAnalysisSelected = new DataAnalysisSelected();
                        dataAnalysisSelected.Name = column.FullName;
                        dataAnalysisSelected.Size = new Size(m_selectedData.Width - 10, 100);
                        dataAnalysisSelected.DataColumn = column;
                        m_selectedData.Controls.Add(dataAnalysisSelected);
                    }
                }
            }

            foreach (TreeNode node in treeNode.Nodes)
            {
                GetNodeRecursive(node);
            }
        }

        /// <summary>
        /// An action of Unknown marks a change made by code, such as those made by
        /// CheckAllChildNodes. Ignoring it means only a user's check on a folder cascades, and it
        /// does not fire again for every child.
        /// </summary>
        private void m_treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
                return;

            if (e.Node.Nodes.Count > 0)
            {
                this.CheckAllChildNodes(e.Node, e.Node.Checked);
            }
        }

        /// <summary>
        /// Gives every descendant the folder's checked state. Because AfterCheck ignores changes
        /// made by code, the recursion is written out here.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;

                if (node.Nodes.Count > 0)
                {
                    // If the current node has child nodes, call the CheckAllChildsNodes method recursively.
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        private void m_treeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// Clears every card with the flag set, then adds the placeholder. Its add event disables
        /// the filter panel and save button, and the filter panel is disabled once more afterwards.
        /// </summary>
        private void m_btClearSelectedMachineDataColumns_Click(object sender, EventArgs e)
        {
            this.DragDropActionActive = true;
            m_selectedData.Controls.Clear();
            this.DragDropActionActive = false;

            if (m_selectedData.Controls.Count == 0)
            {
                m_selectedData.Controls.Add(new DataAnalysisEmpty() { Size = new Size(m_selectedData.Width - 10, 200) });
            }

            m_pFilter.Enabled = false;
        }

        /// <summary>
        /// Opens the dialog above the mouse pointer and loads the five current options into it. New
        /// values are taken only on OK and apply from the next query on.
        /// </summary>
        private void m_btMoreOptions_Click(object sender, EventArgs e)
        {
            using (DialogPdaMoreOptions dialogMoreOptions = new DialogPdaMoreOptions())
            {
                dialogMoreOptions.StartPosition = FormStartPosition.Manual;
                dialogMoreOptions.Location = new Point(MousePosition.X + 10, MousePosition.Y - 10 - dialogMoreOptions.Height);
                dialogMoreOptions.OptionGranularity = optionGranularity;
                dialogMoreOptions.OptionOptimize = optionOptimize;
                dialogMoreOptions.PointsYOnly = this.optionPointsYOnly;
                dialogMoreOptions.OnlyExport = this.optionExportOnly;
                dialogMoreOptions.NoAnomaly = this.optionNoAnomaly;

                if (dialogMoreOptions.ShowDialog() == DialogResult.OK)
                {
                    this.optionGranularity = dialogMoreOptions.OptionGranularity;
                    this.optionOptimize = dialogMoreOptions.OptionOptimize;
                    this.optionPointsYOnly = dialogMoreOptions.PointsYOnly;
                    this.optionExportOnly = dialogMoreOptions.OnlyExport;
                    this.optionNoAnomaly = dialogMoreOptions.NoAnomaly;
                }
            }
        }

        /// <summary>
        /// Copies the X cursor time into both start pickers. A cursor that was never placed has a
        /// NaN position, which fails the test and leaves the pickers as they are. The menu item is
        /// enabled only in CursorX mode.
        /// </summary>
        private void m_btCursorSetBegin_Click(object sender, EventArgs e)
        {
            if (m_chart.ChartAreas[0].CursorX.Position > 0)
            {
                m_dtpDateBegin.Value = DateTime.FromOADate(m_chart.ChartAreas[0].CursorX.Position);
                m_dtpTimeBegin.Value = DateTime.FromOADate(m_chart.ChartAreas[0].CursorX.Position);
            }
        }

        /// <summary>
        /// Same as setting the start, but for the end pickers.
        /// </summary>
        private void m_btCursorSetEnd_Click(object sender, EventArgs e)
        {
            if (m_chart.ChartAreas[0].CursorX.Position > 0)
            {
                m_dtpDateEnd.Value = DateTime.FromOADate(m_chart.ChartAreas[0].CursorX.Position);
                m_dtpTimeEnd.Value = DateTime.FromOADate(m_chart.ChartAreas[0].CursorX.Position);
            }
        }

        /// <summary>
        /// The two items are enabled only in X cursor mode, the only mode in which the cursor
        /// position is a point in time set by the user.
        /// </summary>
        private void m_cmsChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (chartMode == ChartMode.CursorX)
            {
                m_btCursorSetBegin.Enabled = true;
                m_btCursorSetEnd.Enabled = true;
            }
            else
            {
                m_btCursorSetBegin.Enabled = false;
                m_btCursorSetEnd.Enabled = false;
            }
        }

        /// <summary>
        /// The first click builds a dialog bound to the chart area named "Default". Later clicks
        /// show the same dialog again near the mouse, until the next query sets chartSettings to
        /// null.
        /// </summary>
        private void m_btChartSettings_Click(object sender, EventArgs e)
        {
            if (chartSettings == null)
            {
                chartSettings = new DialogChartSettings();
                chartSettings.ChartArea = m_chart.ChartAreas["Default"];
                chartSettings.StartPosition = FormStartPosition.Manual;
                chartSettings.Location = new Point(MousePosition.X + 5, MousePosition.Y + 5);
                chartSettings.ShowDialog();
            }
            else
            {
                chartSettings.Location = new Point(MousePosition.X + 5, MousePosition.Y + 5);
                chartSettings.ShowDialog();
            }
        }

        /// <summary>
        /// The checked state of the button collapses the query panel, and the arrow image points to
        /// the side where the panel can be reopened.
        /// </summary>
        private void m_btMinimizeQueryPanel_CheckedChanged(object sender, EventArgs e)
        {
            m_splitMain.Panel1Collapsed = this.m_btMinimizeQueryPanel.Checked;
            m_btMinimizeQueryPanel.Image = m_splitMain.Panel1Collapsed ? Resources.metro_collapse_right : Resources.metro_collapse_left;
        }

        /// <summary>
        /// Collapses or restores the tree panel, and the arrow image swaps the same way as for the
        /// query panel.
        /// </summary>
        private void m_btMinimizeTreeviewPanel_CheckedChanged(object sender, EventArgs e)
        {
            m_scChart.Panel2Collapsed = this.m_btMinimizeTreeviewPanel.Checked;
            m_btMinimizeTreeviewPanel.Image = m_scChart.Panel2Collapsed ? Resources.metro_collapse_left : Resources.metro_collapse_right;
        }

        /// <summary>
        /// The focus handlers test that the chart exists and is not disposed before hiding the
        /// tooltip on it.
        /// </summary>
        private void MdiParent_Deactivate(object sender, EventArgs e)
        {
            if (m_chart != null)
            {
                if (m_chart.IsDisposed == false)
                {
                    if (tooltip != null)
                        tooltip.Hide(m_chart);
                }
            }
        }

        private void MdiParent_LostFocus(object sender, EventArgs e)
        {
            if (m_chart != null)
            {
                if (m_chart.IsDisposed == false)
                {
                    if (tooltip != null)
                        tooltip.Hide(m_chart);
                }
            }
        }

        private void M_chart_LostFocus(object sender, EventArgs e)
        {
            if (m_chart != null)
            {
                if (m_chart.IsDisposed == false)
                {
                    if (tooltip != null)
                        tooltip.Hide(m_chart);
                }
            }
        }

        private void FormPdaMain_LostFocus(object sender, EventArgs e)
        {
            if (m_chart != null)
            {
                if (m_chart.IsDisposed == false)
                {
                    if (tooltip != null)
                        tooltip.Hide(m_chart);
                }
            }
        }

        /// <summary>
        /// A case-insensitive substring test. For example, "temp" matches "Zone Temperature". When
        /// a search is set, a null name never matches.
        /// </summary>
        private bool MatchesTreeViewSearch(string name)
        {
            if (string.IsNullOrEmpty(sTreeViewSearch))
                return true;

            return name != null && name.IndexOf(sTreeViewSearch, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Uses the text box content as the filter and rebuilds the tree from it.
        /// </summary>
        private void m_btTreeviewSearch_Click(object sender, EventArgs e)
        {
            sTreeViewSearch = m_tbTreeviewSearch.Text;

            RefreshTreeview();
        }

        /// <summary>
        /// Clears the filter and its text, then rebuilds the full tree.
        /// </summary>
        private void m_btTreeViewSearchClear_Click(object sender, EventArgs e)
        {
            sTreeViewSearch = string.Empty;

            m_tbTreeviewSearch.Text = string.Empty;

            RefreshTreeview();
        }

        /// <summary>
        /// Pressing Enter in the search box starts the same search as the search button.
        /// </summary>
        private void m_tbTreeviewSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                sTreeViewSearch = m_tbTreeviewSearch.Text;

                RefreshTreeview();
            }
        }

        /// <summary>
        /// Needs a finished query with at least one series. It then opens the export dialog for the
        /// columns of the last query.
        /// </summary>
        private void m_btExport_Click(object sender, EventArgs e)
        {
            if (this.selectedDataColumns == null || m_chart.Series.Count <= 0)
            {
                MessageBox.Show(StringResources.QueryBeforeExport,"Bridelor HMI",MessageBoxButtons.OK,MessageBoxIcon.Error); 
                return;
            }

            var dialogDataExport = new DialogDataExport(this.selectedDataColumns);
            dialogDataExport.ShowDialog();
        }
    }
}
