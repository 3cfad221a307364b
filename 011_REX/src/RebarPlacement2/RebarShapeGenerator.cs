/*
 * Turns rebar shape descriptions into Revit reinforcement, using the content generator to pick bar
 * types from a rebar database and build the rebar elements. The constructor prepares both
 * converters and the database directory, and ReloadRebarTypes then refills the hook, spec and
 * steel-grade lists that the query methods return. Callers register a shape with a Collect method,
 * keep the returned index into rebarShapes or freeShapes, and pass that index to an Update method
 * with a host element to place bars. CreateSingleRebar and PlaceAreaReinforcement build a shape
 * and place it in one call. Placed elements go into the base PlacedRebars and AreaReinforcements
 * lists.
 */
using System.Collections.Generic;
using Autodesk.REX.Common;

namespace RebarPlacement2
{
    /// <summary>
    /// Builds on RebarBuilder for the context, the creation objects, the point helpers
    /// (ConvertPoint, ConvertPoints, OffsetPoint, IsClosed, IsSamePoint, GetBendAngle) and the
    /// result collections. This class adds the catalogue state read from the database and the lists
    /// of shapes waiting to be placed. Shape indices handed out by the Collect methods stay valid
    /// only until ClearAll or the matching Clear method empties the list they point into.
    /// </summary>
    internal class RebarShapeGenerator : RebarPlacement.RebarBuilder
    {
        /// <summary>
        /// CheckDatabase returns this constant, so the database check in ReloadRebarTypes passes on
        /// every call.
        /// </summary>
        private const bool IsDatabaseValid = true;

        /// <summary>
        /// Read when the bar description is built and when LoadRebarCatalog asks the converter for
        /// families. It is also returned by ClearDeferredSpecs, which LoadRebarCatalog uses as the
        /// prefix of prefixed spec names. Changing it takes effect on the next ReloadRebarTypes.
        /// </summary>
        private string databaseName;
        /// <summary>
        /// Passed unchanged as the last argument of every GetRebar call that builds a
        /// straight-segment bar.
        /// </summary>
        private string libraryName;
        /// <summary>
        /// Content-generator converter used for three jobs: listing the families in the database,
        /// looking up one bar type from barDescription, and turning point lists into rebar
        /// descriptions.
        /// </summary>
        private Autodesk.REX.ContentGenerator.Converters.REXFamilyConverter familyConverter;
        /// <summary>
        /// Turns the content-generator rebar descriptions into Revit Rebar elements on a host
        /// element. CloseConverter releases it.
        /// </summary>
        private Autodesk.REX.ContentGenerator.Converters.RVTFamilyConverter revitConverter;
        /// <summary>
        /// One description object shared by every placement call. Each call overwrites its Steel
        /// and BarSize before a family lookup, so the lookup always uses the values of the current
        /// call. Its Directory says where LoadRebarCatalog reads families from.
        /// </summary>
        private Autodesk.REX.ContentGenerator.Families.REXRebarBarTypeDescription barDescription;
        /// <summary>
        /// Holds the four fixed hooks that LoadRebarCatalog adds. ClearRebars exposes them
        /// read-only.
        /// </summary>
        private List<RebarHooks.RebarHook> hooks;
        /// <summary>
        /// Every bar-type description read from the database, in load order and without removing
        /// duplicates. GetBarSizesForSteel searches this list.
        /// </summary>
        private List<Autodesk.REX.ContentGenerator.Families.REXRebarBarTypeDescription> barDescriptions;
        /// <summary>
        /// Holds one spec for each distinct bar size name. When a later family repeats a size, its
        /// bend data is added to the existing spec instead of creating a new one.
        /// </summary>
        private List<RebarSpecs.RebarSpec> barSpecs;
        /// <summary>
        /// The distinct steel grades, compared with MaterialData2's own equality. SteelGrades
        /// exposes them read-only.
        /// </summary>
        private List<Materials.MaterialData2> steelGrades;
        /// <summary>
        /// Keys used to collapse repeated bar sizes while loading. Each position lines up with the
        /// spec added to barSpecs at the same time.
        /// </summary>
        private List<string> barSizeNames;
        /// <summary>
        /// Distinct steel names, compared as strings while loading.
        /// </summary>
        private List<string> steelNames;
        /// <summary>
        /// Filled by CollectPathShapes and CollectArcShapes. The index returned by those methods is
        /// the position that UpdateRebarShape and the UpdateRotatedRebarShape overloads look up.
        /// </summary>
        private List<RebarShapes.RebarShape2> rebarShapes;
        /// <summary>
        /// Emptied by ClearAll and ClearBandShapes.
        /// </summary>
        private List<RebarShapes.RebarShape2> bandShapes;
        /// <summary>
        /// Filled by the CollectHookShapes methods. The UpdateFreeRebarShape and
        /// UpdateRotatedFreeRebarShape methods read it by index.
        /// </summary>
        private List<RebarShapes.RebarShape2> freeShapes;

        /// <summary>
        /// Sets up the converters, the default database and library names, the bar description with
        /// its directory, and empty lists. No catalogue is loaded here, so the query methods return
        /// empty results until ReloadRebarTypes succeeds.
        /// </summary>
        public RebarShapeGenerator(REX.Common.REXExtension Extension) : base(Extension)
        {
            familyConverter = new Autodesk.REX.ContentGenerator.Converters.REXFamilyConverter();
            // The content generator reads its rebar data from files, which is why a directory has
            // to be resolved below.
            familyConverter.Settings.DatabaseAccess = Autodesk.REX.ContentGenerator.Converters.EDBAccess.file;
            // The Revit converter is built from the command data of the base class and is kept
            // open until CloseConverter is called.
            revitConverter = new Autodesk.REX.ContentGenerator.Converters.RVTFamilyConverter(CommandData, true);
            databaseName = "bar_PN 2002_#";
            libraryName = "barlib7_iso";

            // If the description cannot be built for this database name, the failure is logged and
            // the extension is marked as failed, but construction carries on so the lists below
            // still exist.
            try
            {
                barDescription = new Autodesk.REX.ContentGenerator.Families.REXRebarBarTypeDescription(databaseName);
            }
            catch (System.Exception a)
            {
                Logging.Logger.LogAtException(Logging.Logger.LogLevel.Fatal, "Wrong database name for Content Generator!", a);
                ThisExtension.SetCreateFail();
            }

            // Finds the rebar catalogue database chosen for the region selected in the
            // preferences. Its folder becomes the directory the content generator reads from.
            try
            {
                REXDatabase b = ThisExtension.Preferences.PreferencesBase2.RegionalSettings.Catalogues
                    .GetOne(REXCatalogues.KnownNames.Rebar).Databases
                    .GetSelectedByRegionOne(ThisExtension.Preferences.PreferencesBase2.RegionalSettings.Selected);

                // With no database for the selected region, the directory is left as the
                // description created it.
                if (b != null)
                {
                    string c = b.FullPath;
                    // Keeps only the folder part of the full path. For "dir\\file.ext",
                    // LastIndexOf returns 3 and the result is "dir". A path with no backslash
                    // gives -1, and one that starts with a backslash gives 0; in both cases the
                    // path is used unchanged.
                    int e = c.LastIndexOf("\\");
                    if (e > 0)
                    {
                        c = c.Substring(0, e);
                    }

                    barDescription.Directory = c;
                }
            }
            catch (System.Exception h)
            {
                // Any failure in the catalogue lookup or in setting the directory is logged and
                // marks the extension as failed, without stopping construction.
                Logging.Logger.LogAtException(Logging.Logger.LogLevel.Fatal, "Wrong database path for Content Generator!", h);
                ThisExtension.SetCreateFail();
            }

            // The lists are created here, so later Clear and Add calls need no null checks. They
            // stay empty until LoadRebarCatalog fills them.
            hooks = new List<RebarHooks.RebarHook>();
            barDescriptions = new List<Autodesk.REX.ContentGenerator.Families.REXRebarBarTypeDescription>();
            barSpecs = new List<RebarSpecs.RebarSpec>();
            steelGrades = new List<Materials.MaterialData2>();
            barSizeNames = new List<string>();
            steelNames = new List<string>();
            rebarShapes = new List<RebarShapes.RebarShape2>();
            bandShapes = new List<RebarShapes.RebarShape2>();
            freeShapes = new List<RebarShapes.RebarShape2>();
        }

        /// <summary>
        /// Rebuilds the bar description and reloads the catalogue. The result is true only when
        /// LoadRebarCatalog ends with no issues. The flag is passed on to LoadRebarCatalog: true
        /// names each spec as database-steel-size, false uses the bare bar size.
        /// </summary>
        public bool ReloadRebarTypes(bool a)
        {
            // Shapes, placed elements and issues are emptied before reloading. The hook, spec and
            // grade lists are refilled by LoadRebarCatalog.
            ClearAll();
            try
            {
                // The directory is saved and copied onto the new description because only the
                // constructor looks it up from the regional settings. The new description picks up
                // any name set through DatabaseName since the last load.
                string directory = barDescription.Directory;
                barDescription = new Autodesk.REX.ContentGenerator.Families.REXRebarBarTypeDescription(databaseName);
                barDescription.Directory = directory;
            }
            catch (System.Exception a3)
            {
                Logging.Logger.LogAtException(Logging.Logger.LogLevel.Fatal, "Wrong database name for Content Generator!", a3);
                ThisExtension.SetCreateFail();
            }

            // CheckDatabase always returns true, so the result comes from LoadRebarCatalog alone.
            // The && means LoadRebarCatalog runs only after that check.
            return CheckDatabase() && LoadRebarCatalog(a);
        }

        /// <summary>
        /// Releases the Revit converter. Call it once no more placement calls will be made, since
        /// every placement goes through that converter.
        /// </summary>
        public void CloseConverter()
        {
            if (revitConverter != null)
            {
                revitConverter.Close();
            }
        }

        /// <summary>
        /// Empties the issues, the placed elements and every shape list, both the base ones and
        /// this class's own. Any index handed out earlier by a Collect method no longer points at a
        /// shape after this call.
        /// </summary>
        public void ClearAll()
        {
            if (Issues != null) { Issues.Clear(); }
            if (PlacedRebars != null) { PlacedRebars.Clear(); }
            if (AreaReinforcements != null) { AreaReinforcements.Clear(); }
            if (rebarShapes != null) { rebarShapes.Clear(); }
            if (bandShapes != null) { bandShapes.Clear(); }
            if (freeShapes != null) { freeShapes.Clear(); }
            if (BarTypes != null) { BarTypes.Clear(); }
            if (Shapes != null) { Shapes.Clear(); }
            if (HookTypes != null) { HookTypes.Clear(); }
            if (SteelMaterials != null) { SteelMaterials.Clear(); }
        }

        /// <summary>
        /// Wraps the live list rather than copying it, so the returned view shows later reloads as
        /// well.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Materials.MaterialData2> SteelGrades()
        {
            return new System.Collections.ObjectModel.ReadOnlyCollection<Materials.MaterialData2>(steelGrades);
        }

        /// <summary>
        /// Returns a live read-only view of the loaded bar specs, with one entry per distinct bar
        /// size.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<RebarSpecs.RebarSpec> BarSizes()
        {
            return new System.Collections.ObjectModel.ReadOnlyCollection<RebarSpecs.RebarSpec>(barSpecs);
        }

        /// <summary>
        /// Despite the name, this clears nothing. It returns a live read-only view of the hook
        /// list.
        /// </summary>
        public new System.Collections.ObjectModel.ReadOnlyCollection<RebarHooks.RebarHook> ClearRebars()
        {
            return new System.Collections.ObjectModel.ReadOnlyCollection<RebarHooks.RebarHook>(hooks);
        }

        /// <summary>
        /// Gives the material of the spec's first parameter item, after passing it through
        /// ScaleMaterial. Returns null when the spec is null or when that material is not a
        /// MaterialData2.
        /// </summary>
        public Materials.MaterialData2 GetSteelGrade(RebarSpecs.RebarSpec a)
        {
            if (null != a)
            {
                // The as-cast gives null, not an exception, when the stored material is of another
                // type.
                Materials.MaterialData2 material = a.GetItem(0).Material as Materials.MaterialData2;
                if (null != material)
                {
                    // ScaleMaterial runs on each call, before the material is returned.
                    ScaleMaterial(material);
                    return material;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a new list of specs for every database description whose steel name equals the
        /// given material's name. Each spec is made from the description's bar size and diameter
        /// only. The result is empty before a catalogue has been loaded.
        /// </summary>
        public List<RebarSpecs.RebarSpec> GetBarSizesForSteel(Materials.MaterialData2 a)
        {
            List<RebarSpecs.RebarSpec> list = new List<RebarSpecs.RebarSpec>();

            for (int i = 0; i < barDescriptions.Count; i++)
            {
                string steel = barDescriptions[i].Steel;

                // The comparison is an exact, case-sensitive string match against the names read
                // from the database.
                if (a.Name() == steel)
                {
                    RebarSpecs.RebarSpec spec = new RebarSpecs.RebarSpec(barDescriptions[i].BarSize,
                        barDescriptions[i].BarDiameter);

                    // Contains relies on RebarSpec's equality, so whether two descriptions with
                    // the same size collapse into one entry depends on how that type compares.
                    if (!list.Contains(spec))
                    {
                        list.Add(spec);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Returns 0 when the spec's diameter is 0, to avoid dividing by it. Otherwise it subtracts
        /// a quarter of the bend circle's circumference from the value BaseSectionDiameter gives
        /// for hook length times diameter, then divides by the diameter. The hook must not be null.
        /// </summary>
        public double ComputeBarLength(RebarSpecs.RebarSpec a, RebarHooks.RebarHook b)
        {
            double num = a.GetDiameter();
            // 2π times half the bend diameter is the bend circle's circumference. For a bend
            // diameter of 4 this is 4π, about 12.566, and num3 is then a quarter of that, about
            // 3.1416.
            double num2 = 2.0 * System.Math.PI * a.GetItem(0).BendDiameter / 2.0;
            double num3 = 0.25 * num2;

            if (num != 0.0)
            {
                return (RebarLibrary.RebarCatalogHelper.BaseSectionDiameter(ThisContext, (b.GetLength() * num)) - num3) / num;
            }

            return 0.0;
        }

        /// <summary>
        /// Returns the current database name. LoadRebarCatalog calls it to build prefixed spec
        /// names.
        /// </summary>
        public new string ClearDeferredSpecs()
        {
            return databaseName;
        }

        /// <summary>
        /// Sets the database name. It takes effect on the next ReloadRebarTypes.
        /// </summary>
        public void DatabaseName(string a)
        {
            databaseName = a;
        }

        /// <summary>
        /// Returns the library name passed to every GetRebar call.
        /// </summary>
        public string LibraryName()
        {
            return libraryName;
        }

        /// <summary>
        /// Sets the library name used by later GetRebar calls. Shapes already placed are not
        /// changed.
        /// </summary>
        public void LibraryName(string a)
        {
            libraryName = a;
        }

        /// <summary>
        /// After this call, indices from CollectPathShapes and CollectArcShapes no longer point at
        /// shapes. freeShapes is left untouched.
        /// </summary>
        public void ClearRebarShapes()
        {
            if (rebarShapes != null) { rebarShapes.Clear(); }
        }

        public void ClearBandShapes()
        {
            if (bandShapes != null) { bandShapes.Clear(); }
        }

        /// <summary>
        /// After this call, indices from the CollectHookShapes methods no longer point at shapes.
        /// </summary>
        public void ClearFreeShapes()
        {
            if (freeShapes != null) { freeShapes.Clear(); }
        }

        /// <summary>
        /// Stores a polyline shape as a main-layer bar and returns its index in rebarShapes. Pass
        /// that index to UpdateRebarShape or UpdateRotatedRebarShape. a holds the path points, b
        /// gives the position, c is the single spec, d and e are the start and end hooks, f and g
        /// are the two fields, and h is the bar parameters.
        /// </summary>
        public virtual int CollectPathShapesWithLimit(double[] a, double[] b, RebarSpecs.RebarSpec c,
            RebarHooks.RebarHook d, RebarHooks.RebarHook e,
            RebarFields.RebarField f, RebarFields.RebarField g,
            RebarData2.BarParameters h)
        {
            // Each shape carries arrays: one spec, a start/end hook pair, a field pair and one
            // parameter set. The placement code reads index 0 for the spec and parameters, and
            // indices 0 and 1 for the hooks.
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { c };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { d, e };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { f, g };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { h };

            // Only the first point of b is used; it becomes Position. The bar-building code uses
            // Position as the offset direction for StartOffset and as the center argument given to
            // GetRebar.
            Autodesk.Revit.Geometry.XYZArray point3D = App.Geometry.GeometryMath.ToXYZArray(b);
            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            // Disabled sends the shape down the straight-segment branch when it is placed.
            band.ShapeKind = App.States.StateKind.Disabled;
            band.Position = point3D[0];
            band.Points = App.Geometry.GeometryMath.ToXYZArray(a);
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            band.Parameters = numberOfBars;

            // Main-layer status is passed through to the content generator's GetRebar call.
            band.IsMainLayer = true;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            // Cover and Scale go through InterfaceAngle, and Spacing through
            // InterfaceSectionCharacteristic. This matches how the arc branch reads them: two
            // angles and one length.
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            // The points are converted last, after all the scalar values. Later placement works
            // only on the converted points.
            band.Points = ConvertPoints(band.Points);
            rebarShapes.Add(band);

            // The new shape is always the last element, so its index is Count minus one. This
            // holds only until one of the Clear methods empties the list.
            return rebarShapes.Count - 1;
        }

        /// <summary>
        /// Works like CollectPathShapesWithLimit but takes Revit points directly. The whole array
        /// goes into the shape, b becomes Position as given, and the points are replaced by their
        /// converted form.
        /// </summary>
        public virtual int CollectPathShapesFromXyzWithLimit(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b,
            RebarSpecs.RebarSpec c, RebarHooks.RebarHook d, RebarHooks.RebarHook e,
            RebarFields.RebarField f, RebarFields.RebarField g,
            RebarData2.BarParameters h)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { c };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { d, e };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { f, g };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { h };

            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Disabled;
            band.Position = b;
            band.Points = a;
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            band.Parameters = numberOfBars;

            band.IsMainLayer = true;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            rebarShapes.Add(band);

            return rebarShapes.Count - 1;
        }

        /// <summary>
        /// Stores an arc shape as a main-layer bar and returns its index in rebarShapes. b and c
        /// are the two arc angles, kept in Scale and Cover. d is the radius, kept in Spacing. e
        /// gives Position, and a holds the points; the first point is the arc center.
        /// </summary>
        public virtual int CollectArcShapes(double[] a, double b, double c, double d, double[] e,
            RebarSpecs.RebarSpec f, RebarHooks.RebarHook g, RebarHooks.RebarHook h,
            RebarFields.RebarField i, RebarFields.RebarField j,
            RebarData2.BarParameters k)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { f };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { g, h };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { i, j };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { k };

            Autodesk.Revit.Geometry.XYZArray point3D = App.Geometry.GeometryMath.ToXYZArray(e);
            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            // Enabled sends the shape down the arc branch of CreateRebarFromShape. That branch
            // uses the first point as the center and Spacing as the radius.
            band.ShapeKind = App.States.StateKind.Enabled;
            band.Position = point3D[0];
            band.Points = App.Geometry.GeometryMath.ToXYZArray(a);
            // The angles are stored without ordering. CreateRebarFromShape swaps Scale and Cover
            // when the first is larger.
            band.Scale = b;
            ((RebarBars.RebarBarInfo)band).Cover = c;
            ((RebarBars.RebarBarInfo)band).Spacing = d;
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            band.Parameters = numberOfBars;

            // The raw angles and radius set above are now replaced by their context-converted
            // values.
            band.IsMainLayer = true;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            rebarShapes.Add(band);

            return rebarShapes.Count - 1;
        }

        /// <summary>
        /// Arc overload for Revit types. The single point a is wrapped in a new one-element array
        /// so it can serve as the center, and e becomes Position as given.
        /// </summary>
        public virtual int CollectArcShapes(Autodesk.Revit.Geometry.XYZ a, double b, double c, double d,
            Autodesk.Revit.Geometry.XYZ e, RebarSpecs.RebarSpec f, RebarHooks.RebarHook g, RebarHooks.RebarHook h,
            RebarFields.RebarField i, RebarFields.RebarField j,
            RebarData2.BarParameters k)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { f };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { g, h };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { i, j };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { k };

            Autodesk.Revit.Geometry.XYZArray point3D = new Autodesk.Revit.Geometry.XYZArray();
            point3D.Append(a);

            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Enabled;
            band.Position = e;
            band.Points = point3D;
            band.Scale = b;
            ((RebarBars.RebarBarInfo)band).Cover = c;
            ((RebarBars.RebarBarInfo)band).Spacing = d;
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            band.Parameters = numberOfBars;

            band.IsMainLayer = true;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            rebarShapes.Add(band);

            return rebarShapes.Count - 1;
        }

        /// <summary>
        /// Stores a polyline shape as a non-main-layer bar in freeShapes and returns its index
        /// there. That index is meant for UpdateFreeRebarShape and UpdateRotatedFreeRebarShape, not
        /// for the rebarShapes methods.
        /// </summary>
        public virtual int CollectHookShapesWithLimit(double[] a, double[] b, RebarSpecs.RebarSpec c,
            RebarHooks.RebarHook d, RebarHooks.RebarHook e,
            RebarFields.RebarField f, RebarFields.RebarField g,
            RebarData2.BarParameters h)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { c };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { d, e };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { f, g };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { h };

            Autodesk.Revit.Geometry.XYZArray point3D = App.Geometry.GeometryMath.ToXYZArray(b);
            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Disabled;
            band.Position = point3D[0];
            band.Points = App.Geometry.GeometryMath.ToXYZArray(a);
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            band.Parameters = numberOfBars;

            // IsMainLayer is false, so GetRebar receives false for this shape.
            band.IsMainLayer = false;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            freeShapes.Add(band);

            // The index counts within freeShapes only. It is independent of the indices in
            // rebarShapes.
            return freeShapes.Count - 1;
        }

        /// <summary>
        /// Free-shape version that takes Revit points. The array and Position are stored as given,
        /// and the points are then converted.
        /// </summary>
        public virtual int CollectHookShapesFromXyzWithLimit(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b,
            RebarSpecs.RebarSpec c, RebarHooks.RebarHook d, RebarHooks.RebarHook e,
            RebarFields.RebarField f, RebarFields.RebarField g,
            RebarData2.BarParameters h)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { c };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { d, e };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { f, g };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { h };

            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Disabled;
            band.Position = b;
            band.Points = a;
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            band.Parameters = numberOfBars;

            band.IsMainLayer = false;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            freeShapes.Add(band);

            return freeShapes.Count - 1;
        }

        /// <summary>
        /// Places the stored rebarShapes entry at index i in element1. num is the StartOffset that
        /// shifts the path along Position, num2 is the bar spacing, and num3 is the number of bars.
        /// It returns false without doing anything when num3 is not positive or i is past the end
        /// of the list.
        /// </summary>
        public virtual bool UpdateRebarShape(int i, Autodesk.Revit.Element element1,
            double num, double num2, int num3)
        {
            // A count of zero or less means there is nothing to place. The range test covers only
            // the upper end of the list.
            if (num3 > 0 && i < rebarShapes.Count)
            {
                // Starting from default leaves Cover, Elongation, Spacing, Attribute and Anchor at
                // their default values. They still go through the same conversions as the other
                // overloads.
                RebarAnchors.RebarAnchorData anchor = default(RebarAnchors.RebarAnchorData);
                anchor.StartOffset = num;
                anchor.EndOffset = num2;
                anchor.Index = num3;
                ((RebarBars.RebarBarInfo)rebarShapes[i]).HostElement = element1;
                // The offsets are converted after they are assigned, so num and num2 reach
                // CreateRebarFromShape in converted form.
                anchor.Cover = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.Cover);
                anchor.EndOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.EndOffset);
                anchor.StartOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.StartOffset);
                anchor.Elongation = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Elongation);
                anchor.Spacing = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Spacing);
                anchor.Anchor = ConvertPoint(anchor.Anchor);
                // The stored shape keeps the host set above, so placing the same index again
                // targets that host unless another element is passed.
                return CreateRebarFromShape(anchor, rebarShapes[i]);
            }

            return false;
        }

        /// <summary>
        /// Places i's rebarShapes entry as num4 copies, each rotated about the Z axis around the
        /// point given by pos. num is the Cover handed to GetBendAngle, and num2 and num3 are the
        /// offsets it turns into the start angle and the step. Returns false when num4 is not
        /// positive or i is past the end.
        /// </summary>
        public virtual bool UpdateRotatedRebarShape(int i, Autodesk.Revit.Element element1, double[] pos,
            double num, double num2, double num3, int num4, AttributeFields.AttributeField type)
        {
            if (num4 > 0 && i < rebarShapes.Count)
            {
                // Only the first point of pos is used, as the pivot of the rotation.
                Autodesk.Revit.Geometry.XYZArray point3D = App.Geometry.GeometryMath.ToXYZArray(pos);
                RebarAnchors.RebarAnchorData anchor = default(RebarAnchors.RebarAnchorData);
                anchor.StartOffset = num2;
                anchor.EndOffset = num3;
                anchor.Index = num4;
                anchor.Anchor = point3D[0];
                anchor.Cover = num;
                // An Attribute of Key makes CreateRotatedRebars rotate in the negative direction.
                // Any other value rotates in the positive direction.
                anchor.Attribute = type;

                ((RebarBars.RebarBarInfo)rebarShapes[i]).HostElement = element1;
                // The three distances are converted as section lengths before CreateRotatedRebars
                // passes them to GetBendAngle.
                anchor.Cover = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.Cover);
                anchor.EndOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.EndOffset);
                anchor.StartOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.StartOffset);
                anchor.Elongation = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Elongation);
                anchor.Spacing = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Spacing);
                anchor.Anchor = ConvertPoint(anchor.Anchor);

                // Copies placed before a failing copy stay in PlacedRebars even when this call
                // returns false.
                return CreateRotatedRebars(anchor, rebarShapes[i]);
            }

            return false;
        }

        /// <summary>
        /// Same rotated placement, but the pivot is taken directly as a Revit point instead of from
        /// a coordinate array.
        /// </summary>
        public virtual bool UpdateRotatedRebarShape(int i, Autodesk.Revit.Element element1, Autodesk.Revit.Geometry.XYZ pos,
            double num, double num2, double num3, int num4, AttributeFields.AttributeField type)
        {
            if (num4 > 0 && i < rebarShapes.Count)
            {
                RebarAnchors.RebarAnchorData anchor = default(RebarAnchors.RebarAnchorData);
                anchor.StartOffset = num2;
                anchor.EndOffset = num3;
                anchor.Index = num4;
                anchor.Anchor = pos;
                anchor.Cover = num;
                anchor.Attribute = type;

                ((RebarBars.RebarBarInfo)rebarShapes[i]).HostElement = element1;
                anchor.Cover = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.Cover);
                anchor.EndOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.EndOffset);
                anchor.StartOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.StartOffset);
                anchor.Elongation = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Elongation);
                anchor.Spacing = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Spacing);
                anchor.Anchor = ConvertPoint(anchor.Anchor);

                return CreateRotatedRebars(anchor, rebarShapes[i]);
            }

            return false;
        }

        /// <summary>
        /// Places the freeShapes entry at index i in element1, in the same way UpdateRebarShape
        /// does for rebarShapes: num is the start offset, num2 the bar spacing and num3 the bar
        /// count.
        /// </summary>
        public virtual bool UpdateFreeRebarShape(int i, Autodesk.Revit.Element element1,
            double num, double num2, int num3)
        {
            // Checks against freeShapes, so an index from a path or arc Collect method is not
            // valid here.
            if (num3 > 0 && i < freeShapes.Count)
            {
                RebarAnchors.RebarAnchorData anchor = default(RebarAnchors.RebarAnchorData);
                anchor.StartOffset = num;
                anchor.EndOffset = num2;
                anchor.Index = num3;
                ((RebarBars.RebarBarInfo)freeShapes[i]).HostElement = element1;
                anchor.Cover = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.Cover);
                anchor.EndOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.EndOffset);
                anchor.StartOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.StartOffset);
                anchor.Elongation = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Elongation);
                anchor.Spacing = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Spacing);
                anchor.Anchor = ConvertPoint(anchor.Anchor);
                return CreateRebarFromShape(anchor, freeShapes[i]);
            }

            return false;
        }

        /// <summary>
        /// Rotated placement of the freeShapes entry at index i. The pivot comes from the first
        /// point of pos, and the angles come from GetBendAngle of the offsets and the cover.
        /// </summary>
        public virtual bool UpdateRotatedFreeRebarShape(int i, Autodesk.Revit.Element element1, double[] pos,
            double num, double num2, double num3, int num4, AttributeFields.AttributeField type)
        {
            if (num4 > 0 && i < freeShapes.Count)
            {
                Autodesk.Revit.Geometry.XYZArray point3D = App.Geometry.GeometryMath.ToXYZArray(pos);
                RebarAnchors.RebarAnchorData anchor = default(RebarAnchors.RebarAnchorData);
                anchor.StartOffset = num2;
                anchor.EndOffset = num3;
                anchor.Index = num4;
                anchor.Anchor = point3D[0];
                anchor.Cover = num;
                anchor.Attribute = type;

                ((RebarBars.RebarBarInfo)freeShapes[i]).HostElement = element1;
                anchor.Cover = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.Cover);
                anchor.EndOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.EndOffset);
                anchor.StartOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.StartOffset);
                anchor.Elongation = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Elongation);
                anchor.Spacing = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Spacing);
                anchor.Anchor = ConvertPoint(anchor.Anchor);

                return CreateRotatedRebars(anchor, freeShapes[i]);
            }

            return false;
        }

        /// <summary>
        /// Rotated free-shape placement with the pivot given as a Revit point.
        /// </summary>
        public virtual bool UpdateRotatedFreeRebarShape(int i, Autodesk.Revit.Element element1, Autodesk.Revit.Geometry.XYZ pos,
            double num, double num2, double num3, int num4, AttributeFields.AttributeField type)
        {
            if (num4 > 0 && i < freeShapes.Count)
            {
                RebarAnchors.RebarAnchorData anchor = default(RebarAnchors.RebarAnchorData);
                anchor.StartOffset = num2;
                anchor.EndOffset = num3;
                anchor.Index = num4;
                anchor.Anchor = pos;
                anchor.Cover = num;
                anchor.Attribute = type;

                ((RebarBars.RebarBarInfo)freeShapes[i]).HostElement = element1;
                anchor.Cover = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.Cover);
                anchor.EndOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.EndOffset);
                anchor.StartOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.StartOffset);
                anchor.Elongation = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Elongation);
                anchor.Spacing = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Spacing);
                anchor.Anchor = ConvertPoint(anchor.Anchor);

                return CreateRotatedRebars(anchor, freeShapes[i]);
            }

            return false;
        }

        /// <summary>
        /// Places one polyline bar at once, without storing a shape or returning an index. pos
        /// holds the path points, and the first point of normal becomes Position. The other
        /// arguments fill the same spec, hook, field and parameter slots as the Collect methods.
        /// </summary>
        public virtual bool CreateSingleRebar(Autodesk.Revit.Element element1, double[] pos, double[] normal,
            RebarSpecs.RebarSpec d, RebarHooks.RebarHook e, RebarHooks.RebarHook f,
            RebarFields.RebarField h, RebarFields.RebarField i,
            RebarData2.BarParameters j)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { d };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { e, f };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { h, i };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { j };

            Autodesk.Revit.Geometry.XYZArray point3D = App.Geometry.GeometryMath.ToXYZArray(normal);
            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Disabled;
            band.Points = App.Geometry.GeometryMath.ToXYZArray(pos);
            // CreateRebarFromBand applies no offset, so here Position reaches the content
            // generator only as the center argument of GetRebar.
            band.Position = point3D[0];
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            ((RebarBars.RebarBarInfo)band).HostElement = element1;
            band.Parameters = numberOfBars;

            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            // CreateRebarFromBand adds the bar to PlacedRebars and sets its layout-rule parameter
            // to 0. No spacing or quantity is set.
            return CreateRebarFromBand(band);
        }

        /// <summary>
        /// Immediate polyline placement for Revit points. Here IsMainLayer is set to false.
        /// </summary>
        public virtual bool CreateSingleRebar(Autodesk.Revit.Element element1, Autodesk.Revit.Geometry.XYZArray pos3D,
            Autodesk.Revit.Geometry.XYZ normal, RebarSpecs.RebarSpec d, RebarHooks.RebarHook e, RebarHooks.RebarHook f,
            RebarFields.RebarField h, RebarFields.RebarField i,
            RebarData2.BarParameters j)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { d };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { e, f };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { h, i };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { j };

            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Disabled;
            band.Points = pos3D;
            band.Position = normal;
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            ((RebarBars.RebarBarInfo)band).HostElement = element1;
            band.Parameters = numberOfBars;

            band.IsMainLayer = false;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            return CreateRebarFromBand(band);
        }

        /// <summary>
        /// Immediate placement of an arc bar: center is the arc's center and radius its radius.
        /// Enabled sends it down the arc branch of CreateRebarFromBand.
        /// </summary>
        public virtual bool CreateSingleRebar(Autodesk.Revit.Element element1, double[] center, double radius, double[] normal,
            RebarSpecs.RebarSpec d, RebarHooks.RebarHook e, RebarHooks.RebarHook f,
            RebarFields.RebarField h, RebarFields.RebarField i,
            RebarData2.BarParameters j)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { d };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { e, f };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { h, i };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { j };

            Autodesk.Revit.Geometry.XYZArray point3D2 = App.Geometry.GeometryMath.ToXYZArray(normal);
            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            // Enabled selects the arc branch, which reads Points[0] as the center and Spacing as
            // the radius.
            band.ShapeKind = App.States.StateKind.Enabled;
            band.Points = App.Geometry.GeometryMath.ToXYZArray(center);
            band.Position = point3D2[0];
            ((RebarBars.RebarBarInfo)band).Spacing = radius;
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            ((RebarBars.RebarBarInfo)band).HostElement = element1;
            band.Parameters = numberOfBars;

            band.IsMainLayer = false;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            return CreateRebarFromBand(band);
        }

        /// <summary>
        /// Arc overload that takes the center as a Revit point. The point is wrapped in a new
        /// one-element array.
        /// </summary>
        public virtual bool CreateSingleRebar(Autodesk.Revit.Element element1, Autodesk.Revit.Geometry.XYZ center, double radius,
            Autodesk.Revit.Geometry.XYZ normal, RebarSpecs.RebarSpec d, RebarHooks.RebarHook e, RebarHooks.RebarHook f,
            RebarFields.RebarField h, RebarFields.RebarField i,
            RebarData2.BarParameters j)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { d };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { e, f };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { h, i };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { j };

            Autodesk.Revit.Geometry.XYZArray point3D = new Autodesk.Revit.Geometry.XYZArray();
            point3D.Append(center);

            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Enabled;
            band.Points = point3D;
            band.Position = normal;
            ((RebarBars.RebarBarInfo)band).Spacing = radius;
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            ((RebarBars.RebarBarInfo)band).HostElement = element1;
            band.Parameters = numberOfBars;

            band.IsMainLayer = false;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            return CreateRebarFromBand(band);
        }

        /// <summary>
        /// Builds an anchor that describes an arc, with a as the radius in Cover, b as the start
        /// angle in Spacing and c as the end angle in Elongation. The first point of pos is both
        /// the center in the anchor and the shape's point list. The shape goes to
        /// CreateArcRebarFromShape together with the anchor.
        /// </summary>
        public virtual bool CreateArcRebar(Autodesk.Revit.Element element1, double[] pos,
            double[] normal, double a, double b, double c,
            AttributeFields.AttributeField type, RebarSpecs.RebarSpec d,
            RebarHooks.RebarHook e, RebarHooks.RebarHook f,
            RebarFields.RebarField g, RebarFields.RebarField h,
            RebarData2.BarParameters j)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { d };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { e, f };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { g, h };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { j };

            Autodesk.Revit.Geometry.XYZArray point3D = App.Geometry.GeometryMath.ToXYZArray(normal);
            Autodesk.Revit.Geometry.XYZArray point3D2 = App.Geometry.GeometryMath.ToXYZArray(pos);
            // The anchor carries the arc geometry because CreateArcRebarFromShape takes its
            // center, radius and angles from the anchor, not from the shape.
            RebarAnchors.RebarAnchorData anchor = default(RebarAnchors.RebarAnchorData);
            anchor.Cover = a;
            anchor.Attribute = type;
            anchor.Anchor = point3D2[0];
            anchor.Spacing = b;
            anchor.Elongation = c;
            // The radius is converted as a section length and both angles through InterfaceAngle.
            // EndOffset and StartOffset are converted from their defaults.
            anchor.Cover = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.Cover);
            anchor.EndOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.EndOffset);
            anchor.StartOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.StartOffset);
            anchor.Elongation = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Elongation);
            anchor.Spacing = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Spacing);
            anchor.Anchor = ConvertPoint(anchor.Anchor);

            // The shape is filled with the spec, hooks, fields, parameters and host in the same
            // way as for a polyline bar, so that data travels with the anchor.
            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Disabled;
            band.Position = point3D[0];
            band.Points = App.Geometry.GeometryMath.ToXYZArray(pos);
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            band.Parameters = numberOfBars;
            ((RebarBars.RebarBarInfo)band).HostElement = element1;

            band.IsMainLayer = false;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            return CreateArcRebarFromShape(anchor, band);
        }

        /// <summary>
        /// Arc overload for Revit points. The center point is wrapped in a one-element array that
        /// serves both as the anchor point and as the shape's points.
        /// </summary>
        public virtual bool CreateArcRebar(Autodesk.Revit.Element element1,
            Autodesk.Revit.Geometry.XYZ pos3D, Autodesk.Revit.Geometry.XYZ normal, double a, double b, double c,
            AttributeFields.AttributeField type, RebarSpecs.RebarSpec d,
            RebarHooks.RebarHook e, RebarHooks.RebarHook f,
            RebarFields.RebarField g, RebarFields.RebarField h,
            RebarData2.BarParameters j)
        {
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { d };
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { e, f };
            RebarFields.RebarField[] vertSpace = new RebarFields.RebarField[] { g, h };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { j };

            Autodesk.Revit.Geometry.XYZArray point3D = new Autodesk.Revit.Geometry.XYZArray();
            point3D.Append(pos3D);

            RebarAnchors.RebarAnchorData anchor = default(RebarAnchors.RebarAnchorData);
            anchor.Cover = a;
            anchor.Attribute = type;
            anchor.Anchor = point3D[0];
            anchor.Spacing = b;
            anchor.Elongation = c;
            anchor.Cover = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.Cover);
            anchor.EndOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.EndOffset);
            anchor.StartOffset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, anchor.StartOffset);
            anchor.Elongation = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Elongation);
            anchor.Spacing = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, anchor.Spacing);
            anchor.Anchor = ConvertPoint(anchor.Anchor);

            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Disabled;
            band.Position = normal;
            band.Points = point3D;
            band.Hooks = ends;
            band.Fields = vertSpace;
            band.Specs = diameters;
            band.Parameters = numberOfBars;
            ((RebarBars.RebarBarInfo)band).HostElement = element1;

            band.IsMainLayer = false;
            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            return CreateArcRebarFromShape(anchor, band);
        }

        /// <summary>
        /// Creates area reinforcement on element1 inside the outline shape. offset is used as the
        /// spacing of layer direction 1 and c as the spacing of direction 2. j set to 2 also fills
        /// the bottom layers. The two specs, two hooks and two parameter sets go into the shape's
        /// arrays.
        /// </summary>
        public virtual bool PlaceAreaReinforcement(Autodesk.Revit.Element element1, double[] shape,
            double[] normal, double offset, double c,
            RebarSpecs.RebarSpec d, RebarSpecs.RebarSpec e, RebarHooks.RebarHook f, RebarHooks.RebarHook g,
            int j, RebarData2.BarParameters k, RebarData2.BarParameters l)
        {
            // This shape has two entries in each array, not one, so that each layer direction can
            // take its data from its own index.
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { f, g };
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { d, e };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { k, l };

            Autodesk.Revit.Geometry.XYZArray point3D = App.Geometry.GeometryMath.ToXYZArray(normal);
            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Disabled;
            band.Position = point3D[0];
            band.Points = App.Geometry.GeometryMath.ToXYZArray(shape);
            band.Hooks = ends;
            band.Specs = diameters;
            band.Parameters = numberOfBars;
            ((RebarBars.RebarBarInfo)band).HostElement = element1;

            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            // The two spacings are converted as section lengths, outside the shape, because
            // CreateAreaReinforcement takes them as separate arguments.
            offset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, offset);
            c = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, c);

            // Returns whatever CreateAreaReinforcement returns. Failures in its own parameter
            // setting are not reported through this value.
            return CreateAreaReinforcement(band, offset, c, j);
        }

        /// <summary>
        /// Area reinforcement from Revit points. The outline and the normal are stored as given,
        /// and then converted like the other point data.
        /// </summary>
        public virtual bool PlaceAreaReinforcement(Autodesk.Revit.Element element1, Autodesk.Revit.Geometry.XYZArray shape,
            Autodesk.Revit.Geometry.XYZ normal, double offset, double c,
            RebarSpecs.RebarSpec d, RebarSpecs.RebarSpec e, RebarHooks.RebarHook f, RebarHooks.RebarHook g,
            int j, RebarData2.BarParameters k, RebarData2.BarParameters l)
        {
            RebarHooks.RebarHook[] ends = new RebarHooks.RebarHook[] { f, g };
            RebarSpecs.RebarSpec[] diameters = new RebarSpecs.RebarSpec[] { d, e };
            RebarData2.BarParameters[] numberOfBars = new RebarData2.BarParameters[] { k, l };

            RebarShapes.RebarShape2 band = new RebarShapes.RebarShape2();
            band.ShapeKind = App.States.StateKind.Disabled;
            band.Position = normal;
            band.Points = shape;
            band.Hooks = ends;
            band.Specs = diameters;
            band.Parameters = numberOfBars;
            ((RebarBars.RebarBarInfo)band).HostElement = element1;

            ((RebarBars.RebarBarInfo)band).Cover = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, ((RebarBars.RebarBarInfo)band).Cover);
            band.Scale = RebarLibrary.RebarCatalogHelper.InterfaceAngle(ThisContext, band.Scale);
            ((RebarBars.RebarBarInfo)band).Spacing = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, ((RebarBars.RebarBarInfo)band).Spacing);
            band.Points = ConvertPoints(band.Points);
            offset = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, offset);
            c = RebarLibrary.RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, c);

            return CreateAreaReinforcement(band, offset, c, j);
        }

        /// <summary>
        /// Places one stored shape. It builds curves from the polyline or the arc, looks up the bar
        /// type for the spec's steel and size, and asks the content generator for a rebar. The
        /// rebar is created on the shape's host and then given spacing and quantity. It returns
        /// false when no curve is built, no rebar description is produced or no Revit rebar is
        /// created.
        /// </summary>
        private bool CreateRebarFromShape(RebarAnchors.RebarAnchorData p0, RebarShapes.RebarShape2 band)
        {
            Autodesk.Revit.Geometry.XYZ start;
            Autodesk.Revit.Geometry.XYZ other;
            Autodesk.Revit.Geometry.CurveArray curveArray = new Autodesk.Revit.Geometry.CurveArray();
            Autodesk.Revit.Element element1 = ((RebarBars.RebarBarInfo)band).HostElement;
            double num = band.Specs[0].GetDiameter();
            // The bend diameter comes from the shape's first parameter set. Only the arc branch
            // uses it, to size the hook allowance.
            double circumference = band.Parameters[0].BendDiameter;
            List<REX.Common.Geometry.REXxyz> list = new List<REX.Common.Geometry.REXxyz>();
            REX.Common.Geometry.REXxyz rEXxyz = new REX.Common.Geometry.REXxyz();
            double num2 = 0.0;
            bool flag2 = false;

            if (band.ShapeKind == App.States.StateKind.Disabled)
            {
                // A closed path moves both outer ends away from the path by half a bar diameter
                // where a hook is present. An open path leaves them where they are.
                bool flag3 = IsClosed(band.Points);

                // Each pass handles the segment from point i to point i+1. With fewer than two
                // points the loop does not run, and the method then returns false.
                for (int i = 0; i < band.Points.Size - 1; i++)
                {
                    int num3 = i + 1;
                    start = band.Points[i];
                    other = band.Points[num3];

                    if (i == 0)
                    {
                        // ComputeHookEnd moves the start by d/2 along the line toward the next
                        // point, and only when the hook is not null. For start (0,0,0), next
                        // (10,0,0) and a diameter of 2 on a closed path, d is -2 and the start
                        // moves to (-1,0,0).
                        start = ComputeHookEnd(start, other, band.Hooks[0], flag3 ? (-num) : (0.0));
                    }

                    // The last segment's end is treated the same way, using the end hook. For a
                    // single segment this and the start adjustment above apply to the same pass.
                    if (i == band.Points.Size - 2)
                    {
                        other = ComputeHookEnd(other, start, band.Hooks[1], flag3 ? (-num) : (0.0));
                    }

                    // Segments of zero length are dropped, so repeated points add no curve and no
                    // list entry.
                    if (!IsSamePoint(start, other))
                    {
                        // Both ends are moved by OffsetPoint along Position by StartOffset, which
                        // is the value Update callers pass as their first offset.
                        start = OffsetPoint(band.Position, start, p0.StartOffset);
                        other = OffsetPoint(band.Position, other, p0.StartOffset);
                        // The Revit line is built only so the curve count can show whether any
                        // segment was kept. The content generator works from the point list.
                        Autodesk.Revit.Geometry.Line item = CreationApplication.NewLineBound(start, other);
                        curveArray.Append(item);

                        // The first kept segment adds both of its ends and each later one adds
                        // only its end, so the list is a continuous chain of n+1 vertices for n
                        // segments. Multiplying by 0.3048 turns feet into metres.
                        if (list.Count == 0)
                        {
                            list.Add(new REX.Common.Geometry.REXxyz(start.X * 0.3048, start.Y * 0.3048, start.Z * 0.3048));
                            list.Add(new REX.Common.Geometry.REXxyz(other.X * 0.3048, other.Y * 0.3048, other.Z * 0.3048));
                        }
                        else
                        {
                            list.Add(new REX.Common.Geometry.REXxyz(other.X * 0.3048, other.Y * 0.3048, other.Z * 0.3048));
                        }
                    }
                }
            }
            else
            {
                // Arc branch. flag2 sends the later lookup to GetRoundRebar, which takes a circle
                // and a length rather than a point chain.
                flag2 = true;
                Autodesk.Revit.Geometry.XYZ x3 = new Autodesk.Revit.Geometry.XYZ(1.0, 0.0, 0.0);
                Autodesk.Revit.Geometry.XYZ y = new Autodesk.Revit.Geometry.XYZ(0.0, 1.0, 0.0);
                Autodesk.Revit.Geometry.XYZ xYZ2 = band.Points[0];
                xYZ2 = OffsetPoint(band.Position, xYZ2, p0.StartOffset);
                rEXxyz = new REX.Common.Geometry.REXxyz(xYZ2.X * 0.3048, xYZ2.Y * 0.3048, xYZ2.Z * 0.3048);
                // The hook allowance is half the bend diameter plus one bar diameter.
                double num4 = circumference / 2.0 + num;
                double num5 = 0.0;
                double num6 = band.Scale;
                double num7 = ((RebarBars.RebarBarInfo)band).Cover;

                // The two stored angles are swapped when needed so that num6 is the smaller angle
                // and num7 the larger.
                if (num6 > num7)
                {
                    num7 = band.Scale;
                    num6 = ((RebarBars.RebarBarInfo)band).Cover;
                }

                // The arc length in metres is the angle span times the radius times 0.3048. It is
                // computed before the hook allowance changes the angles, so the length passed on
                // leaves out the hooks.
                num2 = System.Math.Abs(num7 - num6) * ((RebarBars.RebarBarInfo)band).Spacing * 0.3048;

                // The allowance is turned into the central angle of a chord of that length:
                // 2·asin(allowance/2/radius). A zero radius skips this and leaves the angle at 0.
                // An allowance larger than the diameter makes Asin return NaN.
                if (((RebarBars.RebarBarInfo)band).Spacing != 0.0)
                {
                    num5 = System.Math.Asin(num4 / 2.0 / ((RebarBars.RebarBarInfo)band).Spacing) * 2.0;
                }

                // Each end that has a hook widens its angle by the chord angle: the start moves
                // back and the end moves forward.
                if (null != band.Hooks[0])
                {
                    num6 -= num5;
                }

                if (null != band.Hooks[1])
                {
                    num7 += num5;
                }

                // Negative angles are moved into the positive range by adding 2π. If the start
                // still lies after the end, the end gets another 2π so the span stays positive.
                if (num6 < 0.0)
                {
                    num6 += 2.0 * System.Math.PI;
                }

                if (num7 < 0.0)
                {
                    num7 += 2.0 * System.Math.PI;
                }

                if (num6 > num7)
                {
                    num7 += 2.0 * System.Math.PI;
                }

                // num9 is the middle of the span plus π, and the end is set to num9 plus the
                // distance from the start to num9. For start 0 and end π/2 without hooks, num9 is
                // 5π/4 and the end becomes 5π/2.
                double num9 = num6 + ((num7 - num6) / 2.0) + System.Math.PI;
                num7 = (num9 + (num9 - num6));
                // Two arcs are drawn around the center, start to num9 and num9 to end, both in the
                // plane spanned by the X and Y unit vectors.
                Autodesk.Revit.Geometry.Arc arc = CreationApplication.NewArc(xYZ2, ((RebarBars.RebarBarInfo)band).Spacing, num6, num9, x3, y);
                curveArray.Append(arc);
                arc = CreationApplication.NewArc(xYZ2, ((RebarBars.RebarBarInfo)band).Spacing, num9, num7, x3, y);
                curveArray.Append(arc);
                // The stored shape's field pair is overwritten here, and the change stays with the
                // shape for any later placement from the same index.
                band.Fields[0] = RebarFields.RebarField.Diameter;
                band.Fields[1] = RebarFields.RebarField.Position;
            }

            // An empty curve list means every segment had zero length or there were fewer than two
            // points. Nothing is created in that case.
            if (curveArray.Size == 0)
            {
                return false;
            }

            Autodesk.Revit.Elements.Rebar rebar = null;
            if (!flag2)
            {
                // The shared description is pointed at this bar's steel name and size name, so
                // GetFamily returns the matching bar type. The as-cast gives null if the family is
                // not a bar type.
                barDescription.Steel = band.Parameters[0].Material.Name();
                barDescription.BarSize = band.Specs[0].GetFamilyName();
                Autodesk.REX.ContentGenerator.Families.REXFamilyType rEXFamilyType = familyConverter.GetFamily(barDescription,
                    default(Autodesk.REX.ContentGenerator.Families.EElementType), default(Autodesk.REX.ContentGenerator.Families.EMaterial),
                    Autodesk.REX.ContentGenerator.Families.ECategoryType.Rebar);
                Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarBarType rEXFamilyType_RebarBarType = rEXFamilyType as Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarBarType;

                // A rebar is requested only when at least two vertices remain. Otherwise rebar
                // stays null and the method returns false further down.
                if (list.Count > 1)
                {
                    double num11 = 0.001;
                    Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook rEXFamilyType_RebarHook = new Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook();
                    rEXFamilyType_RebarHook.Parameters.Stirrup = false;
                    rEXFamilyType_RebarHook.Parameters.Seismic = false;
                    // The hook orientation starts as the opposite of the shape's Left/Right
                    // setting for end 0. Left becomes eRight and anything else becomes eLeft.
                    rEXFamilyType_RebarHook.Parameters.HookOrient = band.GetHookOrientation(0) == Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left ? Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight : Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;

                    // A hook angle below -0.001 flips that orientation. For an angle of -π/2 the
                    // orientation is flipped, and the size test below still matches π/2 and picks
                    // e90.
                    if (HookAngle(band.Hooks[0]) < -num11)
                    {
                        if (rEXFamilyType_RebarHook.Parameters.HookOrient == Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight)
                        {
                            rEXFamilyType_RebarHook.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;
                        }
                        else
                        {
                            rEXFamilyType_RebarHook.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight;
                        }
                    }

                    // The hook angle's absolute value is matched within 0.001 against π/2, 3π/4
                    // and π, which give e90, e135 and e180. Any other value, including a null hook
                    // read as 0, gives e0.
                    if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - System.Math.PI / 2.0) < num11)
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e90;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - 2.3561944901923448) < num11)
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e135;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - System.Math.PI) < num11)
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e180;
                    }
                    else
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e0;
                    }

                    // The end hook is described in the same way, using band.Hooks[1] for the angle
                    // and for the flip test.
                    Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook rEXFamilyType_RebarHook2 = new Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook();
                    rEXFamilyType_RebarHook2.Parameters.Stirrup = false;
                    rEXFamilyType_RebarHook2.Parameters.Seismic = false;
                    rEXFamilyType_RebarHook2.Parameters.HookOrient = band.GetHookOrientation(0) == Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left ? Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight : Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;

                    if (HookAngle(band.Hooks[1]) < -num11)
                    {
                        if (rEXFamilyType_RebarHook2.Parameters.HookOrient == Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight)
                        {
                            rEXFamilyType_RebarHook2.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;
                        }
                        else
                        {
                            rEXFamilyType_RebarHook2.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight;
                        }
                    }

                    if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - System.Math.PI / 2.0) < num11)
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e90;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - 2.3561944901923448) < num11)
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e135;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - System.Math.PI) < num11)
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e180;
                    }
                    else
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e0;
                    }

                    // The center is taken from Position without the foot-to-metre factor that was
                    // applied to the points.
                    REX.Common.Geometry.REXxyz center = new REX.Common.Geometry.REXxyz(band.Position.X, band.Position.Y, band.Position.Z);
                    Autodesk.REX.ContentGenerator.Families.REXFamilyType_Rebar rEXFamilyType_Rebar = null;

                    // Without a bar type there is no rebar description, and the test below returns
                    // false.
                    if (null != rEXFamilyType_RebarBarType)
                    {
                        rEXFamilyType_Rebar = familyConverter.GetRebar(list, center, rEXFamilyType_RebarBarType, band.IsMainLayer, rEXFamilyType_RebarHook, rEXFamilyType_RebarHook2, libraryName);
                    }

                    if (null == rEXFamilyType_Rebar)
                    {
                        return false;
                    }

                    // The Revit element is created on the shape's host. If creation fails, the
                    // null check after the branches returns false.
                    rebar = revitConverter.CreateRebar(rEXFamilyType_Rebar, element1);
                }
            }
            else
            {
                // The arc lookup uses the same shared description and the same hook rules as the
                // straight branch.
                barDescription.Steel = band.Parameters[0].Material.Name();
                barDescription.BarSize = band.Specs[0].GetFamilyName();
                Autodesk.REX.ContentGenerator.Families.REXFamilyType rEXFamilyType2 = familyConverter.GetFamily(barDescription,
                    default(Autodesk.REX.ContentGenerator.Families.EElementType), default(Autodesk.REX.ContentGenerator.Families.EMaterial),
                    Autodesk.REX.ContentGenerator.Families.ECategoryType.Rebar);
                Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarBarType rEXFamilyType_RebarBarType2 = rEXFamilyType2 as Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarBarType;
                double num13 = 0.001;
                Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook rEXFamilyType_RebarHook3 = new Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook();
                rEXFamilyType_RebarHook3.Parameters.Stirrup = false;
                rEXFamilyType_RebarHook3.Parameters.Seismic = false;
                rEXFamilyType_RebarHook3.Parameters.HookOrient = band.GetHookOrientation(0) == Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left ? Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight : Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;

                if (HookAngle(band.Hooks[0]) < -num13)
                {
                    if (rEXFamilyType_RebarHook3.Parameters.HookOrient == Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight)
                    {
                        rEXFamilyType_RebarHook3.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;
                    }
                    else
                    {
                        rEXFamilyType_RebarHook3.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight;
                    }
                }

                if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - System.Math.PI / 2.0) < num13)
                {
                    rEXFamilyType_RebarHook3.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e90;
                }
                else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - 2.3561944901923448) < num13)
                {
                    rEXFamilyType_RebarHook3.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e135;
                }
                else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - System.Math.PI) < num13)
                {
                    rEXFamilyType_RebarHook3.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e180;
                }
                else
                {
                    rEXFamilyType_RebarHook3.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e0;
                }

                Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook rEXFamilyType_RebarHook4 = new Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook();
                rEXFamilyType_RebarHook4.Parameters.Stirrup = false;
                rEXFamilyType_RebarHook4.Parameters.Seismic = false;
                rEXFamilyType_RebarHook4.Parameters.HookOrient = band.GetHookOrientation(0) == Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left ? Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight : Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;

                if (HookAngle(band.Hooks[1]) < -num13)
                {
                    if (rEXFamilyType_RebarHook4.Parameters.HookOrient == Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight)
                    {
                        rEXFamilyType_RebarHook4.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;
                    }
                    else
                    {
                        rEXFamilyType_RebarHook4.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight;
                    }
                }

                if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - System.Math.PI / 2.0) < num13)
                {
                    rEXFamilyType_RebarHook4.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e90;
                }
                else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - 2.3561944901923448) < num13)
                {
                    rEXFamilyType_RebarHook4.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e135;
                }
                else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - System.Math.PI) < num13)
                {
                    rEXFamilyType_RebarHook4.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e180;
                }
                else
                {
                    rEXFamilyType_RebarHook4.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e0;
                }

                REX.Common.Geometry.REXxyz center2 = new REX.Common.Geometry.REXxyz(band.Position.X, band.Position.Y, band.Position.Z);
                Autodesk.REX.ContentGenerator.Families.REXFamilyType_Rebar rEXFamilyType_Rebar2 = null;

                if (null != rEXFamilyType_RebarBarType2)
                {
                    // GetRoundRebar is given the center in metres, the circle's diameter in metres
                    // (2·radius·0.3048), the arc length computed earlier and the main-layer flag,
                    // together with the two hook descriptions.
                    rEXFamilyType_Rebar2 = familyConverter.GetRoundRebar(rEXxyz, center2, 2.0 * ((RebarBars.RebarBarInfo)band).Spacing * 0.3048, num2, rEXFamilyType_RebarBarType2, band.IsMainLayer, rEXFamilyType_RebarHook3, rEXFamilyType_RebarHook4);
                }

                if (null == rEXFamilyType_Rebar2)
                {
                    return false;
                }

                rebar = revitConverter.CreateRebar(rEXFamilyType_Rebar2, element1);
            }

            if (null == rebar)
            {
                return false;
            }

            // Sets the NumberWithSpacing layout rule without checking the host. Any exception is
            // swallowed, so placement continues even if the rule is refused.
            ApplyLayoutRule(rebar);
            Autodesk.Revit.Geometry.Curve distributionPath = rebar.DistributionPath;
            // The unit vector from the start to the end of the distribution path is compared with
            // Position. When they differ and the set has a length, ArrayLength is negated to turn
            // the set around.
            Autodesk.Revit.Geometry.XYZ direction = App.Geometry.GeometryMath.Subtract(distributionPath.get_EndPoint(1), distributionPath.get_EndPoint(0));
            direction = App.Geometry.GeometryMath.Normalize(direction);

            if (!App.Geometry.GeometryMath.PointsEqual(direction, band.Position) && rebar.ArrayLength != 0.0)
            {
                rebar.ArrayLength = 0.0 - rebar.ArrayLength;
            }

            // The bar is recorded before its parameters are written, so it appears in PlacedRebars
            // even if those writes fail.
            PlacedRebars.Add(rebar);

            // Spacing and quantity are written only if setting the layout-rule parameter to 3
            // succeeds. EndOffset is written as the bar spacing and Index as the bar count.
            if (App.Geometry.GeometryMath.SetParameterValue(rebar,
                Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_LAYOUT_RULE, 3))
            {
                App.Geometry.GeometryMath.SetParameterValue(rebar,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_BAR_SPACING, p0.EndOffset);
                App.Geometry.GeometryMath.SetParameterValue(rebar,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS, p0.Index);
            }

            return true;
        }

        /// <summary>
        /// Places Index copies of a polyline shape. Each copy is rotated about the Z axis around
        /// the anchor point. The first copy's angle comes from GetBendAngle of StartOffset and
        /// Cover, and each later copy adds GetBendAngle of EndOffset and Cover. Returns false at
        /// the first copy that cannot be built; copies already placed are kept.
        /// </summary>
        private bool CreateRotatedRebars(RebarAnchors.RebarAnchorData p0, RebarShapes.RebarShape2 band)
        {
            Autodesk.Revit.Element element1 = ((RebarBars.RebarBarInfo)band).HostElement;
            Autodesk.Revit.Geometry.CurveArray curveArray = new Autodesk.Revit.Geometry.CurveArray();
            bool flag = IsClosed(band.Points);
            double num = band.Specs[0].GetDiameter();
            // Key rotates in the negative direction, and any other attribute in the positive
            // direction.
            int num3 = ((p0.Attribute == AttributeFields.AttributeField.Key) ? (-1) : 1);
            double num4 = p0.Cover;
            double num5 = GetBendAngle(p0.EndOffset, num4);
            double num6 = GetBendAngle(p0.StartOffset, num4);
            Autodesk.Revit.Geometry.XYZ mh = p0.Anchor;
            List<REX.Common.Geometry.REXxyz> list = new List<REX.Common.Geometry.REXxyz>();

            // With a start angle θ0, a step Δ and Index 3, the copies are rotated by θ0, θ0+Δ and
            // θ0+2Δ, each multiplied by the sign.
            for (int i = 0; i < p0.Index; i++)
            {
                // The curves and vertices are rebuilt from the original points for every copy,
                // because the rotation uses the total angle, not a change from the previous copy.
                curveArray.Clear();
                list.Clear();

                for (int j = 0; j < band.Points.Size - 1; j++)
                {
                    int num7 = j + 1;
                    // Fresh XYZ objects are created for every point, so rotating them leaves the
                    // stored shape's points unchanged.
                    Autodesk.Revit.Geometry.XYZ xYZ5 = new Autodesk.Revit.Geometry.XYZ(band.Points[j]);
                    Autodesk.Revit.Geometry.XYZ xYZ6 = new Autodesk.Revit.Geometry.XYZ(band.Points[num7]);
                    // The points are moved so the anchor is at the origin, rotated about Z, and
                    // moved back. This turns them about the anchor rather than about the origin.
                    xYZ5.X -= mh.X;
                    xYZ5.Y -= mh.Y;
                    xYZ5.Z -= mh.Z;
                    xYZ6.X -= mh.X;
                    xYZ6.Y -= mh.Y;
                    xYZ6.Z -= mh.Z;
                    xYZ5 = App.Geometry.GeometryMath.RotateZ(xYZ5, (num3 * num6));
                    xYZ6 = App.Geometry.GeometryMath.RotateZ(xYZ6, (num3 * num6));
                    xYZ5.X += mh.X;
                    xYZ5.Y += mh.Y;
                    xYZ5.Z += mh.Z;
                    xYZ6.X += mh.X;
                    xYZ6.Y += mh.Y;
                    xYZ6.Z += mh.Z;

                    // On an open path, the outer ends move by half a bar diameter toward the path
                    // where a hook is present. On a closed path they are left as they are, unlike
                    // the closed-path handling in CreateRebarFromShape.
                    if (j == 0 && !flag)
                    {
                        xYZ5 = ComputeHookEnd(xYZ5, xYZ6, band.Hooks[0], num);
                    }

                    if (j == band.Points.Size - 2 && !flag)
                    {
                        xYZ6 = ComputeHookEnd(xYZ6, xYZ5, band.Hooks[1], num);
                    }

                    // Zero-length segments are skipped, and the vertex list is built as a
                    // continuous chain in metres, as in CreateRebarFromShape.
                    if (!IsSamePoint(xYZ5, xYZ6))
                    {
                        Autodesk.Revit.Geometry.Line item = CreationApplication.NewLineBound(xYZ5, xYZ6);
                        curveArray.Append(item);

                        if (list.Count == 0)
                        {
                            list.Add(new REX.Common.Geometry.REXxyz(xYZ5.X * 0.3048, xYZ5.Y * 0.3048, xYZ5.Z * 0.3048));
                            list.Add(new REX.Common.Geometry.REXxyz(xYZ6.X * 0.3048, xYZ6.Y * 0.3048, xYZ6.Z * 0.3048));
                        }
                        else
                        {
                            list.Add(new REX.Common.Geometry.REXxyz(xYZ6.X * 0.3048, xYZ6.Y * 0.3048, xYZ6.Z * 0.3048));
                        }
                    }
                }

                if (curveArray.Size == 0)
                {
                    return false;
                }

                Autodesk.Revit.Elements.Rebar rebar = null;
                // The bar type is looked up again for each copy, although the steel and size stay
                // the same for every copy.
                barDescription.Steel = band.Parameters[0].Material.Name();
                barDescription.BarSize = band.Specs[0].GetFamilyName();
                Autodesk.REX.ContentGenerator.Families.REXFamilyType rEXFamilyType = familyConverter.GetFamily(barDescription,
                    default(Autodesk.REX.ContentGenerator.Families.EElementType), default(Autodesk.REX.ContentGenerator.Families.EMaterial),
                    Autodesk.REX.ContentGenerator.Families.ECategoryType.Rebar);
                Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarBarType rEXFamilyType_RebarBarType = rEXFamilyType as Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarBarType;

                if (list.Count > 1)
                {
                    double num9 = 0.001;
                    Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook rEXFamilyType_RebarHook = new Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook();
                    rEXFamilyType_RebarHook.Parameters.Stirrup = false;
                    rEXFamilyType_RebarHook.Parameters.Seismic = false;
                    rEXFamilyType_RebarHook.Parameters.HookOrient = band.GetHookOrientation(0) == Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left ? Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight : Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;

                    if (HookAngle(band.Hooks[0]) < -num9)
                    {
                        if (rEXFamilyType_RebarHook.Parameters.HookOrient == Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight)
                        {
                            rEXFamilyType_RebarHook.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;
                        }
                        else
                        {
                            rEXFamilyType_RebarHook.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight;
                        }
                    }

                    if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - System.Math.PI / 2.0) < num9)
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e90;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - 2.3561944901923448) < num9)
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e135;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - System.Math.PI) < num9)
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e180;
                    }
                    else
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e0;
                    }

                    Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook rEXFamilyType_RebarHook2 = new Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook();
                    rEXFamilyType_RebarHook2.Parameters.Stirrup = false;
                    rEXFamilyType_RebarHook2.Parameters.Seismic = false;
                    rEXFamilyType_RebarHook2.Parameters.HookOrient = band.GetHookOrientation(0) == Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left ? Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight : Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;

                    if (HookAngle(band.Hooks[1]) < -num9)
                    {
                        if (rEXFamilyType_RebarHook2.Parameters.HookOrient == Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight)
                        {
                            rEXFamilyType_RebarHook2.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;
                        }
                        else
                        {
                            rEXFamilyType_RebarHook2.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight;
                        }
                    }

                    if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - System.Math.PI / 2.0) < num9)
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e90;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - 2.3561944901923448) < num9)
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e135;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - System.Math.PI) < num9)
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e180;
                    }
                    else
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e0;
                    }

                    REX.Common.Geometry.REXxyz center = new REX.Common.Geometry.REXxyz(band.Position.X, band.Position.Y, band.Position.Z);
                    Autodesk.REX.ContentGenerator.Families.REXFamilyType_Rebar rEXFamilyType_Rebar = null;

                    if (null != rEXFamilyType_RebarBarType)
                    {
                        rEXFamilyType_Rebar = familyConverter.GetRebar(list, center, rEXFamilyType_RebarBarType, band.IsMainLayer, rEXFamilyType_RebarHook, rEXFamilyType_RebarHook2, libraryName);
                    }

                    if (null == rEXFamilyType_Rebar)
                    {
                        return false;
                    }

                    rebar = revitConverter.CreateRebar(rEXFamilyType_Rebar, element1);
                }

                if (null == rebar)
                {
                    return false;
                }

                // Every copy is recorded and given a layout-rule parameter of 0. No spacing or
                // count is set, because each copy is a separate bar.
                PlacedRebars.Add(rebar);
                App.Geometry.GeometryMath.SetParameterValue(rebar,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_LAYOUT_RULE, 0);
                // The next copy turns one step further.
                num6 += num5;
            }

            return true;
        }

        /// <summary>
        /// Places a shape at once, without the start offset, the array reversal, the
        /// NumberWithSpacing rule or the spacing and quantity writes of CreateRebarFromShape. It
        /// returns true only after a Revit rebar has been created and added to PlacedRebars.
        /// </summary>
        private bool CreateRebarFromBand(RebarShapes.RebarShape2 band)
        {
            Autodesk.Revit.Geometry.CurveArray curveArray = new Autodesk.Revit.Geometry.CurveArray();
            Autodesk.Revit.Element element1 = ((RebarBars.RebarBarInfo)band).HostElement;
            double num = band.Specs[0].GetDiameter();
            double num2 = band.Parameters[0].BendDiameter;

            List<REX.Common.Geometry.REXxyz> list = new List<REX.Common.Geometry.REXxyz>();
            bool flag2 = false;

            // The polyline handling matches CreateRebarFromShape, with the same hook-end shift on
            // closed paths, but the points keep their original positions.
            if (band.ShapeKind == App.States.StateKind.Disabled)
            {
                bool flag3 = IsClosed(band.Points);

                for (int i = 0; i < band.Points.Size - 1; i++)
                {
                    int num3 = i + 1;
                    Autodesk.Revit.Geometry.XYZ xYZ = band.Points[i];
                    Autodesk.Revit.Geometry.XYZ other = band.Points[num3];

                    if (i == 0)
                    {
                        // On a closed path with a start hook, the start moves outward by half a
                        // diameter; for example (0,0,0) toward (10,0,0) with diameter 2 gives
                        // (-1,0,0). Otherwise it stays where it is.
                        xYZ = ComputeHookEnd(xYZ, other, band.Hooks[0], flag3 ? (-num) : (0.0));
                    }

                    if (i == band.Points.Size - 2)
                    {
                        other = ComputeHookEnd(other, xYZ, band.Hooks[1], flag3 ? (-num) : (0.0));
                    }

                    if (!IsSamePoint(xYZ, other))
                    {
                        Autodesk.Revit.Geometry.Line item = CreationApplication.NewLineBound(xYZ, other);
                        curveArray.Append(item);

                        if (list.Count == 0)
                        {
                            list.Add(new REX.Common.Geometry.REXxyz(xYZ.X * 0.3048, xYZ.Y * 0.3048, xYZ.Z * 0.3048));
                            list.Add(new REX.Common.Geometry.REXxyz(other.X * 0.3048, other.Y * 0.3048, other.Z * 0.3048));
                        }
                        else
                        {
                            list.Add(new REX.Common.Geometry.REXxyz(other.X * 0.3048, other.Y * 0.3048, other.Z * 0.3048));
                        }
                    }
                }
            }
            else
            {
                flag2 = true;
                Autodesk.Revit.Geometry.XYZ x3 = new Autodesk.Revit.Geometry.XYZ(1.0, 0.0, 0.0);
                Autodesk.Revit.Geometry.XYZ y = new Autodesk.Revit.Geometry.XYZ(0.0, 1.0, 0.0);
                Autodesk.Revit.Geometry.XYZ xYZ2 = band.Points[0];
                // The hook allowance is half the bend diameter plus one bar diameter, turned below
                // into a chord angle on the radius stored in Spacing.
                double num4 = num2 / 2.0 + num;
                double num5 = 0.0;
                double num6 = band.Scale;
                double num7 = ((RebarBars.RebarBarInfo)band).Cover;

                // The swap makes num6 the smaller of Cover and Scale, so the hook adjustments
                // widen a span that starts from the lower angle.
                if (num6 > num7)
                {
                    num6 = ((RebarBars.RebarBarInfo)band).Cover;
                    num7 = band.Scale;
                }

                if (((RebarBars.RebarBarInfo)band).Spacing != 0.0)
                {
                    num5 = System.Math.Asin(num4 / 2.0 / ((RebarBars.RebarBarInfo)band).Spacing) * 2.0;
                }

                if (null != band.Hooks[0])
                {
                    num6 -= num5;
                }

                if (null != band.Hooks[1])
                {
                    num7 += num5;
                }

                if (num6 < 0.0)
                {
                    num6 += 2.0 * System.Math.PI;
                }

                if (num7 < 0.0)
                {
                    num7 += 2.0 * System.Math.PI;
                }

                if (num6 > num7)
                {
                    num7 += 2.0 * System.Math.PI;
                }

                // The split angle and the new end are worked out as in CreateRebarFromShape. For 0
                // to π/2 they are 5π/4 and 5π/2.
                double num9 = num6 + ((num7 - num6) / 2.0) + System.Math.PI;
                num7 = (num9 + (num9 - num6));
                Autodesk.Revit.Geometry.Arc arc = CreationApplication.NewArc(xYZ2, ((RebarBars.RebarBarInfo)band).Spacing, num6, num9, x3, y);
                curveArray.Append(arc);
                arc = CreationApplication.NewArc(xYZ2, ((RebarBars.RebarBarInfo)band).Spacing, num9, num7, x3, y);
                curveArray.Append(arc);
                band.Fields[0] = RebarFields.RebarField.Diameter;
                band.Fields[1] = RebarFields.RebarField.Position;
            }

            if (curveArray.Size == 0)
            {
                return false;
            }

            Autodesk.Revit.Elements.Rebar rebar = null;
            if (!flag2)
            {
                // The shared description is set to this bar's steel and size before the bar-type
                // lookup.
                barDescription.Steel = band.Parameters[0].Material.Name();
                barDescription.BarSize = band.Specs[0].GetFamilyName();
                Autodesk.REX.ContentGenerator.Families.REXFamilyType rEXFamilyType = familyConverter.GetFamily(barDescription,
                    default(Autodesk.REX.ContentGenerator.Families.EElementType), default(Autodesk.REX.ContentGenerator.Families.EMaterial),
                    Autodesk.REX.ContentGenerator.Families.ECategoryType.Rebar);
                Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarBarType rEXFamilyType_RebarBarType = rEXFamilyType as Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarBarType;

                // The hook descriptions follow the same orientation and angle rules as in
                // CreateRebarFromShape. A rebar is requested only when the chain has at least two
                // vertices.
                if (list.Count > 1)
                {
                    double num11 = 0.001;
                    Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook rEXFamilyType_RebarHook = new Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook();
                    rEXFamilyType_RebarHook.Parameters.Stirrup = false;
                    rEXFamilyType_RebarHook.Parameters.Seismic = false;
                    rEXFamilyType_RebarHook.Parameters.HookOrient = band.GetHookOrientation(0) == Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left ? Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight : Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;

                    if (HookAngle(band.Hooks[0]) < -num11)
                    {
                        if (rEXFamilyType_RebarHook.Parameters.HookOrient == Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight)
                        {
                            rEXFamilyType_RebarHook.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;
                        }
                        else
                        {
                            rEXFamilyType_RebarHook.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight;
                        }
                    }

                    if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - System.Math.PI / 2.0) < num11)
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e90;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - 2.3561944901923448) < num11)
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e135;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[0])) - System.Math.PI) < num11)
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e180;
                    }
                    else
                    {
                        rEXFamilyType_RebarHook.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e0;
                    }

                    Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook rEXFamilyType_RebarHook2 = new Autodesk.REX.ContentGenerator.Families.REXFamilyType_RebarHook();
                    rEXFamilyType_RebarHook2.Parameters.Stirrup = false;
                    rEXFamilyType_RebarHook2.Parameters.Seismic = false;
                    rEXFamilyType_RebarHook2.Parameters.HookOrient = band.GetHookOrientation(0) == Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left ? Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight : Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;

                    if (HookAngle(band.Hooks[1]) < -num11)
                    {
                        if (rEXFamilyType_RebarHook2.Parameters.HookOrient == Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight)
                        {
                            rEXFamilyType_RebarHook2.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eLeft;
                        }
                        else
                        {
                            rEXFamilyType_RebarHook2.Parameters.HookOrient = Autodesk.REX.ContentGenerator.Families.EHookOrient.eRight;
                        }
                    }

                    if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - System.Math.PI / 2.0) < num11)
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e90;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - 2.3561944901923448) < num11)
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e135;
                    }
                    else if (System.Math.Abs(System.Math.Abs(HookAngle(band.Hooks[1])) - System.Math.PI) < num11)
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e180;
                    }
                    else
                    {
                        rEXFamilyType_RebarHook2.Parameters.Angle = Autodesk.REX.ContentGenerator.Families.EHookAngles.e0;
                    }

                    REX.Common.Geometry.REXxyz center = new REX.Common.Geometry.REXxyz(band.Position.X, band.Position.Y, band.Position.Z);
                    Autodesk.REX.ContentGenerator.Families.REXFamilyType_Rebar rEXFamilyType_Rebar = null;

                    if (null != rEXFamilyType_RebarBarType)
                    {
                        rEXFamilyType_Rebar = familyConverter.GetRebar(list, center, rEXFamilyType_RebarBarType, band.IsMainLayer, rEXFamilyType_RebarHook, rEXFamilyType_RebarHook2, libraryName);
                    }

                    if (null == rEXFamilyType_Rebar)
                    {
                        return false;
                    }

                    rebar = revitConverter.CreateRebar(rEXFamilyType_Rebar, element1);
                }
            }

            if (null == rebar)
            {
                return false;
            }

            // Layout-rule parameter 0 is written after the bar is added to PlacedRebars. A failed
            // write does not change the return value.
            PlacedRebars.Add(rebar);
            App.Geometry.GeometryMath.SetParameterValue(rebar,
                Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_LAYOUT_RULE, 0);
            return true;
        }

        /// <summary>
        /// Works out a circular arc from the anchor: center Anchor, radius Cover, start angle
        /// Spacing and end angle Elongation. Both angles are moved into the range 0 to 2π, and the
        /// end is then placed after the start.
        /// </summary>
        private bool CreateArcRebarFromShape(RebarAnchors.RebarAnchorData p0, RebarShapes.RebarShape2 band)
        {
            Autodesk.Revit.Geometry.CurveArray curveArray = new Autodesk.Revit.Geometry.CurveArray();
            Autodesk.Revit.Geometry.XYZ mh = p0.Anchor;
            Autodesk.Revit.Geometry.XYZ x3 = new Autodesk.Revit.Geometry.XYZ(1.0, 0.0, 0.0);
            Autodesk.Revit.Geometry.XYZ y = new Autodesk.Revit.Geometry.XYZ(0.0, 1.0, 0.0);
            double num = p0.Spacing;
            double num2 = p0.Elongation;

            // Negative angles get 2π added. For a start of -π/2 this gives 3π/2.
            if (num < 0.0)
            {
                num += 2.0 * System.Math.PI;
            }

            if (num2 < 0.0)
            {
                num2 += 2.0 * System.Math.PI;
            }

            // Measuring the end from the start and wrapping any negative span by 2π puts the end
            // in the range from start up to start plus 2π. For start 3π/2 and end π/2, the span is
            // -π, wraps to π, and the end becomes 5π/2.
            num2 -= num;

            if (num2 < 0.0)
            {
                num2 += 2.0 * System.Math.PI;
            }

            num2 += num;
            // The arc is drawn in the plane spanned by the X and Y unit vectors.
            Autodesk.Revit.Geometry.Arc arc = CreationApplication.NewArc(mh, p0.Cover, num, num2, x3, y);
            curveArray.Append(arc);

            Autodesk.Revit.Elements.Rebar rebar = null;

            if (null == rebar)
            {
                return false;
            }

            PlacedRebars.Add(rebar);
            App.Geometry.GeometryMath.SetParameterValue(rebar,
                Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_LAYOUT_RULE, 0);
            return true;
        }

        /// <summary>
        /// Creates one area reinforcement from the closed outline of the shape's points and sets
        /// its layer parameters. Direction 1 takes offset as its spacing and index 0 of the shape's
        /// bar and hook types. Direction 2 takes spacing and index 1. numberClusters of 2 copies
        /// the same settings into the bottom layers; any other value turns both bottom directions
        /// off.
        /// </summary>
        private bool CreateAreaReinforcement(RebarBars.RebarBarInfo band, double offset, double spacing, int numberClusters)
        {
            Autodesk.Revit.Geometry.CurveArray curveArray = new Autodesk.Revit.Geometry.CurveArray();
            for (int i = 0; i < band.Points.Size; i++)
            {
                // The last point connects back to the first, so the outline is always closed.
                // Three points give three edges.
                int j = ((i != band.Points.Size - 1) ? (i + 1) : 0);
                Autodesk.Revit.Geometry.XYZ point1 = band.Points[i];
                Autodesk.Revit.Geometry.XYZ point2 = band.Points[j];

                // Edges between identical points are left out, so a repeated closing point adds no
                // extra edge.
                if (!IsSamePoint(point1, point2))
                {
                    Autodesk.Revit.Geometry.Line item = CreationApplication.NewLineBound(point1, point2);
                    curveArray.Append(item);
                }
            }

            // A fixed vector, normalized, is passed to NewAreaReinforcement as its direction
            // argument. The shape's own Position is not used here.
            Autodesk.Revit.Geometry.XYZ normal = new Autodesk.Revit.Geometry.XYZ(0.9999, 0.0111, 0.0);
            normal = App.Geometry.GeometryMath.Normalize(normal);
            Autodesk.Revit.Elements.AreaReinforcement reinforcement = CreationDocument.NewAreaReinforcement(
                band.HostElement, curveArray, normal);
            // The element is recorded as soon as it exists, before its parameters are written.
            AreaReinforcements.Add(reinforcement);
            Autodesk.Revit.ElementId id;
            Autodesk.Revit.ElementId type;

            // A missing bar type switches the direction off instead of setting its spacing and
            // types. A missing hook type leaves the hook id at its default value.
            if (null != band.BarTypes[0])
            {
                id = default(Autodesk.Revit.ElementId);
                type = default(Autodesk.Revit.ElementId);

                if (null != band.HookTypes[0])
                {
                    id = band.HookTypes[0].Id;
                }

                if (null != band.BarTypes[0])
                {
                    type = band.BarTypes[0].Id;
                }

                App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_SPACING_TOP_DIR_1, offset);
                App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_TOP_DIR_1, type);
                App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_1, id);
            }
            else
            {
                App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_ACTIVE_TOP_DIR_1, 0);
            }

            // Direction 2 follows the same rule with index 1 and uses the second spacing value.
            if (null != band.BarTypes[1])
            {
                id = default(Autodesk.Revit.ElementId);
                type = default(Autodesk.Revit.ElementId);

                if (null != band.HookTypes[1])
                {
                    id = band.HookTypes[1].Id;
                }

                if (null != band.BarTypes[1])
                {
                    type = band.BarTypes[1].Id;
                }

                App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_SPACING_TOP_DIR_2, spacing);
                App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_TOP_DIR_2, type);
                App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_2, id);
            }
            else
            {
                App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_ACTIVE_TOP_DIR_2, 0);
            }

            // Only the exact value 2 fills the bottom layers. They get the same bar types, hook
            // types and spacings as the top layers.
            if (2 == numberClusters)
            {
                if (null != band.BarTypes[0])
                {
                    id = default(Autodesk.Revit.ElementId);
                    type = default(Autodesk.Revit.ElementId);

                    if (null != band.HookTypes[0])
                    {
                        id = band.HookTypes[0].Id;
                    }

                    if (null != band.BarTypes[0])
                    {
                        type = band.BarTypes[0].Id;
                    }

                    App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                        Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_SPACING_BOTTOM_DIR_1, offset);
                    App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                        Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_1, type);
                    App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                        Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_1, id);
                }
                else
                {
                    App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                        Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1, 0);
                }

                if (null != band.BarTypes[1])
                {
                    id = default(Autodesk.Revit.ElementId);
                    type = default(Autodesk.Revit.ElementId);

                    if (null != band.HookTypes[1])
                    {
                        id = band.HookTypes[1].Id;
                    }

                    if (null != band.BarTypes[1])
                    {
                        type = band.BarTypes[1].Id;
                    }

                    App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                        Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_SPACING_BOTTOM_DIR_2, spacing);
                    App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                        Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_2, type);
                    App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                        Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_2, id);
                }
                else
                {
                    App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                        Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2, 0);
                }
            }
            else
            {
                // With any count other than 2, both bottom directions are switched off.
                App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1, 0);
                App.Geometry.GeometryMath.SetParameterValue(reinforcement,
                    Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2, 0);
            }

            return true;
        }

        /// <summary>
        /// Any failure to set the layout rule is ignored, so placement continues with whatever rule
        /// the bar already had.
        /// </summary>
        private void ApplyLayoutRule(Autodesk.Revit.Elements.Rebar rebar)
        {
            try
            {
                rebar.SetLayoutRuleWithoutExaminingHost(Autodesk.Revit.Structural.Enums.RebarLayoutRule.NumberWithSpacing);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Returns the constant, so this check never stops a reload.
        /// </summary>
        private bool CheckDatabase()
        {
            return IsDatabaseValid;
        }

        /// <summary>
        /// Clears the catalogue lists, adds the fixed hooks and reads every rebar family in the
        /// directory for the current database name. From these it collects the steel grades and the
        /// bar specs. When a is true, each spec is named as database-steel-size; otherwise by size
        /// alone. Returns true only when Issues is empty at the end, so issues left from before
        /// also make it fail.
        /// </summary>
        private bool LoadRebarCatalog(bool a)
        {
            // The lists are filled anew: four hooks (0, 90, 135 and 180) are added before the
            // catalogue is read.
            hooks.Clear();
            barDescriptions.Clear();
            barSpecs.Clear();
            steelGrades.Clear();
            barSizeNames.Clear();
            steelNames.Clear();
            RebarHooks.RebarHook b = new RebarHooks.RebarHook("0", 0, 0.0);
            hooks.Add(b);
            b = new RebarHooks.RebarHook("90", 90, 10.0);
            hooks.Add(b);
            b = new RebarHooks.RebarHook("135", 135, 10.0);
            hooks.Add(b);
            b = new RebarHooks.RebarHook("180", 180, 10.0);
            hooks.Add(b);
            // Reads from the directory kept on barDescription and the current databaseName. Both
            // come from the constructor or the setters, not from regional settings read at this
            // point.
            List<Autodesk.REX.ContentGenerator.Families.REXFamilyType> families = familyConverter.GetFamilies(
                barDescription.Directory, databaseName,
                Autodesk.REX.ContentGenerator.Families.ECategoryType.Rebar);

            for (int i = 0; i < families.Count; i++)
            {
                // Every description is stored, including repeats. GetBarSizesForSteel later
                // searches this full list.
                Autodesk.REX.ContentGenerator.Families.REXRebarBarTypeDescription rEXRebarBarTypeDescription = families[i].Description as Autodesk.REX.ContentGenerator.Families.REXRebarBarTypeDescription;
                barDescriptions.Add(rEXRebarBarTypeDescription);
                string steel = rEXRebarBarTypeDescription.Steel;
                Materials.MaterialData2 material = new Materials.MaterialData2();
                material.SetName(steel);

                // A new material object is created for each family, so the Contains check depends
                // on MaterialData2's equality to keep grades from repeating.
                if (!steelGrades.Contains(material))
                {
                    steelGrades.Add(material);
                }

                if (!steelNames.Contains(steel))
                {
                    steelNames.Add(steel);
                }

                string barSize = rEXRebarBarTypeDescription.BarSize;
                double standardBendDiameter = rEXRebarBarTypeDescription.StandardBendDiameter;
                // The start hook value is taken to be the standard bend diameter.
                double startHook = standardBendDiameter;
                double stirrupBendDiameter = rEXRebarBarTypeDescription.StirrupBendDiameter;
                RebarSpecs.RebarSpec spec = null;

                // When the flag is set, the spec name joins the database name, the steel and the
                // size with hyphens. Otherwise the bare size is the name.
                if (a)
                {
                    spec = new RebarSpecs.RebarSpec(App.Geometry.GeometryMath.ConcatAll(new string[] { ClearDeferredSpecs(), "-", steel, "-", barSize }),
                        rEXRebarBarTypeDescription.BarDiameter, standardBendDiameter, startHook, stirrupBendDiameter, (MaterialData.Material2)material);
                }
                else
                {
                    spec = new RebarSpecs.RebarSpec(barSize, rEXRebarBarTypeDescription.BarDiameter, standardBendDiameter, startHook, stirrupBendDiameter, (MaterialData.Material2)material);
                }

                // Specs are grouped by bar size name. The first family of a size creates the spec,
                // and later families with the same size do not add one.
                if (!barSizeNames.Contains(barSize))
                {
                    barSizeNames.Add(barSize);
                    barSpecs.Add(spec);
                }
                else
                {
                    // For a repeated size, a parameter set with this family's bend values and
                    // material is added to every spec whose diameter lies within 0.001 of this
                    // one. A size seen again in a second steel grade therefore gains that grade's
                    // data.
                    foreach (RebarSpecs.RebarSpec item in barSpecs)
                    {
                        if (System.Math.Abs(item.GetDiameter() - spec.GetDiameter()) < 0.001)
                        {
                            RebarData2.BarParameters numberOfBars = new RebarData2.BarParameters(standardBendDiameter, startHook, stirrupBendDiameter, (MaterialData.Material2)material);
                            item.AddItem(numberOfBars);
                        }
                    }
                }
            }

            // The four hooks added above mean this count is never zero here.
            if (hooks.Count == 0)
            {
                Issues.Add(new RexErrors.RexException(Errors2.HookKind.Loop));
            }

            // If the database yields no families, barSpecs stays empty and an issue made from
            // Errors2.HookKind.Hook180 is added.
            if (barSpecs.Count == 0)
            {
                Issues.Add(new RexErrors.RexException(Errors2.HookKind.Hook180));
            }

            if (Issues.Count == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a new point. When the hook c is not null, this is a moved by d/2 along the unit
        /// direction from a toward b; when c is null, it is a copy of a. With a at (0,0,0), b at
        /// (10,0,0) and d of -2, the result is (-1,0,0), so a negative d extends the end outward.
        /// </summary>
        protected Autodesk.Revit.Geometry.XYZ ComputeHookEnd(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b,
            RebarHooks.RebarHook c, double d)
        {
            Autodesk.Revit.Geometry.XYZ point = App.Geometry.GeometryMath.Subtract(b, a);
            point = App.Geometry.GeometryMath.Normalize(point);
            point = App.Geometry.GeometryMath.Scale(point, (d / 2.0));
            Autodesk.Revit.Geometry.XYZ xYZ2 = new Autodesk.Revit.Geometry.XYZ(a);
            if (null != c)
            {
                xYZ2.X += point.X;
                xYZ2.Y += point.Y;
                xYZ2.Z += point.Z;
            }

            return xYZ2;
        }

        /// <summary>
        /// A null hook is a straight end, angle 0.
        /// </summary>
        protected double HookAngle(RebarHooks.RebarHook c)
        {
            return null != c ? c.GetAngle() : 0.0;
        }

        /// <summary>
        /// For a hook with angle θ, the result is -d/2 + θ·d/2 + length·k + k/2. The 2π factors
        /// cancel, so the bend part is the arc length for radius d/2. A null hook gives 0. For θ =
        /// π/2, d = 4, length 10 and k = 1: -2 + π + 10 + 0.5 ≈ 11.64.
        /// </summary>
        protected double ComputeHookLength(RebarHooks.RebarHook c, double d, double k)
        {
            double num = 0.0;
            if (null != c)
            {
                double num2 = c.GetAngle();
                num -= d / 2.0;
                num += num2 * 2.0 * System.Math.PI * (d / 2.0) / 6.283185307179586;
                num += c.GetLength() * k;
                num += k / 2.0;
            }

            return num;
        }
    }
}
