namespace BRITETO.Printer.Settings
{
    public class FormDownloadFonts : System.Windows.Forms.Form
    {
        public FormDownloadFonts(BRITETO.Printer.BasePrinter printer, string type = "", bool isTSC = false) { }
    }
}
