using System;
using System.IO;
using REX.API;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// Geometry of one slab opening as read from the host: shape, opening size (width, height or
    /// radius), slab thickness and the bearing layer of the floor's structure. Saved with the data
    /// and compared to decide whether stored settings still fit an opening.
    /// </summary>
    public class DataGeometry : REXElementData
    {
        private const double Tolerance = 1E-05;

        private string shortDescription = "";

        public TypeShape SectType;

        /// <summary>Opening width (the longer side of a rectangle).</summary>
        public double SectB;

        /// <summary>Opening height (the shorter side of a rectangle).</summary>
        public double SectH;

        /// <summary>Whole slab thickness.</summary>
        public double SectG;

        /// <summary>Radius of a round opening.</summary>
        public double SectR;

        /// <summary>Thickness of the bearing (structure) layers.</summary>
        public double BearLayG;

        /// <summary>Number of layers of the floor's structure.</summary>
        public int BearLayPcs;

        /// <summary>Thickness above the bearing layers.</summary>
        public double BearLayOffset;

        /// <summary>Thickness below the bearing layers.</summary>
        public double BearLayOffsetDown;

        public DataGeometry()
        {
            Clear();
        }

        public string SetShortDescription
        {
            set { shortDescription = value; }
        }

        public override string GetShortDescription()
        {
            return shortDescription;
        }

        public override void Clear()
        {
            SectType = TypeShape.Rect;
            SectB = 0.0;
            SectH = 0.0;
            SectG = 0.0;
            SectR = 0.0;
            BearLayG = 0.0;
            BearLayPcs = 0;
            BearLayOffset = 0.0;
            BearLayOffsetDown = 0.0;
        }

        /// <summary>
        /// Field order must match Load.
        /// </summary>
        public void Save(BinaryWriter writer)
        {
            writer.Write((int)SectType);
            writer.Write(SectB);
            writer.Write(SectH);
            writer.Write(SectG);
            writer.Write(SectR);
            writer.Write(BearLayG);
            writer.Write(BearLayPcs);
            writer.Write(BearLayOffset);
            writer.Write(BearLayOffsetDown);
        }

        /// <summary>
        /// Lengths are scaled like the other lengths of the data (files before version 3 kept feet).
        /// </summary>
        public void Load(BinaryReader reader)
        {
            double scale = SlabOpeningExtension.SlabOpeningData.LengthScale;
            if (scale == 0.0)
            {
                scale = 1.0;
            }
            SectType = (TypeShape)reader.ReadInt32();
            SectB = reader.ReadDouble() * scale;
            SectH = reader.ReadDouble() * scale;
            SectG = reader.ReadDouble() * scale;
            SectR = reader.ReadDouble() * scale;
            BearLayG = reader.ReadDouble() * scale;
            BearLayPcs = reader.ReadInt32();
            BearLayOffset = reader.ReadDouble() * scale;
            BearLayOffsetDown = reader.ReadDouble() * scale;
        }

        /// <summary>
        /// Shape and lengths match within 1E-05; the layer count and the description are not
        /// compared. Two nulls are equal.
        /// </summary>
        public static bool operator ==(DataGeometry a, DataGeometry b)
        {
            if ((object)a == null || (object)b == null)
            {
                return (object)a == (object)b;
            }
            return a.SectType == b.SectType
                && Math.Abs(a.SectB - b.SectB) < Tolerance
                && Math.Abs(a.SectH - b.SectH) < Tolerance
                && Math.Abs(a.SectG - b.SectG) < Tolerance
                && Math.Abs(a.SectR - b.SectR) < Tolerance
                && Math.Abs(a.BearLayG - b.BearLayG) < Tolerance
                && Math.Abs(a.BearLayOffset - b.BearLayOffset) < Tolerance
                && Math.Abs(a.BearLayOffsetDown - b.BearLayOffsetDown) < Tolerance;
        }

        public static bool operator !=(DataGeometry a, DataGeometry b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as DataGeometry;
        }

        public override int GetHashCode()
        {
            return (int)SectType;
        }
    }
}
