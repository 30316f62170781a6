/*
 * Writes the values held in the given columns to a semicolon-separated CSV file that the user
 * chooses. The constructor lists each column with its value count. Export asks for a path and
 * writes the file: on success it closes with OK, on an exception it shows the error and stays
 * open.
 */
using System.Globalization;

namespace GarreZa.HMI
{
    /// <summary>
    /// Exports the queried values of the PDA columns to a CSV file, one line per value:
    /// column;timestamp;value.
    /// </summary>
    public class DialogDataExport : BaseDialog
    {
        private readonly List<MachineDataColumn> m_columns;
        private Label m_lblColumns;
        private Button m_btExport;
        private Button m_btCancel;

        public DialogDataExport(List<MachineDataColumn> columns)
        {
            // A null list becomes empty, so the label and the CSV code never check the list for
            // null.
            m_columns = columns ?? new List<MachineDataColumn>();
            InitializeComponent();
            // A column with 12 values shows as "name (12)". Null Values counts as 0.
            m_lblColumns.Text = string.Join(Environment.NewLine, m_columns.Select(c => c.PlainText + " (" + (c.Values?.Count ?? 0) + ")"));
        }

        private void m_btExport_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Title = StringResources.PdaExportDataSelectPath;
                dialog.Filter = "CSV (*.csv)|*.csv";
                dialog.FileName = "export_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";
                // On cancel nothing is written and the dialog stays open.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    WriteCsv(dialog.FileName);
                    MessageBox.Show(StringResources.PdaExportDataSuccess, "Bridelor HMI", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                    // Closes only after a successful write.
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(StringResources.PdaExportDataError + Environment.NewLine + ex.Message, "Bridelor HMI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void WriteCsv(string path)
        {
            using (var writer = new StreamWriter(path))
            {
                writer.WriteLine("Column;TimeStamp;Value");
                foreach (MachineDataColumn column in m_columns)
                {
                    // A column with null Values writes no lines. The header line is written even
                    // when no column has values.
                    if (column.Values == null)
                    {
                        continue;
                    }

                    foreach (MachineDataColumnValue value in column.Values)
                    {
                        // The invariant culture keeps timestamps and values independent of the
                        // machine's regional settings. Lines use FullName, while the label uses
                        // PlainText.
                        writer.WriteLine(column.FullName + ";" + value.TimeStamp.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + ";" + value.Value.ToString(CultureInfo.InvariantCulture));
                    }
                }
            }
        }

        private void m_btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            m_lblColumns = new Label();
            m_btExport = new Button();
            m_btCancel = new Button();
            SuspendLayout();

            m_lblColumns.Location = new Point(12, 12);
            m_lblColumns.Name = "m_lblColumns";
            m_lblColumns.Size = new Size(360, 160);

            m_btExport.Location = new Point(186, 180);
            m_btExport.Name = "m_btExport";
            m_btExport.Size = new Size(90, 30);
            m_btExport.Text = "Export...";
            m_btExport.UseVisualStyleBackColor = true;
            m_btExport.Click += m_btExport_Click;

            m_btCancel.Location = new Point(282, 180);
            m_btCancel.Name = "m_btCancel";
            m_btCancel.Size = new Size(90, 30);
            m_btCancel.Text = "Cancel";
            m_btCancel.UseVisualStyleBackColor = true;
            m_btCancel.Click += m_btCancel_Click;

            ClientSize = new Size(384, 222);
            Controls.Add(m_lblColumns);
            Controls.Add(m_btExport);
            Controls.Add(m_btCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "DialogDataExport";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Data export";
            ResumeLayout(false);
        }
    }
}
