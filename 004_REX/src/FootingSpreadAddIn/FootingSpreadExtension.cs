/*
 * Drives one spread-footing reinforcement run through the host's lifecycle calls. The constructor
 * records whether the run context is "ASDFormwork". OnCreate builds the RCAD system that almost
 * every later method reads, so it has to run first. OnDataLoaded and OnSetDialogs both go through
 * Init, which fills the bar and hook catalogs once and then refreshes every rebar parameter group.
 * OnRun saves the data to a default file and then calls CalcAndDraw. CalcAndDraw turns the footing
 * data into geometry, bar, dowel and stirrup records, runs the section designer, and passes
 * everything to the drawing command in a keyed list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using REX.Common;
using REX.Drawing;
using Autodesk.REX.Common;
using Rcad.Common;
using Rcad.Common.Acad;

using REX.DReinfFootingSpread;
using SpreadFootingRebar;
using am;
using RebarShapes;
using Telemetry;
using ExtensionHandling;
using Geometry;
using SectionDesign;
using RebarDrawing;

using Q=REX.DReinfFootingSpread.Resources;
using ExtensionHost = FootingSpreadReinforcement.FootingSpreadExtension;

namespace FootingSpreadAddIn
{
	/// <summary>
	/// REX Extension Object.
	/// </summary>
	class FootingSpreadExtension : REXExtensionObject, IExtension
	{
		/// <summary>
		/// Passed to every SetDefault and UpdateFromInterface call, so defaults and refreshed
		/// parameters are all resolved for the same interface type.
		/// </summary>
		private const REXInterfaceType InterfaceType = REXInterfaceType.REX_IT_REX;

		/// <summary>
		/// Null until OnCreate assigns it; Init, CalcAndDraw and the public helpers all dereference
		/// it.
		/// </summary>
		private RCADSystem m_rcadSystem; 
		/// <summary>
		/// Replaced on each FillSteelProfileCombo call; combo item i names entry i of this list.
		/// </summary>
		private List<RCADSteelProfile> m_steelProfilesArray;
		
		/// <summary>
		/// Set once in the constructor and copied into GeometryData.NT when geometry is built.
		/// </summary>
		bool m_IsASD;
        /// <summary>
        /// Stays true after the first Init, so later Init calls skip catalog population and do not
        /// add every grade and hook angle a second time.
        /// </summary>
        bool m_bLoaded;

        /// <summary>
        /// Constructor which creates an external object.
        /// </summary>
        /// <remarks>
        /// Do not remove this constructor.
        /// It is needed by the REX Framework.
        /// </remarks>     
        /// <param name="Extension">
        /// REXExtension Object. 
        /// Needed by the REX Framework to initialize the instance of Extension.
        /// </param>
        public FootingSpreadExtension(REXExtension Extension)
            : base(Extension)
        {
            // Exact, case-sensitive string comparison, so any other run context leaves the flag
            // false.
            bool isASD = ThisApplication.GetExtension().ExtensionContext.Control.RunContext == "ASDFormwork";
            m_IsASD = isASD;
        }

		#region Core functions

		/// <summary>
		/// Executed when the extension is created.
		/// </summary>        
		void IExtension.OnCreate()
		{
			m_rcadSystem = new RCADSystem("RBCR", (DrasaRex.SelrozoRcad)ThisExtension.RCAD.RCad, (DrasaRex.SelrozoAutoCAD)ThisExtension.RCAD.AutoCAD);

			if (m_rcadSystem == null)
			{
                ((ExtensionHost)ThisExtension).SetCreateFail(RCADTXT.ERRRcadNull);
			}
		}

        /// <summary> 
        /// Executed when data is loaded and classes initialized.
        /// </summary>    
        /// <returns>Returns TRUE if everything is correct.</returns>
        bool IExtension.OnDataLoaded(bool isFirstLoad)
        {
            // Works on the host's live data object, so Init changes it in place.
            SpreadFootingData data = ((ExtensionHost)ThisExtension).ExtensionData();

            Init(data);

            return true;
        }

        /// <summary>
        /// Executed when the dialogs are created.
        /// </summary>
        void IExtension.OnSetDialogs()
        {
            SetDefaultValues();           
        }

        void IExtension.OnRun()
        {
            // SetDefaultValues reads from this same path, so the values saved here are reloaded
            // the next time the dialogs are set up.
            string path = FileUtils.GetDefaultFileDataPath(ThisExtension, m_rcadSystem, ThisExtension.Context.Extension.Name);

			// Saves before calculating, so the file holds this run's inputs whatever the drawing
			// step does afterwards.
			ThisExtension.System.SaveToFile(path);
            CalcAndDraw();
        }

		#endregion

        bool IExtension.OnClear()
        {
            return true;
        }
		
		void IExtension.OnDataBack()
		{

		}

        #region IExtension Members helpers

        TypeColumn IExtension.OnTypeColumn
        {
            // Reads the current data on every access, so it follows edits made after loading.
            get { return ((ExtensionHost)ThisExtension).ExtensionData().FootingGeometry.typeColumn; }
        }

        TypeFooting IExtension.OnTypeFooting
        {
            get { return ((ExtensionHost)ThisExtension).ExtensionData().FootingGeometry.typeFooting; }
        }

        #endregion

        #region Helpers

        public bool PickElement()
        {
            SpreadFootingData data = ((ExtensionHost)ThisExtension).ExtensionData();
            // Returns the database check's result; the current form's title text is passed along
            // with the error text.
            return CalcDrawUtils.CheckDBAndShowErrors(ThisExtension, m_rcadSystem, data.Ident.AddElement, data.Ident.Name, RCADTXT.ERRCantLoadDatabase, ThisApplication.GetExtension().GetForm().Text);
        }

        public void ShowSteelProfilesDialog()
        {
            m_rcadSystem.Tool.SteelProfilesDialogRun();
        }

        public int FillSteelProfileCombo(ComboBox comboBox, string Name)
        {
            int index;
            // Rebuilds the profile list for Name; index is the position the store reports for that
            // name and is returned unchanged.
            m_rcadSystem.Tool.SteelProfilesArrayCreate(Name, out m_steelProfilesArray, out index);
            // Cleared first so that combo positions line up one-to-one with m_steelProfilesArray.
            comboBox.Items.Clear();      
            for (int i = 0; i < m_steelProfilesArray.Count; ++i)
                comboBox.Items.Add(m_steelProfilesArray[i].Name);
            return index;
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Applies built-in defaults, then lets a saved file override them, then runs Init.
        /// Reversing the load and the defaults would overwrite the user's saved values.
        /// </summary>
        private void SetDefaultValues()
        {
            SpreadFootingData data = ((ExtensionHost)ThisExtension).ExtensionData();

            data.Ident.SetDefault(InterfaceType, ThisApplication.Context2.Engine.Units.UnitsSystem);
            data.FootingGeometry.SetDefault(InterfaceType, ThisApplication.Context2.Engine.Units.UnitsSystem);
            
            string path = FileUtils.GetDefaultFileDataPath(ThisExtension, m_rcadSystem, ThisExtension.Context.Extension.Name);
            if (System.IO.File.Exists(path))
            {
                ThisExtension.System.LoadFromFile(path, REXSystem.DataOperationType.Data);   
            }

            Init(data);
        }

        /// <summary>
        /// The first call builds the catalogs, and every call refreshes the derived parameters.
        /// Stirrups take the stirrup steel material; top, spread and bottom bars take the bar steel
        /// material.
        /// </summary>
        private void Init(SpreadFootingData data)
        {
            if (!m_bLoaded)
            {
                StdC_Init(data);
                StdS_Init(data);
                m_bLoaded = true;
            }
            // Link parameters are updated before the four bar groups are refreshed from the
            // interface.
            data.GeometryLinkParams.Update();
            data.TopParams.UpdateFromInterface(InterfaceType, ThisApplication.Context2.Engine.Units.UnitsSystem, m_rcadSystem.Pref.Material.BarSteel);
            data.StirrupParams.UpdateFromInterface(InterfaceType, ThisApplication.Context2.Engine.Units.UnitsSystem, m_rcadSystem.Pref.Material.StirrupSteel);
            data.SpreadParams.UpdateFromInterface(InterfaceType, ThisApplication.Context2.Engine.Units.UnitsSystem, m_rcadSystem.Pref.Material.BarSteel);
            data.BottomParams.UpdateFromInterface(InterfaceType, ThisApplication.Context2.Engine.Units.UnitsSystem, m_rcadSystem.Pref.Material.BarSteel);
        }

        /// <summary>
        /// Builds one catalog entry per steel grade. Each entry is sized by the grade's smallest
        /// diameter, converted from the work unit to metres. It holds one zero-dimension bend shape
        /// per diameter name. A null grade list adds nothing, and a grade with a null diameter list
        /// is skipped.
        /// </summary>
        private void StdC_Init(SpreadFootingData data)
        {
            List<string> steelGradeList = m_rcadSystem.Database.GetStore().GetSteelNames();
            if (steelGradeList != null)
            {
                for (int i = 0; i < steelGradeList.Count; ++i)
                {
                    string steelGrade = steelGradeList[i];
                    List<string> steelTypeList = m_rcadSystem.Database.GetStore().GetDiameterNames(steelGrade);
                    if (steelTypeList != null)
                    {
                        BarSize stdR_RebarStandardsConcreteTable = new BarSize(steelGrade, m_rcadSystem.Pref.Convert(m_rcadSystem.Database.GetStore().GetSmallestDiameter(steelGrade), m_rcadSystem.Pref.Unit.Work, EUnit.M));
                        for (int j = 0; j < steelTypeList.Count; ++j)
                        {
                            MaterialDataBase standardConcreteRow = new MaterialDataBase();
                            standardConcreteRow.SetName(steelTypeList[j]);
                            // The shape only carries the diameter name; its three numeric values
                            // are all zero.
                            BarBendShape myRowStandardsConcreteTable = new BarBendShape(0, 0, 0, standardConcreteRow);
                            stdR_RebarStandardsConcreteTable.AddShape(myRowStandardsConcreteTable);
                        }
                        data.BarCatalog.AddBarEntry(stdR_RebarStandardsConcreteTable);
                    }
                }
            }
        }

        /// <summary>
        /// The hook catalog opens with the empty combo text at angle 0, followed by one entry per
        /// store angle named by its integer text, for example 90 becomes "90".
        /// </summary>
        private void StdS_Init(SpreadFootingData data)
        {
            PolarVector stdR_RebarStandardsSteelTable = new PolarVector(Q.Strings.Texts.GetComboNull(), 0, 0);
            data.BarCatalog.AddHookEntry(stdR_RebarStandardsSteelTable);
            List<int> gradeSteelList = m_rcadSystem.Database.GetStore().GetHookAngles();
            for (int i = 0; i < gradeSteelList.Count; ++i)
            {
                stdR_RebarStandardsSteelTable = new PolarVector(gradeSteelList[i].ToString(), gradeSteelList[i], 0);
                data.BarCatalog.AddHookEntry(stdR_RebarStandardsSteelTable);
            }
        }

        /// <summary>
        /// The call order below sets the bar numbering. Starting from an empty list, the main bars
        /// take keys 0 to 3, the dowel takes 4 and the stirrup takes 5, so the steel array has 6
        /// entries.
        /// </summary>
        private void CalcAndDraw()
        {
            SpreadFootingData data = ((ExtensionHost)ThisExtension).ExtensionData();

            // Each Create method uses drawDic.Count as its first key and adds consecutively, so
            // keys stay contiguous from 0.
            SortedList<int, SingleReinforceData> drawDic = new SortedList<int, SingleReinforceData>();

            // Adds nothing to drawDic.
            GeometryData reinforceGeometryData = CreateReinforceGeometryData(data);
            Sample reinforceMainData = CreateReinforceMainData(data, ref drawDic);
            DowelData cpData = CreateReinforceCPData(data, ref drawDic);
            StirrupData reinforceStirrupsData = CreateReinforceStirrupsData(data, ref drawDic);

            SteelData reinforceSteelDataArray = new SteelData();
            reinforceSteelDataArray.array = new SingleReinforceData[drawDic.Count];
            // drawDic[i] looks up by key, not by position; this works only because the keys run 0
            // to Count-1.
            for (int i = 0; i < drawDic.Count; ++i)
            {
                reinforceSteelDataArray.array[i] = drawDic[i];
            }

            SectionDesigner sectionDesigner = new SectionDesigner(reinforceGeometryData,
                                                                  reinforceSteelDataArray,
                                                                  reinforceMainData,
                                                                  cpData,
                                                                  reinforceStirrupsData);

            // The design result is computed before the drawing data and is passed to the drawing
            // command under REINFOBJ.
            DesignResult designResult = sectionDesigner.Calculate();
            RCADDrawingData drawingData = CalcDrawUtils.CreateRCADDrawingData(m_rcadSystem, data.Ident.Name, 
                data.Ident.Count, data.Ident.AddElement, data.Ident.AddReinf, data.FootingGeometry.AxisX, 
                data.FootingGeometry.AxisY);

            //Shapes bars dbase
            SortedList parameters = new SortedList();
            // A non-generic SortedList throws on a duplicate key, so each key may appear only once
            // here.
            parameters.Add("GEOMPARAM", reinforceGeometryData);
            parameters.Add("BARPARAM", reinforceMainData);
            parameters.Add("DOWELPARAM", cpData);
            parameters.Add("STIRPARAM", reinforceStirrupsData);
            parameters.Add("STEELPARAM", reinforceSteelDataArray);
            parameters.Add("REINFOBJ", designResult);
            parameters.Add("DRAWINGDATA", drawingData);
            // The distribution zones come from the same array that the designer received, so bar
            // numbers match between the two.
            parameters.Add("BARDBASE", DistributionZoneFactory.Create(reinforceSteelDataArray.array));
            // Quantities are expressed in metres and kilograms, and this extension is passed as
            // the owner.
            RebarDrawingCommand fc = new RebarDrawingCommand(m_rcadSystem, parameters, EUnit.M, EUnit.KG, this);
            // Placement follows the drawing data's UserPositioning setting.
            CalcDrawUtils.RunCalcDraw(fc, m_rcadSystem,
                                   drawingData.UserPositioning);
        } 
        #endregion

        #region Data handling helpers functions
        /// <summary>
        /// Adds one stirrup entry and stores its key in BarNumber. Both hook arguments are
        /// HookEntry, and it is the only entry created with the final flag set to true.
        /// </summary>
        private StirrupData CreateReinforceStirrupsData(SpreadFootingData data, ref SortedList<int, SingleReinforceData> drawDic )
        {
            int order = drawDic.Count;
            StirrupData returnValue = new StirrupData();
            SpreadFootingData.StirrupRebarParams stirrupParams = data.StirrupParams;
            returnValue.Closed = stirrupParams.IsClosed;
            returnValue.Edge = stirrupParams.StirrupEdge;
            returnValue.Spacing = stirrupParams.StirrupSpacing;
            returnValue.BarNumber = order;
            drawDic.Add(order++,
                        DistributionZoneFactory.CreateSingleReinforceData(m_rcadSystem, stirrupParams.BarInstance.GetDefinition().GetName(),
                                                                    stirrupParams.BarEntry, stirrupParams.HookEntry,
                                                                    stirrupParams.HookEntry, true));
            return returnValue;
        }

        /// <summary>
        /// Adds one dowel entry and stores its key in BarNumber.
        /// </summary>
        private DowelData CreateReinforceCPData(SpreadFootingData data, 
            ref SortedList<int, SingleReinforceData> drawDic)
        {
            int order = drawDic.Count;

            DowelData returnValue = new DowelData();
            SpreadFootingData.SpreadRebarParams spreadParams = data.SpreadParams;
            returnValue.FullLength = spreadParams.IsFullLength;
            returnValue.Layout = GetLayoutKind(spreadParams.LayoutMode);
            returnValue.EdgeDistance = spreadParams.EdgeDistance;
            returnValue.Length = spreadParams.LengthAlong;
            returnValue.AnchorLength = spreadParams.LengthAcross;
            returnValue.BarNumber = order;
            // A U-shaped layout uses the primary hook at both ends; the other layouts use the
            // secondary hook at the second end.
            drawDic.Add(order++,
                        DistributionZoneFactory.CreateSingleReinforceData(m_rcadSystem, spreadParams.BarInstance.GetDefinition().GetName(),
                                                                    spreadParams.SelectedBarEntry, spreadParams.PrimaryHook, 
                                                                    returnValue.Layout == DowelLayoutKind.UShaped ? spreadParams.PrimaryHook : spreadParams.SecondaryHook, false));
            // A circular column uses SpacingUnits as the layer count; any other column uses
            // LayerIndex + 2, so index 0 gives 2 layers.
            returnValue.LayerCount = data.FootingGeometry.typeColumn == TypeColumn.CIRCLE ? spreadParams.SpacingUnits : spreadParams.LayerIndex + 2;
            returnValue.BarCount = spreadParams.BarCount;
            return returnValue;
        }

        /// <summary>
        /// Mode 0 maps to HookedInward and 1 to HookedOutward. Any other value, including negative ones,
        /// falls through to UShaped.
        /// </summary>
        private DowelLayoutKind GetLayoutKind(int value)
        {
            if (value == 0)
                return DowelLayoutKind.HookedInward;
            else if (value == 1)
                return DowelLayoutKind.HookedOutward;
            else
                return DowelLayoutKind.UShaped;
        }

        /// <summary>
        /// Adds four entries in a fixed order: top primary, top secondary, bottom primary and
        /// bottom secondary. Their keys are stored in Version, Capacity, Index and Rank; with an
        /// empty list these are 0, 1, 2 and 3. Top values fill Variance through Minimum and bottom
        /// values fill Threshold through Weight. Level and Count are fixed at 1.
        /// </summary>
        private Sample CreateReinforceMainData(SpreadFootingData data, ref SortedList<int, SingleReinforceData> drawDic )
        {
            int order = drawDic.Count;

            Sample returnValue = new Sample();
            SpreadFootingData.BottomRebarParams bottomParams = data.BottomParams;
            SpreadFootingData.TopRebarParams topParams = data.TopParams;
            returnValue.Variance = topParams.LengthAlong;
            returnValue.Total = topParams.EdgeAlong;
            returnValue.Ratio = topParams.CoverAlong;
            returnValue.Maximum = topParams.EdgeAcross;
            returnValue.Minimum = topParams.CoverAcross;
            returnValue.Level = 1;
            returnValue.Version = order;
            drawDic.Add(order++,
                        DistributionZoneFactory.CreateSingleReinforceData(m_rcadSystem, topParams.BarInstance.GetDefinition().GetName(),
                                                                    topParams.BarEntry, topParams.HookEntry,
                                                                    topParams.HookEntry, false));
            // Read after the first increment, so Capacity is Version + 1.
            returnValue.Capacity = order;
            drawDic.Add(order++,
                        DistributionZoneFactory.CreateSingleReinforceData(m_rcadSystem, topParams.SecondBarInstance.GetDefinition().GetName(), 
                                                                    topParams.SecondBarEntry, topParams.SecondHookEntry, 
                                                                    topParams.SecondHookEntry, false));
            returnValue.IsActive = bottomParams.UseSlope;
            returnValue.Threshold = bottomParams.LengthAlong;
            returnValue.Mean = bottomParams.EdgeAlong;
            returnValue.Scale = bottomParams.CoverAlong;
            returnValue.Offset = bottomParams.EdgeAcross;
            returnValue.Weight = bottomParams.CoverAcross;
            returnValue.Count = 1;
            returnValue.Index = order;
            drawDic.Add(order++,
                        DistributionZoneFactory.CreateSingleReinforceData(m_rcadSystem, bottomParams.BarInstance.GetDefinition().GetName(),
                                                                    bottomParams.BarEntry, bottomParams.HookEntry,
                                                                    bottomParams.HookEntry, false));
            returnValue.Rank = order;
            drawDic.Add(order++,
                        DistributionZoneFactory.CreateSingleReinforceData(m_rcadSystem, bottomParams.SecondBarInstance.GetDefinition().GetName(),
                                                                    bottomParams.SecondBarEntry, bottomParams.SecondHookEntry,
                                                                    bottomParams.SecondHookEntry, false));
            return returnValue;
        }
 
		/// <summary>
		/// Footing_Type and Column_Type are set before CalculateCoords because that method branches
		/// on both.
		/// </summary>
		private GeometryData CreateReinforceGeometryData(SpreadFootingData data)
		{
			GeometryData returnValue = new GeometryData();
			DataGeometry dataGeometry = data.FootingGeometry;
			returnValue.Footing_Type = GetFootingType(dataGeometry.typeFooting);
			returnValue.Column_Type = GetColumType(dataGeometry.typeColumn);
			CalculateCoords(ref returnValue, dataGeometry);
			// A stepped footing takes Hadd and a sloped one takes HaddTrap.
			if (returnValue.Footing_Type == ExtrusionKind.Stepped)
				returnValue.H = dataGeometry.Hadd;
			else
				returnValue.H = dataGeometry.HaddTrap;
			returnValue.Bottom_Level = dataGeometry.BottomLevel;
			returnValue.Steel_Column = dataGeometry.DrawSteelColumn;
			returnValue.Steel_Ang = dataGeometry.SteelSection;
			returnValue.Angle_Sect = dataGeometry.Hs;
			returnValue.R = dataGeometry.Rad;
			// Carries the ASD run-context flag recorded by the constructor.
			returnValue.NT = m_IsASD;
			return returnValue;
		}

		/// <summary>
		/// Only TRAPEZOID maps to Sloped; every other footing type is treated as Stepped.
		/// </summary>
		private ExtrusionKind GetFootingType(TypeFooting value)
		{
			if (value == TypeFooting.TRAPEZOID)
				return ExtrusionKind.Sloped;
			else
				return ExtrusionKind.Stepped;
		}

		/// <summary>
		/// CIRCLE and OTHER map directly; every remaining column type becomes Rectangular.
		/// </summary>
		private GeometryShape GetColumType(TypeColumn value)
		{
			if (value == TypeColumn.CIRCLE)
				return GeometryShape.Circular;
			else if (value == TypeColumn.OTHER)
				return GeometryShape.Other;
			else
				return GeometryShape.Rectangular;
		}

		/// <summary>
		/// Fills three flat x,y,z arrays with the origin at the centre of the base. c_F is the base
		/// outline at z 0, c_C is the top block, and c_K is the column. Corners go (-,-), (-,+),
		/// (+,+), (+,-). Example: L_Bottom 2 and B_Bottom 1.5 give base corners at x ±1 and y
		/// ±0.75.
		/// </summary>
		private void CalculateCoords(ref GeometryData returnValue, DataGeometry dataGeometry)
		{
			double tmp_x = 0.5 * dataGeometry.L_Bottom;
			double tmp_y = 0.5 * dataGeometry.B_Bottom;
			returnValue.var_L = true;
			returnValue.c_F = new double[]{-tmp_x,  -tmp_y, 0,
                                            -tmp_x,   tmp_y, 0,
                                             tmp_x,   tmp_y, 0,
                                             tmp_x,  -tmp_y, 0};

			double tmp_Coord_x = PRCol_X(dataGeometry, "x");
			double tmp_Coord_y = PRCol_X(dataGeometry, "y");
			double tmp_L_Top = dataGeometry.L_Top;
			double tmp_B_Top = dataGeometry.B_Top;
			// The same height is used as z for both the top block and the column points.
			double tmp_H = (returnValue.Footing_Type == ExtrusionKind.Stepped) ? dataGeometry.H : dataGeometry.HTrap;
			tmp_x = tmp_x - tmp_Coord_x - tmp_L_Top;
			// The top block's high y works out to -B_Bottom/2 + Yt + B_Column + Yc.
			tmp_y = -tmp_y + tmp_Coord_y;

			returnValue.var_C = true;
			returnValue.c_C = new double[]{tmp_x,                  tmp_y                  , tmp_H,
                                            tmp_x,                  tmp_y + tmp_B_Top     , tmp_H,
                                            tmp_x + tmp_L_Top,    tmp_y + tmp_B_Top     , tmp_H,
                                            tmp_x + tmp_L_Top,    tmp_y                  , tmp_H};
			// Column size on each axis: 2*Rad for a circle, otherwise L_Column or B_Column.
			tmp_Coord_x = PRCol_v(dataGeometry, "x");
			tmp_Coord_y = PRCol_v(dataGeometry, "y");
			// Low corner of the column. With the example above, x = 1 - 0.5 - 0.4 = 0.1, so the
			// column spans 0.1 to 0.5, inside the 0 to 0.6 top block.
			tmp_x = 0.5 * dataGeometry.L_Bottom - dataGeometry.Xt - tmp_Coord_x;
			tmp_y = -0.5 * dataGeometry.B_Bottom + dataGeometry.Yt;

			returnValue.K = true;
			// A rectangular column gets four corners and a circular column a single centre point.
			// GeometryShape.Other sets c_K to null while K stays true.
			switch (returnValue.Column_Type)
			{
				case GeometryShape.Rectangular:
					returnValue.c_K = new double[]{ tmp_x,                      tmp_y,                 tmp_H,
                                                    tmp_x,                      tmp_y + tmp_Coord_y,   tmp_H,
                                                    tmp_x + tmp_Coord_x,        tmp_y + tmp_Coord_y,   tmp_H,
                                                    tmp_x + tmp_Coord_x,        tmp_y,                 tmp_H};
					break;

				case GeometryShape.Circular:
					// Centre = low corner plus half the diameter; for example Rad 0.2 shifts it by
					// 0.2 on each axis.
					returnValue.c_K = new double[]{ tmp_x + 0.5 * tmp_Coord_x,     tmp_y + 0.5 * tmp_Coord_y, tmp_H };
					break;
				default:
					returnValue.c_K = null;
					break;
			}
		}

		/// <summary>
		/// Any axis name other than "x" returns the y value.
		/// </summary>
		private double PRCol_v(DataGeometry dataGeometry, string l)
		{
			TypeColumn typeColumn = dataGeometry.typeColumn;
			if (typeColumn == TypeColumn.CIRCLE)
				return 2 * dataGeometry.Rad;
			else if (l == "x")
				return dataGeometry.L_Column;
			else
				return dataGeometry.B_Column;
		}

		private double PRCol_X(DataGeometry dataGeometry, string l)
		{
			TypeColumn typeColumn = dataGeometry.typeColumn;
			if (typeColumn == TypeColumn.CIRCLE)
			{
				if (l == "x")
					return dataGeometry.Xt + 2 * dataGeometry.Rad + dataGeometry.Xc - dataGeometry.L_Top;
				else
					return dataGeometry.Yt + 2 * dataGeometry.Rad + dataGeometry.Yc - dataGeometry.B_Top;
			}
			else
			{
				if (l == "x")
					return dataGeometry.Xt + dataGeometry.L_Column + dataGeometry.Xc - dataGeometry.L_Top;
				else
					return dataGeometry.Yt + dataGeometry.B_Column + dataGeometry.Yc - dataGeometry.B_Top;
			}
		}
		#endregion
	}
}
