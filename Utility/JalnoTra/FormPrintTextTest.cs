/*
 * Sends what the user types to the printer given by SetPrinter when Print is clicked. With the Hex
 * box checked, the text is parsed into raw bytes and written unchanged whatever the protocol.
 * Otherwise protocol 1 wraps each line in a label program, and any other protocol gets the text
 * plus a newline, three line feeds and, for most models, a cut. Text is encoded with
 * PrinterEncoding. SetPrinter and the IsESC setter must run before a click, because Do uses both.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace JalnoTra
{
    /// <summary>
    /// Prints the text the user types (a TSC label where TSC), or sends bytes typed in hex as they are.
    /// </summary>
    public class FormPrintTextTest : Form
    {
        private const int TSC_PROTOCOL = 1;

        private BRITETO.Printer.BasePrinter printer;
        /// <summary>
        /// Protocol number written through IsESC. It stays 0 until set, and 0 takes the plain-text
        /// path.
        /// </summary>
        private int protocol = 0;

        public FormPrintTextTest()
        {
            InitializeComponent();
        }

        /// <summary>The printer's protocol: 0 ESC, 1 TSC, 2 STAR.</summary>
        public int IsESC
        {
            set { protocol = value; }
        }

        public void SetPrinter(BRITETO.Printer.BasePrinter printer)
        {
            this.printer = printer;
        }

        /// <summary>The printers' Chinese encoding, GB18030; the system default where it is missing.</summary>
        internal static Encoding PrinterEncoding()
        {
            // GetEncoding throws when no GB18030 encoding is available, so the catch falls back to
            // the default encoding instead of failing the print.
            try
            {
                return Encoding.GetEncoding("GB18030");
            }
            catch (Exception)
            {
                return Encoding.Default;
            }
        }

        private void Do(object sender, EventArgs e)
        {
            try
            {
                // An empty box stops both modes before anything is written.
                if (txtText.Text.Length == 0)
                {
                    MessageBox.Show(MyResources.can_tBeNull);
                    return;
                }
                byte[] data;
                if (chkHex.Checked)
                {
                    // Spaces, commas and line breaks all separate tokens, and empty tokens are
                    // dropped, so "1B,40\r\n0A" gives the three bytes 0x1B, 0x40 and 0x0A.
                    string[] hex = txtText.Text.Split(new char[] { ' ', ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    data = new byte[hex.Length];
                    for (int i = 0; i < hex.Length; i++)
                    {
                        // Each token must fit in one byte: "100" or "G1" fails, and the whole send
                        // is abandoned before any byte reaches the printer.
                        if (!byte.TryParse(hex[i], NumberStyles.HexNumber, null, out data[i]))
                        {
                            MessageBox.Show(MyResources.enterNumbers);
                            return;
                        }
                    }
                    printer.WriteData(data, data.Length);
                    MessageBox.Show(MyResources.hexSendSuccess);
                    return;
                }
                // Hex mode has already returned, so only typed text reaches the protocol choice.
                if (protocol == TSC_PROTOCOL)
                {
                    string label = "SIZE 60 mm,40 mm\r\nGAP 2 mm,0 mm\r\nCLS\r\n";
                    for (int i = 0; i < txtText.Lines.Length; i++)
                    {
                        label += "TEXT 20," + (20 + i * 30) + ",\"TSS24.BF2\",0,1,1,\"" + txtText.Lines[i].Replace("\"", "\\[\"]") + "\"\r\n";
                    }
                    data = PrinterEncoding().GetBytes(label + "PRINT 1,1\r\n");
                    printer.WriteData(data, data.Length);
                }
                else
                {
                    data = PrinterEncoding().GetBytes(txtText.Text + "\n");
                    printer.WriteData(data, data.Length);
                    printer.FeedLine(3);
                    // The model name plus a comma is searched for in that list string, so a name
                    // that is only the start of a listed name does not match. A model found there
                    // gets no cut.
                    if (BRITETO.Printer.GlobalConst.NIsbtnCutPaper10Times.IndexOf(printer.ModelName + ",") == -1)
                    {
                        printer.CutPaper();
                    }
                }
                MessageBox.Show(MyResources.textSendSuccess);
            }
            catch (Exception err)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, err);
            }
        }

        private void InitializeComponent()
        {
            this.txtText = new System.Windows.Forms.TextBox();
            this.chkHex = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // txtText
            this.txtText.Location = new System.Drawing.Point(12, 12);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.Size = new System.Drawing.Size(360, 120);
            // chkHex
            this.chkHex.Location = new System.Drawing.Point(12, 142);
            this.chkHex.Name = "chkHex";
            this.chkHex.Size = new System.Drawing.Size(200, 24);
            this.chkHex.Text = "Hex (e.g. 1B 40 0A)";
            // btnPrint
            this.btnPrint.Location = new System.Drawing.Point(282, 140);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 28);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.Do);
            // FormPrintTextTest
            this.ClientSize = new System.Drawing.Size(384, 180);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.chkHex);
            this.Controls.Add(this.btnPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrintTextTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print text";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.CheckBox chkHex;
        private System.Windows.Forms.Button btnPrint;
    }
}
