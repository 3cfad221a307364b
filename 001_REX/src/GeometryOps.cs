using System;

/// <summary>
/// Small vector helpers on 3-component arrays, and the key of a picture by its two choices.
/// </summary>
internal static class GeometryOps
{
    public static double[] Add(double[] a, double[] b)
    {
        return new double[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
    }

    public static double[] Subtract(double[] a, double[] b)
    {
        return new double[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
    }

    public static double[] Scale(double[] a, double factor)
    {
        return new double[] { a[0] * factor, a[1] * factor, a[2] * factor };
    }

    /// <summary>
    /// A zero vector stays zero.
    /// </summary>
    public static double[] Normalize(double[] a)
    {
        double length = Math.Sqrt(a[0] * a[0] + a[1] * a[1] + a[2] * a[2]);
        if (length == 0)
            return new double[3];
        return Scale(a, 1.0 / length);
    }

    /// <summary>
    /// Joins the two parts of a key, e.g. "2" and "3" give "23".
    /// </summary>
    public static string DLpAq6KHx(string first, string second)
    {
        return first + second;
    }
}
