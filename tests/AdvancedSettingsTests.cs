using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using JalnoTra;
using PrinterStandIn;
using Xunit;

namespace Tests
{
    public class AdvancedSettingsTests
    {
        /// <summary>Main window in this role on the stand-in, then advanced settings; onDialog gets each window that opens.</summary>
        private static List<string> Advanced(Printer printer, string role, string model, Action<Form> onDialog)
        {
            List<string> texts = null;
            Exception failed = null;
            Ui.Sta(() =>
            {
                JalnoTra.Program.ProgramType = role;
                using (FormFunctionTest main = new FormFunctionTest(new[] { role }))
                {
                    main.Show();
                    printer.Select(Ui.Find<ucPrinterListWithConfigure>(main, "ucPrinterListWithConfigure1"), model);
                    texts = Ui.Answer(() => Ui.Find<Button>(main, "btnAdvancedSettings").PerformClick(), f =>
                    {
                        try
                        {
                            // The restore-factory confirmation is answered here, so any test that
                            // clicks btnFactorySetting proceeds past it without handling that
                            // window itself.
                            if (Ui.Text(f).Contains(MyResources.RestoreFactorySetting)) Ui.Click(f, "Yes");
                            else onDialog(f);
                        }
                        catch (Exception ex) { failed = failed ?? ex; }
                        // Closing is done after every window, including the advanced settings
                        // form, so a callback that clicks buttons opening modal dialogs runs them
                        // in order before the chain unwinds.
                        f.Close();
                    });
                }
            });
            if (failed != null) throw new Exception("dialog check failed", failed);
            return texts;
        }

        /// <summary>
        /// Buttons are clicked in the given order. A button that opens a modal dialog blocks until
        /// that dialog is handled and closed, so later names run afterwards.
        /// </summary>
        private static void Click(Form form, params string[] names)
        {
            foreach (string name in names) Ui.Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Produces hyphenated upper-case hex, for example "1D-28". Because the dashes sit every
        /// three characters, a substring match of one such string in another can only line up on
        /// byte boundaries.
        /// </summary>
        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes);
        }

        /// <summary>Whether the stand-in received these bytes (waits a little for them).</summary>
        private static bool Got(StandInPrinter p, byte[] bytes)
        {
            // Polls up to 40 times at 50 ms, about two seconds, because the program may send
            // asynchronously. The final check is repeated so the result reflects the state after
            // the last wait.
            for (int i = 0; i < 40 && !Hex(p.Received).Contains(Hex(bytes)); i++) Thread.Sleep(50);
            return Hex(p.Received).Contains(Hex(bytes));
        }

        /// <summary>
        /// Builds expected bytes through the program's own wrapper, so assertions do not hard-code
        /// whatever framing it adds around a command.
        /// </summary>
        private static byte[] P(params byte[] code)
        {
            return BRITETO.Printer.BasePrinter.Engineering(code);
        }

        [Fact]
        public void BlackMarkSendsOnlyWhatChangedAndFactorySettingAsksFirst()
        {
            using (Printer printer = new Printer())
            {
                StandInPrinter p = printer.StandIn;
                string none = null, sent = null;
                List<string> texts = Advanced(printer, "-Factory", "TP806", f =>
                {
                    // btnFactorySetting is clicked only after the black mark window has been
                    // handled and closed, because the first click blocks on that modal window.
                    if (f is FormAdvancedSettings) Click(f, "btnBlackMarkSetting", "btnFactorySetting");
                    else if (f is FormBlackMarkSetting)
                    {
                        CheckBox cut = Ui.Find<CheckBox>(f, "chkAutoCutPaper");
                        TextBox start = Ui.Find<TextBox>(f, "txtPrintStartPosition");
                        Assert.True(cut.Checked);
                        // Clearing here means the first write is measured alone: with nothing
                        // edited, it must send no bytes at all.
                        p.ClearReceived();
                        Click(f, "btnWrite");
                        none = Hex(p.Received);
                        cut.Checked = false;
                        Ui.Find<RadioButton>(f, "rdoCenter").Checked = true;
                        start.Text = "5";
                        // The second write carries the changed auto-cut, alignment and start
                        // position. The UI is then set back to the opposite values so that the
                        // read must restore them from the printer.
                        Click(f, "btnWrite");
                        cut.Checked = true;
                        start.Text = "0";
                        Click(f, "btnRead");
                        // Captures everything received since the clear, which is only the second
                        // write followed by the read, because the first write sent nothing.
                        sent = Hex(p.Received);
                        Assert.False(cut.Checked);
                        Assert.Equal("5", start.Text);
                    }
                });
                Assert.Equal("", none);
                Assert.Contains(texts, t => t.Contains(MyResources.SettingNoModify));
                // The expected traffic is compared as one ordered sequence, so the order of the
                // write commands and of the trailing read request is part of the check.
                Assert.Equal(Hex(P(0xF4, 0x01, 0x43, 0x00).Concat(P(0xF4, 0x01, 0x4D)).Concat(new byte[] { 0x1D, 0x28, 0x46, 0x04, 0x00,
                    0x01, 0x00, 0x28, 0x00, 0x1D, 0x28, 0x4D, 0x02, 0x00, 0x01, 0x01 }).Concat(P(0xF4, 0x01, 0x52)).ToArray()), sent);
                // The factory-setting command is waited for separately, since it is sent after the
                // black mark window has closed.
                Assert.True(Got(p, new byte[] { 0x12, 0x52 }));
                Assert.Contains(texts, t => t.Contains(MyResources.sendCodeSuccess));
            }
        }

        [Theory]
        [InlineData(1, 1, 40)] // centre sensor, -5 mm: the sensor radio fires no change, yet the model's minimum holds
        [InlineData(0, 0, 1)]  // one dot, 0.125 mm: a fraction of a millimetre
        public void BlackMarkShowsTheStoredStartPositions(byte centre, byte sign, byte dots)
        {
            using (Printer printer = new Printer())
            {
                // The first case stores 40 dots with a negative sign, shown as -1 * 40 * 0.125 =
                // -5. The second stores one positive dot, shown as 0.125.
                printer.StandIn.BlackMark = new byte[] { 1, centre, 0, 1, sign, dots, 0, 0, 16, 0 };
                string start = null, cutter = null;
                List<string> texts = Advanced(printer, "-Factory", "TP806", f =>
                {
                    if (f is FormAdvancedSettings) Click(f, "btnBlackMarkSetting");
                    else if (f is FormBlackMarkSetting)
                    {
                        start = Ui.Find<TextBox>(f, "txtPrintStartPosition").Text;
                        cutter = Ui.Find<TextBox>(f, "txtCutterStartPosition").Text;
                        // An unparsable value is typed before the window closes. With the count
                        // check below, this proves that the entry raises no extra message window.
                        Ui.Find<TextBox>(f, "txtPrintStartPosition").Text = "5-";
                    }
                });
                // Uses ToString on the computed double, so the expected text follows the current
                // culture, just as the form's text would.
                Assert.Equal(((sign == 1 ? -1 : 1) * dots * 0.125).ToString(), start);
                Assert.Equal("2", cutter);
                // Only the advanced settings and black mark windows appear; any error or
                // confirmation box would raise the count.
                Assert.Equal(2, texts.Count);
            }
        }

        [Fact]
        public void IdSnOutsideTheFactoryReadsNameAndFactoryInfoFromThePrinter()
        {
            using (Printer printer = new Printer())
            {
                string name = null, factory = null;
                Ui.Sta(() =>
                {
                    BRITETO.Printer.BasePrinter prn = new BRITETO.Printer.BasePrinter("TP806");
                    prn.SetPortsettings(new BRITETO.EntLib.Ports.PortSettings { PortType = "TCPIP", IPAddress = "127.0.0.1", TcpPort = printer.StandIn.Port });
                    using (FormSetingIDSN f = new FormSetingIDSN())
                    {
                        f.SetPrinter(prn);
                        f.IsFactory = false;
                        f.checkIsBoxChecked(true);
                        f.DoAction(FormSetingIDSN.Action.Read);
                        name = Ui.Find<TextBox>(f, "txtPrinterName").Text;
                        factory = Ui.Find<TextBox>(f, "txtFactoryInfo").Text;
                    }
                });
                Assert.Equal(printer.StandIn.Info["NAME"], name);
                Assert.Equal(printer.StandIn.Info["FACTORY"], factory);
            }
        }

        [Fact]
        public void HardwareBitsAreWrittenAndReadBackAndTheBlackMarkBitGatesBlackMarkSetting()
        {
            using (Printer printer = new Printer())
            {
                List<string> texts = Advanced(printer, "-Technical", "TP806", f =>
                {
                    // The black mark button is clicked only after the hardware window closes, so
                    // it sees the bits that were just written.
                    if (f is FormAdvancedSettings) Click(f, "btnHardwareInfo", "btnBlackMarkSetting");
                    else if (f is FormSettingHardware)
                    {
                        ComboBox mark = Ui.Find<ComboBox>(f, "cmbBlackMarkSensor"), cutter = Ui.Find<ComboBox>(f, "cmbHasCute");
                        Assert.Equal(0, mark.SelectedIndex);
                        Assert.Equal(1, Ui.Find<ComboBox>(f, "cmbIsFiscal").SelectedIndex);
                        mark.SelectedIndex = cutter.SelectedIndex = 1;
                        Click(f, "btnWrite");
                        mark.SelectedIndex = cutter.SelectedIndex = 0;
                        Click(f, "btnRead");
                        Assert.Equal(1, mark.SelectedIndex);
                        Assert.Equal(1, cutter.SelectedIndex);
                    }
                });
                Assert.Equal(new byte[] { 0xEF, 0xFC, 0xFF, 0xFF }, printer.StandIn.Hardware);
                // After the write, the black mark button yields the unsupported message instead of
                // its window. This shows that the black mark button depends on the hardware bits
                // just written.
                Assert.Contains(texts, t => t.Contains(MyResources.UnsupportedBlackMark));
            }
        }

        [Theory]
        [InlineData("-Factory")]
        [InlineData("-RAD")]
        public void IdSnReadsWritesChecksAndPrints(string role)
        {
            using (Printer printer = new Printer())
            {
                StandInPrinter p = printer.StandIn;
                List<string> texts = Advanced(printer, role, "TP806", f =>
                {
                    if (f is FormAdvancedSettings) Click(f, "ButtonIDSN");
                    else if (f is FormSetingIDSN)
                    {
                        TextBox id = Ui.Find<TextBox>(f, "txtPrinterID"), name = Ui.Find<TextBox>(f, "txtPrinterName"),
                            factory = Ui.Find<TextBox>(f, "txtFactoryInfo");
                        Assert.Equal(p.Info["SN"], Ui.Find<TextBox>(f, "txtPrinterSN").Text);
                        name.Text = "";
                        factory.Text = "F" + role;
                        // Clearing the fields between write and read makes the read-back prove
                        // that the values came from the printer and not from leftover text.
                        Click(f, "btnWrite", "btnClear", "btnRead");
                        Assert.Equal("F" + role, factory.Text);
                        id.Text = "ID" + role;
                        name.Text = "NAME" + role;
                        Click(f, "btnWrite", "btnClear", "btnRead");
                        Assert.Equal("ID" + role, id.Text);
                        Assert.Equal("NAME" + role, name.Text);
                        // An empty ID must be refused with the not-empty message. A 33-character
                        // ID must then be refused with the too-long message naming 32. Neither
                        // rejected write may change the stored ID, as the check after the run
                        // confirms.
                        id.Text = "";
                        Click(f, "btnWrite");
                        id.Text = new string('9', 33);
                        Click(f, "btnWrite", "btnPrintIDSN");
                    }
                });
                Assert.Equal("ID" + role, p.Info["ID"]);
                Assert.Equal("NAME" + role, p.Info["NAME"]);
                Assert.Contains(texts, t => t.Contains("ID" + MyResources.noEmpty));
                Assert.Contains(texts, t => t.Contains("ID" + MyResources.tooLong + "32"));
                // btnPrintIDSN sends both of these wrapped commands; each one is waited for
                // independently.
                Assert.True(Got(p, P(0x70, 0x44)) && Got(p, P(0x70, 0x53)));
            }
        }

        [Fact]
        public void DealerIdSnReadsAndWritesTheTscForms()
        {
            using (Printer printer = new Printer("TSC"))
            {
                StandInPrinter p = printer.StandIn;
                Advanced(printer, "-Dealer", "LPQ118", f =>
                {
                    if (f is FormAdvancedSettings) Click(f, "btnIDSN");
                    else if (f is FormSetingIDSN_Dealer)
                    {
                        TextBox sn = Ui.Find<TextBox>(f, "txtPrinterSN");
                        Assert.Equal(p.Info["SN"], sn.Text);
                        sn.Text = "SN-D1";
                        Click(f, "btnWrite");
                        sn.Text = "";
                        Click(f, "btnRead");
                        Assert.Equal("SN-D1", sn.Text);
                    }
                });
                // The dealer write is sent as one ASCII line carrying the new serial number,
                // terminated by CR LF.
                Assert.True(Got(p, Encoding.ASCII.GetBytes("ZZZSETSN=SN-D1\r\n")));
            }
        }

        [Fact]
        public void TscLearnFactorySettingAndUDisk()
        {
            using (Printer printer = new Printer("TSC"))
            {
                StandInPrinter p = printer.StandIn;
                List<string> texts = Advanced(printer, "-Factory", "LPQ118", f =>
                {
                    // Only the advanced settings window is driven. Other windows, such as the
                    // factory confirmation or the U-disk result boxes, are still closed by
                    // Advanced.
                    if (!(f is FormAdvancedSettings)) return;
                    Click(f, "btnStartLearn", "btnFactorySetting", "btnU");
                    p.UDiskWritable = false;
                    Click(f, "btnU");
                });
                Assert.True(Got(p, Encoding.ASCII.GetBytes("ZZZLEARN\r\n")));
                Assert.True(Got(p, new byte[] { 0x1B, 0x21, 0x52 }));
                Assert.Contains(texts, t => t.Contains(MyResources.sendCodeSuccess));
                Assert.Contains(texts, t => t.Contains("U盘模式启用成功"));
                Assert.Contains(texts, t => t.Contains("U盘模式启用失败"));
            }
        }

        [Fact]
        public void StandbySendsItsCommand()
        {
            using (Printer printer = new Printer())
            {
                Advanced(printer, "-Factory", "MPTEII", f =>
                {
                    if (f is FormAdvancedSettings) Click(f, "btnStandby");
                });
                // MPTEII's standby button must send exactly this byte sequence, found anywhere in
                // the received stream.
                Assert.True(Got(printer.StandIn, new byte[] { 0x1B, 0x1E, 0x7D, 0x7B, 0x0A }));
            }
        }
    }
}
