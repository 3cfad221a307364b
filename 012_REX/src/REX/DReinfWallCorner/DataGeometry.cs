using System;
using System.Collections.Generic;
using System.Linq;
using REX.API;
using App.Geometry;
using AI = Autodesk.Revit;
using ICA = System.IO;

namespace REX.DReinfWallCorner
{
    /// <summary>
    /// Class contains the initial data (geometric).
    /// </summary>
    public class DataGeometry : REXElementData
    {
        #region Variables
        // The TypeShape structural type.
        public TypeShape typeJoint;
        /// <summary>
        /// Order matters: the first and second wall indices below are positions in this list, and
        /// Save writes the walls in this order.
        /// </summary>
        List<DataWall> data;

        // The distance between the center line of the wall and the edge of the rabbet walls.
        double _len1;
        double _len2;

        /// <summary>
        /// Tolerance for comparing absolute cosines of wall orientations, and for comparing angles
        /// between geometries.
        /// </summary>
        const double _eps = 0.00001;

        #endregion Variables

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataGeometry() 
        {
            data = new List<DataWall>();
            // Clear also resets the joint type to NULL, so a new object has no walls and an unset
            // joint type.
            Clear();
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Clears object values
        /// </summary>
        public void Clear()
        {
            data.Clear();
            typeJoint = TypeShape.NULL;

            _len1 = _len2 = 0.0;
        }

        /// <summary>
        /// Sets the default values
        /// </summary>
        public void SetDefault()
        {
        }

        /// <summary>
        /// Saves data to the object using the BinaryWriter
        /// </summary>
        /// <param name="Data">The BinaryWriter object used to save element data</param>
        public void Save(ICA.BinaryWriter Data)
        {
            // Stream layout is the joint type as int, then the wall count, then each wall. Load
            // must read in exactly this order.
            Data.Write((int)typeJoint);
            Data.Write(data.Count);
            for (int i = 0; i < data.Count; ++i)
            {
                data[i].Save(Data);
            }
        }

        /// <summary>
        /// Loads data to the object using the BinaryReader
        /// </summary>
        /// <param name="Data">The BinaryReader object used to load element data</param>
        public void Load(ICA.BinaryReader Data)
        {
            // Load replaces the current walls rather than appending to them.
            data.Clear();

            typeJoint = (TypeShape)Data.ReadInt32();

            // A count of zero leaves an empty list and is valid.
            int ncount = Data.ReadInt32();
            for(int i=0; i<ncount; ++i)
            {
                DataWall dataWall = new DataWall();
                dataWall.Load(Data);
                data.Add(dataWall);
            }
        }

        /// <summary>
        /// Adds a wall in the data (in this case it is better to use the constructor 
        /// )
        /// </summary>
        /// <param name="dataWall">Wall data</param>
        public void Add(DataWall dataWall)
        {
            data.Add(dataWall);
        }

        /// <summary>
        /// Gets the Wall data by index.
        /// </summary>
        /// <param name="indx">Wall index.</param>
        /// <returns>It returns the DataWall object, if the index is out of range it returns a new empty DataWall.</returns>
        public DataWall DataWall( int indx )
        {
            // Only the upper bound is checked; a negative index goes straight to the list indexer.
            if (indx<data.Count) 
                return data[indx];

            // The fallback wall is not stored, so changes made to it are lost.
            return new DataWall();
        }

        /// <summary>
        /// Gets the walls count
        /// </summary>
        public int CountWall
        {
            get { return data.Count; }
        }

        /// <summary>
        /// Accesor for the height of the first wall. Setting it applies the value to every wall 
        /// parallel to the first wall.
        /// </summary>
        public double Height1
        {
            get 
            {
                if (data.Count > 0)
                {
                    return data[IndxFisrtElem].height;
                }
                return 0.0; 
            }
            set 
            {
                if (data.Count > 0)
                {
                    // Parallel means an absolute cosine within _eps of 1. For example, (1,0,0) and
                    // (-1,0,0) give |dot| = 1, so opposite walls are updated too. The reference
                    // wall itself always matches.
                    double[] Orient = data[IndxFisrtElem].wallOrient;
                    for (int i = 0; i < data.Count; i++)
                    {
                        DataWall nd = data[i];
                        double Alpha = Math.Abs(GeometryMath.DotProduct(Orient, nd.wallOrient));
                        if (Math.Abs(Alpha - 1.0) < _eps)
                        {
                            nd.height = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accesor for the height of the second wall. Setting it applies the value to every wall 
        /// parallel to the second wall.
        /// </summary>
        public double Height2
        {
            get
            {
                if (data.Count > 0)
                {
                    return data[IndxSecondElem].height;
                }
                return 0.0;
            }
            set
            {
                if (data.Count > 0)
                {
                    // The same parallel rule as Height1, using the second wall's orientation as
                    // reference.
                    double[] Orient = data[IndxSecondElem].wallOrient;
                    for (int i = 0; i < data.Count; i++)
                    {
                        DataWall nd = data[i];
                        double Alpha = Math.Abs(GeometryMath.DotProduct(Orient, nd.wallOrient));
                        if (Math.Abs(Alpha - 1.0) < _eps)
                        {
                            nd.height = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accesor for the thickness of the first wall. Setting it applies the value to every wall 
        /// parallel to the first wall.
        /// </summary>
        public double Thickness1
        {
            get 
            {
                if (data.Count > 0)
                {
                    return data[IndxFisrtElem].thickness;
                }
                return 0.0; 
            }
            set
            {
                if (data.Count > 0)
                {
                    // The same parallel rule as Height1, applied to thickness.
                    double[] Orient = data[IndxFisrtElem].wallOrient;
                    for (int i = 0; i < data.Count; i++)
                    {
                        DataWall nd = data[i];
                        double Alpha = Math.Abs(GeometryMath.DotProduct(Orient, nd.wallOrient));
                        if (Math.Abs(Alpha - 1.0) < _eps)
                        {
                            nd.thickness = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accesor for the thickness of the second wall. Setting it applies the value to every wall 
        /// parallel to the second wall.
        /// </summary>
        public double Thickness2
        {
            get
            {
                if (data.Count > 0)
                {
                    return data[IndxSecondElem].thickness;
                }
                return 0.0;
            }
            set
            {
                if (data.Count > 0)
                {
                    // The same parallel rule as Height2, applied to thickness.
                    double[] Orient = data[IndxSecondElem].wallOrient;
                    for (int i = 0; i < data.Count; i++)
                    {
                        DataWall nd = data[i];
                        double Alpha = Math.Abs(GeometryMath.DotProduct(Orient, nd.wallOrient));
                        if (Math.Abs(Alpha - 1.0) < _eps)
                        {
                            nd.thickness = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The distance between sections of rabbet walls. This portion will be free of reinforcing 
        /// and widening of walls.
        /// </summary>
        public double Len1
        {
            get { return _len1; }
            set { _len1 = value; }
        }

        /// <summary>
        /// The distance between sections of rabbet walls. This portion will be free of reinforcing 
        /// and widening of walls.
        /// </summary>
        public double Len2
        {
            get { return _len2; }
            set { _len2 = value; }
        }

        /// <summary>
        /// Accesor for the acute angel between the two intersecting walls.
        /// </summary>
        public double Angle
        {
            get
            {
                //Get Wall Data, which are interesting (based on orientation)
                DataWall indexFirst = DataWall( IndxFisrtElem );
                DataWall indexSecond = DataWall( IndxSecondElem );

                // With no walls, both indices are out of range, so both orientations are the zero
                // vectors of new DataWall objects.
                return GeometryMath.AngleBetween( indexFirst.wallOrient,
                                                 indexSecond.wallOrient);
            }
        }

        /// <summary>
        /// Logical readonly type. Returns true if the angle less than 60 degrees, othewise it returns false.
        /// </summary>
        public bool LowThan60
        {
            get 
            {
                // 60 degrees is about 1.0472 radians. Angle is compared in radians.
                const double magicAngle = 60 * Math.PI / 180;
                if (Angle < magicAngle)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Gets the index of the first wall (geometry).
        /// </summary>
        public int IndxFisrtElem
        {
            get
            {
                // With zero or one wall, both first and second index are 0.
                if (data.Count <= 1)
                {
                    return 0;
                }
                switch (typeJoint)
                {
                    case TypeShape.CORNER:
                    {
                        return 0;
                    }
                    case TypeShape.CROSS:
                    {
                        return 0;
                    }
                    case TypeShape.T_SHAPE:
                    {
                        //Getting wall, which is 'Long' (into T-shape)
                        DataWall nData = DataWall(0);
                        double[] Orient = nData.wallOrient;
                        // For a T-shape, wall 0 is the first wall when it is long. Otherwise the
                        // first later wall parallel to wall 0 is chosen, with 1 as the fallback.
                        if (!nData.IsLong)
                        {
                            for (int i = 1; i < data.Count; i++)
                            {
                                nData = DataWall(i);
                                double[] OtherOrient = nData.wallOrient;
                                double Alpha = Math.Abs(GeometryMath.DotProduct(Orient, OtherOrient));

                                if (Math.Abs(Math.Abs(Alpha) - 1.0) < _eps)
                                {
                                    return i;
                                }
                            }
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the index of the second wall (geometry), i.e. the first wall not parallel to the first one.
        /// </summary>
        public int IndxSecondElem
        {
            get
            {
                if (data.Count <= 1)
                {
                    return 0;
                }
                
                switch (typeJoint)
                {
                    case TypeShape.CORNER:
                        //Getting wall, which is 'ortho' (into L-shape)
                        return 1;

                    case TypeShape.CROSS:
                        {
                        //Getting first wall
                        DataWall first = DataWall(IndxFisrtElem);
                        double[] Orient = first.wallOrient;
                        //Getting another walls, except 'first'
                        for (int i = 0; i < data.Count; i++)
                            {
                                DataWall ndWall = DataWall(i);
                                double[] OtherOrient = ndWall.wallOrient;
                                //Find non-opposit wall with 'first'
                                double Alpha = Math.Abs(GeometryMath.DotProduct(Orient, OtherOrient));
                                // Returns the first wall that is not parallel (|cos| not near 1),
                                // or 0 when all walls are parallel.
                                if (Math.Abs(Math.Abs(Alpha) - 1.0) > _eps)
                                {
                                    return i;
                                }
                            }
                        return 0;
                        }

                    case TypeShape.T_SHAPE:
                        {
                        //Getting 'Long' wall (into T-shape)
                        DataWall first = DataWall(IndxFisrtElem);
                        double[] Orient = first.wallOrient;
                        //Getting another walls, except 'Long'
                        for (int i = 0; i < data.Count; i++)
                            {
                                DataWall ndWall = DataWall(i);
                                double[] OtherOrient = ndWall.wallOrient;
                                //Find non-opposit wall with 'Long'
                                double Alpha = Math.Abs(GeometryMath.DotProduct(Orient, OtherOrient));
                                if (Math.Abs(Math.Abs(Alpha) - 1.0) > _eps)
                                {
                                    return i;
                                }
                            }
                        return 0;
                        }
                }

                // A joint type of NULL, or any other unlisted type, gives 0, so both indices then
                // point to the same wall.
                return 0;
            }
        }
        #endregion Methods

        #region Operators
        /// <summary>
        /// The composition assignment of parameter.
        /// </summary>
        /// <param name="cntr1">Pointer to the class contains the initial geometric data.</param>
        /// <param name="cntr2">Pointer to the class contains the initial geometric data.</param>
        /// <returns>If input parameters contain the same values then true, otherwise it false</returns>
        public static bool operator ==(DataGeometry cntr1, DataGeometry cntr2)
        {
            //Check for equality of pointers and clear
            if (((object)cntr1 != null) && ((object)cntr2 != null))
            {
                //Wall type
                if (cntr1.typeJoint != cntr2.typeJoint)
                    return false;
                // Equal counts mean DataWall(i) never returns a fallback wall inside the loop
                // below.
                if (cntr1.CountWall != cntr2.CountWall)
                    return false;
                // Compares the signed angle between the two indexed walls, within _eps.
                if (Math.Abs(cntr1.Angle - cntr2.Angle) > _eps)
                    return false;

                for (int i = 0; i < cntr1.CountWall; i++)
                {
                    DataWall first = cntr1.DataWall(i);
                    DataWall second = cntr2.DataWall(i);
                    // DataWall equality looks only at IsLong, thickness and height.
                    if (first != second)
                        return false;
                }
            }
            //Check for NULL
            if (((object)cntr1 == null) && ((object)cntr2 != null))
                return false;
            // Two null references reach the final return and count as equal.
            if (((object)cntr2 == null) && ((object)cntr1 != null))
                return false;

            return true;
        }

        /// <summary>
        /// Inequality of parameters.
        /// </summary>
        /// <param name="cntr1">Pointer to the class contains the initial geometric data.</param>
        /// <param name="cntr2">Pointer to the class contains the initial geometric data.</param>
        /// <returns>Returns the result is determined from the relation  operator ==. </returns>
        public static bool operator !=(DataGeometry cntr1, DataGeometry cntr2)
        {
            // Defined as the exact negation of ==, so null handling is the same.
            if (cntr1 == cntr2)
                return false;

            return true;
        }

        #endregion Operators
        /// <summary>
        /// Returns a short description for object
        /// </summary>
        /// <returns>Returns an empty string</returns>
        public override string GetShortDescription()
        {
            string Description = "";

            return Description;
        }

    }
}
