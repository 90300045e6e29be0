namespace Landaro.Shared_forms
{
    // Mail helpers of the shared forms, imported with "using static".
    public static class Email_Control
    {
    }
}
