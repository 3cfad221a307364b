// Stand-in for the CAD host API (not the real program): helpers of the stand-in itself (shapes, built-in
// parameters of created reinforcement, categories).
using System;
using System.Collections.Generic;
using Autodesk.Revit.Parameters;

namespace Autodesk.Revit
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_ProjectInformation = -2003101,
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_StructuralColumns = -2001330,
        OST_StructuralFraming = -2001320,
        OST_StructuralFoundation = -2001300,
        OST_Rebar = -2009000,
        OST_AreaRein = -2009011,
        OST_Openings = -2000898,
        OST_Materials = -2000700,
        OST_Levels = -2000240,
    }

    internal static class CategoryNames
    {
        internal static string Name(BuiltInCategory c) { return c.ToString().Replace("OST_", ""); }
        internal static BuiltInCategory Of(Element e)
        {
            if (e is Elements.Wall) return BuiltInCategory.OST_Walls;
            if (e is Elements.Floor) return BuiltInCategory.OST_Floors;
            if (e is Elements.ContFooting) return BuiltInCategory.OST_StructuralFoundation;
            if (e is Elements.Rebar) return BuiltInCategory.OST_Rebar;
            if (e is Elements.AreaReinforcement) return BuiltInCategory.OST_AreaRein;
            if (e is Elements.Opening) return BuiltInCategory.OST_Openings;
            if (e is Elements.ProjectInfo) return BuiltInCategory.OST_ProjectInformation;
            if (e is Elements.Material) return BuiltInCategory.OST_Materials;
            if (e is Elements.Level) return BuiltInCategory.OST_Levels;
            return BuiltInCategory.INVALID;
        }
    }

    /// <summary>The parameters a created rebar set or area reinforcement carries from the start.</summary>
    internal static class RebarParameters
    {
        private static void Put(Element e, BuiltInParameter id, StorageType t, object v)
        {
            if (e.get_Parameter(id) == null) e.SetStored(id, null, t, v, false).Persist = true;
        }

        internal static void Init(Elements.Rebar r)
        {
            Put(r, BuiltInParameter.REBAR_ELEM_LAYOUT_RULE, StorageType.Integer, (int)Structural.Enums.RebarLayoutRule.Single);
            Put(r, BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS, StorageType.Integer, 1);
            Put(r, BuiltInParameter.REBAR_ELEM_BAR_SPACING, StorageType.Double, 0.0);
            double length = 0;
            foreach (Geometry.Curve c in r.curves) length += c.Length;
            r.SetStored(BuiltInParameter.REBAR_ELEM_LENGTH, null, StorageType.Double, length, true);
        }

        /// <summary>Four layers (top and bottom, two directions), all active, the document's first bar type, no hooks, 200 mm.</summary>
        internal static void Init(Elements.AreaReinforcement a)
        {
            Document d = a.Document;
            ElementId bar = d.OfType<Symbols.RebarBarType>().Count > 0 ? d.OfType<Symbols.RebarBarType>()[0].Id : new ElementId(-1);
            double spacing = 0.2 * ModelFile.FeetPerMetre;
            a.SetStored(BuiltInParameter.REBAR_SYSTEM_ARRAY_HOST_ID, null, StorageType.ElementId, a.Host == null ? new ElementId(-1) : a.Host.Id, true);
            BuiltInParameter[] active = { BuiltInParameter.REBAR_SYSTEM_ACTIVE_TOP_DIR_1, BuiltInParameter.REBAR_SYSTEM_ACTIVE_TOP_DIR_2, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2 };
            BuiltInParameter[] bars = { BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_TOP_DIR_1, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_TOP_DIR_2, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_1, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_2 };
            BuiltInParameter[] hooks = { BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_1, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_2, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_1, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_2 };
            BuiltInParameter[] spacings = { BuiltInParameter.REBAR_SYSTEM_SPACING_TOP_DIR_1, BuiltInParameter.REBAR_SYSTEM_SPACING_TOP_DIR_2, BuiltInParameter.REBAR_SYSTEM_SPACING_BOTTOM_DIR_1, BuiltInParameter.REBAR_SYSTEM_SPACING_BOTTOM_DIR_2 };
            for (int i = 0; i < 4; i++)
            {
                Put(a, active[i], StorageType.Integer, 1);
                Put(a, bars[i], StorageType.ElementId, bar);
                Put(a, hooks[i], StorageType.ElementId, new ElementId(-1));
                Put(a, spacings[i], StorageType.Double, spacing);
            }
            BuiltInParameter[,] faces =
            {
                { BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_TYPE, BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_SPACING, BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_SPACING_TYPE, BuiltInParameter.REBAR_SYSTEM_BAR_ON_MAJOR_NUMBER },
                { BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_TYPE, BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_SPACING, BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_SPACING_TYPE, BuiltInParameter.REBAR_SYSTEM_BAR_ON_MINOR_NUMBER },
                { BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_TYPE2, BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_SPACING2, BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_SPACING_TYPE2, BuiltInParameter.REBAR_SYSTEM_BAR_ON_MAJOR_NUMBER2 },
                { BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_TYPE2, BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_SPACING2, BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_SPACING_TYPE2, BuiltInParameter.REBAR_SYSTEM_BAR_ON_MINOR_NUMBER2 },
            };
            for (int i = 0; i < 4; i++)
            {
                Put(a, faces[i, 0], StorageType.ElementId, bar);
                Put(a, faces[i, 1], StorageType.Double, spacing);
                Put(a, faces[i, 2], StorageType.Integer, 0);
                Put(a, faces[i, 3], StorageType.Integer, 0);
            }
        }
    }
}
