/*
 * Declares a class whose only constructor takes one message string.
 */
namespace Errors
{
    class ErrorMessage
    {
        public ErrorMessage(string Message)
        {
        }
    }
}
