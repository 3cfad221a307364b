/*
 * Models a vector by its start and end points plus the cached difference End − Start, with
 * scaling, sums, unit and normal vectors, dot and cross products, projection, rotation and a
 * counterclockwise angle. Normal, ToLine, the angle and Rotate work in the XY plane, and ToLine
 * produces the A, B, C line that projection along a direction hands to RCADGeom.Intersection.
 */
using System;


namespace Rcad.Common
{
    /// <summary>
    /// Класс: ВЕКТОР +Начальная точка +Конечная точка
    /// </summary>
    public class RCADVector
    {
        public RCADPoint Start;
        public RCADPoint End;
        /// <summary>
        /// Holds End − Start. X, Y, Z, Length, the products and the operators read this field
        /// rather than Start and End, and only the constructors and Rotate set it, so assigning
        /// Start or End directly leaves it as it was.
        /// </summary>
        private RCADPoint components;

        public RCADVector() { Start = new RCADPoint(); End = new RCADPoint(); components = new RCADPoint(); }
        public RCADVector(RCADPoint _pStart, RCADPoint _pEnd) { Start = new RCADPoint(_pStart); End = new RCADPoint(_pEnd); components = new RCADPoint(End - Start); }
        /// <summary>
        /// This and the next two constructors anchor the vector at the origin, so End equals the
        /// given components.
        /// </summary>
        public RCADVector(RCADPoint _pVal) { components = new RCADPoint(_pVal); End = new RCADPoint(components); Start = new RCADPoint(0, 0, 0); }
        public RCADVector(double[] _ptarr) { components = new RCADPoint(_ptarr); End = new RCADPoint(components); Start = new RCADPoint(0, 0, 0); }
        public RCADVector(double _x, double _y, double _z)  {  components = new RCADPoint(_x, _y, _z); End = new RCADPoint(components); Start = new RCADPoint(0,0,0); }
        public RCADVector(RCADVector _vec) : this(_vec.Start, _vec.End) { }
        
        // Получение свойств
        public double                   X       { get { return components.X; } }
        public double                   Y       { get { return components.Y; } }
        public double                   Z       { get { return components.Z; } }
        public double                   Length  { get { return Math.Sqrt(components.X * components.X + components.Y * components.Y + components.Z * components.Z); } }
        public RCADVector               Unitary { get { return new RCADVector(components / Length); } }
        /// <summary>
        /// Swaps X and Y and negates the new Y, turning the XY part by −90° with Z kept, then
        /// normalizes: (3,0,0) gives (0,−1,0).
        /// </summary>
        public RCADVector               Normal  { get { RCADVector _normal = new RCADVector(components.Y, -components.X, components.Z);  return _normal.Unitary; } }

        // Преобразования
        public double[]                 ToArray() { return components.ToArray(); }
        public RCADPoint                ToPoint() { return components; }

        // Реализация операций класса
        public static RCADVector        operator + (RCADVector _val1, RCADVector _val2) { return new RCADVector(_val1.Start, _val1.End + _val2.ToPoint());  }
        public static RCADVector        operator - (RCADVector _val1, RCADVector _val2) { return new RCADVector(_val1.Start, _val1.End - _val2.ToPoint()); }
        /// <summary>
        /// Scaling keeps Start and moves End to Start + d·components: Start (1,1), End (3,1) and d
        /// = 3 give End (3,1) + 2·(2,0) = (7,1).
        /// </summary>
        public static RCADVector        operator * (RCADVector _val, double _dval) { return new RCADVector(_val.Start, _val.End + (_dval - 1) * _val.ToPoint());  }
        public static RCADVector        operator * (double _dval, RCADVector _val) { return _val * _dval;  }
        /// <summary>
        /// Returns null for a zero divisor; otherwise it divides Start as well as End, so unlike *
        /// the vector's position changes too.
        /// </summary>
        public static RCADVector        operator / (RCADVector _val, double _dval) { if (_dval == 0) return null;  return new RCADVector(_val.Start / _dval, _val.End / _dval);  }
        public static RCADVector        operator - (RCADVector _val)  { return ((-1) * _val); }

        // Преобразования
        public RCADLine  ToLine()  {   double A =  Normal.components.X;  
                                       // A and B come from the unit normal, and C is chosen so
                                       // that Start satisfies Ax + By + C = 0, giving the infinite
                                       // XY line that carries the vector.
                                       double B =  Normal.components.Y;  
	                                   double C = -A * Start.X - B * Start.Y;
	                                   return new RCADLine(A, B, C);   }
        
        /// <summary>
        /// The length of Start→pt along the unit direction is stepped off from Start, giving the
        /// foot of the perpendicular: Start (0,0), End (4,0) and pt (1,3) give 1 and so (1,0).
        /// </summary>
        public RCADPoint Project( RCADPoint _pt)    {   double dLength = ProductScalar(new RCADVector(Start, _pt), Unitary);
                                                        return Start + dLength * Unitary;   }

        public RCADPoint Project(RCADPoint pt, RCADVector direction) 
        {
            // A line along direction, moved to pt, is intersected with this vector's line, which
            // projects pt parallel to direction.
            RCADLine _tLine =   direction.ToLine();
                     _tLine.MoveTo(pt);
            return RCADGeom.Intersection(_tLine, this.ToLine());
        }

        // Скалярное и векторное произведение векторов, угол между векторами
        public static double      ProductScalar(RCADVector _U, RCADVector _V) { return _U.X * _V.X + _U.Y * _V.Y + _U.Z * _V.Z; }
        public double             ProductScalar(RCADVector _U)          { return ProductScalar(this, _U); }
        public static RCADVector  ProductVector(RCADVector _U, RCADVector _V) { return new RCADVector(_U.Y * _V.Z - _U.Z * _V.Y, -(_U.X * _V.Z - _U.Z * _V.X), _U.X * _V.Y - _U.Y * _V.X); }
        public RCADVector         ProductVector(RCADVector _U)          { return ProductVector(this, _U); }
        public double             Angle()                               { return Angle(new RCADVector(1, 0, 0), this);  }
        public double             Angle(RCADVector _U)                  { return Angle(_U, this);  }

        public static double      Angle(RCADVector _U, RCADVector _V)
        {   double _sp = ProductScalar(_U, _V);
            // Rounding can push _tsp slightly outside [-1, 1]; such values are treated as the
            // bounds so the square root below is never taken of a negative number.
            double _tsp = _sp / (_U.Length * _V.Length);
            // arctan(−x/√(1−x²)) + π/2 equals arccos x, so _t ends up as the unsigned angle in [0,
            // π].
            double _t;

            // по формуле arctg(x) = arctg(-x) + pi/2   -.5*pi <= x< .5*pi
            if (_tsp >= 1)
                _t = 0;
            else if (_tsp <= -1)
                _t = Math.PI;
            else
                _t = Math.Atan(-_tsp / Math.Sqrt(1 - _tsp * _tsp)) + 2 * Math.Atan(1);

            //Округление, чтобы углы получались более чистые
            if (Math.Abs(_t - Math.PI / 2) < 0.001)
                _t = Math.PI / 2;
            if (Math.Abs(_t - Math.PI) < 0.001)
                _t = Math.PI;

            // The sign of the cross product's Z picks the turn: positive keeps _t, otherwise 2π −
            // _t is returned. U = (1,0,0) and V = (0,−1,0) give π/2 and then 3π/2; parallel
            // vectors have Z = 0 and give 2π, not 0.
            RCADVector _vpr = ProductVector(_U, _V);

            if (_vpr.Z > 0)
                return _t;
            else
                return 2 * Math.PI - _t;
        }        

        // Получение середины вектора
        public RCADPoint          Mid   { get { return Start + (0.5 * this); } }


        // Поворот вектора
        public void Rotate( double angle)
        {
            // Turns End about Start by angle radians counterclockwise in XY, keeping End.Z and
            // Start: Start (0,0), End (1,0) and angle π/2 give End (0,1).
            End = new RCADPoint((End.X - Start.X) * Math.Cos(angle) - (End.Y - Start.Y) * Math.Sin(angle) + Start.X,
                                (End.X - Start.X) * Math.Sin(angle) + (End.Y - Start.Y) * Math.Cos(angle) + Start.Y,
                                End.Z);
            components   = new RCADPoint(End - Start);
        }
        
    }
}
