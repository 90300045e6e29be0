// Classes that the parts' using directives name (using static, aliases) and no file held.
// The pieces use no member of them.
namespace Landaro.Utilities
{
    /// <summary>
    /// Every class here is empty, so a using static or alias that names one only needs the name to
    /// resolve; a member added to any of these static classes becomes reachable without
    /// qualification in each file importing it, and can then clash with a name already used there.
    /// </summary>
    public static class sales_definer { }
    public static class Initializer { }
    public static class Userdata { }
    public static class Dialogs { }
    public static class EditFucntion { }
    public static class RegistryFunction { }
    public static class Zip { }
    public static class Const_Statics { }
    public static class NormalFunction
    {
        /// <summary>
        /// These nested classes are non-static and empty, so they can be created with new but carry
        /// no data and offer only object's members.
        /// </summary>
        public class Customertype { }
        public class DataWarehousetype { }
        public class Subsidiary_type { }
        public class Suppliertype { }
    }
    public static class GlobalListsVar
    {
        public class B_Buttons { }
    }
}

namespace Landaro.Utilities.EF
{
    public class OPGOPH_TMP { }
}

namespace Landaro.Utilities.Enities
{
    public static class Product_class { }
    public static class ProjektEnities { }
    public static class interfaceerbLib { }
    public static class inventory_class { }
    public static class kredjournal_class { }
    public partial class WorkOrderEnities
    {
        public static class WO_Dates { }
        public static class WO_Planning { }
        public static class WO_Resources { }
        public static class WO_Repeatable { }
        public static class WO_StartDates { }
    }
}

namespace Landaro.Utilities.Data_class.Common
{
    public class LicenseInfo { }
}

namespace GlobalCacheAll
{
    public static class CacheService { }
    public static class ProductCacheClass { }
    public static class RegistryParam
    {
        /// <summary>
        /// IConfiguration declares no members, so any class can implement it without adding code.
        /// </summary>
        public interface IConfiguration { }
    }
}
