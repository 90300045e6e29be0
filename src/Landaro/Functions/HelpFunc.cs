/*
 * Declares HelpFunc as an empty static class with no members.
 */
using System;

namespace Landaro.Functions
{
    public static class HelpFunc
    {
    }
}
