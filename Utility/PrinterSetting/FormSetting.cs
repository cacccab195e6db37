/*
 * Shows a printer's seven parameters as combo box indexes, read through engineering commands and
 * written back one command per changed box. Do handles the form's Load and both buttons, telling
 * them apart by sender. ReadSettings fills bArrRead and the boxes from one batched query and
 * decides which boxes are editable. Write compares Selected() with bArrRead, sends only the
 * differences, then reads again to check them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITETO.Printer;
using JalnoTra;

namespace BRITETO.PrinterSetting
{
    /// <summary>
    /// The printer's parameters: read on load, changed by the user, and only what changed written back.
    /// Engineering commands (P = 12 B9 A4 B3 CC C3 FC C1 EE): P F3 52 answers 5 bytes (density, speed, cutter, buzzer,
    /// baud rate) and P F3 57 k n sets the k-th; P 54 answers the default code page and P 74 n sets it; P 48 answers the
    /// hardware bytes (byte1 0x01 cutter, 0x08 buzzer); P 50 answers the protocol and P F3 50 n switches it (0 ESC, 1 TSC).
    /// </summary>
    public class FormSetting : Form
    {
        private BasePrinter printer;
        private string PrinterName = "";
        // what the printer answered, as the index each box shows: density, speed, cutter, buzzer, baud rate, code page, protocol
        private byte[] bArrRead;

        public FormSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown in the protocol box; ReadSettings overwrites it only for models listed in
        /// GlobalConst.HaveTwoProtocol, otherwise the caller's value stays.
        /// </summary>
        public int WhichProtocol { get; set; }
        public bool IsFactory { get; set; }
        public bool IsCustomer { get; set; }

        /// <summary>
        /// Must come before the form is shown, since Load reads through this printer; the trailing
        /// comma stops a model name matching the start of a longer listed name.
        /// </summary>
        public void SetPrinter(BasePrinter print)
        {
            printer = print;
            PrinterName = printer.ModelName + ",";
        }

        private void Do(object sender, EventArgs e)
        {
            bool opened = !printer.IsPortOpen; // the port is left as it was found
            try
            {
                if (sender == this)
                {
                    ReadSettings();
                }
                else if (sender == btnWrite)
                {
                    byte[] wanted = Selected();
                    byte[] sendData = null;
                    for (int i = 0; i < boxes.Length; i++)
                    {
                        // Disabled boxes are never written; e.g. density read as 3 and set to 5
                        // sends P F3 57 00 05, while code page (box 5) and protocol (box 6) use
                        // their own commands.
                        if (!boxes[i].Enabled || wanted[i] == bArrRead[i])
                            continue;
                        byte[] tempData = i == 5 ? BasePrinter.Engineering(0x74, wanted[i])
                            : i == 6 ? BasePrinter.Engineering(0xF3, 0x50, wanted[i])
                            : BasePrinter.Engineering(0xF3, 0x57, (byte)i, wanted[i]);
                        sendData = printer.UnionArray(sendData, tempData);
                    }
                    // No box changed: nothing is sent, and finally still restores the port.
                    if (sendData == null)
                    {
                        MessageBox.Show(MyResources.SettingNoModify);
                        return;
                    }
                    printer.WriteData(sendData, sendData.Length);
                    // Reading again resets every box to what the printer now holds, so any value
                    // it did not take shows as a mismatch with wanted.
                    if (ReadSettings())
                    {
                        MessageBox.Show(Selected().SequenceEqual(wanted) ? MyResources.SavingSettingOK : MyResources.SavingSettingError);
                    }
                }
                else if (sender == btnClose)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
            finally
            {
                if (opened)
                    printer.ClosePort();
            }
        }

        private byte[] Selected()
        {
            return boxes.Select(b => (byte)b.SelectedIndex).ToArray();
        }

        private bool ReadSettings()
        {
            bool twoProtocols = GlobalConst.HaveTwoProtocol.IndexOf(PrinterName) != -1;
            byte[] cmd = printer.UnionArray(BasePrinter.Engineering(0xF3, 0x52), printer.UnionArray(BasePrinter.Engineering(0x54), BasePrinter.Engineering(0x48)));
            if (twoProtocols)
            {
                cmd = printer.UnionArray(cmd, BasePrinter.Engineering(0x50));
            }
            // 5 parameter bytes, 1 code page byte and 4 hardware bytes make 10; the protocol byte
            // is the 11th.
            byte[] answer = new byte[twoProtocols ? 11 : 10];
            printer.WriteData(cmd, cmd.Length);
            // On a short answer the boxes, bArrRead and btnWrite keep their previous state.
            if (printer.ReadData(ref answer) != answer.Length)
            {
                MessageBox.Show(MyResources.ReciveDataError);
                return false;
            }
            if (twoProtocols)
            {
                WhichProtocol = answer[10];
            }
            // Each byte must be below its box's item count, or setting SelectedIndex throws and Do
            // reports it.
            bArrRead = new byte[] { answer[0], answer[1], answer[2], answer[3], answer[4], answer[5], (byte)WhichProtocol };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].SelectedIndex = bArrRead[i];
            }
            // Who may change what: the print speed only the factory; a customer only what the print itself needs
            // (density, code page, cutter, buzzer), never the link to the host (baud rate, protocol).
            cboSpeed.Enabled = IsFactory;
            // answer[7] is hardware byte1 of the P 48 answer.
            cboCutter.Enabled = (answer[7] & 0x01) != 0;
            cboBuzzer.Enabled = (answer[7] & 0x08) != 0;
            cboBaudRate.Enabled = printer.PortType == "COM" && !IsCustomer;
            cboProtocol.Enabled = twoProtocols && !IsCustomer;
            btnWrite.Enabled = true;
            return true;
        }

        /// <summary>
        /// Item index equals the byte the printer uses, e.g. baud byte 4 shows 115200; Write stays
        /// disabled until a read succeeds.
        /// </summary>
        private void InitializeComponent()
        {
            string[] names = { "Density", "Speed", "Cutter", "Buzzer", "Baud rate", "Code page", "Protocol" };
            string[] offOn = { "Off", "On" };
            string[][] items = { new[] { "1", "2", "3", "4", "5", "6", "7", "8" }, new[] { "1", "2", "3", "4", "5" }, offOn, offOn,
                new[] { "9600", "19200", "38400", "57600", "115200" }, Enumerable.Range(0, 256).Select(n => n.ToString()).ToArray(),
                new[] { "ESC", "TSC", "STAR" } };
            this.cboDensity = new System.Windows.Forms.ComboBox();
            this.cboSpeed = new System.Windows.Forms.ComboBox();
            this.cboCutter = new System.Windows.Forms.ComboBox();
            this.cboBuzzer = new System.Windows.Forms.ComboBox();
            this.cboBaudRate = new System.Windows.Forms.ComboBox();
            this.cboCodePage = new System.Windows.Forms.ComboBox();
            this.cboProtocol = new System.Windows.Forms.ComboBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.boxes = new ComboBox[] { cboDensity, cboSpeed, cboCutter, cboBuzzer, cboBaudRate, cboCodePage, cboProtocol };
            this.SuspendLayout();
            for (int i = 0; i < boxes.Length; i++)
            {
                this.Controls.Add(new Label { Text = names[i], Location = new Point(12, 15 + i * 30), Size = new Size(90, 20) });
                boxes[i].Name = "cbo" + names[i].Replace(" ", "");
                boxes[i].DropDownStyle = ComboBoxStyle.DropDownList;
                boxes[i].Location = new Point(110, 12 + i * 30);
                boxes[i].Size = new Size(150, 21);
                boxes[i].Items.AddRange(items[i]);
                this.Controls.Add(boxes[i]);
            }
            // 
            // btnWrite
            // 
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Text = "Write";
            this.btnWrite.Enabled = false;
            this.btnWrite.Location = new System.Drawing.Point(104, 225);
            this.btnWrite.Size = new System.Drawing.Size(75, 25);
            this.btnWrite.Click += new System.EventHandler(this.Do);
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Location = new System.Drawing.Point(185, 225);
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Click += new System.EventHandler(this.Do);
            // 
            // FormSetting
            // 
            this.ClientSize = new System.Drawing.Size(275, 262);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parameter Setting";
            this.Load += new System.EventHandler(this.Do);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox[] boxes;
        private System.Windows.Forms.ComboBox cboDensity;
        private System.Windows.Forms.ComboBox cboSpeed;
        private System.Windows.Forms.ComboBox cboCutter;
        private System.Windows.Forms.ComboBox cboBuzzer;
        private System.Windows.Forms.ComboBox cboBaudRate;
        private System.Windows.Forms.ComboBox cboCodePage;
        private System.Windows.Forms.ComboBox cboProtocol;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnClose;
    }
}
