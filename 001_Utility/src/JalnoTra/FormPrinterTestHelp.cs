namespace JalnoTra
{
    public class FormPrinterTestHelp : System.Windows.Forms.Form
    {
        public FormPrinterTestHelp(string culture) { }
    }
}
