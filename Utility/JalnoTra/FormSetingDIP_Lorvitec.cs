namespace JalnoTra
{
    /// <summary>The DIP switches of the ELGIN i7 (LORVITEC i7): the same switches and commands as FormSetingDIP.</summary>
    public class FormSetingDIP_Lorvitec : FormSetingDIP
    {
    }
}
