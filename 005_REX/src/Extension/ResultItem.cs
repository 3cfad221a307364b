namespace Extension
{
    /// <summary>
    /// Kind of a finding of the selection or the rebar service: LIAUkmJUR an element that cannot
    /// be read, a39SwJJap an element the licence does not cover, s5SNkgusT a warning about the
    /// element named in the message, f8xpRba30 types missing in the document, FtfelBwOD a note.
    /// </summary>
    internal enum ValidationIssueKind
    {
        LIAUkmJUR = 0,
        a39SwJJap = 1,
        s5SNkgusT = 2,
        f8xpRba30 = 3,
        FtfelBwOD = 4
    }

    /// <summary>
    /// One finding: its kind and a message (usually the element's name).
    /// </summary>
    internal class ResultItem
    {
        public ValidationIssueKind GnfqHt452;
        public string Message;

        public ResultItem(ValidationIssueKind kind, string message)
        {
            GnfqHt452 = kind;
            Message = message ?? "";
        }
    }
}
