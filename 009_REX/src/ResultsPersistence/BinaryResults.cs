/*
 * Saves and restores two offsets as extension results, with format version 1. Defaults are 0 for
 * both the metric and the imperial unit systems. OnSave writes X and then Y as doubles. OnLoad
 * reads them back in the same order, and only when the loaded data is version 1 or later.
 */
namespace ResultsPersistence
{
    using System.Diagnostics;
    using Autodesk.REX.Common;

#pragma warning disable 1591

    internal class BinaryResults : REX.Common.REXResults
    {
        public double OffsetX;

        public double OffsetY;

        public BinaryResults(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            this.VersionCurrent = 1;
        }

        protected override void OnSetDefaults(Autodesk.REX.Common.REXUnitsSystemType unitType)
        {
            if (REXUnitsSystemType.Metric == unitType)
            {
                this.OffsetX = 0;
                this.OffsetY = 0;
            }
            else if (unitType == REXUnitsSystemType.Imperial)
            {
                this.OffsetX = 0;
                this.OffsetY = 0;
            }
        }

        protected override bool OnSave(ref System.IO.BinaryWriter writer)
        {
            // In debug builds this stops if the current format version changes without this writer
            // being updated.
            Debug.Assert(0x1 == this.VersionCurrent);

            // The write order must match the read order in OnLoad, or X and Y are swapped on
            // reload.
            writer.Write(this.OffsetX);
            writer.Write(this.OffsetY);

            return true;
        }

        protected override bool OnLoad(ref System.IO.BinaryReader reader)
        {
            Debug.Assert(0x1 == this.VersionCurrent);

            // Data from version 0 holds no offsets, so the current values stay as they are and
            // nothing is read.
            if (this.VersionLoaded >= 1)
            {
                this.OffsetX = reader.ReadDouble();
                this.OffsetY = reader.ReadDouble();
            }
            return true;
        }
    }
#pragma warning restore 1591
}
