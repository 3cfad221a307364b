using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Autodesk.Revit;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Symbols;
using Autodesk.Revit.Elements;
using REX.Common;
using RexErrors;
using RebarBars;
using RebarAnchors;
using RebarFields;
using RebarSpecs;
using RebarHooks;
using RebarData2;
using RebarLibrary;
using Materials;
using AttributeFields;
using Errors2;
using App.Geometry;
using App.States;

namespace RebarPlacement {
	using Element = Autodesk.Revit.Element;
	using Rebar = Autodesk.Revit.Elements.Rebar;
	internal class RebarBuilder : REXExtensionObject {

		/// <summary>
		/// Filled by LoadTypeLibrary when a required type category is missing. GetIssues hands out
		/// this same list rather than a copy, so a caller holding it sees later additions and also
		/// sees it emptied by Initialize.
		/// </summary>
		protected List<RexException> Issues;
		
		/// <summary>
		/// Specs registered by AddRebarSpec. The index each call returns is the only handle
		/// PlaceLinearRebar and PlaceRebarArray accept, so clearing or reordering this list
		/// invalidates every index already given out.
		/// </summary>
		private List<RebarBarInfo> rebarSpecs;
		private List<RebarBarInfo> deferredSpecs;
		/// <summary>
		/// Specs registered by AddPathRebarSpec, numbered independently of rebarSpecs. An index
		/// from one list does not address the other, and only the PlacePath* methods read this one.
		/// </summary>
		private List<RebarBarInfo> pathSpecs;
		/// <summary>
		/// Besides IsSamePoint, FindOrCreateBarType uses the same 0.005 bound to compare bar
		/// diameters and bend diameters. Points that differ by less than this on every axis are
		/// treated as one point, and their segment is dropped.
		/// </summary>
		private const double GeometryTolerance = 0.005; // точность геометрии - используется при проверке X, Y, Z на равенство в функции IsSamePoint
		/// <summary>
		/// In FindOrCreateBarType a stored bend or hook-bend diameter equal to bar diameter × 1.5
		/// marks a type still holding its default. For example, a 0.02 bar matches a stored 0.03.
		/// </summary>
		private const double BendDiameterFactor = 1.5; // коэффициент, который используется при проверке диаметров стержней, выбор и/или добавление нового типоразмера в семейство типов арматурных стержней

		/// <summary>
		/// Caches loaded from the active document by LoadTypeLibrary and extended when types or
		/// materials are created here. The name-uniqueness helpers and the FindOrCreate* searches
		/// look only at these lists, not at the document itself.
		/// </summary>
		protected List<Autodesk.Revit.Symbols.RebarBarType> BarTypes;
		protected List<Autodesk.Revit.Symbols.RebarHookType> HookTypes;
		protected List<Autodesk.Revit.Symbols.RebarShape> Shapes;
		protected List<Autodesk.Revit.Elements.MaterialSteel> SteelMaterials;
		protected List<Autodesk.Revit.Elements.Rebar> PlacedRebars;
		protected List<Autodesk.Revit.Elements.AreaReinforcement> AreaReinforcements;
		
		/// <summary>
		/// Taken once in the constructor from the extension's command data. CreationApplication
		/// builds the lines and arcs, and CreationDocument creates the rebar and area reinforcement
		/// elements.
		/// </summary>
		protected Document ActiveDocument;
		protected ExternalCommandData CommandData;
	    protected Autodesk.Revit.Creation.Application CreationApplication;
	    protected Autodesk.Revit.Creation.Document CreationDocument;

		/// <summary>
		/// Allocates every list, so the null checks in ResetLists and the Clear* methods only
		/// matter if a subclass replaces a list with null. The Revit handles are read once here and
		/// are not refreshed if the active document changes later.
		/// </summary>
		public RebarBuilder(REXExtension Extension)
			: base(Extension) {
				rebarSpecs = new List<RebarBarInfo>();
				deferredSpecs = new List<RebarBarInfo>();
				pathSpecs = new List<RebarBarInfo>();
				Shapes = new List<RebarShape>();
				BarTypes = new List<RebarBarType>();
				HookTypes = new List<RebarHookType>();
				SteelMaterials = new List<MaterialSteel>();
				PlacedRebars = new List<Rebar>();
				AreaReinforcements = new List<AreaReinforcement>();
				CommandData = Extension.Revit.CommandData();
	            CreationApplication = CommandData.Application.Create;
	            ActiveDocument = CommandData.Application.ActiveDocument;
	            CreationDocument = CommandData.Application.ActiveDocument.Create;
				Issues = new List<RexException>();
		}

		/// <summary>
		/// Clears all cached state and reloads the type lists. The result is false whenever
		/// LoadTypeLibrary records an issue. IsAvailable returns true here, so the load step runs
		/// on every call.
		/// </summary>
		public bool Initialize() {
			ResetLists();
			return IsAvailable() && LoadTypeLibrary();
		}
		
		/// <summary>
		/// Clears every list, including the issue list and all registered specs, so indices from
		/// earlier AddRebarSpec calls stop being valid. It is virtual so a derived builder can
		/// reset its own state too.
		/// </summary>
		public virtual void ResetLists() {
			if(Issues != null)
				Issues.Clear();			
			if(PlacedRebars != null)
				PlacedRebars.Clear();
			if(AreaReinforcements != null)
				AreaReinforcements.Clear();			
			if(rebarSpecs != null)
				rebarSpecs.Clear();
			if(deferredSpecs != null)
				deferredSpecs.Clear();
			if(pathSpecs != null)
				pathSpecs.Clear();
			if(BarTypes != null)
				BarTypes.Clear();
			if(Shapes != null)
				Shapes.Clear();
			if(HookTypes != null)
				HookTypes.Clear();
			if(SteelMaterials != null)
				SteelMaterials.Clear();
		}

	    /// <summary>
	    /// Reads catalog data from a document bar type, then ScaleBarType converts the diameter and
	    /// each item's bend diameters and material from internal to interface units. It returns
	    /// null for a null type or when the helper returns null.
	    /// </summary>
	    public RebarSpec ConvertBarType(RebarBarType a) {
			if (null != a) {
	    	    RebarSpec set = RebarCatalogHelper.ReadRebarBarData(a);
				if ((RebarSpec)null != set) {
					ScaleBarType(set);
					return set;
				}
			}
			return null;
		}
		
		/// <summary>
		/// The hook angle read from the document is converted with BaseAngle. This is the inverse
		/// of the InterfaceAngle conversion that FindOrCreateHookType applies before comparing
		/// hooks.
		/// </summary>
		public RebarHook ConvertHookType(RebarHookType a) {
			if (null != a) {
	    	    RebarHook hook = RebarCatalogHelper.ReadRebarHookData(a);
				if ((RebarHook)null != hook) {
					hook.SetAngle(
						RebarCatalogHelper.BaseAngle(
							ThisContext,
							hook.GetAngle()));
					return hook;
				}
			}
			return null;
		}
		
		/// <summary>
		/// The helper result is cast with as, so a result that is not MaterialData2 gives null, the
		/// same as a null bar type. Successful results are converted to interface units by
		/// ScaleMaterial.
		/// </summary>
		public MaterialData2 ConvertMaterialType(RebarBarType a) {
			if (null != a) {
    	    	MaterialData2 material = 
					RebarCatalogHelper.ReadMaterialData(ActiveDocument, a)
						as MaterialData2;
				if ((MaterialData2)null != material) {
					ScaleMaterial(material);
					return material;
				}
			}
			return null;
		}
		
		// Get list of issues
		public List<RexException> GetIssues() {
			// Returns the live list, not a copy.
			return Issues;
		}

		/// <summary>
		/// Entry point that allows creation: when no standard hook type matches,
		/// FindOrCreateHookType may add a new one. A null hook description returns null without
		/// searching.
		/// </summary>
		public RebarHookType ResolveHookType(RebarHook a, Autodesk.Revit.Structural.Enums.RebarStyle b) {
			if ((RebarHook)null != a)
				return FindOrCreateHookType(a, b, true);
			return null;
		}

		/// <summary>
		/// Requires at least one item because FindOrCreateBarType reads GetItem(0) for bend
		/// diameters and material. With creation allowed, a missing match adds a new bar type to
		/// the document and to BarTypes.
		/// </summary>
		public RebarBarType ResolveBarType(RebarSpec a) {
			if ((RebarSpec)null != a && a.GetItemCount() >= 1)
				return FindOrCreateBarType(a, true);
			return null;
		}

		/// <summary>
		/// Finds or creates the steel material, then assigns it to the bar type. If the assignment
		/// reports failure the result is null, although a material created by this call stays in
		/// SteelMaterials and in the document.
		/// </summary>
		public MaterialSteel ResolveMaterial(RebarBarType a, MaterialData2 b) {
			if ((MaterialData2)null != b && null != a) {
				MaterialSteel material = FindOrCreateMaterial(b, true);
				if (RebarCatalogHelper.SetElementMaterial(a, material))
					return material;
			}
			return null;
		}

		// Get materials array
		public ReadOnlyCollection<MaterialSteel> GetSteelMaterials() {
			// The ReadOnlyCollection wraps the live list, so materials created later appear
			// through a collection obtained earlier. GetBarTypes behaves the same way.
			return new ReadOnlyCollection<MaterialSteel>(SteelMaterials);
		}

		// Get rebar types array
		public ReadOnlyCollection<RebarBarType> GetBarTypes() {
			return new ReadOnlyCollection<RebarBarType>(BarTypes);
		}
		
		// Get rebar hooks array
		public ReadOnlyCollection<RebarHookType> GetStandardHookTypes() {
			// Unlike the other getters, this builds a new filtered snapshot, so hook types created
			// afterwards are not in it. Only hooks whose GetHookStyle is Standard pass, and
			// FindOrCreateHookType matches against this subset only.
			List<RebarHookType> hooks = new List<RebarHookType>();
			foreach (RebarHookType item in HookTypes) {
				if (GetHookStyle(item) == Autodesk.Revit.Structural.Enums.RebarStyle.Standard)
					hooks.Add(item);
			}
			return new ReadOnlyCollection<RebarHookType>(hooks);
		}

		public RebarBarType GetBarTypeAt(int a) {
			// An index outside the list gives null instead of an exception.
			if (BarTypes.Count > a && a >= 0)
				return BarTypes[a];
			return null;
		}

		public RebarBarType FindBarType(RebarSpec a) {
			// Search-only lookup (addNew false). Unlike ResolveBarType it does not check the item
			// count, so a spec with no items reaches GetItem(0) inside FindOrCreateBarType.
			if ((RebarSpec)null != a)
				return FindOrCreateBarType(a, false);
			return null;
		}
		
		// Get rebar hook by index
		public RebarHookType GetHookTypeAt(int a) {
			if (HookTypes.Count > a && a >= 0)
				return HookTypes[a];
			return null;
		}

		public RebarHookType FindHookType(RebarHook a, Autodesk.Revit.Structural.Enums.RebarStyle b) {
			// Search-only lookup. The description is not null-checked here; FindOrCreateHookType
			// copies it with new RebarHook(a) before converting its angle.
			return FindOrCreateHookType(a, b, false);
		}
		
		public MaterialSteel GetBarMaterial(RebarBarType a) {
			if (null != a) {
				// The material is found through the id stored in the bar type's material
				// parameter. It returns null when that element does not exist or is not a
				// MaterialSteel.
				Parameter p = a.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL);
				ElementId material_id = p.AsElementId();
				Element material_element = ActiveDocument.get_Element(ref material_id);
				if (null != material_element)
					return material_element as MaterialSteel;
			}
			return null;
		}
		
		// Get all generated rebars in current document
		public ReadOnlyCollection<Rebar> GetRebars() {
			return new ReadOnlyCollection<Rebar>(PlacedRebars);
		}
		
		// Get all rebar area in current document
		public ReadOnlyCollection<AreaReinforcement> GetAreaReinforcements() {
			return new ReadOnlyCollection<AreaReinforcement>(AreaReinforcements);
		}

		public double GetBarDiameter(RebarBarType a) {
			if (null != a) {
				// The result is in interface units, and 0 when the type or parameter is absent.
				// The Build* methods convert it back with InterfaceSectionCharacteristic so it
				// matches point coordinates already in internal units.
				Parameter p = a.get_Parameter(BuiltInParameter.REBAR_BAR_DIAMETER);
				if (null != p) {
					return RebarCatalogHelper.BaseSectionDiameter(ThisContext, p.AsDouble());
				}
			}
			return 0;
		}
		
		// Get rebar bend diameter from barType
		public double GetBarOffset(RebarBarType a) {
			if (null != a) {
				Parameter p;
				// Picks one of the two bend diameter parameters from the bar style. The value is
				// returned in interface units, and 0 when the type or the chosen parameter is
				// absent; CalculateHookRatio uses it as a bend diameter.
				if (GetBarStyle(a) == Autodesk.Revit.Structural.Enums.RebarStyle.StirrupTie)
					p = a.get_Parameter(BuiltInParameter.REBAR_BAR_TIE_DIAMETER);
				else
					p = a.get_Parameter(BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
				
				if (null != p) {
#pragma warning disable 0612,0618
					return RebarCatalogHelper.BaseSectionDiameter(ThisContext, p.AsDouble());
#pragma warning restore 0612,0618
				}
			}
			return 0;
		}

		// Get rebar bend diameter from barType for the given style
		public double GetBarOffsetForStyle(RebarBarType a, Autodesk.Revit.Structural.Enums.RebarStyle b) {
			if (null != a) {
				Parameter p;
				// Same read as GetBarOffset, but the style comes from the caller. BuildLinearRebar
				// and BuildHostedRebar call it with Standard before the hook style has been
				// decided.
				if (b == Autodesk.Revit.Structural.Enums.RebarStyle.StirrupTie)
					p = a.get_Parameter(BuiltInParameter.REBAR_BAR_TIE_DIAMETER);
				else
					p = a.get_Parameter(BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
				
				if (null != p) {
#pragma warning disable 0612,0618
					return RebarCatalogHelper.BaseSectionDiameter(ThisContext, p.AsDouble());
#pragma warning restore 0612,0618
				}
			}
			return 0;
		}

		public Autodesk.Revit.Structural.Enums.RebarStyle GetBarStyle(RebarBarType a) {
			if (null != a) {
				Parameter p = a.get_Parameter(BuiltInParameter.REBAR_SHAPE);
				
				if (p.AsElementId().Value == -2009000)
					return Autodesk.Revit.Structural.Enums.RebarStyle.Standard;
			}
			return Autodesk.Revit.Structural.Enums.RebarStyle.Standard;
		}	
		
		// Get rebar hook bend factor
		public double GetHookBendFactor(RebarHookType a) {
			if (null != a) {
				// The hook factor is converted with BaseAngle. ConfigureBarType,
				// FindOrCreateBarType and CalculateHookDeduction multiply it by a bend radius, or
				// by circumference / 2π, to get the bend's arc length.
				Parameter p = a.get_Parameter(BuiltInParameter.REBAR_HOOK_FACTOR);
				if (null != p) {
#pragma warning disable 0612,0618
					return RebarCatalogHelper.BaseAngle(ThisContext, p.AsDouble());
#pragma warning restore 0612,0618
				}
			}
			return 0;
		}
		
		// Get hook length factor
		public double GetHookLengthFactor(RebarHookType a) {
			if (null != a) {
				// Returned raw, without unit conversion. Callers multiply it by a bar diameter to
				// get the straight extension of the hook.
				Parameter p = a.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION);
				if (null != p)
					return p.AsDouble();
			}
			return 0;
		}
		
		// Get hook length ratio
		public double CalculateHookRatio(RebarBarType a, RebarHookType b) {
			// Computes (hook length − π·bend diameter / 4) / bar diameter. For example, diameter
			// 0.02, bend diameter 0.04 and hook length 0.3 give bar_rad = 0.1257, a correction of
			// 0.0314, and a ratio of (0.3 − 0.0314) / 0.02 ≈ 13.43. A zero diameter returns 0
			// rather than dividing. The variable named radius holds the bar diameter.
			double radius = GetBarDiameter(a);
			double bar_rad = 2 * Math.PI * GetBarOffset(a) / 2;
			double correct_factor = 0.25 * bar_rad;
			if (radius != 0)
				return 
					(RebarCatalogHelper.BaseSectionDiameter(ThisContext, 
						a.get_HookLength(b))
					- correct_factor) / radius;
			return 0;
		}

		// Get hook style
		public Autodesk.Revit.Structural.Enums.RebarStyle GetHookStyle(RebarHookType a) {
			if (null != a) {
				// A parameter value of 1 means StirrupTie. Any other value, a missing parameter or
				// a null type gives Standard. Every Build* method uses this to choose the rebar
				// style.
				Parameter p = a.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION_VARIABLE);
				
				if (null != p)
					if (p.AsInteger() == 1)
						return Autodesk.Revit.Structural.Enums.RebarStyle.StirrupTie;
			}
			return Autodesk.Revit.Structural.Enums.RebarStyle.Standard;
		}
		
		// Get rebar bar material type as string
		public string GetBarMaterialName(RebarBarType a) {
			if (null != a) {
				// Returns the name of the material element referenced by the bar type, or an empty
				// string when the type or the element is missing.
				Parameter p = a.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL);
				ElementId pMaterial = p.AsElementId();
				Element material = ActiveDocument.get_Element(ref pMaterial);
				if (null != material)
					return material.Name;
			}
			return "";
		}
		
		// Get rebar category material as string
		public string GetBarCategoryName(RebarBarType a) {
			if (null != a) {
				// Reads the category's material, which is independent of the bar type's own
				// material parameter read by GetBarMaterialName.
				Autodesk.Revit.Elements.Material b = a.Category.Material;
				if (null != b)
					return b.Name;
			}
			return "";
		}
			
		public double GetRebarLength(Rebar a) {
			if (null != a) {
				// Returned in internal units; unlike the diameter getters, no Base* conversion is
				// applied.
				Parameter p = a.get_Parameter(BuiltInParameter.REBAR_ELEM_LENGTH);
				if (null != p)
					return p.AsDouble();
			}
			return 0d;
		}			
		
		
		// Remove all placed rebars
		public void ClearRebars() {
			// Only forgets the tracked rebars; the elements stay in the document.
			PlacedRebars.Clear();
		}

		
		/******************************************************/
		// Rebar spanning by points
		public void ClearRebarSpecs() {
			// After this, any index handed out by AddRebarSpec fails the Count check, so the
			// Place* calls return false instead of building.
			if (rebarSpecs != null)
				rebarSpecs.Clear();
		}
		
		public void ClearDeferredSpecs() {
			if (deferredSpecs != null)
				deferredSpecs.Clear();
		}
		
		public void ClearPathSpecs() {
			if (pathSpecs != null)
				pathSpecs.Clear();
		}
		
		// Add rebar first param is array of points
		public virtual int AddRebarSpec(
			double[] points, double[] normal, RebarBarType bar, RebarHookType hook,
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {
		    // Registers a straight-segment spec (ShapeKind Disabled, so the build step joins
		    // points with lines) and returns its index in rebarSpecs. Only the first XYZ produced
		    // from normal is kept, as Position; NewRebar receives it as the plane normal, and it
		    // is also the direction of the StartOffset shift in BuildLinearRebar.
		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			XYZArray _point = GeometryMath.ToXYZArray(normal);
			var item = new RebarBarInfo {
				ShapeKind				= StateKind.Disabled,
				Position 						= _point[0],
				Points 						= GeometryMath.ToXYZArray(points),
				HookTypes 	= rebarHooks,
				HookKinds = rebarOrientations,
				BarTypes                      	= barTypes
			};
			// The same three conversions run in every spec builder. Cover and Scale are converted
			// as angles because the circle branches read them as end angles. Spacing is converted
			// as a length because it is the arc radius.
			item.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Cover);
			item.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Scale);
			item.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, item.Spacing);
			// ConvertPoints returns a new array, so the caller's coordinates are not modified. The
			// coordinates are scaled into the same internal units as the converted offsets.
			item.Points = ConvertPoints(item.Points);
			rebarSpecs.Add(item);
			// The index is the position just appended, and it stays valid until rebarSpecs is
			// cleared.
			return rebarSpecs.Count - 1;
		}
		
		// Add rebar first param is array of points
		public virtual int AddRebarSpec(
			XYZArray points, XYZ normal, RebarBarType bar, RebarHookType hook,
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {
		    // Same as the array overload, except the normal is stored directly as Position and the
		    // points start from the caller's XYZArray, which ConvertPoints replaces with a
		    // converted copy.
		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			var item = new RebarBarInfo {
				ShapeKind				= StateKind.Disabled,
				Position 						= normal,
				Points 						= points,
				HookTypes 	= rebarHooks,
				HookKinds = rebarOrientations,
				BarTypes                      	= barTypes
			};
			item.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Cover);
			item.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Scale);
			item.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, item.Spacing);
			item.Points = ConvertPoints(item.Points);
			rebarSpecs.Add(item);
			return rebarSpecs.Count - 1;
		}
		
		public virtual int AddRebarSpec(
			double[] points, double spanLength, double rho, double kHh,
			double[] center, RebarBarType bar, RebarHookType hook,
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {
		    // Registers a circular spec: ShapeKind Enabled sends the build step to its circle
		    // branch. The first point becomes the arc centre, spanLength and rho become Scale and
		    // Cover (read there as the two end angles, in either order), and kHh becomes Spacing,
		    // the radius.
		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			XYZArray _point = GeometryMath.ToXYZArray(center);
			var item = new RebarBarInfo {
				ShapeKind				= StateKind.Enabled,
				Position 						= _point[0],
				Points 						= GeometryMath.ToXYZArray(points),
				Scale						= spanLength,
				Cover						= rho,
				Spacing						= kHh,
				HookTypes	= rebarHooks,
				HookKinds					= rebarOrientations,
				BarTypes													= barTypes
			};
			item.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Cover);
			item.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Scale);
			item.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, item.Spacing);
			item.Points = ConvertPoints(item.Points);
			rebarSpecs.Add(item);
			return rebarSpecs.Count - 1;
		}
		
		public virtual int AddRebarSpec(
			XYZ startPoint, double spanLength, double rho, double kHh,
			XYZ center, RebarBarType bar, RebarHookType hook,
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {
		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			// The single start point is wrapped in a one-point array to serve as the arc centre.
			// The center argument is stored as Position, which NewRebar receives as the normal and
			// OffsetPoint uses as the shift direction.
			XYZArray points = new XYZArray();
			points.Append(startPoint);
			var item = new RebarBarInfo {
				ShapeKind				= StateKind.Enabled,
				Position 						= center,
				Points 						= points,
				Scale						= spanLength,
				Cover						= rho,
				Spacing						= kHh,
				HookTypes	= rebarHooks,
				HookKinds					= rebarOrientations,
				BarTypes													= barTypes
			};
			item.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Cover);
			item.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Scale);
			item.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, item.Spacing);
			item.Points = ConvertPoints(item.Points);
			rebarSpecs.Add(item);
			return rebarSpecs.Count - 1;
		}

		
		// Add rebar back side first param is array of points
		public virtual int AddPathRebarSpec(
			double[] points, double[] normal, RebarBarType bar, RebarHookType hook,
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {
		    // Matches the straight AddRebarSpec, except the spec goes into pathSpecs. Only
		    // PlacePathRebar and PlacePathRebarArray read that list, so the returned index must be
		    // used with them.
		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			XYZArray _point = GeometryMath.ToXYZArray(normal);
			var item = new RebarBarInfo {
				ShapeKind				= StateKind.Disabled,
				Position 						= _point[0],
				Points 						= GeometryMath.ToXYZArray(points),
				HookTypes 	= rebarHooks,
				HookKinds = rebarOrientations,
				BarTypes                      	= barTypes
			};
			item.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Cover);
			item.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Scale);
			item.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, item.Spacing);
			item.Points = ConvertPoints(item.Points);
			pathSpecs.Add(item);
			return pathSpecs.Count - 1;
		}
		
		// Add rebar back side first param is array of points
		public virtual int AddPathRebarSpec(
			XYZArray points, XYZ normal, RebarBarType bar, RebarHookType hook,
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {
		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			var item = new RebarBarInfo {
				ShapeKind				= StateKind.Disabled,
				Position 						= normal,
				Points 						= points,
				HookTypes 	= rebarHooks,
				HookKinds = rebarOrientations,
				BarTypes                      	= barTypes
			};
			item.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Cover);
			item.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, item.Scale);
			item.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, item.Spacing);
			item.Points = ConvertPoints(item.Points);
			pathSpecs.Add(item);
			return pathSpecs.Count - 1;
		}
		
		// Change face shape by points
		public virtual Boolean PlaceLinearRebar(int shapeIndex, 
			Element host, double aLength, double T, int quantity) {

			// Returns false without side effects when quantity is not positive or the index is
			// past the end of rebarSpecs.
			if (quantity > 0 && shapeIndex < rebarSpecs.Count) {

				// aLength becomes StartOffset, the distance the whole outline is moved along
				// Position. T becomes EndOffset, written as the array spacing. quantity becomes
				// Index, written as the array quantity.
				var badg = new RebarAnchorData {
					StartOffset			= aLength,
					EndOffset		= T,
					Index			= quantity
				};
				
				// The host is stored on the shared spec itself, so it persists for any later
				// placement that uses the same index.
				rebarSpecs[shapeIndex].HostElement = host;
				// Lengths are converted as section characteristics and angles with InterfaceAngle.
				// This block repeats in every Place* method, so each anchor record reaches its
				// build step in internal units.
				badg.Cover = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.Cover);
				badg.EndOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.EndOffset);
				badg.StartOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.StartOffset);
				badg.Elongation = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Elongation);
				badg.Spacing = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Spacing);
				badg.Anchor = ConvertPoint(badg.Anchor);
				
				return BuildLinearRebar(badg, rebarSpecs[shapeIndex]);
			}
			
			return false;
		}
		
		// Change face shape by points
		public virtual Boolean PlaceRebarArray(int shapeIndex, 
			Element host, double[] startPoint, double T, double rho, double kHh, int quantity, 
			AttributeField anchorType) {

			// rho becomes StartOffset, the chord for the first rotation, and kHh becomes
			// EndOffset, the chord added per copy. T becomes Cover, the radius those chords are
			// measured on. anchorType selects the rotation sign, and the first XYZ of startPoint
			// is the rotation pivot.
			if (quantity > 0 && shapeIndex < rebarSpecs.Count) {
				XYZArray _point = GeometryMath.ToXYZArray(startPoint);
				var badg = new RebarAnchorData {
					StartOffset			= rho,
					EndOffset		= kHh,
					Index			= quantity,
					Anchor			= _point[0],
					Cover					= T,
					Attribute					= anchorType
				};

				rebarSpecs[shapeIndex].HostElement = host;
				badg.Cover = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.Cover);
				badg.EndOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.EndOffset);
				badg.StartOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.StartOffset);
				badg.Elongation = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Elongation);
				badg.Spacing = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Spacing);
				badg.Anchor = ConvertPoint(badg.Anchor);
				
				return BuildRebarArray(badg, rebarSpecs[shapeIndex]);
			}

			return false;
		}
		
		// Change face shape by points
		public virtual Boolean PlaceRebarArray(int shapeIndex, 
			Element host, XYZ startPoint, double T, double rho, double kHh, int quantity, 
			AttributeField anchorType) {

			// Same as the array overload, with the pivot given directly as an XYZ, which
			// ConvertPoint copies into internal units.
			if (quantity > 0 && shapeIndex < rebarSpecs.Count) {

				var badg = new RebarAnchorData {
					StartOffset			= rho,
					EndOffset		= kHh,
					Index			= quantity,
					Anchor			= startPoint,
					Cover					= T,
					Attribute					= anchorType
				};

				rebarSpecs[shapeIndex].HostElement = host;
				badg.Cover = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.Cover);
				badg.EndOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.EndOffset);
				badg.StartOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.StartOffset);
				badg.Elongation = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Elongation);
				badg.Spacing = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Spacing);
				badg.Anchor = ConvertPoint(badg.Anchor);

				return BuildRebarArray(badg, rebarSpecs[shapeIndex]);
			}

			return false;
		}
		
		// Change back face shape by points
		public virtual Boolean PlacePathRebar(int shapeIndex, 
			Element host, double aLength, double T, int quantity) {

			// Path counterpart of PlaceLinearRebar: the same offsets and checks, but it reads
			// pathSpecs.
			if (quantity > 0 && shapeIndex < pathSpecs.Count) {

				var badg = new RebarAnchorData {
					StartOffset			= aLength,
					EndOffset		= T,
					Index			= quantity
				};
				
				pathSpecs[shapeIndex].HostElement = host;
				badg.Cover = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.Cover);
				badg.EndOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.EndOffset);
				badg.StartOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.StartOffset);
				badg.Elongation = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Elongation);
				badg.Spacing = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Spacing);
				badg.Anchor = ConvertPoint(badg.Anchor);
				
				return BuildLinearRebar(badg, pathSpecs[shapeIndex]);
			}
			
			return false;
		}
		
		// Change back face shape by points
		public virtual Boolean PlacePathRebarArray(int shapeIndex, 
			Element host, double[] startPoint, double T, double rho, double kHh, int quantity, 
			AttributeField anchorType) {

			// Path counterpart of PlaceRebarArray: it builds a rotated set from the spec at this
			// pathSpecs index.
			if (quantity > 0 && shapeIndex < pathSpecs.Count) {
				XYZArray _point = GeometryMath.ToXYZArray(startPoint);
				var badg = new RebarAnchorData {
					StartOffset			= rho,
					EndOffset		= kHh,
					Index			= quantity,
					Anchor			= _point[0],
					Cover					= T,
					Attribute					= anchorType
				};
				
				pathSpecs[shapeIndex].HostElement = host;
				badg.Cover = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.Cover);
				badg.EndOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.EndOffset);
				badg.StartOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.StartOffset);
				badg.Elongation = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Elongation);
				badg.Spacing = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Spacing);
				badg.Anchor = ConvertPoint(badg.Anchor);
				
				return BuildRebarArray(badg, pathSpecs[shapeIndex]);
			}
			
			return false;
		}
		
		// Change back face shape by points
		public virtual Boolean PlacePathRebarArray(int shapeIndex, 
			Element host, XYZ startPoint, double T, double rho, double kHh, int quantity, 
			AttributeField anchorType) {

			if (quantity > 0 && shapeIndex < pathSpecs.Count) {

				var badg = new RebarAnchorData {
					StartOffset			= rho,
					EndOffset		= kHh,
					Index			= quantity,
					Anchor			= startPoint,
					Cover					= T,
					Attribute					= anchorType
				};
				
				pathSpecs[shapeIndex].HostElement = host;
				badg.Cover = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.Cover);
				badg.EndOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.EndOffset);
				badg.StartOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.StartOffset);
				badg.Elongation = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Elongation);
				badg.Spacing = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Spacing);
				badg.Anchor = ConvertPoint(badg.Anchor);

				return BuildRebarArray(badg, pathSpecs[shapeIndex]);
			}

			return false;
		}
		
		// Add rebar by points
		public virtual Boolean PlaceHostedRebar(Element host, 
			double[] points, double[] normal, RebarBarType bar, RebarHookType hook, 
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {

		    // Builds and places a single rebar immediately. The spec is not stored in rebarSpecs,
		    // so no index is produced and the hook arrays are local to this call.
		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			
			XYZArray _point = GeometryMath.ToXYZArray(normal);
			var info = new RebarBarInfo {
				ShapeKind 				= StateKind.Disabled,
				Points 							= GeometryMath.ToXYZArray(points),
				Position 							= _point[0],
				HookTypes 		= rebarHooks,
				HookKinds 	= rebarOrientations, 
				BarTypes                       	= barTypes,
				HostElement = host
			};
			
			info.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Cover);
			info.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Scale);
			info.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, info.Spacing);
			info.Points = ConvertPoints(info.Points);

			return BuildHostedRebar(info);
		}

		// Add rebar by points
		public virtual Boolean PlaceHostedRebar(Element host, 
			XYZArray points, XYZ normal, RebarBarType bar, RebarHookType hook, 
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {

		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			var info = new RebarBarInfo {
				ShapeKind 				= StateKind.Disabled,
				Points 							= points,
				Position 							= normal,
				HookTypes 		= rebarHooks,
				HookKinds 	= rebarOrientations, 
				BarTypes                       	= barTypes,
				HostElement = host
			};
			
			info.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Cover);
			info.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Scale);
			info.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, info.Spacing);
			info.Points = ConvertPoints(info.Points);
			
			return BuildHostedRebar(info);
		}

		// Add arc rebar by center point
		public virtual Boolean PlaceHostedRebar(Element host, 
			double[] center, double radius, double[] normal, 
			RebarBarType bar, RebarHookType hook, 
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {
				
		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			XYZArray _point = GeometryMath.ToXYZArray(normal);
			// Circular single rebar: Spacing holds the radius. Scale and Cover are not set here,
			// so the circle branch takes its end angles from whatever RebarBarInfo holds for them
			// after conversion.
			var info = new RebarBarInfo {
				ShapeKind 				= StateKind.Enabled,
				Points 							= GeometryMath.ToXYZArray(center),
				Position 							= _point[0],
				Spacing 									= radius,
				HookTypes 		= rebarHooks,
				HookKinds 	= rebarOrientations, 
				BarTypes                       	= barTypes,
				HostElement = host
			};
			
			info.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Cover);
			info.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Scale);
			info.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, info.Spacing);
			info.Points = ConvertPoints(info.Points);

			return BuildHostedRebar(info);
		}

		// Add arc rebar by center point
		public virtual Boolean PlaceHostedRebar(Element host, 
			XYZ center, double radius, XYZ normal, 
			RebarBarType bar, RebarHookType hook, 
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {

		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			XYZArray points = new XYZArray();
			points.Append(center);
			var info = new RebarBarInfo {
				ShapeKind 				= StateKind.Enabled,
				Points 							= points,
				Position 							= normal,
				Spacing 									= radius,
				HookTypes 		= rebarHooks,
				HookKinds 	= rebarOrientations, 
				BarTypes                       	= barTypes,
				HostElement = host
			};
			
			info.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Cover);
			info.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Scale);
			info.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, info.Spacing);
			info.Points = ConvertPoints(info.Points);

			return BuildHostedRebar(info);
		}
		
		// Add arc rebar by points
		public virtual Boolean PlaceHostedArcRebar(Element host, 
			double[] points, double[] normal, double radius, double startAngle, 
			double endAngle, AttributeField rule, 
			RebarBarType bar, RebarHookType hook, 
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {

		    // radius goes to the anchor's Cover, startAngle to Spacing and endAngle to Elongation;
		    // BuildArcRebar reads exactly these three. The first point becomes the arc centre, and
		    // the normal's first XYZ becomes Position.
		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			XYZArray normal_ = GeometryMath.ToXYZArray(normal);
			XYZArray points_ = GeometryMath.ToXYZArray(points);
			var badg = new RebarAnchorData {
				Cover 				= radius,
				Attribute 			= rule,
				Anchor 									= points_[0],
				Spacing				= startAngle,
				Elongation				= endAngle
			};
			
			badg.Cover = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.Cover);
			badg.EndOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.EndOffset);
			badg.StartOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.StartOffset);
			badg.Elongation = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Elongation);
			badg.Spacing = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Spacing);
			badg.Anchor = ConvertPoint(badg.Anchor);
			
			var info = new RebarBarInfo {
				ShapeKind 				= StateKind.Disabled,
				Position 							= normal_[0],
				Points 							= GeometryMath.ToXYZArray(points),
				HookTypes 		= rebarHooks,
				HookKinds 	= rebarOrientations, 
				BarTypes                       	= barTypes,
				HostElement = host
			};
			
			info.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Cover);
			info.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Scale);
			info.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, info.Spacing);
			info.Points = ConvertPoints(info.Points);

			return BuildArcRebar(badg, info);
		}

		// Add arc rebar by center point
		public virtual Boolean PlaceHostedArcRebar(Element host, 
			XYZ center, XYZ normal, double radius, double startAngle, 
			double endAngle, AttributeField rule, 
			RebarBarType bar, RebarHookType hook, 
			RebarHookType hook2, RebarField hookOrient, RebarField hookOrient2) {

		    RebarBarType[] barTypes = new[] { bar };
		    RebarHookType[] rebarHooks = { hook, hook2 };
			RebarField[] rebarOrientations = { hookOrient, hookOrient2 };
			// The centre is wrapped into a one-point array. Its first element is the anchor that
			// ConvertPoint copies into internal units for BuildArcRebar.
			XYZArray points = new XYZArray();
			points.Append(center);
			var badg = new RebarAnchorData {
				Cover 				= radius,
				Attribute 			= rule,
				Anchor 									= points[0],
				Spacing				= startAngle,
				Elongation				= endAngle
			};
			
			badg.Cover = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.Cover);
			badg.EndOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.EndOffset);
			badg.StartOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, badg.StartOffset);
			badg.Elongation = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Elongation);
			badg.Spacing = RebarCatalogHelper.InterfaceAngle(ThisContext, badg.Spacing);
			badg.Anchor = ConvertPoint(badg.Anchor);

			var info = new RebarBarInfo {
				ShapeKind 				= StateKind.Disabled,
				Position 							= normal,
				Points 							= points,
				HookTypes 		= rebarHooks,
				HookKinds 	= rebarOrientations, 
				BarTypes                       	= barTypes,
				HostElement = host
			};
			
			info.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Cover);
			info.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Scale);
			info.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, info.Spacing);

			return BuildArcRebar(badg, info);
		}
	    
	    public virtual Boolean PlaceAreaReinforcement(Element host, 
			double[] points, double[] normal, double startOffset, double endOffset, 
			RebarBarType bar1, RebarBarType bar2, RebarHookType hook, 
			RebarHookType hook2, int aRebarFlag) {

		    // bar1 and hook supply the major layer, bar2 and hook2 the minor layer. startOffset
		    // and endOffset become the major and minor bar spacings. With aRebarFlag equal to 2, a
		    // second major/minor layer is filled with the same values.
		    RebarHookType[] rebarHooks = { hook, hook2 };
		    RebarBarType[] barTypes = { bar1, bar2 };
			XYZArray _point = GeometryMath.ToXYZArray(normal);
			var info = new RebarBarInfo {
				ShapeKind 				= StateKind.Disabled,
				Position 							= _point[0],
				Points 							= GeometryMath.ToXYZArray(points),
				HookTypes 		= rebarHooks,
				BarTypes                       	= barTypes,
				HostElement = host
			};
			
			info.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Cover);
			info.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Scale);
			info.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, info.Spacing);
			info.Points = ConvertPoints(info.Points);
			// The offsets are converted as lengths because they are written as bar spacings.
			startOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, startOffset);
			endOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, endOffset);

			return BuildAreaReinforcement(info, startOffset, endOffset, aRebarFlag);
		}
		
		// Add rebar by points
	    public virtual Boolean PlaceAreaReinforcement(Element host, 
			XYZArray points, XYZ normal, double startOffset, double endOffset, 
			RebarBarType bar1, RebarBarType bar2, RebarHookType hook, 
			RebarHookType hook2, int aRebarFlag) {

		    RebarHookType[] rebarHooks = { hook, hook2 };
		    RebarBarType[] barTypes = { bar1, bar2 };
			var info = new RebarBarInfo {
				ShapeKind 				= StateKind.Disabled,
				Position 							= normal,
				Points 							= points,
				HookTypes 		= rebarHooks,
				BarTypes                       	= barTypes,
				HostElement = host
			};
			
			info.Cover = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Cover);
			info.Scale = RebarCatalogHelper.InterfaceAngle(ThisContext, info.Scale);
			info.Spacing = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, info.Spacing);
			info.Points = ConvertPoints(info.Points);
			startOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, startOffset);
			endOffset = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, endOffset);

			return BuildAreaReinforcement(info, startOffset, endOffset, aRebarFlag);
		}

		/// <summary>
		/// Places one rebar from a stored spec, then applies the anchor's spacing and quantity as
		/// array settings. It returns false when no curve can be built or NewRebar returns null.
		/// </summary>
		private bool BuildLinearRebar(RebarAnchorData a, RebarBarInfo b) {

			XYZ startPoint, endPoint;
			CurveArray item = new CurveArray();
			Element host = b.HostElement;
			Autodesk.Revit.Structural.Enums.RebarStyle style = Autodesk.Revit.Structural.Enums.RebarStyle.Standard;
			// The diameters come back from the getters in interface units and are converted again,
			// so they match point coordinates already in internal units. tieD is read with
			// Standard style before the hook style is known.
			double barD = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, GetBarDiameter(b.BarTypes[0]));
			double tieD = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, GetBarOffsetForStyle(b.BarTypes[0], style));

			// With two hooks, the first hook's style wins; if the styles differ, the second hook
			// is replaced by the first so NewRebar receives matching hooks. This writes into the
			// stored spec, so later placements with the same index see the replaced hook. With one
			// hook its style is used; with none, Standard.
			if ((b.HookTypes[0] != null) && (b.HookTypes[1] != null)) {
				Autodesk.Revit.Structural.Enums.RebarStyle 
					styleA = GetHookStyle(b.HookTypes[0]),
					styleB = GetHookStyle(b.HookTypes[1]);
				style = styleA;
				if (styleA != styleB) // if hooks dont match then force to set same
					b.HookTypes[1] = b.HookTypes[0];
			} else if (b.HookTypes[0] != null)
				style = GetHookStyle(b.HookTypes[0]);
			else if (b.HookTypes[1] != null)
				style = GetHookStyle(b.HookTypes[1]);

			/* Rect made as array of Lines */
			if ((int)b.ShapeKind == 0) {
				// if see first point and last as they is identical
				// case create curves between all points 
				bool overlapped = IsClosed(b.Points);
				// Each consecutive pair of points makes one segment. Only the first start point
				// and the last end point pass through AdjustForHook, and only when that hook
				// exists. For a closed outline, d = −barD moves the end outward by barD/2 (0.01
				// for a 0.02 bar). For an open outline, d = 0 leaves it in place.
				for (int i = 0; i < b.Points.Size - 1; i++) { // all
					int j = i + 1;
					startPoint = b.Points[i];
					endPoint = b.Points[j];
					if (i == 0) {
						startPoint = AdjustForHook(
							startPoint, endPoint, b.HookTypes[0],
							overlapped ? -barD : 0);
					}
					if (i == b.Points.Size - 2) {
						endPoint = AdjustForHook(
							endPoint, startPoint, b.HookTypes[1],
							overlapped ? -barD : 0);
					}
					// Segments shorter than the tolerance on every axis are dropped. The survivors
					// are shifted by StartOffset along Position, translating the whole outline by
					// the same vector.
					if (!IsSamePoint(startPoint, endPoint)) {
						startPoint = OffsetPoint(b.Position, startPoint, a.StartOffset);
						endPoint = OffsetPoint(b.Position, endPoint, a.StartOffset);
						Line line = CreationApplication.NewLineBound(startPoint, endPoint);
						item.Append(line);
					}
				}
			} else { /* Circle frame */
				// Circle branch: the arc lies in the global XY axes around Points[0], and the
				// centre gets the same StartOffset shift as the straight branch.
				XYZ 
					xAxis = new XYZ(1, 0, 0),
					yAxis = new XYZ(0, 1, 0),
					center = b.Points[0];
				center = OffsetPoint(b.Position, center, a.StartOffset);
				// angleByTG = 2·asin(chord / 2 / radius) is the angle a chord of tieD/2 + barD
				// subtends on the arc. For example, tieD 0.04, barD 0.02 and radius 0.2 give chord
				// 0.04 and about 0.2003 rad. Each end that carries a hook is extended by that
				// angle.
				double 
					chord = tieD/2 + barD,
					angleByTG = 0,
					startAngle2 = b.Scale,
					endAngle = b.Cover;
				// Swaps so the smaller of Scale and Cover is the start angle.
				if (startAngle2 > endAngle) {
					endAngle = b.Scale;
					startAngle2 = b.Cover;
				}
				if (b.Spacing != 0)
					angleByTG = System.Math.Asin(chord/2 / b.Spacing) * 2;
				if (b.HookTypes[0] != null) // arc 1-2 = line 1-2 (hypotenuse) + length of 1/2 hook
					startAngle2 -= angleByTG;
				if (b.HookTypes[1] != null) // arc 1-2 = line 1-2 (hypotenuse) + length of 1/2 hook
					endAngle += angleByTG;
				// Negative angles are lifted by 2π, and an end below the start gains 2π. The sweep
				// therefore runs forward from start to end.
				if (startAngle2 < 0) //when less then 0 add 360
					startAngle2 += Math.PI * 2;
				if (endAngle < 0)
					endAngle += Math.PI * 2;
				if (startAngle2 > endAngle) // when start > end add 360 to end
					endAngle += Math.PI * 2;

				// сделаем 2 дуги вместо одной, 
				// чтобы все параметры арматуры сформировались верно
				// так как иначе хотя 1 раз да формируется некорректно
				// при создании арматуры
				
				double half = startAngle2 + (endAngle - startAngle2)/2d + Math.PI;
				// half = midpoint + π, and the new end = half + (half − start) = original end +
				// 2π. For start 0 and end π/2 this gives half = 1.25π and end = 2.5π: two arcs of
				// 1.25π each, a total sweep one full turn larger than the original.
				endAngle = half + (half - startAngle2);
				
				Arc 
					arcA = CreationApplication.NewArc(center, b.Spacing, startAngle2, half, xAxis, yAxis),
					arcB = CreationApplication.NewArc(center, b.Spacing, half, endAngle, xAxis, yAxis);
				item.Append((Curve)arcA);
				item.Append((Curve)arcB);
			}
			// No curves at all, because every segment was degenerate or there were fewer than two
			// points, returns false before any element is created.
			if (item.Size == 0)
				return false;

			// Position is passed as the plane normal. Both hook orientations come from the spec's
			// HookKinds through GetHookOrientation.
			Rebar rebar = CreationDocument.NewRebar(
				style, b.BarTypes[0], b.HookTypes[0], b.HookTypes[1],
				host, b.Position, item,
				b.GetHookOrientation(0), b.GetHookOrientation(1), true, true); // build rebar
			if (rebar == null)
				return false;
			// Sets the NumberWithSpacing layout. A failure is swallowed inside ApplyLayoutRule, so
			// the build continues with the element's existing layout.
			ApplyLayoutRule(rebar);
			// If the distribution path's unit direction differs from Position and the set has a
			// length, ArrayLength is negated to flip the set to the other side.
			Curve path = rebar.DistributionPath;
			XYZ direction = GeometryMath.Subtract(
							path.get_EndPoint(1), path.get_EndPoint(0));
			direction = GeometryMath.Normalize(direction);
			if (!GeometryMath.PointsEqual(direction, b.Position))
				if (rebar.ArrayLength != 0)
					rebar.ArrayLength = -rebar.ArrayLength;

			// Recorded before the parameter writes, so the rebar stays tracked even if those
			// writes fail.
			PlacedRebars.Add(rebar);
			
			// Spacing and quantity are written only when the shape driver parameter accepted the
			// value 3, that is, when SetParameterValue reported success.
			if (GeometryMath.SetParameterValue(
					rebar, BuiltInParameter.REBAR_SHAPE_DRIVER, 3)) {
				GeometryMath.SetParameterValue(rebar, BuiltInParameter.REBAR_ARRAY_SPACING, a.EndOffset);
				GeometryMath.SetParameterValue(rebar, BuiltInParameter.REBAR_ARRAY_QUANTITY, a.Index);
			}
			
			return true;
		}

		/// <summary>
		/// Places a.Index separate rebars. Each is a copy of the spec outline rotated about the
		/// vertical axis through the anchor point, by an angle that grows by a fixed step per copy.
		/// It returns false at the first copy that yields no curves or no rebar.
		/// </summary>
		private bool BuildRebarArray(RebarAnchorData a, RebarBarInfo b) {
			XYZ startPoint;
			Element host = b.HostElement;
			CurveArray item = new CurveArray();
			GeometryMath.BoundingBox(b.Points);
			bool overlapped = IsClosed(b.Points);
			// Attribute 0 gives a negative rotation sign, any other value a positive one. The
			// first angle is GetBendAngle(StartOffset, Cover) and the step is
			// GetBendAngle(EndOffset, Cover). For example, Cover 1, StartOffset 0.2 and EndOffset
			// 0.5 give copies at 0.2003, 0.7057 and 1.2111 rad.
			double
				barD = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, GetBarDiameter(b.BarTypes[0])),
				// shift direction.
				shift = (int)a.Attribute == 0 ? -1 : 1,
				// distance between line A and Spiral steps
				offsetParallel = a.Cover,
				// Length shift Z-axis
				shiftForZ = GetBendAngle(a.EndOffset, offsetParallel),
				// current Length shift Y-axis
				shiftForY = GetBendAngle(a.StartOffset, offsetParallel);
			// Every copy rotates around this same pivot, which is already converted to internal
			// units.
			XYZ referencePoint = a.Anchor;
			for (int i = 0; i < a.Index; i++) {
				// The normal passed to NewRebar is Position rotated by the same angle, so each
				// copy's plane turns with its curves.
				startPoint = GeometryMath.RotateZ(b.Position, shift * shiftForY);
				// The curve array is reused across copies and emptied at the start of each one.
				item.Clear();
				for (int j = 0; j < b.Points.Size - 1; j++) {
					int k = j + 1;
					XYZ startPoint3M = new XYZ(b.Points[j]),
						endPoint3M = new XYZ(b.Points[k]);

					// The points are translated to the pivot, rotated about Z and translated back,
					// which rotates them about the vertical line through the anchor.
					startPoint3M.X -= referencePoint.X;
					startPoint3M.Y -= referencePoint.Y;
					startPoint3M.Z -= referencePoint.Z;
					endPoint3M.X -= referencePoint.X;
					endPoint3M.Y -= referencePoint.Y;
					endPoint3M.Z -= referencePoint.Z;

					startPoint3M = GeometryMath.RotateZ(startPoint3M, shift * shiftForY);
					endPoint3M = GeometryMath.RotateZ(endPoint3M, shift * shiftForY);

					startPoint3M.X += referencePoint.X;
					startPoint3M.Y += referencePoint.Y;
					startPoint3M.Z += referencePoint.Z;
					endPoint3M.X += referencePoint.X;
					endPoint3M.Y += referencePoint.Y;
					endPoint3M.Z += referencePoint.Z;

					// Hook trimming applies only to open outlines. Here d = +barD moves the end
					// point barD/2 toward its neighbour, the opposite direction from
					// BuildLinearRebar's closed-outline case.
					if (j == 0 && !overlapped) {
						startPoint3M = AdjustForHook(
							startPoint3M, endPoint3M, b.HookTypes[0],
							barD);
					}
					if (j == b.Points.Size - 2 && !overlapped) {
						endPoint3M = AdjustForHook(
							endPoint3M, startPoint3M, b.HookTypes[1],
							barD);
					}

					if (!IsSamePoint(startPoint3M, endPoint3M)) {
						Line line = CreationApplication.NewLineBound(startPoint3M, endPoint3M);
						item.Append(line);
					}
				}
				// Returns false without removing copies placed in earlier iterations; those stay
				// in the document and in PlacedRebars.
				if (item.Size==0)
					return false;
				// The hook style is recomputed for each copy. After the first pass any mismatched
				// second hook has already been replaced in the spec.
				Autodesk.Revit.Structural.Enums.RebarStyle addHookStyle = Autodesk.Revit.Structural.Enums.RebarStyle.Standard;
				if ((b.HookTypes[0] != null) && (b.HookTypes[1] != null)) {
					Autodesk.Revit.Structural.Enums.RebarStyle 
						styleA = GetHookStyle(b.HookTypes[0]),
						styleB = GetHookStyle(b.HookTypes[1]);
					addHookStyle = styleA;
					if (styleA != styleB) // if hooks dont match then force to set same
						b.HookTypes[1] = b.HookTypes[0];
				} else if (b.HookTypes[0] != null)
					addHookStyle = GetHookStyle(b.HookTypes[0]);
				else if (b.HookTypes[1] != null)
					addHookStyle = GetHookStyle(b.HookTypes[1]);
				Rebar 
					rebar = CreationDocument.NewRebar(
						addHookStyle, b.BarTypes[0], b.HookTypes[0], b.HookTypes[1],
						host, startPoint, item,
						b.GetHookOrientation(0), b.GetHookOrientation(1), true, true); // build rebar
				if (rebar == null)
					return false;

				PlacedRebars.Add(rebar);
				// The shape driver is written as 0 and the write result is not checked.
				GeometryMath.SetParameterValue(rebar, BuiltInParameter.REBAR_SHAPE_DRIVER, 0);
				// Accumulates the angle for the next copy.
				shiftForY += shiftForZ;
			}
			return true;
		}
		
		/// <summary>
		/// Builds a single rebar directly from the spec's points. Unlike BuildLinearRebar there is
		/// no StartOffset shift, no layout rule, no direction flip and no array spacing or
		/// quantity.
		/// </summary>
		private bool BuildHostedRebar(RebarBarInfo a) {
			CurveArray item = new CurveArray();
			Element host = a.HostElement;
			Autodesk.Revit.Structural.Enums.RebarStyle style = Autodesk.Revit.Structural.Enums.RebarStyle.Standard;
			// As in BuildLinearRebar, the diameters are converted back to internal units, and tieD
			// is read with Standard style before the hook style is chosen.
			double barD = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, GetBarDiameter(a.BarTypes[0]));
			double tieD = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, GetBarOffsetForStyle(a.BarTypes[0], style));

			if ((a.HookTypes[0] != null) && (a.HookTypes[1] != null)) {
				Autodesk.Revit.Structural.Enums.RebarStyle 
					styleA = GetHookStyle(a.HookTypes[0]), 
					styleB = GetHookStyle(a.HookTypes[1]);
				style = styleA;
				if (styleA != styleB) // if hooks dont match then force to set same
					a.HookTypes[1] = a.HookTypes[0];
			} else if (a.HookTypes[0] != null)
				style = GetHookStyle(a.HookTypes[0]);
			else if (a.HookTypes[1] != null)
				style = GetHookStyle(a.HookTypes[1]);

			/* Rect made as array of Lines */
			if ((int)a.ShapeKind == 0) {
				// if see first point and last as they is identical
				// case create curves between all points 
				bool overlapped = IsClosed(a.Points);
				// Same segment and hook-trimming rules as BuildLinearRebar: closed outlines extend
				// their ends by barD/2 where a hook exists, open outlines keep them. The points
				// are used as given, with no offset applied.
				for (int i = 0; i < a.Points.Size - 1; i++) { // all
					int j = i + 1;
					XYZ startPoint = a.Points[i], endPoint = a.Points[j];
					if (i == 0) {
						startPoint = AdjustForHook(
							startPoint, endPoint, a.HookTypes[0],
							overlapped ? -barD : 0);
					}
					if (i == a.Points.Size - 2) {
						endPoint = AdjustForHook(
							endPoint, startPoint, a.HookTypes[1],
							overlapped ? -barD : 0);
					}
					if (!IsSamePoint(startPoint, endPoint)) {
						Line line = CreationApplication.NewLineBound(startPoint, endPoint);
						item.Append(line);
					}
				}
			} else { /* Circle frame */
				// The angle handling below matches BuildLinearRebar's circle branch. The two arcs
				// together sweep one full turn more than the start-to-end span, and the centre is
				// not shifted.
				XYZ 
					xAxis = new XYZ(1, 0, 0),
					yAxis = new XYZ(0, 1, 0),
					center = a.Points[0];
				double 
					chord = tieD/2 + barD,
					angleByTG = 0,
					startAngle2 = a.Scale,
					endAngle = a.Cover;
				if (startAngle2 > endAngle) {
					endAngle = a.Scale;
					startAngle2 = a.Cover;
				}
				if (a.Spacing != 0)
					angleByTG = System.Math.Asin(chord/2 / a.Spacing) * 2;
				if (a.HookTypes[0] != null) // arc 1-2 = line 1-2 (hypotenuse) + length of 1/2 hook
					startAngle2 -= angleByTG;
				if (a.HookTypes[1] != null) // arc 1-2 = line 1-2 (hypotenuse) + length of 1/2 hook
					endAngle += angleByTG;
				if (startAngle2 < 0) //when less then 0 add 360
					startAngle2 += Math.PI * 2;
				if (endAngle < 0)
					endAngle += Math.PI * 2;
				if (startAngle2 > endAngle) // when start > end add 360 to end
					endAngle += Math.PI * 2;

				// сделаем 2 дуги вместо одной, 
				// чтобы все параметры арматуры сформировались верно
				// так как иначе хотя 1 раз да формируется некорректно
				// при создании арматуры
				
				double half = startAngle2 + (endAngle - startAngle2)/2d + Math.PI;
				endAngle = half + (half - startAngle2);
				
				Arc 
					arcA = CreationApplication.NewArc(center, a.Spacing, startAngle2, half, xAxis, yAxis),
					arcB = CreationApplication.NewArc(center, a.Spacing, half, endAngle, xAxis, yAxis);
				item.Append((Curve)arcA);
				item.Append((Curve)arcB);
				// For the circle case the caller's hook orientations are overwritten with Diameter
				// and Position in the spec before NewRebar reads them.
				a.HookKinds[0] = RebarField.Diameter;
				a.HookKinds[1] = RebarField.Position;
			}
			if (item.Size == 0)
				return false;

			Rebar rebar = CreationDocument.NewRebar(
				style, a.BarTypes[0], a.HookTypes[0], a.HookTypes[1],
				host, a.Position, item,
				a.GetHookOrientation(0), a.GetHookOrientation(1), true, true); // build rebar
			if (rebar == null)
				return false;
			
			PlacedRebars.Add(rebar);
			
			// The shape driver is written as 0 and the write result is not checked.
			GeometryMath.SetParameterValue(rebar, BuiltInParameter.REBAR_SHAPE_DRIVER, 0);
			
			return true;
		}
		
		private bool BuildArcRebar(RebarAnchorData a, RebarBarInfo b) {
			// Builds one rebar from a single arc centred on the anchor, with radius Cover, running
			// from Spacing to Elongation. The RebarBarInfo supplies only host, normal, bar and
			// hook types.
			CurveArray item = new CurveArray();
			
			// place arc at anchor point
			// radius = cover, angles = spacing .. elongation
			XYZ 
				center = a.Anchor,
				xAxis = new XYZ(1, 0, 0),
				yAxis = new XYZ(0, 1, 0);
			double 
				startAngle2 = a.Spacing,
				endAngle = a.Elongation;
			// Each angle is lifted into [0, 2π) when negative. The sweep end − start is then
			// wrapped to a non-negative value and added back, so the end is never below the start.
			// For example, start −π/2 and end π/2 become 3π/2 and 5π/2, a sweep of π.
			if (startAngle2 < 0)
				startAngle2 += Math.PI * 2;
			if (endAngle < 0)
				endAngle += Math.PI * 2;
			endAngle -= startAngle2;
			if (endAngle < 0)
				endAngle += Math.PI * 2;
			endAngle += startAngle2;
			// create arc
			Arc 
				arcA7M = CreationApplication.NewArc(center, a.Cover, startAngle2, endAngle, xAxis, yAxis);
			item.Append((Curve)arcA7M);
			Element host = b.HostElement;
			Autodesk.Revit.Structural.Enums.RebarStyle style = Autodesk.Revit.Structural.Enums.RebarStyle.Standard;
			// The same hook-matching rule as the other builders: the first hook's style wins, and
			// a mismatched second hook is replaced in the spec.
			if ((b.HookTypes[0] != null) && (b.HookTypes[1] != null)) {
				Autodesk.Revit.Structural.Enums.RebarStyle 
					styleA = GetHookStyle(b.HookTypes[0]),
					styleB = GetHookStyle(b.HookTypes[1]);
				style = styleA;
				if (styleA != styleB) // if hooks dont match then force to set same
					b.HookTypes[1] = b.HookTypes[0];
			} else if (b.HookTypes[0] != null)
				style = GetHookStyle(b.HookTypes[0]);
			else if (b.HookTypes[1] != null)
				style = GetHookStyle(b.HookTypes[1]);
			Rebar rebar = CreationDocument.NewRebar(
				style, b.BarTypes[0], b.HookTypes[0], b.HookTypes[1],
				host, b.Position, item,
				b.GetHookOrientation(0), b.GetHookOrientation(1), true, true); // build rebar
			if (rebar == null)
				return false;
			PlacedRebars.Add(rebar);
			
			GeometryMath.SetParameterValue(rebar, BuiltInParameter.REBAR_SHAPE_DRIVER, 0);
			
			return true;
		}
		
		private bool BuildAreaReinforcement(RebarBarInfo a, double startOffset, double endOffset, int number) {
			// Convert point to curve loop
			CurveArray item = new CurveArray();
			// The index j wraps to 0 on the last point, so the loop closes the outline. A repeated
			// closing point yields a zero-length segment, which the IsSamePoint check drops.
			for (int i = 0; i < a.Points.Size; i++) {
				int j = i == a.Points.Size - 1 ? 0 : i + 1;
				XYZ
					startPoint = a.Points[i],
					endPoint = a.Points[j];
				if (!IsSamePoint(startPoint, endPoint)) {
					// Make line
					Line line = CreationApplication.NewLineBound(startPoint, endPoint);
					item.Append(line);
				}
			}

			// major direction
			XYZ normal = new XYZ(0.9999, 0.0111, 0);
			// The major direction is normalized before NewAreaReinforcement receives it.
			normal = GeometryMath.Normalize(normal);

			// build area reinfocement
			AreaReinforcement rebar = CreationDocument.NewAreaReinforcement(a.HostElement, item, normal);
			// Tracked right away, before any parameter is written.
			AreaReinforcements.Add(rebar);

			// set reinforce params
			if (a.BarTypes[0] != null) {
				// The ids stay default-constructed when a type is missing. The major layer's
				// spacing is startOffset; a missing major bar type instead sets that layer's bar
				// count to 0 in the else branch.
				ElementId barTypeId = new ElementId(), hookTypeId = new ElementId();
				// barTypeId is filled from the bar type and hookTypeId from the hook type, and
				// they are written to the BAR_TYPE and SPACING_TYPE parameters.
				if (a.HookTypes[0] != null)
					hookTypeId = a.HookTypes[0].Id;
				if (a.BarTypes[0] != null)				
					barTypeId = a.BarTypes[0].Id;
				
				GeometryMath.SetParameterValue(rebar, 
					BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_SPACING, 
					startOffset);
				GeometryMath.SetParameterValue(rebar, 
					BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_SPACING_TYPE, 
					hookTypeId);
				GeometryMath.SetParameterValue(rebar, 
					BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_TYPE, 
					barTypeId);
			} else
				GeometryMath.SetParameterValue(rebar, 
					BuiltInParameter.REBAR_SYSTEM_BAR_ON_MAJOR_NUMBER, 0);
			// Minor layer: the same pattern with bar2, hook2 and endOffset; a missing minor bar
			// type sets its bar count to 0.
			if (a.BarTypes[1] != null) {
				ElementId barTypeId = new ElementId(), hookTypeId = new ElementId();
				if (a.HookTypes[1] != null)
					hookTypeId = a.HookTypes[1].Id;
				if (a.BarTypes[1] != null)				
					barTypeId = a.BarTypes[1].Id;
				
				GeometryMath.SetParameterValue(rebar, 
					BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_SPACING, 
					endOffset);
				GeometryMath.SetParameterValue(rebar, 
					BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_SPACING_TYPE, 
					hookTypeId);
				GeometryMath.SetParameterValue(rebar, 
					BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_TYPE, 
					barTypeId);
			} else
				GeometryMath.SetParameterValue(rebar, 
					BuiltInParameter.REBAR_SYSTEM_BAR_ON_MINOR_NUMBER, 0);
			// With number equal to 2, the second major and minor layers repeat the first layers'
			// types and spacings. Any other value sets both second-layer bar counts to 0.
			if (number == 2) { // if 2 rebars
				if (a.BarTypes[0] != null) {
					ElementId barTypeId = new ElementId(), hookTypeId = new ElementId();
					if (a.HookTypes[0] != null)
						hookTypeId = a.HookTypes[0].Id;
					if (a.BarTypes[0] != null)				
						barTypeId = a.BarTypes[0].Id;
					
					GeometryMath.SetParameterValue(rebar, 
						BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_SPACING2, 
						startOffset);
					GeometryMath.SetParameterValue(rebar, 
						BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_SPACING_TYPE2, 
						hookTypeId);
					GeometryMath.SetParameterValue(rebar, 
						BuiltInParameter.REBAR_SYSTEM_MAJOR_BAR_TYPE2, 
						barTypeId);
				} else
					GeometryMath.SetParameterValue(rebar, 
						BuiltInParameter.REBAR_SYSTEM_BAR_ON_MAJOR_NUMBER2, 0);
				if (a.BarTypes[1] != null) {
					ElementId barTypeId = new ElementId(), hookTypeId = new ElementId();
					if (a.HookTypes[1] != null)
						hookTypeId = a.HookTypes[1].Id;
					if (a.BarTypes[1] != null)				
						barTypeId = a.BarTypes[1].Id;
					
					GeometryMath.SetParameterValue(rebar, 
						BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_SPACING2, 
						endOffset);
					GeometryMath.SetParameterValue(rebar, 
						BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_SPACING_TYPE2, 
						hookTypeId);
					GeometryMath.SetParameterValue(rebar, 
						BuiltInParameter.REBAR_SYSTEM_MINOR_BAR_TYPE2, 
						barTypeId);
				} else
					GeometryMath.SetParameterValue(rebar, 
						BuiltInParameter.REBAR_SYSTEM_BAR_ON_MINOR_NUMBER2, 0);
			} else {
				GeometryMath.SetParameterValue(rebar, 
					BuiltInParameter.REBAR_SYSTEM_BAR_ON_MAJOR_NUMBER2, 0);
				GeometryMath.SetParameterValue(rebar, 
					BuiltInParameter.REBAR_SYSTEM_BAR_ON_MINOR_NUMBER2, 0);
			}
			return true;
		}
		
		// Adjust layout rule
		private void ApplyLayoutRule(Rebar a) {
			// Any exception from the layout change is discarded, so a host that rejects it leaves
			// the rebar with its existing layout.
			try {
				a.SetLayoutRuleWithoutExaminingHost(RebarLayoutRule.NumberWithSpacing);
			} catch (Exception) {
			}
		}

		// Check availability
		protected bool IsAvailable() {
			return true;
		}

		// Reload family rebar bar type
		protected bool LoadTypeLibrary() {
			// Counts hook types whose style is Standard. FindOrCreateHookType matches only those,
			// and a new hook type is derived from HookTypes[0], so having no hooks or no standard
			// hook is recorded as an issue.
			int standardHookCount = 0;
			Autodesk.Revit.Materials materials = ActiveDocument.Settings.Materials;
			Autodesk.Revit.Symbols.RebarBarTypeSet rebarBarTypeSet = ActiveDocument.RebarBarTypes;
			Autodesk.Revit.Symbols.RebarHookTypeSet rebarHookTypeSet = ActiveDocument.RebarHookTypes;
			Autodesk.Revit.Symbols.RebarShapeSet rebarShapeSet = ActiveDocument.RebarShapes;

			// The lists are cleared first, so repeated loads do not duplicate entries.
			BarTypes.Clear();
			HookTypes.Clear();
			Shapes.Clear();
			SteelMaterials.Clear();
			
			foreach(Autodesk.Revit.Symbols.RebarBarType loop in rebarBarTypeSet) {
				if (null != loop) {
					BarTypes.Add(loop);
				}
			}
			
			foreach(Autodesk.Revit.Symbols.RebarHookType loop in rebarHookTypeSet) {
				if (null != loop) {
					HookTypes.Add(loop);
					if (GetHookStyle(loop) == Autodesk.Revit.Structural.Enums.RebarStyle.Standard)
						standardHookCount += 1; // stirrup/tie must be standard only
				}
			}

			foreach(Autodesk.Revit.Symbols.RebarShape loop in rebarShapeSet) {
				if (null != loop) {
					Shapes.Add(loop);
				}
			}			

			// Only materials that cast to MaterialSteel are kept; other document materials are
			// skipped.
			foreach (Autodesk.Revit.Elements.Material item in materials) {
				Autodesk.Revit.Elements.MaterialSteel material = item as Autodesk.Revit.Elements.MaterialSteel;
				if (null != material)
					SteelMaterials.Add(material);
			}
			
			// Each missing category adds its own issue and all three checks run, so every problem
			// is reported together. Any issue, including ones left from earlier calls, makes the
			// result false.
			if (HookTypes.Count == 0 || standardHookCount == 0) {
				Issues.Add(new RexException(HookKind.Loop));
			}

			if (BarTypes.Count == 0) {
				Issues.Add(new RexException(HookKind.Hook180));
			}

			if (Shapes.Count == 0) {
				Issues.Add(new RexException((HookKind)3));
			}
			
			if (Issues.Count == 0)
				return true;
			return false;
		}
		
		// Move point along direction by distance
		protected XYZ OffsetPoint(XYZ a, XYZ b, double c) {
			// move point on offset
			return GeometryMath.Add(b, GeometryMath.Scale(a, c));
		}

		// Check if first and last points coincide
		protected bool IsClosed(XYZArray a) {
			// Compares only the first and last points. A one-point array counts as closed because
			// both indices refer to the same point.
			int i = a.Size - 1;
			XYZ
				startPoint = a[0],
				endPoint = a[i];
			if (!IsSamePoint(startPoint, endPoint))
				return false;
			return true;
		}
		
		// Is 3 coordinate points belongs to same point
		protected bool IsSamePoint(XYZ a, XYZ b) {
			// The tolerance is checked per axis, not as a distance. Points 0.004 apart on each
			// axis, about 0.0069 apart in space, still count as the same point.
			if (
				Math.Abs(a.X - b.X) < GeometryTolerance && 
				Math.Abs(a.Y - b.Y) < GeometryTolerance && 
				Math.Abs(a.Z - b.Z) < GeometryTolerance
			   )
				return true;
			return false;
		}

		// Handle hook to correct position
		protected XYZ AdjustForHook(XYZ a, XYZ b, RebarHookType c, double d) {
			// Change direction
			XYZ direction = GeometryMath.Subtract(b, a);
			// Moves a by d/2 along the unit direction toward b, and only when a hook type is
			// given. For a = (0,0,0) and b = (1,0,0), d = 0.02 gives (0.01,0,0) and d = −0.02
			// gives (−0.01,0,0). Without a hook it returns an unchanged copy of a.
			direction = GeometryMath.Normalize(direction);
			
			// Correct position
			if (c != null)
				direction = GeometryMath.Scale(direction, d / 2);
			
			// Move position to
			XYZ correctedPoint = new XYZ(a);
			// Writes into a copy made with new XYZ(a), so the caller's point object is left
			// unchanged.
			if (c != null) {
				correctedPoint.X += direction.X;
				correctedPoint.Y += direction.Y;
				correctedPoint.Z += direction.Z;
			}
			return correctedPoint;
		}
		
		// Get angle by arc (radius = a, height = b, brut counted)
		protected double GetBendAngle(double a, double b) {
			// Returns the central angle 2·asin(a / (2b)) for a chord a on a circle of radius b. A
			// zero radius leaves c at 0, so the result is 0. For example, chord 0.2 on radius 1
			// gives about 0.2003 rad.
			double c = 0;
			if (b != 0) // (divide by zero, prevention)
				c = a / 2 / b;
			return Math.Asin(c) * 2;
		}
		
		// Get hook length
		protected double CalculateHookDeduction(RebarHookType a, double b, double c) {
			// Computes −b/2 + factor·(b/2) + lengthFactor·c + c/2, where the middle term is the
			// bend arc length. For example, a factor of π/2, b 0.04, lengthFactor 12 and c 0.02
			// give −0.02 + 0.0314 + 0.24 + 0.01 ≈ 0.2614. A null hook type returns 0.
			double l = 0;
			if (a != null) {
				double d = GetHookBendFactor(a);
				l -= b / 2;
				l += d * 2 * Math.PI * (b / 2) / (2 * Math.PI);
				l += GetHookLengthFactor(a) * c;
				l += c / 2;
			}
			return l;
		}

		// If similar name found then add (2)
		protected string MakeUniqueBarTypeName(string arg) {
			// Every hit raises the suffix and restarts the scan from the first type, so the result
			// matches no cached name. For example, with "T" and "T(1)" present, "T" becomes
			// "T(2)". The suffix is always appended to the original argument, never nested.
			int i = 0, postfix = 0;
			string output = arg;
			
			// if family name exist then add postfix (2)
			do {
				if(BarTypes[i].Name == output) {
					postfix += 1;
					output = arg + "(" + postfix.ToString() + ")";
					i = -1; // restart search
				}
				i += 1;
			} while(i < BarTypes.Count);
			
			return output;
		}
		
		// If similar name found then add (2)
		protected string MakeUniqueHookTypeName(string arg) {
			// Same restart scheme over HookTypes.
			int i = 0, postfix = 0;
			string output = arg;
			
			// if family name exist then add postfix (2)
			do {
				if(HookTypes[i].Name == output) {
					postfix += 1;
					output = arg + "(" + postfix.ToString() + ")";
					i = -1; // restart search
				}
				i += 1;
			} while(i < HookTypes.Count);
			
			return output;
		}
		
		// If similar name found then add (2)
		protected string MakeUniqueMaterialName(string arg) {
			// Same restart scheme over SteelMaterials. The loop tests the count before reading, so
			// an empty list returns the argument unchanged.
			int i = 0, postfix = 0;
			string output = arg;
			
			// if material name exist then add postfix (2)
			while(i < SteelMaterials.Count) {
				if(SteelMaterials[i].Name == output) {
					postfix += 1;
					output = arg + "(" + postfix.ToString() + ")";
					i = -1; // restart search
				}
				i += 1;
			}
			
			return output;
		}
		
		// Subset string `checker`
		protected bool IsPrefixOf(string subset, string str) {
			// The comparison is ordinal. An empty subset always matches, so an empty requested
			// name or material name accepts any existing type in FindOrCreateBarType.
			int subsetSize = subset.Length, strSize = str.Length;
			if (subsetSize <= strSize) {
				string newOne = str.Substring(0, subsetSize);
				return newOne == subset;
			}
			return false;
		}
		
		// Set bar type parameters
		protected bool ConfigureBarType(RebarBarType bar,
			RebarSpec set2, 
			BarParameters set5, Autodesk.Revit.Elements.MaterialSteel material) {
			// Writes the material id (a default id when material is null), the bar diameter from
			// set2, and the two bend diameters from set5 into the type. It then enables every
			// cached hook type on this bar type and gives each one a length.
			var withBlock = bar;
			if (null != withBlock) {
				ElementId material_id = new ElementId();
				if (material != null)
					material_id = material.Id;
				GeometryMath.SetParameterValue(withBlock, BuiltInParameter.REBAR_BAR_MATERIAL, material_id);
				
				GeometryMath.SetParameterValue(withBlock, BuiltInParameter.REBAR_BAR_DIAMETER, set2.GetDiameter());
				GeometryMath.SetParameterValue(withBlock, BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER, set5.BendDiameter);
				GeometryMath.SetParameterValue(withBlock, BuiltInParameter.REBAR_BAR_TIE_DIAMETER, set5.BendHookDiameter);

				// The same shape id that GetBarStyle compares against.
				ElementId def = new ElementId();
				def.Value = -2009000;
				GeometryMath.SetParameterValue(withBlock, BuiltInParameter.REBAR_SHAPE,
				 		def);
				// Hook length = diameter × length factor + bend factor × circumference / 2π, using
				// the hook bend diameter. For example, diameter 0.02, factor 12, bend factor π/2
				// and hook bend diameter 0.08 give a circumference of 0.2513, a bend of 0.0628 and
				// a length of 0.3028.
				double circumference = 2 * Math.PI * set5.BendHookDiameter / 2;
				for (int i = 0; i < HookTypes.Count; i++) {
					withBlock.set_HookPermission(HookTypes[i], true);
					double bendLength = GetHookBendFactor(HookTypes[i]) * circumference / (2 * Math.PI);
					withBlock.set_HookLength(HookTypes[i], set2.GetDiameter() * GetHookLengthFactor(HookTypes[i]) + bendLength);
				}
				return true;
			}
			return false;
		}
		
		// Find or create hook type 
		protected RebarHookType FindOrCreateHookType(RebarHook a, Autodesk.Revit.Structural.Enums.RebarStyle b, bool c) {
			// Works on a copy, so the caller's hook description keeps its interface-unit angle
			// while the copy's angle is converted to internal units for comparison.
			RebarHook newArg = new RebarHook(a);
			
			// Convert angle to internal units
			newArg.SetAngle(
				RebarCatalogHelper.InterfaceAngle(ThisContext, newArg.GetAngle())
			);

			// A zero angle returns null without searching or creating anything. Otherwise the
			// first standard hook type whose document data compares equal to the converted copy is
			// returned.
			if ((RebarHook)null != newArg && newArg.GetAngle() != 0) {
				ReadOnlyCollection<RebarHookType> hooks = GetStandardHookTypes();
				foreach(RebarHookType item in hooks) {
					RebarHook hook = RebarCatalogHelper.ReadRebarHookData(item);
					// The comparison uses the RebarHook == operator with the converted newArg.
					if (hook == newArg)
						return item;
				}
				
				// Creation needs permission and at least one cached hook type, because the new
				// type is derived from HookTypes[0] under a name made unique against HookTypes.
				if (c && HookTypes.Count > 0) {
					newArg.SetFamilyName(MakeUniqueHookTypeName(newArg.GetFamilyName()));
					RebarHookType newHook = RebarCatalogHelper.CreateRebarHookType(HookTypes[0], newArg, b);
					if (null != newHook) {
						HookTypes.Add(newHook);
						return newHook;
					}
				}
			}
			return null;
		}
		
		// Set bar size
		protected RebarBarType FindOrCreateBarType(RebarSpec barTypes, bool addNew) {
			// With no cached bar types, even a creating call returns null, because a new type is
			// derived from BarTypes[0]. set1 copies the whole request and set2 its first item;
			// both are converted to internal units before comparison.
			if (BarTypes.Count != 0) {
				RebarSpec set1 = new RebarSpec(barTypes);
		        BarParameters set2 = new BarParameters(barTypes.GetItem(0));
				// Get data from 1st group
				PrepareBarType(set1);
				PrepareHookParameters(set2);
				// build name
				MaterialData2 material1 = set2.Material as MaterialData2;
				string sClassName = (MaterialData2)null != material1 ? material1.Name() : "" ;

				// Get same size of bars
				foreach (RebarBarType barType in BarTypes) {
					MaterialSteel material3 = GetBarMaterial(barType);
					
					// Each candidate is read back from the document. A candidate qualifies only
					// when the requested family name and material name are prefixes of the
					// candidate's and the diameters agree within the tolerance.
					RebarSpec set4 = RebarCatalogHelper.ReadRebarBarDataFromDocument(ActiveDocument, barType);
					BarParameters set5 = set4.GetItem(0);
					MaterialData2 material2 = set5.Material as MaterialData2;
					string classNameB = (MaterialData2)null != material2 ? material2.Name() : "";
					
					// Check
					if (IsPrefixOf(set1.GetFamilyName(), set4.GetFamilyName()) 
						&& IsPrefixOf(sClassName, classNameB)
						&& Math.Abs(set4.GetDiameter() - set1.GetDiameter()) < GeometryTolerance) {
						// A qualifying type must also agree on bend diameter: equal within
						// tolerance, still at the 1.5 × diameter default, or a request larger than
						// the bar diameter. The hook bend diameter is checked the same way on the
						// next test.
						if (Math.Abs(set5.BendDiameter - set2.BendDiameter) < GeometryTolerance ||
							Math.Abs(set5.BendDiameter - (set4.GetDiameter() * BendDiameterFactor)) < GeometryTolerance ||
							set2.BendDiameter > set1.GetDiameter()) {
							if (Math.Abs(set5.BendHookDiameter - set2.BendHookDiameter) < GeometryTolerance ||
								Math.Abs(set5.BendHookDiameter - (set4.GetDiameter() * BendDiameterFactor)) < GeometryTolerance ||
								set2.BendHookDiameter > set1.GetDiameter()) {
								// If the candidate still holds a default bend value and both
								// requested bend diameters exceed the bar diameter, the existing
								// type is reconfigured in place with the requested values and
								// returned. This changes a type already in the document.
								if (Math.Abs(set5.BendHookDiameter - (set4.GetDiameter() * BendDiameterFactor)) < GeometryTolerance ||
									Math.Abs(set5.BendDiameter - (set4.GetDiameter() * BendDiameterFactor)) < GeometryTolerance) {
									if (set2.BendHookDiameter > set1.GetDiameter() && 
										set2.BendDiameter > set1.GetDiameter()) {
										// if bar size yes and size dont required then
										if (ConfigureBarType(barType, set1, set2, material3))
											return barType;
									}
								}
								
								double circumference = 6.283185307179586 * set2.BendHookDiameter / 2;
								// compare hook length
								foreach (RebarHookType hook in HookTypes) {
									double expected = GetHookLengthFactor(hook) * set1.GetDiameter() + GetHookBendFactor(hook) * circumference / 6.283185307179586;
									double hookLength = barType.get_HookLength(hook);
									if (Math.Abs(hookLength - expected) > GeometryTolerance) // about 0.6mm
										break;
								}
								// same material
								if (material1 == material2)
									return barType;
							}
						}
					}
				}
		
				// creating new type
				if (addNew) {
					// A new type is derived from BarTypes[0] under a unique name, and its hook
					// lengths are set with the same formula as ConfigureBarType, using the hook
					// bend diameter.
					double circumference = 6.283185307179586 * set2.BendHookDiameter / 2;
					// make new name
					// verify if similar family name exist
					set1.SetFamilyName(MakeUniqueBarTypeName(set1.GetFamilyName()));
					// create double type barType
					RebarBarType newBarType = RebarCatalogHelper.CreateRebarBarType(BarTypes[0], set1, set2);
					if (null != newBarType) {
						for (int i = 0; i < HookTypes.Count; i++) {
							{
								var withBlock2 = newBarType;
								withBlock2.set_HookPermission(HookTypes[i], true);
								double bendLength = GetHookBendFactor(HookTypes[i]) * circumference / 6.283185307179586;
								withBlock2.set_HookLength(HookTypes[i], set1.GetDiameter() * GetHookLengthFactor(HookTypes[i]) + bendLength);
							}
						}
						// The material is taken from the caller's unconverted first item, since
						// FindOrCreateMaterial converts its own copy. The new type is cached even
						// if the material step returns null.
						material1 = barTypes.GetItem(0).Material as MaterialData2;
						ResolveMaterial(newBarType, material1);
						BarTypes.Add(newBarType);
					}
					return newBarType;
				}
			}
			return null;
		}
		
		// Set material for bar and return element id of new material
		protected MaterialSteel FindOrCreateMaterial(MaterialData2 a, bool b) {
			// Compares a converted copy against the data extracted from each cached steel material
			// using MaterialData2's == operator. The caller's material object is not modified.
			MaterialData2 item = new MaterialData2(a);
			PrepareMaterial(item);
			
			foreach (MaterialSteel i in SteelMaterials) {
				MaterialData2 material = RebarCatalogHelper.ExtractMaterialData(i) as MaterialData2;
				if (material == item)
					return i;
			}

			// A creating call makes the name unique against SteelMaterials before creating. The
			// result is null if the created element is not a MaterialSteel, and then nothing is
			// cached.
			if (b) {
				item.SetName(MakeUniqueMaterialName(item.Name()));
				MaterialSteel material = RebarCatalogHelper.CreateMaterial(ActiveDocument, item) as MaterialSteel;
				if ((MaterialSteel)null != material) {
					SteelMaterials.Add(material);
				}
				return material;
			}
			return null;
		}

		// Correct point to double
		protected XYZArray ConvertPoints(XYZArray a) {
			// A null array is returned as is; otherwise a new array of converted points is
			// returned and the input stays untouched.
			if ((XYZArray)null != a) {
				XYZArray item = new XYZArray();
				for (int i = 0; i < a.Size; i++) {
					item.Append(ConvertPoint(a[i]));
				}
				return item;
			}
			return a;
		}
		
		protected XYZ ConvertPoint(XYZ a) {
			if (a != null) {
				// Each coordinate is converted as a section length into a new XYZ. A null point
				// passes through unchanged.
				XYZ item = new XYZ(RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, a.X), RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, a.Y), RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, a.Z));
				return item;
			}
			return a;
		}

		// Set aditional param into rebar bar type
		protected void PrepareBarType(RebarSpec a) {
			// Converts in place to internal units: the diameter, then each item's bend diameters
			// and material. ScaleBarType is its inverse.
			if ((RebarSpec)null != a) {
				a.SetDiameter(RebarCatalogHelper.InterfaceSectionDiameter(ThisContext, a.GetDiameter()));
				for (int i = 0; i < a.GetItemCount(); i++) {
					BarParameters set = a.GetItem(i);
					PrepareHookParameters(set);
				}
			}
		}
		
		// Set stirrup aditional param into rebar bar type
		protected void ScaleBarType(RebarSpec a) {
			// The in-place inverse of PrepareBarType: it converts the diameter, then each item's
			// bend diameters and material, from internal back to interface units.
			if ((RebarSpec)null != a) {
				a.SetDiameter(RebarCatalogHelper.BaseSectionDiameter(ThisContext, a.GetDiameter()));
				for (int i = 0; i < a.GetItemCount(); i++) {
					BarParameters set = a.GetItem(i);
					ScaleHookParameters(set);
				}
			}
		}
		
		// Set additional param into rebar bar
		protected void PrepareHookParameters(BarParameters a) {
			// Converts the three bend diameters in place and converts the material through
			// PrepareMaterial. A material that is not MaterialData2 becomes null after the as cast
			// and is written back as null.
			if ((BarParameters)null != a) {
				a.BendDiameter = RebarCatalogHelper.InterfaceSectionDiameter(ThisContext, a.BendDiameter);
				a.BendHookDiameter = RebarCatalogHelper.InterfaceSectionDiameter(ThisContext, a.BendHookDiameter);
				a.BendStirrupDiameter = RebarCatalogHelper.InterfaceSectionDiameter(ThisContext, a.BendStirrupDiameter);
				MaterialData2 material = a.Material as MaterialData2;
				PrepareMaterial(material);
				a.Material = material;
			}
		}
		
		// Convert bar values from internal units
		protected void ScaleHookParameters(BarParameters a) {
			// Inverse of PrepareHookParameters, with the same as-cast effect on a material that is
			// not MaterialData2.
			if ((BarParameters)null != a) {
				a.BendDiameter = RebarCatalogHelper.BaseSectionDiameter(ThisContext, a.BendDiameter);
				a.BendHookDiameter = RebarCatalogHelper.BaseSectionDiameter(ThisContext, a.BendHookDiameter);
				a.BendStirrupDiameter = RebarCatalogHelper.BaseSectionDiameter(ThisContext, a.BendStirrupDiameter);
				MaterialData2 material = a.Material as MaterialData2;
				ScaleMaterial(material);
				a.Material = material;
			}						
		}
		
		// Convert material values to internal units
		protected void PrepareMaterial(MaterialData2 a) {
			// Converts the material's fields in place with the stress, force-distance-volume and
			// temperature conversions. ScaleMaterial applies the matching Base* conversions in the
			// opposite direction.
			if ((MaterialData2)null != a) {
				a.Shininess = RebarCatalogHelper.InterfaceStress(ThisContext, a.Shininess);
				a.Specular = RebarCatalogHelper.InterfaceStress(ThisContext, a.Specular);
				a.Diffuse = RebarCatalogHelper.InterfaceStress(ThisContext, a.Diffuse);
				a.Ambient = RebarCatalogHelper.InterfaceStress(ThisContext, a.Ambient);
				a.SetDampingRatio(RebarCatalogHelper.InterfaceForceDistVolume(ThisContext, a.DampingRatio()));
				a.SetThermalExpansion(RebarCatalogHelper.InterfaceTemperature(ThisContext, a.ThermalExpansion()));
			}			
		}
		
		// Convert material values from internal units
		protected void ScaleMaterial(MaterialData2 a) {
			// Inverse of PrepareMaterial. Both run on every material that passes between the
			// interface and the document, so they must stay paired field by field.
			if ((MaterialData2)null != a) {
				a.Shininess = RebarCatalogHelper.BaseStress(ThisContext, a.Shininess);
				a.Specular = RebarCatalogHelper.BaseStress(ThisContext, a.Specular);
				a.Diffuse = RebarCatalogHelper.BaseStress(ThisContext, a.Diffuse);
				a.Ambient = RebarCatalogHelper.BaseStress(ThisContext, a.Ambient);
				a.SetDampingRatio(RebarCatalogHelper.BaseForceDistVolume(ThisContext, a.DampingRatio()));
				a.SetThermalExpansion(RebarCatalogHelper.BaseTemperature(ThisContext, a.ThermalExpansion()));
			}			
		}
	}
}
