using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// The Ethernet board's settings. P E6 45 reads 21 bytes: IP 4, mask 4, gateway 4, MAC 6, DHCP 1, server port 2 (low byte first);
    /// P E6 65 + those 21 bytes writes them. This form edits IP, mask and gateway (the MAC only with IsRAD);
    /// FormServerSettingEthernet adds the server board's DHCP and port.
    /// </summary>
    public class FormSettingEthernet : Form
    {
        protected BasePrinter printer;
        protected byte[] settings = new byte[21];

        public FormSettingEthernet()
        {
            InitializeComponent();
        }

        /// <summary>R&amp;D may change the MAC address.</summary>
        public bool IsRAD
        {
            get { return !txtMAC.ReadOnly; }
            set { txtMAC.ReadOnly = !value; }
        }

        public void SetPrinter(BasePrinter print)
        {
            printer = print;
        }

        private void Do(object sender, EventArgs e)
        {
            // True when the port was closed on entry; finally closes it only then, leaving the
            // port as it was found.
            bool opened = !printer.IsPortOpen;
            try
            {
                // The form's Load event also arrives here with the form as sender, so opening
                // reads at once.
                if (sender == btnRead || sender == this)
                {
                    byte[] board = new byte[1];
                    printer.WriteData(new byte[] { 0x12, 0x43, 0x42 }, 3);
                    printer.ReadData(ref board);
                    string[] boards = { MyResources.EthernetBoard1, MyResources.EthernetBoard2, MyResources.EthernetBoard3, MyResources.EthernetBoard4 };
                    // Only 0x10 to 0x13 name a board, e.g. 0x12 picks the third; anything else
                    // shows no board.
                    lblBoard.Text = board[0] >= 0x10 && board[0] <= 0x13 ? boards[board[0] - 0x10] : MyResources.nOInterFaceBoard;

                    byte[] cmd = BasePrinter.Engineering(0xE6, 0x45);
                    byte[] read = new byte[settings.Length];
                    printer.WriteData(cmd, cmd.Length);
                    if (printer.ReadData(ref read) != read.Length)
                    {
                        MessageBox.Show(MyResources.ReciveDataError);
                        return;
                    }
                    // settings is replaced only by a full 21-byte answer, so a short read keeps
                    // the previous values.
                    settings = read;
                    ShowSettings();
                }
                else if (sender == btnWrite)
                {
                    if (!TakeSettings())
                    {
                        return;
                    }
                    // This class does not edit bytes 18 to 20 (DHCP and port); they are sent back
                    // as last read.
                    byte[] cmd = printer.UnionArray(BasePrinter.Engineering(0xE6, 0x65), settings);
                    printer.WriteData(cmd, cmd.Length);
                    MessageBox.Show(MyResources.SavingSettingOK);
                }
                else if (sender == btnClose)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (opened)
                {
                    printer.ClosePort();
                }
            }
        }

        protected virtual void ShowSettings()
        {
            txtIP.Text = string.Join(".", settings.Take(4));
            txtMask.Text = string.Join(".", settings.Skip(4).Take(4));
            txtGateway.Text = string.Join(".", settings.Skip(8).Take(4));
            txtMAC.Text = BitConverter.ToString(settings, 12, 6).Replace('-', ':');
        }

        /// <summary>Puts the fields into settings; false (after a message) when one does not parse.</summary>
        protected virtual bool TakeSettings()
        {
            // && stops at the first bad field, so only one message shows; fields before it are
            // already copied into settings.
            return Take(lblIP, txtIP, '.', NumberStyles.None, 0, 4) && Take(lblMask, txtMask, '.', NumberStyles.None, 4, 4)
                && Take(lblGateway, txtGateway, '.', NumberStyles.None, 8, 4) && Take(lblMAC, txtMAC, ':', NumberStyles.AllowHexSpecifier, 12, 6);
        }

        /// <summary>count numbers separated by separator into settings at offset, or a message naming the field.</summary>
        protected bool Take(Label label, TextBox box, char separator, NumberStyles style, int offset, int count)
        {
            string[] parts = box.Text.Trim().Split(separator);
            byte[] values = new byte[count];
            for (int i = 0; i < count; i++)
            {
                // With NumberStyles.None only decimal 0 to 255 parses; the hex style reads e.g. 1A
                // as 26, with no 0x prefix.
                if (parts.Length != count || !byte.TryParse(parts[i], style, CultureInfo.InvariantCulture, out values[i]))
                {
                    MessageBox.Show(label.Text + " \"" + box.Text + "\" is not valid.");
                    return false;
                }
            }
            // Copied only when every part parsed, so a bad field leaves its own bytes unchanged.
            values.CopyTo(settings, offset);
            return true;
        }

        private void InitializeComponent()
        {
            this.lblBoard = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblMask = new System.Windows.Forms.Label();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.lblGateway = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.lblMAC = new System.Windows.Forms.Label();
            this.txtMAC = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblBoard.Location = new System.Drawing.Point(12, 12);
            this.lblBoard.Name = "lblBoard";
            this.lblBoard.Size = new System.Drawing.Size(240, 20);
            this.lblIP.Location = new System.Drawing.Point(12, 43);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(95, 20);
            this.lblIP.Text = "IP address";
            this.txtIP.Location = new System.Drawing.Point(110, 40);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(140, 20);
            this.lblMask.Location = new System.Drawing.Point(12, 71);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(95, 20);
            this.lblMask.Text = "Subnet mask";
            this.txtMask.Location = new System.Drawing.Point(110, 68);
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(140, 20);
            this.lblGateway.Location = new System.Drawing.Point(12, 99);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(95, 20);
            this.lblGateway.Text = "Gateway";
            this.txtGateway.Location = new System.Drawing.Point(110, 96);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(140, 20);
            this.lblMAC.Location = new System.Drawing.Point(12, 127);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.Size = new System.Drawing.Size(95, 20);
            this.lblMAC.Text = "MAC address";
            this.txtMAC.Location = new System.Drawing.Point(110, 124);
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.ReadOnly = true;
            this.txtMAC.Size = new System.Drawing.Size(140, 20);
            this.btnRead.Location = new System.Drawing.Point(270, 38);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(80, 25);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.Do);
            this.btnWrite.Location = new System.Drawing.Point(270, 68);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(80, 25);
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.Do);
            this.btnClose.Location = new System.Drawing.Point(270, 98);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.Do);
            this.ClientSize = new System.Drawing.Size(364, 160);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblBoard, this.lblIP, this.txtIP, this.lblMask, this.txtMask,
                this.lblGateway, this.txtGateway, this.lblMAC, this.txtMAC, this.btnRead, this.btnWrite, this.btnClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettingEthernet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ethernet";
            this.Load += new System.EventHandler(this.Do);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBoard;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblMask;
        private System.Windows.Forms.TextBox txtMask;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Label lblMAC;
        private System.Windows.Forms.TextBox txtMAC;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnClose;
    }
}
