namespace JalnoTra
{
    public class FormUSBSetting : FormSettingBytes
    {
        public FormUSBSetting()
            : base("USB mode", 0x55, MyResources.USBSettingError, new[] { "USB mode", "USB printer class", "Virtual COM port" })
        {
        }
    }
}
