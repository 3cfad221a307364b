/*
 * Holds several double measurements, an integer Index, an Origin point and a BoundsBlock together
 * as one mutable value.
 */
using System;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;


namespace Geometry.Records
{
    /// <summary>
    /// As a struct, each assignment or pass copies the fields, so editing a copy leaves the
    /// original unchanged.
    /// </summary>
    internal struct PointData
    {
        public double Width;
        public double Length;
        public int Index;
        public Autodesk.Revit.Geometry.XYZ Origin;
        public double Depth;
        public double Offset;
        public double Scale;
        public BoundsBlock Info;
    }
}
