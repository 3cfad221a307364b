using System;
using Autodesk.Revit.Geometry;
using REX.Common.Geometry;
using App.Geometry;

namespace REX.Common.Revit.Geometry
{
    /// <summary>
	/// Класс профиля в рамках дополнения REVit
	/// </summary>

    public class ParamSection : REXSectionParams, IDisposable
    {
        /// <summary>
        /// Трансформация с плоскости чертежа в плоскость грани
        /// </summary>

        private TransformRvt TransformSect;

        /// <summary>
        /// Трансформация с плоскости грани в плоскость чертежа
        /// </summary>

        private TransformRvt TransformFace;

        /// <summary>
        /// По умолчанию инициализирует объект ParamSection.
        /// </summary>

        public ParamSection()
        {
            // Both transforms start as new TransformRvt objects, so the coordinate conversions
            // never get null transforms.
            ClearAll();
        }

        /// <summary>
        /// Инициализирует объект ParamSection.
        /// </summary>
        /// <param name="sectParams">REXSectionParams параметры профиля.</param>
        
        public ParamSection(REXSectionParams sectParams)
        {
            // Contour and Dimens are taken by reference from sectParams, not copied.
            angle = sectParams.angle;
            Contour = sectParams.Contour;
            Dimens = sectParams.Dimens;
            turned = sectParams.turned;
            type = sectParams.type;

            ClearAll();
        }

        /// <summary>
        /// Инициализирует трансформации
        /// </summary>

        public void ClearAll()
        {
            TransformSect = new TransformRvt();
            TransformFace = new TransformRvt();
        }

        /// <summary>
        /// Контур вырезающего контура в системе координат дополнения REVit (преобразованный координаты профиля)
        /// </summary>

        public XYZArray rvtContourLocalCoord
        {
            get
            {
                // Inverse of TransformSect, mapping the contour from the drawing plane into local
                // coordinates.
                return GeometryMath.InverseTransformPoints(rvtContour, TransformSect);
            }
        }

        /// <summary>
        /// Контур вырезающего контура в системе координат грани (преобразованный координаты профиля)
        /// </summary>

        public XYZArray rvtContourFaceCoord
        {
            get
            {
                return GeometryMath.TransformPoints(rvtContour, TransformFace);
            }
        }

        /// <summary>
        /// Контур вырезающего контура
        /// </summary>

        public XYZArray rvtContour
        {
            get
            {
                // A null Contour gives an empty array, so dblContour never returns null.
                if (Contour == null)
                    return new XYZArray();

                return GeometryMath.FromRexList(Contour);
            }
            set
            {
                Contour = GeometryMath.ToRexList(value);
            }
        }

        /// <summary>
        /// Контур вырезающего контура в системе координат дополнения REVit (преобразованный координаты профиля)
        /// </summary>

        public double[] dblContourLocalCoord
        {
            get
            {
                return GeometryMath.ToDoubleArray(GeometryMath.InverseTransformPoints(rvtContour, TransformSect));
            }
        }

        /// <summary>
        /// Контур вырезающего контура в системе координат грани (преобразованный координаты профиля)
        /// </summary>

        public double[] dblContourFaceCoord
        {
            get
            {
                return GeometryMath.ToDoubleArray(GeometryMath.TransformPoints(rvtContour, TransformFace));
            }
        }

        /// <summary>
        /// Контур вырезающего контура
        /// </summary>

        public double[] dblContour
        {
            get
            {
                if (rvtContour != null)
                {
                    return GeometryMath.ToDoubleArray(rvtContour);
                }

                return null;
            }
            set
            {
                Contour = GeometryMath.ToRexList(GeometryMath.ToXYZArray(value));
            }
        }

        /// <summary>
        /// Преобразовать контур вырезающего контура в систему координат дополнения REVit
        /// </summary>
        /// <param name="contour">Координаты контура.</param>
        /// <returns>Возвращает преобразованный контур.</returns>

        public XYZArray rvtConvertLocalCoord(XYZArray contour)
        {
            return GeometryMath.InverseTransformPoints(contour, TransformSect);
        }

        /// <summary>
        /// Преобразовать контур вырезающего контура в систему координат грани
        /// </summary>
        /// <param name="contour">Координаты контура.</param>
        /// <returns>Возвращает преобразованный контур.</returns>

        public XYZArray rvtConvertFaceCoord(XYZArray contour)
        {
            return GeometryMath.TransformPoints(contour, TransformFace);
        }


        /// <summary>
        /// Преобразовать контур вырезающего контура в систему координат дополнения REVit
        /// </summary>
        /// <param name="contour">Координаты контура.</param>
        /// <returns>Возвращает преобразованный контур.</returns>

        public double[] dblConvertLocalCoord(double[] contour)
        {
            // Wrapped in TransformDbl so the flat double-array overload can be used with the same
            // transform.
            TransformDbl trans = new TransformDbl(TransformSect);

            return GeometryMath.InverseTransformPoints(contour, trans);
        }

        /// <summary>
        /// Преобразовать контур вырезающего контура в систему координат грани
        /// </summary>
        /// <param name="contour">Координаты контура.</param>
        /// <returns>Возвращает преобразованный контур.</returns>

        public double[] dblConvertFaceCoord(double[] contour)
        {
            TransformDbl trans = new TransformDbl(TransformFace);

            return GeometryMath.TransformPoints(contour, trans);
        }

        /// <summary>
        /// Трансформации из плоскости чертежа в плоскость грани.
        /// </summary>

        public TransformRvt transformSect
        {
            get
            {
                return TransformSect;
            }
            set
            {
                TransformSect = value;
            }
        }

        /// <summary>
        /// Трансформации из плоскости грани в плоскость чертежа.
        /// </summary>

        public TransformRvt transformFace
        {
            get
            {
                return TransformFace;
            }
            set
            {
                TransformFace = value;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose nulls the transforms; any later coordinate conversion then runs with null
        /// transforms until ClearAll is called again.
        /// </summary>
        public void Dispose()
        {
            TransformSect = null;
            TransformFace = null;

            base.Clear();

            Contour = null;
            Dimens = null;
        }

        #endregion
    }
}
