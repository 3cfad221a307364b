/*
 * Holds the saved settings of the reinforcement extension: five layer objects (geometry, main bar,
 * mesh, shear, cross), a pile cap geometry object and a catalog of bar, geometry and cover items.
 * All of it is serialized through the REXData save and load overrides. OnSave writes the header
 * fields, each layer in a fixed order, the pile cap geometry and, outside file mode, the catalog's
 * saved indices. OnLoad reads the same order into fresh objects and, after the first load, rejects
 * data whose layers differ from the current ones. Each layer keeps a back reference to this
 * object, which it uses in Validate to read section sizes, defaults and sibling layers and to
 * resolve catalog items by name with index fallbacks. The static UnitScale and DataVersion are set
 * by the latest load and shared by every instance.
 */
using System;
using REX.Common;
using Autodesk.REX.Common;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.REX.Controls;
using REX.DReinfPileCap;

namespace PileCapReinforcement4
{

/// <summary>
/// VersionCurrent, VersionLoaded, Mode, Status and ThisExtension are not declared here and come
/// from the REXData base, which also drives the OnSetDefaults, OnSave and OnLoad overrides below.
/// </summary>
internal class PileCapReinforcementData : REXData
    {

    /// <summary>
    /// Written by every OnSave but read back only from version 6 data, so loading older data leaves
    /// the value the object already had: false after construction or ResetLayers.
    /// </summary>
    public bool IsDetailed;
    public MeshLayer Mesh;
    public ShearLayer Shear;
    /// <summary>
    /// Supplies the section sizes and ReinfType that every layer's Max helpers and Validate read,
    /// so layer bounds depend on this object holding current values before validation.
    /// </summary>
    public REX.DReinfPileCap.DataGeometry PileCapGeometry;
    /// <summary>
    /// Only the saved index list of this catalog is serialized, and only outside file mode; the
    /// bar, geometry and cover lists are filled in memory through the Add methods.
    /// </summary>
    public ItemCatalog ItemLists;
    public GeometryLayer Geometry;
    /// <summary>
    /// True after any OnLoad call, including one that rejects its data; the constructor and
    /// ResetLayers set it back to false.
    /// </summary>
    public bool IsLoaded;
    public MainBarLayer MainBar;
    /// <summary>
    /// BinaryWriter.Write throws on a null string, so Label must stay non-null before OnSave runs.
    /// </summary>
    public string Label = "";
    public CrossLayer Cross;
    /// <summary>
    /// Counts successful OnLoad calls since it was last set to zero. While it is above zero, a
    /// non-file load compares incoming layers with the current ones instead of accepting them;
    /// OnSetDefaults and file-mode loads reset it.
    /// </summary>
    public int LoadCount;
    public int Identifier;
    /// <summary>
    /// Lower bound returned by every layer's Min helpers and floor applied by every Max helper, so
    /// no bound computed from the geometry drops below it.
    /// </summary>
    public double MinimumSpacing;
    /// <summary>
    /// Fallback for MainBar.BarSpacing; MainBarLayer.Validate lowers this shared value to
    /// MaxInnerCover when it is larger.
    /// </summary>
    public double DefaultSpacing;
    /// <summary>
    /// Fallback assigned to Mesh.Spacing when that value leaves its range.
    /// </summary>
    public double DefaultCover;
    /// <summary>
    /// Fallback for Shear.SpacingValue; ShearLayer.Validate first lowers it to MaxDepth when
    /// larger.
    /// </summary>
    public double DefaultEdgeDistance;
    /// <summary>
    /// Fallback for Shear.Spacing; ShearLayer.Validate first lowers it to MaxEdgeLength when
    /// larger.
    /// </summary>
    public double MaximumDistance;
    /// <summary>
    /// Neither written by OnSave nor read by OnLoad, so its records exist only in memory.
    /// </summary>
    public ReinforcementRecordList Records;

    /// <summary>
    /// Divisor applied by every layer Load to each stored double. Being static, it is shared by all
    /// instances and reflects whichever object loaded last.
    /// </summary>
    public static double UnitScale;
    /// <summary>
    /// Read by the mesh and main bar equality operators, which compare material fields only when it
    /// is 5 or more. Each constructor sets it to 6 and each OnLoad to VersionLoaded, again for all
    /// instances at once.
    /// </summary>
    public static double DataVersion;

    /// <summary>
    /// Creates every layer with this object as owner so the layers can read shared defaults and
    /// each other. The layer constructors only run their own Reset, which touches no sibling, so
    /// their creation order does not matter.
    /// </summary>
    public PileCapReinforcementData(REXExtension Ext) : base(Ext)
      {
        // OnSave always writes the full layout that OnLoad reads for version 6 and above,
        // including IsDetailed and all material fields, so this number and the write order have to
        // change together.
        this.VersionCurrent =6;
        DataVersion=6.0;
        this.IsDetailed = false;

        this.Geometry = new GeometryLayer(this);
        this.MainBar = new MainBarLayer(this);

        this.Mesh = new MeshLayer(this);
        this.Shear = new ShearLayer(this);
        this.Cross = new CrossLayer(this);

        // The catalog and record list start empty; lookups against an empty catalog fall back to
        // blank items or null as described in the helpers below.
        this.PileCapGeometry = new REX.DReinfPileCap.DataGeometry();
        this.ItemLists = new ItemCatalog();
        this.Records = new ReinforcementRecordList();
        this.IsLoaded = false;
      }

     /// <summary>
     /// Gives UnitScale a neutral divisor of 1 until an OnLoad call sets it.
     /// </summary>
     static PileCapReinforcementData()
     {
        UnitScale=1;
     }


    /// <summary>
    /// Sets the spacing, cover and distance defaults for the given unit system and clears
    /// LoadCount, so the next OnLoad accepts its data without comparison. Unit systems other than
    /// imperial and metric leave the five defaults unchanged.
    /// </summary>
    protected override void OnSetDefaults(REXUnitsSystemType unitstype)
      {
      this.LoadCount = 0;

      if (unitstype == REXUnitsSystemType.REXImperial)
        {
        this.MinimumSpacing = 0.010668;
        this.DefaultSpacing = 0.12192;
        this.DefaultCover = 0.1524;

        this.DefaultEdgeDistance = 0.12192;
        this.MaximumDistance = 0.3048;
        }
      else if (unitstype == REXUnitsSystemType.REXMetric)
        {
        this.MinimumSpacing = 0.01;
        this.DefaultSpacing = 0.1;
        this.DefaultCover = 0.2;

        this.DefaultEdgeDistance = 0.1;
        this.MaximumDistance = 0.3;
        }
      }

    /// <summary>
    /// The write order here is exactly the read order OnLoad expects: Identifier, Label,
    /// IsDetailed, the five layers, the pile cap geometry, then the optional index block. Doubles
    /// are written as held, without UnitScale. The method always returns true.
    /// </summary>
    protected override bool OnSave(ref BinaryWriter BinWriter)
      {
      BinWriter.Write(this.Identifier);
      BinWriter.Write(this.Label);

      BinWriter.Write(this.IsDetailed);

      // GeometryLayer.Save writes nothing, so the main bar fields follow IsDetailed directly in
      // the stream.
      this.Geometry.Save(BinWriter);
      this.MainBar.Save(BinWriter);

      this.Mesh.Save(BinWriter);
      this.Shear.Save(BinWriter);
      this.Cross.Save(BinWriter);

      this.PileCapGeometry.Save(BinWriter);
      // The index block is written only outside file mode and OnLoad skips it under the same test,
      // so both sides must keep this condition identical or every later read shifts.
      if(this.Mode!= REXExtensionData.DataMode.ModeFile)
        {
        this.ItemLists.SaveIndices(BinWriter);
        }
      return true;
      }

    /// <summary>
    /// Reads the layers into new objects and assigns them only after all reads and comparisons
    /// succeed, so a rejected load leaves the current layers untouched. Identifier, Label and
    /// IsDetailed are assigned straight away and change even when the load is rejected. UnitScale
    /// and DataVersion are set first because the layer Loads divide by UnitScale while reading.
    /// </summary>
    protected override bool OnLoad(ref BinaryReader BinReader)
      {
      this.IsLoaded = true;
      DataVersion = this.VersionLoaded;

      // Data of version 3 or earlier has its stored lengths divided by 3.280839895013123, so a
      // stored 3.280839895013123 becomes 1.0; later versions are read unchanged.
      UnitScale = this.VersionLoaded <=3 ? 3.280839895013123 : 1.0;

      // In file mode every load counts as a first load, so the comparison further down never
      // rejects file data.
      if (this.Mode == REXExtensionData.DataMode.ModeFile)
        {
        this.LoadCount = 0;
        }

      // Version 0 data carries no layer block; the layers keep their current values and only the
      // index test and counter below run.
      if(this.VersionLoaded>= 1)
        {

        // The fresh layers take this object as owner, so their Load methods see this load's
        // VersionLoaded while deciding which fields are present.
        GeometryLayer geometry = new GeometryLayer(this);
        MainBarLayer mainBar = new MainBarLayer(this);

        MeshLayer mesh = new MeshLayer(this);
        ShearLayer shear = new ShearLayer(this);
        CrossLayer cross = new CrossLayer(this);

        REX.DReinfPileCap.DataGeometry pileCapGeometry = new REX.DReinfPileCap.DataGeometry();

        this.Identifier = BinReader.ReadInt32();
        this.Label = BinReader.ReadString();

        // Only version 6 and later streams carry IsDetailed; earlier data leaves the field as it
        // was.
        if (6 <= this.VersionLoaded)
          {
            this.IsDetailed = BinReader.ReadBoolean();
          }

        // Each Load must read exactly the fields its Save writes for VersionLoaded; one field too
        // many or too few shifts every later read, including the pile cap geometry.
        geometry.Load(BinReader);
        mainBar.Load(BinReader);

        mesh.Load(BinReader);
        shear.Load(BinReader);
        cross.Load(BinReader);

        pileCapGeometry.Load(BinReader);

        // On a repeat load outside file mode, each incoming part must equal the current one under
        // the layer == operators. The first mismatch sets Status to a geometry or parameter
        // difference and returns false before anything is replaced. Doubles match within 1e-5, and
        // GeometryLayer compares equal whenever both sides are non-null.
        if (0 < this.LoadCount)
          {

          if (!(this.Geometry == geometry))
            {
            this.Status = REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry;
            return false;
            }

          if (!(this.MainBar == mainBar))
            {
            this.Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
            return false;
            }

          if (!(this.Mesh == mesh))
            {
            this.Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
            return false;
            }

          if (!(this.Shear == shear))
            {
            this.Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
            return false;
            }

          if (!(this.Cross == cross))
            {
            this.Status = REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
            return false;
            }

          // Compared with the == operator of DataGeometry; a difference is reported as a geometry
          // mismatch, like the geometry layer check.
          if (!(this.PileCapGeometry == pileCapGeometry))
            {
            this.Status = REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry;
            return false;
            }


          }

        // Reached only on a first load or when every comparison passed; the new objects replace
        // the old ones here.
        this.Geometry=geometry;
        this.MainBar=mainBar;

        this.Mesh = mesh;
        this.Shear = shear;
        this.Cross = cross;

        this.PileCapGeometry = pileCapGeometry;
        }



      // LoadIndices appends without clearing, so repeated loads outside file mode keep adding to
      // the existing index list. Version 1 data has no index block.
      if (this.VersionLoaded >= 2 && this.Mode !=REXExtensionData.DataMode.ModeFile)
        {
        this.ItemLists.LoadIndices(BinReader);
        }

      // Counted only on success; rejected loads return earlier and leave LoadCount unchanged.
      this.LoadCount++;
      return true;
      }


    #region methods

    /// <summary>
    /// Returns the position of the first combo item whose ToString equals Name by ordinal,
    /// case-sensitive comparison, or -1 when none matches, including for an empty combo.
    /// </summary>
    public int FindComboIndex(string Name, ComboBox C )
      {
      for (int i = 0; i < C.Items.Count; i++)
        {
        if (Name ==  C.Items[i].ToString())
          {
          return i;
          }
        }
      return -1;
      }

    /// <summary>
    /// Resolves a bar entry by name, then by DefaultIndex, then index 0. With five entries, an
    /// unknown name and DefaultIndex 7, the index becomes 7, fails the range test and drops to 0.
    /// With an empty catalog index 0 is still out of range and GetBarEntryAt returns a new blank
    /// entry, never null.
    /// </summary>
    public BarCatalogEntry GetBarEntry(string Name, int DefaultIndex)
      {
      int DefaultIndexN = this.IndexOfBarEntry(Name);
      // A -1 from the search means no name matched; DefaultIndex is then tried whether or not it
      // is in range.
      DefaultIndexN = -1 == DefaultIndexN ? DefaultIndex : DefaultIndexN;

      if (DefaultIndexN >= this.ItemLists.BarEntryCount() || DefaultIndexN < 0)
        {
        DefaultIndexN = 0;
        }

      return this.ItemLists.GetBarEntryAt(DefaultIndexN);
      }


    /// <summary>
    /// Looks for a bending definition of Entry whose material name equals Name, then falls back to
    /// DefaultIndex and then to 0, following the same chain as GetBarEntry. A null Entry returns
    /// null.
    /// </summary>
    public BarBendingDefinition FindBarDetail(BarCatalogEntry Entry, string Name, int DefaultIndex)
      {

      int DefaultIndexN = -1;
      //1.ищем совпадения
      if (null != Entry)
        {
        // The loop stops at the first match, so with duplicate material names the earliest bending
        // wins.
        for(int ichk=0; ichk< Entry.BendingCount();ichk++)
          {
          if (Entry.GetBending(ichk).GetMaterial().GetName() == Name)
            {
            DefaultIndexN = ichk;
            break;
            }
          }

        //2. не нашли индекс - задаем default default
        DefaultIndexN = -1 == DefaultIndexN ? DefaultIndex : DefaultIndexN;

        //3. не установили индекс - задаем 0
        if (DefaultIndexN >= Entry.BendingCount() || DefaultIndexN < 0)
          {
          DefaultIndexN = 0;
          }

        return Entry.GetBending(DefaultIndexN);
        }

      return null;
      }

    /// <summary>
    /// Same name, DefaultIndex and zero fallback chain as GetBarEntry, over the geometry list.
    /// MainBarLayer and ShearLayer reset GeometryIndex to -1, which with an unknown name lands on
    /// index 0.
    /// </summary>
    public GeometryCatalogItem GetGeometryItem(string Name, int DefaultIndex)
      {
      int DefaultIndexN = this.IndexOfGeometryItem(Name);
      DefaultIndexN = -1 == DefaultIndexN ? DefaultIndex : DefaultIndexN;

      if (DefaultIndexN >= this.ItemLists.GeometryItemCount() || DefaultIndexN < 0)
        {
        DefaultIndexN = 0;
        }

      return this.ItemLists.GetGeometryItemAt(DefaultIndexN);
      }

    /// <summary>
    /// Picks a geometry item for angle selections. Unlike GetGeometryItem, an unknown name with a
    /// negative DefaultIndex falls back to a scanned candidate instead of 0, and there is no upper
    /// bound test, so a too-large index yields the blank item GetGeometryItemAt returns.
    /// </summary>
    public GeometryCatalogItem GetAngleItem(string Name, int DefaultIndex)
      {
      int iMax = -1;
      double PI5 = Math.PI/2.0;
      double PI = Math.PI ;
      double PI1 = 3.0*Math.PI/4.0;
      // The first item with a nonzero angle becomes the candidate, then every item within 1e-5 of
      // 3π/4 replaces it, the last one winning. For angles 0, π/2 and 3π/4 the candidate is 1
      // after the second item and 2 after the third.
      for (int i = 0; i < this.ItemLists.GeometryItemCount(); i++)
        {

        double angle = this.ItemLists.GetGeometryItemAt(i).GetAngle();
        if(iMax == -1 && 0 != angle)
          {
           iMax = i;
          }
        // The interval test accepts π/2 through π inclusive with 1e-5 slack at both ends; since
        // 3π/4 lies inside it, the inner test alone decides.
        if (PI5 < angle && angle < PI || Math.Abs(PI5 - angle) < 1e-5|| Math.Abs(PI - angle) < 1e-5)
          {
          if (Math.Abs(PI1 - angle) < 1e-5)
            {
            iMax = i;
            }

          }

        }

      int DefaultIndexN = this.IndexOfGeometryItem(Name);
      DefaultIndexN = -1 == DefaultIndexN ? DefaultIndex : DefaultIndexN;

      // A negative value here means neither the name nor the caller supplied an index, so the
      // scanned candidate is used; that candidate is itself -1 when the list is empty or every
      // angle is zero, hence the second fallback to 0.
      if (DefaultIndexN < 0)
        {
        DefaultIndexN = iMax;
        }

      if (DefaultIndexN  < 0)
        {
        DefaultIndexN = 0;
        }

      return this.ItemLists.GetGeometryItemAt(DefaultIndexN);
      }

    /// <summary>
    /// Follows the name then DefaultIndex chain but returns null instead of falling back to 0 when
    /// the index is out of range, so a layer's material item stays null and is looked up again on
    /// its next Validate.
    /// </summary>
    public CoverDefinition GetMaterialItem(string Name, int DefaultIndex)
      {
      int DefaultIndexN = this.IndexOfMaterialItem(Name);
      DefaultIndexN = -1 == DefaultIndexN ? DefaultIndex : DefaultIndexN;

      if (DefaultIndexN >= this.ItemLists.MaterialItemCount() || DefaultIndexN < 0)
        {
        //если нет  - возвращаем null
        return null;
        }

      return this.ItemLists.GetMaterialItemAt(DefaultIndexN);
      }

    /// <summary>
    /// Linear search comparing GetName with Name by ordinal string equality; the first match wins
    /// and -1 means no entry has that name.
    /// </summary>
    public int IndexOfBarEntry(string Name)
      {
      for (int i = 0; i < this.ItemLists.BarEntryCount(); i++)
        {
        BarCatalogEntry ob = this.ItemLists.GetBarEntryAt(i);
        if (Name == ob.GetName())
          {
          return i;
          }
        }
      return -1;
      }

    /// <summary>
    /// Same linear, first-match search as IndexOfBarEntry, over the geometry items.
    /// </summary>
    public int IndexOfGeometryItem(string Name)
      {
      for (int i = 0; i < this.ItemLists.GeometryItemCount(); i++)
        {
        GeometryCatalogItem ob = this.ItemLists.GetGeometryItemAt(i);
        if (Name == ob.GetName())
          {
          return i;
          }
        }
      return -1;
      }

    /// <summary>
    /// Same linear, first-match search as IndexOfBarEntry, over the cover definitions.
    /// </summary>
    public int IndexOfMaterialItem(string Name)
      {
      for (int i = 0; i < this.ItemLists.MaterialItemCount(); i++)
        {
        CoverDefinition ob = this.ItemLists.GetMaterialItemAt(i);
        if (Name == ob.GetName())
          {
          return i;
          }
        }
      return -1;
      }

    /// <summary>
    /// Rebuilds the combo from Items, showing each as its name followed by its cover in angle
    /// brackets, converted through the extension's unit display. Selects the entry whose cover and
    /// name both equal Selected and returns whether one was selected. With a null Items or Combo
    /// nothing changes; with an empty Items the combo is only cleared.
    /// </summary>
    public bool FillMaterialCombo(REXComboBox Combo, ReadOnlyCollection<CoverDefinition> Items, CoverDefinition Selected )
     {
     bool Found=false;
     if (null != Items && null != Combo)
       {
       Combo.Items.Clear();
       if (Items.Count > 0)
         {
         for (int i = 0; i < Items.Count; i++)
           {
           string coverText=this.ThisExtension.Units.DisplayTextFromBase(Items[i].Cover,REX.Common.REXUnits.EnumUnits.Dimensions_CoverChar,1,true);
           Combo.Items.Add(Items[i].GetName() + " <" + coverText + ">");
           // Covers are compared with exact double equality, and the loop keeps going after a hit,
           // so when several items match the last one stays selected.
           if (null != Selected && Selected.Cover == Items[i].Cover && Selected.GetName() == Items[i].GetName())
             {
             Combo.SelectedIndex = i;
             Found=true;
             }
           }
         }
       }
     return Found;
     }

    /// <summary>
    /// Returns the five layers to their Reset values and clears both flags. PileCapGeometry,
    /// ItemLists, Records, the defaults and LoadCount keep their values, so a following non-file
    /// load is still compared against the reset layers.
    /// </summary>
    public void ResetLayers()
      {
      this.IsLoaded = false;
      this.IsDetailed = false;
      this.Geometry.Reset();
      this.Shear.Reset();
      this.MainBar.Reset();
      this.Cross.Reset();
      this.Mesh.Reset();
      }
    #endregion methods

    #region Steps
    /// <summary>
    /// Holds four lists: bar entries, geometry items, cover definitions and integer indices. Only
    /// the index list is serialized. Indexed getters never throw on a bad index, and the count
    /// methods serve as loop bounds for callers.
    /// </summary>
    public class ItemCatalog
      {
      private List<BarCatalogEntry> barEntries;
      private List<GeometryCatalogItem> geometryItems;
      private List<CoverDefinition> materialItems;
      private List<int> savedIndices;


      #region methods

      public ItemCatalog()
        {
        this.Reset();
        }

      /// <summary>
      /// Replaces all four lists with new instances rather than clearing them, so read-only views
      /// handed out earlier keep wrapping the old lists. The base constructor calls it, and being
      /// virtual, the derived override runs there too.
      /// </summary>
      public virtual void Reset()
        {
        this.barEntries = new List<BarCatalogEntry>();
        this.geometryItems = new List<GeometryCatalogItem>();
        this.materialItems = new List<CoverDefinition>();
        this.savedIndices = new List<int>();
        }

      /// <summary>
      /// Writes the count and then each index as Int32; LoadIndices reads that same shape.
      /// </summary>
      public void SaveIndices(BinaryWriter BinWriter)
        {
        BinWriter.Write(this.savedIndices.Count);
        for (int i = 0; i < this.savedIndices.Count; i++)
          {
          BinWriter.Write(this.savedIndices[i]);
          }
        }

      /// <summary>
      /// Appends the read integers to the existing list, so callers wanting a replacement must call
      /// ClearSavedIndices or Reset first. A zero or negative count reads nothing further.
      /// </summary>
      public void LoadIndices(BinaryReader BinReader)
        {

        int count = BinReader.ReadInt32();
        for (int i = 0; i < count; i++)
          {
          this.savedIndices.Add(BinReader.ReadInt32());
          }
        }

      public void AddBarEntry(BarCatalogEntry List)
        {
        this.barEntries.Add(List);
        }

      public void AddGeometryItem(GeometryCatalogItem List)
        {
        this.geometryItems.Add(List);
        }

      public void AddMaterialItem(CoverDefinition List)
        {
        this.materialItems.Add(List);
        }

      public void AddSavedIndex(int List)
        {
        this.savedIndices.Add(List);
        }

      public void ClearBarEntries()
        {
        this.barEntries.Clear();
        }

      public void ClearGeometryItems()
        {
        this.geometryItems.Clear();
        }

      public void ClearMaterialItems()
        {
        this.materialItems.Clear();
        }

      public void ClearSavedIndices()
        {
        this.savedIndices.Clear();
        }

      #endregion methods

      #region props

      /// <summary>
      /// Wraps the live list, so later Add or Clear calls show through the returned view until
      /// Reset swaps in a new list.
      /// </summary>
      public ReadOnlyCollection<BarCatalogEntry> BarEntries()
        {
        return new ReadOnlyCollection<BarCatalogEntry>(this.barEntries);
        }

      public ReadOnlyCollection<GeometryCatalogItem> GeometryItems()
        {
        return new ReadOnlyCollection<GeometryCatalogItem>(this.geometryItems);
        }

      /// <summary>
      /// Filters the geometry items to angles between π/2 and π inclusive, with 1e-5 slack at the
      /// ends, the same interval GetAngleItem tests. When none qualify the whole list is returned
      /// instead of an empty one. A filtered result is a separate list and does not follow later
      /// changes.
      /// </summary>
      public ReadOnlyCollection<GeometryCatalogItem> AngleGeometryItems()
        {
        List<GeometryCatalogItem> local_le = new List<GeometryCatalogItem>();
        double PI5 = Math.PI/2.0;
        double PI = Math.PI ;

        foreach(GeometryCatalogItem loc in this.geometryItems)
          {
          double angle= loc.GetAngle();
          if(PI5 < angle && angle < PI || Math.Abs(PI5 - angle) < 1e-5|| Math.Abs(PI - angle) < 1e-5)
            {
             local_le.Add(loc);
            }
         }

        if(0 != local_le.Count)
          {
          return new ReadOnlyCollection<GeometryCatalogItem>(local_le);
          }
        return this.GeometryItems();
        }


      public ReadOnlyCollection<CoverDefinition> MaterialItems()
        {
        return new ReadOnlyCollection<CoverDefinition>(this.materialItems);
        }

      /// <summary>
      /// An out-of-range index, including -1 from a failed search, gives a new blank entry rather
      /// than an exception or null, so callers cannot detect a miss by testing for null.
      /// </summary>
      public BarCatalogEntry GetBarEntryAt(int index)
        {
        if (index >= 0 && index < this.barEntries.Count)
          {
          return this.barEntries[index];
          }
        else
          {
          return new BarCatalogEntry();
          }
        }

      /// <summary>
      /// Matches with the == operator of BarCatalogEntry and returns the first hit, or -1.
      /// </summary>
      public int FindBarEntryIndex(BarCatalogEntry List)
        {
        for (int i = 0; i < this.barEntries.Count; i++)
          {
          if(this.barEntries[i] == List)
            {
            return i;
            }
          }
        return -1;
        }

      /// <summary>
      /// Out-of-range indexes give a new blank geometry item, as in GetBarEntryAt.
      /// </summary>
      public GeometryCatalogItem GetGeometryItemAt(int index)
        {
        if (index >= 0 && index < this.geometryItems.Count)
          {
          return this.geometryItems[index];
          }
        else
          {
          return new GeometryCatalogItem();
          }
        }

      /// <summary>
      /// Matches with the == operator of GeometryCatalogItem and returns the first hit, or -1.
      /// </summary>
      public int FindGeometryItemIndex(GeometryCatalogItem List)
        {
        for (int i = 0; i < this.geometryItems.Count; i++)
          {
          if(this.geometryItems[i]==List)
            {
            return i;
            }
          }
        return -1;
        }

      /// <summary>
      /// Out-of-range indexes give a new blank cover definition; GetMaterialItem never reaches this
      /// case because it range-checks first.
      /// </summary>
      public CoverDefinition GetMaterialItemAt(int index)
        {
        if (index >= 0 && index < this.materialItems.Count)
          {
          return this.materialItems[index];
          }
        else
          {
          return new CoverDefinition();
          }
        }

      /// <summary>
      /// Matches with the == operator of CoverDefinition and returns the first hit, or -1.
      /// </summary>
      public int FindMaterialItemIndex(CoverDefinition List)
        {
        for (int i = 0; i < this.materialItems.Count; i++)
          {
          if(this.materialItems[i] == List)
            {
            return i;
            }
          }
        return -1;
        }

      /// <summary>
      /// Returns 0 for an out-of-range position, which a caller cannot tell apart from a stored 0.
      /// </summary>
      public int GetSavedIndex(int index)
        {
        if (index >= 0 && index < this.savedIndices.Count)
          {
          return this.savedIndices[index];
          }
        else
          {
          return 0;
          }
        }

      public int BarEntryCount()
        {
        return this.barEntries.Count;
        }
      public int GeometryItemCount()
        {
        return this.geometryItems.Count;
        }
      public int MaterialItemCount()
        {
        return this.materialItems.Count;
        }

      public int SavedIndexCount()
        {
        return this.savedIndices.Count;
        }


      #endregion props
      }

    /// <summary>
    /// Plain data holder with no behavior; instances sit in ReinforcementRecordList.Records and are
    /// not part of the saved stream.
    /// </summary>
    public class ReinforcementRecord
      {
      public string Designation;
      public string Grade;
      public string Standard;
      public string Notes;
      public int Quantity;
      public double UnitWeight;
      public double Area;

      }

    /// <summary>
    /// Mesh layer: catalog selections kept as both index and name, plus Spacing, EdgeCover and
    /// Offset bounded against the section sizes in Validate. The resolved catalog objects are not
    /// saved; Validate rebuilds them from names and indices.
    /// </summary>
    public class MeshLayer: ILayer
      {

      #region Constants
      /// <summary>
      /// Absolute difference up to which two doubles count as equal in the == operator.
      /// </summary>
      private const double Tolerance = 1e-5;
      #endregion Constants

      #region members
      public int StartIndex;
      public int BarIndex;
      public int DetailIndex;

      public int GeometryIndex;
      public int MaterialIndex;

      /// <summary>
      /// When Validate resolves catalog items, a name that is found takes priority over the stored
      /// index; the index is used only when the name is not found.
      /// </summary>
      public string BarName;
      public string DetailName;

      public string GeometryName;
      public string MaterialName;

      public ArrangementKind Arrangement;
      public SpacingMode SpacingMode;

      public BarCatalogEntry BarEntry;
      public GeometryCatalogItem GeometryItem;

      public BarBendingDefinition DetailEntry;
      public CoverDefinition MaterialItem;

      /// <summary>
      /// Load divides each stored length by UnitScale; Save writes the values unchanged.
      /// </summary>
      public double Spacing;
      public double EdgeCover;
      public double Offset;
      public bool UseAlternate;

      /// <summary>
      /// Owner, assigned after Reset in the constructor; every bound and lookup method goes through
      /// it.
      /// </summary>
      private PileCapReinforcementData data;
      #endregion members

      #region methods

      public MeshLayer(PileCapReinforcementData Data)
        {
        this.Reset();
        data=Data;
        }

      /// <summary>
      /// Zero indices make Validate fall back to the first catalog items when the names are not
      /// found, and the null references are filled in by Validate.
      /// </summary>
      public void Reset()
        {
        this.StartIndex = 0;
        this.BarIndex = 0;
        this.DetailIndex = 0;
        this.GeometryIndex = 0;
        this.MaterialIndex = 0;
        this.BarName = "";
        this.DetailName = "";
        this.GeometryName = "";
        this.MaterialName = "";
        this.BarEntry = null;
        this.GeometryItem = null;
        this.DetailEntry = null;
        this.MaterialItem = null;
        this.Spacing = 0.0;
        this.EdgeCover = 0.0;
        this.Offset = 0.0;
        this.UseAlternate = false;
        this.Arrangement = ArrangementKind.None;
        this.SpacingMode = SpacingMode.Square;
        }

      /// <summary>
      /// Pulls each length back into range and then re-resolves catalog selections. EdgeCover is
      /// checked before Offset because MaxCoverLimit subtracts EdgeCover. With MinimumSpacing 0.01
      /// and SectH 0.8, an EdgeCover of 0.5 exceeds MaxSpacing 0.4 and becomes 0.02, and the Offset
      /// limit is then 0.8 minus MainBar.InnerCover minus 0.02.
      /// </summary>
      public void Validate()
        {
        // Spacing is bounded by MinimumSpacing and half the smaller of SectB and SectL, and an
        // out-of-range value becomes the owner's DefaultCover, which is not itself checked against
        // those bounds.
        if (this.Spacing < this.MinEdgeCover() ||
          this.Spacing > this.MaxOffset())
          {
          this.Spacing = data.DefaultCover;
          }

        if (this.EdgeCover < this.MinSpacing() ||
          this.EdgeCover > this.MaxSpacing())
          {
          this.EdgeCover = data.MinimumSpacing *2.0;
          }

        // An out-of-range Offset is set to its upper limit, not to a default, so it lands at the
        // largest allowed value.
        if (this.Offset < this.MinOffset() || this.Offset > this.MaxCoverLimit())
          {
          this.Offset = this.MaxCoverLimit();
          }

        this.BarEntry = data.GetBarEntry(this.BarName, this.BarIndex);
        this.GeometryItem = data.GetGeometryItem(this.GeometryName, this.GeometryIndex);
        this.DetailEntry = data.FindBarDetail(this.BarEntry, this.DetailName, this.DetailIndex);
        // The material is looked up only while MaterialItem is null, so an item already chosen
        // survives later Validate calls even if MaterialName changes.
        if(null == this.MaterialItem)
          {
          this.MaterialItem = data.GetMaterialItem(this.MaterialName, this.MaterialIndex);
          }
        }

      /// <summary>
      /// Writes the version 6 layout. Detail and material fields follow the enums because Load
      /// reads them in that order and only from versions 3 and 5 on.
      /// </summary>
      public void Save(BinaryWriter BinWriter)
        {
        BinWriter.Write(this.StartIndex);
        BinWriter.Write(this.BarIndex);

        BinWriter.Write(this.GeometryIndex);

        BinWriter.Write(this.BarName);
        BinWriter.Write(this.GeometryName);

        BinWriter.Write(this.Spacing);
        BinWriter.Write(this.EdgeCover);
        BinWriter.Write(this.Offset);
        BinWriter.Write(this.UseAlternate);

        BinWriter.Write((int)this.Arrangement);
        BinWriter.Write((int)this.SpacingMode);

        BinWriter.Write(this.DetailIndex);
        BinWriter.Write(this.DetailName);


        BinWriter.Write(this.MaterialIndex);
        BinWriter.Write(this.MaterialName);
        }


      /// <summary>
      /// Versions below 3 stop after UseAlternate and keep the current enum, detail and material
      /// values; versions 3 and 4 also keep the current material fields.
      /// </summary>
      public void Load(BinaryReader BinReader)
        {
        this.StartIndex = BinReader.ReadInt32();
        this.BarIndex = BinReader.ReadInt32();

        this.GeometryIndex = BinReader.ReadInt32();

        this.BarName = BinReader.ReadString();
        this.GeometryName = BinReader.ReadString();

        this.Spacing = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.EdgeCover = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.Offset = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.UseAlternate = BinReader.ReadBoolean();

        if(3 <= data.VersionLoaded)
          {
          this.Arrangement= (ArrangementKind)BinReader.ReadInt32();
          this.SpacingMode= (SpacingMode)BinReader.ReadInt32();
          this.DetailIndex = BinReader.ReadInt32();

          // Version 3 streams carry one extra integer at this point; reading it keeps DetailName
          // aligned, and its value is not kept.
          if (3 == data.VersionLoaded)
            {
             int Created = BinReader.ReadInt32();
            }

          this.DetailName = BinReader.ReadString();

          if (5 <= data.VersionLoaded)
            {
             this.MaterialIndex = BinReader.ReadInt32();
            this.MaterialName= BinReader.ReadString();
            }
          }

        }

      #endregion methods

      #region Props

      /// <summary>
      /// Half of SectH, floored at MinimumSpacing; SectH 0.015 with MinimumSpacing 0.01 gives 0.01
      /// rather than 0.0075.
      /// </summary>
      public double MaxSpacing()
        {
        double MaxDimension = data.PileCapGeometry.SectH /2.0;
        if (MaxDimension < data.MinimumSpacing)
          {
          MaxDimension = data.MinimumSpacing;
          }
        return MaxDimension;
        }

      /// <summary>
      /// Half the smaller of SectB and SectL, floored at MinimumSpacing; SectB 2.0 and SectL 3.0
      /// give 1.0.
      /// </summary>
      public double MaxOffset()
        {
        double MaxDimension = data.PileCapGeometry.SectB < data.PileCapGeometry.SectL ? data.PileCapGeometry.SectB : data.PileCapGeometry.SectL;
        MaxDimension /=2.0;
        if (MaxDimension < data.MinimumSpacing)
          {
          MaxDimension = data.MinimumSpacing;
          }
        return MaxDimension;
        }

      /// <summary>
      /// Height left after subtracting the main bar's InnerCover and this layer's EdgeCover,
      /// floored at MinimumSpacing. SectH 0.8, InnerCover 0.05 and EdgeCover 0.02 give 0.73, so a
      /// change to the main bar layer moves this bound too.
      /// </summary>
      public double MaxCoverLimit()
        {
        double edgeCover = this.EdgeCover;
        double innerCover = data.MainBar.InnerCover;

        double MaxDimension = data.PileCapGeometry.SectH - innerCover - edgeCover;
        if (MaxDimension < data.MinimumSpacing)
          {
          MaxDimension = data.MinimumSpacing;
          }
        return MaxDimension;
        }

      /// <summary>
      /// The three Min helpers of this layer all return the owner's MinimumSpacing.
      /// </summary>
      public double MinSpacing()
        {
        return data.MinimumSpacing;
        }

      public double MinEdgeCover()
        {
        return data.MinimumSpacing;
        }

      public double MinOffset()
        {
        return data.MinimumSpacing;
        }

      #endregion Props

      #region operators
      /// <summary>
      /// Field-by-field test OnLoad uses to detect changed parameters. Indices, names, the flag and
      /// enums must match exactly, the three lengths within Tolerance, and the material fields only
      /// when DataVersion is 5 or more. DetailIndex, DetailName and the resolved catalog objects
      /// are not compared. Two nulls are equal; a null and a non-null are not.
      /// </summary>
      public static bool operator ==(MeshLayer a, MeshLayer b)
        {

        // Casting to object makes these null tests use reference comparison instead of calling
        // this operator recursively.
        if (null != (object)a && null != (object)b)
          {
          if (a.StartIndex != b.StartIndex)
            {
            return false;
            }

          if (a.BarIndex != b.BarIndex)
            {
            return false;
            }

          if (a.GeometryIndex != b.GeometryIndex)
            {
            return false;
            }

          if (a.BarName != b.BarName)
            {
            return false;
            }

          if (a.GeometryName != b.GeometryName)
            {
            return false;
            }

          if (a.UseAlternate != b.UseAlternate)
            {
            return false;
            }

          if (a.Arrangement != b.Arrangement)
            {
            return false;
            }

          if (a.SpacingMode != b.SpacingMode)
            {
            return false;
            }

          if (Tolerance < Math.Abs(a.EdgeCover - b.EdgeCover))
            {
            return false;
            }

          if (Tolerance <Math.Abs(a.Offset - b.Offset))
            {
            return false;
            }

          if (Tolerance < Math.Abs(a.Spacing - b.Spacing))
            {
            return false;
            }

          if (PileCapReinforcementData.DataVersion >= 5.0)
            {
            if (a.MaterialIndex != b.MaterialIndex)
              {
              return false;
              }

            if (a.MaterialName != b.MaterialName)
              {
              return false;
              }
            }


          }

        // With both sides non-null, execution gets here only after every field matched; this test
        // separates the one-null case from the both-null case, which falls through to true.
        if ((null != (object)a && null == (object)b) || (null != (object)b && null == (object)a))
          {
          return false;
          }

        return true;
        }

      /// <summary>
      /// Defined as the negation of ==; C# requires the two operators to be declared together.
      /// </summary>
      public static bool operator !=(MeshLayer a, MeshLayer b)
        {
        if (a == b)
          {
          return false;
          }
        else
          {
          return true;
          }
        }

      #endregion operators
      }

    /// <summary>
    /// Main bar layer with a primary and a second bar set, each selecting a bar, a bending detail,
    /// a geometry and a cover from the catalog, plus an angle geometry used in rectangular spacing
    /// mode. Validate bounds its lengths by the section sizes and by Mesh.EdgeCover, and its
    /// InnerCover feeds the bounds of the mesh and cross layers.
    /// </summary>
    public class MainBarLayer : ILayer
      {
      #region Constants
      private const double Tolerance = 1e-5;
      #endregion Constants

      #region members
      public int StartIndex;
      public int EndIndex;
      public int LayerIndex;
      public int PatternIndex;
      public int BarIndex;
      public int DetailIndex;

      public int GeometryIndex;
      public int AngleIndex;
      public int SecondBarIndex;
      public int SecondDetailIndex;
      public int SecondGeometryIndex;
      public int MaterialIndex;
      public int SecondMaterialIndex;

      public string BarName;
      public string BarDetailName;

      public string GeometryName;
      public string AngleName;

      public string SecondBarName;
      public string SecondDetailName;

      public string SecondGeometryName;
      public string MaterialName;
      public string SecondMaterialName;

      public BarCatalogEntry BarEntry;
      public BarCatalogEntry SecondBarEntry;

      public GeometryCatalogItem GeometryItem;
      public GeometryCatalogItem AngleItem;
      public GeometryCatalogItem SecondGeometryItem;

      public BarBendingDefinition BarDetailEntry;
      public BarBendingDefinition SecondDetailEntry;

      public CoverDefinition MaterialItem;
      public CoverDefinition SecondMaterialItem;

      public ArrangementKind Arrangement;

      public SpacingMode SpacingMode;
      public SpacingMode SecondSpacingMode;


      public double BarSpacing;
      public double EdgeSpacing;
      public double InnerCover;
      public double SecondSpacing;
      public double StartOffset;
      public double EndOffset;
      private PileCapReinforcementData data;
      #endregion members

      #region methods
      public MainBarLayer(PileCapReinforcementData Data)
        {
        this.Reset();
        data=Data;
        }

      public void Reset()
        {
        this.StartIndex= 0;
        this.EndIndex= 0;
        this.LayerIndex = 0;
        this.PatternIndex = 0;
        this.BarIndex= 0;
        this.DetailIndex = 0;
        // -1 leaves the choice to Validate: GeometryIndex resolves to catalog index 0 through
        // GetGeometryItem, and AngleIndex to the scanned candidate in GetAngleItem.
        this.GeometryIndex= -1;
        this.AngleIndex= -1;
        this.SecondBarIndex = 0;
        this.SecondDetailIndex = 0;
        this.SecondGeometryIndex = 0;
        this.MaterialIndex = 0;
        this.SecondMaterialIndex = 0;
        this.BarName = "";
        this.BarDetailName= "";
        this.GeometryName = "";
        this.AngleName = "";
        this.SecondBarName = "";
        this.SecondDetailName = "";
        this.SecondGeometryName = "";
        this.MaterialName = "";
        this.SecondMaterialName = "";
        this.BarSpacing = 0.0;
        this.EdgeSpacing = 0.0;
        this.InnerCover = 0.0;
        this.SecondSpacing = 0.0;
        this.StartOffset = 0.0;
        this.EndOffset = 0.0;

        this.BarEntry = null;
        this.SecondBarEntry=null;

        this.GeometryItem=null;
        this.AngleItem = null;
        this.SecondGeometryItem = null;

        this.BarDetailEntry=null;
        this.SecondDetailEntry=null;

        this.MaterialItem = null;
        this.SecondMaterialItem = null;

        // Standard here, whereas MeshLayer starts at None; Validate still forces None for three
        // ReinfType values.
        this.Arrangement = ArrangementKind.Standard;

        this.SpacingMode = SpacingMode.Square;
        this.SecondSpacingMode = SpacingMode.Square;
        }

      /// <summary>
      /// The offsets are checked first, against AvailableLength computed from the current
      /// InnerCover and Mesh.EdgeCover; an InnerCover reset further down this method does not
      /// revisit them.
      /// </summary>
      public void Validate()
        {
        if (this.StartOffset< MinStartOffset() || this.StartOffset > AvailableLength())
          {
          // Out-of-range offsets are set to the upper bound, not to a default.
          this.StartOffset = AvailableLength();
          }

        if (this.EndOffset <MinEndOffset() || this.EndOffset > MaxEndOffset())
          {
          this.EndOffset = MaxEndOffset();
          }

        // Lowers the owner's shared DefaultSpacing before it serves as the BarSpacing fallback, so
        // the fallback never exceeds the upper bound; the lowered value stays on the owner for
        // later callers.
        if (data.DefaultSpacing > MaxInnerCover())
          {
          data.DefaultSpacing = MaxInnerCover();
          }

        if (this.BarSpacing < MinEdgeOffset() || this.BarSpacing > MaxInnerCover())
          {
          this.BarSpacing = data.DefaultSpacing;
          }

        // An out-of-range EdgeSpacing becomes a quarter of MaxEdgeSpacing: 0.1 when SectBc is 0.4
        // and SectHc 0.6.
        if (this.EdgeSpacing < MinBarSpacing() || this.EdgeSpacing > MaxEdgeSpacing())
          {
          this.EdgeSpacing = MaxEdgeSpacing()/4.0;
          }

        // An out-of-range InnerCover becomes twice MinimumSpacing, 0.02 with the metric defaults.
        if (this.InnerCover < MinInnerCover() || this.InnerCover > MaxInnerCover())
          {
          this.InnerCover = data.MinimumSpacing*2.0;
          }

        // SecondSpacing shares MaxEdgeSpacing as its upper bound; ShearLayer.MaxEdgeLength
        // subtracts it twice.
        if (this.SecondSpacing < MinSecondSpacing() || SecondSpacing > MaxEdgeSpacing())
          {
          this.SecondSpacing = data.MinimumSpacing*2.0;
          }

        // Values outside None, Alternate and Standard, such as an unexpected integer cast during
        // Load, are replaced with Standard.
        if (ArrangementKind.None != this.Arrangement && ArrangementKind.Alternate != this.Arrangement && ArrangementKind.Standard != this.Arrangement)
          {
          this.Arrangement = ArrangementKind.Standard;
          }

        // Runs after the range check, so for these three pile cap types the arrangement ends up
        // None whatever was stored.
        if (data.PileCapGeometry.ReinfType == REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh ||
          data.PileCapGeometry.ReinfType == REX.DReinfPileCap.TypePileCap.RectangleCrossAut ||
          data.PileCapGeometry.ReinfType == REX.DReinfPileCap.TypePileCap.TriangleOnlyMesh)
          {
          Arrangement = ArrangementKind.None;
          }

        // Unknown integers read into either spacing mode fall back to Square.
        if (SpacingMode.Square != this.SpacingMode && SpacingMode.Uniform != this.SpacingMode &&
                                                                                                SpacingMode.Rectangular != this.SpacingMode)
          {
          this.SpacingMode = SpacingMode.Square;
          }

        if (SpacingMode.Square != this.SecondSpacingMode && SpacingMode.Uniform != this.SecondSpacingMode &&
                                                                                                SpacingMode.Rectangular != this.SecondSpacingMode)
          {
          this.SecondSpacingMode= SpacingMode.Square;
          }

        // Each bending lookup further down uses the bar entry resolved here, so the bar entries
        // must be assigned before the details.
        this.BarEntry = data.GetBarEntry(this.BarName, this.BarIndex);
        this.SecondBarEntry = data.GetBarEntry(this.SecondBarName, this.SecondBarIndex);
        this.SecondGeometryItem = data.GetGeometryItem(this.SecondGeometryName, this.SecondGeometryIndex);
        this.AngleItem = data.GetAngleItem(this.AngleName, this.AngleIndex);
        this.GeometryItem = data.GetGeometryItem(this.GeometryName, this.GeometryIndex);
        this.BarDetailEntry = data.FindBarDetail(this.BarEntry, this.BarDetailName, this.DetailIndex);
        this.SecondDetailEntry = data.FindBarDetail(this.SecondBarEntry, this.SecondDetailName, this.SecondDetailIndex);
        if(null == this.MaterialItem)
          {
          this.MaterialItem= data.GetMaterialItem(this.MaterialName, this.MaterialIndex);
          }

        if(null == this.SecondMaterialItem)
          {
          this.SecondMaterialItem= data.GetMaterialItem(this.SecondMaterialName, this.SecondMaterialIndex);
          }
        }

      /// <summary>
      /// Writes the version 6 layout; detail indices follow the enums and the material fields come
      /// last, in the order Load reads them.
      /// </summary>
      public void Save(BinaryWriter BinWriter)
        {
        BinWriter.Write(this.StartIndex);
        BinWriter.Write(this.EndIndex);
        BinWriter.Write(this.LayerIndex);
        BinWriter.Write(this.PatternIndex);
        BinWriter.Write(this.BarIndex);

        BinWriter.Write(this.GeometryIndex);
        BinWriter.Write(this.AngleIndex);
        BinWriter.Write(this.SecondBarIndex);
        BinWriter.Write(this.SecondGeometryIndex);

        BinWriter.Write(this.BarName);
        BinWriter.Write(this.GeometryName);
        BinWriter.Write(this.AngleName);

        BinWriter.Write(this.SecondBarName);
        BinWriter.Write(this.SecondGeometryName);

        BinWriter.Write(this.BarSpacing);
        BinWriter.Write(this.EdgeSpacing);
        BinWriter.Write(this.InnerCover);
        BinWriter.Write(this.SecondSpacing);
        BinWriter.Write(this.StartOffset);
        BinWriter.Write(this.EndOffset);

        BinWriter.Write((int)this.Arrangement);
        BinWriter.Write((int)this.SpacingMode);
        BinWriter.Write((int)this.SecondSpacingMode);

        BinWriter.Write(this.DetailIndex);
        BinWriter.Write(this.SecondDetailIndex);
        BinWriter.Write(this.BarDetailName);
        BinWriter.Write(this.SecondDetailName);


        BinWriter.Write(this.MaterialIndex);
        BinWriter.Write(this.SecondMaterialIndex);
        BinWriter.Write(this.MaterialName);
        BinWriter.Write(this.SecondMaterialName);
        }


      /// <summary>
      /// Base fields are read for every version, enums and detail fields from version 3, material
      /// fields from version 5; fields a version lacks keep their current values.
      /// </summary>
      public void Load(BinaryReader BinReader)
        {
        this.StartIndex = BinReader.ReadInt32();
        this.EndIndex = BinReader.ReadInt32();

        this.LayerIndex = BinReader.ReadInt32();
        this.PatternIndex = BinReader.ReadInt32();
        this.BarIndex = BinReader.ReadInt32();
        this.GeometryIndex = BinReader.ReadInt32();

        this.AngleIndex = BinReader.ReadInt32();
        this.SecondBarIndex = BinReader.ReadInt32();
        this.SecondGeometryIndex = BinReader.ReadInt32();

        this.BarName = BinReader.ReadString();
        this.GeometryName = BinReader.ReadString();
        this.AngleName = BinReader.ReadString();

        this.SecondBarName = BinReader.ReadString();
        this.SecondGeometryName = BinReader.ReadString();

        this.BarSpacing = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.EdgeSpacing = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.InnerCover = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.SecondSpacing = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.StartOffset = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.EndOffset = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;


        if(3 <= data.VersionLoaded)
          {
          this.Arrangement=(ArrangementKind)BinReader.ReadInt32();
          this.SpacingMode= (SpacingMode)BinReader.ReadInt32();
          this.SecondSpacingMode= (SpacingMode)BinReader.ReadInt32();

          this.DetailIndex = BinReader.ReadInt32();
          this.SecondDetailIndex = BinReader.ReadInt32();

          // Version 3 streams hold two extra integers between the detail indices and names; they
          // are read only to keep the names aligned.
          if (3 == data.VersionLoaded)
            {
             int Created = BinReader.ReadInt32();
             int Created1 = BinReader.ReadInt32();
            }

          this.BarDetailName= BinReader.ReadString();
          this.SecondDetailName = BinReader.ReadString();

          if (5 <= data.VersionLoaded)
            {
            this.MaterialIndex = BinReader.ReadInt32();
            this.SecondMaterialIndex = BinReader.ReadInt32();
            this.MaterialName= BinReader.ReadString();
            this.SecondMaterialName = BinReader.ReadString();
            }
          }
        }

      #endregion methods

      #region props


      /// <summary>
      /// Half of SectH, floored at MinimumSpacing; MaxOffset below computes the same value.
      /// </summary>
      public double MaxSpacing()
        {
        double MaxDimension = data.PileCapGeometry.SectH /2.0;
        if (MaxDimension < data.MinimumSpacing)
          {
          MaxDimension = data.MinimumSpacing;
          }
        return MaxDimension;
        }

      public double MaxOffset()
        {
        double MaxDimension = data.PileCapGeometry.SectH /2.0;
        if (MaxDimension < data.MinimumSpacing)
          {
          MaxDimension = data.MinimumSpacing;
          }
        return MaxDimension;
        }

      /// <summary>
      /// Upper bound for InnerCover and BarSpacing: the smaller of SectSx and SectSy, then SectSy
      /// if that is zero, then half the smaller of SectB and SectL if still zero; the two mesh-only
      /// types always use that half. SectSx 0 and SectSy 1.2 give 1.2; both zero with SectB 2.0 and
      /// SectL 3.0 give 1.0. The result is floored at MinimumSpacing.
      /// </summary>
      public double MaxInnerCover()
        {
        double MaxDimension = data.PileCapGeometry.SectSx < data.PileCapGeometry.SectSy ? data.PileCapGeometry.SectSx : data.PileCapGeometry.SectSy;
        double AdditionDim = data.PileCapGeometry.SectB < data.PileCapGeometry.SectL ? data.PileCapGeometry.SectB : data.PileCapGeometry.SectL;
        AdditionDim /=2.0;
        if (0 == MaxDimension)
          {
          MaxDimension = data.PileCapGeometry.SectSy;
          }

        if (0 == MaxDimension)
          {
          MaxDimension = AdditionDim;
          }

        if (data.PileCapGeometry.ReinfType == REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh  ||
          data.PileCapGeometry.ReinfType == REX.DReinfPileCap.TypePileCap.TriangleOnlyMesh )
          {
          MaxDimension = AdditionDim ;
          }

        if (MaxDimension < data.MinimumSpacing)
          {
          MaxDimension = data.MinimumSpacing;
          }
        return MaxDimension;
        }

      /// <summary>
      /// Smaller of SectBc and SectHc, or SectRc when that minimum is zero, floored at
      /// MinimumSpacing; CrossLayer.MaxEdgeLength applies the same rule.
      /// </summary>
      public double MaxEdgeSpacing()
        {
        double MaxDimension = data.PileCapGeometry.SectBc  < data.PileCapGeometry.SectHc ? data.PileCapGeometry.SectBc : data.PileCapGeometry.SectHc;
        if (0 == MaxDimension)
          {
          MaxDimension = data.PileCapGeometry.SectRc;
          }

        if (MaxDimension < data.MinimumSpacing)
          {
          MaxDimension = data.MinimumSpacing;
          }
        return MaxDimension;
        }

      /// <summary>
      /// SectH less this layer's InnerCover and the mesh layer's EdgeCover, floored at
      /// MinimumSpacing; SectH 1.0, InnerCover 0.05 and EdgeCover 0.02 give 0.93. Reads the mesh
      /// layer through the owner, so its EdgeCover should be in range first.
      /// </summary>
      public double AvailableLength()
        {
        double edgeCover = data.Mesh.EdgeCover;
        double innerCover = this.InnerCover; // расстояние до низа ростверка

        double MaxDimension = data.PileCapGeometry.SectH - innerCover - edgeCover;
        if (MaxDimension < data.MinimumSpacing)
          {
          MaxDimension = data.MinimumSpacing;
          }
        return MaxDimension;
        }

      /// <summary>
      /// EndOffset shares the StartOffset upper bound.
      /// </summary>
      public double MaxEndOffset()
        {
        return this.AvailableLength();
        }

      /// <summary>
      /// All six Min helpers of this layer return the owner's MinimumSpacing.
      /// </summary>
      public double MinInnerCover()
        {
        return data.MinimumSpacing;
        }
      public double MinSecondSpacing()
        {
        return data.MinimumSpacing;
        }

      public double MinBarSpacing()
        {
        return data.MinimumSpacing;
        }

      public double MinEdgeOffset()
        {
        return data.MinimumSpacing;
        }

      public double MinStartOffset()
        {
        return data.MinimumSpacing;
        }

      public double MinEndOffset()
        {
        return data.MinimumSpacing;
        }

      /// <summary>
      /// Rectangular spacing works with AngleItem and every other mode with GeometryItem;
      /// SetActiveGeometry writes the field this returns, so a set followed by a get returns the
      /// same item while the mode stays unchanged.
      /// </summary>
      public GeometryCatalogItem GetActiveGeometry()
        {
        if (SpacingMode == SpacingMode.Rectangular)
          {
           return this.AngleItem;
          }

        return this.GeometryItem;
        }

      public void SetActiveGeometry(GeometryCatalogItem Enum)
        {
         if (SpacingMode == SpacingMode.Rectangular)
           {
            this.AngleItem = Enum;
            return;
            }

           this.GeometryItem = Enum;
        }


      #endregion props

      #region operators

      /// <summary>
      /// Compares every index and name except the detail ones, the six lengths within 1e-5, and the
      /// four material fields when DataVersion is 5 or more. Arrangement, both spacing modes, the
      /// detail fields and the resolved catalog objects are not compared. Null handling matches the
      /// other layers.
      /// </summary>
      public static bool operator ==(MainBarLayer a, MainBarLayer b)
        {

        if (null != (object)a && null != (object)b)
          {

          if (a.StartIndex != b.StartIndex)
            {
            return false;
            }

          if (a.EndIndex != b.EndIndex)
            {
            return false;
            }

          if (a.LayerIndex != b.LayerIndex)
            {
            return false;
            }

          if (a.PatternIndex != b.PatternIndex)
            {
            return false;
            }

          if (a.BarIndex != b.BarIndex)
            {
            return false;
            }

          if (a.GeometryIndex != b.GeometryIndex)
            {
            return false;
            }

          if (a.AngleIndex != b.AngleIndex)
            {
            return false;
            }

          if (a.SecondBarIndex != b.SecondBarIndex)
            {
            return false;
            }

          if (a.SecondGeometryIndex != b.SecondGeometryIndex)
            {
            return false;
            }

          if (a.BarName != b.BarName)
            {
            return false;
            }

          if (a.GeometryName != b.GeometryName)
            {
            return false;
            }

          if (a.AngleName != b.AngleName)
            {
            return false;
            }

          if (a.SecondBarName != b.SecondBarName)
            {
            return false;
            }

          if (a.SecondGeometryName != b.SecondGeometryName)
            {
            return false;
            }
          if (1E-5 < Math.Abs(a.InnerCover - b.InnerCover))
            {
            return false;
            }

          if (1E-5 < Math.Abs(a.SecondSpacing - b.SecondSpacing))
            {
            return false;
            }

          if (1E-5 < Math.Abs(a.EndOffset - b.EndOffset))
            {
            return false;
            }

          if (1E-5 < Math.Abs(a.StartOffset - b.StartOffset))
            {
            return false;
            }

          if (1E-5 < Math.Abs(a.EdgeSpacing - b.EdgeSpacing))
            {
            return false;
            }

          if (1E-5 < Math.Abs(a.BarSpacing - b.BarSpacing))
            {
            return false;
            }


          if (PileCapReinforcementData.DataVersion >= 5.0)
            {
            if (a.MaterialIndex != b.MaterialIndex)
              {
              return false;
              }

            if (a.SecondMaterialIndex != b.SecondMaterialIndex)
              {
              return false;
              }

            if (a.MaterialName != b.MaterialName)
              {
              return false;
              }

            if (a.SecondMaterialName != b.SecondMaterialName)
              {
              return false;
              }
            }

         }

        if ((null != (object)a && null == (object)b) || (null != (object)b && null == (object)a))
          {
          return false;
          }

        return true;
        }

      public static bool operator !=(MainBarLayer a, MainBarLayer b)
        {
        if (a == b)
          {
          return false;
          }
        else
          {
          return true;
          }
        }

      #endregion operators
      }

    /// <summary>
    /// Wraps a list created at construction, so Records starts non-null.
    /// </summary>
    public class ReinforcementRecordList
      {
      public List<ReinforcementRecord> Records = new List<ReinforcementRecord>();
      }

    /// <summary>
    /// Shear layer: bar, detail, geometry and angle selections plus Spacing and SpacingValue.
    /// Validate clamps both lengths and may lower the owner's MaximumDistance and
    /// DefaultEdgeDistance, which then serve as fallbacks.
    /// </summary>
    public class ShearLayer: ILayer
      {
      #region Constants
      private const double Tolerance = 1e-5;
      #endregion Constants

      #region members
      public int StartIndex;
      public int BarIndex;
      public int DetailIndex;
      public int GeometryIndex;
      public int AngleIndex;

      public string BarName;
      public string DetailName;
      public string GeometryName;
      public string AngleName;

      public SpacingMode SpacingMode;

      public BarCatalogEntry BarEntry;
      public GeometryCatalogItem GeometryItem;
      public GeometryCatalogItem AngleItem;
      public BarBendingDefinition DetailEntry;

      public double SpacingValue;
      public double Spacing;
      public bool UseDefault;

      private PileCapReinforcementData data;
      #endregion members

      #region methods

      public ShearLayer(PileCapReinforcementData Data)
        {
        this.Reset();
        this.data = Data;
        }

      /// <summary>
      /// -1 geometry and angle indexes, as in MainBarLayer, leave the choice to GetGeometryItem
      /// (index 0) and GetAngleItem (scanned candidate).
      /// </summary>
      public void Reset()
        {
        this.StartIndex = 0;
        this.BarIndex = 0;
        this.DetailIndex = 0;
        this.GeometryIndex = -1;
        this.AngleIndex = -1;

        this.BarName = "";
        this.DetailName = "";
        this.GeometryName = "";
        this.AngleName = "";

        this.SpacingValue= 0.0;
        this.Spacing= 0.0;
        this.UseDefault = true;
        this.BarEntry = null;
        this.GeometryItem = null;
        this.AngleItem = null;
        this.DetailEntry = null;
        this.SpacingMode = SpacingMode.Square;
        }

      /// <summary>
      /// Each owner default is lowered to its bound before being used as a fallback, so the
      /// fallback never exceeds that bound. With SectB 2.0, SectL 3.0 and MainBar.SecondSpacing
      /// 0.02, MaxEdgeLength is 2.96, and a Spacing of 5.0 becomes MaximumDistance, 0.3 with the
      /// metric defaults.
      /// </summary>
      public void Validate()
        {
        if (data.MaximumDistance > this.MaxEdgeLength())
          {
          data.MaximumDistance = this.MaxEdgeLength();
          }

        if (this.Spacing < this.MinValue() || this.Spacing > this.MaxEdgeLength())
          {
          this.Spacing = data.MaximumDistance;
          }

        if (data.DefaultEdgeDistance > this.MaxDepth())
          {
          data.DefaultEdgeDistance = this.MaxDepth();
          }

        if (this.SpacingValue < this.MinLimit() || this.SpacingValue > this.MaxDepth())
          {
          this.SpacingValue = data.DefaultEdgeDistance;
          }


        // The detail lookup uses the bar entry resolved just before it, so these two lines keep
        // this order.
        this.BarEntry = data.GetBarEntry(this.BarName, this.BarIndex);
        this.DetailEntry = data.FindBarDetail(this.BarEntry, this.DetailName, this.DetailIndex);

        this.AngleItem = data.GetAngleItem(this.AngleName, this.AngleIndex);
        this.GeometryItem = data.GetGeometryItem(this.GeometryName, this.GeometryIndex);
        }

      /// <summary>
      /// This layer has no material fields, so its layout changes only at version 3.
      /// </summary>
      public void Save(BinaryWriter BinWriter)
        {
        BinWriter.Write(this.StartIndex);
        BinWriter.Write(this.BarIndex);

        BinWriter.Write(this.GeometryIndex);
        BinWriter.Write(this.AngleIndex);

        BinWriter.Write(this.BarName);
        BinWriter.Write(this.GeometryName);
        BinWriter.Write(this.AngleName);

        BinWriter.Write(this.SpacingValue);
        BinWriter.Write(this.Spacing);
        BinWriter.Write(this.UseDefault);

        BinWriter.Write((int)this.SpacingMode);
        BinWriter.Write(this.DetailIndex);
        BinWriter.Write(this.DetailName);
        }


      public void Load(BinaryReader BinReader)
        {
        this.StartIndex = BinReader.ReadInt32();
        this.BarIndex = BinReader.ReadInt32();

        this.GeometryIndex = BinReader.ReadInt32();
        this.AngleIndex = BinReader.ReadInt32();

        this.BarName = BinReader.ReadString();
        this.GeometryName = BinReader.ReadString();
        this.AngleName = BinReader.ReadString();

        this.SpacingValue = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.Spacing = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.UseDefault = BinReader.ReadBoolean();

        // Versions before 3 stop after UseDefault and keep the current SpacingMode and detail
        // values.
        if(3 <= this.data.VersionLoaded)
          {
          this.SpacingMode = (SpacingMode)BinReader.ReadInt32();
          this.DetailIndex = BinReader.ReadInt32();
          // Version 3 streams carry one extra integer before DetailName, read only to keep
          // alignment.
          if (3 == this.data.VersionLoaded)
            {
            int Created = BinReader.ReadInt32();
            }

          this.DetailName = BinReader.ReadString();
          }
        }
      #endregion methods

      #region props


      /// <summary>
      /// Half of SectH, floored at MinimumSpacing; bounds SpacingValue.
      /// </summary>
      public double MaxDepth()
        {
        double LMax = data.PileCapGeometry.SectH /2.0;
        if (LMax < data.MinimumSpacing)
          {
          LMax = data.MinimumSpacing;
          }
        return LMax;
        }

      /// <summary>
      /// The larger of SectB and SectL less twice MainBar.SecondSpacing, floored at MinimumSpacing;
      /// SectB 2.0, SectL 3.0 and SecondSpacing 0.02 give 2.96. Reads the main bar layer, so its
      /// SecondSpacing should be in range first.
      /// </summary>
      public double MaxEdgeLength()
        {


        double DimTolerance = data.MainBar.SecondSpacing;
        double MaxDimension = data.PileCapGeometry.SectB < data.PileCapGeometry.SectL ? data.PileCapGeometry.SectL : data.PileCapGeometry.SectB;   // сечение ростверка
        double th_1 = MaxDimension - 2.0 * DimTolerance;

        if (th_1 < data.MinimumSpacing)
          {
          th_1 = data.MinimumSpacing;
          }

        return th_1;
        }

      public double MinLimit()
        {
        return data.MinimumSpacing;
        }

      public double MinValue()
        {
        return data.MinimumSpacing;
        }

      /// <summary>
      /// Same mode rule as MainBarLayer: Rectangular selects AngleItem, any other mode
      /// GeometryItem.
      /// </summary>
      public GeometryCatalogItem GetActiveGeometryItem()
        {
        if (SpacingMode.Rectangular != this.SpacingMode)
          {
          return this.GeometryItem;
          }
          else
          {
          return this.AngleItem;
          }
        }

      public void SetActiveGeometryItem(GeometryCatalogItem Enum)
        {
         if (SpacingMode.Rectangular != this.SpacingMode)
           {
            this.GeometryItem = Enum;
           }
          else
           {
           this.AngleItem = Enum;
           }
        }

      #endregion props

      #region operators

      /// <summary>
      /// Compares the indices, BarName, UseDefault and the two lengths within Tolerance.
      /// GeometryName, AngleName, SpacingMode and the detail fields are not compared, and with no
      /// material block DataVersion plays no part.
      /// </summary>
      public static bool operator ==(ShearLayer a, ShearLayer b)
        {

        if (null != (object)a && null != (object)b)
          {

          if (a.StartIndex != b.StartIndex)
            {
            return false;
            }

          if (a.BarIndex != b.BarIndex)
            {
            return false;
            }


          if (a.GeometryIndex != b.GeometryIndex)
            {
            return false;
            }

          if (a.AngleIndex != b.AngleIndex)
            {
            return false;
            }

          if (a.BarName != b.BarName)
            {
            return false;
            }


          if (a.BarName != b.BarName)
            {
            return false;
            }

          if (a.UseDefault != b.UseDefault)
            {
            return false;
            }
          if (PileCapReinforcementData.ShearLayer.Tolerance < Math.Abs(a.Spacing - b.Spacing))
            {
            return false;
            }

          if (PileCapReinforcementData.ShearLayer.Tolerance < Math.Abs(a.SpacingValue - b.SpacingValue))
            {
            return false;
            }

          }

        if ((null != (object)a && null == (object)b) || (null != (object)b && null == (object)a))
          {
          return false;
          }

        return true;
        }

      public static bool operator !=(ShearLayer a, ShearLayer b)
        {
        if (a == b)
          {
          return false;
          }
        else
          {
          return true;
          }
        }

      #endregion operators
      }

    /// <summary>
    /// Catalog that can be filled from another catalog; the base constructor already runs this
    /// Reset override through the virtual call, so the second call leaves the same empty state.
    /// </summary>
    public class ItemCatalogClone: ItemCatalog
      {
      public ItemCatalogClone() : base()
        {
        this.Reset();
        }

      public override void Reset()
        {
        base.Reset();
        }

      // копирует параметры шагов из переданного контейнера
      public void CopyFrom(PileCapReinforcementData.ItemCatalog Source)
        {
        // Empties this catalog, then appends every item of Source in order, adding the very
        // objects Source's getters return.
        this.Reset();

        for (int i = 0; i < Source.SavedIndexCount(); i++)
          {
          this.AddSavedIndex(Source.GetSavedIndex(i));
          }

        for (int i = 0; i < Source.BarEntryCount(); i++)
          {
          this.AddBarEntry(Source.GetBarEntryAt(i));
          }

        for (int i = 0; i < Source.GeometryItemCount(); i++)
          {
          this.AddGeometryItem(Source.GetGeometryItemAt(i));
          }

        for (int i = 0; i < Source.MaterialItemCount(); i++)
          {
          this.AddMaterialItem(Source.GetMaterialItemAt(i));
          }
        }
      }

    /// <summary>
    /// Layer with no fields of its own: Reset, Validate, Save and Load do nothing, so it adds no
    /// bytes to the stream.
    /// </summary>
    public class GeometryLayer : ILayer
      {
      #region Constants
      private const double Tolerance = 1e-5;
      #endregion Constants

      #region members
      private PileCapReinforcementData data;
      #endregion members

      #region methods
      public GeometryLayer(PileCapReinforcementData Data)
        {
        this.Reset();
        data=Data;
        }

      public void Reset()
        {
        }

      public void Validate()
        {
        }

      public void Save(BinaryWriter BinWriter)
        {
        }


      public void Load(BinaryReader BinReader)
        {
        }


      #endregion methods

      #region operators
      /// <summary>
      /// With no fields to compare, any two non-null instances are equal, as are two nulls; only
      /// null against non-null differs, so OnLoad's geometry-layer check passes for the fresh layer
      /// it builds.
      /// </summary>
      public static bool operator ==(GeometryLayer a, GeometryLayer b)
        {

        if ((null != (object)a && null == (object)b) || (null != (object)b && null == (object)a))
          {
          return false;
          }

        return true;
        }

      public static bool operator !=(GeometryLayer a, GeometryLayer b)
        {
        if (a == b)
          {
          return false;
          }
        else
          {
          return true;
          }
        }

      #endregion operators
      }

    /// <summary>
    /// Cross layer: bar, detail and geometry selections plus StartOffset and Spacing, bounded
    /// through the owner by the section sizes and the mesh and main bar layers. AngleIndex is the
    /// fallback index for the bending lookup and is saved in the slot where the other layers save
    /// DetailIndex.
    /// </summary>
    public class CrossLayer: ILayer
      {
      #region Constants
      private const double Tolerance = 1e-5;
      #endregion Constants

      #region members

      public int StartIndex;
      public int BarIndex;
      public int AngleIndex;

      public int GeometryIndex;

      public string BarName;
      public string DetailName;
      public string GeometryName;

      public SpacingMode SpacingMode;

      public BarCatalogEntry BarEntry;
      public GeometryCatalogItem GeometryItem;
      public BarBendingDefinition DetailEntry;

      public double StartOffset;
      public double Spacing;
      public bool UseOffset;

      private PileCapReinforcementData data;
      #endregion members

      #region methods


      public CrossLayer(PileCapReinforcementData Data)
        {
        this.Reset();
        data=Data;
        }

      public void Reset()
        {
        this.StartIndex= 0;
        this.BarIndex = 0;
        this.AngleIndex = 0;
        this.GeometryIndex = 0;
        this.BarName = "";
        this.DetailName = "";
        this.GeometryName = "";
        this.StartOffset=0.0;
        this.Spacing=0.0;
        this.UseOffset = false;
        this.BarEntry = null;
        this.GeometryItem = null;
        this.DetailEntry = null;
        // Uniform here, while the other layers start at Square.
        this.SpacingMode = SpacingMode.Uniform;
        }

      /// <summary>
      /// Spacing is checked before StartOffset. An out-of-range Spacing becomes the full
      /// AvailableLength and an out-of-range StartOffset a quarter of MaxEdgeLength, 0.1 when
      /// SectBc is 0.4 and SectHc 0.6. Three pile cap types then force UseOffset off.
      /// </summary>
      public void Validate()
        {
        if (this.Spacing < this.MinSpacing() ||
          this.Spacing > this.AvailableLength())
          {
          this.Spacing = this.AvailableLength();
          }

        if (this.StartOffset < this.MinOffset() ||
          this.StartOffset > this.MaxEdgeLength())
          {
          this.StartOffset=this.MaxEdgeLength()/4.0;
          }


        if (data.PileCapGeometry.ReinfType == REX.DReinfPileCap.TypePileCap.TriangleOnlyMesh  ||
          data.PileCapGeometry.ReinfType == REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh  ||
          data.PileCapGeometry.ReinfType == REX.DReinfPileCap.TypePileCap.RectangleCrossAut)
          {
          this.UseOffset = false;
          }

        this.BarEntry = data.GetBarEntry(this.BarName, this.BarIndex);
        this.GeometryItem = data.GetGeometryItem(this.GeometryName, this.GeometryIndex);
        // AngleIndex is the fallback here when DetailName matches no bending.
        this.DetailEntry = data.FindBarDetail(this.BarEntry, this.DetailName, this.AngleIndex);
        }

      public void Save(BinaryWriter BinWriter)
        {
        BinWriter.Write(this.StartIndex);
        BinWriter.Write(this.BarIndex);
        BinWriter.Write(this.GeometryIndex);

        BinWriter.Write(this.BarName);
        BinWriter.Write(this.GeometryName);

        BinWriter.Write(this.StartOffset);
        BinWriter.Write(this.Spacing);

        BinWriter.Write(this.UseOffset);

        BinWriter.Write((int)this.SpacingMode);
        BinWriter.Write(this.AngleIndex);
        BinWriter.Write(this.DetailName);
        }


      /// <summary>
      /// Reads SpacingMode, AngleIndex and DetailName only from version 3 on, plus one extra
      /// integer present only in version 3 streams.
      /// </summary>
      public void Load(BinaryReader BinReader)
        {
        this.StartIndex= BinReader.ReadInt32();
        this.BarIndex = BinReader.ReadInt32();
        this.GeometryIndex = BinReader.ReadInt32();

        this.BarName= BinReader.ReadString();
        this.GeometryName = BinReader.ReadString();

        this.StartOffset = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;
        this.Spacing = BinReader.ReadDouble()/PileCapReinforcementData.UnitScale;

        this.UseOffset = BinReader.ReadBoolean();

        if(3 <= data.VersionLoaded)
          {
          this.SpacingMode = (SpacingMode)BinReader.ReadInt32();
          this.AngleIndex = BinReader.ReadInt32();
          if (3 == data.VersionLoaded)
            {
            int Created = BinReader.ReadInt32();
            }

          this.DetailName = BinReader.ReadString();
          }
        }

      #endregion methods

      #region props

      /// <summary>
      /// Same rule as MainBarLayer.MaxEdgeSpacing: smaller of SectBc and SectHc, SectRc when that
      /// is zero, floored at MinimumSpacing.
      /// </summary>
      public double MaxEdgeLength()
        {
        double DimToSide = data.PileCapGeometry.SectBc  < data.PileCapGeometry.SectHc ? data.PileCapGeometry.SectBc : data.PileCapGeometry.SectHc;
        if (0 == DimToSide)
          {
          DimToSide = data.PileCapGeometry.SectRc;
          }

        if (DimToSide < data.MinimumSpacing)
          {
          DimToSide = data.MinimumSpacing;
          }

        return DimToSide;
        }

      /// <summary>
      /// SectH less MainBar.InnerCover and, only when Mesh.UseAlternate is set, Mesh.EdgeCover;
      /// otherwise InnerCover is subtracted twice. SectH 1.0, InnerCover 0.05 and EdgeCover 0.02
      /// give 0.93 with UseAlternate and 0.9 without, floored at MinimumSpacing.
      /// </summary>
      public double AvailableLength()
        {
        double edgeCover = data.Mesh.EdgeCover;
        double innerCover = data.MainBar.InnerCover; // расстояние до низа ростверка

        if (!data.Mesh.UseAlternate)
          {
          edgeCover = data.MainBar.InnerCover;
          }

        double MaxDimension = data.PileCapGeometry.SectH - edgeCover - innerCover;
        if (MaxDimension < data.MinimumSpacing)
          {
          MaxDimension = data.MinimumSpacing;
          }
        return MaxDimension;
        }

      public double MinOffset()
        {
        return data.MinimumSpacing;
        }

      public double MinSpacing()
        {
        return data.MinimumSpacing;
        }

      #endregion props

      #region operators

      /// <summary>
      /// Compares indices, names, UseOffset, Spacing and StartOffset; SpacingMode, AngleIndex and
      /// DetailName are not compared.
      /// </summary>
      public static bool operator ==(CrossLayer a, CrossLayer b)
        {

        if (null != (object)a && null != (object)b)
          {
          if (a.StartIndex != b.StartIndex)
            {
            return false;
            }

          if (a.BarIndex != b.BarIndex)
            {
            return false;
            }

          if (a.GeometryIndex != b.GeometryIndex)
            {
            return false;
            }

          if (a.BarName != b.BarName)
            {
            return false;
            }

          if (a.GeometryName != b.GeometryName)
            {
            return false;
            }

          if (a.UseOffset != b.UseOffset)
            {
            return false;
            }

          if (CrossLayer.Tolerance < Math.Abs(a.Spacing - b.Spacing))
            {
            return false;
            }

          if (CrossLayer.Tolerance <Math.Abs(a.StartOffset - b.StartOffset))
            {
            return false;
            }

          }

        if ((null != (object)a && null == (object)b) || (null != (object)b && null == (object)a))
          {
          return false;
          }

        return true;
        }

      public static bool operator !=(CrossLayer a, CrossLayer b)
        {
        if (a == b)
          {
          return false;
          }
        else
          {
          return true;
          }
        }

      #endregion operators
      }

    /// <summary>
    /// Catalog with extra Saved fields next to the lists. Reset clears them and CopyFrom starts
    /// with Reset, so after a copy they hold their reset values; only the lists and indices are
    /// copied.
    /// </summary>
    public class CatalogSnapshot: ItemCatalog
      {
      public int SavedIndex;
      public string SavedName;
      public string SavedDetail;
      public string SavedMaterial;
      public double SavedSpacing;
      public bool IsSavedDefault;
      public bool IsSavedActive;

      public CatalogSnapshot() : base()
        {
        this.Reset();
        }

      public override void Reset()
        {
        base.Reset();

        this.SavedIndex= 0;
        this.SavedName = "";
        this.SavedDetail = "";
        this.SavedMaterial = "";
        this.SavedSpacing = 0.0;
        this.IsSavedDefault = false;
        this.IsSavedActive = false;

        }

      // копирует параметры шагов из переданного контейнера
      public void CopyFrom(PileCapReinforcementData.ItemCatalog Source)
        {
        // Same copy as ItemCatalogClone: items are appended in Source order, keeping the objects
        // Source's getters return.
        this.Reset();

        for (int i = 0; i < Source.SavedIndexCount(); i++)
          {
          this.AddSavedIndex(Source.GetSavedIndex(i));
          }

        for (int i = 0; i < Source.BarEntryCount(); i++)
          {
          this.AddBarEntry(Source.GetBarEntryAt(i));
          }

        for (int i = 0; i < Source.GeometryItemCount(); i++)
          {
          this.AddGeometryItem(Source.GetGeometryItemAt(i));
          }

        for (int i = 0; i < Source.MaterialItemCount(); i++)
          {
          this.AddMaterialItem(Source.GetMaterialItemAt(i));
          }
        }
      }

    /// <summary>
    /// Contract of the five layers: Reset restores defaults, Validate clamps values and resolves
    /// catalog items through the owner, and Save and Load must write and read the same fields in
    /// the same order for a given version.
    /// </summary>
    public interface ILayer
      {
      void Reset();
      void Validate();
      void Save(BinaryWriter BinWriter);
      void Load(BinaryReader BinReader);
      }



    #endregion Steps
  }
}
