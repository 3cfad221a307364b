/*
 * Internal exception type that adds nothing to Exception; its three constructors pass an optional
 * message and inner exception straight to the base.
 */
namespace Exceptions
{
    using System;

    internal class ProcessingException : Exception
    {
        public ProcessingException()
        {
        }

        public ProcessingException(string message) : base(message)
        {
        }

        public ProcessingException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
