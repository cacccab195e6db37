using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using JalnoTra;
using PrinterStandIn;
using Xunit;

namespace Tests
{
    public class EthernetAndFactorySettingsTests
    {
        /// <summary>Main window (role, model on the stand-in) -> btnAdvancedSettings -> button; job gets the program's dialog
        /// that opens (then it is closed); message boxes are closed. Returns the texts of the windows seen.</summary>
        private static List<string> Open(Printer printer, string role, string model, string button, Action<Form> job)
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
                            // Dialogs are told apart by assembly: a window from the program's
                            // assembly is the opened settings dialog, while message boxes fall
                            // through and are only closed.
                            if (f is FormAdvancedSettings) Click(f, button);
                            else if (f.GetType().Assembly == typeof(FormAdvancedSettings).Assembly) job(f);
                        }
                        catch (Exception ex) { failed = failed ?? ex; }
                        f.Close();
                    });
                }
            });
            if (failed != null) throw new Exception("dialog check failed", failed);
            return texts;
        }

        private static void Click(Form f, string name) { Ui.Find<Button>(f, name).PerformClick(); }

        private static TextBox Box(Form f, string name) { return Ui.Find<TextBox>(f, name); }

        /// <summary>Waits a little for the stand-in to have run what was sent.</summary>
        private static void Until(Func<bool> done)
        {
            // Polls up to 40 times at 50 ms. It returns nothing, so the assertion that follows
            // decides the outcome even when the wait timed out.
            for (int i = 0; i < 40 && !done(); i++) Thread.Sleep(50);
        }

        [Theory]
        [InlineData(0x10, "FormSettingEthernet")]
        [InlineData(0x13, "FormServerSettingEthernet")]
        [InlineData(0x20, null)]
        public void BoardTypeChoosesTheEthernetDialog(int board, string dialog)
        {
            using (Printer printer = new Printer())
            {
                printer.StandIn.EthernetBoard = (byte)board;
                string opened = null;
                List<string> texts = Open(printer, "-Factory", "TP806", "btnEthernetSetting", f => opened = f.GetType().Name);
                Assert.Equal(dialog, opened);
                // The message must appear exactly when no dialog opened, and must be absent
                // otherwise.
                Assert.Equal(dialog == null, texts.Any(t => t.Contains(MyResources.InsertEthernetBoard)));
            }
        }

        [Fact]
        public void ServerEthernetReadsWritesAndReadsBack()
        {
            using (Printer printer = new Printer())
            {
                // Another board value that also leads to the server dialog, since its text boxes
                // are used below.
                printer.StandIn.EthernetBoard = 0x12;
                string[] names = { "txtIP", "txtMask", "txtGateway", "txtPort" };
                string[] before = null, after = null;
                Open(printer, "-Factory", "TP806", "btnEthernetSetting", f =>
                {
                    before = names.Select(n => Box(f, n).Text).ToArray();
                    Box(f, "txtIP").Text = "10.0.0.7";
                    Box(f, "txtPort").Text = "9101";
                    Click(f, "btnWrite");
                    Box(f, "txtIP").Text = "";
                    Click(f, "btnRead");
                    after = names.Select(n => Box(f, n).Text).ToArray();
                });
                Assert.Equal(new[] { "192.168.1.100", "255.255.255.0", "192.168.1.1", "9100" }, before);
                Assert.Equal(new[] { "10.0.0.7", "255.255.255.0", "192.168.1.1", "9101" }, after);
                Assert.Equal(new byte[] { 10, 0, 0, 7 }, printer.StandIn.Ethernet.Take(4));
            }
        }

        [Fact]
        public void EthernetRefusesAnIpThatDoesNotParse()
        {
            using (Printer printer = new Printer())
            {
                byte[] kept = printer.StandIn.Ethernet;
                List<string> texts = Open(printer, "-Factory", "TP806", "btnEthernetSetting", f =>
                {
                    // The last octet exceeds 255, so the address fails to parse.
                    Box(f, "txtIP").Text = "192.168.1.300";
                    Click(f, "btnWrite");
                });
                Assert.Contains(texts, t => t.Contains("\"192.168.1.300\" is not valid"));
                Assert.DoesNotContain(texts, t => t.Contains(MyResources.SavingSettingOK));
                Assert.Same(kept, printer.StandIn.Ethernet);
            }
        }

        [Fact]
        public void LearnFlagIsShownAndCleared()
        {
            using (Printer printer = new Printer())
            {
                bool before = false, after = true;
                Open(printer, "-Factory", "KM-200", "btnCLSLearnFlag", f =>
                {
                    before = Ui.Find<CheckBox>(f, "chkLearned").Checked;
                    Click(f, "btnClear");
                    after = Ui.Find<CheckBox>(f, "chkLearned").Checked;
                });
                Assert.True(before);
                Assert.False(after);
                Assert.Equal(0, printer.StandIn.LearnFlag);
            }
        }

        [Fact]
        public void MaintenanceCountersShownAndOneReset()
        {
            using (Printer printer = new Printer())
            {
                // Only these three counters are set; the list shows them in this order, one row
                // each.
                printer.StandIn.Counters[20] = 1234;
                printer.StandIn.Counters[21] = 56;
                printer.StandIn.Counters[50] = 7;
                string[] before = null, after = null;
                Open(printer, "-RAD", "SMP-M250", "btnMaintenanceCounter", f =>
                {
                    ListView counters = Ui.Find<ListView>(f, "lvCounters");
                    before = counters.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    // Selects the second row, whose value is 56; after the reset only that row
                    // reads zero.
                    counters.Items[1].Selected = true;
                    Click(f, "btnReset");
                    after = counters.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                });
                Assert.Equal(new[] { "1234", "56", "7" }, before);
                Assert.Equal(new[] { "1234", "0", "7" }, after);
                // The reset request must appear in the received bytes as this exact sequence.
                Assert.Contains("1D-67-30-00-15-00", BitConverter.ToString(printer.StandIn.Received));
            }
        }

        [Fact]
        public void ManufactureIdRefusesAnInvalidIdAndWritesAValidOne()
        {
            using (Printer printer = new Printer())
            {
                StandInPrinter p = printer.StandIn;
                List<string> texts = Open(printer, "-Factory", "SMP-M250", "btnSetManufactureID", f =>
                {
                    Box(f, "txtValue").Text = "AB-1";
                    Click(f, "btnWrite");
                    Box(f, "txtValue").Text = "AB12";
                    Click(f, "btnWrite");
                });
                Until(() => p.ManufactureID != "");
                Assert.Contains(texts, t => t.Contains(MyResources.InvalidCompanyID));
                Assert.Equal("AB12", p.ManufactureID);
                string sent = BitConverter.ToString(p.Received);
                // The last five bytes are "AB12" in ASCII followed by a zero, preceded by the
                // command bytes.
                Assert.Contains("12-B9-A4-B3-CC-C3-FC-C1-EE-E6-69-41-42-31-32-00", sent);
                // The ASCII of the rejected "AB-1" never reaches the printer.
                Assert.DoesNotContain("41-42-2D-31", sent);
            }
        }

        [Fact]
        public void ManufactureDateWritesThePickedDate()
        {
            using (Printer printer = new Printer())
            {
                Open(printer, "-Factory", "KM-200", "btnSetManufactureDate", f =>
                {
                    Ui.Find<DateTimePicker>(f, "dtpDate").Value = new DateTime(2024, 5, 6);
                    Click(f, "btnWrite");
                });
                Until(() => printer.StandIn.ManufactureDate != "");
                // The picked date is stored as year, month and day digits with no separators.
                Assert.Equal("20240506", printer.StandIn.ManufactureDate);
            }
        }

        [Fact]
        public void SecretKeyWritesItsBytes()
        {
            using (Printer printer = new Printer())
            {
                Open(printer, "-Factory", "LPQ58", "btnSetSecretKey", f =>
                {
                    Box(f, "txtValue").Text = "0123456789abcdef";
                    Click(f, "btnWrite");
                });
                // The expected first key byte is nonzero, so the wait ends once the write has
                // landed.
                Until(() => printer.StandIn.SecretKey[0] != 0);
                // Sixteen hex characters in the text box become eight bytes, two characters per
                // byte.
                Assert.Equal(new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF }, printer.StandIn.SecretKey);
            }
        }
    }
}
