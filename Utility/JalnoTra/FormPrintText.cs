/*
 * Prints a styled sample receipt in English (ASCII) or Chinese (GB18030), chosen once in the
 * constructor. Print calls Receipt, which turns every sample line into a block of style commands
 * followed by the encoded text, and writes the whole array in one call. Close closes the form.
 * Errors are shown after the print-error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// The complex test print: a sample in the printer's text styles with a barcode, English or Chinese (GB18030).
    /// Each sample line is "styles|text": C center, R right, W double size, B bold, U underline, I inverse, K a CODE128 barcode of the text.
    /// </summary>
    public class FormPrintText : Form
    {
        private BasePrinter printer;
        private bool isUS;
        private string[] sample;

        public FormPrintText(bool isUS)
        {
            this.isUS = isUS;
            // Must run before InitializeComponent, which fills the read-only text box from the
            // text part of each sample line.
            sample = Sample(isUS);
            InitializeComponent();
        }

        public void SetPrinter(BasePrinter printer)
        {
            this.printer = printer;
        }

        /// <summary>The sample lines: one line of each style.</summary>
        protected virtual string[] Sample(bool isUS)
        {
            return isUS
                ? new[] { "CW|STYLE TEST", "|Normal text", "B|Bold text", "U|Underlined text", "I|Inverse text", "W|Double size", "R|Right aligned", "CK|1234567890" }
                : new[] { "CW|字体测试", "|正常字体", "B|粗体字", "U|下划线", "I|反白打印", "W|倍高倍宽", "R|右对齐", "CK|1234567890" };
        }

        /// <summary>ESC @, FS & for Chinese, each line in its styles (ESC a, ESC !, ESC E, ESC -, GS B) or as a barcode (GS k), feed and cut.</summary>
        private byte[] Receipt()
        {
            Encoding encoding = isUS ? Encoding.ASCII : Encoding.GetEncoding("GB18030");
            List<byte> data = new List<byte> { 0x1B, 0x40 };
            // FS . cancels Chinese character mode for English, and FS & selects it for the GB18030
            // text.
            data.AddRange(isUS ? new byte[] { 0x1C, 0x2E } : new byte[] { 0x1C, 0x26 });
            foreach (string line in sample)
            {
                // A line without '|' would throw at Split('|')[1].
                string style = line.Split('|')[0], text = line.Split('|')[1];
                // Every style is set on each line, so nothing carries over from the line before. C
                // takes precedence over R. W sets ESC ! 0x30, which is double height and double
                // width.
                data.AddRange(new byte[] {
                    0x1B, 0x61, (byte)(style.Contains("C") ? 1 : style.Contains("R") ? 2 : 0),
                    0x1B, 0x21, (byte)(style.Contains("W") ? 0x30 : 0),
                    0x1B, 0x45, (byte)(style.Contains("B") ? 1 : 0),
                    0x1B, 0x2D, (byte)(style.Contains("U") ? 1 : 0),
                    0x1D, 0x42, (byte)(style.Contains("I") ? 1 : 0) });
                if (style.Contains("K"))
                {
                    // GS H 2 puts the readable text below the barcode and GS h sets the height to
                    // 80. GS k 73 prints a CODE128 barcode whose length counts "{B" plus the text,
                    // so "1234567890" gives 12. The newline added next lies outside that count.
                    data.AddRange(new byte[] { 0x1D, 0x48, 0x02, 0x1D, 0x68, 0x50, 0x1D, 0x6B, 0x49, (byte)(text.Length + 2), 0x7B, 0x42 });
                }
                data.AddRange(encoding.GetBytes(text + "\n"));
            }
            // Ends with ESC @ to reset styles, ESC d 4 to feed four lines, and GS V 66 0 to feed
            // and cut.
            data.AddRange(new byte[] { 0x1B, 0x40, 0x1B, 0x64, 0x04, 0x1D, 0x56, 0x42, 0x00 });
            return data.ToArray();
        }

        private void Do(object sender, EventArgs e)
        {
            try
            {
                if (sender == btnPrint)
                {
                    byte[] data = Receipt();
                    printer.WriteData(data, data.Length);
                }
                else if (sender == btnClose)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MyResources.PrintTextError + " " + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.txtSample = new System.Windows.Forms.TextBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.txtSample.Location = new System.Drawing.Point(12, 12);
            this.txtSample.Multiline = true;
            this.txtSample.Name = "txtSample";
            this.txtSample.ReadOnly = true;
            this.txtSample.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSample.Size = new System.Drawing.Size(300, 220);
            this.txtSample.Text = string.Join(Environment.NewLine, sample.Select(l => l.Split('|')[1]));
            this.btnPrint.Location = new System.Drawing.Point(136, 244);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(85, 27);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.Do);
            this.btnClose.Location = new System.Drawing.Point(227, 244);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 27);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.Do);
            this.ClientSize = new System.Drawing.Size(324, 283);
            this.Controls.Add(this.txtSample);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrintText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Complex Test";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtSample;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;
    }
}
