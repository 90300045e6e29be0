// Classes that the work-order pieces' using static directives name and no file held.
// The pieces use no member of them.
namespace Landaro.Functions
{
    public static class cash_seller_names_colors { }
    public static class SoundFuncs { }
    public static class GenFunctions { }
    public static class GlobalUserFunctions { }
}
