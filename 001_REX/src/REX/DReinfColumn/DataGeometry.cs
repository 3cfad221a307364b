using System;
using System.IO;

using REX.API;
using REX.Common.Services;
using REX.API.Reinforcement;
using REX.API.Reinforcement.Column;
using System.Windows.Forms;
using REX.Common;
using REX.API.Localization;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Data Geometry class
    /// </summary>
    public class DataGeometry : REXElementData
    {
        /// <summary>
        /// Tolerance for comparing lengths in ==; values closer than this count as equal so
        /// rounding from unit scaling does not break equality.
        /// </summary>
        private const double Epsilon = 0.00001;
      
        //Geometria
        /// <summary>
        /// Section type
        /// </summary>
        public int SectType;
        /// <summary>
        /// Width
        /// </summary>
        public double Width;
        /// <summary>
        /// Depth
        /// </summary>
        public double Depth;
        /// <summary>
        /// Upper height
        /// </summary>
        public double UpperHeight;
        /// <summary>
        /// Left length
        /// </summary>
        public double LeftLength;
        /// <summary>
        /// Right length
        /// </summary>
        public double RightLength;
        /// <summary>
        /// Radius
        /// </summary>
        public double Radius;
        /// <summary>
        /// Height
        /// </summary>
        public double Height;
        /// <summary>
        /// H beam
        /// </summary>
        public double H_beam;
        /// <summary>
        /// H slab
        /// </summary>
        public double H_slab;
        /// <summary>
        /// Section data
        /// </summary>
        public double[] Section;
        /// <summary>
        /// BottomLevel
        /// </summary>
        public double BottomLevel;
        /// <summary>
        /// Rotation Axa X
        /// </summary>
        public string AxisX;
        /// <summary>
        /// Rotation Axa Y
        /// </summary>
        public string AxisY;

        private string m_ShortDescription;

        /// <summary>
        /// Data Geometry clalss constructor 
        /// </summary>
        public DataGeometry()
            : base()
        {
            // Clearing in the constructor means a new instance starts with zero sizes, an empty
            // Section array and empty axis names, never null.
            this.Clear();
        }
        /// <summary>
        /// Clears data
        /// </summary>
        public void Clear()
        {
            SectType = 0;
            Width = 0;
            Depth = 0;
            UpperHeight = 0;
            LeftLength = 0;
            RightLength = 0;
            Radius = 0;
            Height = 0;
            H_beam = 0;
            H_slab = 0;
            // An empty array rather than null, so callers can read Length without a null check.
            Section = new double[0];
            BottomLevel = 0d;
            AxisX = "";
            AxisY = "";
        }

        /// <summary>
        /// Sets default values
        /// </summary>
        public void SetDefault()
        {

        }

        /// <summary>
        /// Greates default values
        /// </summary>
        /// <param name="ItfType">Interface type</param>
        /// <param name="UnitSystem">Unit system</param>
        public void SetDefault(Autodesk.REX.Common.REXInterfaceType ItfType, Autodesk.REX.Common.REXUnitsSystemType UnitSystem)
        {

            // Only the Revit interface gets defaults; any other interface type leaves the cleared
            // values untouched.
            if (ItfType == Autodesk.REX.Common.REXInterfaceType.Revit)
            {
                // The two unit checks are independent ifs; a unit system other than these two also
                // leaves the cleared values in place.
                if (UnitSystem == Autodesk.REX.Common.REXUnitsSystemType.International)
                {
                    // Metrical
                    SectType = 2;
                    Width = 0.4;
                    Depth = 0.6;
                    UpperHeight = 0.4;
                    LeftLength = 0.1;
                    RightLength = 0.1;
                    Radius = 0.2;
                    Height = 3.8;
                    H_beam = 0.6;
                    H_slab = 0.2;
                    BottomLevel = 0.0;
                    AxisX = "X";
                    AxisY = "Y";
                }
                if (UnitSystem == Autodesk.REX.Common.REXUnitsSystemType.US_Imperial)
                {
                    //English
                    SectType = 2;
                    // Imperial defaults are given in inches and stored in metres, e.g. 16 in *
                    // 0.0254 = 0.4064 m, so both branches hold the same unit.
                    Width = 16.0 * 0.0254;
                    Depth = 24.0 * 0.0254;
                    UpperHeight = 16 * 0.0254;
                    LeftLength = 4 * 0.0254;
                    RightLength = 4 * 0.0254;
                    Radius = 8.0 * 0.0254;
                    Height = 152.0 * 0.0254;
                    H_beam = 24.0 * 0.0254;
                    H_slab = 8.0 * 0.0254;
                    BottomLevel = 0.0;
                    AxisX = "X";
                    AxisY = "Y";
                }
            }
        }
        /// <summary>
        /// Saves data
        /// </summary>
        /// <param name="Data">Stream for saving</param>
        public void Save(BinaryWriter Data)
        {
            // Write order is the file format: SectType, Width, Depth, Radius, Height; Load must
            // read in exactly this order.
            Data.Write(SectType);

            Data.Write(Width);
            Data.Write(Depth);

            Data.Write(Radius);
            Data.Write(Height);
        }

        /// <summary>
        /// Saves data
        /// </summary>
        /// <param name="Data">Stream for saving</param>
        /// <param name="Version">Version</param>
        public void Save(BinaryWriter Data, double Version)
        {
            Save(Data);

            // Fields added with file version 8 are appended after the base block, so older files
            // stay readable by the base Load.
            if (Version > 7) // Version = 8.0
            {
                Data.Write(UpperHeight);
                Data.Write(LeftLength);
                Data.Write(RightLength);

                Data.Write(H_beam);
                Data.Write(H_slab);
                Data.Write(BottomLevel);
                // The axis strings go last; BinaryWriter prefixes each with its length, so Load
                // reads them back with ReadString.
                Data.Write(AxisX);
                Data.Write(AxisY);
            }
        }
        /// <summary>
        /// Loads data 
        /// </summary>
        /// <param name="Data">Stream for loading</param>
        public void Load(BinaryReader Data)
        {
            SectType = Data.ReadInt32();

            // Stored lengths are multiplied by LengthScale on read while Save writes them
            // unscaled, so saving and reloading returns the same values only when the scale is 1.
            Width = Data.ReadDouble() * RebarColumn2.RebarColumnData.LengthScale;
            Depth = Data.ReadDouble() * RebarColumn2.RebarColumnData.LengthScale;

            Radius = Data.ReadDouble() * RebarColumn2.RebarColumnData.LengthScale;
            Height = Data.ReadDouble() * RebarColumn2.RebarColumnData.LengthScale;
        }

        /// <summary>
        /// Loads data 
        /// </summary>
        /// <param name="Data">Stream for loading</param>
        /// <param name="Version">Version</param>
        public void Load(BinaryReader Data, double Version)
        {
            Load(Data);

            // Must use the same version threshold as Save, or the stream position drifts and later
            // fields read garbage.
            if (Version > 7) // Version = 8.0
            {
                UpperHeight = Data.ReadDouble() * RebarColumn2.RebarColumnData.LengthScale;
                LeftLength = Data.ReadDouble() * RebarColumn2.RebarColumnData.LengthScale;
                RightLength = Data.ReadDouble() * RebarColumn2.RebarColumnData.LengthScale;

                H_beam = Data.ReadDouble() * RebarColumn2.RebarColumnData.LengthScale;
                H_slab = Data.ReadDouble() * RebarColumn2.RebarColumnData.LengthScale;
                BottomLevel = Data.ReadDouble() * RebarColumn2.RebarColumnData.LengthScale;
                AxisX = Data.ReadString();
                AxisY = Data.ReadString();
            }
        }
        /// <summary>
        /// Checks if the data records as, the instances of (==)
        /// </summary>
        /// <param name="cntr1">The data of the first instance</param>
        /// <param name="cntr2">The data of the second instance</param>
        /// <returns>TRUE - if both instances have the same data</returns>
        public static bool operator ==(DataGeometry cntr1, DataGeometry cntr2)
        {
            // Field checks run only when both sides are non-null; the cast to object avoids
            // recursing into this operator.
            if ((object)cntr1 != null && (object)cntr2 != null)
            {
                if (cntr1.SectType != cntr2.SectType) return false;
                if (System.Math.Abs(cntr1.Height - cntr2.Height) > Epsilon) return false;
                if (System.Math.Abs(cntr1.Depth - cntr2.Depth) > Epsilon) return false;
                if (System.Math.Abs(cntr1.Width - cntr2.Width) > Epsilon) return false;
                if (System.Math.Abs(cntr1.Radius - cntr2.Radius) > Epsilon) return false;
                // The extended fields are compared only when the current file version is above 7,
                // so the same two instances can compare differently depending on that global
                // setting.
                if (RebarColumn2.RebarColumnData.FileVersion > 7)
                {
                    if (System.Math.Abs(cntr1.UpperHeight - cntr2.UpperHeight) > Epsilon) return false;
                    if (System.Math.Abs(cntr1.LeftLength - cntr2.LeftLength) > Epsilon) return false;
                    if (System.Math.Abs(cntr1.RightLength - cntr2.RightLength) > Epsilon) return false;
                    if (System.Math.Abs(cntr1.H_beam - cntr2.H_beam) > Epsilon) return false;
                    if (System.Math.Abs(cntr1.H_slab - cntr2.H_slab) > Epsilon) return false;
                }
            }
            if ((object)cntr1 != null && (object)cntr2 == null) return false;
            if ((object)cntr2 != null && (object)cntr1 == null) return false;

            // Reached when both are null or when every checked field matched within Epsilon.
            return true;
        }
        /// <summary>
        /// Checks if the data records as, the instances of (!=)
        /// </summary>
        /// <param name="cntr1">The data of the first instance</param>
        /// <param name="cntr2">The data of the second instance</param>
        /// <returns>FALSE - if both instances have the same data</returns>
        public static bool operator !=(DataGeometry cntr1, DataGeometry cntr2)
        {
            return !(cntr1 == cntr2);
        }

        /// <summary>
        /// Write-only setter; the value is returned unchanged by GetShortDescription and stays null
        /// until set.
        /// </summary>
        public string SetShortDescription { set { m_ShortDescription = value; } }

        public override string GetShortDescription()
        {
            return m_ShortDescription;
        }
    }
}
