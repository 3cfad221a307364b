using ColumnStatus;

namespace ColumnEntries
{
    /// <summary>
    /// The outcome for one host element or one catalog check: a status and, for the warnings
    /// that carry one, the detail text.
    /// </summary>
    internal class ExtensionEntry
    {
        public EntryStatus Status;
        public string Message;

        public ExtensionEntry(EntryStatus status, string message)
        {
            Status = status;
            Message = message ?? "";
        }
    }
}
