/*
 * Holds one import error as a category and text pair.
 */
namespace Landaro.ImportDef
{
    public class ImportErrors
    {
        public string Category { get; set; }
        public string Text { get; set; }
    }
}
