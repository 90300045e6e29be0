/*
 * Declares a static class, AltiusDate, that has no members.
 */
using System;

namespace Landaro.Utilities
{
    public static class AltiusDate
    {
    }
}
