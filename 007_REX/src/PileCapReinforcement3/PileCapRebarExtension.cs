/*
 * Creates and updates pile cap reinforcement in Revit without user interaction, by wrapping the
 * pile cap command in an automation interface. IsOwner decides whether selected elements are pile
 * caps with piles, and it leaves PileHosts loaded for GetElementData and Execute, which clear it
 * afterwards. Execute reads existing rebars and stored parameters from each host, loads a template
 * file, and then runs the base command's dialogs and run while a RebarCreated handler advances the
 * progress bar once per host. OnCreate copies the extension's internal data into the API settings
 * objects, and OnRun copies the edited settings back before validating and generating. The To*
 * helpers convert internal catalog types to API types, and the Apply* helpers convert them back.
 */
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Structural.Enums;
using REX.API;
using REX.Common;
using REX.DReinfPileCap;
using System;
using System.Collections.Generic;
using PileCapReinforcement2;
using MaterialSteel = REX.API.MaterialSteel;

namespace PileCapReinforcement3
{
  /// <summary>
  /// Pile cap command that can also be driven as an automation engine. Its counters track rebar
  /// creation so progress can advance once per host.
  /// </summary>
  internal class PileCapRebarExtension : PileCapReinforcementCommand, AutomationEngine
  {
    /// <summary>
    /// Number of rebars created for the current host. It returns to zero each time it reaches
    /// TotalBarCount.
    /// </summary>
    private int rebarCounter;
    /// <summary>
    /// Number of progress steps already taken in the current run. CompleteProgress compares it with
    /// the host count and then clears it.
    /// </summary>
    private int stepCount;

    public PileCapRebarExtension(REX.Common.REXExtension Extension)
      : base(Extension)
    {
      this.stepCount = 0;
      this.rebarCounter = 0;
      // Progress display stays off except while OnRun is running the base generation.
      this.ShowProgress = false;
    }

    /// <summary>
    /// Casts both arguments to DataGeometry and compares them with that type's equality operator.
    /// </summary>
    public bool Compare(REX.API.REXElementData a, REX.API.REXElementData b)
    {
      DataGeometry dataGeometry1 = a as DataGeometry;
      DataGeometry dataGeometry2 = b as DataGeometry;
      return dataGeometry1 == dataGeometry2;
    }

    public REX.API.REXElementData GetElementData(Element a)
    {
      // IsOwner loads the element into PileHosts, and ReadGeometry below reads the cap geometry
      // from that loaded state.
      if (!this.IsOwner(a))
        return (REX.API.REXElementData) null;
      DataGeometry dataGeometry = this.ReadGeometry();
      string str = "";
      // Each section dimension is converted from internal units to display units before it is
      // formatted.
      double num1 = this.ThisExtension.Units.Display(dataGeometry.SectB, "UC_SectionDim");
      double num2 = this.ThisExtension.Units.Display(dataGeometry.SectL, "UC_SectionDim");
      double num3 = this.ThisExtension.Units.Display(dataGeometry.SectLx, "UC_SectionDim");
      double num4 = this.ThisExtension.Units.Display(dataGeometry.SectLy, "UC_SectionDim");
      double num5 = this.ThisExtension.Units.Display(dataGeometry.SectRx, "UC_SectionDim");
      double num6 = this.ThisExtension.Units.Display(dataGeometry.SectRy, "UC_SectionDim");
      double num7 = this.ThisExtension.Units.Display(dataGeometry.SectSx, "UC_SectionDim");
      double num8 = this.ThisExtension.Units.Display(dataGeometry.SectSy, "UC_SectionDim");
      double sectRc = dataGeometry.SectRc;
      double sectBc = dataGeometry.SectRc;
      // When the pile radius is zero, the pile is treated as rectangular and its section height is
      // used instead.
      if (sectRc == 0.0)
        sectRc = dataGeometry.SectHc;
      if (sectBc == 0.0)
        sectBc = dataGeometry.SectBc;
      double num9 = this.ThisExtension.Units.Display(sectRc, "UC_SectionDim");
      double num10 = this.ThisExtension.Units.Display(sectBc, "UC_SectionDim");
      double num11 = this.ThisExtension.Units.Display(dataGeometry.SectH, "UC_SectionDim");
      string displayName = this.ThisExtension.Units.DisplayName(REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim);
      // Width b and length l always appear in the description; the optional dimensions below are
      // added only when non-zero, so a cap with lx = 0 gets no "lx" line.
      string str1 = str + "b = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num1) + " " + displayName + "\n" + "l = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num2) + " " + displayName + "\n";
      if (num3 != 0.0)
        str1 += "lx = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num3) + " " + displayName + "\n";
      if (num4 != 0.0)
        str1 += "ly = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num4) + " " + displayName + "\n";
      if (num5 != 0.0)
        str1 += "rx = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num5) + " " + displayName + "\n";
      if (num6 != 0.0)
        str1 += "ry = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num6) + " " + displayName + "\n";
      if (num7 != 0.0)
        str1 += "sx = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num7) + " " + displayName + "\n";
      if (num8 != 0.0)
        str1 += "sy = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num8) + " " + displayName + "\n";
      if (num9 != 0.0)
        str1 += "bc = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num9) + " " + displayName + "\n";
      if (num10 != 0.0)
        str1 += "lc = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num10) + " " + displayName + "\n";
      // Height h is always the last line, and it has no trailing newline.
      string str2 = str1 + "h = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", num11) + " " + displayName;
      dataGeometry.SetShortDescription = str2;
      // The hosts loaded by IsOwner are released here because the description has already been
      // built.
      this.PileHosts.Clear();
      return (REX.API.REXElementData) dataGeometry;
    }

    /// <summary>
    /// Accepts the element only if it is a family instance with a supported material, it can be
    /// added as a host, its geometry loads, and at least one pile is found. On success PileHosts is
    /// left loaded for the caller.
    /// </summary>
    public bool IsOwner(Element a)
    {
      FamilyInstance familyInstance = a as FamilyInstance;
      // Starts from an empty host list so that hosts from a previous call cannot affect the pile
      // count.
      this.PileHosts.Clear();
      if (familyInstance != null && this.HasSupportedMaterial(familyInstance) && this.PileHosts.AddHost(a) && this.PileHosts.LoadGeometry(true, GeometryWorkerRoute.MainApp))
      {
        IPileGroup pileGroup = this.PileHosts.GetPiles();
        if (pileGroup != null)
          return pileGroup.PileCount() > 0;
      }
      // Every failing path clears the hosts, so a rejected element leaves nothing loaded.
      this.PileHosts.Clear();
      return false;
    }

    /// <summary>
    /// Multi-selection form of IsOwner. Every entry is offered to PileHosts, and ownership requires
    /// at least one accepted host, loaded geometry and a non-empty pile group.
    /// </summary>
    public bool IsOwner(List<object> a)
    {
      this.PileHosts.Clear();
      for (int idx = 0; idx < a.Count; ++idx)
      {
        Element element = a[idx] as Element;
        this.PileHosts.AddHost(element);
      }
      if (this.PileHosts.HostCount() > 0 && this.PileHosts.LoadGeometry(true, GeometryWorkerRoute.MainApp))
      {
        IPileGroup pileGroup = this.PileHosts.GetPiles();
        if (pileGroup != null)
          return pileGroup.PileCount() > 0;
      }
      this.PileHosts.Clear();
      return false;
    }

    /// <summary>
    /// Generates reinforcement for one element from template file b. It returns an empty list on
    /// success, or error messages otherwise. The progress bar, rebar model, hosts and rebar lists
    /// are reset on both paths.
    /// </summary>
    public List<string> Execute(Element a, string b)
    {
      PileCapExtension thisExtension = this.ThisExtension as PileCapExtension;
      // Prepare on the rebar model runs only after IsOwner succeeds, because the && stops at the
      // first false operand.
      if (this.IsOwner(a) && ((RebarModelBase) this.RebarModel).Prepare())
      {
        List<Element> list = new List<Element>();
        List<string> fromElement = this.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(a, ref list);
        // Existing rebars are collected only when the element already carries this extension's id
        // and its stored parameters load with an OK status.
        if (fromElement.Contains(this.ThisApplication.Context2.Extension.Name) && thisExtension.Revit.Parameters.LoadFromHost(a) && thisExtension.GetData().Status == REXExtensionData.OperationStatus.OperationStatusOK)
          this.CollectRebarsForElement(a, thisExtension);
        // LoadCount is reset before the template file is loaded.
        thisExtension.GetData().LoadCount = 0;
        // Because && binds tighter than ||, generation proceeds either when the file loads with a
        // status that is neither new nor error data, or when b is empty, in which case the data
        // already loaded from the host is used.
        if (thisExtension.System.LoadFromFile(b) && thisExtension.GetData().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension && thisExtension.GetData().Status != REXExtensionData.OperationStatus.OperationStatusErrorData || b == "")
        {
          this.rebarCounter = 0;
          // The handler is attached only for the duration of the run, so rebars created by other
          // runs do not advance this progress bar.
          this.RebarModel.RebarCreated += new RebarLibrary.RebarCreatedHandler(this.OnRebarCreated);
          base.OnSetDialogs();
          // Calls the base class's OnRun directly, so this class's override, which copies API
          // settings back into the data, does not run here.
          base.OnRun();
          this.RebarModel.RebarCreated -= new RebarLibrary.RebarCreatedHandler(this.OnRebarCreated);
          this.FinishExecution();
          return new List<string>();
        }
      }
      List<string> stringList = this.CollectMessages(thisExtension);
      this.FinishExecution();
      return stringList;
    }

    /// <summary>
    /// Batch form of Execute. Existing rebars and stored parameters are collected for every
    /// element, then one template file is applied and one run covers all hosts. The flag c is not
    /// read.
    /// </summary>
    public List<string> Execute(List<object> a, string b, bool c)
    {
      PileCapExtension thisExtension = this.ThisExtension as PileCapExtension;
      if (this.IsOwner(a) && ((RebarModelBase) this.RebarModel).Prepare())
      {
        for (int index = 0; index < a.Count; ++index)
        {
          Element element = a[index] as Element;
          List<Element> list = new List<Element>();
          List<string> fromElement = this.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref list);
          if (fromElement.Contains(this.ThisApplication.Context2.Extension.Name) && thisExtension.Revit.Parameters.LoadFromHost(element) && thisExtension.GetData().Status == REXExtensionData.OperationStatus.OperationStatusOK)
            this.CollectRebarsForElement(element, thisExtension);
          // LoadCount is cleared after each element's parameters load, so each element starts from
          // zero.
          thisExtension.GetData().LoadCount = 0;
        }
        if (thisExtension.System.LoadFromFile(b) && thisExtension.GetData().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension && thisExtension.GetData().Status != REXExtensionData.OperationStatus.OperationStatusErrorData || b == "")
        {
          this.rebarCounter = 0;
          this.RebarModel.RebarCreated += new RebarLibrary.RebarCreatedHandler(this.OnRebarCreated);
          base.OnSetDialogs();
          base.OnRun();
          this.RebarModel.RebarCreated -= new RebarLibrary.RebarCreatedHandler(this.OnRebarCreated);
          // The progress is completed and the rebar model, host list and rebar lists are reset,
          // as in the single-element overload.
          this.FinishExecution();
          return new List<string>();
        }
      }
      List<string> stringList = this.CollectMessages(thisExtension);
      this.FinishExecution();
      return stringList;
    }

    /// <summary>
    /// A template is valid only if file b loads with an OK status and its stored pile cap geometry
    /// equals a, compared as DataGeometry.
    /// </summary>
    public bool IsValidTemplate(REX.API.REXElementData a, string b)
    {
      PileCapExtension thisExtension = this.ThisExtension as PileCapExtension;
      // Reset before loading so the load starts with a zero count.
      thisExtension.GetData().LoadCount = 0;
      if (!thisExtension.System.LoadFromFile(b) || thisExtension.GetData().Status != REXExtensionData.OperationStatus.OperationStatusOK)
        return false;
      return thisExtension.GetData().PileCapGeometry == a as DataGeometry;
    }

    public override bool OnClear()
    {
      return base.OnClear();
    }

    /// <summary>
    /// Always reports that no data was loaded.
    /// </summary>
    public override bool OnDataLoaded(bool a)
    {
      return false;
    }

    /// <summary>
    /// Fills the API settings objects from the extension's internal data for the current selection.
    /// If no host survives the selection filter, the creation is marked as failed instead.
    /// </summary>
    public override void OnCreate()
    {
      PileCapExtension thisExtension = this.ThisExtension as PileCapExtension;
      // With no selected objects, nothing is prepared and no failure is reported.
      if (thisExtension.GetObjects().Count == 0)
        return;
      this.PrepareSelection(thisExtension.GetObjects());
      if (this.PileHosts.HostCount() == 0)
      {
        thisExtension.SetCreateFail();
      }
      else
      {
        // Resolves to this class's override, which only forwards to the base.
        this.OnSetDialogs();
        thisExtension.GetGeometrySettings().Width = thisExtension.GetData().PileCapGeometry.SectB;
        thisExtension.GetGeometrySettings().WidthSectionPile = thisExtension.GetData().PileCapGeometry.SectBc;
        thisExtension.GetGeometrySettings().Thickness = thisExtension.GetData().PileCapGeometry.SectH;
        thisExtension.GetGeometrySettings().HeightSectionPile = thisExtension.GetData().PileCapGeometry.SectHc;
        thisExtension.GetGeometrySettings().Length = thisExtension.GetData().PileCapGeometry.SectL;
        thisExtension.GetGeometrySettings().Lx = thisExtension.GetData().PileCapGeometry.SectLx;
        thisExtension.GetGeometrySettings().Ly = thisExtension.GetData().PileCapGeometry.SectLy;
        thisExtension.GetGeometrySettings().RadiusPile = thisExtension.GetData().PileCapGeometry.SectRc;
        thisExtension.GetGeometrySettings().Rx = thisExtension.GetData().PileCapGeometry.SectRx;
        thisExtension.GetGeometrySettings().Ry = thisExtension.GetData().PileCapGeometry.SectRy;
        thisExtension.GetGeometrySettings().Sx = thisExtension.GetData().PileCapGeometry.SectSx;
        thisExtension.GetGeometrySettings().Sy = thisExtension.GetData().PileCapGeometry.SectSy;
        // Only the circle and rectangle pile types are mapped; any other value leaves the previous
        // PileType setting unchanged.
        switch (thisExtension.GetData().PileCapGeometry.PileType)
        {
          case REX.DReinfPileCap.TypePile.Circle:
            thisExtension.GetGeometrySettings().PileType = REX.API.Reinforcement.PileCap.PileType.Circle;
            break;
          case REX.DReinfPileCap.TypePile.Rectangle:
            thisExtension.GetGeometrySettings().PileType = REX.API.Reinforcement.PileCap.PileType.Rectangle;
            break;
        }
        // Contour is the default section type; it is kept for any reinforcement type not listed in
        // the switch below.
        thisExtension.GetGeometrySettings().Type = REX.API.Reinforcement.PileCap.SectionType.Contour;
        switch (thisExtension.GetData().PileCapGeometry.ReinfType)
        {
          case REX.DReinfPileCap.TypePileCap.RectangleAllReinf:
          case REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh:
          case REX.DReinfPileCap.TypePileCap.RectangleCrossAut:
            thisExtension.GetGeometrySettings().Type = REX.API.Reinforcement.PileCap.SectionType.Complete;
            break;
          case REX.DReinfPileCap.TypePileCap.TriangleAllReinf:
          case REX.DReinfPileCap.TypePileCap.TriangleOnlyMesh:
            thisExtension.GetGeometrySettings().Type = REX.API.Reinforcement.PileCap.SectionType.Triangular;
            break;
        }
        // The first bar settings come from the Shear data. Shear.Spacing goes into BarLengthArm
        // and SpacingValue goes into Space, and OnRun reverses exactly this pairing.
        thisExtension.GetFirstBarSettings().Bar = this.ToApiRebar(thisExtension.GetData().Shear.BarEntry, thisExtension.GetData().Shear.DetailEntry);
        thisExtension.GetFirstBarSettings().Hook = this.ToApiHook(thisExtension.GetData().Shear.GetActiveGeometryItem());
        thisExtension.GetFirstBarSettings().Checked = thisExtension.GetData().Shear.UseDefault;
        thisExtension.GetFirstBarSettings().BarLengthArm = thisExtension.GetData().Shear.Spacing;
        thisExtension.GetFirstBarSettings().Space = thisExtension.GetData().Shear.SpacingValue;
        switch (thisExtension.GetData().Shear.SpacingMode)
        {
          case SpacingMode.Diagonal:
            thisExtension.GetFirstBarSettings().BarShape = REX.API.Reinforcement.PileCap.BarShape.Diagonal;
            break;
          case SpacingMode.Horizontal:
            thisExtension.GetFirstBarSettings().BarShape = REX.API.Reinforcement.PileCap.BarShape.Horizontal;
            break;
          case SpacingMode.Vertical:
            thisExtension.GetFirstBarSettings().BarShape = REX.API.Reinforcement.PileCap.BarShape.Vertical;
            break;
        }
        // The second bar settings come from the Cross data, with Spacing as BarLengthArm and
        // StartOffset as Space. UseOffset fills the Checked flag.
        thisExtension.GetSecondBarSettings().Bar = this.ToApiRebar(thisExtension.GetData().Cross.BarEntry, thisExtension.GetData().Cross.DetailEntry);
        thisExtension.GetSecondBarSettings().Hook = this.ToApiHook(thisExtension.GetData().Cross.GeometryItem);
        thisExtension.GetSecondBarSettings().Checked = thisExtension.GetData().Cross.UseOffset;
        thisExtension.GetSecondBarSettings().BarLengthArm = thisExtension.GetData().Cross.Spacing;
        thisExtension.GetSecondBarSettings().Space = thisExtension.GetData().Cross.StartOffset;
        switch (thisExtension.GetData().Cross.SpacingMode)
        {
          case SpacingMode.Diagonal:
            thisExtension.GetSecondBarSettings().BarShape = REX.API.Reinforcement.PileCap.BarShape.Diagonal;
            break;
          case SpacingMode.Horizontal:
            thisExtension.GetSecondBarSettings().BarShape = REX.API.Reinforcement.PileCap.BarShape.Horizontal;
            break;
          case SpacingMode.Vertical:
            thisExtension.GetSecondBarSettings().BarShape = REX.API.Reinforcement.PileCap.BarShape.Vertical;
            break;
        }
        // The main bar settings have two sets: the "Bundles" set comes from the MainBar Second*
        // fields and EndOffset/EdgeSpacing, and the "Grid" set comes from the primary fields and
        // StartOffset/BarSpacing.
        thisExtension.GetMainBarSettings().BarBundles = this.ToApiRebar(thisExtension.GetData().MainBar.SecondBarEntry, thisExtension.GetData().MainBar.SecondDetailEntry);
        thisExtension.GetMainBarSettings().BarGrid = this.ToApiRebar(thisExtension.GetData().MainBar.BarEntry, thisExtension.GetData().MainBar.BarDetailEntry);
        thisExtension.GetMainBarSettings().HookBundles = this.ToApiHook(thisExtension.GetData().MainBar.SecondGeometryItem);
        thisExtension.GetMainBarSettings().HookGrid = this.ToApiHook(thisExtension.GetData().MainBar.GetActiveGeometry());
        // Cover is taken from the second material item and CoverSide from the primary one.
        thisExtension.GetMainBarSettings().Cover = this.ToApiCover(thisExtension.GetData().MainBar.SecondMaterialItem);
        thisExtension.GetMainBarSettings().CoverSide = this.ToApiCover(thisExtension.GetData().MainBar.MaterialItem);
        thisExtension.GetMainBarSettings().BarLengthArmBundles = thisExtension.GetData().MainBar.EndOffset;
        thisExtension.GetMainBarSettings().BarLengthArmGrid = thisExtension.GetData().MainBar.StartOffset;
        thisExtension.GetMainBarSettings().SpaceBundles = thisExtension.GetData().MainBar.EdgeSpacing;
        thisExtension.GetMainBarSettings().SpaceGrid = thisExtension.GetData().MainBar.BarSpacing;
        switch (thisExtension.GetData().MainBar.SecondSpacingMode)
        {
          case SpacingMode.Diagonal:
            thisExtension.GetMainBarSettings().BarShapeBundles = REX.API.Reinforcement.PileCap.BarShape.Diagonal;
            break;
          case SpacingMode.Horizontal:
            thisExtension.GetMainBarSettings().BarShapeBundles = REX.API.Reinforcement.PileCap.BarShape.Horizontal;
            break;
          case SpacingMode.Vertical:
            thisExtension.GetMainBarSettings().BarShapeBundles = REX.API.Reinforcement.PileCap.BarShape.Vertical;
            break;
        }
        switch (thisExtension.GetData().MainBar.SpacingMode)
        {
          case SpacingMode.Diagonal:
            thisExtension.GetMainBarSettings().BarShapeGrid = REX.API.Reinforcement.PileCap.BarShape.Diagonal;
            break;
          case SpacingMode.Horizontal:
            thisExtension.GetMainBarSettings().BarShapeGrid = REX.API.Reinforcement.PileCap.BarShape.Horizontal;
            break;
          case SpacingMode.Vertical:
            thisExtension.GetMainBarSettings().BarShapeGrid = REX.API.Reinforcement.PileCap.BarShape.Vertical;
            break;
        }
        switch (thisExtension.GetData().MainBar.Arrangement)
        {
          case ArrangementKind.Oblique:
            thisExtension.GetMainBarSettings().ReinforcementType = REX.API.Reinforcement.PileCap.ReinforcementType.Oblique;
            break;
          case ArrangementKind.Both:
            thisExtension.GetMainBarSettings().ReinforcementType = REX.API.Reinforcement.PileCap.ReinforcementType.Both;
            break;
          case ArrangementKind.Base:
            thisExtension.GetMainBarSettings().ReinforcementType = REX.API.Reinforcement.PileCap.ReinforcementType.Base;
            break;
        }
        // The cover bar settings come from the Mesh data, with Offset as BarLengthArm and Spacing
        // as Space.
        thisExtension.GetCoverBarSettings().Bar = this.ToApiRebar(thisExtension.GetData().Mesh.BarEntry, thisExtension.GetData().Mesh.DetailEntry);
        thisExtension.GetCoverBarSettings().Hook = this.ToApiHook(thisExtension.GetData().Mesh.GeometryItem);
        thisExtension.GetCoverBarSettings().Checked = thisExtension.GetData().Mesh.UseAlternate;
        thisExtension.GetCoverBarSettings().Cover = this.ToApiCover(thisExtension.GetData().Mesh.MaterialItem);
        thisExtension.GetCoverBarSettings().BarLengthArm = thisExtension.GetData().Mesh.Offset;
        thisExtension.GetCoverBarSettings().Space = thisExtension.GetData().Mesh.Spacing;
        switch (thisExtension.GetData().Mesh.SpacingMode)
        {
          case SpacingMode.Diagonal:
            thisExtension.GetCoverBarSettings().BarShape = REX.API.Reinforcement.PileCap.BarShape.Diagonal;
            break;
          case SpacingMode.Horizontal:
            thisExtension.GetCoverBarSettings().BarShape = REX.API.Reinforcement.PileCap.BarShape.Horizontal;
            break;
          case SpacingMode.Vertical:
            thisExtension.GetCoverBarSettings().BarShape = REX.API.Reinforcement.PileCap.BarShape.Vertical;
            break;
        }
      }
    }

    /// <summary>
    /// Copies the edited API settings back into the extension data, using the same field pairing as
    /// OnCreate in reverse. It then resolves bar, hook and cover selections against the catalogs,
    /// validates each data group and runs generation with progress shown.
    /// </summary>
    public override void OnRun()
    {
      PileCapExtension thisExtension = this.ThisExtension as PileCapExtension;
      thisExtension.GetData().Shear.UseDefault = thisExtension.GetFirstBarSettings().Checked;
      thisExtension.GetData().Shear.Spacing = thisExtension.GetFirstBarSettings().BarLengthArm;
      thisExtension.GetData().Shear.SpacingValue = thisExtension.GetFirstBarSettings().Space;
      // A BarShape that matches none of the cases leaves the previous SpacingMode unchanged; the
      // same holds for every switch below.
      switch (thisExtension.GetFirstBarSettings().BarShape)
      {
        case REX.API.Reinforcement.PileCap.BarShape.Diagonal:
          thisExtension.GetData().Shear.SpacingMode = SpacingMode.Diagonal;
          break;
        case REX.API.Reinforcement.PileCap.BarShape.Horizontal:
          thisExtension.GetData().Shear.SpacingMode = SpacingMode.Horizontal;
          break;
        case REX.API.Reinforcement.PileCap.BarShape.Vertical:
          thisExtension.GetData().Shear.SpacingMode = SpacingMode.Vertical;
          break;
      }
      thisExtension.GetData().Cross.UseOffset = thisExtension.GetSecondBarSettings().Checked;
      thisExtension.GetData().Cross.Spacing = thisExtension.GetSecondBarSettings().BarLengthArm;
      thisExtension.GetData().Cross.StartOffset = thisExtension.GetSecondBarSettings().Space;
      switch (thisExtension.GetSecondBarSettings().BarShape)
      {
        case REX.API.Reinforcement.PileCap.BarShape.Diagonal:
          thisExtension.GetData().Cross.SpacingMode = SpacingMode.Diagonal;
          break;
        case REX.API.Reinforcement.PileCap.BarShape.Horizontal:
          thisExtension.GetData().Cross.SpacingMode = SpacingMode.Horizontal;
          break;
        case REX.API.Reinforcement.PileCap.BarShape.Vertical:
          thisExtension.GetData().Cross.SpacingMode = SpacingMode.Vertical;
          break;
      }
      thisExtension.GetData().MainBar.EndOffset = thisExtension.GetMainBarSettings().BarLengthArmBundles;
      thisExtension.GetData().MainBar.StartOffset = thisExtension.GetMainBarSettings().BarLengthArmGrid;
      thisExtension.GetData().MainBar.EdgeSpacing = thisExtension.GetMainBarSettings().SpaceBundles;
      thisExtension.GetData().MainBar.BarSpacing = thisExtension.GetMainBarSettings().SpaceGrid;
      switch (thisExtension.GetMainBarSettings().BarShapeBundles)
      {
        case REX.API.Reinforcement.PileCap.BarShape.Diagonal:
          thisExtension.GetData().MainBar.SecondSpacingMode = SpacingMode.Diagonal;
          break;
        case REX.API.Reinforcement.PileCap.BarShape.Horizontal:
          thisExtension.GetData().MainBar.SecondSpacingMode = SpacingMode.Horizontal;
          break;
        case REX.API.Reinforcement.PileCap.BarShape.Vertical:
          thisExtension.GetData().MainBar.SecondSpacingMode = SpacingMode.Vertical;
          break;
      }
      switch (thisExtension.GetMainBarSettings().BarShapeGrid)
      {
        case REX.API.Reinforcement.PileCap.BarShape.Diagonal:
          thisExtension.GetData().MainBar.SpacingMode = SpacingMode.Diagonal;
          break;
        case REX.API.Reinforcement.PileCap.BarShape.Horizontal:
          thisExtension.GetData().MainBar.SpacingMode = SpacingMode.Horizontal;
          break;
        case REX.API.Reinforcement.PileCap.BarShape.Vertical:
          thisExtension.GetData().MainBar.SpacingMode = SpacingMode.Vertical;
          break;
      }
      switch (thisExtension.GetMainBarSettings().ReinforcementType)
      {
        case REX.API.Reinforcement.PileCap.ReinforcementType.Oblique:
          thisExtension.GetData().MainBar.Arrangement = ArrangementKind.Oblique;
          break;
        case REX.API.Reinforcement.PileCap.ReinforcementType.Both:
          thisExtension.GetData().MainBar.Arrangement = ArrangementKind.Both;
          break;
        case REX.API.Reinforcement.PileCap.ReinforcementType.Base:
          thisExtension.GetData().MainBar.Arrangement = ArrangementKind.Base;
          break;
      }
      thisExtension.GetData().Mesh.UseAlternate = thisExtension.GetCoverBarSettings().Checked;
      thisExtension.GetData().Mesh.Offset = thisExtension.GetCoverBarSettings().BarLengthArm;
      thisExtension.GetData().Mesh.Spacing = thisExtension.GetCoverBarSettings().Space;
      switch (thisExtension.GetCoverBarSettings().BarShape)
      {
        case REX.API.Reinforcement.PileCap.BarShape.Diagonal:
          thisExtension.GetData().Mesh.SpacingMode = SpacingMode.Diagonal;
          break;
        case REX.API.Reinforcement.PileCap.BarShape.Horizontal:
          thisExtension.GetData().Mesh.SpacingMode = SpacingMode.Horizontal;
          break;
        case REX.API.Reinforcement.PileCap.BarShape.Vertical:
          thisExtension.GetData().Mesh.SpacingMode = SpacingMode.Vertical;
          break;
      }
      // Bars are matched against the document's rebar catalog. A name is overwritten only when a
      // catalog entry is found, while the detail name is always reset first.
      this.ApplyBarSelection(thisExtension.GetFirstBarSettings().Bar, ref thisExtension.GetData().Shear.BarName, ref thisExtension.GetData().Shear.DetailName);
      this.ApplyBarSelection(thisExtension.GetSecondBarSettings().Bar, ref thisExtension.GetData().Cross.BarName, ref thisExtension.GetData().Cross.DetailName);
      this.ApplyBarSelection(thisExtension.GetMainBarSettings().BarBundles, ref thisExtension.GetData().MainBar.SecondBarName, ref thisExtension.GetData().MainBar.SecondDetailName);
      this.ApplyBarSelection(thisExtension.GetMainBarSettings().BarGrid, ref thisExtension.GetData().MainBar.BarName, ref thisExtension.GetData().MainBar.BarDetailName);
      this.ApplyBarSelection(thisExtension.GetCoverBarSettings().Bar, ref thisExtension.GetData().Mesh.BarName, ref thisExtension.GetData().Mesh.DetailName);
      // Hooks are overwritten only when a matching catalog hook has a non-empty name.
      this.ApplyHook(thisExtension.GetSecondBarSettings().Hook, ref thisExtension.GetData().Cross.GeometryName);
      this.ApplyHook(thisExtension.GetMainBarSettings().HookBundles, ref thisExtension.GetData().MainBar.SecondGeometryName);
      this.ApplyHook(thisExtension.GetCoverBarSettings().Hook, ref thisExtension.GetData().Mesh.GeometryName);
      // For a vertical grid shape, the hook is stored as an angle name and accepted only when its
      // angle lies between 90 and 180 degrees. Other shapes store it as a geometry name.
      if (thisExtension.GetMainBarSettings().BarShapeGrid == REX.API.Reinforcement.PileCap.BarShape.Vertical)
        this.ApplyVerticalHook(thisExtension.GetMainBarSettings().HookGrid, ref thisExtension.GetData().MainBar.AngleName);
      else
        this.ApplyHook(thisExtension.GetMainBarSettings().HookGrid, ref thisExtension.GetData().MainBar.GeometryName);
      if (thisExtension.GetFirstBarSettings().BarShape == REX.API.Reinforcement.PileCap.BarShape.Vertical)
        this.ApplyVerticalHook(thisExtension.GetFirstBarSettings().Hook, ref thisExtension.GetData().Shear.AngleName);
      else
        this.ApplyHook(thisExtension.GetFirstBarSettings().Hook, ref thisExtension.GetData().Shear.GeometryName);
      // Each cover is looked up by name in the extension's material list. When it is not found,
      // the API distance is kept and the material link is cleared.
      this.ApplyCover(thisExtension.GetMainBarSettings().Cover, ref thisExtension.GetData().MainBar.SecondMaterialItem, ref thisExtension.GetData().MainBar.SecondSpacing, ref thisExtension.GetData().MainBar.SecondMaterialName, ref thisExtension.GetData().MainBar.SecondMaterialIndex);
      this.ApplyCover(thisExtension.GetMainBarSettings().CoverSide, ref thisExtension.GetData().MainBar.MaterialItem, ref thisExtension.GetData().MainBar.InnerCover, ref thisExtension.GetData().MainBar.MaterialName, ref thisExtension.GetData().MainBar.MaterialIndex);
      this.ApplyCover(thisExtension.GetCoverBarSettings().Cover, ref thisExtension.GetData().Mesh.MaterialItem, ref thisExtension.GetData().Mesh.EdgeCover, ref thisExtension.GetData().Mesh.MaterialName, ref thisExtension.GetData().Mesh.MaterialIndex);
      // Rebar type lists are reloaded after all names are set, and before validation and
      // generation use them.
      this.LoadRebarTypeLists();
      thisExtension.GetData().Geometry.Validate();
      thisExtension.GetData().Shear.Validate();
      thisExtension.GetData().MainBar.Validate();
      thisExtension.GetData().Cross.Validate();
      thisExtension.GetData().Mesh.Validate();
      // Progress is shown only while the base generation runs, and it is turned off again
      // afterwards.
      this.ShowProgress = true;
      base.OnRun();
      this.ShowProgress = false;
    }

    public override void OnSetDialogs()
    {
      base.OnSetDialogs();
    }

    public override void ResetGeometry()
    {
      base.ResetGeometry();
    }

    public override TypePileCap GeomReinfType
    {
      get
      {
        return base.GeomReinfType;
      }
    }

    /// <summary>
    /// Counts rebars as the rebar model creates them. Each time the count reaches TotalBarCount,
    /// one host is treated as finished and the progress bar advances one step. For example, with
    /// TotalBarCount 12, the 12th rebar steps the bar and the counter starts again at 0.
    /// </summary>
    private void OnRebarCreated(Autodesk.Revit.Elements.Rebar a)
    {
      PileCapExtension thisExtension = this.ThisExtension as PileCapExtension;
      ++this.rebarCounter;
      if (this.rebarCounter != this.TotalBarCount)
        return;
      ++this.stepCount;
      this.rebarCounter = 0;
      thisExtension.System.SystemBase.Tools.Prograss.Step();
    }

    /// <summary>
    /// Moves the progress bar forward by the steps that were not taken, so that it ends at the host
    /// count. For example, with 3 hosts and 1 step taken, Position increases by 2. The step counter
    /// is then cleared for the next run.
    /// </summary>
    private void CompleteProgress()
    {
      if (this.stepCount != this.PileHosts.HostCount())
      {
        int num = this.PileHosts.HostCount() - this.stepCount;
        PileCapExtension thisExtension = this.ThisExtension as PileCapExtension;
        thisExtension.System.SystemBase.Tools.Prograss.Position += num;
      }
      this.stepCount = 0;
    }

    /// <summary>
    /// Order matters: the progress bar is completed while PileHosts still holds the hosts, because
    /// CompleteProgress reads HostCount before the hosts are cleared.
    /// </summary>
    private void FinishExecution()
    {
      this.CompleteProgress();
      this.RebarModel.Reset();
      this.PileHosts.Clear();
      this.ClearRebarLists();
    }

    /// <summary>
    /// Keeps only the family instances from the selection and passes them to CheckSelectedCaps;
    /// other objects are ignored.
    /// </summary>
    private bool FilterInstances(List<object> a)
    {
      List<FamilyInstance> familyInstances = new List<FamilyInstance>();
      for (int index = 0; index < a.Count; ++index)
      {
        FamilyInstance familyInstance = a[index] as FamilyInstance;
        if (familyInstance != null)
          familyInstances.Add(familyInstance);
      }
      return this.CheckSelectedCaps(familyInstances);
    }

    /// <summary>
    /// The parameter state of each host is recorded before its stored parameters are loaded.
    /// Loading happens only for hosts that carry this extension's id. ValidateRebarParameters then
    /// receives one state per host, in host order.
    /// </summary>
    private void PrepareSelection(List<object> a)
    {
      PileCapExtension thisExtension = this.ThisExtension as PileCapExtension;
      if (!this.FilterInstances(a))
        return;
      // Sized from HostCount after filtering, so its indexes match GetHost indexes.
      REX.Common.REXParameter.ParameterState[] parameterStateArray = new REX.Common.REXParameter.ParameterState[this.PileHosts.HostCount()];
      for (int idx = 0; idx < this.PileHosts.HostCount(); ++idx)
      {
        Element element = this.PileHosts.GetHost(idx);
        parameterStateArray[idx] = thisExtension.Revit.Parameters.State(element);
        List<Element> list = new List<Element>();
        if (this.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref list).Contains(this.ThisApplication.Context2.Extension.Name))
          thisExtension.Revit.Parameters.LoadFromHost(element);
      }
      this.ValidateRebarParameters(parameterStateArray);
    }

    /// <summary>
    /// Builds user messages from the rebar model errors first, then from the host errors. It stops
    /// and returns as soon as CheckRecord returns true for a record, with that record's message as
    /// the last entry. If there are no records at all, the result is the single entry "Error".
    /// </summary>
    private List<string> CollectMessages(PileCapExtension a)
    {
      List<RebarRecord> hostRecords = this.PileHosts.GetErrors();
      List<RebarRecord> rebarRecords = this.RebarModel.GetErrors();
      List<string> stringList = new List<string>();
      for (int index = 0; index < rebarRecords.Count; ++index)
      {
        string Msg = "";
        bool flag = a.CheckRecord(rebarRecords[index], out Msg);
        stringList.Add(Msg);
        if (flag)
          return stringList;
      }
      for (int index = 0; index < hostRecords.Count; ++index)
      {
        string Msg = "";
        bool flag = a.CheckRecord(hostRecords[index], out Msg);
        stringList.Add(Msg);
        if (flag)
          return stringList;
      }
      if (stringList.Count == 0)
        stringList.Add("Error");
      return stringList;
    }

    /// <summary>
    /// Maps an API rebar to catalog names. c is the detail (material) name and is always cleared. b
    /// is the bar name and changes only when the catalog returns a non-empty name. For a null
    /// rebar, c ends empty and b is untouched.
    /// </summary>
    private void ApplyBarSelection(REX.API.Reinforcement.Rebar a, ref string b, ref string c)
    {
      c = "";
      if (a == null)
        return;
      // The steel properties are copied field by field into a catalog material. A non-steel or
      // missing material gives a null material in the bending definition.
      REX.API.MaterialSteel materialSteel = a.MaterialBar as MaterialSteel;
      SteelMaterialData steelMaterialData = new SteelMaterialData();
      if (materialSteel != null)
      {
        steelMaterialData.DampingRatio = materialSteel.DampingRatio;
        steelMaterialData.MinimumTensileStress = materialSteel.MinimumTensilStress;
        steelMaterialData.MinimumYieldStress = materialSteel.MinimumYieldStress;
        steelMaterialData.SetName(materialSteel.Name);
        steelMaterialData.SetPoissonRatio(materialSteel.PoissonRatio);
        steelMaterialData.ReductionFactor = materialSteel.ReductionFactor;
        steelMaterialData.ShearModulus = materialSteel.ShearModulus;
        steelMaterialData.SetThermalExpansionCoeff(materialSteel.ThermalExpansionCoeff);
        steelMaterialData.SetUnitWeight(materialSteel.UnitWeight);
        steelMaterialData.YoungModulus = materialSteel.YoungModulus;
      }
      else
        steelMaterialData = (SteelMaterialData) null;
      // The same bend diameter is passed for all three bending values.
      BarBendingDefinition bendingDefinition = new BarBendingDefinition(a.BendDiameter, a.BendDiameter, a.BendDiameter, (MaterialData) steelMaterialData);
      BarCatalogEntry barEntry = new BarCatalogEntry(a.Name, a.Diameter, bendingDefinition);
      BarCatalogEntry foundEntry = RebarCatalog.FindBar(this.Document, this.RebarModel.ConvertBar(barEntry));
      // The detail name is taken from the material of the first bending of the found entry, when
      // it has one.
      if (foundEntry.BendingCount() > 0)
      {
        BarBendingDefinition foundBending = foundEntry.GetBending(0);
        if ((MaterialData) null != foundBending.GetMaterial())
          c = foundBending.GetMaterial().GetName();
      }
      if (foundEntry.GetName() == "")
        return;
      b = foundEntry.GetName();
    }

    /// <summary>
    /// Maps an API hook to a standard-style catalog hook and stores its name in b. A null hook or
    /// an empty found name leaves b unchanged.
    /// </summary>
    private void ApplyHook(REX.API.Reinforcement.Hook a, ref string b)
    {
      if (a == null)
        return;
      GeometryCatalogItem hookItem = new GeometryCatalogItem(a.Name, a.Angle, a.LengthFactory);
      GeometryCatalogItem foundHook = RebarCatalog.FindHook(this.RebarModel.ConvertHook(hookItem, RebarStyle.Standard));
      if (!(foundHook.GetName() != ""))
        return;
      b = foundHook.GetName();
    }

    private void ApplyVerticalHook(REX.API.Reinforcement.Hook a, ref string b)
    {
      if (a == null)
        return;
      // Accepts angles from pi/2 to pi inclusive, with a 1E-05 tolerance at both ends. For
      // example, 3*pi/4 is looked up, while pi/3 leaves b unchanged.
      double num1 = Math.PI / 2.0;
      double num2 = Math.PI;
      if (num1 < a.Angle && a.Angle < num2 || Math.Abs(num1 - a.Angle) < 1E-05 || Math.Abs(num2 - a.Angle) < 1E-05)
      {
        GeometryCatalogItem hookItem = new GeometryCatalogItem(a.Name, a.Angle, a.LengthFactory);
        GeometryCatalogItem foundHook = RebarCatalog.FindHook(this.RebarModel.ConvertHook(hookItem, RebarStyle.Standard));
        if (!(foundHook.GetName() != ""))
          return;
        b = foundHook.GetName();
      }
    }

    /// <summary>
    /// b, c, e and h receive the cover definition, distance, name and list index. When the name is
    /// found, the list's cover value wins over the API distance. Otherwise the API distance is
    /// kept, the definition is null, the name is empty and the index is -1.
    /// </summary>
    private void ApplyCover(REX.API.Reinforcement.Cover a, ref CoverDefinition b, ref double c, ref string e, ref int h)
    {
      if (a == null)
        return;
      PileCapExtension thisExtension = this.ThisExtension as PileCapExtension;
      CoverDefinition coverDefinition = thisExtension.GetData().GetMaterialItem(a.Name, -1);
      if ((CoverDefinition) null != coverDefinition)
      {
        b = coverDefinition;
        c = coverDefinition.Cover;
        e = coverDefinition.GetName();
        h = thisExtension.GetData().IndexOfMaterialItem(coverDefinition.GetName());
      }
      else
      {
        b = (CoverDefinition) null;
        c = a.Distance;
        e = "";
        h = -1;
      }
    }

    /// <summary>
    /// Returns null unless both the catalog entry and its bending definition are present. The API
    /// diameter and bend diameter come from them.
    /// </summary>
    private REX.API.Reinforcement.Rebar ToApiRebar(BarCatalogEntry a, BarBendingDefinition b)
    {
      REX.API.Reinforcement.Rebar rebar = (REX.API.Reinforcement.Rebar) null;
      if ((BarCatalogEntry) null != a && (BarBendingDefinition) null != b)
      {
        SteelMaterialData steelMaterialData = b.GetMaterial() as SteelMaterialData;
        MaterialSteel materialSteel = (MaterialSteel) null;
        if ((SteelMaterialData) null != steelMaterialData)
        {
          materialSteel = new MaterialSteel();
          materialSteel.DampingRatio = steelMaterialData.DampingRatio;
          materialSteel.MinimumTensilStress = steelMaterialData.MinimumTensileStress;
          materialSteel.MinimumYieldStress = steelMaterialData.MinimumYieldStress;
          materialSteel.PoissonRatio = steelMaterialData.GetPoissonRatio();
          materialSteel.ReductionFactor = steelMaterialData.ReductionFactor;
          materialSteel.ShearModulus = steelMaterialData.ShearModulus;
          materialSteel.ThermalExpansionCoeff = steelMaterialData.GetThermalExpansionCoeff();
          materialSteel.UnitWeight = steelMaterialData.GetUnitWeight();
          materialSteel.YoungModulus = steelMaterialData.YoungModulus;
          materialSteel.Name = steelMaterialData.GetName();
          // A material whose name equals the resource text for the null material type is treated
          // as having no material.
          if (steelMaterialData.GetName() == REX.DReinfPileCap.Resources.Strings.Texts.FormTypeMaterialNullText())
            materialSteel = (MaterialSteel) null;
        }
        rebar = new REX.API.Reinforcement.Rebar()
        {
          Name = a.GetName(),
          Diameter = a.GetDiameter(),
          BendDiameter = b.GetBendDiameter(),
          MaterialBar = (REX.API.Material) materialSteel
        };
      }
      return rebar;
    }

    /// <summary>
    /// Returns null for a null catalog item; otherwise copies its name, angle and length factor.
    /// </summary>
    private REX.API.Reinforcement.Hook ToApiHook(GeometryCatalogItem a)
    {
      REX.API.Reinforcement.Hook hook = (REX.API.Reinforcement.Hook) null;
      if ((GeometryCatalogItem) null != a)
      {
        hook = new REX.API.Reinforcement.Hook()
        {
          Name = a.GetName(),
          Angle = a.GetAngle(),
          LengthFactory = a.GetLengthFactor()
        };
      }
      return hook;
    }

    /// <summary>
    /// Returns null for a null definition; otherwise copies its name and uses its Cover value as
    /// Distance.
    /// </summary>
    private REX.API.Reinforcement.Cover ToApiCover(CoverDefinition a)
    {
      REX.API.Reinforcement.Cover cover = (REX.API.Reinforcement.Cover) null;
      if ((CoverDefinition) null != a)
      {
        cover = new REX.API.Reinforcement.Cover()
        {
          Name = a.GetName(),
          Distance = a.Cover
        };
      }
      return cover;
    }
  }
}
