/*
 * Lets an automation engine apply the spread-footing reinforcement extension to Revit family
 * instances. It decides whether selected elements are footings it can handle, turns their geometry
 * into element data with a short text description, checks a template file against that geometry,
 * and generates rebar from a template file. The shared FootingModel is the working set: the
 * IsOwner overloads clear and refill it, Execute and GetElementData rely on what is left in it,
 * and FinishExecution empties it. OnCreate copies stored extension data into the REX.API bar, hook
 * and cover objects, and OnRun copies them back in the same pairing before the base run. The
 * RebarProcessed event drives the progress bar while rebar is built.
 */
using am;
using RebarShapes;
using FootingReinforcement;
namespace FootingSpreadReinforcement2
{
	internal class FootingSpreadExtensionHandler : global::FootingReinforcement.FootingReinforcementCommand, global::Matching.AutomationEngine
	{
		/// <summary>
		/// Counts rebars reported by RebarProcessed since the last progress step; it goes back to
		/// zero each time it reaches TotalBarCount.
		/// </summary>
		private int rebarCounter;
		/// <summary>
		/// Number of progress steps taken in the current run; FinishProgress compares it with the
		/// footing count and then sets it back to zero.
		/// </summary>
		private int progressSteps;
		/// <summary>
		/// Progress display starts off; OnRun turns it on only while the base run executes.
		/// </summary>
		public FootingSpreadExtensionHandler(REX.Common.REXExtension Extension)
			: base(Extension)
		{
			rebarCounter = 0;
			progressSteps = 0;
			ShowProgress = false;
		}
		static FootingSpreadExtensionHandler()
		{
		}
		/// <summary>
		/// Returns true only when the != operator reports the two geometries equal and their column
		/// section arrays have the same length. Inputs that are not DataGeometry become null
		/// through the as casts.
		/// </summary>
		public bool Compare(REX.API.REXElementData a, REX.API.REXElementData b)
		{
			REX.DReinfFootingSpread.DataGeometry dataGeometry = a as REX.DReinfFootingSpread.DataGeometry;
			REX.DReinfFootingSpread.DataGeometry dataGeometry2 = b as REX.DReinfFootingSpread.DataGeometry;
			if (dataGeometry != dataGeometry2)
			{
				return false;
			}
			if (dataGeometry.secionColumn.Length != dataGeometry2.secionColumn.Length)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Yields null for elements IsOwner rejects. For a valid footing it builds the geometry and
		/// attaches a multi-line description in display units, then clears the model so no
		/// selection state stays behind.
		/// </summary>
		public REX.API.REXElementData GetElementData(global::Autodesk.Revit.Element a)
		{
			if (IsOwner(a))
			{
				REX.DReinfFootingSpread.DataGeometry dataGeometry = BuildDataGeometry();
				string text = "";
				// Each dimension is converted to display units first, so the zero tests below look
				// at displayed values, not internal ones.
				double num = ((REX.Common.REXUnits)ThisExtension.Units).Display(dataGeometry.L_Bottom, "UC_SectionDim", 1.0);
				double num2 = ((REX.Common.REXUnits)ThisExtension.Units).Display(dataGeometry.B_Bottom, "UC_SectionDim", 1.0);
				double num3 = ((REX.Common.REXUnits)ThisExtension.Units).Display(dataGeometry.H, "UC_SectionDim", 1.0);
				double num4 = ((REX.Common.REXUnits)ThisExtension.Units).Display(dataGeometry.Xt, "UC_SectionDim", 1.0);
				double num5 = ((REX.Common.REXUnits)ThisExtension.Units).Display(dataGeometry.Yt, "UC_SectionDim", 1.0);
				double num6 = ((REX.Common.REXUnits)ThisExtension.Units).Display(dataGeometry.L_Column, "UC_SectionDim", 1.0);
				double num7 = ((REX.Common.REXUnits)ThisExtension.Units).Display(dataGeometry.B_Column, "UC_SectionDim", 1.0);
				double num8 = ((REX.Common.REXUnits)ThisExtension.Units).Display(dataGeometry.Xc, "UC_SectionDim", 1.0);
				double num9 = ((REX.Common.REXUnits)ThisExtension.Units).Display(dataGeometry.Yc, "UC_SectionDim", 1.0);
				double num10 = ((REX.Common.REXUnits)ThisExtension.Units).Display(dataGeometry.Hadd, "UC_SectionDim", 1.0);
				string text2 = ((REX.Common.REXUnits)ThisExtension.Units).DisplayName(REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim);
				// l and b are always written. xt, yt, lc, bc, xc, yc and ha are added only when
				// their displayed value is non-zero. For example, with xt and yt both zero, the b
				// line is followed directly by whichever column line is non-zero.
				text = text + "l = " + ((REX.Common.REXUnits)ThisExtension.Units).FormatDisplayValue("UC_SectionDim", num) + " " + text2 + "\n";
				text = (text + "b = " + ((REX.Common.REXUnits)ThisExtension.Units).FormatDisplayValue("UC_SectionDim", num2) + " " + text2 + "\n") + ((num4 == 0.0) ? "" : ("xt = " + ((REX.Common.REXUnits)ThisExtension.Units).FormatDisplayValue("UC_SectionDim", num4) + " " + text2 + "\n")) + ((num5 == 0.0) ? "" : ("yt = " + ((REX.Common.REXUnits)ThisExtension.Units).FormatDisplayValue("UC_SectionDim", num5) + " " + text2 + "\n")) + ((num6 == 0.0) ? "" : ("lc = " + ((REX.Common.REXUnits)ThisExtension.Units).FormatDisplayValue("UC_SectionDim", num6) + " " + text2 + "\n")) + ((num7 == 0.0) ? "" : ("bc = " + ((REX.Common.REXUnits)ThisExtension.Units).FormatDisplayValue("UC_SectionDim", num7) + " " + text2 + "\n")) + ((num8 == 0.0) ? "" : ("xc = " + ((REX.Common.REXUnits)ThisExtension.Units).FormatDisplayValue("UC_SectionDim", num8) + " " + text2 + "\n")) + ((num9 == 0.0) ? "" : ("yc = " + ((REX.Common.REXUnits)ThisExtension.Units).FormatDisplayValue("UC_SectionDim", num9) + " " + text2 + "\n")) + ((num10 == 0.0) ? "" : ("ha = " + ((REX.Common.REXUnits)ThisExtension.Units).FormatDisplayValue("UC_SectionDim", num10) + " " + text2 + "\n"));
				// h always comes last and has no trailing newline, so the description never ends
				// with an empty line.
				dataGeometry.SetShortDescription = text + "h = " + ((REX.Common.REXUnits)ThisExtension.Units).FormatDisplayValue("UC_SectionDim", num3) + " " + text2;
				FootingModel.Clear();
				return dataGeometry;
			}
			return null;
		}
		/// <summary>
		/// Succeeds only when the element is a family instance, passes HasSpecialMaterial, is
		/// accepted by AddElement, validates as a footing, and leaves a non-empty selection. On
		/// success the model stays filled for the caller to use.
		/// </summary>
		public bool IsOwner(global::Autodesk.Revit.Element a)
		{
			global::Autodesk.Revit.Elements.FamilyInstance familyInstance = a as global::Autodesk.Revit.Elements.FamilyInstance;
			// Clearing first keeps elements from an earlier call out of this check.
			FootingModel.Clear();
			// The && chain short-circuits, so AddElement and Validate run only for family
			// instances that pass the material test.
			if (familyInstance != null && HasSpecialMaterial(familyInstance) && FootingModel.AddElement(a) && FootingModel.Validate(true, ValidationMode.Footing))
			{
				ElementSelection selection = FootingModel.GetSelection();
				if (selection != null)
				{
					if (selection.Count() <= 0)
					{
						return false;
					}
					return true;
				}
			}
			FootingModel.Clear();
			return false;
		}
		/// <summary>
		/// The list form adds every entry to the model without filtering. It then needs at least
		/// one accepted element, a successful footing validation and a non-empty selection, and it
		/// clears the model on any failure path that reaches the end.
		/// </summary>
		public bool IsOwner(global::System.Collections.Generic.List<object> a)
		{
			FootingModel.Clear();
			for (int i = 0; i < a.Count; i++)
			{
				global::Autodesk.Revit.Element element = a[i] as global::Autodesk.Revit.Element;
				FootingModel.AddElement(element);
			}
			if (FootingModel.GetElementCount() > 0 && FootingModel.Validate(true, ValidationMode.Footing))
			{
				ElementSelection selection = FootingModel.GetSelection();
				if (selection != null)
				{
					if (selection.Count() <= 0)
					{
						return false;
					}
					return true;
				}
			}
			FootingModel.Clear();
			return false;
		}
		/// <summary>
		/// Returns an empty list on success, or the collected error texts otherwise.
		/// FinishExecution runs on both the success and the error return paths that are shown,
		/// which resets the builder, the model and the rebar lists.
		/// </summary>
		public global::System.Collections.Generic.List<string> Execute(global::Autodesk.Revit.Element a, string path)
		{
			global::FootingSpreadReinforcement.FootingSpreadExtension rFootingSpread = (global::FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension;
			// IsOwner fills FootingModel here, and the steps below rely on it. The builder guard
			// can still veto the run after the element is accepted.
			if (IsOwner(a) && ((IOperationGuard)ReinforcementBuilder).CanProceed())
			{
				global::System.Collections.Generic.List<global::Autodesk.Revit.Element> elements = new global::System.Collections.Generic.List<global::Autodesk.Revit.Element>();
				global::System.Collections.Generic.List<string> extensionsIdFromElement = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(a, ref elements);
				// Existing rebars are collected only when the host carries this extension's id,
				// its stored parameters load, and the load status is OK.
				if (extensionsIdFromElement.Contains(ThisApplication.Context2.Extension.Name) && rFootingSpread.Revit.Parameters.LoadFromHost(a) && rFootingSpread.ExtensionData().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusOK)
				{
					CollectRebarsForHost(a, rFootingSpread);
				}
				// RevitID is reset before loading the template so the loaded data is not tied to
				// the host that was just read.
				rFootingSpread.ExtensionData().Ident.RevitID = 0;
				// LoadFromFile is always evaluated first, even for an empty path. An empty path
				// then proceeds whatever the load reported, while a non-empty path needs a
				// successful load whose status is neither a new extension nor error data.
				if ((rFootingSpread.System.LoadFromFile(path) && rFootingSpread.ExtensionData().Status != REX.Common.REXExtensionData.OperationStatus.OperationStatusNewExtension && rFootingSpread.ExtensionData().Status != REX.Common.REXExtensionData.OperationStatus.OperationStatusErrorData) || path == "")
				{
					rebarCounter = 0;
					// The handler is attached only around the base run so progress counts only
					// rebars from this run, and it is detached before cleanup.
					ReinforcementBuilder.RebarProcessed += OnRebarProcessed;
					// These are the base methods called directly, so this class's OnRun override,
					// with its copying of API values into the stored data, is not used on this
					// path.
					base.OnSetDialogs();
					base.OnRun();
					ReinforcementBuilder.RebarProcessed -= OnRebarProcessed;
					FinishExecution();
					return new global::System.Collections.Generic.List<string>();
				}
			}
			// Reached when ownership, the guard or the template load fails.
			global::System.Collections.Generic.List<string> result = CollectErrors(rFootingSpread);
			FinishExecution();
			return result;
		}
		/// <summary>
		/// Same flow as the single-element Execute, except that rebars are collected for each
		/// element in turn and RevitID is reset after each one.
		/// </summary>
		public global::System.Collections.Generic.List<string> Execute(global::System.Collections.Generic.List<object> a, string path, bool useEdit)
		{
			global::FootingSpreadReinforcement.FootingSpreadExtension rFootingSpread = (global::FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension;
			if (IsOwner(a) && ((IOperationGuard)ReinforcementBuilder).CanProceed())
			{
				for (int i = 0; i < a.Count; i++)
				{
					global::Autodesk.Revit.Element element = a[i] as global::Autodesk.Revit.Element;
					global::System.Collections.Generic.List<global::Autodesk.Revit.Element> elements = new global::System.Collections.Generic.List<global::Autodesk.Revit.Element>();
					global::System.Collections.Generic.List<string> extensionsIdFromElement = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref elements);
					if (extensionsIdFromElement.Contains(ThisApplication.Context2.Extension.Name) && rFootingSpread.Revit.Parameters.LoadFromHost(element) && rFootingSpread.ExtensionData().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusOK)
					{
						CollectRebarsForHost(element, rFootingSpread);
					}
					rFootingSpread.ExtensionData().Ident.RevitID = 0;
				}
				if ((rFootingSpread.System.LoadFromFile(path) && rFootingSpread.ExtensionData().Status != REX.Common.REXExtensionData.OperationStatus.OperationStatusNewExtension && rFootingSpread.ExtensionData().Status != REX.Common.REXExtensionData.OperationStatus.OperationStatusErrorData) || path == "")
				{
					rebarCounter = 0;
					ReinforcementBuilder.RebarProcessed += OnRebarProcessed;
					base.OnSetDialogs();
					base.OnRun();
					ReinforcementBuilder.RebarProcessed -= OnRebarProcessed;
					FinishExecution();
					return new global::System.Collections.Generic.List<string>();
				}
			}
			global::System.Collections.Generic.List<string> result = CollectErrors(rFootingSpread);
			FinishExecution();
			return result;
		}
		/// <summary>
		/// Returns true only when the template loads with status OK and its stored footing geometry
		/// compares equal, through !=, to the given data. A failed load or a non-OK status gives
		/// false.
		/// </summary>
		public bool IsValidTemplate(REX.API.REXElementData a, string path)
		{
			global::FootingSpreadReinforcement.FootingSpreadExtension rFootingSpread = (global::FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension;
			// Resetting RevitID before loading detaches the loaded data from any previous host, as
			// Execute does.
			rFootingSpread.ExtensionData().Ident.RevitID = 0;
			if (rFootingSpread.System.LoadFromFile(path) && rFootingSpread.ExtensionData().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusOK)
			{
				REX.DReinfFootingSpread.DataGeometry dataGeometry = a as REX.DReinfFootingSpread.DataGeometry;
				if (rFootingSpread.ExtensionData().FootingGeometry != dataGeometry)
				{
					return false;
				}
				return true;
			}
			return false;
		}
		public override REX.DReinfFootingSpread.TypeColumn OnTypeColumn => base.OnTypeColumn;
		public override REX.DReinfFootingSpread.TypeFooting OnTypeFooting => base.OnTypeFooting;
		public override bool OnClear()
		{
			return base.OnClear();
		}
		/// <summary>
		/// Always reports false whether or not the data was reloaded.
		/// </summary>
		public override bool OnDataLoaded(bool reloaded)
		{
			return false;
		}
		/// <summary>
		/// Fills the REX.API geometry, bar, hook, cover, dowel and stirrup objects from the stored
		/// extension data of the selected footings. It returns early with no change when there is
		/// no extra selection data, and it marks creation as failed when no footing from that
		/// selection is accepted.
		/// </summary>
		public override void OnCreate()
		{
			global::FootingSpreadReinforcement.FootingSpreadExtension rFootingSpread = (global::FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension;
			if (rFootingSpread.ExtraData().Count == 0)
			{
				return;
			}
			// Fills FootingModel from the selection and loads the stored parameters of hosts that
			// carry this extension.
			LoadFromSelection(rFootingSpread.ExtraData());
			if (FootingModel.GetElementCount() == 0)
			{
				rFootingSpread.SetCreateFail();
				return;
			}
			// Called on this instance, so it goes through the override, which only forwards to the
			// base.
			OnSetDialogs();
			rFootingSpread.Geometry().Width = rFootingSpread.ExtensionData().FootingGeometry.B_Bottom;
			rFootingSpread.Geometry().ColumnSectionWidth = rFootingSpread.ExtensionData().FootingGeometry.B_Column;
			rFootingSpread.Geometry().WidthTopface = rFootingSpread.ExtensionData().FootingGeometry.B_Top;
			rFootingSpread.Geometry().Thickness = rFootingSpread.ExtensionData().FootingGeometry.H;
			rFootingSpread.Geometry().ThicknessAdd = rFootingSpread.ExtensionData().FootingGeometry.Hadd;
			rFootingSpread.Geometry().Length = rFootingSpread.ExtensionData().FootingGeometry.L_Bottom;
			rFootingSpread.Geometry().ColumnSectionHeight = rFootingSpread.ExtensionData().FootingGeometry.L_Column;
			rFootingSpread.Geometry().LengthTopface = rFootingSpread.ExtensionData().FootingGeometry.L_Top;
			rFootingSpread.Geometry().AngleColumn = rFootingSpread.ExtensionData().FootingGeometry.Ang;
			rFootingSpread.Geometry().Xc = rFootingSpread.ExtensionData().FootingGeometry.Xc;
			rFootingSpread.Geometry().Xt = rFootingSpread.ExtensionData().FootingGeometry.Xt;
			rFootingSpread.Geometry().Yc = rFootingSpread.ExtensionData().FootingGeometry.Yc;
			rFootingSpread.Geometry().Yt = rFootingSpread.ExtensionData().FootingGeometry.Yt;
			REX.DReinfFootingSpread.TypeFooting typeFooting = rFootingSpread.ExtensionData().FootingGeometry.typeFooting;
			// Footing types not listed here leave Geometry().Type as it was.
			switch (typeFooting)
			{
			case REX.DReinfFootingSpread.TypeFooting.RECTANGLE:
				rFootingSpread.Geometry().Type = REX.API.Reinforcement.FootingSpread.SectionType.RECTANGULAR;
				break;
			case REX.DReinfFootingSpread.TypeFooting.TRAPEZOID:
				rFootingSpread.Geometry().Type = REX.API.Reinforcement.FootingSpread.SectionType.TRAPEZOIDAL;
				break;
			case REX.DReinfFootingSpread.TypeFooting.T_SECTION:
				rFootingSpread.Geometry().Type = REX.API.Reinforcement.FootingSpread.SectionType.T;
				break;
			}
			REX.DReinfFootingSpread.TypeColumn typeColumn = rFootingSpread.ExtensionData().FootingGeometry.typeColumn;
			// Column types not listed here leave ColumnType as it was.
			switch (typeColumn)
			{
			case REX.DReinfFootingSpread.TypeColumn.CIRCLE:
				rFootingSpread.Geometry().ColumnType = REX.API.Reinforcement.FootingSpread.ColumnType.CIRCULAR;
				break;
			case REX.DReinfFootingSpread.TypeColumn.RECTANGLE:
				rFootingSpread.Geometry().ColumnType = REX.API.Reinforcement.FootingSpread.ColumnType.RECTANGULAR;
				break;
			case REX.DReinfFootingSpread.TypeColumn.OTHER:
				rFootingSpread.Geometry().ColumnType = REX.API.Reinforcement.FootingSpread.ColumnType.OTHER;
				break;
			}
			// BottomBars reads from TopParams and TopBars from BottomParams. OnRun writes back
			// with the same crossed pairing, so changing one side means changing the other.
			rFootingSpread.BottomBars().BarLongitudinal = ToRebar(rFootingSpread.ExtensionData().TopParams.BarEntry, rFootingSpread.ExtensionData().TopParams.BarInstance);
			rFootingSpread.BottomBars().BarTransversal = ToRebar(rFootingSpread.ExtensionData().TopParams.SecondBarEntry, rFootingSpread.ExtensionData().TopParams.SecondBarInstance);
			rFootingSpread.BottomBars().HookLongitudinal = ToHook(rFootingSpread.ExtensionData().TopParams.HookEntry);
			rFootingSpread.BottomBars().HookTransversal = ToHook(rFootingSpread.ExtensionData().TopParams.SecondHookEntry);
			rFootingSpread.BottomBars().Cover = ToCover(rFootingSpread.ExtensionData().TopParams.CoverEntry);
			rFootingSpread.BottomBars().CoverLongitudinal = ToCover(rFootingSpread.ExtensionData().TopParams.AltCoverEntry);
			rFootingSpread.BottomBars().CoverTransversal = ToCover(rFootingSpread.ExtensionData().TopParams.ExtraCoverEntry);
			rFootingSpread.BottomBars().SpaceLongitudinal = rFootingSpread.ExtensionData().TopParams.CoverAlong;
			rFootingSpread.BottomBars().SpaceTransversal = rFootingSpread.ExtensionData().TopParams.CoverAcross;
			rFootingSpread.TopBars().BarLongitudinal = ToRebar(rFootingSpread.ExtensionData().BottomParams.BarEntry, rFootingSpread.ExtensionData().BottomParams.BarInstance);
			rFootingSpread.TopBars().BarTransversal = ToRebar(rFootingSpread.ExtensionData().BottomParams.SecondBarEntry, rFootingSpread.ExtensionData().BottomParams.SecondBarInstance);
			rFootingSpread.TopBars().HookLongitudinal = ToHook(rFootingSpread.ExtensionData().BottomParams.HookEntry);
			rFootingSpread.TopBars().HookTransversal = ToHook(rFootingSpread.ExtensionData().BottomParams.SecondHookEntry);
			rFootingSpread.TopBars().Checked = rFootingSpread.ExtensionData().BottomParams.UseSlope;
			rFootingSpread.TopBars().Cover = ToCover(rFootingSpread.ExtensionData().BottomParams.CoverEntry);
			rFootingSpread.TopBars().CoverLongitudinal = ToCover(rFootingSpread.ExtensionData().BottomParams.AltCoverEntry);
			rFootingSpread.TopBars().CoverTransversal = ToCover(rFootingSpread.ExtensionData().BottomParams.ExtraCoverEntry);
			rFootingSpread.TopBars().SpaceLongitudinal = rFootingSpread.ExtensionData().BottomParams.CoverAlong;
			rFootingSpread.TopBars().SpaceTransversal = rFootingSpread.ExtensionData().BottomParams.CoverAcross;
			rFootingSpread.Dowels().Bar = ToRebar(rFootingSpread.ExtensionData().SpreadParams.SelectedBarEntry, rFootingSpread.ExtensionData().SpreadParams.BarInstance);
			rFootingSpread.Dowels().HookBottom = ToHook(rFootingSpread.ExtensionData().SpreadParams.PrimaryHook);
			rFootingSpread.Dowels().HookTop = ToHook(rFootingSpread.ExtensionData().SpreadParams.SecondaryHook);
			rFootingSpread.Dowels().AnchorageLengthInColumn = rFootingSpread.ExtensionData().SpreadParams.LengthAlong;
			rFootingSpread.Dowels().AnchorageLenghtInFooting = rFootingSpread.ExtensionData().SpreadParams.LengthAcross;
			rFootingSpread.Dowels().Checked = rFootingSpread.ExtensionData().SpreadParams.IsFullLength;
			rFootingSpread.Dowels().Cover = ToCover(rFootingSpread.ExtensionData().SpreadParams.CoverEntry);
			rFootingSpread.Dowels().NumberBarWidth = rFootingSpread.ExtensionData().SpreadParams.BarCount;
			rFootingSpread.Dowels().NumberBarHeight = rFootingSpread.ExtensionData().SpreadParams.LayerIndex;
			// The stored LayoutMode codes are 0 diagonal, 1 straight and 2 right, the inverse of
			// the switch in OnRun. Any other code leaves the dowel type unchanged.
			switch (rFootingSpread.ExtensionData().SpreadParams.LayoutMode)
			{
			case 0:
				rFootingSpread.Dowels().Type = REX.API.Reinforcement.FootingSpread.DowelType.DIAGONAL;
				break;
			case 1:
				rFootingSpread.Dowels().Type = REX.API.Reinforcement.FootingSpread.DowelType.STRAIGHT;
				break;
			case 2:
				rFootingSpread.Dowels().Type = REX.API.Reinforcement.FootingSpread.DowelType.RIGHT;
				break;
			}
			rFootingSpread.StirrupsInPier().Bar = ToRebar(rFootingSpread.ExtensionData().StirrupParams.BarEntry, rFootingSpread.ExtensionData().StirrupParams.BarInstance);
			rFootingSpread.StirrupsInPier().Hook = ToHook(rFootingSpread.ExtensionData().StirrupParams.HookEntry);
			rFootingSpread.StirrupsInPier().Checked = rFootingSpread.ExtensionData().StirrupParams.IsClosed;
			rFootingSpread.StirrupsInPier().Cover = ToCover(rFootingSpread.ExtensionData().StirrupParams.CoverEntry);
			rFootingSpread.StirrupsInPier().Space = rFootingSpread.ExtensionData().StirrupParams.StirrupSpacing;
			// Only index 0 sets the closed shape. Other values leave the stirrup shape as it was.
			if (rFootingSpread.ExtensionData().StirrupParams.ExtraIndex == 0)
			{
				rFootingSpread.StirrupsInPier().Type = REX.API.Reinforcement.FootingSpread.StirrupShape.CLOSED;
			}
		}
		/// <summary>
		/// Mirror of OnCreate. It copies the API values back into the stored parameter groups and
		/// resolves bars, hooks and covers against the catalog and the extension's cover list. It
		/// then loads the lists, updates each parameter group and runs the base generation with
		/// progress shown.
		/// </summary>
		public override void OnRun()
		{
			global::FootingSpreadReinforcement.FootingSpreadExtension rFootingSpread = (global::FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension;
			// The pairing matches OnCreate: BottomBars values go into TopParams and TopBars values
			// go into BottomParams.
			rFootingSpread.ExtensionData().TopParams.CoverAlong = rFootingSpread.BottomBars().SpaceLongitudinal;
			rFootingSpread.ExtensionData().TopParams.CoverAcross = rFootingSpread.BottomBars().SpaceTransversal;
			rFootingSpread.ExtensionData().BottomParams.UseSlope = rFootingSpread.TopBars().Checked;
			rFootingSpread.ExtensionData().BottomParams.CoverAlong = rFootingSpread.TopBars().SpaceLongitudinal;
			rFootingSpread.ExtensionData().BottomParams.CoverAcross = rFootingSpread.TopBars().SpaceTransversal;
			rFootingSpread.ExtensionData().SpreadParams.LengthAlong = rFootingSpread.Dowels().AnchorageLengthInColumn;
			rFootingSpread.ExtensionData().SpreadParams.LengthAcross = rFootingSpread.Dowels().AnchorageLenghtInFooting;
			rFootingSpread.ExtensionData().SpreadParams.IsFullLength = rFootingSpread.Dowels().Checked;
			rFootingSpread.ExtensionData().SpreadParams.BarCount = rFootingSpread.Dowels().NumberBarWidth;
			rFootingSpread.ExtensionData().SpreadParams.LayerIndex = rFootingSpread.Dowels().NumberBarHeight;
			REX.API.Reinforcement.FootingSpread.DowelType type = rFootingSpread.Dowels().Type;
			// Dowel types not listed leave the stored LayoutMode unchanged.
			switch (type)
			{
			case REX.API.Reinforcement.FootingSpread.DowelType.DIAGONAL:
				rFootingSpread.ExtensionData().SpreadParams.LayoutMode = 0;
				break;
			case REX.API.Reinforcement.FootingSpread.DowelType.STRAIGHT:
				rFootingSpread.ExtensionData().SpreadParams.LayoutMode = 1;
				break;
			case REX.API.Reinforcement.FootingSpread.DowelType.RIGHT:
				rFootingSpread.ExtensionData().SpreadParams.LayoutMode = 2;
				break;
			}
			rFootingSpread.ExtensionData().StirrupParams.IsClosed = rFootingSpread.StirrupsInPier().Checked;
			rFootingSpread.ExtensionData().StirrupParams.StirrupSpacing = rFootingSpread.StirrupsInPier().Space;
			// Only the closed shape writes ExtraIndex. Other shapes keep the stored value.
			if (rFootingSpread.StirrupsInPier().Type == REX.API.Reinforcement.FootingSpread.StirrupShape.CLOSED)
			{
				rFootingSpread.ExtensionData().StirrupParams.ExtraIndex = 0;
			}
			// Each ReadRebar call writes its bar type and material names straight into the stored
			// fields through ref arguments.
			ReadRebar(rFootingSpread.BottomBars().BarLongitudinal, ref rFootingSpread.ExtensionData().TopParams.BarName, ref rFootingSpread.ExtensionData().TopParams.InstanceName);
			ReadRebar(rFootingSpread.BottomBars().BarTransversal, ref rFootingSpread.ExtensionData().TopParams.SecondBarName, ref rFootingSpread.ExtensionData().TopParams.SecondInstanceName);
			ReadRebar(rFootingSpread.TopBars().BarLongitudinal, ref rFootingSpread.ExtensionData().BottomParams.BarName, ref rFootingSpread.ExtensionData().BottomParams.InstanceName);
			ReadRebar(rFootingSpread.TopBars().BarTransversal, ref rFootingSpread.ExtensionData().BottomParams.SecondBarName, ref rFootingSpread.ExtensionData().BottomParams.SecondInstanceName);
			ReadRebar(rFootingSpread.Dowels().Bar, ref rFootingSpread.ExtensionData().SpreadParams.BarName, ref rFootingSpread.ExtensionData().SpreadParams.InstanceName);
			ReadRebar(rFootingSpread.StirrupsInPier().Bar, ref rFootingSpread.ExtensionData().StirrupParams.BarName, ref rFootingSpread.ExtensionData().StirrupParams.InstanceName);
			ReadHook(rFootingSpread.BottomBars().HookLongitudinal, ref rFootingSpread.ExtensionData().TopParams.HookName);
			ReadHook(rFootingSpread.BottomBars().HookTransversal, ref rFootingSpread.ExtensionData().TopParams.SecondHookName);
			ReadHook(rFootingSpread.TopBars().HookLongitudinal, ref rFootingSpread.ExtensionData().BottomParams.HookName);
			ReadHook(rFootingSpread.TopBars().HookTransversal, ref rFootingSpread.ExtensionData().BottomParams.SecondHookName);
			ReadHook(rFootingSpread.Dowels().HookBottom, ref rFootingSpread.ExtensionData().SpreadParams.PrimaryHookName);
			ReadHook(rFootingSpread.Dowels().HookTop, ref rFootingSpread.ExtensionData().SpreadParams.SecondaryHookName);
			// The stirrup hook goes through ReadStirrupHook, which ignores hooks whose angle is
			// outside the right-angle to straight-angle range.
			ReadStirrupHook(rFootingSpread.StirrupsInPier().Hook, ref rFootingSpread.ExtensionData().StirrupParams.HookName);
			// Each cover writes four stored fields: the named entry, the distance, the name and
			// the list index.
			ReadCover(rFootingSpread.BottomBars().Cover, ref rFootingSpread.ExtensionData().TopParams.CoverEntry, ref rFootingSpread.ExtensionData().TopParams.LengthAlong, ref rFootingSpread.ExtensionData().TopParams.CoverName, ref rFootingSpread.ExtensionData().TopParams.CoverIndex);
			ReadCover(rFootingSpread.BottomBars().CoverLongitudinal, ref rFootingSpread.ExtensionData().TopParams.AltCoverEntry, ref rFootingSpread.ExtensionData().TopParams.EdgeAlong, ref rFootingSpread.ExtensionData().TopParams.AltCoverName, ref rFootingSpread.ExtensionData().TopParams.AltCoverIndex);
			ReadCover(rFootingSpread.BottomBars().CoverTransversal, ref rFootingSpread.ExtensionData().TopParams.ExtraCoverEntry, ref rFootingSpread.ExtensionData().TopParams.EdgeAcross, ref rFootingSpread.ExtensionData().TopParams.ExtraCoverName, ref rFootingSpread.ExtensionData().TopParams.ExtraCoverIndex);
			ReadCover(rFootingSpread.TopBars().Cover, ref rFootingSpread.ExtensionData().BottomParams.CoverEntry, ref rFootingSpread.ExtensionData().BottomParams.LengthAlong, ref rFootingSpread.ExtensionData().BottomParams.CoverName, ref rFootingSpread.ExtensionData().BottomParams.CoverIndex);
			ReadCover(rFootingSpread.TopBars().CoverLongitudinal, ref rFootingSpread.ExtensionData().BottomParams.AltCoverEntry, ref rFootingSpread.ExtensionData().BottomParams.EdgeAlong, ref rFootingSpread.ExtensionData().BottomParams.AltCoverName, ref rFootingSpread.ExtensionData().BottomParams.AltCoverIndex);
			ReadCover(rFootingSpread.TopBars().CoverTransversal, ref rFootingSpread.ExtensionData().BottomParams.ExtraCoverEntry, ref rFootingSpread.ExtensionData().BottomParams.EdgeAcross, ref rFootingSpread.ExtensionData().BottomParams.ExtraCoverName, ref rFootingSpread.ExtensionData().BottomParams.ExtraCoverIndex);
			ReadCover(rFootingSpread.Dowels().Cover, ref rFootingSpread.ExtensionData().SpreadParams.CoverEntry, ref rFootingSpread.ExtensionData().SpreadParams.EdgeDistance, ref rFootingSpread.ExtensionData().SpreadParams.CoverName, ref rFootingSpread.ExtensionData().SpreadParams.CoverIndex);
			ReadCover(rFootingSpread.StirrupsInPier().Cover, ref rFootingSpread.ExtensionData().StirrupParams.CoverEntry, ref rFootingSpread.ExtensionData().StirrupParams.StirrupEdge, ref rFootingSpread.ExtensionData().StirrupParams.CoverName, ref rFootingSpread.ExtensionData().StirrupParams.CoverIndex);
			// Only one of the two list sources is loaded, chosen by UseLegacyLayout on the stored
			// data.
			if (rFootingSpread.ExtensionData().UseLegacyLayout())
			{
				LoadRobotSettingsLists();
			}
			else
			{
				LoadBarTypesAndCovers();
			}
			// Every parameter group is updated after all the writes above, so the base run sees
			// the final values.
			rFootingSpread.ExtensionData().GeometryLinkParams.Update();
			rFootingSpread.ExtensionData().TopParams.Update();
			rFootingSpread.ExtensionData().SpreadParams.Update();
			rFootingSpread.ExtensionData().StirrupParams.Update();
			rFootingSpread.ExtensionData().BottomParams.Update();
			// Progress is visible only during the base run and is switched off again afterwards.
			ShowProgress = true;
			base.OnRun();
			ShowProgress = false;
		}
		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
		}
		public override void OnDataBack()
		{
			base.OnDataBack();
		}
		/// <summary>
		/// Advances the progress bar once per TotalBarCount rebars. For example, with TotalBarCount
		/// 12, the 12th and 24th rebars each give one step and the counter goes back to 0.
		/// </summary>
		private void OnRebarProcessed(global::Autodesk.Revit.Elements.Rebar a)
		{
			rebarCounter++;
			if (rebarCounter == TotalBarCount)
			{
				progressSteps++;
				rebarCounter = 0;
				((global::FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension).System.SystemBase.Tools.Prograss.Step();
			}
		}
		/// <summary>
		/// Moves the progress bar forward by however many footings got no step of their own. For
		/// example, with 3 footings and 1 step counted, Position grows by 2, so the bar accounts
		/// for every footing.
		/// </summary>
		private void FinishProgress()
		{
			if (progressSteps != FootingModel.GetElementCount())
			{
				int position = FootingModel.GetElementCount() - progressSteps;
				((global::FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension).System.SystemBase.Tools.Prograss.Position += position;
			}
			progressSteps = 0;
		}
		/// <summary>
		/// Cleanup shared by every Execute exit shown. Progress is finished before the model is
		/// cleared because FinishProgress reads the model's element count.
		/// </summary>
		private void FinishExecution()
		{
			FinishProgress();
			ReinforcementBuilder.Reset();
			FootingModel.Clear();
			ClearRebarLists();
		}
		/// <summary>
		/// Keeps only the family instances from the selection and drops other objects before
		/// handing the list to ProcessFootingInstances.
		/// </summary>
		private bool ProcessSelection(global::System.Collections.Generic.List<object> a)
		{
			global::System.Collections.Generic.List<global::Autodesk.Revit.Elements.FamilyInstance> list = new global::System.Collections.Generic.List<global::Autodesk.Revit.Elements.FamilyInstance>();
			for (int i = 0; i < a.Count; i++)
			{
				global::Autodesk.Revit.Elements.FamilyInstance familyInstance = a[i] as global::Autodesk.Revit.Elements.FamilyInstance;
				if (familyInstance != null)
				{
					list.Add(familyInstance);
				}
			}
			return ProcessFootingInstances(list);
		}
		/// <summary>
		/// Records each footing's parameter state before loading its stored parameters. The states
		/// array is indexed in model order and is then applied in one call.
		/// </summary>
		private void LoadFromSelection(global::System.Collections.Generic.List<object> a)
		{
			global::FootingSpreadReinforcement.FootingSpreadExtension extension = (global::FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension;
			if (ProcessSelection(a))
			{
				// Sized from the model count right after ProcessSelection, so index i lines up
				// with GetElement(i).
				REX.Common.REXParameter.ParameterState[] array = new REX.Common.REXParameter.ParameterState[FootingModel.GetElementCount()];
				for (int i = 0; i < FootingModel.GetElementCount(); i++)
				{
					global::Autodesk.Revit.Element element = FootingModel.GetElement(i);
					array[i] = extension.Revit.Parameters.State(element);
					global::System.Collections.Generic.List<global::Autodesk.Revit.Element> elements = new global::System.Collections.Generic.List<global::Autodesk.Revit.Element>();
					global::System.Collections.Generic.List<string> extensionsIdFromElement = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref elements);
					// Stored parameters load only from hosts that carry this extension's id. The
					// others still contribute their parameter state.
					if (extensionsIdFromElement.Contains(ThisApplication.Context2.Extension.Name))
					{
						extension.Revit.Parameters.LoadFromHost(element);
					}
				}
				ApplyParameterStates(array);
			}
		}
		/// <summary>
		/// Builder records are read before model records. The first record that
		/// TryGetValidationText accepts ends the scan with its text added last. Before that, the
		/// text from each record is added anyway. If nothing at all is added, the single
		/// placeholder "Error" is returned so callers never get an empty list on failure.
		/// </summary>
		private global::System.Collections.Generic.List<string> CollectErrors(global::FootingSpreadReinforcement.FootingSpreadExtension c)
		{
			global::System.Collections.Generic.List<ExtensionRecord> modelRecords = FootingModel.GetRecords();
			global::System.Collections.Generic.List<ExtensionRecord> list = ReinforcementBuilder.GetRecords();
			global::System.Collections.Generic.List<string> list2 = new global::System.Collections.Generic.List<string>();
			for (int i = 0; i < list.Count; i++)
			{
				string text = "";
				if (c.TryGetValidationText(list[i], out text))
				{
					list2.Add(text);
					return list2;
				}
				list2.Add(text);
			}
			for (int j = 0; j < modelRecords.Count; j++)
			{
				string text2 = "";
				if (c.TryGetValidationText(modelRecords[j], out text2))
				{
					list2.Add(text2);
					return list2;
				}
				list2.Add(text2);
			}
			if (list2.Count == 0)
			{
				list2.Add("Error");
			}
			return list2;
		}
		/// <summary>
		/// Resolves an API rebar to a catalog bar. materialName is reset to an empty string on
		/// every call, even for a null rebar. barTypeName changes only when the catalog match has a
		/// non-empty name, so otherwise the earlier value is kept.
		/// </summary>
		private void ReadRebar(REX.API.Reinforcement.Rebar r, ref string barTypeName, ref string materialName)
		{
			materialName = "";
			if (r != null)
			{
				REX.API.MaterialSteel steelProperties = r.MaterialBar as REX.API.MaterialSteel;
				SteelMaterialData steelData = new SteelMaterialData();
				// A non-steel material gives null steel data, which is passed on to the bend shape
				// as is.
				if (steelProperties != null)
				{
					steelData.DampingRatio = steelProperties.DampingRatio;
					steelData.MinimumTensilStress = steelProperties.MinimumTensilStress;
					steelData.MinimumYieldStress = steelProperties.MinimumYieldStress;
					steelData.SetName(steelProperties.Name);
					steelData.SetPoissonRatio(steelProperties.PoissonRatio);
					steelData.ReductionFactor = steelProperties.ReductionFactor;
					steelData.ShearModulus = steelProperties.ShearModulus;
					steelData.SetThermalExpansionCoeff(steelProperties.ThermalExpansionCoeff);
					steelData.SetUnitWeight(steelProperties.UnitWeight);
					steelData.YoungModulus = steelProperties.YoungModulus;
				}
				else
				{
					steelData = null;
				}
				// The single bend diameter of the API rebar is used for all three bend shape
				// arguments.
				BarBendShape bendShape = new BarBendShape(r.BendDiameter, r.BendDiameter, r.BendDiameter, steelData);
				BarSize barDefinition = new BarSize(r.Name, r.Diameter, bendShape);
				BarSize matchedBar = BarCatalog.FindBar(Document, ReinforcementBuilder.MatchBar(barDefinition));
				// The material name comes from the first shape of the matched bar, and only when
				// that shape has a definition.
				if (matchedBar.ShapeCount() > 0)
				{
					BarBendShape matchedShape = matchedBar.GetShapeAt(0);
					if (null != matchedShape.GetDefinition())
					{
						materialName = matchedShape.GetDefinition().GetName();
					}
				}
				if (matchedBar.GetName() != "")
				{
					barTypeName = matchedBar.GetName();
				}
			}
		}
		/// <summary>
		/// Matches the API hook against the standard-style catalog hooks. barHook changes only when
		/// the match has a name, and a null hook leaves it untouched.
		/// </summary>
		private void ReadHook(REX.API.Reinforcement.Hook h, ref string barHook)
		{
			if (h != null)
			{
				global::Geometry.PolarVector hook = new global::Geometry.PolarVector(h.Name, h.Angle, h.LengthFactory);
				global::Geometry.PolarVector matchedHook = BarCatalog.FindHook(ReinforcementBuilder.MatchHook(hook, global::Autodesk.Revit.Structural.Enums.RebarStyle.Standard));
				if (matchedHook.GetName() != "")
				{
					barHook = matchedHook.GetName();
				}
			}
		}
		/// <summary>
		/// Accepts only angles from π/2 to π inclusive, with a 1E-05 tolerance at both ends. For
		/// example, 3π/4 ≈ 2.356 is matched, while 0 or 3π/2 leave barHook unchanged.
		/// </summary>
		private void ReadStirrupHook(REX.API.Reinforcement.Hook h, ref string barHook)
		{
			if (h != null)
			{
				double num = global::System.Math.PI / 2.0;
				double num2 = global::System.Math.PI;
				if (num < h.Angle && h.Angle < num2 || global::System.Math.Abs(num - h.Angle) < 1E-05 || global::System.Math.Abs(num2 - h.Angle) < 1E-05)
				{
					global::Geometry.PolarVector hook = new global::Geometry.PolarVector(h.Name, h.Angle, h.LengthFactory);
					global::Geometry.PolarVector matchedHook = BarCatalog.FindHook(ReinforcementBuilder.MatchHook(hook, global::Autodesk.Revit.Structural.Enums.RebarStyle.Standard));
					if (matchedHook.GetName() != "")
					{
						barHook = matchedHook.GetName();
					}
				}
			}
		}
		/// <summary>
		/// A cover whose name appears in the extension's cover list is stored as that named entry,
		/// with its distance and index. Otherwise it is stored as a custom distance with a null
		/// entry, an empty name and index -1. A null cover leaves all four fields untouched.
		/// </summary>
		private void ReadCover(REX.API.Reinforcement.Cover c, ref global::Measures.NamedDistance userCover, ref double coverDistance, ref string coverName, ref int coverMaterialId)
		{
			if (c != null)
			{
				// The second argument -1 is passed as given to the lookup, and a null result
				// selects the custom branch below.
				global::Measures.NamedDistance namedDistance = ((global::FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension).ExtensionData().GetCoverEntry(c.Name, -1);
				if (null != namedDistance)
				{
					userCover = namedDistance;
					coverDistance = namedDistance.Distance;
					coverName = namedDistance.GetName();
					coverMaterialId = ((global::FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension).ExtensionData().FindCoverIndex(namedDistance.GetName());
				}
				else
				{
					userCover = null;
					coverDistance = c.Distance;
					coverName = "";
					coverMaterialId = -1;
				}
			}
		}
		/// <summary>
		/// Returns null unless both the bar size and the bend shape are given. The material is
		/// copied only from steel data, and it is set back to null when its name equals the form's
		/// null-material text, so that placeholder never reaches the API rebar.
		/// </summary>
		private REX.API.Reinforcement.Rebar ToRebar(BarSize s, BarBendShape m)
		{
			REX.API.Reinforcement.Rebar result = null;
			if (s != null && m != null)
			{
				SteelMaterialData steelData = m.GetDefinition() as SteelMaterialData;
				REX.API.MaterialSteel materialSteel = null;
				if (steelData != null)
				{
					materialSteel = new REX.API.MaterialSteel();
					materialSteel.DampingRatio = steelData.DampingRatio;
					materialSteel.MinimumTensilStress = steelData.MinimumTensilStress;
					materialSteel.MinimumYieldStress = steelData.MinimumYieldStress;
					materialSteel.PoissonRatio = steelData.GetPoissonRatio();
					materialSteel.ReductionFactor = steelData.ReductionFactor;
					materialSteel.ShearModulus = steelData.ShearModulus;
					materialSteel.ThermalExpansionCoeff = steelData.GetThermalExpansionCoeff();
					materialSteel.UnitWeight = steelData.GetUnitWeight();
					materialSteel.YoungModulus = steelData.YoungModulus;
					materialSteel.Name = steelData.GetName();
					if (steelData.GetName() == REX.DReinfFootingSpread.Resources.Strings.Texts.GetFormTypeMaterialNull())
					{
						materialSteel = null;
					}
				}
				result = new REX.API.Reinforcement.Rebar
				{
					Name = s.GetName(),
					Diameter = s.GetDiameter(),
					BendDiameter = m.GetBendDiameter(),
					MaterialBar = materialSteel
				};
			}
			return result;
		}
		/// <summary>
		/// Converts a catalog hook to an API hook and passes null through, so missing hooks stay
		/// null for ReadHook.
		/// </summary>
		private REX.API.Reinforcement.Hook ToHook(global::Geometry.PolarVector h)
		{
			REX.API.Reinforcement.Hook result = null;
			if (h != null)
			{
				result = new REX.API.Reinforcement.Hook
				{
					Name = h.GetName(),
					Angle = h.GetAngle(),
					LengthFactory = h.GetLength()
				};
			}
			return result;
		}
		/// <summary>
		/// Converts a named cover to an API cover of the same name and distance. A null cover gives
		/// null, and ReadCover then leaves the stored cover fields untouched.
		/// </summary>
		private REX.API.Reinforcement.Cover ToCover(global::Measures.NamedDistance c)
		{
			REX.API.Reinforcement.Cover result = null;
			if (c != null)
			{
				result = new REX.API.Reinforcement.Cover
				{
					Name = c.GetName(),
					Distance = c.Distance
				};
			}
			return result;
		}
	}
}
