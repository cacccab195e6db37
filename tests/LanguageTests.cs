/*
 * Checks that the main window follows the UI culture. Choosing a language menu item reopens the
 * window translated, the help window shows the current culture's text, and the about box shows the
 * assembly version and closes on OK. MenuItem reaches the form's private menu-item fields by
 * reflection. InCulture wraps each test body, and because Program.ProgramType and Program.isUS are
 * static, resetting them in its finally keeps one test's values out of the next.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using JalnoTra;
using Xunit;

namespace Tests
{
    public class LanguageTests
    {
        private static ToolStripMenuItem MenuItem(Form form, string name)
        {
            // The field is looked up on the runtime type with NonPublic and Instance. A wrong name
            // makes GetField return null, so the call fails with a NullReferenceException, and a
            // field of another type fails the cast.
            return (ToolStripMenuItem)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Runs body on an STA thread in the given culture, then puts back the culture and what Program.Main set.</summary>
        private static void InCulture(string culture, Action body)
        {
            Ui.Sta(() =>
            {
                CultureInfo saved = Thread.CurrentThread.CurrentCulture, savedUI = Thread.CurrentThread.CurrentUICulture;
                // Both are set, because formatting follows CurrentCulture while resource lookup
                // follows CurrentUICulture.
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                try { body(); }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = saved;
                    Thread.CurrentThread.CurrentUICulture = savedUI;
                    Program.ProgramType = "";
                    Program.isUS = true;
                }
            });
        }

        /// <summary>
        /// Program.Main is invoked by reflection with -Factory, and the handler counts
        /// FormFunctionTest windows while closing any other form at once. The first window, still
        /// in English, has its language item clicked. The second must be the translated window: its
        /// Quit text is recorded, and its printer test button, with no printer selected, must
        /// produce the translated choicePrinter message.
        /// </summary>
        [Theory]
        [InlineData("chineseToolStripMenuItem", "zh-CN", "退出", "请先选择打印机。")]
        [InlineData("SpaishToolStripMenuItem", "es-VE", "Salir", "Seleccione primero una impresora.")]
        public void LanguageMenuReopensTheMainWindowInThatLanguage(string item, string culture, string quit, string choicePrinter)
        {
            InCulture("en-US", () =>
            {
                int windows = 0;
                string quitText = null;
                var texts = Ui.Answer(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                        .Invoke(null, new object[] { new[] { "-Factory" } }),
                    form =>
                    {
                        if (!(form is FormFunctionTest)) { form.Close(); return; }
                        // The increment happens before the comparison, so the first window sees 1
                        // and the second 2; the assertion after Answer requires exactly two.
                        if (++windows == 1)
                        {
                            Assert.Equal("Quit", Ui.Find<Button>(form, "btnQuit").Text);
                            // Clicked from the message loop as a user's click is: inside Ui.Answer's BeginInvoke
                            // the culture the handler sets would be undone when the call returns.
                            System.Windows.Forms.Timer click = new System.Windows.Forms.Timer { Interval = 1 };
                            click.Tick += (s, e) => { click.Dispose(); MenuItem(form, item).PerformClick(); };
                            click.Start();
                            return;
                        }
                        quitText = Ui.Find<Button>(form, "btnQuit").Text;
                        // SelectedIndex -1 clears the printer, so the click yields the
                        // choicePrinter message instead of running a test.
                        Ui.Find<ucPrinterListWithConfigure>(form, "ucPrinterListWithConfigure1").lstPrinter.SelectedIndex = -1;
                        Ui.Find<Button>(form, "btnPrinterTest").PerformClick();
                        form.Close();
                    });
                Assert.Equal(2, windows);
                // This is read after Main has returned, so the culture set by the menu handler
                // must still be in effect; InCulture's finally restores the saved one afterwards.
                Assert.Equal(culture, Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal(quit, quitText);
                Assert.Contains(texts, t => t.Contains(choicePrinter));
            });
        }

        /// <summary>
        /// The fr-FR case expects the English heading, so a culture without its own help text is
        /// expected to fall back to English.
        /// </summary>
        [Theory]
        [InlineData("zh-CN", "打印机测试 - ")]
        [InlineData("pt-BR", "Teste da impressora - ")]
        [InlineData("fr-FR", "Printer Test - ")]
        public void HelpShowsTheTextOfTheCurrentLanguage(string culture, string expected)
        {
            InCulture(culture, () =>
            {
                using (FormFunctionTest main = new FormFunctionTest(new string[0]))
                {
                    main.Show();
                    MenuItem(main, "helpDocumentationToolStripMenuItem").PerformClick();
                    // The help window is looked up after PerformClick has returned, which works
                    // only if it is shown modelessly; Single fails unless exactly one is open.
                    Form help = Application.OpenForms.OfType<FormPrinterTestHelp>().Single();
                    Assert.Contains(expected, Ui.Text(help));
                    help.Close();
                }
            });
        }

        [Fact]
        public void AboutShowsTheVersionAndCloses()
        {
            InCulture("en-US", () =>
            {
                using (FormFunctionTest main = new FormFunctionTest(new string[0]))
                {
                    main.Show();
                    MenuItem(main, "aboutToolStripMenuItem").PerformClick();
                    Form about = Application.OpenForms.OfType<FormPrinterTestAbout>().Single();
                    // The expected text is built from Program's assembly version, so the check
                    // follows whatever version the build stamps.
                    Assert.Contains("Version " + typeof(Program).Assembly.GetName().Version, Ui.Text(about));
                    Ui.Click(about, "OK");
                    Assert.Empty(Application.OpenForms.OfType<FormPrinterTestAbout>());
                }
            });
        }
    }
}
