/*
 * Application-specific exception type that passes its message and inner exception straight to
 * System.Exception.
 */
using System;

namespace App.Exceptions
{
    internal class AppException: Exception
    {
        public AppException() : base() { }
        public AppException(String message) : base(message) { }
        public AppException(String message, Exception inner) : base(message, inner) { }
    }
}
