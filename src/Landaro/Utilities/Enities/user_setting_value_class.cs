namespace Landaro.Utilities.Enities
{
    // Container of nested entity classes, imported with "using static".
    public class user_setting_value_class
    {
    }
}
