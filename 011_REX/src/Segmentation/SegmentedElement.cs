/*
 * Groups a bar's section points into spans and measures them: lengths added in order fill the gaps
 * between consecutive groups, and a span runs from one active group to the next, summing every gap
 * it crosses. Span counting, span lengths and clear distances all return zero until the length
 * list holds exactly one entry fewer than GroupCount().
 */
using System;
using System.Collections.Generic;

namespace Segmentation
{
    /// <summary>
    /// Описание сегментов стержня
    /// </summary>
    class SegmentedElement : SectionAnalysis.ElementSectionSet
    {
        /// <summary>
        /// Длины сегментов стержня - по количеству прямолинейных отрезков 
        /// </summary>
        private List<double> SegmentLength;

        public SegmentedElement(REX.Common.Revit.Geometry.REXElement Object)
            : base(Object)
        {
            SegmentLength = new List<double>();
        }
        /// <summary>
        /// Добавление длинны сегмента в список длин сегментов стержня
        /// </summary>
        /// <param name="SLength"></param>
        /// <returns></returns>
        public bool AddLength(double SLength)
        {
            // Zero and negative lengths are rejected with false, so they never shift the positions
            // of later gaps.
            if (SLength > 0)
            {
                SegmentLength.Add(SLength);
                return true;
            }
            else
                return false;
        }

        public override bool IsGroupActive(int PtId)
        {
            int iCrvCount = GroupCount() - 1;

            // The first and last groups always count as active, so spans are always closed at both
            // ends of the bar.
            if (base.IsGroupActive(PtId) || PtId == 0 || PtId == iCrvCount)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Количество сегментов стержня
        /// </summary>
        public int SpanCount
        {
            get
            {
                int SC = 0;
                if (CheckSegmentLength())
                {
                    // Group 0 is skipped because each active group after it ends one span; with
                    // groups 0, 2 and 4 active, the count is 2.
                    for (int i = 1; i < GroupCount(); i++)
                        if (IsGroupActive(i))
                            SC++;
                }
                return SC;
            }
        }

        /// <summary>
        /// Проверка полноты заполнения SegmentLength
        /// </summary>
        /// <returns></returns>
        private bool CheckSegmentLength()
        {
            if (GroupCount() == SegmentLength.Count + 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Расстояние между стартовой и конечной точкой сегмента стержня. 
        /// </summary>
        /// <param name="num">
        /// Отсчет сегментов начинается с 0
        /// </param>
        /// <returns></returns>
        public double GetSegmentLength(int num)
        {
            if (IsValidSegment(num))
            {
                // j becomes the zero-based index of active groups seen so far, so the first match
                // is the group that starts span num.
                int j = -1;
                if (CheckSegmentLength())
                {
                    for (int i = 0; i < GroupCount(); i++)
                    {
                        if (IsGroupActive(i))
                        {
                            j++;
                        }
                        if (j == num)
                        {
                            double dRes = 0;
                            // Gaps are added up to and including the next active group; with
                            // groups 0, 2 and 4 active and lengths 1, 2, 3, 4, span 1 yields 3 + 4
                            // = 7.
                            for (int ii = i + 1; ii < GroupCount() ; ii++)
                            {
                                if (!IsGroupActive(ii))
                                    dRes += SegmentLength[ii-1];
                                else if (IsGroupActive(ii) || ii+1==GroupCount())
                                {
                                    dRes += SegmentLength[ii-1];
                                    return dRes;
                                }
                            }

                        }
                    }
                }
            }
            return 0d;
        }

        public double SegmentDistPt(int num)
        {
            if (IsValidSegment(num))
            {
                double dbl1= GetSegmentLength(num);
                // Half of GetMaxWidth at num and at num + 1 is removed from the span length to
                // give the distance left between those widths.
                return dbl1 - GetMaxWidth(num) / 2d - GetMaxWidth(num + 1) / 2d;
            }
            return 0d;
        }

        private bool IsValidSegment(int SegNum)
        {
            // SpanCount is zero while the lengths are incomplete, so every index fails here and
            // callers get 0.
            if (SegNum >= 0 && SegNum < SpanCount)
                return true;
            else
                return false;
        }
    }
}
