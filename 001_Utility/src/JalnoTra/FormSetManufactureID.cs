namespace JalnoTra
{
    public class FormSetManufactureID : System.Windows.Forms.Form
    {
        public FormSetManufactureID() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
