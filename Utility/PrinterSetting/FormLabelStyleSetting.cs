using JalnoTra;

namespace BRITETO.PrinterSetting
{
    /// <summary>The paper the printer feeds: receipt, label with gap or label with black mark.</summary>
    public class FormLabelStyleSetting : FormSettingBytes
    {
        /// <summary>
        /// Label style setting under 0x4C, offering receipt, gap label or black-mark label.
        /// </summary>
        public FormLabelStyleSetting()
            : base("Label style", 0x4C, MyResources.SavingSettingError,
                new[] { "Paper type", "Receipt (continuous)", "Label with gap", "Label with black mark" })
        {
        }
    }
}
