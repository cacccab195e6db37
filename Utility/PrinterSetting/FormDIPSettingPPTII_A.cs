/*
 * Reads the DIP byte when the form loads and shows its fields in the check boxes and lists. Write
 * packs the controls back into a byte, sends it only if it differs from the last one read, then
 * reads again to verify. bRead keeps that last byte, and Write stays disabled until a read
 * succeeds. Errors go to CurrentProvider.ExceptionHandler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITETO.Printer;
using JalnoTra;

namespace BRITETO.PrinterSetting
{
    /// <summary>
    /// The PPTII models' DIP switches, one byte in the printer: 0x01 cutter, 0x02 buzzer, bits 2-3 density (0 light .. 3 dark),
    /// bits 4-5 baud rate (9600, 19200, 38400, 115200). P F3 44 reads it, P F3 64 b writes it (P = the engineering prefix).
    /// </summary>
    public class FormDIPSettingPPTII_A : Form
    {
        private BasePrinter printer;
        /// <summary>
        /// Last DIP byte read; a Write equal to it is not sent.
        /// </summary>
        private byte bRead;

        public FormDIPSettingPPTII_A()
        {
            InitializeComponent();
        }

        public void SetPrinter(BasePrinter print)
        {
            printer = print;
        }

        private void Do(object sender, EventArgs e)
        {
            bool opened = !printer.IsPortOpen; // the port is left as it was found
            try
            {
                if (sender == this)
                {
                    ReadDIP();
                }
                else if (sender == btnWrite)
                {
                    // Example: cutter on, buzzer off, density index 2 and baud index 3 give 0x01 |
                    // 0x08 | 0x30 = 0x39.
                    byte dip = (byte)((chkCutter.Checked ? 0x01 : 0) | (chkBuzzer.Checked ? 0x02 : 0) | cboDensity.SelectedIndex << 2 | cboBaudRate.SelectedIndex << 4);
                    if (dip == bRead)
                    {
                        MessageBox.Show(MyResources.SettingNoModify);
                        return;
                    }
                    byte[] cmd = BasePrinter.Engineering(0xF3, 0x64, dip);
                    printer.WriteData(cmd, cmd.Length);
                    // ReadDIP runs first and refreshes the controls with what the printer now
                    // holds. A failed read shows its own message before the failure one.
                    MessageBox.Show(ReadDIP() && bRead == dip ? MyResources.writeDIPSuccess : MyResources.writeDIPFailure);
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
                // Closes the port only when it was closed on entry.
                if (opened)
                    printer.ClosePort();
            }
        }

        private bool ReadDIP()
        {
            byte[] cmd = BasePrinter.Engineering(0xF3, 0x44);
            byte[] answer = new byte[1];
            printer.WriteData(cmd, cmd.Length);
            if (printer.ReadData(ref answer) != 1)
            {
                MessageBox.Show(MyResources.readDIPFailure);
                return false;
            }
            bRead = answer[0];
            chkCutter.Checked = (bRead & 0x01) != 0;
            chkBuzzer.Checked = (bRead & 0x02) != 0;
            // Two-bit fields, the inverse of the packing on Write, so each index is 0 to 3.
            cboDensity.SelectedIndex = bRead >> 2 & 0x03;
            cboBaudRate.SelectedIndex = bRead >> 4 & 0x03;
            btnWrite.Enabled = true;
            return true;
        }

        private void InitializeComponent()
        {
            this.chkCutter = new System.Windows.Forms.CheckBox();
            this.chkBuzzer = new System.Windows.Forms.CheckBox();
            this.cboDensity = new System.Windows.Forms.ComboBox();
            this.cboBaudRate = new System.Windows.Forms.ComboBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.chkCutter.Name = "chkCutter";
            this.chkCutter.Text = "Cutter";
            this.chkCutter.Location = new Point(12, 12);
            this.chkBuzzer.Name = "chkBuzzer";
            this.chkBuzzer.Text = "Buzzer";
            this.chkBuzzer.Location = new Point(130, 12);
            this.Controls.Add(new Label { Text = "Density", Location = new Point(12, 48), Size = new Size(90, 20) });
            this.cboDensity.Name = "cboDensity";
            this.cboDensity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDensity.Items.AddRange(new object[] { "1", "2", "3", "4" });
            this.cboDensity.Location = new Point(110, 45);
            this.Controls.Add(new Label { Text = "Baud rate", Location = new Point(12, 78), Size = new Size(90, 20) });
            this.cboBaudRate.Name = "cboBaudRate";
            this.cboBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "115200" });
            this.cboBaudRate.Location = new Point(110, 75);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Text = "Write";
            this.btnWrite.Enabled = false;
            this.btnWrite.Location = new Point(104, 112);
            this.btnWrite.Click += new System.EventHandler(this.Do);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Location = new Point(185, 112);
            this.btnClose.Click += new System.EventHandler(this.Do);
            this.ClientSize = new Size(275, 150);
            this.Controls.AddRange(new Control[] { chkCutter, chkBuzzer, cboDensity, cboBaudRate, btnWrite, btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DIP Setting";
            this.Load += new System.EventHandler(this.Do);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chkCutter;
        private System.Windows.Forms.CheckBox chkBuzzer;
        private System.Windows.Forms.ComboBox cboDensity;
        private System.Windows.Forms.ComboBox cboBaudRate;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnClose;
    }
}
