namespace REX.DReinfPileCap
{
    /// <summary>
    /// A finding of the host set or the rebar library: its message and whether it stops the run.
    /// </summary>
    internal class RebarRecord
    {
        public string Message;
        public bool IsError;

        public RebarRecord(string message, bool isError)
        {
            Message = message ?? "";
            IsError = isError;
        }
    }
}
