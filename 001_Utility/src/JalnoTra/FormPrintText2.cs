namespace JalnoTra
{
    public class FormPrintText2 : System.Windows.Forms.Form
    {
        public FormPrintText2(bool isUS) { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
