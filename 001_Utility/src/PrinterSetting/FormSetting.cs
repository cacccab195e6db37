namespace BRITETO.PrinterSetting
{
    public class FormSetting : System.Windows.Forms.Form
    {
        public FormSetting() { }
        public int WhichProtocol { get; set; }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
        public bool IsFactory { get; set; }
        public bool IsCustomer { get; set; }
    }
}
