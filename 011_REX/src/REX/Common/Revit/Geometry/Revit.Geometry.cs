/*
 * Represents a coordinate frame, made of three basis vectors and an origin, in two forms: fixed
 * three-element double arrays marked for by-value unmanaged marshalling, and Revit XYZ objects.
 * GeometryMath converts each form into the other, and each class can also be built from an
 * instance of its own kind. Both default constructors give the identity frame at the global
 * origin. REXElementArc and REXElementLine are built from an existing REXElement: the base
 * constructor receives its family instance, then a private copy step fills the protected members
 * from the source's properties. The arc adds a radius, a side flag, a center and a length on top
 * of that copied data.
 */
using System;
using System.Runtime.InteropServices;
using App.Geometry;

namespace REX.Common.Revit.Geometry
{
    // Класс трансформации системы координат в формате double[3] (аналог IFramePositionStr)
    public class TransformDbl
    {
        // Вектор оси X
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[] BasisX;

        // Вектор оси Y
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[] BasisY;

        // Вектор оси Z
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[] BasisZ;

        // Координаты начала локальной системы в глобальных координатах
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[] Origin;

        /// <summary>
        /// Zeroes all four arrays and then puts a 1 on the diagonal, so BasisX = {1,0,0}, BasisY =
        /// {0,1,0}, BasisZ = {0,0,1} and Origin = {0,0,0}, which is the identity frame.
        /// </summary>
        public TransformDbl()
        {
            BasisX = new double[3];
            BasisY = new double[3];
            BasisZ = new double[3];
            Origin = new double[3];

            for (int i = 0; i < 3; i++)
            {
                BasisX[i] = 0.0;
                BasisY[i] = 0.0;
                BasisZ[i] = 0.0;
                Origin[i] = 0.0;
            }
            BasisX[0] = 1.0;
            BasisY[1] = 1.0;
            BasisZ[2] = 1.0;
        }

        public TransformDbl(TransformRvt transform)
        {
            this.BasisX = GeometryMath.ToDoubleArray(transform.BasisX);
            this.BasisY = GeometryMath.ToDoubleArray(transform.BasisY);
            this.BasisZ = GeometryMath.ToDoubleArray(transform.BasisZ);

            this.Origin = GeometryMath.ToDoubleArray(transform.Origin);
        }

        /// <summary>
        /// Allocates new three-element arrays before copying into them, so this frame does not
        /// share array instances with the source. CopyTo throws ArgumentException if a source array
        /// is longer than three, and it leaves trailing zeros if a source array is shorter.
        /// </summary>
        public TransformDbl(TransformDbl transform)
        {
            this.BasisX = new double[3];
            this.BasisY = new double[3];
            this.BasisZ = new double[3];
            this.Origin = new double[3];

            transform.BasisX.CopyTo(this.BasisX, 0);
            transform.BasisY.CopyTo(this.BasisY, 0);
            transform.BasisZ.CopyTo(this.BasisZ, 0);

            transform.Origin.CopyTo(this.Origin, 0);
        }
    }

    // Класс трансформации системы координат в формате XYZ (аналог IFramePositionStr)
    public class TransformRvt
    {
        // Вектор оси X
        public Autodesk.Revit.Geometry.XYZ BasisX;

        // Вектор оси Y
        public Autodesk.Revit.Geometry.XYZ BasisY;

        // Вектор оси Z
        public Autodesk.Revit.Geometry.XYZ BasisZ;

        // Координаты начала локальной системы в глобальных координатах
        public Autodesk.Revit.Geometry.XYZ Origin;

        public TransformRvt()
        {
            this.BasisX = new Autodesk.Revit.Geometry.XYZ(1.0, 0.0, 0.0);
            this.BasisY = new Autodesk.Revit.Geometry.XYZ(0.0, 1.0, 0.0);
            this.BasisZ = new Autodesk.Revit.Geometry.XYZ(0.0, 0.0, 1.0);

            this.Origin = new Autodesk.Revit.Geometry.XYZ(0.0, 0.0, 0.0);
        }

        /// <summary>
        /// The reverse of the array-based constructor in TransformDbl: each double[3] is turned
        /// into an XYZ through GeometryMath.ToXYZ.
        /// </summary>
        public TransformRvt(TransformDbl transform)
        {
            BasisX = GeometryMath.ToXYZ(transform.BasisX);
            BasisY = GeometryMath.ToXYZ(transform.BasisY);
            BasisZ = GeometryMath.ToXYZ(transform.BasisZ);

            Origin = GeometryMath.ToXYZ(transform.Origin);
        }

        /// <summary>
        /// Builds new XYZ objects from the source vectors instead of assigning the same references
        /// to this frame.
        /// </summary>
        public TransformRvt(TransformRvt transform)
        {
            BasisX = new Autodesk.Revit.Geometry.XYZ(transform.BasisX);
            BasisY = new Autodesk.Revit.Geometry.XYZ(transform.BasisY);
            BasisZ = new Autodesk.Revit.Geometry.XYZ(transform.BasisZ);

            Origin = new Autodesk.Revit.Geometry.XYZ(transform.Origin);
        }

    }

    /// <summary>
    /// Arc element built from a generic REXElement, with arc-specific geometry stored in its own
    /// fields.
    /// </summary>
    public class REXElementArc : REXElement
    {
        // Радиус дуги
        public double radius;

        // Внутренняя ли поверхность петли
        public bool sideOrient;

        // Координаты центра
        private Autodesk.Revit.Geometry.XYZ cPoint;
        private double length;

        //constructor
        public REXElementArc(REXElement element) : base(element.familyInst)
        {
            // The arc fields are set before CopyElementData runs, and that method never touches
            // them. After construction, length and radius are therefore 0, sideOrient is false and
            // the center is a default XYZ until they are assigned.
            this.length = 0.0;
            this.cPoint = new Autodesk.Revit.Geometry.XYZ();

            this.radius = 0.0;
            this.sideOrient = false;

            CopyElementData(element);
        }

        // Длина дуги
        public override double Length
        {
            get
            {
                return this.length;
            }
            set
            {
                this.length = value;
            }
        }

        // свойства
        public Autodesk.Revit.Geometry.XYZ rvtCenterPoint
        {
            get
            {
                return this.cPoint;
            }
            set
            {
                this.cPoint = value;
            }
        }

        /// <summary>
        /// The getter converts cPoint again on every read. To move the center, assign a whole array
        /// through the setter, which replaces cPoint with a new XYZ.
        /// </summary>
        public double[] dblCenterPoint
        {
            get
            {
                return GeometryMath.ToDoubleArray(this.cPoint);
            }
            set
            {
                this.cPoint = GeometryMath.ToXYZ(value);
            }
        }

        /// <summary>
        /// Takes the box, end points, transform, section dimensions, element and curve types, and
        /// family instance exactly as the source's properties return them.
        /// </summary>
        private void CopyElementData(REXElement source)
        {
            //завершение трансформации элемента
            m_Box = source.rvtBox;
            m_EndPoint = source.rvtEndPoint;
            m_StartPoint = source.rvtStartPoint;

            m_transform = source.rvtTransform;

            m_sectionBase = source.sectionBase;
            m_sectionLong = source.sectionLong;
            m_sectionTop = source.sectionTop;
            m_sectionWidth = source.sectionWidth;

            this.m_typeElement = source.typeElement;
            this.m_typeCurveObj = source.typeCurveObj;
            this.m_familyInst = source.familyInst;
        }
    }
    
    /// <summary>
    /// Line element that carries only the data copied from the source element and adds no geometry
    /// of its own.
    /// </summary>
    public class REXElementLine : REXElement
    {
        //constructor
        public REXElementLine(REXElement element) : base(element.familyInst)
        {
            CopyElementData(element);
        }

        /// <summary>
        /// Copies the same set of members as REXElementArc.CopyElementData. A member added to
        /// REXElement carries over to both derived types only if it is added in both methods.
        /// </summary>
        private void CopyElementData(REXElement source)
        {
            //завершение трансформации элемента
            m_Box = source.rvtBox;
            m_EndPoint = source.rvtEndPoint;
            m_StartPoint = source.rvtStartPoint;
            
            m_transform = source.rvtTransform;
            
            m_sectionBase = source.sectionBase;
            m_sectionLong = source.sectionLong;
            m_sectionTop = source.sectionTop;
            m_sectionWidth = source.sectionWidth;

            this.m_typeElement = source.typeElement;
            this.m_typeCurveObj = source.typeCurveObj;
            this.m_familyInst = source.familyInst;
        }
    }
}
