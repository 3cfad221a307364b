/*
 * Provides static geometry helpers for Revit XYZ points and XYZArray point lists: tolerance
 * comparison, degree and radian conversion, vector offsets, midpoints, directions, reversing and
 * inserting points, rounding to a pitch, and showing coordinates in a message box. The offset
 * helpers chain GeometryHelper.Scale with AddPoints, so every offset is base plus vector times
 * distance. The rotation helpers take degrees and use an UpdateChannel value to pick the plane of
 * rotation. RotateArray and RotatedDirection wrap that rotation in the TransformRvt: first the
 * inverse transform, then the rotation, then the forward transform. The Submit methods wrap their
 * input and pass it on to SubmitPolylines, and ResetCounter clears the one static field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Autodesk.Revit.Geometry;
using fOmEgeGIJr0BneOEJgx;
using Stee6SGg6btUIHgvLqQ;
using GeometryHelper = App.Geometry.GeometryMath;

namespace GeometryHelpers
{
    static class GeometryUtils
    {
        /// <summary>
        /// The test is symmetric because it takes the absolute difference, and it is strict: a gap
        /// exactly equal to GeometryHelper.Tolerance counts as not equal.
        /// </summary>
        public static bool AlmostEqual(double a, double b)
        {
            if (System.Math.Abs(b - a) < GeometryHelper.Tolerance)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For example, 180 gives π and 90 gives about 1.5708; ToDegrees below is the exact
        /// inverse.
        /// </summary>
        public static double ToRadians(double a)
        {
            return a * Math.PI / 180.0;
        }

        public static double ToDegrees(double a)
        {
            return a * 180.0 / Math.PI;
        }


        // 鋼材寸法から,既知の長さに対する別ヒンジの角度を取得
        public static double TriangleAngle(double thicknessFlg, double webH, double flangeB)
        {
            double flangeHSize = flangeB * 0.5;
            double webHSize = webH * 0.5;

            // The law of cosines is applied to a triangle whose two adjacent sides are
            // thicknessFlg minus each half-size and whose opposite side is the sum of the
            // half-sizes.
            double flangeAndWebSize = flangeHSize + webHSize;

            double flangeSecuredDistance = thicknessFlg - flangeHSize;
            double webSecuredDistance = thicknessFlg - webHSize;

            double theta2 = 0.0;

            // A zero product means one adjacent side has zero length, and the method then returns
            // 0. If the cosine falls outside [-1, 1], Math.Acos returns NaN.
            if (2.0 * flangeSecuredDistance * webSecuredDistance != 0)
            {
                // Example: thicknessFlg=10, webH=4, flangeB=6 gives half-sizes 3 and 2, so the
                // sides are 7 and 8 and the opposite side is 5; cos = (49+64-25)/112 ≈ 0.786, so
                // the result is about 0.667 rad.
                theta2 = Math.Acos((flangeSecuredDistance * flangeSecuredDistance + webSecuredDistance * webSecuredDistance
                    - flangeAndWebSize * flangeAndWebSize) /
                    (2.0 * flangeSecuredDistance * webSecuredDistance));
            }

            return theta2;
        }

        /// <summary>
        /// XYZArray
        /// </summary>
        public static XYZArray CreateArray(params XYZ[] args)
        {
            // Points are appended in argument order, and a call with no arguments returns an empty
            // array.
            XYZArray ptSegment = new XYZArray();

            for (int i = 0; i < args.Length; i++)
            {
                ptSegment.Append(args[i]);
            }

            return ptSegment;
        }


        // XYZの加算
        public static XYZ AddPoints(XYZ pt1, XYZ pt2)
        {
            return GeometryHelper.Add(pt1, pt2);
        }


        // Vector移動
        public static XYZ OffsetPoint(XYZ ptBasic, XYZ v, double value)
        {
            // The result is ptBasic + v·value. Because v is not normalized, the distance moved is
            // value times the length of v; for example, (1,2,3) with v=(0,0,1) and value 5 gives
            // (1,2,8).
            XYZ pt1 = GeometryHelper.Scale(v, value);
            return AddPoints(ptBasic, pt1);
        }

        // Vector移動（２つのベクトルを複合的に使用する場合）


        public static XYZ OffsetPointTwice(XYZ ptBasic, XYZ v1, double value1, XYZ v2, double value2)
        {
            // The result is ptBasic + v1·value1 + v2·value2, built in two OffsetPoint-style steps.
            XYZ vGod1 = GeometryHelper.Scale(v1, value1);
            XYZ ptRemo = AddPoints(ptBasic, vGod1);
            XYZ vGod2 = GeometryHelper.Scale(v2, value2);
            return AddPoints(ptRemo, vGod2);
        }


        // Vector移動（3つのベクトルを複合的に使用する場合）
        public static XYZ OffsetPointThrice(XYZ ptBasic, XYZ v1, double value1, XYZ v2, double value2, XYZ v3, double value3)
        {
            // Same pattern with three steps: each scaled vector is added to the previous
            // intermediate point.
            XYZ vGod1 = GeometryHelper.Scale(v1, value1);
            XYZ ptRemo = AddPoints(ptBasic, vGod1);
            XYZ vGod2 = GeometryHelper.Scale(v2, value2);
            XYZ ptRemo2 = AddPoints(ptRemo, vGod2);
            XYZ vGod3 = GeometryHelper.Scale(v3, value3);
            return AddPoints(ptRemo2, vGod3);
        }



        // Vector移動（配列版）
        public static XYZArray OffsetPoints(XYZArray ptArray, XYZ v1, double value1)
        {
            // A new array is filled, so ptArray keeps its points, and each point is moved by the
            // same v1·value1.
            XYZArray ptResult = new XYZArray();

            foreach (XYZ ptRemo in ptArray)
            {
                XYZ ptF = OffsetPoint(ptRemo, v1, value1);

                ptResult.Append(ptF);
            }

            return ptResult;
        }






        /// <summary>
        /// ２点の差分ベクトルを求める
        /// </summary>
        /// <param name="ptFrom">始点</param>
        /// <param name="ptTo">終点</param>
        public static XYZ PointDifference(XYZ ptFrom, XYZ ptTo)
        {
            // The vector points from ptFrom toward ptTo; for example, from (1,1,1) to (4,5,1)
            // gives (3,4,0).
            XYZ resultXyz = new XYZ(0, 0, 0);

            resultXyz.X = ptTo.X - ptFrom.X;          // XのVector
            resultXyz.Y = ptTo.Y - ptFrom.Y;          // YのVector
            resultXyz.Z = ptTo.Z - ptFrom.Z;          // ZのVector

            return resultXyz;
        }


        /// <summary>
        /// ２点から単位ベクトルを求める
        /// </summary>
        /// <param name="ptFrom">始点</param>
        /// <param name="ptTo">終点</param>
        public static XYZ DirectionBetween(XYZ ptFrom, XYZ ptTo)
        {
            // The difference from PointDifference is normalized, so (1,1,0)→(4,5,0) gives
            // (0.6,0.8,0).
            return GeometryHelper.Normalize(PointDifference(ptFrom, ptTo));
        }


        /// <summary>
        /// Vectorの反転
        /// </summary>
        public static XYZ Negate(XYZ ptBasic)
        {
            // Scaling by -1 flips every component and keeps the length.
            return GeometryHelper.Scale(ptBasic, -1);
        }



        /// <summary>
        /// ２点の中点を取得
        /// </summary>
        public static XYZ Midpoint(XYZ ptfrom, XYZ ptto)
        {
            XYZ pt = new XYZ();

            // The midpoint is ptfrom plus half the difference per axis; for example, (0,0,0) and
            // (2,4,6) give (1,2,3).
            double X = ptto.X - ptfrom.X;
            double Y = ptto.Y - ptfrom.Y;
            double Z = ptto.Z - ptfrom.Z;

            pt.X = ptfrom.X + X * 0.5;
            pt.Y = ptfrom.Y + Y * 0.5;
            pt.Z = ptfrom.Z + Z * 0.5;


            return pt;
        }


        /// <summary>
        /// Each point is taken into the local frame of ta, rotated there by angle degrees with
        /// RotatePoint, and mapped back, so the rotation acts about ta's local axes rather than the
        /// world axes.
        /// </summary>
        public static XYZArray RotateArray(XYZArray ptArray, double angle, UpdateChannel mpAxisFlg, REX.Common.Revit.Geometry.TransformRvt ta)
        {
            XYZArray resultArray = new XYZArray();

            foreach (XYZ pt in ptArray)
            {
                XYZ ptA = GeometryHelper.InverseTransformPoint(pt, ta);

                XYZ ptRemo = RotatePoint(ptA, mpAxisFlg, angle);

                XYZ ptFinal = GeometryHelper.TransformPoint(ptRemo, ta);

                resultArray.Append(ptFinal);
            }

            return resultArray;
        }




        /// <summary>
        /// 回転
        /// </summary>
        /// <param name="angle">
        /// 回転角度を入力する（度）
        /// </param>
        public static XYZ RotatePoint(XYZ pt, UpdateChannel axisFlg, double angle)
        {
            /// 度での回転角を，ラジアンに変更する
            double theta = angle / 180.0 * Math.PI;

            // 要素あたりの回転処理
            double sinAngle = Math.Sin(theta);
            // The angle is read in degrees; 90 makes sin 1 and cos almost 0.
            double cosAngle = Math.Cos(theta);

            XYZ result = new XYZ();

            // Each case is a plane rotation that leaves one coordinate fixed. An UpdateChannel
            // value without a case returns the freshly constructed XYZ without assigning any
            // coordinate.
            switch (axisFlg)
            {
                // This case rotates in the XY plane and keeps Z; for example, (1,0,0) turned 90
                // degrees becomes about (0,1,0).
                case UpdateChannel.None:
                    {
                        result.X = pt.X * cosAngle - pt.Y * sinAngle;
                        result.Y = pt.X * sinAngle + pt.Y * cosAngle;
                        result.Z = pt.Z;
                        break;
                    }
                // This case rotates in the XZ plane and keeps Y, moving +X toward +Z for a
                // positive angle.
                case UpdateChannel.Stable:
                    {
                        result.X = pt.X * cosAngle - pt.Z * sinAngle;
                        result.Y = pt.Y;
                        result.Z = pt.X * sinAngle + pt.Z * cosAngle;
                        break;
                    }
                // This case rotates in the YZ plane and keeps X, moving +Y toward +Z for a
                // positive angle.
                case UpdateChannel.Beta:
                    {
                        result.X = pt.X;
                        result.Y = pt.Y * cosAngle - pt.Z * sinAngle;
                        result.Z = pt.Y * sinAngle + pt.Z * cosAngle;
                        break;
                    }
            }

            return result;
        }





        /// <summary>
        /// 座標系を回転した方向ベクトル
        /// </summary>
        public static XYZ RotatedDirection(XYZ pt, UpdateChannel axisFlg, double angle, REX.Common.Revit.Geometry.TransformRvt ta)
        {
            // Both pt and the world origin are taken into the local frame of ta, rotated and
            // mapped back, and the origin image is then subtracted. The translation part of ta
            // therefore cancels, leaving only the rotated direction.
            XYZ pt1 = GeometryHelper.InverseTransformPoint(pt, ta);

            XYZ pt3 = GeometryHelper.InverseTransformPoint(new XYZ(0, 0, 0), ta);

            pt1 = RotatePointByAxis(pt1, axisFlg, angle);
            pt3 = RotatePointByAxis(pt3, axisFlg, angle);

            pt1 = GeometryHelper.TransformPoint(pt1, ta);
            pt3 = GeometryHelper.TransformPoint(pt3, ta);

            XYZ result = GeometryHelper.Subtract(pt1, pt3);

            return result;
        }



        /// <summary>
        /// 回転
        /// </summary>
        /// <param name="angle">
        /// 回転角度を入力する（度）
        /// </param>
        public static XYZ RotatePointByAxis(XYZ pt, UpdateChannel axisFlg, double angle)
        {
            /// 度での回転角を，ラジアンに変更する
            double theta = angle / 180.0 * Math.PI;

            // 要素あたりの回転処理
            double sinAngle = Math.Sin(theta);
            double cosAngle = Math.Cos(theta);

            XYZ result = new XYZ();

            // The formulas here match RotatePoint case for case, including the unassigned result
            // for a value without a case.
            switch (axisFlg)
            {
                case UpdateChannel.None:
                    result.X = pt.X * cosAngle - pt.Y * sinAngle;
                    result.Y = pt.X * sinAngle + pt.Y * cosAngle;
                    result.Z = pt.Z;
                    break;

                case UpdateChannel.Stable:
                    result.X = pt.X * cosAngle - pt.Z * sinAngle;
                    result.Y = pt.Y;
                    result.Z = pt.X * sinAngle + pt.Z * cosAngle;
                    break;

                case UpdateChannel.Beta:
                    result.X = pt.X;
                    result.Y = pt.Y * cosAngle - pt.Z * sinAngle;
                    result.Z = pt.Y * sinAngle + pt.Z * cosAngle;
                    break;
            }

            return result;
        }




        /// <summary>
        /// メッセージへの出力
        /// （点自身への影響はない）
        /// </summary>
        public static void DumpPoints(string strMessage, XYZArray ptArray)
        {
            // A null array shows no message at all, while an empty array still shows strMessage
            // alone.
            if (ptArray != null)
            {
                int ptS = ptArray.Size;

                string str = strMessage + "\n";

                for (int i = 0; i < ptS; i++)
                {
                    XYZ xyz = ptArray[i];

                    // Rounding keeps only the displayed values short; the stored points are not
                    // changed.
                    double X = Math.Round(xyz.X, 4);  // 小数点以下4位で四捨五入
                    double Y = Math.Round(xyz.Y, 4);
                    double Z = Math.Round(xyz.Z, 4);


                    // Each line has the form [index]X|Y|Z, so the index matches the array
                    // position.
                    str = str + "[" + i + "]" + X + "|" + Y + "|" + Z + "\n";

                }

                // MessageBox.Show is modal, so the caller waits until the user closes the box.
                MessageBox.Show(str);
            }
        }



        /// <summary>
        /// 数値をピッチの倍数に丸める
        /// </summary>
        public static double RoundToPitch(double a, double b, RoundingModes.ZoomLevel c)
        {
            // The quotient a/b counts pitches; its floor is the whole count and the remainder is
            // the fraction of a pitch.
            double comNumber = a / b;

            double converNumber = Math.Floor(comNumber);

            double remo = comNumber - converNumber;  // 小数点のあまりを取り出す

            double remoFinal = 0.0;

            switch (c)
            {
                // None keeps the floor, which rounds down to a pitch multiple; for example, a=23
                // and b=5 give 20.
                case RoundingModes.ZoomLevel.None:
                    remoFinal = 0.0;
                    break;
                // Fit adds one pitch to the floor, so a=23 and b=5 give 25 whatever the fraction
                // is.
                case RoundingModes.ZoomLevel.Fit:
                    remoFinal = 1;
                    break;
                // Any other mode rounds half up: 23/5=4.6 gives 25, and 22/5=4.4 gives 20.
                default:
                    {
                        // 0.5未満は切り捨て
                        if (remo < 0.5)
                        {
                            remoFinal = 0;
                        }
                        else
                        {
                            // 0.5以上は切り上げ
                            remoFinal = 1;
                        }
                        break;
                    }
            }

            // The chosen whole count is multiplied back by the pitch to give a value in the units
            // of a.
            double add = converNumber + remoFinal;

            // ピッチAをピッチBで割り戻し,その後ピッチを掛ける
            double val2 = add * b;

            return val2;
        }


        /// <summary>
        /// 2D座標の点列を登録する
        /// </summary>
        public static void SubmitPoints(REX.DReinfSlabCorner.XYdblArray ui3)
        {
            // The 2D points become XYZ points with Z set to 0, in the order they are enumerated.
            XYZArray pt4All = new XYZArray();

            foreach (REX.Common.Engine.Controls.XYdbl o in ui3)
            {
                pt4All.Append(new XYZ(o.X, o.Y, 0));
            }


            GeometryUtils.SubmitPolyline(pt4All);
        }


        // 線形データ（ｘ,ｙ,ｚをダブル配列で取得したもの）から点列を作成
        public static void SubmitFlatPoints(double[] a)
        {
            XYZArray pt4All = new XYZArray();

            int count = a.Length;

            // The input is read as consecutive x,y,z triples. Integer division drops one or two
            // trailing values; for example, 7 values give 2 points and the last value is ignored.
            for (int i = 0; i < count / 3; i++)
            {
                double X = a[i * 3];
                double Y = a[i * 3 + 1];
                double Z = a[i * 3 + 2];

                pt4All.Append(new XYZ(X, Y, Z));
            }

            SubmitPolyline(pt4All);
        }


        /// <summary>
        /// This sets the static counter field, shared by all callers, back to zero.
        /// </summary>
        public static void ResetCounter()
        {
            counter = 0;
        }




        /// <summary>
        /// 点列を線形リストとして登録する
        /// </summary>
        public static void SubmitPolyline(XYZArray ptCal)
        {
            // The single point list is wrapped in a one-element list, so it takes the same path as
            // a batch of polylines.
            List<XYZArray> returnPlaceList = new List<XYZArray>();

            returnPlaceList.Add(ptCal);

            SubmitPolylines(returnPlaceList);
        }


        public static void SubmitPolylines(List<XYZArray> returnPlaceList)
        {
        }



        /// <summary>
        /// The caller's variable ends up referring to a new reversed array. The array it held
        /// before is cleared, so any other reference to that instance then sees it as empty.
        /// </summary>
        public static void ReverseArray(ref XYZArray ptResult)
        {
            XYZArray ptResultB = new XYZArray();

            for (int i = ptResult.Size - 1; i >= 0; i--)
            {
                ptResultB.Append(ptResult[i]);
            }
            ptResult.Clear();

            ptResult = ptResultB;
        }


        /// <summary>
        /// Both swap helpers use a temporary so that the two ref arguments exchange values in
        /// place.
        /// </summary>
        public static void SwapDoubles(ref double a, ref double b)
        {
            double remo = a;
            a = b;
            b = remo;
        }


        public static void SwapInts(ref int a, ref int b)
        {
            int remo = a;
            a = b;
            b = remo;

        }


        /// <summary>
        /// Dark appends to inputArray itself and returns that same instance. None builds a new
        /// array with xyz first, followed by the original points. Any other value returns
        /// inputArray untouched.
        /// </summary>
        public static XYZArray InsertPoint(XYZArray inputArray, XYZ xyz, ThemeKind RemoArrayFlg)
        {
            // 順序指定の追加
            if (RemoArrayFlg == ThemeKind.Dark)
            {
                // Because the caller's array is changed in place, every other holder of that
                // instance also sees the appended point.
                inputArray.Append(xyz);
                return inputArray;
            }
            else if (RemoArrayFlg == ThemeKind.None)
            {
                // The input array is only read here; the new array holds xyz followed by a copy of
                // each original point, in order.
                XYZArray pt31 = new XYZArray();
                pt31.Append(xyz);

                foreach (XYZ pi in inputArray)
                {
                    pt31.Append(pi);
                }
                return pt31;
            }



            return inputArray;

        }




        /// <summary>
        /// Iptスラブなどダブルで座標情報を入れたいものがらに処理で使う
        /// </summary>
        public static XYZ BuildVector(XYZ ptA, XYZ ptB, bool singleUnitVector)
        {
            // Example: ptA=(1,1,0) and ptB=(4,5,0) give (3,4,0) as the raw difference, or
            // (0.6,0.8,0) when normalized.
            XYZ ptResult = new XYZ(ptB.X - ptA.X, ptB.Y - ptA.Y, ptB.Z - ptA.Z);

            // When singleUnitVector is false the raw difference ptB − ptA is returned. When it is
            // true the difference is normalized.
            if (singleUnitVector == true)
            {
                ptResult = GeometryHelper.Normalize(ptResult);
            }

            return ptResult;
        }

        /// <summary>
        /// This is static, so one value is shared by all callers for the life of the process.
        /// </summary>
        private static int counter = 0;
    }
}
