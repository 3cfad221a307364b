/*
 * Holds the working values for one entry being edited, a list of groups that each hold stored
 * entries, and the lookup lists that item references resolve against, and reads and writes them as
 * a binary stream. In object mode, OnLoad appends one group read from the stream, and OnSave
 * writes the entries of the first group whose Id equals SelectedGroupId. In the other mode, the
 * working fields themselves are read and written. LoadEntry copies a stored entry into the working
 * fields, and StoreCurrentEntry copies them back, so an edit runs LoadEntry, changes the fields,
 * then StoreCurrentEntry. Item references are rebuilt from names against Lists, falling back to
 * stored indices, and files below version 4 or 3 are read with fewer fields and a length scale.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using REX.Common;
using REX.DReinfSlabOpening;
using App.Coverage;

namespace SlabOpeningExtension
{
    /// <summary>
    /// Keeps two forms of the same values: flat public fields for the entry in hand, and
    /// OpeningEntry objects inside Groups. Several working fields are stored under different entry
    /// names: GroupId as SpacingCode, GroupCode as ExtraCode, GroupLimit as NoteCode, SpanMode as
    /// SymmetryCode, PrimaryOption as PrimaryCode, GroupBarCount as SecondaryCode, TertiaryOption
    /// as TertiaryCode, ExtraLimit as SecondaryItemIndex and TertiaryCode as TertiaryItemIndex.
    /// StoreCurrentEntry, LoadEntry, OnLoad and OnSave must keep this pairing identical.
    /// </summary>
    internal class SlabOpeningData: REXData
    {
        /// <summary>
        /// Set to true only by OnSetDefaults. Nothing in this class resets it to false.
        /// </summary>
        public bool DefaultsApplied;
        /// <summary>
        /// OnSave writes this flag first in both modes. OnLoad reads it first only when the loaded
        /// version is 5 or higher, so older files leave the value the constructor set, false.
        /// </summary>
        public bool HasExtendedData;
        /// <summary>
        /// Replaced by a newly loaded instance only for files of version 3 or higher in the
        /// non-object mode. LoadEntry overwrites it with the entry's Geometry.
        /// </summary>
        public DataGeometry Geometry;
        /// <summary>
        /// The lookup lists that ResolveItem and FindItemIndexByName search by position and name.
        /// </summary>
        public ReinforcementLists Lists;
        public RebarSpecTable RebarSpecs;

        /// <summary>
        /// In object mode, OnLoad uses TertiaryItemIndex as the Id of the group it appends.
        /// LoadEntry fills EntryId from the entry, and StoreCurrentEntry writes it back only for
        /// Anchor.Start.
        /// </summary>
        public int SecondaryItemIndex, TertiaryItemIndex, EntryId, ShapeId, ProfileCode;
        /// <summary>
        /// PrimaryItemIndex, ExtraLimit and TertiaryCode are the fallback indices that ResolveItem
        /// uses for PrimaryName, SecondaryName and TertiaryName, in that pairing.
        /// </summary>
        public int PrimaryItemIndex, ExtraLimit, TertiaryCode;
        /// <summary>
        /// Resolved by ResolveItem and null when neither the name nor the fallback index finds an
        /// item in Lists. For files below version 4 they keep their previous values.
        /// </summary>
        public Coverage2 PrimaryItem, SecondaryItem, TertiaryItem;
        public int GroupId, GroupCode, GroupLimit;
        public int SpanMode, SpanCode, PrimaryOption;
        /// <summary>
        /// OnSave in object mode writes only the group whose Id equals SelectedGroupId.
        /// </summary>
        public int TertiaryOption, SelectedGroupId;
        public Anchors.Anchor CurrentAnchor;
        /// <summary>
        /// The doubles and ints below start at -1 until OnSetDefaults or a load assigns them.
        /// OnSetDefaults does not touch the strings, the booleans or the item names, so those keep
        /// these initial values.
        /// </summary>
        public bool AutoSpacing = true, AutoCover = true;
        public string ShapeLabel = "";
        public double ShapeWidth = -1;
        public string SpacingLabel = "";
        public double SpacingA = -1, SpacingB = -1, SpacingC = -1, CoverA = -1, CoverB = -1, CoverC = -1, CoverD = -1;
        public int BarCount = -1, BarSize = -1;
        public string PrimaryName = "", SecondaryName = "", TertiaryName = "";
        public bool IsCircular = true;
        public string ExtraLabel = "";
        public double ExtraWidth = -1;
        public string NoteLabel = "";
        public double NoteLength = -1, NoteOffset = -1;
        public bool IsSymmetric = true;
        public string ShapeNote = "";
        public double ShapeOffset = -1;
        public string ExtraNote = "";
        public double ExtraLength = -1, ExtraOffset = -1;
        public int GroupBarCount = -1;
        /// <summary>
        /// These are the working indices for the current entry. StoreCurrentEntry hands a copy of
        /// this list to the entry.
        /// </summary>
        public List<int> Indices = new List<int>();

        /// <summary>
        /// Each OnLoad in object mode appends one group here without clearing it, so loading twice
        /// leaves two groups.
        /// </summary>
        public List<OpeningGroup> Groups = new List<OpeningGroup>();

        /// <summary>
        /// VersionCurrent is 5. OnLoad compares VersionLoaded against 3, 4 and 5 to decide which
        /// fields the stream holds.
        /// </summary>
        public SlabOpeningData(REXExtension Ext) : base(Ext)
        {
            VersionCurrent = 5;
            HasExtendedData = false;

            Geometry = new DataGeometry();
            Lists = new ReinforcementLists();
            RebarSpecs = new RebarSpecTable();
        }

        /// <summary>
        /// These are static, so every instance shares them. The last OnLoad on any instance sets
        /// the scale the others see; before any load it is 1, as for current files.
        /// </summary>
        public static double LengthScale = 1, SavedVersion;

        /// <summary>
        /// Always passes the metric system. OnSetDefaults never reads its unit argument, so any
        /// unit system gives the same values.
        /// </summary>
        public void ResetDefaults()
        {
            OnSetDefaults(Autodesk.REX.Common.REXUnitsSystemType.Metric);
        }

        /// <summary>
        /// Assigns fixed starting values to the numeric working fields only. CoverA, CoverB,
        /// NoteLength and ExtraLength get 50, and these are the same doubles that OnLoad reads
        /// without the length scale. The other defaults are small values such as 0.03, 0.2 and
        /// 0.012.
        /// </summary>
        protected override void OnSetDefaults(Autodesk.REX.Common.REXUnitsSystemType unitsSystem)
        {
            DefaultsApplied = true;

            BarCount = 2;
            BarSize = 2;
            SpacingA = 0.03;
            SpacingB = 0.03;
            SpacingC = 0.03;
            CoverA = 50;
            CoverB = 50;
            CoverC = 0.2;
            CoverD = 0.2;
            ShapeId = 0;
            ProfileCode = 0;
            ShapeWidth = 0.012;
            NoteLength = 50;
            NoteOffset = 0.2;
            GroupId = 0;
            GroupCode = 0;
            GroupLimit = 0;
            ExtraWidth = 0.012;
            ExtraLength = 50;
            ExtraOffset = 0.2;
            GroupBarCount = 2;
            SpanMode = 0;
            SpanCode = 0;
            PrimaryOption = 0;
            ShapeOffset = 0.012;
        }

        protected override bool OnLoad(ref BinaryReader reader)
        {
            // Both values are static, so a load on any instance changes them for all. They stay in
            // effect after this load ends.
            SavedVersion = VersionLoaded;
            // Doubles read as lengths are multiplied by this scale. For example, a ShapeWidth
            // stored as 2.0 in a version-2 file loads as 0.6096, while the same value in a
            // version-3 file stays 2.0. CoverA, CoverB, NoteLength and ExtraLength are never
            // scaled.
            LengthScale = VersionLoaded < 3 ? 0.3048 : 1;

            // The empty list is discarded at once: groups then refers to Groups itself, so every
            // Add below lands in Groups.
            List<OpeningGroup> groups = new List<OpeningGroup>();
            groups = Groups;

            // The read order in both branches must match OnSave's write order field for field. A
            // single missing or extra read shifts every later value.
            if (VersionLoaded >= 5)
            {
                HasExtendedData = reader.ReadBoolean();
            }

            if (Mode == REXExtensionData.DataMode.ModeObject)
            {
                // The new group is always last, so its index is Count - 1 whatever groups were
                // already loaded.
                groups.Add(new OpeningGroup());
                int i = groups.Count - 1;

                // The entry count written by OnSave. If it is zero, the group is appended with no
                // entries.
                int entryCount = reader.ReadInt32();

                // The group Id is taken from the current TertiaryItemIndex field, not from the
                // stream.
                groups[i].Id = TertiaryItemIndex;

                for (int k = 0; k < entryCount; k++)
                {
                    groups[i].Entries.Add(new OpeningEntry());

                    groups[i].Entries[k].Id = reader.ReadInt32();
                    groups[i].Entries[k].ShapeId = reader.ReadInt32();
                    groups[i].Entries[k].ShapeLabel = reader.ReadString();
                    groups[i].Entries[k].ShapeWidth = reader.ReadDouble() * LengthScale;
                    groups[i].Entries[k].ProfileCode = reader.ReadInt32();
                    groups[i].Entries[k].SpacingLabel = reader.ReadString();
                    groups[i].Entries[k].SpacingA = reader.ReadDouble() * LengthScale;
                    groups[i].Entries[k].SpacingB = reader.ReadDouble() * LengthScale;
                    groups[i].Entries[k].SpacingC = reader.ReadDouble() * LengthScale;
                    groups[i].Entries[k].CoverA = reader.ReadDouble();
                    groups[i].Entries[k].CoverB = reader.ReadDouble();
                    groups[i].Entries[k].CoverC = reader.ReadDouble() * LengthScale;
                    groups[i].Entries[k].CoverD = reader.ReadDouble() * LengthScale;
                    groups[i].Entries[k].BarCount = reader.ReadInt32();
                    groups[i].Entries[k].BarSize = reader.ReadInt32();
                    // Files below version 4 hold no item fields. Those entries keep index 0, names
                    // "" and null item references.
                    if (VersionLoaded >= 4)
                    {
                        groups[i].Entries[k].PrimaryItemIndex = reader.ReadInt32();
                        groups[i].Entries[k].SecondaryItemIndex = reader.ReadInt32();
                        groups[i].Entries[k].TertiaryItemIndex = reader.ReadInt32();
                        groups[i].Entries[k].PrimaryItemName = reader.ReadString();
                        groups[i].Entries[k].SecondaryItemName = reader.ReadString();
                        groups[i].Entries[k].TertiaryItemName = reader.ReadString();
                        // Each reference is resolved against the current Lists, so Lists must be
                        // filled before OnLoad runs. Otherwise every reference resolves to null.
                        groups[i].Entries[k].PrimaryItem = ResolveItem(groups[i].Entries[k].PrimaryItemName, groups[i].Entries[k].PrimaryItemIndex);
                        groups[i].Entries[k].SecondaryItem = ResolveItem(groups[i].Entries[k].SecondaryItemName, groups[i].Entries[k].SecondaryItemIndex);
                        groups[i].Entries[k].TertiaryItem = ResolveItem(groups[i].Entries[k].TertiaryItemName, groups[i].Entries[k].TertiaryItemIndex);
                    }
                    groups[i].Entries[k].IsCircular = reader.ReadBoolean();
                    groups[i].Entries[k].SpacingCode = reader.ReadInt32();
                    groups[i].Entries[k].ExtraLabel = reader.ReadString();
                    groups[i].Entries[k].ExtraWidth = reader.ReadDouble() * LengthScale;
                    groups[i].Entries[k].ExtraCode = reader.ReadInt32();
                    groups[i].Entries[k].NoteLabel = reader.ReadString();
                    groups[i].Entries[k].NoteLength = reader.ReadDouble();
                    groups[i].Entries[k].NoteOffset = reader.ReadDouble() * LengthScale;
                    groups[i].Entries[k].NoteCode = reader.ReadInt32();
                    groups[i].Entries[k].IsSymmetric = reader.ReadBoolean();
                    groups[i].Entries[k].SymmetryCode = reader.ReadInt32();
                    groups[i].Entries[k].ShapeNote = reader.ReadString();
                    groups[i].Entries[k].ShapeOffset = reader.ReadDouble() * LengthScale;
                    groups[i].Entries[k].SpanCode = reader.ReadInt32();
                    groups[i].Entries[k].ExtraNote = reader.ReadString();
                    groups[i].Entries[k].ExtraLength = reader.ReadDouble();
                    groups[i].Entries[k].ExtraOffset = reader.ReadDouble() * LengthScale;
                    groups[i].Entries[k].PrimaryCode = reader.ReadInt32();
                    groups[i].Entries[k].SecondaryCode = reader.ReadInt32();
                    groups[i].Entries[k].TertiaryCode = reader.ReadInt32();

                    // The entry's index list is stored as a count followed by that many ints.
                    int indexCount = reader.ReadInt32();
                    for (int j = 0; j < indexCount; j++)
                    {
                        int index = reader.ReadInt32();
                        groups[i].Entries[k].Indices.Add(index);
                    }
                    // Files below version 3 carry no geometry. Those entries keep the fresh
                    // DataGeometry that OpeningEntry creates.
                    if (VersionLoaded >= 3)
                    {
                        groups[i].Entries[k].Geometry.Load(reader);
                    }
                }
            }
            else
            {
                // The non-object layout has no entry Id and no index list, and it ends with
                // TertiaryOption followed by the geometry.
                ShapeId = reader.ReadInt32();
                ShapeLabel = reader.ReadString();
                ShapeWidth = reader.ReadDouble() * LengthScale;
                ProfileCode = reader.ReadInt32();
                SpacingLabel = reader.ReadString();
                SpacingA = reader.ReadDouble() * LengthScale;
                SpacingB = reader.ReadDouble() * LengthScale;
                SpacingC = reader.ReadDouble() * LengthScale;
                CoverA = reader.ReadDouble();
                CoverB = reader.ReadDouble();
                CoverC = reader.ReadDouble() * LengthScale;
                CoverD = reader.ReadDouble() * LengthScale;
                BarCount = reader.ReadInt32();
                BarSize = reader.ReadInt32();
                if (VersionLoaded >= 4)
                {
                    PrimaryItemIndex = reader.ReadInt32();
                    ExtraLimit = reader.ReadInt32();
                    TertiaryCode = reader.ReadInt32();
                    PrimaryName = reader.ReadString();
                    SecondaryName = reader.ReadString();
                    TertiaryName = reader.ReadString();
                    PrimaryItem = ResolveItem(PrimaryName, PrimaryItemIndex);
                    // ExtraLimit and TertiaryCode act here as the fallback indices for the
                    // secondary and tertiary names.
                    SecondaryItem = ResolveItem(SecondaryName, ExtraLimit);
                    TertiaryItem = ResolveItem(TertiaryName, TertiaryCode);
                }
                IsCircular = reader.ReadBoolean();
                GroupId = reader.ReadInt32();
                ExtraLabel = reader.ReadString();
                ExtraWidth = reader.ReadDouble() * LengthScale;
                GroupCode = reader.ReadInt32();
                NoteLabel = reader.ReadString();
                NoteLength = reader.ReadDouble();
                NoteOffset = reader.ReadDouble() * LengthScale;
                GroupLimit = reader.ReadInt32();
                IsSymmetric = reader.ReadBoolean();
                SpanMode = reader.ReadInt32();
                ShapeNote = reader.ReadString();
                ShapeOffset = reader.ReadDouble() * LengthScale;
                SpanCode = reader.ReadInt32();
                ExtraNote = reader.ReadString();
                ExtraLength = reader.ReadDouble();
                ExtraOffset = reader.ReadDouble() * LengthScale;
                PrimaryOption = reader.ReadInt32();
                GroupBarCount = reader.ReadInt32();
                TertiaryOption = reader.ReadInt32();

                // Older files leave Geometry as it was before the load, instead of replacing it.
                if (VersionLoaded >= 3)
                {
                    Geometry = new DataGeometry();
                    Geometry.Load(reader);
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the working fields into an existing entry. The group and entry must already
        /// exist, for example through AddGroup and AddEntry, or the indexers throw. The Id and the
        /// index list are written only when anchor is Anchor.Start. With any other anchor the entry
        /// keeps its previous Id and Indices.
        /// </summary>
        public void StoreCurrentEntry(int groupIndex, int entryIndex, Anchors.Anchor anchor)
        {
            // As in OnLoad, the new list is discarded and groups refers to Groups.
            List<OpeningGroup> groups = new List<OpeningGroup>();
            groups = Groups;

            groups[groupIndex].Entries[entryIndex].ShapeId = ShapeId;
            groups[groupIndex].Entries[entryIndex].ShapeLabel = ShapeLabel;
            groups[groupIndex].Entries[entryIndex].ShapeWidth = ShapeWidth;
            groups[groupIndex].Entries[entryIndex].ProfileCode = ProfileCode;
            groups[groupIndex].Entries[entryIndex].SpacingLabel = SpacingLabel;
            groups[groupIndex].Entries[entryIndex].SpacingA = SpacingA;
            groups[groupIndex].Entries[entryIndex].SpacingB = SpacingB;
            groups[groupIndex].Entries[entryIndex].SpacingC = SpacingC;
            groups[groupIndex].Entries[entryIndex].CoverA = CoverA;
            groups[groupIndex].Entries[entryIndex].CoverB = CoverB;
            groups[groupIndex].Entries[entryIndex].CoverC = CoverC;
            groups[groupIndex].Entries[entryIndex].CoverD = CoverD;
            groups[groupIndex].Entries[entryIndex].BarCount = BarCount;
            groups[groupIndex].Entries[entryIndex].BarSize = BarSize;

            // The item fields are copied whatever version was loaded, because OnSave always
            // writes them in the current format.
            {
                groups[groupIndex].Entries[entryIndex].PrimaryItemIndex = PrimaryItemIndex;
                groups[groupIndex].Entries[entryIndex].SecondaryItemIndex = ExtraLimit;
                groups[groupIndex].Entries[entryIndex].TertiaryItemIndex = TertiaryCode;
                groups[groupIndex].Entries[entryIndex].PrimaryItemName = PrimaryName;
                groups[groupIndex].Entries[entryIndex].SecondaryItemName = SecondaryName;
                groups[groupIndex].Entries[entryIndex].TertiaryItemName = TertiaryName;
                // Instead of copying the PrimaryItem field, the references are resolved again from
                // the stored names and indices against the current Lists.
                groups[groupIndex].Entries[entryIndex].PrimaryItem = ResolveItem(groups[groupIndex].Entries[entryIndex].PrimaryItemName, groups[groupIndex].Entries[entryIndex].PrimaryItemIndex);
                groups[groupIndex].Entries[entryIndex].SecondaryItem = ResolveItem(groups[groupIndex].Entries[entryIndex].SecondaryItemName, groups[groupIndex].Entries[entryIndex].SecondaryItemIndex);
                groups[groupIndex].Entries[entryIndex].TertiaryItem = ResolveItem(groups[groupIndex].Entries[entryIndex].TertiaryItemName, groups[groupIndex].Entries[entryIndex].TertiaryItemIndex);
            }

            groups[groupIndex].Entries[entryIndex].IsCircular = IsCircular;
            groups[groupIndex].Entries[entryIndex].SpacingCode = GroupId;
            groups[groupIndex].Entries[entryIndex].ExtraLabel = ExtraLabel;
            groups[groupIndex].Entries[entryIndex].ExtraWidth = ExtraWidth;
            groups[groupIndex].Entries[entryIndex].ExtraCode = GroupCode;
            groups[groupIndex].Entries[entryIndex].NoteLabel = NoteLabel;
            groups[groupIndex].Entries[entryIndex].NoteLength = NoteLength;
            groups[groupIndex].Entries[entryIndex].NoteOffset = NoteOffset;
            groups[groupIndex].Entries[entryIndex].NoteCode = GroupLimit;
            groups[groupIndex].Entries[entryIndex].IsSymmetric = IsSymmetric;
            groups[groupIndex].Entries[entryIndex].SymmetryCode = SpanMode;
            groups[groupIndex].Entries[entryIndex].ShapeNote = ShapeNote;
            groups[groupIndex].Entries[entryIndex].ShapeOffset = ShapeOffset;
            groups[groupIndex].Entries[entryIndex].SpanCode = SpanCode;
            groups[groupIndex].Entries[entryIndex].ExtraNote = ExtraNote;
            groups[groupIndex].Entries[entryIndex].ExtraLength = ExtraLength;
            groups[groupIndex].Entries[entryIndex].ExtraOffset = ExtraOffset;
            groups[groupIndex].Entries[entryIndex].PrimaryCode = PrimaryOption;
            groups[groupIndex].Entries[entryIndex].SecondaryCode = GroupBarCount;
            groups[groupIndex].Entries[entryIndex].TertiaryCode = TertiaryOption;

            // The entry receives the same Geometry value that the working field holds.
            groups[groupIndex].Entries[entryIndex].Geometry = Geometry;

            if (anchor == Anchors.Anchor.Start)
            {
                groups[groupIndex].Entries[entryIndex].Id = EntryId;
            }

            if (anchor == Anchors.Anchor.Start)
            {
                // This assigns a copy of the list, so later changes to Indices, including
                // AddEntry clearing it, do not touch this entry.
                groups[groupIndex].Entries[entryIndex].Indices = new List<int>(Indices);
            }

        }

        /// <summary>
        /// Writes every field in the current layout, with no scaling. Values loaded from an old
        /// file are therefore saved already multiplied by the length scale. Returns false only in
        /// object mode when no group matches SelectedGroupId.
        /// </summary>
        protected override bool OnSave(ref BinaryWriter writer)
        {
            List<OpeningGroup> groups;
            groups = Groups;

            int groupIndex = 0;

            writer.Write(HasExtendedData);

            if (Mode == REXExtensionData.DataMode.ModeObject)
            {
                // Finds the first group whose Id equals SelectedGroupId. If none matches,
                // groupIndex ends equal to Groups.Count.
                foreach (OpeningGroup group in Groups)
                {
                    if (group.Id == SelectedGroupId)
                    {
                        break;
                    }
                    groupIndex++;
                }
                // No matching group: nothing beyond the HasExtendedData flag has been written, and
                // the method reports failure.
                if (groupIndex >= groups.Count)
                {
                    return false;
                }

                int entryCount = groups[groupIndex].Entries.Count;

                writer.Write(entryCount);

                for (int i = 0; i < entryCount; i++)
                {
                    writer.Write(groups[groupIndex].Entries[i].Id);
                    writer.Write(groups[groupIndex].Entries[i].ShapeId);
                    writer.Write(groups[groupIndex].Entries[i].ShapeLabel);
                    writer.Write(groups[groupIndex].Entries[i].ShapeWidth);
                    writer.Write(groups[groupIndex].Entries[i].ProfileCode);
                    writer.Write(groups[groupIndex].Entries[i].SpacingLabel);
                    writer.Write(groups[groupIndex].Entries[i].SpacingA);
                    writer.Write(groups[groupIndex].Entries[i].SpacingB);
                    writer.Write(groups[groupIndex].Entries[i].SpacingC);
                    writer.Write(groups[groupIndex].Entries[i].CoverA);
                    writer.Write(groups[groupIndex].Entries[i].CoverB);
                    writer.Write(groups[groupIndex].Entries[i].CoverC);
                    writer.Write(groups[groupIndex].Entries[i].CoverD);
                    writer.Write(groups[groupIndex].Entries[i].BarCount);
                    writer.Write(groups[groupIndex].Entries[i].BarSize);
                    // Item fields are always written here, so the file matches the
                    // version-4-and-higher read path in OnLoad.
                    writer.Write(groups[groupIndex].Entries[i].PrimaryItemIndex);
                    writer.Write(groups[groupIndex].Entries[i].SecondaryItemIndex);
                    writer.Write(groups[groupIndex].Entries[i].TertiaryItemIndex);
                    writer.Write(groups[groupIndex].Entries[i].PrimaryItemName);
                    writer.Write(groups[groupIndex].Entries[i].SecondaryItemName);
                    writer.Write(groups[groupIndex].Entries[i].TertiaryItemName);
                    writer.Write(groups[groupIndex].Entries[i].IsCircular);
                    writer.Write(groups[groupIndex].Entries[i].SpacingCode);
                    writer.Write(groups[groupIndex].Entries[i].ExtraLabel);
                    writer.Write(groups[groupIndex].Entries[i].ExtraWidth);
                    writer.Write(groups[groupIndex].Entries[i].ExtraCode);
                    writer.Write(groups[groupIndex].Entries[i].NoteLabel);
                    writer.Write(groups[groupIndex].Entries[i].NoteLength);
                    writer.Write(groups[groupIndex].Entries[i].NoteOffset);
                    writer.Write(groups[groupIndex].Entries[i].NoteCode);
                    writer.Write(groups[groupIndex].Entries[i].IsSymmetric);
                    writer.Write(groups[groupIndex].Entries[i].SymmetryCode);
                    writer.Write(groups[groupIndex].Entries[i].ShapeNote);
                    writer.Write(groups[groupIndex].Entries[i].ShapeOffset);
                    writer.Write(groups[groupIndex].Entries[i].SpanCode);
                    writer.Write(groups[groupIndex].Entries[i].ExtraNote);
                    writer.Write(groups[groupIndex].Entries[i].ExtraLength);
                    writer.Write(groups[groupIndex].Entries[i].ExtraOffset);
                    writer.Write(groups[groupIndex].Entries[i].PrimaryCode);
                    writer.Write(groups[groupIndex].Entries[i].SecondaryCode);
                    writer.Write(groups[groupIndex].Entries[i].TertiaryCode);

                    // A count followed by each index, mirroring the reading loop in OnLoad.
                    int indexCount = groups[groupIndex].Entries[i].Indices.Count;

                    writer.Write(indexCount);

                    for (int j = 0; j < indexCount; j++)
                    {
                        writer.Write(groups[groupIndex].Entries[i].Indices[j]);
                    }

                    groups[groupIndex].Entries[i].Geometry.Save(writer);
                }
            }
            else
            {
                // The field order must match OnLoad's non-object branch exactly. ExtraLimit and
                // TertiaryCode take the slots that OnLoad reads back into them.
                writer.Write(ShapeId);
                writer.Write(ShapeLabel);
                writer.Write(ShapeWidth);
                writer.Write(ProfileCode);
                writer.Write(SpacingLabel);
                writer.Write(SpacingA);
                writer.Write(SpacingB);
                writer.Write(SpacingC);
                writer.Write(CoverA);
                writer.Write(CoverB);
                writer.Write(CoverC);
                writer.Write(CoverD);
                writer.Write(BarCount);
                writer.Write(BarSize);
                writer.Write(PrimaryItemIndex);
                writer.Write(ExtraLimit);
                writer.Write(TertiaryCode);
                writer.Write(PrimaryName);
                writer.Write(SecondaryName);
                writer.Write(TertiaryName);
                writer.Write(IsCircular);
                writer.Write(GroupId);
                writer.Write(ExtraLabel);
                writer.Write(ExtraWidth);
                writer.Write(GroupCode);
                writer.Write(NoteLabel);
                writer.Write(NoteLength);
                writer.Write(NoteOffset);
                writer.Write(GroupLimit);
                writer.Write(IsSymmetric);
                writer.Write(SpanMode);
                writer.Write(ShapeNote);
                writer.Write(ShapeOffset);
                writer.Write(SpanCode);
                writer.Write(ExtraNote);
                writer.Write(ExtraLength);
                writer.Write(ExtraOffset);
                writer.Write(PrimaryOption);
                writer.Write(GroupBarCount);
                writer.Write(TertiaryOption);

                Geometry.Save(writer);
            }

            return true;
        }

        /// <summary>
        /// The inverse of StoreCurrentEntry: it fills the working fields and EntryId from the entry
        /// at the given positions, which must exist.
        /// </summary>
        public void LoadEntry(int groupIndex, int entryIndex)
        {
            List<OpeningGroup> groups = new List<OpeningGroup>();
            groups = Groups;

            EntryId = groups[groupIndex].Entries[entryIndex].Id;

            ShapeId = groups[groupIndex].Entries[entryIndex].ShapeId;
            ShapeLabel = groups[groupIndex].Entries[entryIndex].ShapeLabel;
            ShapeWidth = groups[groupIndex].Entries[entryIndex].ShapeWidth;
            ProfileCode = groups[groupIndex].Entries[entryIndex].ProfileCode;
            SpacingLabel = groups[groupIndex].Entries[entryIndex].SpacingLabel;
            SpacingA = groups[groupIndex].Entries[entryIndex].SpacingA;
            SpacingB = groups[groupIndex].Entries[entryIndex].SpacingB;
            SpacingC = groups[groupIndex].Entries[entryIndex].SpacingC;
            CoverA = groups[groupIndex].Entries[entryIndex].CoverA;
            CoverB = groups[groupIndex].Entries[entryIndex].CoverB;
            CoverC = groups[groupIndex].Entries[entryIndex].CoverC;
            CoverD = groups[groupIndex].Entries[entryIndex].CoverD;
            BarCount = groups[groupIndex].Entries[entryIndex].BarCount;
            BarSize = groups[groupIndex].Entries[entryIndex].BarSize;

            // Item fields are copied only when the loaded file was version 4 or higher. For older
            // files, the working item fields keep whatever they held before. The item references
            // are copied as stored, not resolved again.
            if (VersionLoaded >= 4)
            {
                PrimaryItemIndex = groups[groupIndex].Entries[entryIndex].PrimaryItemIndex;
                ExtraLimit = groups[groupIndex].Entries[entryIndex].SecondaryItemIndex;
                TertiaryCode = groups[groupIndex].Entries[entryIndex].TertiaryItemIndex;
                PrimaryName = groups[groupIndex].Entries[entryIndex].PrimaryItemName;
                SecondaryName = groups[groupIndex].Entries[entryIndex].SecondaryItemName;
                TertiaryName = groups[groupIndex].Entries[entryIndex].TertiaryItemName;
                PrimaryItem = groups[groupIndex].Entries[entryIndex].PrimaryItem;
                SecondaryItem = groups[groupIndex].Entries[entryIndex].SecondaryItem;
                TertiaryItem = groups[groupIndex].Entries[entryIndex].TertiaryItem;
            }

            IsCircular = groups[groupIndex].Entries[entryIndex].IsCircular;
            GroupId = groups[groupIndex].Entries[entryIndex].SpacingCode;
            ExtraLabel = groups[groupIndex].Entries[entryIndex].ExtraLabel;
            ExtraWidth = groups[groupIndex].Entries[entryIndex].ExtraWidth;
            GroupCode = groups[groupIndex].Entries[entryIndex].ExtraCode;
            NoteLabel = groups[groupIndex].Entries[entryIndex].NoteLabel;
            NoteLength = groups[groupIndex].Entries[entryIndex].NoteLength;
            NoteOffset = groups[groupIndex].Entries[entryIndex].NoteOffset;
            GroupLimit = groups[groupIndex].Entries[entryIndex].NoteCode;
            IsSymmetric = groups[groupIndex].Entries[entryIndex].IsSymmetric;
            SpanMode = groups[groupIndex].Entries[entryIndex].SymmetryCode;
            ShapeNote = groups[groupIndex].Entries[entryIndex].ShapeNote;
            ShapeOffset = groups[groupIndex].Entries[entryIndex].ShapeOffset;
            SpanCode = groups[groupIndex].Entries[entryIndex].SpanCode;
            ExtraNote = groups[groupIndex].Entries[entryIndex].ExtraNote;
            ExtraLength = groups[groupIndex].Entries[entryIndex].ExtraLength;
            ExtraOffset = groups[groupIndex].Entries[entryIndex].ExtraOffset;
            PrimaryOption = groups[groupIndex].Entries[entryIndex].PrimaryCode;
            GroupBarCount = groups[groupIndex].Entries[entryIndex].SecondaryCode;
            TertiaryOption = groups[groupIndex].Entries[entryIndex].TertiaryCode;

            Geometry = groups[groupIndex].Entries[entryIndex].Geometry;

            // Copies the entry's index list, so edits to Indices do not change the stored entry
            // until StoreCurrentEntry runs with Anchor.Start.
            Indices = new List<int>(groups[groupIndex].Entries[entryIndex].Indices);
        }

        /// <summary>
        /// Returns true when the group is now empty or groupIndex is past the end of Groups, and
        /// false when entries remain. For example, removing one of two entries returns false, and
        /// removing the only entry returns true. An entryIndex past the end removes nothing, and
        /// the result then reflects the current count.
        /// </summary>
        public bool RemoveEntry(int groupIndex, int entryIndex)
        {
            if (groupIndex < Groups.Count)
            {
                if (entryIndex < Groups[groupIndex].Entries.Count)
                {
                    Groups[groupIndex].Entries.RemoveAt(entryIndex);
                }

                if (Groups[groupIndex].Entries.Count != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The new entry is appended, so its index is the group's Entries.Count - 1 after this
        /// call.
        /// </summary>
        public void AddEntry(int groupIndex)
        {
            // Clears the working indices for the new entry. Stored entries hold their own copies.
            Groups[groupIndex].Entries.Add(new OpeningEntry());
            Indices.Clear();
        }

        /// <summary>
        /// Ids are not checked for duplicates. OnSave selects the first group with a matching Id.
        /// </summary>
        public void AddGroup(int id)
        {
            Groups.Add(new OpeningGroup());
            Groups[Groups.Count - 1].Id = id;
        }

        /// <summary>
        /// Compares text against each item's ToString exactly and case-sensitively, and returns the
        /// first match or -1. Items added by FillComboBox read as name, a space and the distance
        /// text in angle brackets, so a search for them needs that full text.
        /// </summary>
        public int FindItemIndex(string text, ComboBox comboBox)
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
        /// Tries the name first and uses fallbackIndex only when no item in Lists has that name.
        /// Returns null when the chosen index is outside Lists. For example, with two items and an
        /// unknown name, fallback 1 returns the second item, and fallback 3 returns null.
        /// </summary>
        public Coverage2 ResolveItem(string name, int fallbackIndex)
        {
            int index = FindItemIndexByName(name);

            index = -1 == index ? fallbackIndex : index;

            // Checking the range here keeps Lists.GetItem from ever returning its blank
            // placeholder, so an unknown index gives null.
            if (index >= Lists.ItemCount() || index < 0)
            {
                return null;
            }
            return Lists.GetItem(index);
        }

        /// <summary>
        /// Linear search in Lists order. Returns the first item whose GetName equals name exactly,
        /// or -1.
        /// </summary>
        public int FindItemIndexByName(string name)
        {
            for (int i = 0; i < Lists.ItemCount(); i++)
            {
                Coverage2 item = Lists.GetItem(i);

                if (name == item.GetName())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns false without touching the box when either argument is null. Otherwise it clears
        /// the box and adds one line per item. It selects each item whose distance and name both
        /// equal selected's, so with several matches the last one stays selected. The distance
        /// comparison is an exact double comparison.
        /// </summary>
        public bool FillComboBox(Autodesk.REX.Controls.REXComboBox comboBox, System.Collections.ObjectModel.ReadOnlyCollection<Coverage2> items, Coverage2 selected)
        {
            bool found = false;

            if (items != null && comboBox != null)
            {
                comboBox.Items.Clear();

                if (items.Count > 0)
                {
                    for (int i = 0; i < items.Count; i++)
                    {

                        // Formats the item's distance through the extension's unit settings for
                        // display, using the cover dimension unit.
                        string text = ThisExtension.Units.DisplayTextFromBase(items[i].Distance,
                                                                             REXUnits.EnumUnits.Dimensions_CoverChar, 1,
                                                                             true);
                        // For example, an item named C1 whose distance displays as 30 appears as
                        // "C1 <30>".
                        comboBox.Items.Add(items[i].GetName() + " " + "<" + text + ">");

                        if (selected != null && selected.Distance == items[i].Distance &&
                            selected.GetName() == items[i].GetName())
                        {
                            comboBox.SelectedIndex = i;
                            found = true;
                        }
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// A ReinforcementLists whose CopyFrom rebuilds it from another list set.
        /// </summary>
        public class ReinforcementListCopy : ReinforcementLists
        {
            public ReinforcementListCopy()
            {
                // The base constructor has already called Reset through virtual dispatch, so this
                // call empties the lists a second time.
                Reset();
            }

            public override void Reset()
            {
                base.Reset();
            }

            /// <summary>
            /// Clears this list set, then appends the source's ids, bars, shapes and items in that
            /// order, keeping each list's order. The loops stay within the source counts, so the
            /// Get methods never return placeholders here.
            /// </summary>
            public void CopyFrom(ReinforcementLists source)
            {
                Reset();

                for (int i = 0; i < source.IdCount(); i++)
                {
                    AddId(source.GetId(i));
                }

                for (int j = 0; j < source.BarCount(); j++)
                {
                    AddBar(source.GetBar(j));
                }

                for (int k = 0; k < source.ShapeCount(); k++)
                {
                    AddShape(source.GetShape(k));
                }

                for (int l = 0; l < source.ItemCount(); l++)
                {
                    AddItem(source.GetItem(l));
                }
            }
        }

        /// <summary>
        /// A ReinforcementLists copy that also holds some extra scalar fields.
        /// </summary>
        public class ReinforcementListSnapshot : ReinforcementLists
        {
            public int Code;
            public string Title = "";
            public string Label = "";
            public string Note = "";
            public double Value;
            public bool IsActive;
            public bool IsLocked;

            public ReinforcementListSnapshot()
            {
                Reset();
            }

            /// <summary>
            /// Clears the four lists through the base Reset, then returns every extra field to
            /// zero, "" or false.
            /// </summary>
            public override void Reset()
            {
                base.Reset();

                Code = 0;
                Title = "";
                Label = "";
                Note = "";
                Value = 0;
                IsActive = false;
                IsLocked = false;

            }

            /// <summary>
            /// Because CopyFrom starts with Reset, the extra fields are cleared rather than copied:
            /// after the call, Code is 0 and Title is "" whatever they held.
            /// </summary>
            public void CopyFrom(ReinforcementLists source)
            {
                Reset();

                for (int i = 0; i < source.IdCount(); i++)
                {
                    AddId(source.GetId(i));
                }

                for (int j = 0; j < source.BarCount(); j++)
                {
                    AddBar(source.GetBar(j));
                }

                for (int k = 0; k < source.ShapeCount(); k++)
                {
                    AddShape(source.GetShape(k));
                }

                for (int l = 0; l < source.ItemCount(); l++)
                {
                    AddItem(source.GetItem(l));
                }
            }
        }

        /// <summary>
        /// The stored form of one entry. Strings without an initializer start as null, the three
        /// item names start as "", and each entry gets its own Geometry and Indices.
        /// </summary>
        public class OpeningEntry
        {
            public int Id;
            public int ShapeId;
            public string ShapeLabel;
            public double ShapeWidth;
            public int ProfileCode;
            public string SpacingLabel;
            public double SpacingA;
            public double SpacingB;
            public double SpacingC;
            public double CoverA;
            public double CoverB;
            public double CoverC;
            public double CoverD;
            public int BarCount;
            public int BarSize;

            public int PrimaryItemIndex;
            public int SecondaryItemIndex;
            public int TertiaryItemIndex;
            public Coverage2 PrimaryItem;
            public Coverage2 SecondaryItem;
            public Coverage2 TertiaryItem;

            public bool IsCircular;
            public int SpacingCode;
            public string ExtraLabel;
            public double ExtraWidth;
            public int ExtraCode;
            public string NoteLabel;
            public double NoteLength;
            public double NoteOffset;
            public int NoteCode;
            public bool IsSymmetric;
            public int SymmetryCode;
            public string ShapeNote;
            public double ShapeOffset;
            public int SpanCode;

            public string ExtraNote;
            public double ExtraLength;
            public double ExtraOffset;
            public int PrimaryCode, SecondaryCode, TertiaryCode;

            public DataGeometry Geometry = new DataGeometry();

            public string PrimaryItemName = "", SecondaryItemName = "", TertiaryItemName = "";

            public List<int> Indices = new List<int>();
        }

        /// <summary>
        /// The reset and id persistence operations that ReinforcementLists implements.
        /// </summary>
        public interface IReinforcementList
        {
            void Reset();

            void ThrowNotImplemented();

            void SaveIds(BinaryWriter writer);

            void LoadIds(BinaryReader reader);
        }

        /// <summary>
        /// Four private lists with add, clear, read-only view, bounded get and count operations.
        /// Only the id list has its own save and load.
        /// </summary>
        public class ReinforcementLists : IReinforcementList
        {
            private List<BarDiameterGroup> bars;
            private List<OpeningShape> shapes;
            private List<Coverage2> items;
            private List<int> ids;

            public ReinforcementLists()
            {
                Reset();
            }

            /// <summary>
            /// Replaces each list with a new instance, so read-only views obtained earlier keep
            /// wrapping the old lists. The Clear methods below empty lists in place, so views taken
            /// earlier see that change.
            /// </summary>
            public virtual void Reset()
            {
                bars = new List<BarDiameterGroup>();
                shapes = new List<OpeningShape>();
                items = new List<Coverage2>();
                ids = new List<int>();
            }

            /// <summary>
            /// Unconditionally throws a general Exception when called.
            /// </summary>
            public void ThrowNotImplemented()
            {
                throw new Exception("The method or operation is not implemented.");
            }

            /// <summary>
            /// Writes the count, then each id, which is the layout LoadIds reads.
            /// </summary>
            public void SaveIds(BinaryWriter writer)
            {
                writer.Write(ids.Count);

                for (int i = 0; i < ids.Count; i++)
                {
                    writer.Write(ids[i]);
                }
            }

            /// <summary>
            /// Appends to the existing ids without clearing them first, so loading into a non-empty
            /// list keeps the old ids ahead of the new ones.
            /// </summary>
            public void LoadIds(BinaryReader reader)
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    ids.Add(reader.ReadInt32());
                }
            }

            public void AddBar(BarDiameterGroup bar)
            {
                bars.Add(bar);
            }

            public void AddShape(OpeningShape shape)
            {
                shapes.Add(shape);
            }

            public void AddItem(Coverage2 item)
            {
                items.Add(item);
            }

            public void AddId(int id)
            {
                ids.Add(id);
            }

            public void ClearBars()
            {
                bars.Clear();
            }

            public void ClearShapes()
            {
                shapes.Clear();
            }

            public void ClearItems()
            {
                items.Clear();
            }

            public void ClearIds()
            {
                ids.Clear();
            }

            /// <summary>
            /// A read-only wrapper over the live list, so later adds show through it until Reset
            /// replaces the list.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<BarDiameterGroup> Bars()
            {
                return new System.Collections.ObjectModel.ReadOnlyCollection<BarDiameterGroup>(bars);
            }

            public System.Collections.ObjectModel.ReadOnlyCollection<OpeningShape> Shapes()
            {
                return new System.Collections.ObjectModel.ReadOnlyCollection<OpeningShape>(shapes);
            }

            public System.Collections.ObjectModel.ReadOnlyCollection<Coverage2> Items()
            {
                return new System.Collections.ObjectModel.ReadOnlyCollection<Coverage2>(items);
            }

            /// <summary>
            /// Out of range, this returns a new default BarDiameterGroup that is not added to the
            /// list, rather than null.
            /// </summary>
            public BarDiameterGroup GetBar(int index)
            {
                if (index >= 0 && index < bars.Count)
                {
                    return bars[index];
                }

                return new BarDiameterGroup();
            }

            public OpeningShape GetShape(int index)
            {
                if (index >= 0 && index < shapes.Count)
                {
                    return shapes[index];
                }

                return new OpeningShape();
            }

            /// <summary>
            /// Out of range, this returns a new Coverage2 that is not in the list. ResolveItem
            /// checks the range first so it never returns this placeholder.
            /// </summary>
            public Coverage2 GetItem(int index)
            {
                if (index >= 0 && index < items.Count)
                {
                    return items[index];
                }
                return new Coverage2();
            }

            /// <summary>
            /// Compares with Coverage2's == operator and returns the first matching position, or
            /// -1.
            /// </summary>
            public int IndexOfItem(Coverage2 item)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i] == item)
                    {
                        return i;
                    }
                }

                return -1;
            }

            /// <summary>
            /// Returns 0 for an index out of range, so a stored id of 0 cannot be told apart from a
            /// missing one.
            /// </summary>
            public int GetId(int index)
            {
                if (index >= 0 && index < ids.Count)
                {
                    return ids[index];
                }

                return 0;
            }

            public int BarCount()
            {
                return bars.Count;
            }

            public int ShapeCount()
            {
                return shapes.Count;
            }

            public int ItemCount()
            {
                return items.Count;
            }

            public int IdCount()
            {
                return ids.Count;
            }
        }

        /// <summary>
        /// Entries start empty. Id defaults to 0 until AddGroup or OnLoad sets it.
        /// </summary>
        public class OpeningGroup
        {
            public int Id;
            public List<OpeningEntry> Entries;

            public OpeningGroup()
            {
                Id = 0;
                Entries = new List<OpeningEntry>();
            }
        }

        /// <summary>
        /// A plain record of one rebar specification. No method in this class reads or fills it.
        /// </summary>
        public class RebarSpec
        {
            public string Name;
            public string Grade;
            public string Diameter;
            public string Standard;
            public int Count;
            public double Weight;
            public double Length;
        }

        /// <summary>
        /// The list starts empty, and a RebarSpecTable is created once by the SlabOpeningData
        /// constructor.
        /// </summary>
        public class RebarSpecTable
        {
            public List<RebarSpec> Specs = new List<RebarSpec>();
        }

    }

}
