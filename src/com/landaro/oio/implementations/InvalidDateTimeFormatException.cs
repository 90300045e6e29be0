/*
 * Exception carrying only a message, which it passes straight to Exception.
 */
using System;

namespace com.landaro.oio.implementations
{
    public class InvalidDateTimeFormatException :Exception
    {
        public InvalidDateTimeFormatException(string message) : base(message) {}
    }
}
