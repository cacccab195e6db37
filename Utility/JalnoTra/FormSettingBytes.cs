using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// A printer setting of one byte per row, each row a choice: P E5 code reads the bytes, P E5 (code | 0x20) + bytes writes them.
    /// </summary>
    public class FormSettingBytes : Form
    {
        private BasePrinter printer;
        private readonly byte code;
        private readonly string errorText;

        /// <summary>rows: each a label and its choices, the choice's index being the byte.</summary>
        protected FormSettingBytes(string title, byte code, string errorText, params string[][] rows)
        {
            this.code = code;
            this.errorText = errorText;
            InitializeComponent(title, rows);
        }

        public void SetPrinter(BasePrinter print)
        {
            printer = print;
        }

        private void Do(object sender, EventArgs e)
        {
            try
            {
                if (sender == btnRead)
                {
                    // Expects exactly one byte per row; a shorter answer leaves every row as it
                    // was.
                    byte[] cmd = BasePrinter.Engineering(0xE5, code);
                    printer.WriteData(cmd, cmd.Length);
                    byte[] answer = new byte[values.Length];
                    if (printer.ReadData(ref answer) != answer.Length)
                    {
                        MessageBox.Show(MyResources.ReciveDataError);
                        return;
                    }
                    for (int i = 0; i < values.Length; i++)
                    {
                        // A byte beyond a row's choices throws here and is reported with
                        // errorText; rows before it keep their new values.
                        values[i].SelectedIndex = answer[i];
                    }
                    // Write stays disabled until a read fills every row, so no unselected row (-1,
                    // sent as 0xFF) is written.
                    btnWrite.Enabled = true;
                }
                else if (sender == btnWrite)
                {
                    // Setting bit 0x20 turns the read code into the write code, e.g. 0x45 becomes
                    // 0x65.
                    byte[] cmd = printer.UnionArray(BasePrinter.Engineering(0xE5, (byte)(code | 0x20)),
                        values.Select(c => (byte)c.SelectedIndex).ToArray());
                    printer.WriteData(cmd, cmd.Length);
                    MessageBox.Show(MyResources.SavingSettingOK);
                }
                else if (sender == btnClose)
                {
                    Close();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(errorText);
            }
        }

        private void FormSettingBytes_Load(object sender, EventArgs e)
        {
            // Opening the form reads the current values at once.
            Do(btnRead, e);
        }

        private Button NewButton(string name, string text, int left, int top)
        {
            Button button = new Button();
            button.Location = new Point(left, top);
            button.Size = new Size(100, 28);
            button.Name = name;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += new EventHandler(this.Do);
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Rows are 30 pixels apart; with 3 rows the buttons sit at 110 and the client area is 150
        /// high.
        /// </summary>
        private void InitializeComponent(string title, string[][] rows)
        {
            this.SuspendLayout();
            this.values = new ComboBox[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                Label label = new Label();
                label.Location = new Point(12, 15 + i * 30);
                label.Size = new Size(150, 20);
                label.Text = rows[i][0];
                this.values[i] = new ComboBox();
                this.values[i].DropDownStyle = ComboBoxStyle.DropDownList;
                this.values[i].Location = new Point(170, 12 + i * 30);
                this.values[i].Size = new Size(160, 21);
                this.values[i].Name = "cmbValue" + i;
                this.values[i].Items.AddRange(rows[i].Skip(1).ToArray());
                this.Controls.Add(label);
                this.Controls.Add(this.values[i]);
            }
            int top = 20 + rows.Length * 30;
            this.btnRead = NewButton("btnRead", "Read", 12, top);
            this.btnWrite = NewButton("btnWrite", "Write", 121, top);
            this.btnWrite.Enabled = false;
            this.btnClose = NewButton("btnClose", "Close", 230, top);
            this.ClientSize = new Size(345, top + 40);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
            this.Load += new EventHandler(this.FormSettingBytes_Load);
            this.ResumeLayout(false);
        }

        private ComboBox[] values;
        private Button btnRead;
        private Button btnWrite;
        private Button btnClose;
    }
}
