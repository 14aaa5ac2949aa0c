/*
 * Exception type that carries only a message, which is passed unchanged to the base Exception.
 */
using System;

namespace Medical.Entity.Common
{
    public class CustomedException : Exception
    {
        public CustomedException(string message)
            : base(message)
        {
        }
    }
}
