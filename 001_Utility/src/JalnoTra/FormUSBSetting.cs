namespace JalnoTra
{
    public class FormUSBSetting : System.Windows.Forms.Form
    {
        public FormUSBSetting() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
