/*
 * Draws a linear dimension between two points: an offset main line, extension lines reaching
 * toward the measured segment, a tick and a diagonal slash at each end, and a text label above the
 * main line. All geometry is built in a local frame whose origin is the start point on screen and
 * whose X axis runs toward the end point; the world transform is reset afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace REX.Common.Engine.Controls
{
	public class DrawDimensionLine : DrawDimension
	{		
        /// <summary>
        /// Perpendicular pixel distance from the measured segment to the main dimension line.
        /// </summary>
        private int _Offset;
        /// <summary>
        /// Perpendicular distance where the extension lines begin; they run from there to the main
        /// line.
        /// </summary>
        private int _ExtOffset;
        /// <summary>
        /// Used when the text is wider than the dimension: true places the text past the end point
        /// and lengthens the line under it, while false centers the text over the line.
        /// </summary>
        private bool _Extension;
		
        public DrawDimensionLine(System.Drawing.Brush in_TxtBrush, System.Drawing.FontStyle in_TxtStyle, string in_FontName, int in_TxtHeight, System.Drawing.Pen in_Pen, XYdbl in_Start, XYdbl in_End, bool in_up, int in_Offset, int in_ExtOffset, int in_Mark, string in_Text, bool in_Extend2Right, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform) : base(in_TxtBrush, in_TxtStyle, in_FontName,  in_TxtHeight, in_Pen, null, in_Start, in_End, in_up, in_Mark, in_Text, in_Settings, in_Layer, in_Id, in_Transform)
		{
            _Offset = in_Offset;
            _ExtOffset = in_ExtOffset;
            _Extension = in_Extend2Right;
		}

		#region Methods

		public override void DrawMe(System.Drawing.Graphics objGraphics)
		{
			XYdbl ptVector = _PointEnd.SubstractVector(_PointStart);
			double dim_length = ptVector.GetLength();
			ptVector = ptVector.GetUnitVector();

			// The angle is negated because screen Y points down: a segment from (0,0) to (0,5)
			// gives atan2 = PI/2 and a rotation of -90 degrees.
			double rot_ang = 180*(-Math.Atan2(ptVector.Y,ptVector.X))/Math.PI;

			XYint ptVector_p=new XYint();                          
			XYint ptStart,ptMarkStartT1,ptMarkStartT2,ptMarkEndT1,ptMarkEndT2,ptSmark1,ptEmark1,ptSmark2,ptEmark2,ptExtStart,ptExtEnd,ptExtStart2,ptExtEnd2;

			try
			{
				//aky offset pouzit
				double up_dir;
				if (_Up == true)
				{
					// For a left-to-right segment, negative local Y puts the dimension above it.
					up_dir = -1;
				}
				else
				{
					up_dir = 1;
				}

				//spocitat pos, transform abo nie a pripadne aj upravit dlzku
				if (_Transform == true)
				{
					ptStart = _Settings.GetScreenCoord(_PointStart);
					ptVector_p = _Settings.GetScreenCoord(_PointEnd);
					dim_length = _Settings.GetLength(dim_length);

				}
				else
				{
                    ptStart = new XYint((int)_PointStart.X, _Settings.ControlHeight - (int)_PointStart.Y);
                    ptVector_p = new XYint((int)_PointEnd.X, _Settings.ControlHeight - (int)_PointEnd.Y);
				}

				// Both calls are prepended, so the rotation is applied first and the translation
				// second. A local point is rotated about the origin and then moved to the start
				// point.
				objGraphics.TranslateTransform(ptStart.X, ptStart.Y, MatrixOrder.Prepend);
				objGraphics.RotateTransform((float)rot_ang, MatrixOrder.Prepend);

				//predpis, akoby sa to ale malo kreslit, kde su zacaitky, konice, cary...
                ptMarkStartT1 = new XYint(0, (int)(up_dir * _Offset));
                ptMarkEndT1 = new XYint((int)dim_length, ptMarkStartT1.Y);
                ptMarkStartT2 = new XYint(0, (int)(up_dir * _ExtOffset));
                ptMarkEndT2 = new XYint((int)dim_length, ptMarkStartT2.Y);
				// Ticks run mark_len above and below the main line, and slashes span mark_len each
				// way.
				int mark_len = _Mark/2;
                ptSmark1 = new XYint(ptMarkStartT1.X, ptMarkStartT1.Y + mark_len);
				ptEmark1 = new XYint(ptMarkStartT1.X, ptMarkStartT1.Y - mark_len);
				ptSmark2 = new XYint(ptMarkEndT1.X, ptMarkStartT1.Y + mark_len);
				ptEmark2 = new XYint(ptMarkEndT1.X, ptMarkStartT1.Y - mark_len);
				ptExtStart = new XYint(ptMarkStartT1.X - mark_len, ptMarkStartT1.Y + mark_len);
				ptExtEnd = new XYint(ptMarkStartT1.X + mark_len, ptMarkStartT1.Y - mark_len);
				ptExtStart2 = new XYint(ptMarkEndT1.X - mark_len, ptMarkStartT1.Y + mark_len);
				ptExtEnd2 = new XYint(ptMarkEndT1.X + mark_len, ptMarkStartT1.Y - mark_len);

				// horn  cast
				// urci font
				Font oFont = new Font(_FontName, _Txtheight, _DrawFontStyle);
				int length_extend = (int)dim_length;

				int height_extend = Convert.ToInt32(_Txtheight * 1.5);
				int length_text = DrawTextParser.GetTextLength(_Text, _Settings.DrawControl, oFont);

				int x_move = 0;
				int x_extend = 0;
				// Example with a 100-pixel dimension and 140-pixel text: centering gives x_move
				// -20 and a 140-wide box. Extending gives x_move 100 + _Mark and a main line
				// reaching X 240.
				if (length_text > length_extend)
				{
					if (_Extension == true)
					{
						x_move = length_extend + _Mark;
						x_extend = length_text;
					}
					else
					{
						x_move = -(length_text - length_extend) / 2;
					}
					length_extend = length_text;
				}

				ptVector_p.X = x_move;
				// The text box sits directly above the main line; ptVector_p is reused here only
				// as the box origin.
				ptVector_p.Y = ptMarkStartT1.Y - height_extend;
				Rectangle recText = new Rectangle(ptVector_p.X, ptVector_p.Y, length_extend, height_extend);

				//nakresly
				// nakresli hlavnu 
				objGraphics.DrawLine(_DrawPen, ptMarkStartT2.X, ptMarkStartT2.Y, ptMarkStartT1.X, ptMarkStartT1.Y);
				objGraphics.DrawLine(_DrawPen, ptMarkStartT1.X, ptMarkStartT1.Y, ptMarkEndT1.X + x_extend, ptMarkEndT1.Y);
				objGraphics.DrawLine(_DrawPen, ptMarkEndT1.X, ptMarkEndT1.Y, ptMarkEndT2.X, ptMarkEndT2.Y);

				// nakresli prekryvku zaciatku
				objGraphics.DrawLine(_DrawPen, ptSmark1.X, ptSmark1.Y, ptEmark1.X, ptEmark1.Y);
				objGraphics.DrawLine(_DrawPen, ptSmark2.X, ptSmark2.Y, ptEmark2.X, ptEmark2.Y);

				// nakresli styk 
				objGraphics.DrawLine(_DrawPen, ptExtStart.X, ptExtStart.Y, ptExtEnd.X, ptExtEnd.Y);
				objGraphics.DrawLine(_DrawPen, ptExtStart2.X, ptExtStart2.Y, ptExtEnd2.X, ptExtEnd2.Y);

				// pnapis dividzaciu
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				objGraphics.DrawString(_Text, oFont, _DrawTxtBrush, recText, format);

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
