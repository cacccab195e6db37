using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;
using JalnoTra;
using Xunit;

namespace Tests
{
    public class SensorPaperAndDipSettingsTests
    {
        /// <summary>Main window (factory) on the stand-in, advanced settings, its button; job gets the dialog it opens.</summary>
        private static List<string> Open(Printer printer, string model, string button, Action<Form> job)
        {
            List<string> texts = null;
            Exception failed = null;
            Ui.Sta(() =>
            {
                // Advanced settings are reached here only in the factory role, which is set before
                // the window is built.
                Program.ProgramType = "-Factory";
                using (FormFunctionTest main = new FormFunctionTest(new[] { "-Factory" }))
                {
                    main.Show();
                    printer.Select(Ui.Find<ucPrinterListWithConfigure>(main, "ucPrinterListWithConfigure1"), model);
                    texts = Ui.Answer(() => Ui.Find<Button>(main, "btnAdvancedSettings").PerformClick(), f =>
                    {
                        try
                        {
                            // The advanced settings window gets the button click. Any other window
                            // that has a btnWrite control is the settings dialog and goes to job.
                            // The remaining windows, such as message boxes, are only closed.
                            if (f is FormAdvancedSettings) Ui.Find<Button>(f, button).PerformClick();
                            else if (f.Controls.Find("btnWrite", true).Any()) job(f);
                        }
                        catch (Exception ex) { failed = failed ?? ex; }
                        f.Close();
                    });
                }
            });
            if (failed != null) throw new Exception("dialog check failed", failed);
            return texts;
        }

        private static void Click(Form f, string name)
        {
            Ui.Find<Button>(f, name).PerformClick();
        }

        [Fact]
        public void ADReadsWritesThresholdsAndReadsThemBack()
        {
            using (Printer printer = new Printer())
            {
                string read = null;
                var texts = Open(printer, "TP801", "btnSetingAD", f =>
                {
                    Assert.Equal("156", Ui.Find<TextBox>(f, "txtBlackMarkAD").Text);
                    Ui.Find<TextBox>(f, "txtPaperThreshold").Text = "50";
                    Ui.Find<TextBox>(f, "txtBlackMarkThreshold").Text = "99";
                    Click(f, "btnWrite");
                    // The field is emptied before reading, so a passing check proves the read
                    // filled it from the printer.
                    Ui.Find<TextBox>(f, "txtPaperThreshold").Text = "";
                    Click(f, "btnRead");
                    read = Ui.Find<TextBox>(f, "txtPaperThreshold").Text;
                });
                Assert.Equal("50", read);
                Assert.Equal(new byte[] { 0xB4, 50, 0x9C, 99 }, printer.StandIn.AD);
                Assert.Contains(BitConverter.ToString(BasePrinter.Engineering(0xE5, 0x61, 50, 99)), BitConverter.ToString(printer.StandIn.Received));
                Assert.Contains(texts, t => t.Contains(MyResources.writeADValveSuccess));
            }
        }

        [Fact]
        public void ADOnOneWayPortSaysSoDoesNotReadAndWritesBothTypedThresholds()
        {
            string lpt = Path.GetTempFileName();
            BasePrinter printer = new BasePrinter("TP801");
            printer.SetPortsettings(new PortSettings { PortType = "LPT", LptName = lpt });
            List<string> texts = null;
            bool blackMarkEnabled = false;
            Ui.Sta(() =>
            {
                FormSetingAD ad = new FormSetingAD();
                texts = Ui.Answer(() =>
                {
                    // The second argument is true when the printer lacks two-way support, which
                    // holds for the LPT port here.
                    ad.SetPrinter(printer, !printer.SupportBidi);
                    ad.ShowDialog();
                }, f =>
                {
                    // Only the AD dialog is filled in; the LPT message box that opens is just
                    // closed.
                    if (f == ad)
                    {
                        TextBox blackMark = Ui.Find<TextBox>(f, "txtBlackMarkThreshold");
                        blackMarkEnabled = blackMark.Enabled;
                        Ui.Find<TextBox>(f, "txtPaperThreshold").Text = "50";
                        blackMark.Text = "99";
                        Click(f, "btnWrite");
                    }
                    f.Close();
                });
            });
            Assert.Contains(texts, t => t.Contains(MyResources.LPTNotSupportReadAD));
            Assert.True(blackMarkEnabled);
            // The port is closed before the temp file is read and compared.
            printer.ClosePort();
            Assert.Equal(BasePrinter.Engineering(0xE5, 0x61, 50, 99), File.ReadAllBytes(lpt));
            File.Delete(lpt);
        }

        [Theory]
        [InlineData("TP801", "btnSellPrint", 0x53)]
        [InlineData("ELGIN i9", "btnLabelStyleSetting", 0x4C)]
        [InlineData("TP801", "btnSetPaperWidth", 0x57)]
        [InlineData("TP801", "btnUSBSetting", 0x55)]
        public void ChoiceSettingsWriteWhatIsChosenAndReadItBack(string model, string button, byte code)
        {
            using (Printer printer = new Printer())
            {
                byte[] chosen = null, read = null;
                Open(printer, model, button, f =>
                {
                    ComboBox[] values = Ui.All(f).OfType<ComboBox>().ToArray();
                    // Each combo box moves to the next item and wraps around. With 3 items, index
                    // 2 becomes 0, and an unselected index of -1 becomes 0.
                    foreach (ComboBox c in values) c.SelectedIndex = (c.SelectedIndex + 1) % c.Items.Count;
                    chosen = values.Select(c => (byte)c.SelectedIndex).ToArray();
                    Click(f, "btnWrite");
                    // Clearing to -1 means the read-back values can only come from the printer.
                    foreach (ComboBox c in values) c.SelectedIndex = -1;
                    Click(f, "btnRead");
                    read = values.Select(c => (byte)c.SelectedIndex).ToArray();
                });
                Assert.Equal(chosen, read);
                // The command byte is the setting code with bit 0x20 set, for example 0x53 | 0x20
                // = 0x73, followed by the chosen indexes.
                Assert.Contains(BitConverter.ToString(BasePrinter.Engineering(0xE5, (byte)(code | 0x20)).Concat(chosen).ToArray()),
                    BitConverter.ToString(printer.StandIn.Received));
            }
        }

        [Theory]
        [InlineData("TP801", false)]
        [InlineData("ELGIN i7", false)]
        [InlineData("TP801", true)]
        public void DipWritesTheSwitchesOrSaysTheRefusal(string model, bool refuse)
        {
            using (Printer printer = new Printer())
            {
                printer.StandIn.DipRefuse = refuse;
                Type type = null;
                int baud = -1;
                var texts = Open(printer, model, "btnDIPSetting", f =>
                {
                    type = f.GetType();
                    Click(f, "btnRead");
                    Ui.Find<CheckBox>(f, "chkBuzzer").Checked = true;
                    // After the write, the box is moved to index 1 and read again. It comes back
                    // as 3 when the write was stored and as 0 when it was refused.
                    Ui.Find<ComboBox>(f, "cmbBaudRate").SelectedIndex = 3;
                    Click(f, "btnWrite");
                    Ui.Find<ComboBox>(f, "cmbBaudRate").SelectedIndex = 1;
                    Click(f, "btnRead");
                    baud = Ui.Find<ComboBox>(f, "cmbBaudRate").SelectedIndex;
                });
                Assert.Equal(refuse ? 0 : 3, baud);
                // The ELGIN i7 model opens a different DIP dialog class than the other models.
                Assert.Equal(model == "ELGIN i7" ? typeof(FormSetingDIP_Lorvitec) : typeof(FormSetingDIP), type);
                Assert.Equal(refuse ? 0x05 : 0x37, printer.StandIn.Dip);
                Assert.Contains(texts, t => t.Contains(refuse ? MyResources.writeDIPFailure : MyResources.writeDIPSuccess));
            }
        }

        [Fact]
        public void HardwareDipSaysSoAndCannotBeWritten()
        {
            using (Printer printer = new Printer())
            {
                printer.StandIn.DipHardware = true;
                bool canWrite = true;
                var texts = Open(printer, "TP801", "btnDIPSetting", f =>
                {
                    Click(f, "btnRead");
                    // Write is checked after the read, so the read has already learned that the
                    // DIP is hardware.
                    canWrite = Ui.Find<Button>(f, "btnWrite").Enabled;
                });
                Assert.False(canWrite);
                Assert.Contains(texts, t => t.Contains(MyResources.isHardWareDIP));
            }
        }
    }
}
