/*
 * Tests the main window's printer list and the BasePrinter port layer. MainWindowTests opens
 * FormFunctionTest through Open and checks the no-printer message, printers that remain in a new
 * window after being added, the connection check, and buttons that depend on the model.
 * BasePrinterTests creates printers with PrinterUtility.CreatePrinterObject and points them at
 * StandIn over TCP, over a pseudo-terminal made by socat, or at a temp file used as an LPT port.
 * They check protocol queries, reading and writing info, and the bytes that reach the LPT file.
 */
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;
using JalnoTra;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The caller owns the returned form and disposes it with using; the list control comes
        /// back through the out parameter.
        /// </summary>
        private static FormFunctionTest Open(out ucPrinterListWithConfigure list)
        {
            FormFunctionTest main = new FormFunctionTest(new string[0]);
            main.Show();
            list = Ui.Find<ucPrinterListWithConfigure>(main, "ucPrinterListWithConfigure1");
            return main;
        }

        [Fact]
        public void MainButtonWithoutPrinterSaysChoicePrinter()
        {
            Ui.Sta(() =>
            {
                Program.ProgramType = "";
                ucPrinterListWithConfigure list;
                using (FormFunctionTest main = Open(out list))
                {
                    list.lstPrinter.SelectedIndex = -1;
                    var texts = Ui.Answer(() => Ui.Find<Button>(main, "btnPrinterTest").PerformClick());
                    Assert.Contains(texts, t => t.Contains(MyResources.choicePrinter));
                }
            });
        }

        [Fact]
        public void AddedPrinterStaysAfterRestartAndConnectionCheckReachesIt()
        {
            using (Printer printer = new Printer())
            {
                Ui.Sta(() =>
                {
                    Program.ProgramType = "-Customer";
                    ucPrinterListWithConfigure list;
                    using (FormFunctionTest main = Open(out list))
                    {
                        int before = list.dtPrinters.Rows.Count;
                        foreach (string model in new[] { "MPD2", "TP806" })
                        {
                            Ui.Answer(() => Ui.Find<Button>(list, "btnAdd").PerformClick(), f =>
                            {
                                Ui.Find<ComboBox>(f, "cmbModel").SelectedItem = model;
                                Ui.Find<ComboBox>(f, "cmbPortType").SelectedItem = "TCPIP";
                                Ui.Find<TextBox>(f, "txtIPAddress").Text = "127.0.0.1";
                                Ui.Find<NumericUpDown>(f, "numTcpPort").Value = printer.StandIn.Port;
                                Ui.Click(f, "OK");
                            });
                        }
                        Assert.Equal(before + 2, list.dtPrinters.Rows.Count);
                        // before + 1 is the second new row, so adding leaves the latest printer
                        // selected; for example, with 3 rows before, the list has 5 and index 4 is
                        // selected.
                        Assert.Equal(before + 1, list.lstPrinter.SelectedIndex);
                        Ui.Answer(() => Ui.Find<Button>(list, "btnEdit").PerformClick(), f => Ui.Click(f, "OK"));
                        Assert.Equal(before + 1, list.lstPrinter.SelectedIndex);
                        Assert.False(Ui.Find<Button>(main, "btnParameterSetting").Enabled); // TP806's rights, not no model's
                        Assert.True(Ui.Find<Button>(main, "btnCodePageSetting").Enabled);
                    }
                    using (FormFunctionTest main = Open(out list))
                    {
                        list.lstPrinter.SelectedIndex = list.dtPrinters.Rows.Count - 1;
                        Assert.Equal("TP806 | TCPIP 127.0.0.1:" + printer.StandIn.Port, list.lstPrinter.Text);
                        Button check = Ui.Find<Button>(list, "btnCheckConnect");
                        Assert.Contains(Ui.Answer(check.PerformClick), t => t.Contains(MyResources.IsNormal));
                        printer.StandIn.Stop();
                        // The same button must now report ConnectError, so each check tries a new
                        // connection instead of repeating an earlier result.
                        Assert.Contains(Ui.Answer(check.PerformClick), t => t.Contains(MyResources.ConnectError));
                        Ui.Answer(() => Ui.Find<Button>(list, "btnDelete").PerformClick());
                        list.lstPrinter.SelectedIndex = list.dtPrinters.Rows.Count - 1;
                        Ui.Answer(() => Ui.Find<Button>(list, "btnDelete").PerformClick());
                    }
                });
            }
        }

        /// <summary>
        /// The enabled state follows the selected model: MPD2 enables parameter setting and
        /// disables code page setting, TP806 does the reverse, and selecting again must update both
        /// buttons.
        /// </summary>
        [Fact]
        public void SelectedModelDecidesWhichButtonsAreEnabled()
        {
            using (Printer printer = new Printer())
            {
                Ui.Sta(() =>
                {
                    Program.ProgramType = "-Customer";
                    ucPrinterListWithConfigure list;
                    using (FormFunctionTest main = Open(out list))
                    {
                        printer.Select(list, "MPD2");
                        Assert.True(Ui.Find<Button>(main, "btnParameterSetting").Enabled);
                        Assert.False(Ui.Find<Button>(main, "btnCodePageSetting").Enabled);
                        printer.Select(list, "TP806");
                        Assert.False(Ui.Find<Button>(main, "btnParameterSetting").Enabled);
                        Assert.True(Ui.Find<Button>(main, "btnCodePageSetting").Enabled);
                    }
                });
            }
        }
    }

    public class BasePrinterTests
    {
        private static BasePrinter Connect(Printer stand, string model = "TP806")
        {
            BasePrinter printer = PrinterUtility.CreatePrinterObject(model);
            // Points the new printer at StandIn's port on the local machine over TCPIP.
            printer.SetPortsettings(new PortSettings { PortType = "TCPIP", IPAddress = "127.0.0.1", TcpPort = stand.StandIn.Port });
            return printer;
        }

        /// <summary>
        /// With StandIn answering TSC, the test expects 1 from IsESCProtocol and 0 from
        /// IsStarProtocol. After StandIn switches to STAR, IsStarProtocol must return 2 and leave 2
        /// in iWhichProtocol, and IsESCProtocol then 0, so each call asks the printer again.
        /// </summary>
        [Fact]
        public void ProtocolQueryAsksThePrinterAndKeepsTheAnswer()
        {
            using (Printer stand = new Printer("TSC"))
            {
                BasePrinter printer = Connect(stand);
                Assert.Equal(1, printer.IsESCProtocol());
                Assert.Equal(0, printer.IsStarProtocol());
                stand.StandIn.Protocol = "STAR";
                Assert.Equal(2, printer.IsStarProtocol());
                Assert.Equal(2, printer.iWhichProtocol);
                Assert.Equal(0, printer.IsESCProtocol());
            }
        }

        /// <summary>
        /// A write on a closed port must leave it closed and still read back. After OpenPort, a TSC
        /// write and a read must leave it open, so these methods are expected to open and close the
        /// port only when it was closed on entry.
        /// </summary>
        [Fact]
        public void InfoMethodsLeaveThePortAsTheyFoundItAndReadWhatWasWritten()
        {
            using (Printer stand = new Printer())
            {
                BasePrinter printer = Connect(stand);
                printer.SetDeviceAnyInfo("ID-42", Command.SetSerialNumber);
                Assert.False(printer.IsPortOpen);
                Assert.Equal("ID-42", printer.GetPrinterAnyInfo(Command.GetSerialNumber));
                printer.OpenPort();
                printer.SetDeviceAnyInfoTSC("NAME-7", Command.SetPrinterNameTSC, 14);
                Assert.Equal("NAME-7", printer.GetPrinterAnyInfo(Command.GetPrinterName));
                Assert.True(printer.IsPortOpen);
                printer.ClosePort();
            }
        }

        [Fact]
        public void ComPortReachesThePrinterThroughAPseudoTerminal()
        {
            using (Printer stand = new Printer("TSC"))
            {
                string link = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tty" + stand.StandIn.Port);
                // socat links a pseudo-terminal at tty plus the port number in the temp folder to
                // StandIn's TCP port, so a COM port setting reaches StandIn.
                using (System.Diagnostics.Process socat = System.Diagnostics.Process.Start("socat",
                    "pty,link=" + link + ",raw,echo=0 tcp:127.0.0.1:" + stand.StandIn.Port))
                {
                    // Waits up to about five seconds for socat to create the link before the port
                    // is used.
                    for (int i = 0; i < 50 && !System.IO.File.Exists(link); i++) System.Threading.Thread.Sleep(100);
                    BasePrinter printer = PrinterUtility.CreatePrinterObject("LPQ80");
                    printer.SetPortsettings(new PortSettings { PortType = "COM", ComName = link, BaudRate = 115200 });
                    Assert.Equal(1, printer.IsESCProtocol());
                    Assert.Equal(stand.StandIn.Info["ID"], printer.GetPrinterAnyInfo(Command.GetIDStringTSC));
                    socat.Kill();
                }
            }
        }

        /// <summary>
        /// SupportBidi must be false on an LPT port, and IsESCProtocol must return 0 there.
        /// FeedLine(2) must put exactly three bytes in the file.
        /// </summary>
        [Fact]
        public void ReadsAndProtocolQueryOnAnLptPortGetNothing()
        {
            string file = System.IO.Path.GetTempFileName();
            BasePrinter printer = PrinterUtility.CreatePrinterObject("TP806");
            printer.SetPortsettings(new PortSettings { PortType = "LPT", LptName = file });
            Assert.False(printer.SupportBidi);
            Assert.Equal(0, printer.IsESCProtocol());
            printer.FeedLine(2);
            printer.ClosePort();
            // The file is read only after ClosePort, once the port is done with it.
            Assert.Equal(new byte[] { 0x1B, 0x64, 2 }, System.IO.File.ReadAllBytes(file));
        }
    }
}
