/*
 * Holds the wall-reinforcement settings of a REX extension and moves them to and from a binary
 * stream. The outer data object owns five parameter groups, a wall geometry, a catalogue of bar
 * specs, hooks and cover distances, and a material list. OnSave writes a short header and then
 * each group in a fixed order. OnLoad reads that same order into fresh group objects, and once a
 * load has been accepted it refuses any later load whose settings differ. Each group's Validate
 * pulls its lengths back into ranges built from the wall's GeomT, GeomH and GeomL and from the
 * unit sizes set by OnSetDefaults, then resolves its catalogue objects by name, falling back to a
 * stored index. The static fields LengthScale and FileVersion carry the version of the stream
 * being read into every group's Load and equality test, so OnLoad sets them before any group
 * reads.
 */
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.ObjectModel;
using Autodesk.Revit.DB;
using Autodesk.REX.Common.Extensions;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using System.Collections.Generic;
using Autodesk.Revit.DB.Analysis;
using REX.Common;

namespace WallReinforcement
{
    /// <summary>
    /// Root of the settings. Each parameter group keeps a back reference to it, through which it
    /// gets the unit sizes, the wall dimensions, the loaded version and the catalogue lookup
    /// helpers.
    /// </summary>
    internal class ReinforcementSettingsData : REX.Common.REXData
    {
        /// <summary>
        /// Factor applied to every length that a group's Load reads. It is static, so one load
        /// changes it for every instance. OnLoad sets it to 1 for version 2 and later, and to a
        /// fixed factor for older streams.
        /// </summary>
        public static double LengthScale;
        /// <summary>
        /// Version that the equality operators consult: SectionParameters compares its cover
        /// options only at 3 or above. It is static and is overwritten by both the constructor and
        /// OnLoad, so it holds the value from the most recent of those calls.
        /// </summary>
        public static double FileVersion;
        /// <summary>
        /// Stored in the stream only from version 4. An older stream leaves the value it had before
        /// the load.
        /// </summary>
        public bool IsAutoSized;
        public GeometryOptions Geometry;
        public SectionParameters Section;
        public StirrupParameters Stirrups;
        public MeshParameters Mesh;
        public LoadParameters Loads;
        /// <summary>
        /// Supplies GeomT, GeomH and GeomL, from which every Max method derives its limit. Changing
        /// it changes which lengths Validate accepts, and OnLoad replaces it together with the
        /// groups.
        /// </summary>
        public REX.DReinfWall.DataGeometry WallGeometry;
        /// <summary>
        /// Catalogue searched by the Get* and Find* helpers. Only its id list is persisted, and
        /// only outside file mode.
        /// </summary>
        public UnitLibrary Units;
        public MaterialList Materials;
        public string Notes = "";
        /// <summary>
        /// Set at the start of OnLoad and cleared by ResetComponents. OnLoad itself never clears
        /// it, even when it refuses a stream.
        /// </summary>
        public bool IsLoading;
        /// <summary>
        /// Number of accepted loads since it was last zeroed. Once it is above zero, every further
        /// load must match the settings already held or it is refused. OnSetDefaults and file-mode
        /// loads set it back to zero.
        /// </summary>
        public int LoadedCount;
        /// <summary>
        /// Written first in the stream and read back first; nothing in this class changes it
        /// otherwise.
        /// </summary>
        public int SavedRevision;
        /// <summary>
        /// Smallest allowed length for most fields and the floor of every maximum, so it is the
        /// common lower edge of the ranges in all groups. OnSetDefaults sets it per unit system.
        /// </summary>
        public double BaseUnit;
        /// <summary>
        /// Fallback for stirrup spacing and covers that are out of range; the stirrup Validate then
        /// caps it to the wall's limits.
        /// </summary>
        public double LargeUnit;
        /// <summary>
        /// Fallback for section spacings, mesh covers and LoadValue that are out of range.
        /// </summary>
        public double SmallUnit;

        /// <summary>
        /// Creates every group with a back reference to this object, so the groups can be used
        /// before any load. FileVersion starts at the current version, so SectionParameters
        /// equality compares cover options until a load of an older stream lowers it.
        /// </summary>
        public ReinforcementSettingsData(REX.Common.REXExtension Ext) : base(Ext)
        {
            // Version 4 is the first that stores IsAutoSized. The groups' Load methods test for
            // versions 2 and 3 on their own fields.
            VersionCurrent = 4L;
            FileVersion = VersionCurrent;
            IsAutoSized = false;
            Geometry = new GeometryOptions(this);
            Section = new SectionParameters(this);
            Stirrups = new StirrupParameters(this);
            Mesh = new MeshParameters(this);
            Loads = new LoadParameters(this);
            WallGeometry = new REX.DReinfWall.DataGeometry();
            Units = new UnitLibrary();
            Materials = new MaterialList();
            IsLoading = false;
        }

        /// <summary>
        /// LengthScale starts at 1, so lengths are read unscaled until a load of a stream older
        /// than version 2 changes it.
        /// </summary>
        static ReinforcementSettingsData()
        {
            LengthScale = 1d;
        }

        /// <summary>
        /// Only Imperial and Metric set the unit sizes; any other system leaves them as they were.
        /// Both sets keep BaseUnit below SmallUnit below LargeUnit, and every Max method is floored
        /// at BaseUnit, so a BaseUnit default always lies inside its range.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType unitsSystem)
        {
            // With the count at zero, the next OnLoad accepts whatever it reads without comparing
            // it to the held settings.
            LoadedCount = 0;
            if (unitsSystem == REXUnitsSystemType.Imperial)
            {
                BaseUnit = 0.010668;
                SmallUnit = 0.1524;
                LargeUnit = 0.6096;
            }
            else if (unitsSystem == REXUnitsSystemType.Metric)
            {
                BaseUnit = 0.01;
                SmallUnit = 0.15;
                LargeUnit = 0.6;
            }
        }

        /// <summary>
        /// The write order here and inside each group's Save is the stream format. OnLoad and the
        /// groups' Load methods must read the same fields in the same order, or every later value
        /// is misread. Lengths are written as held, without dividing by LengthScale, so a saved
        /// stream is always in the current scale and reads back with a factor of 1.
        /// </summary>
        protected override bool OnSave(ref System.IO.BinaryWriter writer)
        {
            writer.Write(SavedRevision);
            writer.Write(Notes);
            writer.Write(IsAutoSized);
            Geometry.Save(writer);
            Section.Save(writer);
            Stirrups.Save(writer);
            Mesh.Save(writer);
            Loads.Save(writer);
            WallGeometry.Save(writer);
            // The catalogue ids are written only outside file mode. OnLoad applies the same test,
            // so writer and reader must share the same Mode for the stream to line up.
            if (Mode != REXExtensionData.DataMode.ModeFile)
            {
                Units.SaveIds(writer);
            }
            return true;
        }

        /// <summary>
        /// Reads into new group objects first, so a refused load leaves the current groups
        /// untouched. The groups are not validated here: their resolved catalogue references stay
        /// null until Validate or ClearMaterials runs. Returns true only when the stream was
        /// accepted.
        /// </summary>
        protected override bool OnLoad(ref System.IO.BinaryReader reader)
        {
            IsLoading = true;
            // Both statics must be set before any group's Load runs, because each Load multiplies
            // its lengths by LengthScale and SectionParameters equality reads FileVersion during
            // the comparison below.
            FileVersion = VersionLoaded;
            // Example: a length stored as 0.5 in a version 1 stream is read as 0.5 times this
            // factor; in version 2 or later it stays 0.5.
            LengthScale = VersionLoaded < 2L ? 3.280839895013123 : 1d;
            // In file mode the comparison with earlier loads is skipped, because the count is
            // zeroed before the test below.
            if (Mode == REXExtensionData.DataMode.ModeFile)
            {
                LoadedCount = 0;
            }
            // Version 0 streams are refused: the method returns false without setting Status or
            // touching any group.
            if (VersionLoaded >= 1L)
            {
                SavedRevision = reader.ReadInt32();
                Notes = reader.ReadString();
                // An older stream leaves IsAutoSized as it was before the call.
                if (VersionLoaded >= 4L)
                {
                    IsAutoSized = reader.ReadBoolean();
                }
                // Fresh objects carry their Reset values, so fields that a version does not store
                // keep those defaults. For example, a version 2 Section keeps cover option index 0
                // and an empty name.
                GeometryOptions loadedGeometry = new GeometryOptions(this);
                SectionParameters loadedSection = new SectionParameters(this);
                StirrupParameters loadedStirrups = new StirrupParameters(this);
                MeshParameters loadedMesh = new MeshParameters(this);
                LoadParameters loadedLoads = new LoadParameters(this);
                REX.DReinfWall.DataGeometry loadedWall = new REX.DReinfWall.DataGeometry();
                // The read order of the groups is fixed by OnSave; each group then reads its own
                // fields in its own Save order.
                loadedGeometry.Load(reader);
                loadedSection.Load(reader);
                loadedStirrups.Load(reader);
                loadedMesh.Load(reader);
                loadedLoads.Load(reader);
                loadedWall.Load(reader);
                // From the second accepted load on, every new group must equal the held one. The
                // first mismatch in this order sets Status and returns false, leaving all groups,
                // the ids and LoadedCount unchanged. Geometry and wall mismatches report the
                // geometry status, the others the parameter status.
                if (LoadedCount > 0)
                {
                    if (Geometry != loadedGeometry)
                    {
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry;
                        return false;
                    }
                    if (Section != loadedSection)
                    {
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                    if (Stirrups != loadedStirrups)
                    {
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                    if (Mesh != loadedMesh)
                    {
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                    if (Loads != loadedLoads)
                    {
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                    if (WallGeometry != loadedWall)
                    {
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry;
                        return false;
                    }
                }
                // Reached only after every comparison passed, so the groups are replaced all
                // together or not at all.
                Geometry = loadedGeometry;
                Section = loadedSection;
                Stirrups = loadedStirrups;
                Mesh = loadedMesh;
                Loads = loadedLoads;
                WallGeometry = loadedWall;
                // Read after the groups to mirror OnSave; in file mode the stream holds no ids.
                if (Mode != REXExtensionData.DataMode.ModeFile)
                {
                    Units.LoadIds(reader);
                }
                // Counts only accepted loads; every later load is compared against these groups.
                LoadedCount++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the position of the first item whose ToString equals text exactly, ordinal and
        /// case-sensitive, or -1 when none does or the box is empty.
        /// </summary>
        public int FindComboIndex(string text, System.Windows.Forms.ComboBox comboBox)
        {
            int result;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (text == comboBox.Items[i].ToString())
                {
                    result = i;
                    return result;
                }
            }
            result = -1;
            return result;
        }

        /// <summary>
        /// Resolves by name first, then by defaultIndex, and falls back to index 0 when that index
        /// is out of range. Example: name not found, defaultIndex 5, three categories: 5 is at
        /// least 3, so category 0 is returned. With an empty catalogue index 0 is still passed on,
        /// and GetCategory then returns a new RebarSpec.
        /// </summary>
        public RebarSpecs.RebarSpec GetUnitCategory(string name, int defaultIndex)
        {
            int index = this.FindCategoryIndex(name);
            index = ((-1 == index) ? defaultIndex : index);
            if (index >= this.Units.CategoryCount() || index < 0)
            {
                index = 0;
            }
            return this.Units.GetCategory(index);
        }

        /// <summary>
        /// A null category gives null. Otherwise the items are searched by material name; when none
        /// matches, defaultIndex is used, and any index outside 0 to count minus 1 becomes 0.
        /// Example: name not found and defaultIndex -1 give index 0, the first item.
        /// </summary>
        public RebarData2.BarParameters GetBarParameters(RebarSpecs.RebarSpec category, string name, int defaultIndex)
        {
            int index = -1;
            RebarData2.BarParameters result;
            if (null != category)
            {
                for (int i = 0; i < category.GetItemCount(); i++)
                {
                    if (category.GetItem(i).Material.Name() == name)
                    {
                        index = i;
                        break;
                    }
                }
                index = ((-1 == index) ? defaultIndex : index);
                if (index >= category.GetItemCount() || index < 0)
                {
                    index = 0;
                }
                result = category.GetItem(index);
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as GetUnitCategory over the hook definitions: name, then defaultIndex, then
        /// 0. An empty catalogue yields the new RebarHook that GetDefinition returns for an index
        /// out of range.
        /// </summary>
        public RebarHooks.RebarHook GetUnitDefinition(string name, int defaultIndex)
        {
            int index = this.FindDefinitionIndex(name);
            index = ((-1 == index) ? defaultIndex : index);
            if (index >= Units.DefinitionCount() || index < 0)
            {
                index = 0;
            }
            return Units.GetDefinition(index);
        }

        /// <summary>
        /// Unlike GetUnitDefinition, a negative index falls back to a hook chosen by angle instead
        /// of the first entry. The loop picks the first definition with a non-zero angle, replaced
        /// by any whose angle is within 1E-05 of 3π/4, the last such one winning. Example: angles
        /// 0, π/2 and 3π/4, name not found, defaultIndex -1: the fallback goes to 1, then to 2, and
        /// definition 2 is returned.
        /// </summary>
        public RebarHooks.RebarHook GetDefaultUnit(string name, int defaultIndex)
        {
            int fallbackIndex = -1;
            // Angles are in radians: π/2, π and 3π/4.
            double rightAngle = 1.5707963267948966;
            double straightAngle = 3.141592653589793;
            double preferredAngle = 2.3561944960828307;
            for (int i = 0; i < this.Units.DefinitionCount(); i++)
            {
                double angle = this.Units.GetDefinition(i).GetAngle();
                if (fallbackIndex == -1)
                {
                    if (angle != 0.0)
                    {
                        fallbackIndex = i;
                    }
                }
                // Every angle close to 3π/4 also passes this range test, so only the inner match
                // decides the fallback.
                if (rightAngle < angle && angle < straightAngle || (Math.Abs(rightAngle - angle) < 1E-05 || Math.Abs(straightAngle - angle) < 1E-05))
                {
                    if (Math.Abs(preferredAngle - angle) < 1E-05)
                    {
                        fallbackIndex = i;
                    }
                }
            }
            // An index at or past the count is not pulled back here; GetDefinition then returns a
            // new RebarHook.
            int index = this.FindDefinitionIndex(name);
            index = ((-1 == index) ? defaultIndex : index);
            if (index < 0)
            {
                index = fallbackIndex;
            }
            if (index < 0)
            {
                index = 0;
            }
            return Units.GetDefinition(index);
        }

        /// <summary>
        /// Returns null, not the first option, when neither the name nor defaultIndex gives a valid
        /// index. SectionParameters.Validate retries only options that are still null, so a null
        /// result leaves that slot open for a later call.
        /// </summary>
        public CoverDistances.CoverDistance GetUnitOption(string name, int defaultIndex)
        {
            int index = FindOptionIndex(name);
            index = ((-1 == index) ? defaultIndex : index);
            if (index >= this.Units.OptionCount() || index < 0)
            {
                return null;
            }
            return this.Units.GetOption(index);
        }

        /// <summary>
        /// Linear search on GetFamilyName with ordinal string equality. The first match wins, so
        /// duplicate names always resolve to the earliest entry; -1 means no match.
        /// </summary>
        public int FindCategoryIndex(string name)
        {
            int result;
            for (int i = 0; i < Units.CategoryCount(); i++)
            {
                RebarSpecs.RebarSpec category = Units.GetCategory(i);
                if (name == category.GetFamilyName())
                {
                    result = i;
                    return result;
                }
            }
            result = -1;
            return result;
        }

        /// <summary>
        /// Same search as FindCategoryIndex, over the hook definitions.
        /// </summary>
        public int FindDefinitionIndex(string name)
        {
            int result;
            for (int i = 0; i < Units.DefinitionCount(); i++)
            {
                RebarHooks.RebarHook definition = Units.GetDefinition(i);
                if (name == definition.GetFamilyName())
                {
                    result = i;
                    return result;
                }
            }
            result = -1;
            return result;
        }

        /// <summary>
        /// Same search as FindCategoryIndex, over the cover distances.
        /// </summary>
        public int FindOptionIndex(string name)
        {
            int result;
            for (int i = 0; i < Units.OptionCount(); i++)
            {
                CoverDistances.CoverDistance option = Units.GetOption(i);
                if (name == option.GetFamilyName())
                {
                    result = i;
                    return result;
                }
            }
            result = -1;
            return result;
        }

        /// <summary>
        /// Fills the box with one entry per option: its family name, a space and its distance as
        /// formatted by the extension's units inside angle brackets, for example a name A and text
        /// 25 give "A &lt;25&gt;". An option is selected when both its Distance and its name equal
        /// those of selected; if several match, the last one ends up selected. Returns true only
        /// when some option was selected.
        /// </summary>
        public bool PopulateOptionCombo(REXComboBox comboBox, ReadOnlyCollection<CoverDistances.CoverDistance> options, CoverDistances.CoverDistance selected)
        {
            bool result = false;
            // A null list or box returns false and leaves the box as it was; an empty list clears
            // the box and returns false.
            if (options != null && comboBox != null)
            {
                comboBox.Items.Clear();
                if (options.Count > 0)
                {
                    for (int i = 0; i < options.Count; i++)
                    {
                        string text = this.ThisExtension.Units.DisplayTextFromBase(options[i].Distance, REXUnits.EnumUnits.Dimensions_CoverChar, 1, true);
                        comboBox.Items.Add(options[i].GetFamilyName() + " <" + text + ">");
                        // Distance is compared exactly here, not within a tolerance, so a value
                        // that differs only by rounding is not selected.
                        if (selected != null && selected.Distance == options[i].Distance && selected.GetFamilyName() == options[i].GetFamilyName())
                        {
                            comboBox.SelectedIndex = i;
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the five groups to their Reset values. WallGeometry, the catalogue, Materials
        /// and the header fields keep their contents.
        /// </summary>
        public void ResetComponents()
        {
            IsLoading = false;
            Geometry.Reset();
            Section.Reset();
            Stirrups.Reset();
            Mesh.Reset();
            Loads.Reset();
        }

        /// <summary>
        /// A catalogue that also carries descriptive and range fields. CopyFrom fills its four
        /// lists from another library.
        /// </summary>
        public class UnitLibrarySnapshot : UnitLibrary
        {
            public int ColumnCount;

            public int RowCount;

            public string CategoryName = "";

            public string DisplayName = "";

            public string Description = "";

            public double MinimumValue;

            public double MaximumValue;

            public bool IsDefault;

            public bool IsLocked;

            /// <summary>
            /// The base constructor has already run this override once through the virtual call. C#
            /// runs field initializers before the base constructor, so both calls see initialized
            /// fields.
            /// </summary>
            public UnitLibrarySnapshot()
            {
                Reset();
            }

            static UnitLibrarySnapshot()
            {
            }

            /// <summary>
            /// Rebuilds the base lists and clears every descriptive field.
            /// </summary>
            public override void Reset()
            {
                base.Reset();
                ColumnCount = 0;
                RowCount = 0;
                CategoryName = "";
                DisplayName = "";
                Description = "";
                MinimumValue = 0d;
                MaximumValue = 0d;
                IsDefault = false;
                IsLocked = false;
            }

            /// <summary>
            /// Resets first, descriptive fields included, so afterwards only the four lists come
            /// from source, each in source order, and the descriptive fields stay at their Reset
            /// values.
            /// </summary>
            public void CopyFrom(UnitLibrary source)
            {
                Reset();
                for (int i = 0; i < source.IdCount(); i++)
                {
                    AddId(source.GetId(i));
                }
                for (int i = 0; i < source.CategoryCount(); i++)
                {
                    AddCategory(source.GetCategory(i));
                }
                for (int i = 0; i < source.DefinitionCount(); i++)
                {
                    AddDefinition(source.GetDefinition(i));
                }
                for (int i = 0; i < source.OptionCount(); i++)
                {
                    AddOption(source.GetOption(i));
                }
            }
        }

        /// <summary>
        /// Section settings. Each catalogue choice is stored twice: as an index and a family name
        /// for the stream, and as a resolved object for use. Its lengths are checked against the
        /// wall dimensions.
        /// </summary>
        public class SectionParameters : IPersistableSettings
        {
            /// <summary>
            /// Two lengths closer than this count as equal in operator ==.
            /// </summary>
            private const double Tolerance = 1E-05;
            public int TypeIndex;

            public int GradeIndex;

            public int LayerCount;

            public int TopBarCategoryIndex;

            public int TopBarOptionIndex;

            public int TopDefinitionIndex;

            public int BottomBarOptionIndex;

            public int BottomSelectionIndex;

            public int BottomDefinitionIndex;

            public int CoverOption1Index;

            public int CoverOption2Index;

            public int CoverOption3Index;

            public string TopBarCategoryName = "";

            public string TopBarOptionName = "";

            public string BottomBarCategoryName = "";

            public string BottomBarOptionName = "";

            public string BottomSelectionName = "";

            public string BottomDefinitionName = "";

            public string CoverOption1Name = "";

            public string CoverOption2Name = "";

            public string CoverOption3Name = "";

            /// <summary>
            /// Resolved objects are never saved; Validate rebuilds them from the stored names and
            /// indexes.
            /// </summary>
            public RebarSpecs.RebarSpec TopCategory;

            public RebarSpecs.RebarSpec BottomCategory;

            public RebarHooks.RebarHook TopDefinition;

            public RebarHooks.RebarHook BottomDefinition;

            public RebarData2.BarParameters TopSelection;

            public RebarData2.BarParameters BottomSelection;

            public CoverDistances.CoverDistance CoverOption1;

            public CoverDistances.CoverDistance CoverOption2;

            public CoverDistances.CoverDistance CoverOption3;

            /// <summary>
            /// Validate keeps only Inactive or Active; any other value read from a stream becomes
            /// Inactive.
            /// </summary>
            public StatusFlags.StatusFlag LocationMode;

            public Selection.SelectionState TopAnchor;

            public Selection.SelectionState BottomAnchor;

            public double TopCover;

            public double BottomCover;

            public double SideCover;

            public double BottomExtension;

            public double TopExtension;

            public double VerticalSpacing;

            public double HorizontalSpacing;

            public double StartExtension;

            public double EndExtension;

            public double EdgeSpacing;

            private ReinforcementSettingsData data;

            /// <summary>
            /// Reset does not use data, so it can run before the back reference is set.
            /// </summary>
            public SectionParameters(ReinforcementSettingsData Data)
            {
                Reset();
                data = Data;
            }

            static SectionParameters()
            {
            }

            /// <summary>
            /// Zeroes every length. A fresh group therefore fails the cover and spacing checks,
            /// whose minimum is BaseUnit, until Validate assigns their defaults.
            /// </summary>
            public void Reset()
            {
                TypeIndex = 0;
                GradeIndex = 0;
                LayerCount = 0;
                TopBarCategoryIndex = 0;
                TopBarOptionIndex = 0;
                TopDefinitionIndex = 0;
                BottomBarOptionIndex = 0;
                BottomSelectionIndex = 0;
                BottomDefinitionIndex = 0;
                CoverOption1Index = 0;
                CoverOption2Index = 0;
                CoverOption3Index = 0;
                TopBarCategoryName = "";
                TopBarOptionName = "";
                BottomBarCategoryName = "";
                BottomBarOptionName = "";
                BottomSelectionName = "";
                BottomDefinitionName = "";
                CoverOption1Name = "";
                CoverOption2Name = "";
                CoverOption3Name = "";
                LocationMode = StatusFlags.StatusFlag.Inactive;
                TopAnchor = Selection.SelectionState.None;
                BottomAnchor = Selection.SelectionState.None;
                TopSelection = null;
                BottomSelection = null;
                TopCategory = null;
                BottomCategory = null;
                TopDefinition = null;
                BottomDefinition = null;
                CoverOption1 = null;
                CoverOption2 = null;
                CoverOption3 = null;
                TopCover = 0.0;
                SideCover = 0.0;
                BottomCover = 0.0;
                BottomExtension = 0.0;
                TopExtension = 0.0;
                VerticalSpacing = 0.0;
                HorizontalSpacing = 0.0;
                StartExtension = 0.0;
                EndExtension = 0.0;
                EdgeSpacing = 0.0;
            }

            /// <summary>
            /// Any length outside its Min/Max range is reset to a unit-based default, not clamped
            /// to the nearest bound. The later "&gt; Max" checks cover the case where that default
            /// itself exceeds the maximum of a thin or short wall. Example, metric: GeomT = 0.01
            /// gives MaxSideCover = max(0.005, 0.01) = 0.01, and the 0.02 default is then cut to
            /// 0.01.
            /// </summary>
            /// <summary>
            /// Drops the catalogue objects and finds them again by their names (as just written
            /// back), in the catalogue now loaded.
            /// </summary>
            public void ClearMaterials()
            {
                // Nulling the cover options matters: Validate resolves them again only when they
                // are null.
                TopCategory = null;
                BottomCategory = null;
                TopSelection = null;
                BottomSelection = null;
                TopDefinition = null;
                BottomDefinition = null;
                CoverOption1 = null;
                CoverOption2 = null;
                CoverOption3 = null;
                // Validate applies the range rules again as well as the lookups.
                Validate();
            }

            /// <summary>
            /// Runs in four steps: range resets, caps for defaults that exceed a small wall's
            /// maximum, enum normalization, then catalogue resolution. The bar and hook references
            /// are always replaced; the cover options only when null.
            /// </summary>
            public void Validate()
            {
                // Without data there are no limits, and every length is kept as it is.
                if (data != null)
                {
                    // TopCover needs no later cap: its default BaseUnit never exceeds MaxTopCover,
                    // which is floored at BaseUnit.
                    if (TopCover < MinTopCover() || TopCover > MaxTopCover())
                    {
                        TopCover = data.BaseUnit;
                    }
                    if (SideCover < MinSideCover() || SideCover > MaxSideCover())
                    {
                        SideCover = data.BaseUnit * 2.0;
                    }
                    if (BottomCover < MinSideCover() || BottomCover > MaxSideCover())
                    {
                        BottomCover = data.BaseUnit * 2.0;
                    }
                    // Extensions fall back to 0, their own minimum, which always lies inside the
                    // range.
                    if (TopExtension < MinTopExtension() || TopExtension > MaxTopExtension())
                    {
                        TopExtension = 0.0;
                    }
                    if (BottomExtension < MinBottomExtension() || BottomExtension > MaxBottomExtension())
                    {
                        BottomExtension = 0.0;
                    }
                    // Example, metric with GeomH = 0.2: the maximum is 0.1, so a VerticalSpacing
                    // of 0.3 resets to SmallUnit 0.15, and the cap below then lowers it to 0.1.
                    if (VerticalSpacing < MinVerticalSpacing() || VerticalSpacing > MaxVerticalSpacing())
                    {
                        VerticalSpacing = data.SmallUnit;
                    }
                    if (HorizontalSpacing < MinHorizontalSpacing() || HorizontalSpacing > MaxHorizontalSpacing())
                    {
                        HorizontalSpacing = data.SmallUnit;
                    }
                    if (StartExtension < MinStartExtension() || StartExtension > MaxStartExtension())
                    {
                        StartExtension = 0.0;
                    }
                    if (EndExtension < MinEndExtension() || EndExtension > MaxEndExtension())
                    {
                        EndExtension = 0.0;
                    }
                    if (EdgeSpacing < MinEdgeSpacing() || EdgeSpacing > MaxEdgeSpacing())
                    {
                        EdgeSpacing = data.SmallUnit;
                    }
                    // Second pass: it caps only the fields whose default can exceed a maximum,
                    // namely the covers of twice BaseUnit and the SmallUnit spacings.
                    if (SideCover > MaxSideCover())
                    {
                        SideCover = MaxSideCover();
                    }
                    if (BottomCover > MaxSideCover())
                    {
                        BottomCover = MaxSideCover();
                    }
                    if (VerticalSpacing > MaxVerticalSpacing())
                    {
                        VerticalSpacing = MaxVerticalSpacing();
                    }
                    if (HorizontalSpacing > MaxHorizontalSpacing())
                    {
                        HorizontalSpacing = MaxHorizontalSpacing();
                    }
                    if (EdgeSpacing > MaxEdgeSpacing())
                    {
                        EdgeSpacing = MaxEdgeSpacing();
                    }
                }
                if (LocationMode != StatusFlags.StatusFlag.Inactive && LocationMode != StatusFlags.StatusFlag.Active)
                {
                    LocationMode = StatusFlags.StatusFlag.Inactive;
                }
                // Each lookup tries the stored name, then the stored index, as the data helpers
                // describe.
                TopCategory = data.GetUnitCategory(TopBarCategoryName, TopBarCategoryIndex);
                BottomCategory = data.GetUnitCategory(BottomBarOptionName, BottomBarOptionIndex);
                TopSelection = data.GetBarParameters(TopCategory, TopBarOptionName, TopBarOptionIndex);
                BottomSelection = data.GetBarParameters(BottomCategory, BottomSelectionName, BottomSelectionIndex);
                TopDefinition = data.GetUnitDefinition(BottomBarCategoryName, TopDefinitionIndex);
                BottomDefinition = data.GetUnitDefinition(BottomDefinitionName, BottomDefinitionIndex);
                // An option already set is kept even if it no longer matches its name;
                // ClearMaterials nulls it first to force a new lookup. GetUnitOption may return
                // null, which leaves the slot empty.
                if (CoverOption1 == null)
                {
                    CoverOption1 = data.GetUnitOption(CoverOption1Name, CoverOption1Index);
                }
                if (CoverOption2 == null)
                {
                    CoverOption2 = data.GetUnitOption(CoverOption2Name, CoverOption2Index);
                }
                if (CoverOption3 == null)
                {
                    CoverOption3 = data.GetUnitOption(CoverOption3Name, CoverOption3Index);
                }
            }

            /// <summary>
            /// Field order is the stream format read back by Load. The trailing seven values belong
            /// to version 2 and the last six to version 3, so Load reads them only for those
            /// versions. A new field belongs at the end, behind a new version check in Load.
            /// </summary>
            public void Save(System.IO.BinaryWriter writer)
            {
                writer.Write(TypeIndex);
                writer.Write(GradeIndex);
                writer.Write(LayerCount);
                writer.Write(TopBarCategoryIndex);
                writer.Write(TopDefinitionIndex);
                writer.Write(BottomBarOptionIndex);
                writer.Write(BottomDefinitionIndex);
                writer.Write(TopBarCategoryName);
                writer.Write(BottomBarCategoryName);
                writer.Write(BottomBarOptionName);
                writer.Write(BottomDefinitionName);
                // Lengths are written in the current scale; Load multiplies them by LengthScale.
                writer.Write(TopCover);
                writer.Write(SideCover);
                writer.Write(BottomCover);
                writer.Write(BottomExtension);
                writer.Write(TopExtension);
                writer.Write(VerticalSpacing);
                writer.Write(HorizontalSpacing);
                writer.Write(StartExtension);
                writer.Write(EndExtension);
                writer.Write(EdgeSpacing);
                writer.Write((int)LocationMode);
                writer.Write((int)TopAnchor);
                writer.Write((int)BottomAnchor);
                writer.Write(TopBarOptionIndex);
                writer.Write(BottomSelectionIndex);
                writer.Write(TopBarOptionName);
                writer.Write(BottomSelectionName);
                writer.Write(CoverOption1Index);
                writer.Write(CoverOption2Index);
                writer.Write(CoverOption3Index);
                writer.Write(CoverOption1Name);
                writer.Write(CoverOption2Name);
                writer.Write(CoverOption3Name);
            }

            /// <summary>
            /// Reads in Save's order. Only the ten lengths are scaled; indexes, names and enums are
            /// read as stored, and the enum values are cast without a range check, Validate later
            /// limiting LocationMode.
            /// </summary>
            public void Load(System.IO.BinaryReader reader)
            {
                TypeIndex = reader.ReadInt32();
                GradeIndex = reader.ReadInt32();
                LayerCount = reader.ReadInt32();
                TopBarCategoryIndex = reader.ReadInt32();
                TopDefinitionIndex = reader.ReadInt32();
                BottomBarOptionIndex = reader.ReadInt32();
                BottomDefinitionIndex = reader.ReadInt32();
                TopBarCategoryName = reader.ReadString();
                BottomBarCategoryName = reader.ReadString();
                BottomBarOptionName = reader.ReadString();
                BottomDefinitionName = reader.ReadString();
                TopCover = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                SideCover = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                BottomCover = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                BottomExtension = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                TopExtension = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                VerticalSpacing = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                HorizontalSpacing = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                StartExtension = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                EndExtension = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                EdgeSpacing = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                // Uses the version of the owning data object. Streams older than 2 leave these
                // fields at their previous values, which are the Reset values when the group is
                // freshly made as in OnLoad.
                if (data.VersionLoaded >= 2L)
                {
                    LocationMode = (StatusFlags.StatusFlag)reader.ReadInt32();
                    TopAnchor = (Selection.SelectionState)reader.ReadInt32();
                    BottomAnchor = (Selection.SelectionState)reader.ReadInt32();
                    TopBarOptionIndex = reader.ReadInt32();
                    BottomSelectionIndex = reader.ReadInt32();
                    TopBarOptionName = reader.ReadString();
                    BottomSelectionName = reader.ReadString();
                }
                // Cover options are stored from version 3.
                if (data.VersionLoaded >= 3L)
                {
                    CoverOption1Index = reader.ReadInt32();
                    CoverOption2Index = reader.ReadInt32();
                    CoverOption3Index = reader.ReadInt32();
                    CoverOption1Name = reader.ReadString();
                    CoverOption2Name = reader.ReadString();
                    CoverOption3Name = reader.ReadString();
                }
            }

            /// <summary>
            /// Half the wall thickness GeomT, never below BaseUnit, so the range from BaseUnit to
            /// this maximum is never empty. Example, metric: GeomT = 0.3 gives 0.15. Without data
            /// the result is 0.
            /// </summary>
            public double MaxSideCover()
            {
                double result;
                if (data != null)
                {
                    double limit = data.WallGeometry.GeomT / 2.0;
                    if (limit < data.BaseUnit)
                    {
                        limit = data.BaseUnit;
                    }
                    result = limit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// Half of GeomL with the same BaseUnit floor. Example, metric: GeomL = 0.015 gives
            /// 0.0075, which is raised to 0.01.
            /// </summary>
            public double MaxTopCover()
            {
                double result;
                if (data != null)
                {
                    double limit = data.WallGeometry.GeomL / 2.0;
                    if (limit < data.BaseUnit)
                    {
                        limit = data.BaseUnit;
                    }
                    result = limit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// Half of GeomH, floored at BaseUnit; 0 without data.
            /// </summary>
            public double MaxTopExtension()
            {
                double result;
                if (data != null)
                {
                    double limit = data.WallGeometry.GeomH / 2.0;
                    if (limit < data.BaseUnit)
                    {
                        limit = data.BaseUnit;
                    }
                    result = limit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// Shares the top extension limit, so both extensions follow the wall height.
            /// </summary>
            public double MaxBottomExtension()
            {
                return MaxTopExtension();
            }

            /// <summary>
            /// Half of GeomH, floored at BaseUnit. Example, imperial: GeomH = 3 gives 1.5.
            /// </summary>
            public double MaxVerticalSpacing()
            {
                double result;
                if (data != null)
                {
                    double limit = data.WallGeometry.GeomH / 2.0;
                    if (limit < data.BaseUnit)
                    {
                        limit = data.BaseUnit;
                    }
                    result = limit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// Half of GeomL, floored at BaseUnit; 0 without data.
            /// </summary>
            public double MaxHorizontalSpacing()
            {
                double result;
                if (data != null)
                {
                    double limit = data.WallGeometry.GeomL / 2.0;
                    if (limit < data.BaseUnit)
                    {
                        limit = data.BaseUnit;
                    }
                    result = limit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// Half of GeomL, floored at BaseUnit; 0 without data.
            /// </summary>
            public double MaxStartExtension()
            {
                double result;
                if (data != null)
                {
                    double limit = data.WallGeometry.GeomL / 2.0;
                    if (limit < data.BaseUnit)
                    {
                        limit = data.BaseUnit;
                    }
                    result = limit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// Half of GeomL, floored at BaseUnit; the same limit as the start extension.
            /// </summary>
            public double MaxEndExtension()
            {
                double result;
                if (data != null)
                {
                    double limit = data.WallGeometry.GeomL / 2.0;
                    if (limit < data.BaseUnit)
                    {
                        limit = data.BaseUnit;
                    }
                    result = limit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// Half of GeomL, floored at BaseUnit; 0 without data.
            /// </summary>
            public double MaxEdgeSpacing()
            {
                double result;
                if (data != null)
                {
                    double limit = data.WallGeometry.GeomL / 2.0;
                    if (limit < data.BaseUnit)
                    {
                        limit = data.BaseUnit;
                    }
                    result = limit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// Also serves as the lower bound of BottomCover in Validate.
            /// </summary>
            public double MinSideCover()
            {
                double result;
                if (data != null)
                {
                    result = data.BaseUnit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// BaseUnit, or 0 without data.
            /// </summary>
            public double MinTopCover()
            {
                double result;
                if (data != null)
                {
                    result = data.BaseUnit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// Extensions may be zero.
            /// </summary>
            public double MinTopExtension()
            {
                return 0d;
            }

            public double MinBottomExtension()
            {
                return 0d;
            }

            /// <summary>
            /// BaseUnit, or 0 without data.
            /// </summary>
            public double MinVerticalSpacing()
            {
                double result;
                if (data != null)
                {
                    result = data.BaseUnit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// BaseUnit, or 0 without data.
            /// </summary>
            public double MinHorizontalSpacing()
            {
                double result;
                if (data != null)
                {
                    result = data.BaseUnit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }
            /// <summary>
            /// The start extension may be zero.
            /// </summary>
            public double MinStartExtension()
            {
                return 0d;
            }

            /// <summary>
            /// The end extension may be zero.
            /// </summary>
            public double MinEndExtension()
            {
                return 0d;
            }

            /// <summary>
            /// BaseUnit, or 0 without data.
            /// </summary>
            public double MinEdgeSpacing()
            {
                double result;
                if (data != null)
                {
                    result = data.BaseUnit;
                }
                else
                {
                    result = 0d;
                }
                return result;
            }

            /// <summary>
            /// Two nulls are equal and a single null is unequal. Two instances are equal when the
            /// compared indexes and names match exactly and every length differs by at most
            /// Tolerance. Example: a TopCover of 0.15 and one of 0.150004 compare equal; 0.15 and
            /// 0.1501 do not.
            /// </summary>
            public static bool operator ==(SectionParameters left, SectionParameters right)
            {
                if ((object)left != null && (object)right != null)
                {
                    if (left.TypeIndex != right.TypeIndex)
                    {
                        return false;
                    }
                    if (left.GradeIndex != right.GradeIndex)
                    {
                        return false;
                    }
                    if (left.LayerCount != right.LayerCount)
                    {
                        return false;
                    }
                    if (left.TopBarCategoryIndex != right.TopBarCategoryIndex)
                    {
                        return false;
                    }
                    if (left.TopDefinitionIndex != right.TopDefinitionIndex)
                    {
                        return false;
                    }
                    if (left.BottomBarOptionIndex != right.BottomBarOptionIndex)
                    {
                        return false;
                    }
                    if (left.BottomDefinitionIndex != right.BottomDefinitionIndex)
                    {
                        return false;
                    }
                    if (left.TopBarCategoryName != right.TopBarCategoryName)
                    {
                        return false;
                    }
                    if (left.BottomBarCategoryName != right.BottomBarCategoryName)
                    {
                        return false;
                    }
                    if (left.BottomBarOptionName != right.BottomBarOptionName)
                    {
                        return false;
                    }
                    if (left.BottomDefinitionName != right.BottomDefinitionName)
                    {
                        return false;
                    }
                    if (Math.Abs(left.TopExtension - right.TopExtension) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.BottomExtension - right.BottomExtension) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.TopCover - right.TopCover) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.SideCover - right.SideCover) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.BottomCover - right.BottomCover) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.HorizontalSpacing - right.HorizontalSpacing) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.VerticalSpacing - right.VerticalSpacing) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.StartExtension - right.StartExtension) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.EndExtension - right.EndExtension) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.EdgeSpacing - right.EdgeSpacing) > Tolerance)
                    {
                        return false;
                    }
                    // Cover options are compared only when the static FileVersion is 3 or more,
                    // which after a load is the version just read.
                    if (ReinforcementSettingsData.FileVersion >= 3d)
                    {
                        if (left.CoverOption1Index != right.CoverOption1Index)
                        {
                            return false;
                        }
                        if (left.CoverOption2Index != right.CoverOption2Index)
                        {
                            return false;
                        }
                        if (left.CoverOption3Index != right.CoverOption3Index)
                        {
                            return false;
                        }
                        if (left.CoverOption1Name != right.CoverOption1Name)
                        {
                            return false;
                        }
                        if (left.CoverOption2Name != right.CoverOption2Name)
                        {
                            return false;
                        }
                        if (left.CoverOption3Name != right.CoverOption3Name)
                        {
                            return false;
                        }
                    }
                }
                // Also reached when both sides are non-null and every check passed; then neither
                // test holds and true is returned.
                if ((object)left != null && (object)right == null)
                {
                    return false;
                }
                if ((object)right != null && (object)left == null)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Negation of ==, so it shares its null and tolerance rules; OnLoad uses it to refuse
            /// a differing load.
            /// </summary>
            public static bool operator !=(SectionParameters left, SectionParameters right)
            {
                return !(left == right);
            }
        }

        /// <summary>
        /// A catalogue that can be refilled from another library; unlike the snapshot it adds no
        /// fields of its own.
        /// </summary>
        public class UnitLibraryBuilder : UnitLibrary
        {
            public UnitLibraryBuilder()
            {
                Reset();
            }

            static UnitLibraryBuilder()
            {
            }

            public override void Reset()
            {
                base.Reset();
            }

            /// <summary>
            /// Resets, then appends ids, categories, definitions and options from source, each in
            /// source order.
            /// </summary>
            public void CopyFrom(UnitLibrary source)
            {
                Reset();
                for (int i = 0; i < source.IdCount(); i++)
                {
                    AddId(source.GetId(i));
                }
                for (int i = 0; i < source.CategoryCount(); i++)
                {
                    AddCategory(source.GetCategory(i));
                }
                for (int i = 0; i < source.DefinitionCount(); i++)
                {
                    AddDefinition(source.GetDefinition(i));
                }
                for (int i = 0; i < source.OptionCount(); i++)
                {
                    AddOption(source.GetOption(i));
                }
            }
        }

        /// <summary>
        /// Starts with an empty list. It is neither saved nor loaded in this class.
        /// </summary>
        public class MaterialList
        {
            public System.Collections.Generic.List<MaterialEntry> Entries = new System.Collections.Generic.List<MaterialEntry>();
        }

        /// <summary>
        /// Holds a single flag; Validate has nothing to check.
        /// </summary>
        public class GeometryOptions : IPersistableSettings
        {
            private const double Tolerance = 1E-05;
            public bool IsEnabled;

            private ReinforcementSettingsData data;

            public GeometryOptions(ReinforcementSettingsData Data)
            {
                Reset();
                data = Data;
            }

            static GeometryOptions()
            {
            }

            public void Reset()
            {
                IsEnabled = false;
            }

            public void Validate()
            {
            }

            /// <summary>
            /// One boolean, the first value of the groups in the stream; Load reads it back at the
            /// same position.
            /// </summary>
            public void Save(System.IO.BinaryWriter writer)
            {
                writer.Write(IsEnabled);
            }

            public void Load(System.IO.BinaryReader reader)
            {
                IsEnabled = reader.ReadBoolean();
            }

            public static bool operator ==(GeometryOptions left, GeometryOptions right)
            {
                if ((object)left != null && (object)right == null)
                {
                    return false;
                }
                if ((object)right != null && (object)left == null)
                {
                    return false;
                }
                return true;
            }

            public static bool operator !=(GeometryOptions left, GeometryOptions right)
            {
                return !(left == right);
            }
        }

        /// <summary>
        /// Load settings: two bar selections with their categories, two hooks, one hook definition,
        /// bar and row counts, and two lengths bounded by the wall.
        /// </summary>
        public class LoadParameters : IPersistableSettings
        {
            private const double Tolerance = 1E-05;
            public int TypeIndex;

            public int FirstCategoryIndex;

            public int FirstBarIndex;

            public int FirstHookIndex;

            public int SecondHookIndex;

            public int SecondCategoryIndex;

            public int SecondBarIndex;

            public int DefinitionIndex;

            public string FirstCategoryName = "";

            public string FirstBarName = "";

            public string FirstHookName = "";

            public string SecondHookName = "";

            public string SecondCategoryName = "";

            public string SecondBarName = "";

            public string DefinitionName = "";

            public ResultStates.ResultState State;

            public RebarSpecs.RebarSpec FirstCategory;

            public RebarSpecs.RebarSpec SecondCategory;

            public RebarHooks.RebarHook FirstHook;

            public RebarHooks.RebarHook SecondHook;

            public RebarHooks.RebarHook Definition;

            public RebarData2.BarParameters FirstBar;

            public RebarData2.BarParameters SecondBar;

            public int BarCount;

            public int RowCount;

            public double LoadValue;

            public double LoadSpacing;

            public bool IsEnabled;

            private ReinforcementSettingsData data;

            public LoadParameters(ReinforcementSettingsData Data)
            {
                Reset();
                data = Data;
            }

            static LoadParameters()
            {
            }

            public void Reset()
            {
                TypeIndex = 0;
                FirstCategoryIndex = 0;
                FirstBarIndex = 0;
                // -1 makes GetDefaultUnit pick its angle-based fallback hook when no name matches.
                FirstHookIndex = -1;
                SecondHookIndex = -1;
                SecondCategoryIndex = 0;
                SecondBarIndex = 0;
                DefinitionIndex = 0;
                BarCount = 0;
                RowCount = 0;
                LoadValue = 0.0;
                LoadSpacing = 0.0;
                IsEnabled = false;
                // A fresh group starts as Success; Validate also turns None into Success.
                State = ResultStates.ResultState.Success;
                FirstCategory = null;
                SecondCategory = null;
                FirstHook = null;
                SecondHook = null;
                Definition = null;
                FirstBar = null;
                SecondBar = null;
                FirstCategoryName = "";
                FirstBarName = "";
                FirstHookName = "";
                SecondHookName = "";
                SecondCategoryName = "";
                SecondBarName = "";
                DefinitionName = "";
            }

            /// <summary>
            /// Lengths outside their range are reset, not clamped. LoadValue falls back to
            /// SmallUnit and LoadSpacing to the wall thickness, and the maximum checks that follow
            /// then cap those defaults. Counts of zero or below become 2 bars and 1 row.
            /// </summary>
            /// <summary>
            /// Drops the catalogue objects and finds them again by their names (as just written
            /// back), in the catalogue now loaded.
            /// </summary>
            public void ClearMaterials()
            {
                // Validate assigns every resolved reference unconditionally, so all of them are
                // recomputed.
                FirstCategory = null;
                SecondCategory = null;
                FirstBar = null;
                SecondBar = null;
                FirstHook = null;
                SecondHook = null;
                Definition = null;
                Validate();
            }

            /// <summary>
            /// Runs lengths, then counts, then catalogue lookups, then the state. Example, metric
            /// with GeomL = 3 and GeomT = 0.25: MaxLoadSpacing is 1.5 and MinLoadSpacing 0.02, so a
            /// LoadSpacing of 0 resets to 0.25, which fits and is kept by the cap.
            /// </summary>
            public void Validate()
            {
                if (LoadValue < MinLoadValue() || LoadValue > MaxLoadValue())
                {
                    LoadValue = data.SmallUnit;
                }
                if (LoadSpacing < MinLoadSpacing() || LoadSpacing > MaxLoadSpacing())
                {
                    LoadSpacing = data.WallGeometry.GeomT;
                }
                if (LoadSpacing > MaxLoadSpacing())
                {
                    LoadSpacing = MaxLoadSpacing();
                }
                if (LoadValue > MaxLoadValue())
                {
                    LoadValue = MaxLoadValue();
                }
                // Example: a BarCount of -1 becomes 2; 3 is kept.
                if (BarCount <= 0)
                {
                    BarCount = 2;
                }
                if (RowCount <= 0)
                {
                    RowCount = 1;
                }
                // Bars depend on their categories, so the categories are resolved first; a null
                // category gives a null bar.
                FirstCategory = data.GetUnitCategory(FirstCategoryName, FirstCategoryIndex);
                SecondCategory = data.GetUnitCategory(SecondCategoryName, SecondCategoryIndex);
                FirstBar = data.GetBarParameters(FirstCategory, FirstBarName, FirstBarIndex);
                SecondBar = data.GetBarParameters(SecondCategory, SecondBarName, SecondBarIndex);
                // Hooks use GetDefaultUnit, so a negative stored index yields a hook chosen by
                // angle, whereas Definition falls back to index 0.
                FirstHook = data.GetDefaultUnit(FirstHookName, FirstHookIndex);
                SecondHook = data.GetDefaultUnit(SecondHookName, SecondHookIndex);
                Definition = data.GetUnitDefinition(DefinitionName, DefinitionIndex);
                if (State == ResultStates.ResultState.None)
                {
                    State = ResultStates.ResultState.Success;
                }
            }

            /// <summary>
            /// Order is the stream format; the last four values are the version 2 fields of Load.
            /// </summary>
            public void Save(System.IO.BinaryWriter writer)
            {
                writer.Write(TypeIndex);
                writer.Write(FirstCategoryIndex);
                writer.Write(FirstHookIndex);
                writer.Write(SecondHookIndex);
                writer.Write(SecondCategoryIndex);
                writer.Write(DefinitionIndex);
                writer.Write(FirstCategoryName);
                writer.Write(FirstHookName);
                writer.Write(SecondHookName);
                writer.Write(SecondCategoryName);
                writer.Write(DefinitionName);
                writer.Write(BarCount);
                writer.Write(RowCount);
                writer.Write(LoadValue);
                writer.Write(LoadSpacing);
                writer.Write(IsEnabled);
                writer.Write(FirstBarIndex);
                writer.Write(SecondBarIndex);
                writer.Write(FirstBarName);
                writer.Write(SecondBarName);
            }

            /// <summary>
            /// Reads in Save's order, scaling only LoadValue and LoadSpacing. Streams older than 2
            /// keep the bar indexes and names already held.
            /// </summary>
            public void Load(System.IO.BinaryReader reader)
            {
                TypeIndex = reader.ReadInt32();
                FirstCategoryIndex = reader.ReadInt32();
                FirstHookIndex = reader.ReadInt32();
                SecondHookIndex = reader.ReadInt32();
                SecondCategoryIndex = reader.ReadInt32();
                DefinitionIndex = reader.ReadInt32();
                FirstCategoryName = reader.ReadString();
                FirstHookName = reader.ReadString();
                SecondHookName = reader.ReadString();
                SecondCategoryName = reader.ReadString();
                DefinitionName = reader.ReadString();
                BarCount = reader.ReadInt32();
                RowCount = reader.ReadInt32();
                LoadValue = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                LoadSpacing = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                IsEnabled = reader.ReadBoolean();
                if (data.VersionLoaded >= 2L)
                {
                    FirstBarIndex = reader.ReadInt32();
                    SecondBarIndex = reader.ReadInt32();
                    FirstBarName = reader.ReadString();
                    SecondBarName = reader.ReadString();
                }
            }

            /// <summary>
            /// Half of GeomH floored at BaseUnit. Example, metric: GeomH = 0.01 gives 0.005, which
            /// is raised to 0.01.
            /// </summary>
            public double MaxLoadValue()
            {
                double limit = data.WallGeometry.GeomH / 2.0;
                if (limit < data.BaseUnit)
                {
                    limit = data.BaseUnit;
                }
                return limit;
            }

            /// <summary>
            /// Half of GeomL floored at twice BaseUnit, which equals MinLoadSpacing, so the range
            /// is never empty. Example, imperial: GeomL = 0.02 gives 0.01, below 0.021336, so the
            /// maximum is 0.021336.
            /// </summary>
            public double MaxLoadSpacing()
            {
                double limit = data.WallGeometry.GeomL / 2.0;
                if (limit < data.BaseUnit * 2.0)
                {
                    limit = data.BaseUnit * 2.0;
                }
                return limit;
            }

            /// <summary>
            /// Unlike the section minimums, these use data without a fallback when it is null.
            /// </summary>
            public double MinLoadValue()
            {
                return data.BaseUnit;
            }

            public double MinLoadSpacing()
            {
                return data.BaseUnit * 2.0;
            }

            /// <summary>
            /// Same null rules as the other groups. Two instances need equal indexes, names, counts
            /// and IsEnabled, and the two lengths within Tolerance.
            /// </summary>
            public static bool operator ==(LoadParameters left, LoadParameters right)
            {
                if ((object)left != null && (object)right != null)
                {
                    if (left.TypeIndex != right.TypeIndex)
                    {
                        return false;
                    }
                    if (left.FirstCategoryIndex != right.FirstCategoryIndex)
                    {
                        return false;
                    }
                    if (left.FirstHookIndex != right.FirstHookIndex)
                    {
                        return false;
                    }
                    if (left.SecondHookIndex != right.SecondHookIndex)
                    {
                        return false;
                    }
                    if (left.SecondCategoryIndex != right.SecondCategoryIndex)
                    {
                        return false;
                    }
                    if (left.DefinitionIndex != right.DefinitionIndex)
                    {
                        return false;
                    }
                    if (left.FirstCategoryName != right.FirstCategoryName)
                    {
                        return false;
                    }
                    if (left.FirstHookName != right.FirstHookName)
                    {
                        return false;
                    }
                    if (left.SecondHookName != right.SecondHookName)
                    {
                        return false;
                    }
                    if (left.SecondCategoryName != right.SecondCategoryName)
                    {
                        return false;
                    }
                    if (left.DefinitionName != right.DefinitionName)
                    {
                        return false;
                    }
                    if (left.BarCount != right.BarCount)
                    {
                        return false;
                    }
                    if (left.RowCount != right.RowCount)
                    {
                        return false;
                    }
                    if (left.IsEnabled != right.IsEnabled)
                    {
                        return false;
                    }
                    if (Math.Abs(left.LoadValue - right.LoadValue) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.LoadSpacing - right.LoadSpacing) > Tolerance)
                    {
                        return false;
                    }
                }
                if ((object)left != null && (object)right == null)
                {
                    return false;
                }
                if ((object)right != null && (object)left == null)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Negation of ==; OnLoad uses it to refuse a differing load.
            /// </summary>
            public static bool operator !=(LoadParameters left, LoadParameters right)
            {
                return !(left == right);
            }
        }

        /// <summary>
        /// Mesh settings: one bar selection with its category, layer counts, two display choices
        /// and lengths for covers, offset, spacing and overlap.
        /// </summary>
        public class MeshParameters : IPersistableSettings
        {
            private const double Tolerance = 1E-05;
            public int TypeIndex;

            public int SubTypeIndex;

            public int CategoryIndex;

            public int BarIndex;

            public string CategoryName = "";

            public string BarName = "";

            public RebarSpecs.RebarSpec Category;

            public RebarData2.BarParameters Bar;

            /// <summary>
            /// Validate replaces Standard with Alternate, so after validation Mode is never
            /// Standard.
            /// </summary>
            public App.Modes.ModeKind Mode;

            public DisplayModes.DisplayMode Display;

            public int LayersX;

            public int LayersY;

            public double MeshCoverX;

            public double MeshCoverY;

            public double Offset;

            public double MeshSpacing;

            public double Overlap;

            public bool IsEnabled;

            private ReinforcementSettingsData data;

            public MeshParameters(ReinforcementSettingsData Data)
            {
                Reset();
                data = Data;
            }

            static MeshParameters()
            {
            }

            public void Reset()
            {
                TypeIndex = 0;
                SubTypeIndex = 0;
                CategoryIndex = 0;
                BarIndex = 0;
                CategoryName = "";
                BarName = "";
                Category = null;
                Bar = null;
                Mode = App.Modes.ModeKind.Alternate;
                Display = DisplayModes.DisplayMode.Primary;
                // Layer counts start at 2, the same value Validate assigns to counts of zero or
                // below.
                LayersX = 2;
                LayersY = 2;
                Offset = 0.0;
                MeshSpacing = 0.0;
                Overlap = 0.0;
                IsEnabled = false;
            }

            /// <summary>
            /// A spacing of zero or below becomes one sixth of the wall thickness. Example: GeomT =
            /// 0.3 gives 0.05. Only this lower bound is applied to MeshSpacing.
            /// </summary>
            /// <summary>
            /// Drops the catalogue objects and finds them again by their names (as just written
            /// back), in the catalogue now loaded.
            /// </summary>
            public void ClearMaterials()
            {
                // Category and Bar are the only resolved objects here, and Validate rebuilds both.
                Category = null;
                Bar = null;
                Validate();
            }

            /// <summary>
            /// Covers reset to SmallUnit and then get capped. Example, metric with GeomH = 0.25:
            /// MaxCoverX is 0.125, so a MeshCoverX of 0 resets to 0.15 and is then lowered to
            /// 0.125.
            /// </summary>
            public void Validate()
            {
                if (MeshSpacing <= 0.0)
                {
                    MeshSpacing = data.WallGeometry.GeomT / 6.0;
                }
                if (MeshCoverX < MinCoverX() || MeshCoverX > MaxCoverX())
                {
                    MeshCoverX = data.SmallUnit;
                }
                if (MeshCoverY < MinCoverY() || MeshCoverY > MaxCoverY())
                {
                    MeshCoverY = data.SmallUnit;
                }
                if (MeshCoverX > MaxCoverX())
                {
                    MeshCoverX = MaxCoverX();
                }
                if (MeshCoverY > MaxCoverY())
                {
                    MeshCoverY = MaxCoverY();
                }
                if (LayersX <= 0)
                {
                    LayersX = 2;
                }
                if (LayersY <= 0)
                {
                    LayersY = 2;
                }
                // Bar depends on Category, so the category is resolved first; a null category
                // gives a null Bar.
                Category = data.GetUnitCategory(CategoryName, CategoryIndex);
                Bar = data.GetBarParameters(Category, BarName, BarIndex);
                if (Mode == App.Modes.ModeKind.Standard)
                {
                    Mode = App.Modes.ModeKind.Alternate;
                }
            }

            /// <summary>
            /// Half of GeomH floored at BaseUnit: MeshCoverX is bounded by the wall height.
            /// </summary>
            public double MaxCoverX()
            {
                double limit = data.WallGeometry.GeomH / 2.0;
                if (limit < data.BaseUnit)
                {
                    limit = data.BaseUnit;
                }
                return limit;
            }

            /// <summary>
            /// Half of GeomL floored at BaseUnit: MeshCoverY is bounded by the wall length.
            /// </summary>
            public double MaxCoverY()
            {
                double limit = data.WallGeometry.GeomL / 2.0;
                if (limit < data.BaseUnit)
                {
                    limit = data.BaseUnit;
                }
                return limit;
            }

            public double MinCoverX()
            {
                return data.BaseUnit;
            }

            public double MinCoverY()
            {
                return data.BaseUnit;
            }

            /// <summary>
            /// Order is the stream format. Mode, Display, BarIndex and BarName come last because
            /// Load reads them only from version 2 on.
            /// </summary>
            public void Save(System.IO.BinaryWriter writer)
            {
                writer.Write(TypeIndex);
                writer.Write(SubTypeIndex);
                writer.Write(CategoryIndex);
                writer.Write(CategoryName);
                writer.Write(LayersX);
                writer.Write(LayersY);
                writer.Write(MeshCoverX);
                writer.Write(MeshCoverY);
                writer.Write(Offset);
                writer.Write(MeshSpacing);
                writer.Write(Overlap);
                writer.Write(IsEnabled);
                writer.Write((int)Mode);
                writer.Write((int)Display);
                writer.Write(BarIndex);
                writer.Write(BarName);
            }

            /// <summary>
            /// Five lengths are scaled by LengthScale. The enum values are cast as stored, and
            /// Validate later maps a Standard Mode to Alternate.
            /// </summary>
            public void Load(System.IO.BinaryReader reader)
            {
                TypeIndex = reader.ReadInt32();
                SubTypeIndex = reader.ReadInt32();
                CategoryIndex = reader.ReadInt32();
                CategoryName = reader.ReadString();
                LayersX = reader.ReadInt32();
                LayersY = reader.ReadInt32();
                MeshCoverX = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                MeshCoverY = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                Offset = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                MeshSpacing = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                Overlap = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                IsEnabled = reader.ReadBoolean();
                if (data.VersionLoaded >= 2L)
                {
                    Mode = (App.Modes.ModeKind)reader.ReadInt32();
                    Display = (DisplayModes.DisplayMode)reader.ReadInt32();
                    BarIndex = reader.ReadInt32();
                    BarName = reader.ReadString();
                }
            }

            /// <summary>
            /// Same null rules as the other groups. Layer counts go through the same tolerance test
            /// as the lengths; converted to double, any integer difference of 1 exceeds it, so they
            /// must match exactly.
            /// </summary>
            public static bool operator ==(MeshParameters left, MeshParameters right)
            {
                if ((object)left != null && (object)right != null)
                {
                    if (left.TypeIndex != right.TypeIndex)
                    {
                        return false;
                    }
                    if (left.SubTypeIndex != right.SubTypeIndex)
                    {
                        return false;
                    }
                    if (left.CategoryIndex != right.CategoryIndex)
                    {
                        return false;
                    }
                    if (left.CategoryName != right.CategoryName)
                    {
                        return false;
                    }
                    if (left.IsEnabled != right.IsEnabled)
                    {
                        return false;
                    }
                    if (Math.Abs(left.Offset - right.Offset) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.MeshSpacing - right.MeshSpacing) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.Overlap - right.Overlap) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.LayersX - right.LayersX) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.LayersY - right.LayersY) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.MeshCoverX - right.MeshCoverX) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.MeshCoverY - right.MeshCoverY) > Tolerance)
                    {
                        return false;
                    }
                }
                if ((object)left != null && (object)right == null)
                {
                    return false;
                }
                if ((object)right != null && (object)left == null)
                {
                    return false;
                }
                return true;
            }

            public static bool operator !=(MeshParameters left, MeshParameters right)
            {
                return !(left == right);
            }
        }

        /// <summary>
        /// Stirrup settings: main and extra bar selections with their categories and hooks, three
        /// position statuses, and a spacing plus five covers bounded by the wall.
        /// </summary>
        public class StirrupParameters : IPersistableSettings
        {
            private const double Tolerance = 1E-05;
            public int TypeIndex;

            public int ShapeIndex;

            public int ArrangementIndex;

            public int MainCategoryIndex;

            public int MainBarIndex;

            public int MainHookIndex;

            public int ExtraCategoryIndex;

            public int ExtraBarIndex;

            public int ExtraHookIndex;

            public string MainCategoryName = "";

            public string MainBarName = "";

            public string MainHookName = "";

            public string ExtraCategoryName = "";

            public string ExtraBarName = "";

            public string ExtraHookName = "";

            public LoadStatuses.LoadStatus StartStatus;

            public LoadStatuses.LoadStatus MiddleStatus;

            public LoadStatuses.LoadStatus EndStatus;

            public RebarData2.BarParameters MainBar;

            public RebarData2.BarParameters ExtraBar;

            public RebarSpecs.RebarSpec MainCategory;

            public RebarSpecs.RebarSpec ExtraCategory;

            public RebarHooks.RebarHook MainHook;

            public RebarHooks.RebarHook ExtraHook;

            public double StirrupSpacing;

            public double StirrupCoverStart;

            public double StirrupCoverEnd;

            public double StirrupCoverSide;

            public double StirrupCoverBottom;

            public double StirrupCoverTop;

            private ReinforcementSettingsData data;

            public StirrupParameters(ReinforcementSettingsData Data)
            {
                Reset();
                data = Data;
            }

            static StirrupParameters()
            {
            }

            public void Reset()
            {
                TypeIndex = 0;
                ShapeIndex = 0;
                ArrangementIndex = 0;
                MainCategoryIndex = 0;
                MainBarIndex = 0;
                MainHookIndex = 0;
                ExtraCategoryIndex = 0;
                ExtraBarIndex = 0;
                ExtraHookIndex = 0;
                StirrupSpacing = 0.0;
                StirrupCoverStart = 0.0;
                StirrupCoverEnd = 0.0;
                StirrupCoverSide = 0.0;
                StirrupCoverBottom = 0.0;
                StirrupCoverTop = 0.0;
                // Active is one of the three statuses that Validate keeps.
                StartStatus = LoadStatuses.LoadStatus.Active;
                MiddleStatus = LoadStatuses.LoadStatus.Active;
                EndStatus = LoadStatuses.LoadStatus.Active;
                MainBar = null;
                ExtraBar = null;
                MainCategory = null;
                ExtraCategory = null;
                MainHook = null;
                ExtraHook = null;
                MainCategoryName = "";
                MainBarName = "";
                MainHookName = "";
                ExtraCategoryName = "";
                ExtraBarName = "";
                ExtraHookName = "";
            }

            /// <summary>
            /// Out-of-range values reset to LargeUnit, and the second pass caps that to the maximum
            /// of a small wall. Example, metric: GeomL = 1.0 gives a maximum of 0.5, so a 0.6
            /// default becomes 0.5.
            /// </summary>
            /// <summary>
            /// Drops the catalogue objects and finds them again by their names (as just written
            /// back), in the catalogue now loaded.
            /// </summary>
            public void ClearMaterials()
            {
                // Validate assigns all six references unconditionally, so each is recomputed from
                // names and indexes.
                MainCategory = null;
                ExtraCategory = null;
                MainBar = null;
                ExtraBar = null;
                MainHook = null;
                ExtraHook = null;
                Validate();
            }

            /// <summary>
            /// Spacing, start, end and side limits come from GeomL, top and bottom from GeomH, and
            /// each minimum is BaseUnit. Example: a StirrupSpacing of 0 is below BaseUnit and
            /// resets to LargeUnit.
            /// </summary>
            public void Validate()
            {
                if (StirrupSpacing < MinStirrupSpacing() || StirrupSpacing > MaxStirrupSpacing())
                {
                    StirrupSpacing = data.LargeUnit;
                }
                if (StirrupCoverStart < MinCoverStart() || StirrupCoverStart > MaxCoverStart())
                {
                    StirrupCoverStart = data.LargeUnit;
                }
                if (StirrupCoverEnd < MinCoverEnd() || StirrupCoverEnd > MaxCoverEnd())
                {
                    StirrupCoverEnd = data.LargeUnit;
                }
                if (StirrupCoverSide < MinCoverSide() || StirrupCoverSide > MaxCoverSide())
                {
                    StirrupCoverSide = data.LargeUnit;
                }
                if (StirrupCoverTop < MinCoverTop() || StirrupCoverTop > MaxCoverTop())
                {
                    StirrupCoverTop = data.LargeUnit;
                }
                if (StirrupCoverBottom < MinCoverBottom() || StirrupCoverBottom > MaxCoverBottom())
                {
                    StirrupCoverBottom = data.LargeUnit;
                }
                if (StirrupSpacing > MaxStirrupSpacing())
                {
                    StirrupSpacing = MaxStirrupSpacing();
                }
                if (StirrupCoverStart > MaxCoverStart())
                {
                    StirrupCoverStart = MaxCoverStart();
                }
                if (StirrupCoverEnd > MaxCoverEnd())
                {
                    StirrupCoverEnd = MaxCoverEnd();
                }
                if (StirrupCoverSide > MaxCoverSide())
                {
                    StirrupCoverSide = MaxCoverSide();
                }
                if (StirrupCoverTop > MaxCoverTop())
                {
                    StirrupCoverTop = MaxCoverTop();
                }
                if (StirrupCoverBottom > MaxCoverBottom())
                {
                    StirrupCoverBottom = MaxCoverBottom();
                }
                // Any status other than Active, Pending or Inactive, such as an unknown value cast
                // from a stream, becomes Default.
                if (StartStatus != LoadStatuses.LoadStatus.Active && StartStatus != LoadStatuses.LoadStatus.Pending && StartStatus != LoadStatuses.LoadStatus.Inactive)
                {
                    StartStatus = LoadStatuses.LoadStatus.Default;
                }
                if (MiddleStatus != LoadStatuses.LoadStatus.Active && MiddleStatus != LoadStatuses.LoadStatus.Pending && MiddleStatus != LoadStatuses.LoadStatus.Inactive)
                {
                    MiddleStatus = LoadStatuses.LoadStatus.Default;
                }
                if (EndStatus != LoadStatuses.LoadStatus.Active && EndStatus != LoadStatuses.LoadStatus.Pending && EndStatus != LoadStatuses.LoadStatus.Inactive)
                {
                    EndStatus = LoadStatuses.LoadStatus.Default;
                }
                MainCategory = data.GetUnitCategory(MainCategoryName, MainCategoryIndex);
                ExtraCategory = data.GetUnitCategory(ExtraCategoryName, ExtraCategoryIndex);
                MainBar = data.GetBarParameters(MainCategory, MainBarName, MainBarIndex);
                ExtraBar = data.GetBarParameters(ExtraCategory, ExtraBarName, ExtraBarIndex);
                // Hooks use GetUnitDefinition, so an unmatched name falls back to the stored index
                // and then to index 0, unlike the hooks of LoadParameters.
                MainHook = data.GetUnitDefinition(MainHookName, MainHookIndex);
                ExtraHook = data.GetUnitDefinition(ExtraHookName, ExtraHookIndex);
            }

            /// <summary>
            /// Order is the stream format; the last seven values are read by Load only from version
            /// 2.
            /// </summary>
            public void Save(System.IO.BinaryWriter writer)
            {
                writer.Write(TypeIndex);
                writer.Write(ShapeIndex);
                writer.Write(ArrangementIndex);
                writer.Write(MainCategoryIndex);
                writer.Write(MainHookIndex);
                writer.Write(ExtraCategoryIndex);
                writer.Write(ExtraHookIndex);
                writer.Write(MainCategoryName);
                writer.Write(MainHookName);
                writer.Write(ExtraCategoryName);
                writer.Write(ExtraHookName);
                writer.Write(StirrupSpacing);
                writer.Write(StirrupCoverStart);
                writer.Write(StirrupCoverEnd);
                writer.Write(StirrupCoverSide);
                writer.Write(StirrupCoverBottom);
                writer.Write(StirrupCoverTop);
                writer.Write((int)StartStatus);
                writer.Write((int)MiddleStatus);
                writer.Write((int)EndStatus);
                writer.Write(MainBarIndex);
                writer.Write(ExtraBarIndex);
                writer.Write(MainBarName);
                writer.Write(ExtraBarName);
            }

            /// <summary>
            /// Six lengths are scaled by LengthScale; streams older than 2 keep the statuses and
            /// bar fields already held.
            /// </summary>
            public void Load(System.IO.BinaryReader reader)
            {
                TypeIndex = reader.ReadInt32();
                ShapeIndex = reader.ReadInt32();
                ArrangementIndex = reader.ReadInt32();
                MainCategoryIndex = reader.ReadInt32();
                MainHookIndex = reader.ReadInt32();
                ExtraCategoryIndex = reader.ReadInt32();
                ExtraHookIndex = reader.ReadInt32();
                MainCategoryName = reader.ReadString();
                MainHookName = reader.ReadString();
                ExtraCategoryName = reader.ReadString();
                ExtraHookName = reader.ReadString();
                StirrupSpacing = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                StirrupCoverStart = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                StirrupCoverEnd = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                StirrupCoverSide = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                StirrupCoverBottom = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                StirrupCoverTop = reader.ReadDouble() * ReinforcementSettingsData.LengthScale;
                if (data.VersionLoaded >= 2L)
                {
                    StartStatus = (LoadStatuses.LoadStatus)reader.ReadInt32();
                    MiddleStatus = (LoadStatuses.LoadStatus)reader.ReadInt32();
                    EndStatus = (LoadStatuses.LoadStatus)reader.ReadInt32();
                    MainBarIndex = reader.ReadInt32();
                    ExtraBarIndex = reader.ReadInt32();
                    MainBarName = reader.ReadString();
                    ExtraBarName = reader.ReadString();
                }
            }

            /// <summary>
            /// Half of GeomL floored at BaseUnit. Example, metric: GeomL = 2.4 gives 1.2.
            /// </summary>
            public double MaxStirrupSpacing()
            {
                double limit = data.WallGeometry.GeomL / 2.0;
                if (limit < data.BaseUnit)
                {
                    limit = data.BaseUnit;
                }
                return limit;
            }

            public double MaxCoverStart()
            {
                double limit = data.WallGeometry.GeomL / 2.0;
                if (limit < data.BaseUnit)
                {
                    limit = data.BaseUnit;
                }
                return limit;
            }

            public double MaxCoverEnd()
            {
                double limit = data.WallGeometry.GeomL / 2.0;
                if (limit < data.BaseUnit)
                {
                    limit = data.BaseUnit;
                }
                return limit;
            }

            public double MaxCoverSide()
            {
                double limit = data.WallGeometry.GeomL / 2.0;
                if (limit < data.BaseUnit)
                {
                    limit = data.BaseUnit;
                }
                return limit;
            }

            /// <summary>
            /// Uses the wall height; MaxCoverBottom gives the same limit.
            /// </summary>
            public double MaxCoverTop()
            {
                double limit = data.WallGeometry.GeomH / 2.0;
                if (limit < data.BaseUnit)
                {
                    limit = data.BaseUnit;
                }
                return limit;
            }

            public double MaxCoverBottom()
            {
                double limit = data.WallGeometry.GeomH / 2.0;
                if (limit < data.BaseUnit)
                {
                    limit = data.BaseUnit;
                }
                return limit;
            }

            /// <summary>
            /// Each stirrup minimum is BaseUnit.
            /// </summary>
            public double MinStirrupSpacing()
            {
                return data.BaseUnit;
            }

            public double MinCoverStart()
            {
                return data.BaseUnit;
            }

            public double MinCoverEnd()
            {
                return data.BaseUnit;
            }

            public double MinCoverSide()
            {
                return data.BaseUnit;
            }

            public double MinCoverTop()
            {
                return data.BaseUnit;
            }

            public double MinCoverBottom()
            {
                return data.BaseUnit;
            }

            /// <summary>
            /// Same null rules as the other groups. Two instances need equal indexes and names, and
            /// the spacing and five covers within Tolerance.
            /// </summary>
            public static bool operator ==(StirrupParameters left, StirrupParameters right)
            {
                if ((object)left != null && (object)right != null)
                {
                    if (left.TypeIndex != right.TypeIndex)
                    {
                        return false;
                    }
                    if (left.ShapeIndex != right.ShapeIndex)
                    {
                        return false;
                    }
                    if (left.ArrangementIndex != right.ArrangementIndex)
                    {
                        return false;
                    }
                    if (left.MainCategoryIndex != right.MainCategoryIndex)
                    {
                        return false;
                    }
                    if (left.MainHookIndex != right.MainHookIndex)
                    {
                        return false;
                    }
                    if (left.ExtraCategoryIndex != right.ExtraCategoryIndex)
                    {
                        return false;
                    }
                    if (left.ExtraHookIndex != right.ExtraHookIndex)
                    {
                        return false;
                    }
                    if (left.MainCategoryName != right.MainCategoryName)
                    {
                        return false;
                    }
                    if (left.MainHookName != right.MainHookName)
                    {
                        return false;
                    }
                    if (left.ExtraCategoryName != right.ExtraCategoryName)
                    {
                        return false;
                    }
                    if (left.ExtraHookName != right.ExtraHookName)
                    {
                        return false;
                    }
                    if (Math.Abs(left.StirrupSpacing - right.StirrupSpacing) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.StirrupCoverStart - right.StirrupCoverStart) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.StirrupCoverEnd - right.StirrupCoverEnd) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.StirrupCoverSide - right.StirrupCoverSide) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.StirrupCoverTop - right.StirrupCoverTop) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs(left.StirrupCoverBottom - right.StirrupCoverBottom) > Tolerance)
                    {
                        return false;
                    }
                }
                if ((object)left != null && (object)right == null)
                {
                    return false;
                }
                if ((object)right != null && (object)left == null)
                {
                    return false;
                }
                return true;
            }

            public static bool operator !=(StirrupParameters left, StirrupParameters right)
            {
                return !(left == right);
            }
        }

        /// <summary>
        /// Catalogue of bar specs, hook definitions and cover distances, plus a list of integer
        /// ids. Reads by an index out of range return a new empty object, or 0 for ids, instead of
        /// failing, and the data helpers lean on this for empty catalogues.
        /// </summary>
        public class UnitLibrary
        {
            private List<RebarSpecs.RebarSpec> categories;

            private List<RebarHooks.RebarHook> definitions;

            private List<CoverDistances.CoverDistance> options;

            /// <summary>
            /// The only part of the catalogue written to the stream, through SaveIds and LoadIds.
            /// </summary>
            private List<int> ids;

            public UnitLibrary()
            {
                Reset();
            }

            static UnitLibrary()
            {
            }

            /// <summary>
            /// Replaces the lists rather than clearing them, so a ReadOnlyCollection returned
            /// earlier keeps showing the old contents. The Clear methods empty the lists in place,
            /// and such views see that change.
            /// </summary>
            public virtual void Reset()
            {
                categories = new List<RebarSpecs.RebarSpec>();
                definitions = new List<RebarHooks.RebarHook>();
                options = new List<CoverDistances.CoverDistance>();
                ids = new List<int>();
            }

            /// <summary>
            /// Writes the count, then each id; LoadIds reads the same layout.
            /// </summary>
            public void SaveIds(System.IO.BinaryWriter writer)
            {
                writer.Write(ids.Count);
                for (int i = 0; i < ids.Count; i++)
                {
                    writer.Write(ids[i]);
                }
            }

            /// <summary>
            /// Appends after any ids already held, so loading twice without ClearIds or Reset keeps
            /// both sets.
            /// </summary>
            public void LoadIds(System.IO.BinaryReader reader)
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    ids.Add(reader.ReadInt32());
                }
            }

            /// <summary>
            /// No duplicate check; a repeated name appears twice and the Find helpers return the
            /// first.
            /// </summary>
            public void AddCategory(RebarSpecs.RebarSpec category)
            {
                categories.Add(category);
            }

            public void AddDefinition(RebarHooks.RebarHook definition)
            {
                definitions.Add(definition);
            }

            public void AddOption(CoverDistances.CoverDistance option)
            {
                options.Add(option);
            }

            public void AddId(int id)
            {
                ids.Add(id);
            }

            public void ClearCategories()
            {
                categories.Clear();
            }

            public void ClearDefinitions()
            {
                definitions.Clear();
            }

            public void ClearOptions()
            {
                options.Clear();
            }

            public void ClearIds()
            {
                ids.Clear();
            }

            /// <summary>
            /// A read-only view over the live list, so later Add or Clear calls show through it,
            /// while Reset does not.
            /// </summary>
            public ReadOnlyCollection<RebarSpecs.RebarSpec> GetCategories()
            {
                return new ReadOnlyCollection<RebarSpecs.RebarSpec>(categories);
            }

            public ReadOnlyCollection<RebarHooks.RebarHook> GetDefinitions()
            {
                return new ReadOnlyCollection<RebarHooks.RebarHook>(definitions);
            }

            /// <summary>
            /// Keeps hooks whose angle lies between π/2 and π, both ends included within 1E-05. If
            /// none qualifies, it returns all definitions instead of an empty list. Example: angles
            /// 0, π/2 and 3π/4 give the last two.
            /// </summary>
            public ReadOnlyCollection<RebarHooks.RebarHook> GetBentDefinitions()
            {
                List<RebarHooks.RebarHook> list = new List<RebarHooks.RebarHook>();
                double rightAngle = 1.5707963267948966;
                double straightAngle = 3.141592653589793;
                foreach (RebarHooks.RebarHook definition in definitions)
                {
                    double angle = definition.GetAngle();
                    if (rightAngle < angle && angle < straightAngle || (Math.Abs(rightAngle - angle) < 1E-05 || Math.Abs(straightAngle - angle) < 1E-05))
                    {
                        list.Add(definition);
                    }
                }
                ReadOnlyCollection<RebarHooks.RebarHook> result;
                if (list.Count != 0)
                {
                    result = new ReadOnlyCollection<RebarHooks.RebarHook>(list);
                }
                else
                {
                    result = GetDefinitions();
                }
                return result;
            }

            public ReadOnlyCollection<CoverDistances.CoverDistance> GetOptions()
            {
                return new ReadOnlyCollection<CoverDistances.CoverDistance>(options);
            }

            /// <summary>
            /// An index out of range, including any index into an empty list, returns a new
            /// RebarSpec, so GetUnitCategory still gets an object for an empty catalogue.
            /// </summary>
            public RebarSpecs.RebarSpec GetCategory(int index)
            {
                if (index >= 0 && index < categories.Count)
                {
                    return categories[index];
                }
                return new RebarSpecs.RebarSpec();
            }

            /// <summary>
            /// Uses RebarSpec's == operator; -1 when absent.
            /// </summary>
            public int IndexOfCategory(RebarSpecs.RebarSpec category)
            {
                for (int i = 0; i < categories.Count; i++)
                {
                    if (categories[i] == category)
                    {
                        return i;
                    }
                }
                return -1;
            }

            /// <summary>
            /// An index out of range returns a new RebarHook, which GetUnitDefinition and
            /// GetDefaultUnit pass on.
            /// </summary>
            public RebarHooks.RebarHook GetDefinition(int index)
            {
                if (index >= 0 && index < definitions.Count)
                {
                    return definitions[index];
                }
                return new RebarHooks.RebarHook();
            }

            /// <summary>
            /// Uses RebarHook's == operator; -1 when absent.
            /// </summary>
            public int IndexOfDefinition(RebarHooks.RebarHook definition)
            {
                for (int i = 0; i < definitions.Count; i++)
                {
                    if (definitions[i] == definition)
                    {
                        return i;
                    }
                }
                return -1;
            }

            /// <summary>
            /// An index out of range returns a new CoverDistance; GetUnitOption checks the range
            /// itself and returns null first.
            /// </summary>
            public CoverDistances.CoverDistance GetOption(int index)
            {
                if (index >= 0 && index < options.Count)
                {
                    return options[index];
                }
                return new CoverDistances.CoverDistance();
            }

            /// <summary>
            /// Uses CoverDistance's == operator; -1 when absent.
            /// </summary>
            public int IndexOfOption(CoverDistances.CoverDistance option)
            {
                for (int i = 0; i < options.Count; i++)
                {
                    if (options[i] == option)
                    {
                        return i;
                    }
                }
                return -1;
            }

            /// <summary>
            /// Returns 0 when out of range, which cannot be told apart from a stored 0.
            /// </summary>
            public int GetId(int index)
            {
                if (index >= 0 && index < ids.Count)
                {
                    return ids[index];
                }
                return 0;
            }

            public int CategoryCount()
            {
                return categories.Count;
            }

            public int DefinitionCount()
            {
                return definitions.Count;
            }
            public int OptionCount()
            {
                return options.Count;
            }

            public int IdCount()
            {
                return ids.Count;
            }
        }

        /// <summary>
        /// Plain record of one material; nothing in this class reads or checks its fields.
        /// </summary>
        public class MaterialEntry
        {
            public string MaterialName;

            public string MaterialGrade;

            public string MaterialType;

            public string MaterialNote;

            public int MaterialCount;

            public double MaterialDensity;

            public double MaterialCost;
        }

        /// <summary>
        /// Contract that the groups follow: Reset to defaults, Validate against the current limits,
        /// and Save and Load that write and read the same fields in the same order.
        /// </summary>
        public interface IPersistableSettings
        {
            void Reset();

            void Validate();

            void Save(System.IO.BinaryWriter writer);

            void Load(System.IO.BinaryReader reader);
        }
    }
}
