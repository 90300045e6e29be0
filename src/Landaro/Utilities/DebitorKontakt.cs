namespace Landaro.Utilities
{
    /// <summary>
    /// A customer's contact person; ContactName holds "person,email,phone".
    /// </summary>
    public class DebitorKontakt
    {
        public int Company { get; set; }
        public string DebitorNr { get; set; }
        public string ContactName { get; set; }
    }
}
