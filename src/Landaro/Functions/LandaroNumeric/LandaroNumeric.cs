using System;

namespace Landaro.Functions.LandaroNumeric
{
    // Named by the purchase order's using static line; no member of it is called.
    public static class LandaroNumeric
    {
    }
}
