/// <summary>
/// What a bound text box holds.
/// </summary>
internal static class InputTypes
{
	public enum InputDataType
	{
		Numeric,
		Text
	}
}
