/*
 * Writes one value to the printer as the command built from 0xE6 and the code field, followed by
 * the bytes from Data. Write runs Do, which gets Data, stops on null, sends the joined bytes and
 * reports success or the exception's message. Subclasses set code and override Data. SetPrinter
 * must be called before Write.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// Writes the manufacturer ID: P E6 69 + text + NUL, 1 to 8 letters or digits (else InvalidCompanyID).
    /// FormSetManufactureDate and FormSetSecretKey write their value the same way, with their own code and data.
    /// </summary>
    public class FormSetManufactureID : Form
    {
        private BasePrinter printer;
        /// <summary>
        /// Command code sent after 0xE6. Subclasses replace it in their own InitializeComponent,
        /// which runs after this constructor.
        /// </summary>
        protected byte code = 0x69;

        public FormSetManufactureID()
        {
            InitializeComponent();
        }

        public void SetPrinter(BasePrinter print)
        {
            printer = print;
        }

        /// <summary>The bytes to send after the code, or null (after a message) when the input is not valid.</summary>
        protected virtual byte[] Data()
        {
            string id = txtValue.Text.Trim();
            // Allows 1 to 8 ASCII letters or digits after trimming: "AB12" passes, while an empty
            // box or "ABC-1" fails.
            if (!Regex.IsMatch(id, "^[0-9A-Za-z]{1,8}$"))
            {
                MessageBox.Show(MyResources.InvalidCompanyID);
                return null;
            }
            return Encoding.ASCII.GetBytes(id + "\0");
        }

        private void Do(object sender, EventArgs e)
        {
            if (sender == btnClose)
            {
                Close();
                return;
            }
            byte[] data = Data();
            if (data == null)
            {
                return;
            }
            // True when the port was closed before the write; only then is it closed again
            // afterwards.
            bool opened = !printer.IsPortOpen;
            try
            {
                // The Engineering command comes first, then the data; for example, the ID "AB12"
                // adds five bytes with its NUL.
                byte[] cmd = printer.UnionArray(BasePrinter.Engineering(0xE6, code), data);
                printer.WriteData(cmd, cmd.Length);
                MessageBox.Show(MyResources.SavingSettingOK);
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
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblValue.Location = new System.Drawing.Point(12, 15);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(110, 20);
            this.lblValue.Text = "Manufacturer ID";
            this.txtValue.Location = new System.Drawing.Point(125, 12);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(160, 20);
            this.btnWrite.Location = new System.Drawing.Point(115, 45);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(80, 25);
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.Do);
            this.btnClose.Location = new System.Drawing.Point(205, 45);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.Do);
            this.ClientSize = new System.Drawing.Size(300, 82);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblValue, this.txtValue, this.btnWrite, this.btnClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetManufactureID";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manufacturer ID";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label lblValue;
        protected System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnClose;
    }
}
