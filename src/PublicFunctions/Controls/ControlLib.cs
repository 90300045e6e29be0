/*
 * Declares the static class ControlLib, which has no members.
 */
using System;

namespace PublicFunctions.Controls
{
    public static class ControlLib
    {
    }
}
