/*
 * Abstract base for drawable elements. It holds the pen, brush, settings, layer, id and flags that
 * the shape classes share, and defines DrawMe and InMyRange as the drawing and hit-test pair for
 * them to override. Subclasses that support selection fill the shared path while drawing, then
 * test points against its outline using the selection pen built here.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace REX.Common.Engine.Controls
{
    public abstract class DrawElement
    {
        protected Pen _DrawPen;
        protected Brush _DrawBrush;
        protected DrawSettings _Settings;

        protected DrawLayer _Layer;
        protected DrawElementType _Type;
        protected int _Id;

        /// <summary>
        /// When true, subclasses map coordinates through the settings; when false, they treat them
        /// as pixels and flip Y against the control height.
        /// </summary>
        protected bool _Transform;
        /// <summary>
        /// Filled by subclasses during DrawMe when selection analysis is on; created empty here so
        /// that it exists before the first draw.
        /// </summary>
        protected GraphicsPath _ElemPath;
        
        protected bool _AnalyzeSelection;
        protected object _Tag;
        protected int _ShadowHeight;
        /// <summary>
        /// Virtual elements are not painted, but the arc still builds their selection path.
        /// </summary>
        protected bool _Virtual;

        protected List<XYint> _TransVectorList;
        protected bool _TransformType;


        public DrawElement(Pen in_Pen, Brush in_Brush, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform, bool in_AnalyzeSelect, DrawElementType in_Type, bool in_Virtual, int in_shadow)
        {
            _Layer = in_Layer;
            _DrawPen = in_Pen;
            _DrawBrush = in_Brush;
            _Settings = in_Settings;
            _Id = in_Id;
            _Transform = in_Transform;
            _AnalyzeSelection = in_AnalyzeSelect;
            _ElemPath = new GraphicsPath();
            _ShadowHeight = 0;
            _Virtual = in_Virtual;
            _Type = in_Type;
            _ShadowHeight = in_shadow;

            _TransVectorList = new List<XYint>();
            _TransformType = false;
        }

        #region Properties
        public Pen DrawPen
		{
			get {return _DrawPen;}
			set {_DrawPen = value;}
		}

        public Brush DrawBrush
		{
			get {return _DrawBrush;}
			set {_DrawBrush = value;}
		}
		
		public DrawLayer Layer
		{
			get {return _Layer;}
			set {_Layer = value;}
		}

        public DrawElementType Type
		{
			get {return _Type;}
		}

        public int Id
		{
			get {return _Id;}
		}

		public bool Transform
		{
			get {return _Transform;}
			set {_Transform = value;}
		}

		public bool AnalyzeSelection
		{
			get {return _AnalyzeSelection;}
			set {_AnalyzeSelection = value;}
		}

		public object Tag
		{
			get {return _Tag;}
			set {_Tag = value;}
		}

		public int ShadowHeight
		{
			get {return _ShadowHeight;}
			set {_ShadowHeight = value;}
		}

		public bool Virtual
		{
			get {return _Virtual;}
			set {_Virtual = value;}
		}

		#endregion Properties

		#region Methods
		
		public virtual void DrawMe(Graphics objGraphics)
        {
            ;
        }

		public virtual bool InMyRange(XYint in_Point)
		{
            return false;
		}

        /// <summary>
        /// Gives the hit-zone width: an explicit shadow height takes priority, otherwise the pen
        /// width rounded to an integer (Convert.ToInt32 rounds 2.5 to 2), otherwise 0.
        /// </summary>
        protected int GetShadowHeight()
        {
            if (_ShadowHeight > 0)
            {
                return _ShadowHeight;
            }
            else if (_DrawPen != null)
            {
                return System.Convert.ToInt32(_DrawPen.Width);
            }
            else
            {
                return 0;
            }
        }

        protected Pen GetSelectionPen()
        {
            // Color.Empty makes the pen invisible; only its width matters, because it widens the
            // outline that IsOutlineVisible tests.
            Pen sel_pen = new Pen(Color.Empty, GetShadowHeight());
            return sel_pen;
        }

		#endregion Methods
	}
}
