namespace JalnoTra
{
    public class FormPrintText : System.Windows.Forms.Form
    {
        public FormPrintText(bool isUS) { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
