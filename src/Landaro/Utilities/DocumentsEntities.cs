namespace Landaro.Utilities
{
    /// <summary>An attached document (file) record, under the name the document code uses (Documents).</summary>
    public class DocumentsEntities : Documents
    {
    }
}
