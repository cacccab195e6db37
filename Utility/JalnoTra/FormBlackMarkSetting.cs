/*
 * Lets the user read and change a receipt printer's black-mark settings: whether black marks are
 * used, which sensor position applies, auto-locate, auto-cut, and two start offsets in
 * millimetres. SetPrinter must run before the form loads, because Load queries the printer's
 * hardware info and then calls Do as if Read were clicked. Do sends a query, decodes the 10-byte
 * reply into the controls and keeps it in bArrRead. Write compares each control with that stored
 * reply and sends a command only for values that changed. BlackMarkPositinChanged sets the lower
 * limits that CheckValue enforces while the user types.
 */
using System.Windows.Forms;
using BRITETO.Printer;
using System;
using BRITETO;
using System.Threading;
namespace JalnoTra
{
    public class FormBlackMarkSetting : Form
    {
        public FormBlackMarkSetting()
        {
            InitializeComponent();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Supplied by SetPrinter; Load and Do use it without a null check, so it must be set
        /// before the form is shown.
        /// </summary>
        private BasePrinter printer;
        private static bool thisOpened = false;
        private bool isFactory = false, isDealer = false, isTechnical = false;
        /// <summary>
        /// The last reply from Read. Write compares every control against it, so before any
        /// successful Read all comparisons are made against zeros.
        /// </summary>
        private byte[] bArrRead = new byte[10];
        /// <summary>
        /// Lower limits in mm for the print and cutter start positions. They depend on model and
        /// sensor position and stay 0 until a model list matches.
        /// </summary>
        private int MinPSP, MinCSP;
        /// <summary>
        /// Comma-terminated model lists. A name is looked up with a trailing comma, so "MAX80I,"
        /// matches only TP805 and not the "MAX80III," entry in TP803.
        /// </summary>
        private string TP803 = "TP801,POS80A,SMP-R381,MAX80III,STEP-5e,";
        private string TP805 = "TP805,POS80B,DT-210,SMP-R385,MPRINT G80,MAX80I,HKA80,";
        private string TP806 = "TP806,POS80C,DT-230,SMP-R386,ELGIN i9,MAX80II,STEP-5,";
        private string DT = "DT-210,DT-230,";
        private string PrinterName = "";
        private bool isCustomer = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPSP;
        private System.Windows.Forms.TextBox txtPrintStartPosition;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblCSP;
        private System.Windows.Forms.TextBox txtCutterStartPosition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkBlackMarkAutoLocate;
        private System.Windows.Forms.CheckBox chkAutoCutPaper;
        private System.Windows.Forms.GroupBox gpbSensorPosition;
        private System.Windows.Forms.RadioButton rdoCenter;
        private System.Windows.Forms.RadioButton rdoLeft;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.GroupBox gpbBMS;
        private System.Windows.Forms.CheckBox chkUseBlackMark;

        public void SetPrinter(BasePrinter print)
        {
            printer = print;
            PrinterName = printer.ModelName;
        }
        public bool IsFactory
        {
            set { this.isFactory = value; }
        }
        /// <summary>
        /// Handles both the Read and Write buttons and tells them apart by sender. Any exception,
        /// including a failed double.Parse on an empty box, ends in a message box showing the
        /// exception's message.
        /// </summary>
        private void Do(object sender, EventArgs e)
        {
            try
            {
                if (!printer.IsPortOpen)
                {
                    printer.OpenPort();
                    thisOpened = true;
                }
                if (sender == btnRead)
                {
                    byte[] cmd = { 0x12, 0xB9, 0xA4, 0xB3, 0xCC, 0xC3, 0xFC, 0xC1, 0xEE, 0xF4, 0x01, 0x52 };
                    printer.WriteData(cmd, cmd.Length);
                    // Gives the printer time to answer before the reply is read.
                    Thread.Sleep(100);
                    int count = printer.ReadData(ref bArrRead);
                    // A reply of any length other than 10 is rejected, and the controls keep their
                    // earlier values.
                    if (count != 10)
                    {
                        System.Windows.Forms.MessageBox.Show(MyResources.ReciveDataError);
                        return;
                    }
                    // Enables or disables the dependent controls before Checked is assigned,
                    // because assigning the same value raises no CheckedChanged event.
                    chkUseBlackMark_CheckedChanged(this.chkUseBlackMark, e);
                    chkUseBlackMark.Checked = bArrRead[0] == 0 ? false : true;
                    rdoLeft.Checked = bArrRead[1] == 0 ? true : false;
                    rdoCenter.Checked = bArrRead[1] == 0 ? false : true;
                    chkBlackMarkAutoLocate.Checked = bArrRead[2] == 0 ? false : true;
                    chkAutoCutPaper.Checked = bArrRead[3] == 0 ? false : true;
                    // Refreshes MinPSP/MinCSP for the sensor position just read before the boxes
                    // are filled. Setting their Text fires CheckValue, which would otherwise clamp
                    // against stale limits.
                    BlackMarkPositinChanged(sender, e);
                    // Bytes 5–6 are a little-endian magnitude in 1/8 mm and byte 4 is its sign.
                    // For example, 0x50,0x00 gives 80 × 0.125 = 10, and a sign byte of 1 shows
                    // "-10".
                    txtPrintStartPosition.Text = ((bArrRead[5] + bArrRead[6] * 256) * 0.125).ToString();
                    if (bArrRead[4] == 1)
                    {
                        txtPrintStartPosition.Text = "-" + txtPrintStartPosition.Text;
                    }
                    txtCutterStartPosition.Text = ((bArrRead[8] + bArrRead[9] * 256) * 0.125).ToString();
                    if (bArrRead[7] == 1)
                    {
                        txtCutterStartPosition.Text = "-" + txtCutterStartPosition.Text;
                    }
                }
                else if (sender == btnWrite)
                {
                    byte[] sendData = null;
                    byte[] tempData = null;
                    bool isSetCenter = false;
                    byte[] setCenter = new byte[] { 0x1D, 0x28, 0x4D, 0x02, 0x00, 0x01, 0x01 };

                    // Each block below adds a command only when its control differs from bArrRead.
                    // In each 13-byte command the last byte carries the new 0/1 state.
                    if (bArrRead[0] != (chkUseBlackMark.Checked ? 1 : 0))
                    {
                        tempData = new byte[] { 0x12, 0xB9, 0xA4, 0xB3, 0xCC, 0xC3, 0xFC, 0xC1, 0xEE, 0xF4, 0x01, 0x4F, 0x00 };
                        tempData[12] = (byte)(chkUseBlackMark.Checked ? 1 : 0);
                        sendData = printer.UnionArray(tempData, null);
                    }

                    if (bArrRead[1] != (rdoLeft.Checked ? 0 : 1))
                    {
                        // Byte 11 is 0x4C for the left sensor and is replaced with 0x4D for the
                        // centre one.
                        tempData = new byte[] { 0x12, 0xB9, 0xA4, 0xB3, 0xCC, 0xC3, 0xFC, 0xC1, 0xEE, 0xF4, 0x01, 0x4C };
                        if (rdoCenter.Checked)
                        {
                            tempData[11] = 0x4D;
                        }
                        sendData = printer.UnionArray(tempData, sendData);
                    }
                    if (bArrRead[2] != (chkBlackMarkAutoLocate.Checked ? 1 : 0))
                    {
                        tempData = new byte[] { 0x12, 0xB9, 0xA4, 0xB3, 0xCC, 0xC3, 0xFC, 0xC1, 0xEE, 0xF4, 0x01, 0x46, 0x00 };
                        tempData[12] = (byte)(chkBlackMarkAutoLocate.Checked ? 1 : 0);
                        sendData = printer.UnionArray(tempData, sendData);
                    }
                    if (bArrRead[3] != (chkAutoCutPaper.Checked ? 1 : 0))
                    {
                        tempData = new byte[] { 0x12, 0xB9, 0xA4, 0xB3, 0xCC, 0xC3, 0xFC, 0xC1, 0xEE, 0xF4, 0x01, 0x43, 0x00 };
                        tempData[12] = (byte)(chkAutoCutPaper.Checked ? 1 : 0);
                        sendData = printer.UnionArray(tempData, sendData);
                    }
                    // Compares the stored raw units with |text| × 8. Text "10" against a stored 80
                    // sends nothing, but "-10" against sign byte 0 does.
                    if (bArrRead[4] != (double.Parse(txtPrintStartPosition.Text) < 0 ? 1 : 0) || bArrRead[5] + bArrRead[6] * 256 != Math.Abs(double.Parse(txtPrintStartPosition.Text)) * 8)
                    {
                        // Converts mm to 1/8 mm units. For example, -6.5 gives -52, which is sent
                        // as sign byte 1, low byte 52 and high byte 0.
                        int value = (int)Math.Round(double.Parse(txtPrintStartPosition.Text) * 8);
                        tempData = new byte[] { 0x1D, 0x28, 0x46, 0x04, 0x00, 0x01, 0x00, 0x00, 0x00 }; 
                        tempData[6] = (byte)(value < 0 ? 1 : 0);
                        value = Math.Abs(value);
                        tempData[7] = (byte)(value % 256);
                        tempData[8] = (byte)(value / 256);
                        sendData = printer.UnionArray(sendData, tempData);
                        // Either offset change also adds the setCenter command after the collected
                        // commands when sending.
                        isSetCenter = true;
                    }
                    if (bArrRead[7] != (double.Parse(txtCutterStartPosition.Text) < 0 ? 1 : 0) || bArrRead[8] + bArrRead[9] * 256 != Math.Abs(double.Parse(txtCutterStartPosition.Text)) * 8)
                    {
                        int value = (int)Math.Round(double.Parse(txtCutterStartPosition.Text) * 8);
                        tempData = new byte[] { 0x1D, 0x28, 0x46, 0x04, 0x00, 0x02, 0x00, 0x00, 0x00 }; 
                        tempData[6] = (byte)(value < 0 ? 1 : 0);
                        value = Math.Abs(value);
                        tempData[7] = (byte)(value % 256);
                        tempData[8] = (byte)(value / 256);
                        sendData = printer.UnionArray(sendData, tempData);
                        isSetCenter = true;
                    }

                    // A null sendData means nothing differed from the last read, so no bytes are
                    // written.
                    if (sendData != null)
                    {
                        if (isSetCenter)
                        {
                            sendData = printer.UnionArray(sendData, setCenter);
                        }
                        printer.WriteData(sendData, sendData.Length);
                        System.Windows.Forms.MessageBox.Show(MyResources.SavingSettingOK);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(MyResources.SettingNoModify);
                    }
                }
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.Message);
            }
        }
        /// <summary>
        /// Named as an event handler for rdoLeft only, which still covers rdoCenter, because
        /// checking one radio button in the group unchecks the other. A model in no list keeps the
        /// previous limits and labels.
        /// </summary>
        private void BlackMarkPositinChanged(object sender, EventArgs e)
        {
            
                if (TP803.Contains(PrinterName + ",") || TP806.Contains(PrinterName + ","))
                {
                    if (rdoLeft.Checked)
                    {
                        lblPSP.Text = "(>=-6mm)";
                        lblCSP.Text = "(>=-20mm)";
                        MinPSP = -6; MinCSP = -20;
                    }
                    else
                    {
                        lblPSP.Text = "(>=-15mm)";
                        lblCSP.Text = "(>=-30mm)";
                        MinPSP = -15; MinCSP = -30;
                    }
                }
                else if (TP805.Contains(PrinterName + ","))
                {
                    lblPSP.Text = "(>=-14mm)";
                    lblCSP.Text = "(>=-25mm)";
                    MinPSP = -14; MinCSP = -25;
                }
            
        }
        /// <summary>
        /// Accepts only digits, '-' and backspace (8) at the keyboard. A decimal point cannot be
        /// typed, so entered offsets are whole millimetres, though Read can show fractions such as
        /// 0.125.
        /// </summary>
        private void CheckImportNumber(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar > '9' || e.KeyChar < '0')
            {
                if ((e.KeyChar != '-') & (e.KeyChar != 8))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Runs on each TextChanged event. An empty box or a lone "-" is left alone so the user can
        /// start a negative number. A parsed value below the model minimum is replaced by the
        /// minimum, which raises TextChanged again but then passes.
        /// </summary>
        private void CheckValue(object sender, EventArgs e)
        {
            double value;
            if (sender == txtPrintStartPosition)
            {
                if (txtPrintStartPosition.Text.Trim()!="-" && txtPrintStartPosition.Text.Trim().Length>0 && double.TryParse(txtPrintStartPosition.Text.Trim(), out value) && value < MinPSP)
                {
                    txtPrintStartPosition.Text = MinPSP.ToString();
                }
            }
            else if (sender == txtCutterStartPosition)
            {
                if (txtCutterStartPosition.Text.Trim() != "-" && txtCutterStartPosition.Text.Trim().Length > 0 && double.TryParse(txtCutterStartPosition.Text.Trim(), out value) && value < MinCSP)
                {
                    txtCutterStartPosition.Text = MinCSP.ToString();
                }
            }
        }
        /// <summary>
        /// gpbSensorPosition is shown only when IsFactory was set to true before loading.
        /// </summary>
        private void FormBlackMarkSetting_Load(object sender, EventArgs e)
        {
            this.gpbSensorPosition.Visible = this.isFactory;
            byte[] bArray = printer.GetPrinterHardwareInfo(Command.HardwareInfo);
            // Bit 0x10 of the first hardware-info byte decides whether the settings are read or
            // the form closes with the unsupported message.
            if ((bArray[0] & 0x10) > 0)
            {
                this.Do(btnRead, e);
            }
            else
            {
                this.Close();
                System.Windows.Forms.MessageBox.Show(MyResources.UnsupportedBlackMark);
            }
        }
        /// <summary>
        /// Greys out every setting that depends on black marks, leaving the checkbox itself and the
        /// buttons usable.
        /// </summary>
        private void SetControlsEnabled(bool blnEnabled)
        {
            this.txtPrintStartPosition.Enabled = blnEnabled;
            this.txtCutterStartPosition.Enabled = blnEnabled;
            this.chkBlackMarkAutoLocate.Enabled = blnEnabled;
            this.chkAutoCutPaper.Enabled = blnEnabled;
            this.gpbSensorPosition.Enabled = blnEnabled;
            this.label2.Enabled = blnEnabled;
            this.label20.Enabled = blnEnabled;
            this.lblCSP.Enabled = blnEnabled;
            this.lblPSP.Enabled = blnEnabled;
        }
        private void chkUseBlackMark_CheckedChanged(object sender, EventArgs e)
        {
            SetControlsEnabled(this.chkUseBlackMark.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their handlers. Both buttons go to Do, both text boxes go
        /// to CheckImportNumber and CheckValue, and chkUseBlackMark goes to SetControlsEnabled
        /// through its CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBlackMarkSetting));
            this.lblPSP = new System.Windows.Forms.Label();
            this.txtPrintStartPosition = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblCSP = new System.Windows.Forms.Label();
            this.txtCutterStartPosition = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkBlackMarkAutoLocate = new System.Windows.Forms.CheckBox();
            this.chkAutoCutPaper = new System.Windows.Forms.CheckBox();
            this.gpbSensorPosition = new System.Windows.Forms.GroupBox();
            this.rdoCenter = new System.Windows.Forms.RadioButton();
            this.rdoLeft = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.gpbBMS = new System.Windows.Forms.GroupBox();
            this.chkUseBlackMark = new System.Windows.Forms.CheckBox();
            this.gpbSensorPosition.SuspendLayout();
            this.gpbBMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPSP
            // 
            resources.ApplyResources(this.lblPSP, "lblPSP");
            this.lblPSP.Name = "lblPSP";
            // 
            // txtPrintStartPosition
            // 
            resources.ApplyResources(this.txtPrintStartPosition, "txtPrintStartPosition");
            this.txtPrintStartPosition.Name = "txtPrintStartPosition";
            this.txtPrintStartPosition.TextChanged += new System.EventHandler(this.CheckValue);
            this.txtPrintStartPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckImportNumber);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // lblCSP
            // 
            resources.ApplyResources(this.lblCSP, "lblCSP");
            this.lblCSP.Name = "lblCSP";
            // 
            // txtCutterStartPosition
            // 
            resources.ApplyResources(this.txtCutterStartPosition, "txtCutterStartPosition");
            this.txtCutterStartPosition.Name = "txtCutterStartPosition";
            this.txtCutterStartPosition.TextChanged += new System.EventHandler(this.CheckValue);
            this.txtCutterStartPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckImportNumber);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chkBlackMarkAutoLocate
            // 
            resources.ApplyResources(this.chkBlackMarkAutoLocate, "chkBlackMarkAutoLocate");
            this.chkBlackMarkAutoLocate.Name = "chkBlackMarkAutoLocate";
            this.chkBlackMarkAutoLocate.UseVisualStyleBackColor = true;
            // 
            // chkAutoCutPaper
            // 
            resources.ApplyResources(this.chkAutoCutPaper, "chkAutoCutPaper");
            this.chkAutoCutPaper.Name = "chkAutoCutPaper";
            this.chkAutoCutPaper.UseVisualStyleBackColor = true;
            // 
            // gpbSensorPosition
            // 
            this.gpbSensorPosition.Controls.Add(this.rdoCenter);
            this.gpbSensorPosition.Controls.Add(this.rdoLeft);
            resources.ApplyResources(this.gpbSensorPosition, "gpbSensorPosition");
            this.gpbSensorPosition.Name = "gpbSensorPosition";
            this.gpbSensorPosition.TabStop = false;
            // 
            // rdoCenter
            // 
            resources.ApplyResources(this.rdoCenter, "rdoCenter");
            this.rdoCenter.Name = "rdoCenter";
            this.rdoCenter.TabStop = true;
            this.rdoCenter.UseVisualStyleBackColor = true;
            // 
            // rdoLeft
            // 
            resources.ApplyResources(this.rdoLeft, "rdoLeft");
            this.rdoLeft.Name = "rdoLeft";
            this.rdoLeft.TabStop = true;
            this.rdoLeft.UseVisualStyleBackColor = true;
            this.rdoLeft.CheckedChanged += new System.EventHandler(this.BlackMarkPositinChanged);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.Do);
            // 
            // btnWrite
            // 
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.Do);
            // 
            // gpbBMS
            // 
            this.gpbBMS.Controls.Add(this.label20);
            this.gpbBMS.Controls.Add(this.btnWrite);
            this.gpbBMS.Controls.Add(this.txtPrintStartPosition);
            this.gpbBMS.Controls.Add(this.btnRead);
            this.gpbBMS.Controls.Add(this.lblPSP);
            this.gpbBMS.Controls.Add(this.btnClose);
            this.gpbBMS.Controls.Add(this.label2);
            this.gpbBMS.Controls.Add(this.gpbSensorPosition);
            this.gpbBMS.Controls.Add(this.txtCutterStartPosition);
            this.gpbBMS.Controls.Add(this.chkAutoCutPaper);
            this.gpbBMS.Controls.Add(this.lblCSP);
            this.gpbBMS.Controls.Add(this.chkBlackMarkAutoLocate);
            resources.ApplyResources(this.gpbBMS, "gpbBMS");
            this.gpbBMS.Name = "gpbBMS";
            this.gpbBMS.TabStop = false;
            // 
            // chkUseBlackMark
            // 
            resources.ApplyResources(this.chkUseBlackMark, "chkUseBlackMark");
            this.chkUseBlackMark.Name = "chkUseBlackMark";
            this.chkUseBlackMark.UseVisualStyleBackColor = true;
            this.chkUseBlackMark.CheckedChanged += new System.EventHandler(this.chkUseBlackMark_CheckedChanged);
            // 
            // FormBlackMarkSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpbBMS);
            this.Controls.Add(this.chkUseBlackMark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBlackMarkSetting";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormBlackMarkSetting_Load);
            this.gpbSensorPosition.ResumeLayout(false);
            this.gpbSensorPosition.PerformLayout();
            this.gpbBMS.ResumeLayout(false);
            this.gpbBMS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
