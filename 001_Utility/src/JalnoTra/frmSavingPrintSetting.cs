namespace JalnoTra
{
    public class frmSavingPrintSetting : System.Windows.Forms.Form
    {
        public frmSavingPrintSetting() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
