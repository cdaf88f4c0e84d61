/*
 * Stand-in for IIOP.NET's Ch.Elca.Iiop.AbstractUserException, the base of every IDL user exception:
 * a serializable .NET exception with the two constructors that derived exceptions call.
 */
using System;
using System.Runtime.Serialization;

namespace Ch.Elca.Iiop
{
    [Serializable]
    public abstract class AbstractUserException : Exception
    {
        protected AbstractUserException()
        {
        }

        protected AbstractUserException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
