using System;
using System.Collections.Generic;
using System.IO;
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
    public class PrinterTestTests
    {
        /// <summary>Opens the printer test window from the main window for this model on the stand-in; onDialog gets each
        /// window that opens (the printer test window, its dialogs, message boxes), which is closed after it.</summary>
        private static List<string> Open(Printer printer, string model, Action<Form> onDialog, string role = "", string portType = "TCPIP", string lptName = null)
        {
            // Both are filled on the STA thread and read here after Ui.Sta has joined it.
            List<string> texts = null;
            Exception failed = null;
            // Everything below runs on one STA thread, so the window, its dialogs and the
            // callbacks share that thread.
            Ui.Sta(() =>
            {
                // The role is set before the main window is constructed, with the same value
                // passed to it.
                JalnoTra.Program.ProgramType = role;
                using (FormFunctionTest main = new FormFunctionTest(new[] { role }))
                {
                    main.Show();
                    printer.Select(Ui.Find<ucPrinterListWithConfigure>(main, "ucPrinterListWithConfigure1"), model, portType, lptName);
                    texts = Ui.Answer(() => Ui.Find<Button>(main, "btnPrinterTest").PerformClick(), f =>
                    {
                        // A failing check is caught so the window is still closed and its modal
                        // loop ends; only the first failure is kept and rethrown after the thread
                        // finishes.
                        try { onDialog(f); }
                        catch (Exception ex) { failed = failed ?? ex; }
                        f.Close();
                    });
                }
            });
            // Failures inside the callback surface here, wrapped, once the UI thread has returned.
            if (failed != null) throw new Exception("dialog check failed", failed);
            return texts;
        }

        private static void Click(Form form, string name)
        {
            Ui.Find<Button>(form, name).PerformClick();
        }

        /// <summary>Whether the stand-in received these bytes (waits a little for them).</summary>
        private static bool Got(StandInPrinter p, byte[] bytes)
        {
            for (int i = 0; i < 40 && !Hex(p.Received).Contains(Hex(bytes)); i++) Thread.Sleep(50);
            return Hex(p.Received).Contains(Hex(bytes));
        }

        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes);
        }

        private static byte[] A(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }

        [Fact]
        public void EscButtonsSendTheirCommandsAndTheReceipt()
        {
            using (Printer printer = new Printer())
            {
                // Relative paths then resolve to the test output folder, the same folder
                // Receipt.prn is read from below.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                Open(printer, "ELGIN i9", f =>
                {
                    // The callback also receives message boxes and other dialogs; those are only
                    // closed by Open.
                    if (!(f is FormPrinterTest)) return;
                    foreach (string b in new[] { "btnPrintConfigInfo", "btnCharacterTest", "btnBarcodeTest", "btnBlockPrint",
                        "btnPrintConfigCKSum", "btnCodePageTest", "btnPrintReceipt", "btnCutPaper10Times" })
                    {
                        Click(f, b);
                    }
                }, "-Factory");
                StandInPrinter p = printer.StandIn;
                Assert.True(Got(p, new byte[] { 0x1D, 0x28, 0x41, 0x02, 0x00, 0x00, 0x02 }), "printer info");
                Assert.True(Got(p, new byte[] { 0x1D, 0x28, 0x41, 0x02, 0x00, 0x00, 0x03 }), "character test");
                Assert.True(Got(p, new byte[] { 0x12, 0x57 }), "barcode self-test");
                Assert.True(Got(p, new byte[] { 0x12, 0x56 }), "block print");
                Assert.True(Got(p, BRITETO.Printer.BasePrinter.Engineering(0x43, 0x00)), "config checksum");
                Assert.True(Got(p, new byte[] { 0x12, 0x30 }), "code page self-test");
                Assert.True(Got(p, File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Receipt.prn"))), "receipt");
                // The ten cut commands are joined into one sequence, so all ten must arrive back
                // to back.
                Assert.True(Got(p, Enumerable.Repeat(new byte[] { 0x1D, 0x56, 0x42, 0x01 }, 10).SelectMany(x => x).ToArray()), "10 cuts");
            }
        }

        [Fact]
        public void DrawerOpensOrSaysItDidNotAndLptRefusesTwoWayJobs()
        {
            using (Printer printer = new Printer())
            {
                StandInPrinter p = printer.StandIn;
                List<string> texts = Open(printer, "TP806", f =>
                {
                    if (!(f is FormPrinterTest)) return;
                    Click(f, "btnMonyBoxTest1");
                    p.DrawerOpen = false;
                    p.DrawerStuck = true;
                    Click(f, "btnMonyBoxTest2");
                });
                Assert.True(Got(p, new byte[] { 0x1B, 0x70, 0x00, 0x80, 0x80 }) && Got(p, new byte[] { 0x1B, 0x70, 0x01, 0x80, 0x80 }));
                Assert.Contains(texts, t => t.Contains(MyResources.cashDrawerIsOpened));
                Assert.Contains(texts, t => t.Contains(MyResources.cashDrawerIsNotOpened));

                // An empty temp file stands in for the parallel port, which can only be written
                // to.
                string lpt = Path.GetTempFileName();
                texts = Open(printer, "TP806", f =>
                {
                    if (!(f is FormPrinterTest)) return;
                    Click(f, "btnPrinterStatus");
                    Click(f, "btnMonyBoxTest1");
                }, "", "LPT", lpt);
                // The temp file is deleted only after Open returns, when the window no longer uses
                // it.
                File.Delete(lpt);
                Assert.Contains(texts, t => t.Contains(MyResources.LPTPortCannotSupportThisFeature));
                Assert.Contains(texts, t => t.Contains(MyResources.JustSupportComPort));
            }
        }

        [Fact]
        public void StatusShowsWhatTheEscAndStarPrinterReport()
        {
            using (Printer printer = new Printer())
            {
                // The flag is set before the window opens, so the first status read already
                // reports paper near end.
                printer.StandIn.PaperNearEnd = true;
                string after = null;
                List<string> texts = Open(printer, "TP806", f =>
                {
                    // The status window opens modally inside this click and is handed to this same
                    // callback while the click is still running, which is why both form types are
                    // handled in one lambda.
                    if (f is FormPrinterTest) Click(f, "btnPrinterStatus");
                    if (!(f is FormPrinterStatus)) return;
                    // The cover opens only after the first read, so the first status text lacks it
                    // and the refreshed label must show it.
                    printer.StandIn.CoverOpen = true;
                    Click(f, "btnRefresh");
                    after = Ui.Find<Label>(f, "lblStatus").Text;
                });
                // Each collected text starts with the window caption, so StartsWith picks out the
                // status window.
                Assert.Contains(texts, t => t.StartsWith("Printer status") && t.Contains(MyResources.paperNearEnd) && !t.Contains(MyResources.coverIsOpen));
                Assert.Contains(MyResources.coverIsOpen, after);
                Assert.Contains(MyResources.printerIsOffline, after);
            }
            using (Printer printer = new Printer("STAR"))
            {
                printer.StandIn.PaperOut = true;
                List<string> texts = Open(printer, "MPTEII", f =>
                {
                    if (!(f is FormPrinterTest)) return;
                    Click(f, "btnPrinterStatus");
                    Click(f, "btnCodePageTest");
                });
                Assert.True(Got(printer.StandIn, new byte[] { 0x1B, 0x1E, 0x7B, 0x7D, 0x04 }), "STAR code page print");
                Assert.Contains(texts, t => t.StartsWith("Printer status") && t.Contains(MyResources.noPaper) && t.Contains(MyResources.printerIsOffline));
            }
        }

        [Fact]
        public void PrintTextRefusesEmptyPrintsGb18030AndSendsHex()
        {
            using (Printer printer = new Printer())
            {
                List<string> texts = Open(printer, "TP806", f =>
                {
                    if (f is FormPrinterTest) Click(f, "btnPrintText");
                    if (!(f is FormPrintTextTest)) return;
                    // The first print has no text and should produce the can't-be-null message.
                    Click(f, "btnPrint");
                    Ui.Find<TextBox>(f, "txtText").Text = "Hello 中文";
                    Click(f, "btnPrint");
                    // In hex mode the text is parsed as bytes, so "1B 4A 7F" must arrive as
                    // exactly those three bytes.
                    Ui.Find<CheckBox>(f, "chkHex").Checked = true;
                    Ui.Find<TextBox>(f, "txtText").Text = "1B 4A 7F";
                    Click(f, "btnPrint");
                    // "XY" is not hex, which should produce the enter-numbers message rather than
                    // a send.
                    Ui.Find<TextBox>(f, "txtText").Text = "1B XY";
                    Click(f, "btnPrint");
                });
                StandInPrinter p = printer.StandIn;
                Assert.True(Got(p, new byte[] { 0x48, 0x65, 0x6C, 0x6C, 0x6F, 0x20, 0xD6, 0xD0, 0xCE, 0xC4, 0x0A, 0x1B, 0x64, 0x03, 0x1D, 0x56, 0x42, 0x00 }));
                Assert.True(Got(p, new byte[] { 0x1B, 0x4A, 0x7F }));
                foreach (string m in new[] { MyResources.can_tBeNull, MyResources.textSendSuccess, MyResources.hexSendSuccess, MyResources.enterNumbers })
                {
                    Assert.Contains(texts, t => t.Contains(m));
                }
            }
        }

        [Fact]
        public void TscModelPrintsALabelAndAsksTscStatus()
        {
            using (Printer printer = new Printer("TSC"))
            {
                printer.StandIn.CoverOpen = true;
                List<string> texts = Open(printer, "DP-24", f =>
                {
                    if (f is FormPrinterTest)
                    {
                        Click(f, "btnPrintText");
                        Click(f, "btnPrinterStatus");
                        Click(f, "btnMonyBoxTest1");
                        // The window hides these two for the models whose branches are tested here.
                        Ui.Find<Button>(f, "btnBarcodeTest").Visible = Ui.Find<Button>(f, "btnCodePageTest").Visible = true;
                        Click(f, "btnBarcodeTest");
                        Click(f, "btnCodePageTest");
                    }
                    if (!(f is FormPrintTextTest)) return;
                    Ui.Find<TextBox>(f, "txtText").Text = "ABC";
                    Click(f, "btnPrint");
                });
                StandInPrinter p = printer.StandIn;
                Assert.True(Got(p, A("CLS\r\nTEXT 20,20,\"TSS24.BF2\",0,1,1,\"ABC\"\r\nPRINT 1,1\r\n")));
                Assert.True(Got(p, new byte[] { 0x1B, 0x21, 0x3F }));
                Assert.Contains(texts, t => t.StartsWith("Printer status") && t.Contains(MyResources.coverIsOpen) && t.Contains(MyResources.paperAdquate));
                // an LPQ model only sends the drawer kick
                Assert.Contains(texts, t => t.Contains("开钱箱指令已发送!"));
                // These bytes must never arrive, so this check waits out the whole polling window
                // before it passes.
                Assert.False(Got(p, new byte[] { 0x1D, 0x72, 0x02 }));
                Assert.True(Got(p, A("BARCODE 40,20,\"128\"")));
                Assert.Contains(texts, t => t.Contains(MyResources.NoTSCFunction));
            }
        }

        [Fact]
        public void TwoDCodePrintsQrAndPdf417OfTheText()
        {
            using (Printer printer = new Printer())
            {
                Open(printer, "TP806", f =>
                {
                    if (f is FormPrinterTest) Click(f, "btn2DCodeTest");
                    if (!(f is Form2DCodeTest)) return;
                    Ui.Find<TextBox>(f, "txtCode").Text = "hello";
                    Click(f, "btnPrint");
                    Ui.Find<RadioButton>(f, "rbPDF417").Checked = true;
                    Click(f, "btnPrint");
                });
                StandInPrinter p = printer.StandIn;
                // The first print uses the default 2D code type and the second uses PDF417; the
                // expected bytes differ only in this one byte.
                foreach (byte cn in new byte[] { 0x31, 0x30 })
                {
                    Assert.True(Got(p, new byte[] { 0x1D, 0x28, 0x6B, 0x08, 0x00, cn, 0x50, 0x30 }.Concat(A("hello"))
                        .Concat(new byte[] { 0x1D, 0x28, 0x6B, 0x03, 0x00, cn, 0x51, 0x30 }).ToArray()), "cn " + cn);
                }
            }
        }

        [Fact]
        public void CodePageTablePrintsEightALineOn58mmWithoutCut()
        {
            using (Printer printer = new Printer())
            {
                Open(printer, "SMP-M240", f =>
                {
                    if (f is FormPrinterTest)
                    {
                        // The window hides this button for the models whose branch opens the code page dialog.
                        Ui.Find<Button>(f, "btnCodePageTest").Visible = true;
                        Click(f, "btnCodePageTest");
                    }
                    if (!(f is FormCodepageTestPrint)) return;
                    ComboBox cmb = Ui.Find<ComboBox>(f, "cmbCodePage");
                    // FindString returns the index of the first item beginning with this text.
                    cmb.SelectedIndex = cmb.FindString("2 PC850");
                    Click(f, "btnPrint");
                });
                StandInPrinter p = printer.StandIn;
                Assert.True(Got(p, new byte[] { 0x1B, 0x74, 0x02 }));
                Assert.True(Got(p, A("\n28 ( ) * + , - . /\n30 ")));
                Assert.True(Got(p, new byte[] { 0xFE, 0x20, 0xFF, 0x0A, 0x1B, 0x64, 0x03 }));
                // No bytes with this prefix may arrive; the polling waits its full two seconds
                // before this passes.
                Assert.False(Got(p, new byte[] { 0x1D, 0x56 }));
            }
        }
    }
}
