/*
 * A plain value type that bundles dimension, offset, coefficient, weight and limit arrays with
 * scalar settings. Because it is a struct, assigning it copies every field, but the arrays inside
 * are still shared references.
 */
using System;

internal struct BarMarkData
{
    public double[] Dimensions;
    public int SelectedIndex;
    public bool IsLocked;
    public double[] Offsets;
    public int listPnts1;
    public double[] Coefficients;
    public double[] Weights;
    public double[] Limits;
    public String Title;
    public double Scale;
    public int Precision;
    public int Order;
    public double Tolerance;
    public double Spacing;
    public double Margin;
    public double Radius;
    public double Clearance;
    public double Padding;
    public int Mode;
}
