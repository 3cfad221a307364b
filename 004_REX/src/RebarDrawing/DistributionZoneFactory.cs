using System;
using DrasaRex;
using Rcad.Common;
using Rcad.Common.Reinforcement;
using Telemetry;

namespace RebarDrawing
{
    /// <summary>
    /// Turns the design's bars and zones into the detailing program's terms: one bar-database
    /// row per bar, bend data from the program's bar norms, distribution zones in drawing units.
    /// </summary>
    internal static class DistributionZoneFactory
    {
        /// <summary>
        /// Each zone's start is given as an offset from the end of the zone before it (from 0 for
        /// the first); its end, spacing and bar count follow.
        /// </summary>
        public static RCADDistrZone[] ToZones(ControlPoint[] zones, RCADSystem system, double pointSection, EUnit fromUnit, EUnit toUnit)
        {
            if (zones == null)
            {
                return new RCADDistrZone[0];
            }
            RCADDistrZone[] result = new RCADDistrZone[zones.Length];
            double previous = 0.0;
            for (int i = 0; i < zones.Length; i++)
            {
                double start = system.Pref.Convert(zones[i].Start, fromUnit, toUnit);
                double length = system.Pref.Convert(zones[i].Length, fromUnit, toUnit);
                result[i].dOffsetBeg = start - previous;
                result[i].dEnd = start + length;
                result[i].dOffsetEnd = 0.0;
                result[i].dSpace = system.Pref.Convert(zones[i].Spacing, fromUnit, toUnit);
                result[i].nBar = zones[i].Count;
                previous = result[i].dEnd;
            }
            return result;
        }

        /// <summary>
        /// One bar-database row per bar: diameter in millimetres and steel.
        /// </summary>
        public static RCAD_DB_Bar[] Create(SingleReinforceData[] bars)
        {
            if (bars == null)
            {
                return null;
            }
            RCAD_DB_Bar[] result = new RCAD_DB_Bar[bars.Length];
            for (int i = 0; i < bars.Length; i++)
            {
                result[i].Diameter = bars[i].Diameter * 1000.0;
                result[i].Steel = bars[i].Steel;
            }
            return result;
        }

        /// <summary>
        /// A bar of the given size (its name is the steel) in the diameter named diameterName,
        /// with the diameter and bend diameters the bar norms give for a stirrup or a plain bar
        /// (metres) and its hook angles in whole degrees. Without a norm record the diameter is
        /// the size's own and the bends stay 0.
        /// </summary>
        public static SingleReinforceData CreateSingleReinforceData(RCADSystem system, string diameterName, RebarShapes.BarSize bar, Geometry.PolarVector hookStart, Geometry.PolarVector hookEnd, bool isStirrup)
        {
            SingleReinforceData result = default(SingleReinforceData);
            if (bar == null)
            {
                return result;
            }
            result.Diameter = bar.GetDiameter();
            result.Steel = bar.GetName();
            IRbcrBarNormRecordData record = null;
            if (system != null && system.RBCRService != null)
            {
                IRbcrBarNormDbCtrl norms = system.RBCRService.CreateBarNormDbCtrl();
                if (norms != null)
                {
                    norms.Reload();
                    record = norms.GetRecordData(bar.GetName(), diameterName);
                }
            }
            if (record != null)
            {
                result.Diameter = system.Pref.Convert(record.Diam, system.Pref.Unit.Work, EUnit.M);
                result.BendDiameter = system.Pref.Convert(isStirrup ? record.StirrupBendDiam : record.BarBendDiam, system.Pref.Unit.Work, EUnit.M);
                result.HookBendDiameter = system.Pref.Convert(isStirrup ? record.StirrupHookBendDiam : record.BarHookBendDiam, system.Pref.Unit.Work, EUnit.M);
            }
            if (hookStart != null)
            {
                result.HookStart = (int)Math.Round(180.0 * hookStart.GetAngle() / Math.PI);
            }
            if (hookEnd != null)
            {
                result.HookEnd = (int)Math.Round(180.0 * hookEnd.GetAngle() / Math.PI);
            }
            return result;
        }
    }
}
