namespace Landaro.Global.Utility
{
    /// <summary>
    /// A combo box's value, which the project list names through a using alias; no code reads a member of it.
    /// </summary>
    public class ComboValue
    {
    }
}
