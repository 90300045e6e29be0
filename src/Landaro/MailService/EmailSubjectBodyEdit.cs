using Landaro.Functions;

namespace Landaro.MailService
{
    /// <summary>
    /// The mail service's formulars (MailServiceFormular) of the company, edited in a grid.
    /// </summary>
    public class EmailSubjectBodyEdit : RegisterForm
    {
        public EmailSubjectBodyEdit() : base("MailServiceFormular", "id", true, true)
        {
            Name = "EmailSubjectBodyEdit";
            Text = "Standard emne og tekst";
        }
    }
}
