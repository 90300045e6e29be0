namespace NorraRix
{
    public partial class JournalEntry2023 : System.Windows.Forms.Form
    {
        // Line break (char 10) used in the screen's messages.
        const char _Char10 = (char)10;
    }
}
