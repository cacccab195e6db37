namespace JalnoTra
{
    public class FormPrinterStatus : System.Windows.Forms.Form
    {
        public FormPrinterStatus() { }
        public int WhichProtocol { get; set; }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
