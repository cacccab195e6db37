/*
 * Reads and clears the printer's paper-learn flag with commands built by BasePrinter.Engineering.
 * Load, Read and Clear all run Do. Clear first sends the clear command. After that, every path
 * except Close sends the read command and shows the one-byte answer in a read-only checkbox.
 * SetPrinter must be called before the form loads.
 */
using System;
using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>The paper-learn flag: P E6 46 reads it (1 learned, 0 not), P E6 66 clears it; shown as read from the printer.</summary>
    public class FormCLSLearnFlag : Form
    {
        private BasePrinter printer;

        public FormCLSLearnFlag()
        {
            InitializeComponent();
        }

        public void SetPrinter(BasePrinter print)
        {
            printer = print;
        }

        private void Do(object sender, EventArgs e)
        {
            // True when the port was closed on entry. Only then is it closed again in finally, so
            // a port that was already open stays open.
            bool opened = !printer.IsPortOpen;
            try
            {
                if (sender == btnClear)
                {
                    byte[] clear = BasePrinter.Engineering(0xE6, 0x66);
                    printer.WriteData(clear, clear.Length);
                }
                else if (sender == btnClose)
                {
                    Close();
                    return;
                }
                byte[] cmd = BasePrinter.Engineering(0xE6, 0x46);
                byte[] flag = new byte[1];
                printer.WriteData(cmd, cmd.Length);
                // Anything other than exactly one byte is reported as a receive error, and the
                // checkbox keeps its previous state.
                if (printer.ReadData(ref flag) != 1)
                {
                    MessageBox.Show(MyResources.ReciveDataError);
                    return;
                }
                // Any non-zero byte counts as set.
                chkLearned.Checked = flag[0] != 0;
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

        private void InitializeComponent()
        {
            this.chkLearned = new System.Windows.Forms.CheckBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.chkLearned.AutoCheck = false;
            this.chkLearned.Location = new System.Drawing.Point(12, 12);
            this.chkLearned.Name = "chkLearned";
            this.chkLearned.Size = new System.Drawing.Size(260, 20);
            this.chkLearned.Text = "Paper learn flag set";
            this.btnRead.Location = new System.Drawing.Point(12, 45);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(80, 25);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.Do);
            this.btnClear.Location = new System.Drawing.Point(100, 45);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 25);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.Do);
            this.btnClose.Location = new System.Drawing.Point(188, 45);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.Do);
            this.ClientSize = new System.Drawing.Size(284, 85);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkLearned, this.btnRead, this.btnClear, this.btnClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCLSLearnFlag";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paper learn flag";
            this.Load += new System.EventHandler(this.Do);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkLearned;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;
    }
}
