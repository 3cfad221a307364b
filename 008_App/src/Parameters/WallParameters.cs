using System;
using System.IO;

namespace Parameters
{
    /// <summary>
    /// Wall geometry, loads and soil values for one wall. All fields default to zero or false.
    /// </summary>
    internal class WallParameters
    {
        private const double Tolerance = 1E-05;

        public int Kind;

        public bool IsReversed;

        public bool IsClosed;

        public double Height;

        public double Width;

        public double Thickness;

        public double BaseLength;

        public double TopOffset;

        public double BottomOffset;

        public double Angle;

        public double Spacing;

        public int Count;

        public bool HasDrainage;

        public double LoadX;

        public double LoadY;

        public double LoadZ;

        public double MomentX;

        public double MomentY;

        public double MomentZ;

        public double SurchargeLoad;

        public double Friction;

        public double Cohesion;

        public double Density;

        public double UnitWeight;

        public WallParameters()
        {
            ResetDefaults();
        }

        public void ResetDefaults()
        {
            Kind = 0;
            IsReversed = false;
            IsClosed = false;
            Height = 0.0;
            Width = 0.0;
            Thickness = 0.0;
            BaseLength = 0.0;
            TopOffset = 0.0;
            BottomOffset = 0.0;
            Angle = 0.0;
            Spacing = 0.0;
            Count = 0;
            HasDrainage = false;
            LoadX = 0.0;
            LoadY = 0.0;
            LoadZ = 0.0;
            MomentX = 0.0;
            MomentY = 0.0;
            MomentZ = 0.0;
            SurchargeLoad = 0.0;
            Friction = 0.0;
            Cohesion = 0.0;
            Density = 0.0;
            UnitWeight = 0.0;
        }

        public void Refresh()
        {
        }

        /// <summary>
        /// A section has a stem when its stem base has a width.
        /// </summary>
        public bool HasStem
        {
            get { return BottomOffset > 0.0; }
        }

        /// <summary>
        /// This is a fixed positional layout with no version marker. Load must read the same fields
        /// in the same order and types. Friction, Cohesion, Density and UnitWeight are not part of
        /// it.
        /// </summary>
        public void Save(BinaryWriter a)
        {
            a.Write(Kind);
            a.Write(IsReversed);
            a.Write(IsClosed);
            a.Write(Height);
            a.Write(Width);
            a.Write(Thickness);
            a.Write(BaseLength);
            a.Write(TopOffset);
            a.Write(BottomOffset);
            a.Write(Angle);
            a.Write(Spacing);
            a.Write(Count);
            a.Write(HasDrainage);
            a.Write(LoadX);
            a.Write(LoadY);
            a.Write(LoadZ);
            a.Write(MomentX);
            a.Write(MomentY);
            a.Write(MomentZ);
            a.Write(SurchargeLoad);
        }

        /// <summary>
        /// The reads mirror Save field for field. After a load, the soil fields keep whatever
        /// values they held before.
        /// </summary>
        public void Load(BinaryReader a)
        {
            Kind = a.ReadInt32();
            IsReversed = a.ReadBoolean();
            IsClosed = a.ReadBoolean();
            Height = a.ReadDouble();
            Width = a.ReadDouble();
            Thickness = a.ReadDouble();
            BaseLength = a.ReadDouble();
            TopOffset = a.ReadDouble();
            BottomOffset = a.ReadDouble();
            Angle = a.ReadDouble();
            Spacing = a.ReadDouble();
            Count = a.ReadInt32();
            HasDrainage = a.ReadBoolean();
            LoadX = a.ReadDouble();
            LoadY = a.ReadDouble();
            LoadZ = a.ReadDouble();
            MomentX = a.ReadDouble();
            MomentY = a.ReadDouble();
            MomentZ = a.ReadDouble();
            SurchargeLoad = a.ReadDouble();
        }

        /// <summary>
        /// Two nulls are equal, and a null is never equal to an instance. Doubles match within
        /// 1E-05: for example, a Height of 2.000004 equals 2.0, but 2.00002 does not. Only the
        /// fields that Save writes are compared.
        /// </summary>
        public static bool operator ==(WallParameters a, WallParameters b)
        {
            // ReferenceEquals is used instead of == so this operator does not call itself
            // recursively.
            if (!ReferenceEquals(a, null) && !ReferenceEquals(b, null))
            {
                if (a.Kind != b.Kind)
                {
                    return false;
                }
                if (a.IsReversed != b.IsReversed)
                {
                    return false;
                }
                if (a.IsClosed != b.IsClosed)
                {
                    return false;
                }
                if (Math.Abs(a.Height - b.Height) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.Width - b.Width) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.Thickness - b.Thickness) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.BaseLength - b.BaseLength) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.TopOffset - b.TopOffset) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.BottomOffset - b.BottomOffset) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.Angle - b.Angle) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.Spacing - b.Spacing) > 1E-05)
                {
                    return false;
                }
                if (a.Count != b.Count)
                {
                    return false;
                }
                if (a.HasDrainage != b.HasDrainage)
                {
                    return false;
                }
                if (Math.Abs(a.LoadX - b.LoadX) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.LoadY - b.LoadY) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.LoadZ - b.LoadZ) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.MomentX - b.MomentX) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.MomentY - b.MomentY) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.MomentZ - b.MomentZ) > 1E-05)
                {
                    return false;
                }
                if (Math.Abs(a.SurchargeLoad - b.SurchargeLoad) > 1E-05)
                {
                    return false;
                }
            }
            else if (!ReferenceEquals(a, b))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Defined as the exact negation of ==, so it follows the same null and tolerance rules.
        /// </summary>
        public static bool operator !=(WallParameters a, WallParameters b)
        {
            if (a == b)
            {
                return false;
            }
            return true;
        }
    }
}
