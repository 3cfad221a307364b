/*
 * Bridges Revit column elements and the column-reinforcement dialogs: it checks that selected
 * family instances are valid column hosts, builds a geometry summary for an element, and creates
 * rebar from element data or a template file. The shared hostManager carries the accepted hosts
 * from the IsOwner and CheckElements checks into the run, and every Execute path ends in
 * FinishExecution, which empties it. OnCreate copies ColumnData into the ColumnGeometry,
 * ColumnBars and ColumnStirrup dialog objects, and OnRun copies the dialog values back into
 * ColumnData before base.OnRun creates the bars. While rebar is being created, the RebarCreated
 * handler and UpdateProgress share two counters to advance the progress bar once per host.
 */
using System;

using REX.DReinfColumn;
using Autodesk.Revit;
using Autodesk.Revit.Creation;
using Autodesk.REX.Framework;
using Autodesk.REX.Common;
using REX.Common;
using System.Collections.Generic;
using Autodesk.Revit.Structural.Enums;
using REX.API.Reinforcement.Column;
using REX.Common.XmlHelpers;
using REX.API.Reinforcement;
using Autodesk.Revit.Elements;

using System.Windows.Forms;
using REX.DReinfColumn.Resources.Strings;
using REX.API;
using RebarColumn;
using RevitTemplates;
using ColumnCore;
using BarCountItems;
using BarLayers;
using BarPlacements;
using ColumnEntries;
using ElementFilters;
using RebarColumn2;

namespace ColumnRebar
{
	/// <summary>
	/// Class of the project
	/// </summary>
	internal class ColumnRebarExtension : RebarColumnExtension, ITemplateValidator
	{
		public ColumnRebarExtension(REXExtension Extension) : base(Extension)
		{
			DataSetIndex = 0;
			DataSetInitialIterationCount = 0;
			IsReinforcCreating = false;
		}
	
		/// <summary>
		/// Counts RebarCreated events for the host being reinforced; it returns to 0 each time it
		/// reaches totalBarCount, so it measures progress within one host.
		/// </summary>
		private int DataSetIndex = 0;
		/// <summary>
		/// Counts hosts whose full set of bars has been reported during a run; UpdateProgress reads
		/// it to add the steps still owed and then resets it to 0.
		/// </summary>
		private int DataSetInitialIterationCount = 0;

		public bool Compare(REXElementData data1, REXElementData data2)
		{
			DataGeometry dataGeometry1 = data1 as DataGeometry;
			DataGeometry dataGeometry2 = data2 as DataGeometry;

			// If either cast fails, that side is null, so two non-geometry inputs compare equal.
			// The result otherwise depends on how DataGeometry defines ==, which is reference
			// equality unless the type overloads it.
			return dataGeometry1 == dataGeometry2;
		}

		/// <summary>
		/// Returns null unless IsOwner accepts the element. IsOwner leaves the element in
		/// hostManager while the geometry is built, and this method clears hostManager again before
		/// it returns.
		/// </summary>
		public REXElementData GetElementData(Autodesk.Revit.Element revEl)
		{
			// Revit element is owner?
			if (IsOwner(revEl))
			{
				REXElementData result;

				// Get data geometry from Revit element that was selected.
				REX.DReinfColumn.DataGeometry dataGeometry = BuildDataGeometry();

				result = dataGeometry; // Need to return REXElementData type.

				string shortDescription = "";

				REXUnits Units = ThisExtension.Units;

				// Each dimension is converted into the section-dimension display unit with a
				// factor of 1.0, and FormatDisplayValue then formats the converted number for the
				// text.
				double pHeightUnit = Units.Display(dataGeometry.Depth, "UC_SectionDim", 1.0);
				double pWidthUnit = Units.Display(dataGeometry.Width, "UC_SectionDim", 1.0);
				double pRadiusUnit = Units.Display(dataGeometry.Radius, "UC_SectionDim", 1.0);
				double pDim_h1Unit = Units.Display(dataGeometry.UpperHeight, "UC_SectionDim", 1.0);
				double pDim_l1Unit = Units.Display(dataGeometry.LeftLength, "UC_SectionDim", 1.0);
				double pDim_l2Unit = Units.Display(dataGeometry.RightLength, "UC_SectionDim", 1.0);
				double pHeightUnit2 = Units.Display(dataGeometry.Height, "UC_SectionDim", 1.0);
				double pHeightBeamUnit = Units.Display(dataGeometry.H_beam, "UC_SectionDim", 1.0);
				double pHeightSlabUnit = Units.Display(dataGeometry.H_slab, "UC_SectionDim", 1.0);

				string pUnitName = Units.DisplayName(REXUnits.EnumUnits.Dimensions_SectionDim);
				int SectTypeUnit = dataGeometry.SectType;

				// The section type decides which dimensions are listed. Type 7 lists only r. Type
				// 3 lists h, b, h1 and l1. Type 4 adds l2 to those. Any other type lists h and b,
				// so a rectangle gives the lines "h = …" and "b = …".
				switch (SectTypeUnit)
				{
					case 7:
						shortDescription = shortDescription + "r = " + Units.FormatDisplayValue("UC_SectionDim", pRadiusUnit) + " " + pUnitName + "\n";
						break;
					case 3:
						shortDescription = shortDescription + "h = " + Units.FormatDisplayValue("UC_SectionDim", pHeightUnit) + " " + pUnitName + "\n";
						shortDescription = shortDescription + "b = " + Units.FormatDisplayValue("UC_SectionDim", pWidthUnit) + " " + pUnitName + "\n";
						shortDescription = shortDescription + "h1 = " + Units.FormatDisplayValue("UC_SectionDim", pDim_h1Unit) + " " + pUnitName + "\n";
						shortDescription = shortDescription + "l1 = " + Units.FormatDisplayValue("UC_SectionDim", pDim_l1Unit) + " " + pUnitName + "\n";
						break;
					case 4:
						shortDescription = shortDescription + "h = " + Units.FormatDisplayValue("UC_SectionDim", pHeightUnit) + " " + pUnitName + "\n";
						shortDescription = shortDescription + "b = " + Units.FormatDisplayValue("UC_SectionDim", pWidthUnit) + " " + pUnitName + "\n";
						shortDescription = shortDescription + "h1 = " + Units.FormatDisplayValue("UC_SectionDim", pDim_h1Unit) + " " + pUnitName + "\n";
						shortDescription = shortDescription + "l1 = " + Units.FormatDisplayValue("UC_SectionDim", pDim_l1Unit) + " " + pUnitName + "\n";
						shortDescription = shortDescription + "l2 = " + Units.FormatDisplayValue("UC_SectionDim", pDim_l2Unit) + " " + pUnitName + "\n";
						break;
					default:
						shortDescription = shortDescription + "h = " + Units.FormatDisplayValue("UC_SectionDim", pHeightUnit) + " " + pUnitName + "\n";
						shortDescription = shortDescription + "b = " + Units.FormatDisplayValue("UC_SectionDim", pWidthUnit) + " " + pUnitName + "\n";
						break;
				}

				// H, Hb and Hs are added for every section type. The last line has no trailing
				// newline, so the text does not end with an empty line.
				shortDescription = shortDescription + "H = " + Units.FormatDisplayValue("UC_SectionDim", pHeightUnit2) + " " + pUnitName + "\n";
				shortDescription = shortDescription + "Hb = " + Units.FormatDisplayValue("UC_SectionDim", pHeightBeamUnit) + " " + pUnitName + "\n";
				shortDescription = shortDescription + "Hs = " + Units.FormatDisplayValue("UC_SectionDim", pHeightSlabUnit) + " " + pUnitName;

				dataGeometry.SetShortDescription = shortDescription;

				// Empties hostManager so the element taken in by IsOwner does not carry over into
				// a later selection or run.
				hostManager.Clear();

				return result;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// Accepts only a FamilyInstance that passes IsColumnMaterial, is taken by hostManager and
		/// validates under the default filter. On success the element stays in hostManager for the
		/// caller to use, and on failure hostManager is left empty.
		/// </summary>
		public bool IsOwner(Autodesk.Revit.Element revEl)
		{
			// Check if selected element is correct Revit element of extension from collector
			Autodesk.Revit.Elements.FamilyInstance validElement = revEl as Autodesk.Revit.Elements.FamilyInstance;

			// Clearing first means the result depends only on this element and not on hosts kept
			// from an earlier call.
			hostManager.Clear();

			if (validElement != null && IsColumnMaterial(validElement))
			{
				if (hostManager.TryAdd(revEl))
				{
					if (hostManager.Validate(false, ElementFilterMode.Default))
					{
						// Revit element is owner, data object is valid
						return true;
					}
				}
			}

			hostManager.Clear();

			return false;
		}

		/// <summary>
		/// Each object is offered to hostManager and the result of TryAdd is ignored, so rejected
		/// items are skipped. The check passes when at least one item was accepted and the
		/// collected set validates. On success the accepted hosts stay in hostManager.
		/// </summary>
		public bool IsOwner(List<object> revituElements)
		{
			hostManager.Clear();

			for (int i = 0; i < revituElements.Count; i++)
			{
				Autodesk.Revit.Element elem = revituElements[i] as Autodesk.Revit.Element;
				hostManager.TryAdd(elem);
			}

			if (hostManager.Count() > 0)
			{
				if (hostManager.Validate(false, ElementFilterMode.Default))
				{
					// Revit element is owner, data object is valid
					return true;
				}
			}

			hostManager.Clear();

			return false;
		}


		public List<string> Execute(Autodesk.Revit.Element revEl, string templatePath)
		{
			// The cast gives null if ThisExtension is not a ColumnExtension; the code below uses
			// ex without checking for that.
			ColumnExtension ex = ThisExtension as ColumnExtension;

			if (IsOwner(revEl) == true)
			{
				// Rebar is created only when the reinforcement provider, seen as a FeatureGate,
				// reports it is available; otherwise control falls through to the warnings path.
				if (((FeatureGate)reinforcementProvider).IsAvailable() == true)
				{
					List<Autodesk.Revit.Element> names_ids = new List<Autodesk.Revit.Element>();
					List<string> input_type = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(revEl, ref names_ids);

					// Stored data is reloaded only from an element that already carries this
					// extension's id. It is applied through LoadElementData only when LoadFromHost
					// succeeds and the status is OK.
					if (input_type.Contains(ThisApplication.Context2.Extension.Name) == true)
					{
						// Inicjalizacja danych z wykorzystaniem modelu
						if (ex.Revit.Parameters.LoadFromHost(revEl) == true && ex.ColumnData.Status == REXExtensionData.OperationStatus.OperationStatusOK)
						{
							LoadElementData(revEl, ex);
						}
					}

					// LoadCount is reset before the template is read, whether or not element data
					// was loaded above.
					ex.ColumnData.LoadCount = 0;

					// Inicjalizacja danych z wykorzystaniem szablonu
					if ((ex.System.LoadFromFile(templatePath) != false && ex.ColumnData.Status != REXExtensionData.OperationStatus.OperationStatusNewExtension && ex.ColumnData.Status != REXExtensionData.OperationStatus.OperationStatusErrorData) || templatePath == "")
					{
						// Tworzenie zbrojenia, zwracanie ostrzeeen
						DataSetIndex = 0;

						// This point is reached when the template loads with a status other than
						// new or error, or when the path is empty. LoadFromFile is still evaluated
						// first for an empty path, because the empty-path test sits to the right
						// of the ||. The handler is attached only for the length of the run so
						// that progress counts only rebar created here.
						reinforcementProvider.RebarCreated += plugin_SegmentCountChanged;

						base.OnSetDialogs();
						// This calls the base class OnRun directly, so the copying of dialog
						// values into ColumnData in the OnRun override below is not part of this
						// call.
						base.OnRun();

						reinforcementProvider.RebarCreated -= plugin_SegmentCountChanged;

						// FinishExecution runs on the success path and the warning path, so the
						// progress bar, the provider, hostManager and the rebar lists are settled
						// either way.
						FinishExecution();

						return new List<string>();
					}
				}
			}

			// Zwracamy ostrzeenie
			List<string> result = GetWarnings(ex);
			// GetWarnings must run before FinishExecution, because it reads hostManager's entries
			// and FinishExecution clears hostManager.
			FinishExecution();
			return result;
		}

		public List<string> Execute(List<object> revituElements, string templatePath, bool draformDimensions)
		{
			ColumnExtension ex = ThisExtension as ColumnExtension;

			// Ownership is checked for the list as a whole, so the run can go ahead when only some
			// of the items are accepted hosts.
			if (IsOwner(revituElements) == true)
			{
				if (((FeatureGate)reinforcementProvider).IsAvailable() == true)
				{
					for (int i = 0; i < revituElements.Count; i++)
					{
						Autodesk.Revit.Element revEl = revituElements[i] as Autodesk.Revit.Element;

						List<Autodesk.Revit.Element> names_ids = new List<Autodesk.Revit.Element>();
						List<string> input_type = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(revEl, ref names_ids);

						if (input_type.Contains(ThisApplication.Context2.Extension.Name) == true)
						{
							// Inicjalizacja danych z wykorzystaniem modelu
							if (ex.Revit.Parameters.LoadFromHost(revEl) == true && ex.ColumnData.Status == REXExtensionData.OperationStatus.OperationStatusOK)
							{
								LoadElementData(revEl, ex);
							}
						}

						// LoadCount is reset after each element, so every element's load starts
						// from 0.
						ex.ColumnData.LoadCount = 0;
					}

					// Inicjalizacja danych z wykorzystaniem szablonu
					if ((ex.System.LoadFromFile(templatePath) != false && ex.ColumnData.Status != REXExtensionData.OperationStatus.OperationStatusNewExtension && ex.ColumnData.Status != REXExtensionData.OperationStatus.OperationStatusErrorData) || templatePath == "")
					{
						// Tworzenie zbrojenia, zwracanie ostrzeenie
						DataSetIndex = 0;

						// As in the single-element Execute, the template must load with an
						// acceptable status or the path must be empty. Stored data is reloaded for
						// each element before the one template is applied to them all.
						reinforcementProvider.RebarCreated += plugin_SegmentCountChanged;

						base.OnSetDialogs();
						base.OnRun();

						reinforcementProvider.RebarCreated -= plugin_SegmentCountChanged;

						FinishExecution();

						return new List<string>();
					}
				}
			}

			// Zwracamy ostrzeenie
			List<string> result = GetWarnings(ex);
			FinishExecution();
			return result;
		}

		public bool IsValidTemplate(REXElementData data, string templatePath)
		{
			ColumnExtension ex = ThisExtension as ColumnExtension;

			// Resetting LoadCount before the load matches the order used in Execute.
			ex.ColumnData.LoadCount = 0;

			// Inicjalizacja danych z wykorzystaniem szablonu
			if (ex.System.LoadFromFile(templatePath) != false && ex.ColumnData.Status == REXExtensionData.OperationStatus.OperationStatusOK)
			{
				// Czy jest dana geometrii
				if (!(ex.ColumnData.Section == (data as REX.DReinfColumn.DataGeometry)))
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				return false;
			}
		}

		#region Code of Extension

		// Metod wywoływana podczas tworzenia projektu
		public override void OnCreate()
		{
			ColumnExtension ex = ThisExtension as ColumnExtension;


			// With no selected elements nothing is loaded and no failure is reported; an empty
			// host list after a non-empty selection makes the creation fail.
			if (ex.SelectedElements.Count != 0)
			{
				LoadSelection(ex.SelectedElements);

				if (hostManager.Count() != 0)
				{
					// Inicjalizacja danych
					OnSetDialogs();

					// Pobranie z modelu danych geometrii - sekcja
					ex.ColumnGeometry.Width = ex.ColumnData.Section.Width;
					ex.ColumnGeometry.Height = ex.ColumnData.Section.Depth;
					ex.ColumnGeometry.Radius = ex.ColumnData.Section.Radius;
					ex.ColumnGeometry.Dim_h1 = ex.ColumnData.Section.UpperHeight;
					ex.ColumnGeometry.Dim_l1 = ex.ColumnData.Section.LeftLength;
					ex.ColumnGeometry.Dim_l2 = ex.ColumnData.Section.RightLength;

					// The beam and slab heights are copied into the geometry dialog together with
					// the section dimensions.
					ex.ColumnGeometry.HeightBeam = ex.ColumnData.Section.H_beam;
					ex.ColumnGeometry.HeightSlab = ex.ColumnData.Section.H_slab;

					// Pobranie z modelu danych zbrojenia - słup
					ex.ColumnBars.NumberBarWidth = (int)ex.ColumnData.Parameters.MinMainDiameter;
					// Each of these assignments has a reverse copy in OnRun; if one side is
					// changed, the other must change with it so values survive the round trip.
					ex.ColumnBars.NumberBarHeight = (int)ex.ColumnData.Parameters.MinLinkDiameter;
					ex.ColumnBars.NumberBarCirc = (int)ex.ColumnData.Parameters.MinSpacing;
					ex.ColumnBars.LengthDowel = ex.ColumnData.Parameters.MinLength;
					ex.ColumnBars.DowelDim1 = ex.ColumnData.Parameters.TopOffset;
					ex.ColumnBars.DowelDim2 = ex.ColumnData.Parameters.BarOffset;
					ex.ColumnBars.DowelDim3 = ex.ColumnData.Parameters.LinkDepth;

					// ToRebar returns null when the section or the element is missing, so the
					// dialog then shows no bar.
					ex.ColumnBars.BarDowel = ToRebar(ex.ColumnData.Parameters.SecondarySection, ex.ColumnData.Parameters.SecondaryElement);
					ex.ColumnBars.BarLongitudinal = ToRebar(ex.ColumnData.Parameters.MainSection, ex.ColumnData.Parameters.MainElement);

					ex.ColumnBars.HookDowelBottom = ToHook(ex.ColumnData.Parameters.SecondaryBar);
					ex.ColumnBars.HookDowelTop = ToHook(ex.ColumnData.Parameters.TertiaryBar);
					ex.ColumnBars.HookLongitudinalBottom = ToHook(ex.ColumnData.Parameters.MainBar);
					ex.ColumnBars.HookLongitudinalTop = ToHook(ex.ColumnData.Parameters.LinkBar);

					// The numeric codes 1 to 4 map to the dowel types, and OnRun maps them back
					// the same way. Any other code leaves ColumnBars.Type as it was.
					switch (ex.ColumnData.Parameters.ConfigMode)
					{
						case 3:
							ex.ColumnBars.Type = DowelType.Double;
							break;
						case 1:
							ex.ColumnBars.Type = DowelType.Left;
							break;
						case 2:
							ex.ColumnBars.Type = DowelType.Right;
							break;
						case 4:
							ex.ColumnBars.Type = DowelType.DoubleImpostWidth;
							break;
					}

					// Pobranie z modelu danych zbrojenia - strzemiona

					ex.ColumnStirrup.DistanceN = ex.ColumnData.Layout.LinkSpacing;
					// Stirrup spacing, gap, lap and length come from the layout fields, and OnRun
					// copies them back in the same pairs.
					ex.ColumnStirrup.DistanceT = ex.ColumnData.Layout.LinkGap;
					ex.ColumnStirrup.LapSplice = ex.ColumnData.Layout.EdgeOffset;
					ex.ColumnStirrup.LengthT = ex.ColumnData.Layout.Offset;

					ex.ColumnStirrup.Bar = ToRebar(ex.ColumnData.Layout.SectionItem, ex.ColumnData.Layout.SelectedElement);
					ex.ColumnStirrup.Hook = ToHook(ex.ColumnData.Layout.ActivePrimaryBar());
					ex.ColumnStirrup.Hook2 = ToHook(ex.ColumnData.Layout.ActiveSecondaryBar());
					ex.ColumnStirrup.Cover = ToCover(ex.ColumnData.Layout.Reference);
					ex.ColumnStirrup.StirDistrToBeam = ex.ColumnData.Layout.ShowLabels;

					ex.ColumnStirrup.Spiral = ex.ColumnData.Layout.IsRotated;


					// Codes 1, 2, 3 and 4 select stirrup shapes 135, 90, 135_90 and 90_135; OnRun
					// reverses this. An unknown code leaves TypeShape unchanged.
					switch (ex.ColumnData.Layout.PositionMode)
					{
						case 1:
							ex.ColumnStirrup.TypeShape = StirrupShape.RightAngle135;
							break;
						case 2:
							ex.ColumnStirrup.TypeShape = StirrupShape.RightAngle90;
							break;
						case 4:
							ex.ColumnStirrup.TypeShape = StirrupShape.RightAngle90_135;
							break;
						case 3:
							ex.ColumnStirrup.TypeShape = StirrupShape.RightAngle135_90;
							break;
					}

					// Codes 1, 2 and 3 select the equal, left-dependent and right-dependent
					// distributions; other codes leave TypeDistance unchanged.
					switch (ex.ColumnData.Layout.AnchorMode)
					{
						case 3:
							ex.ColumnStirrup.TypeDistance = DistributionType.RightDependent;
							break;
						case 2:
							ex.ColumnStirrup.TypeDistance = DistributionType.LeftDependent;
							break;
						case 1:
							ex.ColumnStirrup.TypeDistance = DistributionType.Equal;
							break;
					}

				}
				else
				{
					// Reached when the selection held elements but CheckElements accepted none of
					// them, so there is nothing to build.
					ex.SetCreateFail();
				}
			}

		}

		// Wykonanie projektu
		public override void OnRun()
		{
			// Copies the values edited in the dialogs back into ColumnData, resolves bar, hook and
			// cover names against the catalog, refreshes the data sections and only then creates
			// the rebar.
			ColumnExtension ex = ThisExtension as ColumnExtension;

			// Przekazanie wartoci ogólnych
			ex.ColumnData.Parameters.MinMainDiameter = ex.ColumnBars.NumberBarWidth;
			ex.ColumnData.Parameters.MinLinkDiameter = ex.ColumnBars.NumberBarHeight;
			ex.ColumnData.Parameters.MinSpacing = ex.ColumnBars.NumberBarCirc;
			ex.ColumnData.Parameters.MinLength = ex.ColumnBars.LengthDowel;
			ex.ColumnData.Parameters.TopOffset = ex.ColumnBars.DowelDim1;
			ex.ColumnData.Parameters.BarOffset = ex.ColumnBars.DowelDim2;
			ex.ColumnData.Parameters.LinkDepth = ex.ColumnBars.DowelDim3;

			// The inverse of the ConfigMode mapping in OnCreate: Double 3, Left 1, Right 2,
			// DoubleImpostWidth 4.
			switch (ex.ColumnBars.Type)
			{
				case DowelType.Double:
					ex.ColumnData.Parameters.ConfigMode = 3;
					break;
				case DowelType.Left:
					ex.ColumnData.Parameters.ConfigMode = 1;
					break;
				case DowelType.Right:
					ex.ColumnData.Parameters.ConfigMode = 2;
					break;
				case DowelType.DoubleImpostWidth:
					ex.ColumnData.Parameters.ConfigMode = 4;
					break;
			}

			

			ex.ColumnData.Layout.LinkSpacing = ex.ColumnStirrup.DistanceN;
			ex.ColumnData.Layout.LinkGap = ex.ColumnStirrup.DistanceT;
			ex.ColumnData.Layout.EdgeOffset = ex.ColumnStirrup.LapSplice;
			ex.ColumnData.Layout.Offset = ex.ColumnStirrup.LengthT;
			ex.ColumnData.Layout.ShowLabels = ex.ColumnStirrup.StirDistrToBeam;

			ex.ColumnData.Layout.IsRotated = ex.ColumnStirrup.Spiral;

			// The inverse of the PositionMode mapping in OnCreate; the shape and its code must
			// match in both places.
			switch (ex.ColumnStirrup.TypeShape)
			{
				case StirrupShape.RightAngle135:
					ex.ColumnData.Layout.PositionMode = 1;
					break;
				case StirrupShape.RightAngle90:
					ex.ColumnData.Layout.PositionMode = 2;
					break;
				case StirrupShape.RightAngle90_135:
					ex.ColumnData.Layout.PositionMode = 4;
					break;
				case StirrupShape.RightAngle135_90:
					ex.ColumnData.Layout.PositionMode = 3;
					break;
			}

			switch (ex.ColumnStirrup.TypeDistance)
			{
				case DistributionType.RightDependent:
					ex.ColumnData.Layout.AnchorMode = 3;
					break;
				case DistributionType.LeftDependent:
					ex.ColumnData.Layout.AnchorMode = 2;
					break;
				case DistributionType.Equal:
					ex.ColumnData.Layout.AnchorMode = 1;
					break;
			}

			// Głowne zbrojenie podłużne słupa
			SetBarNames(ex.ColumnBars.BarLongitudinal, ref ex.ColumnData.Parameters.MainSectionName, ref ex.ColumnData.Parameters.MainElementName);

			// Główne zbrojenie szpilek
			SetBarNames(ex.ColumnBars.BarDowel, ref ex.ColumnData.Parameters.SecondarySectionName, ref ex.ColumnData.Parameters.SecondaryElementName);

			// Zbrojenie podłużne strzemion
			SetBarNames(ex.ColumnStirrup.Bar, ref ex.ColumnData.Layout.SectionName, ref ex.ColumnData.Layout.ElementName);

			// Each hook name is replaced only when the hook exists and the catalog returns a
			// non-empty name; otherwise the stored name is kept.
			SetHookName(ex.ColumnBars.HookDowelBottom, ref ex.ColumnData.Parameters.LinkName);
			SetHookName(ex.ColumnBars.HookDowelTop, ref ex.ColumnData.Parameters.QuaternaryGroup);
			SetHookName(ex.ColumnBars.HookLongitudinalBottom, ref ex.ColumnData.Parameters.MainBarGroup);
			SetHookName(ex.ColumnBars.HookLongitudinalTop, ref ex.ColumnData.Parameters.TertiaryGroup);

			// A 135_90 stirrup writes its two hooks to SecondaryName and BottomName without
			// checking the angle. Every other shape writes to PrimaryName and TopName through
			// SetStirrupHookName, which accepts only hooks from 90° to 180°.
			if (ex.ColumnStirrup.TypeShape == StirrupShape.RightAngle135_90)
			{
				SetHookName(ex.ColumnStirrup.Hook, ref ex.ColumnData.Layout.SecondaryName);
				SetHookName(ex.ColumnStirrup.Hook2, ref ex.ColumnData.Layout.BottomName);
			}
			else
			{
				SetStirrupHookName(ex.ColumnStirrup.Hook, ref ex.ColumnData.Layout.PrimaryName);
				SetStirrupHookName(ex.ColumnStirrup.Hook2, ref ex.ColumnData.Layout.TopName);
			}

			// SetCover leaves all four layout fields unchanged when no cover was chosen.
			SetCover(ex.ColumnStirrup.Cover, ref ex.ColumnData.Layout.Reference, ref ex.ColumnData.Layout.ClearDistance, ref ex.ColumnData.Layout.ReferenceName, ref ex.ColumnData.Layout.ReferenceIndex);

			// HasExtendedFlag decides which of the two settings loaders runs before the data is
			// refreshed.
			if (ex.ColumnData.HasExtendedFlag)
			{
				LoadSettingsFromRobot();
			}
			else
			{
				LoadRobotSettings();
			}

			// The geometry, parameters and layout are refreshed after every field has been
			// written, so each sees the final values.
			ex.ColumnData.Geometry.Refresh();
			ex.ColumnData.Parameters.Refresh();
			ex.ColumnData.Layout.Refresh();

			// IsReinforcCreating is true only while base.OnRun creates the bars, which marks that
			// window for code that checks the flag.
			IsReinforcCreating = true;
			base.OnRun();
			IsReinforcCreating = false;
		}

		// Czyszczenie ksztatu obiektu
		public override bool OnClear()
		{
			return base.OnClear();
		}

		public override bool OnDataLoaded(bool reloaded)
		{
			// Always returns false, whatever the reloaded argument is.
			return false;
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
		}

		public override void ValidateSelection()
		{
			
		}

		#endregion

		/// <summary>
		/// Called once for each rebar the provider creates. After totalBarCount events one host
		/// counts as finished and the progress bar moves one step. With totalBarCount 12, the 12th
		/// event resets DataSetIndex to 0 and adds 1 to DataSetInitialIterationCount. If
		/// totalBarCount is 0, the index never matches and no step is taken.
		/// </summary>
		private void plugin_SegmentCountChanged(Autodesk.Revit.Elements.Rebar rebar)
		{
			ColumnExtension ex = ThisExtension as ColumnExtension;

			DataSetIndex++;

			int dataSetCount = totalBarCount;

			if (DataSetIndex == dataSetCount)
			{
				DataSetIndex = 0;
				DataSetInitialIterationCount++;
				ex.System.SystemBase.Tools.Prograss.Step();
			}
		}

		private void UpdateProgress()
		// Status postpu
		{
			// Adds the steps for hosts that the event handler did not step. With 5 hosts and 3
			// steps already taken, pStep is 2 and the position moves forward by 2.
			if (DataSetInitialIterationCount != hostManager.Count())
			{
				int pStep = (hostManager.Count() - DataSetInitialIterationCount);
				ColumnExtension ex = ThisExtension as ColumnExtension;

				ex.System.SystemBase.Tools.Prograss.Position += pStep;
			}

			// Reset here so the next run counts its hosts from zero.
			DataSetInitialIterationCount = 0;
		}

		private void FinishExecution()
		{
			// The progress update comes first because it needs hostManager.Count(), which the
			// Clear below sets back to zero.
			UpdateProgress();

			// Przywrócenie wyprunego eleentu
			reinforcementProvider.Restore();

			hostManager.Clear();

			base.ClearRebarLists();
		}

		/// <summary>
		/// Metoda sprawdza czy odpowiednie elementy to Revit istniej w zaznaczeniu. Jeli prweryfikacja jest pozytywna to informacje Revit s zapisywane w modelu danych.
		/// </summary>
		/// <param name="elements">Elementy modelu Revit</param>
		/// <returns></returns>
		private bool CheckElements(List<object> elements)
		{
			// hostManager is not cleared here, so accepted instances are added to whatever it
			// already holds.
			List<Autodesk.Revit.Elements.FamilyInstance> list_revit = new List<Autodesk.Revit.Elements.FamilyInstance>();
			// Pobranie elementw modelu Revit przeznaczonych dla tego rozszerzenia
			for (int i = 0; i < elements.Count; i++)
			{
				Autodesk.Revit.Elements.FamilyInstance familyInst = elements[i] as Autodesk.Revit.Elements.FamilyInstance;
				if (familyInst != null)
				{
					list_revit.Add(familyInst);
				}
			}

			if (list_revit.Count != 0)
			{
				for (int i = 0; i <= (list_revit.Count) - 1; i++)
				{
					if (IsColumnMaterial(list_revit[i]))
					{
						// Only family instances that pass IsColumnMaterial become hosts; the
						// others are skipped without a message.
						hostManager.TryAdd(list_revit[i]);
					}
				}

				ElementFilterMode filterMode = ElementFilterMode.Default;

				if (hostManager.Count() != 0)
				{
					// Because of &&, the provider's availability is checked only when validation
					// passes. The entries from both sources are reported whether or not the check
					// succeeds.
					bool ok = hostManager.Validate(false, filterMode) && ((FeatureGate)reinforcementProvider).IsAvailable();
					((ColumnExtension)ThisExtension).ReportEntries(hostManager.GetEntries());
					((ColumnExtension)ThisExtension).ReportEntries(reinforcementProvider.GetEntries());
					return ok;
				}
				else
				{
					((ColumnExtension)ThisExtension).ReportError(Texts.ErrorElement, REXErrorLevel.WarningLevel);
					// Instances were selected, but none passed the column material test.
					return false;
				}
			}
			else
			{
				((ColumnExtension)ThisExtension).ReportError(Texts.ErrorSelectType, REXErrorLevel.WarningLevel);
				// The selection held no family instances at all.
				return false;
			}
		}


		private void LoadSelection(List<object> obj)
		{

			// If CheckElements rejects the selection, hostManager may stay empty, and OnCreate
			// then reports the failure.
			ColumnExtension ex = ThisExtension as ColumnExtension;
			if (CheckElements(obj))
			{
				// The state of each host's parameters is recorded before LoadFromHost, so
				// ProcessParameters sees what existed before the data was loaded.
				REXParameter.ParameterState[] alreadyExist = new REXParameter.ParameterState[hostManager.Count()];

				for (int i = 0; i < hostManager.Count(); i++)
				{
					Autodesk.Revit.Element elem = hostManager.GetElement(i);

					alreadyExist[i] = ex.Revit.Parameters.State(elem);

					// Inicjalizacja danych z wykorzystaniem modelu
					List<Autodesk.Revit.Element> names_ids = new List<Autodesk.Revit.Element>();
					List<string> input_type = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(elem, ref names_ids);

					if (input_type.Contains(ThisApplication.Context2.Extension.Name) == true)
					{
						// Inicjalizacja danych z wykorzystaniem modelu
						if (ex.Revit.Parameters.LoadFromHost(elem) == true || ex.ColumnData.Status != REXExtensionData.OperationStatus.OperationStatusNewExtension)
						{
							REXExtensionData.OperationStatus OperationStatus = ex.ColumnData.Status;
						}

					}
				}
				ProcessParameters(alreadyExist);
			}
		}


		/// <summary>
		/// Ostrzeenia pocztkowe - zawieraj informacj nie zdefiniowanych blokujcych zmiennych (np. dyamentrw)
		/// </summary>
		/// <returns></returns>
		private List<string> GetWarnings(ColumnExtension ex)
		{
			// Provider entries are checked before host entries. Each entry's message is added,
			// even if it is empty, and the list is returned at the first blocking entry with that
			// entry's message last. With no entries at all, the result is the single message
			// "Error".
			List<ExtensionEntry> chosenModels = hostManager.GetEntries();
			List<ExtensionEntry> legoModels = reinforcementProvider.GetEntries();
			List<string> messages = new List<string>();

			for (int i = 0; i < legoModels.Count; i++)
			{
				string mess = "";
				bool break_ = ex.IsBlockingStatus(legoModels[i], out mess);
				messages.Add(mess);

				if (break_ == true)
				{
					return messages;
				}
			}

			for (int i = 0; i < chosenModels.Count; i++)
			{
				string mess = "";
				bool break_ = ex.IsBlockingStatus(chosenModels[i], out mess);
				messages.Add(mess);

				if (break_ == true)
				{
					return messages;
				}
			}

			if (messages.Count == 0)
			{
				messages.Add("Error");
			}

			return messages;
		}


		private void SetBarNames(REX.API.Reinforcement.Rebar rebar, ref string barName, ref string materialName)
		{
			// materialName is always reset. barName is changed only when a rebar is given and the
			// catalog returns a non-empty bar type name.
			materialName = "";
			if (rebar != null)
			{
				REX.API.MaterialSteel steel = rebar.MaterialBar as REX.API.MaterialSteel;

				SteelMaterialData materialData;

				if (steel != null)
				{
					materialData = new SteelMaterialData();

					materialData.DampingRatio = steel.DampingRatio;
					materialData.MinimumTensileStress = steel.MinimumTensilStress;
					materialData.MinimumYieldStress = steel.MinimumYieldStress;
					materialData.SetName(((REX.API.Material)steel).Name);
					materialData.SetPoissonRatio(((REX.API.Material)steel).PoissonRatio);
					materialData.ReductionFactor = steel.ReductionFactor;
					materialData.ShearModulus = steel.ShearModulus;
					materialData.SetThermalExpansionCoeff(((REX.API.Material)steel).ThermalExpansionCoeff);
					materialData.SetUnitWeight(((REX.API.Material)steel).UnitWeight);
					materialData.YoungModulus = steel.YoungModulus;
				}
				else
				{
					materialData = null;
				}

				// The rebar's single bend diameter fills all three values of the placement, and
				// its steel properties are copied into the material data used to look up the
				// catalog bar type.
				BarPlacement placement = new BarPlacement(rebar.BendDiameter, rebar.BendDiameter, rebar.BendDiameter, materialData);

				LayerGroup barType = new LayerGroup(rebar.Name, rebar.Diameter, placement);

				// The catalog type is found from the bar name, the diameter and the placement; its
				// first placement, if any, supplies the material name.
				LayerGroup catalogBarType = RebarCatalog.GetBarType(document, reinforcementProvider.FindBarType(barType));

				if (catalogBarType.PlacementCount() > 0)
				{
					BarPlacement firstPlacement = catalogBarType.GetPlacement(0);

					if (null != firstPlacement.GetMaterial())
					{
						materialName = firstPlacement.GetMaterial().GetName();
					}
				}

				if (catalogBarType.GetName() != "")
				{
					barName = catalogBarType.GetName();
				}
			}
		}

		private void SetHookName(REX.API.Reinforcement.Hook hook, ref string hookName)
		{

			if (hook != null)
			{
				// The hook's name, angle and length factor identify the standard-style catalog
				// hook whose name is written back.
				BarItem hookItem = new BarItem(hook.Name, hook.Angle, hook.LengthFactory);

				BarItem catalogHook = RebarCatalog.GetHook(reinforcementProvider.FindHookType(hookItem, RebarStyle.Standard));

				if (catalogHook.GetName() != "")
				{
					hookName = catalogHook.GetName();
				}
			}
		}

		private void SetStirrupHookName(REX.API.Reinforcement.Hook hook, ref string hookName)
		{

			if (hook != null)
			{
				double pi_half = Math.PI / 2;
				double pi_whole = Math.PI;

				// Accepts angles from π/2 to π radians, with the ends matched within 1e-5. A 135°
				// hook (about 2.356 rad) and a 180° hook pass. A 45° hook (about 0.785 rad) is
				// skipped and the stored name is kept.
				if (pi_half < hook.Angle && hook.Angle < pi_whole || Math.Abs(pi_half - hook.Angle) < 0.00001 || Math.Abs(pi_whole - hook.Angle) < 0.00001)
				{
					// Pobranie parametrów haka
					BarItem hookItem = new BarItem(hook.Name, hook.Angle, hook.LengthFactory);

					BarItem catalogHook = RebarCatalog.GetHook(reinforcementProvider.FindHookType(hookItem, RebarStyle.Standard));

					if (catalogHook.GetName() != "")
					{
						hookName = catalogHook.GetName();
					}
				}
			}
		}

		private void SetCover(REX.API.Reinforcement.Cover cover, ref CoverData coverData, ref double distance, ref string coverName, ref int coverIndex)
		{
			if (cover != null)
			{
				// The cover is looked up by name, passing -1 to GetReferenceElement. When it is
				// found, its distance, name and index by name are stored.
				CoverData found = (ThisExtension as ColumnExtension).ColumnData.GetReferenceElement(cover.Name, -1);

				if (null != found)
				{
					coverData = found;
					distance = found.Distance;
					coverName = found.GetName();
					coverIndex = (ThisExtension as ColumnExtension).ColumnData.FindElementIndex(found.GetName());
				}
				else
				{
					// With no matching element, the cover's own distance is kept but the
					// reference, name and index are cleared, and an index of -1 marks that nothing
					// was matched.
					coverData = null;
					distance = cover.Distance;
					coverName = "";
					coverIndex = -1;
				}
			}
		}

		private REX.API.Reinforcement.Rebar ToRebar(LayerGroup barType, BarPlacement placement)
		{
			// Returns null unless both the section and the placement are present.
			REX.API.Reinforcement.Rebar rebar = null;

			if (null != barType && null != placement)
			{
				SteelMaterialData materialData = placement.GetMaterial() as SteelMaterialData;

				REX.API.MaterialSteel steel = null;

				if (null != materialData)
				{
					steel = new REX.API.MaterialSteel();
					steel.DampingRatio = materialData.DampingRatio;
					steel.MinimumTensilStress = materialData.MinimumTensileStress;
					steel.MinimumYieldStress = materialData.MinimumYieldStress;
					((REX.API.Material)steel).PoissonRatio = materialData.GetPoissonRatio();
					steel.ReductionFactor = materialData.ReductionFactor;
					steel.ShearModulus = materialData.ShearModulus;
					((REX.API.Material)steel).ThermalExpansionCoeff = materialData.GetThermalExpansionCoeff();
					((REX.API.Material)steel).UnitWeight = materialData.GetUnitWeight();
					steel.YoungModulus = materialData.YoungModulus;
					((REX.API.Material)steel).Name = materialData.GetName();

					// Material data whose name equals the Texts.FormTypeMaterialNull text is
					// treated as no material, and the bar gets a null MaterialBar.
					if (materialData.GetName() == Texts.FormTypeMaterialNull)
					{
						steel = null;
					}
				}


				// The diameter comes from the section and the bend diameter from the placement.
				rebar = new REX.API.Reinforcement.Rebar();
				rebar.Name = barType.GetName();
				rebar.Diameter = barType.GetDiameter();
				rebar.BendDiameter = placement.GetBendDiameter();
				rebar.MaterialBar = steel;
			}

			return rebar;
		}

		private REX.API.Reinforcement.Hook ToHook(BarItem hookItem)
		{

			// A null catalog hook gives a null hook, which later leaves the stored hook names
			// unchanged.
			REX.API.Reinforcement.Hook hook = null;
			if ((null != hookItem))
			{
				hook = new REX.API.Reinforcement.Hook();
				hook.Name = hookItem.GetName();
				hook.Angle = hookItem.GetAngle();
				hook.LengthFactory = hookItem.GetLengthFactor();

			}
			return hook;
		}

		private REX.API.Reinforcement.Cover ToCover(CoverData coverData)
		{
			// A null CoverData gives a null cover, so SetCover later makes no change.
			REX.API.Reinforcement.Cover cover = null;
			if ((null != coverData))
			{
				cover = new REX.API.Reinforcement.Cover();
				cover.Name = coverData.GetName();
				cover.Distance = coverData.Distance;
			}
			return cover;
		}

	}
}
