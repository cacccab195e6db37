namespace JalnoTra
{
    public class FormPrintTextTest : System.Windows.Forms.Form
    {
        public FormPrintTextTest() { }
        public int IsESC { get; set; }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
