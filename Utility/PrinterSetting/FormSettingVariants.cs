namespace BRITETO.PrinterSetting
{
    // The parameter dialog under each name btnParameterSetting opens by model: nothing known tells how these models'
    // parameters differ from FormSetting's, so each is FormSetting (the EII and SM-L300 ones are given the protocol).
    public class FormSetting_106B : FormSetting { }
    public class FormSetting_106B_SF : FormSetting { }
    public class FormSetting_118 : FormSetting { }
    public class FormSetting_R42 : FormSetting { }
    public class FormSetting_M240 : FormSetting { }
    public class FormSetting_MPD2 : FormSetting { }
    public class FormSetting_MPT2BT4 : FormSetting { }
    public class FormSetting_MPT23 : FormSetting { }
    public class FormSetting_MPT2_LV : FormSetting { }
    public class FormSetting_SMP_240L : FormSetting { }
    public class FormSetting_MLP2 : FormSetting { }
    public class FormSetting_MPT8 : FormSetting { }
    /// <summary>
    /// Only the EII and SM-L300 dialogs take a protocol, stored in WhichProtocol; every other
    /// variant keeps whatever FormSetting itself sets there.
    /// </summary>
    public class FormSetting_MPT_EII : FormSetting { public FormSetting_MPT_EII(int protocol) { WhichProtocol = protocol; } }
    public class FormSetting_SM_L300 : FormSetting { public FormSetting_SM_L300(int protocol) { WhichProtocol = protocol; } }
}
