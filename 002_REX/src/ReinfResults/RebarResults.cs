/*
 * Keeps two double result values that are saved through the REXResults stream; the constructor
 * sets the current version to 1. OnSave writes FirstValue then SecondValue. OnLoad reads them in
 * the same order, but only when the loaded version is at least 1, so both methods must keep the
 * same order. Both unit systems default to zero, and other unit types leave the fields as they
 * are.
 */
namespace ReinfResults
{
    using Autodesk.REX.Common;
    using REX.Common;
    using System.IO;

    internal class RebarResults : REXResults
    {
        public double FirstValue;
        public double SecondValue;

        public RebarResults(REXExtension Ext) : base(Ext)
        {
            base.VersionCurrent = 1L;
        }

        protected override void OnSetDefaults(REXUnitsSystemType unitsType)
        {
            if (unitsType == REXUnitsSystemType.Metric)
            {
                this.FirstValue = 0.0;
                this.SecondValue = 0.0;
            }
            else if (unitsType == REXUnitsSystemType.Imperial)
            {
                this.FirstValue = 0.0;
                this.SecondValue = 0.0;
            }
        }

        protected override bool OnSave(ref BinaryWriter sw)
        {
            sw.Write(this.FirstValue);
            sw.Write(this.SecondValue);
            return true;
        }

        protected override bool OnLoad(ref BinaryReader sr)
        {
            if (base.VersionLoaded >= 1L)
            {
                this.FirstValue = sr.ReadDouble();
                this.SecondValue = sr.ReadDouble();
            }
            return true;
        }
    }
}
