/*
 * Declares LagerUtils, a class that has no members.
 */
namespace Landaro.Utilities
{
    public class LagerUtils
    {
    }
}
