namespace FootingReinforcement
{
    /// <summary>What went wrong while reading the footings or placing the bars.</summary>
    internal enum ErrorCode
    {
        ElementNotSupported,
        GeometryCheckFailed,
        SectionIncomplete,
        NoBarTypes,
        InvalidHookType,
        InvalidShapeType,
        RebarNotCreated
    }

    /// <summary>One problem found, with the name of the element (or bar type) it concerns.</summary>
    internal class ErrorRecord
    {
        public ErrorCode Code;
        public string Name;

        public ErrorRecord(ErrorCode code, string name)
        {
            Code = code;
            Name = name ?? "";
        }
    }
}
