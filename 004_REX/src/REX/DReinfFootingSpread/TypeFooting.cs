namespace REX.DReinfFootingSpread
{
	/// <summary>
	/// Shape of the footing; stored as an integer in the geometry data, so the order is the file format.
	/// </summary>
	public enum TypeFooting
	{
		NULL,
		RECTANGLE,
		TRAPEZOID,
		T_SECTION,
		SQUARE,
		COSTUM
	}
}
