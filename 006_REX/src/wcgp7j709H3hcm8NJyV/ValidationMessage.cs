using Phases;

namespace wcgp7j709H3hcm8NJyV
{
    /// <summary>
    /// One finding of the selection or rebar checks: its kind and the message of the check.
    /// </summary>
    internal class ValidationMessage
    {
        public PhaseKind CheckExceptionType;
        public string Message;

        public ValidationMessage(PhaseKind kind, string message)
        {
            CheckExceptionType = kind;
            Message = message ?? "";
        }
    }
}
