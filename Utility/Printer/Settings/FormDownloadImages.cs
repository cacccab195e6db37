/*
 * Keeps a list of picture files, downloads all of them to the printer in one FS q command, and
 * prints one picked by its list position with FS p. Each file is loaded by
 * FormManageImages.LoadPicture for the printer model and turned into column data by ToColumns
 * before being added to the command. Any exception from a button is shown in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JalnoTra;

namespace BRITETO.Printer.Settings
{
    public class FormDownloadImages : Form
    {
        private BasePrinter printer;

        public FormDownloadImages(BasePrinter printer, bool flag, int protocol)
        {
            this.printer = printer;
            InitializeComponent();
        }

        private void Do(object sender, EventArgs e)
        {
            try
            {
                if (sender == btnBrowse)
                {
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Filter = "BMP, PNG, JPG|*.bmp;*.png;*.jpg;*.jpeg|" + MyResources.allFile;
                    dialog.Multiselect = true;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Files are appended in selection order and duplicates stay; list order
                        // decides each bitmap's number in the printer.
                        lstFiles.Items.AddRange(dialog.FileNames);
                    }
                }
                else if (sender == btnDownload)
                {
                    if (lstFiles.Items.Count == 0)
                    {
                        MessageBox.Show(MyResources.choiceFile);
                        return;
                    }
                    // FS q n [xL xH yL yH d...]1..n: replaces the bitmaps in flash with these n
                    byte[] cmd = { 0x1C, 0x71, (byte)lstFiles.Items.Count };
                    foreach (object file in lstFiles.Items)
                    {
                        Bitmap bmp = FormManageImages.LoadPicture(file.ToString(), printer.ModelName);
                        // A picture that fails to load ends the download before anything is
                        // written to the printer.
                        if (bmp == null)
                        {
                            return;
                        }
                        cmd = printer.UnionArray(cmd, FormManageImages.ToColumns(bmp));
                        bmp.Dispose();
                    }
                    // The whole command goes in one write once every picture is converted.
                    printer.WriteData(cmd, cmd.Length);
                    MessageBox.Show(MyResources.complete);
                }
                else if (sender == btnPrint)
                {
                    if (lstFiles.SelectedIndex < 0)
                    {
                        return;
                    }
                    // FS p n m: print bitmap n (from 1), normal size
                    byte[] cmd = { 0x1C, 0x70, (byte)(lstFiles.SelectedIndex + 1), 0x00 };
                    printer.WriteData(cmd, cmd.Length);
                }
                else if (sender == btnClear)
                {
                    lstFiles.Items.Clear();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        private void InitializeComponent()
        {
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstFiles
            // 
            this.lstFiles.HorizontalScrollbar = true;
            this.lstFiles.Location = new System.Drawing.Point(12, 12);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(300, 134);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(320, 12);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(100, 23);
            this.btnBrowse.Text = "Add pictures...";
            this.btnBrowse.Click += new System.EventHandler(this.Do);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(320, 41);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 23);
            this.btnClear.Text = "Clear list";
            this.btnClear.Click += new System.EventHandler(this.Do);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(320, 70);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 23);
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.Do);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(320, 99);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 23);
            this.btnPrint.Text = "Print selected";
            this.btnPrint.Click += new System.EventHandler(this.Do);
            // 
            // FormDownloadImages
            // 
            this.ClientSize = new System.Drawing.Size(432, 158);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDownloadImages";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download images (F mode)";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnPrint;
    }
}
