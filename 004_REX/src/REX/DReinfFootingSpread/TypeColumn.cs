namespace REX.DReinfFootingSpread
{
	/// <summary>
	/// Section of the column standing on the footing; stored as an integer in the geometry data.
	/// </summary>
	public enum TypeColumn
	{
		NULL,
		RECTANGLE,
		CIRCLE,
		SQUARE,
		OTHER
	}
}
