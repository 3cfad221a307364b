/*
 * Holds the pile reinforcement settings of a REX extension and writes and reads them as a fixed
 * binary sequence. Loads from older data versions skip the fields added later and rescale lengths.
 * OnSetDefaults and ApplySectionDefaults set the same default constants, and the second also
 * derives the three spacings from Geometry.SectL and clears the NeedsDefaults flag that the first
 * sets. OnSave always appends Geometry and the nested PileCollections after its own fields. OnLoad
 * reads them back only from version 3, and reads the collection's index list only outside file
 * mode. Helpers look up covers in CollectionData by name and list them in a combo box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.IO;
using Autodesk.Revit;
using Autodesk.REX.Common;
using REX.Common;
using REX.DReinfPile;
using Autodesk.REX.Controls;
using Covers;
using Modes;
using Results;
using Directions;
using DataEntries;
using BarTools;

namespace PileModel
{
  internal class PileData2 : REXData
  {
    static PileData2()
    {
      FeetToUnitScale = 1.0;
    }

    /// <summary>
    /// This value is static, so all instances share it. Each OnLoad overwrites it before any length
    /// is read, and every stored double length is multiplied by it.
    /// </summary>
    public static double FeetToUnitScale;
    /// <summary>
    /// Static copy of VersionLoaded, taken from the most recent OnLoad on any instance.
    /// </summary>
    public static double LoadedVersion;

    #region Объявление переменных
    public string MainBarName = "";
    public string StirrupName = "";
    public string SecondaryBarName = "";
    public string ShapeName = "";
    public string CoverName = "";
    public string BarGrade = "";
    public string ConcreteGrade = "";
    public string SteelGrade = "";
    public string FinishType = "";
    public string Designation = "";
    public string Remarks = "";
    public string Title = "";
    public bool IsLocked;
    public bool IsExtended;
    public bool IsEnabled = true;
    public DataGeometry Geometry;
    public PileCollections CollectionData;
    public TemplateStore Templates;
    public bool NeedsDefaults;
    public int LayerCount;
    public int DistributionType;
    public int SpacingMode;
    public int GroupCount;
    public int BarIndex;
    public int SelectedIndex;
    public int CoverIndex;
    public double BottomCover;
    public double SpacingY;
    public double TopCover;
    public double SpacingZ;
    public double SideCover;
    public double SpacingX;
    public double Tolerance;
    public bool IsClosed;
    public bool ShowDimensions;
    public int BendAngle;
    public double Weight;
    public int LayoutType;
    public int HookType;
    public int StirrupCount;
    public int PileCount;
    public int RowCount;
    public int HorizontalBars;
    public int VerticalBars;
    public int CornerBars;
    public double StartOffset;
    public double HookLength;
    public double EndOffset;
    public double MinCover;
    public double MaxSpacing;
    public double LapLength;
    public double DevelopmentLength;
    public bool UseLapSplices;
    public bool IsSymmetric;
    public bool HasTies;
    public int TieCount;
    public int TieSpacingIndex;
    public int TopBars;
    public int BottomBars;
    public double Cushion;
    public double ShearTolerance;
    public double RoundingTolerance;
    public double AngleTolerance;
    public double PositionTolerance;
    public double OffsetTolerance;
    public double ProjectionLength;
    public double MinClearance;
    public bool ShowLabels;
    public bool ShowTable;
    public int ExtensionType;
    public double MinBarSize;
    public double MaxBarSize;
    public double EdgeDistance;
    public double CoverOffset;
    public double AnchorLength;
    public double BearingLength;
    public double MaxSpan;
    /// <summary>
    /// Set only in OnLoad for data of version 4 or later, through GetCoverOrDefault. It stays null
    /// when no cover matches.
    /// </summary>
    public CoverItem SelectedCover; 
    public bool IsModified;
    public bool HasNonConcrete;
    public bool ClearOnly;
    public ModeKind Material; 
    public ResultKind Section;
    /// <summary>
    /// The three lists are created here, so a new instance never holds null lists, although nothing
    /// in this class fills them.
    /// </summary>
    public List<Autodesk.Revit.Element> SelectedElements = new List<Autodesk.Revit.Element>();
    public List<object> SelectedObjects = new List<object>();
    public List<ElementGroup> ElementGroups = new List<ElementGroup>();
    #endregion

    public PileData2(REXExtension Ext)
      : base(Ext)
    {
      // The newest branch in OnLoad checks for version 5. Any change to the field order in OnSave
      // therefore needs this number raised and a matching version check added to OnLoad.
      VersionCurrent = 5;
      Geometry = new DataGeometry();
      CollectionData = new PileCollections();
      Templates = new TemplateStore();
    }

    #region Методы
    protected override void OnSetDefaults(REXUnitsSystemType unitsSystem)
    {
      // Marks the instance so that the section-dependent defaults can be applied later.
      // ApplySectionDefaults sets this flag back to false.
      this.NeedsDefaults = true;
      double scale = 1d;
      // Every branch leaves scale at 1, so the defaults below have the same numbers in both unit
      // systems.
      if (unitsSystem == REXUnitsSystemType.EnglishFtIn)
        scale = 1d;
      else if (unitsSystem == REXUnitsSystemType.Metric)
        scale = 1d;
      this.MinBarSize = 0.01 * scale;
      this.EdgeDistance = 0.2 * scale;
      this.MaxBarSize = 0.3 * scale;
      this.CoverOffset = 0.2 * scale;
      this.TopCover = 0.2 * scale;
      this.BottomCover = 0.3 * scale;
      this.SideCover = 0.2 * scale;
      this.AnchorLength = 0.3 * scale;
      this.BearingLength = 0.3 * scale;
      this.MaxSpan = 0.6 * scale;
      this.HorizontalBars = 4;
      this.VerticalBars = 4;
      this.CornerBars = 6;
      this.TopBars = 4;
      this.BottomBars = 6;
      // HookLength is the only length default here that is not multiplied by scale.
      this.HookLength = 50;
      this.ProjectionLength = 0.6 * scale;
      this.MinClearance = 0.3 * scale;
      this.MinCover = 0.1 * scale;
      this.MaxSpacing = 0.5 * scale;
      this.Tolerance = 0.050 * scale;
      this.BendAngle = 30;
      this.ShearTolerance = 0.050 * scale;
      this.RoundingTolerance = 0.050 * scale;
      this.AngleTolerance = 0.050 * scale;
      this.PositionTolerance = 0.050 * scale;
      this.OffsetTolerance = 0.050 * scale;
    }

    /// <summary>
    /// Each field is written without a name or tag, so OnLoad must read them in exactly this order
    /// and with the same types. Strings must not be null here, because BinaryWriter.Write(string)
    /// throws on null. Fields not written here, such as IsLocked, SelectedCover or Material, are
    /// not persisted.
    /// </summary>
    protected override bool OnSave(ref BinaryWriter writer)
    {
      writer.Write(this.ExtensionType);
      writer.Write(this.Title);
      writer.Write(this.IsExtended);
      writer.Write(this.LayerCount);
      writer.Write(this.DistributionType);
      writer.Write(this.SpacingMode);
      writer.Write(this.GroupCount);      
      writer.Write(this.BarIndex);
      writer.Write(this.SelectedIndex);

      writer.Write(this.MainBarName);
      writer.Write(this.StirrupName);
      writer.Write(this.SecondaryBarName);
      writer.Write(this.ShapeName);
      // Lengths are written as they are; OnLoad multiplies them by FeetToUnitScale when reading
      // them back.
      writer.Write(this.SideCover);
      writer.Write(this.SpacingX);
      writer.Write(this.BottomCover);
      writer.Write(this.SpacingY);
      writer.Write(this.TopCover);
      writer.Write(this.SpacingZ);
      writer.Write(this.Tolerance);
      writer.Write(this.BendAngle);
      writer.Write(this.CoverIndex);
      writer.Write(this.CoverName);
      writer.Write(this.IsClosed);
      writer.Write(this.ShowDimensions);
      writer.Write(this.LayoutType);
      writer.Write(this.HookType);
      writer.Write(this.StirrupCount);
      writer.Write(this.PileCount);
      writer.Write(this.RowCount);
      writer.Write(this.BarGrade);
      writer.Write(this.ConcreteGrade);
      writer.Write(this.SteelGrade);
      writer.Write(this.FinishType);
      writer.Write(this.StartOffset);
      writer.Write(this.HookLength);
      writer.Write(this.EndOffset);
      writer.Write(this.MinCover);
      writer.Write(this.MaxSpacing);
      writer.Write(this.LapLength);
      writer.Write(this.DevelopmentLength);
      writer.Write(this.HorizontalBars);
      writer.Write(this.VerticalBars);
      writer.Write(this.CornerBars);
      writer.Write(this.UseLapSplices);
      writer.Write(this.IsSymmetric);
      writer.Write(this.HasTies);
      writer.Write(this.TieCount);
      writer.Write(this.TieSpacingIndex);
      writer.Write(this.Designation);
      writer.Write(this.Remarks);
      writer.Write(this.TopBars);
      writer.Write(this.BottomBars);
      writer.Write(this.ShearTolerance);
      writer.Write(this.RoundingTolerance);
      writer.Write(this.AngleTolerance);
      writer.Write(this.PositionTolerance);
      writer.Write(this.OffsetTolerance);
      writer.Write(this.Cushion);
      writer.Write(this.ProjectionLength);
      writer.Write(this.MinClearance);
      writer.Write(this.ShowLabels);
      writer.Write(this.ShowTable);
      // Count for the index loop in OnLoad. Because it is always zero, OnLoad adds no indices at
      // that point; the real indices follow in CollectionData.Save.
      writer.Write(0);
      // Geometry and then CollectionData take the rest of the stream. OnLoad reads them in the
      // same order, but only for version 3 or later.
      Geometry.Save(writer);
      CollectionData.Save(writer);
      return true;
    }

    protected override bool OnLoad(ref BinaryReader reader)
    {
      LoadedVersion = this.VersionLoaded;
      // Data older than version 3 rescales every stored length. For example, a version 2 SideCover
      // of 0.1 becomes 0.1 × 3.280839895013123 = 0.3280839895013123, while version 3 or later
      // keeps 0.1.
      FeetToUnitScale = this.VersionLoaded < 3L ? 3.280839895013123 : 1.0;
      // Data of version 0 skips this whole block, so the fields keep their current values.
      if (this.VersionLoaded >= 1L)
      {
        ExtensionType = reader.ReadInt32();
        this.Title = reader.ReadString();
        // IsExtended exists only in version 5 data. For older data the reader goes straight to
        // LayerCount.
        if (this.VersionLoaded >= 5L)
          this.IsExtended = reader.ReadBoolean();
        this.LayerCount = reader.ReadInt32();
        this.DistributionType = reader.ReadInt32();
        this.SpacingMode = reader.ReadInt32();
        this.GroupCount = reader.ReadInt32();
        this.BarIndex = reader.ReadInt32();
        this.SelectedIndex = reader.ReadInt32();

        this.MainBarName = reader.ReadString();
        this.StirrupName = reader.ReadString();
        this.SecondaryBarName = reader.ReadString();
        this.ShapeName = reader.ReadString();
        this.SideCover = (double)reader.ReadDouble() * FeetToUnitScale;
        this.SpacingX = (double)reader.ReadDouble() * FeetToUnitScale;
        this.BottomCover = (double)reader.ReadDouble() * FeetToUnitScale;
        this.SpacingY = (double)reader.ReadDouble() * FeetToUnitScale;
        this.TopCover = (double)reader.ReadDouble() * FeetToUnitScale;
        this.SpacingZ = (double)reader.ReadDouble() * FeetToUnitScale;
        this.Tolerance = (double)reader.ReadDouble() * FeetToUnitScale;
        // Angles and counts are integers and are not rescaled.
        this.BendAngle = reader.ReadInt32();
        if (this.VersionLoaded >= 4L)
        {
          this.CoverIndex = reader.ReadInt32();
          this.CoverName = reader.ReadString();
          // The cover is resolved against the covers CollectionData holds at this moment. This
          // method adds no covers, so with an empty cover list the result is null.
          this.SelectedCover = this.GetCoverOrDefault(this.CoverName, this.CoverIndex);
        }
        this.IsClosed = reader.ReadBoolean();
        this.ShowDimensions = reader.ReadBoolean();
        this.LayoutType = reader.ReadInt32();
        this.HookType = reader.ReadInt32();
        this.StirrupCount = reader.ReadInt32();
        this.PileCount = reader.ReadInt32();
        this.RowCount = reader.ReadInt32();
        this.BarGrade = reader.ReadString();
        this.ConcreteGrade = reader.ReadString();
        this.SteelGrade = reader.ReadString();
        this.FinishType = reader.ReadString();
        this.StartOffset = (double)reader.ReadDouble() * FeetToUnitScale;
        this.HookLength = (double)reader.ReadDouble() * FeetToUnitScale;
        this.EndOffset = (double)reader.ReadDouble() * FeetToUnitScale;
        this.MinCover = (double)reader.ReadDouble() * FeetToUnitScale;
        this.MaxSpacing = (double)reader.ReadDouble() * FeetToUnitScale;
        this.LapLength = (double)reader.ReadDouble() * FeetToUnitScale;
        this.DevelopmentLength = (double)reader.ReadDouble() * FeetToUnitScale;
        this.HorizontalBars = reader.ReadInt32();
        this.VerticalBars = reader.ReadInt32();
        this.CornerBars = reader.ReadInt32();
        this.UseLapSplices = reader.ReadBoolean();
        this.IsSymmetric = reader.ReadBoolean();
        this.HasTies = reader.ReadBoolean();
        this.TieCount = reader.ReadInt32();
        this.TieSpacingIndex = reader.ReadInt32();
        this.Designation = reader.ReadString();
        this.Remarks = reader.ReadString();
        this.TopBars = reader.ReadInt32();
        this.BottomBars = reader.ReadInt32();
        this.ShearTolerance = (double)reader.ReadDouble() * FeetToUnitScale;
        this.RoundingTolerance = (double)reader.ReadDouble() * FeetToUnitScale;
        this.AngleTolerance = (double)reader.ReadDouble() * FeetToUnitScale;
        this.PositionTolerance = (double)reader.ReadDouble() * FeetToUnitScale;
        this.OffsetTolerance = (double)reader.ReadDouble() * FeetToUnitScale;
        this.Cushion = (double)reader.ReadDouble() * FeetToUnitScale;
        this.ProjectionLength = (double)reader.ReadDouble() * FeetToUnitScale;
        this.MinClearance = (double)reader.ReadDouble() * FeetToUnitScale;
        this.ShowLabels = reader.ReadBoolean();
        this.ShowTable = reader.ReadBoolean();
        // In data written by OnSave this count is always zero. Any indices read here are added to
        // the same list that CollectionData.Load appends to below.
        int count = reader.ReadInt32();
        for (int i = 0; i < count; i++)
        {
          int index = (int)reader.ReadInt32();
          this.CollectionData.AddIndex(index);
        }
      }
      if (this.VersionLoaded >= 3L)
      {
        this.Geometry.Load(reader);
        // In file mode the index list is not read, so whatever follows Geometry in the stream
        // stays unread.
        if (this.Mode != REXExtensionData.DataMode.ModeFile)
          this.CollectionData.Load((BinaryReader)reader);
      }
      return true;
    }

    //Индекс элемента комбобокса с требуемым текстом
    public int FindItemIndex(string text, ComboBox comboBox)
    {
      // Compares each item's ToString with text, case-sensitively. It returns the first match, or
      // -1 when the box is empty or has no match.
      for (int i = 0; i < comboBox.Items.Count; i++)
        if (text == comboBox.Items[i].ToString())
          return i;
      //Не нашло
      return -1;
    }

    //Поиск покрытия в библиотеке
    public CoverItem GetCoverOrDefault(string name, int defaultIndex)
    {
      // A name match wins; otherwise defaultIndex is used. For example, with covers A and B, name
      // C and defaultIndex 1 give B, while defaultIndex 2 gives null. The range check matters
      // because GetCover returns a new empty CoverItem, not null, for a bad index.
      int index = this.IndexOfCover(name);
      //Заменить на стандартную схему
      index = -1 == index ? defaultIndex : index;

      //Если ничего нет в библиотеке
      if (index >= this.CollectionData.CoverCount() || index < 0)
        return null;
      return this.CollectionData.GetCover(index);
    }
    //Индекс покрытия с требуемым именем
    public int IndexOfCover(string name)
    {
      // Returns the first cover whose name equals the given name exactly. Distance is not compared
      // here.
      for (int i = 0; i < this.CollectionData.CoverCount(); i++)
      {
        CoverItem cover = this.CollectionData.GetCover(i);
        if (name == cover.GetName())
          return i;
      }
      //не нашло
      return -1;
    }

    //Отобразить элементы
    public bool FillCoverList(REXComboBox comboBox, ReadOnlyCollection<CoverItem> covers, CoverItem selected)
    {
      // Returns true only when selected matches a listed cover by exact distance and name. The box
      // is cleared even when covers is empty, and is left untouched when covers or comboBox is
      // null.
      bool result = false;
      if (null != covers)
      {
        if (null != comboBox)
        {
          ((ComboBox)comboBox).Items.Clear();
          if (covers.Count > 0)
            for (int i = 0; i < covers.Count; i++)
            {
              // Each item reads as the name followed by the formatted distance in angle brackets.
              // The selection match below uses the raw Distance, not this text.
              string str = this.ThisExtension.Units.DisplayTextFromBase(covers[i].Distance, REXUnits.EnumUnits.Dimensions_CoverChar, 1, true);
              ((ComboBox)comboBox).Items.Add((object)(covers[i].GetName() + " <" + str + ">"));
              // Unlike the CoverItem == operator, this check uses exact floating-point equality.
              // If several covers match, the last one becomes the selected index.
              if (null != selected && selected.Distance == covers[i].Distance && selected.GetName() == covers[i].GetName())
              {
                ((ListControl)comboBox).SelectedIndex = i;
                result = true;
              }
            }
        }
      }
      return result;
    }


    /// <summary>
    /// Derives the three spacings from Geometry.SectL and then resets the same constants that
    /// OnSetDefaults sets, overwriting any edits to them. For example, with SectL 0.9,
    /// DistributionType 1 gives spacings of 0.45, DistributionType 2 gives 0.3, and any other type
    /// gives 0.9.
    /// </summary>
    public void ApplySectionDefaults(REXUnitsSystemType unitsSystem)
    {
      this.NeedsDefaults = false;
      double sectL = Geometry.SectL;
      double scale = 1.0;
      switch (DistributionType)
      {
        case 1:
          SpacingY = sectL / 2.0;
          SpacingZ = sectL / 2.0;
          SpacingX = sectL / 2.0;
          break;
        case 2:
          SpacingY = sectL / 3.0;
          SpacingZ = sectL / 3.0;
          SpacingX = sectL / 3.0;
          break;
        default:
          SpacingY = sectL;
          SpacingZ = sectL;
          SpacingX = sectL;
          break;
      }
      this.MinBarSize = 0.01 * scale;
      this.EdgeDistance = 0.2 * scale;
      this.MaxBarSize = 0.3 * scale;
      this.CoverOffset = 0.2 * scale;
      this.TopCover = 0.2 * scale;
      this.BottomCover = 0.3 * scale;
      this.SideCover = 0.2 * scale;
      this.AnchorLength = 0.3 * scale;
      this.BearingLength = 0.3 * scale;
      this.MaxSpan = 0.6 * scale;
      this.HorizontalBars = 4;
      this.VerticalBars = 4;
      this.CornerBars = 6;
      this.TopBars = 4;
      this.BottomBars = 6;
      this.HookLength = 50;
      this.ProjectionLength = 0.6 * scale;
      this.MinClearance = 0.3 * scale;
      this.MinCover = 0.1 * scale;
      this.MaxSpacing = 0.5 * scale;
      this.Tolerance = 0.050 * scale;
      this.BendAngle = 30;
      this.ShearTolerance = 0.050 * scale;
      this.RoundingTolerance = 0.050 * scale;
      this.AngleTolerance = 0.050 * scale;
      this.PositionTolerance = 0.050 * scale;
      this.OffsetTolerance = 0.050 * scale;
    }
    #endregion

    #region Определение структур
    /// <summary>
    /// Adds descriptive fields to the collection store. The base constructor already calls the
    /// overridden Reset; this works because C# runs the field initializers here before the base
    /// constructor. The constructor below then resets again.
    /// </summary>
    public class ExtendedDataSet: PileData2.PileCollections 
    {
      public ExtendedDataSet()
      {
        Reset();
      }
      
      public int Order;
      public double Scale;
      public bool IsFixed;
      public bool IsHidden;
      public string Label = "";
      public string Description = "";
      public string Unit = "";

      public override void Reset()
      {
        base.Reset();

        this.Order = 0;
        this.Label = "";
        this.Description = "";
        this.Unit = "";
        this.Scale = 0.0;
        this.IsFixed = false;
        this.IsHidden = false;
      }

      /// <summary>
      /// Reset runs first, so the copy replaces the current contents instead of appending to them,
      /// and it also clears Order, Label and the other extra fields. Covers are added as the same
      /// CoverItem objects as in source, not as copies. A null source throws.
      /// </summary>
      public void CopyFrom(PileData2.PileCollections source)
      {
        this.Reset();

        for (int i = 0; i < source.IndexCount(); i++)
          this.AddIndex(source.GetIndex(i));
        for (int j = 0; j < source.DataEntryCount(); j++)
          this.AddDataEntry(source.GetDataEntry(j));
        for (int k = 0; k < source.ReinforcementCount(); k++)
          this.AddReinforcement(source.GetReinforcement(k));
        for (int l = 0; l < source.CoverCount(); l++)
          this.AddCover(source.GetCover(l));
      }
    }
    /// <summary>
    /// The same copy as ExtendedDataSet.CopyFrom, but without the extra fields.
    /// </summary>
    public class DataSetCopier: PileData2.PileCollections 
    {
      public DataSetCopier()
      {
        Reset();
      }
      
      public override void Reset()
      {
        base.Reset();
      }

      public void CopyFrom(PileData2.PileCollections source)
      {
        this.Reset();

        for (int i = 0; i < source.IndexCount(); i++)
          this.AddIndex(source.GetIndex(i));
        for (int j = 0; j < source.DataEntryCount(); j++)
          this.AddDataEntry(source.GetDataEntry(j));
        for (int k = 0; k < source.ReinforcementCount(); k++)
          this.AddReinforcement(source.GetReinforcement(k));
        for (int l = 0; l < source.CoverCount(); l++)
          this.AddCover(source.GetCover(l));
      }
    }
    /// <summary>
    /// Groups elements under a DirectionKind host, with one root element and a list of integer
    /// indices.
    /// </summary>
    public class ElementGroup
    {
      public ElementGroup()
      {
      }

      public DirectionKind Host;
      public List<Autodesk.Revit.Element> Elements = new List<Autodesk.Revit.Element>();
      public List<int> Indices = new List<int>();
      public Autodesk.Revit.Element RootElement;
    }
    public class TemplateStore
    {
      public TemplateStore()
      {
      }
      
      public List<TemplateRecord> Templates = new List<TemplateRecord>();
    }
    public class TemplateRecord 
    {
      public TemplateRecord()
      {
      }

      public string Name;
      public string Pattern;
      public string Description;
      public string Category;
      public int Priority;
      public double MinValue;
      public double MaxValue;
    }
    /// <summary>
    /// Operations that PileCollections provides for resetting and for binary storage.
    /// </summary>
    public interface IPileCollections
    {
      void Reset();
      void NotImplemented();
      void Save(BinaryWriter writer);
      void Load(BinaryReader reader);
    }
    /// <summary>
    /// Keeps four lists: data entries, reinforcement records, covers and integer indices. Only the
    /// index list goes through Save and Load, so the other three lists must be filled again by code
    /// after each load.
    /// </summary>
    public class PileCollections: IPileCollections 
    {
      public PileCollections()
      {
        Reset();
      }

      private List<DataEntry> dataEntries;
      private List<ReinforcementRecord> reinforcements;
      private List<CoverItem> covers;
      private List<int> indices;

      /// <summary>
      /// Reset replaces the lists with new ones instead of clearing them. A read-only view taken
      /// earlier keeps showing the old list, whereas the Clear methods below empty the list in
      /// place.
      /// </summary>
      public virtual void Reset()
      {
        this.dataEntries = new List<DataEntry>();
        this.reinforcements = new List<ReinforcementRecord>();
        this.covers = new List<CoverItem>();
        this.indices = new List<int>();
      }

      public void NotImplemented()
      {
        // Throws on every call.
        throw new Exception("The method or operation is not implemented.");
      }

      public void Save(BinaryWriter writer)
      {
        // Writes the index count and then each index, which is the layout Load expects.
        writer.Write(this.indices.Count);
        for (int i = 0; i < this.indices.Count; i++)
          writer.Write(this.indices[i]);
      }

      public void Load(BinaryReader reader)
      {
        // Appends to the current indices without clearing them first. Loading twice without a
        // Reset doubles the list.
        int count = reader.ReadInt32();
        for (int i = 0; i < count; i++)
          this.indices.Add(reader.ReadInt32());
      }

      public void AddDataEntry(DataEntry entry)
      {
        this.dataEntries.Add(entry);
      }

      public void AddReinforcement(ReinforcementRecord record)
      {
        this.reinforcements.Add(record);
      }

      public void AddCover(CoverItem cover)
      {
        this.covers.Add(cover);
      }

      public void AddIndex(int index)
      {
        this.indices.Add(index);
      }

      public void ClearDataEntries()
      {
        this.dataEntries.Clear();
      }

      public void ClearReinforcements()
      {
        this.reinforcements.Clear();
      }

      public void ClearCovers()
      {
        this.covers.Clear();
      }

      public void ClearIndices()
      {
        this.indices.Clear();
      }

      public ReadOnlyCollection<DataEntry> DataEntries()
      {
        // Wraps the live list, so later adds and clears show through this view, but a later Reset
        // does not.
        return new ReadOnlyCollection<DataEntry>((IList<DataEntry>) this.dataEntries);
      }

      public ReadOnlyCollection<ReinforcementRecord> Reinforcements()
      {
        return new ReadOnlyCollection<ReinforcementRecord>((IList<ReinforcementRecord>) this.reinforcements);
      }

      public ReadOnlyCollection<CoverItem> Covers()
      {
        return new ReadOnlyCollection<CoverItem>((IList<CoverItem>) this.covers);
      }

      public DataEntry GetDataEntry(int index)
      {
        // An out-of-range index returns a new default entry instead of throwing. The same applies
        // to the other Get methods, except GetIndex, which returns 0.
        if (index >= 0 && index < this.dataEntries.Count)
          return this.dataEntries[index];
        return new DataEntry();
      }

      public ReinforcementRecord GetReinforcement(int index)
      {
        if (index >= 0 && index < this.reinforcements.Count)
          return this.reinforcements[index];
        return new ReinforcementRecord();
      }

      public CoverItem GetCover(int index)
      {
        if (index >= 0 && index < this.covers.Count)
          return this.covers[index];
        return new CoverItem();
      }

      public int IndexOf(CoverItem cover)
      {
        // Uses the CoverItem == operator, so a cover matches when its distance is within 0.00001
        // and the base comparison agrees. A null argument matches only a null entry.
        for (int i = 0; i < this.covers.Count; i++)
          if (covers[i] == cover)
            return i;
        return -1;
      }

      public int GetIndex(int index)
      {
        if (index >= 0 && index < this.indices.Count)
          return this.indices[index];
        // Returning 0 means an out-of-range call cannot be told apart from a stored index of 0.
        return 0;
      }

      public int DataEntryCount()
      {
        return this.dataEntries.Count;
      }

      public int ReinforcementCount()
      {
        return this.reinforcements.Count;
      }

      public int CoverCount()
      {
        return this.covers.Count;
      }

      public int IndexCount()
      {
        return this.indices.Count;
      }
    }
    #endregion
  }
}
