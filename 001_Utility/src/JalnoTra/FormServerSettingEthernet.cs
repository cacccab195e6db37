namespace JalnoTra
{
    public class FormServerSettingEthernet : System.Windows.Forms.Form
    {
        public FormServerSettingEthernet() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
