// Classes that the work-order pieces' using aliases name and no file held.
// The pieces use no member of them.
namespace Landaro.BusinessLogic.Entities
{
    public class system_work_order_status { }
    public class rate { }
    public class Task { }
}
