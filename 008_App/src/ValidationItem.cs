using Workflow.Phases;

/// <summary>
/// A finding of a check: its kind (which message the extension reports) and the name of the
/// element it is about.
/// </summary>
internal class ValidationItem
{
	public PhaseKind LSao3J7GU;

	public string Message;

	public ValidationItem(PhaseKind kind)
		: this(kind, "")
	{
	}

	public ValidationItem(PhaseKind kind, string message)
	{
		LSao3J7GU = kind;
		Message = message ?? "";
	}
}
