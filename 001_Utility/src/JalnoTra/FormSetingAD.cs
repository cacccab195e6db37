namespace JalnoTra
{
    public class FormSetingAD : System.Windows.Forms.Form
    {
        public FormSetingAD() { }
        public bool isFactory;
        public void SetPrinter(BRITETO.Printer.BasePrinter printer, bool noRead) { }
    }
}
