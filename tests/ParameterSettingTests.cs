/*
 * Tests the parameter setting dialogs opened from the main window. WithMain selects a model
 * through the Printer helper, on TCPIP unless another port type is given, and then runs the test
 * body. OpenSetting clicks btnParameterSetting and hands a FormSetting or FormDIPSettingPPTII_A to
 * the test, returning the texts of all windows seen. Change picks a combo box index and clicks
 * Write. Results are read from StandIn's Parameters, Protocol, CodePage and PptiiDip, or from
 * opening the dialog a second time.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.PrinterSetting;
using JalnoTra;
using Xunit;

namespace Tests
{
    public class ParameterSettingTests
    {
        /// <summary>Opens the main window with a printer of this model on the stand-in (or on LPT) and runs body.</summary>
        private static void WithMain(Printer printer, string model, Action<FormFunctionTest> body, string portType = "TCPIP")
        {
            Ui.Sta(() =>
            {
                Program.ProgramType = "";
                using (FormFunctionTest main = new FormFunctionTest(new string[0]))
                {
                    main.Show();
                    // A new temp file is created on each call and passed with portType;
                    // LptPortIsRefused is the test that uses the LPT type.
                    printer.Select(Ui.Find<ucPrinterListWithConfigure>(main, "ucPrinterListWithConfigure1"), model, portType, Path.GetTempFileName());
                    body(main);
                }
            });
        }

        /// <summary>Clicks the parameter setting button; the dialog it opens is handed to onSetting, then closed.</summary>
        private static string[] OpenSetting(FormFunctionTest main, Action<Form> onSetting)
        {
            return Ui.Answer(() => Ui.Find<Button>(main, "btnParameterSetting").PerformClick(), f =>
            {
                // Windows of any other type, such as message boxes, are closed without reaching
                // onSetting.
                if (f is FormSetting || f is FormDIPSettingPPTII_A) onSetting(f);
                f.Close();
            }).ToArray();
        }

        private static void Change(Form dialog, string box, int index)
        {
            Ui.Find<ComboBox>(dialog, box).SelectedIndex = index;
            Ui.Click(dialog, "Write");
        }

        /// <summary>
        /// Index 6 written from cboDensity must land in Parameters[0] on StandIn, and a second
        /// dialog must show index 6 again, so the dialog takes its starting state from the printer.
        /// </summary>
        [Fact]
        public void DensityIsWrittenAndReadBack()
        {
            using (Printer printer = new Printer())
                WithMain(printer, "DP-24", main =>
                {
                    int shown = -1;
                    OpenSetting(main, f => Change(f, "cboDensity", 6));
                    Assert.Equal(6, printer.StandIn.Parameters[0]);
                    OpenSetting(main, f => shown = Ui.Find<ComboBox>(f, "cboDensity").SelectedIndex);
                    Assert.Equal(6, shown);
                });
        }

        /// <summary>
        /// Index 1 of cboProtocol must switch StandIn to TSC, and the code page button must then
        /// answer NoTSCFunction without the printer being reselected.
        /// </summary>
        [Fact]
        public void ProtocolChangedToTscIsUsedNext()
        {
            using (Printer printer = new Printer())
                WithMain(printer, "LPQ80", main =>
                {
                    OpenSetting(main, f => Change(f, "cboProtocol", 1));
                    Assert.Equal("TSC", printer.StandIn.Protocol);
                    var texts = Ui.Answer(() => Ui.Find<Button>(main, "btnCodePageSetting").PerformClick());
                    Assert.Contains(texts, t => t.Contains(MyResources.NoTSCFunction));
                });
        }

        /// <summary>
        /// The setting dialog for the STAR model is opened and closed without changes. The code
        /// page dialog afterwards must still read code page 2 from StandIn, so the printer must
        /// answer jobs again after the parameter dialog.
        /// </summary>
        [Fact]
        public void StarPrinterAnswersTheJobAfterParameterSetting()
        {
            using (Printer printer = new Printer("STAR"))
                WithMain(printer, "MPTEII", main =>
                {
                    printer.StandIn.CodePage = 2;
                    OpenSetting(main, f => { });
                    string shown = null;
                    Ui.Answer(() => Ui.Find<Button>(main, "btnCodePageSetting").PerformClick(), f =>
                    {
                        if (f is FormCodeTableSetting) shown = Ui.Find<TextBox>(f, "txtCurrent").Text;
                        f.Close();
                    });
                    Assert.Equal("2", shown);
                });
        }

        /// <summary>
        /// Each model must open its own dialog type without ReciveDataError or readDIPFailure.
        /// SpinUntil then gives StandIn up to 2000 ms to report the starting protocol again.
        /// </summary>
        [Theory]
        [InlineData("MPD2", "ESC", typeof(FormSetting_MPD2))]
        [InlineData("R42", "ESC", typeof(FormSetting_R42))]
        [InlineData("SM-L300", "STAR", typeof(FormSetting_SM_L300))]
        [InlineData("PPTII-A", "ESC", typeof(FormDIPSettingPPTII_A))]
        public void ModelPicksItsDialog(string model, string protocol, Type dialog)
        {
            using (Printer printer = new Printer(protocol))
                WithMain(printer, model, main =>
                {
                    Type opened = null;
                    string[] texts = OpenSetting(main, f => opened = f.GetType());
                    Assert.Equal(dialog, opened);
                    Assert.DoesNotContain(texts, t => t.Contains(MyResources.ReciveDataError) || t.Contains(MyResources.readDIPFailure));
                    Assert.True(SpinWait.SpinUntil(() => printer.StandIn.Protocol == protocol, 2000)); // STAR: switched back after
                });
        }

        [Fact]
        public void PptiiDipIsWrittenAndReadBack()
        {
            using (Printer printer = new Printer())
                WithMain(printer, "PPTII-A", main =>
                {
                    // The PPTII-A DIP dialog is driven by the same Change helper as the other
                    // dialogs, using index 0 of cboDensity.
                    OpenSetting(main, f => Change(f, "cboDensity", 0));
                    Assert.Equal(0x31, printer.StandIn.PptiiDip);
                });
        }

        [Fact]
        public void LptPortIsRefused()
        {
            // With LPT as the port type the button must produce JustSupportComPort; the action is
            // empty, so nothing is written if a dialog opens anyway.
            using (Printer printer = new Printer())
                WithMain(printer, "DP-24", main =>
                    Assert.Contains(OpenSetting(main, f => { }), t => t.Contains(MyResources.JustSupportComPort)), "LPT");
        }
    }
}
