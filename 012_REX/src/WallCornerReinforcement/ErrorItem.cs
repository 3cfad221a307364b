namespace WallCornerReinforcement
{
    /// <summary>Kinds of the problems found while reading the walls or making the bars.</summary>
    internal enum ErrorKind
    {
        Info,
        Warning,
        HookError,
        ShapeError,
        FatalError
    }

    /// <summary>One problem found while reading the walls or making the bars, with its own text.</summary>
    internal class ErrorItem
    {
        public ErrorKind Kind;

        public string Text;

        public ErrorItem(ErrorKind kind, string text)
        {
            Kind = kind;
            Text = text;
        }
    }
}
