namespace JalnoTra
{
    public class FormSetingDIP_Lorvitec : System.Windows.Forms.Form
    {
        public FormSetingDIP_Lorvitec() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
