using System;
using System.Drawing;
using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// The software DIP switches, one byte: 0x01 cutter, 0x02 buzzer, bits 2-3 density, bits 4-5 baud rate.
    /// P E5 44 answers (1 when the DIP switches are hardware, the byte); P E5 64 + byte writes it, answered 0 done, 1 refused.
    /// </summary>
    public class FormSetingDIP : Form
    {
        private BasePrinter printer;

        public FormSetingDIP()
        {
            InitializeComponent();
        }

        public void SetPrinter(BasePrinter print)
        {
            printer = print;
        }

        private void Do(object sender, EventArgs e)
        {
            try
            {
                if (sender == btnRead)
                {
                    byte[] cmd = BasePrinter.Engineering(0xE5, 0x44);
                    printer.WriteData(cmd, cmd.Length);
                    byte[] answer = new byte[2];
                    if (printer.ReadData(ref answer) != 2)
                    {
                        MessageBox.Show(MyResources.readDIPFailure);
                        return;
                    }
                    // Write starts disabled and is enabled only by a read whose first byte is 0
                    // (software switches). A failed or hardware read keeps it off.
                    btnWrite.Enabled = answer[0] == 0;
                    if (answer[0] != 0)
                    {
                        MessageBox.Show(MyResources.isHardWareDIP);
                        return;
                    }
                    chkCutter.Checked = (answer[1] & 0x01) != 0;
                    chkBuzzer.Checked = (answer[1] & 0x02) != 0;
                    // Each two-bit field indexes its combo list directly. For example, 0x26 gives
                    // cutter off, buzzer on, density 1 (Normal) and baud index 2 (38400).
                    cmbDensity.SelectedIndex = (answer[1] >> 2) & 0x03;
                    cmbBaudRate.SelectedIndex = (answer[1] >> 4) & 0x03;
                    MessageBox.Show(MyResources.readDIPSuccess);
                }
                else if (sender == btnWrite)
                {
                    // The whole byte is rebuilt, so bits 6-7 are always sent as 0. Both
                    // SelectedIndex values are 0-3 after a read, which fits each field's two bits.
                    byte dip = (byte)((chkCutter.Checked ? 0x01 : 0) | (chkBuzzer.Checked ? 0x02 : 0)
                        | cmbDensity.SelectedIndex << 2 | cmbBaudRate.SelectedIndex << 4);
                    byte[] cmd = BasePrinter.Engineering(0xE5, 0x64, dip);
                    printer.WriteData(cmd, cmd.Length);
                    byte[] ack = new byte[1];
                    // The one-byte answer is 0 when written and anything else when refused. No
                    // answer gets its own failure message.
                    if (printer.ReadData(ref ack) != 1)
                    {
                        MessageBox.Show(MyResources.writeDIPFailure1);
                    }
                    else
                    {
                        MessageBox.Show(ack[0] == 0 ? MyResources.writeDIPSuccess : MyResources.writeDIPFailure);
                    }
                }
                else if (sender == btnClose)
                {
                    Close();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        private void InitializeComponent()
        {
            this.chkCutter = new CheckBox();
            this.chkBuzzer = new CheckBox();
            this.lblDensity = new Label();
            this.cmbDensity = new ComboBox();
            this.lblBaudRate = new Label();
            this.cmbBaudRate = new ComboBox();
            this.btnRead = new Button();
            this.btnWrite = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // chkCutter
            // 
            this.chkCutter.Location = new Point(12, 12);
            this.chkCutter.Name = "chkCutter";
            this.chkCutter.Size = new Size(200, 22);
            this.chkCutter.Text = "Auto cutter";
            // 
            // chkBuzzer
            // 
            this.chkBuzzer.Location = new Point(12, 40);
            this.chkBuzzer.Name = "chkBuzzer";
            this.chkBuzzer.Size = new Size(200, 22);
            this.chkBuzzer.Text = "Buzzer";
            // 
            // lblDensity
            // 
            this.lblDensity.Location = new Point(12, 73);
            this.lblDensity.Name = "lblDensity";
            this.lblDensity.Size = new Size(110, 20);
            this.lblDensity.Text = "Print density";
            // 
            // cmbDensity
            // 
            this.cmbDensity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDensity.Items.AddRange(new object[] { "Light", "Normal", "Dark", "Darkest" });
            this.cmbDensity.Location = new Point(130, 70);
            this.cmbDensity.Name = "cmbDensity";
            this.cmbDensity.Size = new Size(150, 21);
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Location = new Point(12, 103);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new Size(110, 20);
            this.lblBaudRate.Text = "Baud rate";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "115200" });
            this.cmbBaudRate.Location = new Point(130, 100);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new Size(150, 21);
            // 
            // btnRead
            // 
            this.btnRead.Location = new Point(12, 140);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new Size(90, 28);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new EventHandler(this.Do);
            // 
            // btnWrite
            // 
            this.btnWrite.Enabled = false;
            this.btnWrite.Location = new Point(108, 140);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new Size(90, 28);
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new EventHandler(this.Do);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(204, 140);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.Do);
            // 
            // FormSetingDIP
            // 
            this.ClientSize = new Size(306, 180);
            this.Controls.Add(this.chkCutter);
            this.Controls.Add(this.chkBuzzer);
            this.Controls.Add(this.lblDensity);
            this.Controls.Add(this.cmbDensity);
            this.Controls.Add(this.lblBaudRate);
            this.Controls.Add(this.cmbBaudRate);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetingDIP";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DIP switches";
            this.ResumeLayout(false);
        }

        private CheckBox chkCutter;
        private CheckBox chkBuzzer;
        private Label lblDensity;
        private ComboBox cmbDensity;
        private Label lblBaudRate;
        private ComboBox cmbBaudRate;
        private Button btnRead;
        private Button btnWrite;
        private Button btnClose;
    }
}
