namespace JalnoTra
{
    public class FormCLSLearnFlag : System.Windows.Forms.Form
    {
        public FormCLSLearnFlag() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
