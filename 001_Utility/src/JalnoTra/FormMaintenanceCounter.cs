namespace JalnoTra
{
    public class FormMaintenanceCounter : System.Windows.Forms.Form
    {
        public FormMaintenanceCounter() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
