/*
 * Keeps the list of configured printers in a DataTable that is bound to a list box and stored as
 * XML in Printers.xml under the app-data folder. Add and Edit open FormPrinterConfigure and copy
 * its model and port settings into a row. Remove deletes the selected row, and Test Connection
 * opens and closes a port built from the selected row. Every change is saved at once, and both
 * saves and selection changes raise PrinterListChanged. The current-printer methods read the
 * selected row, so they need a selection.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BRITETO.EntLib.Ports;
using BRITETO.ProvideBase;
using JalnoTra;

namespace BRITETO.ControlsInfo.Res
{
    /// <summary>
    /// The configured printers: model and port of each, kept in a file under the app-data path.
    /// </summary>
    public class ucPrinterListWithConfigure : UserControl
    {
        /// <summary>
        /// GetWriteableAppDataPath creates the folder and ends with a separator, so the file name
        /// is appended directly.
        /// </summary>
        private readonly string listFile = BaseLogger.GetWriteableAppDataPath() + "Printers.xml";

        public event EventHandler PrinterListChanged;

        public ucPrinterListWithConfigure()
        {
            InitializeComponent();
            dtPrinters = new DataTable("Printer");
            // The columns are created before ReadXml so the stored rows load into them. BaudRate
            // and TcpPort hold integers, and the rest hold strings.
            foreach (string column in new[] { "ID", "Model", "PortType", "ComName", "LptName", "IPAddress", "Text" })
            {
                dtPrinters.Columns.Add(column);
            }
            dtPrinters.Columns.Add("BaudRate", typeof(int));
            dtPrinters.Columns.Add("TcpPort", typeof(int));
            if (File.Exists(listFile))
            {
                dtPrinters.ReadXml(listFile);
            }
            lstPrinter.DisplayMember = "Text";
            lstPrinter.ValueMember = "ID";
            lstPrinter.DataSource = dtPrinters;
            lstPrinter.SelectedIndexChanged += new EventHandler(OnPrinterListChanged);
        }

        public bool CanCheckConnected
        {
            set { btnCheckConnect.Enabled = value; }
        }

        public bool SelectedPrinter()
        {
            return lstPrinter.SelectedIndex >= 0;
        }

        /// <summary>
        /// Throws when no item is selected.
        /// </summary>
        private DataRow CurrentRow
        {
            get { return ((DataRowView)lstPrinter.SelectedItem).Row; }
        }

        public string GetCurrentPrinterType()
        {
            return (string)CurrentRow["Model"];
        }

        /// <summary>
        /// Empty cells come back as null strings and as 0 for the numbers.
        /// </summary>
        public IPortSettings GetCurrentPortSettings()
        {
            DataRow row = CurrentRow;
            return new PortSettings
            {
                PortType = (string)row["PortType"],
                ComName = row["ComName"] as string,
                BaudRate = row["BaudRate"] as int? ?? 0,
                LptName = row["LptName"] as string,
                IPAddress = row["IPAddress"] as string,
                TcpPort = row["TcpPort"] as int? ?? 0
            };
        }

        private void OnPrinterListChanged(object sender, EventArgs e)
        {
            if (PrinterListChanged != null) PrinterListChanged(this, e);
        }

        private void Do(object sender, EventArgs e)
        {
            // && binds tighter than ||, so Add always runs, while Edit runs only with a selection.
            if (sender == btnAdd || sender == btnEdit && SelectedPrinter())
            {
                DataRow row = sender == btnAdd ? dtPrinters.NewRow() : CurrentRow;
                FormPrinterConfigure fm = new FormPrinterConfigure();
                if (sender == btnEdit)
                {
                    fm.SetPrinter((string)row["Model"], GetCurrentPortSettings());
                }
                // On Cancel nothing changes; for Add, the new row is never added to the table.
                if (fm.ShowDialog(this) != DialogResult.OK)
                {
                    fm.Dispose();
                    return;
                }
                PortSettings settings = fm.PortSettings;
                if (sender == btnAdd)
                {
                    // A 32-digit hex GUID, made only for new rows, so an edit keeps its ID.
                    row["ID"] = Guid.NewGuid().ToString("N");
                }
                row["Model"] = fm.Model;
                row["PortType"] = settings.PortType;
                row["ComName"] = settings.ComName;
                row["BaudRate"] = settings.BaudRate;
                row["LptName"] = settings.LptName;
                row["IPAddress"] = settings.IPAddress;
                row["TcpPort"] = settings.TcpPort;
                // For example, model X on COM3 at 9600 gives "X | COM COM3 9600", the text the
                // list shows.
                row["Text"] = fm.Model + " | " + settings;
                fm.Dispose();
                if (sender == btnAdd)
                {
                    dtPrinters.Rows.Add(row);
                    lstPrinter.SelectedIndex = dtPrinters.Rows.Count - 1;
                }
                // The selection is read before Save and set again after it, so the list keeps
                // showing the same printer.
                int index = lstPrinter.SelectedIndex;
                Save();
                lstPrinter.SelectedIndex = index;
            }
            else if (sender == btnDelete && SelectedPrinter())
            {
                // Delete only marks the row; the AcceptChanges in Save then removes it.
                CurrentRow.Delete();
                Save();
            }
            else if (sender == btnCheckConnect && SelectedPrinter())
            {
                // A separate port object, used only for this test and not one held by a printer.
                IPort port = PortUtility.CreatePortObjectFromPortSettins(GetCurrentPortSettings());
                try
                {
                    port.OpenPort();
                    port.ClosePort();
                    MessageBox.Show(this, MyResources.IsNormal);
                }
                catch (Exception)
                {
                    MessageBox.Show(this, MyResources.ConnectError);
                }
            }
        }

        private void Save()
        {
            // Drops deleted rows from the table and marks the rest unchanged before the file is
            // written.
            dtPrinters.AcceptChanges();
            // WriteSchema stores the column types along with the rows.
            dtPrinters.WriteXml(listFile, XmlWriteMode.WriteSchema);
            OnPrinterListChanged(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.lstPrinter = new System.Windows.Forms.ListBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCheckConnect = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstPrinter
            // 
            this.lstPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPrinter.Name = "lstPrinter";
            this.lstPrinter.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnCheckConnect);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.Do);
            // 
            // btnEdit
            // 
            this.btnEdit.AutoSize = true;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.Do);
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = true;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Remove";
            this.btnDelete.Click += new System.EventHandler(this.Do);
            // 
            // btnCheckConnect
            // 
            this.btnCheckConnect.AutoSize = true;
            this.btnCheckConnect.Name = "btnCheckConnect";
            this.btnCheckConnect.Text = "Test Connection";
            this.btnCheckConnect.Click += new System.EventHandler(this.Do);
            // 
            // ucPrinterListWithConfigure
            // 
            this.Controls.Add(this.lstPrinter);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ucPrinterListWithConfigure";
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.ListBox lstPrinter;
        public DataTable dtPrinters;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCheckConnect;
    }
}
