/*
 * Reads the printer's default code page when the form loads and on Read, shows the number and
 * selects the matching list entry. Set sends the chosen number, waits, and reads it back to
 * confirm. Under the Star protocol (WhichProtocol 2) the printer is switched out of it for each
 * exchange and back in the finally block. SetPrinter and WhichProtocol must be set before the form
 * is shown, since Load already talks to the printer.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BRITETO.Printer;
using JalnoTra;

namespace BRITETO.PrinterSetting
{
    /// <summary>The printer's default code page (ESC t numbering): read with P 54, set with P 74 n and read back.</summary>
    public class FormCodeTableSetting : Form
    {
        private const int STAR_PROTOCOL = 2;
        private BasePrinter printer;
        /// <summary>
        /// Each entry starts with the number used by the printer, then a space. The numbers skip,
        /// so list index and page differ: "16 WPC1252" is entry 11.
        /// </summary>
        private static readonly string[] CodePages = { "0 PC437", "1 Katakana", "2 PC850", "3 PC860", "4 PC863", "5 PC865",
            "6 West Europe", "7 Greek", "8 Hebrew", "9 East Europe", "10 Iran", "16 WPC1252", "17 PC866", "18 PC852", "19 PC858",
            "20 Iran II", "21 Latvian", "22 Arabic", "23 PT151", "24 PC747", "25 WPC1257", "27 Vietnam", "28 PC864",
            "30 Uigur", "32 WPC1255", "33 WPC1251", "34 PC737", "35 PC775", "36 Thai", "38 WPC1250", "39 WPC1253" };

        public FormCodeTableSetting()
        {
            InitializeComponent();
        }

        public int WhichProtocol { get; set; }

        public void SetPrinter(BasePrinter printer)
        {
            this.printer = printer;
        }

        /// <summary>The default code page number the printer answers, or -1 when it does not answer.</summary>
        private int ReadCodePage()
        {
            byte[] cmd = BasePrinter.Engineering(0x54);
            byte[] answer = new byte[1];
            printer.WriteData(cmd, cmd.Length);
            // Only an answer of exactly one byte counts.
            return printer.ReadData(ref answer) == 1 ? answer[0] : -1;
        }

        private void Do(object sender, EventArgs e)
        {
            try
            {
                if (WhichProtocol == STAR_PROTOCOL) printer.SetSTARProtocol(false);
                // sender == this is the Load event.
                if (sender == btnRead || sender == this)
                {
                    int page = ReadCodePage();
                    if (page < 0)
                    {
                        MessageBox.Show(MyResources.ReciveDataError);
                        return;
                    }
                    txtCurrent.Text = page.ToString();
                    // A number not in the list gives -1, which clears the selection.
                    cmbCodePage.SelectedIndex = Array.FindIndex(CodePages, c => c.Split(' ')[0] == txtCurrent.Text);
                }
                else if (sender == btnSet)
                {
                    if (cmbCodePage.SelectedIndex < 0) return;
                    // Parses the first token: "16 WPC1252" gives 16.
                    byte page = byte.Parse(cmbCodePage.Text.Split(' ')[0]);
                    byte[] cmd = printer.UnionArray(BasePrinter.Engineering(0x74), new byte[] { page });
                    printer.WriteData(cmd, cmd.Length);
                    Thread.Sleep(100);
                    int back = ReadCodePage();
                    // A read-back of -1 means no answer and is shown as -1 with the failure
                    // message.
                    txtCurrent.Text = back.ToString();
                    MessageBox.Show(back == page ? MyResources.CodePageOK : MyResources.CodePageFailure);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs also after the early returns inside try.
                if (WhichProtocol == STAR_PROTOCOL) printer.SetSTARProtocol(true);
            }
        }

        private void InitializeComponent()
        {
            this.lblCurrent = new System.Windows.Forms.Label();
            this.txtCurrent = new System.Windows.Forms.TextBox();
            this.cmbCodePage = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblCurrent.Location = new System.Drawing.Point(12, 15);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(110, 20);
            this.lblCurrent.Text = "Default code page:";
            this.txtCurrent.Location = new System.Drawing.Point(128, 12);
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.ReadOnly = true;
            this.txtCurrent.Size = new System.Drawing.Size(60, 21);
            this.cmbCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodePage.Items.AddRange(CodePages);
            this.cmbCodePage.Location = new System.Drawing.Point(12, 45);
            this.cmbCodePage.Name = "cmbCodePage";
            this.cmbCodePage.Size = new System.Drawing.Size(176, 21);
            this.btnRead.Location = new System.Drawing.Point(12, 78);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(85, 27);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.Do);
            this.btnSet.Location = new System.Drawing.Point(103, 78);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(85, 27);
            this.btnSet.Text = "Set";
            this.btnSet.Click += new System.EventHandler(this.Do);
            this.ClientSize = new System.Drawing.Size(200, 117);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.txtCurrent);
            this.Controls.Add(this.cmbCodePage);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCodeTableSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Code Page Setting";
            this.Load += new System.EventHandler(this.Do);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.TextBox txtCurrent;
        private System.Windows.Forms.ComboBox cmbCodePage;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSet;
    }
}
