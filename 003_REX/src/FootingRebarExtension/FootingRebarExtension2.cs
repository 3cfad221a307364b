/*
 * Connects continuous-footing reinforcement to an automation host: it recognises footing elements,
 * describes their section, and generates rebars for one element or a list, optionally from a
 * template file. The ownership checks load the selection into the shared footingData, which the
 * Execute methods and GetElementData read and then release through Clear or ResetAfterExecution.
 * OnCreate copies stored extension data into the geometry, dowel, stirrup and main-bar objects;
 * OnRun writes the edited values back as labels before calling the base run. Progress is driven by
 * counting RebarCreated events, and error lists come from the footing data and the rebar
 * calculator.
 */
using System;
using REX.Common;
using REX.API.Reinforcement.FootingCont;
using REX.API.Reinforcement;
using System.Collections.Generic;
using REX.API;
using REX.API.Math;
using REX.API.Concretes;
using Autodesk.Revit.Attributes;
using Autodesk.Revit;
using Autodesk.Revit.Structural.Enums;
using FootingReinforcement;

namespace FootingRebarExtension
{
	/// <summary>
	/// Adds the automation entry points to the base footing extension; footingData,
	/// rebarCalculator, showProgress and totalSteps are inherited and shared by every method here.
	/// </summary>
	class FootingRebarExtension2 : FootingRebar.FootingRebarExtension2, AutomationEngine
	{
		#region Private Members
		/// <summary>
		/// Rebars created since the last progress step; compared with totalSteps in OnRebarCreated.
		/// </summary>
		private	int rebarCounter;
		/// <summary>
		/// Progress steps taken in the current run, reconciled with the footing count by
		/// CompleteProgress.
		/// </summary>
		private	int stepCounter;
		#endregion
		
		#region Constructor
		public FootingRebarExtension2(REXExtension Extension) : base(Extension)
		{
			rebarCounter = 0;
			stepCounter = 0;
			// Progress reporting stays off except while the interactive OnRun is running the base
			// calculation.
			showProgress = false;
		}
		#endregion
		
		#region Overridden Methods
		/// <summary>
		/// Accepts two element data objects only when the cast geometries compare equal under the
		/// != operator of DataGeometry; an argument that is not a DataGeometry becomes null in the
		/// cast.
		/// </summary>
		public bool Compare(REXElementData first, REXElementData second)
		{
			REX.DReinfFootingCont.DataGeometry data = first as REX.DReinfFootingCont.DataGeometry;
			REX.DReinfFootingCont.DataGeometry data2 = second as REX.DReinfFootingCont.DataGeometry;
			if(data != data2)
				return false;
			return true;
		}
		/// <summary>
		/// Builds the summary text shown for an owned element, one dimension per line: h, b, r only
		/// when the section curve type is 2, then l with no trailing newline. Every value is
		/// converted and formatted with the "UC_SectionDim" unit and followed by the
		/// section-dimension unit name.
		/// </summary>
		public REXElementData GetElementData(Autodesk.Revit.Element element)
		{
			// IsOwner leaves footingData loaded on success, which BuildDataGeometry depends on; it
			// is cleared before returning.
			if (IsOwner(element))
			{
				REX.DReinfFootingCont.DataGeometry geometry = BuildDataGeometry();
				String description = "";
				double height = ThisExtension.Units.Display(geometry.SectH, "UC_SectionDim");
				double width = ThisExtension.Units.Display(geometry.SectBBottom, "UC_SectionDim");
				double wallLength = ThisExtension.Units.Display(geometry.SectLWall, "UC_SectionDim");
				double radius = ThisExtension.Units.Display(geometry.SectRad, "UC_SectionDim");
				String unitName = ThisExtension.Units.DisplayName(REXUnits.EnumUnits.Dimensions_SectionDim);
				description = "h = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", height) + " " + unitName + "\n";
				description = description + "b = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", width) + " " +
					 unitName + "\n";
				if (geometry.SectCurveType == 2)
					description = description + "r = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", radius) + " " + 
						unitName + "\n";
				description = description + "l = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", wallLength) + " " + unitName;
				geometry.SetShortDescription = description;
				footingData.Clear();
				return geometry;
			}
			else return null;
		}
		/// <summary>
		/// Loads the single element into footingData with full section geometry and accepts it only
		/// when the section kind is 2. On acceptance footingData stays loaded so the caller can use
		/// it.
		/// </summary>
		public System.Boolean IsOwner(Autodesk.Revit.Element element)
		{
			footingData.Clear();
			if (footingData.AddFooting(element) && footingData.LoadGeometry(true, SectionLoadMode.Full))
			{
				ElementSectionInfo sectionInfo = footingData.GetFootingGeometry() as ElementSectionInfo;
				if (sectionInfo != null)
				{
					// A loaded section of another kind is rejected here, before the Clear at the
					// end of the method.
					if (sectionInfo.GetSectionKind() != 2)
						return false;
					return true;
				}
			}
			footingData.Clear();
			return false;
		}
		/// <summary>
		/// Same check as the single-element overload, but every list entry is added first, and the
		/// section loaded for the whole set decides the result. Entries that are not Revit elements
		/// are passed on as null, and geometry is loaded only if at least one footing was added.
		/// </summary>
		public System.Boolean IsOwner(System.Collections.Generic.List<System.Object> elements)
		{
			footingData.Clear();
			for (int i = 0; i < elements.Count; i++)
			{
				var element = elements[i] as Autodesk.Revit.Element;
				footingData.AddFooting(element);
			}
			if (footingData.FootingCount() > 0 && footingData.LoadGeometry(true, SectionLoadMode.Full))
			{
				ElementSectionInfo sectionInfo = footingData.GetFootingGeometry() as ElementSectionInfo;
				if (sectionInfo != null)
				{
					if (sectionInfo.GetSectionKind() != 2)
						return false;
					return true;
				}
			}
			footingData.Clear();
			return false;
		}
		/// <summary>
		/// Generates reinforcement for one element and returns an empty list on success or the
		/// collected error messages on failure; cleanup runs on both paths.
		/// </summary>
		public System.Collections.Generic.List<System.String> Execute(Autodesk.Revit.Element element, System.String templatePath)
		{
			ExtensionHost extension = (ExtensionHost) ThisExtension;
			if(IsOwner(element) && rebarCalculator.LoadBarTypes())
			{
				List<Autodesk.Revit.Element> hosts = new List<Autodesk.Revit.Element>();
				// If the element already stores parameters of this extension, they are reloaded
				// and its existing rebars are registered before new ones are generated.
				List<System.String> extensionIds = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref hosts);
				if( extensionIds.Contains(ThisApplication.Context2.Extension.Name) == true)
				{
					if(extension.Revit.Parameters.LoadFromHost(element) == true)
					{
						if(extension.GetData().Status == REXExtensionData.OperationStatus.OperationStatusOK)
						{
							AddRebarsOfElement(element, extension);		
						}
					}
				}
				// LoadCount is reset before the template load, as IsValidTemplate also does.
				extension.GetData().LoadCount = 0;
				// Because && binds tighter than ||, an empty templatePath alone lets the run
				// proceed, whatever the load status. LoadFromFile is still called first in that
				// case.
				if( extension.System.LoadFromFile(templatePath) == true && extension.GetData().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension &&
					extension.GetData().Status != REXExtensionData.OperationStatus.OperationStatusErrorData || templatePath == "")
				{
					rebarCounter = 0;
					// The handler is attached only for the duration of the run, so progress
					// counting covers just the rebars created by this call.
					rebarCalculator.RebarCreated += OnRebarCreated;
					base.OnSetDialogs();
					// base.OnRun is called directly, so the dialog-to-data write-back in this
					// class's OnRun override does not happen here.
					base.OnRun();
					rebarCalculator.RebarCreated -= OnRebarCreated;
					ResetAfterExecution();
					return new System.Collections.Generic.List<System.String>();
				}
			}
			var messages = CollectErrors(extension);
			ResetAfterExecution();
			return messages;
		}
		/// <summary>
		/// List form of Execute: each element's stored parameters and existing rebars are reloaded
		/// one by one, then a single template load and run covers the whole set. The silent
		/// argument is not read.
		/// </summary>
		public System.Collections.Generic.List<System.String> Execute(System.Collections.Generic.List<System.Object> elements, System.String templatePath, System.Boolean silent)
		{
			ExtensionHost extension = (ExtensionHost) ThisExtension;
			if(IsOwner(elements) && rebarCalculator.LoadBarTypes())
			{
				for (int i = 0; i < elements.Count; i++)
				{
					var element = elements[i] as Autodesk.Revit.Element;
					List<Autodesk.Revit.Element> hosts = new List<Autodesk.Revit.Element>();
					List<System.String> extensionIds = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref hosts);
					if( extensionIds.Contains(ThisApplication.Context2.Extension.Name) == true)
					{
						if(extension.Revit.Parameters.LoadFromHost(element) == true)
						{
							if(extension.GetData().Status == REXExtensionData.OperationStatus.OperationStatusOK)
							{
								AddRebarsOfElement(element, extension);		
							}
						}
					}
					// Reset after every element, so each LoadFromHost and the template load that
					// follows start counting from zero.
					extension.GetData().LoadCount = 0;
				}
				
				if( extension.System.LoadFromFile(templatePath) == true && extension.GetData().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension &&
					extension.GetData().Status != REXExtensionData.OperationStatus.OperationStatusErrorData || templatePath == "")
				{
					rebarCounter = 0;
					rebarCalculator.RebarCreated += OnRebarCreated;
					base.OnSetDialogs();
					base.OnRun();
					rebarCalculator.RebarCreated -= OnRebarCreated;
					ResetAfterExecution();
					return new System.Collections.Generic.List<System.String>();
				}
			}
			var messages = CollectErrors(extension);
			ResetAfterExecution();
			return messages;
		}
		/// <summary>
		/// A template is valid when it loads with an OK status and its stored footing geometry
		/// compares equal to the given element data; a failed load or any other status gives false.
		/// </summary>
		public System.Boolean IsValidTemplate(REXElementData elementData, System.String templatePath)
		{
			ExtensionHost extension = (ExtensionHost) ThisExtension;
			extension.GetData().LoadCount = 0;
			if( extension.System.LoadFromFile(templatePath) == true && extension.GetData().Status == REXExtensionData.OperationStatus.OperationStatusOK)
			{
				var data = elementData as REX.DReinfFootingCont.DataGeometry;
				if(data != extension.GetData().FootingGeometry)
					return false;
				return true;
			}
			return false;
		}
		public override Boolean OnClear()
		{
			return base.OnClear ();
		}
		/// <summary>
		/// Reports false for every loaded-data notification, whatever the argument.
		/// </summary>
		public override bool OnDataLoaded(bool e)
		{
			return false;
		}
		/// <summary>
		/// Fills the dialog-facing objects from the stored extension data after the selection is
		/// loaded. With no selected objects it returns silently; if none of them yields a footing,
		/// creation is marked as failed.
		/// </summary>
		public override void OnCreate()
		{
			var extension = (ExtensionHost) ThisExtension;
			if(extension.OnGetObjects().Count == 0)
				return;
			LoadSelection(extension.OnGetObjects());
			if(footingData.FootingCount() == 0)
			{
				extension.SetCreateFail();
				return;
			}
			OnSetDialogs();
			// Arc geometry is set only for curve type 2, taking the section radius.
			if(extension.GetData().FootingGeometry.SectCurveType == 2)
			{
				GeometryArc arc = new GeometryArc();
				arc.Radius = extension.GetData().FootingGeometry.SectRad;
				extension.SetArcGeometry(arc);
			}
			extension.GetGeometry().Width = extension.GetData().FootingGeometry.SectBBottom;
			extension.GetGeometry().ThicknessWall = extension.GetData().FootingGeometry.SectBWall;
			extension.GetGeometry().WidthTopface = extension.GetData().FootingGeometry.SectBTop;
			extension.GetGeometry().ThicknessFoot = extension.GetData().FootingGeometry.SectH;
			extension.GetGeometry().AddThicknessFoot = extension.GetData().FootingGeometry.SectHadd;
			extension.GetGeometry().Length = extension.GetData().FootingGeometry.SectLBottom;
			extension.GetGeometry().Yc = extension.GetData().FootingGeometry.SectYc;
			extension.GetGeometry().Yt = extension.GetData().FootingGeometry.SectYt;
			// Section types 2, 6 and 4 map to rectangular, trapeze and triangle; any other value
			// leaves the current geometry type unchanged.
			switch(extension.GetData().FootingGeometry.SectType)
			{
				case 2:
					extension.GetGeometry().Type = REX.API.Reinforcement.FootingCont.SectionType.Rectangular;
					break;
				case 6:
					extension.GetGeometry().Type = REX.API.Reinforcement.FootingCont.SectionType.Trapeze;
					break;
				case 4:
					extension.GetGeometry().Type = REX.API.Reinforcement.FootingCont.SectionType.Triangle;
					break;
			}
			// CreateRebar, CreateHook and CreateCover return null when their source item is null,
			// so missing selections reach the dialog objects as nulls.
			extension.GetDowels().Bar = CreateRebar(extension.GetData().LongitudinalRebarPart.SelectedBarSize, extension.GetData().LongitudinalRebarPart.SelectedSpacing);
			extension.GetDowels().HookBottom = CreateHook(extension.GetData().LongitudinalRebarPart.SelectedLength);
			extension.GetDowels().HookTop = CreateHook(extension.GetData().LongitudinalRebarPart.SelectedAngle);
			extension.GetDowels().Checked = extension.GetData().LongitudinalRebarPart.IsActive;
			extension.GetDowels().Cover = CreateCover(extension.GetData().LongitudinalRebarPart.SelectedLayoutSpacing);
			extension.GetDowels().Space = extension.GetData().LongitudinalRebarPart.MaxDimension;
			extension.GetDowels().AnchorageLengthInFooting = extension.GetData().LongitudinalRebarPart.CoverLimit;
			extension.GetDowels().AnchorageLengthInWall = extension.GetData().LongitudinalRebarPart.CoverTarget;
			// Only the straight and combined modes are mapped; any other mode leaves the dowel
			// type as it was.
			switch(extension.GetData().LongitudinalRebarPart.Mode)
			{
				case BarArrangements.AnalysisMode.Straight:
					extension.GetDowels().Type = REX.API.Reinforcement.FootingCont.DowelType.Straight;
					break;
				case BarArrangements.AnalysisMode.Combined:
					extension.GetDowels().Type = REX.API.Reinforcement.FootingCont.DowelType.Combine;
					break;
			}
			// Stirrup bars and hooks are paired with their source fields one by one; changing a
			// pairing here also requires the matching change in OnRun.
			extension.GetStirrups().BarBottomStirrups = CreateRebar(extension.GetData().TransverseRebarPart.CoverBarSize, extension.GetData().TransverseRebarPart.CoverSpacing);
			extension.GetStirrups().BarTopStirrups = CreateRebar(extension.GetData().TransverseRebarPart.MainBarSize, extension.GetData().TransverseRebarPart.MainSpacing);
			extension.GetStirrups().BarTransversal = CreateRebar(extension.GetData().TransverseRebarPart.SecondaryBarSize, extension.GetData().TransverseRebarPart.SecondarySpacing);
			extension.GetStirrups().HookBottomStirrups = CreateHook(extension.GetData().TransverseRebarPart.FirstAngle);
			extension.GetStirrups().HookTopStirrups = CreateHook(extension.GetData().TransverseRebarPart.SecondAngle);
			extension.GetStirrups().HookBarTransversal = CreateHook(extension.GetData().TransverseRebarPart.ThirdAngle);
			extension.GetStirrups().CheckedLeft = extension.GetData().TransverseRebarPart.IsActive;
			extension.GetStirrups().CheckedRight = extension.GetData().TransverseRebarPart.IsLocked;
			extension.GetStirrups().LengthLeft = extension.GetData().TransverseRebarPart.MinDiameter;
			extension.GetStirrups().LengthRight = extension.GetData().TransverseRebarPart.MaxDiameter;
			extension.GetStirrups().NumberBarBottomStirrups = extension.GetData().TransverseRebarPart.CountLimit;
			extension.GetStirrups().NumberBarTopStirrups = extension.GetData().TransverseRebarPart.SpacingLimit;
			extension.GetStirrups().DistanceBarTransversal = extension.GetData().TransverseRebarPart.SelectedDiameter;
			// The bottom part's selected bar size and spacing each supply a separate bar
			// definition, with BarSizeItem and SpacingItem as their spacing items.
			extension.GetMainBars().BarStirrup = CreateRebar(extension.GetData().BottomRebarPart.SelectedBarSize, extension.GetData().BottomRebarPart.BarSizeItem);
			extension.GetMainBars().BarTransversal = CreateRebar(extension.GetData().BottomRebarPart.SelectedSpacing, extension.GetData().BottomRebarPart.SpacingItem);
			extension.GetMainBars().HookStirrups = CreateHook(extension.GetData().BottomRebarPart.SelectedAngle);
			extension.GetMainBars().HookTransversal = CreateHook(extension.GetData().BottomRebarPart.SelectedLength);
			extension.GetMainBars().Cover = CreateCover(extension.GetData().BottomRebarPart.AlternateItem);
			extension.GetMainBars().DistanceLeft = extension.GetData().BottomRebarPart.MinCover;
			extension.GetMainBars().DistanceRight = extension.GetData().BottomRebarPart.MaxCover;
			extension.GetMainBars().DistanceStirrups = extension.GetData().BottomRebarPart.MinDepth;
			extension.GetMainBars().DistanceTransversal = extension.GetData().BottomRebarPart.MaxDepth;
			switch(extension.GetData().BottomRebarPart.Mode)
			{
				case BarStyle.Straight:
					extension.GetMainBars().Type = REX.API.Reinforcement.FootingCont.MainBarsType.Straight;
					break;
				case BarStyle.Alternate:
					extension.GetMainBars().Type = REX.API.Reinforcement.FootingCont.MainBarsType.Alternate;
					break;
				case BarStyle.Combined:
					extension.GetMainBars().Type = REX.API.Reinforcement.FootingCont.MainBarsType.Combine;
					break;
			}
		}
		/// <summary>
		/// Writes the dialog objects back into the extension data, in the reverse order of
		/// OnCreate, then recalculates each part and runs the base calculation with progress shown.
		/// </summary>
		public override void OnRun()
		{
			ExtensionHost extension = (ExtensionHost) ThisExtension;
			// Numeric fields and modes are copied directly; bars, hooks and covers are turned back
			// into library names by the Convert methods below.
			extension.GetData().LongitudinalRebarPart.IsActive = extension.GetDowels().Checked;
			extension.GetData().LongitudinalRebarPart.MaxDimension = extension.GetDowels().Space;
			extension.GetData().LongitudinalRebarPart.CoverLimit = extension.GetDowels().AnchorageLengthInFooting;
			extension.GetData().LongitudinalRebarPart.CoverTarget = extension.GetDowels().AnchorageLengthInWall;
			switch(extension.GetDowels().Type)
			{
				case REX.API.Reinforcement.FootingCont.DowelType.Straight:
					extension.GetData().LongitudinalRebarPart.Mode = BarArrangements.AnalysisMode.Straight;
					break;
				case REX.API.Reinforcement.FootingCont.DowelType.Combine:
					extension.GetData().LongitudinalRebarPart.Mode = BarArrangements.AnalysisMode.Combined;
					break;
			}
			extension.GetData().TransverseRebarPart.IsActive = extension.GetStirrups().CheckedLeft;
			extension.GetData().TransverseRebarPart.IsLocked = extension.GetStirrups().CheckedRight;
			extension.GetData().TransverseRebarPart.MinDiameter = extension.GetStirrups().LengthLeft;
			extension.GetData().TransverseRebarPart.MaxDiameter = extension.GetStirrups().LengthRight;
			extension.GetData().TransverseRebarPart.CountLimit = extension.GetStirrups().NumberBarBottomStirrups;
			extension.GetData().TransverseRebarPart.SpacingLimit = extension.GetStirrups().NumberBarTopStirrups;
			extension.GetData().TransverseRebarPart.SelectedDiameter = extension.GetStirrups().DistanceBarTransversal;
			extension.GetData().BottomRebarPart.MinCover = extension.GetMainBars().DistanceLeft;
			extension.GetData().BottomRebarPart.MaxCover = extension.GetMainBars().DistanceRight;
			extension.GetData().BottomRebarPart.MinDepth = extension.GetMainBars().DistanceStirrups;
			extension.GetData().BottomRebarPart.MaxDepth = extension.GetMainBars().DistanceTransversal;
			switch(extension.GetMainBars().Type)
			{
				case REX.API.Reinforcement.FootingCont.MainBarsType.Straight:
					extension.GetData().BottomRebarPart.Mode = BarStyle.Straight;
					break;
				case REX.API.Reinforcement.FootingCont.MainBarsType.Alternate:
					extension.GetData().BottomRebarPart.Mode = BarStyle.Alternate;
					break;
				case REX.API.Reinforcement.FootingCont.MainBarsType.Combine:
					extension.GetData().BottomRebarPart.Mode = BarStyle.Combined;
					break;
			}
			// Each ConvertBar call writes a resolved bar name and material name into the given
			// pair of label fields; a null bar leaves both unchanged.
			ConvertBar(extension.GetDowels().Bar, ref extension.GetData().LongitudinalRebarPart.BarSizeLabel, ref extension.GetData().LongitudinalRebarPart.SpacingLabel);
			ConvertBar(extension.GetStirrups().BarBottomStirrups, ref extension.GetData().TransverseRebarPart.CoverLabel, ref extension.GetData().TransverseRebarPart.UnitLabel);
			ConvertBar(extension.GetStirrups().BarTopStirrups, ref extension.GetData().TransverseRebarPart.BarSizeLabel, ref extension.GetData().TransverseRebarPart.SpacingLabel);
			ConvertBar(extension.GetStirrups().BarTransversal, ref extension.GetData().TransverseRebarPart.AngleLabel, ref extension.GetData().TransverseRebarPart.NoteLabel);
			ConvertBar(extension.GetMainBars().BarStirrup, ref extension.GetData().BottomRebarPart.BarSizeLabel, ref extension.GetData().BottomRebarPart.SpacingLabel);
			ConvertBar(extension.GetMainBars().BarTransversal, ref extension.GetData().BottomRebarPart.StyleLabel, ref extension.GetData().BottomRebarPart.OptionsLabel);
			ConvertHook(extension.GetDowels().HookBottom, ref extension.GetData().LongitudinalRebarPart.LengthLabel);
			ConvertHook(extension.GetDowels().HookTop, ref extension.GetData().LongitudinalRebarPart.AngleLabel);
			ConvertHook(extension.GetStirrups().HookBottomStirrups, ref extension.GetData().TransverseRebarPart.OptionsLabel);
			ConvertHook(extension.GetStirrups().HookBarTransversal, ref extension.GetData().TransverseRebarPart.TagLabel);
			ConvertHook(extension.GetStirrups().HookTopStirrups, ref extension.GetData().TransverseRebarPart.LengthLabel);
			ConvertHook(extension.GetMainBars().HookTransversal, ref extension.GetData().BottomRebarPart.NoteLabel);
			// The main-bar stirrup hook goes through ConvertStirrupHook, which updates the label
			// only for angles from a right angle up to a straight angle.
			ConvertStirrupHook(extension.GetMainBars().HookStirrups, ref extension.GetData().BottomRebarPart.LengthLabel);
			// Covers resolve to a stored spacing entry; when none matches, the distance is kept
			// and the entry, name and index are cleared.
			ConvertCover(extension.GetDowels().Cover, ref extension.GetData().LongitudinalRebarPart.SelectedLayoutSpacing, ref extension.GetData().LongitudinalRebarPart.MinDimension, ref extension.GetData().LongitudinalRebarPart.OptionsLabel, ref extension.GetData().LongitudinalRebarPart.SpacingCodeIndex);
			ConvertCover(extension.GetMainBars().Cover, ref extension.GetData().BottomRebarPart.AlternateItem, ref extension.GetData().BottomRebarPart.Spacing,
			                ref extension.GetData().BottomRebarPart.AlternateLabel, ref extension.GetData().BottomRebarPart.AlternateSpacing);
			// The contour width is synced before the part recalculations, which read the values
			// written above.
			SyncContourWidth();
			extension.GetData().GeometryPart.Recalculate();
			extension.GetData().TransverseRebarPart.Recalculate();
			extension.GetData().LongitudinalRebarPart.Recalculate();
			extension.GetData().BottomRebarPart.Recalculate();
			// showProgress is true only for the base run started from here, so the Execute paths,
			// which call base.OnRun directly, keep it false.
			showProgress = true;
			base.OnRun();
			showProgress = false;
		}
		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
		}
		public override FootingKind OnTypeFooting
		{
			get
			{
				return base.OnTypeFooting;
			}
		}
		public override void SyncContourWidth()
		{
			base.SyncContourWidth();
		}
		#endregion
		
		/// <summary>
		/// Counts created rebars and advances the progress bar by one step each time the count
		/// reaches totalSteps, then starts counting again. Example: with totalSteps at 12,
		/// creations 12 and 24 each step the bar once, and stepCounter ends at 2.
		/// </summary>
		private void OnRebarCreated(Autodesk.Revit.Elements.Rebar rebar)
		{
			ExtensionHost extension = (ExtensionHost) ThisExtension;
			rebarCounter++;
			// Equality is tested rather than >=, so if totalSteps is zero or negative the counter
			// never matches and no step is taken.
			if (rebarCounter == totalSteps)
			{
				rebarCounter = 0;
				stepCounter++;
				extension.System.SystemBase.Tools.Prograss.Step();
			}
		}
		/// <summary>
		/// Moves the progress position forward by the footings that received no step, so the bar
		/// ends at the footing count. Example: 5 footings with 3 steps taken adds 2 to the
		/// position.
		/// </summary>
		private void CompleteProgress()
		{
			if (stepCounter != footingData.FootingCount())
			{
				int remaining = footingData.FootingCount() - stepCounter;
				ExtensionHost extension = (ExtensionHost) ThisExtension;
				extension.System.SystemBase.Tools.Prograss.Position += remaining;
			}
			stepCounter = 0;
		}
		/// <summary>
		/// Shared cleanup for every Execute exit; CompleteProgress must run before
		/// footingData.Clear, because it reads the footing count.
		/// </summary>
		private void ResetAfterExecution()
		{
			CompleteProgress();
			rebarCalculator.Finish();
			footingData.Clear();
			ClearRebarLists();
		}
		/// <summary>
		/// Keeps only the entries that are Revit elements and returns whether LoadFootings accepted
		/// them.
		/// </summary>
		private bool CollectElements(System.Collections.Generic.List<System.Object> objects)
		{
			var elements = new System.Collections.Generic.List<Autodesk.Revit.Element>();
			for (int i = 0; i < objects.Count; i++)
			{
				var element = objects[i] as Autodesk.Revit.Element;
				if(element != null)
					elements.Add(element);
			}
			return LoadFootings(elements);
		}
		/// <summary>
		/// For each loaded footing, records its parameter state before any stored extension
		/// parameters are loaded from it, then applies all the recorded states together.
		/// </summary>
		private void LoadSelection(System.Collections.Generic.List<System.Object> selection)
		{
			var extension = (ExtensionHost) ThisExtension;
			if(CollectElements(selection))
			{
				// The array is sized from the footing count after loading, so each index lines up
				// with GetFooting(i).
				REXParameter.ParameterState[] states = new REXParameter.ParameterState[footingData.FootingCount()];
				for (int i = 0; i < footingData.FootingCount(); i++)
				{
					var element = footingData.GetFooting(i);
					states[i] = extension.Revit.Parameters.State(element);
					List<Autodesk.Revit.Element> hosts = new List<Autodesk.Revit.Element>();
					List<System.String> extensionIds = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref hosts);
					if( extensionIds.Contains(ThisApplication.Context2.Extension.Name) == true)
						extension.Revit.Parameters.LoadFromHost(element);
				}
				ApplyParameterStates(states);
			}
		}
		/// <summary>
		/// Gathers readable messages, calculation errors before data errors, and stops as soon as
		/// GetErrorMessage reports a stopping error, keeping that message as the last entry. With
		/// no errors at all the list holds the single entry "Error", so a failure always returns at
		/// least one message.
		/// </summary>
		private List<System.String> CollectErrors(ExtensionHost extension)
		{
			var dataErrors = footingData.GetErrors();
			var calculationErrors = rebarCalculator.GetErrors();
			List<System.String> messages = new List<System.String>();
			string message = "";
			for(int i = 0; i < calculationErrors.Count; i++)
			{
				message = "";
				var stop = extension.GetErrorMessage(calculationErrors[i], out message);
				messages.Add(message);
				if(stop == true)
					return messages;
			}
			for(int i = 0; i < dataErrors.Count; i++)
			{
				message = "";
				var stop = extension.GetErrorMessage(dataErrors[i], out message);
				messages.Add(message);
				if(stop == true)
					return messages;
			}
			if(messages.Count == 0)
				messages.Add("Error");
			return messages;
		}
		/// <summary>
		/// Converts a dialog bar back to a library bar type and writes its resolved name and
		/// material name. The material name is reset to empty first and stays empty when the
		/// resolved bar has no spacing or that spacing has no material.
		/// </summary>
		private void ConvertBar(Rebar bar, ref String barName, ref String materialName)
		{
			materialName = "";
			if(bar != null)
			{
				MaterialSteel steel = bar.MaterialBar as MaterialSteel;
				SteelMaterial material = new SteelMaterial();
				if(steel != null)
				{
					material.DampingRatio = steel.DampingRatio;
					material.MinimumTensileStress = steel.MinimumTensilStress;
					material.MinimumYieldStress = steel.MinimumYieldStress;
					material.SetName(steel.Name);
					material.SetPoissonRatio(steel.PoissonRatio);
					material.ReductionFactor = steel.ReductionFactor;
					material.ShearModulus = steel.ShearModulus;
					material.SetThermalExpansion(steel.ThermalExpansionCoeff);
					material.SetUnitWeight(steel.UnitWeight);
					material.YoungModulus = steel.YoungModulus;
				}
				else
					material = null;
				// The bend diameter fills all three values of the spacing item used for the
				// lookup.
				BarSpacingItem spacing = new BarSpacingItem(bar.BendDiameter, bar.BendDiameter, bar.BendDiameter, material);
				BarDiameterItem requested = new BarDiameterItem(bar.Name, bar.Diameter, spacing);
				BarDiameterItem found = RebarLibrary.ResolveBar(document, rebarCalculator.GetBarType(requested));
				if(found.SpacingCount() > 0)
				{
					BarSpacingItem foundSpacing = found.GetSpacing(0);
					if(null != foundSpacing.GetMaterial())
						materialName = foundSpacing.GetMaterial().GetName();
				}
				// An empty resolved name leaves the previous bar label in place.
				if(found.GetName() != "")
					barName = found.GetName();
			}
		}
		/// <summary>
		/// Resolves a hook by name, angle and length factor as a standard-style hook; the label
		/// changes only when a non-empty name comes back.
		/// </summary>
		private void ConvertHook(Hook hook, ref String hookName)
		{
			if(hook != null)
			{
				Angle requested = new Angle(hook.Name, hook.Angle, hook.LengthFactory);
				Angle found = RebarLibrary.ResolveHook(rebarCalculator.GetHookType(requested, RebarStyle.Standard));
				if(found.GetName() != "")
					hookName = found.GetName();
			}
		}
		/// <summary>
		/// Resolves the hook only when its angle lies from a right angle to a straight angle,
		/// inclusive within 1e-05 radians. Example: 2.094 (about 120 degrees) passes, 0.785 (45
		/// degrees) fails and leaves the label unchanged.
		/// </summary>
		private void ConvertStirrupHook(Hook hook, ref String hookName)
		{
			if(hook != null)
			{
				double rightAngle = 1.5707963267948966;
				double straightAngle = 3.141592653589793;
				if((rightAngle) < hook.Angle && hook.Angle < (straightAngle) || System.Math.Abs(rightAngle - hook.Angle) < 1e-05 || System.Math.Abs(straightAngle - hook.Angle) < 1e-05)
				{
					Angle requested = new Angle(hook.Name, hook.Angle, hook.LengthFactory);
					Angle found = RebarLibrary.ResolveHook(rebarCalculator.GetHookType(requested, RebarStyle.Standard));
					if(found.GetName() != "")
						hookName = found.GetName();
				}
			}
		}
		/// <summary>
		/// Looks up the cover by name among the stored spacing entries. A match copies its value,
		/// name and index; no match keeps the cover's own distance with a null entry, empty name
		/// and index -1. A null cover leaves all four outputs untouched.
		/// </summary>
		private void ConvertCover(Cover cover, ref DowelCustomValue coverValue, ref double distance, ref String coverName, ref int coverIndex)
		{
			if(cover != null)
			{
				DowelCustomValue found = ((ExtensionHost) ThisExtension).GetData().FindSpacing(cover.Name, -1);
				if(null != found)
				{
					coverValue = found;
					distance = found.Value;
					coverName = found.GetName();
					coverIndex = ((ExtensionHost) ThisExtension).GetData().IndexOfSpacing(found.GetName());
				}
				else
				{
					coverValue = null;
					distance = cover.Distance;
					coverName = "";
					coverIndex = -1;
				}
			}
		}
		/// <summary>
		/// Builds a dialog bar from a diameter item and a spacing item, returning null when either
		/// is missing. The bend diameter comes from the spacing item, and the material is copied
		/// into a MaterialSteel.
		/// </summary>
		private Rebar CreateRebar(BarDiameterItem diameterItem, BarSpacingItem spacingItem)
		{
			Rebar rebar = null;
			if(null != diameterItem && null != spacingItem)
			{
				SteelMaterial material = spacingItem.GetMaterial() as SteelMaterial;
				MaterialSteel steel = null;
				if(null != material)
				{
					steel = new MaterialSteel();
					steel.DampingRatio = material.DampingRatio;
					steel.MinimumTensilStress = material.MinimumTensileStress;
					steel.MinimumYieldStress = material.MinimumYieldStress;
					steel.PoissonRatio = material.GetPoissonRatio();
					steel.ReductionFactor = material.ReductionFactor;
					steel.ShearModulus = material.ShearModulus;
					steel.ThermalExpansionCoeff = material.GetThermalExpansion();
					steel.UnitWeight = material.GetUnitWeight();
					steel.YoungModulus = material.YoungModulus;
					steel.Name = material.GetName();
					// A material whose name equals the text from FormTypeMaterialNull gives the
					// bar no material, even though its properties were copied.
					if(material.GetName() == REX.DReinfFootingCont.Resources.Strings.Texts.FormTypeMaterialNull())
						steel = null;
				}
				Rebar newRebar = new Rebar();
				newRebar.Name = diameterItem.GetName();
				newRebar.Diameter = diameterItem.GetDiameter();
				newRebar.BendDiameter = spacingItem.GetBendDiameter();
				newRebar.MaterialBar = steel;
				rebar = newRebar;
			}
			return rebar;
		}
		/// <summary>
		/// Copies the name, angle and length factor into a new Hook, or returns null when there is
		/// no definition.
		/// </summary>
		private Hook CreateHook(Angle hookDefinition)
		{
			Hook hook = null;
			if(null != hookDefinition)
			{
				hook = new Hook();
				hook.Name = hookDefinition.GetName();
				hook.Angle = hookDefinition.GetAngle();
				hook.LengthFactory = hookDefinition.GetLengthFactor();
			}
			return hook;
		}
		/// <summary>
		/// Copies the name and value into a new Cover, or returns null when there is no value.
		/// </summary>
		private Cover CreateCover(DowelCustomValue coverValue)
		{
			Cover cover = null;
			if(null != coverValue)
			{
				cover = new Cover();
				cover.Name = coverValue.GetName();
				cover.Distance = coverValue.Value;
			}
			return cover;
		}
	}
}
