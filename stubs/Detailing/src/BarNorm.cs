// Stand-in for the detailing program (not the real program): the bar-norm database of the job
// (data/barnorm.txt): steel grades, bar diameters and their names, masses, hook lengths and
// bending diameters. It answers in the work unit of the job settings.
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRex;

namespace Detailing.Stub
{
    public class BarNormDb : IRbcrBarNormDbCtrl
    {
        readonly Settings settings;

        internal BarNormDb(Settings settings)
        {
            this.settings = settings;
        }

        double Unit { get { return settings.WorkUnitMillimetres; } }

        IEnumerable<BarNormRow> Rows { get { return settings.BarNorm; } }

        public void Reload()
        {
            settings.LoadBarNorm();
        }

        /// <summary>The name of the catalogue diameter nearest to diam.</summary>
        public string GetDiamNameFromDiam(double diam)
        {
            double mm = diam * Unit;
            return Rows.OrderBy(r => Math.Abs(r.Diameter - mm)).First().Name;
        }

        public double GetDiamRealFromDiamName(string diamName)
        {
            return Row(null, diamName).RealDiameter / Unit;
        }

        public double GetDiamFromDiamName(string diamName)
        {
            return Row(null, diamName).Diameter / Unit;
        }

        List<string> Steels { get { return Rows.Select(r => r.Steel).Distinct().ToList(); } }

        public int GetSteelSize() { return Steels.Count; }
        public string GetSteelName(int idx) { return Steels[idx]; }

        public int GetDiamSize(string steelName) { return Rows.Count(r => r.Steel == steelName); }
        public string GetDiamName(string steelName, int idx) { return Rows.Where(r => r.Steel == steelName).ElementAt(idx).Name; }

        public IRbcrBarNormRecordData GetRecordData(string steelName, string diamName)
        {
            BarNormRow row = Rows.FirstOrDefault(r => r.Steel == steelName && r.Name == diamName);
            return row == null ? null : new BarNormRecord(row, Unit);
        }

        BarNormRow Row(string steel, string diamName)
        {
            BarNormRow row = Rows.FirstOrDefault(r => (steel == null || r.Steel == steel) && r.Name == diamName);
            if (row == null) throw new ArgumentException("The bar-norm database has no diameter " + diamName + ".");
            return row;
        }
    }

    public class BarNormRecord : IRbcrBarNormRecordData
    {
        readonly BarNormRow row;
        readonly double unit;

        internal BarNormRecord(BarNormRow row, double unit)
        {
            this.row = row;
            this.unit = unit;
        }

        public string Steel { get { return row.Steel; } }
        public string DiamName { get { return row.Name; } }
        public double Diam { get { return row.Diameter / unit; } }
        public double DiamReal { get { return row.RealDiameter / unit; } }
        public double Mass { get { return row.Mass; } }
        public double BarHookLen90 { get { return row.Hook90 / unit; } }
        public double BarHookLen135 { get { return row.Hook135 / unit; } }
        public double BarHookLen180 { get { return row.Hook180 / unit; } }
        public double BarBendDiam { get { return row.BarBend / unit; } }
        public double BarHookBendDiam { get { return row.BarHookBend / unit; } }
        public double StirrupBendDiam { get { return row.StirrupBend / unit; } }
        public double StirrupHookBendDiam { get { return row.StirrupHookBend / unit; } }
    }
}
