/*
 * Builds a test panel for a connected printer and runs whichever test the clicked button stands
 * for. The constructor stores the model name and printer, then CheckButtonRightsByPrinterType
 * shows only the buttons that the model lists and the program type allow. It places them in a
 * two-column grid through SetBtnPosi and sizes the form to the rows used. Every button shares the
 * Do handler, which first re-detects the protocol through QueryProtocol, then either opens a modal
 * sub-form or opens the port and writes a protocol-specific byte command. The port is closed again
 * in Do's finally block after each click.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace JalnoTra
{
    public partial class FormPrinterTest : Form
    {
        /// <summary>
        /// Printer passed in by the constructor; Do opens its port on demand and closes it at the
        /// end of every click.
        /// </summary>
        BRITETO.Printer.BasePrinter printer;

        /// <summary>
        /// Codes compared with whichProtocol in each switch of Do to pick the command bytes for a
        /// test.
        /// </summary>
        private const int ESC_PROTOCOL = 0;
        private const int TSC_PROTOCOL = 1;
        private const int STAR_PROTOCOL = 2;
        /// <summary>
        /// Holds -1 until QueryProtocol runs; a value outside the three codes lands in each
        /// switch's default case, which uses the ESC bytes.
        /// </summary>
        private int whichProtocol = -1;

        /// <summary>
        /// Count of buttons placed so far; SetBtnPosi turns it into a row and a column, and
        /// CheckButtonRightsByPrinterType resets it and reads it at the end to size the form.
        /// </summary>
        private int intBtnSettingIdx = 0;   //辅助设置按钮位置
        private int intBtnHight = 57;       //单个按钮的高度
        private int intTop = 17;            //按钮起始高
        private int intLeft = 18;           //左边按钮起始位置
        private int intTwoLeft = 225;       //右边按钮起始位置

        /// <summary>
        /// Model name matched against the GlobalConst lists to decide visible buttons, protocol
        /// detection and per-model command variants.
        /// </summary>
        private string PrinterName = "";    //打印机型号

        /// <summary>
        /// These flags are set through the write-only properties below.
        /// </summary>
        private bool isCustomer = true;     // 是否是使用工具(非开发和生产权限)
        private bool isFactory = false;     // 是否使用显示生产权限按钮
        private bool isTechnical = false;   // 是否使用显示技术权限按钮

        private bool isRAD = false;         // 研发验证工具权限按钮

        /// <summary>
        /// Refreshed from printer.SupportBidi at the start of every click; the status and cash
        /// drawer tests need it because they read replies from the printer.
        /// </summary>
        private bool isSupportBidi = false; //双向查询

        public FormPrinterTest(BRITETO.Printer.BasePrinter print, string strPN)
        {
            // InitializeComponent must run first so the buttons exist, and PrinterName must be set
            // before CheckButtonRightsByPrinterType because its visibility rules are keyed on the
            // model name.
            InitializeComponent();
            PrinterName = strPN;
            printer = print;
            CheckButtonRightsByPrinterType();
        }

        /// <summary>
        /// 设置打印机协议是ESC还是TSC还是STAR协议
        /// </summary>
        public int WhichProtocol
        {
            // Write-only; QueryProtocol assigns through it on every click, so a value set from
            // outside is replaced before any test runs.
            set
            {
                whichProtocol = value;
            }
        }

        /// <summary>
        /// 是否是生产权限的工具
        /// </summary>
        public bool IsFactory
        {
            set
            {
                isFactory = value;
            }
        }

        public bool IsTechnical
        {
            set
            {
                isTechnical = value;
            }
        }
        /// <summary>
        /// 是否客户通用版本工具
        /// </summary>
        public bool IsCustomer
        {
            set
            {
                isCustomer = value;
            }
        }

        /// <summary>
        /// 是否是研发验权限的工具
        /// </summary>
        public bool IsRAD
        {
            set
            {
                isRAD = value;
            }
        }

        /// <summary>
        /// Models in HaveTwoProtocol ask the printer whether it speaks ESC, models in StarProtocol
        /// ask whether it speaks Star, and every other model is taken as ESC; the return values of
        /// those printer calls are used directly as protocol codes.
        /// </summary>
        private void QueryProtocol()
        {
            if (BRITETO.Printer.GlobalConst.HaveTwoProtocol.IndexOf(PrinterName) != -1)
            {
                this.WhichProtocol = printer.IsESCProtocol();
            }
            else if (BRITETO.Printer.GlobalConst.StarProtocol.IndexOf(PrinterName) != -1)
            {
                this.WhichProtocol = printer.IsStarProtocol();
            }
            else
            {
                this.WhichProtocol = ESC_PROTOCOL;
            }
        }

        /// <summary>
        /// Shared Click handler of all thirteen buttons; it branches on which button raised the
        /// event.
        /// </summary>
        private void Do(object sender, EventArgs e)
        {
            try
            {
                // Runs before any branch so each test, including the sub-forms, sees the protocol
                // detected for this click.
                QueryProtocol();

                isSupportBidi = printer.SupportBidi;
                if (sender == this.btnPrinterStatus)
                {
                    // The LPT check comes first, so an LPT port gets its own message even when
                    // bidirectional support is reported.
                    if(printer.PortType.Contains("LPT"))
                    {
                        MessageBox.Show(MyResources.LPTPortCannotSupportThisFeature);
                        return;
                    }

                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }

                    if (whichProtocol == ESC_PROTOCOL)
                    {
                        // The status form receives the protocol and the printer, and is disposed
                        // once its modal dialog closes.
                        FormPrinterStatus fSt = new FormPrinterStatus();
                        fSt.WhichProtocol = whichProtocol;
                        fSt.SetPrinter(printer);
                        fSt.ShowDialog();
                        fSt.Dispose();
                    }
                    else
                    {
                        FormPrinterStatus fSt = new FormPrinterStatus();
                        fSt.WhichProtocol = whichProtocol;
                        fSt.SetPrinter(printer);
                        fSt.ShowDialog();
                        fSt.Dispose();
                    }

                }
                else if (sender == this.btnPrintText)
                {
                    // The text and 2D code tests run in their own modal forms and do not open the
                    // port here; the finally block still closes it if it is open afterwards.
                    FormPrintTextTest fp = new FormPrintTextTest();
                    fp.IsESC = whichProtocol;
                    fp.SetPrinter(printer);
                    fp.ShowDialog();
                    fp.Dispose();
                }
                else if (sender == this.btn2DCodeTest)
                {
                    Form2DCodeTest fp = new Form2DCodeTest();
                    fp.SetPrinter(printer);
                    fp.ShowDialog();
                    fp.Dispose();
                }
                else
                {
                    // Every remaining test writes raw bytes, so the port is opened here if needed;
                    // it is closed in the finally block even when a branch returns early.
                    if (!printer.IsPortOpen)
                    {
                        printer.OpenPort();
                    }
                    if (sender == this.btnCodePageTest)
                    {
                        // Models in NIsbtnCodePageTest use a dedicated code page form on ESC and
                        // get the no-TSC message on any other protocol; either way this branch
                        // returns.
                        if (BRITETO.Printer.GlobalConst.NIsbtnCodePageTest.IndexOf(PrinterName) != -1)
                        {
                            if (this.whichProtocol == ESC_PROTOCOL)
                            {
                                // The first argument is true when the model is not in
                                // NIsbtnCutPaper10Times, the second is true when it is in Use58mm.
                                FormCodepageTestPrint fpTemp = new FormCodepageTestPrint((BRITETO.Printer.GlobalConst.NIsbtnCutPaper10Times.IndexOf(PrinterName) == -1), (BRITETO.Printer.GlobalConst.Use58mm.IndexOf(PrinterName) == -1) ? false : true);
                                fpTemp.SetPrinter(printer);
                                fpTemp.ShowDialog();
                            }
                            else
                            {
                                MessageBox.Show(MyResources.NoTSCFunction);
                            }
                            return;
                        }
                        else
                        {
                            // Stays null when nothing should be sent; the null check after the
                            // switch then skips the write.
                            byte[] btCodepage = null;
                            switch (this.whichProtocol)
                            {
                                case TSC_PROTOCOL:
                                    MessageBox.Show(MyResources.NoTSCFunction);
                                    return;
                                case ESC_PROTOCOL:
                                    btCodepage = new byte[] { 0x12, 0x30 };
                                    break;
                                case STAR_PROTOCOL:      //star
                                    // The Star path asks the printer before sending anything: it
                                    // writes the query, waits 10 ms and reads up to 10 reply
                                    // bytes.
                                    byte[] btQuaryCodePage = new byte[] { 0x1b, 0x23, 0x30, 0x3f, 0x30, 0x30, 0x30, 0x30, 0x0a, 0x00 };
                                    printer.WriteData(btQuaryCodePage, btQuaryCodePage.Length);
                                    Thread.Sleep(10);

                                    byte[] opBack = new byte[10];
                                    int iRetCp = printer.ReadData(ref opBack);
                                    // If no bytes come back or byte 6 of the reply is zero,
                                    // btCodepage stays null and no command is sent.
                                    if (iRetCp > 0)
                                    {
                                        if (opBack[6] > 0)  //code page是否可设定
                                        {
                                            // Subtracting '0' turns an ASCII digit into its value:
                                            // a reply byte '3' gives 3, and 3 & 1 = 1 shows
                                            // NPrintCodepage and returns without sending; '2'
                                            // gives 2, bit 0 is clear, so the five-byte Star
                                            // command is sent.
                                            int iCodePagePara = opBack[6] - '0';
                                            if ((iCodePagePara & 0x01) == 0x01)
                                            {
                                                MessageBox.Show(MyResources.NPrintCodepage);
                                                return;
                                            }
                                            btCodepage = new byte[] { 0x1b, 0x1e, 0x7b, 0x7d, 0x04 };//set default code page
                                        }
                                    }
                                    break;
                                // Also reached with -1, when detection gave no known code.
                                default:
                                    btCodepage = new byte[] { 0x12, 0x30 };
                                    break;
                            }

                            if (btCodepage != null)
                                printer.WriteData(btCodepage, btCodepage.Length);
                        }
                    }
                    else if (sender == this.btnBarcodeTest)
                    {
                        // Models in this list use the printer's own barcode routines: TSC and ESC
                        // each have one, ESC also feeds three lines and cuts unless the model is
                        // in NIsbtnCutPaper10Times, and Star sends nothing.
                        if(BRITETO.Printer.GlobalConst.NIsbtnBarcodeTest.IndexOf(PrinterName) != -1)
                        {
                            if (TSC_PROTOCOL == whichProtocol)
                            {
                                printer.btnBarcodeTestTSCCode();
                            }
                            else if (whichProtocol == ESC_PROTOCOL)
                            {
                                printer.btnBarcodeTestCode();

                                printer.FeedLine(3);
                                if(BRITETO.Printer.GlobalConst.NIsbtnCutPaper10Times.IndexOf(PrinterName) == -1)
                                {
                                    printer.CutPaper();
                                }
                            }

                            return;
                        }
                        else
                        {
                            byte[] btBarcode;
                            switch (this.whichProtocol)
                            {
                                case ESC_PROTOCOL:
                                    btBarcode = new byte[] { 0x12, 0x57 };
                                    break;
                                case STAR_PROTOCOL:      //star
                                    btBarcode = new byte[] { 0x1b, 0x1e, 0x7b, 0x7d, 0x02 };
                                    break;
                                // TSC falls through to default and sends the same two bytes as
                                // ESC.
                                case TSC_PROTOCOL:
                                default:
                                    btBarcode = new byte[] { 0x12, 0x57 };
                                    break;
                            }
                            printer.WriteData(btBarcode, btBarcode.Length);
                        }
                    }
                    else if (sender == this.btnCharacterTest)
                    {
                        byte[] btCharacter;
                        switch (this.whichProtocol)
                        {
                            case ESC_PROTOCOL:
                                btCharacter = new byte[] { 0x1d, 0x28, 0x41, 0x02, 0x00, 0x00, 0x03 };
                                break;
                            case STAR_PROTOCOL:      //star
                                btCharacter = new byte[] { 0x1b, 0x1e, 0x7b, 0x7d, 0x01 };
                                break;
                            // TSC falls through to default and shares the ESC sequence.
                            case TSC_PROTOCOL:
                            default:
                                btCharacter = new byte[] { 0x1d, 0x28, 0x41, 0x02, 0x00, 0x00, 0x03 };
                                break;
                        }
                        printer.WriteData(btCharacter, btCharacter.Length);
                    }
                    else if (sender == this.btnCutPaper10Times)
                    {
                        // The same four-byte command for every protocol, written ten times with a
                        // one-second pause each, so the click blocks the UI thread for about ten
                        // seconds.
                        byte[] btCut = new byte[] { 0x1d, 0x56, 0x42, 0x01 };
                        for (int i = 0; i < 10; i++)
                        {
                            printer.WriteData(btCut, 4);
                            Thread.Sleep(1000);
                        }
                    }
                    else if (sender == this.btnPrintConfigCKSum)
                    {
                        // A fixed sequence sent whatever the protocol; the button is shown only
                        // for models in IsbtnPrintConfigCKSum under a factory or RAD program type.
                        byte[] btConfig = new byte[] { 0x12, 0xB9, 0xA4, 0xB3, 0xCC, 0xC3, 0xFC, 0xC1, 0xEE, 0x43, 0x00 };
                        printer.WriteData(btConfig, btConfig.Length);
                    }
                    else if (sender == this.btnBlockPrint)
                    {
                        // Models in NIsbtnBlockPrint delegate to printer.btnBlockPrintCode
                        // whatever the detected protocol.
                        if (BRITETO.Printer.GlobalConst.NIsbtnBlockPrint.IndexOf(PrinterName) != -1)
                        {
                            printer.btnBlockPrintCode();
                            return;
                        }
                        else
                        {
                            byte[] btBlackMark;

                            switch (this.whichProtocol)
                            {
                                case TSC_PROTOCOL:
                                    btBlackMark = new byte[] { 0x5a, 0x5a, 0x5a, 0x44,
                                        0x45, 0x4e, 0x53, 0x49, 0x54, 0x59, 0x54,
                                        0x53, 0x54, 0x0d, 0x0a };
                                    break;
                                case ESC_PROTOCOL:
                                    // ESC models in OIsbtnBlockPrint get a three-byte sequence,
                                    // other ESC models a two-byte one.
                                    if (BRITETO.Printer.GlobalConst.OIsbtnBlockPrint.IndexOf(PrinterName) == -1)
                                    {
                                        btBlackMark = new byte[] { 0x12, 0x56 };
                                    }
                                    else
                                    {
                                        btBlackMark = new byte[] { 0x1B, 0x1B, 0x04 };
                                    }

                                    break;
                                case STAR_PROTOCOL:      //star
                                    btBlackMark = new byte[] { 0x1b, 0x1e, 0x7b, 0x7d, 0x03 };
                                    break;
                                default:
                                    btBlackMark = new byte[] { 0x12, 0x56 };
                                    break;
                            }
                            printer.WriteData(btBlackMark, btBlackMark.Length);
                        }
                    }
                    else if (sender == this.btnPrintConfigInfo)
                    {
                        byte[] btConfig;

                        switch (this.whichProtocol)
                        {
                            case TSC_PROTOCOL:
                                // TSC gets the ASCII text SELFTEST ended by CR LF; ESC and the
                                // default share one seven-byte sequence.
                                btConfig = new byte[] { (byte)'S', (byte)'E', (byte)'L', (byte)'F', (byte)'T', 
                                    (byte)'E', (byte)'S', (byte)'T', 0x0D, 0x0A };
                                break;
                            case ESC_PROTOCOL:
                                btConfig = new byte[] { 0x1d, 0x28, 0x41, 0x02, 0x00, 0x00, 0x02 };
                                break;
                            case STAR_PROTOCOL:      //star
                                btConfig = new byte[] { 0x1b, 0x1e, 0x7b, 0x7d, 0x00 };
                                break;
                            default:
                                btConfig = new byte[] { 0x1d, 0x28, 0x41, 0x02, 0x00, 0x00, 0x02 };
                                break;
                        }
                        printer.WriteData(btConfig, btConfig.Length);
                    }
                    else if (sender == this.btnMonyBoxTest1)
                    {
                        // The drawer test reads the printer's reply, so it stops here without
                        // bidirectional support.
                        if (!isSupportBidi)
                        {
                            MessageBox.Show(MyResources.JustSupportComPort);
                            return;
                        }
                        bool isOpen;
                        // Test 1 and test 2 differ only in the third byte of the open command,
                        // 0x00 here and 0x01 in test 2.
                        byte[] btQuaryMoneyBox = new byte[] { 0x1d, 0x72, 0x02 };
                        byte[] opBack = new byte[] { 0x01 };
                        byte[] btOpenCashDrawer = new byte[] { 0x1b, 0x70, 0x00, 0x80, 0x80 };

                        // Models in LPQ_Serial skip the status exchange: the open command is sent
                        // and only a notice that it was sent is shown.
                        if (BRITETO.Printer.GlobalConst.LPQ_Serial.Contains(PrinterName))
                        {
                            printer.WriteData(btOpenCashDrawer, btOpenCashDrawer.Length);
                            MessageBox.Show("开钱箱指令已发送!");
                            return;
                        }

                        printer.WriteData(btQuaryMoneyBox, btQuaryMoneyBox.Length);
                        // One status byte is read into opBack, which starts as 0x01; bit 0 of that
                        // byte decides the path below.
                        printer.ReadData(ref opBack, 0, opBack.Length);
                        isOpen = (opBack[0] & 0x01) > 0 ? true : false;

                        // If bit 0 was clear the drawer is reported opened without sending the
                        // command; if set, the command is sent and the status queried again after
                        // 140 ms, where a zero byte reports opened and any other value not opened,
                        // e.g. replies 0x01 then 0x00 give cashDrawerIsOpened.
                        if (isOpen)
                        {

                            printer.WriteData(btOpenCashDrawer, btOpenCashDrawer.Length);
                            Thread.Sleep(140);
                            printer.WriteData(btQuaryMoneyBox, btQuaryMoneyBox.Length);
                            printer.ReadData(ref opBack, 0, opBack.Length);

                            isOpen = opBack[0] == 0x00 ? false : true;
                            if (!isOpen)
                            {
                                MessageBox.Show(MyResources.cashDrawerIsOpened);
                            }
                            else
                            {
                                MessageBox.Show(MyResources.cashDrawerIsNotOpened);
                            }
                        }
                        else
                        {
                            MessageBox.Show(MyResources.cashDrawerIsOpened);
                        }

                    }
                    else if (sender == this.btnMonyBoxTest2)
                    {
                        if (!isSupportBidi)
                        {
                            MessageBox.Show(MyResources.JustSupportComPort);
                            return;
                        }
                        bool isOpen;
                        byte[] btQuaryMoneyBox = new byte[] { 0x1d, 0x72, 0x02 };
                        byte[] opBack = new byte[] { 0x01 };
                        // Same exchange as test 1, with 0x01 as the third byte of the open
                        // command.
                        byte[] btOpenCashDrawer = new byte[] { 0x1b, 0x70, 0x01, 0x80, 0x80 };

                        if (BRITETO.Printer.GlobalConst.LPQ_Serial.Contains(PrinterName))
                        {
                            printer.WriteData(btOpenCashDrawer, btOpenCashDrawer.Length);
                            MessageBox.Show("开钱箱指令已发送!");
                            return;
                        }

                        printer.WriteData(btQuaryMoneyBox, btQuaryMoneyBox.Length);
                        printer.ReadData(ref opBack, 0, opBack.Length);
                        isOpen = (opBack[0] & 0x01) > 0 ? true : false;

                        if (isOpen)
                        {

                            printer.WriteData(btOpenCashDrawer, btOpenCashDrawer.Length);
                            Thread.Sleep(140);
                            printer.WriteData(btQuaryMoneyBox, btQuaryMoneyBox.Length);
                            printer.ReadData(ref opBack, 0, opBack.Length);

                            isOpen = opBack[0] == 0x00 ? false : true;
                            if (!isOpen)
                            {
                                MessageBox.Show(MyResources.cashDrawerIsOpened);
                            }
                            else
                            {
                                MessageBox.Show(MyResources.cashDrawerIsNotOpened);
                            }
                        }
                        else
                        {
                            MessageBox.Show(MyResources.cashDrawerIsOpened);
                        }

                    }
                    else if (sender == this.btnPrintReceipt)
                    {
                        // Receipt.prn is looked up in Environment.CurrentDirectory, which can
                        // differ from the executable's folder; if File.Open throws, it happens
                        // before the inner try, so the outer catch handles it.
                        System.IO.BinaryReader mBinaryReader = new System.IO.BinaryReader(System.IO.File.Open(System.Environment.CurrentDirectory + "/Receipt.prn", System.IO.FileMode.Open));
                        try
                        {
                            byte[] bytes = new byte[1024];
                            try
                            {
                                mBinaryReader.BaseStream.Position = 0L;
                                int count;
                                // Copies in 1024-byte chunks and stops after the first chunk
                                // shorter than the buffer: a 2500-byte file goes out as 1024, 1024
                                // and 452 bytes, while a 2048-byte file ends with a third read of
                                // 0 bytes passed to WriteData as a count of 0.
                                do
                                {
                                    count = mBinaryReader.BaseStream.Read(bytes, 0, bytes.Length);
                                    printer.WriteData(bytes, count);
                                }
                                while (count != 0 && count >= bytes.Length);
                            }
                            catch (Exception ex)
                            {
                                // Read and write errors here are shown with loadFileError and the
                                // exception text instead of reaching the outer handler.
                                System.Windows.Forms.MessageBox.Show(MyResources.loadFileError + ex);
                            }
                        }
                        finally
                        {
                            if (mBinaryReader != null)
                            {
                                // Disposing the reader also closes the file stream it wraps.
                                mBinaryReader.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any other failure, including one from QueryProtocol, OpenPort or File.Open, goes
                // to the shared handler with this form as the source.
                CurrentProvider.ExceptionHandler.ProcessException(this, err);
            }
            finally
            {
                // Runs after every branch, including the early returns, so no test leaves the port
                // open.
                if (printer != null && printer.IsPortOpen)
                {
                    printer.ClosePort();
                }
            }
        }

        /// <summary>
        /// 设置button位置
        /// </summary>
        /// <param name="btnTemp"></param>
        /// <param name="IsTestBtn"></param>
        private void SetBtnPosi(System.Windows.Forms.Button btnTemp, bool IsTestBtn)
        {
            // Two buttons per row, so indexes 0 and 1 share row 0; for index 5, Top = 17 + (5 / 2)
            // * 57 = 131, and 5 is odd, so Left = 225.
            btnTemp.Top = intTop + (intBtnSettingIdx / 2) * intBtnHight;

            if (intBtnSettingIdx % 2 == 0)
            {
                btnTemp.Left = intLeft;
            }
            else
            {
                btnTemp.Left = intTwoLeft;
            }
            // Advanced after placing, so the next call takes the next slot.
            intBtnSettingIdx++;
        }

        /// <summary>
        /// 根据打印机类型和使用权限决定显示按钮列表
        /// </summary>
        private void CheckButtonRightsByPrinterType()
        {
            // Reset so the grid starts at the top left; the order of the checks below is the order
            // buttons fill the grid.
            intBtnSettingIdx = 0;
            // 根据不同的打印机 显示不同的按钮集合

            //钱箱测试1
            if (BRITETO.Printer.GlobalConst.NIsbtnMonyBoxTest.IndexOf(PrinterName) == -1)
            {
                // Lists prefixed with N name models that hide a button, so a model not found (-1)
                // shows it; both drawer buttons share one list and take two consecutive slots.
                btnMonyBoxTest1.Visible = true;
                SetBtnPosi(btnMonyBoxTest1, true);
                btnMonyBoxTest2.Visible = true;
                SetBtnPosi(btnMonyBoxTest2, true);
            }
            else
            {
                btnMonyBoxTest1.Visible = false;
                btnMonyBoxTest2.Visible = false;
            }

            //打印机信息
            if (BRITETO.Printer.GlobalConst.NIsbtnPrintConfigInfo.IndexOf(PrinterName) == -1)
            {
                btnPrintConfigInfo.Visible = true;
                SetBtnPosi(btnPrintConfigInfo, true);
            }
            else
            {
                btnPrintConfigInfo.Visible = false;
            }

            // 字库测试
            if (BRITETO.Printer.GlobalConst.NIsbtnCharacterTest.IndexOf(PrinterName) == -1)
            {
                // The character test, block print and checksum buttons also need ProgramType
                // "-Factory" or "-RAD"; otherwise Visible is not changed and no slot is taken, so
                // they stay as InitializeComponent left them.
                if (Program.ProgramType == "-Factory" ||
                    Program.ProgramType == "-RAD")
                {
                    btnCharacterTest.Visible = true;
                    SetBtnPosi(btnCharacterTest, true);
                }
            }
            else
            {
                btnCharacterTest.Visible = false;
            }

            //切割纸张10次
            if (BRITETO.Printer.GlobalConst.NIsbtnCutPaper10Times.IndexOf(PrinterName) == -1)
            {
                btnCutPaper10Times.Visible = true;
                SetBtnPosi(btnCutPaper10Times, true);
            }
            else
            {
                btnCutPaper10Times.Visible = false;
            }

            // 条码打印测试
            if (BRITETO.Printer.GlobalConst.NIsbtnBarcodeTest.IndexOf(PrinterName) == -1)
            {
                btnBarcodeTest.Visible = true;
                SetBtnPosi(btnBarcodeTest, true);
            }
            else
            {
                btnBarcodeTest.Visible = false;
            }

            // 空白芯片打印
            if (BRITETO.Printer.GlobalConst.NIsbtnBlockPrint.IndexOf(PrinterName) == -1)
            {
                if (Program.ProgramType == "-Factory" ||
                    Program.ProgramType == "-RAD")
                {
                    btnBlockPrint.Visible = true;
                    SetBtnPosi(btnBlockPrint, true);
                }
            }
            else
            {
                btnBlockPrint.Visible = false;
            }

            // Unlike the N lists, the checksum button is shown only when the model is found in
            // IsbtnPrintConfigCKSum.
            if (BRITETO.Printer.GlobalConst.IsbtnPrintConfigCKSum.IndexOf(PrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" ||
                    Program.ProgramType == "-RAD")
                {
                    btnPrintConfigCKSum.Visible = true;
                    SetBtnPosi(btnPrintConfigCKSum, true);
                }
            }
            else
            {
                btnPrintConfigCKSum.Visible = false;
            }


            // 汉字打印测试
            if (BRITETO.Printer.GlobalConst.NIsbtnPrintText.IndexOf(PrinterName) == -1)
            {
                btnPrintText.Visible = true;
                SetBtnPosi(btnPrintText, true);
            }
            else
            {
                btnPrintText.Visible = false;
            }

            // 二维码测试
            if (BRITETO.Printer.GlobalConst.Isbtn2DCodeTest.IndexOf(PrinterName) != -1)
            {
                // The 2D code button is opt-in too: it is shown only for models found in
                // Isbtn2DCodeTest.
                btn2DCodeTest.Visible = true;
                SetBtnPosi(btn2DCodeTest, true);
            }
            else
            {
                btn2DCodeTest.Visible = false;
            }

            // codepage测试
            if (BRITETO.Printer.GlobalConst.NIsbtnCodePageTest.IndexOf(PrinterName) == -1)
            {
                btnCodePageTest.Visible = true;
                SetBtnPosi(btnCodePageTest, true);
            }
            else
            {
                btnCodePageTest.Visible = false;
            }

            // 打印机状态查询
            if (BRITETO.Printer.GlobalConst.NIsbtnPrinterStatus.IndexOf(PrinterName) == -1)
            {
                btnPrinterStatus.Visible = true;
                SetBtnPosi(btnPrinterStatus, true);
            }
            else
            {
                btnPrinterStatus.Visible = false;
            }

            // KT9001打印3寸小票
            if (BRITETO.Printer.GlobalConst.IsbtnPrintReceipt.IndexOf(PrinterName) != -1)
            {
                // Shown only for models found in IsbtnPrintReceipt; its click reads Receipt.prn
                // from disk.
                btnPrintReceipt.Visible = true;
                SetBtnPosi(btnPrintReceipt, true);
            }
            else
            {
                btnPrintReceipt.Visible = false;
            }

            // Rows round up: 7 placed buttons give 7 / 2 + 1 = 4 rows, so Height = 4 * 57 + 50 =
            // 278, while 6 buttons give 3 * 57 + 50 = 221.
            if (intBtnSettingIdx % 2 == 0)
            {
                this.Height = (intBtnSettingIdx / 2) * intBtnHight + 50;
            }
            else
            {
                this.Height = (intBtnSettingIdx / 2 + 1) * intBtnHight + 50;
            }

        }

    }
}
