namespace BRITETO.Printer.Settings
{
    public class FormDFUUpdata : System.Windows.Forms.Form
    {
        public FormDFUUpdata(BRITETO.Printer.BasePrinter printer) { }
    }
}
