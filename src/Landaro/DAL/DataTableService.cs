using System;
using System.Data;

namespace Landaro.DAL
{
    // Named by the creditor card's using static line; no member of it is called.
    public static class DataTableService
    {
    }
}
