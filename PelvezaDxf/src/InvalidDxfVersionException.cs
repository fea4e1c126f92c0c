/*
 * A SystemException subclass that passes its message to the base constructor.
 */
using System;

namespace Vrf.Dxf
{
    public class InvalidDxfVersionException : SystemException
    {
        public InvalidDxfVersionException(string message)
            : base(message)
        {}
    }
}
