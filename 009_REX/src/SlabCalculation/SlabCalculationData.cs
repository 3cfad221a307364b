/*
 * Plain mutable struct with no behavior, holding bar positions with separate counts, slab
 * geometry, per-bar rebar arrays, load values and a layer count.
 */
namespace SlabCalculation;

internal struct SlabCalculationData
{
    public double[] BarXPositions;

    public int BarXCount;

    public double[] BarYPositions;

    public int BarYCount;

    public string SlabLabel;

    public double SlabWidth;

    public int CornerCount;

    public int CornerIndex;

    public double CoverDepth;

    public double EffectiveDepth;

    public double[] RebarDiameters;

    public double[] RebarSpacings;

    public double[] RebarAreas;

    public double[] RebarLengths;

    public double LoadFactor;

    public double Moment;

    public double Shear;

    public double Deflection;

    public int LayerCount;
}
