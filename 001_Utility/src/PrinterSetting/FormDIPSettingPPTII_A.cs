namespace BRITETO.PrinterSetting
{
    public class FormDIPSettingPPTII_A : System.Windows.Forms.Form
    {
        public FormDIPSettingPPTII_A() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
