/*
 * Prints the character table of the code page chosen in the combo box. The constructor fixes the
 * paper width and whether to cut. SetPrinter supplies the printer. Print sends ESC @ and ESC t n,
 * then the chosen entry as a title line. Next come the bytes 0x20 to 0xFF in rows, each row
 * starting with its hex label. Finally it feeds three lines and cuts if allowed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace JalnoTra
{
    /// <summary>
    /// Prints the chosen code page's character table 0x20..0xFF (ESC t n), 8 a line on 58 mm, 16 on 80 mm.
    /// </summary>
    public class FormCodepageTestPrint : Form
    {
        private BRITETO.Printer.BasePrinter printer;
        private bool canCut;
        private bool is58mm;

        public FormCodepageTestPrint(bool canCut, bool is58mm)
        {
            InitializeComponent();
            this.canCut = canCut;
            this.is58mm = is58mm;
        }

        public void SetPrinter(BRITETO.Printer.BasePrinter printer)
        {
            this.printer = printer;
        }

        private void Do(object sender, EventArgs e)
        {
            try
            {
                // The code page number is the text before the first space of the entry. For
                // example, "16 WPC1252 (Latin 1)" gives 16.
                byte n = byte.Parse(cmbCodePage.Text.Split(' ')[0]);
                int perLine = is58mm ? 8 : 16;
                List<byte> data = new List<byte> { 0x1B, 0x40, 0x1B, 0x74, n };
                data.AddRange(Encoding.ASCII.GetBytes(cmbCodePage.Text + "\n"));
                for (int c = 0x20; c <= 0xFF; c++)
                {
                    // A row starts at each multiple of perLine. With 16 per line, 0x20 opens a row
                    // labelled "20" and 0x2F closes it with a line feed. 0xFF is also a row end,
                    // so the table ends with a line feed.
                    if (c % perLine == 0)
                    {
                        data.AddRange(Encoding.ASCII.GetBytes(c.ToString("X2") + " "));
                    }
                    data.Add((byte)c);
                    data.Add((byte)(c % perLine == perLine - 1 ? 0x0A : 0x20));
                }
                printer.WriteData(data.ToArray(), data.Count);
                printer.FeedLine(3);
                if (canCut)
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
            this.cmbCodePage = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // cmbCodePage
            this.cmbCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodePage.Items.AddRange(new object[] {
                "0 PC437 (USA, Standard Europe)", "2 PC850 (Multilingual)", "3 PC860 (Portuguese)",
                "4 PC863 (Canadian-French)", "5 PC865 (Nordic)", "16 WPC1252 (Latin 1)",
                "17 PC866 (Cyrillic #2)", "18 PC852 (Latin 2)", "19 PC858 (Euro)" });
            this.cmbCodePage.Location = new System.Drawing.Point(12, 14);
            this.cmbCodePage.Name = "cmbCodePage";
            this.cmbCodePage.SelectedIndex = 0;
            this.cmbCodePage.Size = new System.Drawing.Size(230, 21);
            // btnPrint
            this.btnPrint.Location = new System.Drawing.Point(252, 10);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 28);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.Do);
            // FormCodepageTestPrint
            this.ClientSize = new System.Drawing.Size(354, 50);
            this.Controls.Add(this.cmbCodePage);
            this.Controls.Add(this.btnPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCodepageTestPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Code page test";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cmbCodePage;
        private System.Windows.Forms.Button btnPrint;
    }
}
