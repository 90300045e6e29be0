/*
 * Holds one import error as a category plus its message text.
 */
namespace Landaro.ImportDef.Forms
{
    public class ImportErrors
    {
        public string Category { get; set; }
        public string Text { get; set; }
    }
}
