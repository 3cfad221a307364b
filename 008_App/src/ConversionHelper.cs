using Autodesk.REX.Common;

/// <summary>
/// Conversions between the extension's base units (metres, radians) and the CAD host's internal
/// units (feet, radians), and of steel codes to steels.
/// </summary>
internal static class ConversionHelper
{
	private const double FeetToMetres = 0.3048;

	/// <summary>
	/// A length in base units to the host's feet; for example 0.3048 gives 1.
	/// </summary>
	public static double ToInternalLength(REXContext context, double value)
	{
		return value / FeetToMetres;
	}

	/// <summary>
	/// Both sides measure angles in radians.
	/// </summary>
	public static double ToInternalAngle(REXContext context, double value)
	{
		return value;
	}

	/// <summary>
	/// A length in the host's feet to base units; for example 1 gives 0.3048.
	/// </summary>
	public static double ToDisplayLength(REXContext context, double value)
	{
		return value * FeetToMetres;
	}

	/// <summary>
	/// The steel named by the code; an empty code gives a steel without name.
	/// </summary>
	public static SteelGrade ToSteelGrade(string code)
	{
		return new SteelGrade(code ?? "", 0.0);
	}
}
