using System;
using System.IO;
using System.Windows.Forms;
using JalnoTra;

namespace BRITETO.Printer.Settings
{
    /// <summary>
    /// Sends a firmware file to a PPTII printer on LPT (write-only) in packets: 512 bytes for DFUPacketSize512 models,
    /// 1024 for OnePackegIs1024 ones, else 4096.
    /// </summary>
    public class FormDFUUpdata : Form
    {
        private BasePrinter printer;

        public FormDFUUpdata(BasePrinter printer)
        {
            this.printer = printer;
            InitializeComponent();
        }

        private void Do(object sender, EventArgs e)
        {
            if (sender == btnBrowse)
            {
                OpenFileDialog dialog = new OpenFileDialog { Filter = MyResources.allFile };
                if (dialog.ShowDialog(this) == DialogResult.OK) txtFile.Text = dialog.FileName;
            }
            else if (sender == btnStart)
            {
                if (txtFile.Text.Trim() == "")
                {
                    MessageBox.Show(MyResources.choiceFile);
                    return;
                }
                string model = printer.ModelName + ",";
                int packetSize = GlobalConst.DFUPacketSize512.Contains(model) ? 512 : GlobalConst.OnePackegIs1024.Contains(model) ? 1024 : 4096;
                btnStart.Enabled = false;
                try
                {
                    byte[] data = File.ReadAllBytes(txtFile.Text.Trim());
                    progressBar1.Maximum = Math.Max(1, (data.Length + packetSize - 1) / packetSize);
                    FormDownloadFonts.SendFile(printer, new byte[0], data, packetSize, 0,
                        n => { progressBar1.Value = n; Application.DoEvents(); return true; });
                    printer.ClosePort();
                    MessageBox.Show(MyResources.complete);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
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
            this.btnStart.Location = new System.Drawing.Point(273, 80);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(85, 27);
            this.btnStart.Text = MyResources.btnStart;
            this.btnStart.Click += new System.EventHandler(this.Do);
            this.ClientSize = new System.Drawing.Size(370, 119);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDFUUpdata";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnStart;
    }
}
