/*
 * Lists saved parameter value files in a grid and lets the user save a new file, view, restore or
 * delete the selected one. Loading runs on a BackgroundWorker. RefreshData shows a placeholder row
 * and disables buttons, workerData_DoWork fetches and sorts the files, and
 * workerData_RunWorkerCompleted rebuilds the rows, tagging each row with its file object. Saving
 * asks for a name, stores it in saveName for the save worker to read, then reports the count and
 * reloads the list. The first load waits until the parent form is shown, and the file buttons
 * depend on a tagged row being selected.
 */
using System.ComponentModel;
using Bridelor.Core;
using Bridelor.Core.Dialogs;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.IO;
using System.Drawing;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// User control holding the file grid, five buttons and two background workers, one for loading
    /// the list and one for saving.
    /// </summary>
    [ToolboxItem(true)]
    public class ProcessSetValueFilesList : UserControl
    {
        /// <summary>
        /// Fixes the grid so columns and rows keep their designer sizes, wires both workers once,
        /// and records design mode so no data load is attempted inside the designer.
        /// </summary>
        public ProcessSetValueFilesList()
        {
            InitializeComponent();
            InitGlobalization();

            //don't find Columns floating
            m_dgvFiles.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            m_dgvFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_dgvFiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            m_dgvFiles.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            //prepare thread for load data
            if (workerData == null)
            {
                //prepare thread for load file data
                workerData = new System.ComponentModel.BackgroundWorker();
                // DoWork runs off the UI thread and must not touch controls; all grid updates
                // happen in the completed handler.
                workerData.DoWork += new System.ComponentModel.DoWorkEventHandler(workerData_DoWork);
                workerData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(workerData_RunWorkerCompleted);

                //report progress reports an int (progress) and an object (could be used for user tokens)
                workerData.WorkerReportsProgress = true;
                workerData.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.workerData_ProgressChanged);
            }

            if (workerSave == null)
            {
                workerSave = new BackgroundWorker();
                // The save worker reports no progress; its result is an int count of saved
                // variables.
                workerSave.DoWork += WorkerSave_DoWork;
                workerSave.RunWorkerCompleted += WorkerSave_RunWorkerCompleted;
            }

            //avoid flickering due to row updates
            m_dgvFiles.DoubleBuffered(true);

            m_dgvFiles.SelectionChanged += this.M_dgvFiles_SelectionChanged;

            // In the designer this flag keeps OnParentChanged from subscribing to the form's Shown
            // event.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                this.inDesigntime = true;
            }

        }

        /// <summary>
        /// Subscribes only when the direct parent is a Form; inside any other container nothing
        /// loads automatically and the Refresh button must be used.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            //get data after parent was set because in constructor no parent was yet
            if (!inDesigntime && this.Parent != null && this.Parent is Form)
            {
                ((Form)this.Parent).Shown += new EventHandler(ProcessSetValueFilesList_Shown);
            }
        }

        /// <summary>
        /// Starts the first load once the hosting form is visible.
        /// </summary>
        void ProcessSetValueFilesList_Shown(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        /// <summary>
        /// worker thread finished
        /// </summary>
        private void WorkerSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
              // m_btShow is not touched here; its state follows the grid selection.
              this.m_btDelete.Enabled = true;
            this.m_btLoad.Enabled = true;
            this.m_btRefresh.Enabled = true;
            this.m_btSave.Enabled = true;

            // RefreshData at once disables the buttons again and shows the loading row, so the
            // newly saved file appears when workerData finishes; that completion also resets the
            // wait cursor set in m_btSave_Click.
            this.RefreshData();

            MessageBoxInfo mbox = new MessageBoxInfo();
            // An exception thrown by the save call arrives as e.Error; otherwise the result is an
            // int where a negative value means failure, and 42, for example, gives "Successfully
            // saved 42 variables!".
            if (e.Error != null)
            {
                mbox.Message = "Error occurred while saving variables! Message: " + e.Error.Message;
            }
            else if ((int) e.Result < 0)
            {
                mbox.Message = "Error occurred while saving variables!";
            }
            else
            {
                mbox.Message = string.Format("Successfully saved {0} variables!", (int) e.Result);
            }
            mbox.ShowDialog();
        }

        /// <summary>
        /// Reads saveName, which m_btSave_Click must assign before calling RunWorkerAsync.
        /// </summary>
        private void WorkerSave_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = ProcessSetValuesServer.SaveAllInputVariables(this.saveName);
        }

        /// <summary>
        /// worker thread progress changed
        /// </summary>
        private void workerData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// selection in grid has changed
        /// </summary>
        private void M_dgvFiles_SelectionChanged(object sender, EventArgs e)
        {
            // Placeholder rows (loading, or no files found) carry no Tag, so they keep Delete,
            // Show and Load disabled; only exactly one row holding a file object enables them.
            if (m_dgvFiles.SelectedRows != null && m_dgvFiles.SelectedRows.Count == 1 &&
                m_dgvFiles.SelectedRows[0].Tag is ProcessSetValuesFile)
            {

                m_btDelete.Enabled = true;
                m_btShow.Enabled = true;
                m_btLoad.Enabled = true;
            }
            else
            {
                m_btDelete.Enabled = false;
                m_btShow.Enabled = false;
                m_btLoad.Enabled = false;
            }
        }


        /// <summary>
        /// worker thread finished
        /// </summary>
        private void workerData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the cursor, including the wait cursor left by a save.
            this.Cursor = Cursors.Default;

            this.m_btDelete.Enabled = true;
            this.m_btLoad.Enabled = true;
            this.m_btRefresh.Enabled = true;
            this.m_btSave.Enabled = true;

            // DoWork returns -1 both when no files exist and when reading failed, and the grid
            // then shows one placeholder row with "---" in the date and count columns.
            if (e.Result != null && e.Result is int && ((int)e.Result == -1))
            {
                //no files found or error while getting file data
                this.m_dgvFiles.Rows.Clear();
                this.m_dgvFiles.Rows.Add("< No parameter value files found >", "---", "---");
                this.m_dgvFiles.ClearSelection();
                // The placeholder row holds no file, so these two actions would have nothing to
                // act on.
                this.m_btDelete.Enabled = false;
                this.m_btLoad.Enabled = false;

                return;
            }

            //recreate rows
            this.m_dgvFiles.Rows.Clear();

            if (e.Result != null && e.Result is List<ProcessSetValuesFile>)
            {
                List<ProcessSetValuesFile> files = (List<ProcessSetValuesFile>)e.Result;
                foreach (ProcessSetValuesFile file in files)
                {
                    int rowIndex;
                    if (file.ProcessSetValues != null)
                    {
                        // Columns are name, save date in day.month.year 24-hour time format, and
                        // the number of stored values, with 0 when ProcessSetValues is null.
                        rowIndex = m_dgvFiles.Rows.Add(file.Name.ToString(), file.SaveDate.ToString("dd.MM.yyyy HH:mm:ss"),
                            file.ProcessSetValues.Count);
                    }
                    else
                    {
                        rowIndex = m_dgvFiles.Rows.Add(file.Name.ToString(), file.SaveDate.ToString("dd.MM.yyyy HH:mm:ss"), 0);
                    }

                    // The file object is kept in the row Tag, where the selection, Load, Show and
                    // Delete handlers read it back.
                    m_dgvFiles.Rows[rowIndex].Tag = file;
                }
            }

            this.m_dgvFiles.ClearSelection();
        }

        /// <summary>
        /// worker thread doing the work to be done in background
        /// </summary>
        private void workerData_DoWork(object sender, DoWorkEventArgs e)
        {
            // The result is either the sorted list or -1; exceptions are reported as a system
            // alarm and turned into -1, so e.Error stays empty for load failures.
            try
            {
                //load data
                List<ProcessSetValuesFile> files = ProcessSetValuesServer.GetAllProcessSetValuesFiles();

                //sort by time
                files.Sort(new ProcessSetValuesFileComparer());

                // The grid shows the files in the order set by ProcessSetValuesFileComparer.
                if (files != null && files.Count > 0)
                {
                    e.Result = files;
                }

                else
                {
                    e.Result = -1;
                }
            }
            catch (Exception ex)
            {
                AlarmServer.AddSystemAlarm("Error occurred while reading process set value files! Message: " + ex.Message);
                e.Result = -1;
            }
        }

        /// <summary>
        /// provide specific style for translation of designer codes
        /// </summary>
        private void InitGlobalization()
        {
            CultureInfo curCul = System.Globalization.CultureInfo.CurrentCulture;
            bool isGerman = curCul.EnglishName.ToLower().Contains("deutsch");
        }

        /// <summary>
        /// reload and display the parameter value files
        /// </summary>
        private void m_btRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        /// <summary>
        /// update the parameter value files table
        /// </summary>
        private void RefreshData()
        {
            //show info
            this.m_dgvFiles.Rows.Clear();
            // The loading row has no Tag, so the file buttons stay disabled while the load runs.
            this.m_dgvFiles.Rows.Add("< Loading parameter value files... >", "---", "---");
            this.m_dgvFiles.ClearSelection();

            //disable buttons
            this.m_btDelete.Enabled = false;
            this.m_btLoad.Enabled = false;
            this.m_btRefresh.Enabled = false;
            // Refresh and Save stay disabled until workerData_RunWorkerCompleted re-enables them,
            // which prevents overlapping loads and saves.
            this.m_btSave.Enabled = false;



            //do with background worker
            if (!workerData.IsBusy)
            {
                // If a load is already running, this call only resets the grid to the loading row,
                // and the running load's completion fills it.
                workerData.RunWorkerAsync();
            }
        }

        /// <summary>
        /// save all variables with input format
        /// </summary>
        private void m_btSave_Click(object sender, EventArgs e)
        {
            // The name typed in the text dialog becomes the save name.
            using (FormEnterText d = new FormEnterText())
            {
                d.TopMost = true;

                //show question dialog
                if (d.ShowDialog() == DialogResult.OK)
                {
                    // Kept in a field because WorkerSave_DoWork reads it on the worker thread.
                    this.saveName = d.TextVariable.Value.ToString();

                    //disable buttons
                    this.m_btDelete.Enabled = false;
                    this.m_btLoad.Enabled = false;
                    this.m_btRefresh.Enabled = false;
                    // Disabling Save keeps RunWorkerAsync from being called on a busy worker,
                    // which throws InvalidOperationException.
                    this.m_btSave.Enabled = false;

                    //set cursor
                    this.Cursor = Cursors.WaitCursor;
                    //force paint
                    this.Refresh();

                    //do with background worker
                    this.workerSave.RunWorkerAsync();

                }
            }
        }

        /// <summary>
        /// load all variables with input format
        /// </summary>
        private void m_btLoad_Click(object sender, EventArgs e)
        {
            //check if valid selection
            if (this.m_dgvFiles.SelectedRows != null && this.m_dgvFiles.SelectedRows.Count == 1 &&
                this.m_dgvFiles.SelectedRows[0].Tag is ProcessSetValuesFile)
            {
                //confirmation
                MessageBoxQuestion quest = new MessageBoxQuestion();
                // Restoring happens only after explicit confirmation.
                quest.Message =
                    "Use this function carefully and be sure that the machine is in manual mode! Are you sure you want to restore the values from the parameter values file?";
                // The restore runs synchronously on the UI thread with the selected file's
                // ProcessSetValues, and its returned count is shown.
                if (quest.ShowDialog() == DialogResult.Yes)
                {
                    //get file
                    ProcessSetValuesFile file = (ProcessSetValuesFile)this.m_dgvFiles.SelectedRows[0].Tag;

                    //restore
                    int varCnt = ProcessSetValuesServer.RestoreProcessSetValues(file.ProcessSetValues);

                    //info message that values were restored
                    MessageBoxInfo info = new MessageBoxInfo();
                    // A return value of 12, for example, shows "Successfully restored 12 parameter
                    // values!".
                    info.Message = "Successfully restored " + varCnt.ToString() + " parameter values!";
                    info.ShowDialog();
                }
            }
        }

        /// <summary>
        /// open form to show parameter values of file to selected row
        /// </summary>
        private void m_btShow_Click(object sender, EventArgs e)
        {
            //disable buttons
            this.m_btDelete.Enabled = false;
            // Buttons stay disabled while the modal value list is open.
            this.m_btLoad.Enabled = false;
            this.m_btRefresh.Enabled = false;
            this.m_btSave.Enabled = false;

            //check if valid selection
            if (this.m_dgvFiles.SelectedRows != null && this.m_dgvFiles.SelectedRows.Count == 1 &&
                this.m_dgvFiles.SelectedRows[0].Tag is ProcessSetValuesFile)
            {
                //get file
                ProcessSetValuesFile file = (ProcessSetValuesFile)this.m_dgvFiles.SelectedRows[0].Tag;

                //show file
                FormProcessSetValueList d = new FormProcessSetValueList(file.ProcessSetValues);

                //set position to current
                d.StartPosition = FormStartPosition.CenterParent;
                // The viewer is 10 pixels smaller than the control in each direction, so a 1764 by
                // 789 control gives 1754 by 779.
                d.Size = new Size(this.Width - 10, this.Height - 10);

                d.ShowDialog();
            }

            //enable buttons
            if (!this.workerSave.IsBusy)
            {
                // Buttons are re-enabled only when no save is running; otherwise
                // WorkerSave_RunWorkerCompleted re-enables them when the save finishes.
                this.m_btDelete.Enabled = true;
                this.m_btLoad.Enabled = true;
                this.m_btRefresh.Enabled = true;
                this.m_btSave.Enabled = true;
            }
        }

        /// <summary>
        /// delete selected parameter values file
        /// </summary>
        private void m_btDelete_Click(object sender, EventArgs e)
        {
            //check if valid selection
            if (this.m_dgvFiles.SelectedRows != null && this.m_dgvFiles.SelectedRows.Count == 1 &&
                this.m_dgvFiles.SelectedRows[0].Tag is ProcessSetValuesFile)
            {
                //confirmation
                MessageBoxQuestion quest = new MessageBoxQuestion();
                // Deletion happens only after confirmation.
                quest.Message = "Are you sure you want to delete this parameter values file?";
                if (quest.ShowDialog() == DialogResult.Yes)
                {
                    // If File.Delete throws, the row removal is skipped, so the row stays in the
                    // grid and a system alarm records the message.
                    try
                    {
                        //get file
                        ProcessSetValuesFile file = (ProcessSetValuesFile)this.m_dgvFiles.SelectedRows[0].Tag;

                        //delete file
                        File.Delete(file.File);

                        //refresh list
                        this.m_dgvFiles.Rows.RemoveAt(this.m_dgvFiles.SelectedRows[0].Index);
                    }
                    catch (Exception ex)
                    {
                        AlarmServer.AddSystemAlarm("Error occurred while deleting parameter value file! Message: " + ex.Message);
                    }
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components when disposing explicitly, then lets the base class
            // release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.m_dgvFiles = new DataGridView();
            this.AlarmOutTime = new DataGridViewTextBoxColumn();
            this.AlarmTime = new DataGridViewTextBoxColumn();
            this.AlarmAckTime = new DataGridViewTextBoxColumn();
            this.m_btShow = new IconButton();
            this.m_btLoad = new IconButton();
            this.m_btDelete = new IconButton();
            this.m_btSave = new IconButton();
            this.m_btRefresh = new IconButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvFiles
            // 
            this.m_dgvFiles.AllowUserToAddRows = false;
            this.m_dgvFiles.AllowUserToDeleteRows = false;
            this.m_dgvFiles.AllowUserToResizeColumns = false;
            this.m_dgvFiles.AllowUserToResizeRows = false;
            this.m_dgvFiles.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.m_dgvFiles.BackgroundColor = SystemColors.ButtonFace;
            this.m_dgvFiles.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 9.75F);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.m_dgvFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvFiles.ColumnHeadersHeight = 30;
            this.m_dgvFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvFiles.Columns.AddRange(new DataGridViewColumn[] {
            this.AlarmOutTime,
            this.AlarmTime,
            this.AlarmAckTime});
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.m_dgvFiles.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvFiles.Location = new Point(3, 3);
            this.m_dgvFiles.Name = "m_dgvFiles";
            this.m_dgvFiles.ReadOnly = true;
            this.m_dgvFiles.RowHeadersWidth = 30;
            this.m_dgvFiles.RowTemplate.Height = 30;
            this.m_dgvFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvFiles.Size = new Size(1758, 732);
            this.m_dgvFiles.TabIndex = 22;
            // 
            // AlarmOutTime
            // 
            this.AlarmOutTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.AlarmOutTime.HeaderText = "Name";
            this.AlarmOutTime.Name = "AlarmOutTime";
            this.AlarmOutTime.ReadOnly = true;
            this.AlarmOutTime.Width = 400;
            // 
            // AlarmTime
            // 
            this.AlarmTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.AlarmTime.HeaderText = "Create time";
            this.AlarmTime.Name = "AlarmTime";
            this.AlarmTime.ReadOnly = true;
            this.AlarmTime.Width = 190;
            // 
            // AlarmAckTime
            // 
            this.AlarmAckTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.AlarmAckTime.HeaderText = "Saved variables";
            this.AlarmAckTime.Name = "AlarmAckTime";
            this.AlarmAckTime.ReadOnly = true;
            this.AlarmAckTime.Width = 130;
            // 
            // m_btShow
            // 
            this.m_btShow.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_btShow.BackColor = Color.Transparent;
            this.m_btShow.Enabled = false;
            this.m_btShow.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            m_btShow.Icon = null;
            m_btShow.IconDisabled = null;
            m_btShow.IconLocation = new Point(0, 0);
            this.m_btShow.Image = global::Bridelor.Core.Properties.Resources.list;
            this.m_btShow.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btShow.Location = new Point(361, 741);
            this.m_btShow.Name = "m_btShow";
            this.m_btShow.Padding = new Padding(5, 0, 0, 0);
            this.m_btShow.Size = new Size(167, 45);
            this.m_btShow.TabIndex = 27;
            this.m_btShow.Text = "Show saved parameter values";
            this.m_btShow.TextAlign = ContentAlignment.MiddleLeft;
            this.m_btShow.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btShow.UseVisualStyleBackColor = false;
            this.m_btShow.Click += this.m_btShow_Click;
            // 
            // m_btLoad
            // 
            this.m_btLoad.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_btLoad.BackColor = Color.Transparent;
            this.m_btLoad.Enabled = false;
            this.m_btLoad.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            m_btLoad.Icon = null;
            m_btLoad.IconDisabled = null;
            m_btLoad.IconLocation = new Point(0, 0);
            this.m_btLoad.Image = global::Bridelor.Core.Properties.Resources.load;
            this.m_btLoad.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btLoad.Location = new Point(182, 741);
            this.m_btLoad.Name = "m_btLoad";
            this.m_btLoad.Padding = new Padding(5, 0, 0, 0);
            this.m_btLoad.Size = new Size(173, 45);
            this.m_btLoad.TabIndex = 26;
            this.m_btLoad.Text = "restore values from selected file";
            this.m_btLoad.TextAlign = ContentAlignment.MiddleLeft;
            this.m_btLoad.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btLoad.UseVisualStyleBackColor = false;
            this.m_btLoad.Click += this.m_btLoad_Click;
            // 
            // m_btDelete
            // 
            this.m_btDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_btDelete.BackColor = Color.Transparent;
            this.m_btDelete.Enabled = false;
            this.m_btDelete.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            m_btDelete.Icon = null;
            m_btDelete.IconDisabled = null;
            m_btDelete.IconLocation = new Point(0, 0);
            this.m_btDelete.Image = global::Bridelor.Core.Properties.Resources.delete;
            this.m_btDelete.Location = new Point(534, 741);
            this.m_btDelete.Name = "m_btDelete";
            this.m_btDelete.Size = new Size(45, 45);
            this.m_btDelete.TabIndex = 25;
            this.m_btDelete.UseVisualStyleBackColor = false;
            this.m_btDelete.Click += this.m_btDelete_Click;
            // 
            // m_btSave
            // 
            this.m_btSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_btSave.BackColor = Color.Transparent;
            this.m_btSave.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            m_btSave.Icon = null;
            m_btSave.IconDisabled = null;
            m_btSave.IconLocation = new Point(0, 0);
            this.m_btSave.Image = global::Bridelor.Core.Properties.Resources.save;
            this.m_btSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btSave.Location = new Point(3, 741);
            this.m_btSave.Name = "m_btSave";
            this.m_btSave.Padding = new Padding(5, 0, 0, 0);
            this.m_btSave.Size = new Size(173, 45);
            this.m_btSave.TabIndex = 24;
            this.m_btSave.Text = "Save all parameter set values";
            this.m_btSave.TextAlign = ContentAlignment.MiddleLeft;
            this.m_btSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_btSave.UseVisualStyleBackColor = false;
            this.m_btSave.Click += this.m_btSave_Click;
            // 
            // m_btRefresh
            // 
            this.m_btRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btRefresh.BackColor = Color.Transparent;
            this.m_btRefresh.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            m_btRefresh.Icon = null;
            m_btRefresh.IconDisabled = null;
            m_btRefresh.IconLocation = new Point(0, 0);
            this.m_btRefresh.Image = global::Bridelor.Core.Properties.Resources.metro_refresh;
            this.m_btRefresh.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btRefresh.Location = new Point(1602, 741);
            this.m_btRefresh.Name = "m_btRefresh";
            this.m_btRefresh.Size = new Size(159, 45);
            this.m_btRefresh.TabIndex = 23;
            this.m_btRefresh.Text = "       Refresh list";
            this.m_btRefresh.UseVisualStyleBackColor = false;
            this.m_btRefresh.Click += this.m_btRefresh_Click;
            // 
            // ProcessSetValueFilesList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.m_btShow);
            this.Controls.Add(this.m_btLoad);
            this.Controls.Add(this.m_btDelete);
            this.Controls.Add(this.m_btSave);
            this.Controls.Add(this.m_btRefresh);
            this.Controls.Add(this.m_dgvFiles);
            this.Name = "ProcessSetValueFilesList";
            this.Size = new Size(1764, 789);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFiles)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// designer auto variables
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The grid whose rows are tagged with file objects; placeholder rows have no Tag.
        /// </summary>
        private DataGridView m_dgvFiles;
        private IconButton m_btRefresh;

        /// <summary>
        /// thread for loading of file data
        /// </summary>
        BackgroundWorker workerData = null;
        /// <summary>
        /// Runs the save and returns the saved variable count as an int.
        /// </summary>
        BackgroundWorker workerSave = null;
        private IconButton m_btSave;
        /// <summary>
        /// Written on the UI thread before workerSave starts and read by WorkerSave_DoWork.
        /// </summary>
        private string saveName;
        private IconButton m_btDelete;
        private IconButton m_btLoad;
        private IconButton m_btShow;
        /// <summary>
        /// Set once in the constructor and checked in OnParentChanged.
        /// </summary>
        private bool inDesigntime = false;
        /// <summary>
        /// The grid columns in display order: name, save time and value count; row values in
        /// workerData_RunWorkerCompleted are added in this same order.
        /// </summary>
        private DataGridViewTextBoxColumn AlarmOutTime;
        private DataGridViewTextBoxColumn AlarmTime;
        private DataGridViewTextBoxColumn AlarmAckTime;
    }
}
