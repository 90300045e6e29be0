namespace NorraRix
{
    public partial class JournalEntry2023 : System.Windows.Forms.Form
    {
        public enum upd_line_approach
        {
            VAT_code,
            post_type,
            due_date,
            amount,
            account_type
        }
    }
}
