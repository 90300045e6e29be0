namespace Landaro.Utilities
{
    /// <summary>
    /// Settings shared by the dialogs; its members are reached through "using static".
    /// </summary>
    public static class Global_dialog_settings
    {
    }
}
