namespace BRITETO.PrinterSetting
{
    public class FormCodeTableSetting : System.Windows.Forms.Form
    {
        public FormCodeTableSetting() { }
        public int WhichProtocol { get; set; }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
