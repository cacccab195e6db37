using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using JalnoTra;
using Xunit;

namespace Tests
{
    /// <summary>The main window's firmware button, one test a branch (the tool is the stand-in in FWUpdate/).</summary>
    public class FirmwareUpdateTests
    {
        private static readonly string ToolLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FWUpdate", "dfu-update-tool.log");
        private static readonly byte[] DfuCommand = { 0x1D, 0x75, 0x55, 0xAA };

        /// <summary>Clicks btnFWUpdate with a printer of this model selected, from the output folder as the program runs.</summary>
        private static List<string> Click(Printer printer, string model, string portType = "TCPIP", string lptName = null, Action<Form> onDialog = null)
        {
            // Deleting the log first ensures that ToolRan sees only this click's run and not one
            // left over from an earlier test.
            File.Delete(ToolLog);
            List<string> texts = null;
            string current = Environment.CurrentDirectory;
            // The program is run from the output folder; the previous directory is restored in
            // finally even if the UI run throws.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                Ui.Sta(() =>
                {
                    Program.ProgramType = "";
                    using (FormFunctionTest main = new FormFunctionTest(new string[0]))
                    {
                        main.Show();
                        printer.Select(Ui.Find<ucPrinterListWithConfigure>(main, "ucPrinterListWithConfigure1"), model, portType, lptName);
                        texts = Ui.Answer(Ui.Find<Button>(main, "btnFWUpdate").PerformClick, onDialog);
                    }
                });
            }
            finally { Environment.CurrentDirectory = current; }
            return texts;
        }

        private static bool Within(Func<bool> done)
        {
            // Polls 50 times at 100 ms, about five seconds, then checks once more so the returned
            // value reflects the final state.
            for (int i = 0; i < 50 && !done(); i++) Thread.Sleep(100);
            return done();
        }

        private static bool Got(Printer printer, byte[] command)
        {
            return Within(() => BitConverter.ToString(printer.StandIn.Received).Contains(BitConverter.ToString(command)));
        }

        private static bool ToolRan()
        {
            return Within(() => File.Exists(ToolLog) && File.ReadAllText(ToolLog).Contains("ran in " + Path.GetDirectoryName(ToolLog)));
        }

        [Fact]
        public void Mpd2GetsTheDfuCommandOnly()
        {
            using (Printer printer = new Printer())
            {
                Click(printer, "MPD2");
                Assert.True(Got(printer, DfuCommand));
                // Gives the tool time to start if it were going to, so that the missing log shows
                // it was not launched.
                Thread.Sleep(500);
                Assert.False(File.Exists(ToolLog));
            }
        }

        [Fact]
        public void EscDfuModelGetsTheCommandThenTheToolStarts()
        {
            using (Printer printer = new Printer())
            {
                Click(printer, "TP805");
                Assert.True(Got(printer, DfuCommand));
                Assert.True(ToolRan());
            }
        }

        [Fact]
        public void TscDfuModelGetsZzzDfuModeThenTheToolStarts()
        {
            using (Printer printer = new Printer("TSC"))
            {
                Click(printer, "HLP106A");
                // Text-command models get this ASCII string, ending in LF CR, instead of the
                // binary DFU command.
                Assert.True(Got(printer, Encoding.ASCII.GetBytes("ZZZDFUMODE\n\r")));
                Assert.True(ToolRan());
            }
        }

        [Fact]
        public void DfuModelOnLptSaysJustSupportComPort()
        {
            using (Printer printer = new Printer())
            {
                // A temp file stands in for the LPT device. Since this model updates by DFU, the
                // program refuses and says only a COM port is supported.
                List<string> texts = Click(printer, "TP805", "LPT", Path.GetTempFileName());
                Assert.Contains(texts, t => t.Contains(MyResources.JustSupportComPort));
            }
        }

        [Fact]
        public void PptiiOnLptGetsTheFirmwareFile()
        {
            string lpt = Path.GetTempFileName(), firmware = Path.GetTempFileName();
            // 1500 bytes counting up and wrapping past 255, so both order and length are checked
            // when the port file is read back.
            byte[] data = Enumerable.Range(0, 1500).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(firmware, data);
            using (Printer printer = new Printer())
            {
                List<string> texts = Click(printer, "PPTII-A", "LPT", lpt, f =>
                {
                    if (f is BRITETO.Printer.Settings.FormDFUUpdata)
                    {
                        Ui.Find<TextBox>(f, "txtFile").Text = firmware;
                        Ui.Find<Button>(f, "btnStart").PerformClick();
                    }
                    // Every window is closed, including the completion message, whose text is
                    // still returned for the check below.
                    f.Close();
                });
                Assert.Contains(texts, t => t.Contains(MyResources.complete));
            }
            // Checked after the printer is disposed. The LPT file must hold exactly the firmware
            // bytes, with nothing added.
            Assert.Equal(data, File.ReadAllBytes(lpt));
        }

        [Fact]
        public void OtherModelStartsTheTool()
        {
            using (Printer printer = new Printer())
            {
                // This model starts the tool without any DFU command being checked first.
                Click(printer, "LPQ80");
                Assert.True(ToolRan());
            }
        }
    }
}
