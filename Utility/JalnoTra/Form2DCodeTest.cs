/*
 * Sends the typed text to the printer as a QR code or PDF417 symbol using ESC/POS GS ( k commands.
 * SetPrinter must be called before printing. It looks up the model name in the GlobalConst
 * capability lists to decide which symbol choices are shown. Print builds a single byte array and
 * writes it: centre the line, set up the symbol, store the data, print it, then restore left
 * alignment. It then feeds three lines and cuts, unless the model is in the no-cut list. Failures
 * go to CurrentProvider.ExceptionHandler.
 */
using System;
using System.Windows.Forms;

namespace JalnoTra
{
    /// <summary>
    /// Prints a QR code or a PDF417 of the typed text (GS ( k), as the model has them.
    /// </summary>
    public class Form2DCodeTest : Form
    {
        private BRITETO.Printer.BasePrinter printer;

        public Form2DCodeTest()
        {
            InitializeComponent();
        }

        public void SetPrinter(BRITETO.Printer.BasePrinter printer)
        {
            this.printer = printer;
            // The model name is searched for with a trailing comma in the GlobalConst lists.
            string model = printer.ModelName + ",";
            rbQRCode.Visible = rbQRCode.Checked = BRITETO.Printer.GlobalConst.NCapQRCode.IndexOf(model) == -1;
            rbPDF417.Visible = BRITETO.Printer.GlobalConst.CapPDF417.IndexOf(model) != -1;
            // PDF417 is preselected only when QR is hidden. If the model offers neither, neither
            // button is checked and Do prints nothing.
            rbPDF417.Checked = !rbQRCode.Visible && rbPDF417.Visible;
        }

        private void Do(object sender, EventArgs e)
        {
            try
            {
                if (txtCode.Text.Length == 0)
                {
                    MessageBox.Show(MyResources.can_tBeNull);
                    return;
                }
                if (!rbQRCode.Checked && !rbPDF417.Checked)
                {
                    return;
                }
                byte[] text = FormPrintTextTest.PrinterEncoding().GetBytes(txtCode.Text);
                // The cn byte selects the symbol type for the store and print commands: 0x31 for
                // QR, 0x30 for PDF417.
                byte cn = rbQRCode.Checked ? (byte)0x31 : (byte)0x30;
                // The two length bytes count cn, fn and m plus the data. For example, 10 bytes of
                // text give n = 13, sent as 0x0D 0x00.
                int n = text.Length + 3;
                byte[] cmd = rbQRCode.Checked
                    ? new byte[] { 0x1B, 0x61, 0x01,
                        0x1D, 0x28, 0x6B, 0x04, 0x00, 0x31, 0x41, 0x32, 0x00,  // 165: model 2
                        0x1D, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x43, 0x06,        // 167: module size 6
                        0x1D, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x45, 0x31 }       // 169: error correction M
                    : new byte[] { 0x1B, 0x61, 0x01,
                        0x1D, 0x28, 0x6B, 0x03, 0x00, 0x30, 0x43, 0x03 };      // 67: module width 3
                cmd = printer.UnionArray(cmd, new byte[] { 0x1D, 0x28, 0x6B, (byte)n, (byte)(n >> 8), cn, 0x50, 0x30 }); // 180 / 80: store
                cmd = printer.UnionArray(cmd, text);
                // After the print command, a line feed ends the symbol line and ESC a 0 sets
                // alignment back to left.
                cmd = printer.UnionArray(cmd, new byte[] { 0x1D, 0x28, 0x6B, 0x03, 0x00, cn, 0x51, 0x30, 0x0A, 0x1B, 0x61, 0x00 }); // 181 / 81: print
                printer.WriteData(cmd, cmd.Length);
                printer.FeedLine(3);
                if (BRITETO.Printer.GlobalConst.NIsbtnCutPaper10Times.IndexOf(printer.ModelName + ",") == -1)
                {
                    printer.CutPaper();
                }
            }
            catch (Exception err)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, err);
            }
        }

        private void InitializeComponent()
        {
            this.txtCode = new System.Windows.Forms.TextBox();
            this.rbQRCode = new System.Windows.Forms.RadioButton();
            this.rbPDF417 = new System.Windows.Forms.RadioButton();
            this.btnPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // txtCode
            this.txtCode.Location = new System.Drawing.Point(12, 12);
            this.txtCode.Multiline = true;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(360, 80);
            // rbQRCode
            this.rbQRCode.Checked = true;
            this.rbQRCode.Location = new System.Drawing.Point(12, 102);
            this.rbQRCode.Name = "rbQRCode";
            this.rbQRCode.Size = new System.Drawing.Size(90, 24);
            this.rbQRCode.Text = "QR Code";
            // rbPDF417
            this.rbPDF417.Location = new System.Drawing.Point(110, 102);
            this.rbPDF417.Name = "rbPDF417";
            this.rbPDF417.Size = new System.Drawing.Size(90, 24);
            this.rbPDF417.Text = "PDF417";
            // btnPrint
            this.btnPrint.Location = new System.Drawing.Point(282, 100);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 28);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.Do);
            // Form2DCodeTest
            this.ClientSize = new System.Drawing.Size(384, 140);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.rbQRCode);
            this.Controls.Add(this.rbPDF417);
            this.Controls.Add(this.btnPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2DCodeTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "2D code test";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.RadioButton rbQRCode;
        private System.Windows.Forms.RadioButton rbPDF417;
        private System.Windows.Forms.Button btnPrint;
    }
}
