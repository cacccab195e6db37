namespace JalnoTra
{
    public class FormSetingIDSN_Dealer : FormSetingIDSN
    {
        public FormSetingIDSN_Dealer() { }
        public bool IsDealer { get; set; }
    }
}
