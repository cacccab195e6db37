/*
 * Reads the printer's status bytes when the form opens and on each Refresh, and lists what they
 * mean in the label, one finding per line. Do picks the query by the protocol number set through
 * WhichProtocol and sends it with Ask. It then tests single bits with Add and the paper bits with
 * Paper, which always adds exactly one paper line, last. SetPrinter and WhichProtocol must be set
 * before the form is shown, because Load already runs Do. A short answer makes Ask throw, and the
 * label then keeps its earlier text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalnoTra
{
    /// <summary>
    /// Asks the printer's status (ESC DLE EOT 1..4, TSC ESC ! ?, STAR ESC ACK SOH) and shows it in words.
    /// </summary>
    public class FormPrinterStatus : Form
    {
        private const int TSC_PROTOCOL = 1;
        private const int STAR_PROTOCOL = 2;

        private BRITETO.Printer.BasePrinter printer;
        /// <summary>
        /// Stays 0 until set, which selects the last branch: four one-byte queries.
        /// </summary>
        private int whichProtocol = 0;

        public FormPrinterStatus()
        {
            InitializeComponent();
        }

        public int WhichProtocol
        {
            set { whichProtocol = value; }
        }

        public void SetPrinter(BRITETO.Printer.BasePrinter printer)
        {
            this.printer = printer;
        }

        private void Do(object sender, EventArgs e)
        {
            try
            {
                List<string> words = new List<string>();
                if (whichProtocol == TSC_PROTOCOL)
                {
                    byte[] st = Ask(new byte[] { 0x1B, 0x21, 0x3F }, 1);
                    Add(words, st[0] & 0x01, MyResources.coverIsOpen);
                    Add(words, st[0] & 0x82, MyResources.printerError);     // paper jam, other error
                    Add(words, st[0] & 0x10, MyResources.printerIsOffline); // pause
                    Paper(words, st[0] & 0x04, 0);
                }
                else if (whichProtocol == STAR_PROTOCOL)
                {
                    // Four bytes are read, but only st[1] to st[3] are tested.
                    byte[] st = Ask(new byte[] { 0x1B, 0x06, 0x01 }, 4);
                    Add(words, st[1] & 0x08, MyResources.printerIsOffline);
                    Add(words, st[1] & 0x20, MyResources.coverIsOpen);
                    Add(words, st[2] & 0x08, MyResources.cutterError);
                    Add(words, st[2] & 0x20, MyResources.unRecoverableError);
                    Add(words, st[2] & 0x40, MyResources.StoppedTooHot);
                    Paper(words, st[3] & 0x08, st[3] & 0x04);
                }
                else
                {
                    // Five slots, so each answer lands at the index of the query number n that
                    // asked for it; st[0] stays unused.
                    byte[] st = new byte[5];
                    for (byte n = 1; n <= 4; n++)
                    {
                        st[n] = Ask(new byte[] { 0x10, 0x04, n }, 1)[0];
                    }
                    Add(words, st[1] & 0x08, MyResources.printerIsOffline);
                    Add(words, st[2] & 0x04, MyResources.coverIsOpen);
                    Add(words, st[2] & 0x08, MyResources.pressedFeedButton);
                    Add(words, st[3] & 0x08, MyResources.cutterError);
                    Add(words, st[3] & 0x20, MyResources.unRecoverableError);
                    Add(words, st[3] & 0x40, MyResources.automaticallyRecoverableError);
                    // No paper outranks near end: st[4] = 0x0C gives paperNearEnd, while 0x6C
                    // gives noPaper.
                    Paper(words, st[4] & 0x60, st[4] & 0x0C);
                }
                lblStatus.Text = string.Join(Environment.NewLine, words);
            }
            catch (Exception err)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, err);
            }
        }

        private byte[] Ask(byte[] query, int count)
        {
            byte[] answer = new byte[count];
            printer.WriteData(query, query.Length);
            // Fewer than count bytes is an error. The exception reaches Do's catch and its
            // handler, so no partial status is shown.
            if (printer.ReadData(ref answer, 0, count) < count)
            {
                throw new Exception(MyResources.ReciveDataError);
            }
            return answer;
        }

        private static void Add(List<string> words, int bit, string word)
        {
            // bit is the masked byte, so any nonzero result counts; a two-bit mask like 0x82
            // triggers on either bit.
            if (bit != 0) words.Add(word);
        }

        private static void Paper(List<string> words, int noPaper, int nearEnd)
        {
            words.Add(noPaper != 0 ? MyResources.noPaper : nearEnd != 0 ? MyResources.paperNearEnd : MyResources.paperAdquate);
        }

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // lblStatus
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(260, 110);
            // btnRefresh
            this.btnRefresh.Location = new System.Drawing.Point(97, 130);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 28);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.Do);
            // FormPrinterStatus
            this.ClientSize = new System.Drawing.Size(284, 170);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnRefresh);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrinterStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer status";
            this.Load += new System.EventHandler(this.Do);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnRefresh;
    }
}
