namespace LicensLib
{
    /// <summary>
    /// A package of modules in the licence database, as LicenseSelection.PackageItem shows it.
    /// </summary>
    public class Packages
    {
        public int id { get; set; }
        public int ProductId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public bool IsActive { get; set; }
    }
}
