/*
 * Shows the paper and black-mark sensor readings and their thresholds, reads them when the form
 * opens, and writes the two thresholds back. SetPrinter must run before the form is shown, because
 * Load uses noRead to enable the controls and, on a two-way port, calls Do as a Read click.
 * isFactory must likewise be set before Load. The controls are made by NewRow and NewButton. All
 * three buttons go to Do, which tells them apart by sender, and any exception there is shown as a
 * message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// The paper sensors' AD values: P E5 41 answers the paper sensor AD, its threshold, the black mark sensor AD, its threshold;
    /// P E5 61 + the two thresholds writes them. The black mark threshold only the factory may change, but where nothing can be
    /// read (a one-way port) both are typed.
    /// </summary>
    public class FormSetingAD : Form
    {
        private BasePrinter printer;
        /// <summary>
        /// Set by SetPrinter. When true, the Read button is disabled and nothing is read on
        /// opening.
        /// </summary>
        private bool noRead;
        /// <summary>
        /// Read only at Load. With noRead false, it decides whether the black-mark threshold can be
        /// edited.
        /// </summary>
        public bool isFactory = false;

        public FormSetingAD()
        {
            InitializeComponent();
        }

        /// <summary>noRead: the port is one-way (LPT), the values cannot be read.</summary>
        public void SetPrinter(BasePrinter print, bool noRead)
        {
            printer = print;
            this.noRead = noRead;
            if (noRead)
            {
                // The message appears as soon as SetPrinter is called, before the form is shown.
                MessageBox.Show(MyResources.LPTNotSupportReadAD);
            }
        }

        private void Do(object sender, EventArgs e)
        {
            try
            {
                if (sender == btnRead)
                {
                    byte[] cmd = BasePrinter.Engineering(0xE5, 0x41);
                    printer.WriteData(cmd, cmd.Length);
                    byte[] answer = new byte[4];
                    // Any count other than exactly four bytes is treated as failure, and the boxes
                    // keep their earlier values.
                    if (printer.ReadData(ref answer) != 4)
                    {
                        MessageBox.Show(MyResources.ReciveDataError);
                        return;
                    }
                    txtPaperAD.Text = answer[0].ToString();
                    txtPaperThreshold.Text = answer[1].ToString();
                    txtBlackMarkAD.Text = answer[2].ToString();
                    txtBlackMarkThreshold.Text = answer[3].ToString();
                }
                else if (sender == btnWrite)
                {
                    byte paper, blackMark;
                    // Both thresholds must parse as 0 to 255: "300" or an empty box stops the
                    // write with a failure message. A disabled black-mark box still sends the
                    // value it holds, such as the one read on opening.
                    if (!byte.TryParse(txtPaperThreshold.Text, out paper) || !byte.TryParse(txtBlackMarkThreshold.Text, out blackMark))
                    {
                        MessageBox.Show(MyResources.writeADValueFailure);
                        return;
                    }
                    byte[] cmd = BasePrinter.Engineering(0xE5, 0x61, paper, blackMark);
                    printer.WriteData(cmd, cmd.Length);
                    MessageBox.Show(MyResources.writeADValveSuccess);
                }
                else if (sender == btnClose)
                {
                    Close();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        private void FormSetingAD_Load(object sender, EventArgs e)
        {
            // Editable for the factory, or when nothing can be read, so both values must be typed.
            txtBlackMarkThreshold.Enabled = isFactory || noRead;
            btnRead.Enabled = !noRead;
            if (!noRead)
            {
                Do(btnRead, e);
            }
        }

        private TextBox NewRow(string name, string text, int top, bool readOnly)
        {
            Label label = new Label();
            label.Location = new Point(12, top + 3);
            label.Size = new Size(170, 20);
            label.Text = text;
            TextBox box = new TextBox();
            box.Location = new Point(190, top);
            box.Name = name;
            box.ReadOnly = readOnly;
            box.Size = new Size(80, 21);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private Button NewButton(string name, string text, int left)
        {
            Button button = new Button();
            button.Location = new Point(left, 140);
            button.Name = name;
            button.Size = new Size(84, 28);
            button.Text = text;
            button.Click += new EventHandler(this.Do);
            this.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtPaperAD = NewRow("txtPaperAD", "Paper sensor AD", 12, true);
            this.txtPaperThreshold = NewRow("txtPaperThreshold", "Paper sensor threshold", 42, false);
            this.txtBlackMarkAD = NewRow("txtBlackMarkAD", "Black mark sensor AD", 72, true);
            this.txtBlackMarkThreshold = NewRow("txtBlackMarkThreshold", "Black mark sensor threshold", 102, false);
            this.btnRead = NewButton("btnRead", "Read", 12);
            this.btnWrite = NewButton("btnWrite", "Write", 102);
            this.btnClose = NewButton("btnClose", "Close", 192);
            this.ClientSize = new Size(290, 180);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetingAD";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AD setting";
            this.Load += new EventHandler(this.FormSetingAD_Load);
            this.ResumeLayout(false);
        }

        private TextBox txtPaperAD;
        private TextBox txtPaperThreshold;
        private TextBox txtBlackMarkAD;
        private TextBox txtBlackMarkThreshold;
        private Button btnRead;
        private Button btnWrite;
        private Button btnClose;
    }
}
