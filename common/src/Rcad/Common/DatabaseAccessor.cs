using System;
using System.Collections.Generic;

namespace Rcad.Common
{
    /// <summary>
    /// The bar database a drawing uses: the bar sizes the extension hands in (RCAD_DB_Bar, with
    /// diameters in millimetres, hook lengths in Unit and bend former diameters as multiples of
    /// the diameter) and the hook lengths and offsets looked up from it.
    /// </summary>
    public class DatabaseAccessor
    {
        private const double Tolerance = 1e-6;

        private readonly RCADSystem m_sys;
        private RCAD_DB_Bar[] m_bars = new RCAD_DB_Bar[0];

        internal DatabaseAccessor(RCADSystem _sys)
        {
            m_sys = _sys;
            Unit = EUnit.M;
            MassUnit = EUnit.KG;
        }

        /// <summary>Unit of the lengths in the bar list.</summary>
        public EUnit Unit { get; set; }

        /// <summary>Unit of the masses in the bar list.</summary>
        public EUnit MassUnit { get; set; }

        public void SetBarList(RCAD_DB_Bar[] bars)
        {
            m_bars = bars ?? new RCAD_DB_Bar[0];
        }

        public RCAD_DB_Bar[] GetBarList()
        {
            return m_bars;
        }

        /// <summary>
        /// Hook length, in work units, of a bar of the given steel and diameter (work units) for
        /// a hook angle in degrees: up to 90 the 90 degree length, up to 135 the 135 degree one,
        /// above that the 180 degree one. No hook (angle 0) or no such bar gives 0.
        /// </summary>
        public double GetHookLength(string steel, double diameter, int angle, bool stirrup)
        {
            int index = FindBar(steel, diameter, m_sys.Pref.Unit.Work);
            if (index < 0 || angle <= 0)
                return 0;
            double length;
            if (angle <= 90)
                length = m_bars[index].BarHookLen90;
            else if (angle <= 135)
                length = m_bars[index].BarHookLen135;
            else
                length = m_bars[index].BarHookLen180;
            return m_sys.Pref.Convert(length, Unit, m_sys.Pref.Unit.Work);
        }

        /// <summary>
        /// Offset, in user units, of a hooked end from the bar axis for a bar of the given steel
        /// and diameter (user units): half the bend former diameter plus the bar diameter. No
        /// hook (angle 0) gives 0; a bar missing from the list is bent with a former of its
        /// own diameter.
        /// </summary>
        public double BarNormativeDataGetHookOffset(string steel, double diameter, int angle)
        {
            if (angle == 0)
                return 0;
            int index = FindBar(steel, diameter, m_sys.Pref.Unit.User);
            double former = index < 0 ? 1 : m_bars[index].HookBendFormerDiam;
            return diameter * (former / 2 + 1);
        }

        /// <summary>
        /// Names of the steels of the detailing program's bar-norm database; null when the
        /// program offers none.
        /// </summary>
        public List<string> GetSteelNames()
        {
            DrasaRex.IRbcrBarNormDbCtrl db = BarNorm();
            if (db == null)
                return null;
            List<string> names = new List<string>();
            for (int i = 0; i < db.GetSteelSize(); i++)
                names.Add(db.GetSteelName(i));
            return names;
        }

        /// <summary>
        /// Names of the bar diameters of a steel; null when the database is not there.
        /// </summary>
        public List<string> GetDiameterNames(string steel)
        {
            DrasaRex.IRbcrBarNormDbCtrl db = BarNorm();
            if (db == null)
                return null;
            List<string> names = new List<string>();
            for (int i = 0; i < db.GetDiamSize(steel); i++)
                names.Add(db.GetDiamName(steel, i));
            return names;
        }

        /// <summary>
        /// The smallest bar diameter of a steel, in work units; 0 when it has none.
        /// </summary>
        public double GetSmallestDiameter(string steel)
        {
            DrasaRex.IRbcrBarNormDbCtrl db = BarNorm();
            if (db == null || db.GetDiamSize(steel) == 0)
                return 0;
            double smallest = double.MaxValue;
            for (int i = 0; i < db.GetDiamSize(steel); i++)
                smallest = Math.Min(smallest, db.GetDiamFromDiamName(db.GetDiamName(steel, i)));
            return smallest;
        }

        /// <summary>
        /// The detailing program's norm record of a bar of the given steel and diameter (work
        /// units), or null when its bar norm has no such bar.
        /// </summary>
        public DrasaRex.IRbcrBarNormRecordData GetRecordData(string steel, double diameter)
        {
            DrasaRex.IRbcrBarNormDbCtrl db = BarNorm();
            return db == null ? null : db.GetRecordData(steel, db.GetDiamNameFromDiam(diameter));
        }

        /// <summary>
        /// The hook angles (degrees) the bar-norm database gives lengths for.
        /// </summary>
        public List<int> GetHookAngles()
        {
            return new List<int> { 90, 135, 180 };
        }

        private DrasaRex.IRbcrBarNormDbCtrl BarNorm()
        {
            if (m_sys.RBCRService == null)
                return null;
            DrasaRex.IRbcrBarNormDbCtrl db = m_sys.RBCRService.CreateBarNormDbCtrl();
            if (db != null)
                db.Reload();
            return db;
        }

        private int FindBar(string steel, double diameter, EUnit unit)
        {
            for (int i = 0; i < m_bars.Length; i++)
            {
                double dia = m_sys.Pref.Convert(m_bars[i].Diameter, EUnit.MM, unit);
                if (Math.Abs(dia - diameter) <= Tolerance * Math.Max(1, Math.Abs(diameter))
                    && (steel == null || m_bars[i].Steel == null || m_bars[i].Steel == steel))
                    return i;
            }
            return -1;
        }
    }
}
