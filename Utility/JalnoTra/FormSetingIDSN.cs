/*
 * Provides a Windows Forms dialog that reads, writes and prints a printer's ID, serial number,
 * name, factory info and, on some models, a Bluetooth MAC address. SetPrinter sets the connected
 * printer and model name first; the Load handler then adjusts the checkboxes for that model and
 * does an initial read. The Read, Write and Print buttons all go through DoAction, which acts only
 * on fields whose checkbox is ticked. The isTSC flag picks between two command sets. In factory
 * mode, the name and factory info from the last write are saved to a text file and can be read
 * back in place of querying the device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BRITETO.Printer;
using BRITETO.ProvideBase;
using System.Threading;
using System.IO;

namespace JalnoTra
{
    public class FormSetingIDSN : Form
    {
        /// <summary>
        /// The operation that DoAction runs; DO picks one from the button that was clicked.
        /// </summary>
        public enum Action { Read, Write, Print }
        /// <summary>
        /// Backing field for IsFactory; DoAction reads it to decide whether name and factory info
        /// may come from the save file.
        /// </summary>
        private bool isFactory;
        #region 构造函数

        /// <summary>
        /// 是否是在工厂设置ID，SN
        /// </summary>
        public bool IsFactory
        {
            get { return isFactory; }
            set
            {
                isFactory = value;
                // The Write button is shown only in factory mode, so outside it the dialog can
                // read and print but cannot send writes.
                btnWrite.Visible = value;
            }
        }

        /// <summary>
        /// When true, every ID, SN, name and factory-info read, write and print uses the TSC
        /// command variants.
        /// </summary>
        public bool isTSC = false;
        private BasePrinter printer;
        public FormSetingIDSN()
        {
            // readResources must run before any validation, because checkOne builds its messages
            // from the noEmpty and tooLong strings it loads.
            InitializeComponent();
            readResources();
            SaveFilePath = BaseLogger.GetWriteableAppDataPath()+"SaveInfomation.txt";
            // The file is created empty if missing so that File.ReadAllText in a factory-mode Read
            // finds a file on the first run.
            if (!File.Exists(SaveFilePath))
            {
                FileStream fs = File.OpenWrite(SaveFilePath);
                fs.Close();
                Thread.Sleep(100);
            }
        }

        #endregion

        #region 初始化函数

        /// <summary>
        /// Must be called before the form is shown, because the Load handler uses PrinterName and
        /// then calls DoAction, which talks to printer.
        /// </summary>
        public void SetPrinter(BasePrinter prn)
        {
            printer = prn;
            PrinterName = printer.ModelName;
            // The model name is matched with a trailing comma against the comma-terminated
            // BTMACAddress list. Models not in the list get the MAC row hidden and unchecked, so
            // Read and Write skip it.
            if (BTMACAddress.IndexOf(PrinterName + ",") < 0)
            {
                lblMACAddress.Visible = false;
                txtMAC1.Visible = false;
                txtMAC2.Visible = false;
                txtMAC3.Visible = false;
                txtMAC4.Visible = false;
                txtMAC5.Visible = false;
                txtMAC6.Visible = false;
                checkMACAddress.Visible = false;
                checkMACAddress.Checked = false;
                label16.Visible = false;
                label17.Visible = false;
                label18.Visible = false;
                label19.Visible = false;
                label20.Visible = false;
            }
            // The print button appears only when the model name is found in neither MPT8_Serial
            // nor PPTII_Serial.
            if (GlobalConst.MPT8_Serial.IndexOf(PrinterName) == -1 && GlobalConst.PPTII_Serial.IndexOf(PrinterName) == -1)
            {
                btnPrintIDSN.Visible = true;
            }
            else
            {
                btnPrintIDSN.Visible = false;
            }
        }
        #endregion

        #region CheckValue
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private bool CheckValue()
        {
            // The && chain stops at the first field that fails, so only one message box appears
            // and focus moves to that field. ID must be non-empty when ticked, and so must SN
            // unless the model (with trailing comma) is in PPTII_A_Series; name and factory info
            // may be empty. Every field is limited to 32 characters after trimming.
            return (checkOne(checkPrintID, txtPrinterID, "ID", true, 32) &&
                checkOne(checkPrintSN, txtPrinterSN, "SN", !GlobalConst.PPTII_A_Series.Contains(PrinterName+","), 32) &&
                checkOne(checkPrinterName, txtPrinterName, "printerName", false, 32) &&
                checkOne(checkFactoryInfo, txtFactoryInfo, "factoryInfo", false, 32)
                );
        }

        /// <summary>
        /// 循环结构判断 2013年9月23日 星期一
        /// </summary>
        /// <param name="chk"></param>
        /// <param name="txt"></param>
        /// <param name="functin"></param>
        /// <param name="checkNull"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        private bool checkOne(CheckBox chk, TextBox txt, String functin, bool checkNull, int maxLength)
        {
            // A "{0}" placeholder is put in front of the resource text so the field label comes
            // first. For a 33-character ID, the message is "ID" + tooLong + "32！".
            string noEmpty1 = "{0}" + noEmpty;
            string tooLong1 = "{0}" + tooLong + "{1}！";
            // An unticked field always passes, whatever its text box holds.
            if (chk.Checked)
            {
                if (checkNull && String.IsNullOrEmpty(txt.Text.Trim()))
                {
                    MessageBox.Show(String.Format(noEmpty1, functin));
                    txt.Focus();
                    return false;
                }

                if (maxLength > 0 && txt.Text.Trim().Length > maxLength)
                {
                    MessageBox.Show(String.Format(tooLong1, functin, maxLength));
                    txt.Focus();
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// 单击按钮后相应函数 2013年9月13日 星期五
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DO(object sender, EventArgs e)
        {
            if (sender == btnRead)
            {
                // Only Read shows a wait cursor, since it may issue several device queries in a
                // row.
                this.Cursor = Cursors.WaitCursor;
                DoAction(FormSetingIDSN.Action.Read);
                this.Cursor = Cursors.Default;
            }

            // Write runs only after CheckValue passes. Print and Read do no validation.
            if (sender == btnWrite && CheckValue())
            {
                DoAction(FormSetingIDSN.Action.Write);
            }

            if (sender == btnPrintIDSN)
            {
                DoAction(FormSetingIDSN.Action.Print);
            }
        }

        public string DoAction(FormSetingIDSN.Action action)
        {
            switch (action)
            {
                case FormSetingIDSN.Action.Read:
                    string[] info = null;
                    // info is filled only in factory mode, and the two uses of it below also
                    // require isFactory, so they never see null.
                    if (isFactory)
                    {
                        string temScr = File.ReadAllText(SaveFilePath);
                        // When the file holds no comma (for example it is empty), "," is split
                        // instead, giving two empty strings, so info[0] and info[1] always exist.
                        // "ABC,XYZ" gives name "ABC" and factory info "XYZ".
                        info = (temScr.Trim().IndexOf(',') >= 0 ? temScr : ",").Split(',');
                    }
                    if (checkPrintID.Checked)
                    {
                        txtPrinterID.Text = printer.GetPrinterAnyInfo(isTSC ? Command.GetIDStringTSC : Command.GetSerialNumber);
                    }
                    if (checkPrintSN.Checked)
                    {
                        txtPrinterSN.Text = printer.GetPrinterAnyInfo(isTSC ? Command.GetSNStringTSC : Command.GetInternalSerialNumber);
                    }
                    if (checkPrinterName.Checked)
                    {
                        // The file value is used only when the "from file" radio is chosen and the
                        // dialog is in factory mode; otherwise the name is queried from the
                        // printer.
                        if (rdoPNF.Checked && isFactory)
                        {
                            txtPrinterName.Text = info[0];
                        }
                        else
                        {
                            txtPrinterName.Text = printer.GetPrinterAnyInfo(isTSC ? Command.GetPrinterNameTSC : Command.GetPrinterName);
                        }

                    }
                    if (checkFactoryInfo.Checked)
                    {
                        if (rdoFIF.Checked && isFactory)
                        {
                            txtFactoryInfo.Text = info[1];
                        }
                        else
                        {
                            txtFactoryInfo.Text = printer.GetPrinterAnyInfo(isTSC ? Command.GetFactoryInfoTSC : Command.GetFactoryInfo);
                        }
                       
                    }
                    if (checkMACAddress.Checked)
                    {
                        string MACAddress = printer.GetPrinterAnyInfo(Command.GetBTMACAddress).Trim();
                        // The trimmed reply is split into six two-character pairs, e.g.
                        // "001122AABBCC" becomes 00, 11, 22, AA, BB, CC. A reply shorter than 12
                        // characters leaves the MAC boxes as they were.
                        if (MACAddress.Length >= 12)
                        {
                            txtMAC1.Text = MACAddress.Substring(0, 2);
                            txtMAC2.Text = MACAddress.Substring(2, 2);
                            txtMAC3.Text = MACAddress.Substring(4, 2);
                            txtMAC4.Text = MACAddress.Substring(6, 2);
                            txtMAC5.Text = MACAddress.Substring(8, 2);
                            txtMAC6.Text = MACAddress.Substring(10, 2);
                        }
                    }
                    break;
                case FormSetingIDSN.Action.Write:
                    try
                    {
                        // On the TSC branch no MAC address is sent, even if its checkbox is
                        // ticked; only the non-TSC branch writes it.
                        if (isTSC)
                        {
                            if (checkPrintID.Checked)
                            {
                                printer.SetDeviceAnyInfoTSC(txtPrinterID.Text.Trim(), Command.SetIDStringTSC, 9);
                            }
                            if (checkPrintSN.Checked)
                            {
                                printer.SetDeviceAnyInfoTSC(txtPrinterSN.Text.Trim(), Command.SetSNStringTSC, 9);
                            }
                            if (checkPrinterName.Checked)
                            {
                                printer.SetDeviceAnyInfoTSC(txtPrinterName.Text.Trim(), Command.SetPrinterNameTSC, 14);
                            }
                            if (checkFactoryInfo.Checked)
                            {
                                printer.SetDeviceAnyInfoTSC(txtFactoryInfo.Text.Trim(), Command.SetFactoryInfoTSC, 14);
                            }
                        }
                        else
                        {
                            if (checkPrintID.Checked)
                            {
                                printer.SetDeviceAnyInfo(txtPrinterID.Text.Trim(), Command.SetSerialNumber);
                            }
                            if (checkPrintSN.Checked)
                            {
                                printer.SetDeviceAnyInfo(txtPrinterSN.Text.Trim(), Command.SetInternalSerialNumber);
                            }
                            if (checkPrinterName.Checked)
                            {
                                printer.SetDeviceAnyInfo(txtPrinterName.Text.Trim(), Command.SetPrinterName);
                            }
                            if (checkFactoryInfo.Checked)
                            {
                                printer.SetDeviceAnyInfo(txtFactoryInfo.Text.Trim(), Command.SetFactoryInfo);
                            }
                            if (checkMACAddress.Checked)
                            {
                                // The six boxes are joined with no separators, which reverses the
                                // split done on Read.
                                string MACAddress = txtMAC1.Text + txtMAC2.Text + txtMAC3.Text + txtMAC4.Text + txtMAC5.Text + txtMAC6.Text;
                                printer.SetDeviceAnyInfo(MACAddress, Command.SetBTMACAddress);
                            }
                        }
                        // The name and factory text are saved as "name,factory" after the
                        // commands, whether or not those fields were ticked; a factory-mode Read
                        // splits this same line. If any command throws, the catch skips this save
                        // and shows the exception text.
                        File.WriteAllText(SaveFilePath, txtPrinterName.Text.Trim() + "," + txtFactoryInfo.Text.Trim());
                        MessageBox.Show("Command is Send.");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    break;

                case FormSetingIDSN.Action.Print:
                    if (checkPrintID.Checked)
                    {
                        printer.PrintDeviceInfo(isTSC ? Command.PrintIDStringTSC : Command.PrintSerialNumber);
                    }
                    if (checkPrintSN.Checked)
                    {
                        printer.PrintDeviceInfo(isTSC ? Command.PrintSNStringTSC : Command.PrintInternalSerialNumber);
                    }
                    break;
            }
            // Every action returns an empty string; callers get their results through the text
            // boxes.
            return "";
        }

        /// <summary>
        /// Click handler shared by the Select All, Deselect, Clear and Close buttons; it branches
        /// on which control raised the event.
        /// </summary>
        private void btnDo(object sender, EventArgs e)
        {
            if (sender == btnSelectAll)
            {
                checkIsBoxChecked(true);
                return;
            }

            if (sender == btnIsnotChecked)
            {
                checkIsBoxChecked(false);
                return;
            }

            if (sender == btnClear)
            {
                clearTextBox();
                return;
            }
            if (sender == btnClose)
            {
                Close();
                return;
            }
        }

        /// <summary>
        /// 设置所有按钮是否为选中状态
        /// </summary>
        /// <param name="check">true表示选中，false表示不选中</param>
        public void checkIsBoxChecked(bool check)
        {
            checkPrinterName.Checked = check;
            checkPrintID.Checked = check;
            checkPrintSN.Checked = check;
            checkFactoryInfo.Checked = check;
            // The MAC checkbox is changed only for models in the Bluetooth list, so a hidden MAC
            // row stays unchecked after Select All.
            if (BTMACAddress.IndexOf(PrinterName + ",") >= 0)
            {
                checkMACAddress.Checked = check;
            }
        }

        /// <summary>
        /// 清空所有文本框中文字
        /// </summary>
        public void clearTextBox()
        {
            txtFactoryInfo.Text = "";
            txtPrinterID.Text = "";
            txtPrinterName.Text = "";
            txtPrinterSN.Text = "";

            txtMAC1.Text = "";
            txtMAC2.Text = "";
            txtMAC3.Text = "";
            txtMAC4.Text = "";
            txtMAC5.Text = "";
            txtMAC6.Text = "";
        }

        #endregion

        #region readResource

        string factoryInfo = "";
        string noEmpty = "";
        string tooLong = "";
        private string PrinterName = "";
        /// <summary>
        /// Comma-terminated list of models that have a Bluetooth MAC; callers search it for the
        /// model name plus ",".
        /// </summary>
        private string BTMACAddress = "MPTEII,SMP-M250,SM-L200,SM-L204,";
        /// <summary>
        /// Path of the one-line "name,factory" file written by Write and read in factory mode; set
        /// in the constructor.
        /// </summary>
        private string SaveFilePath = "";

        public void readResources()
        {
            factoryInfo = MyResources.factoryInfo;
            noEmpty = MyResources.noEmpty;
            tooLong = MyResources.tooLong;
        }

        private void CheckMAC(object sender, KeyPressEventArgs e)
        {
            // Allows backspace, digits and uppercase A–F. The first test passes '0' through 'F',
            // and the second rejects the symbols between '9' and 'A'; lowercase letters are
            // rejected by the first test.
            if (!((e.KeyChar >= '0' && e.KeyChar <= 'F') || e.KeyChar == '\b'))
            {
                e.Handled = true;
            }
            else if (e.KeyChar > '9' && e.KeyChar < 'A')
            {
                e.Handled = true;
            }

        }

        #endregion

        private void checkPrinterName_CheckedChanged(object sender, EventArgs e)
        {
            // The source radios for the printer name are usable only while the name is ticked,
            // because DoAction reads them only then.
            rdoPNP.Enabled = checkPrinterName.Checked;
            rdoPNF.Enabled = checkPrinterName.Checked;
        }

        private void checkFactoryInfo_CheckedChanged(object sender, EventArgs e)
        {
            rdoFIP.Enabled = checkFactoryInfo.Checked;
            rdoFIF.Enabled = checkFactoryInfo.Checked;
        }

        private void FormSetingIDSN_Load(object sender, EventArgs e)
        {
            // Models whose name plus comma appears in PPTII_Serial get ID, name and factory info
            // disabled and unchecked, along with the select buttons. SN keeps its designer
            // default, so only SN is read.
            bool b = !GlobalConst.PPTII_Serial.Contains(PrinterName + ",");
            txtPrinterID.Enabled = b;
            checkPrintID.Enabled = b;
            checkPrintID.Checked = b;
            checkPrinterName.Enabled = b;
            checkPrinterName.Checked = b;
            checkFactoryInfo.Enabled = b;
            checkFactoryInfo.Checked = b;
            btnSelectAll.Enabled = b;
            btnIsnotChecked.Enabled = b;

            // The read runs after the checkboxes are set, so it queries only the fields left
            // ticked for this model.
            this.DoAction(FormSetingIDSN.Action.Read);
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private Label labID;
        private Label labSN;
        private TextBox txtPrinterID;
        private TextBox txtPrinterSN;
        private Button btnClose;
        private GroupBox groupDeviceInfo;
        private Button btnWrite;
        private Button btnRead;
        private Label labPrintName;
        private TextBox txtPrinterName;
        private TextBox txtFactoryInfo;
        private Label labFactoryInfo;
        private Button btnPrintIDSN;
        private CheckBox checkPrintSN;
        private CheckBox checkPrintID;
        private Button btnClear;
        private Button btnSelectAll;
        private Button btnIsnotChecked;
        private CheckBox checkMACAddress;
        private Label lblMACAddress;
        private TextBox txtMAC6;
        private Label label19;
        private Label label20;
        private TextBox txtMAC5;
        private TextBox txtMAC4;
        private Label label16;
        private Label label17;
        private Label label18;
        private TextBox txtMAC3;
        private TextBox txtMAC2;
        private TextBox txtMAC1;
        private GroupBox groupBox2;
        private RadioButton rdoFIF;
        private RadioButton rdoFIP;
        private CheckBox checkFactoryInfo;
        private GroupBox groupBox1;
        private RadioButton rdoPNF;
        private RadioButton rdoPNP;
        private CheckBox checkPrinterName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and ticks every field by default, including MAC, with the "from
        /// file" radios selected. Read, Write and Print are wired to DO, the other buttons to
        /// btnDo, and each MAC box to CheckMAC.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSetingIDSN));
            string imageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
            this.labID = new Label();
            this.labSN = new Label();
            this.txtPrinterID = new TextBox();
            this.txtPrinterSN = new TextBox();
            this.btnClose = new Button();
            this.groupDeviceInfo = new GroupBox();
            this.txtMAC6 = new TextBox();
            this.label19 = new Label();
            this.groupBox1 = new GroupBox();
            this.rdoPNF = new RadioButton();
            this.rdoPNP = new RadioButton();
            this.checkPrinterName = new CheckBox();
            this.txtPrinterName = new TextBox();
            this.labPrintName = new Label();
            this.label20 = new Label();
            this.txtMAC5 = new TextBox();
            this.txtMAC4 = new TextBox();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.txtMAC3 = new TextBox();
            this.txtMAC2 = new TextBox();
            this.txtMAC1 = new TextBox();
            this.checkMACAddress = new CheckBox();
            this.lblMACAddress = new Label();
            this.checkPrintSN = new CheckBox();
            this.checkPrintID = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.rdoFIF = new RadioButton();
            this.rdoFIP = new RadioButton();
            this.checkFactoryInfo = new CheckBox();
            this.txtFactoryInfo = new TextBox();
            this.labFactoryInfo = new Label();
            this.btnWrite = new Button();
            this.btnRead = new Button();
            this.btnPrintIDSN = new Button();
            this.btnClear = new Button();
            this.btnSelectAll = new Button();
            this.btnIsnotChecked = new Button();
            this.groupDeviceInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labID
            // 
            resources.ApplyResources(this.labID, "labID");
            this.labID.ImageKey = imageKey;
            this.labID.Name = "labID";
            // 
            // labSN
            // 
            resources.ApplyResources(this.labSN, "labSN");
            this.labSN.ImageKey = imageKey;
            this.labSN.Name = "labSN";
            // 
            // txtPrinterID
            // 
            resources.ApplyResources(this.txtPrinterID, "txtPrinterID");
            this.txtPrinterID.Name = "txtPrinterID";
            // 
            // txtPrinterSN
            // 
            resources.ApplyResources(this.txtPrinterSN, "txtPrinterSN");
            this.txtPrinterSN.Name = "txtPrinterSN";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ImageKey = imageKey;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnDo);
            // 
            // groupDeviceInfo
            // 
            resources.ApplyResources(this.groupDeviceInfo, "groupDeviceInfo");
            this.groupDeviceInfo.Controls.Add(this.txtMAC6);
            this.groupDeviceInfo.Controls.Add(this.label19);
            this.groupDeviceInfo.Controls.Add(this.groupBox1);
            this.groupDeviceInfo.Controls.Add(this.label20);
            this.groupDeviceInfo.Controls.Add(this.txtMAC5);
            this.groupDeviceInfo.Controls.Add(this.txtMAC4);
            this.groupDeviceInfo.Controls.Add(this.label16);
            this.groupDeviceInfo.Controls.Add(this.label17);
            this.groupDeviceInfo.Controls.Add(this.label18);
            this.groupDeviceInfo.Controls.Add(this.txtMAC3);
            this.groupDeviceInfo.Controls.Add(this.txtMAC2);
            this.groupDeviceInfo.Controls.Add(this.txtMAC1);
            this.groupDeviceInfo.Controls.Add(this.checkMACAddress);
            this.groupDeviceInfo.Controls.Add(this.lblMACAddress);
            this.groupDeviceInfo.Controls.Add(this.checkPrintSN);
            this.groupDeviceInfo.Controls.Add(this.checkPrintID);
            this.groupDeviceInfo.Controls.Add(this.txtPrinterID);
            this.groupDeviceInfo.Controls.Add(this.labID);
            this.groupDeviceInfo.Controls.Add(this.txtPrinterSN);
            this.groupDeviceInfo.Controls.Add(this.labSN);
            this.groupDeviceInfo.Controls.Add(this.groupBox2);
            this.groupDeviceInfo.Name = "groupDeviceInfo";
            this.groupDeviceInfo.TabStop = false;
            // 
            // txtMAC6
            // 
            resources.ApplyResources(this.txtMAC6, "txtMAC6");
            this.txtMAC6.Name = "txtMAC6";
            this.txtMAC6.KeyPress += new KeyPressEventHandler(this.CheckMAC);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.ImageKey = imageKey;
            this.label19.Name = "label19";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.rdoPNF);
            this.groupBox1.Controls.Add(this.rdoPNP);
            this.groupBox1.Controls.Add(this.checkPrinterName);
            this.groupBox1.Controls.Add(this.txtPrinterName);
            this.groupBox1.Controls.Add(this.labPrintName);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdoPNF
            // 
            resources.ApplyResources(this.rdoPNF, "rdoPNF");
            this.rdoPNF.Checked = true;
            this.rdoPNF.ImageKey = imageKey;
            this.rdoPNF.Name = "rdoPNF";
            this.rdoPNF.TabStop = true;
            this.rdoPNF.UseVisualStyleBackColor = true;
            // 
            // rdoPNP
            // 
            resources.ApplyResources(this.rdoPNP, "rdoPNP");
            this.rdoPNP.ImageKey = imageKey;
            this.rdoPNP.Name = "rdoPNP";
            this.rdoPNP.UseVisualStyleBackColor = true;
            // 
            // checkPrinterName
            // 
            resources.ApplyResources(this.checkPrinterName, "checkPrinterName");
            this.checkPrinterName.Checked = true;
            this.checkPrinterName.CheckState = CheckState.Checked;
            this.checkPrinterName.ImageKey = imageKey;
            this.checkPrinterName.Name = "checkPrinterName";
            this.checkPrinterName.UseVisualStyleBackColor = true;
            this.checkPrinterName.CheckedChanged += new EventHandler(this.checkPrinterName_CheckedChanged);
            // 
            // txtPrinterName
            // 
            resources.ApplyResources(this.txtPrinterName, "txtPrinterName");
            this.txtPrinterName.Name = "txtPrinterName";
            // 
            // labPrintName
            // 
            resources.ApplyResources(this.labPrintName, "labPrintName");
            this.labPrintName.ImageKey = imageKey;
            this.labPrintName.Name = "labPrintName";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ImageKey = imageKey;
            this.label20.Name = "label20";
            // 
            // txtMAC5
            // 
            resources.ApplyResources(this.txtMAC5, "txtMAC5");
            this.txtMAC5.Name = "txtMAC5";
            this.txtMAC5.KeyPress += new KeyPressEventHandler(this.CheckMAC);
            // 
            // txtMAC4
            // 
            resources.ApplyResources(this.txtMAC4, "txtMAC4");
            this.txtMAC4.Name = "txtMAC4";
            this.txtMAC4.KeyPress += new KeyPressEventHandler(this.CheckMAC);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ImageKey = imageKey;
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ImageKey = imageKey;
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ImageKey = imageKey;
            this.label18.Name = "label18";
            // 
            // txtMAC3
            // 
            resources.ApplyResources(this.txtMAC3, "txtMAC3");
            this.txtMAC3.Name = "txtMAC3";
            this.txtMAC3.KeyPress += new KeyPressEventHandler(this.CheckMAC);
            // 
            // txtMAC2
            // 
            resources.ApplyResources(this.txtMAC2, "txtMAC2");
            this.txtMAC2.Name = "txtMAC2";
            this.txtMAC2.KeyPress += new KeyPressEventHandler(this.CheckMAC);
            // 
            // txtMAC1
            // 
            resources.ApplyResources(this.txtMAC1, "txtMAC1");
            this.txtMAC1.Name = "txtMAC1";
            this.txtMAC1.KeyPress += new KeyPressEventHandler(this.CheckMAC);
            // 
            // checkMACAddress
            // 
            resources.ApplyResources(this.checkMACAddress, "checkMACAddress");
            this.checkMACAddress.Checked = true;
            this.checkMACAddress.CheckState = CheckState.Checked;
            this.checkMACAddress.ImageKey = imageKey;
            this.checkMACAddress.Name = "checkMACAddress";
            this.checkMACAddress.UseVisualStyleBackColor = true;
            // 
            // lblMACAddress
            // 
            resources.ApplyResources(this.lblMACAddress, "lblMACAddress");
            this.lblMACAddress.ImageKey = imageKey;
            this.lblMACAddress.Name = "lblMACAddress";
            // 
            // checkPrintSN
            // 
            resources.ApplyResources(this.checkPrintSN, "checkPrintSN");
            this.checkPrintSN.Checked = true;
            this.checkPrintSN.CheckState = CheckState.Checked;
            this.checkPrintSN.ImageKey = imageKey;
            this.checkPrintSN.Name = "checkPrintSN";
            this.checkPrintSN.UseVisualStyleBackColor = true;
            // 
            // checkPrintID
            // 
            resources.ApplyResources(this.checkPrintID, "checkPrintID");
            this.checkPrintID.Checked = true;
            this.checkPrintID.CheckState = CheckState.Checked;
            this.checkPrintID.ImageKey = imageKey;
            this.checkPrintID.Name = "checkPrintID";
            this.checkPrintID.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.rdoFIF);
            this.groupBox2.Controls.Add(this.rdoFIP);
            this.groupBox2.Controls.Add(this.checkFactoryInfo);
            this.groupBox2.Controls.Add(this.txtFactoryInfo);
            this.groupBox2.Controls.Add(this.labFactoryInfo);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdoFIF
            // 
            resources.ApplyResources(this.rdoFIF, "rdoFIF");
            this.rdoFIF.Checked = true;
            this.rdoFIF.ImageKey = imageKey;
            this.rdoFIF.Name = "rdoFIF";
            this.rdoFIF.TabStop = true;
            this.rdoFIF.UseVisualStyleBackColor = true;
            // 
            // rdoFIP
            // 
            resources.ApplyResources(this.rdoFIP, "rdoFIP");
            this.rdoFIP.ImageKey = imageKey;
            this.rdoFIP.Name = "rdoFIP";
            this.rdoFIP.UseVisualStyleBackColor = true;
            // 
            // checkFactoryInfo
            // 
            resources.ApplyResources(this.checkFactoryInfo, "checkFactoryInfo");
            this.checkFactoryInfo.Checked = true;
            this.checkFactoryInfo.CheckState = CheckState.Checked;
            this.checkFactoryInfo.ImageKey = imageKey;
            this.checkFactoryInfo.Name = "checkFactoryInfo";
            this.checkFactoryInfo.UseVisualStyleBackColor = true;
            this.checkFactoryInfo.CheckedChanged += new EventHandler(this.checkFactoryInfo_CheckedChanged);
            // 
            // txtFactoryInfo
            // 
            resources.ApplyResources(this.txtFactoryInfo, "txtFactoryInfo");
            this.txtFactoryInfo.Name = "txtFactoryInfo";
            // 
            // labFactoryInfo
            // 
            resources.ApplyResources(this.labFactoryInfo, "labFactoryInfo");
            this.labFactoryInfo.ImageKey = imageKey;
            this.labFactoryInfo.Name = "labFactoryInfo";
            // 
            // btnWrite
            // 
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.ImageKey = imageKey;
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new EventHandler(this.DO);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.ImageKey = imageKey;
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.DO);
            // 
            // btnPrintIDSN
            // 
            resources.ApplyResources(this.btnPrintIDSN, "btnPrintIDSN");
            this.btnPrintIDSN.ImageKey = imageKey;
            this.btnPrintIDSN.Name = "btnPrintIDSN";
            this.btnPrintIDSN.UseVisualStyleBackColor = true;
            this.btnPrintIDSN.Click += new EventHandler(this.DO);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.ImageKey = imageKey;
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnDo);
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.ImageKey = imageKey;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new EventHandler(this.btnDo);
            // 
            // btnIsnotChecked
            // 
            resources.ApplyResources(this.btnIsnotChecked, "btnIsnotChecked");
            this.btnIsnotChecked.ImageKey = imageKey;
            this.btnIsnotChecked.Name = "btnIsnotChecked";
            this.btnIsnotChecked.UseVisualStyleBackColor = true;
            this.btnIsnotChecked.Click += new EventHandler(this.btnDo);
            // 
            // FormSetingIDSN
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnIsnotChecked);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnPrintIDSN);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupDeviceInfo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetingIDSN";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.FormSetingIDSN_Load);
            this.groupDeviceInfo.ResumeLayout(false);
            this.groupDeviceInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
