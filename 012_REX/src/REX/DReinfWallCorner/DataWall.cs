using System;
using System.Linq;
using App.Geometry;
using WallCornerReinforcement4;

using ICA = System.IO;

namespace REX.DReinfWallCorner
{
     /// <summary>
    /// REX internal class provides access to geometric data about walls.
    /// </summary>
    public class DataWall
    {
        /// <summary>
        /// Tolerance for comparing thickness and height.
        /// </summary>
        const double _eps = 0.00001;

        // Thickness.
        public double thickness;
        // Height.
        public double height;
        // Length of wall.
        public double length;
        //If it's not L-shape then this field is True.
        bool _longWall;
        //If it's not L shape then this field describes whether it is Near Start.
        bool _nearStart;
        //Point coordinate at which the walls intersect.
        public double[] ptCross;
        //Orientation data, specified by three coordinates.
        public double[] wallOrient;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataWall()
        {
            Clear();
        }

        /// <summary>
        /// Clears object values.
        /// </summary>
        public void Clear()
        {
            height = 0;
            thickness = 0;
            length = 0;
            _longWall = false;
            _nearStart = false;
            // Clear allocates new arrays, so arrays obtained earlier are not zeroed.
            ptCross = new double[3];
            wallOrient = new double[3];
        }

        /// <summary>
        /// Sets the default values.
        /// </summary>
        public void SetDefault()
        {
        }

        /// <summary>
        /// Saves data to the object using the BinaryWriter.
        /// </summary>
        /// <param name="Data">The BinaryWriter object used to save element data.</param>
        public void Save(ICA.BinaryWriter Data)
        {
            // Layout is height, thickness, the long flag, then ptCross and wallOrient interleaved
            // per axis. length and _nearStart are not part of the stream.
            Data.Write(height);
            Data.Write(thickness);
            Data.Write(_longWall);

            for (int i = 0; i < 3; ++i)
            {
                Data.Write(ptCross[i]);
                Data.Write(wallOrient[i]);
            }
        }

        /// <summary>
        /// Loads data to the object using the BinaryReader.
        /// </summary>
        /// <param name="Data">The BinaryReader object used to load element data.</param>
        public void Load(ICA.BinaryReader Data)
        {
            // Lengths are scaled by LengthFactor on load. For example, with a factor of 2, a
            // stored 3.0 loads as 6.0. wallOrient is a direction and is read unscaled.
            height = Data.ReadDouble() * WallCornerData.LengthFactor;
            thickness = Data.ReadDouble() * WallCornerData.LengthFactor;
            _longWall = Data.ReadBoolean();

            for (int i = 0; i < 3; ++i)
            {
                ptCross[i] = Data.ReadDouble() * WallCornerData.LengthFactor;
                wallOrient[i] = Data.ReadDouble();
            }
        }

        /// <summary>
        /// Gets an absolute cosine of the angle between the two walls.
        /// </summary>
        /// <param name="othWall"> Second wall.</param>
        /// <returns>  Returns a real number. </returns>
        public double GetCrossWall(DataWall othWall)
        {
            double[] ndOrient = this.wallOrient;
            double[] OthOrient = othWall.wallOrient;
            // Perpendicular walls give 0. Parallel or opposite walls give 1, assuming unit
            // orientations.
            return Math.Abs( GeometryMath.DotProduct( ndOrient, OthOrient));
        }

        /// <summary>
        /// Logical variable shows that wall is long (i.e. is not a part of L-shape).
        /// </summary>
        public bool IsLong
        {
            get { return _longWall; }
            set { _longWall = value; }
        }

        /// <summary>
        /// Logical variable shows that wall near of start (takes part into L-shape).
        /// </summary>
        public bool IsNearStart
        {
            get { return _nearStart; }
            set { _nearStart = value; }
        }

        #region Operators
        /// <summary>
        /// The composition assignment of parameter.
        /// </summary>
        /// <param name="cntr1">Pointer to the class contains the wall data.</param>
        /// <param name="cntr2">Pointer to the another class contains the wall data.</param>
        /// <returns>If input parameters contain the same values then true, otherwise it false. </returns>
        public static bool operator ==(DataWall cntr1, DataWall cntr2)
        {
            //Check for equality of pointers and clear
            if (((object)cntr1 != null) && ((object)cntr2 != null))
            {
                //Check if it's a part of L-shape
                if (cntr1.IsLong != cntr2.IsLong)
                    return false;
                // ptCross, wallOrient and length do not take part in equality.
                if (Math.Abs( cntr1.thickness - cntr2.thickness) > _eps)
                    return false;
                if (Math.Abs( cntr1.height - cntr2.height) > _eps)
                    return false;
            }

            //Check for NULL
            if (((object)cntr1 == null) && ((object)cntr2 != null))
                return false;
            // Two null references count as equal.
            if (((object)cntr2 == null) && ((object)cntr1 != null))
                return false;

            return true;
        }

        /// <summary>
        /// Inequality of parameters.
        /// </summary>
        /// <param name="cntr1">Pointer to the class contains the wall data.</param>
        /// <param name="cntr2">Pointer to the another class contains the wall data.</param>
        /// <returns>Returns the result is determined from the relation  operator ==. </returns>
        public static bool operator !=(DataWall cntr1, DataWall cntr2)
        {
            if (cntr1 == cntr2)
                return false;

            return true;
        }
        #endregion Operators
    }
}
