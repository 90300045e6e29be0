/*
 * Holds an empty class with only a default constructor.
 */
namespace Landaro.Functions
{
    public class LicensFunctions
    {
        public LicensFunctions()
        {
        }


    }
}
