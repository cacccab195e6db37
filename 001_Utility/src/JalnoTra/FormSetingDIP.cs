namespace JalnoTra
{
    public class FormSetingDIP : System.Windows.Forms.Form
    {
        public FormSetingDIP() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
