using System;

/// <summary>
/// Small vector helpers on 3-component arrays (through the section geometry's VectorMath), and the key of a
/// picture by its two choices.
/// </summary>
internal static class GeometryOps
{
    private static readonly SectionGeometry.VectorMath Vectors = new SectionGeometry.VectorMath();

    public static double[] Add(double[] a, double[] b)
    {
        return Vectors.Add(a, b);
    }

    public static double[] Subtract(double[] a, double[] b)
    {
        return Vectors.Subtract(a, b);
    }

    public static double[] Scale(double[] a, double factor)
    {
        return Vectors.Scale(a, factor);
    }

    /// <summary>
    /// A zero vector stays zero.
    /// </summary>
    public static double[] Normalize(double[] a)
    {
        return Vectors.Unit(a);
    }

    /// <summary>
    /// Joins the two parts of a key, e.g. "2" and "3" give "23".
    /// </summary>
    public static string DLpAq6KHx(string first, string second)
    {
        return first + second;
    }
}
