/*
 * Draws a slab's contours and corner nodes in a 2D drawing control and lets the user pick a corner
 * node whose reinforcement data the Down and Up dialogs then show. Init first computes the model's
 * bounding box, then sets up the viewer, its layers and mouse handlers, and draws everything.
 * Moving the mouse highlights the nearest node on a scratch layer, and a left click makes it the
 * selection. A selection change raises EventSelectionChanged and moves the dialogs from the
 * previously active corner to the selected one. Zoom methods fit the whole model or a dragged
 * rectangle into the viewer.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;

#endregion

namespace REX.DReinfSlabCorner.Main
{
	public class REXInterfaceMenager : REXExtensionObject
	{
		public delegate void SlabSelectionChanged(SlabGeomNodes argSelectedElement);

		/// <summary>
		/// Bounding box of all slab nodes, filled by GetModelMaximums; it keeps its previous values
		/// when the slab has no nodes.
		/// </summary>
		private double _xmax;
		private double _ymin;
		private double _xmin;
		private double _ymax;
		public EViewerContext viewerContext;
		private SlabGeomNodes _selectedSlabElement;
		private REXDrawingControl2D _viewer;
		private Pen _blackPen;
		private Pen _redPen;
		private Pen _redPen2;
		private Pen _blackPen2;
		private Pen _blackPen3;
		private Pen _greenPen;
		private Pen _greyPen1;
		private Pen _greyPen2;
		private Pen _boldCenterPen;
		private Brush _whiteBrush;
		private Brush _greyBrush;
		private Brush _redBrush;
		private Brush _redBrush1;
		private Brush _greenBrush;
		private Brush _backBrush;
		public event SlabSelectionChanged EventSelectionChanged;
		/// <summary>
		/// Placement passed to every node DrawMe call; LayoutChanged sets it and redraws the nodes.
		/// </summary>
		public RnfPlacement ActiveLayout;

		public SlabGeomNodes SelectedSlabElement
		{
			get
			{
				return _selectedSlabElement;
			}
			// Side effects run only when the stored value actually changes, so assigning the same
			// node again neither raises the event nor touches the dialogs.
			set
			{
				SlabGeomNodes oldValue = _selectedSlabElement;
				_selectedSlabElement = value;
				if (oldValue != _selectedSlabElement)
				{
					if (EventSelectionChanged != null)
					{
						EventSelectionChanged(_selectedSlabElement);
					}
					// Runs after the event, so the dialogs are switched on every real change,
					// including a change to null.
					SelectionCornerChanged();
				}
			}
		}

		public REXInterfaceMenager(REXExtension argExt) : base(argExt)
		{
			viewerContext = EViewerContext.Select;
		}

		public SlabGeom slab
		{
			get
			{
				return ((SlabCornerAddIn.ReinfExtension)ThisExtension).SlabGeom;
			}
		}

		/// <summary>
		/// Order matters: CreateDrawingResources, called from InitDrawing, sizes the canvas from
		/// the bounding box, so the box must be computed first.
		/// </summary>
		public void Init()
		{
			GetModelMaximums();
			InitDrawing();
		}

		public void InitDrawing()
		{
			_viewer = ((SlabCornerAddIn.ReinfExtension)ThisExtension).GetDrawingControl();
			CreateDrawingResources();
			_viewer.EventMouseClick += DrawingControlMouseClick;
			_viewer.EventMouseMove += DrawingControlMouseMove;
			_viewer.EventMouseLeave += DrawingControlMouseLeave;
			RedrawViewer(true, true);
		}

		/// <summary>
		/// Returns false for an empty node list so callers such as ZoomAll can skip zooming. The
		/// first node seeds both minimum and maximum, so the else-if tests cannot miss a value.
		/// </summary>
		private bool GetModelMaximums()
		{
			if (slab.NodesList.Count > 0)
			{
				_ymax = slab.NodesList[0].Coords.Y;
				_ymin = slab.NodesList[0].Coords.Y;
				_xmin = slab.NodesList[0].Coords.X;
				_xmax = slab.NodesList[0].Coords.X;
				foreach (SlabGeomNodes node_loopVariable in slab.NodesList)
				{
					SlabGeomNodes node = node_loopVariable;
					if (node.Coords.Y > _ymax)
					{
						_ymax = node.Coords.Y;
					}
					else if (node.Coords.Y < _ymin)
					{
						_ymin = node.Coords.Y;
					}
					if (node.Coords.X > _xmax)
					{
						_xmax = node.Coords.X;
					}
					else if (node.Coords.X < _xmin)
					{
						_xmin = node.Coords.X;
					}
				}
				return true;
			}
			else
			{
				return false;
			}
		}

		private void CreateDrawingResources()
		{
			_blackPen = new Pen(Color.Black, 1.0F);
			_redPen = new Pen(Color.Red, 2.0F);
			_redPen2 = new Pen(Color.Red, 2.0F);
			_blackPen2 = new Pen(Color.Black, 1.0F);
			_blackPen3 = new Pen(Color.Black, 1.0F);
			_greenPen = new Pen(Color.Green, 1.0F);
			_greyPen1 = new Pen(Color.Gray, 1.0F);
			_greyPen2 = new Pen(Color.Gray, 1.0F);
			_boldCenterPen = new Pen(Color.Black, 1.0F);
			_boldCenterPen.DashStyle = DashStyle.Dot;
			_boldCenterPen.DashCap = DashCap.Flat;
			_boldCenterPen.DashOffset = 100;
			float[] array = {5, 5};
			_boldCenterPen.DashPattern = array;
			_whiteBrush = Brushes.White;
			_greyBrush = Brushes.LightGray;
			_redBrush = Brushes.Red;
			_redBrush1 = Brushes.Red;
			_greenBrush = Brushes.ForestGreen;
			_backBrush = Brushes.White;
			//'-canvas size
			double percent = 0.20;
			double gridX = percent * (_xmax - _xmin);
			double gridY = percent * (_ymax - _ymin);
			// Model units per pixel in each direction; the larger ratio decides the frame, so the
			// whole model fits the tighter axis.
			double rx = (_xmax - _xmin) / _viewer.Width;
			double ry = (_ymax - _ymin) / _viewer.Height;
			double frameSize;
			if (rx > ry)
			{
				frameSize = 1.4 * rx * _viewer.Height;
			}
			else
			{
				frameSize = 1.4 * ry * _viewer.Height;
			}
			// The origin is moved down and left by the 20% margin; ZoomAll below replaces this
			// first frame with a centred one.
			_viewer.Initialize(_xmin - gridX, _ymin - gridY, frameSize, Color.White, false, 15, 2, 2, new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular), Brushes.Gray, 10, false, false, null);
			_viewer.DrawByLayer = true;
			_viewer.AddLayer("InterContour", true, true);
			_viewer.AddLayer("Holes", true, true);
			_viewer.AddLayer("Nodes", true, true);
			_viewer.AddLayer("Contours", true, true);
			// The tmp1 and tmp2 layers hold the hover and selection highlights, which are cleared
			// and redrawn on their own without touching the model layers.
			_viewer.AddLayer("tmp1", true, false);
			_viewer.AddLayer("tmp2", true, false);
			_viewer.RedrawGrid();
			_viewer.BackColor = Color.White;
			_backBrush = Brushes.White;
			ZoomAll();
		}

		/// <summary>
		/// Clears the model layers so DrawModel2 can redraw without duplicating elements; the Nodes
		/// layer is left for DrawCorners.
		/// </summary>
		public void ResetMainModel()
		{
			_viewer.RemoveElementsFromLayer("Edges");
			_viewer.RemoveElementsFromLayer("Contours");
			_viewer.RemoveElementsFromLayer("Holes");
			_viewer.RemoveElementsFromLayer("InterContour");
		}

		public void DrawModel2()
		{
			ResetMainModel();
			List<XYdbl> contourNodeList;
			Pen tmpPen;
			foreach (SlabGeomContour c in slab.ContourList)
			{
				contourNodeList = new List<XYdbl>();
				foreach (SlabGeomNodes node in c.NodesList)
				{
					contourNodeList.Add(new XYdbl(node.Coords.X, node.Coords.Y));
				}
				foreach (SlabGeomEdges edge in c.EdgesList)
				{
					// The test is on the edge's parent contour, so edges of special contours are
					// left out while edges of other contours go on the Contours layer.
					if (!edge.ParentContour.Special)
					{
						tmpPen = _blackPen;
						edge.DrawMe(_viewer, "Contours", tmpPen, true, true, true, Drawing2.PenStyles.EdgeDashStyle);
					}
				}
				if (!c.Special)
				{
					// Main and ordinary contours are filled grey, holes are filled white on a
					// layer of their own, and segments are outlined in the background colour on
					// the viewer's background layer.
					if (c.ContourType == EContourType.Main || c.ContourType == EContourType.Contour)
					{
						c.DrawMe(_viewer, "InterContour", null, _greyBrush, true, true, true);
					}
					else
					{
						if (c.ContourType == EContourType.Hole)
						{
							c.DrawMe(_viewer, "Holes", null, _whiteBrush, true, true, true);
						}
						if (c.ContourType == EContourType.Segment)
						{
							c.DrawMe(_viewer, _viewer.BackgroundLayerName, new Pen(_viewer.BackColor, (float)Drawing2.PenStyles.ThinLineWidth), null, true, true, true);
						}
					}
				}
			}
			_viewer.Invalidate();
		}

		public void DrawCorners()
		{
			_viewer.RemoveElementsFromLayer("Nodes");
			bool drawNode;
			foreach (SlabGeomNodes node in slab.NodesList)
			{
				drawNode = false;
				// A node with parent contours is drawn when at least one parent is not special; a
				// node without parents is drawn only when it is not special itself.
				if (node.ParentContourList.Count > 0)
				{
					foreach (SlabGeomContour pc in node.ParentContourList)
					{
						if (!pc.Special)
						{
							drawNode = true;
						}
					}
				}
				else
				{
					drawNode = !node.Special;
				}
				if (drawNode)
				{
					Brush nodeBrush;
					nodeBrush = _greenBrush;
					node.DrawMe(_viewer, "Nodes", nodeBrush, _blackPen3, Drawing2.PenStyles.NodeOutlinePen, true, true, true, Drawing2.PenStyles.NodeSize, ActiveLayout, true);
					if (node.isCorner)
					{
						double nodeX = node.Coords.X;
						double nodeY = node.Coords.Y;
						string nodeText = node.CornerNumber.ToString();
						// The label sits three units along the node's resultant unit vector.
						// Negative offsets are pushed further out by the text size so the text
						// ends beside the node instead of covering it. For example, with vector
						// (-0.6, 0.8), label "12" and text height 2, offsetX = -1.8 - 2*2 = -5.8
						// and offsetY = 2.4.
						XYdbl nodeNameOffset = node.GetResultantUnitVector();
						double offsetX = nodeNameOffset.X * 3;
						double offsetY = nodeNameOffset.Y * 3;
						if (offsetX < 0)
						{
							offsetX = offsetX - Drawing2.PenStyles.TextHeight * nodeText.Length;
						}
						if (offsetY < 0)
						{
							offsetY = offsetY - Drawing2.PenStyles.TextHeight;
						}
						_viewer.AddStaticDesc(nodeX, nodeY, nodeText, Drawing2.PenStyles.TextHeight, "Arial", Brushes.Green, System.Drawing.FontStyle.Regular, Brushes.White, _greenPen, offsetX, offsetY, false, false, "Nodes", true);
					}
				}
			}
			_viewer.Invalidate();
		}

		public void RedrawViewer(bool redrawModel, bool redrawCorners)
		{
			if (redrawModel)
			{
				DrawModel2();
			}
			if (redrawCorners)
			{
				DrawCorners();
			}
			// Always called, so the red selection highlight on tmp2 is rebuilt even when neither
			// the model nor the nodes are redrawn.
			SelectedElementChanged();
			_viewer.Invalidate();
		}

		public void LayoutChanged(RnfPlacement lay)
		{
			ActiveLayout = lay;
			RedrawViewer(false, true);
		}

		public void SetSelectedElement(SlabGeomNodes argElement, bool callEvent)
		{
			// With callEvent false, the event is skipped but the dialogs are still switched, even
			// when the node is unchanged.
			if (callEvent)
			{
				SelectedSlabElement = argElement;
			}
			else
			{
				_selectedSlabElement = argElement;
				SelectionCornerChanged();
			}
			RedrawViewer(false, false);
		}

		public void SelectionCornerChanged()
		{
			// The dialog contents are first saved under the corner that is still active.
			// Overwriting ActCorner before this would store the edits under the newly selected
			// corner.
			int lastCorner = ((SlabCornerAddIn.ReinfExtension)ThisExtension).GetSlabData().ActCorner;
			((SlabCornerAddIn.ReinfExtension)ThisExtension).DownReinfControl.GetDataFromDialog(lastCorner, RnfPlacement.Down);
			((SlabCornerAddIn.ReinfExtension)ThisExtension).UpReinfControl.GetDataFromDialog(lastCorner, RnfPlacement.Up);
			if (_selectedSlabElement == null)
			{
				// A null selection keeps ActCorner at the old corner, and the dialogs keep the
				// data just saved.
				return;
			}
			((SlabCornerAddIn.ReinfExtension)ThisExtension).GetSlabData().ActCorner = _selectedSlabElement.CornerNumber - 1;
			((SlabCornerAddIn.ReinfExtension)ThisExtension).DownReinfControl.PutDataToDialog(((SlabCornerAddIn.ReinfExtension)ThisExtension).GetSlabData().ActCorner, RnfPlacement.Down);
			((SlabCornerAddIn.ReinfExtension)ThisExtension).UpReinfControl.PutDataToDialog(((SlabCornerAddIn.ReinfExtension)ThisExtension).GetSlabData().ActCorner, RnfPlacement.Up);
			((SlabCornerAddIn.ReinfExtension)ThisExtension).DownReinfControl.SetNumber(_selectedSlabElement.CornerNumber);
			((SlabCornerAddIn.ReinfExtension)ThisExtension).UpReinfControl.SetNumber(_selectedSlabElement.CornerNumber);
		}

		/// <summary>
		/// Only elements whose parent is a node are considered. The first candidate is taken, and a
		/// later one replaces it only when strictly closer, so ties keep the earlier element.
		/// Returns null for an empty list or when no candidate qualifies.
		/// </summary>
		public SlabGeomElement GetNearestPointElement(List<SlabGeomElement> argElemList, XYdbl argPt)
		{
			SlabGeomElement nearestPointElem = null;
			XYdbl pt = new XYdbl(argPt);
			bool firstRound = true;
			double firstDist = 0;
			foreach (SlabGeomElement se in argElemList)
			{
				SlabGeomNodes curNode = se.GetParent() as SlabGeomNodes;
				if (curNode != null)
				{
					double curDist = App.Geometry.GeometryMath.Distance(curNode.Coords.getDblArray(), pt.getDblArray());
					if (curDist < firstDist || firstRound)
					{
						firstDist = curDist;
						nearestPointElem = se;
						firstRound = false;
					}
				}
			}
			return nearestPointElem;
		}

		public SlabGeomElement GetNearestPointElement(List<DrawElement> argElemList, XYdbl argPt)
		{
			List<SlabGeomElement> elemList = GetElemListFromDrawElList(argElemList);
			return GetNearestPointElement(elemList, argPt);
		}

		/// <summary>
		/// Works like the point search but measures distance to each edge through
		/// GetDistanceFromPoint.
		/// </summary>
		public SlabGeomElement GetNearestLineElement(List<SlabGeomElement> argElemList, XYdbl argPt)
		{
			SlabGeomElement nearestLineElem = null;
			XYdbl pt = new XYdbl(argPt);
			bool firstRound = true;
			double firstDist = 0;
			foreach (SlabGeomElement se in argElemList)
			{
				SlabGeomEdges curEdge = se.GetParent() as SlabGeomEdges;
				if (curEdge != null)
				{
					double curDist = curEdge.GetDistanceFromPoint(pt);
					if (curDist < firstDist || firstRound)
					{
						firstDist = curDist;
						nearestLineElem = se;
						firstRound = false;
					}
				}
			}
			return nearestLineElem;
		}

		public SlabGeomElement GetNearestLineElement(List<DrawElement> argElemList, XYdbl argPt)
		{
			List<SlabGeomElement> elemList = GetElemListFromDrawElList(argElemList);
			return GetNearestLineElement(elemList, argPt);
		}

		/// <summary>
		/// Chooses the innermost contour among the candidates: a contour replaces the current
		/// choice only when it lies inside the current one. A contour that is not inside the
		/// current choice is ignored, so the result depends on the list order.
		/// </summary>
		public SlabGeomElement GetNearestSurfElement(List<SlabGeomElement> argElemList)
		{
			SlabGeomContour nearestSurfContour = null;
			SlabGeomElement closestSurfElem = null;
			foreach (SlabGeomElement se in argElemList)
			{
				SlabGeomContour curContour = se.GetParent() as SlabGeomContour;
				if (curContour != null)
				{
					if (nearestSurfContour != null)
					{
						if (nearestSurfContour.IsContourInsideMe(curContour))
						{
							nearestSurfContour = curContour;
							closestSurfElem = se;
						}
					}
					else
					{
						nearestSurfContour = curContour;
						closestSurfElem = se;
					}
				}
			}
			return closestSurfElem;
		}

		public SlabGeomElement GetNearestSurfElement(List<DrawElement> argElemList)
		{
			List<SlabGeomElement> elemList = GetElemListFromDrawElList(argElemList);
			return GetNearestSurfElement(elemList);
		}

		/// <summary>
		/// Keeps only draw elements whose Tag is a SlabGeomElement, which bridges viewer hits back
		/// to slab geometry.
		/// </summary>
		public List<SlabGeomElement> GetElemListFromDrawElList(List<DrawElement> argList)
		{
			List<SlabGeomElement> returnList = new List<SlabGeomElement>();
			foreach (DrawElement de in argList)
			{
				if (de.Tag != null)
				{
					SlabGeomElement curElem = de.Tag as SlabGeomElement;
					if (curElem != null)
					{
						returnList.Add(curElem);
					}
				}
			}
			return returnList;
		}

		public void DrawingControlMouseClick(XYdbl argPt, MouseButtons argMB)
		{
			if (argMB == MouseButtons.Left)
			{
				//'-ha tartalmazzak elemet a nodes layerek
				if (_viewer.GetLayer("Nodes").SelectionList.Count > 0)
				{
					// The winning element is cast to SlabGeomNodes below, so only an element that
					// is itself a node becomes the selection.
					SlabGeomElement nearestPointElem = GetNearestPointElement(_viewer.GetLayer("Nodes").SelectionList, argPt);
					if (nearestPointElem != null)
					{
						SlabGeomNodes newNode = nearestPointElem as SlabGeomNodes;
						if (newNode != null)
						{
							SelectedSlabElement = newNode;
						}
					}
				}
				// Redraws only the selection highlight; the model and nodes are left as they are.
				RedrawViewer(false, false);
			}
		}

		public void DrawingControlMouseMove(XYdbl argPt, MouseButtons argMB)
		{
			// Clearing tmp1 on every move means at most one hover highlight is on screen at a
			// time.
			_viewer.RemoveElementsFromLayer("tmp1");
			//'-ha tartalmazzak elemet a nodes layerek
			if (_viewer.GetLayer("Nodes").SelectionList.Count > 0)
			{
				SlabGeomElement nearestPointElem = GetNearestPointElement(_viewer.GetLayer("Nodes").SelectionList, argPt);
				if (nearestPointElem != null)
				{
					SlabGeomNodes newNode = nearestPointElem as SlabGeomNodes;
					if (newNode != null)
					{
						newNode.DrawMe(_viewer, "tmp1", _redBrush1, _redPen2, Drawing2.PenStyles.HighlightOutlinePen, false, true, false, -1, ActiveLayout, false);
					}
				}
			}
			_viewer.Invalidate();
		}

		/// <summary>
		/// Draws the selected node in red on tmp2. It does not invalidate the viewer, so callers
		/// such as RedrawViewer must do that.
		/// </summary>
		public void SelectedElementChanged()
		{
			_viewer.RemoveElementsFromLayer("tmp2");
			bool myEnable = false;
			if (SelectedSlabElement != null)
			{
				SlabGeomNodes selectedNode = SelectedSlabElement;
				if (selectedNode != null)
				{
					myEnable = selectedNode.GetMyEnable();
					selectedNode.DrawMe(_viewer, "tmp2", _redBrush, _redPen, Drawing2.PenStyles.HighlightOutlinePen, false, true, false, -1, ActiveLayout, false);
				}
			}
		}

		public void DrawingControlMouseLeave()
		{
			// Removes the hover highlight so it does not stay on screen after the pointer leaves
			// the control.
			_viewer.RemoveElementsFromLayer("tmp1");
			_viewer.Invalidate();
			Cursor.Current = Cursors.Default;
		}

		public void ZoomAll()
		{
			if (GetModelMaximums())
			{
				//'ZOOM ablak
				//'-canvas size
				double percentX = 0.20;
				double percentY = 0.20;
				// A 20% margin is added on each side. The axis needing more units per pixel fixes
				// frameSize, the visible height in model units, and the other axis is centred. For
				// example, a box of 10 by 5 in a 500 by 500 viewer gives dX = 14/500 and dY =
				// 7/500, so frameSize = 14. The spare height is 9, giving normYStep = 4.5 and a
				// lower-left corner at (-2, -4.5).
				double gridX = percentX * (_xmax - _xmin);
				double gridY = percentY * (_ymax - _ymin);
				double dX = (_xmax - _xmin + 2 * gridX) / _viewer.Width;
				double dY = (_ymax - _ymin + 2 * gridY) / _viewer.Height;
				double frameSize;
				double normXStep = 0;
				double normYStep = 0;
				if (dX > dY)
				{
					frameSize = dX * _viewer.Height;
					double driveY = frameSize - (_ymax - _ymin);
					//'-baseline
					gridY = 0;
					normYStep = driveY / 2;
				}
				else
				{
					frameSize = dY * _viewer.Height;
					// Model width visible at this frame size; half of what exceeds the model width
					// shifts the origin so the model is centred horizontally.
					double driveX = _viewer.Width * frameSize / _viewer.Height;
					//'-baseline
					gridX = 0;
					normXStep = (driveX - (_xmax - _xmin)) / 2;
				}
				_viewer.Zoom(new XYdbl(_xmin - gridX - normXStep, _ymin - gridY - normYStep), frameSize);
			}
		}

		public void ZoomWindow(XYdbl argPtStart, XYdbl argPtEnd)
		{
			double aX = argPtEnd.X - argPtStart.X;
			double aY = argPtEnd.Y - argPtStart.Y;
			// Rectangles thinner than 0.1 model units on either side are ignored, which covers a
			// plain click without a drag.
			if (Math.Abs(aX) < 0.1 || Math.Abs(aY) < 0.1)
			{
				return;
			}
			double dX = Math.Abs(aX) / _viewer.Width;
			double dY = Math.Abs(aY) / _viewer.Height;
			double x, y, frameSize;
			// The lower-left corner is taken whatever the drag direction, so dragging from (5, 8)
			// to (1, 2) zooms from (1, 2).
			if (argPtStart.X < argPtEnd.X)
			{
				x = argPtStart.X;
			}
			else
			{
				x = argPtEnd.X;
			}
			if (argPtStart.Y < argPtEnd.Y)
			{
				y = argPtStart.Y;
			}
			else
			{
				y = argPtEnd.Y;
			}
			if (dX > dY)
			{
				frameSize = dX * _viewer.Height;
			}
			else
			{
				frameSize = dY * _viewer.Height;
			}
			_viewer.Zoom(new XYdbl(x, y), frameSize);
		}

		/// <summary>
		/// Goes through the property, so EventSelectionChanged fires and the dialog data of the
		/// current corner is saved.
		/// </summary>
		public void NullSelction()
		{
			SelectedSlabElement = null;
		}
	}
}
