/*
 * Drives a column reinforcement run through host callbacks. They create an RCAD system, fill the
 * dialog's lists and defaults, and on run turn the column data into a section profile plus three
 * bar groups, compute the reinforcement and pass it all to a drawing worker. OnCreate must come
 * first, because the rcadSystem it sets is read by the later steps. OnRun fills the profile in a
 * fixed order (section, then main bars, then stirrups), because later steps switch on SectionType
 * and Placement set earlier.
 */
namespace RebarColumnAddIn
{
	/// <summary>
	/// Generation of reinforcement of column
	/// </summary>
	internal class RebarColumnExtension : REX.Common.REXExtensionObject, ExtensionHost.IExtensionCallbacks
	{
	#region PUBLIC METHODS
		public RebarColumnExtension(REX.Common.REXExtension Extension)
			: base(Extension)
		{ }
		
		#region IExtensionCallbacks

		/// <summary>
		/// Initialize system. 
		/// </summary>
		void ExtensionHost.IExtensionCallbacks.OnCreate()
		{
			// The extension's RCad and AutoCAD handles are cast to the types the RCADSystem
			// constructor takes.
			rcadSystem = new Rcad.Common.RCADSystem("RBCR", (DrasaRex.SelrozoRcad)ThisExtension.RCAD.RCad, (DrasaRex.SelrozoAutoCAD)ThisExtension.RCAD.AutoCAD);
			if (rcadSystem == null)
				((ColumnCore.ColumnExtension)ThisExtension).SetCreateFail(Rcad.Common.RCADTXT.ERRRcadNull);
		}
		
		bool ExtensionHost.IExtensionCallbacks.OnDataLoaded(bool restore)
		{
			// Returns true whatever restore is. The list filling inside LoadData is guarded, so
			// both this callback and SetupDialog can call it.
			LoadData(((ColumnCore.ColumnExtension)ThisExtension).ColumnData);
			
			return true;
		}
		
		/// <summary>
		/// Setting up the dialog
		/// </summary>
		void ExtensionHost.IExtensionCallbacks.OnSetDialogs()
		{
			SetupDialog();
		}
	
		/// <summary>
		/// Calculation of design of reinforced column
		/// </summary>
		void ExtensionHost.IExtensionCallbacks.OnRun()
		{
			// The current inputs are saved to the same path that SetupDialog loads from, so the
			// next dialog session starts from them.
			string filename = DataPaths.DataPathResolver.GetDataFilePath(ThisExtension, rcadSystem, ThisExtension.Context.Extension.Name);
			ThisExtension.System.SaveToFile(filename);

			ColumnCore.ColumnExtension data = (ColumnCore.ColumnExtension)ThisExtension;

			//--- конструктирование данных и расчет
			SectionModels.SectionProfile s;
			s = new SectionModels.SectionProfile();
			
			RebarBending.Shapes.ShapeEntry colparam = new RebarBending.Shapes.ShapeEntry();
			// There are three slots: 0 for main bars, 1 for secondary bars and 2 for stirrups.
			// They match SegmentCount, LayerIndex and StirrupIndex set in the Fill methods.
			colparam.Index = 3;
			colparam.Points = new BarGroups.BarGroup[colparam.Index];
			
			//--- инициализация данных
			FillSection(ref s, data);
			// This must follow FillSection, because FillBarCounts and FillLinkPattern switch on
			// the SectionType that FillSection sets.
			FillMainBars(ref s, ref colparam, data);
			FillStirrups(ref s, ref colparam, data);
			
			//--- расчет
			SectionGeometry.SectionBuilder i = new SectionGeometry.SectionBuilder();
			// The profile is passed by ref, so BuildSection can change s before it is packed
			// below.
			ReinforcementResults.ReinforcementParameters re = i.BuildSection(ref s, colparam);
			
			//--- Данные для отображения
			REX.Drawing.RCADDrawingData drd = GetDrawingData(data);
			
			//--- передача данных для AutoCAD
			System.Collections.SortedList packing = new System.Collections.SortedList();
			// SortedList orders entries by key and its Add throws on a repeated key; a fresh list
			// on every run keeps the four keys unique.
			packing.Add("COLPARAM", s);
			packing.Add("REINFORCEMENT", re);
			packing.Add("DRAWINGDATA", drd);
			packing.Add("BARPARAM", BarFactories.BarFactory.Pack(colparam.Points));

			// The worker is given metres for lengths and kilograms for weights, and
			// UserPositioning from the drawing data decides how the drawing is placed.
			ColumnRebarDrawing.ColumnRebarDrawer worker = new ColumnRebarDrawing.ColumnRebarDrawer(rcadSystem, packing,
			        Rcad.Common.EUnit.M, Rcad.Common.EUnit.KG, this);
			DrawingServices.DrawingService.Run(worker, rcadSystem, drd.UserPositioning);
		}
		
		bool ExtensionHost.IExtensionCallbacks.OnClear()
		{
			return true;
		}
	
		void ExtensionHost.IExtensionCallbacks.OnDataBack()
		{}
		
		#endregion
		
		/// <summary>
		/// Returns the result of DrawingService.ShowDialog. It passes the identity's add-element
		/// flag and name, the not-initialized error text and the main form's title.
		/// </summary>
		public bool ShowDrawingDialog()
		{
			RebarColumn2.RebarColumnData data = ((ColumnCore.ColumnExtension)ThisExtension).ColumnData;
			//! обрабатываем данные
			return DrawingServices.DrawingService.ShowDialog
					(ThisExtension, rcadSystem, data.Identity.AddElement, data.Identity.Name,
			         Rcad.Common.RCADTXT.ERRNotInit, ThisApplication.GetExtension().GetForm().Text);
		}

		#endregion

	#region PRIVATE METHODS

		/// <summary>
		/// Setting up the dialog
		/// </summary>
		private void SetupDialog()
		{
			RebarColumn2.RebarColumnData data = ((ColumnCore.ColumnExtension)ThisExtension).ColumnData;

			// Defaults are set before the file load, so values saved by an earlier run overwrite
			// them when the file exists.
			data.Identity.SetDefault(Autodesk.REX.Common.REXInterfaceType.Revit, ThisApplication.Context2.Engine.Units.UnitsSystem);
			data.Section.SetDefault(Autodesk.REX.Common.REXInterfaceType.Revit, ThisApplication.Context2.Engine.Units.UnitsSystem);

			//--- подгружаем данные, если файл существует
			string file = DataPaths.DataPathResolver.GetDataFilePath(ThisExtension, rcadSystem, ThisExtension.Context.Extension.Name);
			if(System.IO.File.Exists(file))
				ThisExtension.System.LoadFromFile(file, REX.Common.REXSystem.DataOperationType.Data);

			LoadData(data);
		}

		private void LoadData(RebarColumn2.RebarColumnData data)
		{
			// Diameter sections and angle entries are appended to data.Items, so without this flag
			// a second call would add every entry again.
			if(!dataLoaded)
			{
				//--- загрузка данных о диаметрах арматуры
				LoadDiameters(data);

				//--- загрузка данных о расположении арматуры
				LoadBarCounts(data);
				dataLoaded = true;
			}

			//--- загрузка материала
			data.Geometry.Refresh();

			// These run on every call, so the parameter and layout data follow the current unit
			// system and the preferred steels for bars and stirrups.
			data.Parameters.OnDataChanged(Autodesk.REX.Common.REXInterfaceType.Metric, ThisApplication.Context2.Engine.Units.UnitsSystem, rcadSystem.Pref.Material.BarSteel);
			data.Layout.OnDataChanged(Autodesk.REX.Common.REXInterfaceType.Metric, ThisApplication.Context2.Engine.Units.UnitsSystem, rcadSystem.Pref.Material.StirrupSteel);
		}

		/// <summary>
		/// For each steel name with a non-null diameter list, adds one layer group holding every
		/// diameter as a placement at 0, 0, 0. A null steel list leaves Items unchanged.
		/// </summary>
		private void LoadDiameters(RebarColumn2.RebarColumnData data)
		{
			System.Collections.Generic.List<string> databases = rcadSystem.Database.GetStore().GetSteelNames();
			if(databases != null)
				for(int i = 0; i < databases.Count; i++)
				{
					string temp1 = databases[i];

					System.Collections.Generic.List<string> diameters = rcadSystem.Database.GetStore().GetDiameterNames(temp1);
					if(diameters != null)
					{
						// The group carries the steel's smallest diameter converted from the work
						// unit to metres; if the work unit is millimetres, 8 becomes 0.008.
						BarLayers.LayerGroup json = new BarLayers.LayerGroup(temp1,
						        rcadSystem.Pref.Convert(rcadSystem.Database.GetStore().GetSmallestDiameter(temp1),
						                rcadSystem.Pref.Unit.Work, Rcad.Common.EUnit.M));

						for(int j = 0; j < diameters.Count; j++)
						{
							ReinforcementBars.BarItem bar = new ReinforcementBars.BarItem();
							bar.SetName(diameters[j]);
							BarPlacements.BarPlacement temp3 = new BarPlacements.BarPlacement(0, 0, 0, bar);
							json.Add(temp3);
						}

						data.Items.AddSection(json);
					}
				}
		}

		private void LoadBarCounts(RebarColumn2.RebarColumnData data)
		{
			// A placeholder entry with value 0 is added first. Then each hook angle follows,
			// labelled with its own number, so 90 gives the text "90".
			data.Items.AddAngle(new BarCountItems.BarItem(REX.DReinfColumn.Resources.Strings.Texts.ComboNull, 0, 0));

			System.Collections.Generic.List<int> barCount = rcadSystem.Database.GetStore().GetHookAngles();
			for(int i = 0; i < barCount.Count; i++)
				data.Items.AddAngle(new BarCountItems.BarItem(barCount[i].ToString(), barCount[i], 0));
		}

		/// <summary>
		/// Copies the section data into the profile. A null data leaves cols as it was passed in.
		/// </summary>
		private void FillSection(ref SectionModels.SectionProfile cols, ColumnCore.ColumnExtension data)
		{
			if(data == null) return;

			// This must be set before FillContour, which switches on it.
			cols.SectionType = (REX.Common.Geometry.REXSectionType)data.ColumnData.Section.SectType;

			cols.IsClosed = true;
			FillContour(ref cols, data);
			cols.StartParameter = data.ColumnData.Section.Height;

			cols.Slope = data.ColumnData.Section.H_beam;
			cols.Depth = data.ColumnData.Section.H_slab;

			cols.Tolerance = data.ColumnData.Section.BottomLevel;
			cols.Name = data.ColumnData.Section.BottomLevel.ToString();
			// Name is BottomLevel as text and Width is BottomLevel plus Height, so 0.5 and 3.0
			// give "0.5" and 3.5.
			cols.Width = data.ColumnData.Section.BottomLevel + data.ColumnData.Section.Height;
			// IsLocked is true only when the run context equals that string exactly, since string
			// == compares ordinally and case-sensitively.
			cols.IsLocked = ThisApplication.GetExtension().ExtensionContext.Control.RunContext == "ASDFormwork";
		}

		private void FillContour(ref SectionModels.SectionProfile cols, ColumnCore.ColumnExtension data)
		{
			if(data == null) return;

			// A section type other than these four leaves ControlPoints unset.
			switch(cols.SectionType)
			{
				case REX.Common.Geometry.REXSectionType.Rectangular:
					{
						FillRectangle(ref cols, data);
						break;
					}
				case REX.Common.Geometry.REXSectionType.Circle:
					{
						FillCircle(ref cols, data);
						break;
					}
				case REX.Common.Geometry.REXSectionType.L_Shape:
					{
						FillLShape(ref cols, data);
						break;
					}
				case REX.Common.Geometry.REXSectionType.T_Shape:
					{
						FillTShape(ref cols, data);
						break;
					}
			}
		}

		private void FillRectangle(ref SectionModels.SectionProfile cols, ColumnCore.ColumnExtension data)
		{
			// switched size to middle line of edge for more convenient interface input	
			double bWidth = 0.5 * data.ColumnData.Section.Width;
			double bHeight = 0.5 * data.ColumnData.Section.Depth;

			// The corners run clockwise from the top-left, centred on the origin; a Width of 400
			// and a Depth of 600 give (±200, ±300).
			Rcad.Common.RCADPointArray p = new Rcad.Common.RCADPointArray();
			p.Add(new Rcad.Common.RCADPoint(-bWidth, bHeight, 0));
			p.Add(new Rcad.Common.RCADPoint(bWidth, bHeight, 0));
			p.Add(new Rcad.Common.RCADPoint(bWidth, -bHeight, 0));
			p.Add(new Rcad.Common.RCADPoint(-bWidth, -bHeight, 0));

			cols.ControlPoints = p.ToArray();
		}

		private void FillCircle(ref SectionModels.SectionProfile cols, ColumnCore.ColumnExtension data)
		{
			double startAngle = 0.0;
			double anAngl = System.Math.PI / 18.0;
			double r = data.ColumnData.Section.Radius;
			
			Rcad.Common.RCADPointArray p = new Rcad.Common.RCADPointArray();
			// Places 36 points 10 degrees apart. Subtracting the step each time walks clockwise
			// from (r, 0), so the second point sits at -10 degrees.
			for(int i = 0; i < 36; i++)
			{
				p.Add(r*new Rcad.Common.RCADPoint(System.Math.Cos(startAngle),System.Math.Sin(startAngle),0));
				startAngle -= anAngl;
			}

			cols.EndParameter = r;
			cols.Weights = new double[3];
			cols.ControlPoints = p.ToArray();
		}

		private void FillLShape(ref SectionModels.SectionProfile cols, ColumnCore.ColumnExtension data)
		{
			double bw = data.ColumnData.Section.Width;
			double h = data.ColumnData.Section.Depth;
			double h1 = data.ColumnData.Section.UpperHeight;
			// Because bflange is Width minus LeftLength, the top edge bw - bflange equals
			// LeftLength; Width 600 and LeftLength 250 give a bflange of 350 and a top edge of
			// 250.
			double bflange = data.ColumnData.Section.Width - data.ColumnData.Section.LeftLength;

			Rcad.Common.RCADPointArray p = new Rcad.Common.RCADPointArray();
			p.Add(new Rcad.Common.RCADPoint(0, 0, 0));
			p.Add(new Rcad.Common.RCADPoint(0, h, 0));
			p.Add(new Rcad.Common.RCADPoint(bw - bflange, h, 0));
			p.Add(new Rcad.Common.RCADPoint(bw - bflange, h - h1, 0));
			p.Add(new Rcad.Common.RCADPoint(bw, h - h1, 0));
			p.Add(new Rcad.Common.RCADPoint(bw, 0, 0));

			cols.ControlPoints = p.ToArray();
			// Offsets are the edge lengths in point order, starting with the edge from the first
			// point: up h, right bw - bflange, down h1, right bflange, down h - h1, then back bw
			// along the base.
			cols.Offsets = new double[] { h, bw - bflange, h1, bflange, h - h1, bw };
		}

		private void FillTShape(ref SectionModels.SectionProfile cols, ColumnCore.ColumnExtension data)
		{
			double bw = data.ColumnData.Section.Width;
			double h = data.ColumnData.Section.Depth;
			double h1 = data.ColumnData.Section.UpperHeight;
			double l1 = data.ColumnData.Section.LeftLength;
			double l2 = data.ColumnData.Section.RightLength;

			Rcad.Common.RCADPointArray p = new Rcad.Common.RCADPointArray();
			p.Add(new Rcad.Common.RCADPoint(0, h, 0));
			p.Add(new Rcad.Common.RCADPoint(bw, h, 0));
			p.Add(new Rcad.Common.RCADPoint(bw, h1, 0));
			p.Add(new Rcad.Common.RCADPoint(bw - l2, h1, 0));
			p.Add(new Rcad.Common.RCADPoint(bw - l2, 0, 0));
			p.Add(new Rcad.Common.RCADPoint(l1, 0, 0));
			p.Add(new Rcad.Common.RCADPoint(l1, h1, 0));
			p.Add(new Rcad.Common.RCADPoint(0, h1, 0));

			cols.ControlPoints = p.ToArray();
			// Edge lengths start at the edge from the second point, so the outline is matched from
			// the flange's top-right corner; with bw 800, l1 200, l2 200 the web is 400 wide.
			cols.Offsets = new double[] { h - h1, l2, h1, bw - l1 - l2, h1, l1, h - h1, bw };
		}

		private void FillMainBars(ref SectionModels.SectionProfile cols, ref RebarBending.Shapes.ShapeEntry colparam, ColumnCore.ColumnExtension data)
		{
			if(data == null) return;
			
			RebarColumn2.RebarColumnData.ReinforcementParams rub = data.ColumnData.Parameters;

			// SegmentCount doubles as slot index 0 for the main group.
			cols.SegmentCount = 0;
			colparam.Points[cols.SegmentCount] = BarFactories.BarFactory.CreateBarGroup(rcadSystem, rub.MainElement.GetMaterial().GetName(),
			                               rub.MainSection, rub.MainBar, rub.LinkBar, false);
			// Area is MinLength times the main diameter, so 40 × 0.016 gives 0.64. It is
			// recomputed with the secondary diameter below when the clearance rule is
			// SecondaryBar.
			cols.Area = data.ColumnData.Parameters.MinLength * colparam.Points[cols.SegmentCount].Diameter;
			cols.Perimeter = data.ColumnData.Parameters.TopOffset;
			cols.MinX = data.ColumnData.Parameters.BarOffset;
			cols.MinY = data.ColumnData.Parameters.LinkDepth;
			FillBarCounts(ref cols, data);

			cols.LayerIndex = 1;
			colparam.Points[cols.LayerIndex] = BarFactories.BarFactory.CreateBarGroup(rcadSystem, rub.SecondaryElement.GetMaterial().GetName(),
			                                      rub.SecondarySection, rub.SecondaryBar, rub.TertiaryBar, false);
			cols.Material = (MaterialModels.ClearanceRule)data.ColumnData.Parameters.ConfigMode;
			if(cols.Material == MaterialModels.ClearanceRule.SecondaryBar)
				cols.Area = data.ColumnData.Parameters.MinLength * colparam.Points[cols.LayerIndex].Diameter;
		}

		private void FillBarCounts(ref SectionModels.SectionProfile cols, ColumnCore.ColumnExtension data)
		{
			int n, m;
			switch(cols.SectionType)
			{
				case REX.Common.Geometry.REXSectionType.Circle:
					{
						// A circle takes a single count, MinSpacing truncated to an int.
						cols.Indices = new int[] { (int)data.ColumnData.Parameters.MinSpacing };
						break;
					}
				default:
					{
						// Other sections get per-side counts n, m, n, m, each truncated and raised
						// to at least 2; a value of 1.6 gives 2 and 5.9 gives 5.
						n = System.Math.Max((int)data.ColumnData.Parameters.MinMainDiameter, 2);
						m = System.Math.Max((int)data.ColumnData.Parameters.MinLinkDiameter, 2);
						cols.Indices = new int[] { n, m, n, m };
						break;
					}
			}
		}

		private void FillStirrups(ref SectionModels.SectionProfile cols, ref RebarBending.Shapes.ShapeEntry colparam, ColumnCore.ColumnExtension data)
		{
			if(data == null) return;

			RebarColumn2.RebarColumnData.LayoutParams sliceParam = data.ColumnData.Layout;

			cols.StirrupIndex = 2;
			colparam.Points[cols.StirrupIndex] = BarFactories.BarFactory.CreateBarGroup(rcadSystem,
			                                      sliceParam.SelectedElement.GetMaterial().GetName(), sliceParam.SectionItem,
			                                      sliceParam.ActivePrimaryBar(), sliceParam.ActiveSecondaryBar(), true);
			// Placement must be set before FillLinkPattern, which switches on it for rectangles.
			cols.Placement = (PlacementModels.ArrangementKind)data.ColumnData.Layout.PositionMode;
			FillLinkPattern(ref cols);
			cols.Scale = data.ColumnData.Layout.ClearDistance;
			cols.Rotation = data.ColumnData.Layout.EdgeOffset;
			cols.IsHidden = data.ColumnData.Layout.IsRotated;
			FillStirrupLayout(ref cols, data);
		}

		/// <summary>
		/// Only the listed combinations of section and placement assign Links; any other leaves the
		/// previous value in place.
		/// </summary>
		private void FillLinkPattern(ref SectionModels.SectionProfile cols)
		{
			switch(cols.SectionType)
			{
				case REX.Common.Geometry.REXSectionType.Rectangular:
					{
						switch(cols.Placement)
						{
							case PlacementModels.ArrangementKind.Primary: cols.Links = new int[] { 3, 1 }; break;
							case PlacementModels.ArrangementKind.Quaternary: cols.Links = new int[] { 1, 3 }; break;
							case PlacementModels.ArrangementKind.Secondary: cols.Links = new int[] { 3, 1 }; break;
							case PlacementModels.ArrangementKind.Tertiary: cols.Links = new int[] { 4, 2 }; break;
						}
						break;
					}
				case REX.Common.Geometry.REXSectionType.Circle:
					{
						cols.Links = new int[] { 8, 6 };
						break;
					}
				case REX.Common.Geometry.REXSectionType.L_Shape:
					{
						cols.Links = new int[] { 1, 5 };
						break;
					}
				case REX.Common.Geometry.REXSectionType.T_Shape:
					{
						cols.Links = new int[] { 2, 8 };
						break;
					}
			}
		}

		private void FillStirrupLayout(ref SectionModels.SectionProfile cols, ColumnCore.ColumnExtension data)
		{
			cols.Orientation = (RevitElementModes.ElementMode)data.ColumnData.Layout.AnchorMode;
			cols.Thickness = data.ColumnData.Layout.LinkSpacing;
			cols.Radius = data.ColumnData.Layout.LinkGap;
			cols.Angle = data.ColumnData.Layout.Offset;
			cols.IsVisible = data.ColumnData.Layout.ShowLabels;
			cols.IsHidden = data.ColumnData.Layout.IsRotated;
		}

		private REX.Drawing.RCADDrawingData GetDrawingData(ColumnCore.ColumnExtension data)
		{
			REX.DReinfColumn.DataIdent temp1 = data.ColumnData.Identity;
			REX.DReinfColumn.DataGeometry temp2 = data.ColumnData.Section;

			// Takes the name, the count and the two add flags from Identity, and the two axes from
			// Section.
			return DrawingServices.DrawingService.CreateDrawingData(rcadSystem, temp1.Name, temp1.Count, temp1.AddElement, temp1.AddReinf,
			       temp2.AxisX, temp2.AxisY);
		}
		#endregion

	#region FIELDS
		/// <summary>
		/// Set in OnCreate and read by most methods here, so those methods rely on OnCreate having
		/// run.
		/// </summary>
		private Rcad.Common.RCADSystem rcadSystem;
		/// <summary>
		/// Stays false until LoadData first fills the diameter and angle lists.
		/// </summary>
		private bool dataLoaded;
		#endregion
	}
}
