namespace JalnoTra
{
    /// <summary>Paper-saving print: reduce line spacing, blank feed and barcode height, each off or on.</summary>
    public class frmSavingPrintSetting : FormSettingBytes
    {
        public frmSavingPrintSetting()
            : base("Paper saving", 0x53, MyResources.SavingSettingError,
                new[] { "Reduce line spacing", "Off", "On" },
                new[] { "Reduce blank feed", "Off", "On" },
                new[] { "Reduce barcode height", "Off", "On" })
        {
        }
    }
}
