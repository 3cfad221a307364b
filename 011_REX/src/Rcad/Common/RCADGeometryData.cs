/*
 * Basic geometry value types: a line in A*x + B*y + C = 0 form, a mutable point with arithmetic
 * and null-aware equality, and a point list that caches its bounding box. RCADPointArray copies
 * points on Add, in its copy constructor and in its arithmetic operators, but its indexer returns
 * and stores the live objects, so callers can change stored points through it. The cached Min and
 * Max are recomputed lazily after a change has cleared bBoundaryIsApply, while RotateXY recomputes
 * them at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Rcad.Common
{
    /// <summary>
    /// Coefficients are stored as given and never normalized; A and B both zero describe no line.
    /// </summary>
    public class RCADLine
    {
        public double objA;
        public double objB;
        public double objC;
        public RCADLine(double a, double b, double c)
        {
            objA = a;
            objB = b;
            objC = c;
        }
        public double A
        {
            get { return objA; }
        }
        public double B
        {
            get { return objB; }
        }
        public double C
        {
            get { return objC; }
        }
        /// <summary>
        /// Keeps the direction (A, B) and recomputes C so the line passes through pt, because
        /// A*pt.X + B*pt.Y + C then equals 0; Z is ignored. Example: A 1, B 0 and pt (3,5) give C
        /// -3, which is the line x = 3.
        /// </summary>
        public void MoveTo(RCADPoint pt)
        {
            objC = -objA * pt.X - objB * pt.Y;
        }

    }
    public class RCADPoint
    {
        public double X;
        public double Y;
        public double Z;
        public RCADPoint()
        {
            Set(0, 0, 0);
        }
        /// <summary>
        /// Z becomes 0.
        /// </summary>
        public RCADPoint(double _x, double _y)
        {
            Set(_x, _y);
        }
        public RCADPoint(double _x, double _y, double _z)
        {
            Set(_x, _y, _z);
        }
        public RCADPoint(RCADPoint _pt)
        {
            Set(_pt.X, _pt.Y, _pt.Z);
        }
        /// <summary>
        /// Needs at least two values. A third value, when present, becomes Z, and any further
        /// values are ignored.
        /// </summary>
        public RCADPoint(double[] _ptarr)
        {
            Set(_ptarr[0], _ptarr[1], _ptarr.Length > 2 ? _ptarr[2] : 0);
        }
        public void Set(double _x, double _y)
        {
            Set(_x, _y, 0);
        }
        public void Set(double _x, double _y, double _z)
        {
            X = _x;
            Y = _y;
            Z = _z;
        }
        /// <summary>
        /// Component-wise, so the result can mix the coordinates of both points: Max of (1,5,0) and
        /// (4,2,0) is (4,5,0), and Min below is (1,2,0).
        /// </summary>
        public static RCADPoint Max(RCADPoint _pt1, RCADPoint _pt2)
        {
            return new RCADPoint(System.Math.Max(_pt1.X,_pt2.X),
                                System.Math.Max(_pt1.Y,_pt2.Y),
                                System.Math.Max(_pt1.Z,_pt2.Z));
        }
        public static RCADPoint Min(RCADPoint _pt1, RCADPoint _pt2)
        {
            return new RCADPoint(System.Math.Min(_pt1.X, _pt2.X),
                                System.Math.Min(_pt1.Y, _pt2.Y),
                                System.Math.Min(_pt1.Z, _pt2.Z));
        }
        /// <summary>
        /// Returns a new three-element array on each call, so changing the array does not affect
        /// the point.
        /// </summary>
        public double[] ToArray()
        {
            double[] pta=new double[3];
            pta[0] = X;
            pta[1] = Y;
            pta[2] = Z;
            return pta;
        }

        public void AddVal(double _x, double _y, double _z)
        {
            Set(X+_x, Y+_y, Z+_z);
        }
        /// <summary>
        /// All operators return new points and leave their operands unchanged, unlike Set and
        /// AddVal, which change this point.
        /// </summary>
        public static RCADPoint operator +(RCADPoint _val1, RCADPoint _val2)
        {
            return new RCADPoint(_val1.X + _val2.X, _val1.Y + _val2.Y, _val1.Z + _val2.Z);
        }
        public static RCADPoint operator +(RCADPoint _pt, RCADVector _vec)
        {
            return _pt + _vec.ToPoint();
        }
        public static RCADPoint operator *(RCADPoint _val, double _dval)
        {
            return new RCADPoint(_val.X * _dval, _val.Y * _dval, _val.Z * _dval);
        }
        public static RCADPoint operator *(double _dval, RCADPoint _val)
        {
            return _val * _dval;
        }
        public static RCADPoint operator -(RCADPoint _val1, RCADPoint _val2)
        {
            return new RCADPoint(_val1.X - _val2.X, _val1.Y - _val2.Y, _val1.Z - _val2.Z);
        }
        public static RCADPoint operator -(RCADPoint _pt, RCADVector _vec)
        {
            return _pt - _vec.ToPoint();
        }
        /// <summary>
        /// Division by zero returns null rather than infinities, so callers must check the result.
        /// </summary>
        public static RCADPoint operator /(RCADPoint _val, double _dval)
        {
            if (_dval == 0) return null;
            return _val * (1 / _dval);
        }
        public static RCADPoint operator -(RCADPoint _val)
        {
            return -1 * _val;
        }
        /// <summary>
        /// Reading X on a null point throws NullReferenceException, which the first two blocks
        /// catch to record which side is null. When the comparison itself throws, two nulls are
        /// equal and a single null is not. Coordinates are compared exactly, with no tolerance.
        /// </summary>
        public static bool operator ==(RCADPoint pt1, RCADPoint pt2)
        {
            bool bIsP1NULL=false;
            bool bIsP2NULL=false;
            try
            {
                double dd = pt1.X;
            }
            catch
            {
                bIsP1NULL = true;
            }

            try
            {
                double dd = pt2.X;
            }
            catch
            {
                bIsP2NULL = true;
            }
            try
            {
                return pt1.X == pt2.X && pt1.Y == pt2.Y && pt1.Z == pt2.Z;
            }
            catch 
            {
                return bIsP1NULL ?  bIsP2NULL : false;
            }
        }
        /// <summary>
        /// An object that is not an RCADPoint fails the cast and gives false; a null obj casts to
        /// null, and == then gives false because this is not null.
        /// </summary>
        public override  bool Equals(object obj)
        {
            try
            {
                RCADPoint pt=(RCADPoint)obj;
                return this == pt;
            }
            catch
            {
                return false;  
            }
        }
        public override int GetHashCode()
        {
            // The hash goes by value like equality, so equal points hash alike in hashed collections.
            unchecked
            {
                // The unchecked block lets the multiplication by 397 wrap on overflow instead of
                // throwing in a checked build; each coordinate is folded in turn.
                int h = X.GetHashCode();
                h = (h * 397) ^ Y.GetHashCode();
                h = (h * 397) ^ Z.GetHashCode();
                return h;
            }
        }
        public static bool operator !=(RCADPoint pt1, RCADPoint pt2)
        {
            return !(pt1 == pt2);
        }
        /// <summary>
        /// Each call builds a new point, so callers may change the result freely; UpdateBoundary
        /// uses them as starting values that any real point replaces.
        /// </summary>
        public static RCADPoint NegativeInfinity { get { return new RCADPoint(double.NegativeInfinity, double.NegativeInfinity, double.NegativeInfinity); } }
        public static RCADPoint PositiveInfinity { get { return new RCADPoint(double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity); } }
    }
    public class RCADPointArray
    {
        /// <summary>
        /// Holds RCADPoint objects; ArrayList is untyped, so every read casts.
        /// </summary>
        private ArrayList alPoint;
        private RCADBoundary oBoundary;
        /// <summary>
        /// True while oBoundary matches the points. Every change made through the class clears it
        /// except the indexer setter, which is why + and - clear it themselves after writing
        /// through the indexer.
        /// </summary>
        private bool bBoundaryIsApply;
        public RCADPointArray()
        {
            alPoint = new ArrayList();
            UpdateBoundary();
        }
        /// <summary>
        /// Reads whole x, y, z triples and drops one or two trailing values: seven values give two
        /// points, and the seventh is ignored.
        /// </summary>
        public RCADPointArray(double[] _points)
            : this()
        {
            for (int i = 0; i < _points.Length; i += 3)
            {
                if (i < _points.Length - 2)
                    Add(new RCADPoint(_points[i], _points[i + 1], _points[i + 2]));
                else
                    return;
            }

        }
        /// <summary>
        /// Deep copy: each point is copied, so the two arrays share no point objects.
        /// </summary>
        public RCADPointArray(RCADPointArray _arr)
            : this()
        {
            for (int i = 0; i < _arr.alPoint.Count; i++)
            {
                Add(new RCADPoint((RCADPoint)_arr.alPoint[i]));
            }
        }
        /// <summary>
        /// Folds every point into a box that starts at +∞ for Min and -∞ for Max. An empty array
        /// returns early and leaves the flag unset, so Min stays all +∞, Max stays all -∞, and
        /// LenX, LenY and LenZ come out as -∞.
        /// </summary>
        private void UpdateBoundary()
        {
            oBoundary = new RCADBoundary(RCADPoint.PositiveInfinity,RCADPoint.NegativeInfinity);
            if (Count < 1) return;
            
            for (int i = 0; i < Count; i++)
            {
                RCADPoint pt=(RCADPoint)alPoint[i];
                oBoundary.Max = RCADPoint.Max(oBoundary.Max,pt);
                oBoundary.Min = RCADPoint.Min(oBoundary.Min,pt);
            }
            bBoundaryIsApply = true;
        }
        /// <summary>
        /// Stores a copy, so later changes to the argument do not reach the array.
        /// </summary>
        public void Add(RCADPoint point)
        {
            alPoint.Add(new RCADPoint(point));
            bBoundaryIsApply = false;
        }
        /// <summary>
        /// Flat layout of three values per point, the same layout the double[] constructor reads.
        /// </summary>
        public double[] ToArray()
        {
            double[] pts = new double[3 * alPoint.Count];
            for (int i = 0; i < alPoint.Count; i++)
            {
                ((RCADPoint)alPoint[i]).ToArray().CopyTo(pts, 3*i);

            }
            return pts;
        }
        /// <summary>
        /// Swaps pairs from both ends in place; with an odd count the middle point stays where it
        /// is. The bounds do not change, so the cache stays valid.
        /// </summary>
        public void Reverse()
        {
            RCADPoint pt;
            for (int i = 0; i < alPoint.Count/2 ; i++)
            {
                pt = (RCADPoint)alPoint[i];
                alPoint[i] = alPoint[alPoint.Count - i - 1];
                alPoint[alPoint.Count - i - 1] =(object) pt;
            }
            
        }
        /// <summary>
        /// Translates every stored point in place, unlike the + operator, which returns a shifted
        /// copy.
        /// </summary>
        public void AddVal(double x, double y, double z)
        {
            foreach (RCADPoint item in alPoint)
            {
                item.AddVal(x,y,z);
            }
            bBoundaryIsApply = false;
        }
        public void AddVal(RCADPoint _val)
        {
            foreach(RCADPoint item in alPoint)
            {
                item.AddVal(_val.X,_val.Y,_val.Z);
            }
            bBoundaryIsApply = false;
        }
        /// <summary>
        /// Throws IndexOutOfRangeException outside 0 to Count-1. The getter returns the stored
        /// object itself and the setter stores the given reference without copying, so a point can
        /// end up shared with the caller.
        /// </summary>
        public RCADPoint this[int _pos]
        {
            get
            {
                if( _pos < 0 || _pos > alPoint.Count-1 ) throw new IndexOutOfRangeException("Out of range");
                return (RCADPoint)alPoint[_pos];
            }
            set
            {
                if( _pos < 0 || _pos > alPoint.Count-1 ) throw new IndexOutOfRangeException("Out of range");
                alPoint[_pos] = value;
            }
        }
        public int Count
        {
            get { return alPoint.Count; }
        }
        /// <summary>
        /// Sets that one coordinate on every point; the Z setter, for example, puts all points in
        /// one plane.
        /// </summary>
        public double X
        {
            set
            {
                foreach (RCADPoint item in alPoint)
                {
                    item.X = value;
                }
                bBoundaryIsApply = false;
            }
        }
        public double Y
        {
            set
            {
                foreach (RCADPoint item in alPoint)
                {
                    item.Y = value;
                }
                bBoundaryIsApply = false;
            }
        }
        public double Z
        {
            set
            {
                foreach (RCADPoint item in alPoint)
                {
                    item.Z = value;
                }
                bBoundaryIsApply = false;
            }
        }
        /// <summary>
        /// Works on a copy and returns it, leaving the original array unchanged.
        /// </summary>
        public static RCADPointArray operator + (RCADPointArray _val,RCADPoint _pt)
        {
            RCADPointArray pa=new RCADPointArray(_val);
            for (int i = 0; i < pa.Count; i++)
            {
                pa[i] = pa[i] + _pt;
            }
            pa.bBoundaryIsApply = false;
            return pa;
        }
        public static RCADPointArray operator -(RCADPointArray _val, RCADPoint _pt)
        {
            RCADPointArray pa = new RCADPointArray(_val);
            for (int i = 0; i < pa.Count; i++)
            {
                pa[i] = pa[i] - _pt;
            }
            pa.bBoundaryIsApply = false;
            return pa;
        }
        /// <summary>
        /// Recomputes the box only after a change has cleared the flag, then returns the cached
        /// corner object itself.
        /// </summary>
        public RCADPoint Max
        {
            get
            {
                if (!bBoundaryIsApply)
                {
                    UpdateBoundary();
                }
                return oBoundary.Max;
            }
        }
        public RCADPoint Min
        {
            get
            {
                if (!bBoundaryIsApply)
                {
                    UpdateBoundary();
                }
                return oBoundary.Min;
            }
        }        
        /// <summary>
        /// An index outside the list makes ArrayList throw ArgumentOutOfRangeException.
        /// </summary>
        public void RemoveAt(int idx)
        {
            alPoint.RemoveAt(idx);
            bBoundaryIsApply = false;
        }
        public double LenX
        {
            get { return Max.X - Min.X; }
        }
        public double LenY
        {
            get { return Max.Y - Min.Y; }
        }
        public double LenZ
        {
            get { return Max.Z - Min.Z; }
        }
        /// <summary>
        /// Returns two indices: the point nearest the start and the point nearest the end of one
        /// side of the bounding box. Sides run clockwise, for example TOP from (Min.X, Max.Y) to
        /// (Max.X, Max.Y) and LEFT from (Min.X, Min.Y) up to (Min.X, Max.Y). Nearness is the Length
        /// of the vector from the point to the corner, and on a tie the lower index wins because
        /// the test is strict. An empty array gives null.
        /// </summary>
        public int[] SideIdx(ESide _side)
        {
            int iMinSearch=-1;
            int iMaxSearch=-1;
            if (Count == 0) return null;
            RCADVector vec = new RCADVector();
            if (_side == ESide.TOP)
            {
                vec = new RCADVector(new RCADPoint(Min.X, Max.Y), new RCADPoint(Max.X, Max.Y));
            }
            else if (_side == ESide.RIGHT)
            {
                vec = new RCADVector(new RCADPoint(Max.X, Max.Y), new RCADPoint(Max.X, Min.Y));
            }
            else if (_side == ESide.BOTTOM)
            {
                vec = new RCADVector(new RCADPoint(Max.X, Min.Y), new RCADPoint(Min.X, Min.Y));
            }
            else if (_side == ESide.LEFT)
            {
                vec = new RCADVector(new RCADPoint(Min.X, Min.Y), new RCADPoint(Min.X, Max.Y));
            }
            double dvalmin = double.PositiveInfinity;
            double dvalmax = double.PositiveInfinity;
            for(int i=0 ; i < Count; i++)
            {
                RCADVector lineVec = new RCADVector(this[i],vec.Start);
                double dval=lineVec.Length;

                if (dval < dvalmin)
                {
                    iMinSearch = i;
                    dvalmin = dval;
                }
                lineVec = new RCADVector(this[i], vec.End);
                dval = lineVec.Length;
                if (dval < dvalmax)
                {
                    iMaxSearch = i;
                    dvalmax = dval;
                }
            }
            return new int[] { iMinSearch, iMaxSearch };
        }
        /// <summary>
        /// Returns a copy shifted along X only, so that the middle of its X range lands on xSym.
        /// Example: Min.X 0 and Max.X 4 give a middle of 2, and xSym 10 shifts every point by 8.
        /// </summary>
        public RCADPointArray SymmetryByX(double xSym)
        {
            RCADVector vec = new RCADVector(xSym-0.5*(Min.X+Max.X),0,0);
            return this + vec.ToPoint();
        }
        /// <summary>
        /// Tests each segment between consecutive points, without closing the last point back to
        /// the first. A crossing is kept only when its Length from both segment ends is below the
        /// segment's own Length, so a hit exactly on a vertex, whose Length to the far end equals
        /// the segment Length, is dropped. Z is taken from the segment start. With no hit, or fewer
        /// than two points, the result is null rather than an empty array.
        /// </summary>
        public RCADPointArray LineIntersection(RCADLine lineintersect)
        {
            RCADPointArray res = null;
            for (int i = 0; i < Count - 1; i++)
            {
                RCADVector vec=new RCADVector(this[i],this[i+1]);
                RCADLine line=vec.ToLine();
                double pLen=vec.Length;
                RCADPoint pt=RCADGeom.Intersection(line,lineintersect);
                if (null != pt)
                {
                    pt.Z=this[i].Z;
                    double len1 = new RCADVector(this[i],pt).Length;
                    double len2 = new RCADVector(this[i+1],pt).Length;
                    if (len1 < pLen && len2<pLen)
                    {
                        if (null == res) res = new RCADPointArray();
                        res.Add(pt);
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Rotates each point about the origin through RCADVector.Rotate and writes the rotated End
        /// back into the stored point, which the indexer returns by reference. The box is rebuilt
        /// right away instead of waiting for the flag.
        /// </summary>
        public void RotateXY(double angle)
        {
            RCADPoint ptZeroCenter=new RCADPoint(0,0,0);
            for (int i = 0; i < alPoint.Count; i++)
            {
                RCADVector vec = new RCADVector(ptZeroCenter,this[i]);
                vec.Rotate(angle);
                this[i].X = vec.End.X;
                this[i].Y = vec.End.Y;
                this[i].Z = vec.End.Z;
            }
            UpdateBoundary();
        }
    }
}
