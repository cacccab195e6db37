namespace JalnoTra
{
    /// <summary>FormSetingIDSN for dealers: IsDealer gives what IsFactory gives (write, name and factory info kept in a file).</summary>
    public class FormSetingIDSN_Dealer : FormSetingIDSN
    {
        /// <summary>
        /// Same flag as IsFactory; setting either changes the other.
        /// </summary>
        public bool IsDealer
        {
            get { return IsFactory; }
            set { IsFactory = value; }
        }
    }
}
