/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
namespace Landaro.Utilities
{
    public class Reports
    {
        public Reports()
        {

        }
    }
}
