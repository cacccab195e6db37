/*
 * Shows and resets three printer maintenance counters. Load, Read and Reset all run Do. Reset
 * first sends the reset for the selected row. Then each counter is requested in turn, and its
 * answer is collected byte by byte up to a NUL and written into its row. The port is closed
 * afterwards only if it was closed on entry.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// The maintenance counters (ESC/POS): GS g 2 0 nL nH reads counter n (answer "_" + decimal digits + NUL),
    /// GS g 0 0 nL nH resets it. Shows line feeds (20), cuts (21) and head running time (50); resets the selected one.
    /// </summary>
    public class FormMaintenanceCounter : Form
    {
        private BasePrinter printer;
        /// <summary>
        /// The order must match the list view rows: row i shows counter counters[i].
        /// </summary>
        private readonly int[] counters = { 20, 21, 50 };

        public FormMaintenanceCounter()
        {
            InitializeComponent();
        }

        public void SetPrinter(BasePrinter print)
        {
            printer = print;
        }

        private void Do(object sender, EventArgs e)
        {
            bool opened = !printer.IsPortOpen;
            try
            {
                if (sender == btnReset)
                {
                    // With no row selected, Reset does nothing and the values are not re-read.
                    if (lvCounters.SelectedIndices.Count == 0)
                    {
                        return;
                    }
                    // The counter number fits in nL, so nH is 0.
                    byte[] reset = { 0x1D, 0x67, 0x30, 0x00, (byte)counters[lvCounters.SelectedIndices[0]], 0x00 };
                    printer.WriteData(reset, reset.Length);
                }
                else if (sender == btnClose)
                {
                    Close();
                    return;
                }
                for (int i = 0; i < counters.Length; i++)
                {
                    byte[] cmd = { 0x1D, 0x67, 0x32, 0x00, (byte)counters[i], 0x00 };
                    printer.WriteData(cmd, cmd.Length);
                    StringBuilder value = new StringBuilder();
                    byte[] one = new byte[1];
                    // Reading stops at the NUL terminator, or when ReadDataS returns no byte.
                    while (printer.ReadDataS(ref one, 0, 1) > 0 && one[0] != 0)
                    {
                        value.Append((char)one[0]);
                    }
                    // An empty answer stops the loop. Rows already filled keep their new values
                    // and later rows keep their old ones.
                    if (value.Length == 0)
                    {
                        MessageBox.Show(MyResources.ReciveDataError);
                        return;
                    }
                    // For example, an answer of "_1234" is shown as 1234.
                    lvCounters.Items[i].SubItems[1].Text = value.ToString().TrimStart('_');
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

        private void InitializeComponent()
        {
            this.lvCounters = new System.Windows.Forms.ListView();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lvCounters.Columns.Add("Counter", 170);
            this.lvCounters.Columns.Add("Value", 90);
            this.lvCounters.Items.Add("Line feeds").SubItems.Add("");
            this.lvCounters.Items.Add("Cuts").SubItems.Add("");
            this.lvCounters.Items.Add("Head running time").SubItems.Add("");
            this.lvCounters.FullRowSelect = true;
            this.lvCounters.HideSelection = false;
            this.lvCounters.Location = new System.Drawing.Point(12, 12);
            this.lvCounters.MultiSelect = false;
            this.lvCounters.Name = "lvCounters";
            this.lvCounters.Size = new System.Drawing.Size(268, 90);
            this.lvCounters.View = System.Windows.Forms.View.Details;
            this.btnRead.Location = new System.Drawing.Point(12, 112);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(80, 25);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.Do);
            this.btnReset.Location = new System.Drawing.Point(106, 112);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(80, 25);
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.Do);
            this.btnClose.Location = new System.Drawing.Point(200, 112);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.Do);
            this.ClientSize = new System.Drawing.Size(292, 150);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lvCounters, this.btnRead, this.btnReset, this.btnClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMaintenanceCounter";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maintenance counters";
            this.Load += new System.EventHandler(this.Do);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lvCounters;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
    }
}
