/*
 * Holds the state of a footing reinforcement extension and saves and loads it through the REXData
 * hooks. The state covers unit-dependent defaults, four rebar parts, the footing geometry and
 * shared option lists. OnSave writes the top-level fields, then each part's WriteState, then the
 * geometry and, outside file mode, the option lengths; OnLoad reads the same sequence back into
 * new part objects, checking VersionLoaded before each later field. After the first load, OnLoad
 * compares the newly read parts with the current ones and refuses the load on any difference. Each
 * part's Recalculate clamps its lengths against limits built from CoverUnit and the geometry, then
 * resolves stored labels to option entries through the Find helpers. The static UnitFactor and
 * SavedVersion, both set by OnLoad, control how ReadState scales lengths and which fields the
 * equality operators compare.
 */
namespace FootingReinforcement
{
    using Autodesk.REX.Common;
    using Autodesk.REX.Controls;
    using REX.Common;
    using REX.DReinfFootingCont;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Overrides the defaults, save and load hooks of REXData; the nested classes below hold
    /// per-part state and the option lists those parts resolve against.
    /// </summary>
    internal class FootingReinforcementData : REXData
    {
        //Variables
        public static double UnitFactor;
        /// <summary>
        /// Static, so it is shared by every instance. OnLoad sets it to VersionLoaded, and the
        /// BottomRebar and LongitudinalRebar equality operators compare their version 4 fields only
        /// when it is 4 or more. UnitFactor, declared above it, is set at the same point and scales
        /// every length read by ReadState.
        /// </summary>
        public static double SavedVersion;

        /// <summary>
        /// OnLoad replaces this and the other three parts by assignment with newly read objects, so
        /// references to a part taken before a load point at the old object afterwards.
        /// </summary>
        public GeometryRebar GeometryPart;
        
        public BottomRebar BottomRebarPart;
        public TransverseRebar TransverseRebarPart;
        public LongitudinalRebar LongitudinalRebarPart;

        /// <summary>
        /// Supplies the section dimensions (SectLBottom, SectBTop, SectYt and so on) that every
        /// part's limit methods read; it is saved and loaded after the four parts.
        /// </summary>
        public DataGeometry FootingGeometry;
        /// <summary>
        /// Lookup lists of bar sizes, angles, spacings and lengths that the Find and IndexOf
        /// helpers search. Only the lengths list goes into the stream, and only outside file mode.
        /// </summary>
        public OptionCollections Options;
        /// <summary>
        /// Created empty by the constructor; neither OnSave nor OnLoad reads or writes it.
        /// </summary>
        public RecordList RecordStore;

        /// <summary>
        /// Set true at the start of OnLoad and cleared by ResetStatus.
        /// </summary>
        public bool IsLoaded = false;
        /// <summary>
        /// Counts successful OnLoad calls. While it is above zero, OnLoad compares incoming parts
        /// with the current ones; OnSetDefaults and file-mode loads reset it to zero.
        /// </summary>
        public int LoadCount = 0;
        /// <summary>
        /// Written first by OnSave and read first by OnLoad.
        /// </summary>
        public int SelectedStyle = 0;
	
        /// <summary>
        /// Base length for most limits: the parts clamp against one or two times this value and use
        /// it as a fallback. Only OnSetDefaults assigns it here, so until that runs with Imperial
        /// or Metric units it is 0 and every floor built from it is 0.
        /// </summary>
        public double CoverUnit;
        /// <summary>
        /// Fallback for the transverse diameters and the longitudinal CoverTarget when their stored
        /// values are out of range or unset.
        /// </summary>
        public double EdgeDistance;
        public double DefaultSpacing;
        public double DefaultWidth;
        public double DefaultBottomSpacing;
        public double DefaultDiameter;
        public double DefaultHeight;

        /// <summary>
        /// Written second as a length-prefixed string by BinaryWriter.Write(string), which
        /// BinaryReader.ReadString reads back.
        /// </summary>
        public string Notes = "";
        /// <summary>
        /// OnLoad reads this only for data version 5 or later; an older stream leaves whatever
        /// value the object already held.
        /// </summary>
        public bool UseAlternateLayout = false;

        /// <summary>
        /// Builds every part with a back reference to this object so that their limit and lookup
        /// methods can reach CoverUnit, the defaults, the geometry and the options.
        /// </summary>
        public FootingReinforcementData(REXExtension Ext) : base(Ext)
        {
            // OnLoad and the ReadState methods gate their later fields on VersionLoaded thresholds
            // of 1 to 5, and OnSave writes all of those fields, so the current version matches the
            // fullest layout.
            VersionCurrent = 5;
            // Also primes the static SavedVersion, so equality comparisons made before any load
            // include the version 4 alternate fields.
            SavedVersion = 5;
            UseAlternateLayout = false;

            GeometryPart = new GeometryRebar(this);
            BottomRebarPart = new BottomRebar(this);
            TransverseRebarPart = new TransverseRebar(this);
            LongitudinalRebarPart = new LongitudinalRebar(this);
            Options = new OptionCollections();
            FootingGeometry = new DataGeometry();

            RecordStore = new RecordList();

            LoadCount = 0;
            IsLoaded = false;
        }//FootingReinforcementData

        /// <summary>
        /// UnitFactor stays 1.0, leaving lengths unscaled, until the first OnLoad sets it from the
        /// loaded version.
        /// </summary>
        static FootingReinforcementData()
        {

            UnitFactor = 1.0;
        }//FootingReinforcementData

        /// <summary>
        /// Fills the unit-dependent defaults that the Recalculate methods fall back to. For a units
        /// type other than Imperial or Metric, only LoadCount changes and the previous defaults
        /// stay.
        /// </summary>
        protected //FootingReinforcementData
        override void 
        OnSetDefaults(REXUnitsSystemType units)
        {
            // Resetting the counter means the next OnLoad is treated as a first load and replaces
            // the parts without comparing them.
            LoadCount = 0;

            if (units == REXUnitsSystemType.Imperial)
            {
                CoverUnit  = 0.010668;
                EdgeDistance = 0.3048;
                DefaultSpacing = 0.3048;
                DefaultWidth = 0.42672;
                DefaultBottomSpacing = 0.42672;
                DefaultDiameter = 0.09144;
                DefaultHeight = 0.18288;
	        }//if
            else if (units == REXUnitsSystemType.Metric)
            {
                CoverUnit = 0.01;
                EdgeDistance = 0.3;
                DefaultSpacing = 0.3;
                DefaultWidth = 0.4;
                DefaultBottomSpacing = 0.4; 
                DefaultDiameter = 0.1;
                DefaultHeight = 0.2;
	        }//if
        }//OnSetDefaults

        /// <summary>
        /// Writes the stream in a fixed order that OnLoad reads back value for value. A value added
        /// or moved here must be read at the same position in OnLoad or ReadState, behind a version
        /// check, or every later read shifts.
        /// </summary>
        protected //FootingReinforcementData
        override bool 
        OnSave(ref BinaryWriter Writer)
        {
            Writer.Write(SelectedStyle);
            Writer.Write(Notes);

            // Placed right after Notes, where OnLoad reads it when VersionLoaded is 5 or more.
            Writer.Write(UseAlternateLayout); //data version 5

            // Each part writes its own fields in the order its ReadState expects; GeometryRebar
            // writes nothing, so it adds no bytes.
            GeometryPart.WriteState(Writer);
            BottomRebarPart.WriteState(Writer);
            TransverseRebarPart.WriteState(Writer);
            LongitudinalRebarPart.WriteState(Writer);

            FootingGeometry.Save(Writer);

            // OnLoad skips the option lengths under the same mode condition, so the two checks
            // have to stay in step for the stream to line up.
            if (Mode != REXExtensionData.DataMode.ModeFile)
            {
                Options.WriteLengths(Writer);
            }//if

            // Reports success whenever the writes finish; an exception from the writer is not
            // caught here and reaches the caller.
            return true;
        }//OnSave

        /// <summary>
        /// Reads into new part objects first, so the current parts survive a refused load. Returns
        /// false with Status set when a repeat load differs, and true otherwise.
        /// </summary>
        protected //FootingReinforcementData
        override bool 
        OnLoad(ref BinaryReader Reader)
        {
            // Set before any read or check, so it is already true when the method later returns
            // false.
            IsLoaded = true;

            // Assigned before the comparisons below, which therefore use the loaded version when
            // deciding whether to compare version 4 fields.
            SavedVersion = VersionLoaded;
            // Must be set before any ReadState call, because those multiply every stored length by
            // it. For a version 2 stream a stored 0.3 becomes about 0.984 (0.3 / 0.3048); for
            // version 3 or later it stays 0.3.
            UnitFactor = VersionLoaded < 3 ? 1.0 / 0.3048 : 1.0;

            // A file-mode load is always treated as a first load, so it skips the comparison below
            // and replaces the parts outright.
            if (Mode == REXExtensionData.DataMode.ModeFile)
            {
                LoadCount = 0;
            }//if

            // A version 0 stream carries none of these fields; then the parts and top-level values
            // stay as they were and only IsLoaded, the static values and LoadCount change.
            if (VersionLoaded >= 1)
            {
                //Used for comparing if geometry has changed
                GeometryRebar fileGeometryPart = new GeometryRebar(this);
                // Passing this lets each ReadState consult Data.VersionLoaded for the stream being
                // read.
                BottomRebar fileBottomRebarPart = new BottomRebar(this);
                TransverseRebar fileTransverseRebarPart = new TransverseRebar(this);
                LongitudinalRebar fileLongitudinalRebarPart = new LongitudinalRebar(this);
                DataGeometry fileFootingGeometry = new DataGeometry();


                // These three top-level values are applied at once, before the comparison, so a
                // refused load still changes them.
                SelectedStyle = Reader.ReadInt32();
                Notes = Reader.ReadString();
                if (VersionLoaded >= 5)
                {
                    UseAlternateLayout = Reader.ReadBoolean();
                }

                // Each ReadState must consume exactly what the matching WriteState produced for
                // that version; one value too many or too few shifts every read after it,
                // including the geometry.
                fileGeometryPart.ReadState(Reader);
                fileBottomRebarPart.ReadState(Reader);
                fileTransverseRebarPart.ReadState(Reader);
                fileLongitudinalRebarPart.ReadState(Reader);
                
                fileFootingGeometry.Load(Reader);

                // Only repeat loads are checked. The first mismatch sets Status and returns false,
                // leaving the current parts, LoadCount and the option lengths untouched.
                if (LoadCount > 0)
                {
                    
                    // GeometryRebar's operator looks only at whether each side is null, so with
                    // both objects present this check does not trigger.
                    if(GeometryPart != fileGeometryPart)
                    {
                        // A geometry mismatch gets its own status value; the other four checks all
                        // report OperationStatusDiffrentParams.
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry;
                        return false;
                    }//if

                    if(BottomRebarPart != fileBottomRebarPart)
                    {
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }//if

                    if(TransverseRebarPart != fileTransverseRebarPart)
                    {
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }//if

                    if(LongitudinalRebarPart != fileLongitudinalRebarPart)
                    {
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }//if

                    if(FootingGeometry != fileFootingGeometry)
                    {
                        Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }//if
                }//if 

                // Reached on a first load, a file-mode load, or a repeat load whose parts all
                // matched; the new objects replace the current ones by reference.
                GeometryPart          = fileGeometryPart;
                BottomRebarPart       = fileBottomRebarPart;
                TransverseRebarPart   = fileTransverseRebarPart;
                LongitudinalRebarPart = fileLongitudinalRebarPart;
                FootingGeometry       = fileFootingGeometry;
            }//if

            // Streams of version 1 end before the option lengths; the mode check pairs with the
            // one in OnSave.
            if (VersionLoaded >= 2 && Mode != REXExtensionData.DataMode.ModeFile)
            {
                // ReadLengths appends, so lengths read here are added after whatever the list
                // already holds.
                Options.ReadLengths(Reader);
            }//if

            // Counted only on success, so a refused load does not advance the counter.
            LoadCount++;
            return true;
        }//OnLoad

        /// <summary>
        /// Linear search comparing text with each item's ToString using string ==, which is ordinal
        /// and case-sensitive; returns the first matching index, or -1 when nothing matches or the
        /// box is empty.
        /// </summary>
        public 
        int FindComboIndex(
            string text, 
            ComboBox cb)
        {
            for(int i = 0; i < cb.Items.Count; i++)
            {
                if (text == cb.Items[i].ToString())
                {
                    return i;
                }//if
            }//for i

            return -1;
        }//FindComboIndex

        /// <summary>
        /// Clears IsLoaded and each part's fields but leaves LoadCount, Options and FootingGeometry
        /// as they are, so a later repeat load compares the file's parts against the reset ones.
        /// </summary>
        public
        void 
        ResetStatus()
        {
            //reset control status
            IsLoaded = false;
            // Reset here as well because OnLoad only overwrites this flag for version 5 streams.
            UseAlternateLayout = false;
            GeometryPart.ResetFields();
            BottomRebarPart.ResetFields();
            TransverseRebarPart.ResetFields();
            LongitudinalRebarPart.ResetFields();
        }//ResetStatus

        /// <summary>
        /// Resolves a bar size by name, falling back to defBarSize and then to index 0 when that is
        /// out of range. Example: with four sizes and no match, defBarSize 7 becomes 0. With an
        /// empty list GetBarSize(0) returns a new BarDiameterItem, so the result is never null.
        /// </summary>
        public 
        BarDiameterItem 
        FindBarSize(
            string barSizeName, 
            int defBarSize)
        {
            int barSizeIndex = IndexOfBarSize(barSizeName);
            barSizeIndex = (-1 == barSizeIndex ? defBarSize : barSizeIndex);
            if (barSizeIndex >= Options.BarSizeCount() || barSizeIndex < 0)
            {
                barSizeIndex = 0;
            }//if

            return Options.GetBarSize(barSizeIndex);
        }//FindBarSize

        /// <summary>
        /// Searches the spacing entries of barSizeData for a material name, then falls back to
        /// defItem and to 0 when that is out of range; a null barSizeData gives null.
        /// </summary>
        public 
        BarSpacingItem 
        FindBarSizeItem(
            BarDiameterItem barSizeData, 
            string itemName, 
            int defItem)
        {
            int itemIndex = -1;
            if (null != barSizeData)
            {
                // The break keeps the first entry whose material name matches when several share
                // it.
                for (int i = 0; i < barSizeData.SpacingCount(); i++)
                {
                    if (barSizeData.GetSpacing(i).GetMaterial().GetName() == itemName)
                    {
                        itemIndex = i;
                        break;
                    }//if
                }//for i
                // Example: with three entries, no name match and defItem 5, the index becomes 0;
                // with defItem 2 it stays 2.
                itemIndex = (-1 == itemIndex ? defItem : itemIndex);
                if (itemIndex >= barSizeData.SpacingCount() || itemIndex < 0)
                {
                    itemIndex = 0;
                }//if

                return barSizeData.GetSpacing(itemIndex);
            }//if

            return null;
        }//FindBarSizeItem

        /// <summary>
        /// Same name, default and clamp-to-zero chain as FindBarSize, over the angle list; GetAngle
        /// returns a new Angle when the list is empty.
        /// </summary>
        public 
        Angle 
        FindAngle(
            string angleName, 
            int defAngleIndex)
        {
            int angleIndex = IndexOfAngle(angleName);
            angleIndex = (-1 == angleIndex ? defAngleIndex : angleIndex);
            if (angleIndex >= Options.AngleCount() || angleIndex < 0)
            {
                angleIndex = 0;
            }//if

            return Options.GetAngle(angleIndex);
        }//FindAngle

        /// <summary>
        /// Like FindAngle, but when neither the name nor defAngleIndex yields a non-negative index,
        /// it picks a preferred angle instead of index 0. The preferred one is the last angle
        /// within 0.00001 of the 135 degree value, or failing that the first non-zero angle.
        /// </summary>
        public 
        Angle 
        FindNearestAngle(
            string angleName, 
            int defAngleIndex)
        {
            int best = -1;

            double Pi90  = Math.PI / 2.0;
            double Pi180 = Math.PI;
            // Named for 135 degrees; it agrees with 3π/4 to well within the 0.00001 tolerance used
            // below.
            double Pi135 = 2.3561944960828307;

            // Example: angles [0, π/2, 3π/4, π] set best to 1 at i = 1 (first non-zero), then to 2
            // at i = 2 (the 135 degree match); i = 3 lies in range but is not 135 degrees, so best
            // stays 2.
            for (int i = 0; i < Options.AngleCount(); i++)
            {
                double val = Options.GetAngle(i).GetAngle();
                if (best == -1 && val != 0)
                {
                    best = i;
                }//if

                // The range test admits values from π/2 to π with tolerance at both ends; only
                // values that also match 135 degrees move best.
                if ((Pi90 < val && val < Pi180) || Math.Abs(Pi90 - val) < 0.00001 || Math.Abs(Pi180 - val) < 0.00001)
                {
                    if (Math.Abs(Pi135 - val) < 0.00001)
                    {
                        best = i;
                    }//if
                }//if                
            }//for i

            int angleSelectedIndex = IndexOfAngle(angleName);
            angleSelectedIndex = (-1 == angleSelectedIndex ? defAngleIndex : angleSelectedIndex);
            // Only a negative index is replaced; an index at or past AngleCount passes through,
            // and GetAngle then returns a new Angle.
            if(angleSelectedIndex < 0) 
            {
                angleSelectedIndex = best;
            }//if
            // Still negative only when the list is empty or every angle is exactly 0.
            if (angleSelectedIndex < 0)
            {
                angleSelectedIndex = 0;
            }//if

            return Options.GetAngle(angleSelectedIndex);
        }//FindNearestAngle

        /// <summary>
        /// Unlike the other Find helpers, an index still out of range after the name and default
        /// fallbacks gives null rather than entry 0; the Recalculate methods keep retrying while
        /// their cached value is null.
        /// </summary>
        public 
        DowelCustomValue 
        FindSpacing(
            string spacingName, 
            int defSpacingIndex)
        {
            int spacingIndex = IndexOfSpacing(spacingName);
            spacingIndex = (-1 == spacingIndex ? defSpacingIndex : spacingIndex);
            if (spacingIndex >= Options.SpacingCount() || spacingIndex < 0)
            {
                return null;
            }//if

            return Options.GetSpacing(spacingIndex);
        }//FindSpacing

        /// <summary>
        /// Exact, case-sensitive name match returning the first hit; -1 when absent, which the Find
        /// helpers read as "use the default index".
        /// </summary>
        public 
        int 
        IndexOfBarSize(
            string name)
        {
            for (int i = 0; i < Options.BarSizeCount(); i++)
            {
                BarDiameterItem item = Options.GetBarSize(i);
                if (name == item.GetName())
                {
                    return i;
                }//if
            }//for i

            return -1;
        }//IndexOfBarSize

        /// <summary>
        /// Same first-match search as IndexOfBarSize, over the angle list.
        /// </summary>
        public 
        int 
        IndexOfAngle(
            string name)
        {
            for (int i = 0; i < Options.AngleCount(); i++)
            {
                Angle item = Options.GetAngle(i);
                if (name == item.GetName())
                {
                    return i;
                }//if
            }//for i

            return -1;
        }//IndexOfAngle

        /// <summary>
        /// Same first-match search as IndexOfBarSize, over the spacing list.
        /// </summary>
        public 
        int 
        IndexOfSpacing(
            string name)
        {
            for (int i = 0; i < Options.SpacingCount(); i++)
            {
                DowelCustomValue item = Options.GetSpacing(i);
                if (name == item.GetName())
                {
                    return i;
                }//if
            }//for i

            return -1;
        }//IndexOfSpacing

        /// <summary>
        /// Rebuilds combo from spacings and reselects the entry equal to prevSpacing in both Value
        /// and name. Returns true only when such an entry was found; when spacings or combo is null
        /// nothing is cleared and the result is false.
        /// </summary>
        public //FootingReinforcementData
            bool FillSpacingCombo(
            REXComboBox combo, 
            ReadOnlyCollection<DowelCustomValue> spacings,
            DowelCustomValue prevSpacing)
        {
            bool setCorrectly = false;

            if (null != spacings && null != combo)
            {
                // The old items go even when spacings is empty, which leaves an empty box and a
                // false result.
                combo.Items.Clear();
                if (spacings.Count > 0)
                {
                    for (int i = 0; i < spacings.Count; i++)
                    {
                        // Converts the base value to display text for the Dimensions_CoverChar
                        // unit, passing 1 and true as written; the item then shows the name
                        // followed by this text in angle brackets.
                        string display = ThisExtension.Units.DisplayTextFromBase(spacings[i].Value, REXUnits.EnumUnits.Dimensions_CoverChar, 1, true); 
                        combo.Items.Add(spacings[i].GetName() + " <" + display + ">");

                        // Value is compared with exact floating equality. When several entries
                        // match, each assignment replaces the last, so the final match stays
                        // selected.
                        if (null != prevSpacing && 
                            (prevSpacing.Value == spacings[i].Value && prevSpacing.GetName() == spacings[i].GetName()))
                        {
                            combo.SelectedIndex = i;
                            setCorrectly = true;                        
                        }//if
                    }//for i
                }//if        
            }//if

            return setCorrectly;
        }//FillSpacingCombo

        /// <summary>
        /// Part with no data of its own: its reset, recalculate and state methods do nothing, so it
        /// contributes no bytes to the stream.
        /// </summary>
        public class GeometryRebar : IRebarComponent
        {
            private FootingReinforcementData Data;

            public
            GeometryRebar(FootingReinforcementData Data)
            {
                ResetFields();
                // ResetFields runs before Data is assigned, here and in every other part, so a
                // ResetFields must not use Data.
                this.Data = Data;
            }//GeometryRebar

            public 
            void
            ResetFields()
            {
            }//ResetFields

            public 
            void 
            Recalculate()
            {
            }//Recalculate
  
            public 
            void 
            WriteState(
                BinaryWriter Writer)
            {
            }//WriteState

            public 
            void 
            ReadState(
                BinaryReader Reader)
            {

            }//ReadState

            /// <summary>
            /// Equal when both sides are null or both are non-null; no field is compared.
            /// </summary>
            public
            static bool operator ==(GeometryRebar a, GeometryRebar b)
            {
                if ((object)a != null && (object)b == null)
                {
                    return false;
                }//if
                if ((object)b != null && (object)a == null)
                {
                    return false;
                }//if

                return true;
            }//operator ==

            public
            static bool operator !=(GeometryRebar a, GeometryRebar b)
            {
                return !(a == b);
            }//operator !=
        }//GeometryRebar

        /// <summary>
        /// Bottom bar settings: labels and fallback indices that Recalculate turns into option
        /// entries, plus cover, depth and spacing lengths that it clamps against the footing
        /// geometry.
        /// </summary>
        public class BottomRebar : IRebarComponent
        {
            /// <summary>
            /// Used only by operator == to compare the five length fields.
            /// </summary>
            const double ZERO_TOLERANCE = 0.00001; // tolerance for float comparison 

            //Variables
            public int BarSizeIndex = 0;
            public int SpacingIndex = 0;
            public int LengthIndex = 0;
            public int StyleIndex = 0;
            public int CountIndex = 0;
            public int LayerCount = 0;
            public int SpacingCount = 0;
            public int AlternateSpacing = 0;

            public string BarSizeLabel = "";
            public string SpacingLabel = "";
            public string LengthLabel = "";
            public string StyleLabel = "";
            public string OptionsLabel = "";
            public string NoteLabel = "";
            public string AlternateLabel = "";

            /// <summary>
            /// Stored as an int from version 3 on; Recalculate sets it to Inclined for section type
            /// 6 and otherwise leaves it.
            /// </summary>
            public BarStyle Mode;
            public BarDiameterItem SelectedBarSize = null;
            public BarDiameterItem SelectedSpacing = null;
            public Angle SelectedAngle = null;
            public Angle SelectedLength = null;
            public BarSpacingItem BarSizeItem = null;
            public BarSpacingItem SpacingItem = null;
            /// <summary>
            /// Looked up only while null, so once resolved it keeps its value until ResetFields
            /// runs.
            /// </summary>
            public DowelCustomValue AlternateItem = null;

            public double MinCover = 0;
            public double MaxCover = 0;
            public double MinDepth = 0;
            public double MaxDepth = 0;
            /// <summary>
            /// Clamped by Recalculate into [MinSpacingLimit(), MaxSpacingLimit()].
            /// </summary>
            public double Spacing = 0;

            private FootingReinforcementData Data;

            //Constructors
            public 
            BottomRebar(FootingReinforcementData Data)
            {
                ResetFields();
                this.Data = Data;
            }//BottomRebar

	        //Public functions
            public 
            void
            ResetFields()
	        {
                // Gives the values a new or reset part starts from; several are chosen to fall
                // outside their limits so the next Recalculate replaces them with defaults.
                BarSizeIndex = 0;
                SpacingIndex = 0;
                LengthIndex = 0;
                // -1 is passed to FindNearestAngle as its fallback, so unless LengthLabel names an
                // angle the preferred 135 degree or first non-zero angle is chosen.
                StyleIndex = -1;
                CountIndex = 0;
                LayerCount = 0;
                SpacingCount = 0;
                AlternateSpacing = 0;

                BarSizeLabel = "";
                SpacingLabel = "";
                LengthLabel = "";
                StyleLabel = "";
                OptionsLabel = "";
                NoteLabel = "";
                AlternateLabel = "";

                // -1 lies below the cover lower limit of 0, so the next Recalculate sets both
                // covers to CoverUnit.
                MinCover = -1.0;
                MaxCover = -1.0;
                // Zero depths and spacing fall below their lower limits once CoverUnit is above 0,
                // so Recalculate replaces them too.
                MinDepth = 0.0;
                MaxDepth = 0.0;
                Spacing = 0.0;

                SelectedBarSize = null;
                SelectedSpacing = null;
                SelectedAngle = null;
                SelectedLength = null;
                BarSizeItem = null;
                SpacingItem = null;
                AlternateItem = null;
                Mode = BarStyle.Straight;
            }//ResetFields

            /// <summary>
            /// First moves each length that lies outside its [lower, upper] range to a default, not
            /// to the nearest bound, then resolves labels to option entries. The second round of
            /// checks catches defaults that still exceed a geometry-based upper limit.
            /// </summary>
            public
            void
            Recalculate()
            {
                // Example with CoverUnit 0.01 and SectBTop 0.6: the range is [0.01, 0.3], so a
                // Spacing of 0.5 becomes 0.02.
                if (Spacing < MinSpacingLimit() || Spacing > MaxSpacingLimit())
                {
                    Spacing = Data.CoverUnit * 2.0;
                }//if

                // The range is [2 x CoverUnit, MaxDepthLimit()]; out-of-range values get
                // DefaultHeight.
                if (MaxDepth < MaxDepthLowerLimit() || MaxDepth > MaxDepthLimit())
                {
                    MaxDepth = Data.DefaultHeight;
                }//if

                if (MinDepth < MinDepthLowerLimit() || MinDepth > MinDepthUpperLimit())
                {
                    MinDepth = Data.DefaultWidth;
                }//if

                // Lower limits for both covers are 0, so only negative covers, such as the -1 from
                // ResetFields, or covers above half of SectLBottom are replaced.
                if (MinCover < MinCoverLowerLimit() || MinCover > MinCoverUpperLimit())
                {
                    MinCover = Data.CoverUnit;
                }//if

                if (MaxCover < MaxCoverLowerLimit() || MaxCover > MaxCoverUpperLimit())
                {
                    MaxCover = Data.CoverUnit;
                }//if

                // Example: SectLBottom 0.15 and CoverUnit 0.01 give MaxDepthLimit 0.13; the
                // default 0.2 set above exceeds it, so MaxDepth becomes 0.15 / 5 = 0.03.
                if (MaxDepth > MaxDepthLimit())
                {
                    MaxDepth = Data.FootingGeometry.SectLBottom / 5.0;
                }//if

                // MinDepth shares MaxDepth's upper limit, but its fallback divides SectLTop rather
                // than SectLBottom.
                if (MinDepth > MinDepthUpperLimit())
                {
                    MinDepth = Data.FootingGeometry.SectLTop / 5.0;
                }//if

                if (Data.FootingGeometry.SectType == 6)
                {
                    Mode = BarStyle.Inclined;
                }//if

                // Each lookup pairs a stored label with a stored fallback index as written; the
                // index is used only when the label does not name an option.
                SelectedBarSize = Data.FindBarSize(BarSizeLabel, SpacingIndex);
                SelectedSpacing = Data.FindBarSize(StyleLabel, CountIndex);
                SelectedAngle   = Data.FindNearestAngle(LengthLabel, StyleIndex);
                SelectedLength  = Data.FindAngle(NoteLabel, SpacingCount);
                // Use the two bar sizes resolved just above, so they must run after them; a null
                // bar size here yields a null item.
                BarSizeItem     = Data.FindBarSizeItem(SelectedBarSize, SpacingLabel, LengthIndex);
                SpacingItem     = Data.FindBarSizeItem(SelectedSpacing, OptionsLabel, LayerCount);
                if (AlternateItem == null)
                {
                    AlternateItem = Data.FindSpacing(AlternateLabel, AlternateSpacing);
                }//if
            }//Recalculate

            /// <summary>
            /// Half of SectBTop, never below CoverUnit; for example SectBTop 0.6 gives 0.3, and
            /// SectBTop 0.01 with CoverUnit 0.01 gives 0.01.
            /// </summary>
            public
            double
            MaxSpacingLimit()
            {
                double value = Data.FootingGeometry.SectBTop / 2.0;
                if (value < Data.CoverUnit)
                {
                    value = Data.CoverUnit;
                }//if
                return value;
            }//MaxSpacingLimit

            /// <summary>
            /// SectLBottom less two covers, floored at two covers; for example SectLBottom 0.5 with
            /// CoverUnit 0.01 gives 0.48, and SectLBottom 0.03 gives 0.02.
            /// </summary>
            public
            double
            MaxDepthLimit()
            {
                double value = Data.FootingGeometry.SectLBottom - 2.0 * Data.CoverUnit;
                if (value < Data.CoverUnit * 2.0)
                {
                    value = Data.CoverUnit * 2.0;
                }//if
                return value;
            }//MaxDepthLimit

            /// <summary>
            /// Same bound as MaxDepth, so both depths share one upper limit.
            /// </summary>
            public
            double
            MinDepthUpperLimit()
            {
                return MaxDepthLimit();
            }//MinDepthUpperLimit

            /// <summary>
            /// Half of SectLBottom, floored at CoverUnit; MaxCoverUpperLimit returns the same
            /// value.
            /// </summary>
            public
            double
            MinCoverUpperLimit()
            {
                double value = Data.FootingGeometry.SectLBottom / 2.0;
                if (value < Data.CoverUnit)
                {
                    value = Data.CoverUnit;
                }//if
                return value;
            }//MinCoverUpperLimit

            public
            double
            MaxCoverUpperLimit()
            {
                return MinCoverUpperLimit();
            }//MaxCoverUpperLimit

            public
            double
            MinSpacingLimit()
            {
                return Data.CoverUnit;
            }//MinSpacingLimit

            public
            double
            MaxDepthLowerLimit()
            {
                return 2.0 * Data.CoverUnit;
            }//MaxDepthLowerLimit

            public
            double
            MinDepthLowerLimit()
            {
                return 2.0 * Data.CoverUnit;
            }//MinDepthLowerLimit

            /// <summary>
            /// Both cover lower limits are 0, so a cover of exactly 0 is accepted.
            /// </summary>
            public
            double
            MinCoverLowerLimit()
            {
                return 0.0;
            }//MinCoverLowerLimit

            public
            double
            MaxCoverLowerLimit()
            {
                return 0.0;
            }//MaxCoverLowerLimit

            /// <summary>
            /// This order is the stream layout: the first fourteen values exist in every version,
            /// Mode through OptionsLabel follow for version 3 and the last two for version 4,
            /// matching the gates in ReadState.
            /// </summary>
            public 
            void 
            WriteState(
                BinaryWriter Writer)
            {
                Writer.Write(BarSizeIndex);
                Writer.Write(SpacingIndex);
                Writer.Write(StyleIndex);
                Writer.Write(CountIndex);
                Writer.Write(SpacingCount);
                Writer.Write(BarSizeLabel);
                Writer.Write(LengthLabel);
                Writer.Write(StyleLabel);
                Writer.Write(NoteLabel);
                Writer.Write(MinCover);
                Writer.Write(MaxCover);
                Writer.Write(MinDepth);
                Writer.Write(MaxDepth);
                Writer.Write(Spacing);
                // ReadState casts this int back to BarStyle.
                Writer.Write((int)Mode);
                Writer.Write(LengthIndex);
                Writer.Write(LayerCount);
                Writer.Write(SpacingLabel);
                Writer.Write(OptionsLabel);
                Writer.Write(AlternateSpacing);
                Writer.Write(AlternateLabel);
            }//WriteState

            /// <summary>
            /// Reads the base block, then the optional tails according to Data.VersionLoaded.
            /// Fields missing from an older stream keep what the object already held, which for the
            /// new objects OnLoad creates are the ResetFields values.
            /// </summary>
            public 
            void 
            ReadState(
                BinaryReader Reader)
            {
                BarSizeIndex = Reader.ReadInt32();
                SpacingIndex = Reader.ReadInt32();
                StyleIndex = Reader.ReadInt32();
                CountIndex = Reader.ReadInt32();
                SpacingCount = Reader.ReadInt32();
                BarSizeLabel = Reader.ReadString();
                LengthLabel = Reader.ReadString();
                StyleLabel = Reader.ReadString();
                NoteLabel = Reader.ReadString();
                // Each length is multiplied by the static UnitFactor, which OnLoad sets before
                // calling this.
                MinCover = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                MaxCover = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                MinDepth = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                MaxDepth = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                Spacing = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;

                if (Data.VersionLoaded >= 3)
                {
                    Mode = (BarStyle)Reader.ReadInt32();
                    LengthIndex = Reader.ReadInt32();
                    LayerCount = Reader.ReadInt32();
                    SpacingLabel = Reader.ReadString();
                    OptionsLabel = Reader.ReadString();
                }

                if (Data.VersionLoaded >= 4)
                {
                    AlternateSpacing = Reader.ReadInt32();
                    AlternateLabel = Reader.ReadString();
                }
            }//ReadState    

            //Operators
            public
            static bool operator ==(BottomRebar a, BottomRebar b)
            {
                // Compares indices and labels exactly and the five lengths within ZERO_TOLERANCE.
                // Mode, LengthIndex, LayerCount, SpacingLabel and OptionsLabel are not compared,
                // and the two alternate fields only when SavedVersion is 4 or more.
                if ((object)a != null && (object)b != null)
                {
                    if (a.BarSizeIndex != b.BarSizeIndex)
                    {
                        return false;
                    }//if

                    if (a.SpacingIndex != b.SpacingIndex)
                    {
                        return false;
                    }//if

                    if (a.StyleIndex != b.StyleIndex)
                    {
                        return false;
                    }//if

                    if (a.CountIndex != b.CountIndex)
                    {
                        return false;
                    }//if

                    if (a.SpacingCount != b.SpacingCount)
                    {
                        return false;
                    }//if

                    if (a.BarSizeLabel != b.BarSizeLabel)
                    {
                        return false;
                    }//if

                    if (a.LengthLabel != b.LengthLabel)
                    {
                        return false;
                    }//if

                    if (a.StyleLabel != b.StyleLabel)
                    {
                        return false;
                    }//if

                    if (a.NoteLabel != b.NoteLabel)
                    {
                        return false;
                    }//if

                    // Example: covers 0.05 and 0.050004 differ by 0.000004, under the tolerance,
                    // so they count as equal.
                    if (Math.Abs(a.MinCover - b.MinCover) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.MaxCover - b.MaxCover) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.Spacing - b.Spacing) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.MaxDepth - b.MaxDepth) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.MinDepth - b.MinDepth) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    // Reads the static SavedVersion rather than a field of either operand, so the
                    // result depends on the last loaded version.
                    if (FootingReinforcementData.SavedVersion >= 4)
                    {
                        if (a.AlternateSpacing != b.AlternateSpacing)
                        {
                            return false;
                        }//if

                        if (a.AlternateLabel != b.AlternateLabel)
                        {
                            return false;
                        }//if
                    }//if
                }//if

                // Also reached after all field checks pass. A null on exactly one side is unequal;
                // two nulls, or two non-null parts that passed every check, are equal.
                if ((object)a != null && (object)b == null)
                {
                    return false;
                }//if
                if ((object)b != null && (object)a == null)
                {
                    return false;
                }//if

                return true;
            }//operator ==

            public
            static bool operator !=(BottomRebar a, BottomRebar b)
            {
                // Defined through == so the two operators always agree.
                return !(a == b);
            }//operator !=
        }//BottomRebar

        /// <summary>
        /// Transverse bar settings: three bar sizes, three angles and three spacing entries
        /// resolved from labels, plus a diameter range and two integer count limits.
        /// </summary>
        public class TransverseRebar : IRebarComponent
        {
            const double ZERO_TOLERANCE = 0.00001; // tolerance for float comparison 

            //Variables
            public int BarSizeIndex = 0;
            /// <summary>
            /// AngleIndex is the fallback for the SecondaryBarSize lookup, not for an angle.
            /// </summary>
            public int AngleIndex = 0;
            public int SpacingIndex = 0;
            public int LengthIndex = 0;
            public int SpacingCodeIndex = 0;
            public int AngleCodeIndex = 0;
            public int LengthCodeIndex = 0;
            public int SpacingCountIndex = 0;
            public int LengthCountIndex = 0;

            public string BarSizeLabel = "";
            public string AngleLabel = "";
            public string SpacingLabel = "";
            public string LengthLabel = "";
            public string CoverLabel = "";
            public string OptionsLabel = "";
            public string UnitLabel = "";
            public string NoteLabel = "";
            public string TagLabel = "";

            public BarDiameterItem CoverBarSize = null;
            public BarDiameterItem MainBarSize = null;
            public BarDiameterItem SecondaryBarSize = null;
            public Angle FirstAngle = null;
            public Angle SecondAngle = null;
            public Angle ThirdAngle = null;
            public BarSpacingItem CoverSpacing = null;
            public BarSpacingItem MainSpacing = null;
            public BarSpacingItem SecondarySpacing = null;

            /// <summary>
            /// Clamped by Recalculate into [MinCoverLimit(), MaxCover()].
            /// </summary>
            public double SelectedDiameter = 0;
            public double MinDiameter = 0;
            public double MaxDiameter = 0;

            /// <summary>
            /// Both limits have a minimum of 2; Recalculate raises anything lower to 3.
            /// </summary>
            public int SpacingLimit = 0;
            public int CountLimit = 0;

            /// <summary>
            /// Stored and compared, but not changed by Recalculate.
            /// </summary>
            public bool IsActive = false;
            public bool IsLocked = false;

            private FootingReinforcementData Data;

            //Constructors
            public 
            TransverseRebar(FootingReinforcementData Data)
            {
                ResetFields();
                this.Data = Data;
            }//TransverseRebar

	        //Public functions
            public 
            void
            ResetFields()
	        {
                // Sets the values a new or reset part starts from, chosen so that the next
                // Recalculate replaces the lengths and limits with defaults.
                BarSizeIndex = 0;
                AngleIndex = 0;
                SpacingIndex = 0;
                LengthIndex = 0;
                SpacingCodeIndex = 0;
                LengthCodeIndex = 0;
                AngleCodeIndex = 0;
                SpacingCountIndex = 0;
                LengthCountIndex = 0;

                BarSizeLabel = "";
                AngleLabel = "";
                SpacingLabel = "";
                LengthLabel = "";
                CoverLabel = "";
                UnitLabel = "";
                OptionsLabel = "";
                NoteLabel = "";
                TagLabel = "";

                SelectedDiameter = 0.0;
                // -1 lies below 0, so the next Recalculate sets both diameters to EdgeDistance.
                MinDiameter = -1.0;
                MaxDiameter = -1.0;
                // Zero is below MinCount and MinSpacingCount, so Recalculate raises both limits to
                // 3.
                SpacingLimit = 0;
                CountLimit = 0;

                IsActive = false;
                IsLocked = false;

                CoverBarSize = null;
                MainBarSize = null;
                SecondaryBarSize = null;
                FirstAngle = null;
                SecondAngle = null;
                ThirdAngle = null;
                CoverSpacing = null;
                MainSpacing = null;
                SecondarySpacing = null;
	        }//ResetFields

            /// <summary>
            /// Moves out-of-range values to defaults, caps SelectedDiameter against the geometry,
            /// then resolves nine labels to bar sizes, angles and spacing entries.
            /// </summary>
            public
            void
            Recalculate()
            {
                // Outside [2 x CoverUnit, MaxCover()] the value becomes DefaultDiameter; the check
                // further down pulls that to MaxCover() / 5 if it is still too large, e.g.
                // MaxCover 0.05 and default 0.1 give 0.01.
                if (SelectedDiameter < MinCoverLimit() || SelectedDiameter > MaxCover())
                {
                    SelectedDiameter = Data.DefaultDiameter;
                }//if

                // The upper bound is half of SectLBottom (MaxCoverLimit); MaxDiameter below uses
                // MinCover, which returns the same value.
                if (MinDiameter < 0 || MinDiameter > MaxCoverLimit())
                {
                    MinDiameter = Data.EdgeDistance;
                }//if

                if (MaxDiameter < 0 || MaxDiameter > MinCover())
                {
                    MaxDiameter = Data.EdgeDistance;
                }//if

                // Raised to 3, one above the minimum of 2.
                if (CountLimit < MinCount())
                {
                    CountLimit = 3;
                }//if

                if (SpacingLimit < MinSpacingCount())
                {
                    SpacingLimit = 3;
                }//if

                if (SelectedDiameter > MaxCover())
                {
                    SelectedDiameter = MaxCover() / 5.0;
                }//if

                // Each lookup pairs a label with a fallback index as written; the three spacing
                // lookups at the end use the bar sizes from the first three, so this order must
                // hold.
                CoverBarSize     = Data.FindBarSize(CoverLabel, SpacingCodeIndex);
                MainBarSize      = Data.FindBarSize(BarSizeLabel, BarSizeIndex);
                SecondaryBarSize = Data.FindBarSize(AngleLabel, AngleIndex);
                FirstAngle       = Data.FindAngle(OptionsLabel, AngleCodeIndex);
                SecondAngle      = Data.FindAngle(LengthLabel, LengthIndex);
                ThirdAngle       = Data.FindAngle(TagLabel, LengthCountIndex);
                CoverSpacing     = Data.FindBarSizeItem(CoverBarSize, UnitLabel, LengthCodeIndex);
                MainSpacing      = Data.FindBarSizeItem(MainBarSize, SpacingLabel, SpacingIndex);
                SecondarySpacing = Data.FindBarSizeItem(SecondaryBarSize, NoteLabel, SpacingCountIndex);
            }//Recalculate

            /// <summary>
            /// Takes the smaller of SectYt and SectBBottom - SectBWall - SectYt, using the other
            /// when one is exactly 0, and floors the result at two covers. Example: SectBBottom
            /// 2.0, SectBWall 0.4 and SectYt 0.6 give 0.6 and 1.0, so 0.6; with SectYt 0 both sides
            /// become 1.6.
            /// </summary>
            public
            double
            MaxCover()
            {
                double first = Data.FootingGeometry.SectYt;
                double second = Data.FootingGeometry.SectBBottom - Data.FootingGeometry.SectBWall - Data.FootingGeometry.SectYt;
                if (first == 0)
                {
                    first = second;
                }//if
                if (second == 0)
                {
                    second = first;
                }//if
                double value = first < second ? first : second;
                if (value < Data.CoverUnit * 2.0)
                {
                    value = Data.CoverUnit * 2.0;
                }//if
                return value;
            }//MaxCover

            /// <summary>
            /// Half of SectLBottom with no floor, so a zero SectLBottom gives 0.
            /// </summary>
            public
            double
            MaxCoverLimit()
            {
                double value = Data.FootingGeometry.SectLBottom / 2.0;
                return value;
            }//MaxCoverLimit

            /// <summary>
            /// Same value as MaxCoverLimit; Recalculate uses it as the upper bound for MaxDiameter.
            /// </summary>
            public
            double
            MinCover()
            {
                return MaxCoverLimit();
            }//MinCover

            /// <summary>
            /// Two covers; the lower bound for SelectedDiameter.
            /// </summary>
            public
            double
            MinCoverLimit()
            {
                return 2.0 * Data.CoverUnit;
            }//MinCoverLimit

            public
            double
            LowerDiameterLimit()
            {
                return 0.0;
            }//LowerDiameterLimit

            public
            double
            LowerSpacingLimit()
            {
                return 0.0;
            }//LowerSpacingLimit

            /// <summary>
            /// Fixed minimum for CountLimit.
            /// </summary>
            public
            int
            MinCount()
            {
                return 2;
            }//MinCount

            public
            int
            MinSpacingCount()
            {
                return 2;
            }//MinSpacingCount

            /// <summary>
            /// The first nineteen values form the base layout; SpacingIndex through NoteLabel were
            /// added in version 3. The order differs from the declarations, so a change here needs
            /// the same change in ReadState.
            /// </summary>
            public 
            void 
            WriteState(
                BinaryWriter Writer)
            {
                Writer.Write(BarSizeIndex);
                Writer.Write(AngleIndex);
                Writer.Write(LengthIndex);
                Writer.Write(SpacingCodeIndex);
                Writer.Write(AngleCodeIndex);
                Writer.Write(LengthCountIndex);
                Writer.Write(BarSizeLabel);
                Writer.Write(AngleLabel);
                Writer.Write(LengthLabel);
                Writer.Write(CoverLabel);
                Writer.Write(OptionsLabel);
                Writer.Write(TagLabel);
                Writer.Write(SelectedDiameter);
                Writer.Write(MinDiameter);
                Writer.Write(MaxDiameter);
                Writer.Write(SpacingLimit);
                Writer.Write(CountLimit);
                Writer.Write(IsActive);
                Writer.Write(IsLocked);
                Writer.Write(SpacingIndex);
                Writer.Write(LengthCodeIndex);
                Writer.Write(SpacingCountIndex);
                Writer.Write(SpacingLabel);
                Writer.Write(UnitLabel);
                Writer.Write(NoteLabel);
            }//WriteState

            /// <summary>
            /// Scales the three diameters by UnitFactor; SpacingLimit and CountLimit are counts and
            /// are read unscaled. Streams before version 3 leave the last six fields at the values
            /// the object already held.
            /// </summary>
            public 
            void 
            ReadState(
                BinaryReader Reader)
            {
                BarSizeIndex = Reader.ReadInt32();
                AngleIndex = Reader.ReadInt32();
                LengthIndex = Reader.ReadInt32();
                SpacingCodeIndex = Reader.ReadInt32();
                AngleCodeIndex = Reader.ReadInt32();
                LengthCountIndex = Reader.ReadInt32();
                BarSizeLabel = Reader.ReadString();
                AngleLabel = Reader.ReadString();
                LengthLabel = Reader.ReadString();
                CoverLabel = Reader.ReadString();
                OptionsLabel = Reader.ReadString();
                TagLabel = Reader.ReadString();
                SelectedDiameter = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                MinDiameter = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                MaxDiameter = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                SpacingLimit = Reader.ReadInt32();
                CountLimit = Reader.ReadInt32();
                IsActive = Reader.ReadBoolean();
                IsLocked = Reader.ReadBoolean();

                if (Data.VersionLoaded >= 3)
                {
                    SpacingIndex = Reader.ReadInt32();
                    LengthCodeIndex = Reader.ReadInt32();
                    SpacingCountIndex = Reader.ReadInt32();
                    SpacingLabel = Reader.ReadString();
                    UnitLabel = Reader.ReadString();
                    NoteLabel = Reader.ReadString();
                }
            }//ReadState    

            //Operators
            public
            static bool operator ==(TransverseRebar a, TransverseRebar b)
            {
                // Compares the base-layout fields: integers, labels and flags exactly, the three
                // diameters within ZERO_TOLERANCE. SpacingLimit and CountLimit are ints, so the
                // tolerance test on them amounts to exact equality. The version 3 fields are not
                // compared.
                if ((object)a != null && (object)b != null)
                {
                    if (a.BarSizeIndex != b.BarSizeIndex)
                    {
                        return false;
                    }//if

                    if (a.LengthCountIndex != b.LengthCountIndex)
                    {
                        return false;
                    }//if

                    if (a.AngleIndex != b.AngleIndex)
                    {
                        return false;
                    }//if

                    if (a.LengthIndex != b.LengthIndex)
                    {
                        return false;
                    }//if

                    if (a.SpacingCodeIndex != b.SpacingCodeIndex)
                    {
                        return false;
                    }//if

                    if (a.AngleCodeIndex != b.AngleCodeIndex)
                    {
                        return false;
                    }//if

                    if (a.BarSizeLabel != b.BarSizeLabel)
                    {
                        return false;
                    }//if

                    if (a.TagLabel != b.TagLabel)
                    {
                        return false;
                    }//if

                    if (a.AngleLabel != b.AngleLabel)
                    {
                        return false;
                    }//if

                    if (a.LengthLabel != b.LengthLabel)
                    {
                        return false;
                    }//if

                    if (a.CoverLabel != b.CoverLabel)
                    {
                        return false;
                    }//if

                    if (a.OptionsLabel != b.OptionsLabel)
                    {
                        return false;
                    }//if

                    if (a.IsActive != b.IsActive)
                    {
                        return false;
                    }//if

                    if (a.IsLocked != b.IsLocked)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.MinDiameter - b.MinDiameter) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.MaxDiameter - b.MaxDiameter) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.SpacingLimit - b.SpacingLimit) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.CountLimit - b.CountLimit) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.SelectedDiameter - b.SelectedDiameter) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if
                }//if

                // Reached also after all field checks pass; a null on exactly one side is unequal,
                // two nulls are equal.
                if ((object)a != null && (object)b == null)
                {
                    return false;
                }//if
                if ((object)b != null && (object)a == null)
                {
                    return false;
                }//if

                return true;
            }//operator ==

            public
            static bool operator !=(TransverseRebar a, TransverseRebar b)
            {
                // Defined through == so the two operators always agree.
                return !(a == b);
            }//operator !=
        }//TransverseRebar

        /// <summary>
        /// Longitudinal bar settings; besides clamping, Recalculate rounds CoverTarget and
        /// CoverLimit to whole multiples of the selected bar diameter.
        /// </summary>
        public class LongitudinalRebar : IRebarComponent
        {
            const double ZERO_TOLERANCE = 0.00001; // tolerance for float comparison 

            //Variables
            public int BarSizeIndex = 0;
            /// <summary>
            /// Recalculate passes this, not BarSizeIndex, as the fallback for the bar size lookup.
            /// </summary>
            public int BarSizeDefault = 0;
            public int SpacingIndex = 0;
            public int AngleIndex = 0;
            public int LengthIndex = 0;
            public int SpacingCodeIndex = 0;

            public string BarSizeLabel = "";
            public string SpacingLabel = "";
            public string AngleLabel = "";
            public string LengthLabel = "";
            public string OptionsLabel = "";

            public BarArrangements.AnalysisMode Mode;
            public BarDiameterItem SelectedBarSize = null;
            public Angle SelectedAngle = null;
            public Angle SelectedLength = null;
            public BarSpacingItem SelectedSpacing = null;
            /// <summary>
            /// Looked up only while null, so once resolved it keeps its value until ResetFields
            /// runs.
            /// </summary>
            public DowelCustomValue SelectedLayoutSpacing = null;

            /// <summary>
            /// Derived by Recalculate from CoverTarget and CoverLimit and the bar diameter; stored
            /// from version 3 but not compared.
            /// </summary>
            public int BarCount = 0;
            public int SpacingCount = 0;

            public double MinDimension = 0;
            public double MaxDimension = 0;
            /// <summary>
            /// Negative means unset; Recalculate then takes EdgeDistance for CoverTarget and
            /// DefaultSpacing for CoverLimit before rounding.
            /// </summary>
            public double CoverTarget = 0;
            public double CoverLimit = 0;

            /// <summary>
            /// ResetFields sets this to true; Recalculate can only switch it off.
            /// </summary>
            public bool IsActive = false;

            private FootingReinforcementData Data;

            //Constructors
            public 
            LongitudinalRebar(FootingReinforcementData Data)
            {
                ResetFields();
                this.Data = Data;
            }//LongitudinalRebar

	        //Public functions
            public 
            void
            ResetFields()
	        {
                BarSizeIndex = 0;
                BarSizeDefault = 0;
                SpacingIndex = 0;
                AngleIndex = 0;
                LengthIndex = 0;
                SpacingCodeIndex = 0;

                BarSizeLabel = "";
                SpacingLabel = "";
                AngleLabel = "";
                LengthLabel = "";
                OptionsLabel = "";

                Mode = BarArrangements.AnalysisMode.Standard;
                SelectedBarSize = null;
                SelectedLength = null;
                SelectedAngle = null;
                SelectedSpacing = null;
                SelectedLayoutSpacing = null;

                MinDimension = 0.0;
                MaxDimension = 0.0;
                // -1 marks both as unset, so the next Recalculate fills them from EdgeDistance and
                // DefaultSpacing.
                CoverTarget = -1.0;
                CoverLimit = -1.0;

                IsActive = true;
	        }//ResetFields

            public
            void
            Recalculate()
            {
                // The range is [CoverUnit, MaxCover()]; values outside it become two covers.
                if (MinDimension < MinCover() || MinDimension > MaxCover())
                {
                    MinDimension = Data.CoverUnit * 2.0;
                }//if

                if (MaxDimension < MinCoverLimit() || MaxDimension > MaxCoverLimit())
                {
                    Data.LongitudinalRebarPart.MaxDimension = Data.DefaultBottomSpacing;
                }//if

                if (CoverLimit < 0)
                {
                    CoverLimit = Data.DefaultSpacing;
                }//if

                if (CoverTarget < 0)
                {
                    CoverTarget = Data.EdgeDistance;
                }//if

                // Example: SectLBottom 0.5 and CoverUnit 0.01 give MaxCoverLimit 0.48, so a
                // MaxDimension of 0.6 becomes SectLTop / 5.
                if (MaxDimension > MaxCoverLimit())
                {
                    MaxDimension = Data.FootingGeometry.SectLTop / 5.0;
                }//if

                // Only footing types 5, 2 and 8 keep the part active; any other type turns it off,
                // and it stays off until ResetFields.
                if (Data.FootingGeometry.SectTypeFooting != 5 &&
                    Data.FootingGeometry.SectTypeFooting != 2 &&
                    Data.FootingGeometry.SectTypeFooting != 8)
                {
                    IsActive = false;
                }//if

                // FindBarSize never returns null, so barSize below can be dereferenced; with an
                // empty option list it is a new BarDiameterItem.
                SelectedBarSize = Data.FindBarSize(BarSizeLabel, BarSizeDefault);
                SelectedSpacing = Data.FindBarSizeItem(SelectedBarSize, SpacingLabel, SpacingIndex);
                SelectedLength  = Data.FindAngle(LengthLabel, LengthIndex);
                SelectedAngle   = Data.FindAngle(AngleLabel, AngleIndex);
                if (SelectedLayoutSpacing == null)
                {
                    SelectedLayoutSpacing = Data.FindSpacing(OptionsLabel, SpacingCodeIndex);
                }//if

                BarDiameterItem barSize = SelectedBarSize;
                // Example: CoverTarget 0.3 and diameter 0.016 give 18.75, rounded to 19 bars, so
                // CoverTarget becomes 0.304. Math.Round sends exact halves to the even integer, so
                // 2.5 gives 2.
                if (barSize.GetDiameter() != 0)
                {
                    BarCount = (int)Math.Round(CoverTarget / barSize.GetDiameter());
                }//if
                // Runs even when the diameter is 0, which sets CoverTarget to 0 while BarCount
                // keeps its previous value.
                CoverTarget = BarCount * barSize.GetDiameter();

                if (barSize.GetDiameter() != 0)
                {
                    SpacingCount = (int)Math.Round(CoverLimit / barSize.GetDiameter());
                }//if
                // Same rounding as for CoverTarget; with diameter 0 CoverLimit becomes 0 and
                // SpacingCount keeps its previous value.
                CoverLimit = SpacingCount * barSize.GetDiameter();
            }//Recalculate

            /// <summary>
            /// Half of SectBWall, or half of SectBTop when the wall width is exactly 0, floored at
            /// CoverUnit; for example SectBWall 0 and SectBTop 0.8 give 0.4.
            /// </summary>
            public
            double
            MaxCover()
            {
                double value = Data.FootingGeometry.SectBWall / 2.0;
                if (value == 0)
                {
                    value = Data.FootingGeometry.SectBTop / 2.0;
                }//if
                if (value < Data.CoverUnit)
                {
                    value = Data.CoverUnit;
                }//if
                return value;
            }//MaxCover

            /// <summary>
            /// SectLBottom less two covers, floored at two covers, the same formula as
            /// BottomRebar.MaxDepthLimit.
            /// </summary>
            public
            double
            MaxCoverLimit()
            {
                double value = Data.FootingGeometry.SectLBottom - 2.0 * Data.CoverUnit;
                if (value < Data.CoverUnit * 2.0)
                {
                    value = Data.CoverUnit * 2.0;
                }//if
                return value;
            }//MaxCoverLimit

            public
            double
            MinCover()
            {
                return Data.CoverUnit;
            }//MinCover

            public
            double
            MinCoverLimit()
            {
                return 2.0 * Data.CoverUnit;
            }//MinCoverLimit

            /// <summary>
            /// The first twelve values are the base layout, Mode through SpacingLabel came with
            /// version 3, and SpacingCodeIndex and OptionsLabel with version 4, matching the gates
            /// in ReadState.
            /// </summary>
            public 
            void 
            WriteState(
                BinaryWriter Writer)
            {
                Writer.Write(BarSizeIndex);
                Writer.Write(BarSizeDefault);
                Writer.Write(AngleIndex);
                Writer.Write(LengthIndex);
                Writer.Write(BarSizeLabel);
                Writer.Write(AngleLabel);
                Writer.Write(LengthLabel);
                Writer.Write(MinDimension);
                Writer.Write(MaxDimension);
                Writer.Write(CoverTarget);
                Writer.Write(CoverLimit);
                Writer.Write(IsActive);
                Writer.Write((int)Mode);
                Writer.Write(BarCount);
                Writer.Write(SpacingCount);
                Writer.Write(SpacingIndex);
                Writer.Write(SpacingLabel);
                Writer.Write(SpacingCodeIndex);
                Writer.Write(OptionsLabel);
            }//WriteState

            /// <summary>
            /// Scales the four lengths by UnitFactor; BarCount and SpacingCount are read as stored
            /// and recomputed by the next Recalculate.
            /// </summary>
            public 
            void 
            ReadState(
                BinaryReader Reader)
            {       
                BarSizeIndex = Reader.ReadInt32();
                BarSizeDefault = Reader.ReadInt32();
                AngleIndex = Reader.ReadInt32();
                LengthIndex = Reader.ReadInt32();
                BarSizeLabel = Reader.ReadString();
                AngleLabel = Reader.ReadString();
                LengthLabel = Reader.ReadString();
                MinDimension = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                MaxDimension = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                CoverTarget = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                CoverLimit = Reader.ReadDouble() * FootingReinforcementData.UnitFactor;
                IsActive = Reader.ReadBoolean();

                if (Data.VersionLoaded >= 3)
                {
                    Mode = (BarArrangements.AnalysisMode)Reader.ReadInt32();
                    BarCount = Reader.ReadInt32();
                    SpacingCount = Reader.ReadInt32();
                    SpacingIndex = Reader.ReadInt32();
                    SpacingLabel = Reader.ReadString();
                }

                if (Data.VersionLoaded >= 4)
                {
                    SpacingCodeIndex = Reader.ReadInt32();
                    OptionsLabel = Reader.ReadString();
                }
            }//ReadState    


            //Operators
            public
            static bool operator ==(LongitudinalRebar a, LongitudinalRebar b)
            {
                // Compares the base-layout fields, lengths within ZERO_TOLERANCE, and
                // SpacingCodeIndex and OptionsLabel only when SavedVersion is 4 or more; Mode,
                // BarCount, SpacingCount, SpacingIndex and SpacingLabel are not compared.
                if ((object)a != null && (object)b != null)
                {
                    if (a.BarSizeIndex != b.BarSizeIndex)
                    {
                        return false;
                    }//if

                    if (a.BarSizeDefault != b.BarSizeDefault)
                    {
                        return false;
                    }//if

                    if (a.AngleIndex != b.AngleIndex)
                    {
                        return false;
                    }//if

                    if (a.LengthIndex != b.LengthIndex)
                    {
                        return false;
                    }//if

                    if (a.BarSizeLabel != b.BarSizeLabel)
                    {
                        return false;
                    }//if

                    if (a.AngleLabel != b.AngleLabel)
                    {
                        return false;
                    }//if

                    if (a.LengthLabel != b.LengthLabel)
                    {
                        return false;
                    }//if

                    if (a.IsActive != b.IsActive)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.MinDimension - b.MinDimension) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.CoverLimit - b.CoverLimit) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.CoverTarget - b.CoverTarget) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (Math.Abs(a.MaxDimension - b.MaxDimension) > ZERO_TOLERANCE)
                    {
                        return false;
                    }//if

                    if (FootingReinforcementData.SavedVersion >= 4)
                    {
                        if (a.SpacingCodeIndex != b.SpacingCodeIndex)
                        {
                            return false;
                        }//if

                        if (a.OptionsLabel != b.OptionsLabel)
                        {
                            return false;
                        }//if
                    }//if
                }//if

                // Reached also after all field checks pass; a null on exactly one side is unequal,
                // two nulls are equal.
                if ((object)a != null && (object)b == null)
                {
                    return false;
                }//if
                if ((object)b != null && (object)a == null)
                {
                    return false;
                }//if

                return true;
            }//operator ==

            public
            static bool operator !=(LongitudinalRebar a, LongitudinalRebar b)
            {
                return !(a == b);
            }//operator !=
        }//LongitudinalRebar

        /// <summary>
        /// Four independent lists that the rebar parts resolve labels against. The getters do not
        /// throw on a bad index: they return a new empty object, or 0 for lengths.
        /// </summary>
        public class OptionCollections
        {
            private List<BarDiameterItem> barSizes;
            private List<Angle> angles;
            private List<DowelCustomValue> spacings;
            private List<int> lengths;

            public
            OptionCollections()
            {
                // A virtual call, so in a derived class the override runs here before the derived
                // constructor body, which then calls ResetFields again.
                ResetFields();
            }//OptionCollections

            public virtual
            void
            ResetFields()
            {
                // Replaces the lists rather than clearing them, so views returned earlier by
                // BarSizes, Angles or Spacings keep showing the old items.
                barSizes = new List<BarDiameterItem>();
                angles = new List<Angle>();
                spacings = new List<DowelCustomValue>();
                lengths = new List<int>();
            }//ResetFields

            /// <summary>
            /// Throws on every call.
            /// </summary>
            public
            void
            NotImplemented()
            {
                throw new Exception("The method or operation is not implemented.");
            }//NotImplemented

            /// <summary>
            /// Count-prefixed list of ints, the layout ReadLengths expects.
            /// </summary>
            public 
            void 
            WriteLengths(
                BinaryWriter Writer)
            {
                Writer.Write(lengths.Count);
                for (int i = 0; i < lengths.Count; i++)
                {
                    Writer.Write(lengths[i]);
                }//for i
            }//WriteLengths

            /// <summary>
            /// Appends to the existing list instead of replacing it; a negative count reads nothing
            /// more.
            /// </summary>
            public
            void
            ReadLengths(
                BinaryReader Reader)
            {
                int count = Reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    lengths.Add(Reader.ReadInt32());
                }//for i
            }//ReadLengths

            public
            void
            AddBarSize(BarDiameterItem item)
            {
                barSizes.Add(item);
            }//AddBarSize

            public
            void
            AddAngle(Angle item)
            {
                angles.Add(item);
            }//AddAngle

            public
            void
            AddSpacing(DowelCustomValue item)
            {
                spacings.Add(item);
            }//AddSpacing

            public
            void
            AddLength(int item)
            {
                lengths.Add(item);
            }//AddLength

            public
            void
            ClearBarSizes()
            {
                barSizes.Clear();
            }//ClearBarSizes

            public
            void
            ClearAngles()
            {
                angles.Clear();
            }//ClearAngles

            public
            void
            ClearSpacings()
            {
                spacings.Clear();
            }//ClearSpacings

            public
            void
            ClearLengths()
            {
                lengths.Clear();
            }//ClearLengths

            /// <summary>
            /// Each call wraps the live list, so later Add or Clear calls show through the returned
            /// view.
            /// </summary>
            public
            ReadOnlyCollection<BarDiameterItem>
            BarSizes()
            {
                return new ReadOnlyCollection<BarDiameterItem>(barSizes);
            }//BarSizes

            public
            ReadOnlyCollection<Angle>
            Angles()
            {
                return new ReadOnlyCollection<Angle>(angles);
            }//Angles

            /// <summary>
            /// Keeps angles from π/2 to π with 0.00001 slack at both ends; when none qualify it
            /// returns all angles instead of an empty view. Example: [0, π/2, 3π/4] gives [π/2,
            /// 3π/4], while [0, π/4] gives both back. A filtered result is a copy, the fallback a
            /// live view.
            /// </summary>
            public
            ReadOnlyCollection<Angle>
            FilteredAngles()
            {
                List<Angle> filtered = new List<Angle>();
                double Pi90 = Math.PI / 2.0;
                double Pi180 = Math.PI;
                foreach (Angle angle in angles)
                {
                    double val = angle.GetAngle();
                    if ((Pi90 < val && val < Pi180) || Math.Abs(Pi90 - val) < 0.00001 || Math.Abs(Pi180 - val) < 0.00001)
                    {
                        filtered.Add(angle);
                    }//if
                }//foreach

                if (filtered.Count != 0)
                {
                    return new ReadOnlyCollection<Angle>(filtered);
                }//if

                return Angles();
            }//FilteredAngles

            public
            ReadOnlyCollection<DowelCustomValue>
            Spacings()
            {
                return new ReadOnlyCollection<DowelCustomValue>(spacings);
            }//Spacings

            /// <summary>
            /// Indices out of range, negatives included, give a new BarDiameterItem rather than an
            /// exception.
            /// </summary>
            public
            BarDiameterItem
            GetBarSize(int index)
            {
                if (index >= 0 && index < barSizes.Count)
                {
                    return barSizes[index];
                }//if

                return new BarDiameterItem();
            }//GetBarSize

            /// <summary>
            /// Uses the == operator of BarDiameterItem, which is reference equality unless that
            /// type overloads it; returns the first match or -1.
            /// </summary>
            public
            int
            IndexOfBarSizeItem(BarDiameterItem item)
            {
                for (int i = 0; i < barSizes.Count; i++)
                {
                    if (barSizes[i] == item)
                    {
                        return i;
                    }//if
                }//for i

                return -1;
            }//IndexOfBarSizeItem

            public
            Angle
            GetAngle(int index)
            {
                if (index >= 0 && index < angles.Count)
                {
                    return angles[index];
                }//if

                return new Angle();
            }//GetAngle

            public
            int
            IndexOfAngle(Angle item)
            {
                for (int i = 0; i < angles.Count; i++)
                {
                    if (angles[i] == item)
                    {
                        return i;
                    }//if
                }//for i

                return -1;
            }//IndexOfAngle

            public
            DowelCustomValue
            GetSpacing(int index)
            {
                if (index >= 0 && index < spacings.Count)
                {
                    return spacings[index];
                }//if

                return new DowelCustomValue();
            }//GetSpacing

            public
            int
            IndexOfSpacing(DowelCustomValue item)
            {
                for (int i = 0; i < spacings.Count; i++)
                {
                    if (spacings[i] == item)
                    {
                        return i;
                    }//if
                }//for i

                return -1;
            }//IndexOfSpacing

            /// <summary>
            /// Returns 0 for an index out of range, which cannot be told apart from a stored 0.
            /// </summary>
            public
            int
            GetLength(int index)
            {
                if (index >= 0 && index < lengths.Count)
                {
                    return lengths[index];
                }//if

                return 0;
            }//GetLength

            public
            int
            BarSizeCount()
            {
                return barSizes.Count;
            }//BarSizeCount

            public
            int
            AngleCount()
            {
                return angles.Count;
            }//AngleCount

            public
            int
            SpacingCount()
            {
                return spacings.Count;
            }//SpacingCount

            public
            int
            LengthCount()
            {
                return lengths.Count;
            }//LengthCount
        }//OptionCollections

        /// <summary>
        /// Plain record of a label, symbol, code, unit, count and value range with no behaviour of
        /// its own.
        /// </summary>
        public class FootingRecord
        {
            public string Label;
            public string Symbol;
            public string Code;
            public string Unit;
            public int Count;
            public double MinValue;
            public double MaxValue;
        };//FootingRecord

        public class RecordList
        {
            /// <summary>
            /// Starts empty for each list object; the data class neither saves nor loads it.
            /// </summary>
            public List<FootingRecord> Records = new List<FootingRecord>();
        };//RecordList

        /// <summary>
        /// Option lists plus descriptive fields; its ResetFields clears both, so CopyFrom also
        /// resets Number, Label, Width and the two flags.
        /// </summary>
        public class OptionSnapshot : OptionCollections
        {
            public int Number;
            public double Width;
            public bool IsDefault;
            public bool IsLocked;
            public string Label = "";
            public string Unit = "";
            public string Remark = "";

            public
            OptionSnapshot()
            {
                ResetFields();
            }//OptionSnapshot

            public override
            void
            ResetFields()
            {
                base.ResetFields();
                Number = 0;
                Label = "";
                Unit = "";
                Remark = "";
                Width = 0.0;
                IsLocked = false;
                IsDefault = false;
            }//ResetFields

            public
            void
            CopyFrom(OptionCollections source)
            {
                // Clears this object first, then appends the source's entries in order: lengths,
                // bar sizes, angles and spacings, each as returned by the source getters.
                ResetFields();
                for (int i = 0; i < source.LengthCount(); i++)
                {
                    AddLength(source.GetLength(i));
                }//for i
                for (int i = 0; i < source.BarSizeCount(); i++)
                {
                    AddBarSize(source.GetBarSize(i));
                }//for i
                for (int i = 0; i < source.AngleCount(); i++)
                {
                    AddAngle(source.GetAngle(i));
                }//for i
                for (int i = 0; i < source.SpacingCount(); i++)
                {
                    AddSpacing(source.GetSpacing(i));
                }//for i
            }//CopyFrom
        }//OptionSnapshot

        /// <summary>
        /// Same copy logic as OptionSnapshot.CopyFrom, without the extra descriptive fields.
        /// </summary>
        public class ClonedOptionCollections : OptionCollections
        {
            public
            ClonedOptionCollections()
            {
                ResetFields();
            }//ClonedOptionCollections

            public override
            void
            ResetFields()
            {
                base.ResetFields();
            }//ResetFields

            public
            void
            CopyFrom(OptionCollections source)
            {
                // Starts from empty lists so repeated copies do not accumulate entries.
                ResetFields();
                for (int i = 0; i < source.LengthCount(); i++)
                {
                    AddLength(source.GetLength(i));
                }//for i
                for (int i = 0; i < source.BarSizeCount(); i++)
                {
                    AddBarSize(source.GetBarSize(i));
                }//for i
                for (int i = 0; i < source.AngleCount(); i++)
                {
                    AddAngle(source.GetAngle(i));
                }//for i
                for (int i = 0; i < source.SpacingCount(); i++)
                {
                    AddSpacing(source.GetSpacing(i));
                }//for i
            }//CopyFrom
        }//ClonedOptionCollections
    }//FootingReinforcementData
}//FootingReinforcement
