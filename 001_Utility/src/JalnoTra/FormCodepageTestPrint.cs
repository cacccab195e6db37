namespace JalnoTra
{
    public class FormCodepageTestPrint : System.Windows.Forms.Form
    {
        public FormCodepageTestPrint(bool canCut, bool is58mm) { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
