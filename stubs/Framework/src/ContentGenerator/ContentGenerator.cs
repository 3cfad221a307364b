// Stand-in for the extension framework (not the real product): the content generator's family converters.
// It keeps bar family descriptions in memory; it has no family catalogue on disk, so GetFamilies finds none,
// and it makes no CAD host elements from a description (CreateRebar gives null, which the callers treat as
// "no bar made").
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.REX.ContentGenerator.Families
{
    public enum ECategoryType { Rebar }
    public enum EElementType { Default }
    public enum EMaterial { Default }
    public enum EHookAngles { e0, e90, e135, e180 }
    public enum EHookOrient { eLeft, eRight }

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

    /// <summary>One bar described for the host: its points (metres), plane normal, bar type and hooks.</summary>
    public class REXFamilyType_Rebar : REXFamilyType
    {
        public ArrayList Points { get; } = new ArrayList();
        public object Normal { get; set; }
        public double Diameter { get; set; }
        public double Length { get; set; }
        public bool MainLayer { get; set; }
        public REXFamilyType_RebarBarType BarType { get; set; }
        public REXFamilyType_RebarHook StartHook { get; set; }
        public REXFamilyType_RebarHook EndHook { get; set; }
        public string Library { get; set; }
    }
}

namespace Autodesk.REX.ContentGenerator.Converters
{
    using Autodesk.REX.ContentGenerator.Families;

    public enum EDBAccess { file, database }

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
            return new REXFamilyType_RebarBarType { Description = description, Category = category };
        }

        public REXFamilyType_Rebar GetRebar(IEnumerable points, object normal, REXFamilyType_RebarBarType barType, bool mainLayer,
            REXFamilyType_RebarHook startHook, REXFamilyType_RebarHook endHook, string library)
        {
            REXFamilyType_Rebar rebar = new REXFamilyType_Rebar { Normal = normal, BarType = barType, MainLayer = mainLayer,
                StartHook = startHook, EndHook = endHook, Library = library, Category = ECategoryType.Rebar };
            foreach (object point in points) rebar.Points.Add(point);
            return rebar;
        }

        public REXFamilyType_Rebar GetRoundRebar(object start, object center, double diameter, double length, REXFamilyType_RebarBarType barType,
            bool mainLayer, REXFamilyType_RebarHook startHook, REXFamilyType_RebarHook endHook)
        {
            REXFamilyType_Rebar rebar = new REXFamilyType_Rebar { Normal = center, Diameter = diameter, Length = length, BarType = barType,
                MainLayer = mainLayer, StartHook = startHook, EndHook = endHook, Category = ECategoryType.Rebar };
            rebar.Points.Add(start);
            return rebar;
        }
    }

    /// <summary>Turns family descriptions into CAD host elements; this stand-in makes none.</summary>
    public class RVTFamilyConverter
    {
        private object commandData;

        public RVTFamilyConverter(object commandData, bool useTransactions) { this.commandData = commandData; }

        public dynamic CreateRebar(REXFamilyType_Rebar rebar, object host) { return null; }

        public void Close() { commandData = null; }
    }
}
