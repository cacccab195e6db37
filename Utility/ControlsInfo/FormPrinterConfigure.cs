/*
 * Dialog that edits one printer entry: a model picked from GlobalConst.AllPrinter, and the port
 * type with its COM, LPT or TCPIP fields. SetPrinter fills the controls from stored settings, and
 * after the dialog closes with OK, Model and PortSettings read them back. Choosing a port type
 * enables only that type's fields.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;

namespace BRITETO.ControlsInfo.Res
{
    /// <summary>
    /// A printer of the list: its model and port settings.
    /// </summary>
    public class FormPrinterConfigure : Form
    {
        public FormPrinterConfigure()
        {
            InitializeComponent();
            // Names are split at commas, and empty parts and duplicates are dropped.
            cmbModel.Items.AddRange(GlobalConst.AllPrinter.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToArray());
            cmbComName.Items.AddRange(SerialPort.GetPortNames());
            // Index 0 needs at least one model in the list.
            cmbModel.SelectedIndex = 0;
            // Index 2 is TCPIP. The change runs Do, so the enabled fields match the port type from
            // the start.
            cmbPortType.SelectedIndex = 2;
            cmbBaudRate.SelectedItem = "115200";
        }

        public string Model
        {
            get { return (string)cmbModel.SelectedItem; }
        }

        /// <summary>
        /// Builds a new object on every read. BaudRate is parsed from the selected item, so a baud
        /// rate must be selected.
        /// </summary>
        public PortSettings PortSettings
        {
            get
            {
                return new PortSettings
                {
                    PortType = (string)cmbPortType.SelectedItem,
                    ComName = cmbComName.Text.Trim(),
                    BaudRate = int.Parse((string)cmbBaudRate.SelectedItem),
                    LptName = txtLptName.Text.Trim(),
                    IPAddress = txtIPAddress.Text.Trim(),
                    TcpPort = (int)numTcpPort.Value
                };
            }
        }

        public void SetPrinter(string model, IPortSettings settings)
        {
            cmbModel.SelectedItem = model;
            cmbPortType.SelectedItem = settings.PortType;
            cmbComName.Text = settings.ComName;
            cmbBaudRate.SelectedItem = settings.BaudRate.ToString();
            txtLptName.Text = settings.LptName;
            txtIPAddress.Text = settings.IPAddress;
            // The value must lie in the control's range of 0 to 65535.
            numTcpPort.Value = settings.TcpPort;
        }

        private void Do(object sender, EventArgs e)
        {
            string portType = (string)cmbPortType.SelectedItem;
            // Fields of the other types stay filled but disabled, and PortSettings still copies
            // them.
            cmbComName.Enabled = cmbBaudRate.Enabled = portType == "COM";
            txtLptName.Enabled = portType == "LPT";
            txtIPAddress.Enabled = numTcpPort.Enabled = portType == "TCPIP";
        }

        private void InitializeComponent()
        {
            this.lblModel = new System.Windows.Forms.Label();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.lblPortType = new System.Windows.Forms.Label();
            this.cmbPortType = new System.Windows.Forms.ComboBox();
            this.lblComName = new System.Windows.Forms.Label();
            this.cmbComName = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblLptName = new System.Windows.Forms.Label();
            this.txtLptName = new System.Windows.Forms.TextBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.numTcpPort = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numTcpPort)).BeginInit();
            this.SuspendLayout();
            this.lblModel.Location = new System.Drawing.Point(12, 15);
            this.lblModel.Size = new System.Drawing.Size(80, 20);
            this.lblModel.Text = "Model";
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.Location = new System.Drawing.Point(100, 12);
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.Size = new System.Drawing.Size(220, 21);
            this.lblPortType.Location = new System.Drawing.Point(12, 45);
            this.lblPortType.Size = new System.Drawing.Size(80, 20);
            this.lblPortType.Text = "Port";
            this.cmbPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortType.Items.AddRange(new object[] { "COM", "LPT", "TCPIP" });
            this.cmbPortType.Location = new System.Drawing.Point(100, 42);
            this.cmbPortType.Name = "cmbPortType";
            this.cmbPortType.Size = new System.Drawing.Size(220, 21);
            this.cmbPortType.SelectedIndexChanged += new System.EventHandler(this.Do);
            this.lblComName.Location = new System.Drawing.Point(12, 75);
            this.lblComName.Size = new System.Drawing.Size(80, 20);
            this.lblComName.Text = "COM";
            this.cmbComName.Location = new System.Drawing.Point(100, 72);
            this.cmbComName.Name = "cmbComName";
            this.cmbComName.Size = new System.Drawing.Size(130, 21);
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.cmbBaudRate.Location = new System.Drawing.Point(240, 72);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(80, 21);
            this.lblLptName.Location = new System.Drawing.Point(12, 105);
            this.lblLptName.Size = new System.Drawing.Size(80, 20);
            this.lblLptName.Text = "LPT";
            this.txtLptName.Location = new System.Drawing.Point(100, 102);
            this.txtLptName.Name = "txtLptName";
            this.txtLptName.Size = new System.Drawing.Size(220, 20);
            this.txtLptName.Text = "/dev/lp0";
            this.lblIPAddress.Location = new System.Drawing.Point(12, 135);
            this.lblIPAddress.Size = new System.Drawing.Size(80, 20);
            this.lblIPAddress.Text = "IP";
            this.txtIPAddress.Location = new System.Drawing.Point(100, 132);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(130, 20);
            this.numTcpPort.Location = new System.Drawing.Point(240, 132);
            this.numTcpPort.Maximum = 65535;
            this.numTcpPort.Name = "numTcpPort";
            this.numTcpPort.Size = new System.Drawing.Size(80, 20);
            this.numTcpPort.Value = 9100;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(164, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 207);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblModel, this.cmbModel, this.lblPortType, this.cmbPortType,
                this.lblComName, this.cmbComName, this.cmbBaudRate, this.lblLptName, this.txtLptName, this.lblIPAddress, this.txtIPAddress,
                this.numTcpPort, this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrinterConfigure";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer";
            ((System.ComponentModel.ISupportInitialize)(this.numTcpPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.Label lblPortType;
        private System.Windows.Forms.ComboBox cmbPortType;
        private System.Windows.Forms.Label lblComName;
        private System.Windows.Forms.ComboBox cmbComName;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label lblLptName;
        private System.Windows.Forms.TextBox txtLptName;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.NumericUpDown numTcpPort;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
