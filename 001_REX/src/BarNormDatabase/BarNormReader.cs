using Rcad.Common;

namespace BarNormDatabase
{
    /// <summary>
    /// Reads real bar diameters (millimetres) from the detailing program's bar norm database.
    /// </summary>
    internal class BarNormReader : BarNormBase
    {
        public BarNormReader(RCADSystem system)
            : base(system)
        {
        }

        /// <summary>
        /// 0 when the database is not there or does not know the name.
        /// </summary>
        public double GetDiameter(string diameterName)
        {
            if (barNormDbCtrl == null || string.IsNullOrEmpty(diameterName))
                return 0.0;
            return rcadSystem.Pref.Convert(barNormDbCtrl.GetDiamRealFromDiamName(diameterName), rcadSystem.Pref.Unit.Work, EUnit.MM);
        }
    }
}
