/*
 * Exception raised with a message; both constructors pass only the message to Exception.
 */
using System;
namespace com.landaro.oio.implementations
{   
    public class GatewayException : Exception
    {        
        public GatewayException(string message) : base(message) {}
        public GatewayException(string message, int error) : base(message) { }
    }
}
