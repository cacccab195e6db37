/*
 * Configures the inherited byte-setting form with a paper-width title, setting code 0x57 and
 * option labels.
 */
using JalnoTra;

namespace BRITETO.Printer
{
    public class FormSetPaperWidth : FormSettingBytes
    {
        public FormSetPaperWidth()
            : base("Paper width", 0x57, MyResources.SavingSettingError, new[] { "Paper width", "58 mm", "80 mm" })
        {
        }
    }
}
