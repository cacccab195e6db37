namespace JalnoTra
{
    public class FormPrinterTestAbout : System.Windows.Forms.Form
    {
        public FormPrinterTestAbout() { }
    }
}
