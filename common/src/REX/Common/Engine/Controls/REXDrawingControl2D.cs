// Stand-in for the extension framework's 2D viewer control (not the real product): a WinForms control that keeps
// named layers of drawing elements (DrawLine, DrawPoint, DrawPolygon, DrawStaticDescription), maps model coordinates
// to the screen through DrawSettings, paints the layers, finds the elements under the mouse (each layer's
// SelectionList) and reports clicks and moves in model coordinates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
    public class REXDrawingControl2D : UserControl
    {
        public delegate void MouseEventHandler2D(XYdbl point, MouseButtons buttons);

        public delegate void MouseLeaveHandler2D();

        public event MouseEventHandler2D EventMouseClick;

        public event MouseEventHandler2D EventMouseMove;

        public event MouseLeaveHandler2D EventMouseLeave;

        private readonly List<DrawLayer> layers = new List<DrawLayer>();
        private readonly DrawSettings settings;
        private int lastId;

        public bool AnalyzeSelection { get; set; }
        public bool DrawByLayer { get; set; }
        public bool DrawGrid { get; set; }
        public bool TransFreeze { get; set; }
        public bool ZoomFreeze { get; set; }

        /// <summary>The layer drawn under all the others.</summary>
        public string BackgroundLayerName
        {
            get { return "Background"; }
        }

        public REXDrawingControl2D()
        {
            DoubleBuffered = true;
            AnalyzeSelection = true;
            settings = new DrawSettings(Width, Height, this);
            layers.Add(new DrawLayer(BackgroundLayerName, true, false));
            Zoom(new XYdbl(0, 0), 1);
        }

        /// <summary>
        /// Sets the view (lower left corner and the model height shown), the colours and the grid, as the callers'
        /// arguments name them.
        /// </summary>
        public void Initialize(double originX, double originY, double frameSize, Color backColor, bool drawGrid, int axisGridLength,
            int gridPointSize, int gridDescriptRepeat, Font gridFont, Brush gridBrush, int gridSpacementCount, bool transFreeze,
            bool zoomFreeze, UnitParser units)
        {
            BackColor = backColor;
            DrawGrid = drawGrid;
            TransFreeze = transFreeze;
            ZoomFreeze = zoomFreeze;
            settings.axisGridLength = axisGridLength;
            settings.GridPointSize = gridPointSize;
            settings.GridDescriptRepeat = gridDescriptRepeat;
            settings.GridFont = gridFont;
            settings.GridBrush = gridBrush;
            settings.GridSpacementCount = gridSpacementCount;
            settings.UnitMenager = units;
            Zoom(new XYdbl(originX, originY), frameSize);
        }

        /// <summary>Shows the model from the given lower left corner, frameSize model units over the control's height.</summary>
        public void Zoom(XYdbl origin, double frameSize)
        {
            int w = Math.Max(Width, 1), h = Math.Max(Height, 1);
            settings.ControlWidth = w;
            settings.ControlHeight = h;
            settings.height = frameSize;
            settings.width = frameSize * w / h;
            settings.Zoom = 1;
            settings.RangeOrigin = new XYdbl(origin);
            settings.ZoomOrigin = new XYdbl(origin);
            settings.SetGridSpacement();
            Invalidate();
        }

        public void RedrawGrid()
        {
            settings.GetGridStartAndSetSpace();
            Invalidate();
        }

        public DrawLayer AddLayer(string name, bool visible, bool analyzeSelection)
        {
            DrawLayer layer = new DrawLayer(name, visible, analyzeSelection);
            layers.Add(layer);
            return layer;
        }

        public DrawLayer GetLayer(string name)
        {
            return layers.Find(l => l.Name == name);
        }

        public void RemoveElementsFromLayer(string name)
        {
            DrawLayer layer = GetLayer(name);
            if (layer != null)
            {
                layer.RemoveAll();
                layer.SelectionList.Clear();
            }
        }

        private DrawLayer Layer(string name)
        {
            return GetLayer(name) ?? AddLayer(name, true, true);
        }

        public DrawPoint AddPoint(double x, double y, int height, Brush brush, string layer, bool transform, bool analyzeSelection, int shadow)
        {
            DrawLayer l = Layer(layer);
            DrawPoint point = new DrawPoint(brush, new XYdbl(x, y), height, settings, l, ++lastId, transform, analyzeSelection, false, shadow);
            l.AddDrawElement(point);
            return point;
        }

        public DrawLine AddLine(double x1, double y1, double x2, double y2, Pen pen, string layer, bool transform, bool analyzeSelection, int shadow = 0)
        {
            DrawLayer l = Layer(layer);
            DrawLine line = new DrawLine(pen, new XYdbl(x1, y1), new XYdbl(x2, y2), settings, l, ++lastId, transform, analyzeSelection, shadow, false);
            l.AddDrawElement(line);
            return line;
        }

        /// <summary>A polygon (closed) or polyline; a virtual one is not painted but can be picked.</summary>
        public DrawPolygon AddPolyg(List<XYdbl> points, Pen pen, Brush brush, bool closed, string layer, bool transform, bool analyzeSelection,
            int shadow = 0, bool isVirtual = false)
        {
            DrawLayer l = Layer(layer);
            DrawPolygon polygon = new DrawPolygon(pen, brush, points, settings, l, closed, ++lastId, transform, analyzeSelection, isVirtual, shadow);
            l.AddDrawElement(polygon);
            return polygon;
        }

        /// <summary>A text in a box at the end of a leader from (x, y); the leader (vectorX, vectorY) is in pixels.</summary>
        public DrawStaticDescription AddStaticDesc(double x, double y, string text, int textHeight, string fontName, Brush textBrush, FontStyle style,
            Brush backBrush, Pen pen, double vectorX, double vectorY, bool drawLine, bool drawRect, string layer, bool transform)
        {
            DrawLayer l = Layer(layer);
            DrawStaticDescription description = new DrawStaticDescription(drawLine, drawRect, textBrush, style, fontName, textHeight, pen, backBrush,
                new XYdbl(x, y), new XYdbl(vectorX, vectorY), text, settings, l, ++lastId, transform);
            l.AddDrawElement(description);
            return description;
        }

        /// <summary>A resized viewer keeps the centre of the view and shows at least what it showed before.</summary>
        protected override void OnResize(EventArgs e)
        {
            // The base constructor sizes the control before the settings exist.
            if (settings != null && settings.width > 0 && settings.ControlWidth > 0)
            {
                double scale = settings.ControlWidth / settings.width * settings.Zoom;
                double viewWidth = settings.ControlWidth / scale, viewHeight = settings.ControlHeight / scale;
                XYdbl centre = new XYdbl(settings.ZoomOrigin.X + viewWidth / 2, settings.ZoomOrigin.Y + viewHeight / 2);
                double w = Math.Max(Width, 1), h = Math.Max(Height, 1);
                double frame = Math.Max(viewHeight, viewWidth * h / w);
                Zoom(new XYdbl(centre.X - frame * w / h / 2, centre.Y - frame / 2), frame);
            }
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DrawGrid && settings.GridBrush != null && settings.GridSpacement > 0)
            {
                XYdbl start = settings.GetGridStartAndSetSpace();
                double step = settings.GridSpacement;
                for (double x = start.X; settings.GetScreenCoord(new XYdbl(x, start.Y)).X < Width; x += step)
                    for (double y = start.Y; settings.GetScreenCoord(new XYdbl(x, y)).Y > 0; y += step)
                    {
                        XYint p = settings.GetScreenCoord(new XYdbl(x, y));
                        e.Graphics.FillRectangle(settings.GridBrush, p.X, p.Y, Math.Max(settings.GridPointSize, 1), Math.Max(settings.GridPointSize, 1));
                    }
            }
            foreach (DrawLayer layer in layers)
                layer.DrawMyElems(e.Graphics);
        }

        /// <summary>
        /// Fills each selectable layer's SelectionList with its elements under the screen point. The elements' hit
        /// paths are made while drawing, so they are drawn once (off screen) first.
        /// </summary>
        private void FindSelection(XYint point)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
                foreach (DrawLayer layer in layers)
                {
                    layer.SelectionList.Clear();
                    if (!AnalyzeSelection || !layer.AnalyzeSelection || !layer.Visible)
                        continue;
                    layer.DrawMyElems(graphics);
                    foreach (DrawElement element in layer.ElementList)
                        if (element.AnalyzeSelection && element.InMyRange(point))
                            layer.SelectionList.Add(element);
                }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            XYint point = new XYint(e.X, e.Y);
            FindSelection(point);
            if (EventMouseMove != null)
                EventMouseMove(settings.GetRealCoord(point), e.Button);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            XYint point = new XYint(e.X, e.Y);
            FindSelection(point);
            if (EventMouseClick != null)
                EventMouseClick(settings.GetRealCoord(point), e.Button);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (EventMouseLeave != null)
                EventMouseLeave();
        }
    }
}
