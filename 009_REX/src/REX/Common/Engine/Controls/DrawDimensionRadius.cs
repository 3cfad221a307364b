/*
 * Draws a radius-style dimension: a line from the start point to the end point with an arrowhead
 * at the end, plus a text label. The line is drawn in a frame that is translated to the start
 * point and rotated to the segment direction, as in the linear dimension. The text is drawn after
 * the transform is reset, so it stays horizontal.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace REX.Common.Engine.Controls
{
	public class DrawDimensionRadius : DrawDimension
	{
		public DrawDimensionRadius(System.Drawing.Brush in_TxtBrush, System.Drawing.FontStyle in_TxtStyle, String in_FontName, int in_TxtHeight, System.Drawing.Pen in_Pen, XYdbl in_Start, XYdbl in_End, bool in_up, int in_Mark, string in_Text, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform) : base(in_TxtBrush, in_TxtStyle, in_FontName,  in_TxtHeight, in_Pen, null, in_Start, in_End, in_up, in_Mark, in_Text, in_Settings, in_Layer, in_Id, in_Transform)
		{
		}

		#region Methods

		public override void DrawMe(System.Drawing.Graphics objGraphics)
		{

			// zisti uhol a urci maticu rotacie
			XYdbl ptVector = _PointEnd.SubstractVector(_PointStart);
			double dim_length = ptVector.GetLength();
			ptVector = ptVector.GetUnitVector();

			double rot_ang = 180*(-Math.Atan2(ptVector.Y,ptVector.X))/Math.PI;

			XYint ptStart,ptEnd;
			
            try
			{
				//spocitat pos, transform abo nie a pripadne aj upravit dlzku
				if (_Transform == true)
				{
					ptStart = _Settings.GetScreenCoord(_PointStart);
					ptEnd = _Settings.GetScreenCoord(_PointEnd);
					// The model length is converted to pixels to match the screen frame; the
					// branch below treats the points as pixels and flips Y.
					dim_length = _Settings.GetLength(dim_length);

				}
				else
				{
                    ptStart = new XYint((int)_PointStart.X, _Settings.ControlHeight - (int)_PointStart.Y);
                    ptEnd = new XYint((int)_PointEnd.X, _Settings.ControlHeight - (int)_PointEnd.Y); 
				}

				objGraphics.TranslateTransform(ptStart.X, ptStart.Y, MatrixOrder.Prepend);
				objGraphics.RotateTransform((float)rot_ang, MatrixOrder.Prepend);

                //det. body na zobrazenie
                XYint ptM1S1, ptM1E1, ptM2E1, ptM2S1;
                // Unlike the linear dimension, the full mark size is used. With _Mark 8, both
                // arrow strokes run from the end point back 8 pixels and 8 pixels to either side,
                // which forms a 90-degree arrowhead.
                int mark_len = this._Mark;

                //nejaky nakreslit sipku?
                ptM1S1 = new XYint((int)dim_length, 0);
                ptM1E1 = new XYint((int)dim_length - mark_len, mark_len);
                ptM2S1 = new XYint((int)dim_length, 0);
                ptM2E1 = new XYint((int)dim_length - mark_len, -mark_len);

				// url vhodne kreslit text
				Font oFont = new Font(_FontName, _Txtheight, _DrawFontStyle);
			
				// nakresli
				// nakresli hlavnu dimensiu
				objGraphics.DrawLine(_DrawPen, 0, 0, (int)dim_length, 0);
				objGraphics.DrawLine(_DrawPen, ptM1S1.X, ptM1S1.Y, ptM1E1.X, ptM1E1.Y);
				objGraphics.DrawLine(_DrawPen, ptM2S1.X, ptM2S1.Y, ptM2E1.X, ptM2E1.Y);

				// nakresli text
				objGraphics.ResetTransform();
				// Chooses where the text's top-left corner goes: at the end point when true and at
				// the start point otherwise.
				if (_Up == true)
				{
					objGraphics.DrawString(_Text, oFont, _DrawTxtBrush, ptEnd.X, ptEnd.Y);
				}
				else
				{
					objGraphics.DrawString(_Text, oFont, _DrawTxtBrush, ptStart.X, ptStart.Y);
				}

				// reset matice
				objGraphics.ResetTransform();

			}
			catch (Exception ex)
			{
			}
		}

		#endregion Methods
	}
}
