/*
 * Turns rebar paths described by points, axes and hook choices into Revit rebar and area
 * reinforcement elements, using the REX content converter to find bar types in a rebar library.
 * UseCommand resets the element lists and reads the library into the steel, bar-size and
 * hook-angle lists that the read-only properties expose. Callers either queue paths with the Add*
 * methods, which return an index, and later place them with the Create*Rebar and Create*Set
 * methods, or build one element at once with CreateFreeRebar, CreateArcRebar or
 * CreateAreaReinforcement. Bar placements convert lengths and angles to internal units and points
 * to metres for REX, create the element through the Revit converter and record it in a list that
 * Clean_Collection empties. Area reinforcement is created directly in the document and then
 * configured layer by layer through parameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using App.Geometry;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.REX.Common;
using REX.Common;
using REX.Common.Geometry;
using Autodesk.REX.ContentGenerator.Converters;
using Autodesk.REX.ContentGenerator.Families;
using Workflow.Phases;
using S1iX3LChVfcKalospjC;

namespace RebarCore
{
    /// <summary>
    /// Создание арматурных стержней и армирования по площади
    /// </summary>
    internal partial class RebarGenerator : BarLengthSource
    {
        #region Fields
        /// <summary>
        /// Passed to the Revit family converter's constructor as its second argument.
        /// </summary>
        private const bool IsTest = true;
        /// <summary>
        /// Revit internal lengths are in feet; multiplying by 0.3048 gives the metres that the REX
        /// point lists use, so 10 ft becomes 3.048 m.
        /// </summary>
        private const double FootToMeter = 0.3048;

        /// <summary>
        /// Built-in parameter ids given as raw numbers. The layout rule one is written with 3 after
        /// a bar set and with 0 after a single bar; spacing and quantity are written only after a
        /// successful layout rule write.
        /// </summary>
        private const BuiltInParameter RebarLayoutRuleParameter = (BuiltInParameter)(-1017011);
        private const BuiltInParameter RebarQuantityParameter = (BuiltInParameter)(-1017012);
        private const BuiltInParameter RebarSpacingParameter = (BuiltInParameter)(-1017013);

        /// <summary>
        /// Four area layers, each with an active flag, bar type, hook type and spacing.
        /// PlaceAreaReinforcement writes to layers 1 and 2 on every call and to layers 3 and 4 only
        /// when countBars is 2, otherwise switching them off.
        /// </summary>
        private const BuiltInParameter AreaLayer1ActiveParameter = (BuiltInParameter)(-1018200);
        private const BuiltInParameter AreaLayer2ActiveParameter = (BuiltInParameter)(-1018203);
        private const BuiltInParameter AreaLayer3ActiveParameter = (BuiltInParameter)(-1018204);
        private const BuiltInParameter AreaLayer4ActiveParameter = (BuiltInParameter)(-1018205);
        private const BuiltInParameter AreaLayer1BarTypeParameter = (BuiltInParameter)(-1018206);
        private const BuiltInParameter AreaLayer2BarTypeParameter = (BuiltInParameter)(-1018207);
        private const BuiltInParameter AreaLayer3BarTypeParameter = (BuiltInParameter)(-1018208);
        private const BuiltInParameter AreaLayer4BarTypeParameter = (BuiltInParameter)(-1018209);
        private const BuiltInParameter AreaLayer1HookTypeParameter = (BuiltInParameter)(-1018214);
        private const BuiltInParameter AreaLayer2HookTypeParameter = (BuiltInParameter)(-1018215);
        private const BuiltInParameter AreaLayer3HookTypeParameter = (BuiltInParameter)(-1018216);
        private const BuiltInParameter AreaLayer4HookTypeParameter = (BuiltInParameter)(-1018217);
        private const BuiltInParameter AreaLayer1SpacingParameter = (BuiltInParameter)(-1018222);
        private const BuiltInParameter AreaLayer2SpacingParameter = (BuiltInParameter)(-1018223);
        private const BuiltInParameter AreaLayer3SpacingParameter = (BuiltInParameter)(-1018224);
        private const BuiltInParameter AreaLayer4SpacingParameter = (BuiltInParameter)(-1018225);

        /// <summary>
        /// Family name of the rebar table: it names the descriptor, selects families in
        /// ReadDataFile and prefixes group names when recreate is set.
        /// </summary>
        string m_FamilyBarName;
        string m_TypeSteel_For_Short_Rebar;
        /// <summary>
        /// REX-side converter: finds bar types by description, lists library families and builds
        /// REX rebar descriptions.
        /// </summary>
        REXFamilyConverter m_FamilyConverter;
        /// <summary>
        /// Revit-side converter that turns a REX rebar description into a Rebar element inside a
        /// host.
        /// </summary>
        RVTFamilyConverter m_RevitFamilyConverter;
        /// <summary>
        /// дескриптор арматурного стержня
        /// </summary>
        REXRebarBarTypeDescription m_RDescr;
        /// <summary>
        /// Доступные углы крюков
        /// </summary>
        List<HookAngleOption> m_HookAngles;
        /// <summary>
        /// Все типоразмеры, которые будут предложены пользователю
        /// </summary>
        List<REXRebarBarTypeDescription> m_AllRebarBarTypeDescription;
        /// <summary>
        /// One BarGroup per distinct bar size; further steels with the same diameter are attached
        /// to it as extra BarEnds.
        /// </summary>
        List<BarGroup> m_Diameters;
        List<SteelGrade> m_Steels;
        /// <summary>
        /// Bar size strings already seen, used to decide whether a family starts a new group in
        /// m_Diameters.
        /// </summary>
        List<string> m_Diameters_Round;
        List<string> m_SteelNames;
        /// <summary>
        /// Hook sets queued by the bar-path Add* methods; their positions are returned to callers
        /// and passed back to CreateBarPathRebar and CreateBarPathRebarSet.
        /// </summary>
        List<RebarHooks2.RebarHookSet> m_BarPaths;
        List<RebarHooks2.RebarHookSet> m_AreaPaths;
        /// <summary>
        /// Hook sets queued by the straight-path Add* methods, indexed separately from m_BarPaths.
        /// </summary>
        List<RebarHooks2.RebarHookSet> m_StraightPaths;
        #endregion
        #region ctor
        /// <summary>
        /// Sets up both converters and the bar descriptor. A failure in either try block is logged
        /// and flags the extension through SetCreateFail instead of throwing, so the object is
        /// still built with whatever state was reached.
        /// </summary>
        public RebarGenerator(REXExtension Extension)
            : base(Extension)
        {
            //работа с REXом
            m_FamilyConverter = new REXFamilyConverter();//экземпляр класса-конвертера для работы с REX
            // The REX converter is told to read from the local database.
            m_FamilyConverter.Settings.DatabaseAccess = EDBAccess.Local;
            //работа с Ревитом
            m_RevitFamilyConverter = new RVTFamilyConverter(this.RevitApplication, IsTest);
            // These two names are only defaults; FamilyBarName and TypeSteel can replace them
            // before UseCommand runs.
            this.m_FamilyBarName = "bar_PN 2002_#"; //Таблица арматуры
            this.m_TypeSteel_For_Short_Rebar = "barlib7_iso"; // Сталь для стержней -project: barlib7_s345 -iso: barlib7_iso
            try
            {
                // If the descriptor cannot be built, m_RDescr stays null, so the Directory
                // assignment in the next block throws and is caught and logged there.
                this.m_RDescr = new REXRebarBarTypeDescription(this.m_FamilyBarName);
            }
            catch (Exception ex) { ErrorLogger.Log(ErrorLogger.ErrorLevel.Error, "Wrong database name for Content Generator!", ex); ThisExtension.SetCreateFail(); }
            //путь к таблице арматуры
            try
            {
                // Looks up the product catalogue's database for the currently selected region; a
                // null result leaves the descriptor's directory unset.
                REXDatabase db =
                ThisExtension.Preferences.PreferencesBase2.RegionalSettings.Catalogues.GetOne(REXCatalogues.KnownNames.ProductStuff).Databases.GetSelectedByRegionOne(ThisExtension.Preferences.PreferencesBase2.RegionalSettings.Selected); //выбранная база данных
                if (db != null)
                {
                    string Directory = db.FullPath;
                    // Keeps only the folder part of the database path: for A\B\file the text
                    // before the last backslash, A\B, becomes the directory. When the last
                    // backslash is at index 0 or there is none (index -1), the full path is kept.
                    int IndexLast = Directory.LastIndexOf("\\");
                    if (IndexLast > 0)
                        Directory = Directory.Substring(0, IndexLast);
                    m_RDescr.Directory = Directory;
                }
            }
            catch (Exception ex) { ErrorLogger.Log(ErrorLogger.ErrorLevel.Error, "Wrong database path for Content Generator!", ex); ThisExtension.SetCreateFail(); }
            //списки
            m_HookAngles = new List<HookAngleOption>();
            // All library and path lists start empty; ReadDataFile fills the library lists and the
            // Add* methods fill the path lists.
            m_AllRebarBarTypeDescription = new List<REXRebarBarTypeDescription>();
            m_Diameters = new List<BarGroup>();
            m_Steels = new List<SteelGrade>();
            m_Diameters_Round = new List<string>();
            m_SteelNames = new List<string>();
            m_BarPaths = new List<RebarHooks2.RebarHookSet>();
            m_AreaPaths = new List<RebarHooks2.RebarHookSet>();
            m_StraightPaths = new List<RebarHooks2.RebarHookSet>();
        }
        static RebarGenerator() { }
        #endregion ctor
        #region Methods PlaceBox
        /// <summary>
        /// Вызов команды контента
        /// </summary>
        public bool UseCommand(bool recreate)
        {
            // Clean_Collection runs first so that validation items from an earlier run cannot make
            // ReadDataFile report failure.
            Clean_Collection();
            // The folder found in the constructor, next to the selected regional database, is kept.
            string directory = null;
            try
            {
                directory = this.m_RDescr.Directory;
                // A fresh descriptor is built from the current FamilyBarName, so a name set
                // through the property since construction takes effect here.
                this.m_RDescr = new REXRebarBarTypeDescription(this.m_FamilyBarName); //Таблица арматуры
            }
            catch (Exception ex) { ErrorLogger.Log(ErrorLogger.ErrorLevel.Error, "Wrong database name for Content Generator!", ex); ThisExtension.SetCreateFail(); }
            //путь к таблице арматуры
            try
            {
                this.m_RDescr.Directory = directory; //Таблица арматуры
            }
            catch (Exception ex) { ErrorLogger.Log(ErrorLogger.ErrorLevel.Error, "Wrong database path for Content Generator!", ex); ThisExtension.SetCreateFail(); }
            // The bar library is read only when the check passes; ReadDataFile fills the hook-angle,
            // steel and diameter lists anew, which Clean_Collection does not reset.
            return CheckLibrary() && ReadDataFile(recreate);
        }
        /// <summary>
        /// Closes the Revit-side converter if it was created; the field itself is left set.
        /// </summary>
        public void TestUseCommand()
        {
            if (m_RevitFamilyConverter != null)
                m_RevitFamilyConverter.Close();
        }
        /// <summary>
        /// Сброс ранее созданных коллекций
        /// </summary>
        public void Clean_Collection()
        {
            // Each list is checked for null before clearing, so a list that was never created is
            // skipped. The library lists filled by ReadDataFile are not touched here.
            if (m_ValidationItems != null)
                m_ValidationItems.Clear();
            if (m_List_Elements_Rebar != null)
                m_List_Elements_Rebar.Clear();
            if (m_List_Elements_AreaReinforcement != null)
                m_List_Elements_AreaReinforcement.Clear();
            if (m_BarPaths != null)
                m_BarPaths.Clear();
            if (m_AreaPaths != null)
                m_AreaPaths.Clear();
            if (m_StraightPaths != null)
                m_StraightPaths.Clear();
            if (m_List_Elements_Aperture != null)
                m_List_Elements_Aperture.Clear();
            if (m_List_Elements_Mesh != null)
                m_List_Elements_Mesh.Clear();
            if (m_List_Elements_Dimension != null)
                m_List_Elements_Dimension.Clear();
            if (m_List_Elements_Other != null)
                m_List_Elements_Other.Clear();
        }
        #endregion Methods PlaceBox
        #region Properties
        /// <summary>
        /// Доступные марки стали
        /// </summary>
        public ReadOnlyCollection<SteelGrade> ListSteels
        {
            // Wraps the live list rather than a snapshot, so the collection shows the steels after
            // every later ReadDataFile call.
            get { return new ReadOnlyCollection<SteelGrade>(m_Steels); }
        }
        /// <summary>
        /// Коллекция доступных диаметров
        /// </summary>
        public ReadOnlyCollection<BarGroup> ListDiameters
        {
            // Same live view as ListSteels: one entry per distinct bar size, with further steels
            // of that size held as extra ends inside each group.
            get { return new ReadOnlyCollection<BarGroup>(this.m_Diameters); }
        }
        /// <summary>
        /// Коллекция доступных углов крюков
        /// </summary>
        public ReadOnlyCollection<HookAngleOption> ListHookAngles
        {
            // Holds the four options ReadDataFile adds, 0, 90, 135 and 180, in that order.
            get { return new ReadOnlyCollection<HookAngleOption>(m_HookAngles); }
        }
        /// <summary>
        /// Reads the steel of the group's first end (index 0), passes it to SelectSteel and returns
        /// it. A null group, or a first-end steel that is not a SteelGrade, yields null and
        /// SelectSteel is not called.
        /// </summary>
        public SteelGrade GetSteel(BarGroup group)
        {
            if (null != group)
            {
                SteelGrade steel = group.GetEnd(0).GetSteel() as SteelGrade;
                if (null != steel)
                {
                    SelectSteel(steel);
                    return steel;
                }
            }
            return null;
        }
        /// <summary>
        /// Поиск типоразмеров по марке стали
        /// </summary>
        public List<BarGroup> GetBarGroups(SteelGrade steel)
        {
            // Scans every library description and keeps those whose Steel text equals the grade's
            // name. steel must not be null, since GetName is called on it for each description.
            // Duplicates are dropped through List.Contains, which relies on BarGroup's equality,
            // and an empty list comes back when nothing matches or the library was not read.
            List<BarGroup> rebarTypes = new List<BarGroup>();
            for (int i = 0; i < m_AllRebarBarTypeDescription.Count; i++)
            {
                string ASteel = m_AllRebarBarTypeDescription[i].Steel;
                if (steel.GetName() == ASteel)
                {
                    // The group built here carries only the bar size and diameter, not the bend
                    // data or steel of the library entry.
                    BarGroup group = new BarGroup(m_AllRebarBarTypeDescription[i].BarSize, m_AllRebarBarTypeDescription[i].BarDiameter);
                    if (!rebarTypes.Contains(group))
                        rebarTypes.Add(group);
                }
            }
            return rebarTypes;
        }
        public double GetRebarDimension(BarGroup type, HookAngleOption hook)
        {
            // Expresses the hook extension in bar diameters: the length factor times the diameter,
            // converted to display length, less a quarter of the bend circumference, all divided
            // by the diameter. For diameter 0.012, bend diameter 0.048 and factor 10, the
            // circumference is about 0.1508 and the reserve 0.0377. With an unchanged display
            // length this gives (0.12 − 0.0377) / 0.012 ≈ 6.86.
            double Diameter = type.GetDiameter();
            // 2π·D/2 is the circumference π·D of the bend circle, taken from the group's first
            // end.
            double BendingAxialLength = 2 * Math.PI * type.GetEnd(0).GetBendDiameter() / 2.0;
            double BendingReserve = 0.25 * BendingAxialLength;
            // A zero diameter returns 0 so the result is never divided by zero.
            if (Diameter != 0)
                return (ConversionHelper.ToDisplayLength(ThisContext, hook.GetLengthFactor() * Diameter) - BendingReserve) / Diameter;
            else return 0;
        }
        #endregion Properties
        #region uas constr bar
        /// <summary>
        /// Таблица арматуры
        /// </summary>
        public string FamilyBarName
        {
            get { return m_FamilyBarName; }
            // A change here takes effect at the next UseCommand, which rebuilds the descriptor and
            // rereads families under the new name; with recreate set, the name also prefixes every
            // group name.
            set { m_FamilyBarName = value; }
        }
        /// <summary>
        /// Сталь для стержней
        /// </summary>
        public string TypeSteel
        {
            get { return m_TypeSteel_For_Short_Rebar; }
            // Passed to GetRebar for polyline bars only; the round bar built through GetRoundRebar
            // does not receive it.
            set { m_TypeSteel_For_Short_Rebar = value; }
        }
        /// <summary>
        /// Clearing makes every index returned earlier by the bar-path Add* methods stale, since
        /// later additions restart at 0.
        /// </summary>
        public void ClearBarPaths()
        {
            if (m_BarPaths != null)
            {
                m_BarPaths.Clear();
            }
        }
        public void ClearAreaPaths()
        {
            if (m_AreaPaths != null)
            {
                m_AreaPaths.Clear();
            }
        }
        public void ClearStraightPaths()
        {
            if (m_StraightPaths != null)
            {
                m_StraightPaths.Clear();
            }
        }
        /// <summary>
        /// Добавление в список стержней по точкам double[]
        /// </summary>
        public virtual int AddBarPathsFiltered(double[] ctLine, double[] axis, BarGroup rebarType,
            HookAngleOption startHook, HookAngleOption endHook,
            HookEnd IsStart,
            HookEnd IsEnd,
            BarEnd databaseSteel)
        {
            // Packs the arguments into the per-end arrays a hook set expects. Index 0 of the hook
            // and end-kind arrays belongs to the start and index 1 to the end, while the bar type
            // and steel-end arrays hold a single entry that the placement code reads at index 0.
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    IsStart,
                    IsEnd,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };

            // Only the first point of the axis array is used, as the normal of the set.
            XYZArray _axisArr = GeometryMath.ToXYZArray(axis);
            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            // Straight orientation sends the set down the polyline branch of PlaceRebarSet;
            // PlaceRotatedRebars treats every set as a polyline.
            _item.HookOrientation = HookOrientationKind.Straight;
            _item.Normal = _axisArr[0];
            _item.Points = GeometryMath.ToXYZArray(ctLine);
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.Groups = _databaseSteel;
            // IsEnabled is later passed on to GetRebar or GetRoundRebar; bar-path sets carry true
            // and straight-path sets false.
            _item.IsEnabled = true;

            // The offsets and inclination are not set by this method, so these conversions act on
            // the values the new hook set starts with.
            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            // Points are transformed when stored, so the Create methods that take this index
            // receive geometry that has already been transformed.
            _item.Points = TransformPoints(_item.Points);
            m_BarPaths.Add(_item);
            // The returned value is the position of the new set in m_BarPaths and stays valid
            // until that list is cleared.
            return m_BarPaths.Count - 1;
        }
        /// <summary>
        /// Добавление в список стержней по точкам XYZArray
        /// </summary>
        public virtual int AddBarPathsFromArrayFiltered(XYZArray ctLine, XYZ axis, BarGroup rebarType,
            HookAngleOption startHook, HookAngleOption endHook,
            HookEnd IsStart,
            HookEnd IsEnd,
            BarEnd databaseSteel)
        {
            // Same as the double[] overload, except that the caller's XYZArray and XYZ are
            // assigned as given instead of being built from coordinate arrays.
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    IsStart,
                    IsEnd,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };
            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            _item.HookOrientation = HookOrientationKind.Straight;
            _item.Normal = axis;
            _item.Points = ctLine;
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.Groups = _databaseSteel;
            _item.IsEnabled = true;

            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            _item.Points = TransformPoints(_item.Points);
            m_BarPaths.Add(_item);
            return m_BarPaths.Count - 1;
        }
        /// <summary>
        /// Добавление в список радиальных стержней по центру double[]
        /// </summary>
        public virtual int AddArcBarPaths(double[] center, double startAngle, double endAngle, double radius, double[] normal,
            BarGroup rebarType,
            HookAngleOption startHook, HookAngleOption endHook,
            HookEnd IsStart,
            HookEnd IsEnd,
            BarEnd databaseSteel)
        {
            // For an arc set, the first point holds the centre, StartOffset and EndOffset hold the
            // start and end angles, and Inclination holds the radius; the arc branches of
            // PlaceRebarSet and PlaceRebar read them with these meanings.
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    IsStart,
                    IsEnd,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };

            XYZArray _normalArr = GeometryMath.ToXYZArray(normal);
            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            // Arc orientation sends the set to the two-arc branch of PlaceRebarSet;
            // PlaceRotatedRebars does not branch on orientation.
            _item.HookOrientation = HookOrientationKind.Arc;
            _item.Normal = _normalArr[0];
            _item.Points = GeometryMath.ToXYZArray(center);
            _item.StartOffset = startAngle;
            _item.EndOffset = endAngle;
            _item.Inclination = radius;
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.Groups = _databaseSteel;
            _item.IsEnabled = true;

            // The angles are converted to internal angle units and the radius to internal length,
            // so the arc branch later reads them in internal units.
            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            _item.Points = TransformPoints(_item.Points);
            m_BarPaths.Add(_item);
            return m_BarPaths.Count - 1;
        }
        /// <summary>
        /// Добавление в список радиальных стержней по центру XYZ
        /// </summary>
        public virtual int AddArcBarPathsFromPoint(XYZ center, double startAngle, double endAngle, double radius, XYZ normal,
            BarGroup rebarType,
            HookAngleOption startHook, HookAngleOption endHook,
            HookEnd IsStart,
            HookEnd IsEnd,
            BarEnd databaseSteel)
        {
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    IsStart,
                    IsEnd,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };

            // The centre is wrapped in a one-point array so the set has the same shape as one made
            // from a double[] centre.
            XYZArray _centerArr = new XYZArray();
            _centerArr.Append(center);
            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            _item.HookOrientation = HookOrientationKind.Arc;
            _item.Normal = normal;
            _item.Points = _centerArr;
            _item.StartOffset = startAngle;
            _item.EndOffset = endAngle;
            _item.Inclination = radius;
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.Groups = _databaseSteel;
            _item.IsEnabled = true;

            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            _item.Points = TransformPoints(_item.Points);
            m_BarPaths.Add(_item);
            return m_BarPaths.Count - 1;
        }
        /// <summary>
        /// Добавление в список прямых стержней по точкам double[]
        /// </summary>
        public virtual int AddStraightPathsFiltered(double[] ctLine, double[] axis, BarGroup rebarType,
                            HookAngleOption startHook, HookAngleOption endHook,
                            HookEnd IsStart,
                            HookEnd IsEnd,
                            BarEnd databaseSteel)
        {
            // Laid out like AddBarPathsFiltered, but the set goes into m_StraightPaths, whose
            // indices are separate and are used by CreateStraightRebar and CreateStraightRebarSet.
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    IsStart,
                    IsEnd,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };

            XYZArray _axisArr = GeometryMath.ToXYZArray(axis);
            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            _item.HookOrientation = HookOrientationKind.Straight;
            _item.Normal = _axisArr[0];
            _item.Points = GeometryMath.ToXYZArray(ctLine);
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.Groups = _databaseSteel;
            // Apart from the target list, IsEnabled = false is the one value that differs from the
            // bar-path sets.
            _item.IsEnabled = false;

            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            _item.Points = TransformPoints(_item.Points);
            m_StraightPaths.Add(_item);
            return m_StraightPaths.Count - 1;
        }
        /// <summary>
        /// Добавление в список прямых стержней по точкам XYZArray
        /// </summary>
        public virtual int AddStraightPathsFromArrayFiltered(XYZArray ctLine, XYZ axis, BarGroup rebarType,
                HookAngleOption startHook, HookAngleOption endHook,
                HookEnd IsStart,
                HookEnd IsEnd,
                BarEnd databaseSteel)
        {
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    IsStart,
                    IsEnd,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };
            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            _item.HookOrientation = HookOrientationKind.Straight;
            _item.Normal = axis;
            _item.Points = ctLine;
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.Groups = _databaseSteel;
            _item.IsEnabled = false;

            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            _item.Points = TransformPoints(_item.Points);
            m_StraightPaths.Add(_item);
            return m_StraightPaths.Count - 1;
        }
        #endregion uas constr bar
        #region NewReinforcement
        /// <summary>
        /// Создание в ревит арматурного элемента из списка стержней
        /// </summary>
        public virtual bool CreateBarPathRebar(int index, Autodesk.Revit.Element host, double offset, double spacing, int count)
        {
            // Needs a positive count and an index below the list size; a negative index passes
            // this test and the list indexer then throws. Radius, angles and origin stay at their
            // defaults and are only converted; offset, spacing and count are what PlaceRebarSet
            // uses.
            if (count > 0 && index < m_BarPaths.Count)
            {
                RebarPathParams info = default(RebarPathParams);
                info.Offset = offset;
                info.Spacing = spacing;
                info.Count = count;
                // The host is written into the stored set, so it stays attached to that entry for
                // later calls with the same index.
                m_BarPaths[index].HostElement = host;
                info.Radius = ConversionHelper.ToInternalLength(ThisContext, info.Radius);
                // Spacing and offset are converted from display to internal length. PlaceRebarSet
                // uses the offset to move the path and writes the spacing and the count into the
                // element's parameters.
                info.Spacing = ConversionHelper.ToInternalLength(ThisContext, info.Spacing);
                info.Offset = ConversionHelper.ToInternalLength(ThisContext, info.Offset);
                info.EndAngle = ConversionHelper.ToInternalAngle(ThisContext, info.EndAngle);
                info.StartAngle = ConversionHelper.ToInternalAngle(ThisContext, info.StartAngle);
                info.Origin = TransformPoint(info.Origin);
                return PlaceRebarSet(info, m_BarPaths[index]);
            }
            return false;
        }
        /// <summary>
        /// Создание в ревит повёрнутых стержней из списка стержней, центр double[]
        /// </summary>
        public virtual bool CreateBarPathRebarSet(int index, Autodesk.Revit.Element host, double[] origin, double radius, double offset, double spacing, int count, ArcOrientation position)
        {
            // Builds the rotation input for PlaceRotatedRebars: the origin from the first point of
            // the array, the radius, a spacing and an offset measured along that radius, and the
            // number of bars.
            if (count > 0 && index < m_BarPaths.Count)
            {
                XYZArray _originArr = GeometryMath.ToXYZArray(origin);
                RebarPathParams info = default(RebarPathParams);
                info.Offset = offset;
                info.Spacing = spacing;
                info.Count = count;
                info.Origin = _originArr[0];
                info.Radius = radius;
                // The orientation sets the rotation sign: Negative makes PlaceRotatedRebars rotate
                // with -1, any other value with +1.
                info.Orientation = position;
                m_BarPaths[index].HostElement = host;
                info.Radius = ConversionHelper.ToInternalLength(ThisContext, info.Radius);
                info.Spacing = ConversionHelper.ToInternalLength(ThisContext, info.Spacing);
                info.Offset = ConversionHelper.ToInternalLength(ThisContext, info.Offset);
                info.EndAngle = ConversionHelper.ToInternalAngle(ThisContext, info.EndAngle);
                info.StartAngle = ConversionHelper.ToInternalAngle(ThisContext, info.StartAngle);
                // The origin goes through TransformPoint, as the stored points went through
                // TransformPoints when they were added.
                info.Origin = TransformPoint(info.Origin);
                return PlaceRotatedRebars(info, m_BarPaths[index]);
            }
            return false;
        }
        /// <summary>
        /// Создание в ревит повёрнутых стержней из списка стержней, центр XYZ
        /// </summary>
        public virtual bool CreateBarPathRebarSet(int index, Autodesk.Revit.Element host, XYZ origin, double radius, double offset, double spacing, int count, ArcOrientation position)
        {
            // Same as the double[] overload, but the origin is taken as given.
            if (count > 0 && index < m_BarPaths.Count)
            {
                RebarPathParams info = default(RebarPathParams);
                info.Offset = offset;
                info.Spacing = spacing;
                info.Count = count;
                info.Origin = origin;
                info.Radius = radius;
                info.Orientation = position;
                m_BarPaths[index].HostElement = host;
                info.Radius = ConversionHelper.ToInternalLength(ThisContext, info.Radius);
                info.Spacing = ConversionHelper.ToInternalLength(ThisContext, info.Spacing);
                info.Offset = ConversionHelper.ToInternalLength(ThisContext, info.Offset);
                info.EndAngle = ConversionHelper.ToInternalAngle(ThisContext, info.EndAngle);
                info.StartAngle = ConversionHelper.ToInternalAngle(ThisContext, info.StartAngle);
                info.Origin = TransformPoint(info.Origin);
                return PlaceRotatedRebars(info, m_BarPaths[index]);
            }
            return false;
        }
        /// <summary>
        /// Создание в ревит арматурного элемента из списка прямых стержней
        /// </summary>
        public virtual bool CreateStraightRebar(int index, Autodesk.Revit.Element host, double offset, double spacing, int count)
        {
            // Counterpart of CreateBarPathRebar for m_StraightPaths; the index must come from an
            // AddStraightPaths* call, not from the bar-path methods.
            if (count > 0 && index < m_StraightPaths.Count)
            {
                RebarPathParams info = default(RebarPathParams);
                info.Offset = offset;
                info.Spacing = spacing;
                info.Count = count;
                m_StraightPaths[index].HostElement = host;
                info.Radius = ConversionHelper.ToInternalLength(ThisContext, info.Radius);
                info.Spacing = ConversionHelper.ToInternalLength(ThisContext, info.Spacing);
                info.Offset = ConversionHelper.ToInternalLength(ThisContext, info.Offset);
                info.EndAngle = ConversionHelper.ToInternalAngle(ThisContext, info.EndAngle);
                info.StartAngle = ConversionHelper.ToInternalAngle(ThisContext, info.StartAngle);
                info.Origin = TransformPoint(info.Origin);
                return PlaceRebarSet(info, m_StraightPaths[index]);
            }
            return false;
        }
        /// <summary>
        /// Создание в ревит повёрнутых прямых стержней, центр double[]
        /// </summary>
        public virtual bool CreateStraightRebarSet(int index, Autodesk.Revit.Element host, double[] origin, double radius, double offset, double spacing, int count, ArcOrientation position)
        {
            // Counterpart of CreateBarPathRebarSet for m_StraightPaths, placing rotated copies of
            // a stored straight path.
            if (count > 0 && index < m_StraightPaths.Count)
            {
                XYZArray _originArr = GeometryMath.ToXYZArray(origin);
                RebarPathParams info = default(RebarPathParams);
                info.Offset = offset;
                info.Spacing = spacing;
                info.Count = count;
                info.Origin = _originArr[0];
                info.Radius = radius;
                info.Orientation = position;
                m_StraightPaths[index].HostElement = host;
                info.Radius = ConversionHelper.ToInternalLength(ThisContext, info.Radius);
                info.Spacing = ConversionHelper.ToInternalLength(ThisContext, info.Spacing);
                info.Offset = ConversionHelper.ToInternalLength(ThisContext, info.Offset);
                info.EndAngle = ConversionHelper.ToInternalAngle(ThisContext, info.EndAngle);
                info.StartAngle = ConversionHelper.ToInternalAngle(ThisContext, info.StartAngle);
                info.Origin = TransformPoint(info.Origin);
                return PlaceRotatedRebars(info, m_StraightPaths[index]);
            }
            return false;
        }
        /// <summary>
        /// Создание в ревит повёрнутых прямых стержней, центр XYZ
        /// </summary>
        public virtual bool CreateStraightRebarSet(int index, Autodesk.Revit.Element host, XYZ origin, double radius, double offset, double spacing, int count, ArcOrientation position)
        {
            if (count > 0 && index < m_StraightPaths.Count)
            {
                RebarPathParams info = default(RebarPathParams);
                info.Offset = offset;
                info.Spacing = spacing;
                info.Count = count;
                info.Origin = origin;
                info.Radius = radius;
                info.Orientation = position;
                m_StraightPaths[index].HostElement = host;
                info.Radius = ConversionHelper.ToInternalLength(ThisContext, info.Radius);
                info.Spacing = ConversionHelper.ToInternalLength(ThisContext, info.Spacing);
                info.Offset = ConversionHelper.ToInternalLength(ThisContext, info.Offset);
                info.EndAngle = ConversionHelper.ToInternalAngle(ThisContext, info.EndAngle);
                info.StartAngle = ConversionHelper.ToInternalAngle(ThisContext, info.StartAngle);
                info.Origin = TransformPoint(info.Origin);
                return PlaceRotatedRebars(info, m_StraightPaths[index]);
            }
            return false;
        }
        /// <summary>
        /// Создание в ревит арматурного стержня по точкам double[]
        /// </summary>
        public virtual bool CreateFreeRebar(Autodesk.Revit.Element host, double[] points, double[] normal, BarGroup rebarType,
            HookAngleOption startHook, HookAngleOption endHook,
            HookEnd isStart_left,
            HookEnd isStart_right,
            BarEnd databaseSteel)
        {
            // Builds a one-off hook set that is stored in no path list and places a single bar at
            // once through PlaceRebar, so there is no index to reuse.
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    isStart_left,
                    isStart_right,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };
            XYZArray _normalArr = GeometryMath.ToXYZArray(normal);

            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            _item.HookOrientation = HookOrientationKind.Straight;
            _item.Points = GeometryMath.ToXYZArray(points);
            _item.Normal = _normalArr[0];
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.HostElement = host;
            _item.Groups = _databaseSteel;
            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            // Points are transformed here as in the Add* methods, so callers pass the same kind of
            // coordinates to both.
            _item.Points = TransformPoints(_item.Points);
            return PlaceRebar(_item);
        }
        /// <summary>
        /// Создание в ревит арматурного стержня по точкам XYZArray
        /// </summary>
        public virtual bool CreateFreeRebar(Autodesk.Revit.Element host, XYZArray points, XYZ normal, BarGroup rebarType,
            HookAngleOption startHook, HookAngleOption endHook,
            HookEnd isStart_left,
            HookEnd isStart_right,
            BarEnd databaseSteel)
        {
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    isStart_left,
                    isStart_right,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };

            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            _item.HookOrientation = HookOrientationKind.Straight;
            _item.Points = points;
            _item.Normal = normal;
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.HostElement = host;
            _item.Groups = _databaseSteel;
            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            _item.Points = TransformPoints(_item.Points);
            return PlaceRebar(_item);
        }
        /// <summary>
        /// Создание в ревит кругового арматурного стержня, центр double[]
        /// </summary>
        public virtual bool CreateFreeRebar(Autodesk.Revit.Element host, double[] center, double radius, double[] normal, BarGroup rebarType,
            HookAngleOption startHook, HookAngleOption endHook,
            HookEnd isStart_left,
            HookEnd isStart_right,
            BarEnd databaseSteel)
        {
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    isStart_left,
                    isStart_right,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };
            XYZArray _normalArr = GeometryMath.ToXYZArray(normal);

            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            // Arc orientation with the radius in Inclination. The angles are not set here, so
            // PlaceRebar's arc branch works from the start and end offsets the new set holds after
            // conversion.
            _item.HookOrientation = HookOrientationKind.Arc;
            _item.Points = GeometryMath.ToXYZArray(center);
            _item.Normal = _normalArr[0];
            _item.Inclination = radius;
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.HostElement = host;
            _item.Groups = _databaseSteel;
            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            _item.Points = TransformPoints(_item.Points);
            return PlaceRebar(_item);
        }
        /// <summary>
        /// Создание в ревит кругового арматурного стержня, центр XYZ
        /// </summary>
        public virtual bool CreateFreeRebar(Autodesk.Revit.Element host, XYZ center, double radius, XYZ normal, BarGroup rebarType,
            HookAngleOption startHook, HookAngleOption endHook,
            HookEnd isStart_left,
            HookEnd isStart_right,
            BarEnd databaseSteel)
        {
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    isStart_left,
                    isStart_right,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };
            XYZArray _centerArr = new XYZArray();
            _centerArr.Append(center);

            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            _item.HookOrientation = HookOrientationKind.Arc;
            _item.Points = _centerArr;
            _item.Normal = normal;
            _item.Inclination = radius;
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.HostElement = host;
            _item.Groups = _databaseSteel;
            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            _item.Points = TransformPoints(_item.Points);
            return PlaceRebar(_item);
        }
        /// <summary>
        /// Создание в ревит арматурного стержня по дуге, центр double[]
        /// </summary>
        public virtual bool CreateArcRebar(Autodesk.Revit.Element host, double[] center, double[] normal, double radius, double startAngle, double endAngle, ArcOrientation position,
                       BarGroup rebarType,
                       HookAngleOption startHook, HookAngleOption endHook,
                       HookEnd isStart_left,
                       HookEnd isStart_right,
                       BarEnd databaseSteel)
        {
            // The arc is described twice: the RebarPathParams carries radius, orientation, centre
            // and the start and end angles, and the hook set carries the normal, the centre point,
            // the hooks and the types. Both go to PlaceArcRebar.
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    isStart_left,
                    isStart_right,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };
            XYZArray _normalArr = GeometryMath.ToXYZArray(normal);
            XYZArray _centerArr = GeometryMath.ToXYZArray(center);

            RebarPathParams _info = default(RebarPathParams);
            _info.Radius = radius;
            _info.Orientation = position;
            _info.Origin = _centerArr[0];
            _info.StartAngle = startAngle;
            _info.EndAngle = endAngle;

            // Spacing and offset are not set here and are converted from their default values; the
            // radius, angles and origin are what shape the arc.
            _info.Radius = ConversionHelper.ToInternalLength(ThisContext, _info.Radius);
            _info.Spacing = ConversionHelper.ToInternalLength(ThisContext, _info.Spacing);
            _info.Offset = ConversionHelper.ToInternalLength(ThisContext, _info.Offset);
            _info.EndAngle = ConversionHelper.ToInternalAngle(ThisContext, _info.EndAngle);
            _info.StartAngle = ConversionHelper.ToInternalAngle(ThisContext, _info.StartAngle);
            _info.Origin = TransformPoint(_info.Origin);

            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            // PlaceArcRebar builds the arc from the RebarPathParams and does not read the
            // orientation set here.
            _item.HookOrientation = HookOrientationKind.Straight;
            _item.Normal = _normalArr[0];
            _item.Points = GeometryMath.ToXYZArray(center);
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.Groups = _databaseSteel;
            _item.HostElement = host;

            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            _item.Points = TransformPoints(_item.Points);
            return PlaceArcRebar(_info, _item);
        }
        /// <summary>
        /// Создание в ревит арматурного стержня по дуге, центр XYZ
        /// </summary>
        public virtual bool CreateArcRebar(Autodesk.Revit.Element host, XYZ center, XYZ normal, double radius, double startAngle, double endAngle, ArcOrientation position,
                       BarGroup rebarType,
                       HookAngleOption startHook, HookAngleOption endHook,
                       HookEnd isStart_left,
                       HookEnd isStart_right,
                       BarEnd databaseSteel)
        {
            BarGroup[] _rebarType =
                {
                    rebarType,
                };
            HookAngleOption[] _hook =
                {
                    startHook,
                    endHook,
                };
            HookEnd[] _isStart =
                {
                    isStart_left,
                    isStart_right,
                };
            BarEnd[] _databaseSteel =
                {
                    databaseSteel,
                };

            // The XYZ centre is wrapped in a one-point array so it can serve both as the path
            // origin and as the hook set's points.
            XYZArray _arrayA = new XYZArray();
            _arrayA.Append(center);
            RebarPathParams _info = default(RebarPathParams);
            _info.Radius = radius;
            _info.Orientation = position;
            _info.Origin = _arrayA[0];
            _info.StartAngle = startAngle;
            _info.EndAngle = endAngle;

            _info.Radius = ConversionHelper.ToInternalLength(ThisContext, _info.Radius);
            _info.Spacing = ConversionHelper.ToInternalLength(ThisContext, _info.Spacing);
            _info.Offset = ConversionHelper.ToInternalLength(ThisContext, _info.Offset);
            _info.EndAngle = ConversionHelper.ToInternalAngle(ThisContext, _info.EndAngle);
            _info.StartAngle = ConversionHelper.ToInternalAngle(ThisContext, _info.StartAngle);
            _info.Origin = TransformPoint(_info.Origin);

            RebarHooks2.RebarHookSet _item = new RebarHooks2.RebarHookSet();
            _item.HookOrientation = HookOrientationKind.Straight;
            _item.Normal = normal;
            _item.Points = _arrayA;
            _item.BarInfos = _hook;
            _item.HookTypes2 = _isStart;
            _item.Segments = _rebarType;
            _item.Groups = _databaseSteel;
            _item.HostElement = host;

            _item.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.EndOffset);
            _item.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _item.StartOffset);
            _item.Inclination = ConversionHelper.ToInternalLength(ThisContext, _item.Inclination);
            return PlaceArcRebar(_info, _item);
        }

        /// <summary>
        /// Создание армирования по площади, контур double[]
        /// </summary>
        public virtual bool CreateAreaReinforcement(Autodesk.Revit.Element host, double[] axis_A, double[] axis_Slope, double offsetA, double offsetB,
                                             BarGroup rebarType,
                                             BarGroup rebarType2,
                                             HookAngleOption start,
                                             HookAngleOption end, int countBars, BarEnd layer1,
                                             BarEnd layer2)
        {
            // Holds two hooks, two bar types and two steel layers, one pair per direction;
            // PlaceAreaReinforcement configures its layers from index 0 and index 1 of the set it
            // receives.
            HookAngleOption[] _hook =
                {
                    start,
                    end,
                };
            BarGroup[] _rebarType =
                {
                    rebarType,
                    rebarType2,
                };
            BarEnd[] _layer =
                {
                    layer1,
                    layer2,
                };

            // Only the first point of axis_Slope is used, as the normal of the set.
            XYZArray _axis = GeometryMath.ToXYZArray(axis_Slope);

            RebarHooks2.RebarHookSet _info = new RebarHooks2.RebarHookSet();
            _info.HookOrientation = HookOrientationKind.Straight;
            _info.Normal = _axis[0];
            // axis_A is the boundary polygon. PlaceAreaReinforcement closes it by joining the last
            // point back to the first, so the caller need not repeat the first point.
            _info.Points = GeometryMath.ToXYZArray(axis_A);
            _info.BarInfos = _hook;
            _info.Segments = _rebarType;
            _info.Groups = _layer;
            _info.HostElement = host;
            _info.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _info.EndOffset);
            _info.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _info.StartOffset);
            _info.Inclination = ConversionHelper.ToInternalLength(ThisContext, _info.Inclination);
            _info.Points = TransformPoints(_info.Points);

            // offsetA and offsetB are converted to internal length and become the spacing values
            // of the layers.
            offsetA = ConversionHelper.ToInternalLength(ThisContext, offsetA);
            offsetB = ConversionHelper.ToInternalLength(ThisContext, offsetB);
            // countBars chooses between two active layers (any value other than 2) and four
            // (exactly 2).
            return PlaceAreaReinforcement(_info, offsetA, offsetB, countBars);
        }

        /// <summary>
        /// Создание армирования по площади, контур XYZArray
        /// </summary>
        public virtual bool CreateAreaReinforcement(Autodesk.Revit.Element host, XYZArray axis_A, XYZ axis_Slope, double offsetA, double offsetB,
                                             BarGroup rebarType,
                                             BarGroup rebarType2,
                                             HookAngleOption start,
                                             HookAngleOption end, int countBars, BarEnd layer1,
                                             BarEnd layer2)
        {
            HookAngleOption[] _hook =
                {
                    start,
                    end,
                };
            BarGroup[] _rebarType =
                {
                    rebarType,
                    rebarType2,
                };
            BarEnd[] _layer =
                {
                    layer1,
                    layer2,
                };

            RebarHooks2.RebarHookSet _info = new RebarHooks2.RebarHookSet();
            _info.HookOrientation = HookOrientationKind.Straight;
            _info.Normal = axis_Slope;
            _info.Points = axis_A;
            _info.BarInfos = _hook;
            _info.Segments = _rebarType;
            _info.Groups = _layer;
            _info.HostElement = host;
            _info.EndOffset = ConversionHelper.ToInternalAngle(ThisContext, _info.EndOffset);
            _info.StartOffset = ConversionHelper.ToInternalAngle(ThisContext, _info.StartOffset);
            _info.Inclination = ConversionHelper.ToInternalLength(ThisContext, _info.Inclination);
            _info.Points = TransformPoints(_info.Points);

            offsetA = ConversionHelper.ToInternalLength(ThisContext, offsetA);
            offsetB = ConversionHelper.ToInternalLength(ThisContext, offsetB);
            return PlaceAreaReinforcement(_info, offsetA, offsetB, countBars);
        }
        #endregion

        #region private set
        /// <summary>
        /// Процедура создания набора стержней с заданным числом и шагом
        /// </summary>
        private bool PlaceRebarSet(RebarPathParams info, RebarHooks2.RebarHookSet infoSteel)
        {
            XYZ point1;
            XYZ point2;
            Autodesk.Revit.Geometry.CurveArray curveArray = new Autodesk.Revit.Geometry.CurveArray();
            Autodesk.Revit.Element host = infoSteel.HostElement;
            // Diameter of the single bar type and bend diameter of the single steel end. Sets made
            // by the Add* methods hold exactly one entry in each of these arrays.
            double sectionRebar = infoSteel.Segments[0].GetDiameter();
            double bendDiameter = infoSteel.Groups[0].GetBendDiameter();

            // for hooks
            List<REXxyz> REXCurvePoints = new List<REXxyz>();
            REXxyz startPoint = new REXxyz();
            // addLength is filled only in the arc branch, as the arc length in metres that is sent
            // to GetRoundRebar.
            double addLength = 0.0;

            bool straightAreaReinf = false;
            if (infoSteel.HookOrientation == HookOrientationKind.Straight)
            {
                // isLR_rebar switches the end bias. When it is true, hooked ends are pushed
                // outward by half a bar diameter; when it is false, Cover is 0 and GetBias leaves
                // them where they are.
                bool isLR_rebar = IsLeftRightRebar(infoSteel.Points);
                // Walks consecutive point pairs, so n points give n−1 segments; with fewer than
                // two points no segment is made and the method returns false below.
                for (int i = 0; i < infoSteel.Points.Size - 1; i++)
                {
                    int j = i + 1;

                    point1 = infoSteel.Points[i];
                    point2 = infoSteel.Points[j];

                    if (i == 0)
                    {
                        // Only the first point of the first segment and the last point of the last
                        // segment are biased, and only when that end has a hook option, because
                        // GetBias returns the point unchanged for a null option. With ends (0,0,0)
                        // and (10,0,0), diameter 0.04 and a left-right bar, the start moves by
                        // −0.02 along +X to (−0.02,0,0).
                        point1 = GetBias(point1, point2, infoSteel.BarInfos[0], isLR_rebar == true ? -sectionRebar : 0);
                    }

                    // With a single segment, i is both 0 and Size−2, so both ends of that one line
                    // are biased.
                    if (i == infoSteel.Points.Size - 2)
                    {
                        point2 = GetBias(point2, point1, infoSteel.BarInfos[1], isLR_rebar == true ? -sectionRebar : 0);
                    }

                    // Segments that collapse to a point are skipped entirely, adding neither a
                    // Revit line nor a REX point, and the chain continues from the previous end.
                    if (!ArePointsEqual(point1, point2))
                    {
                        // Both ends are moved by ProjectCurvePoint with the set's normal and the
                        // caller's offset, so the whole path sits at the offset position before
                        // anything is built from it.
                        point1 = ProjectCurvePoint(infoSteel.Normal, point1, info.Offset);
                        point2 = ProjectCurvePoint(infoSteel.Normal, point2, info.Offset);

                        // After the loop only curveArray.Size is read; the element itself is built
                        // from the REX point list.
                        Autodesk.Revit.Geometry.Line line = CreationApp.NewLineBound(point1, point2);
                        curveArray.Append(line);
                        // for REX
                        if (REXCurvePoints.Count == 0)
                        {
                            // REX takes metres while the points are in feet. The first kept
                            // segment adds both of its ends and each later one only its end, so
                            // three connected segments give four points.
                            REXCurvePoints.Add(new REXxyz(point1.X * FootToMeter, point1.Y * FootToMeter, point1.Z * FootToMeter));
                            // for REX - end point
                            REXCurvePoints.Add(new REXxyz(point2.X * FootToMeter, point2.Y * FootToMeter, point2.Z * FootToMeter));
                        }
                        else
                        {
                            // for REX - end point
                            REXCurvePoints.Add(new REXxyz(point2.X * FootToMeter, point2.Y * FootToMeter, point2.Z * FootToMeter));
                        }
                    }
                }
            }
            else
            {
                straightAreaReinf = true;

                // Both arcs lie in the plane spanned by the global X and Y axes.
                XYZ BasisXInr = new XYZ(1.0, 0.0, 0.0);
                XYZ BasisYInr = new XYZ(0.0, 1.0, 0.0);

                XYZ point = infoSteel.Points[0];
                // In PlaceRebarSet the centre is moved by the offset, like the polyline points;
                // PlaceRebar leaves the centre where it is.
                point = ProjectCurvePoint(infoSteel.Normal, point, info.Offset);
                startPoint = new REXxyz(point.X * FootToMeter, point.Y * FootToMeter, point.Z * FootToMeter);

                // Despite its name, this value is a length: half the bend diameter plus one bar
                // diameter, used as a chord to find the extra angle d.
                double angle = bendDiameter / 2 + sectionRebar;
                double d = 0;

                double arcLength = infoSteel.StartOffset;
                double endArcAngle = infoSteel.EndOffset;
                // The swap makes the start the smaller of the two angles.
                if (arcLength > endArcAngle)
                {
                    endArcAngle = infoSteel.StartOffset;
                    arcLength = infoSteel.EndOffset;
                }
                // addLength is the arc length before any hook extension: |end − start| in radians
                // times the radius in feet, converted to metres. A quarter turn (π/2) on a 2 ft
                // radius gives 1.5708 · 2 · 0.3048 ≈ 0.9576 m.
                addLength = Math.Abs(endArcAngle - arcLength) * infoSteel.Inclination * FootToMeter;
                if (infoSteel.Inclination != 0)
                {
                    // d is the central angle of a chord of that length on the radius, 2·asin(chord
                    // / 2r). For chord 0.1 and radius 1, asin(0.05) ≈ 0.05002 and d ≈ 0.1000 rad.
                    // Math.Asin returns NaN when chord / 2r exceeds 1, and a zero radius leaves d
                    // at 0.
                    d = Math.Asin(angle / 2 / infoSteel.Inclination) * 2;
                }
                // Each end that has a hook option is extended by d: the start backwards and the
                // end forwards.
                if (infoSteel.BarInfos[0] != null)
                    arcLength = arcLength - d;
                if (infoSteel.BarInfos[1] != null)
                    endArcAngle = endArcAngle + d;

                // Negative angles are raised by one full turn, and an end still below the start is
                // moved one turn forward, so the sweep from start to end is not negative.
                if (arcLength < 0)
                {
                    arcLength += 2 * Math.PI;
                }
                if (endArcAngle < 0)
                {
                    endArcAngle += 2 * Math.PI;
                }
                if (arcLength > endArcAngle)
                {
                    endArcAngle += 2 * Math.PI;
                }

                // centerArc is the midpoint of the sweep turned by half a turn, and the new end
                // mirrors the start about it, which equals the old end plus 2π. For start 0 and
                // end π/2, centerArc = π/4 + π = 5π/4 and the end becomes 5π/2, so arc1 runs from
                // 0 to 5π/4 and arc2 from 5π/4 to 5π/2, each half of the total sweep.
                double centerArc = arcLength + (endArcAngle - arcLength) / 2 + Math.PI;

                endArcAngle = centerArc + (centerArc - arcLength);

                Autodesk.Revit.Geometry.Arc arc1 = CreationApp.NewArc(point, infoSteel.Inclination, arcLength, centerArc, BasisXInr, BasisYInr);
                curveArray.Append(arc1);

                Autodesk.Revit.Geometry.Arc arc2 = CreationApp.NewArc(point, infoSteel.Inclination, centerArc, endArcAngle, BasisXInr, BasisYInr);
                curveArray.Append(arc2);

                // For arc bars the end kinds of the stored set are overwritten, Standard at the
                // start and Fixed250mm at the end, whatever the caller passed.
                infoSteel.HookTypes2[0] = HookEnd.Standard;
                infoSteel.HookTypes2[1] = HookEnd.Fixed250mm;
            }
            // With no curve there is nothing to place; the method returns false without touching
            // the element lists.
            if (curveArray.Size == 0)
                return false;
            Autodesk.Revit.Elements.Rebar rebar = null;
            if (!straightAreaReinf)
            {
                // The shared descriptor is set to this set's steel name and bar size before REX is
                // asked for the bar type, so afterwards it reflects the last bar placed.
                m_RDescr.Steel = infoSteel.Groups[0].GetSteel().GetName();
                m_RDescr.BarSize = infoSteel.Segments[0].GetBarSize();
                REXFamilyType REXBarType = m_FamilyConverter.GetFamily(m_RDescr, EElementType.Family, EMaterial.Concrete, ECategoryType.Structural_Rebar);
                REXFamilyType_RebarBarType bartype = REXBarType as REXFamilyType_RebarBarType;
                // Fewer than two REX points means no segment survived; rebar then stays null and
                // the method returns false below.
                if (REXCurvePoints.Count > 1)
                {
                    // Hook angles are matched to catalogue values with a tolerance of 0.001
                    // against π/2, 3π/4 and π; anything else, including 0, maps to the 0-degree
                    // hook. For example, 1.5705 is 0.0003 from π/2 and gives D90.
                    double tolerance = 0.001;
                    REXFamilyType_RebarHook startHook = new REXFamilyType_RebarHook();
                    startHook.Parameters.Stirrup = false;
                    startHook.Parameters.Seismic = false;
                    // The hook orientation is read from end 0 of the set; Left maps to Normal and
                    // any other value to Reverse.
                    startHook.Parameters.HookOrient = infoSteel.GetHookOrientation(0) == RebarHookOrientation.Left ? EHookOrient.Normal : EHookOrient.Reverse;
                    if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - Math.PI / 2) < tolerance)
                    {
                        startHook.Parameters.Angle = EHookAngles.D90;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - 3 * Math.PI / 4) < tolerance)
                    {
                        startHook.Parameters.Angle = EHookAngles.D135;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - Math.PI) < tolerance)
                    {
                        startHook.Parameters.Angle = EHookAngles.D180;
                    }
                    else
                    {
                        startHook.Parameters.Angle = EHookAngles._0_deg_;
                    }

                    REXFamilyType_RebarHook endHook = new REXFamilyType_RebarHook();
                    endHook.Parameters.Stirrup = false;
                    endHook.Parameters.Seismic = false;
                    endHook.Parameters.HookOrient = infoSteel.GetHookOrientation(0) == RebarHookOrientation.Left ? EHookOrient.Normal : EHookOrient.Reverse;
                    if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - Math.PI / 2) < tolerance)
                    {
                        endHook.Parameters.Angle = EHookAngles.D90;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - 3 * Math.PI / 4) < tolerance)
                    {
                        endHook.Parameters.Angle = EHookAngles.D135;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - Math.PI) < tolerance)
                    {
                        endHook.Parameters.Angle = EHookAngles.D180;
                    }
                    else
                    {
                        endHook.Parameters.Angle = EHookAngles._0_deg_;
                    }

                    // The set's normal, unscaled, is what GetRebar receives as its second
                    // argument.
                    REXxyz centerPoint = new REXxyz(infoSteel.Normal.X, infoSteel.Normal.Y, infoSteel.Normal.Z);
                    REXFamilyType_Rebar REXRebar = null;
                    if (bartype != null)
                    {
                        // REX builds the bar description from the metre points, the bar type, the
                        // IsEnabled flag, both hooks and the steel type name; without a bar type
                        // REXRebar stays null and the method returns false.
                        REXRebar = m_FamilyConverter.GetRebar(REXCurvePoints, centerPoint, bartype, infoSteel.IsEnabled, startHook, endHook, m_TypeSteel_For_Short_Rebar);
                    }

                    if (REXRebar == null)
                        return false;
                    // The Revit converter turns the REX description into a Rebar element in the
                    // host; a null result is handled below.
                    rebar = m_RevitFamilyConverter.CreateRebar(REXRebar, host);
                }
            }
            else
            {
                // The arc branch repeats the bar-type and hook lookup, but asks GetRoundRebar for
                // a round bar from the start point, a diameter of 2r in metres and addLength; a
                // radius of 2 ft gives a diameter of 1.2192 m.
                m_RDescr.Steel = infoSteel.Groups[0].GetSteel().GetName();
                m_RDescr.BarSize = infoSteel.Segments[0].GetBarSize();
                REXFamilyType REXBarType = m_FamilyConverter.GetFamily(m_RDescr, EElementType.Family, EMaterial.Concrete, ECategoryType.Structural_Rebar);
                REXFamilyType_RebarBarType bartype = REXBarType as REXFamilyType_RebarBarType;

                double tolerance = 0.001;
                REXFamilyType_RebarHook startHook = new REXFamilyType_RebarHook();
                startHook.Parameters.Stirrup = false;
                startHook.Parameters.Seismic = false;
                startHook.Parameters.HookOrient = infoSteel.GetHookOrientation(0) == RebarHookOrientation.Left ? EHookOrient.Normal : EHookOrient.Reverse;
                if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - Math.PI / 2) < tolerance)
                {
                    startHook.Parameters.Angle = EHookAngles.D90;
                }
                else if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - 3 * Math.PI / 4) < tolerance)
                {
                    startHook.Parameters.Angle = EHookAngles.D135;
                }
                else if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - Math.PI) < tolerance)
                {
                    startHook.Parameters.Angle = EHookAngles.D180;
                }
                else
                {
                    startHook.Parameters.Angle = EHookAngles._0_deg_;
                }
                REXFamilyType_RebarHook endHook = new REXFamilyType_RebarHook();
                endHook.Parameters.Stirrup = false;
                endHook.Parameters.Seismic = false;
                endHook.Parameters.HookOrient = infoSteel.GetHookOrientation(0) == RebarHookOrientation.Left ? EHookOrient.Normal : EHookOrient.Reverse;
                if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - Math.PI / 2) < tolerance)
                {
                    endHook.Parameters.Angle = EHookAngles.D90;
                }
                else if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - 3 * Math.PI / 4) < tolerance)
                {
                    endHook.Parameters.Angle = EHookAngles.D135;
                }
                else if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - Math.PI) < tolerance)
                {
                    endHook.Parameters.Angle = EHookAngles.D180;
                }
                else
                {
                    endHook.Parameters.Angle = EHookAngles._0_deg_;
                }
                REXxyz centerPoint = new REXxyz(infoSteel.Normal.X, infoSteel.Normal.Y, infoSteel.Normal.Z);
                REXFamilyType_Rebar REXRebar = null;
                if (bartype != null)
                {
                    REXRebar = m_FamilyConverter.GetRoundRebar(startPoint, centerPoint, 2 * infoSteel.Inclination * FootToMeter, addLength, bartype, infoSteel.IsEnabled, startHook, endHook);
                }

                if (REXRebar == null)
                    return false;
                rebar = m_RevitFamilyConverter.CreateRebar(REXRebar, host);
            }
            if (rebar == null)
                return false;
            //add layout rule = number of bar
            SetLayoutRule(rebar);
            // The element's distribution path gives its array direction: end point minus start
            // point, normalized.
            Autodesk.Revit.Geometry.Curve curve = rebar.DistributionPath;
            XYZ normal = GeometryMath.Subtract(curve.get_EndPoint(1), curve.get_EndPoint(0));
            normal = GeometryMath.Normalize(normal);
            // If that direction does not match the requested normal, the array length is negated
            // so the bars spread toward the normal's side; a zero length is left alone.
            if (!GeometryHelper.IsSameDirection(normal, infoSteel.Normal) && rebar.ArrayLength != 0)
            {
                rebar.ArrayLength = -rebar.ArrayLength;
            }

            // The element is recorded before the parameters are written, so it stays listed even
            // if a write fails.
            m_List_Elements_Rebar.Add(rebar);
            // Spacing and quantity are written only when setting the layout rule parameter to 3
            // succeeded; the spacing is in internal length and the quantity is the caller's count.
            if (GeometryMath.SetParameterValue(rebar, RebarLayoutRuleParameter, 3))
            {
                GeometryMath.SetParameterValue(rebar, RebarSpacingParameter, info.Spacing);
                GeometryMath.SetParameterValue(rebar, RebarQuantityParameter, info.Count);
            }
            return true;
        }

        /// <summary>
        /// Процедура создания стержней, повёрнутых вокруг центра
        /// </summary>
        private bool PlaceRotatedRebars(RebarPathParams info, RebarHooks2.RebarHookSet infoSteel)
        {
            Autodesk.Revit.Element host = infoSteel.HostElement;
            Autodesk.Revit.Geometry.CurveArray curveArray = new Autodesk.Revit.Geometry.CurveArray();

            // Points are sorted first, so the order given to the Add* method may change before the
            // end bias and chaining below.
            GeometryHelper.SortPoints(infoSteel.Points);
            bool isLR_rebar = IsLeftRightRebar(infoSteel.Points);

            double sectionRebar = infoSteel.Segments[0].GetDiameter();
            double bendDiameter = infoSteel.Groups[0].GetBendDiameter();

            // direction is −1 for a Negative orientation and +1 otherwise, and it multiplies every
            // rotation angle.
            int direction = info.Orientation == ArcOrientation.Negative ? -1 : 1;

            double radius = info.Radius;
            // Spacing and offset are arc lengths on the given radius, turned into angles by
            // LengthToAngle. The first bar sits at the offset angle and each next one a further
            // angleStep on.
            double angleStep = LengthToAngle(info.Spacing, radius);
            double angle = LengthToAngle(info.Offset, radius);

            XYZ origin = info.Origin;

            // for hooks
            List<REXxyz> REXCurvePoints = new List<REXxyz>();

            // Each pass makes a separate single Rebar element, so a count of 3 gives three
            // elements at angles offset, offset + step and offset + 2·step, each multiplied by
            // direction.
            for (int x = 0; x < info.Count; x++)
            {
                // The set's normal turns with the bar, so each REX call receives the rotated
                // normal.
                XYZ normal = GeometryMath.RotateZ(infoSteel.Normal, direction * angle);
                // curveArray and REXCurvePoints are reused across passes and emptied here, so each
                // bar sees only its own segments.
                curveArray.Clear();
                REXCurvePoints.Clear();

                for (int i = 0; i < infoSteel.Points.Size - 1; i++)
                {
                    int j = i + 1;
                    XYZ point1 = new XYZ(infoSteel.Points[i]);
                    XYZ point2 = new XYZ(infoSteel.Points[j]);

                    // Rotation is about the vertical axis through origin: move to the origin,
                    // rotate about Z, move back. A rotation by π turns a point 1 ft east of the
                    // origin into one 1 ft west of it.
                    point1.X -= origin.X;
                    point1.Y -= origin.Y;
                    point1.Z -= origin.Z;

                    point2.X -= origin.X;
                    point2.Y -= origin.Y;
                    point2.Z -= origin.Z;

                    point1 = GeometryMath.RotateZ(point1, direction * angle);
                    point2 = GeometryMath.RotateZ(point2, direction * angle);

                    point1.X += origin.X;
                    point1.Y += origin.Y;
                    point1.Z += origin.Z;
                    point2.X += origin.X;
                    point2.Y += origin.Y;
                    point2.Z += origin.Z;

                    // Here the bias applies only to bars that are not left-right, and Cover is the
                    // full diameter, so a hooked end moves half a diameter toward the other end;
                    // left-right bars are not shifted at all.
                    if (i == 0 && !isLR_rebar)
                    {
                        point1 = GetBias(point1, point2, infoSteel.BarInfos[0], sectionRebar);
                    }

                    if (i == infoSteel.Points.Size - 2 && !isLR_rebar)
                    {
                        point2 = GetBias(point2, point1, infoSteel.BarInfos[1], sectionRebar);
                    }

                    if (!ArePointsEqual(point1, point2))
                    {
                        Autodesk.Revit.Geometry.Line line = CreationApp.NewLineBound(point1, point2);
                        curveArray.Append(line);

                        // for REX
                        if (REXCurvePoints.Count == 0)
                        {
                            REXCurvePoints.Add(new REXxyz(point1.X * FootToMeter, point1.Y * FootToMeter, point1.Z * FootToMeter));
                            // for REX - end point
                            REXCurvePoints.Add(new REXxyz(point2.X * FootToMeter, point2.Y * FootToMeter, point2.Z * FootToMeter));
                        }
                        else
                        {
                            // for REX - end point
                            REXCurvePoints.Add(new REXxyz(point2.X * FootToMeter, point2.Y * FootToMeter, point2.Z * FootToMeter));
                        }
                    }
                }

                // A bar with no segment ends the loop with false; bars placed in earlier passes
                // remain in the model and in m_List_Elements_Rebar.
                if (curveArray.Size == 0)
                    return false;

                Autodesk.Revit.Elements.Rebar rebar = null;
                m_RDescr.Steel = infoSteel.Groups[0].GetSteel().GetName();
                m_RDescr.BarSize = infoSteel.Segments[0].GetBarSize();
                REXFamilyType REXBarType = m_FamilyConverter.GetFamily(m_RDescr, EElementType.Family, EMaterial.Concrete, ECategoryType.Structural_Rebar);
                REXFamilyType_RebarBarType bartype = REXBarType as REXFamilyType_RebarBarType;
                if (REXCurvePoints.Count > 1)
                {
                    double tolerance = 0.001;
                    REXFamilyType_RebarHook startHook = new REXFamilyType_RebarHook();
                    startHook.Parameters.Stirrup = false;
                    startHook.Parameters.Seismic = false;
                    startHook.Parameters.HookOrient = infoSteel.GetHookOrientation(0) == RebarHookOrientation.Left ? EHookOrient.Normal : EHookOrient.Reverse;
                    if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - Math.PI / 2) < tolerance)
                    {
                        startHook.Parameters.Angle = EHookAngles.D90;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - 3 * Math.PI / 4) < tolerance)
                    {
                        startHook.Parameters.Angle = EHookAngles.D135;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - Math.PI) < tolerance)
                    {
                        startHook.Parameters.Angle = EHookAngles.D180;
                    }
                    else
                    {
                        startHook.Parameters.Angle = EHookAngles._0_deg_;
                    }

                    REXFamilyType_RebarHook endHook = new REXFamilyType_RebarHook();
                    endHook.Parameters.Stirrup = false;
                    endHook.Parameters.Seismic = false;
                    endHook.Parameters.HookOrient = infoSteel.GetHookOrientation(0) == RebarHookOrientation.Left ? EHookOrient.Normal : EHookOrient.Reverse;
                    if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - Math.PI / 2) < tolerance)
                    {
                        endHook.Parameters.Angle = EHookAngles.D90;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - 3 * Math.PI / 4) < tolerance)
                    {
                        endHook.Parameters.Angle = EHookAngles.D135;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - Math.PI) < tolerance)
                    {
                        endHook.Parameters.Angle = EHookAngles.D180;
                    }
                    else
                    {
                        endHook.Parameters.Angle = EHookAngles._0_deg_;
                    }

                    REXxyz centerPoint = new REXxyz(normal.X, normal.Y, normal.Z);
                    REXFamilyType_Rebar REXRebar = null;
                    if (bartype != null)
                    {
                        REXRebar = m_FamilyConverter.GetRebar(REXCurvePoints, centerPoint, bartype, infoSteel.IsEnabled, startHook, endHook, m_TypeSteel_For_Short_Rebar);
                    }

                    if (REXRebar == null)
                        return false;
                    rebar = m_RevitFamilyConverter.CreateRebar(REXRebar, host);
                }

                if (rebar == null)
                    return false;
                m_List_Elements_Rebar.Add(rebar);
                // Each rotated bar is a single bar, so the layout rule parameter is set to 0 and
                // no spacing or quantity is written.
                GeometryMath.SetParameterValue(rebar, RebarLayoutRuleParameter, 0);

                // The angle moves on only after a bar has been placed.
                angle += angleStep;
            }
            return true;
        }

        /// <summary>
        /// Процедура создания одиночного стержня
        /// </summary>
        private bool PlaceRebar(RebarHooks2.RebarHookSet infoSteel)
        {
            Autodesk.Revit.Geometry.CurveArray curveArray = new Autodesk.Revit.Geometry.CurveArray();

            Autodesk.Revit.Element host = infoSteel.HostElement;
            double sectionRebar = infoSteel.Segments[0].GetDiameter();
            double bendDiameter = infoSteel.Groups[0].GetBendDiameter();

            // for hooks
            List<REXxyz> REXCurvePoints = new List<REXxyz>();
            REXxyz startPoint = new REXxyz();
            double addLength = 0.0;

            bool straightAreaReinf = false;
            // Same two branches as PlaceRebarSet, but nothing is moved by an offset: the polyline
            // ends and the arc centre are used as stored.
            if (infoSteel.HookOrientation == HookOrientationKind.Straight)
            {
                bool isLR_rebar = IsLeftRightRebar(infoSteel.Points);
                for (int i = 0; i < infoSteel.Points.Size - 1; i++)
                {
                    int j = i + 1;

                    XYZ point1 = infoSteel.Points[i];
                    XYZ point2 = infoSteel.Points[j];

                    if (i == 0)
                    {
                        point1 = GetBias(point1, point2, infoSteel.BarInfos[0], isLR_rebar == true ? -sectionRebar : 0);
                    }

                    if (i == infoSteel.Points.Size - 2)
                    {
                        point2 = GetBias(point2, point1, infoSteel.BarInfos[1], isLR_rebar == true ? -sectionRebar : 0);
                    }

                    if (!ArePointsEqual(point1, point2))
                    {
                        Autodesk.Revit.Geometry.Line line = CreationApp.NewLineBound(point1, point2);
                        curveArray.Append(line);
                        // for REX
                        if (REXCurvePoints.Count == 0)
                        {
                            REXCurvePoints.Add(new REXxyz(point1.X * FootToMeter, point1.Y * FootToMeter, point1.Z * FootToMeter));
                            // for REX - end point
                            REXCurvePoints.Add(new REXxyz(point2.X * FootToMeter, point2.Y * FootToMeter, point2.Z * FootToMeter));
                        }
                        else
                        {
                            // for REX - end point
                            REXCurvePoints.Add(new REXxyz(point2.X * FootToMeter, point2.Y * FootToMeter, point2.Z * FootToMeter));
                        }
                    }
                }
            }
            else
            {
                straightAreaReinf = true;

                XYZ BasisXInr = new XYZ(1.0, 0.0, 0.0);
                XYZ BasisYInr = new XYZ(0.0, 1.0, 0.0);

                XYZ point = infoSteel.Points[0];
                // The REX start point is the arc centre in metres, unmoved.
                startPoint = new REXxyz(point.X * FootToMeter, point.Y * FootToMeter, point.Z * FootToMeter);

                double angle = bendDiameter / 2 + sectionRebar;
                double d = 0;

                double arcLength = infoSteel.StartOffset;
                double endArcAngle = infoSteel.EndOffset;
                if (arcLength > endArcAngle)
                {
                    arcLength = infoSteel.EndOffset;
                    endArcAngle = infoSteel.StartOffset;
                }
                addLength = Math.Abs(endArcAngle - arcLength) * infoSteel.Inclination * FootToMeter;
                if (infoSteel.Inclination != 0)
                {
                    d = Math.Asin(angle / 2 / infoSteel.Inclination) * 2;
                }
                if (infoSteel.BarInfos[0] != null)
                    arcLength = arcLength - d;
                if (infoSteel.BarInfos[1] != null)
                    endArcAngle = endArcAngle + d;

                if (arcLength < 0)
                {
                    arcLength += 2 * Math.PI;
                }
                if (endArcAngle < 0)
                {
                    endArcAngle += 2 * Math.PI;
                }
                if (arcLength > endArcAngle)
                {
                    endArcAngle += 2 * Math.PI;
                }

                double centerArc = arcLength + (endArcAngle - arcLength) / 2 + Math.PI;

                endArcAngle = centerArc + (centerArc - arcLength);

                Autodesk.Revit.Geometry.Arc arc1 = CreationApp.NewArc(point, infoSteel.Inclination, arcLength, centerArc, BasisXInr, BasisYInr);
                curveArray.Append(arc1);

                Autodesk.Revit.Geometry.Arc arc2 = CreationApp.NewArc(point, infoSteel.Inclination, centerArc, endArcAngle, BasisXInr, BasisYInr);
                curveArray.Append(arc2);

                infoSteel.HookTypes2[0] = HookEnd.Standard;
                infoSteel.HookTypes2[1] = HookEnd.Fixed250mm;
            }
            if (curveArray.Size == 0)
                return false;
            Autodesk.Revit.Elements.Rebar rebar = null;
            // The bar type and hooks are found alike for a straight and an arc path.
            {
                m_RDescr.Steel = infoSteel.Groups[0].GetSteel().GetName();
                m_RDescr.BarSize = infoSteel.Segments[0].GetBarSize();
                REXFamilyType REXBarType = m_FamilyConverter.GetFamily(m_RDescr, EElementType.Family, EMaterial.Concrete, ECategoryType.Structural_Rebar);
                REXFamilyType_RebarBarType bartype = REXBarType as REXFamilyType_RebarBarType;
                // The arc branch produces no REX points, so straightAreaReinf alone lets it reach
                // the REX call.
                if (REXCurvePoints.Count > 1 || straightAreaReinf)
                {
                    double tolerance = 0.001;
                    REXFamilyType_RebarHook startHook = new REXFamilyType_RebarHook();
                    startHook.Parameters.Stirrup = false;
                    startHook.Parameters.Seismic = false;
                    startHook.Parameters.HookOrient = infoSteel.GetHookOrientation(0) == RebarHookOrientation.Left ? EHookOrient.Normal : EHookOrient.Reverse;
                    if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - Math.PI / 2) < tolerance)
                    {
                        startHook.Parameters.Angle = EHookAngles.D90;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - 3 * Math.PI / 4) < tolerance)
                    {
                        startHook.Parameters.Angle = EHookAngles.D135;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[0].GetAngle() - Math.PI) < tolerance)
                    {
                        startHook.Parameters.Angle = EHookAngles.D180;
                    }
                    else
                    {
                        startHook.Parameters.Angle = EHookAngles._0_deg_;
                    }

                    REXFamilyType_RebarHook endHook = new REXFamilyType_RebarHook();
                    endHook.Parameters.Stirrup = false;
                    endHook.Parameters.Seismic = false;
                    endHook.Parameters.HookOrient = infoSteel.GetHookOrientation(0) == RebarHookOrientation.Left ? EHookOrient.Normal : EHookOrient.Reverse;
                    if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - Math.PI / 2) < tolerance)
                    {
                        endHook.Parameters.Angle = EHookAngles.D90;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - 3 * Math.PI / 4) < tolerance)
                    {
                        endHook.Parameters.Angle = EHookAngles.D135;
                    }
                    else if (Math.Abs(infoSteel.BarInfos[1].GetAngle() - Math.PI) < tolerance)
                    {
                        endHook.Parameters.Angle = EHookAngles.D180;
                    }
                    else
                    {
                        endHook.Parameters.Angle = EHookAngles._0_deg_;
                    }

                    REXxyz centerPoint = new REXxyz(infoSteel.Normal.X, infoSteel.Normal.Y, infoSteel.Normal.Z);
                    REXFamilyType_Rebar REXRebar = null;
                    if (bartype != null)
                    {
                        // As in PlaceRebarSet, an arc is given to REX by its start point, diameter and length.
                        REXRebar = straightAreaReinf ? m_FamilyConverter.GetRoundRebar(startPoint, centerPoint, 2 * infoSteel.Inclination * FootToMeter, addLength, bartype, infoSteel.IsEnabled, startHook, endHook)
                            : m_FamilyConverter.GetRebar(REXCurvePoints, centerPoint, bartype, infoSteel.IsEnabled, startHook, endHook, m_TypeSteel_For_Short_Rebar);
                    }

                    if (REXRebar == null)
                        return false;
                    rebar = m_RevitFamilyConverter.CreateRebar(REXRebar, host);
                }
            }
            // A null element ends with false; otherwise it is recorded and given the single-bar
            // layout value 0.
            if (rebar == null)
                return false;
            m_List_Elements_Rebar.Add(rebar);
            //add layout rule = number of bar
            GeometryMath.SetParameterValue(rebar, RebarLayoutRuleParameter, 0);

            return true;
        }

        /// <summary>
        /// Процедура создания стержня по дуге
        /// </summary>
        private bool PlaceArcRebar(RebarPathParams info, RebarHooks2.RebarHookSet infoSteel)
        {
            Autodesk.Revit.Geometry.CurveArray curveArray = new Autodesk.Revit.Geometry.CurveArray();
            bool isLR_rebar = IsLeftRightRebar(infoSteel.Points);
            double sectionRebar = infoSteel.Segments[0].GetDiameter();
            XYZ centralPoint = info.Origin;
            XYZ BasisXInr = new XYZ(1.0, 0.0, 0.0);
            XYZ BasisYInr = new XYZ(0.0, 1.0, 0.0);

            // Both angles are lifted into the positive range, then the end is rebuilt as start
            // plus a non-negative sweep. For start −π/2 and end π/2, the start becomes 3π/2, the
            // sweep π/2 − 3π/2 = −π becomes π, and the end becomes 5π/2, half a turn after 3π/2.
            double arcLength = info.StartAngle;
            double endArcAngle = info.EndAngle;
            if (arcLength < 0)
            {
                arcLength += 2 * Math.PI;
            }
            if (endArcAngle < 0)
            {
                endArcAngle += 2 * Math.PI;
            }
            endArcAngle = endArcAngle - arcLength;

            if (endArcAngle < 0)
            {
                endArcAngle += 2 * Math.PI;
            }
            endArcAngle = endArcAngle + arcLength;

            // The arc lies in the global XY plane around the transformed origin, with the radius
            // in internal units.
            Autodesk.Revit.Geometry.Arc arc = CreationApp.NewArc(centralPoint, info.Radius, arcLength, endArcAngle, BasisXInr, BasisYInr);
            curveArray.Append(arc);

            Autodesk.Revit.Element host = infoSteel.HostElement;
            Autodesk.Revit.Elements.Rebar rebar = null;
            if (rebar == null)
                return false;
            m_List_Elements_Rebar.Add(rebar);
            //add layout rule = number of bar
            GeometryMath.SetParameterValue(rebar, RebarLayoutRuleParameter, 0);
            return true;
        }

        /// <summary>
        /// Процедура создания армирования по площади
        /// </summary>
        private bool PlaceAreaReinforcement(RebarHooks.RebarLayout infoSteel, double offsetA, double offsetB, int countBars)
        {
            Autodesk.Revit.Geometry.CurveArray curveArray = new Autodesk.Revit.Geometry.CurveArray();

            int j;
            XYZ point1;
            XYZ point2;

            // Every point starts an edge and the last one joins back to index 0, so four corners
            // give edges 0-1, 1-2, 2-3 and 3-0. Edges between equal points are skipped, including
            // the closing edge when the last point repeats the first.
            for (j = 0; j < infoSteel.Points.Size; j++)
            {
                int k = (j == infoSteel.Points.Size - 1) ? 0 : j + 1;
                point1 = infoSteel.Points[j];
                point2 = infoSteel.Points[k];

                if (!ArePointsEqual(point1, point2))
                {
                    Autodesk.Revit.Geometry.Line line = CreationApp.NewLineBound(point1, point2);
                    curveArray.Append(line);
                }
            }

            // A fixed direction vector, normalized, is passed to NewAreaReinforcement as its
            // direction argument; the input data does not change it.
            XYZ Normal = new XYZ(0.9999, 0.0111, 0.0);
            Normal = GeometryMath.Normalize(Normal);

            AreaReinforcement rebar = DocumentCreation.NewAreaReinforcement(infoSteel.HostElement, curveArray, Normal);
            // The new element is listed before its layers are set.
            m_List_Elements_AreaReinforcement.Add(rebar);

            ElementId elemId1;
            ElementId elemId2;
            // Layer 1 takes the bar type and hook of index 0 with spacing offsetA; a missing bar
            // type instead switches the layer off by writing 0 to its active parameter.
            if (infoSteel.BarTypes[0] != null)
            {
                elemId1 = default(ElementId);
                elemId2 = default(ElementId);

                // Without a hook type, the hook id stays default(ElementId).
                if (infoSteel.HookTypes[0] != null)
                {
                    elemId1 = infoSteel.HookTypes[0].Id;
                }

                if (infoSteel.BarTypes[0] != null)
                {
                    elemId2 = infoSteel.BarTypes[0].Id;
                }

                GeometryMath.SetParameterValue(rebar, AreaLayer1SpacingParameter, offsetA);
                GeometryMath.SetParameterValue(rebar, AreaLayer1BarTypeParameter, elemId2);
                GeometryMath.SetParameterValue(rebar, AreaLayer1HookTypeParameter, elemId1);
            }
            else
            {
                GeometryMath.SetParameterValue(rebar, AreaLayer1ActiveParameter, 0);
            }

            // Layer 2 repeats the layer 1 steps with index 1 and spacing offsetB.
            if (infoSteel.BarTypes[1] != null)
            {
                elemId1 = default(ElementId);
                elemId2 = default(ElementId);

                if (infoSteel.HookTypes[1] != null)
                {
                    elemId1 = infoSteel.HookTypes[1].Id;
                }

                if (infoSteel.BarTypes[1] != null)
                {
                    elemId2 = infoSteel.BarTypes[1].Id;
                }

                GeometryMath.SetParameterValue(rebar, AreaLayer2SpacingParameter, offsetB);
                GeometryMath.SetParameterValue(rebar, AreaLayer2BarTypeParameter, elemId2);
                GeometryMath.SetParameterValue(rebar, AreaLayer2HookTypeParameter, elemId1);
            }
            else
            {
                GeometryMath.SetParameterValue(rebar, AreaLayer2ActiveParameter, 0);
            }

            // With countBars exactly 2, layers 3 and 4 repeat the setup of layers 1 and 2; any
            // other value switches both off, leaving at most two active layers.
            if (countBars == 2)
            {
                if (infoSteel.BarTypes[0] != null)
                {
                    elemId1 = default(ElementId);
                    elemId2 = default(ElementId);

                    if (infoSteel.HookTypes[0] != null)
                    {
                        elemId1 = infoSteel.HookTypes[0].Id;
                    }

                    if (infoSteel.BarTypes[0] != null)
                    {
                        elemId2 = infoSteel.BarTypes[0].Id;
                    }

                    GeometryMath.SetParameterValue(rebar, AreaLayer3SpacingParameter, offsetA);
                    GeometryMath.SetParameterValue(rebar, AreaLayer3BarTypeParameter, elemId2);
                    GeometryMath.SetParameterValue(rebar, AreaLayer3HookTypeParameter, elemId1);
                }
                else
                {
                    GeometryMath.SetParameterValue(rebar, AreaLayer3ActiveParameter, 0);
                }

                if (infoSteel.BarTypes[1] != null)
                {
                    elemId1 = default(ElementId);
                    elemId2 = default(ElementId);

                    if (infoSteel.HookTypes[1] != null)
                    {
                        elemId1 = infoSteel.HookTypes[1].Id;
                    }

                    if (infoSteel.BarTypes[1] != null)
                    {
                        elemId2 = infoSteel.BarTypes[1].Id;
                    }

                    GeometryMath.SetParameterValue(rebar, AreaLayer4SpacingParameter, offsetB);
                    GeometryMath.SetParameterValue(rebar, AreaLayer4BarTypeParameter, elemId2);
                    GeometryMath.SetParameterValue(rebar, AreaLayer4HookTypeParameter, elemId1);
                }
                else
                {
                    GeometryMath.SetParameterValue(rebar, AreaLayer4ActiveParameter, 0);
                }
            }
            else
            {
                GeometryMath.SetParameterValue(rebar, AreaLayer3ActiveParameter, 0);
                GeometryMath.SetParameterValue(rebar, AreaLayer4ActiveParameter, 0);
            }

            // Returns true whether or not the parameter writes succeeded.
            return true;
        }

        /// <summary>
        /// Asks Revit to lay the bars out by number with spacing, without examining the host. Any
        /// exception is swallowed, so the caller goes on whether or not the rule was set.
        /// </summary>
        private void SetLayoutRule(Autodesk.Revit.Elements.Rebar rebar)
        {
            try
            {
                rebar.SetLayoutRuleWithoutExaminingHost(RebarLayoutRule.NumberWithSpacing);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region private function
        /// <summary>
        /// Returns true, so UseCommand's result depends on ReadDataFile alone.
        /// </summary>
        private bool CheckLibrary()
        {
            return true;
        }

        /// <summary>
        /// Чтение библиотеки арматуры
        /// </summary>
        private bool ReadDataFile(bool recreate)
        {
            // Every library list is emptied first, so repeated calls rebuild the lists rather than
            // append to them.
            m_HookAngles.Clear();
            m_AllRebarBarTypeDescription.Clear();
            m_Diameters.Clear();
            m_Steels.Clear();
            m_Diameters_Round.Clear();
            m_SteelNames.Clear();
            // The hook options are fixed rather than read from the library; each has a name, an
            // angle value and a length factor, 0 for no hook and 10 for the three bent options.
            HookAngleOption hookAngle = new HookAngleOption("0", 0, 0.0);
            m_HookAngles.Add(hookAngle);
            hookAngle = new HookAngleOption("90", 90, 10.0);
            m_HookAngles.Add(hookAngle);
            hookAngle = new HookAngleOption("135", 135, 10.0);
            m_HookAngles.Add(hookAngle);
            hookAngle = new HookAngleOption("180", 180, 10.0);
            m_HookAngles.Add(hookAngle);

            // Families are read from the descriptor's directory by family name, and their
            // descriptions drive all the lists below.
            List<REXFamilyType> families = m_FamilyConverter.GetFamilies(m_RDescr.Directory, m_FamilyBarName, ECategoryType.Structural_Rebar);
            //отбор арматуры
            for (int i = 0; i < families.Count; i++)
            {
                // The cast yields null for any other description type, and reading
                // description.Steel would then throw.
                REXRebarBarTypeDescription description = families[i].Description as REXRebarBarTypeDescription;
                m_AllRebarBarTypeDescription.Add(description);
                string Steel = description.Steel;
                SteelGrade steelGrade = new SteelGrade();
                // A new SteelGrade is made for each family. m_Steels drops repeats only as far as
                // SteelGrade's equality recognizes them, while m_SteelNames drops repeated names
                // by plain string comparison.
                steelGrade.SetName(Steel);
                //если списка нет то добавить
                if (!m_Steels.Contains(steelGrade))
                {
                    m_Steels.Add(steelGrade);
                }
                if (!m_SteelNames.Contains(Steel))
                    m_SteelNames.Add(Steel);
                string Barsize = description.BarSize;
                //поиск существующих диаметров
                double diamin = description.StandardBendDiameter;
                // The standard bend diameter serves as both the first and second bend value of the
                // group, and the stirrup bend diameter is the third.
                double diam = diamin;
                double diamout = description.StirrupBendDiameter;
                BarGroup itm2 = null;
                // With recreate the group name joins family name, steel and bar size, for example
                // F-S-12 for family F, steel S and size 12; otherwise it is the bar size alone.
                if (recreate)
                {
                    itm2 = new BarGroup(FamilyBarName + "-" + Steel + "-" + Barsize,
                      description.BarDiameter,
                      diamin,
                      diam,
                      diamout, steelGrade);
                }
                else
                {
                    itm2 = new BarGroup(Barsize,
                      description.BarDiameter,
                      diamin,
                      diam,
                      diamout, steelGrade);
                }
                //если списка нет то добавить
                if (!m_Diameters_Round.Contains(Barsize))
                {
                    // The first family of a bar size creates its group; the bar size string, not
                    // the diameter, decides whether a size is new.
                    m_Diameters_Round.Add(Barsize);
                    m_Diameters.Add(itm2);
                }
                else
                    foreach (BarGroup item in m_Diameters)
                    {
                        // For a repeated size, every existing group whose diameter is within 0.001
                        // of this one gets an extra end with this family's bend values and steel,
                        // so one group can carry several steels; the new itm2 is not added.
                        if ((Math.Abs(item.GetDiameter() - itm2.GetDiameter())) < 0.001)
                        {
                            BarEnd _item = new BarEnd(diamin, diam, diamout, steelGrade);
                            item.AddEnd(_item);
                        }
                    }
            }

            //проверка углов крюков
            if (m_HookAngles.Count == 0)
            {
                m_ValidationItems.Add(new ValidationItem(PhaseKind.Failed));
            }
            //проверка сечений
            if (m_Diameters.Count == 0)
            {
                // An empty bar-size list adds a validation item and so makes the method return
                // false.
                m_ValidationItems.Add(new ValidationItem(PhaseKind.Completed));
            }

            //найдена ошибка
            if (m_ValidationItems.Count == 0)
                return true;
            // m_ValidationItems is not cleared here, so any item already present, whether added
            // above or earlier, makes the read report false; UseCommand empties it first through
            // Clean_Collection.
            return false;
        }

        /// <summary>
        /// Moves point1 toward point2 by Cover/2 when a hook option is given, and leaves it unmoved
        /// otherwise; a negative Cover moves it away from point2. With point1 (0,0,0), point2
        /// (0,5,0) and Cover 0.04, the result is (0,0.02,0). In both cases the result is a new XYZ
        /// built from point1.
        /// </summary>
        protected XYZ GetBias(XYZ point1, XYZ point2, HookAngleOption rebarType, double Cover)
        {
            XYZ line = GeometryMath.Subtract(point2, point1);
            line = GeometryMath.Normalize(line);
            line = GeometryMath.Scale(line, Cover / 2);
            XYZ point = new XYZ(point1);
            if (null != rebarType)
            {
                point.X += line.X;
                point.Y += line.Y;
                point.Z += line.Z;
            }
            return point;
        }
        /// <summary>
        /// Adds up a hook length for a non-null option: minus half the bar diameter, plus the angle
        /// times half the diameter (the 2π factors cancel), plus the length factor times the bend
        /// axial length, plus half that length. A null option gives 0. For diameter 0.02, angle
        /// π/2, factor 10 and axial length 0.1: −0.01 + 0.0157 + 1 + 0.05 = 1.0557.
        /// </summary>
        protected double GetHookDimension(HookAngleOption type, double rebarSection, double bendingAxialLength)
        {
            double result = 0;
            if (null != type)
            {
                double angle = type.GetAngle();
                result -= rebarSection / 2;
                result += angle * 2 * Math.PI * (rebarSection / 2) / (2 * Math.PI);
                result += type.GetLengthFactor() * bendingAxialLength;
                result += bendingAxialLength / 2;
            }
            return result;
        }
        #endregion
    }
}
