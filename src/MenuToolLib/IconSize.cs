/*
 * Names three icon sizes whose numeric values are 16, 24 and 32.
 */
namespace MenuToolLib
{
    public enum IconSize
    {
        Small = 16,
        Medium = 24,
        Large = 32

    }
}
