/*
 * Draws one or more lines of single-line text in the drawing model from a SortedList of parameters
 * keyed by the PAR names. The constructor validates and copies the text, insertion point, size,
 * font and color. DrawEntities then places the lines one below another in the shared text style
 * and records each object id both in objID and in the Trash under the entity's area. The style,
 * color, alignment and layout flag are static, so a font or color given to one instance applies to
 * every text drawn after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Rcad.Common.Acad
{
    public class RCADText : RCADAcadEntityMultiple
    {
        /// <summary>
        /// Keys of the parameter list. The constructor casts TEXT to string[] or string, POINT to
        /// RCADPoint, SIZE to double, FONT to string and COLOR to ESelrozoAcadColor; a value of
        /// another type ends in the ERRCantInit exception, so SIZE must be a boxed double, since
        /// unboxing an int as double throws.
        /// </summary>
        public struct PAR
        {
            public const string TEXT_STR = "TEXT";
            public const string POINT_PT = "POINT";
            public const string SIZE_DBL = "SIZE";
            public const string FONT_STR = "FONT";
            public const string COLOR_ERBCTACADCOLOR = "COLOR";
        }
        #region VARIABLES
        /// <summary>
        /// Cleared by InitTextStyle; while it is still true, the first DrawEntities call sets up
        /// the style with Arial.
        /// </summary>
        static bool bNeedTextStyle = true;
        private string[] TextArray;
        private RCADPoint Pt1;
        private double Height;
        static readonly string TextStyleName = "RCAD_STYLE";
        static DrasaRex.ISelrozoAcadTextStyle TextStyle = null;
        static DrasaRex.ESelrozoAcAlignment Alignment = DrasaRex.ESelrozoAcAlignment.SELROZO_A_MIDDLECENTER;
        static bool bVerticalText = true;
        static DrasaRex.ESelrozoAcadColor TextColor = DrasaRex.ESelrozoAcadColor.SELROZO_AC_ByLayer;
        /// <summary>
        /// Height used when the parameters carry no SIZE, in the same units as the point, before
        /// Pref.Convert is applied.
        /// </summary>
        static double DefaultTextSize = 75;
        #endregion
        #region  PROPERTIES
        /// <summary>
        /// Setting a font prepares the shared style at once; InitTextStyle decides whether the font
        /// actually takes effect.
        /// </summary>
        public string Font { set { InitTextStyle(value); } }
        public DrasaRex.ESelrozoAcadColor Color { set { TextColor = value; } }
        public static double DefaultSize { get { return RCADText.DefaultTextSize; } }
        #endregion

        #region  SERVICES
        internal RCADText(RCADSystem _sys, string _sAreaName,SortedList param):base(_sys,_sAreaName)
        {
            if (!param.ContainsKey(RCADText.PAR.TEXT_STR)) throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRNoTextSent);
            try
            {
                // A string[] value is copied so later changes to the caller's array do not reach
                // this text; any other value makes the cast throw and falls through to the
                // single-string case.
                TextArray = new string[((string[])param[RCADText.PAR.TEXT_STR]).Length];
                ((string[])param[RCADText.PAR.TEXT_STR]).CopyTo(TextArray, 0);
            }
            catch
            {
                try
                {
                    TextArray = new string[] { (string)param[RCADText.PAR.TEXT_STR] };
                }
                catch
                {
                    throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
                }
            }
            if (!param.ContainsKey(RCADText.PAR.POINT_PT)) throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent);
            try
            {
                // The point is copied because DrawEntities shifts Pt1.Y.
                Pt1 = new RCADPoint((RCADPoint)param[RCADText.PAR.POINT_PT]);
                Height= param.ContainsKey(RCADText.PAR.SIZE_DBL) ? (double)param[RCADText.PAR.SIZE_DBL] : RCADText.DefaultSize;
                if (param.ContainsKey(RCADText.PAR.FONT_STR))
                {
                    Font = (string)param[RCADText.PAR.FONT_STR];
                }
                if (param.ContainsKey(RCADText.PAR.COLOR_ERBCTACADCOLOR))
                {
                    Color = (DrasaRex.ESelrozoAcadColor)param[RCADText.PAR.COLOR_ERBCTACADCOLOR];
                }
            }
            catch
            {
                throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }
        }
        internal override long[] DrawEntities()
        {
            if (bNeedTextStyle)
            {
                InitTextStyle("Arial");
            }

            // Lines are spaced two text heights apart. With vertical text the start moves up by
            // (n-1) spacings, so the lines run downward and the last one sits on the given point:
            // three lines of height 75 give a spacing of 150, a lift of 300, and lines at Y+300,
            // Y+150 and Y.
            double dy = 2 * Height;
            if (bVerticalText)
            {
                Pt1.Y += (TextArray.Length - 1)*dy;
            }
            // Offsets are worked out in input units and converted once here; pt is a new point, so
            // stepping it down per line does not move Pt1.
            RCADPoint pt = new RCADPoint(rcSys.Pref.Convert(Pt1));
            double height = rcSys.Pref.Convert(Height);
            double dyy = rcSys.Pref.Convert(dy);

            for (int i = 0; i < TextArray.Length; i++)
            {
                DrasaRex.ISelrozoAcadText pText = Model.AddText(TextArray[i], pt.ToArray(), height);
                pText.StyleName = TextStyleName;
                pText.Alignment = Alignment;
                // Middle-center text is placed by its alignment point, so that point is set to the
                // same position as the insertion point.
                pText.TextAlignmentPoint = pt.ToArray();
                pText.Color = TextColor;
                pText.Layer = rcSys.SELROZOService.GetLayerName(DrasaRex.ESelrozoRCADLayerType.SELROZO_LAYER_ANNOTATION);
                pText.Update();
                objID.Add((long)pText.ObjectID);
                rcSys.Trash.AddAcadObject(sAreaName, (int)pText.ObjectID, EAcadObjectType.TEXT);
                pt.Y -= dyy;
                    

            }

            bIsDrawn = true;
            SetBoundary();
            return ID;
        }
        /// <summary>
        /// Looks the style up by name, treating a failed lookup as absent, and creates the style
        /// only when TextStyle is still null. The font is applied only to a newly created style, so
        /// an existing RCAD_STYLE keeps its font. In both cases the flag is cleared, so
        /// DrawEntities does not repeat the setup.
        /// </summary>
        private void  InitTextStyle(string fontname)
        {
 	         try
            {
                TextStyle = rcSys.ThisDrawing.TextStyles[TextStyleName];
            }
            catch
            {
            }
            if (null == TextStyle)
            {
                TextStyle = rcSys.ThisDrawing.TextStyles.Add(TextStyleName);
                TextStyle.SetFont(fontname, 0, 0, 0, 0);
            }
            bNeedTextStyle = false;
        }


        #endregion


    }
}
