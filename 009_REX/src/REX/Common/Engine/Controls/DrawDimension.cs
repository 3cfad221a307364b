/*
 * Base class for dimension annotations. It stores the two measured points, the text, the font
 * settings, the mark size and a side flag, and leaves drawing to subclasses that override DrawMe.
 * It registers with selection analysis off, not virtual and with no shadow, and does not override
 * InMyRange, which therefore returns false.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace REX.Common.Engine.Controls
{
	public class DrawDimension : DrawElement
	{
        protected XYdbl _PointStart;
        protected XYdbl _PointEnd;		
		/// <summary>
		/// Side switch read by subclasses: the line dimension uses it to pick the offset direction,
		/// and the radius dimension uses it to place the text at the end point or the start point.
		/// </summary>
		protected bool _Up;
		/// <summary>
		/// End-mark size in pixels of the rotated frame; the line dimension uses half of it and the
		/// radius dimension all of it.
		/// </summary>
		protected int _Mark;
		protected string _Text;
		protected int _Txtheight;
		protected System.Drawing.Brush _DrawTxtBrush;
		protected FontStyle _DrawFontStyle;
		protected string _FontName;

		
        public DrawDimension(System.Drawing.Brush in_TxtBrush, System.Drawing.FontStyle in_TxtStyle, String in_FontName, int in_TxtHeight, System.Drawing.Pen in_Pen, System.Drawing.Brush in_Brush, XYdbl in_Start, XYdbl in_End, bool in_up, int in_Mark, string in_Text, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform) : base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, false, DrawElementType.desc, false, 0)
		{
            _PointStart = in_Start;
            _PointEnd = in_End;
			_Up = in_up;
			_Mark = in_Mark;
			_DrawBrush = in_Brush;
			_Text = in_Text;
			_DrawTxtBrush = in_TxtBrush;
			_DrawFontStyle = in_TxtStyle;
			_FontName = in_FontName;
			_Txtheight = in_TxtHeight;
		}

        #region Properties
        public XYdbl PointStart
		{
			get {return _PointStart;}
			set {_PointStart = value;}
		}

		public XYdbl PointEnd
		{
			get {return _PointEnd;}
			set {_PointEnd = value;}
		}

		public string Text
		{
			get {return _Text;}
			set {_Text = value;}
		}

		public int Txtheight
		{
			get {return _Txtheight;}
			set {_Txtheight = value;}
		}

		public System.Drawing.Brush DrawTxtBrush
		{
			get {return _DrawTxtBrush;}
			set {_DrawTxtBrush = value;}
		}		

		public FontStyle DrawFontStyle
		{
			get {return _DrawFontStyle;}
			set {_DrawFontStyle = value;}
		}

		public string FontName
		{
			get {return _FontName;}
			set {_FontName = value;}
		}
		#endregion Properties
	}
}
