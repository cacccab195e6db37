namespace BRITETO.Printer.Settings
{
    public class FormDownloadImages : System.Windows.Forms.Form
    {
        public FormDownloadImages(BRITETO.Printer.BasePrinter printer, bool flag, int protocol) { }
    }
}
