/*
 * Builds the main test window: the user picks a printer in the embedded list control, and most
 * feature buttons share one Click handler, Do, which dispatches to the matching dialog. A printer
 * object is built lazily from that selection and rebuilt only after the list raises
 * PrinterListChanged, which sets portChanged. The printer's protocol (ESC, TSC or STAR) is
 * detected from the printer name lists in GlobalConst and cached in WhichProtocol for the dialogs.
 * Some feature dialogs are wrapped in pairs of command writes that switch the printer's protocol
 * and later restore it. The printer name also controls which buttons and menus are enabled or
 * visible, together with the role flags taken from Program.ProgramType.
 */
using System;
using System.Data;
using BRITETO.Printer;
using System.Globalization;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using BRITETO;
using BRITETO.EntLib;
using System.Reflection;
using System.Resources;


namespace JalnoTra
{
    public partial class FormFunctionTest : Form
    {
        /// <summary>
        /// Protocol codes compared with both WhichProtocol and printer.iWhichProtocol, and passed
        /// to dialogs; the 2 tested for star dialogs further down is STAR_PROTOCOL.
        /// </summary>
        private const int ESC_PROTOCOL = 0;
        private const int TSC_PROTOCOL = 1;
        private const int STAR_PROTOCOL = 2;
        /// <summary>
        /// Stays null until SetCurrentPrinter runs on the first Do or firmware click, or after the
        /// printer list changes.
        /// </summary>
        private BasePrinter printer = null;
        /// <summary>
        /// -1 means not yet detected; QueryProtocol or the generic parameter dialog fills it in.
        /// </summary>
        private int WhichProtocol = -1;
        /// <summary>
        /// First '|'-separated field of the selected list entry with a trailing comma, set by
        /// CheckButtonRightsByPrinterType and used for every GlobalConst membership test.
        /// </summary>
        private String strPrinterName = "";

        /// <summary>
        /// Role flags passed on to child dialogs; without command-line arguments only isCustomer is
        /// true.
        /// </summary>
        private bool isFactory = false;
        private bool isDealer = false;
        private bool isTechnical = false;
        private bool isCustomer = true;//default
        private bool isRAD = false;
        private bool isSupportBidi = false;
        /// <summary>
        /// Starts true so that the first action builds the printer object; PrinterListChanged sets
        /// it true again and SetCurrentPort sets it false.
        /// </summary>
        private bool portChanged = true;//default

        /// <summary>
        /// Closed in Do's finally block when set, and its asynchronous receive is switched off
        /// there.
        /// </summary>
        private BRITETO.EntLib.Ports.IPort currentPort = null;
        /// <summary>
        /// Holds the bytes gathered by DataReceivedAction; SetCurrentPort resets it to null for a
        /// new port.
        /// </summary>
        private byte[] dataReceived = null;

        /// <summary>
        /// Message texts for the current UI culture, loaded by setResouresPrinter so they can be
        /// refreshed after a language change.
        /// </summary>
        private String choicePrinter = "";
        private String choiceCom = "";
        private String communicate = "";
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "WinExec")]
        public static extern int WinExec(String exeName, int operType); //operType 0为隐藏窗体方式、1为普通窗体方式 
        /// <summary>
        /// Used by btnFWUpdate_Click to open the external update tool with the FWUpdate folder as
        /// its working directory.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(IntPtr hwnd,
                                       StringBuilder lpszOp,
                                       StringBuilder lpszFile,
                                       StringBuilder lpszParams,
                                       StringBuilder lpszDir,
                                       int FsShowCmd);

        /// <summary>
        /// InitializeComponent must run first, because the list control it creates is subscribed to
        /// on the next lines. Program.isRun is reset to false here and set to true only by
        /// CurrentCulture before it closes the form.
        /// </summary>
        public FormFunctionTest()
        {
            InitializeComponent();
           
            setResouresPrinter();
            Program.isRun = false;
            this.ucPrinterListWithConfigure1.PrinterListChanged += new EventHandler(PrinterListChanged);
            // Appends the assembly version to the title text that InitializeComponent loaded from
            // resources.
            this.Text += Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Runs the parameterless constructor first. The flags depend on Program.ProgramType, not
        /// on the contents of args. If ProgramType matches none of the five values, all five flags
        /// become false, isCustomer included.
        /// </summary>
        public FormFunctionTest(String[] args)
            : this()
        {
            if (  args!=null && args.Length > 0)
            {
                isFactory = Program.ProgramType == "-Factory";
                isDealer = Program.ProgramType == "-Dealer";
                isTechnical = Program.ProgramType == "-Technical";
                isCustomer = (Program.ProgramType == "-Customer");
                isRAD = (Program.ProgramType == "-RAD");
            }

        }

        /// <summary>
        /// Detects the protocol only for printers in the two-protocol or star lists, by querying
        /// the printer; all other printers are taken as ESC without any I/O. Non-TCPIP ports get a
        /// 500 ms read timeout first so that a silent printer cannot stall the query for long.
        /// </summary>
        private void QueryProtocol()
        {

            if (printer.PortType != "TCPIP")
            {
                printer.ReadTimeout = 500;
            }
            if (GlobalConst.HaveTwoProtocol.IndexOf(strPrinterName) != -1)
            {
                WhichProtocol = printer.IsESCProtocol();
            }
            else if (GlobalConst.StarProtocol.IndexOf(strPrinterName) != -1)
            {
                WhichProtocol = printer.IsStarProtocol();
            }
            else
            {
                WhichProtocol = ESC_PROTOCOL;
            }
        }

        /// <summary>
        /// Shared Click handler for most buttons. It checks that a printer is selected, rebuilds
        /// the printer if the port changed, and refuses to continue if the port cannot be claimed.
        /// It then picks a branch by comparing sender with each button. The finally block closes
        /// the ports after every branch except parameter setting.
        /// </summary>
        private void Do(object sender, EventArgs e)
        {
            try
            {
                if (!this.ucPrinterListWithConfigure1.SelectedPrinter())
                {
                    MessageBox.Show(choicePrinter);
                    return;
                }
                if (portChanged)
                {
                    SetCurrentPrinter();
                }
                // Single quotes are doubled so that the ID can sit inside the DataTable.Select
                // filter. If no row matches, [0] throws and the catch block below reports it.
                String strPrinterId = this.ucPrinterListWithConfigure1.lstPrinter.SelectedValue.ToString().Trim();
                DataRow drPrinter = this.ucPrinterListWithConfigure1.dtPrinters.Select("ID='" + strPrinterId.Replace("'", "''") + "'")[0];
                // Cached here for the image and font branches, which check isSupportBidi instead
                // of asking the printer again.
                isSupportBidi = printer.SupportBidi;

                // Stops before any dialog opens if another user holds the port; the message text
                // comes from setResouresPrinter.
                if ( !printer.CanClaimPort)
                {
                    MessageBox.Show(choiceCom);
                    return;
                }
                // Branches are chosen by reference equality with the designer buttons, so a new
                // button wired to Do needs its own branch here.
                if (sender == this.btnPrinterTest)
                {
                    FormPrinterTest fm = new FormPrinterTest(printer, strPrinterName);
                    fm.WhichProtocol = WhichProtocol;
                    fm.IsFactory = isFactory;
                    fm.IsCustomer = isCustomer;
                    fm.IsRAD = isRAD;
                    fm.IsTechnical = isTechnical;
                    fm.ShowDialog();
                    
                }
                else if (sender == this.btnAdvancedSettings)
                {
                    FormAdvancedSettings fm = new FormAdvancedSettings(printer, strPrinterName, WhichProtocol);
                    fm.IsFactory = isFactory;
                    fm.IsDealer = isDealer;
                    fm.ShowDialog();
                }
                else if (sender == this.btnParameterSetting)
                {
                    // Parameter setting needs two-way communication, so printers without
                    // SupportBidi stop here with a message.
                    if (!printer.SupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                    // These name-list branches skip QueryProtocol and give their dialog the fixed
                    // protocol value 1.
                    if (GlobalConst.HLP106B_ParameterSetting.Contains(strPrinterName))
                    {                    
                        BRITETO.PrinterSetting.FormSetting_106B fm = new BRITETO.PrinterSetting.FormSetting_106B();
                        fm.WhichProtocol = 1;
                        fm.IsFactory = isFactory;
                        fm.SetPrinter(printer);
                        fm.ShowDialog();
                    }
                    else if (GlobalConst.HLP106B_SF_ParameterSetting.Contains(strPrinterName))
                    {
                        BRITETO.PrinterSetting.FormSetting_106B_SF fm = new BRITETO.PrinterSetting.FormSetting_106B_SF();
                        fm.WhichProtocol = 1;
                        fm.IsFactory = isFactory;
                        fm.SetPrinter(printer);
                        fm.ShowDialog();
                    }
                    else
                    {
                        // From here the protocol is detected first, because the star branches
                        // below test WhichProtocol == 2 before they open their dialog.
                        QueryProtocol();

                        if (printer.PortType != "TCPIP")
                        {
                            printer.ReadTimeout = 500;
                        }
                        if (GlobalConst.EII_ParameterSetting.Contains(strPrinterName))
                        {
                            // For star-list printers detected as STAR, the sequence ending in 0x00
                            // is written before the dialog and the one ending in 0x01 after it.
                            // The port is opened first if it is closed.
                            if (GlobalConst.StarProtocol.IndexOf(strPrinterName) != -1 && WhichProtocol == 2)
                            {
                                if (!printer.IsPortOpen)
                                    printer.OpenPort();
                                byte[] preCommands = new byte[] { 0x1b, 0x1b, 0x80, 0x00 };
                                printer.WriteData(preCommands,4);
                            }

                            BRITETO.PrinterSetting.FormSetting_MPT_EII fm = new BRITETO.PrinterSetting.FormSetting_MPT_EII(WhichProtocol);
                            fm.IsCustomer = isCustomer;
                            fm.SetPrinter(printer);
                            fm.ShowDialog();
                            if (GlobalConst.StarProtocol.IndexOf(strPrinterName) != -1 && WhichProtocol == 2)
                            {
                                if (!printer.IsPortOpen)
                                    printer.OpenPort();
                                byte[] preCommands = new byte[] { 0x1b, 0x1b, 0x80, 0x01 };
                                printer.WriteData(preCommands, 4);
                            }
                        }
                        else if (GlobalConst.SM_L300_ParameterSetting.Contains(strPrinterName))
                        {
                            if (GlobalConst.StarProtocol.IndexOf(strPrinterName) != -1 && WhichProtocol == 2)
                            {
                                if (!printer.IsPortOpen)
                                    printer.OpenPort();
                                byte[] preCommands = new byte[] { 0x1b, 0x1b, 0x80, 0x00 };
                                printer.WriteData(preCommands, 4);
                            }

                            BRITETO.PrinterSetting.FormSetting_SM_L300 fm = new BRITETO.PrinterSetting.FormSetting_SM_L300(WhichProtocol);
                            fm.IsCustomer = isCustomer;
                            fm.SetPrinter(printer);
                            fm.ShowDialog();
                            if (GlobalConst.StarProtocol.IndexOf(strPrinterName) != -1 && WhichProtocol == 2)
                            {
                                if (!printer.IsPortOpen)
                                    printer.OpenPort();
                                byte[] preCommands = new byte[] { 0x1b, 0x1b, 0x80, 0x01 };
                                printer.WriteData(preCommands, 4);
                            }
                        }

                        else if (strPrinterName.IndexOf("SMP-M250,") != -1)//SMP-M250, 
                        {
                            BRITETO.PrinterSetting.FormSetting_M240 fm = new BRITETO.PrinterSetting.FormSetting_M240();
                            fm.IsCustomer = isCustomer;
                            fm.SetPrinter(printer);
                            fm.ShowDialog();
                        }
                        else if (strPrinterName.IndexOf("MPD2") != -1) //"MPD2,";
                        {
                            BRITETO.PrinterSetting.FormSetting_MPD2 fm = new BRITETO.PrinterSetting.FormSetting_MPD2();
                            fm.IsCustomer = isCustomer;
                            fm.SetPrinter(printer);
                            fm.ShowDialog();
                        }
                        else if (strPrinterName.IndexOf("MPT-II(BT4.0)") != -1) //"MPT-II(BT4.0)";
                        {
                            BRITETO.PrinterSetting.FormSetting_MPT2BT4 fm2 = new BRITETO.PrinterSetting.FormSetting_MPT2BT4();
                            fm2.IsCustomer = isCustomer;
                            fm2.SetPrinter(printer);
                            fm2.ShowDialog();
                        }
                        else if (strPrinterName.IndexOf("MPT-II") != -1 || strPrinterName.IndexOf("MPT-III") != -1 || strPrinterName.IndexOf("M-1") != -1 || strPrinterName.IndexOf("M-2") != -1)//"MPT-II,"
                        {
                            BRITETO.PrinterSetting.FormSetting_MPT23 fm2 = new BRITETO.PrinterSetting.FormSetting_MPT23();
                            fm2.IsCustomer = isCustomer;
                            fm2.SetPrinter(printer);
                            fm2.ShowDialog();
                        }
                        else if (strPrinterName.IndexOf("MPTII-LV") != -1) // "MPTII-LV,"
                        {
                            BRITETO.PrinterSetting.FormSetting_MPT2_LV fm2 = new BRITETO.PrinterSetting.FormSetting_MPT2_LV();
                            fm2.IsCustomer = isCustomer;
                            fm2.SetPrinter(printer);
                            fm2.ShowDialog();
                        }
                        else if (strPrinterName.IndexOf("SMP-M240L") != -1) //"SMP-M240L"
                        {
                            BRITETO.PrinterSetting.FormSetting_SMP_240L fm = new BRITETO.PrinterSetting.FormSetting_SMP_240L();
                            fm.IsCustomer = isCustomer;
                            fm.SetPrinter(printer);
                            fm.ShowDialog();
                        }
                        else if (strPrinterName.IndexOf("MLP2") != -1 || strPrinterName.IndexOf("M-5") != -1 || strPrinterName.IndexOf("MLP58A") != -1) //"MLP2," "M-5"
                        {
                            BRITETO.PrinterSetting.FormSetting_MLP2 fm = new BRITETO.PrinterSetting.FormSetting_MLP2();
                            fm.IsCustomer = isCustomer;
                            fm.SetPrinter(printer);
                            fm.ShowDialog();
                        }
                        else if (strPrinterName.IndexOf("MPT8") != -1|| strPrinterName.IndexOf("M-8") != -1)//"MPT8,"
                        {
                            BRITETO.PrinterSetting.FormSetting_MPT8 fm4 = new BRITETO.PrinterSetting.FormSetting_MPT8();
                            fm4.IsCustomer = isCustomer;
                            fm4.SetPrinter(printer);
                            fm4.ShowDialog();
                        }
                        else if (GlobalConst.PPTII_Serial.IndexOf(strPrinterName) != -1)
                        {
                            BRITETO.PrinterSetting.FormDIPSettingPPTII_A fm2 = new BRITETO.PrinterSetting.FormDIPSettingPPTII_A();
                            fm2.SetPrinter(printer);
                            fm2.ShowDialog();
                        }
                        else if (GlobalConst.LPG4_ParameterSetting.Contains(strPrinterName))
                        {

                            BRITETO.PrinterSetting.FormSetting_118 fm = new BRITETO.PrinterSetting.FormSetting_118();
                            fm.WhichProtocol = 1;
                            fm.IsFactory = isFactory;
                            fm.SetPrinter(printer);
                            fm.ShowDialog();
                        }
                        else if (strPrinterName.IndexOf("R42") != -1) //"R42,"
                        {
                            BRITETO.PrinterSetting.FormSetting_R42 fm = new BRITETO.PrinterSetting.FormSetting_R42();
                            fm.WhichProtocol = 1;
                            fm.IsCustomer = isCustomer;
                            fm.SetPrinter(printer);
                            fm.ShowDialog();
                        }
                        else
                        {
                            // Fallback dialog for any other name; the protocol chosen in it is
                            // read back so later actions use it.
                            BRITETO.PrinterSetting.FormSetting fm = new BRITETO.PrinterSetting.FormSetting();
                            fm.WhichProtocol = WhichProtocol;
                            fm.SetPrinter(printer);                            
                            fm.ShowDialog();
                            WhichProtocol = fm.WhichProtocol;
                        }
                    }
                }
                else
                {
                    // Every remaining button needs the detected protocol, so it is queried once
                    // here.
                    QueryProtocol();
                    if (sender == this.btnComplexTest)
                    {
                        Program.isBRITETOPrinterTest = false;
                        if (Program.isBRITETOPrinterTest)
                        {
                            FormPrintText fm = new FormPrintText(Program.isUS);
                            fm.SetPrinter(printer);
                            fm.ShowDialog();
                        }
                        else
                        {
                            FormPrintText2 fm = new FormPrintText2(Program.isUS);
                            fm.SetPrinter(printer);
                            fm.ShowDialog();
                        }
                    }
                    else if (sender == this.btnManageImage)
                    {
                        // Image management checks printer.iWhichProtocol, the printer object's own
                        // protocol field, rather than the detected WhichProtocol.
                        if (!isSupportBidi)
                        {
                            MessageBox.Show(MyResources.JustSupportComPort);
                            return;
                        }
                        if (printer.iWhichProtocol == TSC_PROTOCOL)
                        {
                            MessageBox.Show(MyResources.NoTSCFunction);
                            return;
                        }
                        // The protocol is saved so that it can be put back after the dialog. For
                        // star-list printers in ESC mode, iWhichProtocol is set to STAR_PROTOCOL
                        // along with the sequence ending in 0x01. Afterwards it is set back to
                        // ESC_PROTOCOL along with the sequence ending in 0x00.
                        int protocolBefore = printer.iWhichProtocol;
                        if (GlobalConst.StarProtocol.IndexOf(strPrinterName) != -1 && printer.iWhichProtocol == ESC_PROTOCOL)
                        {
                            if (!printer.IsPortOpen)
                                printer.OpenPort();
                            printer.iWhichProtocol = STAR_PROTOCOL;
                            byte[] preCommands = new byte[] { 0x1b, 0x1b, 0x80, 0x01 };
                            printer.WriteData(preCommands, 4);
                        }
                        BRITETO.Printer.FormManageImages fm = new FormManageImages();
                        this.ucPrinterListWithConfigure1.lstPrinter.SelectedValue.ToString().Trim();
                        fm.SetPrinter(printer, false, printer.iWhichProtocol);
                        fm.ShowDialog();


                        if (GlobalConst.StarProtocol.IndexOf(strPrinterName) != -1 && protocolBefore == ESC_PROTOCOL)
                        {
                            if (!printer.IsPortOpen)
                                printer.OpenPort();
                            printer.iWhichProtocol = ESC_PROTOCOL;
                            byte[] preCommands = new byte[] { 0x1b, 0x1b, 0x80, 0x00 };
                            printer.WriteData(preCommands, 4);
                        }
                    }
                    else if (sender == this.btnDownloadImageFMode)
                    {
                        // Image download in this mode is offered only for ESC; TSC and STAR get
                        // their own "not supported" message below.
                        if (WhichProtocol == ESC_PROTOCOL)
                        {
                            // Answering No returns without opening the download dialog; Yes falls
                            // through to it.
                            DialogResult dialogResult = MessageBox.Show(MyResources.PSFMode, MyResources.note, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dialogResult == DialogResult.OK)
                            {
                            }
                            else if (dialogResult == DialogResult.No)
                            {
                                return;
                            }
                            BRITETO.Printer.Settings.FormDownloadImages fm = new BRITETO.Printer.Settings.FormDownloadImages(printer,true,WhichProtocol);
                            fm.ShowDialog();                     
                        }
                        else
                        {
                            MessageBox.Show((WhichProtocol == TSC_PROTOCOL) ? MyResources.NoTSCFunction : MyResources.NoSTARFunction);
                            return;
                        }
                    }
                    else if (sender == this.btnFontDownload)
                    {
                        // For COM ports of this model series the list entry text must contain
                        // 115200, so that the baud rate shown in the selected entry is checked
                        // before any download.
                        if ((printer.PortType == "COM") && GlobalConst.PPTII_A_Series.Contains(printer.ModelName) && !this.ucPrinterListWithConfigure1.lstPrinter.Text.ToString().Contains("115200"))
                        {
                            MessageBox.Show(MyResources.Set115200);
                            return;
                        }
                        if (!isSupportBidi)
                        {
                            MessageBox.Show(MyResources.JustSupportComPort);
                            return;
                        }
                        // Font download gets a longer 1000 ms read timeout than the 500 ms used
                        // elsewhere; TCPIP ports keep their own setting.
                        if (printer.PortType != "TCPIP")
                        {
                            printer.ReadTimeout = 1000;
                        }
                        if (WhichProtocol == ESC_PROTOCOL)
                        {
                            BRITETO.Printer.Settings.FormDownloadFonts fm = new BRITETO.Printer.Settings.FormDownloadFonts(printer);
                            fm.ShowDialog();
                        }
                        else if (WhichProtocol == STAR_PROTOCOL)
                        {
                            // Star printers are switched to ESC with the sequence ending in 0x00
                            // while the font dialog is open, and switched back with the sequence
                            // ending in 0x01 only if they were STAR before.
                            int protocolBefore = printer.iWhichProtocol;
                            if (GlobalConst.StarProtocol.IndexOf(strPrinterName) != -1)
                            {
                                if (!printer.IsPortOpen)
                                    printer.OpenPort();
                                printer.iWhichProtocol = ESC_PROTOCOL;
                                byte[] preCommands = new byte[] { 0x1b, 0x1b, 0x80, 0x00 };
                                printer.WriteData(preCommands, 4);
                            }
                            BRITETO.Printer.Settings.FormDownloadFonts fm = new BRITETO.Printer.Settings.FormDownloadFonts(printer);
                            fm.ShowDialog();
                            if (protocolBefore == STAR_PROTOCOL)
                            {
                                if (!printer.IsPortOpen)
                                    printer.OpenPort();
                                printer.iWhichProtocol = STAR_PROTOCOL;
                                byte[] preCommands = new byte[] { 0x1b, 0x1b, 0x80, 0x01 };
                                printer.WriteData(preCommands, 4);
                            }
                        }
                        else
                        {
                            // Any other protocol value, including TSC, uses the three-argument
                            // dialog constructor with an empty string and true.
                            BRITETO.Printer.Settings.FormDownloadFonts fm = new BRITETO.Printer.Settings.FormDownloadFonts(printer, "", true);
                            fm.ShowDialog();
                        }
                    }
                    else if (sender == this.btnCodePageSetting)
                    {
                        // Code page setting is refused for TSC only; ESC and STAR both open the
                        // dialog with the detected protocol.
                        if (WhichProtocol == TSC_PROTOCOL)
                        {
                            MessageBox.Show(MyResources.NoTSCFunction);
                            return;
                        }
                        BRITETO.PrinterSetting.FormCodeTableSetting fm = new BRITETO.PrinterSetting.FormCodeTableSetting();
                        fm.SetPrinter(printer);
                        fm.WhichProtocol = WhichProtocol;
                        fm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in the dispatch, including a missing DataTable row, goes to the
                // shared exception handler instead of escaping the event.
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
            finally
            {
                // After parameter setting the printer port is left as it is. For every other
                // button both the printer port and currentPort are closed, and asynchronous
                // receive is turned off.
                if (sender != this.btnParameterSetting)
                {
                    if (printer != null)
                    {
                        if (printer.IsPortOpen)
                        {
                            printer.ClosePort();
                        }
                    }
                    if (currentPort != null)
                    {
                        if (currentPort.IsOpen)
                            currentPort.ClosePort();
                        currentPort.ReceiveDataAsync = false;
                    }
                }
                
            }
        }

        /// <summary>
        /// Reloads the message texts from the resources of the current UI culture; called at
        /// construction and after a culture change.
        /// </summary>
        private void setResouresPrinter()
        {
            choicePrinter = MyResources.choicePrinter;
            choiceCom = MyResources.choiceCom;
            communicate = MyResources.communicate;
        }

        /// <summary>
        /// Builds a port object from the list control's current settings, clears gathered data and
        /// subscribes to its Error event. It also clears portChanged, which otherwise only
        /// SetCurrentPrinter's caller depends on.
        /// </summary>
        private void SetCurrentPort()
        {
            BRITETO.EntLib.Ports.IPortSettings settings = this.ucPrinterListWithConfigure1.GetCurrentPortSettings();
            currentPort = BRITETO.EntLib.Ports.PortUtility.CreatePortObjectFromPortSettins(settings);
            dataReceived = null;
            currentPort.Error += new EventHandler(port_ErrorReceived);
            portChanged = false;
        }

        /// <summary>
        /// Called by the list control whenever the selection changes. The next Do or firmware click
        /// will rebuild the printer, and the button states are recalculated at once.
        /// </summary>
        private void PrinterListChanged(object sender, EventArgs e)
        {
            try
            {
                portChanged = true;
                CheckButtonRightsByPrinterType();
            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
        }

        /// <summary>
        /// The old printer's port is closed before it is replaced, so the old object does not keep
        /// the port open. The new object is created from the selected printer type, then gets the
        /// port settings and a 500 ms read timeout unless it uses TCPIP.
        /// </summary>
        private void SetCurrentPrinter()
        {
            if (printer != null && printer.IsPortOpen)
                printer.ClosePort();
            printer = PrinterUtility.CreatePrinterObject(this.ucPrinterListWithConfigure1.GetCurrentPrinterType());
            printer.SetPortsettings(this.ucPrinterListWithConfigure1.GetCurrentPortSettings());
            if (printer.PortType != "TCPIP")
            {
                printer.ReadTimeout = 500;
            }
            CheckButtonRightsByPrinterType();
        }

        /// <summary>
        /// The event may arrive off the UI thread, so the work is marshalled through btnQuit.Invoke
        /// before it touches the form's fields.
        /// </summary>
        private void printerDataReceived(BRITETO.EntLib.Ports.DataReceivedEventArgs args)
        {
            btnQuit.Invoke(new MethodInvoker(() =>
            {
                DataReceivedAction(args.BytesReceived);
            }));
        }

        /// <summary>
        /// Appends each chunk to dataReceived. If the event carries no bytes, up to 16 bytes
        /// already read from the port are used, with l giving the count. Example: with 3 bytes held
        /// and 2 arriving, a 5-byte array holds the old bytes at 0–2 and the new ones at 3–4.
        /// </summary>
        private void DataReceivedAction(byte[] data)
        {

            byte[] buffer = new byte[16];
            int l = currentPort.ReadData(buffer, 0, 16);
            if (data == null || data.Length == 0)
            {
                this.currentPort.ReadData(buffer, 0, 16);
                data = new byte[l];
                Array.Copy(buffer, data, l);
            }
            if (dataReceived == null)
            {
                dataReceived = data;
            }
            else
            {
                byte[] combined = new byte[dataReceived.Length + data.Length];
                Array.Copy(dataReceived, 0, combined, 0, dataReceived.Length);
                Array.Copy(data, 0, combined, dataReceived.Length, data.Length);
                dataReceived = combined;
            }
        }

        /// <summary>
        /// Port errors are marshalled to the UI thread the same way before they are reported.
        /// </summary>
        private void port_ErrorReceived(object sender, EventArgs e)
        {
            btnQuit.Invoke(new MethodInvoker(() =>
            {
                portErrorAction(e);
            }));
        }

        private void portErrorAction(EventArgs e)
        {
            // Reported as a warning whose text is the communication message followed by the event
            // arguments' string form.
            CurrentProvider.ExceptionHandler.ProcessException(this, new BRITETO.ProvideBase.ExceptionData(new Exception(), communicate + e.ToString(), BRITETO.ProvideBase.ExceptionAction.Warning));
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sets both the formatting culture and the UI culture, reloads the message strings, marks
        /// Program.isRun and closes the form. Control texts were applied by InitializeComponent,
        /// which this method does not rerun.
        /// </summary>
        private void CurrentCulture(string culture)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            setResouresPrinter();
            this.Refresh();
            Program.isRun = true;
            this.Close();
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each language item passes a fixed culture name; an unknown name would make the
            // CultureInfo constructor throw.
            CurrentCulture("en-US");
        }

        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentCulture("zh-CN");
        }

        private void PortugueseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentCulture("pt-BR");
        }

        private void SpaishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentCulture("es-VE");
        }
        private void helpDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The UI culture name, such as "zh-CN", is what the help form receives.
            string culture = Thread.CurrentThread.CurrentUICulture.Name.ToString();
            FormPrinterTestHelp fm = new FormPrinterTestHelp(culture);
            fm.Show();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modeless, so the main form stays usable while it is open.
            FormPrinterTestAbout fm = new FormPrinterTestAbout();

            fm.Show();
        }

        private void FormFunctionTest_Load(object sender, EventArgs e)
        {        
            // Sets the button states for the entry selected at load time; printer is still null
            // here, so CanCheckConnected is left unchanged.
            CheckButtonRightsByPrinterType();
        }

        private void CheckButtonRightsByPrinterType()
        {
            // Example: the list text "Name | 9600" gives "Name,". Text without '|' is used whole,
            // with the comma added.
            strPrinterName = ucPrinterListWithConfigure1.lstPrinter.Text.Split('|')[0].Trim() + ",";

            // The connection-check option is updated only when a printer object exists, because it
            // needs SupportBidi.
            if (printer != null) 
            {
                if (GlobalConst.NConnectTest.Contains(strPrinterName) && (!printer.SupportBidi) && !(GlobalConst.PPTII_Serial.Contains(strPrinterName)))
                {
                    ucPrinterListWithConfigure1.CanCheckConnected = false;
                }
                else
                {
                    ucPrinterListWithConfigure1.CanCheckConnected = true;
                }
            }
            // Lists whose names start with "NIs" disable a button when the printer is in them; the
            // "Is" list for parameter setting enables it only when the printer is in it.
            btnManageImage.Enabled = (GlobalConst.NIsbtnManageImage.IndexOf(strPrinterName) == -1);
            btnFontDownload.Enabled = (GlobalConst.NIsbtnFontDownload.IndexOf(strPrinterName) == -1);
            btnDownloadImageFMode.Enabled = (GlobalConst.NIsbtnDownloadImageFMode.IndexOf(strPrinterName) == -1);
            btnCodePageSetting.Enabled = (GlobalConst.NIsbtnCodePageSetting.IndexOf(strPrinterName) == -1);
            btnParameterSetting.Enabled = (GlobalConst.IsbtnParameterSetting.IndexOf(strPrinterName) != -1);
            btnAdvancedSettings.Enabled = IsAdvancedSettings();
            // The language menu is hidden for names containing either of the two tested
            // substrings.
            if (strPrinterName.IndexOf("ELGIN") != -1)
            {
                choiceToolStripMenuItem.Visible = false;
            }
            else
            {
                choiceToolStripMenuItem.Visible = true;
            }
            if( strPrinterName.IndexOf("MPRINT G80")!=-1)
                {
                choiceToolStripMenuItem.Visible = false;
                }
            else
                {
                 chineseToolStripMenuItem.Visible = true;
                }
        }

        /// <summary>
        /// The result starts false and each matching condition can only set it true, so the button
        /// is enabled if any one rule matches. Some rules count only for the Factory, RAD,
        /// Technical or Dealer program types.
        /// </summary>
        private bool IsAdvancedSettings()
        {
            bool IsBtnEnable = false;
            if (GlobalConst.NIsbtnHardwareInfo.IndexOf(strPrinterName) == -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-Technical")
                {
                    IsBtnEnable = true;
                }                
            }
            if (GlobalConst.IsbtnSetingAD.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }
            if (GlobalConst.IsbtnRFID.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }

            if (GlobalConst.IsbtnSellPrint.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }
            if (GlobalConst.IsbtnLabelStyleSetting.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }
            if (GlobalConst.IsbtnDIPSetting.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }
            if (GlobalConst.IsbtnSetPaperWidth.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }
            if (GlobalConst.IsbtnEthernetSetting.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }
            if (GlobalConst.IsbtnStartLearn.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }
            if (GlobalConst.IsbtnCLSLearnFlag.IndexOf(strPrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory"||Program.ProgramType == "-RAD")
                {
                    IsBtnEnable = true;
                }
            }
            if (GlobalConst.IsbtnMaintenanceCounter.IndexOf(strPrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    IsBtnEnable = true;
                }
            }
            if (GlobalConst.IsbtnDownloadWebPage.IndexOf(strPrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    IsBtnEnable = true;
                }
            }
            // These two rules enable the button when the printer is absent from the list, not
            // present, for the roles named inside.
            if (GlobalConst.NIsButtonIDSN.IndexOf(strPrinterName) == -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    IsBtnEnable = true;
                }
            }
            if (GlobalConst.NIsbtnIDSN.IndexOf(strPrinterName) == -1)
            {
                if (Program.ProgramType == "-Dealer")
                {
                    IsBtnEnable = true;
                }
            }

            if (GlobalConst.IsbtnUSBSetting.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }
            if (GlobalConst.IsbtnFactorySetting.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }
            if (GlobalConst.IsbtnBlackMarkSetting.IndexOf(strPrinterName) != -1)
            {
                IsBtnEnable = true;
            }

            if (GlobalConst.IsbtnSetManufactureID.IndexOf(strPrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    IsBtnEnable = true;
                }
            }
            if (GlobalConst.IsbtnSetSecretKey.IndexOf(strPrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    IsBtnEnable = true;
                }
            }
            if (GlobalConst.IsbtnSetManufactureDate.IndexOf(strPrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    IsBtnEnable = true;
                }
            }
            if (GlobalConst.IsbtnU.IndexOf(strPrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    IsBtnEnable = true;
                }
            }
            if (GlobalConst.IsbtnStandby.IndexOf(strPrinterName) != -1)
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD")
                {
                    IsBtnEnable = true;
                }
            }
            return IsBtnEnable;
        }

        /// <summary>
        /// The firmware update takes one of three routes: a command only, a command followed by the
        /// external tool, or an in-app dialog for parallel ports. Any exception goes to the catch
        /// below, which may still launch the tool.
        /// </summary>
        private void btnFWUpdate_Click(object sender,  EventArgs e)
        {          
            try
            {                
                byte[] FWUpgrade = null;
                if (portChanged)
                {
                    SetCurrentPrinter();
                }
                // For printers in this list the 4-byte command is written, the port is closed and
                // the method returns without opening any tool.
                if (GlobalConst.DFU_Command_NoCall.IndexOf(strPrinterName) != -1)
                {
                    FWUpgrade = new byte[] { 0x1D, 0x75, 0x55, 0xAA };
                    printer.OpenPort();
                    printer.WriteData(FWUpgrade, FWUpgrade.Length);
                    printer.ClosePort();
                    return;
                }
                else if (GlobalConst.DFU_Command.IndexOf(strPrinterName) != -1)
                {
                    // The printer must support two-way communication; TSC printers get an ASCII
                    // text command and the others the same 4-byte command as above. The port is
                    // left open.
                    isSupportBidi = printer.SupportBidi;
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                    QueryProtocol();
                    if (WhichProtocol == TSC_PROTOCOL)
                    {
                        FWUpgrade = Encoding.GetEncoding("ASCII").GetBytes("ZZZDFUMODE\n\r");
                    }
                    else
                    {
                        FWUpgrade = new byte[] { 0x1D, 0x75, 0x55, 0xAA };
                    }
                    printer.OpenPort();
                    printer.WriteData(FWUpgrade, FWUpgrade.Length);
                }
                // Parallel-port printers of this series use the in-app update dialog instead of
                // the external tool.
                if (GlobalConst.PPTII_Serial.IndexOf(strPrinterName) != -1 && printer.PortType == "LPT")
                {
                    BRITETO.Printer.Settings.FormDFUUpdata fm2 = new BRITETO.Printer.Settings.FormDFUUpdata(printer);
                    fm2.ShowDialog();
                    return;
                }
                // The final argument 1 asks for a normal window; the working directory is the
                // FWUpdate subfolder of the current directory.
                ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder("Dfu Update Tool"),
                new StringBuilder(""), new StringBuilder(Environment.CurrentDirectory + "\\FWUpdate\\"), 1);
                
            }
            catch (Exception ex)
            {
                // For printers in this list a failure still launches the external tool; for all
                // others the exception is reported.
                if (GlobalConst.TP_Serial.IndexOf(strPrinterName) != -1)
                {
                    ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder("Dfu Update Tool"),
                    new StringBuilder(""), new StringBuilder(Environment.CurrentDirectory + "\\FWUpdate\\"), 1);
                }
                else
                {
                    CurrentProvider.ExceptionHandler.ProcessException(this, ex);
                }
            }
        }

    }
}
