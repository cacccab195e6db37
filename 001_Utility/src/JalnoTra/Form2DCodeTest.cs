namespace JalnoTra
{
    public class Form2DCodeTest : System.Windows.Forms.Form
    {
        public Form2DCodeTest() { }
        public void SetPrinter(BRITETO.Printer.BasePrinter printer) { }
    }
}
