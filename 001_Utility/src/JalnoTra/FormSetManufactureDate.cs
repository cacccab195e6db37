namespace JalnoTra
{
    public class FormSetManufactureDate : System.Windows.Forms.Form
    {
        public FormSetManufactureDate() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
