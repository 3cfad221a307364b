/*
 * Holds a footing and wall section as element data: integer type codes plus dimensions. It writes
 * the data to a binary stream and reads it back in either the current layout or an older one. The
 * layout is chosen by the shared FootingReinforcementData.SavedVersion, and every length that is
 * read is multiplied by FootingReinforcementData.UnitFactor, while Save writes the fields as they
 * are. The == operator compares fields within a fixed tolerance, and which fields it compares also
 * depends on SavedVersion. That global must therefore be set correctly before Load or any
 * comparison runs.
 */
using System;

using REX.API;
using FootingReinforcement;

namespace REX.DReinfFootingCont
{
    public class DataGeometry : REXElementData
    {
        /// <summary>
        /// Tolerance for each field difference in ==, so values up to 0.00001 apart count as equal.
        /// </summary>
        private const double ACCURACY = 0.00001;

        public int SectType;
        public int SectTypeWall;
        public int SectCurveType;
        public int SectTypeFooting;

        public double SectRad;
        public double SectH;
        public double SectHadd;
        public double SectXt;
        public double SectXc;
        public double SectYt;
        public double SectYc;
        public double SectBBottom;
        public double SectLBottom;
        public double SectBTop;
        public double SectLTop;
        public double SectLWall;
        public double SectBWall;
        /// <summary>
        /// Reset by Clear but not written by Save, read by Load or compared by ==.
        /// </summary>
        public double[] ContourWidthSect;

        public DataGeometry()
        {
            // Starts every field at zero and ContourWidthSect at null, which is also what the
            // old-format Load leaves in the fields it never reads.
            Clear();
        }

        public void Clear()
        {
            SectType = 0;
            SectTypeWall = 0;
            SectCurveType = 0;
            SectTypeFooting = 0;
            SectRad = 0;
            SectH = 0.0;
            SectHadd = 0.0;
            SectXt = 0.0;
            SectXc = 0.0;
            SectYt = 0.0;
            SectYc = 0.0;
            SectBBottom = 0.0;
            SectLBottom = 0.0;
            SectBTop = 0.0;
            SectLTop = 0.0;
            SectLWall = 0.0;
            SectBWall = 0.0;
            ContourWidthSect = null;
        }

        public void SetDefault()
        {
        }

        /// <summary>
        /// Writes four ints followed by thirteen doubles, unscaled; the version 3.0 branch of Load
        /// reads them in exactly this order, so any change here must be mirrored there.
        /// </summary>
        public void Save(System.IO.BinaryWriter Data)
        {
            Data.Write(SectType);
            Data.Write(SectTypeWall);
            Data.Write(SectCurveType);
            Data.Write(SectTypeFooting);
            Data.Write(SectH);
            Data.Write(SectHadd);
            Data.Write(SectRad);
            Data.Write(SectXt);
            Data.Write(SectXc);
            Data.Write(SectYt);
            Data.Write(SectYc);
            Data.Write(SectBBottom);
            Data.Write(SectLBottom);
            Data.Write(SectBTop);
            Data.Write(SectLTop);
            Data.Write(SectLWall);
            Data.Write(SectBWall);
        }

        public void Load(System.IO.BinaryReader Data)
        {
            // Before version 3.0 the stream holds four records, each one int and eleven doubles,
            // followed by a wall type and two wall dimensions. Most values are read only to move
            // the stream forward, and SectCurveType, SectTypeFooting, SectHadd, SectRad and the
            // Xt/Xc/Yt/Yc fields keep whatever they held before the call.
            if (FootingReinforcementData.SavedVersion < 3.0)
            {
                for (int i = 0; i < 4; i++)
                {
                    // Records arrive in the order footing, footing top, wall, cont; i == 2 (the
                    // wall record) falls through to the final else branch.
                    if (i == 0)
                    {
                        //Footing
                        Data.ReadInt32();
                        // From the footing record only the 1st and 5th doubles are kept, as bottom
                        // width and bottom length.
                        SectBBottom = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        SectLBottom = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                    }
                    else if (i == 1)
                    {
                        //FootingTop
                        Data.ReadInt32();
                        // Same positions as the footing record, here giving the top width and
                        // length.
                        SectBTop = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        SectLTop = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                    }
                    else if (i == 3)
                    {
                        //Cont
                        SectType = Data.ReadInt32();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        // In the fourth record the int is the section type and the 5th double is
                        // the height.
                        SectH = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                    }
                    else
                    {
                        //Wall
                        Data.ReadInt32();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                        Data.ReadDouble();
                    }
                }

                // The trailing values come in the order wall type, width, then length.
                SectTypeWall = Data.ReadInt32();
                SectBWall = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectLWall = Data.ReadDouble() * FootingReinforcementData.UnitFactor;

            }
            else
            {
                // Mirrors Save field for field.
                SectType = Data.ReadInt32();
                SectTypeWall = Data.ReadInt32();
                SectCurveType = Data.ReadInt32();
                SectTypeFooting = Data.ReadInt32();
                // Each length is scaled on read; for example, a stored 0.5 with a UnitFactor of
                // 100 loads as 50.
                SectH = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectHadd = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectRad = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectXt = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectXc = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectYt = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectYc = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectBBottom = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectLBottom = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectBTop = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectLTop = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectLWall = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
                SectBWall = Data.ReadDouble() * FootingReinforcementData.UnitFactor;
            }
          
        }

        /// <summary>
        /// When both sides are non-null it returns false at the first field whose difference
        /// exceeds ACCURACY. For example, SectH values of 2.0 and 2.000005 pass, but 2.0 and 2.0001
        /// fail. Below version 3.0 only the seven fields that the old Load fills are checked. If
        /// exactly one side is null the result is false, and if both are null it is true.
        /// </summary>
        public static bool operator ==(DataGeometry cntr1, DataGeometry cntr2)
        {
            if ((object)cntr1 != null && (object)cntr2 != null)
            {
                if (FootingReinforcementData.SavedVersion >= 3.0)
                {
                    if (Math.Abs(cntr1.SectBBottom - cntr2.SectBBottom) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectBTop - cntr2.SectBTop) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectBWall - cntr2.SectBWall) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectH - cntr2.SectH) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectHadd - cntr2.SectHadd) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectLBottom - cntr2.SectLBottom) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectLTop - cntr2.SectLTop) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectLWall - cntr2.SectLWall) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectRad - cntr2.SectRad) > ACCURACY) { return false; }
                    // The type codes are ints, so any difference is at least 1 and far above the
                    // tolerance, which makes these checks exact.
                    if (Math.Abs(cntr1.SectType - cntr2.SectType) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectTypeWall - cntr2.SectTypeWall) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectCurveType - cntr2.SectCurveType) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectTypeFooting - cntr2.SectTypeFooting) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectXc - cntr2.SectXc) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectXt - cntr2.SectXt) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectYc - cntr2.SectYc) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectYt - cntr2.SectYt) > ACCURACY) { return false; }
                }
                else
                {
                    if (Math.Abs(cntr1.SectType - cntr2.SectType) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectTypeWall - cntr2.SectTypeWall) > ACCURACY) { return false; }

                    if (Math.Abs(cntr1.SectBBottom - cntr2.SectBBottom) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectBTop - cntr2.SectBTop) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectLBottom - cntr2.SectLBottom) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectLTop - cntr2.SectLTop) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectH - cntr2.SectH) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectBWall - cntr2.SectBWall) > ACCURACY) { return false; }
                    if (Math.Abs(cntr1.SectLWall - cntr2.SectLWall) > ACCURACY) { return false; }
                }
                
            }
            // Reached when both sides matched on every field, or when at least one side is null.
            if ((object)cntr1 != null && (object)cntr2 == null) { return false; }
            if ((object)cntr2 != null && (object)cntr1 == null) { return false; }

            return true;
        }

        /// <summary>
        /// Defined as the negation of ==, so it shares the same tolerance and version dependence.
        /// </summary>
        public static bool operator !=(DataGeometry cntr1, DataGeometry cntr2)
        {
            if (cntr1 == cntr2) { return false; }
            return true;
        }

        private string ShortDescription;
        /// <summary>
        /// A write-only setter; the value is read back only through GetShortDescription and stays
        /// null until it is set.
        /// </summary>
        public string SetShortDescription
        {
            set
            {
                ShortDescription = value;
            }
        }

        public override string GetShortDescription()
        {
            return ShortDescription;
        }

    }
}
