/*
 * Drives the main window's tool buttons against the Printer helper's StandIn: the complex text
 * print, RFID and web page downloads from advanced settings, font downloads in the model's packet
 * count, and code page setting. Click opens FormFunctionTest with a model selected, requires the
 * button to be enabled and clicks it. Each window of type T goes to the test's action before it is
 * closed. Wait polls for results that reach StandIn only some time after the click.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.Printer.Settings;
using BRITETO.PrinterSetting;
using JalnoTra;
using Xunit;

namespace Tests
{
    public class MainToolsTests
    {
        /// <summary>Selects the model on the stand-in in the main window and clicks the button; the dialog of type T goes to act.</summary>
        private static List<string> Click<T>(Printer printer, string model, string button, Action<T> act) where T : Form
        {
            List<string> texts = null;
            Ui.Sta(() =>
            {
                Program.ProgramType = "";
                using (FormFunctionTest main = new FormFunctionTest(new string[0]))
                {
                    main.Show();
                    printer.Select(Ui.Find<ucPrinterListWithConfigure>(main, "ucPrinterListWithConfigure1"), model);
                    Button b = Ui.Find<Button>(main, button);
                    // Checking Enabled first means a model whose rights disable the button fails
                    // here, instead of PerformClick silently doing nothing on a disabled button.
                    Assert.True(b.Enabled);
                    // Every window is closed after act, whether or not it is a T, so message boxes
                    // opened by act's clicks are dismissed as well.
                    texts = Ui.Answer(b.PerformClick, f => { if (f is T) act((T)f); f.Close(); });
                }
            });
            return texts;
        }

        /// <summary>
        /// Tries up to 50 times at 100 ms intervals, about five seconds, then asserts once more. A
        /// condition that turns true at the last moment still passes, and a timeout fails the test
        /// instead of returning quietly.
        /// </summary>
        private static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++) Thread.Sleep(100);
            Assert.True(done());
        }

        [Theory]
        [InlineData(true, "TOTAL")]
        [InlineData(false, "合计")]
        public void ComplexTestPrintsTheSampleInTheProgramsLanguage(bool isUS, string word)
        {
            using (Printer printer = new Printer())
            {
                // isUS picks the sample's language. The finally restores true even if the click
                // throws, since isUS is static and would otherwise reach later tests.
                Program.isUS = isUS;
                try { Click<FormPrintText2>(printer, "TP806", "btnComplexTest", f => Ui.Click(f, "Print")); }
                finally { Program.isUS = true; }
                // Example: TOTAL is ASCII, so its GB18030 bytes are 54-4F-54-41-4C; each Chinese
                // character here takes two bytes.
                string bytes = BitConverter.ToString(Encoding.GetEncoding("GB18030").GetBytes(word));
                Wait(() => BitConverter.ToString(printer.StandIn.Received).Contains(bytes));
            }
        }

        [Theory]
        [InlineData("AR5C", "btnRFID", "RFID")]
        [InlineData("PPTII-A(ETH)", "btnDownloadWebPage", "WEBPAGE")]
        public void AdvancedSettingsDownloadsRfidDataAndTheWebPage(string model, string button, string key)
        {
            // Values 0 to 699 are cast to byte, so the pattern wraps after 255 and every byte
            // value occurs; a lost or reordered packet changes the comparison.
            byte[] data = Enumerable.Range(0, 700).Select(i => (byte)i).ToArray();
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, data);
            using (Printer printer = new Printer())
            {
                Ui.Sta(() =>
                {
                    // Factory mode is set both in the static ProgramType and in the form's
                    // arguments.
                    Program.ProgramType = "-Factory";
                    using (FormFunctionTest main = new FormFunctionTest(new[] { "-Factory" }))
                    {
                        main.Show();
                        printer.Select(Ui.Find<ucPrinterListWithConfigure>(main, "ucPrinterListWithConfigure1"), model);
                        Ui.Answer(Ui.Find<Button>(main, "btnAdvancedSettings").PerformClick, advanced =>
                        {
                            Ui.Answer(Ui.Find<Button>(advanced, button).PerformClick, f =>
                            {
                                if (f is FormDownloadFonts)
                                {
                                    Ui.Find<TextBox>(f, "txtFile").Text = file;
                                    Ui.Find<Button>(f, "btnStart").PerformClick();
                                }
                                f.Close();
                            });
                            // The advanced dialog is closed only after the inner call, so the
                            // download runs while it is still open.
                            advanced.Close();
                        });
                    }
                });
                Wait(() => printer.StandIn.Downloaded.ContainsKey(key));
                Assert.Equal(data, printer.StandIn.Downloaded[key]);
            }
        }

        /// <summary>
        /// A 5000-byte file must arrive whole, and the progress bar's Maximum and Value must both
        /// equal the model's packet count (5 on AR5C, 2 on TP806 and DP-24), showing that every
        /// packet was sent.
        /// </summary>
        [Theory]
        [InlineData("ESC", "AR5C", 5)]
        [InlineData("ESC", "TP806", 2)]
        [InlineData("TSC", "DP-24", 2)]
        public void FontDownloadSendsTheWholeFileInPacketsOfTheModel(string protocol, string model, int packets)
        {
            byte[] data = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            // In TSC mode the data is expected under the file's name, otherwise under FONT.
            string file = Path.GetTempFileName(), key = protocol == "TSC" ? Path.GetFileName(file) : "FONT";
            File.WriteAllBytes(file, data);
            using (Printer printer = new Printer(protocol))
            {
                ProgressBar bar = null;
                List<string> texts = Click<FormDownloadFonts>(printer, model, "btnFontDownload", f =>
                {
                    Ui.Find<TextBox>(f, "txtFile").Text = file;
                    Ui.Find<Button>(f, "btnStart").PerformClick();
                    // The bar is fetched after btnStart has returned and read after the dialog has
                    // closed, so the values checked are those the download left behind.
                    bar = Ui.Find<ProgressBar>(f, "progressBar1");
                });
                Assert.Contains(texts, t => t.Contains(MyResources.complete));
                Assert.Equal(packets, bar.Maximum);
                Assert.Equal(packets, bar.Value);
                Wait(() => printer.StandIn.Downloaded.ContainsKey(key));
                Assert.Equal(data, printer.StandIn.Downloaded[key]);
            }
        }

        [Fact]
        public void FontDownloadOfAMissingFileSaysLoadFileError()
        {
            using (Printer printer = new Printer())
            {
                List<string> texts = Click<FormDownloadFonts>(printer, "TP806", "btnFontDownload", f =>
                {
                    Ui.Find<TextBox>(f, "txtFile").Text = "/nonexistent/font.bin";
                    Ui.Find<Button>(f, "btnStart").PerformClick();
                });
                // Only loadFileError is checked; the path is not part of the expected text here.
                Assert.Contains(texts, t => t.Contains(MyResources.loadFileError));
            }
        }

        /// <summary>
        /// StandIn starts on code page 2, which the dialog must show in txtCurrent. Choosing the
        /// item 16 WPC1252 and clicking btnSet must leave StandIn on 16 and show CodePageOK, so the
        /// leading number of the item is what gets set.
        /// </summary>
        [Fact]
        public void CodePageSettingShowsTheDefaultAndSetsAnother()
        {
            using (Printer printer = new Printer())
            {
                printer.StandIn.CodePage = 2;
                string shown = null;
                List<string> texts = Click<FormCodeTableSetting>(printer, "TP806", "btnCodePageSetting", f =>
                {
                    shown = Ui.Find<TextBox>(f, "txtCurrent").Text;
                    Ui.Find<ComboBox>(f, "cmbCodePage").SelectedItem = "16 WPC1252";
                    Ui.Find<Button>(f, "btnSet").PerformClick();
                });
                Assert.Equal("2", shown);
                Assert.Equal(16, printer.StandIn.CodePage);
                Assert.Contains(texts, t => t.Contains(MyResources.CodePageOK));
            }
        }

        [Fact]
        public void CodePageSettingInTscModeSaysNoTSCFunction()
        {
            using (Printer printer = new Printer("TSC"))
            {
                // Click<Form> hands every window to an empty action, so all of them are simply
                // closed; the check is only that NoTSCFunction appears among the texts.
                List<string> texts = Click<Form>(printer, "DP-24", "btnCodePageSetting", f => { });
                Assert.Contains(texts, t => t.Contains(MyResources.NoTSCFunction));
            }
        }
    }
}
