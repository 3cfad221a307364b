/*
 * Exception type whose constructors pass message and inner exception straight to Exception.
 */
using System;

namespace ArexErrors;

internal class ArexException : Exception
{
    public ArexException()
    {
    }

    public ArexException(string message) : base(message)
    {
    }

    public ArexException(string message, Exception inner) : base(message, inner)
    {
    }
}
