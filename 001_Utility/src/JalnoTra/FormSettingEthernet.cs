namespace JalnoTra
{
    public class FormSettingEthernet : System.Windows.Forms.Form
    {
        public FormSettingEthernet() { }
        public bool IsRAD { get; set; }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
