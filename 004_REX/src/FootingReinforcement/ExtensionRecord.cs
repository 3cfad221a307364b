namespace FootingReinforcement
{
    /// <summary>
    /// One problem found while reading footings or placing bars: its code and a detail text.
    /// </summary>
    internal class ExtensionRecord
    {
        public ValidationCode State;

        public string Message;

        public ExtensionRecord(ValidationCode state, string message)
        {
            State = state;
            Message = message;
        }
    }
}
