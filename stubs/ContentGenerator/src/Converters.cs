// Stand-in for the extension framework's content generator (not the real product): the converters. The
// family converter has no catalogue on disk (GetFamilies finds none) and describes bars and rebars in
// memory; the CAD host converter makes a rebar of such a description in the active document, with the
// document's bar type of that size and its hook types of those angles.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using Autodesk.REX.ContentGenerator.Families;

namespace Autodesk.REX.ContentGenerator.Converters
{
    public enum EDBAccess { Local = 0, file = 0 }

    public class REXFamilyConverterSettings
    {
        public EDBAccess DatabaseAccess { get; set; }
    }

    public class REXFamilyConverter
    {
        private readonly REXFamilyConverterSettings settings = new REXFamilyConverterSettings();
        public REXFamilyConverterSettings Settings { get { return settings; } }

        public List<REXFamilyType> GetFamilies(string directory, string database, ECategoryType category)
        {
            return new List<REXFamilyType>();
        }

        public REXFamilyType GetFamily(REXRebarBarTypeDescription description, EElementType element, EMaterial material, ECategoryType category)
        {
            REXRebarBarTypeDescription copy = new REXRebarBarTypeDescription(description.Database)
            {
                Directory = description.Directory, Steel = description.Steel, BarSize = description.BarSize,
                BarDiameter = description.BarDiameter, StandardBendDiameter = description.StandardBendDiameter,
                StirrupBendDiameter = description.StirrupBendDiameter
            };
            return new REXFamilyType_RebarBarType { Description = copy, Category = category };
        }

        /// <summary>A bar along the points (objects with fields x, y, z in metres); normal likewise.</summary>
        public REXFamilyType_Rebar GetRebar(IEnumerable points, object normal, REXFamilyType_RebarBarType barType, bool mainLayer,
            REXFamilyType_RebarHook startHook, REXFamilyType_RebarHook endHook, string library)
        {
            REXFamilyType_Rebar rebar = new REXFamilyType_Rebar { Normal = Coordinates(normal), BarType = barType, MainLayer = mainLayer,
                StartHook = startHook, EndHook = endHook, Library = library, Category = ECategoryType.Structural_Rebar };
            foreach (object point in points) rebar.Points.Add(Coordinates(point));
            return rebar.Points.Count > 1 ? rebar : null;
        }

        /// <summary>A round bar: centre, plane normal, diameter and length along the circle (metres).</summary>
        public REXFamilyType_Rebar GetRoundRebar(object center, object normal, double diameter, double length, REXFamilyType_RebarBarType barType,
            bool mainLayer, REXFamilyType_RebarHook startHook, REXFamilyType_RebarHook endHook)
        {
            if (diameter <= 0 || length <= 0) return null;
            REXFamilyType_Rebar rebar = new REXFamilyType_Rebar { Normal = Coordinates(normal), Round = true, Diameter = diameter, Length = length,
                BarType = barType, MainLayer = mainLayer, StartHook = startHook, EndHook = endHook, Category = ECategoryType.Structural_Rebar };
            rebar.Points.Add(Coordinates(center));
            return rebar;
        }

        private static double[] Coordinates(object point)
        {
            dynamic p = point;
            return new double[] { (double)p.x, (double)p.y, (double)p.z };
        }
    }

    /// <summary>Makes CAD host rebars of the family converter's descriptions.</summary>
    public class RVTFamilyConverter
    {
        private const double FeetPerMetre = 1 / 0.3048;
        private Autodesk.Revit.Application application;

        public RVTFamilyConverter(Autodesk.Revit.Application application, bool useTransactions) { this.application = application; }

        public RVTFamilyConverter(Autodesk.Revit.ExternalCommandData commandData, bool useTransactions) : this(commandData.Application, useTransactions) { }

        /// <summary>The rebar in the host, or null when the document has no bar type of that size or the bar has no length.</summary>
        public Rebar CreateRebar(REXFamilyType_Rebar rebar, Autodesk.Revit.Element host)
        {
            if (application == null || rebar == null || host == null) return null;
            Autodesk.Revit.Document document = application.ActiveDocument;
            REXRebarBarTypeDescription description = rebar.BarType == null ? null : rebar.BarType.Description as REXRebarBarTypeDescription;
            RebarBarType barType = null;
            foreach (RebarBarType type in document.RebarBarTypes)
                if (description != null && type.Name == description.BarSize) barType = type;
            if (barType == null) return null;
            XYZ normal = new XYZ(rebar.Normal[0], rebar.Normal[1], rebar.Normal[2]);
            CurveArray curves = new CurveArray();
            if (rebar.Round)
            {
                double radius = rebar.Diameter / 2 * FeetPerMetre;
                XYZ center = Feet(rebar.Points[0]);
                XYZ xAxis = Math.Abs(normal.Z) < 0.9 ? Cross(normal, new XYZ(0, 0, 1)) : Cross(normal, new XYZ(1, 0, 0));
                xAxis = Scale(xAxis, 1 / Length(xAxis));
                XYZ yAxis = Cross(Scale(normal, 1 / Length(normal)), xAxis);
                curves.Append(application.Create.NewArc(center, radius, 0, rebar.Length / (rebar.Diameter / 2), xAxis, yAxis));
            }
            else
            {
                for (int i = 1; i < rebar.Points.Count; i++)
                    curves.Append(application.Create.NewLineBound(Feet(rebar.Points[i - 1]), Feet(rebar.Points[i])));
            }
            RebarHookOrientation start = rebar.StartHook != null && rebar.StartHook.Parameters.HookOrient == EHookOrient.Reverse ? RebarHookOrientation.Right : RebarHookOrientation.Left;
            RebarHookOrientation end = rebar.EndHook != null && rebar.EndHook.Parameters.HookOrient == EHookOrient.Reverse ? RebarHookOrientation.Right : RebarHookOrientation.Left;
            return document.Create.NewRebar(RebarStyle.Standard, barType, HookType(document, rebar.StartHook), HookType(document, rebar.EndHook),
                host, normal, curves, start, end, true, true);
        }

        public void Close() { application = null; }

        private static RebarHookType HookType(Autodesk.Revit.Document document, REXFamilyType_RebarHook hook)
        {
            if (hook == null) return null;
            double angle;
            switch (hook.Parameters.Angle)
            {
                case EHookAngles.D90: angle = Math.PI / 2; break;
                case EHookAngles.D135: angle = 3 * Math.PI / 4; break;
                case EHookAngles.D180: angle = Math.PI; break;
                default: return null;
            }
            foreach (RebarHookType type in document.RebarHookTypes)
                if (Math.Abs(type.HookAngle - angle) < 1e-3) return type;
            return null;
        }

        private static XYZ Feet(double[] p) { return new XYZ(p[0] * FeetPerMetre, p[1] * FeetPerMetre, p[2] * FeetPerMetre); }
        private static XYZ Cross(XYZ a, XYZ b) { return new XYZ(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X); }
        private static XYZ Scale(XYZ a, double f) { return new XYZ(a.X * f, a.Y * f, a.Z * f); }
        private static double Length(XYZ a) { return Math.Sqrt(a.X * a.X + a.Y * a.Y + a.Z * a.Z); }
    }
}
