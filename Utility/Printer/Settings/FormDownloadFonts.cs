/*
 * Reads a chosen file, builds the header for its kind and sends both to the printer through the
 * static SendFile, moving the progress bar after each packet. The transfer runs on the UI thread,
 * so the progress callback pumps events with Application.DoEvents. That lets a Stop click set the
 * stopping flag, which the callback then returns to end the loop. The port is closed after every
 * attempt.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JalnoTra;

namespace BRITETO.Printer.Settings
{
    /// <summary>
    /// Sends a file to the printer in packets: a font (type ""), RFID data ("RFID"), the Ethernet web page ("WebPage"),
    /// or a TSC font (isTSC: DOWNLOAD F,"NAME",size, + data). ESC kinds: P + 66 font / 72 RFID / 77 web page + the length (4 bytes, low first) + data.
    /// Firmware ("DFU", FormDFUUpdata) goes without a header.
    /// </summary>
    public class FormDownloadFonts : Form
    {
        private BasePrinter printer;
        private string type;
        private bool isTSC;
        /// <summary>
        /// Set by Stop and read by the progress callback; cleared at each Start.
        /// </summary>
        private bool stopping;

        public FormDownloadFonts(BasePrinter printer, string type = "", bool isTSC = false)
        {
            this.printer = printer;
            this.type = type;
            this.isTSC = isTSC;
            // type must be set before this call, as InitializeComponent picks the window title
            // from it.
            InitializeComponent();
        }

        /// <summary>1024 for OnePackegIs1024 models, 512 for the other DFUPacketSize512 ones, else 4096.</summary>
        public static int PacketSize(string model)
        {
            // The trailing comma keeps a name that is only the start of a listed name from
            // matching. The 1024 list is checked first, so a model in both lists gets 1024.
            return GlobalConst.OnePackegIs1024.Contains(model + ",") ? 1024 : GlobalConst.DFUPacketSize512.Contains(model + ",") ? 512 : 4096;
        }

        /// <summary>
        /// Writes header, then data in packets of packetSize bytes with delayMs after each. progress gets the number of packets
        /// sent so far and returns false to stop. True when all the data was sent.
        /// </summary>
        public static bool SendFile(BasePrinter printer, byte[] header, byte[] data, int packetSize, int delayMs, Func<int, bool> progress)
        {
            printer.WriteData(header, header.Length);
            // Example: 10000 bytes in packets of 4096 go as 4096, 4096 and 1808, with progress
            // told 1, 2, 3. Empty data sends only the header and returns true without calling
            // progress.
            for (int sent = 0, packets = 1; sent < data.Length; sent += packetSize, packets++)
            {
                byte[] packet = new byte[Math.Min(packetSize, data.Length - sent)];
                Array.Copy(data, sent, packet, 0, packet.Length);
                printer.WriteData(packet, packet.Length);
                // progress runs after the write, so a stop takes effect only once the current
                // packet has gone, and the delay is then skipped.
                if (!progress(packets)) return false;
                Thread.Sleep(delayMs);
            }
            return true;
        }

        private void Do(object sender, EventArgs e)
        {
            if (sender == btnBrowse)
            {
                OpenFileDialog dialog = new OpenFileDialog { Filter = MyResources.allFile };
                if (dialog.ShowDialog(this) == DialogResult.OK) txtFile.Text = dialog.FileName;
            }
            else if (sender == btnStop)
            {
                stopping = true;
            }
            else if (sender == btnStart)
            {
                if (txtFile.Text.Trim() == "")
                {
                    MessageBox.Show(MyResources.choiceFile);
                    return;
                }
                byte[] data;
                try
                {
                    data = File.ReadAllBytes(txtFile.Text.Trim());
                }
                catch (OutOfMemoryException)
                {
                    MessageBox.Show(MyResources.ReadFileOutMemory1);
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MyResources.loadFileError + ex.Message);
                    return;
                }
                string model = printer.ModelName + ",";
                // For TSC the name is the file name without its folder and the length is decimal
                // text, e.g. DOWNLOAD F,"A.TTF",1234,. BitConverter gives the length in the
                // machine's byte order.
                byte[] header = type == "DFU" ? new byte[0] : isTSC
                    ? Encoding.ASCII.GetBytes("DOWNLOAD F,\"" + Path.GetFileName(txtFile.Text.Trim()) + "\"," + data.Length + ",")
                    : printer.UnionArray(BasePrinter.Engineering(type == "RFID" ? (byte)0x72 : type == "WebPage" ? (byte)0x77 : (byte)0x66),
                        BitConverter.GetBytes(data.Length));
                bool delay = (type == "WebPage" ? GlobalConst.PPTII_ADownloadWebPageDelay : GlobalConst.PPTII_ADownloadFontsDelay).Contains(model);
                // For DFU the 512 list wins even over the 1024 list used by PacketSize.
                int packetSize = type == "DFU" && GlobalConst.DFUPacketSize512.Contains(model) ? 512 : PacketSize(printer.ModelName);
                // Packets are rounded up: 10000 bytes at 4096 gives 3. Max keeps the bar valid for
                // an empty file.
                progressBar1.Maximum = Math.Max(1, (data.Length + packetSize - 1) / packetSize);
                progressBar1.Value = 0;
                stopping = false;
                btnStart.Enabled = false;
                try
                {
                    // No completion message is shown when the callback returned false after Stop.
                    if (SendFile(printer, header, data, packetSize, delay ? 100 : 0, n => { progressBar1.Value = n; Application.DoEvents(); return !stopping; }))
                    {
                        MessageBox.Show(MyResources.complete);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    printer.ClosePort();
                    btnStart.Enabled = true;
                }
            }
        }

        private void InitializeComponent()
        {
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.txtFile.Location = new System.Drawing.Point(12, 14);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(300, 21);
            this.btnBrowse.Location = new System.Drawing.Point(318, 12);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(40, 25);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.Do);
            this.progressBar1.Location = new System.Drawing.Point(12, 48);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(346, 20);
            this.btnStart.Location = new System.Drawing.Point(182, 80);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(85, 27);
            this.btnStart.Text = MyResources.btnStart;
            this.btnStart.Click += new System.EventHandler(this.Do);
            this.btnStop.Location = new System.Drawing.Point(273, 80);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(85, 27);
            this.btnStop.Text = MyResources.btnStop;
            this.btnStop.Click += new System.EventHandler(this.Do);
            this.ClientSize = new System.Drawing.Size(370, 119);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDownloadFonts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = type == "RFID" ? "RFID" : type == "WebPage" ? "Web Page" : type == "DFU" ? "Firmware Update" : "Font Download";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
    }
}
