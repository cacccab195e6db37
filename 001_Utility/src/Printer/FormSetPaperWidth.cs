namespace BRITETO.Printer
{
    public class FormSetPaperWidth : System.Windows.Forms.Form
    {
        public FormSetPaperWidth() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
