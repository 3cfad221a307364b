/*
 * Exception that carries an ErrorKind; the message-only constructor sets ObjectMissing, and the
 * kind-only constructor keeps the default Exception message.
 */
namespace ReinfExceptions
{
    using System;

    internal class ModuleException : Exception
    {
        public ErrorKind ErrorType;

        public ModuleException(string message) : base(message)
        {
            this.ErrorType = ErrorKind.ObjectMissing;
        }

        public ModuleException(ErrorKind errType)
        {
            this.ErrorType = errType;
        }

        public ModuleException(string message, ErrorKind errType) : base(message)
        {
            this.ErrorType = errType;
        }
    }
}
