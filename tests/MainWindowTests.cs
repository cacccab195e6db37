using System.Linq;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using JalnoTra;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainButtonWithoutPrinterSaysChoicePrinter()
        {
            Ui.Sta(() =>
            {
                Program.ProgramType = "";
                using (FormFunctionTest main = new FormFunctionTest(new string[0]))
                {
                    main.Show();
                    ucPrinterListWithConfigure list = Ui.Find<ucPrinterListWithConfigure>(main, "ucPrinterListWithConfigure1");
                    list.lstPrinter.SelectedIndex = -1;
                    var texts = Ui.Answer(() => Ui.Find<Button>(main, "btnPrinterTest").PerformClick());
                    Assert.Contains(texts, t => t.Contains(MyResources.choicePrinter));
                }
            });
        }
    }
}
