/*
 * Holds the state of a column reinforcement extension and moves it to and from a binary stream.
 * RebarColumnData owns a ReinforcementParams, a LayoutParams and a GeometryState, each holding a
 * back-reference to it, plus section geometry, identity data and an ItemCollection of named
 * sections, bar items, cover elements and saved indices. OnSave writes these parts in a fixed
 * order and OnLoad reads them back in the same order. OnLoad uses a legacy reader for versions
 * below 6, and it rejects a repeated non-file load whose values differ from the current ones. The
 * Refresh methods clamp stored numbers into ranges derived from the section and DefaultCover, then
 * turn stored names and fallback indices into objects through the lookup helpers on
 * RebarColumnData. The static FileVersion and LengthScale set by OnLoad steer scaling,
 * version-gated reads and the equality operators for every instance.
 */
namespace RebarColumn2
{
    using Autodesk.REX.Common;
    using Autodesk.REX.Controls;
    using REX.Common;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Windows.Forms;
    using REX.DReinfColumn;
    using BarCountItems;
    using BarLayers;
    using BarPlacements;

    /// <summary>
    /// Overrides the OnSetDefaults, OnSave and OnLoad hooks of REXData. The base VersionCurrent and
    /// VersionLoaded values decide which fields are written and read.
    /// </summary>
    internal class RebarColumnData : REXData
    {
        /// <summary>
        /// Written first by OnSave and read back from version 3 on, on both load paths.
        /// </summary>
        public string Label;
        /// <summary>
        /// Static, so all instances share it. OnLoad sets it to 3.280839895013123 for data older
        /// than version 6 and to 1.0 otherwise. The readers multiply or divide stored lengths by
        /// it.
        /// </summary>
        public static double LengthScale = 1.0;
        /// <summary>
        /// Static copy of the version last loaded, or 11 after construction. The equality operators
        /// and ItemCollection.LoadIndices read it, so it must be set before they run.
        /// </summary>
        public static double FileVersion;
        public bool HasExtendedFlag;
        public GeometryState Geometry;
        public ReinforcementParams Parameters;
        public LayoutParams Layout;
        public DataGeometry Section;
        public DataIdent Identity;
        /// <summary>
        /// Lists that the lookup helpers below search. Only its indices and IsExtended flag are
        /// persisted, and only outside file mode.
        /// </summary>
        public ItemCollection Items;
        public EntryCollection Entries;
        /// <summary>
        /// Set by OnSetDefaults and OnLoad, cleared by Reset.
        /// </summary>
        public bool DefaultsApplied;
        /// <summary>
        /// Counts successful version 6+ loads since the last file-mode load. While it is above
        /// zero, OnLoad rejects data that differs from the current state.
        /// </summary>
        public int LoadCount;
        /// <summary>
        /// Base cover used by the LayoutParams limits and defaults. It stays 0 until OnSetDefaults
        /// sets it for an imperial or metric units system.
        /// </summary>
        public double DefaultCover;
        /// <summary>
        /// Saved by OnSave and read back only from version 9 on.
        /// </summary>
        private bool isCustomized;

        public RebarColumnData(REXExtension Ext) : base(Ext)
        {
            this.Label = "";
            // Writes always use version 11, so the version-gated blocks (above 7) in
            // SaveWithVersion are always written by this class.
            base.VersionCurrent = 11L;
            FileVersion = 11.0;
            this.HasExtendedFlag = false;
            // The three state objects get this instance as owner, so their Refresh and limit
            // methods can read Section and DefaultCover.
            this.Geometry = new GeometryState(this);
            this.Parameters = new ReinforcementParams(this);
            this.Layout = new LayoutParams(this);
            this.Section = new DataGeometry();
            this.Identity = new DataIdent();
            this.Items = new ItemCollection();
            this.Entries = new EntryCollection();
            this.LoadCount = 0;
            this.isCustomized = false;
        }

        /// <summary>
        /// Any other units system leaves DefaultCover at its previous value.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType unitsSystem)
        {
            this.DefaultsApplied = true;
            if (unitsSystem == REXUnitsSystemType.Imperial)
            {
                this.DefaultCover = 0.010668;
            }
            else if (unitsSystem == REXUnitsSystemType.Metric)
            {
                this.DefaultCover = 0.01;
            }
        }

        /// <summary>
        /// The write order must match the version 6+ branch of OnLoad exactly: label, customized
        /// flag, extended flag, geometry, parameters, layout, section, identity, then indices
        /// outside file mode.
        /// </summary>
        protected override bool OnSave(ref BinaryWriter writer)
        {
            writer.Write(this.Label);
            writer.Write(this.isCustomized);
            writer.Write(this.HasExtendedFlag);
            // GeometryState.SaveBase writes nothing, which matches its empty ReadCore on load.
            this.Geometry.SaveBase(writer);
            this.Parameters.SaveWithVersion(writer, base.VersionCurrent);
            this.Layout.SaveWithVersion(writer, base.VersionCurrent);
            this.Section.Save(writer, (double)base.VersionCurrent);
            this.Identity.Save(writer, (double)base.VersionCurrent);
            // Item indices are written only outside file mode. OnLoad skips them under the same
            // condition.
            if (base.Mode != REXExtensionData.DataMode.ModeFile)
            {
                this.Items.SaveIndices(writer);
            }
            return true;
        }

        /// <summary>
        /// Returns false with Status set when a repeated load disagrees with the current state.
        /// Otherwise it replaces the state and returns true.
        /// </summary>
        protected override bool OnLoad(ref BinaryReader reader)
        {
            this.DefaultsApplied = true;
            // FileVersion and LengthScale are set before anything is read, because ReadCore,
            // LoadIndices and the == operators below all read these statics.
            FileVersion = base.VersionLoaded;
            // Worked number: for a version 5 stream LengthScale is 3.280839895013123, so a stored
            // 0.3280839895013123 comes out of the legacy reader's division as 0.1. From version 6
            // on the factor is 1 and values pass unchanged.
            LengthScale = (base.VersionLoaded < 6L) ? 3.280839895013123 : 1.0;
            // A file-mode load restarts the counter, so the consistency checks further down are
            // skipped for it.
            if (base.Mode == REXExtensionData.DataMode.ModeFile)
            {
                this.LoadCount = 0;
            }
            // Streams before version 9 carry no customized flag, so it is cleared.
            if (base.VersionLoaded < 9L)
            {
                this.isCustomized = false;
            }
            // Version 6 and later read into fresh temporaries, so the current parts stay as they
            // are until the comparison passes. Label and the two flags, however, are assigned
            // directly.
            if (base.VersionLoaded >= 6L)
            {
                // Each temporary is built with this instance as owner and starts from its
                // ResetState defaults. Fields that a given version does not carry keep those
                // defaults.
                GeometryState state = new GeometryState(this);
                ReinforcementParams parameters = new ReinforcementParams(this);
                LayoutParams layout = new LayoutParams(this);
                DataGeometry geometry = new DataGeometry();
                DataIdent ident = new DataIdent();
                this.Label = reader.ReadString();
                if (base.VersionLoaded >= 9L)
                {
                    this.isCustomized = reader.ReadBoolean();
                }
                if (base.VersionLoaded >= 11L)
                {
                    this.HasExtendedFlag = reader.ReadBoolean();
                }
                // Reads nothing, because GeometryState.ReadCore is empty.
                state.ReadCore(reader);
                // LoadWithVersion reads the extra block only for versions above 7.
                parameters.LoadWithVersion(reader, base.VersionLoaded);
                layout.LoadWithVersion(reader, base.VersionLoaded);
                geometry.Load(reader, (double)base.VersionLoaded);
                if (base.VersionLoaded >= 9L)
                {
                    ident.Load(reader, (double)base.VersionLoaded);
                }
                // Only a repeated load outside file mode reaches these comparisons. Each one uses
                // the type's overloaded != with a 1E-05 tolerance on doubles. The first mismatch
                // sets a status and returns before any part is replaced.
                if (this.LoadCount > 0)
                {
                    // GeometryState equality is true whenever both sides exist, so this check
                    // cannot fail for two constructed objects.
                    if (this.Geometry != state)
                    {
                        base.Status = REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry;
                        return false;
                    }
                    if (this.Parameters != parameters)
                    {
                        // Mismatches in Parameters, Layout and Section all report the same
                        // different-parameters status.
                        base.Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                    if (this.Layout != layout)
                    {
                        base.Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                    if (this.Section != geometry)
                    {
                        base.Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                    // Identity is compared only when the stream carried it, and a mismatch reports
                    // a data error instead of a parameter difference.
                    if ((base.VersionLoaded >= 9L) && (this.Identity != ident))
                    {
                        base.Status = REXExtensionData.OperationStatus.OperationStatusErrorData;
                        return false;
                    }
                }
                // All checks passed or were skipped, so the loaded objects are swapped in. Their
                // owner is already this instance.
                this.Geometry = state;
                this.Parameters = parameters;
                this.Layout = layout;
                this.Section = geometry;
                if (base.VersionLoaded >= 9L)
                {
                    this.Identity = ident;
                }
                // Appends to the existing index list, because LoadIndices does not clear it first.
                if (base.Mode != REXExtensionData.DataMode.ModeFile)
                {
                    this.Items.LoadIndices(reader);
                }
                this.LoadCount++;
                return true;
            }
            // Versions 0 to 5 go through the legacy reader, which writes field by field into the
            // existing objects.
            return this.LoadLegacy(ref reader);
        }

        /// <summary>
        /// Each version block reads only the fields that version added, in stream order, so the
        /// blocks must stay in ascending order. It always returns true and compares nothing, so
        /// LoadCount is not involved.
        /// </summary>
        private bool LoadLegacy(ref BinaryReader reader)
        {
            if (base.VersionLoaded >= 1L)
            {
                // A counted run of doubles is read and discarded to move the stream past them.
                int count = reader.ReadInt32();
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        reader.ReadDouble();
                    }
                }
                this.Section.SectType = reader.ReadInt32();
                this.Parameters.MainBarIndex = reader.ReadInt32();
                this.Parameters.MainBarCount = reader.ReadInt32();
                this.Parameters.LinkBarCount = reader.ReadInt32();
                this.Parameters.SecondaryIndex = reader.ReadInt32();
                this.Parameters.TertiaryIndex = reader.ReadInt32();
                this.Parameters.TertiaryCount = reader.ReadInt32();
                this.Parameters.Pattern = reader.ReadInt32();
                this.Parameters.MinLinkDiameter = reader.ReadDouble();
                this.Parameters.MinMainDiameter = reader.ReadDouble();
                this.Parameters.MinSpacing = reader.ReadDouble();
                this.Parameters.MinLength = reader.ReadDouble();
                this.Layout.FirstIndex = reader.ReadInt32();
                // A provisional end index one past the first. Version 2 streams overwrite it
                // below.
                this.Layout.EndIndex = this.Layout.FirstIndex + 1;
                this.Layout.ItemIndex = reader.ReadInt32();
                this.Layout.PartIndex = reader.ReadInt32();
                this.Layout.SectionIndex = reader.ReadInt32();
                // Lengths are divided by LengthScale, which is 3.280839895013123 on this path
                // because it runs only below version 6.
                this.Layout.LinkSpacing = reader.ReadDouble() / LengthScale;
                this.Layout.LinkGap = reader.ReadDouble() / LengthScale;
                this.Layout.Offset = reader.ReadDouble() / LengthScale;
                this.Layout.EdgeOffset = reader.ReadDouble() / LengthScale;
                this.Layout.ClearDistance = reader.ReadDouble() / LengthScale;
            }
            if (base.VersionLoaded >= 2L)
            {
                // An int is read and discarded to keep the stream aligned.
                reader.ReadInt32();
                this.Layout.EndIndex = reader.ReadInt32();
                this.Layout.PrimaryName = reader.ReadString();
                this.Layout.SecondaryName = reader.ReadString();
                this.Layout.SectionName = reader.ReadString();
                this.Parameters.MainBarGroup = reader.ReadString();
                this.Parameters.MainSectionName = reader.ReadString();
                this.Parameters.LinkName = reader.ReadString();
                this.Parameters.SecondarySectionName = reader.ReadString();
                this.Parameters.TertiaryGroup = reader.ReadString();
                this.Parameters.QuaternaryGroup = reader.ReadString();
            }
            if (base.VersionLoaded >= 3L)
            {
                this.Label = reader.ReadString();
            }
            // Remap for streams before version 4. A non-zero PartIndex moves up by one, so 1
            // becomes 2 while 0 stays 0. Type 2 becomes 7 before type 1 becomes 2, so an original
            // 1 ends as 2 and an original 2 ends as 7. Swapping the two checks would turn both
            // into 7.
            if (base.VersionLoaded < 4L)
            {
                if (this.Layout.PartIndex != 0)
                {
                    this.Layout.PartIndex++;
                }
                if (this.Section.SectType == 2)
                {
                    this.Section.SectType = 7;
                }
                if (this.Section.SectType == 1)
                {
                    this.Section.SectType = 2;
                }
            }
            // Indices are appended to Items, after any already there.
            if (base.VersionLoaded >= 5L)
            {
                int indexCount = reader.ReadInt32();
                for (int j = 0; j < indexCount; j++)
                {
                    int index = reader.ReadInt32();
                    this.Items.AddIndex(index);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the flags and the three state objects to their ResetState values. Label,
        /// Section, Identity, Items, DefaultCover and LoadCount are kept.
        /// </summary>
        public void Reset()
        {
            this.DefaultsApplied = false;
            this.HasExtendedFlag = false;
            this.Geometry.ResetState();
            this.Parameters.ResetState();
            this.Layout.ResetState();
        }

        /// <summary>
        /// Linear scan that compares each item's ToString with ordinal ==. It returns the first
        /// match, or -1 when nothing matches or the list is empty.
        /// </summary>
        public int FindComboIndex(string text, ComboBox comboBox)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (text == comboBox.Items[i].ToString())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Looks for a placement whose material name equals workUnits. For each i it fetches
        /// GetSection(sectionName, i), which returns the named section whenever that name exists,
        /// so only an unknown name makes the scan step through the sections. On the first match at
        /// j, element becomes GetElement(section, elementName, j), which prefers elementName and
        /// uses j only as a fallback. Without a match, section holds the last section fetched and
        /// element is untouched. With no sections both refs are untouched.
        /// </summary>
        public bool FindSectionAndElement(ref LayerGroup section, string sectionName, ref BarPlacement element, string elementName, string workUnits)
        {
            for (int i = 0; i < this.Items.SectionCount(); i++)
            {
                section = this.GetSection(sectionName, i);
                for (int j = 0; j < section.PlacementCount(); j++)
                {
                    if (section.GetPlacement(j).GetMaterial().GetName() == workUnits)
                    {
                        element = this.GetElement(section, elementName, j);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Resolves by name first, then defaultIndex, then 0. Example: with three sections and an
        /// unknown name, defaultIndex 5 falls back to 0 while defaultIndex 2 is kept. With no
        /// sections, GetSectionAt hands back a new LayerGroup instead of failing.
        /// </summary>
        public LayerGroup GetSection(string name, int defaultIndex)
        {
            int found = this.FindSectionIndex(name);
            defaultIndex = (-1 == found) ? defaultIndex : found;
            if ((defaultIndex >= this.Items.SectionCount()) || (defaultIndex < 0))
            {
                defaultIndex = 0;
            }
            return this.Items.GetSectionAt(defaultIndex);
        }

        /// <summary>
        /// Applies the same name, then index, then 0 rule within one section. A null section gives
        /// null.
        /// </summary>
        public BarPlacement GetElement(LayerGroup section, string name, int defaultIndex)
        {
            int index = -1;
            if (section != null)
            {
                for (int i = 0; i < section.PlacementCount(); i++)
                {
                    if (section.GetPlacement(i).GetMaterial().GetName() == name)
                    {
                        index = i;
                        break;
                    }
                }
                index = (-1 == index) ? defaultIndex : index;
                if ((index >= section.PlacementCount()) || (index < 0))
                {
                    index = 0;
                }
                return section.GetPlacement(index);
            }
            return null;
        }

        /// <summary>
        /// Same rule as GetSection, applied to bar items. With no items, GetAngleItem returns a new
        /// BarItem from GetAngleAt.
        /// </summary>
        public BarItem GetAngleItem(string name, int defaultIndex)
        {
            int found = this.FindAngleIndex(name);
            defaultIndex = (-1 == found) ? defaultIndex : found;
            if ((defaultIndex >= this.Items.AngleCount()) || (defaultIndex < 0))
            {
                defaultIndex = 0;
            }
            return this.Items.GetAngleAt(defaultIndex);
        }

        /// <summary>
        /// Unlike GetAngleItem, a negative default does not fall back to 0 directly. It falls back
        /// to a candidate found by scanning the angles.
        /// </summary>
        public BarItem GetClosestAngleItem(string name, int defaultIndex)
        {
            int index = -1;
            double halfPi = 1.5707963267948966;
            double pi = 3.141592653589793;
            double threeQuarterPi = 2.3561944960828307;
            // The candidate is the first item with a non-zero angle. It is replaced by the first
            // item within 1E-05 of 3π/4, which also ends the scan. Example: angles 0, π/2, 3π/4
            // give candidate 1 after the second item and 2 at the third.
            for (int i = 0; i < this.Items.AngleCount(); i++)
            {
                double angle = this.Items.GetAngleAt(i).GetAngle();
                if ((index == -1) && (angle != 0.0))
                {
                    index = i;
                }
                if (((halfPi < angle) && (angle < pi)) || ((Math.Abs((double) (halfPi - angle)) < 1E-05) || (Math.Abs((double) (pi - angle)) < 1E-05)))
                {
                    if (Math.Abs((double) (threeQuarterPi - angle)) < 1E-05)
                    {
                        index = i;
                        break;
                    }
                }
            }
            // A name match wins, then a non-negative defaultIndex, then the scanned candidate,
            // then 0. An index at or beyond the count is not clamped here, and GetAngleAt then
            // returns a new BarItem. LayoutParams starts FirstIndex and TopIndex at -1, so a fresh
            // layout takes the candidate.
            int found = this.FindAngleIndex(name);
            defaultIndex = (-1 == found) ? defaultIndex : found;
            if (defaultIndex < 0)
            {
                defaultIndex = index;
            }
            if (defaultIndex < 0)
            {
                defaultIndex = 0;
            }
            return this.Items.GetAngleAt(defaultIndex);
        }

        /// <summary>
        /// Same lookup order, but an index outside the element list yields null instead of falling
        /// back to 0.
        /// </summary>
        public CoverData GetReferenceElement(string name, int defaultIndex)
        {
            int found = this.FindElementIndex(name);
            defaultIndex = (-1 == found) ? defaultIndex : found;
            if ((defaultIndex >= this.Items.ElementCount()) || (defaultIndex < 0))
            {
                return null;
            }
            return this.Items.GetElementAt(defaultIndex);
        }

        /// <summary>
        /// The first exact name match wins, so with duplicate names the later entries cannot be
        /// reached by name.
        /// </summary>
        public int FindSectionIndex(string name)
        {
            for (int i = 0; i < this.Items.SectionCount(); i++)
            {
                LayerGroup section = this.Items.GetSectionAt(i);
                if (name == section.GetName())
                {
                    return i;
                }
            }
            return -1;
        }

        public int FindAngleIndex(string name)
        {
            for (int i = 0; i < this.Items.AngleCount(); i++)
            {
                BarItem item = this.Items.GetAngleAt(i);
                if (name == item.GetName())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same first-match scan over the cover elements. It returns -1 when nothing matches.
        /// </summary>
        public int FindElementIndex(string name)
        {
            for (int i = 0; i < this.Items.ElementCount(); i++)
            {
                CoverData element = this.Items.GetElementAt(i);
                if (name == element.GetName())
                {
                    return i;
                }
            }
            return -1;
        }

        public bool IsCustomized()
        {
            return this.isCustomized;
        }

        public void SetCustomized(bool value)
        {
            this.isCustomized = value;
        }

        /// <summary>
        /// Rebuilds the combo from the covers whose Distance lies within the combo's range.
        /// RangeMin and RangeMax are first converted with Units.Base, so they are compared in the
        /// same base units as Distance. Returns true only if an entry matching CurrCover was
        /// selected. With a null combo or list it returns false and leaves the combo unchanged. An
        /// empty list just clears it.
        /// </summary>
        public bool FillCoverCombo(REXComboBox ComboBox, ReadOnlyCollection<CoverData> Cover, CoverData CurrCover)
        {
            bool flag = false;
            if ((Cover != null) && (ComboBox != null))
            {
                ComboBox.Items.Clear();
                if (Cover.Count > 0)
                {
                    int itemIndex = -1;
                    double rangeMin = base.ThisExtension.Units.Base(ComboBox.RangeMin, REXUnits.EnumUnits.Dimensions_SectionDim);
                    double rangeMax = base.ThisExtension.Units.Base(ComboBox.RangeMax, REXUnits.EnumUnits.Dimensions_SectionDim);
                    for (int i = 0; i < Cover.Count; i++)
                    {
                        if ((Cover[i].Distance >= rangeMin) && (Cover[i].Distance <= rangeMax))
                        {
                            string str = base.ThisExtension.Units.DisplayTextFromBase(Cover[i].Distance, REXUnits.EnumUnits.Dimensions_CoverChar, 1, true);
                            ComboBox.Items.Add(Cover[i].GetName() + " <" + str + ">");
                            // itemIndex counts only added entries, so it equals the combo position
                            // even when earlier covers were filtered out. For example, if cover 0
                            // is out of range, cover 1 lands at position 0.
                            itemIndex++;
                            // Distance is compared exactly, with no tolerance. If several covers
                            // match, the last one stays selected.
                            if ((CurrCover != null) && ((CurrCover.Distance == Cover[i].Distance) && (CurrCover.GetName() == Cover[i].GetName())))
                            {
                                ComboBox.SelectedIndex = itemIndex;
                                flag = true;
                            }
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Plain data record with no behavior.
        /// </summary>
        public class ComponentEntry
        {
            public string Name;
            public string Description;
            public string Tag;
            public string Category;
            public int Order;
            public double Weight;
            public double Length;
        }

        /// <summary>
        /// Wraps a list that starts empty. OnSave does not write it.
        /// </summary>
        public class EntryCollection
        {
            public List<ComponentEntry> Entries = new List<ComponentEntry>();
        }

        /// <summary>
        /// Placement settings for bars and links. The numeric and name fields are persisted. The
        /// object fields (SectionItem, the four bars, SelectedElement, Reference) are rebuilt by
        /// Refresh. The parameterless constructor leaves owner null: Refresh and the height-based
        /// limits tolerate that, but the cover-based limits and OnDataChanged need an owner.
        /// </summary>
        public class LayoutParams : IRebarState
        {
            /// <summary>
            /// Tolerance used by == when comparing double fields.
            /// </summary>
            private const double Tolerance = 1E-05;
            public int FirstIndex;
            public int EndIndex;
            public int TopIndex;
            public int BottomIndex;
            public int ItemIndex;
            public int SubIndex;
            public int PartIndex;
            public int SectionIndex;
            /// <summary>
            /// Accepted values are 1 to 4, and Refresh resets any other value to 1. Mode 3 switches
            /// which bar fields the Active accessors use.
            /// </summary>
            public int PositionMode;
            /// <summary>
            /// Accepted values are 1 to 3, and Refresh resets any other value to 1.
            /// </summary>
            public int AnchorMode;
            public LayerGroup SectionItem;
            public BarItem PrimaryBar;
            public BarItem SecondaryBar;
            public BarItem TertiaryBar;
            public BarItem QuaternaryBar;
            public BarPlacement SelectedElement;
            public double LinkSpacing;
            public double LinkGap;
            public double Offset;
            public double ClearDistance;
            public double EdgeOffset;
            public string PrimaryName;
            public string SecondaryName;
            public string TopName;
            public string BottomName;
            public string SectionName;
            public string ElementName;
            public bool ShowLabels;
            public bool IsRotated;
            public CoverData Reference;
            public int ReferenceIndex;
            public string ReferenceName;
            private RebarColumnData owner;

            public LayoutParams()
            {
                this.ResetState();
                this.owner = null;
            }

            public LayoutParams(RebarColumnData Data)
            {
                this.ResetState();
                this.owner = Data;
            }

            /// <summary>
            /// FirstIndex and TopIndex start at -1, so Refresh resolves PrimaryBar and TertiaryBar
            /// through the scanned candidate in GetClosestAngleItem. Lengths start at 0, which
            /// Refresh replaces with defaults whenever 0 lies outside an allowed range.
            /// </summary>
            public void ResetState()
            {
                this.FirstIndex = -1;
                this.EndIndex = 0;
                this.TopIndex = -1;
                this.BottomIndex = 0;
                this.ItemIndex = 0;
                this.SubIndex = 0;
                this.PartIndex = 0;
                this.SectionIndex = 0;
                this.PrimaryName = "";
                this.SecondaryName = "";
                this.TopName = "";
                this.BottomName = "";
                this.SectionName = "";
                this.ElementName = "";
                this.SectionItem = null;
                this.PrimaryBar = null;
                this.SecondaryBar = null;
                this.TertiaryBar = null;
                this.QuaternaryBar = null;
                this.SelectedElement = null;
                this.PositionMode = 1;
                this.AnchorMode = 1;
                this.LinkSpacing = 0.0;
                this.LinkGap = 0.0;
                this.Offset = 0.0;
                this.ClearDistance = 0.0;
                this.EdgeOffset = 0.0;
                this.ShowLabels = true;
                this.IsRotated = false;
                this.Reference = null;
                this.ReferenceIndex = 0;
                this.ReferenceName = "";
            }

            /// <summary>
            /// Refresh runs first so every object field is resolved. For the RobotBIM interface,
            /// SectionItem and SelectedElement are then picked again by the placement material name
            /// matching WorkUnits. This needs an owner.
            /// </summary>
            public void OnDataChanged(REXInterfaceType InterfaceType, REXUnitsSystemType UnitsSystem, string WorkUnits)
            {
                this.Refresh();
                if (InterfaceType == REXInterfaceType.RobotBIM)
                {
                    this.owner.FindSectionAndElement(ref this.SectionItem, this.SectionName, ref this.SelectedElement, this.ElementName, WorkUnits);
                }
            }

            /// <summary>
            /// Each length is kept if it lies inside its [min, max] range and otherwise replaced by
            /// a default. The replacement is not checked against the range again. With no owner
            /// nothing changes.
            /// </summary>
            public void Refresh()
            {
                if (this.owner != null)
                {
                    double minSide;
                    double width = this.owner.Section.Width;
                    double depth = this.owner.Section.Depth;
                    double height = this.owner.Section.Height;
                    if (width <= depth)
                    {
                        minSide = width;
                    }
                    else
                    {
                        minSide = depth;
                    }
                    // ClearDistance is bounded by MinCover and MaxOffset, that is from
                    // DefaultCover to half the smaller of Width and Depth. Example: Width 0.4,
                    // Depth 0.6 and cover 0.01 give [0.01, 0.2], and an out-of-range value becomes
                    // 0.02.
                    if ((this.ClearDistance < this.MinCover()) || (this.ClearDistance > this.MaxOffset()))
                    {
                        this.ClearDistance = this.owner.DefaultCover * 2.0;
                    }
                    // EdgeOffset is bounded by MinClearDistance and MaxClearDistance, that is from
                    // DefaultCover to Height minus twice the cover. Its fallback is a quarter of
                    // the smaller side, 0.1 in the example.
                    if ((this.EdgeOffset < this.MinClearDistance()) || (this.EdgeOffset > this.MaxClearDistance()))
                    {
                        this.EdgeOffset = minSide / 4.0;
                    }
                    // Offset must lie between 10% and 90% of Height, and its fallback is a third.
                    // For Height 3.0 the range is [0.3, 2.7] and the fallback is 1.0.
                    if ((this.Offset < this.MinEdgeOffset()) || (this.Offset > this.MaxEdgeOffset()))
                    {
                        this.Offset = height / 3.0;
                    }
                    // LinkSpacing is allowed from twice the cover to Height minus twice the cover.
                    // Its fallback is Height/20, which is 0.15 for Height 3.0.
                    if ((this.LinkSpacing < this.MinSpacing()) || (this.LinkSpacing > this.MaxSpacing()))
                    {
                        this.LinkSpacing = height / 20.0;
                    }
                    // This runs after Offset is settled because its fallback uses Offset: (3.0 -
                    // 1.0) / 20 = 0.1 in the example.
                    if ((this.LinkGap < this.MinLinkGap()) || (this.LinkGap > this.MaxLinkGap()))
                    {
                        this.LinkGap = (height - this.Offset) / 20.0;
                    }
                    if ((((this.PositionMode != 1) && (this.PositionMode != 2)) && ((this.PositionMode != 4) && (this.PositionMode != 3))))
                    {
                        this.PositionMode = 1;
                    }
                    if ((((this.AnchorMode != 3) && (this.AnchorMode != 2)) && (this.AnchorMode != 1)))
                    {
                        this.AnchorMode = 1;
                    }
                    // Turns stored names into objects. Each lookup tries the name first and uses
                    // the paired index field as a fallback.
                    this.SectionItem = this.owner.GetSection(this.SectionName, this.ItemIndex);
                    this.SelectedElement = this.owner.GetElement(this.SectionItem, this.ElementName, this.SubIndex);
                    this.PrimaryBar = this.owner.GetClosestAngleItem(this.PrimaryName, this.FirstIndex);
                    this.SecondaryBar = this.owner.GetAngleItem(this.SecondaryName, this.EndIndex);
                    this.TertiaryBar = this.owner.GetClosestAngleItem(this.TopName, this.TopIndex);
                    this.QuaternaryBar = this.owner.GetAngleItem(this.BottomName, this.BottomIndex);
                    // Reference is looked up only when it is empty, so an existing Reference
                    // survives Refresh even if ReferenceName or ReferenceIndex has changed.
                    if (this.Reference == null)
                    {
                        this.Reference = this.owner.GetReferenceElement(this.ReferenceName, this.ReferenceIndex);
                    }
                }
            }

            /// <summary>
            /// Writes the core fields in exactly the order ReadCore reads them. The top and bottom
            /// fields, ShowLabels, IsRotated and the reference fields belong to SaveWithVersion.
            /// </summary>
            public void SaveBase(BinaryWriter writer)
            {
                writer.Write(this.FirstIndex);
                writer.Write(this.EndIndex);
                writer.Write(this.ItemIndex);
                writer.Write(this.SubIndex);
                writer.Write(this.PartIndex);
                writer.Write(this.SectionIndex);
                writer.Write(this.PrimaryName);
                writer.Write(this.SecondaryName);
                writer.Write(this.SectionName);
                writer.Write(this.ElementName);
                writer.Write(this.PositionMode);
                writer.Write(this.AnchorMode);
                writer.Write(this.LinkSpacing);
                writer.Write(this.LinkGap);
                writer.Write(this.Offset);
                writer.Write(this.ClearDistance);
                writer.Write(this.EdgeOffset);
            }

            /// <summary>
            /// The extra block is written only for versions above 7, which matches LoadWithVersion.
            /// </summary>
            public void SaveWithVersion(BinaryWriter writer, double version)
            {
                this.SaveBase(writer);
                if (version > 7.0)
                {
                    writer.Write(this.ShowLabels);
                    writer.Write(this.IsRotated);
                    writer.Write(this.TopIndex);
                    writer.Write(this.BottomIndex);
                    writer.Write(this.TopName);
                    writer.Write(this.BottomName);
                    writer.Write(this.ReferenceIndex);
                    writer.Write(this.ReferenceName);
                }
            }

            /// <summary>
            /// Lengths are multiplied by LengthScale. That factor is 1 whenever OnLoad calls this
            /// method, because that path requires version 6 or later.
            /// </summary>
            public void ReadCore(BinaryReader reader)
            {
                this.FirstIndex = reader.ReadInt32();
                this.EndIndex = reader.ReadInt32();
                this.ItemIndex = reader.ReadInt32();
                this.SubIndex = reader.ReadInt32();
                this.PartIndex = reader.ReadInt32();
                this.SectionIndex = reader.ReadInt32();
                this.PrimaryName = reader.ReadString();
                this.SecondaryName = reader.ReadString();
                this.SectionName = reader.ReadString();
                this.ElementName = reader.ReadString();
                this.PositionMode = reader.ReadInt32();
                this.AnchorMode = reader.ReadInt32();
                this.LinkSpacing = reader.ReadDouble() * RebarColumnData.LengthScale;
                this.LinkGap = reader.ReadDouble() * RebarColumnData.LengthScale;
                this.Offset = reader.ReadDouble() * RebarColumnData.LengthScale;
                this.ClearDistance = reader.ReadDouble() * RebarColumnData.LengthScale;
                this.EdgeOffset = reader.ReadDouble() * RebarColumnData.LengthScale;
            }

            /// <summary>
            /// Streams of version 7 or below carry no extra block. ShowLabels and IsRotated become
            /// false, while the top and bottom indices and names and the reference fields keep
            /// their current values.
            /// </summary>
            public void LoadWithVersion(BinaryReader reader, double version)
            {
                this.ReadCore(reader);
                if (version > 7.0)
                {
                    this.ShowLabels = reader.ReadBoolean();
                    this.IsRotated = reader.ReadBoolean();
                    this.TopIndex = reader.ReadInt32();
                    this.BottomIndex = reader.ReadInt32();
                    this.TopName = reader.ReadString();
                    this.BottomName = reader.ReadString();
                    this.ReferenceIndex = reader.ReadInt32();
                    this.ReferenceName = reader.ReadString();
                }
                else
                {
                    this.ShowLabels = false;
                    this.IsRotated = false;
                }
            }

            /// <summary>
            /// Reads owner.DefaultCover without a null check, as do MinSpacing, MinLinkGap and
            /// MinClearDistance.
            /// </summary>
            public double MinCover()
            {
                return this.owner.DefaultCover;
            }

            public double MinSpacing()
            {
                return (this.owner.DefaultCover * 2.0);
            }

            public double MinLinkGap()
            {
                return (this.owner.DefaultCover * 2.0);
            }

            /// <summary>
            /// Returns 0 without an owner, as do the other height-based limits.
            /// </summary>
            public double MinEdgeOffset()
            {
                double result = 0.0;
                if (this.owner != null)
                {
                    double height = this.owner.Section.Height;
                    result = height * 0.1;
                }
                return result;
            }

            public double MinClearDistance()
            {
                return this.owner.DefaultCover;
            }

            /// <summary>
            /// Half the smaller of Width and Depth. It serves as the upper bound for ClearDistance.
            /// </summary>
            public double MaxOffset()
            {
                double result = 0.0;
                if (this.owner != null)
                {
                    double minSide;
                    double width = this.owner.Section.Width;
                    double depth = this.owner.Section.Depth;
                    if (width <= depth)
                    {
                        minSide = width;
                    }
                    else
                    {
                        minSide = depth;
                    }
                    result = minSide / 2.0;
                }
                return result;
            }

            /// <summary>
            /// Height minus twice the cover. This can be negative for a very low section: Height
            /// 0.01 with cover 0.01 gives -0.01, and then no LinkSpacing passes the range check in
            /// Refresh.
            /// </summary>
            public double MaxSpacing()
            {
                double result = 0.0;
                if (this.owner != null)
                {
                    double height = this.owner.Section.Height;
                    result = height - (2.0 * this.owner.DefaultCover);
                }
                return result;
            }

            public double MaxLinkGap()
            {
                return this.MaxSpacing();
            }

            public double MaxEdgeOffset()
            {
                double result = 0.0;
                if (this.owner != null)
                {
                    double height = this.owner.Section.Height;
                    result = height * 0.9;
                }
                return result;
            }

            public double MaxClearDistance()
            {
                double result = 0.0;
                if (this.owner != null)
                {
                    result = this.owner.Section.Height - (2.0 * this.owner.DefaultCover);
                }
                return result;
            }

            /// <summary>
            /// Mode 3 uses SecondaryBar as the active primary bar, and every other mode uses
            /// PrimaryBar. The setter below follows the same switch, so a value set in one mode is
            /// not seen after the mode changes.
            /// </summary>
            public BarItem ActivePrimaryBar()
            {
                if (this.PositionMode == 3)
                {
                    return this.SecondaryBar;
                }
                return this.PrimaryBar;
            }

            public void SetActivePrimaryBar(BarItem Value)
            {
                if (this.PositionMode == 3)
                {
                    this.SecondaryBar = Value;
                }
                else
                {
                    this.PrimaryBar = Value;
                }
            }

            /// <summary>
            /// Mode 3 uses QuaternaryBar and every other mode uses TertiaryBar, mirrored by the
            /// setter below.
            /// </summary>
            public BarItem ActiveSecondaryBar()
            {
                if (this.PositionMode == 3)
                {
                    return this.QuaternaryBar;
                }
                return this.TertiaryBar;
            }

            public void SetActiveSecondaryBar(BarItem Value)
            {
                if (this.PositionMode == 3)
                {
                    this.QuaternaryBar = Value;
                }
                else
                {
                    this.TertiaryBar = Value;
                }
            }

            /// <summary>
            /// Compares the persisted settings, with a 1E-05 tolerance on lengths. Two nulls are
            /// equal and a single null is unequal. SubIndex, ElementName, PositionMode, AnchorMode
            /// and the object fields are not compared, so a reload that differs only in them passes
            /// the check in OnLoad.
            /// </summary>
            public static bool operator ==(RebarColumnData.LayoutParams Left, RebarColumnData.LayoutParams Right)
            {
                if (((object)Left != null) && ((object)Right != null))
                {
                    if (Left.SectionIndex != Right.SectionIndex)
                    {
                        return false;
                    }
                    if (Left.FirstIndex != Right.FirstIndex)
                    {
                        return false;
                    }
                    if (Left.EndIndex != Right.EndIndex)
                    {
                        return false;
                    }
                    if (Left.ItemIndex != Right.ItemIndex)
                    {
                        return false;
                    }
                    if (Left.PartIndex != Right.PartIndex)
                    {
                        return false;
                    }
                    if (Left.PrimaryName != Right.PrimaryName)
                    {
                        return false;
                    }
                    if (Left.SecondaryName != Right.SecondaryName)
                    {
                        return false;
                    }
                    if (Left.SectionName != Right.SectionName)
                    {
                        return false;
                    }
                    if (Math.Abs((double) (Left.ClearDistance - Right.ClearDistance)) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs((double) (Left.LinkSpacing - Right.LinkSpacing)) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs((double) (Left.LinkGap - Right.LinkGap)) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs((double) (Left.EdgeOffset - Right.EdgeOffset)) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs((double) (Left.Offset - Right.Offset)) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs((double) (Left.Offset - Right.Offset)) > Tolerance)
                    {
                        return false;
                    }
                    // Fields from the extra block are compared only when the static FileVersion
                    // shows the loaded stream had them.
                    if (RebarColumnData.FileVersion > 7.0)
                    {
                        if (Left.ShowLabels != Right.ShowLabels)
                        {
                            return false;
                        }
                        if (Left.IsRotated != Right.IsRotated)
                        {
                            return false;
                        }
                        if (Left.TopIndex != Right.TopIndex)
                        {
                            return false;
                        }
                        if (Left.BottomIndex != Right.BottomIndex)
                        {
                            return false;
                        }
                        if (Left.TopName != Right.TopName)
                        {
                            return false;
                        }
                        if (Left.BottomName != Right.BottomName)
                        {
                            return false;
                        }
                    }
                    // Reference fields are read from streams above version 7 but compared only
                    // from version 10 on, so for versions 8 and 9 they never cause a mismatch.
                    if (RebarColumnData.FileVersion >= 10.0)
                    {
                        if (Left.ReferenceIndex != Right.ReferenceIndex)
                        {
                            return false;
                        }
                        if (Left.ReferenceName != Right.ReferenceName)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // Reached only when at least one side is null. If both are null, control falls
                    // through to true.
                    if (((object)Left != null) && ((object)Right == null))
                    {
                        return false;
                    }
                    if (((object)Right != null) && ((object)Left == null))
                    {
                        return false;
                    }
                }
                return true;
            }

            public static bool operator !=(RebarColumnData.LayoutParams Left, RebarColumnData.LayoutParams Right)
            {
                return !(Left == Right);
            }
        }

        /// <summary>
        /// Holds four lists: sections, bar items (named angles here), cover elements and plain
        /// integer indices. Only the indices and IsExtended are persisted, through SaveIndices and
        /// LoadIndices. Out-of-range getters return a new default object, or 0 for indices, instead
        /// of throwing. The lookup helpers on RebarColumnData pass those objects on when lists are
        /// empty.
        /// </summary>
        public class ItemCollection
        {
            public bool IsExtended;
            private List<LayerGroup> sections;
            private List<BarItem> angles;
            private List<CoverData> elements;
            /// <summary>
            /// The initializer's list is replaced straight away by ResetLists in the constructor.
            /// </summary>
            private List<int> indices = new List<int>();

            public ItemCollection()
            {
                this.ResetLists();
            }

            /// <summary>
            /// Replaces the lists with new ones instead of clearing them, so ReadOnlyCollection
            /// views taken earlier keep showing the old lists. It is virtual and called from the
            /// base constructor, so a derived override runs before the derived constructor body.
            /// </summary>
            public virtual void ResetLists()
            {
                this.sections = new List<LayerGroup>();
                this.angles = new List<BarItem>();
                this.elements = new List<CoverData>();
                this.indices = new List<int>();
                this.IsExtended = false;
            }

            /// <summary>
            /// Always writes the count, then each index, then IsExtended.
            /// </summary>
            public void SaveIndices(BinaryWriter writer)
            {
                writer.Write(this.indices.Count);
                for (int i = 0; i < this.indices.Count; i++)
                {
                    writer.Write(this.indices[i]);
                }
                writer.Write(this.IsExtended);
            }

            /// <summary>
            /// Appends to the current list. IsExtended is read only when the static FileVersion is
            /// 7 or more; for older streams it keeps its value.
            /// </summary>
            public void LoadIndices(BinaryReader reader)
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    this.indices.Add(reader.ReadInt32());
                }
                if (RebarColumnData.FileVersion >= 7.0)
                {
                    this.IsExtended = reader.ReadBoolean();
                }
            }

            public void AddSection(LayerGroup section)
            {
                this.sections.Add(section);
            }

            public void AddAngle(BarItem item)
            {
                this.angles.Add(item);
            }

            public void AddElement(CoverData element)
            {
                this.elements.Add(element);
            }

            public void AddIndex(int index)
            {
                this.indices.Add(index);
            }

            public void ClearSections()
            {
                this.sections.Clear();
            }

            public void ClearAngles()
            {
                this.angles.Clear();
            }

            public void ClearElements()
            {
                this.elements.Clear();
            }

            public void ClearIndices()
            {
                this.indices.Clear();
            }

            /// <summary>
            /// A read-only wrapper over the live list, so later Add or Clear calls show through it
            /// until ResetLists swaps the list.
            /// </summary>
            public ReadOnlyCollection<LayerGroup> Sections()
            {
                return new ReadOnlyCollection<LayerGroup>(this.sections);
            }

            public ReadOnlyCollection<BarItem> Angles()
            {
                return new ReadOnlyCollection<BarItem>(this.angles);
            }

            /// <summary>
            /// Keeps items whose angle is strictly between π/2 and π or within 1E-05 of either end.
            /// Example: angles 0, π/2, 2.0 and 3.5 keep π/2 and 2.0. If none qualify, all items are
            /// returned instead of an empty list.
            /// </summary>
            public ReadOnlyCollection<BarItem> UpperAngles()
            {
                List<BarItem> items = new List<BarItem>();
                double halfPi = 1.5707963267948966;
                double pi = 3.141592653589793;
                foreach (BarItem item in this.angles)
                {
                    double angle = item.GetAngle();
                    if (((halfPi < angle) && (angle < pi)) || ((Math.Abs((double) (halfPi - angle)) < 1E-05) || (Math.Abs((double) (pi - angle)) < 1E-05)))
                    {
                        items.Add(item);
                    }
                }
                if (items.Count != 0)
                {
                    return new ReadOnlyCollection<BarItem>(items);
                }
                return this.Angles();
            }

            public ReadOnlyCollection<CoverData> Elements()
            {
                return new ReadOnlyCollection<CoverData>(this.elements);
            }

            /// <summary>
            /// An out-of-range index returns a new LayerGroup that is not stored in the list, so
            /// changes made to it are not kept.
            /// </summary>
            public LayerGroup GetSectionAt(int index)
            {
                if ((index >= 0) && (index < this.sections.Count))
                {
                    return this.sections[index];
                }
                return new LayerGroup();
            }

            /// <summary>
            /// Uses LayerGroup's == on each entry and returns the first matching position, or -1.
            /// </summary>
            public int IndexOfSection(LayerGroup section)
            {
                for (int i = 0; i < this.sections.Count; i++)
                {
                    if (this.sections[i] == section)
                    {
                        return i;
                    }
                }
                return -1;
            }

            public BarItem GetAngleAt(int index)
            {
                if ((index >= 0) && (index < this.angles.Count))
                {
                    return this.angles[index];
                }
                return new BarItem();
            }

            public int IndexOfAngle(BarItem item)
            {
                for (int i = 0; i < this.angles.Count; i++)
                {
                    if (this.angles[i] == item)
                    {
                        return i;
                    }
                }
                return -1;
            }

            public CoverData GetElementAt(int index)
            {
                if ((index >= 0) && (index < this.elements.Count))
                {
                    return this.elements[index];
                }
                return new CoverData();
            }

            public int IndexOfElement(CoverData element)
            {
                for (int i = 0; i < this.elements.Count; i++)
                {
                    if (this.elements[i] == element)
                    {
                        return i;
                    }
                }
                return -1;
            }

            /// <summary>
            /// Returns 0 for an out-of-range position, which cannot be told apart from a stored 0.
            /// </summary>
            public int GetIndexAt(int index)
            {
                if ((index >= 0) && (index < this.indices.Count))
                {
                    return this.indices[index];
                }
                return 0;
            }

            public int SectionCount()
            {
                return this.sections.Count;
            }

            public int AngleCount()
            {
                return this.angles.Count;
            }

            public int ElementCount()
            {
                return this.elements.Count;
            }

            public int IndexCount()
            {
                return this.indices.Count;
            }
        }

        /// <summary>
        /// CopyFrom fills new lists with the same item objects as the source. The lists are
        /// independent, but the items are shared.
        /// </summary>
        public class ItemCollectionCopy : ItemCollection
        {
            /// <summary>
            /// The base constructor has already run ResetLists; this second call just creates fresh
            /// empty lists again.
            /// </summary>
            public ItemCollectionCopy()
            {
                this.ResetLists();
            }

            public override void ResetLists()
            {
                base.ResetLists();
            }

            /// <summary>
            /// ResetLists runs first, so any earlier content is dropped instead of merged.
            /// </summary>
            public void CopyFrom(ItemCollection source)
            {
                this.ResetLists();
                for (int i = 0; i < source.IndexCount(); i++)
                {
                    this.AddIndex(source.GetIndexAt(i));
                }
                for (int j = 0; j < source.SectionCount(); j++)
                {
                    this.AddSection(source.GetSectionAt(j));
                }
                for (int k = 0; k < source.AngleCount(); k++)
                {
                    this.AddAngle(source.GetAngleAt(k));
                }
                for (int n = 0; n < source.ElementCount(); n++)
                {
                    this.AddElement(source.GetElementAt(n));
                }
                this.IsExtended = source.IsExtended;
            }
        }

        /// <summary>
        /// Holds no data: every member is empty, and == treats any two non-null instances as equal.
        /// It therefore saves nothing, loads nothing and never blocks a reload.
        /// </summary>
        public class GeometryState : IRebarState
        {
            private const double Tolerance = 1E-05;
            private RebarColumnData owner;

            public GeometryState()
            {
                this.ResetState();
                this.owner = null;
            }

            public GeometryState(RebarColumnData Data)
            {
                this.ResetState();
                this.owner = Data;
            }

            public void ResetState()
            {
            }

            public void Refresh()
            {
            }

            public void SaveBase(BinaryWriter writer)
            {
            }

            public void ReadCore(BinaryReader reader)
            {
            }

            /// <summary>
            /// Both null or both non-null give true; only a single null gives false.
            /// </summary>
            public static bool operator ==(RebarColumnData.GeometryState Left, RebarColumnData.GeometryState Right)
            {
                if (((object)Left != null) && ((object)Right == null))
                {
                    return false;
                }
                if (((object)Right != null) && ((object)Left == null))
                {
                    return false;
                }
                return true;
            }

            public static bool operator !=(RebarColumnData.GeometryState Left, RebarColumnData.GeometryState Right)
            {
                return !(Left == Right);
            }
        }

        /// <summary>
        /// Holds bar choices and sizing limits, stored as indices and names, with the object fields
        /// rebuilt by Refresh. Refresh, OnDataChanged, HalfHeight, HalfHeightLimit and SectionCover
        /// read owner without a null check. They therefore need an instance built with the owner
        /// constructor.
        /// </summary>
        public class ReinforcementParams : IRebarState
        {
            private const double Tolerance = 1E-05;
            public int MainBarIndex;
            public int MainBarCount;
            public int LinkBarIndex;
            public int LinkBarCount;
            public int SecondaryIndex;
            public int SecondaryCount;
            public int TertiaryIndex;
            public int TertiaryCount;
            public int Pattern;
            public string MainBarGroup;
            public string MainSectionName;
            public string MainElementName;
            public string LinkName;
            public string SecondarySectionName;
            public string SecondaryElementName;
            public string TertiaryGroup;
            public string QuaternaryGroup;
            public BarPlacement MainElement;
            public BarPlacement SecondaryElement;
            public LayerGroup MainSection;
            public LayerGroup SecondarySection;
            public BarItem MainBar;
            public BarItem LinkBar;
            public BarItem SecondaryBar;
            public BarItem TertiaryBar;
            /// <summary>
            /// Accepted values are 1 to 4, and Refresh resets any other value to 2.
            /// </summary>
            public int ConfigMode;
            public double MinMainDiameter;
            public double MinLinkDiameter;
            public double MinSpacing;
            public double MinLength;
            public double TopOffset;
            public double BarOffset;
            public double LinkDepth;
            private RebarColumnData owner;
            public ReinforcementParams()
            {
                this.ResetState();
                this.owner = null;
            }

            public ReinforcementParams(RebarColumnData Data)
            {
                this.ResetState();
                this.owner = Data;
            }

            /// <summary>
            /// Lengths and offsets start at 0, so Refresh replaces them with its defaults.
            /// ConfigMode starts at 2.
            /// </summary>
            public void ResetState()
            {
                this.MainBarIndex = 0;
                this.MainBarCount = 0;
                this.LinkBarIndex = 0;
                this.LinkBarCount = 0;
                this.SecondaryIndex = 0;
                this.SecondaryCount = 0;
                this.TertiaryIndex = 0;
                this.TertiaryCount = 0;
                this.Pattern = 0;
                this.MainBarGroup = "";
                this.MainSectionName = "";
                this.MainElementName = "";
                this.LinkName = "";
                this.SecondarySectionName = "";
                this.SecondaryElementName = "";
                this.TertiaryGroup = "";
                this.QuaternaryGroup = "";
                this.SecondarySection = null;
                this.MainSection = null;
                this.MainBar = null;
                this.LinkBar = null;
                this.SecondaryBar = null;
                this.TertiaryBar = null;
                this.MainElement = null;
                this.SecondaryElement = null;
                this.MinMainDiameter = 0.0;
                this.MinLinkDiameter = 0.0;
                this.MinSpacing = 0.0;
                this.MinLength = 0.0;
                this.ConfigMode = 2;
                this.TopOffset = 0.0;
                this.BarOffset = 0.0;
                this.LinkDepth = 0.0;
            }

            /// <summary>
            /// Refresh first resolves sections and elements by name and index. In RobotBIM, the
            /// main and the secondary pair are then both picked again by the placement material
            /// name matching WorkUnits.
            /// </summary>
            public void OnDataChanged(REXInterfaceType InterfaceType, REXUnitsSystemType UnitsSystem, string WorkUnits)
            {
                this.Refresh();
                if (InterfaceType == REXInterfaceType.RobotBIM)
                {
                    this.owner.FindSectionAndElement(ref this.MainSection, this.MainSectionName, ref this.MainElement, this.MainElementName, WorkUnits);
                    this.owner.FindSectionAndElement(ref this.SecondarySection, this.SecondarySectionName, ref this.SecondaryElement, this.SecondaryElementName, WorkUnits);
                }
            }

            /// <summary>
            /// Clamps the limits and offsets, then turns stored names into objects. Order matters
            /// here: TopOffset is settled before BarOffset is raised to it.
            /// </summary>
            public void Refresh()
            {
                double limit;
                // Diameters under 2 become 2. A spacing under 4 jumps to 6, so 3 becomes 6 while 5
                // stays 5.
                if (this.MinMainDiameter < 2.0)
                {
                    this.MinMainDiameter = 2.0;
                }
                if (this.MinLinkDiameter < 2.0)
                {
                    this.MinLinkDiameter = 2.0;
                }
                if (this.MinSpacing < 4.0)
                {
                    this.MinSpacing = 6.0;
                }
                // Compared against MaxRatio, which is 10: a MinLength below 10 becomes 40, while
                // any value from 10 up is kept.
                if (this.MinLength < this.MaxRatio())
                {
                    this.MinLength = 40.0;
                }
                // A TopOffset at or below minus half the height is set to plus half the height,
                // and any value still under 0.001 becomes 0.1. Example: with Height 3.0, TopOffset
                // -2.0 becomes 1.5 and TopOffset -0.5 becomes 0.1.
                double halfHeight = this.owner.Section.Height / 2.0;
                if (this.TopOffset <= -halfHeight)
                {
                    this.TopOffset = halfHeight;
                }
                if (this.TopOffset < 0.001)
                {
                    this.TopOffset = 0.1;
                }
                // An unset BarOffset defaults to 0.2, or to H_beam minus 0.1 when H_beam is at
                // least 0.001. It is then raised to TopOffset if it is not above it, so TopOffset
                // 1.5 with BarOffset 0.2 gives 1.5.
                if (this.BarOffset < 0.001)
                {
                    if (this.owner.Section.H_beam < 0.001)
                    {
                        this.BarOffset = 0.2;
                    }
                    else
                    {
                        this.BarOffset = this.owner.Section.H_beam - 0.1;
                    }
                }
                if (this.BarOffset <= this.TopOffset)
                {
                    this.BarOffset = this.TopOffset;
                }
                if (this.LinkDepth < 0.001)
                {
                    this.LinkDepth = 0.1;
                }
                // The limit is half the smallest clear dimension for section types 2, 3, 4 and 7;
                // other types leave LinkDepth as it is. A LinkDepth above the limit is cut to half
                // the limit. Example: type 2 with Width 0.4 and Depth 0.6 gives limit 0.2, so 0.3
                // becomes 0.1 while 0.15 stays.
                switch (this.owner.Section.SectType)
                {
                    case 2:
                        limit = 0.5 * Math.Min(this.owner.Section.Width, this.owner.Section.Depth);
                        if (this.LinkDepth > limit)
                        {
                            this.LinkDepth = 0.5 * limit;
                        }
                        break;

                    case 3:
                        limit = 0.5 * Math.Min(this.owner.Section.Depth - this.owner.Section.UpperHeight, this.owner.Section.Width - this.owner.Section.LeftLength);
                        if (this.LinkDepth > limit)
                        {
                            this.LinkDepth = 0.5 * limit;
                        }
                        break;

                    case 4:
                        limit = 0.5 * Math.Min(this.owner.Section.Depth - this.owner.Section.UpperHeight, (this.owner.Section.Width - this.owner.Section.LeftLength) - this.owner.Section.RightLength);
                        if (this.LinkDepth > limit)
                        {
                            this.LinkDepth = 0.5 * limit;
                        }
                        break;

                    case 7:
                        limit = 0.5 * this.owner.Section.Radius;
                        if (this.LinkDepth > limit)
                        {
                            this.LinkDepth = 0.5 * limit;
                        }
                        break;
                }
                if ((((this.ConfigMode != 3) && (this.ConfigMode != 1)) && ((this.ConfigMode != 2) && (this.ConfigMode != 4))))
                {
                    this.ConfigMode = 2;
                }
                // Each object is found by a name, with an index field as fallback. The pairs are
                // fixed as written: for example, MainSection falls back to MainBarCount, and
                // SecondaryBar uses LinkName with LinkBarCount. Saved indices are resolved through
                // these same pairs.
                this.MainSection = this.owner.GetSection(this.MainSectionName, this.MainBarCount);
                this.SecondarySection = this.owner.GetSection(this.SecondarySectionName, this.SecondaryIndex);
                this.MainBar = this.owner.GetAngleItem(this.MainBarGroup, this.MainBarIndex);
                this.LinkBar = this.owner.GetAngleItem(this.TertiaryGroup, this.TertiaryIndex);
                this.SecondaryBar = this.owner.GetAngleItem(this.LinkName, this.LinkBarCount);
                this.TertiaryBar = this.owner.GetAngleItem(this.QuaternaryGroup, this.TertiaryCount);
                this.MainElement = this.owner.GetElement(this.MainSection, this.MainElementName, this.LinkBarIndex);
                this.SecondaryElement = this.owner.GetElement(this.SecondarySection, this.SecondaryElementName, this.SecondaryCount);
            }

            /// <summary>
            /// The field order must match ReadCore exactly.
            /// </summary>
            public void SaveBase(BinaryWriter writer)
            {
                writer.Write(this.MainBarIndex);
                writer.Write(this.MainBarCount);
                writer.Write(this.LinkBarIndex);
                writer.Write(this.LinkBarCount);
                writer.Write(this.SecondaryIndex);
                writer.Write(this.SecondaryCount);
                writer.Write(this.TertiaryIndex);
                writer.Write(this.TertiaryCount);
                writer.Write(this.Pattern);
                writer.Write(this.MainBarGroup);
                writer.Write(this.MainSectionName);
                writer.Write(this.MainElementName);
                writer.Write(this.LinkName);
                writer.Write(this.SecondarySectionName);
                writer.Write(this.SecondaryElementName);
                writer.Write(this.TertiaryGroup);
                writer.Write(this.QuaternaryGroup);
                writer.Write(this.ConfigMode);
                writer.Write(this.MinMainDiameter);
                writer.Write(this.MinLinkDiameter);
                writer.Write(this.MinSpacing);
                writer.Write(this.MinLength);
            }

            /// <summary>
            /// TopOffset, BarOffset and LinkDepth follow only for versions above 7, which matches
            /// LoadWithVersion.
            /// </summary>
            public void SaveWithVersion(BinaryWriter writer, double version)
            {
                this.SaveBase(writer);
                if (version > 7.0)
                {
                    writer.Write(this.TopOffset);
                    writer.Write(this.BarOffset);
                    writer.Write(this.LinkDepth);
                }
            }

            /// <summary>
            /// Only MinLength is multiplied by LengthScale. The diameters and MinSpacing are read
            /// as stored.
            /// </summary>
            public void ReadCore(BinaryReader reader)
            {
                this.MainBarIndex = reader.ReadInt32();
                this.MainBarCount = reader.ReadInt32();
                this.LinkBarIndex = reader.ReadInt32();
                this.LinkBarCount = reader.ReadInt32();
                this.SecondaryIndex = reader.ReadInt32();
                this.SecondaryCount = reader.ReadInt32();
                this.TertiaryIndex = reader.ReadInt32();
                this.TertiaryCount = reader.ReadInt32();
                this.Pattern = reader.ReadInt32();
                this.MainBarGroup = reader.ReadString();
                this.MainSectionName = reader.ReadString();
                this.MainElementName = reader.ReadString();
                this.LinkName = reader.ReadString();
                this.SecondarySectionName = reader.ReadString();
                this.SecondaryElementName = reader.ReadString();
                this.TertiaryGroup = reader.ReadString();
                this.QuaternaryGroup = reader.ReadString();
                this.ConfigMode = reader.ReadInt32();
                this.MinMainDiameter = reader.ReadDouble();
                this.MinLinkDiameter = reader.ReadDouble();
                this.MinSpacing = reader.ReadDouble();
                this.MinLength = reader.ReadDouble() * RebarColumnData.LengthScale;
            }

            /// <summary>
            /// For version 7 or below the three offsets keep their current values. For the
            /// temporaries built in OnLoad those are the ResetState zeros, which Refresh treats as
            /// unset.
            /// </summary>
            public void LoadWithVersion(BinaryReader reader, double version)
            {
                this.ReadCore(reader);
                if (version > 7.0)
                {
                    this.TopOffset = reader.ReadDouble() * RebarColumnData.LengthScale;
                    this.BarOffset = reader.ReadDouble() * RebarColumnData.LengthScale;
                    this.LinkDepth = reader.ReadDouble() * RebarColumnData.LengthScale;
                }
            }

            public double MaxLength()
            {
                return 1000.0;
            }

            /// <summary>
            /// Refresh uses this as the threshold below which MinLength is reset to 40.
            /// </summary>
            public double MaxRatio()
            {
                return 10.0;
            }

            /// <summary>
            /// Returns the same value as HalfHeightLimit: half of Section.Height.
            /// </summary>
            public double HalfHeight()
            {
                return (0.5 * this.owner.Section.Height);
            }

            public double HalfHeightLimit()
            {
                return (0.5 * this.owner.Section.Height);
            }

            /// <summary>
            /// Uses the same per-type limits as Refresh and returns 0 for other section types.
            /// Example: type 4 with Depth 0.8, UpperHeight 0.2, Width 1.0, LeftLength 0.3 and
            /// RightLength 0.3 gives 0.5 × min(0.6, 0.4) = 0.2.
            /// </summary>
            public double SectionCover()
            {
                double result = 0.0;
                switch (this.owner.Section.SectType)
                {
                    case 2:
                        result = 0.5 * Math.Min(this.owner.Section.Width, this.owner.Section.Depth);
                        break;

                    case 3:
                        result = 0.5 * Math.Min(this.owner.Section.Depth - this.owner.Section.UpperHeight, this.owner.Section.Width - this.owner.Section.LeftLength);
                        break;

                    case 4:
                        result = 0.5 * Math.Min(this.owner.Section.Depth - this.owner.Section.UpperHeight, (this.owner.Section.Width - this.owner.Section.LeftLength) - this.owner.Section.RightLength);
                        break;

                    case 7:
                        result = 0.5 * this.owner.Section.Radius;
                        break;
                }
                return result;
            }

            /// <summary>
            /// Compares the persisted fields except the two element names, LinkBarIndex and
            /// SecondaryCount, with a 1E-05 tolerance on doubles. The offset trio is compared only
            /// when the static FileVersion is above 7. Two nulls are equal and a single null is
            /// unequal.
            /// </summary>
            public static bool operator ==(RebarColumnData.ReinforcementParams Left, RebarColumnData.ReinforcementParams Right)
            {
                if (((object)Left != null) && ((object)Right != null))
                {
                    if (Left.TertiaryCount != Right.TertiaryCount)
                    {
                        return false;
                    }
                    if (Left.LinkBarCount != Right.LinkBarCount)
                    {
                        return false;
                    }
                    if (Left.TertiaryIndex != Right.TertiaryIndex)
                    {
                        return false;
                    }
                    if (Left.MainBarIndex != Right.MainBarIndex)
                    {
                        return false;
                    }
                    if (Left.SecondaryIndex != Right.SecondaryIndex)
                    {
                        return false;
                    }
                    if (Left.MainBarCount != Right.MainBarCount)
                    {
                        return false;
                    }
                    if (Left.Pattern != Right.Pattern)
                    {
                        return false;
                    }
                    if (Left.QuaternaryGroup != Right.QuaternaryGroup)
                    {
                        return false;
                    }
                    if (Left.LinkName != Right.LinkName)
                    {
                        return false;
                    }
                    if (Left.TertiaryGroup != Right.TertiaryGroup)
                    {
                        return false;
                    }
                    if (Left.MainBarGroup != Right.MainBarGroup)
                    {
                        return false;
                    }
                    if (Left.SecondarySectionName != Right.SecondarySectionName)
                    {
                        return false;
                    }
                    if (Left.MainSectionName != Right.MainSectionName)
                    {
                        return false;
                    }
                    if (Left.ConfigMode != Right.ConfigMode)
                    {
                        return false;
                    }
                    if (Math.Abs((double) (Left.MinMainDiameter - Right.MinMainDiameter)) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs((double) (Left.MinLinkDiameter - Right.MinLinkDiameter)) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs((double) (Left.MinSpacing - Right.MinSpacing)) > Tolerance)
                    {
                        return false;
                    }
                    if (Math.Abs((double) (Left.MinLength - Right.MinLength)) > Tolerance)
                    {
                        return false;
                    }
                    if (RebarColumnData.FileVersion > 7.0)
                    {
                        if (Math.Abs((double) (Left.TopOffset - Right.TopOffset)) > Tolerance)
                        {
                            return false;
                        }
                        if (Math.Abs((double) (Left.BarOffset - Right.BarOffset)) > Tolerance)
                        {
                            return false;
                        }
                        if (Math.Abs((double) (Left.LinkDepth - Right.LinkDepth)) > Tolerance)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (((object)Left != null) && ((object)Right == null))
                    {
                        return false;
                    }
                    if (((object)Right != null) && ((object)Left == null))
                    {
                        return false;
                    }
                }
                return true;
            }

            public static bool operator !=(RebarColumnData.ReinforcementParams Left, RebarColumnData.ReinforcementParams Right)
            {
                return !(Left == Right);
            }
        }

        /// <summary>
        /// Adds scalar snapshot fields to the lists. ResetLists clears these fields together with
        /// the lists.
        /// </summary>
        public class ItemCollectionSnapshot : ItemCollection
        {
            public int SnapshotIndex;
            public string SnapshotName;
            public string SnapshotTitle;
            public string SnapshotLabel;
            public string SnapshotNote;
            public double SnapshotWidth;
            public double SnapshotDepth;
            public bool SnapshotFlag;
            public bool SnapshotEnabled;
            public double SnapshotX;
            public double SnapshotY;
            public double SnapshotZ;
            public double SnapshotOffset;

            public ItemCollectionSnapshot()
            {
                this.ResetLists();
            }

            public override void ResetLists()
            {
                base.ResetLists();
                this.SnapshotIndex = 0;
                this.SnapshotName = "";
                this.SnapshotTitle = "";
                this.SnapshotLabel = "";
                this.SnapshotNote = "";
                this.SnapshotWidth = 0.0;
                this.SnapshotDepth = 0.0;
                this.SnapshotFlag = false;
                this.SnapshotEnabled = false;
                this.SnapshotX = 0.0;
                this.SnapshotY = 0.0;
                this.SnapshotZ = 0.0;
                this.SnapshotOffset = 0.0;
            }

            /// <summary>
            /// Copies only the lists and IsExtended. Because it starts with ResetLists, the
            /// snapshot fields are reset to their defaults instead of being copied.
            /// </summary>
            public void CopyFrom(ItemCollection source)
            {
                this.ResetLists();
                for (int i = 0; i < source.IndexCount(); i++)
                {
                    this.AddIndex(source.GetIndexAt(i));
                }
                for (int j = 0; j < source.SectionCount(); j++)
                {
                    this.AddSection(source.GetSectionAt(j));
                }
                for (int k = 0; k < source.AngleCount(); k++)
                {
                    this.AddAngle(source.GetAngleAt(k));
                }
                for (int n = 0; n < source.ElementCount(); n++)
                {
                    this.AddElement(source.GetElementAt(n));
                }
                this.IsExtended = source.IsExtended;
            }
        }

        /// <summary>
        /// Shared reset, refresh and core save and read members implemented by the three state
        /// classes. In each implementation SaveBase and ReadCore must mirror each other field for
        /// field.
        /// </summary>
        public interface IRebarState
        {
            void ResetState();

            void Refresh();

            void SaveBase(BinaryWriter writer);

            void ReadCore(BinaryReader reader);
        }
    }
}
