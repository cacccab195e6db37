namespace JalnoTra
{
    public class FormSetSecretKey : System.Windows.Forms.Form
    {
        public FormSetSecretKey() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
