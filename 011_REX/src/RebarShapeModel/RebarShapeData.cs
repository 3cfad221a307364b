/*
 * Plain record of a bar shape's coordinates, closure flag, segment, vertex and normal arrays,
 * flags and measures.
 */
using System;
using System.Windows.Forms;

namespace RebarShapeModel
{
    internal struct RebarShapeData
    {
        public double[] Coordinates;
        public bool IsClosed;
        public double[][] Segments, Vertices, Normals;
        public bool[] Flags;
        public double Length, Thickness,
        Spacing, Weight;
    }
}
