/*
 * Draws an elliptical arc, turning its stored center, half-width, half-height and radian angles
 * into the pixel bounding box and degree angles that GDI+ expects. When selection analysis is on,
 * the arc is also recorded in the inherited path, which InMyRange hit-tests with the inherited
 * selection pen, so InMyRange only reflects the arc after DrawMe has run.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace REX.Common.Engine.Controls
{
	public class DrawArc : DrawElement
	{	
        /// <summary>
        /// Center of the arc; DrawMe shifts it by half the pixel size to get the top-left corner of
        /// the bounding box.
        /// </summary>
        private XYdbl _ptStart;
		private double _width;
		private double _height;
		private double _ang_start;
		private double _ang_sweep;
        /// <summary>
        /// When true, width and height stay pixel values even in transformed mode instead of being
        /// scaled by the settings.
        /// </summary>
        private bool _staticsize;
                 
        public DrawArc(System.Drawing.Pen in_Pen, XYdbl in_Start, double in_Width, double in_Height, double in_AngStart, double in_AngleSweep, bool in_static, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform, bool in_AnalyzeSelect, bool in_virtual, int in_shadow) : 
            base(in_Pen, null, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.arc, in_virtual, in_shadow)
        {
	        _ptStart = in_Start;
	        _width = in_Width;
	        _height = in_Height;
	        _ang_start = in_AngStart;
	        _ang_sweep = in_AngleSweep;
            _staticsize = in_static;
        }

        #region Properties
        public XYdbl PointStart
		{
			get {return _ptStart;}
			set {_ptStart = value;}
		}

		public double width
		{
			get {return _width;}
			set {_width = value;}
		}

		public double height
		{
			get {return _height;}
			set {_height = value;}
		}

        public double AngleStart
		{
			get {return _ang_start;}
			set {_ang_start = value;}
		}

        public double AngleSweep
		{
			get {return _ang_sweep;}
			set {_ang_sweep = value;}
		}

        public bool StaticSize
        {
            get { return _staticsize; }
            set { _staticsize = value; }
        }
		#endregion Properties

		#region Methods
        public override void DrawMe(System.Drawing.Graphics objGraphics)
		{	
			XYint ptStart;
			int width_p;
			int height_p;
            if (_Transform)
			{
				ptStart = _Settings.GetScreenCoord(_ptStart);
                if (_staticsize)
                {
                    // Width and height act as radii: they are truncated and then doubled, so 2.6
                    // gives a 4-pixel box.
                    width_p = 2 * (int)_width;
                    height_p = 2 * (int)_height;
                }
                else
                {
                    width_p = 2 * _Settings.GetLength(_width);
                    height_p = 2 * _Settings.GetLength(_height);
                }
            }
			else
			{
                // Untransformed coordinates are pixels with Y measured upward, so Y is flipped
                // against the control height.
                ptStart = new XYint((int)_ptStart.X, _Settings.ControlHeight - (int)_ptStart.Y);
                width_p = 2 * (int)_width;
                height_p = 2 * (int)_height;
			}

			ptStart.X -= width_p/2;
			ptStart.Y -= height_p/2;
          
			if (_AnalyzeSelection == true)
			{
				_ElemPath.Reset();
				_ElemPath.StartFigure();
				try
				{
					// Angles go from radians to degrees and are negated because screen Y points
					// down, so a start of PI/2 becomes -90 degrees. The path is built even for
					// virtual elements, so they can still be hit-tested.
					_ElemPath.AddArc(ptStart.X, ptStart.Y, width_p, height_p, -(float)(_ang_start*180/Math.PI), -(float)(_ang_sweep*180/Math.PI));
					if ((_Virtual == false) && (_DrawPen != null))
					{
						objGraphics.DrawPath(_DrawPen, _ElemPath);
					}
				}
				catch{}
			}
			else
			{
				try
				{
					if ((_Virtual == false) && (_DrawPen != null))
					{
						objGraphics.DrawArc(_DrawPen, ptStart.X, ptStart.Y, width_p, height_p, -(float)(_ang_start*180/Math.PI), -(float)(_ang_sweep*180/Math.PI));
					}
				}
				catch{}
			}

		}
		#endregion Methods

        public override bool InMyRange(XYint in_Point)
        {
            if ((_AnalyzeSelection == true) && (_DrawPen != null) && (_ElemPath.IsOutlineVisible(new Point(in_Point.X, in_Point.Y), GetSelectionPen()) == true))
            {
                return true;
            }
            return false;
        }

	}
}
