/*
 * Shows a printer-maintenance dialog whose buttons are laid out and shown according to the
 * connected printer's name and the program type, then act on the shared BasePrinter. The
 * constructor stores the printer, its name and a protocol hint, then runs
 * CheckButtonRightsByPrinterType, which decides visibility and packs the visible buttons into a
 * two-column grid through SetBtnPosi. Every button except the secret-key button sends its Click to
 * Do. Do first re-queries the protocol, then either opens a child settings form on the same
 * printer object or writes raw command bytes itself. Its finally block closes the port after every
 * branch, including early returns and exceptions.
 */
using System;
using System.Windows.Forms;

namespace JalnoTra
{
    public partial class FormAdvancedSettings : Form
    {
        /// <summary>
        /// Shared with every child form through SetPrinter or a constructor, so port state set by
        /// one step is what the next step sees.
        /// </summary>
        BRITETO.Printer.BasePrinter printer;
        /// <summary>
        /// These three values are the codes that WhichProtocol is compared against in Do;
        /// QueryProtocol's ESC fallback stores ESC_PROTOCOL directly.
        /// </summary>
        const int ESC_PROTOCOL = 0;
        const int TSC_PROTOCOL = 1;
        const int STAR_PROTOCOL = 2;
        /// <summary>
        /// The -1 start value never survives to a comparison: the constructor overwrites it, and Do
        /// calls QueryProtocol again on every click.
        /// </summary>
        private int WhichProtocol = -1;
        /// <summary>
        /// Counts the buttons placed so far; SetBtnPosi turns it into a row and column, and the
        /// form height is derived from its final value.
        /// </summary>
        int intBtnSettingIdx = 0;
        /// <summary>
        /// Vertical pitch of one grid row in pixels; both the button tops and the form height are
        /// multiples of it.
        /// </summary>
        int intBtnHight = 57;
        int intTop = 17;
        int intLeft = 18;
        /// <summary>
        /// Left edge of the second column; odd slot indices go here, even ones go to intLeft.
        /// </summary>
        int intTwoLeft = 225;
        /// <summary>
        /// Matched against the GlobalConst lists by IndexOf, both for button visibility and for the
        /// Star-protocol bracketing in Do.
        /// </summary>
        string PrinterName = "";
        bool isCustomer = true;
        bool isFactory = false;
        bool isDealer = false;
        bool isTechnical = false;
        bool isRAD = false;
        /// <summary>
        /// Refreshed from printer.SupportBidi at the start of each Do call, so the guard reflects
        /// the printer's current state rather than the state at construction.
        /// </summary>
        bool isSupportBidi = false;
        /// <summary>
        /// intWhichProtocol is only an initial value, because Do replaces it through QueryProtocol
        /// before any branch reads it.
        /// </summary>
        public FormAdvancedSettings(BRITETO.Printer.BasePrinter print,string strPN,int intWhichProtocol)
        {
            // Must run first, because CheckButtonRightsByPrinterType sets Visible, Top and Left on
            // the buttons this creates.
            InitializeComponent();
            // PrinterName has to be set before CheckButtonRightsByPrinterType, since every
            // visibility test looks it up.
            this.PrinterName = strPN;
            this.printer = print;
            this.WhichProtocol = intWhichProtocol;
            // The program type string is compared exactly, so only "-RAD" sets this flag. It later
            // widens the factory and dealer rights passed to the ID/SN forms.
            isRAD = Program.ProgramType == "-RAD";
            CheckButtonRightsByPrinterType();
        }

        /// <summary>
        /// Set by the caller and read only when a button is clicked, so assigning it after
        /// construction still takes effect in the AD, ID/SN and black-mark forms.
        /// </summary>
        public bool IsFactory
        {
            set { isFactory = value; }
            get { return isFactory; }
        }

        /// <summary>
        /// Read only in the dealer ID/SN branch, where it is one of three flags that can grant
        /// dealer rights.
        /// </summary>
        public bool IsDealer
        {
            set { isDealer = value; }
            get { return isDealer; }
        }

        /// <summary>
        /// Picks the protocol code in three tiers: printers in the two-protocol list are asked
        /// whether they are in ESC mode, printers in the Star list are asked whether they are in
        /// Star mode, and all others are assumed to be ESC. The printer calls return the int code
        /// that is stored directly in WhichProtocol.
        /// </summary>
        private void QueryProtocol()
        {
            // 取得协议类型
            if (BRITETO.Printer.GlobalConst.HaveTwoProtocol.IndexOf(PrinterName) != -1)
            {
                // The stored value is whatever IsESCProtocol returns, so later comparisons against
                // TSC_PROTOCOL depend on that method using the same codes.
                WhichProtocol = printer.IsESCProtocol();
            }
            else if (BRITETO.Printer.GlobalConst.StarProtocol.IndexOf(PrinterName) != -1)
            {
                WhichProtocol = printer.IsStarProtocol();
            }
            else
            {
                // Printers in neither list never talk to the printer here, so no port traffic
                // happens before the clicked branch runs.
                WhichProtocol = ESC_PROTOCOL;
            }            
        }

        /// <summary>
        /// Branches on which button raised the event. Most branches refuse to run with a
        /// JustSupportComPort message when the printer is not bidirectional. Paper width, start
        /// learn, factory reset, manufacture ID and date, the btnU command and standby skip that
        /// guard.
        /// </summary>
        private void Do(object sender, EventArgs e)
        {
            try
            {
                // Runs on every click because the printer's mode can change between clicks, for
                // example after a factory reset or a Star-mode toggle.
                QueryProtocol();
                isSupportBidi = printer.SupportBidi;

                if (sender == btnSetingAD)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }

                    FormSetingAD frmSetingAD = new FormSetingAD();
                    // The early return above means isSupportBidi is true here, so the second
                    // argument is always false on this path.
                    frmSetingAD.SetPrinter(printer, !isSupportBidi);
                    frmSetingAD.isFactory = IsFactory;
                    frmSetingAD.ShowDialog();
                }
                else if (sender == btnHardwareInfo)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                    // The printer goes both into the constructor and into SetPrinter.
                    FormSettingHardware frmSettingHardware = new FormSettingHardware(printer);
                    frmSettingHardware.SetPrinter(printer);
                    frmSettingHardware.ShowDialog();
                }
                else if (sender == ButtonIDSN)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                   
                    // For printers in the Star list, a 4-byte sequence ending in 0 is written
                    // before the dialog and the same sequence ending in 1 after it, so the dialog
                    // runs between the two writes.
                    if (BRITETO.Printer.GlobalConst.StarProtocol.IndexOf(this.PrinterName) != -1)
                    {
                        // The port is opened explicitly because WriteData is called directly here
                        // rather than through a child form.
                        if (!printer.IsPortOpen)
                            printer.OpenPort();
                        byte[] starOff = new byte[4] { 27, 27, 0x80, 0 };
                        printer.WriteData(starOff, 4);
                    }

                    FormSetingIDSN frmSettingIDSN = new FormSetingIDSN();
                    frmSettingIDSN.SetPrinter(printer);
                    // This branch compares against the printer's TSC_Protocol member, while the
                    // other branches use the local TSC_PROTOCOL constant.
                    frmSettingIDSN.isTSC = WhichProtocol == printer.TSC_Protocol;
                    // Equivalent to isFactory || isRAD: either flag grants factory rights in the
                    // ID/SN form.
                    frmSettingIDSN.IsFactory = isFactory ? true : isRAD;
                    frmSettingIDSN.ShowDialog();

                    if (BRITETO.Printer.GlobalConst.StarProtocol.IndexOf(this.PrinterName) != -1)
                    {
                        // Checked again because the dialog works on the same printer object, so
                        // the port may no longer be open when it returns.
                        if (!printer.IsPortOpen)
                            printer.OpenPort();
                        byte[] starOn = new byte[4] { 27, 27, 0x80, 1 };
                        printer.WriteData(starOn, 4);
                    }
                }
                else if (sender == btnIDSN)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                   
                    if (BRITETO.Printer.GlobalConst.StarProtocol.IndexOf(this.PrinterName) != -1)
                    {
                        if (!printer.IsPortOpen)
                            printer.OpenPort();
                        byte[] starOff = new byte[4] { 27, 27, 0x80, 0 };
                        printer.WriteData(starOff, 4);
                    }
                    FormSetingIDSN_Dealer frmSettingIDSN_Dealer = new FormSetingIDSN_Dealer();
                    frmSettingIDSN_Dealer.SetPrinter(printer);
                    // Equivalent to isDealer || isFactory || isRAD, so factory and RAD users also
                    // get dealer rights in this form.
                    frmSettingIDSN_Dealer.IsDealer = isDealer ? true : (isFactory ? true : isRAD);
                    frmSettingIDSN_Dealer.isTSC = WhichProtocol == printer.TSC_Protocol;
                    // The form reads the current values from the printer before it is shown, so
                    // the dialog opens already filled in.
                    frmSettingIDSN_Dealer.DoAction(FormSetingIDSN_Dealer.Action.Read);
                    frmSettingIDSN_Dealer.ShowDialog();

                    if (BRITETO.Printer.GlobalConst.StarProtocol.IndexOf(this.PrinterName) != -1)
                    {
                        if (!printer.IsPortOpen)
                            printer.OpenPort();
                        byte[] starOn = new byte[4] { 27, 27, 0x80, 1 };
                        printer.WriteData(starOn, 4);
                    }
                }
                else if (sender == btnSellPrint)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                   
                    frmSavingPrintSetting frmSetSavingPrint = new frmSavingPrintSetting();
                    frmSetSavingPrint.SetPrinter(printer);
                    frmSetSavingPrint.ShowDialog();
                }
                else if (sender == btnLabelStyleSetting)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                   
                    BRITETO.PrinterSetting.FormLabelStyleSetting fmStyle = new BRITETO.PrinterSetting.FormLabelStyleSetting();
                    fmStyle.SetPrinter(printer);
                    fmStyle.ShowDialog();
                }
                else if (sender == btnSetPaperWidth)
                {
                    BRITETO.Printer.FormSetPaperWidth frmSetPaperWidth = new BRITETO.Printer.FormSetPaperWidth();
                    frmSetPaperWidth.SetPrinter(printer);
                    frmSetPaperWidth.ShowDialog();
                }
                else if (sender == btnRFID)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                   
                    BRITETO.Printer.Settings.FormDownloadFonts frmSettingDownLoad = new BRITETO.Printer.Settings.FormDownloadFonts(printer, "RFID");
                    frmSettingDownLoad.ShowDialog();
                }
                else if (sender == btnDIPSetting)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                   
                    // One specific model name selects the alternative DIP form. The match is
                    // exact, so any other spelling falls through to the generic form.
                    if (printer.ModelName == "ELGIN i7")
                    {
                        FormSetingDIP_Lorvitec frmSetingDIP_Lorvitec = new FormSetingDIP_Lorvitec();
                        frmSetingDIP_Lorvitec.SetPrinter(printer);
                        frmSetingDIP_Lorvitec.ShowDialog();
                    }
                    else
                    {
                        FormSetingDIP frmSetingDIP = new FormSetingDIP();
                        frmSetingDIP.SetPrinter(printer);
                        frmSetingDIP.ShowDialog();
                    }
                }
                else if (sender == btnEthernetSetting)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                    
                    // This branch queries the printer directly, so it needs an open port before
                    // writing.
                    if (!printer.IsPortOpen)
                    {
                        printer.OpenPort();
                    }
                    byte[] command = new byte[3];
                    byte[] answer = new byte[1];
                    command[0] = 0x12; command[1] = 0x43; command[2] = 0x42;
                    printer.WriteData(command, command.Length);
                    // Waits 100 ms so the printer can answer before the single-byte read. Without
                    // the pause, ReadDataS may return 0 and trigger the read-error path.
                    System.Threading.Thread.Sleep(100);
                    answer = new byte[1];
                    int count = printer.ReadDataS(ref answer, 0, 1);
                    // A count of 0 means no reply arrived. The method returns, and the finally
                    // block still closes the port.
                    if (count == 0)
                    {
                        MessageBox.Show("Read Error!"); return;
                    }
                    // The first reply byte chooses the form: 0x10 or 0x11 opens the standard
                    // Ethernet form and also passes the RAD flag, while 0x12 or 0x13 opens the
                    // server Ethernet form.
                    if (answer[0] == 0x10 || answer[0] == 0x11)
                    {
                        FormSettingEthernet frmSettingEthernet = new FormSettingEthernet();
                        frmSettingEthernet.SetPrinter(printer);
                        frmSettingEthernet.IsRAD = this.isRAD;
                        frmSettingEthernet.ShowDialog();
                    }
                    else if (answer[0] == 0x12 || answer[0] == 0x13)
                    {
                        FormServerSettingEthernet frmSettingServerEthernet = new FormServerSettingEthernet();
                        frmSettingServerEthernet.SetPrinter(printer);
                        frmSettingServerEthernet.ShowDialog();
                    }
                    else
                    {
                        // Any other reply byte, for example 0x00, shows the InsertEthernetBoard
                        // message and closes the port here. The finally block then finds it closed
                        // and does nothing more.
                        MessageBox.Show(MyResources.InsertEthernetBoard);
                        printer.ClosePort();
                        return;
                    }
                }
                else if (sender == btnStartLearn)
                {
                    // The command is sent only in TSC mode. For any other protocol the click does
                    // nothing apart from the protocol query and the port cleanup.
                    if (WhichProtocol == TSC_PROTOCOL)
                    {
                        if (!printer.IsPortOpen)
                        {
                            printer.OpenPort();
                        }
                        // The ASCII text is terminated with CR LF. No reply is read, so success is
                        // not confirmed.
                        byte[] command = new byte[] { (byte)'Z', (byte)'Z', (byte)'Z', (byte)'L', (byte)'E', (byte)'A', (byte)'R', (byte)'N', (byte)'\r', (byte)'\n' };
                        printer.WriteData(command, command.Length);
                    }
                }
                else if (sender == btnCLSLearnFlag)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }

                    FormCLSLearnFlag frmCLSLearnFlag = new FormCLSLearnFlag();
                    frmCLSLearnFlag.SetPrinter(printer);
                    frmCLSLearnFlag.ShowDialog();
                }
                else if (sender == btnFactorySetting)
                {
                    // Nothing is sent unless the user answers Yes.
                    if (DialogResult.Yes == MessageBox.Show(MyResources.RestoreFactorySetting, MyResources.note, MessageBoxButtons.YesNo))
                    {
                        // A different byte sequence is sent for ESC and for TSC mode. In Star mode
                        // (code 2) neither branch matches, so nothing is sent and no message
                        // appears.
                        if (WhichProtocol == ESC_PROTOCOL)
                        {
                            if (!printer.IsPortOpen)
                            {
                                printer.OpenPort();
                            }
                            byte[] command = new byte[2];
                            command[0] = 0x12; command[1] = 0x52;
                            printer.WriteData(command, command.Length);
                            // This message confirms only that WriteData returned; the printer's
                            // reply is not read.
                            MessageBox.Show(MyResources.sendCodeSuccess);
                        }
                        else if (WhichProtocol == TSC_PROTOCOL)
                        {
                            if (!printer.IsPortOpen)
                            {
                                printer.OpenPort();
                            }
                            byte[] command = new byte[] { 27, 33, (byte)'R' };
                            printer.WriteData(command, command.Length);
                            MessageBox.Show(MyResources.sendCodeSuccess);
                        }
                    }
                }
                else if (sender == btnBlackMarkSetting)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                    FormBlackMarkSetting frmBlackMarkSetting = new FormBlackMarkSetting();
                    // IsFactory is set before SetPrinter. The black-mark form receives the flag
                    // but not the RAD or dealer flags.
                    frmBlackMarkSetting.IsFactory = IsFactory;
                    frmBlackMarkSetting.SetPrinter(printer);
                    frmBlackMarkSetting.ShowDialog();
                }
                else if (sender == btnMaintenanceCounter)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }

                    // The Star mode toggle happens only when the printer is in the Star list and
                    // is currently in Star mode (code 2). It is switched off for the dialog and
                    // switched back on afterwards.
                    if (BRITETO.Printer.GlobalConst.StarProtocol.IndexOf(this.PrinterName) != -1)
                    {
                        if (!printer.IsPortOpen)
                            printer.OpenPort();
                        if (this.WhichProtocol == STAR_PROTOCOL)
                            printer.SetSTARProtocol(false);
                    }

                    FormMaintenanceCounter frmMaintenanceCounter = new FormMaintenanceCounter();
                    frmMaintenanceCounter.SetPrinter(printer);
                    frmMaintenanceCounter.ShowDialog();

                    if (BRITETO.Printer.GlobalConst.StarProtocol.IndexOf(this.PrinterName) != -1)
                    {
                        // The port may have been closed while the dialog ran, so it is reopened
                        // before Star mode is restored.
                        if (!printer.IsPortOpen)
                            printer.OpenPort();
                        if (this.WhichProtocol == STAR_PROTOCOL)
                            printer.SetSTARProtocol(true);
                    }
                }
                else if (sender == btnDownloadWebPage)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                   
                    // Reuses the download form that the RFID branch uses; only the mode string
                    // passed to its constructor differs.
                    BRITETO.Printer.Settings.FormDownloadFonts frmSettingDownLoad = new BRITETO.Printer.Settings.FormDownloadFonts(printer, "WebPage");
                    frmSettingDownLoad.ShowDialog();
                }
                else if (sender == btnUSBSetting)
                {
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                   
                    FormUSBSetting frmUSBSetting = new FormUSBSetting();
                    frmUSBSetting.SetPrinter(printer);
                    frmUSBSetting.ShowDialog();
                }
                else if (sender == btnSetManufactureID)
                {
                    // These manufacture-data forms have no bidirectional guard here; their button
                    // is shown only for factory or RAD program types.
                    FormSetManufactureID frmSetManufactureID = new FormSetManufactureID();
                    frmSetManufactureID.SetPrinter(printer);
                    frmSetManufactureID.ShowDialog();
                }
                else if (sender == btnSetManufactureDate)
                {
                    FormSetManufactureDate frmSetManufactureDate = new FormSetManufactureDate();
                    frmSetManufactureDate.SetPrinter(printer);
                    frmSetManufactureDate.ShowDialog();
                }
                else if (sender == btnU)
                {
                    // Like start learn, this acts only in TSC mode; other protocols fall through
                    // without sending anything.
                    if (WhichProtocol == TSC_PROTOCOL)
                    {
                        if (!printer.IsPortOpen)
                        {
                            printer.OpenPort();
                        }
                        byte[] command = new byte[] { (byte)'Z', (byte)'Z', (byte)'Z', (byte)'U', (byte)'D', (byte)'I', (byte)'S', (byte)'K',(byte)'W',(byte)'R',(byte)'I',(byte)'T',(byte)'A',(byte)'B',(byte)'L',(byte)'E', (byte)'\r', (byte)'\n' };
                        printer.WriteData(command, command.Length);
                        // Waits 50 ms so the reply can arrive before ReadData is called.
                        System.Threading.Thread.Sleep(50);

                        byte[] answer = new byte[2];
                        // Reads up to 2 bytes; the extra argument 3 is passed through to ReadData
                        // unchanged. Getting no bytes is treated the same as a failed result and
                        // shows the warning message with the Hand icon.
                        if (printer.ReadData(ref answer, 0, answer.Length, 3) > 0)
                        {
                            // Only bit 0x08 of the first reply byte decides the outcome. For
                            // example, 0x0C has the bit set and gets the plain message, while 0x04
                            // does not and gets the warning message.
                            if ((answer[0] & 0x08) > 0)
                                System.Windows.Forms.MessageBox.Show("U盘模式启用成功！");
                            else
                                System.Windows.Forms.MessageBox.Show("U盘模式启用失败！", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                        else
                            System.Windows.Forms.MessageBox.Show("U盘模式启用失败！", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                else if (sender == btnStandby)
                {
                    // Standby sends its 5 bytes whatever the protocol or bidirectional support,
                    // and reads no reply.
                    if (!printer.IsPortOpen)
                        printer.OpenPort();
                    byte[] data = new byte[5] { 0x1b, 0x1e, 0x7d, 0x7b, 0x0a };
                    printer.WriteData(data, data.Length);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any branch, including failures from OpenPort and WriteData, are
                // passed here instead of reaching the WinForms message loop.
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
            finally
            {
                // Runs after every branch, including the early returns, so each click leaves the
                // port closed for the next caller. The null check covers a form built with a null
                // printer.
                if (printer != null && printer.IsPortOpen)
                    printer.ClosePort();
            }
        }

        /// <summary>
        /// Fills the grid row by row, two buttons to a row. Index 0 lands at Top 17, Left 18; index
        /// 3 lands at Top 17 + (3 / 2) * 57 = 74, Left 225. Integer division makes indices 2 and 3
        /// share a row. The IsTestBtn argument is not read.
        /// </summary>
        private void SetBtnPosi(Button btnTemp, bool IsTestBtn)
        {
            btnTemp.Top = intTop + intBtnSettingIdx / 2 * intBtnHight;
            if (intBtnSettingIdx % 2 == 0)
            {
                btnTemp.Left = intLeft;
            }
            else
            {
                btnTemp.Left = intTwoLeft;
            }
            // Incrementing after placement means the next call takes the next slot, so the order
            // of the calls below sets the visual order.
            intBtnSettingIdx++;
        }
        
        /// <summary>
        /// Each button is tested against its own GlobalConst list. Lists whose names start with N
        /// hide the button for the printers they contain, and the other lists show it. Some buttons
        /// also require a program type such as "-Factory" or "-RAD". Only the buttons made visible
        /// get a grid slot.
        /// </summary>
        private void CheckButtonRightsByPrinterType()
        {
            // Reset so the layout always starts in the first slot, even if this method were run a
            // second time.
            intBtnSettingIdx = 0;
            //hardware infomation
            if (BRITETO.Printer.GlobalConst.NIsbtnHardwareInfo.IndexOf(PrinterName) == -1 )
            {
                // If the printer is not excluded but the program type does not match, Visible is
                // left as InitializeComponent set it, and the button gets no grid slot.
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-Technical")
                {
                    btnHardwareInfo.Visible = true;
                    SetBtnPosi(btnHardwareInfo,false);

                }
            }
            else
            {
                btnHardwareInfo.Visible = false;
            }
            if (BRITETO.Printer.GlobalConst.NIsButtonIDSN.IndexOf(this.PrinterName) == -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    ButtonIDSN.Visible = true;
                    SetBtnPosi(ButtonIDSN, false);
                }
            }
            else
            {
                ButtonIDSN.Visible = false;
            }
            if (BRITETO.Printer.GlobalConst.NIsbtnIDSN.IndexOf(this.PrinterName) == -1)
            {
                // Of these buttons, only the dealer ID/SN button depends on the "-Dealer" program
                // type; none of the others are shown for it.
                if (Program.ProgramType == "-Dealer")
                {
                    btnIDSN.Visible = true;
                    SetBtnPosi(btnIDSN, false);
                }
            }
            else
            {
                btnIDSN.Visible = false;
            }

            if (BRITETO.Printer.GlobalConst.IsbtnSetingAD.IndexOf(PrinterName) != -1)
            {
                btnSetingAD.Visible = true;
                SetBtnPosi(btnSetingAD, false);
            }
            else
            {
                btnSetingAD.Visible = false;
            }
            //RFID
            if (BRITETO.Printer.GlobalConst.IsbtnRFID.IndexOf(PrinterName) != -1)
            {
                btnRFID.Visible = true;
                SetBtnPosi(btnRFID, false);
            }
            else
            {
                btnRFID.Visible = false;
            }
            //sell print
            if (BRITETO.Printer.GlobalConst.IsbtnSellPrint.IndexOf(PrinterName) != -1)
            {
                btnSellPrint.Visible = true;
                SetBtnPosi(btnSellPrint, false);
            }
            else
            {
                btnSellPrint.Visible = false;
            }
            if (BRITETO.Printer.GlobalConst.IsbtnLabelStyleSetting.IndexOf(this.PrinterName) != -1)
            {
                btnLabelStyleSetting.Visible = true;
                SetBtnPosi(btnLabelStyleSetting, false);
            }
            else
            {
                btnLabelStyleSetting.Visible = false;
            }
            //DIP SETTING
            if (BRITETO.Printer.GlobalConst.IsbtnDIPSetting.IndexOf(PrinterName) != -1)
            {
                btnDIPSetting.Visible = true;
                SetBtnPosi(btnDIPSetting, false);
            }
            else
            {
                btnDIPSetting.Visible = false;
            }
            //Set Paper width
            if (BRITETO.Printer.GlobalConst.IsbtnSetPaperWidth.IndexOf(this.PrinterName) != -1)
            {
                btnSetPaperWidth.Visible = true;
                SetBtnPosi(btnSetPaperWidth, false);
            }
            else
            {
                btnSetPaperWidth.Visible = false;
            }
            //EthernetSetting ETHERNET
            if (BRITETO.Printer.GlobalConst.IsbtnEthernetSetting.IndexOf(PrinterName) != -1)
            {
                btnEthernetSetting.Visible = true;
                SetBtnPosi(btnEthernetSetting, false);
            }
            else
            {
                btnEthernetSetting.Visible = false;
            }
          
            //start learn
            if (BRITETO.Printer.GlobalConst.IsbtnStartLearn.IndexOf(this.PrinterName) != -1)
            {
                btnStartLearn.Visible = true;
                SetBtnPosi(btnStartLearn, false);
            }
            else
            {
                btnStartLearn.Visible = false;
            }
            //cls learn flag
            if (BRITETO.Printer.GlobalConst.IsbtnCLSLearnFlag.IndexOf(PrinterName) != -1)
            {
                // Some buttons need both list membership and a factory or RAD program type. When
                // the printer is listed but the type does not match, neither branch here assigns
                // Visible.
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    btnCLSLearnFlag.Visible = true;
                    SetBtnPosi(btnCLSLearnFlag, false);
                }
            }
            else
            {
                btnCLSLearnFlag.Visible = false;
            }
            //set COUNTER
            if (BRITETO.Printer.GlobalConst.IsbtnMaintenanceCounter.IndexOf(PrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    btnMaintenanceCounter.Visible = true;
                    SetBtnPosi(btnMaintenanceCounter, false);
                }
            }
            else
            {
                btnMaintenanceCounter.Visible = false;
            }
            //download web page
            if (BRITETO.Printer.GlobalConst.IsbtnDownloadWebPage.IndexOf(PrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    btnDownloadWebPage.Visible = true;
                    SetBtnPosi(btnDownloadWebPage, false);
                }
            }
            else
            {
                btnDownloadWebPage.Visible = false;
            }
            //usb setting
            if (BRITETO.Printer.GlobalConst.IsbtnUSBSetting.IndexOf(this.PrinterName) != -1)
            {
                btnUSBSetting.Visible = true;
                SetBtnPosi(btnUSBSetting, false);
            }
            else
            {
                btnUSBSetting.Visible = false;
            }
            if (BRITETO.Printer.GlobalConst.IsbtnFactorySetting.IndexOf(PrinterName) != -1)
            {
                btnFactorySetting.Visible = true;
                SetBtnPosi(btnFactorySetting, false);
            }
            else
            {
                btnFactorySetting.Visible = false;
            }

            if (BRITETO.Printer.GlobalConst.IsbtnBlackMarkSetting.IndexOf(PrinterName) != -1)
            {
                btnBlackMarkSetting.Visible = true;
                SetBtnPosi(btnBlackMarkSetting, false);
            }
            else
            {
                btnBlackMarkSetting.Visible = false;
            }
            if (BRITETO.Printer.GlobalConst.IsbtnSetManufactureID.IndexOf(this.PrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    btnSetManufactureID.Visible = true;
                    SetBtnPosi(btnSetManufactureID, false);
                }
            }
            else
            {
                btnSetManufactureID.Visible = false;
            }
            if (BRITETO.Printer.GlobalConst.IsbtnSetSecretKey.IndexOf(this.PrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    btnSetSecretKey.Visible = true;
                    SetBtnPosi(btnSetSecretKey, false);
                }
            }
            else
            {
                btnSetSecretKey.Visible = false;
            }
            if (BRITETO.Printer.GlobalConst.IsbtnSetManufactureDate.IndexOf(this.PrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    btnSetManufactureDate.Visible = true;
                    SetBtnPosi(btnSetManufactureDate, false);
                }
            }
            else
            {
                btnSetManufactureDate.Visible = false;
            }
            if (BRITETO.Printer.GlobalConst.IsbtnU.IndexOf(this.PrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    btnU.Visible = true;
                    SetBtnPosi(btnU, false);
                }
            }
            else
            {
                btnU.Visible = false;
            }
            if (BRITETO.Printer.GlobalConst.IsbtnStandby.IndexOf(this.PrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    btnStandby.Visible = true;
                    SetBtnPosi(btnStandby, false);
                }
            }
            else
            {
                btnStandby.Visible = false;
            }
            // Sizes the form to the number of rows used plus 50 pixels. For example, 4 buttons
            // fill 2 rows, giving 2 * 57 + 50 = 164, and 5 buttons need 3 rows, giving (5 / 2 + 1)
            // * 57 + 50 = 221.
            if (intBtnSettingIdx % 2 == 0)
            {
                this.Height = (intBtnSettingIdx / 2) * intBtnHight + 50;
            }
            else
            {
                this.Height = (intBtnSettingIdx / 2 + 1) * intBtnHight + 50;
            }
        }

        /// <summary>
        /// Wired directly from the designer rather than through Do. Because of that, it does not
        /// refresh the protocol, has no exception handler around it, and does not close the port in
        /// a finally block.
        /// </summary>
        private void btnSetSecretKey_Click(object sender, EventArgs e)
        {
            FormSetSecretKey frmSetSecretKey = new FormSetSecretKey();
            frmSetSecretKey.SetPrinter(printer);
            frmSetSecretKey.ShowDialog();
        }

        
    }
}
