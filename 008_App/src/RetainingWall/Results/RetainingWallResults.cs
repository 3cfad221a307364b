using Autodesk.REX.Common;
using System.IO;

namespace RetainingWall.Results
{
    /// <summary>
    /// Persisted results. VersionCurrent marks the binary layout written by OnSave.
    /// </summary>
    internal class RetainingWallResults : REX.Common.REXResults
    {
        public double PrimaryValue;

        public double SecondaryValue;

        public RetainingWallResults(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            VersionCurrent = 1L;
        }

        /// <summary>
        /// Both unit systems currently get the same zero defaults. Any other unit system value
        /// leaves the fields unchanged.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType a)
        {
            if (a == REXUnitsSystemType.eMetric)
            {
                PrimaryValue = 0.0;
                SecondaryValue = 0.0;
            }
            else if (a == REXUnitsSystemType.eSAE)
            {
                PrimaryValue = 0.0;
                SecondaryValue = 0.0;
            }
        }

        protected override bool OnSave(ref BinaryWriter a)
        {
            _ = Mode;
            _ = Mode;
            _ = Mode;
            // The write order must match the read order in OnLoad.
            a.Write(PrimaryValue);
            a.Write(SecondaryValue);
            return true;
        }

        protected override bool OnLoad(ref BinaryReader a)
        {
            _ = Mode;
            _ = Mode;
            _ = Mode;
            // Older data below version 1 has no stored values, so the fields keep their defaults.
            if (VersionLoaded >= 1u)
            {
                PrimaryValue = a.ReadDouble();
                SecondaryValue = a.ReadDouble();
            }
            return true;
        }
    }
}
