namespace BRITETO.PrinterSetting
{
    public class FormLabelStyleSetting : System.Windows.Forms.Form
    {
        public FormLabelStyleSetting() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
