using System;
using REX.Common;



using Rcad.Common;

namespace RcadDrawing
{
	/// <summary>
	/// Wall drawing extension class
	/// </summary>

	class RcadDrawWallExtension : REXExtensionObject
	{
		/// <summary>
		/// Member variable for Rebar Rcad handler
		/// </summary>

		private DrasaRex.SelrozoRcad rcad;

		/// <summary>
		/// Member variable for Rebar AutoCAD handler
		/// </summary>

		private DrasaRex.SelrozoAutoCAD autoCad;

		/// <summary>
		/// object which makes connection to Rebar handlers
		/// </summary>

		private Rcad.Common.RCADSystem rcadSystem;

		/// <summary>
		/// object which draws wall into AutoCAD with Rcad
		/// </summary>

		private REX.DReinfWall.RCADDrawWall drawWall;

		public RcadDrawWallExtension(REX.Common.REXExtension Ext) : base(Ext) {

		}

		static RcadDrawWallExtension() { }
		/// <summary>
		/// Draws data from array into AutoCAD
		/// </summary>
		/// <param name="data"></param>
		public void DrawWalls(System.Collections.SortedList data) {

			try {
				//
				// checks if Rebar is ready to work
				//
				if (LicenseSupport.RcadConnector.ConnectToRcad(ThisExtension)) {
					rcad = (DrasaRex.SelrozoRcad) ThisExtension.RCAD.RCad;
					autoCad = (DrasaRex.SelrozoAutoCAD) ThisExtension.RCAD.AutoCAD;

					//
					// reads drawing data from context
					//
					REX.Drawing.RCADDrawingData drawingData = new REX.Drawing.RCADDrawingData();
					Autodesk.REX.Common.REXContext context = ThisExtension.ThisApplication.Context2;
					drawingData.Read(ref context);
					// The drawing data is added under the key "DRAWINGDATA" into the caller's
					// list. SortedList.Add throws if that key is already present, for example on a
					// second call with the same list.
					data.Add((object) "DRAWINGDATA"
						, (object) drawingData);

					//
					// connects to Rebar handlers
					//
					rcadSystem = new Rcad.Common.RCADSystem("RBCR"
						, rcad
						, autoCad);

					//
					// draws
					//
					drawWall = new REX.DReinfWall.RCADDrawWall(rcadSystem
						, data
						, EUnit.M
						, EUnit.KG
						, this);
					// The tool must be active before drawing; zooming comes after drawing so that
					// the view covers the new objects.
					rcadSystem.Tool.Activate();
					drawWall.Draw();
					rcadSystem.Tool.ZoomAll();
					//
					// allows correction of wall placement
					//
					if (drawingData.UserPositioning) {
						// The user move step is offered only after zooming, so that the whole wall
						// is visible while it is placed.
						rcadSystem.Tool.MoveAllObj();
					}
				}
			}
			catch (Exception ex) {
				// Every failure is logged as fatal and swallowed, so callers cannot detect it.
				Logging.Logger.ConfigureSource("");
				Logging.Logger.LogAtException(Logging.Logger.LogLevel.Fatal
					, Rcad.Common.RCADTXT.ERRExport
					, ex);
			}
		}
	}
}
