using System;
using System.Collections.Generic;

namespace App.Geometry
{
    // ============================================================
    // Математические функции
    // ============================================================
    static class GeometryMath
    {
        /// <summary>
        /// This is a shared, mutable threshold used by every comparison in the class. Changing it
        /// affects all callers at once.
        /// </summary>
        public static double Tolerance = 0.005;

        /// <summary>
        /// Функция сравнения двух чисел a и b с учетом точности Tolerance
        /// </summary>
        /// <param name="a">число a</param>
        /// <param name="b">число b</param>
        /// <returns>true если числа равны с учетом точности Tolerance</returns>
       
        public static bool AreEqual(double a, double b)
        {
            // This is a strict comparison, so a difference of exactly Tolerance counts as unequal.
            return Math.Abs(a - b) < GeometryMath.Tolerance;
        }

        /// <summary>
        /// Функция сравнения числа и нуля с учетом погрешности
        /// </summary>
        /// <param name="a">число a</param>

        public static bool IsZero(double a)
        {
            return GeometryMath.AreEqual(a, 0);
        }

        /// <summary>
        /// Проверка является ли строка а числом
        /// </summary>
        public static bool IsNumber(string a)
        {
            double output = 0;
            // The UI culture's separator is used both here and in NormalizeDecimal, so "1.5" and
            // "1,5" both parse.
            System.Globalization.NumberFormatInfo ni = ResourceCultures.CultureResources.GetSystemUiCulture().NumberFormat;
            if (double.TryParse(GeometryMath.NormalizeDecimal(a), System.Globalization.NumberStyles.Number,
                ni, out output))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Преобразование строки в корректный формат чисел
        /// </summary>
        public static string NormalizeDecimal(string a)
        {
            string output = "";
            System.Globalization.NumberFormatInfo ni = ResourceCultures.CultureResources.GetSystemUiCulture().NumberFormat;
            for (int i = 0; i < a.Length; i++)
            {
                string ss = a.Substring(i, 1);
                // Both comma and dot become the culture's decimal separator. Thousands separators
                // are therefore also turned into decimals.
                if ((ss == ",") || (ss == "."))
                {
                    ss = ni.NumberDecimalSeparator;
                }
                output = output.Insert(output.Length, ss);
            }
            return output;
        }

        /// <summary>
        /// Сортировка массива быстрая
        /// </summary>

        public static void SortArray(ref double[] aaa)
        {
            GeometryMath.QuickSort(ref aaa, aaa.GetLowerBound(0),
aaa.GetUpperBound(0));
        }

        /// <summary>
        /// Сортировка массива быстрая
        /// </summary>

        private static void QuickSort(ref double[] array, int left, int right)
        {
            int i = left, j = right;
            // The first element is the pivot. An empty array throws at this read, because the
            // lower bound exceeds the upper.
            double middle = array[left];
            do
            {
                while (array[i] < middle)
                {
                    i++;
                }
                while (middle < array[j])
                {
                    j--;
                }
                if (i <= j)
                {
                    double buffer = array[i];
                    array[i] = array[j];
                    array[j] = buffer;
                    i++;
                    j--;
                }
            } while (i <= j);
            if (left < j)
            {
                GeometryMath.QuickSort(ref array, left, j);
            }
            if (i < right)
            {
                GeometryMath.QuickSort(ref array, i, right);
            }
        }

        /// <summary>
        /// Сортировка массива 
        /// </summary>

        public static void SortMatrixColumns(ref double[,] arr, int ind)
        {
            GeometryMath.QuickSortColumns(ref arr, ind,
                arr.GetLowerBound(1), arr.GetUpperBound(1));
        }

        /// <summary>
        /// Сортировка массива 
        /// </summary>

        private static void QuickSortColumns(ref double[,] arr, int ind, int left, int right)
        {
            int i = left, j = right;
            // Columns are sorted by the values in row ind. Whole columns are swapped, so the other
            // rows stay aligned with their key.
            double middle = arr[ind, left];
            do
            {
                while (arr[ind, i] < middle)
                {
                    i++;
                }
                while (middle < arr[ind, j])
                {
                    j--;
                }
                if (i <= j)
                {
                    for (int k = arr.GetLowerBound(0); k <= arr.GetUpperBound(0); k++)
                    {
                        double buffer = arr[k, i];
                        arr[k, i] = arr[k, j];
                        arr[k, j] = buffer;
                    }
                    i++;
                    j--;
                }
            } while (i <= j);
            if (left < j)
            {
                GeometryMath.QuickSortColumns(ref arr, ind, left, j);
            }
            if (i < right)
            {
                GeometryMath.QuickSortColumns(ref arr, ind, i, right);
            }
        }

        /// <summary>
        /// Метод, возвращающий расстояние между двумя точками, представленными массивами a и b
        /// </summary>

        public static double Distance(double[] a, double[] b)
        {
            double ss1 = (a[0] - b[0]);
            double ss2 = (a[1] - b[1]);
            double ss3 = (a[2] - b[2]);
            return Math.Sqrt(ss1 * ss1 + ss2 * ss2 + ss3 * ss3);
        }

        /// <summary>
        /// Метод возвращает расстояние между двумя точками
        /// </summary>
        public static double Distance(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2)
        {
            double ss1 = (p1.X - p2.X);
            double ss2 = (p1.Y - p2.Y);
            double ss3 = (p1.Z - p2.Z);
            return Math.Sqrt(ss1 * ss1 + ss2 * ss2 + ss3 * ss3);
        }

        /// <summary>
        /// Модуль массива a 
        /// </summary>
        public static double Length(double[] a)
        {
            double xx1 = a[0];
            double yy1 = a[1];
            double zz1 = a[2];
            return Math.Sqrt(xx1 * xx1 + yy1 * yy1 + zz1 * zz1);
        }

        /// <summary>
        /// Модуль вектора a 
        /// </summary>
        public static double Length(Autodesk.Revit.Geometry.XYZ a)
        {
            double xx1 = a.X;
            double yy1 = a.Y;
            double zz1 = a.Z;
            return Math.Sqrt(xx1 * xx1 + yy1 * yy1 + zz1 * zz1);
        }

        /// <summary>
        /// угол между векторами a и b 
        /// </summary>
        public static double AngleBetween(double[] a, double[] b)
        {
            double mod1 = GeometryMath.Length(a);
            double mod2 = GeometryMath.Length(b);
            double acos = 1;
            // A zero-length vector gives acos(1), so the angle is 0 instead of NaN.
            if (mod1 * mod2 > 0)
            {
                // Rounding can push the ratio slightly past ±1, which makes Math.Acos return NaN.
                acos = GeometryMath.Dot(a, b) / (mod1 * mod2);
            }
            return Math.Acos(acos);

        }

        /// <summary>
        /// угол между векторами a и b 
        /// </summary>
        public static double AngleBetween(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            double mod1 = GeometryMath.Length(a);
            double mod2 = GeometryMath.Length(b);
            double acos = 1;
            if (mod1 * mod2 > 0)
            {
                acos = GeometryMath.Dot(a, b) / (mod1 * mod2);
            }
            return Math.Acos(acos);

        }

        /// <summary>
        /// Cosine of the angle between vectors a and b (1 when either has zero length).
        /// </summary>
        public static double CosAngle(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            double mod = GeometryMath.Length(a) * GeometryMath.Length(b);
            return mod > 0 ? GeometryMath.Dot(a, b) / mod : 1;
        }

        /// <summary>
        /// Метод, возвращающий разность векторов (точек) a и b
        /// </summary>
        public static double[] Subtract(double[] a, double[] b)
        {
            double xx1 = a[0] - b[0];
            double yy1 = a[1] - b[1];
            double zz1 = a[2] - b[2];

            // Components under Tolerance are set to exact zero. Later exact-zero checks in the
            // line and segment helpers depend on this.
            if (Math.Abs(xx1) < GeometryMath.Tolerance)
            {
                xx1 = 0;
            }
            if (Math.Abs(yy1) < GeometryMath.Tolerance)
            {
                yy1 = 0;
            }
            if (Math.Abs(zz1) < GeometryMath.Tolerance)
            {
                zz1 = 0;
            }

            return new double[] { xx1, yy1, zz1 };
        }

        /// <summary>
        /// Метод, возвращающий разность векторов (точек) a и b
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ Subtract(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {

            double xx1 = a.X - b.X;
            double yy1 = a.Y - b.Y;
            double zz1 = a.Z - b.Z;

            if (Math.Abs(xx1) < GeometryMath.Tolerance)
            {
                xx1 = 0;
            }
            if (Math.Abs(yy1) < GeometryMath.Tolerance)
            {
                yy1 = 0;
            }
            if (Math.Abs(zz1) < GeometryMath.Tolerance)
            {
                zz1 = 0;
            }

            return new Autodesk.Revit.Geometry.XYZ(xx1, yy1, zz1);
        }

        /// <summary>
        /// Метод, возвращающий i-тую точку представленную массивом a
        /// </summary>
        public static double[] GetPoint(double[] a, int i)
        {
            if (a.GetLength(0) > 0)
            {
                int count = (a.GetLength(0) + 1) / 3;
                if ((i >= 0) && (i < count))
                {
                    double xx = a[i * 3];
                    double yy = a[i * 3 + 1];
                    double zz = a[i * 3 + 2];
                    return new double[] { xx, yy, zz };
                }
            }
            return null;
        }

        /// <summary>
        /// Метод, возвращающий сумму векторов a и b
        /// </summary>
        public static double[] Add(double[] a, double[] b)
        {
            double xx1 = a[0] + b[0];
            double yy1 = a[1] + b[1];
            double zz1 = a[2] + b[2];

            return new double[] { xx1, yy1, zz1 };
        }

        /// <summary>
        /// Метод, возвращающий сумму векторов a и b
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ Add(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            double xx1 = a.X + b.X;
            double yy1 = a.Y + b.Y;
            double zz1 = a.Z + b.Z;

            return new Autodesk.Revit.Geometry.XYZ(xx1, yy1, zz1);
        }

        /// <summary>
        /// Метод, возвращающий результат умножения вектора a на скаляр m
        /// </summary>
        public static double[] Scale(double[] a, double m)
        {
            double xx1 = a[0] * m;
            double yy1 = a[1] * m;
            double zz1 = a[2] * m;

            return new double[] { xx1, yy1, zz1 };
        }

        /// <summary>
        /// Метод, возвращающий результат умножения вектора a на скаляр m
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ Scale(Autodesk.Revit.Geometry.XYZ a, double m)
        {
            double xx1 = a.X * m;
            double yy1 = a.Y * m;
            double zz1 = a.Z * m;

            return new Autodesk.Revit.Geometry.XYZ(xx1, yy1, zz1);
        }

        /// <summary>
        /// Векторное произведение векторов a и b
        /// </summary>
        public static double[] Cross(double[] a, double[] b)
        {
            double xx1 = a[1] * b[2] - a[2] * b[1];
            double yy1 = a[2] * b[0] - a[0] * b[2];
            double zz1 = a[0] * b[1] - a[1] * b[0];

            return new double[] { xx1, yy1, zz1 };
        }

        /// <summary>
        /// Векторное произведение векторов a и b
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ Cross(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            double xx1 = a.Y * b.Z - a.Z * b.Y;
            double yy1 = a.Z * b.X - a.X * b.Z;
            double zz1 = a.X * b.Y - a.Y * b.X;

            return new Autodesk.Revit.Geometry.XYZ(xx1, yy1, zz1);
        }

        /// <summary>
        /// Скалярное произведение векторов a и b
        /// </summary>
        public static double Dot(double[] a, double[] b)
        {
            return (a[0] * b[0] + a[1] * b[1] + a[2] * b[2]);
        }

        /// <summary>
        /// Cкалярное произведение векторов a и b
        /// </summary>
        public static double Dot(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            return (a.X * b.X + a.Y * b.Y + a.Z * b.Z);
        }

        /// <summary>
        /// Метод, возвращающий единичный вектор на основе вектора а 
        /// </summary>
        public static double[] Normalize(double[] a)
        {
            double mod = GeometryMath.Length(a);
            // A zero vector returns a zero vector, not NaN. Callers then see directions whose dot
            // product is 0.
            if (mod != 0)
            {
                double xx = a[0] / mod;
                double yy = a[1] / mod;
                double zz = a[2] / mod;
                return new double[] { xx, yy, zz };
            }
            return new double[3];
        }

        /// <summary>
        /// Метод, возвращающий единичный вектор на основе вектора а 
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ Normalize(Autodesk.Revit.Geometry.XYZ a)
        {
            double mod = GeometryMath.Length(a);
            if (mod != 0)
            {
                double xx = a.X / mod;
                double yy = a.Y / mod;
                double zz = a.Z / mod;
                return new Autodesk.Revit.Geometry.XYZ(xx, yy, zz);
            }
            return new Autodesk.Revit.Geometry.XYZ(0, 0, 0);
        }
        #region Трансформации
        /// <summary>
        /// Метод, возвращающий матрицу трансформации(поворота) из текущей системы координат в систему координат, 
        /// построенную относительно точки basePoint и вектора нормали fNormale
        /// </summary>
        public static REX.Common.Revit.Geometry.TransformRvt BuildTransform(Autodesk.Revit.Geometry.XYZ basePoint, Autodesk.Revit.Geometry.XYZ fNormale)
        {
            // The plane through basePoint is written as a*x + b*y + c*z + d = 0, with (a, b, c) =
            // fNormale.
            double d = GeometryMath.PlaneOffset(basePoint, fNormale);
            double a = fNormale.X;
            double b = fNormale.Y;
            double c = fNormale.Z;

            // A second point on the plane is found one unit off basePoint in X and Y, with z
            // solved from the plane equation. This gives an in-plane X axis.
            double xC = basePoint.X + 1;
            double yC = basePoint.Y + 1;
            double zC = 0;
            Autodesk.Revit.Geometry.XYZ vC;
            // When the normal is nearly horizontal, z cannot be solved from the plane equation, so
            // world Z is used as the X axis instead. World Z lies in a vertical plane.
            if (Math.Abs(c) > GeometryMath.Tolerance)
            {
                zC = -((double)(a * xC + b * yC + d) / (double)c);
                vC = new Autodesk.Revit.Geometry.XYZ(xC - basePoint.X, yC - basePoint.Y, zC - basePoint.Z);
            }
            else
            {
                vC = new Autodesk.Revit.Geometry.XYZ(0, 0, 1);
            }

            // The Y axis is normal × X, which makes the frame right-handed with Z along the
            // normal.
            Autodesk.Revit.Geometry.XYZ vYY = GeometryMath.Cross(fNormale, vC);

            REX.Common.Revit.Geometry.TransformRvt t = new REX.Common.Revit.Geometry.TransformRvt();

            // All three axes are normalised here, so callers may pass a normal that is not a unit
            // vector.
            t.BasisX = GeometryMath.Normalize(vC);
            t.BasisY = GeometryMath.Normalize(vYY);
            t.BasisZ = GeometryMath.Normalize(fNormale);
            t.Origin = basePoint;
            return t;

        }

        /// <summary>
        /// Метод, возвращающий матрицу трансформации(поворота) из текущей системы координат в систему координат, 
        /// построенную относительно точки basePoint и вектора нормали fNormale
        /// </summary>
        public static REX.Common.Revit.Geometry.TransformDbl BuildTransform(double[] basePoint, double[] fNormale)
        {
            double d = GeometryMath.PlaneOffset(basePoint, fNormale);
            double a = fNormale[0];
            double b = fNormale[1];
            double c = fNormale[2];

            double xC = basePoint[0] + 1;
            double yC = basePoint[1] + 1;
            double zC = 0;
            double[] vC;
            // This is the same construction as the Revit overload, on x, y, z arrays.
            if (Math.Abs(c) > GeometryMath.Tolerance)
            {
                zC = -((a * xC + b * yC + d) / c);
                vC = GeometryMath.MakeVector(xC - basePoint[0], yC - basePoint[1], zC - basePoint[2]);
            }
            else
            {
                vC = new double[] { 0, 0, 1 };
            }

            double[] vYY = GeometryMath.Cross(fNormale, vC);

            REX.Common.Revit.Geometry.TransformDbl t = new REX.Common.Revit.Geometry.TransformDbl();

            t.BasisX = GeometryMath.Normalize(vC);
            t.BasisY = GeometryMath.Normalize(vYY);
            t.BasisZ = GeometryMath.Normalize(fNormale);
            t.Origin = basePoint;
            return t;

        }

        /// <summary>
        /// Поиск плоской грани экземпляра семейства, нормаль которой перпендикулярна вектору normal
        /// </summary>
        public static Autodesk.Revit.Geometry.PlanarFace FindPlanarFaceAlong(Autodesk.Revit.Elements.FamilyInstance instance, Autodesk.Revit.Geometry.XYZ normal)
        {
            Autodesk.Revit.Geometry.Options opt = new Autodesk.Revit.Geometry.Options();
            opt.DetailLevel = Autodesk.Revit.Geometry.Options.DetailLevels.Fine;
            opt.ComputeReferences = true;

            // The instance's own solids are in model coordinates. Solids reached through an
            // Instance are in symbol coordinates, which is why the direction is converted below.
            Autodesk.Revit.Geometry.Element element = instance.get_Geometry(opt);
            // A copy is used so the caller's vector is not changed.
            Autodesk.Revit.Geometry.XYZ norm = new Autodesk.Revit.Geometry.XYZ(normal);

            foreach (Autodesk.Revit.Geometry.GeometryObject geomObj in element.Objects)
            {
                Autodesk.Revit.Geometry.Solid sol = geomObj as Autodesk.Revit.Geometry.Solid;
                if (sol != null)
                {
                    foreach (Autodesk.Revit.Geometry.Face f in sol.Faces)
                    {
                        Autodesk.Revit.Geometry.PlanarFace planarFace = f as Autodesk.Revit.Geometry.PlanarFace;
                        if (planarFace != null)
                        {
                            double value = GeometryMath.DotProduct(norm, planarFace.Normal);
                            // A zero dot product within Tolerance means the face normal is
                            // perpendicular to the given direction. The first such face found is
                            // returned.
                            if (IsZero(value))
                            {
                                return planarFace;
                            }
                        }
                    }
                }

                Autodesk.Revit.Geometry.Instance instanceObj = geomObj as Autodesk.Revit.Geometry.Instance;
                if (instanceObj != null)
                {
                    // Only the rotation part of the instance transform is kept, with origin zero,
                    // so that a direction rather than a point is carried into symbol coordinates.
                    REX.Common.Revit.Geometry.TransformRvt t = new REX.Common.Revit.Geometry.TransformRvt();
                    t.BasisX = instanceObj.Transform.BasisX;
                    t.BasisY = instanceObj.Transform.BasisY;
                    t.BasisZ = instanceObj.Transform.BasisZ;
                    t.Origin = new Autodesk.Revit.Geometry.XYZ(0, 0, 0);
                    // The inverse transform projects the model direction onto the symbol axes.
                    // This is only a true inverse when those axes are orthonormal.
                    Autodesk.Revit.Geometry.XYZ normFromInst = GeometryMath.InverseTransformPoint(norm, t);

                    foreach (Autodesk.Revit.Geometry.GeometryObject geomObj1 in instanceObj.SymbolGeometry.Objects)
                    {
                        sol = geomObj1 as Autodesk.Revit.Geometry.Solid;
                        if (sol != null)
                        {
                            foreach (Autodesk.Revit.Geometry.Face f in sol.Faces)
                            {
                                Autodesk.Revit.Geometry.PlanarFace planarFace2 = f as Autodesk.Revit.Geometry.PlanarFace;

                                if (planarFace2 != null)
                                {
                                    double value = GeometryMath.DotProduct(normFromInst, planarFace2.Normal);
                                    if (IsZero(value))
                                    {
                                        return planarFace2;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The result is null when no planar face qualifies, including when the geometry holds
            // no solids.
            return null;
        }

        /// <summary>
        /// Поиск плоской грани экземпляра семейства, нормаль которой перпендикулярна оси Z
        /// </summary>
        public static Autodesk.Revit.Geometry.PlanarFace FindUpFace(Autodesk.Revit.Elements.FamilyInstance rst)
        {
            // World Z is the reference, so the face returned is one whose normal lies horizontal,
            // not one facing up.
            Autodesk.Revit.Geometry.XYZ normal = new Autodesk.Revit.Geometry.XYZ(0, 0, 1);
            return GeometryMath.FindPlanarFaceAlong(rst, normal);
        }
        /// <summary>
        /// Метод, возвращающий массив, полученный трансформированием массива точек, источника используемого текущую систему координат,
        /// в точки новой системы координат, построенной на основе матрицы трансформации t
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZArray TransformPoints(Autodesk.Revit.Geometry.XYZArray array, REX.Common.Revit.Geometry.TransformRvt t)
        {
            Autodesk.Revit.Geometry.XYZArray resPoints = new Autodesk.Revit.Geometry.XYZArray();
            for (int i = 0; i < array.Size; i++)
            {
                Autodesk.Revit.Geometry.XYZ temp = GeometryMath.TransformPoint(array[i], t);
                resPoints.Append(temp);
            }
            return resPoints;
        }

        /// <summary>
        /// Метод, возвращающий массив, полученный трансформированием массива точек, источника используемого текущую систему координат,
        /// переведенный в number формат, в точки новой системы координат, построенной на основе матрицы трансформации t
        /// </summary>
        public static double[] TransformPoints(double[] p, REX.Common.Revit.Geometry.TransformDbl t)
        {
            double[] temp = new double[3];
            double[] resPoints = new double[p.Length];
            for (int i = 0; i < p.Length; i++)
            {
                temp[0] = p[i]; i++;
                temp[1] = p[i]; i++;
                temp[2] = p[i];
                // temp is replaced by a new array each pass, so writing it into resPoints does not
                // alias earlier vertices.
                temp = GeometryMath.TransformPoint(temp, t);
                // After the two increments, i points at the z slot, so i - 2 and i - 1 are the x
                // and y slots of the same vertex.
                resPoints[i - 2] = temp[0];
                resPoints[i - 1] = temp[1];
                resPoints[i] = temp[2];
            }
            return resPoints;
        }

        /// <summary>
        /// Метод, возвращающий точку, полученную трансформированием точки p, 
        /// источника используемого текущую систему координат,
        /// в точку новой системы координат, построенной на основе матрицы трансформации t
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ TransformPoint(Autodesk.Revit.Geometry.XYZ p, REX.Common.Revit.Geometry.TransformRvt t)
        {
            if (t != null)
            {
                double pOld1 = p.X;
                double pOld2 = p.Y;
                double pOld3 = p.Z;

                Autodesk.Revit.Geometry.XYZ basisX = t.BasisX;
                Autodesk.Revit.Geometry.XYZ basisY = t.BasisY;
                Autodesk.Revit.Geometry.XYZ basisZ = t.BasisZ;
                Autodesk.Revit.Geometry.XYZ origin = t.Origin;

                // Local coordinates (p1, p2, p3) map to p1*BasisX + p2*BasisY + p3*BasisZ +
                // Origin. This is the local-to-world direction of a frame from BuildTransform.
                double pNew1 = pOld1 * basisX.X + pOld2 * basisY.X + pOld3 * basisZ.X + origin.X;
                double pNew2 = pOld1 * basisX.Y + pOld2 * basisY.Y + pOld3 * basisZ.Y + origin.Y;
                double pNew3 = pOld1 * basisX.Z + pOld2 * basisY.Z + pOld3 * basisZ.Z + origin.Z;
                return new Autodesk.Revit.Geometry.XYZ(pNew1, pNew2, pNew3);
            }
            // A null transform is treated as the identity and the same point object is returned.
            return p;
        }

        /// <summary>
        /// Метод, возвращающий точку, полученную трансформированием точки p, 
        /// переведенной в number формат,
        /// источника используемого текущую систему координат,
        /// в точку новой системы координат, построенной на основе матрицы трансформации t
        /// </summary>
        public static double[] TransformPoint(double[] p, REX.Common.Revit.Geometry.TransformDbl t)
        {
            if (t != null)
            {
                double pOld1 = p[0];
                double pOld2 = p[1];
                double pOld3 = p[2];

                double[] basisX = t.BasisX;
                double[] basisY = t.BasisY;
                double[] basisZ = t.BasisZ;
                double[] origin = t.Origin;

                double pNew1 = pOld1 * basisX[0] + pOld2 * basisY[0] + pOld3 * basisZ[0] + origin[0];
                double pNew2 = pOld1 * basisX[1] + pOld2 * basisY[1] + pOld3 * basisZ[1] + origin[1];
                double pNew3 = pOld1 * basisX[2] + pOld2 * basisY[2] + pOld3 * basisZ[2] + origin[2];
                return new double[] { pNew1, pNew2, pNew3 };
            }
            return p;
        }

        /// <summary>
        /// Метод, возвращающий массив, полученный трансформированием массива точек, источника используемого новую систему координат,
        /// определяемую матрицей трансформации t, в точки текущей системы координат
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZArray InverseTransformPoints(Autodesk.Revit.Geometry.XYZArray array, REX.Common.Revit.Geometry.TransformRvt t)
        {
            Autodesk.Revit.Geometry.XYZArray resPoints = new Autodesk.Revit.Geometry.XYZArray();
            for (int i = 0; i < array.Size; i++)
            {
                Autodesk.Revit.Geometry.XYZ temp = GeometryMath.InverseTransformPoint(array[i], t);
                resPoints.Append(temp);
            }
            return resPoints;
        }

        /// <summary>
        /// Метод, возвращающий массив, полученный трансформированием массива точек, источника используемого новую систему координат,
        /// определяемую матрицей трансформации t, в точки текущей системы координат
        /// </summary>
        public static double[] InverseTransformPoints(double[] p, REX.Common.Revit.Geometry.TransformDbl t)
        {
            double[] temp = new double[3];
            double[] resPoints = new double[p.Length];
            for (int i = 0; i < p.Length; i++)
            {
                temp[0] = p[i]; i++;
                temp[1] = p[i]; i++;
                temp[2] = p[i];
                temp = GeometryMath.InverseTransformPoint(temp, t);
                resPoints[i - 2] = temp[0];
                resPoints[i - 1] = temp[1];
                resPoints[i] = temp[2];
            }
            return resPoints;
        }

        /// <summary>
        /// Метод, возвращающий точку, полученную трансформированием точки p, источника используемого новую систему координат,
        /// определяемую матрицей трансформации t, в точку текущей системы координат
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ InverseTransformPoint(Autodesk.Revit.Geometry.XYZ p, REX.Common.Revit.Geometry.TransformRvt t)
        {
            if (t != null)
            {
                Autodesk.Revit.Geometry.XYZ basisX = t.BasisX;
                Autodesk.Revit.Geometry.XYZ basisY = t.BasisY;
                Autodesk.Revit.Geometry.XYZ basisZ = t.BasisZ;
                Autodesk.Revit.Geometry.XYZ origin = t.Origin;

                // The origin is subtracted first, and then the offset is dotted with each basis
                // vector. This undoes TransformPoint when the basis is orthonormal.
                double pOld1 = (p.X - origin.X);
                double pOld2 = (p.Y - origin.Y);
                double pOld3 = (p.Z - origin.Z);

                double pNew1 = pOld1 * basisX.X + pOld2 * basisX.Y + pOld3 * basisX.Z;
                double pNew2 = pOld1 * basisY.X + pOld2 * basisY.Y + pOld3 * basisY.Z;
                double pNew3 = pOld1 * basisZ.X + pOld2 * basisZ.Y + pOld3 * basisZ.Z;

                return new Autodesk.Revit.Geometry.XYZ(pNew1, pNew2, pNew3);
            }
            return p;
        }
        
        /// <summary>
        /// Метод, возвращающий точку, полученную трансформированием точки p, 
        /// переведенной в number формат,
        /// источника используемого новую систему координат,
        /// определяемую матрицей трансформации t, в точку текущей системы координат
        /// </summary>
        public static double[] InverseTransformPoint(double[] p, REX.Common.Revit.Geometry.TransformDbl t)
        {
            if (t != null)
            {
                double[] basisX = t.BasisX;
                double[] basisY = t.BasisY;
                double[] basisZ = t.BasisZ;
                double[] origin = t.Origin;

                double pOld1 = (p[0] - origin[0]);
                double pOld2 = (p[1] - origin[1]);
                double pOld3 = (p[2] - origin[2]);

                double pNew1 = pOld1 * basisX[0] + pOld2 * basisX[1] + pOld3 * basisX[2];
                double pNew2 = pOld1 * basisY[0] + pOld2 * basisY[1] + pOld3 * basisY[2];
                double pNew3 = pOld1 * basisZ[0] + pOld2 * basisZ[1] + pOld3 * basisZ[2];

                return new double[] { pNew1, pNew2, pNew3 };
            }
            return p;
        }

        /// <summary>
        /// Метод, возвращающий точку, полученную трансформированием точки p, 
        /// источника используемого текущую систему координат,
        /// в точку новой системы, определяемой матрицей трансформации t, без учета смещения источника
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ TransformVector(Autodesk.Revit.Geometry.XYZ p, REX.Common.Revit.Geometry.TransformRvt t)
        {
            if (t != null)
            {
                double pOld1 = p.X;
                double pOld2 = p.Y;
                double pOld3 = p.Z;

                Autodesk.Revit.Geometry.XYZ basisX = t.BasisX;
                Autodesk.Revit.Geometry.XYZ basisY = t.BasisY;
                Autodesk.Revit.Geometry.XYZ basisZ = t.BasisZ;

                // This uses the same mapping as TransformPoint without the origin, for directions
                // and offsets.
                double pNew1 = pOld1 * basisX.X + pOld2 * basisY.X + pOld3 * basisZ.X;
                double pNew2 = pOld1 * basisX.Y + pOld2 * basisY.Y + pOld3 * basisZ.Y;
                double pNew3 = pOld1 * basisX.Z + pOld2 * basisY.Z + pOld3 * basisZ.Z;
                return new Autodesk.Revit.Geometry.XYZ(pNew1, pNew2, pNew3);
            }
            return p;
        }

        /// <summary>
        /// Метод, возвращающий точку, полученную трансформированием точки p, 
        /// переведенной в number формат,
        /// источника используемого текущую систему координат,
        /// в точку новой системы, определяемой матрицей трансформации t, без учета смещения источника
        /// </summary>
        public static double[] TransformVector(double[] p, REX.Common.Revit.Geometry.TransformDbl t)
        {
            if (t != null)
            {
                double pOld1 = p[0];
                double pOld2 = p[1];
                double pOld3 = p[2];

                double[] basisX = t.BasisX;
                double[] basisY = t.BasisY;
                double[] basisZ = t.BasisZ;

                double pNew1 = pOld1 * basisX[0] + pOld2 * basisY[0] + pOld3 * basisZ[0];
                double pNew2 = pOld1 * basisX[1] + pOld2 * basisY[1] + pOld3 * basisZ[1];
                double pNew3 = pOld1 * basisX[2] + pOld2 * basisY[2] + pOld3 * basisZ[2];
                return new double[] { pNew1, pNew2, pNew3 };
            }
            return p;
        }

        /// <summary>
        /// Метод, возвращающий точку, полученную трансформированием точки p, 
        /// источника используемого новую систему координат, определяемую матрицей трансформации t, 
        /// в точку текущей системы, без учета смещения источника
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ TransformVectorInverse(Autodesk.Revit.Geometry.XYZ p, REX.Common.Revit.Geometry.TransformRvt t)
        {
            if (t != null)
            {
                double pOld1 = p.X;
                double pOld2 = p.Y;
                double pOld3 = p.Z;

                Autodesk.Revit.Geometry.XYZ basisX = t.BasisX;
                Autodesk.Revit.Geometry.XYZ basisY = t.BasisY;
                Autodesk.Revit.Geometry.XYZ basisZ = t.BasisZ;

                // Each output component is the dot product with one basis vector, so this undoes
                // TransformVector for an orthonormal basis.
                double pNew1 = pOld1 * basisX.X + pOld2 * basisX.Y + pOld3 * basisX.Z;
                double pNew2 = pOld1 * basisY.X + pOld2 * basisY.Y + pOld3 * basisY.Z;
                double pNew3 = pOld1 * basisZ.X + pOld2 * basisZ.Y + pOld3 * basisZ.Z;
                return new Autodesk.Revit.Geometry.XYZ(pNew1, pNew2, pNew3);
            }
            return p;
        }

        /// <summary>
        /// Метод, возвращающий точку, полученную трансформированием точки p, 
        /// переведенной в number формат,
        /// источника используемого новую систему координат,
        /// определяемую матрицей трансформации t, в точку текущей системы, без учета смещения источника
        /// </summary>
        public static double[] TransformVectorInverse(double[] p, REX.Common.Revit.Geometry.TransformDbl t)
        {
            if (t != null)
            {
                double pOld1 = p[0];
                double pOld2 = p[1];
                double pOld3 = p[2];

                double[] basisX = t.BasisX;
                double[] basisY = t.BasisY;
                double[] basisZ = t.BasisZ;

                double pNew1 = pOld1 * basisX[0] + pOld2 * basisX[1] + pOld3 * basisX[2];
                double pNew2 = pOld1 * basisY[0] + pOld2 * basisY[1] + pOld3 * basisY[2];
                double pNew3 = pOld1 * basisZ[0] + pOld2 * basisZ[1] + pOld3 * basisZ[2];
                return new double[] { pNew1, pNew2, pNew3 };
            }
            return p;
        }
        /// <summary>
        /// Метод, осуществляющий поворот массива точек array на угол radang, без вычета переноса исходной точки
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZArray RotateZPoints(Autodesk.Revit.Geometry.XYZArray array, double radang)
        {
            Autodesk.Revit.Geometry.XYZArray resPoints = new Autodesk.Revit.Geometry.XYZArray();
            double a = Math.Cos(radang);
            double b = Math.Sin(radang);

            for (int i = 0; i < array.Size; i++)
            {
                // This is a counter-clockwise rotation about Z for positive radang, with Z kept.
                // For example, (1, 0) at π/2 becomes (0, 1).
                Autodesk.Revit.Geometry.XYZ turnPoint = new Autodesk.Revit.Geometry.XYZ(a * array[i].X - b * array[i].Y,
                    b * array[i].X + a * array[i].Y, array[i].Z);
                resPoints.Append(turnPoint);
            }
            return resPoints;
        }

        /// <summary>
        /// Метод, осуществляющий поворот массива точек array на угол radang, без вычета переноса исходной точки
        /// </summary>
        public static double[] RotateZPoints(double[] p, double radang)
        {
            double[] netdoef = new double[3];
            double[] resPoints = new double[p.Length];
            double a = Math.Cos(radang);
            double b = Math.Sin(radang);

            for (int i = 0; i < p.Length; i++)
            {
                // The packed triple is read by advancing i inside the loop. The length is expected
                // to be a multiple of 3.
                netdoef[0] = p[i]; i++;
                netdoef[1] = p[i]; i++;
                netdoef[2] = p[i];

                double[] turnPoint = new double[] { a * netdoef[0] - b * netdoef[1], b * netdoef[0] + a * netdoef[1],
                    netdoef[2] };

                resPoints[i - 2] = turnPoint[0];
                resPoints[i - 1] = turnPoint[1];
                resPoints[i] = turnPoint[2];
            }
            return resPoints;
        }

        /// <summary>
        /// Метод, осуществляющий поворот массива точек array на угол -radang, без учета переноса исходной точки
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZArray RotateZPointsReverse(Autodesk.Revit.Geometry.XYZArray array, double radang)
        {
            Autodesk.Revit.Geometry.XYZArray resPoints = new Autodesk.Revit.Geometry.XYZArray();
            double a = System.Math.Cos(radang);
            double b = System.Math.Sin(radang);
            for (int i = 0; i < array.Size; i++)
            {
                // This rotates by -radang, so RotateZPoints followed by RotateZPointsReverse at
                // the same angle returns the input.
                Autodesk.Revit.Geometry.XYZ turnPoint = new Autodesk.Revit.Geometry.XYZ(a * array[i].X + b * array[i].Y,
                    -b * array[i].X + a * array[i].Y, array[i].Z);
                resPoints.Append(turnPoint);
            }
            return resPoints;
        }

        /// <summary>
        /// Метод, осуществляющий поворот массива точек array на угол -radang, без учета переноса исходной точки
        /// </summary>
        public static double[] RotateZPointsReverse(double[] p, double radang)
        {
            double[] netdoef = new double[3];
            double[] resPoints = new double[p.Length];
            double a = Math.Cos(radang);
            double b = Math.Sin(radang);

            for (int i = 0; i < p.Length; i++)
            {
                netdoef[0] = p[i]; i++;
                netdoef[1] = p[i]; i++;
                netdoef[2] = p[i];
                double[] turnPoint = new double[] { a * netdoef[0] + b * netdoef[1], -b * netdoef[0] + a * netdoef[1],
                    netdoef[2] };

                resPoints[i - 2] = turnPoint[0];
                resPoints[i - 1] = turnPoint[1];
                resPoints[i] = turnPoint[2];
            }
            return resPoints;
        }

        /// <summary>
        /// Метод, осуществляющий поворот точки p на угол radang, без вычета переноса исходной точки
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ RotateZ(Autodesk.Revit.Geometry.XYZ p, double radang)
        {
            double a = Math.Cos(radang);
            double b = Math.Sin(radang);

            Autodesk.Revit.Geometry.XYZ turnPoint = new Autodesk.Revit.Geometry.XYZ(a * p.X - b * p.Y,
                b * p.X + a * p.Y, p.Z);
            return turnPoint;
        }

        /// <summary>
        /// Метод, осуществляющий поворот точки p на угол radang, без вычета переноса исходной точки
        /// </summary>
        public static double[] RotateZ(double[] p, double radang)
        {
            double a = Math.Cos(radang);
            double b = Math.Sin(radang);
            double[] turnPoint = new double[] { a * p[0] - b * p[1], b * p[0] + a * p[1], p[2] };
            return turnPoint;
        }

        /// <summary>
        /// Метод, осуществляющий поворот точки p на угол -radang, без учета переноса исходной точки
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ RotateZReverse(Autodesk.Revit.Geometry.XYZ p, double radang)
        {
            double a = Math.Cos(radang);
            double b = Math.Sin(radang);

            Autodesk.Revit.Geometry.XYZ turnPoint = new Autodesk.Revit.Geometry.XYZ(a * p.X + b * p.Y,
                -b * p.X + a * p.Y, p.Z);
            return turnPoint;
        }

        /// <summary>
        /// Метод, осуществляющий поворот точки p на угол -radang, без учета переноса исходной точки
        /// </summary>
        public static double[] RotateZReverse(double[] p, double radang)
        {
            double a = Math.Cos(radang);
            double b = Math.Sin(radang);
            double[] turnPoint = new double[] { a * p[0] + b * p[1], -b * p[0] + a * p[1], p[2] };
            return turnPoint;
        }

        /// <summary>
        /// Метод, осуществляющий поворот точки p на угол radang, без вычета переноса исходной точки
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ RotateZInPlane(Autodesk.Revit.Geometry.XYZ p, double radang)
        {
            double a = Math.Cos(radang);
            double b = Math.Sin(radang);

            Autodesk.Revit.Geometry.XYZ turnPoint = new Autodesk.Revit.Geometry.XYZ(a * p.X - b * p.Y,
                b * p.X + a * p.Y, 0);
            return turnPoint;
        }

        /// <summary>
        /// Метод, осуществляющий поворот точки p на угол radang, без вычета переноса исходной точки
        /// </summary>
        public static double[] RotateZInPlane(double[] p, double radang)
        {
            Autodesk.Revit.Geometry.XYZ p1 = GeometryMath.RotateZInPlane(GeometryMath.ToXYZ(p), radang);
            double[] rez = new double[] { p1.X, p1.Y, p1.Z };
            return rez;
        }

        /// <summary>
        /// Метод, осуществляющий поворот точки p на угол radang, с учетом переноса исходной точки
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ RotateAroundOrigin(Autodesk.Revit.Geometry.XYZ p, Autodesk.Revit.Geometry.XYZ o, double radang)
        {
            // A copy is made so the caller's point is not moved. Only X and Y are shifted around
            // o, and RotateZInPlane sets Z to zero.
            Autodesk.Revit.Geometry.XYZ p2 = new Autodesk.Revit.Geometry.XYZ(p);
            p2.X -= o.X;
            p2.Y -= o.Y;
            p2 = GeometryMath.RotateZInPlane(p2, radang);
            p2.X += o.X;
            p2.Y += o.Y;
            return p2;
        }

        /// <summary>
        /// Метод, осуществляющий поворот точки p на угол radang, с учетом переноса исходной точки
        /// </summary>
        public static double[] RotateAroundOrigin(double[] p, double[] o, double radang)
        {
            Autodesk.Revit.Geometry.XYZ p2 = GeometryMath.RotateAroundOrigin(GeometryMath.ToXYZ(p), GeometryMath.ToXYZ(o), radang);
            return new double[] { p2.X, p2.Y, p2.Z };
        }
        #endregion
        #region Методы для работы со строкой
        /// <summary>
        /// Метод, объединяющий строки 
        /// </summary>
        /// <param name="firstString">Строка</param>
        /// <param name="secondString">Вторая часть строки которую надо добавить к первой</param>
        public static string Concat2(string firstString, string secondString)
        {
            return firstString.Insert(firstString.Length, secondString);
        }
        public static string ConcatAll(params string[] rr)
        {
            // An empty argument list throws, because rr[0] is read first.
            string row = rr[0];
            for (int i = 1; i < rr.Length; i++)
            {
                row = Concat2(row, rr[i]);
            }
            return row;
        }
        /// <summary>
        /// Проверка что строка не является null
        /// </summary>
        /// <param name="str">Проверяемая строка</param>
        public static string NullToEmpty(string str)
        {
            if (str == null)
            {
                str = "";
            }
            return str;
        }
        #endregion
        #region Математические функции для группы чисел
        /// <summary>
        /// Функция, возвращающая наименьшее среди группы чисел
        /// </summary>
        public static double Max(params double[] chisla)
        {
            // An empty argument list throws, because the first element is read unconditionally.
            double maxim = chisla[0];
            for (int i = 1; i < chisla.Length; i++)
            {
                maxim = Lesser(maxim, chisla[i]);
            }
            return maxim;
        }
        /// <summary>
        /// Метод определения какое число меньше: а или b
        /// </summary>
        private static double Lesser(double a, double b)
        {
            if (!(a > b))
            {
                return a;
            }
            return b;
        }
        /// <summary>
        /// Функция, возвращающая наибольшее среди группы чисел
        /// </summary>
        public static double Min(params double[] chisla)
        {
            double minim = chisla[0];
            for (int i = 1; i < chisla.Length; i++)
            {
                minim = Greater(minim, chisla[i]);
            }
            return minim;
        }
        /// <summary>
        /// Функция определения какое число больше: а или b
        /// </summary>
        private static double Greater(double a, double b)
        {
            if (!(a < b))
            {
                return a;
            }
            return b;
        }
        #endregion
        #region Методы с геометрическими функциями
        /// <summary>
        /// Метод, возвращающий угол между линией, построенной по двум точкам p1 и p2, и положительной осью OX 
        /// </summary>
        public static double AngleOfDirection(double[] p1, double[] p2)
        {
            // This is the angle of p1→p2 in the XY plane in radians. Z is ignored. Coincident
            // points give 0.
            double vx = p2[0] - p1[0];
            double vy = p2[1] - p1[1];
            double l = Math.Sqrt(vx * vx + vy * vy);
            double alpha = 0;

            if (l == 0)
            {
                return alpha;
            }
            else
            {
                if (vx != 0)
                {
                    // For vx not zero, alpha is built as acos(vx / l) using the identity acos(u) =
                    // atan(-u / sqrt(1 - u²)) + π/2. For example, (1, 1) gives π/4.
                    alpha = vx / l;
                    double ss = Math.Sqrt((-alpha * alpha) + 1);
                    // When sqrt(1 - u²) is within Tolerance, the direction is almost along ±X, and
                    // 0 or -π is used so the division is avoided.
                    if (Math.Abs(ss) > GeometryMath.Tolerance)
                    {
                        alpha = Math.Atan(-alpha / ss) + (2 * Math.Atan(1));
                    }
                    else
                    {
                        if (vx < -GeometryMath.Tolerance)
                        {
                            alpha = -Math.PI;
                        }
                        else alpha = 0;
                    }
                    // acos only yields 0 to π, so the angle is negated for a direction pointing
                    // down in Y.
                    if (vy < -GeometryMath.Tolerance)
                    {
                        alpha = -alpha;
                    }
                }
                else
                {
                    // vx is exactly zero here. The direction is along Y, and the result is about
                    // ±π/2 depending on the sign of vy.
                    if (vy != 0)
                    {
                        alpha = vy / l;
                        double ss = Math.Sqrt((-alpha * alpha) + 1);
                        if (Math.Abs(ss) > GeometryMath.Tolerance)
                        {
                            alpha = Math.Atan(-alpha / ss);
                        }
                        else
                        {
                            alpha = (Math.PI / 2) * vy / Math.Abs(vy);
                        }
                        if (vx < -GeometryMath.Tolerance)
                        {
                            alpha = -alpha;
                        }
                    }
                }
            }
            return alpha;

        }

        /// <summary>
        /// Метод, возвращающий угол между линией, построенной по двум точкам p1 и p2, и положительной осью OX 
        /// </summary>
        public static double AngleOfDirection(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2)
        {
            double vx = p2.X - p1.X;
            double vy = p2.Y - p1.Y;
            double l = Math.Sqrt(vx * vx + vy * vy);
            double alpha = 0;

            if (l == 0)
            {
                return alpha;
            }
            else
            {
                if (vx != 0)
                {
                    alpha = vx / l;
                    double ss = Math.Sqrt((-alpha * alpha) + 1);
                    if (Math.Abs(ss) > GeometryMath.Tolerance)
                    {
                        alpha = Math.Atan(-alpha / ss) + (2 * Math.Atan(1));
                    }
                    else
                    {
                        if (vx < -GeometryMath.Tolerance)
                        {
                            alpha = -Math.PI;
                        }
                        else alpha = 0;
                    }
                    if (vy < -GeometryMath.Tolerance)
                    {
                        alpha = -alpha;
                    }
                }
                else
                {
                    if (vy != 0)
                    {
                        alpha = vy / l;
                        double ss = Math.Sqrt((-alpha * alpha) + 1);
                        if (Math.Abs(ss) > GeometryMath.Tolerance)
                        {
                            alpha = Math.Atan(-alpha / ss);
                        }
                        else
                        {
                            alpha = (Math.PI / 2) * vy / Math.Abs(vy);
                        }
                        if (vx < -GeometryMath.Tolerance)
                        {
                            alpha = -alpha;
                        }
                    }
                }
            }
            return alpha;
        }

        /// <summary>
        /// Метод, возвращающий оболочку, охватывающую массив points 
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZArray BoundingBox(Autodesk.Revit.Geometry.XYZArray points)
        {
            Autodesk.Revit.Geometry.XYZArray resPoints = new Autodesk.Revit.Geometry.XYZArray();
            // The result is empty for a null or empty array. Otherwise it holds two points: the
            // minimum corner and then the maximum corner.
            if (points != null)
            {
                double[] res = new double[6];
                if (points.Size > 0)
                {
                    res[0] = points[0].X;
                    res[1] = points[0].Y;
                    res[2] = points[0].Z;
                    res[3] = res[0]; res[4] = res[1]; res[5] = res[2];
                    foreach (Autodesk.Revit.Geometry.XYZ pp in points)
                    {
                        res[0] = (res[0] > pp.X) ? pp.X : res[0];
                        res[1] = (res[1] > pp.Y) ? pp.Y : res[1];
                        res[2] = (res[2] > pp.Z) ? pp.Z : res[2];

                        res[3] = (res[3] < pp.X) ? pp.X : res[3];
                        res[4] = (res[4] < pp.Y) ? pp.Y : res[4];
                        res[5] = (res[5] < pp.Z) ? pp.Z : res[5];
                    }
                    Autodesk.Revit.Geometry.XYZ minp = new Autodesk.Revit.Geometry.XYZ(res[0], res[1], res[2]);

                    Autodesk.Revit.Geometry.XYZ maxp = new Autodesk.Revit.Geometry.XYZ(res[3], res[4], res[5]);
                    resPoints.Append(minp);
                    resPoints.Append(maxp);
                }
            }
            return resPoints;
        }

        /// <summary>
        /// Метод, возвращающий оболочку, охватывающую точки, переведенные в number формат, 
        /// из массива points 
        /// </summary>
        public static double[] BoundingBox(double[] aps)
        {
            // The input must hold at least two whole x, y, z triples, or the result is null.
            int count = aps.Length / 3;
            if ((count > 1) && (count * 3 == aps.Length))
            {
                double[] res = new double[6];
                if (aps.Length > 0)
                {
                    res[0] = aps[0];
                    res[1] = aps[1];
                    res[2] = aps[2];
                    res[3] = res[0]; res[4] = res[1]; res[5] = res[2];
                    // i advances three times per pass, so the x, y and z slots update min and max
                    // in res[0..2] and res[3..5] respectively.
                    for (int i = 0; i < aps.Length; i++)
                    {
                        res[0] = (res[0] > aps[i]) ? aps[i] : res[0];
                        res[3] = (res[3] < aps[i]) ? aps[i] : res[3];
                        i++;

                        res[1] = (res[1] > aps[i]) ? aps[i] : res[1];
                        res[4] = (res[4] < aps[i]) ? aps[i] : res[4];
                        i++;

                        res[2] = (res[2] > aps[i]) ? aps[i] : res[2];
                        res[5] = (res[5] < aps[i]) ? aps[i] : res[5];
                    }
                    return res;
                }
            }
            return null;
        }

        public static double InterpolateByArea(double area, double height, double x0, double s)
        {
            if (area > 0)
            {
                double gg;
                double b_x0 = x0;
                // gg is the share of area covered by s measured from x0. For example, area 10,
                // height 4, x0 0 and s 5 give x = 2. A non-positive area returns 0.
                gg = (s - b_x0) / area;
                double x = gg * height + b_x0;
                return x;
            }
            return 0;
        }

        /// <summary>
        /// Метод, возвращающий расстояние между точкой p0 и прямой, 
        /// проведенной через точки p1 и p2 
        /// </summary>
        public static double DistancePointToLine(double[] p1, double[] p2, double[] p0)
        {
            double A;
            double B;
            double C;
            // When X differs, the line is written as y = B*x + C, with A = -1 for y. Otherwise it
            // is x = p1.x. h is then |A*y0 + B*x0 + C| / sqrt(A² + B²), the XY distance only.
            if ((Math.Abs(p1[0] - p2[0])) > GeometryMath.Tolerance)
            {
                A = -1;
                B = (p2[1] - p1[1]) / (p2[0] - p1[0]);
                C = p1[1] - B * p1[0];
            }
            else
            {
                A = 0;
                B = 1;
                C = -p1[0];
            }
            double h;
            h = Math.Abs(A * p0[1] + B * p0[0] + C) / (Math.Sqrt(A * A + B * B));
            return h;
        }

        /// <summary>
        /// Метод, возвращающий массив из трех number-значений x, y, z 
        /// </summary>
        public static double[] MakeVector(double x, double y, double z)
        {
            return new double[] { x, y, z };
        }

        /// <summary>
        /// Метод, определяющий где расположена точка p относительно плоскости 
        /// проходящей через p1, p2 и p3 
        /// </summary>
        public static int PointSideOfPlane(double[] p1, double[] p2, double[] p3, double[] p)
        {
            double d;
            int i;
            double[] n = GeometryMath.PlaneNormal(p1, p2, p3);
            d = GeometryMath.PlaneOffset(p1, n);
            // s is the signed plane value of p. n comes from PlaneNormal, so its sign follows the
            // order of p1, p2 and p3.
            double s = n[0] * p[0] + n[1] * p[1] + n[2] * p[2] + d;
            // Values within Tolerance of zero count as on the plane and give 0.
            if ((s > 0) && (Math.Abs(s) > GeometryMath.Tolerance))
            {
                i = 1;
            }
            else if ((s < 0) && (Math.Abs(s) > GeometryMath.Tolerance))
            {
                i = -1;
            }
            else
            {
                i = 0;
            }
            return i;
        }

        /// <summary>
        /// Метод, определяющий где расположена точка p относительно плоскости 
        /// проходящей через p1, p2 и p3 
        /// </summary>
        public static int PointSideOfPlane(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2, Autodesk.Revit.Geometry.XYZ p3, Autodesk.Revit.Geometry.XYZ p)
        {
            double d;
            int i;
            Autodesk.Revit.Geometry.XYZ n = GeometryMath.PlaneNormal(p1, p2, p3);

            d = GeometryMath.PlaneOffset(p1, n);
            double s = n.X * p.X + n.Y * p.Y + n.Z * p.Z + d;
            if ((s > 0) && (Math.Abs(s) > GeometryMath.Tolerance))
            {
                i = 1;
            }
            else if ((s < 0) && (Math.Abs(s) > GeometryMath.Tolerance))
            {
                i = -1;
            }
            else
            {
                i = 0;
            }
            return i;
        }

        /// <summary>
        /// Метод, возвращающий точку пересечения в плоскости XY прямых, 
        /// проведенных через точки aas, bbb и ccc, d; при check точка проверяется на принадлежность обоим отрезкам
        /// </summary>
        public static bool IntersectLines2D(double[] aas, double[] bbb, double[] ccc, double[] d, bool check, out double[] resPoint)
        {
            return GeometryMath.IntersectLines2D(aas, bbb, ccc, d, check, check, out resPoint);
        }

        /// <summary>
        /// Метод, возвращающий точку пересечения в плоскости XY прямых, 
        /// проведенных через точки aas, bbb и ccc, d, с проверкой принадлежности точки отрезкам
        /// </summary>
        public static bool IntersectLines2D(double[] aas, double[] bbb, double[] ccc, double[] d, bool check1, bool check2, out double[] resPoint)
        {
            double resX = 0;
            double resY = 0;
            // Subtract zeroes components under Tolerance before normalising, so small jitter in a
            // nearly axis-aligned side does not count as slope.
            double[] res = GeometryMath.Subtract(bbb, aas);
            double[] res1 = GeometryMath.Subtract(d, ccc);

            res = GeometryMath.Normalize(res);
            res1 = GeometryMath.Normalize(res1);
            resPoint = new double[3];
            // Nearly parallel lines are rejected before the slope-intercept maths divides by a
            // slope difference close to zero. resPoint is then left at the origin.
            if ((Math.Abs(Math.Abs(GeometryMath.DotProduct(res, res1)) - 1)) < GeometryMath.Tolerance)
            {
                return false;
            }
            else
            {
                // LineCoefficients gives {slope, intercept} in XY. Both are returned as zero for a
                // line that is vertical in X, and the branches below treat {0, 0} as that case.
                double[] norm2 = GeometryMath.LineCoefficients(aas, bbb);
                double[] norm3 = GeometryMath.LineCoefficients(ccc, d);

                // Both lines have a slope form, so y is equated. For example, y = 2x + 1 and y =
                // -x + 4 give x = (4 - 1) / (2 - (-1)) = 1 and y = 3.
                if ((norm2[0] != 0 || norm2[1] != 0) && (norm3[0] != 0 || norm3[1] != 0))
                {
                    resX = (norm3[1] - norm2[1]) / (norm2[0] - norm3[0]);
                    resY = norm2[0] * resX + norm2[1];
                }
                else if ((norm2[0] == 0) && (norm2[1] == 0) && (norm3[0] == 0) && (norm3[1] == 0))
                {
                    if ((Math.Abs(Math.Abs(res[0]) - 1)) < GeometryMath.Tolerance)
                    {
                        resX = ccc[0];
                        resY = aas[1];
                    }
                    else
                    {
                        resX = aas[0];
                        resY = ccc[1];
                    }
                }
                else if ((norm2[0] == 0) && (norm2[1] == 0))
                {
                    if ((Math.Abs(Math.Abs(res[0]) - 1)) < GeometryMath.Tolerance)
                    {
                        resY = aas[1];
                        if (norm3[0] != 0)
                        {
                            resX = (resY - norm3[1]) / norm3[0];
                        }
                    }
                    else
                    {
                        resX = aas[0];
                        resY = norm3[0] * resX + norm3[1];
                    }
                }
                else
                {
                    if ((Math.Abs(Math.Abs(res1[0]) - 1)) < GeometryMath.Tolerance)
                    {
                        resY = ccc[1];
                        if (norm2[0] != 0)
                        {
                            resX = (resY - norm2[1]) / norm2[0];
                        }
                    }
                    else
                    {
                        resX = ccc[0];
                        resY = norm2[0] * resX + norm2[1];
                    }
                }
            }
            resPoint[0] = resX;
            resPoint[1] = resY;
            // The result is kept at the height of the first line's first point. The intersection
            // is purely planar.
            resPoint[2] = aas[2];
            // check1 and check2 test the segments separately. Callers can intersect a segment with
            // an infinite line this way.
            if (check1)
            {
                if (!GeometryMath.IsPointOnSegment(aas, bbb, resPoint))
                {
                    return false;
                }
            }
            if (check2)
            {
                if (!GeometryMath.IsPointOnSegment(ccc, d, resPoint))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Метод, возвращающий точку пересечения в плоскости XY прямых, 
        /// проведенных через точки p1, p2 и p3, p4; при check точка проверяется на принадлежность обоим отрезкам
        /// </summary>
        public static bool IntersectLines(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2, Autodesk.Revit.Geometry.XYZ p3, Autodesk.Revit.Geometry.XYZ p4, bool check, out Autodesk.Revit.Geometry.XYZ resPoint)
        {
            return GeometryMath.IntersectLines(p1, p2, p3, p4, check, check, out resPoint);
        }

        /// <summary>
        /// Метод, возвращающий точку пересечения в плоскости XY прямых, 
        /// проведенных через точки p1, p2 и p3, p4, с проверкой принадлежности точки отрезкам
        /// </summary>
        public static bool IntersectLines(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2, Autodesk.Revit.Geometry.XYZ p3, Autodesk.Revit.Geometry.XYZ p4, bool check1, bool check2, out Autodesk.Revit.Geometry.XYZ resPoint)
        {
            double resX = 0;
            double resY = 0;
            Autodesk.Revit.Geometry.XYZ res = GeometryMath.Subtract(p2, p1);
            Autodesk.Revit.Geometry.XYZ res1 = GeometryMath.Subtract(p4, p3);

            res = GeometryMath.Normalize(res);
            res1 = GeometryMath.Normalize(res1);
            resPoint = new Autodesk.Revit.Geometry.XYZ();
            // This is the same parallel rejection as the array overload. resPoint stays at the
            // default XYZ.
            if ((Math.Abs(Math.Abs(GeometryMath.DotProduct(res, res1)) - 1)) < GeometryMath.Tolerance)
            {
                return false;
            }
            else
            {
                double[] norm2 = GeometryMath.LineCoefficients(p1, p2);
                double[] norm3 = GeometryMath.LineCoefficients(p3, p4);

                if ((norm2[0] != 0 || norm2[1] != 0) && (norm3[0] != 0 || norm3[1] != 0))
                {
                    resX = (norm3[1] - norm2[1]) / (norm2[0] - norm3[0]);
                    resY = norm2[0] * resX + norm2[1];
                }
                else if ((norm2[0] == 0) && (norm2[1] == 0) && (norm3[0] == 0) && (norm3[1] == 0))
                {
                    if ((Math.Abs(Math.Abs(res.X) - 1)) < GeometryMath.Tolerance)
                    {
                        resX = p3.X;
                        resY = p1.Y;
                    }
                    else
                    {
                        resX = p1.X;
                        resY = p3.Y;
                    }
                }
                else if ((norm2[0] == 0) && (norm2[1] == 0))
                {
                    if ((Math.Abs(Math.Abs(res.X) - 1)) < GeometryMath.Tolerance)
                    {
                        resY = p1.Y;
                        if (norm3[0] != 0)
                        {
                            resX = (resY - norm3[1]) / norm3[0];
                        }
                    }
                    else
                    {
                        resX = p1.X;
                        resY = norm3[0] * resX + norm3[1];
                    }
                }
                else
                {
                    if ((Math.Abs(Math.Abs(res1.X) - 1)) < GeometryMath.Tolerance)
                    {
                        resY = p3.Y;
                        if (norm2[0] != 0)
                        {
                            resX = (resY - norm2[1]) / norm2[0];
                        }
                    }
                    else
                    {
                        resX = p3.X;
                        resY = norm2[0] * resX + norm2[1];
                    }
                }
            }
            resPoint.X = resX;
            resPoint.Y = resY;
            // The Z value is taken from p1. The intersection is computed in XY only.
            resPoint.Z = p1.Z;

            if (check1)
            {
                if (!GeometryMath.IsPointOnSegment(p1, p2, resPoint))
                {
                    return false;
                }
            }
            if (check2)
            {
                if (!GeometryMath.IsPointOnSegment(p3, p4, resPoint))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Метод, возвращающий точку пересечения прямых, построенных по точкам p1, p2 
        /// и p3, p4, расстояние между которыми минимально
        /// </summary>
        public static bool ClosestPointsBetweenSegments(double[] p1, double[] p2, double[] p3, double[] p4, bool check2, out double[] ptInt)
        {
            ptInt = new double[3];
            double[] d1 = GeometryMath.Subtract(p2, p1);
            double[] d2 = GeometryMath.Subtract(p4, p3);
            d1 = GeometryMath.Normalize(d1);
            d2 = GeometryMath.Normalize(d2);
            // Directions that are parallel or anti-parallel within Tolerance have no single
            // closest pair, so the result is false and ptInt stays at zero.
            if ((Math.Abs(Math.Abs(GeometryMath.DotProduct(d1, d2)) - 1)) < GeometryMath.Tolerance)
            {
                return false;
            }
            else
            {
                // a, b and c give the direction p2 - p1, and em, n and o give p4 - p3. Neither is
                // normalised, so the parameters below are fractions of each segment.
                double a = p2[0] - p1[0];
                double b = p2[1] - p1[1];
                double c = p2[2] - p1[2];
                double em = p4[0] - p3[0];
                double n = p4[1] - p3[1];
                double o = p4[2] - p3[2];
                double q = p1[0] - p3[0];
                double r = p1[1] - p3[1];
                double s = p1[2] - p3[2];
                double l1 = a * a + b * b + c * c;
                double l2 = a * em + b * n + c * o;
                double l3 = em * em + n * n + o * o;
                double l4 = a * q + b * r + c * s;
                double l5 = em * q + n * r + o * s;
                // l6 is the determinant of the 2x2 system for the closest-point parameters. It is
                // zero only when the lines are parallel.
                double l6 = l1 * l3 - l2 * l2;
                double l7 = l6, l8 = l6, l2t = 0, l5t = 0, l8t = 0, l9t = 0;
                if (l6 == 0)
                {
                    l2t = 0;
                    l7 = 1;
                    l5t = l5;
                    l8 = l3;
                }
                else
                {
                    // l2t / l7 is the parameter along the first segment. A value below 0 or above
                    // l7 lies beyond an end, so it is clamped to that end and the second parameter
                    // is recomputed for it.
                    l2t = l2 * l5 - l3 * l4;
                    l5t = l1 * l5 - l2 * l4;
                    if (l2t < 0)
                    {
                        l2t = 0;
                        l5t = l5;
                        l8 = l3;
                    }
                    else if (l2t > l7)
                    {
                        l2t = l7;
                        l5t = l5 + l2;
                        l8 = l3;
                    }
                }
                // This avoids 0/0 when the divisor is also zero.
                if (l2t == 0) l8t = 0;
                else l8t = l2t / l7;
                if (l5t == 0) l9t = 0;
                else l9t = l5t / l8;
                // The result is the midpoint between the closest point on each line. It is the
                // true intersection only when the lines meet.
                ptInt[0] = (p1[0] + (l8t * a) + (p3[0] + (l9t * em))) * 0.5;
                ptInt[1] = (p1[1] + (l8t * b) + (p3[1] + (l9t * n))) * 0.5;
                ptInt[2] = (p1[2] + (l8t * c) + (p3[2] + (l9t * o))) * 0.5;
                // When check2 is true, the midpoint must lie on both segments within Tolerance, so
                // lines that are merely near each other still fail.
                if (check2 == true)
                {
                    if (!(GeometryMath.IsPointOnSegment(p1, p2, ptInt) &&
                        GeometryMath.IsPointOnSegment(p3, p4, ptInt)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Метод, возвращающий точку пересечения прямых, построенных по точкам p1, p2 
        /// и p3, p4, расстояние между которыми минимально
        /// </summary>
        public static bool ClosestPointsBetweenSegments(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2, Autodesk.Revit.Geometry.XYZ p3, Autodesk.Revit.Geometry.XYZ p4, bool check2, out Autodesk.Revit.Geometry.XYZ resPoint)
        {
            double[] l_p1 = GeometryMath.ToDoubleArray(p1);
            double[] l_p2 = GeometryMath.ToDoubleArray(p2);
            double[] l_p3 = GeometryMath.ToDoubleArray(p3);
            double[] l_p4 = GeometryMath.ToDoubleArray(p4);
            double[] res = new double[3];

            if (GeometryMath.ClosestPointsBetweenSegments(l_p1, l_p2, l_p3, l_p4, check2, out res))
            {
                resPoint = GeometryMath.ToXYZ(res);
                return true;
            }
            resPoint = new Autodesk.Revit.Geometry.XYZ(0, 0, 0);
            return false;
        }

        /// <summary>
        /// Метод, возвращающий true если точка c расположена между точками a и b
        /// </summary>
        public static bool IsPointOnSegment(double[] a, double[] b, double[] c)
        {

            // t1 is c's parameter along a→b, measured on the first axis where the segment's extent
            // exceeds Tolerance. A degenerate segment leaves t1 at -1, and the result is false.
            double t1 = -1;
            double[] l12 = GeometryMath.Subtract(b, a);
            if ((Math.Abs(l12[0])) > GeometryMath.Tolerance)
            {
                t1 = ((c[0] - a[0]) / (l12[0]));
            }
            else
            {
                if ((Math.Abs(l12[1])) > GeometryMath.Tolerance)
                {
                    t1 = ((c[1] - a[1]) / (l12[1]));
                }
                else
                {
                    if ((Math.Abs(l12[2])) > GeometryMath.Tolerance)
                    {
                        t1 = ((c[2] - a[2]) / (l12[2]));
                    }
                }
            }
            // The range test allows 1e-5 of slack at each end. The point is then rebuilt at t1 and
            // compared with c within Tolerance, so c must actually lie on the line and not merely
            // share one coordinate.
            if ((t1 > 0) || (Math.Abs(t1) < 0.00001))
            {
                if ((t1 < 1) || (Math.Abs(t1 - 1) < 0.00001))
                {
                    if (t1 < 0)
                    {
                        t1 = 0;
                    }
                    if (t1 > 1)
                    {
                        t1 = 1;
                    }
                    l12[0] = a[0] + t1 * l12[0];
                    l12[1] = a[1] + t1 * l12[1];
                    l12[2] = a[2] + t1 * l12[2];
                    return GeometryMath.PointsEqual(l12, c);
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Метод, получающий результат проверки того, является ли точка С лежаей на линии ab
        /// </summary>
        /// <param name="a">точка а</param>
        /// <param name="b">точка в</param>
        /// <param name="c">точка с</param>
        /// <param name="useSegment">если истина то проверка осуществляется на сегменте</param>
        public static bool IsPointOnLineBounded(double[] a, double[] b, double[] c, bool useSegment)
        {

            double t1 = -1;
            double[] l12 = GeometryMath.Subtract(b, a);
            if ((Math.Abs(l12[0])) > GeometryMath.Tolerance)
            {
                t1 = ((c[0] - a[0]) / (l12[0]));
            }
            else
            {
                if ((Math.Abs(l12[1])) > GeometryMath.Tolerance)
                {
                    t1 = ((c[1] - a[1]) / (l12[1]));
                }
                else
                {
                    if ((Math.Abs(l12[2])) > GeometryMath.Tolerance)
                    {
                        t1 = ((c[2] - a[2]) / (l12[2]));
                    }
                }
            }
            // When useSegment is false, any t1 is accepted, so the test covers the infinite line
            // through a and b.
            if ((((t1 > 0) || (Math.Abs(t1) < 0.00001))
            && ((t1 < 1) || (Math.Abs(t1 - 1) < 0.00001))) ||
            (useSegment == false))
            {
                l12[0] = a[0] + t1 * l12[0];
                l12[1] = a[1] + t1 * l12[1];
                l12[2] = a[2] + t1 * l12[2];
                return GeometryMath.PointsEqual(l12, c);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Метод, возвращающий true если точка c расположена между точками a и b
        /// </summary>
        public static bool IsPointOnSegment(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b, Autodesk.Revit.Geometry.XYZ c)
        {

            double t1 = -1;
            Autodesk.Revit.Geometry.XYZ l12 = GeometryMath.Subtract(b, a);
            if ((Math.Abs(l12.X)) > GeometryMath.Tolerance)
            {
                t1 = ((c.X - a.X) / (l12.X));
            }
            else
            {
                if ((Math.Abs(l12.Y)) > GeometryMath.Tolerance)
                {
                    t1 = ((c.Y - a.Y) / (l12.Y));
                }
                else
                {
                    if ((Math.Abs(l12.Z)) > GeometryMath.Tolerance)
                    {
                        t1 = ((c.Z - a.Z) / (l12.Z));
                    }
                }
            }
            // The Revit overload uses Tolerance as the end slack instead of 1e-5.
            if ((t1 > 0) || (Math.Abs(t1) < GeometryMath.Tolerance))
            {
                if ((t1 < 1) || (Math.Abs(t1 - 1) < GeometryMath.Tolerance))
                {
                    if (t1 < 0)
                    {
                        t1 = 0;
                    }
                    if (t1 > 1)
                    {
                        t1 = 1;
                    }
                    l12.X = a.X + t1 * l12.X;
                    l12.Y = a.Y + t1 * l12.Y;
                    l12.Z = a.Z + t1 * l12.Z;
                    return GeometryMath.PointsEqual(l12, c);
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Метод, возвращающий скалярное произведение 
        /// векторов a и b, заданных массивами координат 
        /// </summary>
        public static double DotProduct(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        /// <summary>
        /// Метод, возвращающий скалярное произведение 
        /// векторов a и b
        /// </summary>
        public static double DotProduct(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        /// <summary>
        /// Метод, возвращающий true если векторы a и b перпендикулярны 
        /// </summary>
        public static bool ArePerpendicular(double[] a, double[] b)
        {
            double[] c = GeometryMath.Normalize(a);
            double[] d = GeometryMath.Normalize(b);
            return Math.Abs(GeometryMath.DotProduct(c, d)) < GeometryMath.Tolerance;
        }

        /// <summary>
        /// Метод, возвращающий true если векторы a и b перпендикулярны 
        /// </summary>
        public static bool ArePerpendicular(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            Autodesk.Revit.Geometry.XYZ c = GeometryMath.Normalize(a);
            Autodesk.Revit.Geometry.XYZ d = GeometryMath.Normalize(b);
            return Math.Abs(GeometryMath.DotProduct(c, d)) < GeometryMath.Tolerance;
        }

        /// <summary>
        /// Метод, возвращающий векторное произведение 
        /// векторов a и b, заданных массивами координат 
        /// </summary>
        public static double[] CrossProduct(double[] a, double[] b)
        {
            double xx1 = a[1] * b[2] - b[1] * a[2];
            double yy1 = b[0] * a[2] - a[0] * b[2];
            double zz1 = a[0] * b[1] - b[0] * a[1];

            return new double[] { xx1, yy1, zz1 };
        }

        /// <summary>
        /// Метод, возвращающий векторное произведение 
        /// векторов a и b
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ CrossProduct(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            double xx1 = a.Y * b.Z - b.Y * a.Z;
            double yy1 = b.X * a.Z - a.X * b.Z;
            double zz1 = a.X * b.Y - b.X * a.Y;

            return new Autodesk.Revit.Geometry.XYZ(xx1, yy1, zz1);
        }

        /// <summary>
        /// Нормаль к плоскости проходящей через точки p1, p2, p3 
        /// </summary>
        public static double[] PlaneNormal(double[] p1, double[] p2, double[] p3)
        {
            // This is (p2 - p1) × (p2 - p3), normalised. Swapping the order of the points flips
            // the sign, which changes PointSideOfPlane's sign. Collinear points give a zero
            // vector.
            double[] xx1 = GeometryMath.Subtract(p2, p1);
            double[] yy1 = GeometryMath.Subtract(p2, p3);
            double[] zz1 = GeometryMath.CrossProduct(xx1, yy1);
            return GeometryMath.Normalize(zz1);
        }

        /// <summary>
        /// Нормаль к плоскости проходящей через точки p1, p2, p3 
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ PlaneNormal(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2, Autodesk.Revit.Geometry.XYZ p3)
        {
            Autodesk.Revit.Geometry.XYZ xx1 = GeometryMath.Subtract(p2, p1);
            Autodesk.Revit.Geometry.XYZ yy1 = GeometryMath.Subtract(p2, p3);
            Autodesk.Revit.Geometry.XYZ zz1 = GeometryMath.CrossProduct(xx1, yy1);
            return GeometryMath.Normalize(zz1);
        }

        /// <summary>
        /// Свободный член уравнения плоскости, проходящей через точку a с нормалью b
        /// </summary>
        public static double PlaneOffset(double[] a, double[] b)
        {
            // For a plane through a with normal b, n·x + d = 0 requires d = -n·a.
            return -GeometryMath.DotProduct(a, b);
        }

        /// <summary>
        /// Свободный член уравнения плоскости, проходящей через точку a с нормалью b
        /// </summary>
        public static double PlaneOffset(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            return -GeometryMath.DotProduct(a, b);
        }

        #region Опускание точки на плоскость
        /// <summary>
        /// Опускание точки на плоскость 
        /// </summary>
        public static double[] ProjectPointOntoPlane(double[] p1, double[] p2, double[] p3, double[] ppp, double[] pp)
        {
            // The plane is defined by p1, p2 and p3. The line through ppp and pp is then
            // intersected with it, so pp moves along that line, not along the normal.
            double[] ny = GeometryMath.PlaneNormal(p1, p2, p3);
            double d = GeometryMath.PlaneOffset(p1, ny);
            double[] l1 = GeometryMath.Subtract(pp, ppp);
            double l2 = GeometryMath.DotProduct(ny, l1);
            if (l2 != 0)
            {
                // dd is the fraction of (pp - ppp) by which pp lies off the plane. Subtracting dd
                // times that vector lands on the plane. A line parallel to the plane gives the
                // origin.
                double dd = (GeometryMath.DotProduct(ny, pp) + d) / l2;
                double[] l3 = GeometryMath.Scale(l1, dd);
                return new double[] { pp[0] - l3[0], pp[1] - l3[1], pp[2] - l3[2] };
            }
            return new double[3];
        }

        /// <summary>
        /// Пересечение прямой, проходящей через точки p3 и p4, с плоскостью, 
        /// проходящей через точку p1 с нормалью p2
        /// </summary>
        /// <param name="p1">точка плоскости</param>
        /// <param name="p2">нормаль плоскости</param>
        /// <param name="p3">первая точка прямой</param>
        /// <param name="p4">вторая точка прямой</param>
        public static double[] LinePlaneIntersection(double[] p1, double[] p2, double[] p3, double[] p4)
        {
            double d = GeometryMath.PlaneOffset(p1, p2);
            double[] l1 = GeometryMath.Subtract(p4, p3);
            double l2 = GeometryMath.DotProduct(p2, l1);
            if (l2 != 0)
            {
                // For example, with the plane z = 0 and normal (0, 0, 1), p3 = (0, 0, 2) and p4 =
                // (0, 0, 1) give l2 = -1 and dd = -1, so the result is p4 - (0, 0, 1) = (0, 0, 0).
                double dd = (GeometryMath.DotProduct(p2, p4) + d) / l2;
                double[] l3 = GeometryMath.Scale(l1, dd);
                return new double[] { p4[0] - l3[0], p4[1] - l3[1], p4[2] - l3[2] };
            }
            return new double[3];
        }

        /// <summary>
        /// Метод, возвращающий точку пересечения прямой, проведенной через точки p4 и p5,
        /// с плоскостью, построенной на основе точек p1, p2, p3
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ ProjectPointOntoPlane(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2, Autodesk.Revit.Geometry.XYZ p3, Autodesk.Revit.Geometry.XYZ p4, Autodesk.Revit.Geometry.XYZ p5)
        {
            Autodesk.Revit.Geometry.XYZ ny = GeometryMath.PlaneNormal(p1, p2, p3);
            double d = GeometryMath.PlaneOffset(p1, ny);
            Autodesk.Revit.Geometry.XYZ l1 = GeometryMath.Subtract(p5, p4);
            double l2 = GeometryMath.DotProduct(ny, l1);
            if (l2 != 0)
            {
                double dd = (GeometryMath.DotProduct(ny, p5) + d) / l2;
                Autodesk.Revit.Geometry.XYZ l3 = GeometryMath.Scale(l1, dd);
                return new Autodesk.Revit.Geometry.XYZ(p5.X - l3.X, p5.Y - l3.Y, p5.Z - l3.Z);
            }
            return new Autodesk.Revit.Geometry.XYZ(0, 0, 0);
        }

        /// <summary>
        /// Метод, возвращающий точку пересечения прямой, проведенной через точки p3 и point,
        /// с плоскостью, проходящей через точку plane с нормалью p2
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ LinePlaneIntersection(Autodesk.Revit.Geometry.XYZ plane, Autodesk.Revit.Geometry.XYZ p2, Autodesk.Revit.Geometry.XYZ p3, Autodesk.Revit.Geometry.XYZ point)
        {
            double d = GeometryMath.PlaneOffset(plane, p2);
            Autodesk.Revit.Geometry.XYZ l1 = GeometryMath.Subtract(point, p3);
            double l2 = GeometryMath.DotProduct(p2, l1);
            if (l2 != 0)
            {
                double dd = (GeometryMath.DotProduct(p2, point) + d) / l2;
                Autodesk.Revit.Geometry.XYZ l3 = GeometryMath.Scale(l1, dd);
                return new Autodesk.Revit.Geometry.XYZ(point.X - l3.X, point.Y - l3.Y, point.Z - l3.Z);
            }
            return new Autodesk.Revit.Geometry.XYZ(0, 0, 0);
        }
        #endregion
        /// <summary>
        /// Метод возвращает true если точки a и b совпадают с точностью Tolerance
        /// </summary>
        public static bool PointsEqual(double[] a, double[] b)
        {
            if (Math.Abs(a[0] - b[0]) < GeometryMath.Tolerance &&
                Math.Abs(a[1] - b[1]) < GeometryMath.Tolerance &&
                Math.Abs(a[2] - b[2]) < GeometryMath.Tolerance)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Метод возвращает true если точки a и b совпадают с точностью Tolerance
        /// </summary>
        public static bool PointsEqual(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            if (Math.Abs(a.X - b.X) < GeometryMath.Tolerance &&
                Math.Abs(a.Y - b.Y) < GeometryMath.Tolerance &&
                Math.Abs(a.Z - b.Z) < GeometryMath.Tolerance)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Метод, возвращающий 0 если точка p3 располагается на одной линии с p1 и p2;
        /// 1 - если точка имеет положительное отклонение от линии;
        /// -1 - если точка имеет отрицательное отклонение от линии
        /// </summary>
        public static int PointSideOfLine2D(double[] p1, double[] p2, double[] p3)
        {
            double alpha = GeometryMath.AngleOfDirection(p1, p2);
            double[] buff = new double[3];
            // The offset from p1 is rotated by minus the direction angle, so p1→p2 lies along +X.
            // The sign of the rotated Y then tells left (1) from right (-1).
            double[] nP = new double[] { p3[0] - p1[0], p3[1] - p1[1], p1[2] };

            alpha = -alpha;
            double b = Math.Cos(alpha);
            double c = Math.Sin(alpha);

            buff[0] = b * nP[0] - c * nP[1];
            buff[1] = c * nP[0] + b * nP[1];
            buff[2] = p3[2];
            // Offsets within Tolerance of the line count as on it.
            if (Math.Abs(buff[1]) < GeometryMath.Tolerance)
            {
                return 0;
            }
            else
            {
                if (buff[1] < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Метод, возвращающий 0 если точка p3 располагается на одной линии с p1 и p2;
        /// 1 - если точка имеет положительное отклонение от линии;
        /// -1 - если точка имеет отрицательное отклонение от линии
        /// </summary>
        public static int PointSideOfLine2D(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2, Autodesk.Revit.Geometry.XYZ p3)
        {
            double alpha = GeometryMath.AngleOfDirection(p1, p2);
            Autodesk.Revit.Geometry.XYZ buff = new Autodesk.Revit.Geometry.XYZ();
            Autodesk.Revit.Geometry.XYZ np = new Autodesk.Revit.Geometry.XYZ(p3.X - p1.X, p3.Y - p1.Y, p1.Z);

            alpha = -alpha;
            double cos = Math.Cos(alpha);
            double sin = Math.Sin(alpha);

            buff.X = cos * np.X - sin * np.Y;
            buff.Y = sin * np.X + cos * np.Y;
            buff.Z = p3.Z;
            if (Math.Abs(buff.Y) < GeometryMath.Tolerance)
            {
                return 0;
            }
            else
            {
                if (buff.Y < 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Метод, возвращающий true если точка b попадает в плоский многоугольник, 
        /// построенный на основе массива a в плоскости z=b[2].
        /// Горизонтальная линия через точку b пересекается со сторонами многоугольника,
        /// и сравнивается количество пересечений слева и справа от точки
        /// </summary>
        public static bool IsPointInPolygon(double[] a, double[] b)
        {
            // The test casts a horizontal ray through b. The line through norm and dNorm runs
            // along X at height b[1], because the two points differ only in X. Sides that cross it
            // are counted by which side of the side b lies on.
            double[] l1 = new double[3];
            double[] l2 = new double[3];
            double[] tp = new double[3];
            // norm and dNorm serve as two points that define the horizontal line y = b[1], z =
            // b[2]. They are not normals; only their Y and Z matter, and their X values only need
            // to differ.
            double[] norm = new double[] { 1, b[1], b[2] };
            double[] dNorm = new double[] { 0, b[1], b[2] };
            int count1 = 0, count2 = 0, first = -1;

            // Vertices are packed as x, y, z triples, so a.Length / 3 is the vertex count. f wraps
            // to vertex 0 so the last side closes the polygon.
            for (int i = 0; i < a.Length / 3; i++)
            {
                int f = (i == a.Length / 3 - 1) ? 0 : i + 1;
                l1[0] = a[i * 3];
                l1[1] = a[i * 3 + 1];
                l1[2] = a[i * 3 + 2];

                l2[0] = a[f * 3];
                l2[1] = a[f * 3 + 1];
                l2[2] = a[f * 3 + 2];

                // Both ends are moved into the plane z = b[2]. That keeps the 2D intersection, the
                // segment test and PointsEqual from rejecting a crossing only because of a height
                // difference.
                l1[2] = b[2];
                l2[2] = b[2];
                // Sides shorter than Tolerance are skipped. Their direction would normalise to a
                // zero vector, and IntersectLines2D would not report them as parallel.
                if (GeometryMath.Distance(l1, l2) > GeometryMath.Tolerance)
                {
                    // With check set to false, only the infinite lines are intersected. The
                    // segment test below then decides whether the crossing lies on this side.
                    if (GeometryMath.IntersectLines2D(l1, l2, norm, dNorm, false, out tp))
                    {//линии непараллельны
                        if (GeometryMath.IsPointOnSegment(l1, l2, tp))
                        {//точка пересечения в сегменте
                            // first holds the index of the side after the last counted crossing.
                            // When that side's crossing falls on its starting vertex,
                            // IsCrossingCounted decides whether the shared vertex is counted a
                            // second time.
                            if ((first != i) || (first == i && IsCrossingCounted(first, a, norm, dNorm, tp)))
                            {
                                switch (GeometryMath.PointSideOfLine2D(l1, l2, b))
                                {
                                    case -1:
                                        count2++;
                                        break;
                                    case 1:
                                        count1++;
                                        break;
                                    // A zero from PointSideOfLine2D means b is collinear with this
                                    // side and the ray meets the side. The point is treated as
                                    // lying on the boundary and reported inside at once.
                                    case 0://точка на линии
                                        return true;
                                }
                                // This marks the next side so that a crossing at their shared
                                // vertex is checked against double counting.
                                first = i + 1;
                            }
                        }
                    }
                    else
                    {//параллельны
                        // For a side parallel to the ray, the only way b can touch it is by lying
                        // on it. Such sides add nothing to either count.
                        if (GeometryMath.IsPointOnSegment(l1, l2, b))
                        {//точка на сегменте
                            return true;
                        }
                    }
                }
            }
            // An odd total means one crossing was unpaired. The larger count is reduced by one
            // before the comparison. For example, counts of 3 and 2 become 2 and 2, which reads as
            // outside.
            double rand = (count1 + count2) / 2.0;
            if (rand != ((int)rand))
            {
                if (count1 > count2)
                {
                    count1--;
                }
                if (count1 < count2)
                {
                    count2--;
                }
            }
            // Unequal counts mean the ray meets the boundary a different number of times on each
            // side of b, and this is read as inside. For example, counts of 1 and 0 give true.
            if (count2 != count1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Метод, возвращающий true если точка b попадает в плоский многоугольник, 
        /// построенный на основе массива a в плоскости z=b.Z.
        /// Горизонтальная линия через точку b пересекается со сторонами многоугольника,
        /// и сравнивается количество пересечений слева и справа от точки
        /// </summary>
        public static bool IsPointInPolygon(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b)
        {
            Autodesk.Revit.Geometry.XYZ l1, l2;
            Autodesk.Revit.Geometry.XYZ tp = new Autodesk.Revit.Geometry.XYZ();
            // This matches the packed-array overload. The two points differ only in X, so the line
            // runs along X through b.Y.
            Autodesk.Revit.Geometry.XYZ norm = new Autodesk.Revit.Geometry.XYZ(1, b.Y, b.Z);
            Autodesk.Revit.Geometry.XYZ dNorm = new Autodesk.Revit.Geometry.XYZ(0, b.Y, b.Z);
            int count1 = 0, count2 = 0, first = -1;

            for (int i = 0; i < a.Size; i++)
            {
                int f = (i == a.Size - 1) ? 0 : i + 1;
                // Copies are made so that setting Z below does not change the caller's array
                // entries.
                l1 = new Autodesk.Revit.Geometry.XYZ(a[i]);
                l2 = new Autodesk.Revit.Geometry.XYZ(a[f]);
                l1.Z = b.Z;
                l2.Z = b.Z;
                if (GeometryMath.Distance(l1, l2) > GeometryMath.Tolerance)
                {
                    if (GeometryMath.IntersectLines(l1, l2, norm, dNorm, false, out tp))
                    {//линии непараллельны
                        if (GeometryMath.IsPointOnSegment(l1, l2, tp))
                        {//точка пересечения в сегменте
                            if ((first != i) || (first == i && IsCrossingCounted(first, a, norm, dNorm, tp)))
                            {
                                switch (GeometryMath.PointSideOfLine2D(l1, l2, b))
                                {
                                    case -1:
                                        count2++;
                                        break;
                                    case 1:
                                        count1++;
                                        break;
                                    case 0://точка на линии
                                        return true;
                                }
                                // Unlike the packed overload, the marker wraps to 0 after the last
                                // side. The last side's successor is then vertex 0.
                                first = (i == a.Size - 1) ? 0 : i + 1;
                            }
                        }
                    }
                    else
                    {//параллельны
                        if (GeometryMath.IsPointOnSegment(l1, l2, b))
                        {//точка на сегменте
                            return true;
                        }
                    }
                }
            }
            double rand = (count1 + count2) / 2.0;
            if (rand != ((int)rand))
            {
                if (count1 > count2)
                {
                    count1--;
                }
                if (count1 < count2)
                {
                    count2--;
                }
            }
            if (count2 != count1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This returns false only when the crossing point tp sits exactly on vertex i and that
        /// vertex's two neighbours lie on different sides of the ray. For every other crossing it
        /// returns true.
        /// </summary>
        private static bool IsCrossingCounted(int i, Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ norm, Autodesk.Revit.Geometry.XYZ dNorm, Autodesk.Revit.Geometry.XYZ tp)
        {
            if (GeometryMath.PointsEqual(a[i], tp))
            {
                // The neighbour indices wrap around the ends, so vertex 0 is compared with the
                // last vertex and vice versa.
                int p = i - 1;
                int w = i + 1;
                if (p < 0)
                {
                    p = a.Size - 1;
                }
                if (w == a.Size)
                {
                    w = 0;
                }
                Autodesk.Revit.Geometry.XYZ a1 = a[p];
                Autodesk.Revit.Geometry.XYZ a2 = a[w];
                // The neighbours' sides are measured against the ray line through norm and dNorm,
                // not against the polygon side.
                int k1 = GeometryMath.PointSideOfLine2D(norm, dNorm, a1);
                int k2 = GeometryMath.PointSideOfLine2D(norm, dNorm, a2);
                if (k1 != k2)
                {
                    return false;

                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Packed-array twin of the overload above. Vertex i occupies a[i*3] to a[i*3+2].
        /// </summary>
        private static bool IsCrossingCounted(int i, double[] a, double[] norm, double[] dNorm, double[] tp)
        {
            double[] p = new double[3];
            p[0] = a[i * 3];
            p[1] = a[i * 3 + 1];
            p[2] = a[i * 3 + 2];
            if (GeometryMath.PointsEqual(p, tp))
            {
                int index1 = i - 1;
                int index2 = i + 1;
                if (index1 < 0)
                {
                    index1 = a.Length / 3 - 1;
                }
                if (index2 == a.Length / 3)
                {
                    index2 = 0;
                }
                double[] a1 = new double[3];
                double[] a2 = new double[3];
                a1[0] = a[index1 * 3];
                a1[1] = a[index1 * 3 + 1];
                a1[2] = a[index1 * 3 + 2];

                a2[0] = a[index2 * 3];
                a2[1] = a[index2 * 3 + 1];
                a2[2] = a[index2 * 3 + 2];
                int k1 = GeometryMath.PointSideOfLine2D(norm, dNorm, a1);
                int k2 = GeometryMath.PointSideOfLine2D(norm, dNorm, a2);
                if (k1 != k2)
                {
                    return false;

                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Метод, возвращающий true если точка, смещенная влево от середины первой стороны многоугольника, 
        /// лежит вне многоугольника, построенного на точках
        /// </summary>
        public static bool IsPolygonValid(double[] points)
        {
            return GeometryMath.IsPolygonValid(GeometryMath.ToXYZArray(points));
        }

        /// <summary>
        /// Метод, возвращающий true если точка, смещенная влево от середины первой стороны многоугольника, 
        /// лежит вне многоугольника, построенного на точках
        /// </summary>
        public static bool IsPolygonValid(Autodesk.Revit.Geometry.XYZArray points)
        {

            // Fewer than three vertices cannot enclose area, so the result is false.
            if (points.Size >= 3)
            {
                Autodesk.Revit.Geometry.XYZ p1 = points[0];
                Autodesk.Revit.Geometry.XYZ p2 = points[1];
                // The angle is the direction of the first side plus a quarter turn. The point is
                // pushed perpendicular to the side, to its left when walking from p1 to p2.
                double radang = GeometryMath.AngleOfDirection(p1, p2) + (Math.PI / 2.0);

                // The offset is twice Tolerance. It is far enough that IsPointInPolygon does not
                // report the probe as lying on the first side.
                Autodesk.Revit.Geometry.XYZ size = new Autodesk.Revit.Geometry.XYZ(GeometryMath.Tolerance * 2, 0, 0);
                Autodesk.Revit.Geometry.XYZ point = new Autodesk.Revit.Geometry.XYZ((p1.X + (p2.X - p1.X) / 2),
                    (p1.Y + (p2.Y - p1.Y) / 2), (p1.Z + (p2.Z - p1.Z) / 2));

                double ss1 = Math.Cos(radang);
                double ss2 = Math.Sin(radang);

                // This rotates the vector (size.X, 0) by radang and adds it to the midpoint. With
                // Tolerance 0.005, the probe lands 0.01 from the midpoint of the first side.
                point.X = point.X + ss1 * size.X - ss2 * size.Y;
                point.Y = point.Y + ss2 * size.X + ss1 * size.Y;

                // If the probe to the left of the first side falls inside, the polygon is reported
                // as not valid. A true result therefore depends on which way the vertices run.
                if (GeometryMath.IsPointInPolygon(points, point))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        #region Площадь многоугольника
        /// <summary>
        /// Метод, возвращающий отношение расстояния от aaa до ccc к расстоянию от aaa до bbb 
        /// по первой оси X, Y или Z, вдоль которой aaa и bbb различаются
        /// </summary>
        public static double RatioAlongEdge(double[] aaa, double[] bbb, double[] ccc)
        {
            double l1, l2;
            if ((Math.Abs(aaa[0] - bbb[0])) > GeometryMath.Tolerance)
            {
                l1 = Math.Abs(aaa[0] - bbb[0]);
                l2 = Math.Abs(aaa[0] - ccc[0]);
            }
            else if ((Math.Abs(aaa[1] - bbb[1])) > GeometryMath.Tolerance)
            {
                l1 = Math.Abs(aaa[1] - bbb[1]);
                l2 = Math.Abs(aaa[1] - ccc[1]);
            }
            else
            {
                l1 = Math.Abs(aaa[2] - bbb[2]);
                l2 = Math.Abs(aaa[2] - ccc[2]);
            }
            // Coincident points aaa and bbb give 0 rather than dividing by zero.
            if (l1 != 0)
            {
                return l2 / l1;
            }
            return 0;
        }

        /// <summary>
        /// Метод, возвращающий отношение расстояния от aaa до ccc к расстоянию от aaa до bbb 
        /// по первой оси X, Y или Z, вдоль которой aaa и bbb различаются
        /// </summary>
        public static double RatioAlongEdge(Autodesk.Revit.Geometry.XYZ aaa, Autodesk.Revit.Geometry.XYZ bbb, Autodesk.Revit.Geometry.XYZ ccc)
        {
            double l1, l2;
            if ((Math.Abs(aaa.X - bbb.X)) > GeometryMath.Tolerance)
            {
                l1 = Math.Abs(aaa.X - bbb.X);
                l2 = Math.Abs(aaa.X - ccc.X);
            }
            else if ((Math.Abs(aaa.Y - bbb.Y)) > GeometryMath.Tolerance)
            {
                l1 = Math.Abs(aaa.Y - bbb.Y);
                l2 = Math.Abs(aaa.Y - ccc.Y);
            }
            else
            {
                l1 = Math.Abs(aaa.Z - bbb.Z);
                l2 = Math.Abs(aaa.Z - ccc.Z);
            }
            if (l1 != 0)
            {
                return l2 / l1;
            }
            return 0;
        }
        #endregion
        /// <summary>
        /// Метод, возвращающий точку отрезка p1 p2, отстоящую от p1 на долю proportion его длины 
        /// </summary>
        public static double[] LerpPoint(double[] p1, double[] p2, double proportion)
        {
            return new double[] { p1[0] + (p2[0] - p1[0]) * proportion, p1[1] + (p2[1] - p1[1]) * proportion, p1[2] + (p2[2] - p1[2]) * proportion };
        }

        /// <summary>
        /// Метод, возвращающий точку отрезка p1 p2, отстоящую от p1 на долю proportion его длины 
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ LerpPoint(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2, double proportion)
        {
            return new Autodesk.Revit.Geometry.XYZ(p1.X + (p2.X - p1.X) * proportion, p1.Y + (p2.Y - p1.Y) * proportion, p1.Z + (p2.Z - p1.Z) * proportion);
        }

        /// <summary>
        /// Метод, возвращающий 1 если точка лежит выше плоскости, построенной по нормали и расстоянию от начальной точки до плоскости,
        /// 0 если на плоскости, -1 ниже плоскости
        /// </summary>
        public static double PlaneSide(double[] p1, double ppp, double[] p2)
        {
            // p1 is the normal and ppp the offset d. The sign of n·p2 + d decides the side, with a
            // Tolerance band counted as on the plane.
            double chislit = p1[0] * p2[0] + p1[1] * p2[1] + p1[2] * p2[2] + ppp;
            if (chislit > 0 && Math.Abs(chislit) > GeometryMath.Tolerance)
            {
                return 1;
            }
            else if (chislit < 0 && Math.Abs(chislit) > GeometryMath.Tolerance)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Метод, возвращающий параметры многоугольника, построенного по точкам points:
        /// sq - площадь многоугольника;
        /// s1, s2 - статические моменты площади относительно осей x и y;
        /// cx, cy - координаты x, y центра тяжести многоугольника;
        /// l1, l2 - моменты инерции относительно осей x и y;
        /// d1, d2 - моменты инерции относительно осей, проведенных через центр тяжести
        /// </summary>
        public static void ComputePolygonMoments(System.Collections.Generic.List<double[]> points, out double sq, out double s1,
            out double s2, out double cx, out double cy, out double l1, out double l2, out double d1, out double d2)
        {
            sq = 0;
            s1 = 0;
            s2 = 0;
            cx = 0;
            cy = 0;
            l1 = 0;
            l2 = 0;

            // These are the closed-polygon sums of Green's theorem. The vertex after the last
            // wraps to 0. Only X and Y of each point are used.
            for (int i = 0; i < points.Count; i++)
            {
                int i2 = i + 1;
                if (i2 >= points.Count)
                {
                    i2 = 0;
                }
                sq = sq + GeometryMath.AreaTerm(points[i][0], points[i2][0], points[i][1], points[i2][1]);
                s1 = s1 + GeometryMath.FirstMomentTermY(points[i][0], points[i2][0], points[i][1], points[i2][1]);
                s2 = s2 + GeometryMath.FirstMomentTermX(points[i][0], points[i2][0], points[i][1], points[i2][1]);
                l1 = l1 + GeometryMath.SecondMomentTermY(points[i][0], points[i2][0], points[i][1], points[i2][1]);
                l2 = l2 + GeometryMath.SecondMomentTermX(points[i][0], points[i2][0], points[i][1], points[i2][1]);
            }
            // The area sum is halved and the first moments are divided by 6. The sign of the area
            // follows the winding direction, and the centroid cx = s2/sq, cy = s1/sq is unaffected
            // by it.
            sq = sq / 2;
            s1 = s1 / 6;
            s2 = s2 / 6;
            if (sq != 0)
            {
                cx = s2 / sq;
            }
            if (sq != 0)
            {
                cy = s1 / sq;
            }
            // The second moments take their /12 factor here, and the parallel-axis theorem moves
            // them to the centroid. For the unit square traversed from (0, 0) along +X, sq = -1,
            // cx = cy = 0.5, l1/12 = -1/3 and d1 = -1/3 + 0.25 = -1/12.
            d1 = l1 / 12 - sq * cy * cy;
            d2 = l2 / 12 - sq * cx * cx;
        }

        public static void ComputePolygonMoments(double[] points, out double sq, out double s1,
    out double s2, out double cx, out double cy, out double l1, out double l2, out double d1, out double d2)
        {
            sq = 0;
            s1 = 0;
            s2 = 0;
            cx = 0;
            cy = 0;
            l1 = 0;
            l2 = 0;

            // The packed array is walked one vertex at a time. i2 wraps to 0 after the last
            // vertex.
            for (int i = 0; i < points.Length; i = i + 3)
            {
                int i2 = i + 3;
                if (i2 >= points.Length)
                {
                    i2 = 0;
                }
                sq = sq + GeometryMath.AreaTerm(points[i], points[i2], points[i + 1], points[i2 + 1]);
                s1 = s1 + GeometryMath.FirstMomentTermY(points[i], points[i2], points[i + 1], points[i2 + 1]);
                s2 = s2 + GeometryMath.FirstMomentTermX(points[i], points[i2], points[i + 1], points[i2 + 1]);
                l1 = l1 + GeometryMath.SecondMomentTermY(points[i], points[i2], points[i + 1], points[i2 + 1]);
                l2 = l2 + GeometryMath.SecondMomentTermX(points[i], points[i2], points[i + 1], points[i2 + 1]);
            }
            sq = sq / 2;
            s1 = s1 / 6;
            s2 = s2 / 6;
            if (sq != 0)
            {
                cx = s2 / sq;
            }
            if (sq != 0)
            {
                cy = s1 / sq;
            }
            d1 = l1 / 12 - sq * cy * cy;
            d2 = l2 / 12 - sq * cx * cx;
        }
        /// <summary>
        /// Слагаемое удвоенной площади для стороны с вершинами p1X, p1Y и p2X, p2Y
        /// </summary>
        private static double AreaTerm(double p1X, double p2X, double p1Y, double p2Y)
        {
            // For each side, (x2 - x1)(y2 + y1) is twice the signed trapezoid area under the side.
            // Summed over the sides, it gives twice the polygon area.
            return (p2X - p1X) * (p2Y + p1Y);
        }
        /// <summary>
        /// Слагаемое статического момента по y для стороны с вершинами p1X, p1Y и p2X, p2Y
        /// </summary>
        private static double FirstMomentTermY(double p1X, double p2X, double p1Y, double p2Y)
        {
            return (p2X - p1X) * (p2Y * p2Y + p2Y * p1Y + p1Y * p1Y);
        }
        /// <summary>
        /// Слагаемое статического момента по x для стороны с вершинами p1X, p1Y и p2X, p2Y
        /// </summary>
        private static double FirstMomentTermX(double p1X, double p2X, double p1Y, double p2Y)
        {
            return (p1Y - p2Y) * (p1X * p1X + p1X * p2X + p2X * p2X);
        }
        /// <summary>
        /// Слагаемое момента инерции по y для стороны с вершинами p1X, p1Y и p2X, p2Y
        /// </summary>
        private static double SecondMomentTermY(double p1X, double p2X, double p1Y, double p2Y)
        {
            return (p2X - p1X) * (p2Y * p2Y * p2Y + p2Y * p2Y * p1Y + p1Y * p1Y * p2Y + p1Y * p1Y * p1Y);
        }
        /// <summary>
        /// Слагаемое момента инерции по x для стороны с вершинами p1X, p1Y и p2X, p2Y
        /// </summary>
        private static double SecondMomentTermX(double p1X, double p2X, double p1Y, double p2Y)
        {
            return (p1Y - p2Y) * (p1X * p1X * p1X + p1X * p1X * p2X + p1X * p2X * p2X + p2X * p2X * p2X);
        }
        #endregion
        #region Математические функции
        /// <summary>
        /// Метод, возвращающий неотрицательный остаток от деления b на a
        /// </summary>
        public static int PositiveModulo(int a, int b)
        {
            // The division b / a is integer division, truncating toward zero before Floor. A zero
            // a throws DivideByZeroException.
            int res = (int)Math.Floor((double)(b / a));
            if (b >= 0)
            {
                b = b + 1;
                b = b - res * a;
                if (b == 0)
                {
                    b = 1;
                }
                b = b - 1;
            }
            else
            {
                b = b - res * a;
                if (b < 0) b = b + a;
            }
            if (b < 0)
            {
                b = 0;
            }
            return b;
        }
        #endregion
        /// <summary>
        /// Метод, возвращающий расстояние от центра габарита до вершин 
        /// многоугольника, построенного на точках массива points, если все вершины равноудалены от центра
        /// </summary>
        public static double SquareSide(double[] a)
        {
            return GeometryMath.SquareSide(GeometryMath.ToXYZArray(a));
        }
        /// <summary>
        /// метод возвращающий габарит с выпуклой замкнутой линии,не являющейся прямоугольником
        /// </summary>
        /// <param name="aaa">замкнутая линия</param>
        public static double SquareSide(Autodesk.Revit.Geometry.XYZArray aaa)
        {
            // Only outlines with at least eight points are tested, and every vertex must lie at
            // the same distance from the bounding-box centre within Tolerance. Any other outline
            // gives 0.
            if (aaa.Size >= 8)
            {
                //нахождение крайней точки
                Autodesk.Revit.Geometry.XYZArray bpl = GeometryMath.BoundingBox(aaa);
                int c = 0;
                double rrr = GeometryMath.DistanceToBoxCenter(aaa, bpl);
                double sss = GeometryMath.Distance(aaa[0], aaa[1]);
                Autodesk.Revit.Geometry.XYZ p = new Autodesk.Revit.Geometry.XYZ(bpl[0].X + (bpl[1].X - bpl[0].X) / 2,
                    bpl[0].Y + (bpl[1].Y - bpl[0].Y) / 2, bpl[0].Z +
                    (bpl[1].Z - bpl[0].Z) / 2);
                // The loop stops before the last vertex, so k2 is always i + 1 and the closing
                // side is never measured.
                for (int i = 0; i < aaa.Size - 1; i++)
                {
                    int k2 = (i == aaa.Size - 1) ? 0 : i + 1;
                    Autodesk.Revit.Geometry.XYZ nps = null;
                    nps = aaa[i];
                    nps = GeometryMath.Subtract(nps, p);
                    double ddd = GeometryMath.Length(nps);
                    //расстояние между точками на линии
                    double dd2 = GeometryMath.Distance(aaa[i], aaa[k2]);
                    // A vertex off the common radius fails the test unless the side leaving it is
                    // shorter than Tolerance.
                    if (Math.Abs(rrr - ddd) > GeometryMath.Tolerance && Math.Abs(dd2) > GeometryMath.Tolerance)
                    {
                        return 0;
                    }
                    // c counts sides equal in length to the previous distinct length. The radius
                    // is returned when nearly all sides repeat.
                    if (Math.Abs(sss - dd2) < GeometryMath.Tolerance)
                    {
                        c++;
                    }
                    else
                    {
                        sss = dd2;
                    }
                }
                if (c >= (aaa.Size - 4))
                {
                    return rrr;
                }
            }
            return 0;
        }
        private static double DistanceToBoxCenter(Autodesk.Revit.Geometry.XYZArray l1, Autodesk.Revit.Geometry.XYZArray l2)
        {
            // The distance is from the first vertex to the centre of the box l2. That box must
            // hold two corner points.
            if (l1.Size != 0)
            {
                Autodesk.Revit.Geometry.XYZ nps1 = l1[0];
                //center of bounding box
                Autodesk.Revit.Geometry.XYZ nps2 = new Autodesk.Revit.Geometry.XYZ(l2[0].X + (l2[1].X - l2[0].X) / 2,
                    l2[0].Y + (l2[1].Y - l2[0].Y) / 2, l2[0].Z +
                    (l2[1].Z - l2[0].Z) / 2);
                nps1 = GeometryMath.Subtract(nps1, nps2);
                //length to center
                return GeometryMath.Length(nps1);
            }
            return 0;
        }
        /// <summary>
        /// Метод, возвращающий угол поворота плоской замкнутой линии, обладающей только углами в 0 и 90 градусов, относительно оси X
        /// </summary>
        public static double FindAxisAlignedAngle(double[] points)
        {
            int a = 0, b = 0;
            return GeometryMath.FindAxisAlignedAngle(points, ref b, ref a);
        }
        /// <summary>
        /// Метод, возвращающий угол поворота плоской замкнутой линии, обладающей только углами в 0 и 90 градусов, относительно оси X
        /// </summary>
        public static double FindAxisAlignedAngle(Autodesk.Revit.Geometry.XYZArray points)
        {
            int a = 0, b = 0;
            return GeometryMath.FindAxisAlignedAngle(points, ref b, ref a);
        }
        /// <summary>
        /// Метод, возвращающий угол поворота линии absh относительно оси X, и индексы
        /// индекс1 - индекс точки, взятый за базу
        /// индекс2 - направление стороны от базовой точки: -1 к предыдущей точке, 1 к следующей
        /// </summary>
        public static double FindAxisAlignedAngle(double[] a, ref int index1, ref int index2)
        {
            return GeometryMath.FindAxisAlignedAngle(GeometryMath.ToXYZArray(a), ref index1, ref index2);
        }
        /// <summary>
        /// Метод, возвращающий угол поворота линии absh относительно оси X, и индексы
        /// индекс1 - индекс точки, взятый за базу
        /// индекс2 - направление стороны от базовой точки: -1 к предыдущей точке, 1 к следующей
        /// </summary>
        public static double FindAxisAlignedAngle(Autodesk.Revit.Geometry.XYZArray absh, ref int index1, ref int index2)
        {
            int ind1 = -1;
            double alph = 0;
            // The bounding box's minimum corner is the reference. A vertex at the min X, min Y
            // corner is preferred. Otherwise the last vertex found on min Y is used.
            Autodesk.Revit.Geometry.XYZArray abs2 = GeometryMath.BoundingBox(absh);
            if (abs2.Size != 0)
            {

                for (int i = 0; i < absh.Size; i++)
                {
                    if ((Math.Abs(absh[i].X - abs2[0].X) < GeometryMath.Tolerance) &&
                        (Math.Abs(absh[i].Y - abs2[0].Y) < GeometryMath.Tolerance))
                    {
                        ind1 = i;
                        break;
                    }
                    else
                    {
                        if ((Math.Abs(absh[i].Y - abs2[0].Y) < GeometryMath.Tolerance))
                        {
                            ind1 = i;
                        }
                    }
                }
                if (ind1 != -1)
                {
                    int j = (ind1 > 0) ? ind1 - 1 : absh.Size - 1;
                    int k = (ind1 == absh.Size - 1) ? 0 : ind1 + 1;
                    // The side from the base vertex toward a neighbour to its right in X is
                    // measured against +X. Angles above π/4 are folded by a quarter turn so the
                    // result stays within ±π/4.
                    if ((Math.Abs(absh[ind1].Y - abs2[0].Y) < GeometryMath.Tolerance) &&
                        ((absh[j].X - absh[ind1].X) > GeometryMath.Tolerance))
                    {
                        Autodesk.Revit.Geometry.XYZ e = GeometryMath.Normalize(GeometryMath.Subtract(absh[j], absh[ind1]));
                        // Z is dropped and the vector normalised again, so the angle is measured
                        // in XY.
                        e.Z = 0;
                        e = GeometryMath.Normalize(e);
                        Autodesk.Revit.Geometry.XYZ e1 = new Autodesk.Revit.Geometry.XYZ(1, 0, 0);
                        index1 = ind1;
                        // index2 records which neighbour was used: -1 for the previous vertex and
                        // 1 for the next.
                        index2 = -1;
                        //определение точки, которая вступает в сравнение при определении угла
                        alph = Math.Acos(GeometryMath.Dot(e, e1));
                        if (alph > (Math.PI / 4))
                        {
                            alph -= (Math.PI / 2);
                            index1 = index1 + 1;
                        }
                    }
                    else if ((Math.Abs(absh[ind1].Y - abs2[0].Y) < GeometryMath.Tolerance) &&
                        ((absh[k].X - absh[ind1].X) > GeometryMath.Tolerance))
                    {
                        Autodesk.Revit.Geometry.XYZ e = GeometryMath.Normalize(GeometryMath.Subtract(absh[k], absh[ind1]));
                        Autodesk.Revit.Geometry.XYZ e1 = new Autodesk.Revit.Geometry.XYZ(1, 0, 0);
                        index1 = ind1;
                        index2 = 1;
                        //определение точки, которая вступает в сравнение при определении угла
                        alph = Math.Acos(GeometryMath.Dot(e, e1));
                        if (alph > (Math.PI / 4))
                        {
                            alph -= (Math.PI / 2);
                            index1 = index1 - 1;
                        }
                    }
                }
            }
            // The result is 0 when no base vertex or matching neighbour is found. The ref indices
            // are then left unchanged.
            return alph;
        }

        /// <summary>
        /// The first parameter whose definition name matches is read as a double. A null element or
        /// a missing name gives 0, which cannot be told apart from a stored zero.
        /// </summary>
        public static double GetParameterValue(Autodesk.Revit.Element element, string name)
        {
            if (element != null)
            {
                foreach (Autodesk.Revit.Parameter p in element.Parameters)
                {
                    if (p.Definition.Name == name)
                    {
                        return p.AsDouble();
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Метод, возвращающий значение стандартного параметра заданного объекта
        /// </summary>
        public static double GetParameterValue(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter p_enum)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(p_enum);
                if (parameter != null)
                {
                    return parameter.AsDouble();
                }
            }
            return 0;
        }

        /// <summary>
        /// A null element or a missing name gives an empty string.
        /// </summary>
        public static string GetParameterText(Autodesk.Revit.Element element, string name)
        {
            if (element != null)
            {
                foreach (Autodesk.Revit.Parameter p in element.Parameters)
                {
                    if (p.Definition.Name == name)
                    {
                        return p.AsString();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Метод, возвращающий значение стандартного параметра заданного объекта
        /// </summary>
        public static string GetParameterText(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter p_enum)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(p_enum);
                if (parameter != null)
                {
                    return parameter.AsString();
                }
            }
            return "";
        }

        /// <summary>
        /// A null element or a missing name gives a default ElementId.
        /// </summary>
        public static Autodesk.Revit.ElementId GetParameterElementId(Autodesk.Revit.Element element, string name)
        {
            if (element != null)
            {
                foreach (Autodesk.Revit.Parameter p in element.Parameters)
                {
                    if (p.Definition.Name == name)
                    {
                        return p.AsElementId();
                    }
                }
            }
            return new Autodesk.Revit.ElementId();
        }

        /// <summary>
        /// Метод, возвращающий значение стандартного параметра заданного объекта
        /// </summary>
        public static Autodesk.Revit.ElementId GetParameterElementId(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter p_enum)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(p_enum);
                if (parameter != null)
                {
                    return parameter.AsElementId();
                }
            }
            return new Autodesk.Revit.ElementId();
        }

        /// <summary>
        /// Only the first matching parameter that is not read-only is set. True means that one was
        /// set, and false means none was found.
        /// </summary>
        public static bool SetParameterValue(Autodesk.Revit.Element element, string name, double aaa)
        {
            if (element != null)
            {
                foreach (Autodesk.Revit.Parameter p in element.Parameters)
                {
                    if (p.Definition.Name == name && p.IsReadOnly == false)
                    {
                        p.Set(aaa);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Метод, задающий значение параметра с заданным именем у заданного объекта
        /// </summary>
        public static bool SetParameterValue(Autodesk.Revit.Element element, string name, int aaa)
        {
            if (element != null)
            {
                foreach (Autodesk.Revit.Parameter p in element.Parameters)
                {
                    if (p.Definition.Name == name && p.IsReadOnly == false)
                    {
                        p.Set(aaa);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Метод, задающий значение параметра с заданным именем у заданного объекта
        /// </summary>
        public static bool SetParameterValue(Autodesk.Revit.Element element, string name, string aaa)
        {
            if (element != null)
            {
                foreach (Autodesk.Revit.Parameter p in element.Parameters)
                {
                    if (p.Definition.Name == name && p.IsReadOnly == false)
                    {
                        p.Set(aaa);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Метод, задающий значение стандартного параметра у заданного объекта
        /// </summary>
        public static bool SetParameterValue(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter p_enum, double aaa)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(p_enum);
                if (parameter != null && parameter.IsReadOnly == false)
                {
                    parameter.Set(aaa);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Метод, задающий значение стандартного параметра у заданного объекта
        /// </summary>
        public static bool SetParameterValue(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter p_enum, int aaa)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(p_enum);
                if (parameter != null && parameter.IsReadOnly == false)
                {
                    parameter.Set(aaa);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Метод, задающий значение стандартного параметра у заданного объекта
        /// </summary>
        public static bool SetParameterValue(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter p_enum, string aaa)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(p_enum);
                if (parameter != null && parameter.IsReadOnly == false)
                {
                    parameter.Set(aaa);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Метод, задающий значение стандартного параметра у заданного объекта
        /// </summary>
        public static bool SetParameterValue(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter p_enum, Autodesk.Revit.ElementId aaa)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(p_enum);
                if (parameter != null && parameter.IsReadOnly == false)
                {
                    // The ElementId is passed by ref, as this Set overload takes it.
                    parameter.Set(ref aaa);
                    return true;
                }
            }
            return false;
        }
        #region Простые функции
        /// <summary>
        /// Метод, получающий на входе массив координат, и возвращающий
        /// XYZArray
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZArray ToXYZArray(double[] p)
        {
            Autodesk.Revit.Geometry.XYZArray vect = new Autodesk.Revit.Geometry.XYZArray();
            if (p != null)
            {
                // i is advanced twice inside the loop, so each pass consumes one x, y, z triple. A
                // null input gives an empty array.
                for (int i = p.GetLowerBound(0); i <= p.GetUpperBound(0); i++)
                {
                    Autodesk.Revit.Geometry.XYZ p1 = new Autodesk.Revit.Geometry.XYZ();
                    p1.X = p[i];
                    i++;
                    p1.Y = p[i];
                    i++;
                    p1.Z = p[i];
                    vect.Append(p1);
                }
            }
            return vect;
        }

        /// <summary>
        /// Метод, получающий на входе XYZArray, 
        /// и возвращающий массив координат
        /// </summary>
        public static double[] ToDoubleArray(Autodesk.Revit.Geometry.XYZArray aaa)
        {
            int kol = -1;
            double[] p = null;
            if (aaa != null)
            {
                // A null input gives null rather than an empty array.
                p = new double[aaa.Size * 3];
                for (int i = 0; i <= aaa.Size - 1; i++)
                {
                    Autodesk.Revit.Geometry.XYZ p1 = aaa[i];
                    kol++;
                    p[kol] = p1.X;
                    kol++;
                    p[kol] = p1.Y;
                    kol++;
                    p[kol] = p1.Z;
                }
            }
            return p;
        }

        /// <summary>
        /// Метод, создающий на входе массив координат, и возвращающий
        /// XYZ
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ ToXYZ(double[] m)
        {
            Autodesk.Revit.Geometry.XYZ p1 = new Autodesk.Revit.Geometry.XYZ();
            p1.X = m[0];
            p1.Y = m[1];
            p1.Z = m[2];
            return p1;
        }

        /// <summary>
        /// Метод, получающий на входе XYZ, 
        /// и возвращающий массив координат
        /// </summary>
        public static double[] ToDoubleArray(Autodesk.Revit.Geometry.XYZ aaa)
        {
            double[] p = new double[3];
            p[0] = aaa.X;
            p[1] = aaa.Y;
            p[2] = aaa.Z;
            return p;
        }

        /// <summary>
        /// Метод, возвращающий 0 если x, 1 если y, 2 если z
        /// </summary>
        public static int DominantAxis(double[] a, double[] b)
        {
            double[] dir = GeometryMath.Subtract(b, a);
            dir = GeometryMath.Normalize(dir);
            dir[0] = Math.Abs(dir[0]);
            dir[1] = Math.Abs(dir[1]);
            dir[2] = Math.Abs(dir[2]);
            double maxch;
            maxch = GeometryMath.Min(dir[0], dir[1], dir[2]);

            // The component closest to the value returned by Min decides the axis. Ties go to X
            // first and then Y.
            if (Math.Abs(dir[0] - maxch) < GeometryMath.Tolerance)
            {
                return 0;
            }
            else if (Math.Abs(dir[1] - maxch) < GeometryMath.Tolerance)
            {
                return 1;
            }
            else
            {
                return 2;
            }

        }

        /// <summary>
        /// Метод, возвращающий 0 если x, 1 если y, 2 если z
        /// </summary>
        public static int DominantAxis(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b)
        {
            Autodesk.Revit.Geometry.XYZ dir = GeometryMath.Subtract(b, a);
            dir = GeometryMath.Normalize(dir);
            dir.X = Math.Abs(dir.X);
            dir.Y = Math.Abs(dir.Y);
            dir.Z = Math.Abs(dir.Z);
            double maxch;

            maxch = GeometryMath.Min(dir.X, dir.Y, dir.Z);

            if (Math.Abs(dir.X - maxch) < GeometryMath.Tolerance)
            {
                return 0;
            }
            else if (Math.Abs(dir.Y - maxch) < GeometryMath.Tolerance)
            {
                return 1;
            }
            else
            {
                return 2;
            }

        }

        /// <summary>
        /// Метод параметров линии y=ax+b, проведенной по двум точкам p1 и p2
        /// </summary>
        private static void GetLineCoefficients(double[] p1, double[] p2, out double a, out double b)
        {
            a = 0;
            b = 0;
            if ((Math.Abs(p1[0] - p2[0])) > GeometryMath.Tolerance)
            {
                // Vertical lines within Tolerance keep a = 0, and b then equals p2's Y.
                a = (p1[1] - p2[1]) / (p1[0] - p2[0]);
            }
            b = p2[1] - a * p2[0];
        }

        /// <summary>
        /// Метод параметров линии y=ax+b, проведенной по двум точкам p1 и p2
        /// </summary>
        private static double[] LineCoefficients(double[] p1, double[] p2)
        {
            double a = 0, b = 0;
            double chislit = p2[0] - p1[0];
            double znamen = p2[1] - p1[1];
            // When the X span is within Tolerance, {0, 0} is returned. IntersectLines relies on
            // this pair as its marker for a line along Y.
            if ((Math.Abs(chislit)) > GeometryMath.Tolerance)
            {
                a = znamen / chislit;
                b = p1[1] - a * p1[0];
            }
            return new double[] { a, b };
        }

        /// <summary>
        /// Метод параметров линии y=ax+b, проведенной по двум точкам p1 и p2
        /// </summary>
        private static double[] LineCoefficients(Autodesk.Revit.Geometry.XYZ p1, Autodesk.Revit.Geometry.XYZ p2)
        {
            double a = 0, b = 0;
            double chislit = p2.X - p1.X;
            double znamen = p2.Y - p1.Y;
            if ((Math.Abs(chislit)) > GeometryMath.Tolerance)
            {
                a = znamen / chislit;
                b = p1.Y - a * p1.X;
            }
            return new double[] { a, b };
        }

        /// <summary>
        /// метод, преобразующий XYZArray в List REXxyz
        /// </summary>
        public static List<REX.Common.Geometry.REXxyz> ToRexList(Autodesk.Revit.Geometry.XYZArray points)
        {
            List<REX.Common.Geometry.REXxyz> resPoints = new List<REX.Common.Geometry.REXxyz>();
            for (int i = 0; i < points.Size; i++)
            {
                REX.Common.Geometry.REXxyz tr = GeometryMath.ToRexPoint(points[i]);
                resPoints.Add(tr);
            }
            return resPoints;
        }

        /// <summary>
        /// метод, преобразующий List REXxyz в XYZArray
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZArray FromRexList(List<REX.Common.Geometry.REXxyz> points)
        {
            Autodesk.Revit.Geometry.XYZArray resPoints = new Autodesk.Revit.Geometry.XYZArray();
            for (int i = 0; i < points.Count; i++)
            {
                Autodesk.Revit.Geometry.XYZ tr = GeometryMath.FromRexPoint(points[i]);
                resPoints.Append(tr);
            }
            return resPoints;
        }

        /// <summary>
        /// Метод, преобразующий точку из одного формата в другой
        /// </summary>
        public static REX.Common.Geometry.REXxyz ToRexPoint(Autodesk.Revit.Geometry.XYZ point)
        {
            REX.Common.Geometry.REXxyz tr = new REX.Common.Geometry.REXxyz();
            tr.x = point.X;
            tr.y = point.Y;
            tr.z = point.Z;
            return tr;
        }

        /// <summary>
        /// Метод, преобразующий точку из одного формата в другой
        /// </summary>
        public static Autodesk.Revit.Geometry.XYZ FromRexPoint(REX.Common.Geometry.REXxyz points)
        {
            Autodesk.Revit.Geometry.XYZ tr = new Autodesk.Revit.Geometry.XYZ();
            tr.X = points.x;
            tr.Y = points.y;
            tr.Z = points.z;
            return tr;
        }

        /// <summary>
        /// True when the two vectors point into the same half-space (positive dot product).
        /// </summary>
        public static bool IsSameDirection(double[] a, double[] b)
        {
            return DotProduct(a, b) > 0.0;
        }

        /// <summary>
        /// Centre of the circle through three points; the middle point when they lie on a line.
        /// </summary>
        public static double[] GetArcCenter(double[] p1, double[] p2, double[] p3)
        {
            double[] a = Subtract(p1, p3);
            double[] b = Subtract(p2, p3);
            double[] axb = CrossProduct(a, b);
            double d = 2.0 * DotProduct(axb, axb);
            if (Math.Abs(d) < 1e-12)
            {
                return new double[] { p2[0], p2[1], p2[2] };
            }
            double[] t = Subtract(Scale(b, DotProduct(a, a)), Scale(a, DotProduct(b, b)));
            return Add(p3, Scale(CrossProduct(t, axb), 1.0 / d));
        }

        /// <summary>
        /// The contour (flat x, y, z array) without points that repeat the one before them
        /// within tolerance; a closing point equal to the first is dropped too.
        /// </summary>
        public static double[] FilterContour(double[] contour, double tolerance)
        {
            List<double> result = new List<double>();
            int count = contour == null ? 0 : contour.Length / 3;
            for (int i = 0; i < count; i++)
            {
                double[] p = GetPoint(contour, i);
                int n = result.Count / 3;
                if (n > 0)
                {
                    double[] last = new double[] { result[3 * n - 3], result[3 * n - 2], result[3 * n - 1] };
                    double[] first = new double[] { result[0], result[1], result[2] };
                    if (Distance(p, last) <= tolerance || (i == count - 1 && Distance(p, first) <= tolerance))
                    {
                        continue;
                    }
                }
                result.AddRange(p);
            }
            return result.ToArray();
        }

        /// <summary>
        /// True when the plan contour (flat x, y, z array) runs clockwise seen from above (its
        /// signed area in the XY plane is negative).
        /// </summary>
        public static bool IsClockwise(double[] contour)
        {
            double area = 0.0;
            int count = contour == null ? 0 : contour.Length / 3;
            for (int i = 0; i < count; i++)
            {
                int next = (i + 1) % count;
                area += contour[3 * i] * contour[3 * next + 1] - contour[3 * next] * contour[3 * i + 1];
            }
            return area < 0.0;
        }

        /// <summary>
        /// The lowest-left point of a contour (flat x, y, z array): smallest x, then smallest y.
        /// </summary>
        public static double[] GetFirstPoint(double[] contour)
        {
            double[] best = null;
            int count = contour == null ? 0 : contour.Length / 3;
            for (int i = 0; i < count; i++)
            {
                double[] p = GetPoint(contour, i);
                if (best == null || p[0] < best[0] - 1e-9 || (Math.Abs(p[0] - best[0]) <= 1e-9 && p[1] < best[1]))
                {
                    best = p;
                }
            }
            return best ?? new double[3];
        }

        #endregion
    }
}
