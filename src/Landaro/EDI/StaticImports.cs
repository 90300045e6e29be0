// Classes that the work-order pieces' using static directives name and no file held.
// The pieces use no member of them.
namespace Landaro.EDI
{
    public static class EDI_Functions { }
}

namespace Landaro.CodeCommon
{
    public static class common_class { }
}

namespace Landaro.Data.className
{
    public static class common_class { }
}

namespace Landaro.Shared_forms
{
    public static class sales_invoice_2021 { }
}
