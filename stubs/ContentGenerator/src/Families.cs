// Stand-in for the extension framework's content generator (not the real product): the family types it
// describes bars, hooks and rebars with. A rebar is kept as its points (metres) and hooks until the
// converter makes a CAD host element of it.
using System.Collections.Generic;

namespace Autodesk.REX.ContentGenerator.Families
{
    // The parts spell the members two ways (008 and 011): each value carries both names.
    public enum ECategoryType { Structural_Rebar = 0, Rebar = 0 }
    public enum EElementType { Family = 0 }
    public enum EMaterial { Concrete = 0 }
    public enum EHookAngles { _0_deg_ = 0, e0 = 0, D90 = 1, e90 = 1, D135 = 2, e135 = 2, D180 = 3, e180 = 3 }
    public enum EHookOrient { Normal = 0, eLeft = 0, Reverse = 1, eRight = 1 }

    /// <summary>Catalogue data of one bar: steel grade, size name, diameter and bend diameters.</summary>
    public class REXRebarBarTypeDescription
    {
        public REXRebarBarTypeDescription(string database) { Database = database; }
        public string Database { get; private set; }
        public string Directory { get; set; }
        public string Steel { get; set; }
        public string BarSize { get; set; }
        public double BarDiameter { get; set; }
        public double StandardBendDiameter { get; set; }
        public double StirrupBendDiameter { get; set; }
    }

    public class REXFamilyType
    {
        public object Description { get; set; }
        public ECategoryType Category { get; set; }
    }

    /// <summary>A bar type found by its description (steel and size).</summary>
    public class REXFamilyType_RebarBarType : REXFamilyType { }

    public class REXRebarHookParameters
    {
        public bool Stirrup { get; set; }
        public bool Seismic { get; set; }
        public EHookOrient HookOrient { get; set; }
        public EHookAngles Angle { get; set; }
    }

    public class REXFamilyType_RebarHook : REXFamilyType
    {
        private readonly REXRebarHookParameters parameters = new REXRebarHookParameters();
        public REXRebarHookParameters Parameters { get { return parameters; } }
    }

    /// <summary>One bar: its points in metres (a polyline), or for a round bar its centre, diameter and
    /// arc length; the plane normal, bar type and hooks.</summary>
    public class REXFamilyType_Rebar : REXFamilyType
    {
        public List<double[]> Points { get; } = new List<double[]>();
        public double[] Normal { get; set; }
        public bool Round { get; set; }
        public double Diameter { get; set; }
        public double Length { get; set; }
        public bool MainLayer { get; set; }
        public REXFamilyType_RebarBarType BarType { get; set; }
        public REXFamilyType_RebarHook StartHook { get; set; }
        public REXFamilyType_RebarHook EndHook { get; set; }
        public string Library { get; set; }
    }
}
