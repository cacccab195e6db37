namespace BRITETO.Printer.Settings
{
    /// <summary>
    /// Sends a firmware file, as it is, to a PPTII printer on LPT in packets (512 bytes for DFUPacketSize512 models).
    /// </summary>
    public class FormDFUUpdata : FormDownloadFonts
    {
        /// <summary>
        /// Type "DFU" makes the base form send the file with no header.
        /// </summary>
        public FormDFUUpdata(BasePrinter printer)
            : base(printer, "DFU")
        {
        }
    }
}
