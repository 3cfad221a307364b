using System;
using System.Globalization;
using System.Text.RegularExpressions;
using BarGroups;
using BarLayers;
using Rcad.Common;
using Rcad.Common.Reinforcement;
using SectionGeometry;

namespace BarFactories
{
    /// <summary>
    /// Bar data of the column groups for the detailing program: builds a group from the chosen
    /// diameter and hooks, packs the groups into bar database rows, and turns stirrup zones into
    /// distribution zones.
    /// </summary>
    internal static class BarFactory
    {
        /// <summary>
        /// Mandrel diameter as a multiple of the bar diameter.
        /// </summary>
        private const double MandrelFactor = 4.0;
        /// <summary>
        /// Straight end of a hook as a multiple of the bar diameter, when the hook gives none.
        /// </summary>
        private const double HookFactor = 10.0;
        private const double SteelDensity = 7850.0;

        /// <summary>
        /// Group for the diameter named diameterName of the bar database group (lengths in
        /// metres): the diameter comes from the bar norm database, or from the number in the name
        /// when the database does not know it; the steel from the detailing preferences.
        /// </summary>
        public static BarGroup CreateBarGroup(RCADSystem system, string diameterName, LayerGroup database, BarCountItems.BarItem startHook, BarCountItems.BarItem endHook, bool isStirrup)
        {
            BarGroup group = new BarGroup();
            group.DiameterName = diameterName ?? "";
            double millimetres = new BarNormDatabase.BarNormReader(system).GetDiameter(diameterName);
            if (millimetres <= 0)
                millimetres = ParseNumber(diameterName);
            group.Diameter = millimetres / 1000.0;
            group.Grade = isStirrup ? system.Pref.Material.StirrupSteel : system.Pref.Material.BarSteel;
            group.MandrelDiameter = MandrelFactor * group.Diameter;
            group.StartHook = HookDegrees(startHook);
            group.EndHook = HookDegrees(endHook);
            BarCountItems.BarItem hook = startHook != null && group.StartHook != 0 ? startHook : endHook;
            double factor = hook != null && hook.GetLengthFactor() > 0 ? hook.GetLengthFactor() : HookFactor;
            group.HookLength = factor * group.Diameter;
            group.Mass = SteelDensity * Math.PI * group.Diameter * group.Diameter / 4.0;
            return group;
        }

        /// <summary>
        /// One bar database row per group: diameter in millimetres, hook lengths in metres (the
        /// unit the drawing job gives the database), bend formers as multiples of the diameter.
        /// </summary>
        public static RCAD_DB_Bar[] Pack(BarGroup[] groups)
        {
            RCAD_DB_Bar[] rows = new RCAD_DB_Bar[groups.Length];
            for (int i = 0; i < groups.Length; i++)
            {
                BarGroup g = groups[i];
                if (g == null)
                    continue;
                rows[i].Steel = g.Grade;
                rows[i].Diameter = g.Diameter * 1000.0;
                rows[i].DiameterLabel = g.DiameterName;
                rows[i].Mass = g.Mass;
                rows[i].BarHookLen90 = g.HookLength;
                rows[i].BarHookLen135 = g.HookLength;
                rows[i].BarHookLen180 = g.HookLength;
                rows[i].StirrupBendFormerDiam = MandrelFactor;
                rows[i].HookBendFormerDiam = MandrelFactor;
                rows[i].BarBendFormerDiam = MandrelFactor;
            }
            return rows;
        }

        /// <summary>
        /// Distribution zones of a stirrup, positions measured from the column base and converted
        /// to drawing units.
        /// </summary>
        public static RCADDistrZone[] CreateDistributionZones(SectionPoint[] zones, RCADSystem system, double startY, EUnit userUnit, EUnit drawingUnit)
        {
            if (zones == null)
                return new RCADDistrZone[0];
            RCADDistrZone[] result = new RCADDistrZone[zones.Length];
            for (int i = 0; i < zones.Length; i++)
            {
                result[i].dEnd = system.Pref.Convert(zones[i].End, userUnit, drawingUnit);
                result[i].nBar = zones[i].Count;
                result[i].dSpace = system.Pref.Convert(zones[i].Spacing, userUnit, drawingUnit);
                result[i].dOffsetBeg = system.Pref.Convert(zones[i].First, userUnit, drawingUnit);
                result[i].dOffsetEnd = system.Pref.Convert(zones[i].End - zones[i].Last, userUnit, drawingUnit);
                result[i].iShowLine = 0;
            }
            return result;
        }

        /// <summary>
        /// Hook angle in whole degrees; angles up to 2 pi are taken as radians. No hook gives 0.
        /// </summary>
        private static int HookDegrees(BarCountItems.BarItem hook)
        {
            if (hook == null)
                return 0;
            double angle = hook.GetAngle();
            if (angle <= 2 * Math.PI + 1e-9)
                angle = angle * 180.0 / Math.PI;
            return (int)Math.Round(angle);
        }

        private static double ParseNumber(string name)
        {
            Match match = Regex.Match(name ?? "", @"\d+([.,]\d+)?");
            if (!match.Success)
                return 0.0;
            return double.Parse(match.Value.Replace(',', '.'), CultureInfo.InvariantCulture);
        }
    }
}
