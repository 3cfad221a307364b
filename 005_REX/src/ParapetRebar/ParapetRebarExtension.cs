using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Symbols;
using Extension;

namespace ParapetRebar
{
  /// <summary>
  /// Fields below are shared by every entry point. The selection wrappers and rebar lists serve the
  /// create, clear and run paths; geometryParams, conversionData, steelParams and barDatabase serve
  /// only the RCad run, which fills them in CreateParapetRebar and sends them in SendToRcad.
  /// </summary>
  internal class ParapetRebarExtension : REX.Common.REXExtensionObject, MgyqDpU7S8JsXrbJVZ4.OperationHandler
  {
    /// <summary>
    /// Bar table that FindOrAddBarData grows one entry at a time. Entry i always pairs with
    /// steelParams.xg[i], and that shared index is what distribution and stirrup records store as
    /// BarType.
    /// </summary>
    private Rcad.Common.RCAD_DB_Bar[] barDatabase;
    protected N53VK0rbublqw8KISu3.KNWfRArFBkjVEBuNZqU RebarService;
    /// <summary>
    /// Wrapper around the host elements chosen by ValidateSelection. The order given by GetCount
    /// and GetElement is the order the ParameterState arrays in OnCreate and OnClear follow.
    /// </summary>
    protected u3ZrVUrWOFbLxmNgREw.bg1AxcrQNVPh4RPv8E0 SelectedElements;
    /// <summary>
    /// Set true in the constructor. While true, CreateParapetRebar and DeleteExistingRebars show
    /// and step the progress window, and OnRun hides it afterwards.
    /// </summary>
    protected bool IsInteractive;
    protected int optionIndex;
    protected Autodesk.Revit.Document ActiveDocument;
    /// <summary>
    /// Section geometry measured by BuildParapetGeometry during ValidateSelection. It is null until
    /// then, and SyncGeometry copies this reference into the data store.
    /// </summary>
    protected REX.DReinfParapet.DataGeometry ParapetGeometry;
    /// <summary>
    /// Rebars whose ids were read from ExtraData by LoadExistingRebarIds or LoadPreviousRebars;
    /// DeleteExistingRebars removes them from the document and empties the list.
    /// </summary>
    private List<Autodesk.Revit.Elements.Rebar> existingRebars;
    /// <summary>
    /// Deleted and cleared together with existingRebars. A non-empty list is what lets
    /// ConfirmOverwrite ask its question.
    /// </summary>
    private List<Autodesk.Revit.Elements.Rebar> otherRebars;
    /// <summary>
    /// Rebars in the document whose host is a selected element, minus those whose parameter state
    /// is not Ok and those already in existingRebars; CollectRebars turns each one into a summary
    /// record.
    /// </summary>
    private List<Autodesk.Revit.Elements.Rebar> hostedRebars;
    /// <summary>
    /// Walks every element of the active document; PrepareRebars resets it so that each
    /// CollectRebars pass starts from the first element.
    /// </summary>
    private Autodesk.Revit.ElementIterator elementIterator;
    /// <summary>
    /// Document selection captured once in the constructor; CheckSelection and GetSelectedHosts
    /// read it.
    /// </summary>
    private Autodesk.Revit.ElementSet selection;
    private Autodesk.Revit.ExternalCommandData commandData;
    private ParapetExtension extension;
    private HV2hrt0VktkJWhTnqrr.ExtensionData extensionData;
    /// <summary>
    /// Stays false here, so FormatForLanguage always takes the metric template.
    /// </summary>
    private bool useImperial;
    /// <summary>
    /// RCad output holding the section outline and shape codes, filled in CreateParapetRebar and
    /// sent by SendToRcad.
    /// </summary>
    private aj.GeometryParams geometryParams = new aj.GeometryParams();
    /// <summary>
    /// RCad output with one stirrup record per hooked path and one distribution record per straight
    /// bar, filled at the end of CreateParapetRebar.
    /// </summary>
    private Conversions.ConversionData conversionData = new Conversions.ConversionData();
    private Wg8cJ0xv9UdB89QPjlN.SteelParams steelParams = new Wg8cJ0xv9UdB89QPjlN.SteelParams();
    /// <summary>
    /// Feet per millimetre as used by BuildOutlineSection; 1000 times this value is about 3.281.
    /// </summary>
    private double millimeterInFeet = 0.0032809690670236362;

    /// <summary>
    /// Captures the document, element iterator and selection from the command data, creates the
    /// rebar service and selection wrapper around the same extension, and starts with empty rebar
    /// lists, no geometry, metric naming and interactive progress.
    /// </summary>
    public ParapetRebarExtension(REX.Common.REXExtension Extension)
      : base(Extension)
    {
      this.commandData = Extension.Revit.CommandData();
      this.elementIterator = this.commandData.Application.ActiveDocument.Elements;
      this.selection = this.commandData.Application.ActiveDocument.Selection.Elements;
      this.ActiveDocument = this.commandData.Application.ActiveDocument;
      this.existingRebars = new List<Autodesk.Revit.Elements.Rebar>();
      this.otherRebars = new List<Autodesk.Revit.Elements.Rebar>();
      this.hostedRebars = new List<Autodesk.Revit.Elements.Rebar>();
      this.RebarService = new N53VK0rbublqw8KISu3.KNWfRArFBkjVEBuNZqU(Extension);
      this.SelectedElements = new u3ZrVUrWOFbLxmNgREw.bg1AxcrQNVPh4RPv8E0(Extension, vMIKQVr9UqE0W8swfoD.ymhuovrMy2f8ChcKfco.OlF3dF7gk);
      this.RebarService.mz(this.SelectedElements);
      // Direct cast: an extension object of any other type throws InvalidCastException here, and
      // the same cast recurs in most methods below.
      this.extension = (ParapetExtension) this.ThisExtension;
      this.extensionData = this.extension.GetDataStore();
      this.ParapetGeometry = null;
      this.useImperial = false;
      this.IsInteractive = true;
    }

    /// <summary>
    /// Builds a section outline in local coordinates from the stored dimensions and stores it
    /// flattened in geometryParams.Outline. Every shape shares start, origin, gapCorner and end;
    /// the case only decides the points between origin and gapCorner. Cantilever and Slanted have
    /// four of them, Sharp three and any other shape two, giving outlines of 8, 8, 7 or 6 points.
    /// </summary>
    private void BuildOutlineSection()
    {
      REX.DReinfParapet.TypeShape type = this.extensionData.Geometry.Type;
      XYZ start;
      XYZ origin;
      XYZ p1;
      XYZ p2;
      XYZ p3;
      XYZ p4;
      XYZ gapCorner;
      XYZ end;
      XYZArray outline;
      double[] coordinates = null;
      XYZ unitX = new XYZ(1.0, 0.0, 0.0);
      XYZ unitY = new XYZ(0.0, 1.0, 0.0);
      XYZ unitZ = new XYZ(0.0, 0.0, 1.0);
      x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.wPC8QqPQD(unitX);
      x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.wPC8QqPQD(unitY);
      x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.wPC8QqPQD(unitZ);
      double height = this.extensionData.Geometry.Height;
      double firstGap = this.extensionData.Geometry.FirstGap;
      double secondGap = this.extensionData.Geometry.SecondGap;
      double width = this.extensionData.Geometry.Width;
      double baseHeight = this.extensionData.Geometry.BaseHeight;
      double firstBevel = this.extensionData.Geometry.FirstBevel;
      double secondBevel = this.extensionData.Geometry.SecondBevel;
      double allowance = this.extensionData.Geometry.Allowance;
      // offset is 1000 times millimeterInFeet, about 3.281. start is built from origin with unitX
      // and this distance, and end from start with unitY and SecondGap.
      double offset = 1000.0 * this.millimeterInFeet;
      origin = new XYZ(0.0, 0.0, 0.0);
      start = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(origin, unitX, offset);
      end = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(start, unitY, secondGap);
      // gapCorner combines FirstGap on unitX and SecondGap on unitY from origin, so all four
      // shapes return through the same point before end.
      gapCorner = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(origin, unitX, firstGap, unitY, secondGap);
      switch (type)
      {
        case REX.DReinfParapet.TypeShape.Cantilever:
          p1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(origin, unitY, height);
          p2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(origin, unitX, width, unitY, height);
          // p3 and p4 share the Y argument height − BaseHeight; e.g. height 1.0 and BaseHeight 0.2
          // give 0.8 for both, at X arguments Width and FirstGap.
          p3 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(origin, unitX, width, unitY, height - baseHeight);
          p4 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(origin, unitX, firstGap, unitY, height - baseHeight);
          outline = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[8] { start, origin, p1, p2, p3, p4, gapCorner, end });
          break;
        case REX.DReinfParapet.TypeShape.Slanted:
          p1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(origin, unitY, height);
          // In Slanted the outer edge drops by FirstBevel and the inner point at FirstGap rises by
          // SecondBevel. E.g. height 1.0, FirstBevel 0.05, BaseHeight 0.2 and SecondBevel 0.03
          // give the Y arguments 0.95, 0.75 and 0.78.
          p2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(origin, unitX, width, unitY, height - firstBevel);
          p3 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(origin, unitX, width, unitY, height - firstBevel - baseHeight);
          p4 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(origin, unitX, firstGap, unitY, height - firstBevel - baseHeight + secondBevel);
          outline = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[8] { start, origin, p1, p2, p3, p4, gapCorner, end });
          break;
        case REX.DReinfParapet.TypeShape.Sharp:
          // Sharp lowers the first point by FirstBevel, puts the peak at X Allowance with the full
          // height, and places the point at FirstGap lower by SecondBevel.
          p1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(origin, unitY, height - firstBevel);
          p2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(origin, unitX, allowance, unitY, height);
          p3 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(origin, unitX, firstGap, unitY, height - secondBevel);
          outline = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[7] { start, origin, p1, p2, p3, gapCorner, end });
          break;
        // Any other shape value, including the default, gets a flat top from origin to FirstGap at
        // full height.
        default:
          p1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(origin, unitY, height);
          p2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(origin, unitX, firstGap, unitY, height);
          outline = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[6] { start, origin, p1, p2, gapCorner, end });
          break;
      }
      // Points are flattened to X, Y, Z triples in array order.
      coordinates = App.Geometry.GeometryMath.ToDoubleArray(outline);
      this.geometryParams.Outline = coordinates;
    }

    /// <summary>
    /// Shows the progress window with Show(0) and then sets its header; SetProgressSteps is
    /// expected afterwards to give the step count, as CreateParapetRebar does.
    /// </summary>
    public void ShowProgress(string text)
    {
      this.extension.System.SystemBase.Tools.Prograss.Show(0);
      this.extension.System.SystemBase.Tools.Prograss.Header = text;
    }

    public void HideProgress()
    {
      this.extension.System.SystemBase.Tools.Prograss.Hide();
    }

    public void StepProgress(string p1)
    {
      this.extension.System.SystemBase.Tools.Prograss.Step(p1);
    }

    public void SetProgressSteps(int a)
    {
      this.extension.System.SystemBase.Tools.Prograss.Steps = a;
    }

    public void SetProgressText(string a)
    {
      this.extension.System.SystemBase.Tools.Prograss.Text = a;
    }

    /// <summary>
    /// Modal OK box owned by the extension window and titled with the resource text ut.
    /// </summary>
    public void ShowMessage(string a)
    {
      MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), a, REX.DReinfParapet.Resources.Strings.Texts.ut(), MessageBoxButtons.OK);
    }

    /// <summary>
    /// Same owner and title as ShowMessage; returns true only when Yes is chosen.
    /// </summary>
    public bool ConfirmMessage(string a)
    {
      return MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), a, REX.DReinfParapet.Resources.Strings.Texts.ut(), MessageBoxButtons.YesNo) == DialogResult.Yes;
    }

    /// <summary>
    /// Reports at error level through the extension, unlike the warnings that OnCreate issues.
    /// </summary>
    public void ReportError(string p1)
    {
      ((ParapetExtension) this.ThisExtension).ReportError(p1, Autodesk.REX.Common.REXErrorLevel.REXErrorLevel_Error);
    }

    /// <summary>
    /// Lays out all parapet bars for the stored section and reinforcement settings. WhatCreate
    /// selects the sink. Revit hands each bar to RebarService as it is placed. eWtqxZGld, used by
    /// the RCad run, only collects paths in the context and converts them at the end into
    /// conversionData, steelParams and barDatabase. All points derive from the first point of the
    /// section contour and are laid out for a left-facing section, then mirrored about the middle X
    /// when DetermineSide returns Right.
    /// </summary>
    public void CreateParapetRebar(JSSmhXUa9twkufSWZcE.sLsF2hUOnXHduLFlVFu WhatCreate)
    {
      // The context converts the stored bar and hook choices and precomputes cover, diameters,
      // spacings and lengths once. Every Add... method below reads from it and, outside Revit
      // mode, writes paths into it.
      ParapetRebarExtension.RebarContext context = new ParapetRebarExtension.RebarContext(this.extensionData, this.RebarService)
      {
        Mode = WhatCreate
      };
      // Each selected element contributes familyInst of the first sub-element from
      // vr(index).a39SwJJap(0) as a host; hosted bars and ApplyCovers use this list.
      for (int index = 0; index < this.SelectedElements.GetCount(); index++)
      {
        Autodesk.Revit.Element familyInst = this.SelectedElements.vr(index).a39SwJJap(0).familyInst;
        context.Hosts.Add(familyInst);
      }
      // Must follow the host loop, because the second loop in ApplyCovers walks context.Hosts,
      // which is empty before it.
      this.ApplyCovers(context);
      if (this.IsInteractive)
      {
        this.ShowProgress(REX.DReinfParapet.Resources.Strings.Texts.WrGqegYdrd());
        // Two steps: one now for the setup and one before the bar layout.
        this.SetProgressSteps(2);
        this.StepProgress(REX.DReinfParapet.Resources.Strings.Texts.us());
      }
      REX.DReinfParapet.TypeShape type = this.extensionData.Geometry.Type;
      int ka = this.extensionData.Reinforcement.Type;
      double[] yLounlistSection = this.extensionData.Geometry.OutlineSect;
      XYZArray contour = App.Geometry.GeometryMath.ToXYZArray(yLounlistSection);
      XYZArray points;
      // FindLowestPointIndex returns -1 for an empty contour. Only a positive index reaches
      // RemovePoint, so index 0 and -1 both keep the contour as it is.
      int lowest = this.FindLowestPointIndex(contour);
      if (lowest > 0)
        points = this.RemovePoint(contour, lowest);
      else
        points = contour;
      // midX and side come from the possibly reduced point list. E.g. X values 0, 0.2, 0.2 and 0.5
      // give midX 0.25 with three points at or left of it, so Left.
      double midX = this.ComputeMidX(points);
      ParapetRebarExtension.SideOrientation side = this.DetermineSide(points, midX);
      context.Side = side;
      // Only in the eWtqxZGld mode is the stored section outline adjusted and copied to
      // geometryParams together with the shape type and reinforcement type.
      if (WhatCreate == JSSmhXUa9twkufSWZcE.sLsF2hUOnXHduLFlVFu.eWtqxZGld)
      {
        ga0coJraQ5O8s2YekQS.rr1NPTrOyDRCw1fcy17 helper = new ga0coJraQ5O8s2YekQS.rr1NPTrOyDRCw1fcy17();
        // Anchorage length in the plate is the bar diameter times LengthInPlate. E.g. 0.012 × 40
        // gives 0.48, and the outline ends move by 1.2 × 0.48 = 0.576.
        double anchor = context.BarDiameter * this.extensionData.Reinforcement.LengthInPlate;
        int size = points.Size;
        if (side == ParapetRebarExtension.SideOrientation.Left)
        {
          // size counts points of the reduced list while yLounlistSection holds flattened triples,
          // so (size − 3) * 3 is the X entry of point size − 3. The first and last X entries both
          // receive the shifted value.
          double edge = yLounlistSection[(size - 3) * 3];
          double shifted = edge + 1.2 * anchor;
          helper.ig(yLounlistSection, size - 1);
          yLounlistSection[0] = shifted;
          yLounlistSection[(size - 1) * 3] = shifted;
        }
        else
        {
          helper.ig(yLounlistSection, 1);
          // On the right side the shift goes the other way: from the X of the second point (index
          // 3) minus 1.2 × anchor.
          double shifted = yLounlistSection[3] - 1.2 * anchor;
          yLounlistSection[0] = shifted;
          yLounlistSection[(size - 1) * 3] = shifted;
        }
        this.geometryParams.Outline = yLounlistSection;
        this.geometryParams.ShapeType = type;
        this.geometryParams.ShapeVariant = this.extensionData.Reinforcement.Type;
      }
      // Two layer positions along the parapet length and one spacing: layers[0] = Cover +
      // BarDiameter and layers[1] = layers[0] + InnerLength. E.g. Length 10, Cover 0.03 and bar
      // 0.012 give 0.042 and 9.958, a band symmetric about the middle.
      double[] layers = new double[2];
      double[] spacings = new double[1];
      layers[0] = context.Cover + context.BarDiameter;
      layers[1] = layers[0] + context.InnerLength;
      spacings[0] = context.DistributionSpacing;
      uWNCkfrUiHFyxj59vUP.YSFA3nr0IBHnK5NBX3m distributionModel = new uWNCkfrUiHFyxj59vUP.YSFA3nr0IBHnK5NBX3m(layers, spacings);
      oc6sT9rkIVxjqRpKMnq.CqKSNGricqOANi93623[] distributions = distributionModel.eUYwDhOdl();
      // BarCount is FuenwNXyK of the first distribution entry and is later stored as
      // conversionData.Exponent.
      context.BarCount = distributions[0].FuenwNXyK;
      double slopeLimitY = 0.0;
      double effectiveHeight = this.extensionData.Geometry.Height;
      double slopeRun = 0.0;
      double slopeRatio = 0.0;
      // For Sharp the usable height drops by the larger bevel; e.g. height 1.0 with bevels 0.05
      // and 0.08 gives 0.92.
      if (type == REX.DReinfParapet.TypeShape.Sharp)
        effectiveHeight -= Math.Max(this.extensionData.Geometry.FirstBevel, this.extensionData.Geometry.SecondBevel);
      // Bar axis inset from each face is Cover + BarDiameter / 2. With Cover 0.03, bar 0.012,
      // FirstGap 0.3 and Width 0.5, coverOffset is 0.036, gapWidth 0.3 − 0.072 = 0.228 and
      // restWidth 0.5 − 0.072 − 0.228 = 0.2. restWidth therefore always equals Width − FirstGap.
      double coverOffset = context.Cover + 0.5 * context.BarDiameter;
      double gapWidth = this.extensionData.Geometry.FirstGap - 2.0 * coverOffset;
      double restWidth = this.extensionData.Geometry.Width - 2.0 * coverOffset - gapWidth;
      double coverOffsetY = coverOffset;
      // gapHeight and innerBaseHeight lose the same 2 × coverOffset as the widths; e.g. SecondGap
      // 0.25 gives 0.178.
      double gapHeight = this.extensionData.Geometry.SecondGap - 2.0 * coverOffsetY;
      double innerBaseHeight = this.extensionData.Geometry.BaseHeight - 2.0 * coverOffsetY;
      // anchorX and anchorY are anchorage lengths: bar diameter times the plate or parapet factor.
      // outerPoint extends past gapPoint by coverOffset + anchorX, and anchorPoint sits anchorY −
      // coverOffsetY below topPoint.
      double anchorX = context.BarDiameter * this.extensionData.Reinforcement.LengthInPlate;
      double anchorY = context.BarDiameter * this.extensionData.Reinforcement.LengthInParapet;
      // Every bar point below derives from this first point of the list. basePoint is built from
      // it with coverOffset on AxisX and coverOffsetY on AxisY.
      XYZ contourPoint = points[0];
      XYZ basePoint = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(contourPoint, context.AxisX, coverOffset, context.AxisY, coverOffsetY);
      XYZ gapPoint = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(basePoint, context.AxisX, gapWidth);
      XYZ topPoint = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(basePoint, context.AxisY, effectiveHeight - 2.0 * coverOffsetY);
      // Basic puts topPoint half a bar diameter higher than the other shapes do.
      if (type == REX.DReinfParapet.TypeShape.Basic)
        topPoint = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(basePoint, context.AxisY, effectiveHeight - 2.0 * coverOffsetY + 0.5 * context.BarDiameter);
      // topLeft and topGapRight extend the top line by half a bar diameter at each end; path3 of
      // Basic/Sharp case 1 runs between them.
      XYZ topLeft = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(topPoint, context.NegAxisX, context.BarDiameter * 0.5);
      XYZ topGap = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(topPoint, context.AxisX, gapWidth);
      XYZ topGapRight = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(topGap, context.AxisX, context.BarDiameter * 0.5);
      XYZ gapCorner = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(basePoint, context.AxisX, gapWidth, context.AxisY, gapHeight);
      XYZ outerPoint = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(gapPoint, context.AxisX, coverOffset + anchorX);
      XYZ outerTop = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(outerPoint, context.AxisY, gapHeight);
      XYZ baseTop = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(basePoint, context.AxisY, gapHeight);
      XYZ lowerPoint = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(topPoint, context.NegAxisY, innerBaseHeight);
      XYZ lowerGap = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(lowerPoint, context.AxisX, gapWidth);
      XYZ farTop = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(topPoint, context.AxisX, gapWidth + restWidth);
      XYZ farLower = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(lowerPoint, context.AxisX, gapWidth + restWidth);
      XYZ anchorPoint = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(topPoint, context.NegAxisY, anchorY - coverOffsetY);
      // bendRadius is the X and Y offset that puts a corner bar on the 45° bisector of a
      // right-angle bend, at the distance ComputeBendPoint returns for 90°. With BendDiameter
      // 0.048, bar 0.012 and stirrup 0.008 it is (0.024 × 0.4142 + 0.006 × 1.4142 + 0.004) /
      // 1.4142 ≈ 0.01586.
      double sqrt2 = Math.Sqrt(2.0);
      double bendRadius = (0.5 * context.BendDiameter * (sqrt2 - 1.0) + 0.5 * context.BarDiameter * sqrt2 + context.StirrupDiameter * 0.5) * (1.0 / sqrt2);
      // With the same sizes, halfDiameters is 0.010, stirrupOffset 0.016, bendHalf 0.030, and
      // BendOffset = 0.01586 − 0.010 ≈ 0.00586.
      double halfDiameters = 0.5 * (context.BarDiameter + context.StirrupDiameter);
      double stirrupOffset = 0.5 * context.StirrupDiameter + context.BarDiameter;
      double bendHalf = 0.5 * (context.BarDiameter + context.BendDiameter);
      context.BendOffset = bendRadius - halfDiameters;
      // Corner bar candidates use bendRadius where a bar wraps a bend and halfDiameters where it
      // sits in an inner corner next to straight bars. Which candidates are placed depends on the
      // shape and type below, and some are recomputed there.
      XYZ cornerBar1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(gapPoint, context.NegAxisX, bendRadius, context.AxisY, bendRadius);
      XYZ cornerBar2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(basePoint, context.AxisX, bendRadius, context.AxisY, bendRadius);
      XYZ cornerBar3 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(baseTop, context.AxisX, bendRadius, context.NegAxisY, bendRadius);
      XYZ cornerBar4 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(gapCorner, context.NegAxisX, halfDiameters, context.NegAxisY, halfDiameters);
      XYZ cornerBar5 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(lowerGap, context.NegAxisX, halfDiameters, context.AxisY, halfDiameters);
      XYZ cornerBar6 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(lowerPoint, context.AxisX, bendRadius, context.AxisY, bendRadius);
      XYZ cornerBar7 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(topPoint, context.AxisX, bendRadius, context.NegAxisY, bendRadius);
      XYZ cornerBar8 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(topGap, context.NegAxisX, bendRadius, context.NegAxisY, bendRadius);
      XYZ cornerBar9 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(farTop, context.NegAxisX, bendRadius, context.NegAxisY, bendRadius);
      XYZ cornerBar10 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(farLower, context.NegAxisX, bendRadius, context.AxisY, bendRadius);
      // cornerBar11 and cornerBar12 sit StirrupDiameter below the top line; Basic/Sharp cases 0
      // and 1 recompute them when HookAngle is at least 90.
      XYZ cornerBar11 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(topPoint, context.AxisX, halfDiameters, context.NegAxisY, context.StirrupDiameter);
      XYZ cornerBar12 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(topGap, context.NegAxisX, halfDiameters, context.NegAxisY, context.StirrupDiameter);
      // Placeholder: cornerBar13 gets its position from the hook angle in the Cantilever/Slanted
      // block and keeps this new XYZ() if no angle branch matches.
      XYZ cornerBar13 = new XYZ();
      XYZ cornerBar14 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(lowerGap, context.NegAxisX, bendRadius, context.AxisY, bendRadius);
      XYZ cornerBar15 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(gapCorner, context.NegAxisX, bendRadius, context.NegAxisY, bendRadius);
      XYZArray polyline;
      XYZArray offsetPolyline;
      XYZArray path1;
      XYZArray path2;
      XYZArray path3;
      XYZ forward;
      XYZ backward;
      // Slanted: the rectangular top points are replaced by offsets of the sloped outline, so bars
      // follow the bevels at cover distance.
      if (type == REX.DReinfParapet.TypeShape.Slanted)
      {
        XYZ slopeTop = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(contourPoint, context.AxisY, effectiveHeight);
        XYZ slopeEdge = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(slopeTop, context.AxisX, this.extensionData.Geometry.Width, context.NegAxisY, this.extensionData.Geometry.FirstBevel);
        XYZ slopeBottom = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(slopeEdge, context.NegAxisY, this.extensionData.Geometry.BaseHeight);
        XYZ slopeInner = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(slopeBottom, context.NegAxisX, this.extensionData.Geometry.Width - this.extensionData.Geometry.FirstGap, context.AxisY, this.extensionData.Geometry.SecondBevel);
        XYZ gapTop = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(contourPoint, context.AxisX, this.extensionData.Geometry.FirstGap, context.AxisY, this.extensionData.Geometry.SecondGap);
        // slopeLimitY stays 0 for the other shapes; AddDistributedBars uses it to decide whether
        // the second, translated bar is placed.
        slopeLimitY = slopeInner.Y;
        XYZ intersection1;
        // IntersectLines meets the inner vertical face with the line through slopeBottom and
        // slopeInner. The four points from there over the top to slopeBottom are offset and give
        // lowerPoint, topPoint, farTop and farLower, in that order.
        App.Geometry.GeometryMath.IntersectLines(contourPoint, slopeTop, slopeBottom, slopeInner, true, out intersection1);
        polyline = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { intersection1, slopeTop, slopeEdge, slopeBottom });
        offsetPolyline = this.OffsetPolyline(polyline, context.Cover, context.BarDiameter);
        lowerPoint = offsetPolyline[0];
        topPoint = offsetPolyline[1];
        farTop = offsetPolyline[2];
        farLower = offsetPolyline[3];
        XYZ intersection2;
        // Second offset polyline over the inner face, the top and down to gapTop. Only its third
        // point, the offset of intersection2, is used, as topGap.
        App.Geometry.GeometryMath.IntersectLines(slopeTop, slopeEdge, slopeInner, gapTop, true, out intersection2);
        polyline = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { contourPoint, slopeTop, intersection2, gapTop });
        offsetPolyline = this.OffsetPolyline(polyline, context.Cover, context.BarDiameter);
        topGap = offsetPolyline[2];
        // Slope ratio of the lower bevel; e.g. SecondBevel 0.05 over Width − FirstGap 0.2 gives
        // 0.25, and with bendHalf 0.03 the 180 branch lifts farLower by 0.0075.
        slopeRun = this.extensionData.Geometry.Width - this.extensionData.Geometry.FirstGap;
        slopeRatio = this.extensionData.Geometry.SecondBevel / slopeRun;
        if (x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.eWtqxZGld(context.HookAngle, 180.0))
        {
          double rise = slopeRatio * bendHalf;
          farLower = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(farLower, context.AxisY, rise);
        }
        // In the 90 branch the lift also covers the hook length: with HookLength 0.12 it is 0.25 ×
        // (0.03 + 0.12) = 0.0375.
        if (x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.eWtqxZGld(context.HookAngle, 90.0))
        {
          double rise = slopeRatio * (bendHalf + context.HookLength);
          farLower = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(farLower, context.AxisY, rise);
        }
        // The corner bars at the three sloped bends are recomputed from the neighbouring offset
        // points, since the fixed bendRadius offsets assume right angles.
        cornerBar7 = this.ComputeBendPoint(lowerPoint, topPoint, topGap, context.BarDiameter, context.BendDiameter, context.StirrupDiameter);
        cornerBar9 = this.ComputeBendPoint(topGap, farTop, farLower, context.BarDiameter, context.BendDiameter, context.StirrupDiameter);
        cornerBar8 = this.ComputeBendPoint(topPoint, topGap, lowerGap, context.BarDiameter, context.BendDiameter, context.StirrupDiameter);
      }
      // Right side: every point used later, corner candidates included, is mirrored about midX. X
      // becomes 2·midX − X; e.g. midX 0.25 maps 0.1 to 0.4.
      if (side == ParapetRebarExtension.SideOrientation.Right)
        this.MirrorX(midX, new XYZ[31] { contourPoint, outerPoint, basePoint, topPoint, topLeft, farTop, farLower, lowerGap, gapCorner, outerTop, baseTop, lowerPoint, topGap, topGapRight, gapPoint, anchorPoint, cornerBar1, cornerBar2, cornerBar3, cornerBar4, cornerBar5, cornerBar6, cornerBar7, cornerBar8, cornerBar9, cornerBar10, cornerBar11, cornerBar12, cornerBar13, cornerBar14, cornerBar15 });
      path1 = new XYZArray();
      path2 = new XYZArray();
      path3 = new XYZArray();
      // forward and backward are the X directions into and out of the section after mirroring; the
      // corner bars recomputed below use them so they land on the same side of the bends.
      if (side == ParapetRebarExtension.SideOrientation.Left)
      {
        forward = context.AxisX;
        backward = context.NegAxisX;
      }
      else
      {
        forward = context.NegAxisX;
        backward = context.AxisX;
      }
      if (this.IsInteractive)
        this.StepProgress(REX.DReinfParapet.Resources.Strings.Texts.us());
      // Basic and Sharp: ka, the reinforcement type, picks the layout. path1 is always the hosted
      // bar through the plate; path2 and path3 are the bars in the parapet.
      if (type == REX.DReinfParapet.TypeShape.Basic || type == REX.DReinfParapet.TypeShape.Sharp)
      {
        switch (ka)
        {
          case 0:
            path2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { topGap, gapPoint, basePoint, topPoint });
            path1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { outerPoint, basePoint, baseTop, outerTop });
            // Direction code -1 means no hook type at that end. Codes 3 and 1 are passed on as
            // hook states, and AddHookedBars exchanges them on the right side.
            this.AddHookedBars(path1, distributions, context, -1, -1, ParapetRebarExtension.HookEnd.Hosted);
            this.AddHookedBars(path2, distributions, context, 3, 1, ParapetRebarExtension.HookEnd.Default);
            // For hook angles of 90 or more the two top corner bars are recomputed from topPoint
            // and topGap with bendHalf along forward or backward and stirrupOffset downward.
            if (context.HookAngle >= 90.0)
            {
              cornerBar11 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(topPoint, forward, bendHalf, context.NegAxisY, stirrupOffset);
              cornerBar12 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(topGap, backward, bendHalf, context.NegAxisY, stirrupOffset);
              this.AddBarPath(cornerBar11, context, ParapetRebarExtension.HookEnd.Default);
              this.AddBarPath(cornerBar12, context, ParapetRebarExtension.HookEnd.Default);
            }
            else
            {
              this.AddBarPath(cornerBar11, context, ParapetRebarExtension.HookEnd.Default);
              this.AddBarPath(cornerBar12, context, ParapetRebarExtension.HookEnd.Default);
            }
            // Straight bars are spaced along the inner and gap faces. Case 0 places none between
            // topPoint and topGap, where path2 is open.
            this.AddLinearBars(baseTop, topPoint, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(topGap, gapCorner, context, ParapetRebarExtension.HookEnd.Default);
            break;
          // Case 1 adds a separate straight top bar, path3, between topLeft and topGapRight with
          // hook codes at both ends, while path2 has none.
          case 1:
            path3 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[2] { topLeft, topGapRight });
            path2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { topGap, gapPoint, basePoint, topPoint });
            path1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { outerPoint, basePoint, baseTop, outerTop });
            this.AddHookedBars(path1, distributions, context, -1, -1, ParapetRebarExtension.HookEnd.Hosted);
            this.AddHookedBars(path2, distributions, context, -1, -1, ParapetRebarExtension.HookEnd.Default);
            this.AddHookedBars(path3, distributions, context, 3, 1, ParapetRebarExtension.HookEnd.Default);
            if (context.HookAngle >= 90.0)
            {
              // Case 1 swaps the offsets of case 0: halfDiameters along the section and bendHalf
              // downward.
              cornerBar11 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(topPoint, forward, halfDiameters, context.NegAxisY, bendHalf);
              cornerBar12 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(topGap, backward, halfDiameters, context.NegAxisY, bendHalf);
              this.AddBarPath(cornerBar11, context, ParapetRebarExtension.HookEnd.Default);
              this.AddBarPath(cornerBar12, context, ParapetRebarExtension.HookEnd.Default);
            }
            else
            {
              this.AddBarPath(cornerBar7, context, ParapetRebarExtension.HookEnd.Default);
              this.AddBarPath(cornerBar8, context, ParapetRebarExtension.HookEnd.Default);
            }
            this.AddLinearBars(topPoint, topGap, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(baseTop, topPoint, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(topGap, gapCorner, context, ParapetRebarExtension.HookEnd.Default);
            break;
          // Case 2 closes path2 by repeating topPoint, so the loop has no free ends at the top;
          // its corner bars sit at cornerBar7 and cornerBar8.
          case 2:
            path2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[5] { topPoint, topGap, gapPoint, basePoint, topPoint });
            path1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { outerPoint, basePoint, baseTop, outerTop });
            this.AddHookedBars(path1, distributions, context, -1, -1, ParapetRebarExtension.HookEnd.Hosted);
            this.AddHookedBars(path2, distributions, context, 3, 1, ParapetRebarExtension.HookEnd.Default);
            this.AddBarPath(cornerBar7, context, ParapetRebarExtension.HookEnd.Default);
            this.AddBarPath(cornerBar8, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(topPoint, topGap, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(baseTop, topPoint, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(topGap, gapCorner, context, ParapetRebarExtension.HookEnd.Default);
            break;
          // Case 3 lays bars only for Sharp. Basic with type 3 adds nothing here but still gets
          // the shared bars after the switch.
          case 3:
            if (type == REX.DReinfParapet.TypeShape.Sharp)
            {
              path2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[3] { topGap, gapPoint, outerPoint });
              path1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[3] { topPoint, basePoint, outerPoint });
              path3 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { outerTop, baseTop, topPoint, topGapRight });
              this.AddHookedBars(path1, distributions, context, -1, -1, ParapetRebarExtension.HookEnd.Hosted);
              this.AddHookedBars(path2, distributions, context, -1, -1, ParapetRebarExtension.HookEnd.Default);
              this.AddHookedBars(path3, distributions, context, -1, 1, ParapetRebarExtension.HookEnd.Default);
              this.AddLinearBars(baseTop, topPoint, context, ParapetRebarExtension.HookEnd.Default);
              this.AddLinearBars(topPoint, topGap, context, ParapetRebarExtension.HookEnd.Default);
              this.AddLinearBars(topGap, gapCorner, context, ParapetRebarExtension.HookEnd.Default);
              this.AddBarPath(cornerBar7, context, ParapetRebarExtension.HookEnd.Default);
              // With a 180 hook, cornerBar8 is rebuilt from topGap with halfDiameters along
              // backward and bendHalf downward.
              if (x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.eWtqxZGld(context.HookAngle, 180.0))
                cornerBar8 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(topGap, backward, halfDiameters, context.NegAxisY, bendHalf);
              this.AddBarPath(cornerBar8, context, ParapetRebarExtension.HookEnd.Default);
            }
            break;
        }
        // Placed for every Basic or Sharp type: the hosted bars at cornerBar2 and cornerBar4.
        this.AddBarPath(cornerBar2, context, ParapetRebarExtension.HookEnd.Hosted);
        this.AddBarPath(cornerBar4, context, ParapetRebarExtension.HookEnd.Hosted);
        // Types 0 to 2 use the bent corners 1 and 3. Any other ka, including 3, uses bars offset
        // by halfDiameters from gapPoint and baseTop.
        if (ka >= 0 && ka <= 2)
        {
          this.AddBarPath(cornerBar1, context, ParapetRebarExtension.HookEnd.Hosted);
          this.AddBarPath(cornerBar3, context, ParapetRebarExtension.HookEnd.Hosted);
        }
        else
        {
          XYZ extraBar1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(gapPoint, backward, halfDiameters, context.AxisY, halfDiameters);
          XYZ extraBar2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(baseTop, forward, halfDiameters, context.NegAxisY, halfDiameters);
          this.AddBarPath(extraBar1, context, ParapetRebarExtension.HookEnd.Hosted);
          this.AddBarPath(extraBar2, context, ParapetRebarExtension.HookEnd.Hosted);
        }
        // Hosted straight bars along the plate face from basePoint to baseTop.
        this.AddLinearBars(basePoint, baseTop, context, ParapetRebarExtension.HookEnd.Hosted);
      }
      // Cantilever and Slanted share one switch. Cantilever uses ka directly and Slanted ka + 1,
      // so Slanted type 0 gets layout 1 and type 1 layout 2. A Slanted type 2 reaches layout 3,
      // which has no case, and gets only the shared bars after the switch.
      if (type == REX.DReinfParapet.TypeShape.Cantilever || type == REX.DReinfParapet.TypeShape.Slanted)
      {
        int layoutCase;
        if (type == REX.DReinfParapet.TypeShape.Cantilever)
          layoutCase = ka;
        else
          layoutCase = ka + 1;
        switch (layoutCase)
        {
          case 0:
            // Layout 0 uses two closed loops, path3 around the part of width restWidth and path2
            // in the parapet, plus straight bars along all their edges.
            path3 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[5] { farTop, farLower, lowerPoint, topPoint, farTop });
            path2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[5] { topPoint, topGap, gapPoint, basePoint, topPoint });
            path1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { outerPoint, basePoint, baseTop, outerTop });
            this.AddHookedBars(path1, distributions, context, -1, -1, ParapetRebarExtension.HookEnd.Hosted);
            this.AddHookedBars(path2, distributions, context, 3, 1, ParapetRebarExtension.HookEnd.Default);
            this.AddHookedBars(path3, distributions, context, 3, 1, ParapetRebarExtension.HookEnd.Default);
            this.AddBarPath(cornerBar5, context, ParapetRebarExtension.HookEnd.Default);
            this.AddBarPath(cornerBar6, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(baseTop, lowerPoint, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(lowerPoint, topPoint, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(farTop, farLower, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(farLower, lowerGap, context, ParapetRebarExtension.HookEnd.Default);
            this.AddLinearBars(lowerGap, gapCorner, context, ParapetRebarExtension.HookEnd.Default);
            break;
          case 1:
            // Layout 1: path3 starts at anchorPoint, below the top, and runs over the top and out
            // to farLower, with a hook code only at its end.
            path3 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { anchorPoint, topPoint, farTop, farLower });
            path2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[5] { topPoint, topGap, gapPoint, basePoint, topPoint });
            path1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[4] { outerPoint, basePoint, baseTop, outerTop });
            this.AddHookedBars(path1, distributions, context, -1, -1, ParapetRebarExtension.HookEnd.Hosted);
            this.AddHookedBars(path2, distributions, context, 3, 1, ParapetRebarExtension.HookEnd.Default);
            this.AddHookedBars(path3, distributions, context, -1, 1, ParapetRebarExtension.HookEnd.Default);
            if (type == REX.DReinfParapet.TypeShape.Cantilever)
            {
              this.AddLinearBars(baseTop, topPoint, context, ParapetRebarExtension.HookEnd.Default);
              this.AddLinearBars(topGap, gapCorner, context, ParapetRebarExtension.HookEnd.Default);
            }
            else
            {
              // Slanted spaces bars from baseTop to topPoint and also tries a copy shifted by
              // translate; e.g. gapWidth 0.228, bar 0.012 and stirrup 0.008 give 0.208.
              double translate = gapWidth - context.BarDiameter - context.StirrupDiameter;
              this.AddDistributedBars(baseTop, topPoint, ParapetRebarExtension.BarPlacement.Middle, context, ParapetRebarExtension.HookEnd.Default, slopeLimitY, translate);
            }
            break;
          case 2:
            // Layout 2 splits the bars: path1 and path2 are L-shaped from outerPoint, and path3
            // runs from outerTop over the top to farLower.
            path2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[3] { outerPoint, gapPoint, topGap });
            path1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[3] { outerPoint, basePoint, topPoint });
            path3 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[5] { outerTop, baseTop, topPoint, farTop, farLower });
            this.AddHookedBars(path1, distributions, context, -1, -1, ParapetRebarExtension.HookEnd.Hosted);
            this.AddHookedBars(path2, distributions, context, -1, -1, ParapetRebarExtension.HookEnd.Default);
            this.AddHookedBars(path3, distributions, context, -1, 1, ParapetRebarExtension.HookEnd.Default);
            if (type == REX.DReinfParapet.TypeShape.Cantilever)
            {
              this.AddLinearBars(baseTop, topPoint, context, ParapetRebarExtension.HookEnd.Default);
              this.AddLinearBars(topGap, gapCorner, context, ParapetRebarExtension.HookEnd.Default);
            }
            else
            {
              double translate = gapWidth - context.BarDiameter - context.StirrupDiameter;
              this.AddDistributedBars(baseTop, topPoint, ParapetRebarExtension.BarPlacement.Middle, context, ParapetRebarExtension.HookEnd.Default, slopeLimitY, translate);
            }
            break;
        }
        // Layout 2 uses inner-corner positions at gapPoint, topGap and baseTop; the other layouts
        // use the bent corners 1, 8 and 3. The hosted flag marks the bars at the plate.
        if (layoutCase == 2)
        {
          XYZ extraBar1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(gapPoint, backward, halfDiameters, context.AxisY, halfDiameters);
          XYZ extraBar2 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(topGap, backward, halfDiameters, context.NegAxisY, halfDiameters);
          XYZ extraBar3 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(baseTop, forward, halfDiameters, context.NegAxisY, halfDiameters);
          this.AddBarPath(extraBar1, context, ParapetRebarExtension.HookEnd.Hosted);
          this.AddBarPath(extraBar2, context, ParapetRebarExtension.HookEnd.Default);
          this.AddBarPath(extraBar3, context, ParapetRebarExtension.HookEnd.Hosted);
        }
        else
        {
          this.AddBarPath(cornerBar1, context, ParapetRebarExtension.HookEnd.Hosted);
          this.AddBarPath(cornerBar8, context, ParapetRebarExtension.HookEnd.Default);
          this.AddBarPath(cornerBar3, context, ParapetRebarExtension.HookEnd.Hosted);
        }
        // Shared by all layouts: hosted bars at corners 2 and 4, and bars at corners 7 and 9
        // passed with HookEnd.Default.
        this.AddBarPath(cornerBar2, context, ParapetRebarExtension.HookEnd.Hosted);
        this.AddBarPath(cornerBar4, context, ParapetRebarExtension.HookEnd.Hosted);
        this.AddBarPath(cornerBar7, context, ParapetRebarExtension.HookEnd.Default);
        this.AddBarPath(cornerBar9, context, ParapetRebarExtension.HookEnd.Default);
        // The bar at farLower depends on the hook angle: the 0 branch uses halfDiameters and
        // StirrupDiameter, 90 to 150 uses bendRadius, and the 180 branch bendHalf and
        // stirrupOffset. Layout 0 has a closed loop there and uses cornerBar10 instead.
        if (layoutCase > 0)
        {
          if (x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.eWtqxZGld(context.HookAngle, 0.0))
            cornerBar13 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(farLower, backward, halfDiameters, context.AxisY, context.StirrupDiameter);
          if (context.HookAngle >= 90.0 && context.HookAngle <= 150.0)
            cornerBar13 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(farLower, backward, bendRadius, context.AxisY, bendRadius);
          if (x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.eWtqxZGld(context.HookAngle, 180.0))
            cornerBar13 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.HWHM9oK4f(farLower, backward, bendHalf, context.AxisY, stirrupOffset);
          this.AddBarPath(cornerBar13, context, ParapetRebarExtension.HookEnd.Default);
        }
        else
          this.AddBarPath(cornerBar10, context, ParapetRebarExtension.HookEnd.Default);
        // Straight bars along the plate face (hosted), along the top and along the upper face from
        // topGap to farTop.
        this.AddLinearBars(basePoint, baseTop, context, ParapetRebarExtension.HookEnd.Hosted);
        this.AddLinearBars(topPoint, topGap, context, ParapetRebarExtension.HookEnd.Default);
        this.AddLinearBars(topGap, farTop, context, ParapetRebarExtension.HookEnd.Default);
      }
      // The collected paths are converted only now, after all Add... calls, because the record
      // arrays are sized from the final path counts.
      if (WhatCreate == JSSmhXUa9twkufSWZcE.sLsF2hUOnXHduLFlVFu.eWtqxZGld)
      {
        int hookedCount = context.HookedPaths.Count;
        int straightCount = context.StraightPaths.Count;
        // Each hooked path becomes one StirrupInfo. HookTypes holds two entries per path, start
        // then end, so entries 2i and 2i+1 belong to path i.
        this.conversionData.Terms = new XC58NfrctA3kQd6Tq5B.StirrupInfo[hookedCount];
        this.conversionData.Coefficient = context.DistributionSpacing;
        this.conversionData.Exponent = context.BarCount;
        for (int index1 = 0; index1 < hookedCount; index1++)
        {
          XYZArray hookedPath = context.HookedPaths[index1];
          XYZArray normal = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[1] { context.AxisZ });
          RebarHookType rebarHookType1 = context.HookTypes[index1 * 2];
          RebarHookType rebarHookType2 = context.HookTypes[index1 * 2 + 1];
          // FillStirrup can append to steelParams.xg and barDatabase through FindOrAddBarData;
          // passing them by ref keeps the enlarged arrays.
          this.FillStirrup(0, ref this.conversionData.Terms[index1], ref this.steelParams, ref this.barDatabase, hookedPath, normal, context.Cover, context.MainBarType, rebarHookType1, rebarHookType2, true);
        }
        this.conversionData.Units = new omoPmDrqnjjwLv7VyfO.DistributionInfo[straightCount];
        // Every straight bar has the same length, so BarLength is stored once as Offset; each bar
        // path gets the direction AxisX and the stirrup bar type.
        this.conversionData.Offset = context.BarLength;
        for (int index2 = 0; index2 < straightCount; index2++)
        {
          XYZArray straightPath = context.StraightPaths[index2];
          XYZArray direction = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.iqaUZsgxt(new XYZ[1] { context.AxisX });
          this.FillDistribution(ref this.conversionData.Units[index2], ref this.steelParams, ref this.barDatabase, straightPath, direction, context.Cover, context.StirrupBarType, null);
        }
      }
    }

    /// <summary>
    /// Places straight bars at StirrupSpacing along the segment pa2–pb2, centred so the leftover
    /// length is split evenly between the two ends. Each bar is shifted sideways by half of bar
    /// plus stirrup diameter, e.g. (0.012 + 0.008) / 2 = 0.010.
    /// </summary>
    public void AddLinearBars(XYZ pa2, XYZ pb2, ParapetRebarExtension.RebarContext p4, ParapetRebarExtension.HookEnd labelShape)
    {
      double length = 0.0;
      double startOffset = 0.0;
      int count;
      int sign = 1;
      // sign flips for the Right side so that the sideways offset follows the mirrored layout.
      if (p4.Side == ParapetRebarExtension.SideOrientation.Right)
        sign = -1;
      XYZ direction = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.koQLW3SbO(pa2, pb2);
      // normal comes from LVSRB7XAy with the segment direction and the argument −90·sign.
      XYZ normal = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.LVSRB7XAy(direction, LAiu5vUkODZy0aOFmWZ.bj.eWtqxZGld, -90.0 * sign);
      double shift = (p4.BarDiameter + p4.StirrupDiameter) * 0.5;
      length = App.Geometry.GeometryMath.Distance(pa2, pb2);
      // count comes from r0TVYf759 on length / StirrupSpacing; the start offset is half of what
      // remains after count − 1 gaps.
      count = (int) x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.r0TVYf759(length / p4.StirrupSpacing, 1.0, vDb1hhUqvQilk9nQsA7.JENkTYUGdlScZmIyVx7.lgfNam6T3);
      startOffset = (length - (count - 1) * p4.StirrupSpacing) / 2.0;
      // If the first bar would be nearer than 0.6 spacing to an end, one bar is dropped and the
      // rest recentred. E.g. length 1.0, spacing 0.2, count 5: start (1.0 − 0.8) / 2 = 0.1 < 0.12,
      // so count 4 and start (1.0 − 0.6) / 2 = 0.2. A count of 1 with length below 1.2 spacing
      // drops to 0, and no bar is placed.
      if (startOffset < p4.StirrupSpacing * 0.6)
      {
        count--;
        startOffset = (length - (count - 1) * p4.StirrupSpacing) / 2.0;
      }
      for (int index = 0; index < count; index++)
      {
        XYZ pa1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(pa2, direction, startOffset + index * p4.StirrupSpacing);
        XYZ barPoint = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(pa1, normal, shift);
        this.AddBarPath(barPoint, p4, labelShape);
      }
    }

    /// <summary>
    /// Same spacing and centring as AddLinearBars, but each bar may get a twin shifted a further
    /// translate along the normal. The twin is placed only when its Y is below py.
    /// </summary>
    public void AddDistributedBars(XYZ pa2, XYZ p2, ParapetRebarExtension.BarPlacement p1, ParapetRebarExtension.RebarContext p5, ParapetRebarExtension.HookEnd posPointLabel, double py, double translate)
    {
      double length = 0.0;
      double startOffset = 0.0;
      int count;
      int sign = 1;
      if (p5.Side == ParapetRebarExtension.SideOrientation.Right)
        sign = -1;
      XYZ direction = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.koQLW3SbO(pa2, p2);
      XYZ normal = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.LVSRB7XAy(direction, LAiu5vUkODZy0aOFmWZ.bj.eWtqxZGld, -90.0 * sign);
      double shift = (p5.BarDiameter + p5.StirrupDiameter) * 0.5;
      length = App.Geometry.GeometryMath.Distance(pa2, p2);
      count = (int) x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.r0TVYf759(length / p5.StirrupSpacing, 1.0, vDb1hhUqvQilk9nQsA7.JENkTYUGdlScZmIyVx7.lgfNam6T3);
      startOffset = (length - (count - 1) * p5.StirrupSpacing) / 2.0;
      if (startOffset < p5.StirrupSpacing * 0.6)
      {
        count--;
        startOffset = (length - (count - 1) * p5.StirrupSpacing) / 2.0;
      }
      for (int index = 0; index < count; index++)
      {
        XYZ pa1 = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(pa2, direction, startOffset + index * p5.StirrupSpacing);
        XYZ barPoint = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(pa1, normal, shift);
        // With py = slopeLimitY, e.g. 0.78, a twin at Y 0.70 is placed and one at 0.80 is not; a
        // py of 0 rejects twins at positive Y.
        XYZ translatedPoint = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(barPoint, normal, translate);
        this.AddBarPath(barPoint, p5, posPointLabel);
        if (translatedPoint.Y < py)
          this.AddBarPath(translatedPoint, p5, posPointLabel);
      }
    }

    /// <summary>
    /// Makes one straight bar through a section point, running along the parapet length from
    /// StartOffset for BarLength. In Revit mode it goes to RebarService at once; otherwise its path
    /// is stored in StraightPaths.
    /// </summary>
    public void AddBarPath(XYZ pa, ParapetRebarExtension.RebarContext p, ParapetRebarExtension.HookEnd labelShape)
    {
      XYZArray pl1 = new XYZArray();
      if (p.Mode == JSSmhXUa9twkufSWZcE.sLsF2hUOnXHduLFlVFu.Revit)
      {
        double x = pa.X;
        double y = pa.Y;
        double z = pa.Z;
        // Section coordinates (x, y, z) become (z, x, y) as in RotateAxes, so the length direction
        // becomes X. E.g. (0.2, 0.5, 0) becomes (0, 0.2, 0.5), and with StartOffset 0.03 and
        // BarLength 9.94 the bar runs along X from 0.03 to 9.97.
        XYZ pointTMP = new XYZ(z, x, y);
        XYZ barStart = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(pointTMP, p.AxisX, p.StartOffset);
        XYZ barEnd = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(barStart, p.AxisX, p.BarLength);
        pl1.Append(barStart);
        pl1.Append(barEnd);
        // Default bars go to vnR7tpLTm; Hosted bars go to ACRI8SsJp, which also receives
        // context.Hosts. Both calls get AxisZ, zero and the stirrup bar type.
        if (labelShape == ParapetRebarExtension.HookEnd.Default)
        {
          this.RebarService.vnR7tpLTm(pl1, p.AxisZ, 0.0, p.StirrupBarType, null, null, o.RebarHookState.GnfqHt452, o.RebarHookState.GnfqHt452);
          return;
        }
        this.RebarService.ACRI8SsJp(pl1, p.AxisZ, 0.0, p.StirrupBarType, null, null, o.RebarHookState.GnfqHt452, o.RebarHookState.GnfqHt452, p.Hosts);
        return;
      }
      // Outside Revit mode the path stays in section coordinates and runs along AxisZ instead.
      XYZ copy = new XYZ(pa.X, pa.Y, pa.Z);
      XYZ pathStart = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(copy, p.AxisZ, p.StartOffset);
      XYZ pathEnd = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.t2GwCuO83(pathStart, p.AxisZ, p.BarLength);
      pl1.Append(pathStart);
      pl1.Append(pathEnd);
      p.StraightPaths.Add(pl1);
    }

    /// <summary>
    /// Makes one hooked bar set along a section polyline. DirStart and DirEnd carry hook codes,
    /// with -1 meaning no hook type at that end. In Revit mode the polyline goes through RotateAxes
    /// to dkcYQqCSbx, and the first distribution entry gives the set layout; otherwise the
    /// unrotated path and its two hook types are stored.
    /// </summary>
    public void AddHookedBars(XYZArray p0_1, oc6sT9rkIVxjqRpKMnq.CqKSNGricqOANi93623[] model, ParapetRebarExtension.RebarContext p, int DirStart, int DirEnd, ParapetRebarExtension.HookEnd labelShape)
    {
      // On the right side the polyline and both codes pass by ref through xo and nnqkUVYV4. Codes
      // 3 and 1 are then exchanged at each end, so 3 becomes 1, 1 becomes 3 and -1 stays.
      if (p.Side == ParapetRebarExtension.SideOrientation.Right)
      {
        x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.xo(ref p0_1);
        x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.nnqkUVYV4(ref DirStart, ref DirEnd);
        if (DirStart == 3)
          DirStart = 1;
        else if (DirStart == 1)
          DirStart = 3;
        if (DirEnd == 3)
          DirEnd = 1;
        else if (DirEnd == 1)
          DirEnd = 3;
      }
      XYZArray pa1 = this.RotateAxes(p0_1);
      XYZ pb1 = new XYZ(1.0, 0.0, 0.0);
      RebarHookType rebarHookType1;
      // Only the presence of a code decides the hook type: any value other than -1 gets
      // context.HookType, while the code itself is cast to the hook state.
      if (DirStart != -1)
        rebarHookType1 = p.HookType;
      else
        rebarHookType1 = null;
      RebarHookType rebarHookType2;
      if (DirEnd != -1)
        rebarHookType2 = p.HookType;
      else
        rebarHookType2 = null;
      if (p.Mode == JSSmhXUa9twkufSWZcE.sLsF2hUOnXHduLFlVFu.Revit)
      {
        int rebarId = this.RebarService.dkcYQqCSbx(pa1, pb1, p.MainBarType, rebarHookType1, rebarHookType2, (o.RebarHookState) DirStart, (o.RebarHookState) DirEnd);
        // The set is laid out with vmAq7Ek5b, mJSNfc3rl and FuenwNXyK of model[0]; Hosted sets
        // also pass context.Hosts.
        double num2 = model[0].vmAq7Ek5b;
        double num3 = model[0].mJSNfc3rl;
        int num4 = model[0].FuenwNXyK;
        if (labelShape == ParapetRebarExtension.HookEnd.Default)
        {
          this.RebarService.s5SNkgusT(rebarId, num2, num3, num4);
          return;
        }
        this.RebarService.LIAUkmJUR(rebarId, num2, num3, num4, p.Hosts);
        return;
      }
      // Both hook types are stored, even when null, so HookTypes stays exactly twice as long as
      // HookedPaths, the pairing CreateParapetRebar reads back.
      p.HookedPaths.Add(p0_1);
      p.HookTypes.Add(rebarHookType1);
      p.HookTypes.Add(rebarHookType2);
    }

    /// <summary>
    /// Returns new points with (x, y, z) mapped to (z, x, y); e.g. (0.2, 0.5, 0) becomes (0, 0.2,
    /// 0.5). SwapAxes undoes this mapping.
    /// </summary>
    public XYZArray RotateAxes(XYZArray p)
    {
      XYZArray pp = new XYZArray();
      for (int index = 0; index < p.Size; ++index)
      {
        XYZ point = p[index];
        double x1 = point.X;
        double y = point.Y;
        double z = point.Z;
        XYZ rotated = new XYZ(z, x1, y);
        pp.Append(rotated);
      }
      return pp;
    }

    /// <summary>
    /// Uses UJdn9amr5 of the extension data as the distance of one cover descriptor named by
    /// FormatCoverName, and passes it three times to mJSNfc3rl with two null slots.
    /// </summary>
    public void UpdateCover()
    {
      double cover = this.extensionData.UJdn9amr5;
      iXTG9B0DGRkxe6ihncn.CoverDescriptor p0_1 = new iXTG9B0DGRkxe6ihncn.CoverDescriptor(this.FormatCoverName(cover), cover);
      this.SelectedElements.mJSNfc3rl(p0_1, p0_1, p0_1, null, null);
    }

    /// <summary>
    /// Offsets an open polyline by cover plus half a bar diameter, vertex by vertex. Each point
    /// becomes IntersectOffsetLines of its two neighbouring edge vectors at distance r. End points
    /// have only one edge, so a perpendicular of that edge stands in for the missing one.
    /// </summary>
    public XYZArray OffsetPolyline(XYZArray p0_1, double cover, double unitBarDiameter)
    {
      ga0coJraQ5O8s2YekQS.rr1NPTrOyDRCw1fcy17 helper = new ga0coJraQ5O8s2YekQS.rr1NPTrOyDRCw1fcy17();
      VectorGeometry.VectorMath vectors = new VectorGeometry.VectorMath();
      double[] previous = new double[3];
      double[] next = new double[3];
      double[] current;
      double[] offsetPoint;
      // e.g. cover 0.03 and bar 0.012 give r = 0.036.
      double r = cover + 0.5 * unitBarDiameter;
      // closed stays false, so the first and last points are treated as open ends and no closing
      // point is appended.
      bool closed = false;
      double[] p3 = App.Geometry.GeometryMath.ToDoubleArray(p0_1);
      int size = p0_1.Size;
      // The array has room for one point more than the input, a slot only the closed case uses.
      double[] numArray = new double[size * 3 + 3];
      int count = 0;
      // Points are addressed 1 to size in the helper calls.
      for (int index = 1; index <= size; index++)
      {
        current = helper.Hf2MafemC(p3, index);
        if (index > 1)
          previous = vectors.Subtract(current, helper.Hf2MafemC(p3, index - 1));
        if (index < size)
          next = vectors.Subtract(current, helper.Hf2MafemC(p3, index + 1));
        // First point: previous is Perpendicular2D(next). Last point: next is
        // Perpendicular2D(previous) scaled by −1, so the two ends use opposite signs.
        if (index == 1)
          previous = closed ? vectors.Subtract(current, helper.Hf2MafemC(p3, size)) : vectors.Perpendicular2D(next);
        if (index == size)
          next = closed ? vectors.Subtract(current, helper.Hf2MafemC(p3, 1)) : vectors.Scale(vectors.Perpendicular2D(previous), -1.0);
        // Only offsetPoint[0] and [1] are written; the third value comes from eUYwDhOdl on the
        // input point with the same index.
        offsetPoint = vectors.IntersectOffsetLines(current, previous, next, r);
        count++;
        helper.mJSNfc3rl(numArray, count, offsetPoint[0], offsetPoint[1], helper.eUYwDhOdl(p3, index));
      }
      if (closed)
      {
        count++;
        helper.FuenwNXyK(numArray, count, numArray, 1);
      }
      numArray = helper.kTvRHEk2E(numArray, count);
      return App.Geometry.GeometryMath.ToXYZArray(numArray);
    }

    /// <summary>
    /// Returns the centre of a bar lying in the bend at contourPoint2, between the edges towards
    /// contourPoint1 and contourPoint3. It steps from the corner along the bisector of the two edge
    /// directions by a distance that grows as the corner gets sharper. The callers pass the bar
    /// diameter as BarRadius, the bend diameter as b1 and the stirrup diameter as unitb.
    /// </summary>
    public XYZ ComputeBendPoint(XYZ contourPoint1, XYZ contourPoint2, XYZ contourPoint3, double BarRadius, double b1, double unitb)
    {
      XYZ xyz1 = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(contourPoint1, contourPoint2));
      XYZ xyz2 = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(contourPoint3, contourPoint2));
      // xyz3 is the bisector. num2 divides the dot product by both lengths, so it is the cosine of
      // the angle between bisector and edge, which is half the corner angle, and num3 is that
      // angle.
      XYZ xyz3 = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Add(xyz1, xyz2));
      double a = App.Geometry.GeometryMath.Length(xyz3);
      double num1 = App.Geometry.GeometryMath.Length(xyz1);
      double num2 = App.Geometry.GeometryMath.Dot(xyz3, xyz1) / (a * num1);
      double num3 = Math.Acos(num2);
      if (Math.Abs(num3) > 0.0)
      {
        // For a right angle num3 is 45°: with bend 0.048, bar 0.012 and stirrup 0.008 the distance
        // is (0.024 + 0.006) / 0.7071 − 0.024 + 0.004 ≈ 0.0224, the same point that bendRadius
        // gives on both axes.
        double points2 = (0.5 * b1 + 0.5 * BarRadius) / Math.Sin(num3) - 0.5 * b1 + unitb * 0.5;
        XYZ xyz4 = App.Geometry.GeometryMath.Add(contourPoint2, App.Geometry.GeometryMath.Scale(xyz3, points2));
        return xyz4;
      }
      // A zero angle, where both edges leave the corner the same way, gives null.
      return null;
    }

    public XYZArray TrimPolyline(XYZArray p0_1, double start, double end)
    {
      return null;
    }

    /// <summary>
    /// Flattens the points, calls ig with index j on the flat array and converts the result back;
    /// CreateParapetRebar calls it with the index from FindLowestPointIndex.
    /// </summary>
    public XYZArray RemovePoint(XYZArray wo47Tpb2S, int j)
    {
      ga0coJraQ5O8s2YekQS.rr1NPTrOyDRCw1fcy17 helper = new ga0coJraQ5O8s2YekQS.rr1NPTrOyDRCw1fcy17();
      double[] p0_1 = App.Geometry.GeometryMath.ToDoubleArray(wo47Tpb2S);
      helper.ig(p0_1, j);
      return App.Geometry.GeometryMath.ToXYZArray(p0_1);
    }

    /// <summary>
    /// Keeps the last point whose X and Y are both at or below those of the current best, so the
    /// result need not be the minimum in either axis. For (0,0), (1,−1), (0,−1) it returns 2, and
    /// (1,−1) never qualifies after (0,0). An empty array gives -1.
    /// </summary>
    public int FindLowestPointIndex(XYZArray p0_1)
    {
      double num1 = double.MaxValue;
      double num2 = double.MaxValue;
      int num3 = -1;
      for (int index = 0; index < p0_1.Size; ++index)
      {
        XYZ xyz = p0_1[index];
        if (xyz.X <= num1 && xyz.Y <= num2)
        {
          num1 = xyz.X;
          num2 = xyz.Y;
          num3 = index;
        }
      }
      return num3;
    }

    /// <summary>
    /// Midpoint of the X range: with X values 0.1, 0.5 and 0.3 the extremes are 0.5 and 0.1, and
    /// the result is 0.1 + 0.2 = 0.3. A single point returns its own X.
    /// </summary>
    private double ComputeMidX(XYZArray p)
    {
      double x1 = p[0].X;
      double x2 = p[0].X;
      for (int index = 1; index < p.Size; index++)
      {
        double num2 = p[index].X;
        if (num2 >= x1)
          x1 = num2;
        if (num2 <= x2)
          x2 = num2;
      }
      double num = 0.5 * (x1 - x2);
      return x2 + num;
    }

    /// <summary>
    /// Counts points strictly right of PointX against the rest. Left needs a strict majority at or
    /// left of it, so a tie returns Right; e.g. X 0, 0.1, 0.4, 0.5 around 0.25 is 2 to 2, giving
    /// Right.
    /// </summary>
    private ParapetRebarExtension.SideOrientation DetermineSide(XYZArray p, double PointX)
    {
      int num1 = 0;
      int num2 = 0;
      for (int index = 0; index < p.Size; ++index)
      {
        if (p[index].X > PointX)
          ++num2;
        else
          ++num1;
      }
      if (num1 > num2)
        return ParapetRebarExtension.SideOrientation.Left;
      return ParapetRebarExtension.SideOrientation.Right;
    }

    /// <summary>
    /// Writes the reflected X into each point: X becomes 2·DivideAxisX − X, e.g. axis 0.25 turns
    /// 0.1 into 0.4. Y and Z keep their values.
    /// </summary>
    private void MirrorX(double DivideAxisX, params XYZ[] points)
    {
      for (int index = 0; index < points.Length; ++index)
      {
        double num = DivideAxisX - points[index].X;
        points[index].X = DivideAxisX + num;
      }
    }

    /// <summary>
    /// Chooses one cover descriptor and passes it for each host face whose current cover type is
    /// larger; otherwise that slot gets null. The first loop handles selected elements of two
    /// category ids with different face sets; the second loop handles every host in the context
    /// with the top, bottom and other faces.
    /// </summary>
    private void ApplyCovers(ParapetRebarExtension.RebarContext p)
    {
      double p1_1 = this.extensionData.Reinforcement.CoverDistance;
      iXTG9B0DGRkxe6ihncn.CoverDescriptor p2_1 = new iXTG9B0DGRkxe6ihncn.CoverDescriptor(this.FormatCoverName(p1_1), p1_1);
      // A stored cover wins over the plain distance. One with an empty name is first named from
      // its own distance, e.g. 0.025 in metric gives REX_Cover_25.
      if (this.extensionData.Reinforcement.Cover != null)
      {
        if (this.extensionData.Reinforcement.Cover.GetName() == "")
          this.extensionData.Reinforcement.Cover.s5SNkgusT(this.FormatCoverName(this.extensionData.Reinforcement.Cover.Distance));
        p2_1 = this.extensionData.Reinforcement.Cover;
      }
      for (int index1 = 0; index1 < this.SelectedElements.GetCount(); index1++)
      {
        Autodesk.Revit.Element element = this.SelectedElements.GetElement(index1);
        if (element.Category.Id.Value == -2001320L)
        {
          Autodesk.Revit.ElementId paramId1 = App.Geometry.GeometryMath.GetParameterElementId(element, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_TOP);
          Autodesk.Revit.ElementId paramId2 = App.Geometry.GeometryMath.GetParameterElementId(element, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_BOTTOM);
          Autodesk.Revit.ElementId paramId3 = App.Geometry.GeometryMath.GetParameterElementId(element, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_OTHER);
          RebarCoverType element1 = this.commandData.Application.ActiveDocument.get_Element(ref paramId1) as RebarCoverType;
          RebarCoverType element2 = this.commandData.Application.ActiveDocument.get_Element(ref paramId2) as RebarCoverType;
          RebarCoverType element3 = this.commandData.Application.ActiveDocument.get_Element(ref paramId3) as RebarCoverType;
          // E.g. a chosen cover of 0.025 against a host cover of 0.04 passes the descriptor, while
          // a host cover of 0.02 or a missing cover type passes null.
          iXTG9B0DGRkxe6ihncn.CoverDescriptor p5 = element3 != null && element3.CoverDistance > p2_1.Distance ? p2_1 : null;
          iXTG9B0DGRkxe6ihncn.CoverDescriptor p3 = element1 != null && element1.CoverDistance > p2_1.Distance ? p2_1 : null;
          iXTG9B0DGRkxe6ihncn.CoverDescriptor p4 = element2 != null && element2.CoverDistance > p2_1.Distance ? p2_1 : null;
          // Slot order for this category is other, top, bottom, then two nulls.
          this.SelectedElements.duGUUJRJC(element, p5, p3, p4, null, null);
        }
        if (element.Category.Id.Value == -2000011L)
        {
          Autodesk.Revit.ElementId paramId1 = App.Geometry.GeometryMath.GetParameterElementId(element, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_EXTERIOR);
          Autodesk.Revit.ElementId paramId2 = App.Geometry.GeometryMath.GetParameterElementId(element, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_INTERIOR);
          Autodesk.Revit.ElementId paramId3 = App.Geometry.GeometryMath.GetParameterElementId(element, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_OTHER);
          RebarCoverType element1 = this.commandData.Application.ActiveDocument.get_Element(ref paramId1) as RebarCoverType;
          RebarCoverType element2 = this.commandData.Application.ActiveDocument.get_Element(ref paramId2) as RebarCoverType;
          RebarCoverType element3 = this.commandData.Application.ActiveDocument.get_Element(ref paramId3) as RebarCoverType;
          iXTG9B0DGRkxe6ihncn.CoverDescriptor p5 = element3 != null && element3.CoverDistance > p2_1.Distance ? p2_1 : null;
          iXTG9B0DGRkxe6ihncn.CoverDescriptor p3 = element1 != null && element1.CoverDistance > p2_1.Distance ? p2_1 : null;
          iXTG9B0DGRkxe6ihncn.CoverDescriptor p4 = element2 != null && element2.CoverDistance > p2_1.Distance ? p2_1 : null;
          // For this category the top and bottom slots are null, and the exterior and interior
          // covers go into the last two slots.
          this.SelectedElements.duGUUJRJC(element, p5, null, null, p3, p4);
        }
      }
      for (int index2 = 0; index2 < p.Hosts.Count; index2++)
      {
        Autodesk.Revit.Element element = p.Hosts[index2];
        Autodesk.Revit.ElementId paramId4 = App.Geometry.GeometryMath.GetParameterElementId(element, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_TOP);
        Autodesk.Revit.ElementId paramId5 = App.Geometry.GeometryMath.GetParameterElementId(element, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_BOTTOM);
        Autodesk.Revit.ElementId paramId6 = App.Geometry.GeometryMath.GetParameterElementId(element, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_OTHER);
        RebarCoverType element4 = this.commandData.Application.ActiveDocument.get_Element(ref paramId4) as RebarCoverType;
        RebarCoverType element5 = this.commandData.Application.ActiveDocument.get_Element(ref paramId5) as RebarCoverType;
        RebarCoverType element6 = this.commandData.Application.ActiveDocument.get_Element(ref paramId6) as RebarCoverType;
        iXTG9B0DGRkxe6ihncn.CoverDescriptor p5 = element6 != null && element6.CoverDistance > p2_1.Distance ? p2_1 : null;
        iXTG9B0DGRkxe6ihncn.CoverDescriptor p3 = element4 != null && element4.CoverDistance > p2_1.Distance ? p2_1 : null;
        iXTG9B0DGRkxe6ihncn.CoverDescriptor p4 = element5 != null && element5.CoverDistance > p2_1.Distance ? p2_1 : null;
        this.SelectedElements.duGUUJRJC(element, p5, p3, p4, null, null);
      }
    }

    /// <summary>
    /// Validates the selection, records the parameter state of each host, and stops early when a
    /// host already carries data of this extension that fails to load. New or erroneous data stops
    /// when ConfirmNewerData returns true; differing geometry or parameters stop with a warning.
    /// Otherwise the states go to ProcessParameterStates.
    /// </summary>
    public virtual void OnCreate()
    {
      bool button = true;
      ParapetExtension thisExtension = (ParapetExtension) this.ThisExtension;
      if (this.CheckSelection())
      {
        REX.Common.REXParameter.ParameterState[] parameterStateArray = new REX.Common.REXParameter.ParameterState[this.SelectedElements.GetCount()];
        for (int index = 0; index < this.SelectedElements.GetCount(); index++)
        {
          Autodesk.Revit.Element element = this.SelectedElements.GetElement(index);
          parameterStateArray[index] = thisExtension.Revit.Parameters.State(element);
          List<Autodesk.Revit.Element> parameterElementList = new List<Autodesk.Revit.Element>();
          List<string> extensionIds = this.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref parameterElementList);
          if (extensionIds.Contains(this.ThisApplication.Context2.Extension.Name) && !thisExtension.Revit.Parameters.LoadFromHost(element))
          {
            if (thisExtension.GetDataStore().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusNewExtension || thisExtension.GetDataStore().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusErrorData)
            {
              // button is re-read only while it is still true, so after one false answer the
              // remaining hosts are not asked again and fall through.
              if (button)
                button = thisExtension.ConfirmNewerData();
              if (button)
                return;
            }
            else
            {
              if (thisExtension.GetDataStore().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry)
              {
                thisExtension.ReportError(REX.DReinfParapet.Resources.Strings.Texts.YXE42xLWi(), Autodesk.REX.Common.REXErrorLevel.REXErrorLevel_Warning);
                return;
              }
              if (thisExtension.GetDataStore().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusDiffrentParams)
              {
                thisExtension.ReportError(REX.DReinfParapet.Resources.Strings.Texts.koQLW3SbO(), Autodesk.REX.Common.REXErrorLevel.REXErrorLevel_Warning);
                return;
              }
            }
          }
        }
        // Reached only when no host caused an early return.
        this.ProcessParameterStates(parameterStateArray);
      }
    }

    /// <summary>
    /// Succeeds only when set is true and the data store already held ParapetGeometry; SyncGeometry
    /// assigns the data store geometry either way, and both data blocks are refreshed only on
    /// success.
    /// </summary>
    public virtual bool OnDataLoaded(bool set)
    {
      ParapetExtension thisExtension = (ParapetExtension) this.ThisExtension;
      if (set && this.SyncGeometry(thisExtension.GetDataStore()))
      {
        thisExtension.GetDataStore().Settings.Update();
        thisExtension.GetDataStore().Reinforcement.Update();
        return true;
      }
      thisExtension.ReportError(REX.DReinfParapet.Resources.Strings.Texts.UkD2EH5lH(), Autodesk.REX.Common.REXErrorLevel.REXErrorLevel_Error);
      return false;
    }

    /// <summary>
    /// Delegates to PrepareDialogs with the current data store.
    /// </summary>
    public virtual void OnSetDialogs()
    {
      ParapetExtension thisExtension = (ParapetExtension) this.ThisExtension;
      this.PrepareDialogs(thisExtension.GetDataStore());
    }

    /// <summary>
    /// For each selected host that carries this extension's data, resets wPFvBOwIN, collects the
    /// earlier rebars if the host data loads, and removes the data from the host. It then deletes
    /// all collected rebars and returns true when anything was deleted or the WpEmbbZPN flag of the
    /// data store is set.
    /// </summary>
    public virtual bool OnClear()
    {
      ParapetExtension thisExtension = (ParapetExtension) this.ThisExtension;
      if (this.CheckSelection())
      {
        REX.Common.REXParameter.ParameterState[] parameterStateArray = new REX.Common.REXParameter.ParameterState[this.SelectedElements.GetCount()];
        for (int index1 = 0; index1 < this.SelectedElements.GetCount(); index1++)
        {
          Autodesk.Revit.Element element = this.SelectedElements.GetElement(index1);
          parameterStateArray[index1] = thisExtension.Revit.Parameters.State(element);
          List<Autodesk.Revit.Element> parameterElementList = new List<Autodesk.Revit.Element>();
          List<string> extensionIds = this.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref parameterElementList);
          if (extensionIds.Contains(this.ThisApplication.Context2.Extension.Name))
          {
            thisExtension.GetDataStore().wPFvBOwIN = 0;
            if (thisExtension.Revit.Parameters.LoadFromHost(element))
              this.LoadPreviousRebars(element, thisExtension);
            thisExtension.Revit.Parameters.RemoveFromHost(element);
          }
        }
      }
      bool WpEmbbZpN = thisExtension.GetDataStore().WpEmbbZPN;
      // The count and the flag are read before DeleteExistingRebars, which empties both lists.
      int count = this.ExistingRebarCount();
      this.DeleteExistingRebars(thisExtension);
      // Hidden unconditionally, also when no progress window was shown.
      thisExtension.System.SystemBase.Tools.Prograss.Hide();
      if (count != 0 || WpEmbbZpN)
        return true;
      return false;
    }

    /// <summary>
    /// Refreshes both data blocks and replaces the stored geometry with a fresh measurement of the
    /// current selection.
    /// </summary>
    public virtual void ResetGeometry()
    {
      ParapetExtension thisExtension = (ParapetExtension) this.ThisExtension;
      thisExtension.GetDataStore().Settings.Update();
      thisExtension.GetDataStore().Reinforcement.Update();
      thisExtension.GetDataStore().Geometry = this.BuildParapetGeometry();
    }

    protected void ClearExistingLists()
    {
      this.existingRebars.Clear();
      this.otherRebars.Clear();
    }

    /// <summary>
    /// PrepareRebars always returns true, so ConfirmOverwrite always runs once the rebars are
    /// collected.
    /// </summary>
    protected void ProcessParameterStates(REX.Common.REXParameter.ParameterState[] State)
    {
      ParapetExtension parapetExtension = (ParapetExtension) this.ThisExtension;
      if (!this.PrepareRebars(State, parapetExtension))
        return;
      this.ConfirmOverwrite(State);
    }

    /// <summary>
    /// Walks backwards so that removing an entry does not shift entries not yet visited; null
    /// entries are kept. Rebars already listed for deletion are dropped afterwards.
    /// </summary>
    protected void FilterSelectedRebars()
    {
      int last = this.hostedRebars.Count - 1;
      for (int num = last; num >= 0; num--)
      {
        Autodesk.Revit.Element element = this.hostedRebars[num];
        REX.Common.Revit.Parameters.REXParameters parameters = this.ThisExtension.Revit.Parameters;
        if (element != null && parameters.State(element) != REX.Common.REXParameter.ParameterState.Ok)
          this.hostedRebars.Remove(this.hostedRebars[num]);
      }
      this.RemoveExistingFromSelected();
    }

    /// <summary>
    /// Matches by Id value and removes only the first hosted match for each existing rebar.
    /// </summary>
    protected void RemoveExistingFromSelected()
    {
      if (this.existingRebars.Count == 0)
        return;
      for (int index1 = 0; index1 < this.existingRebars.Count; index1++)
      {
        for (int index2 = 0; index2 < this.hostedRebars.Count; index2++)
        {
          if (this.existingRebars[index1].Id.Value == this.hostedRebars[index2].Id.Value)
          {
            this.hostedRebars.Remove(this.hostedRebars[index2]);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Adds the rebar to hostedRebars when its host Id equals the Id of any selected element, and
    /// reports whether it did.
    /// </summary>
    protected bool TryAddHostedRebar(Autodesk.Revit.Elements.Rebar rebar)
    {
      for (int index = 0; index < this.SelectedElements.GetCount(); index++)
      {
        if (rebar.Host.Id.Value == this.SelectedElements.GetElement(index).Id.Value)
        {
          this.hostedRebars.Add(rebar);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Same host test as TryAddHostedRebar, without adding anything.
    /// </summary>
    protected bool IsHostedInSelection(Autodesk.Revit.Elements.Rebar rebar)
    {
      for (int index = 0; index < this.SelectedElements.GetCount(); index++)
      {
        if (rebar.Host.Id.Value == this.SelectedElements.GetElement(index).Id.Value)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Resolves each stored id from ExtraData in the active document and keeps those that are
    /// rebars; ids that resolve to nothing or to other elements are skipped. A null ExtraData
    /// leaves existingRebars as it was.
    /// </summary>
    protected void LoadExistingRebarIds(REX.Common.REXParameter.ParameterState[] State)
    {
      ParapetExtension parapetExtension = (ParapetExtension) this.ThisExtension;
      HV2hrt0VktkJWhTnqrr.ExtensionData.p5miOWUyytL7bfQqoXC rebarIds = parapetExtension.GetDataStore().ExtraData;
      if (rebarIds == null)
        return;
      for (int index = 0; index < rebarIds.e8yF9JmcE(); ++index)
      {
        Autodesk.Revit.ElementId id = new Autodesk.Revit.ElementId();
        id.Value = rebarIds.vnR7tpLTm(index);
        Autodesk.Revit.Elements.Rebar element = this.commandData.Application.ActiveDocument.get_Element(ref id) as Autodesk.Revit.Elements.Rebar;
        if (element != null)
          this.existingRebars.Add(element);
      }
    }

    /// <summary>
    /// Same resolution as LoadExistingRebarIds; OnClear calls it for each host whose data loads.
    /// </summary>
    protected void LoadPreviousRebars(Autodesk.Revit.Element p0_1, ParapetExtension parapetExtension)
    {
      HV2hrt0VktkJWhTnqrr.ExtensionData.p5miOWUyytL7bfQqoXC rebarIds = parapetExtension.GetDataStore().ExtraData;
      if (rebarIds == null)
        return;
      for (int index = 0; index < rebarIds.e8yF9JmcE(); ++index)
      {
        Autodesk.Revit.ElementId id = new Autodesk.Revit.ElementId();
        id.Value = rebarIds.vnR7tpLTm(index);
        Autodesk.Revit.Elements.Rebar element = this.commandData.Application.ActiveDocument.get_Element(ref id) as Autodesk.Revit.Elements.Rebar;
        if (element != null)
          this.existingRebars.Add(element);
      }
    }

    /// <summary>
    /// Appends p2 unless an element with the same Id value is already in the list, so the list
    /// keeps first-seen order.
    /// </summary>
    protected void AddUniqueElement(List<Autodesk.Revit.Element> list, Autodesk.Revit.Element p2)
    {
      foreach (Autodesk.Revit.Element element in list)
      {
        if (element.Id.Value == p2.Id.Value)
          return;
      }
      list.Add(p2);
    }

    /// <summary>
    /// Measures the section of the selection. The outline from ComputeSectionOutline is reduced to
    /// corner points, copied into a 3 × n matrix and tested against the four shape tests in fixed
    /// order; the first match sets Type. With no outline, or no match, Type keeps its default
    /// value, which ValidateSelection rejects.
    /// </summary>
    protected REX.DReinfParapet.DataGeometry BuildParapetGeometry()
    {
      REX.DReinfParapet.DataGeometry dataGeometry = new REX.DReinfParapet.DataGeometry();
      List<double[]> corners = new List<double[]>();
      List<double[]> contourPoints = this.ToPointList(this.ComputeSectionOutline());
      if (contourPoints.Count > 0)
      {
        // multiplicity is the number of right-angle corners, the count each shape test checks
        // first.
        int multiplicity = this.ExtractCorners(contourPoints, corners);
        dataGeometry.OutlineSect = this.ToFlatArray(corners);
        int num1 = dataGeometry.OutlineSect.Length / 3;
        double[,] numArray = new double[3, num1];
        int num2 = -1;
        // Each pass reads one X, Y, Z triple into a column; num3 is advanced twice inside the body
        // and once by the loop.
        for (int num3 = 0; num3 < dataGeometry.OutlineSect.Length; num3++)
        {
          ++num2;
          numArray[0, num2] = dataGeometry.OutlineSect[num3];
          ++num3;
          numArray[1, num2] = dataGeometry.OutlineSect[num3];
          ++num3;
          numArray[2, num2] = dataGeometry.OutlineSect[num3];
        }
        // Columns are sorted with row 1 as the key; the measurements below take the first and last
        // columns of that order.
        App.Geometry.GeometryMath.SortMatrixColumns(ref numArray, 1);
        // Height is the last minus the first row-1 value, and SecondGap the third minus the first;
        // e.g. sorted Y values 0, 0, 0.25, 0.25, 1.0, 1.0 give 1.0 and 0.25.
        dataGeometry.Height = numArray[1, num1 - 1] - numArray[1, 0];
        dataGeometry.SecondGap = numArray[1, 2] - numArray[1, 0];
        dataGeometry.Length = this.SelectedElements.Vt4EfSPNS();
        // Order matters: the tests write Width, FirstGap and other fields even when they return
        // false, and a later test overwrites only the fields it sets.
        if (this.IsBasicShape(dataGeometry, numArray, multiplicity))
          dataGeometry.Type = REX.DReinfParapet.TypeShape.Basic;
        else if (this.IsCantileverShape(dataGeometry, numArray, multiplicity))
          dataGeometry.Type = REX.DReinfParapet.TypeShape.Cantilever;
        else if (this.IsSlantedShape(dataGeometry, numArray, multiplicity))
          dataGeometry.Type = REX.DReinfParapet.TypeShape.Slanted;
        else if (this.IsSharpShape(dataGeometry, numArray, multiplicity))
          dataGeometry.Type = REX.DReinfParapet.TypeShape.Sharp;
      }
      return dataGeometry;
    }

    /// <summary>
    /// Needs six right-angle corners with the last two columns at equal Y (within 1e-5); Width is
    /// their X distance. After sorting by row 0, FirstGap is measured from one X extreme to the
    /// column two away, and the shape is Basic when FirstGap equals Width.
    /// </summary>
    private bool IsBasicShape(REX.DReinfParapet.DataGeometry p, double[,] Points, int FindCountPoints)
    {
      if (FindCountPoints == 6)
      {
        int upperBound = Points.GetUpperBound(1);
        if (upperBound >= 5 && Math.Abs(Points[1, upperBound] - Points[1, upperBound - 1]) < 1E-05)
        {
          p.Width = Math.Abs(Points[0, upperBound] - Points[0, upperBound - 1]);
          double num1 = Points[1, upperBound];
          App.Geometry.GeometryMath.SortMatrixColumns(ref Points, 0);
          double num2 = Math.Abs(num1 - Points[1, 1]);
          int num3;
          // Chooses the end of the X order to measure from: the last column when the top Y differs
          // from the Y of both columns 0 and 1, otherwise column 0. k = 0 compares columns 2 and
          // 0, and k = 5 compares columns 3 and 5.
          if (num2 >= 1E-05 && Math.Abs(num1 - Points[1, 0]) >= 1E-05)
            num3 = upperBound;
          else
            num3 = 0;
          p.FirstGap = Math.Abs(Points[0, Math.Abs(num3 - 2)] - Points[0, num3]);
          if (Math.Abs(p.FirstGap - p.Width) < 1E-05)
            return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Same measurement as IsBasicShape with eight right-angle corners, plus BaseHeight from the
    /// top Y down to the column two before the last. Cantilever needs FirstGap to differ from Width
    /// by more than 1e-5.
    /// </summary>
    private bool IsCantileverShape(REX.DReinfParapet.DataGeometry p, double[,] Points, int FindCountPoints)
    {
      if (FindCountPoints == 8)
      {
        int upperBound = Points.GetUpperBound(1);
        if (upperBound >= 7 && Math.Abs(Points[1, upperBound] - Points[1, upperBound - 1]) < 1E-05)
        {
          p.BaseHeight = Math.Abs(Points[1, upperBound] - Points[1, upperBound - 2]);
          p.Width = Math.Abs(Points[0, upperBound] - Points[0, upperBound - 1]);
          double num1 = Points[1, upperBound];
          App.Geometry.GeometryMath.SortMatrixColumns(ref Points, 0);
          double num3 = Math.Abs(num1 - Points[1, 1]);
          int num4;
          if (num3 >= 1E-05 && Math.Abs(num1 - Points[1, 0]) >= 1E-05)
            num4 = upperBound;
          else
            num4 = 0;
          p.FirstGap = Math.Abs(Points[0, Math.Abs(num4 - 2)] - Points[0, num4]);
          if (Math.Abs(p.Width - p.FirstGap) > 1E-05)
            return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Needs four right-angle corners and at least eight columns. After sorting by row 0 and
    /// choosing an end k as IsBasicShape does, Width spans columns k and |k−4| and FirstGap columns
    /// k and |k−2|; columns |k−4| and |k−5| must share X and give BaseHeight.
    /// </summary>
    private bool IsSlantedShape(REX.DReinfParapet.DataGeometry p, double[,] Points, int FindCountPoints)
    {
      if (FindCountPoints == 4)
      {
        int upperBound = Points.GetUpperBound(1);
        if (upperBound >= 7)
        {
          double num = Points[1, upperBound];
          App.Geometry.GeometryMath.SortMatrixColumns(ref Points, 0);
          double num2 = Math.Abs(num - Points[1, 1]);
          int num3;
          if (num2 >= 1E-05 && Math.Abs(num - Points[1, 0]) >= 1E-05)
            num3 = upperBound;
          else
            num3 = 0;
          p.Width = Math.Abs(Points[0, Math.Abs(num3 - 4)] - Points[0, num3]);
          p.FirstGap = Math.Abs(Points[0, num3] - Points[0, Math.Abs(num3 - 2)]);
          if (Math.Abs(Points[0, Math.Abs(num3 - 4)] - Points[0, Math.Abs(num3 - 5)]) < 1E-05)
          {
            p.BaseHeight = Math.Abs(Points[1, Math.Abs(num3 - 5)] - Points[1, Math.Abs(num3 - 4)]);
            if (Math.Abs(p.Width - p.FirstGap) > 1E-05)
            {
              // FirstBevel is the higher Y of columns k and |k−1| minus the higher of |k−4| and
              // |k−5|. SecondBevel is the higher of |k−2| and |k−3| minus the lower of |k−4| and
              // |k−5|. E.g. highest Ys 1.0 and 0.78 with the vertical pair at 0.95 and 0.75 give
              // 0.05 and 0.03.
              double num6;
              if (Points[1, num3] > Points[1, Math.Abs(num3 - 1)])
                num6 = Points[1, num3];
              else
                num6 = Points[1, Math.Abs(num3 - 1)];
              double num7;
              if (Points[1, Math.Abs(num3 - 2)] > Points[1, Math.Abs(num3 - 3)])
                num7 = Points[1, Math.Abs(num3 - 2)];
              else
                num7 = Points[1, Math.Abs(num3 - 3)];
              double num8;
              double num9;
              if (Points[1, Math.Abs(num3 - 4)] > Points[1, Math.Abs(num3 - 5)])
              {
                num8 = Points[1, Math.Abs(num3 - 4)];
                num9 = Points[1, Math.Abs(num3 - 5)];
              }
              else
              {
                num8 = Points[1, Math.Abs(num3 - 5)];
                num9 = Points[1, Math.Abs(num3 - 4)];
              }
              p.FirstBevel = num6 - num8;
              p.SecondBevel = num7 - num9;
              return true;
            }
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Needs four right-angle corners and at least seven columns. The top point's Y and X are read
    /// before re-sorting, and FirstGap is the X distance between the second- and third-highest
    /// columns. After sorting by row 0, k is the last column unless column 2 shares the top point's
    /// X, and Allowance spans columns k and |k−2|.
    /// </summary>
    private bool IsSharpShape(REX.DReinfParapet.DataGeometry p, double[,] Points, int FindCountPoints)
    {
      if (FindCountPoints == 4)
      {
        int upperBound = Points.GetUpperBound(1);
        if (upperBound >= 6)
        {
          double num1 = Points[1, upperBound];
          double num2 = Points[0, upperBound];
          p.FirstGap = Math.Abs(Points[0, upperBound - 1] - Points[0, upperBound - 2]);
          App.Geometry.GeometryMath.SortMatrixColumns(ref Points, 0);
          double num3 = Points[0, 2];
          int num4;
          if (Math.Abs(num3 - num2) >= 1E-05)
            num4 = upperBound;
          else
            num4 = 0;
          p.Allowance = Math.Abs(Points[0, Math.Abs(num4 - 2)] - Points[0, num4]);
          // Requires Allowance to differ from FirstGap, and at least one bevel to exceed 1e-5;
          // each bevel is the top Y minus the higher Y of a column pair.
          if (Math.Abs(p.Allowance - p.FirstGap) > 1E-05)
          {
            double num7;
            if (Points[1, num4] > Points[1, Math.Abs(num4 - 1)])
              num7 = Points[1, num4];
            else
              num7 = Points[1, Math.Abs(num4 - 1)];
            double num8;
            if (Points[1, Math.Abs(num4 - 3)] > Points[1, Math.Abs(num4 - 4)])
              num8 = Points[1, Math.Abs(num4 - 3)];
            else
              num8 = Points[1, Math.Abs(num4 - 4)];
            p.FirstBevel = num1 - num7;
            p.SecondBevel = num1 - num8;
            if (Math.Abs(p.FirstBevel) > 1E-05 || Math.Abs(p.SecondBevel) > 1E-05)
              return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Walks the closed point list from the end of its longest edge and keeps only corners. Points
    /// where the incoming and outgoing edges are perpendicular are kept and counted; points at any
    /// other angle are kept but not counted; points on a straight run are dropped. Returns the
    /// number of right-angle corners.
    /// </summary>
    private int ExtractCorners(List<double[]> p, List<double[]> LayerBoundaryModel)
    {
      int num1 = 0;
      int num2 = p.Count - 1;
      int multiplicity = this.FindLongestEdgeStart(p);
      double num3 = 1E-05;
      LayerBoundaryModel.Clear();
      // A closing point equal to the first is left out so it is not tested as a corner twice.
      if (App.Geometry.GeometryMath.PointsEqual(p[0], p[num2]))
        num2--;
      for (int index = 0; index <= num2; index++)
      {
        // inx1 is the point examined and inx2 and inx3 its neighbours, all wrapped by
        // PositiveModulo over num2 + 1 points.
        int inx1 = App.Geometry.GeometryMath.PositiveModulo(num2 + 1, index + multiplicity);
        int inx2 = App.Geometry.GeometryMath.PositiveModulo(num2 + 1, inx1 + 1);
        int inx3 = App.Geometry.GeometryMath.PositiveModulo(num2 + 1, inx1 - 1);
        double[] contourPoint = App.Geometry.GeometryMath.Subtract(p[inx2], p[inx1]);
        double[] contourPoint2 = App.Geometry.GeometryMath.Subtract(p[inx1], p[inx3]);
        App.Geometry.GeometryMath.Length(contourPoint);
        App.Geometry.GeometryMath.Length(contourPoint2);
        contourPoint = App.Geometry.GeometryMath.Normalize(contourPoint);
        contourPoint2 = App.Geometry.GeometryMath.Normalize(contourPoint2);
        // After normalising, |dot| < 1e-5 means perpendicular and |dot| within 1e-5 of 1 means
        // collinear.
        if (Math.Abs(App.Geometry.GeometryMath.Dot(contourPoint, contourPoint2)) < num3)
        {
          if (this.AddCorner(LayerBoundaryModel, p[inx1]))
            ++num1;
        }
        else if (Math.Abs(Math.Abs(App.Geometry.GeometryMath.Dot(contourPoint, contourPoint2)) - 1.0) > num3)
          this.AddCorner(LayerBoundaryModel, p[inx1]);
      }
      return num1;
    }

    /// <summary>
    /// Returns the index of the end point of the longest edge, the closing edge included; e.g.
    /// edges 0→1 of 0.2, 1→2 of 1.0 and 2→0 of 0.9 give 2. Ties keep the earlier edge, and a list
    /// of coincident points gives 0.
    /// </summary>
    private int FindLongestEdgeStart(List<double[]> p)
    {
      int index1 = 0;
      double num1 = 0.0;
      int num2 = p.Count - 1;
      for (int index2 = 0; index2 <= num2; index2++)
      {
        int index3 = index2 == num2 ? 0 : index2 + 1;
        double num3 = App.Geometry.GeometryMath.Distance(p[index2], p[index3]);
        if (num1 < num3)
        {
          num1 = num3;
          index1 = index3;
        }
      }
      return index1;
    }

    /// <summary>
    /// Rejects a point equal to the first stored one, which stops the walk from closing with a
    /// duplicate; returns whether it was added.
    /// </summary>
    private bool AddCorner(List<double[]> p, double[] l2)
    {
      if (p.Count != 0)
      {
        if (!App.Geometry.GeometryMath.PointsEqual(p[0], l2))
        {
          p.Add(l2);
          return true;
        }
        return false;
      }
      p.Add(l2);
      return true;
    }

    /// <summary>
    /// Builds the section outline by merging two contours: the contour of the main element
    /// (sectionBase for a BEAM, sectionWidth otherwise) and a rectangle derived from the first
    /// element of kTvRHEk2E. Both go through SwapAxes before merging, and the first merged outline
    /// is returned as flat triples. Returns null when there is no such element or nothing merges.
    /// </summary>
    private double[] ComputeSectionOutline()
    {
      f.qEtkDBr6daQOa4Rds6c sections = this.SelectedElements.kTvRHEk2E();
      if (sections != null && sections.w65YLZdaM() > 0)
      {
        REX.Common.Revit.Geometry.REXElement rexElement1 = this.SelectedElements.Hf2MafemC();
        REX.Common.Revit.Geometry.REXElement rexElement2 = sections.a39SwJJap(0);
        XYZArray box1 = rexElement1.rvtBox;
        XYZArray rvtBox = rexElement2.rvtBox;
        XYZArray rvtContourFaceCoord2;
        XYZArray rvtContourFaceCoord1 = rexElement2.sectionBase.rvtContourFaceCoord;
        if (rexElement1.typeElement == REX.Common.Revit.Geometry.REXElementType.BEAM)
          rvtContourFaceCoord2 = rexElement1.sectionBase.rvtContourFaceCoord;
        else
          rvtContourFaceCoord2 = rexElement1.sectionWidth.rvtContourFaceCoord;
        // Probe points come from the first two box corners: same Z, X set to 0, the first lowered
        // and the second raised by 2 × Tolerance in Y. Only the first is tested against the second
        // element's contour, and both are moved back afterwards.
        XYZ xyz1_1 = box1[0];
        XYZ xyz1_2 = box1[1];
        xyz1_2.Z = xyz1_1.Z;
        xyz1_1.X = 0.0;
        xyz1_2.X = 0.0;
        xyz1_1.Y -= App.Geometry.GeometryMath.Tolerance * 2.0;
        xyz1_2.Y += App.Geometry.GeometryMath.Tolerance * 2.0;
        XYZ Point1;
        XYZ xyz2;
        XYZ pointLine10 = new XYZ();
        bool inside = App.Geometry.GeometryMath.IsPointInPolygon(rvtContourFaceCoord1, xyz1_1);
        xyz1_1.Y += App.Geometry.GeometryMath.Tolerance * 2.0;
        xyz1_2.Y -= App.Geometry.GeometryMath.Tolerance * 2.0;
        // The ray runs towards −Y from the first probe, or towards +Y from the second when the
        // probe fell inside; xyz2 is one unit further along it.
        XYZ newContourPoint = new XYZ(0.0, -1.0, 0.0);
        Point1 = xyz1_1;
        if (inside)
        {
          newContourPoint = App.Geometry.GeometryMath.Scale(newContourPoint, -1.0);
          Point1 = xyz1_2;
        }
        xyz2 = App.Geometry.GeometryMath.Add(Point1, App.Geometry.GeometryMath.Scale(newContourPoint, 1.0));
        // Finds the first edge of that contour that the ray line hits on the edge itself but not
        // between the probe and xyz2; pointLine10 holds that hit.
        for (int index = 0; index < rvtContourFaceCoord1.Size; ++index)
        {
          int num1 = index == rvtContourFaceCoord1.Size - 1 ? 0 : index + 1;
          xyz1_1 = rvtContourFaceCoord1[index];
          xyz1_2 = rvtContourFaceCoord1[num1];
          xyz1_1.Z = Point1.Z;
          xyz1_2.Z = xyz2.Z;
          if (App.Geometry.GeometryMath.IntersectLines(Point1, xyz2, xyz1_1, xyz1_2, false, out pointLine10) && App.Geometry.GeometryMath.IsPointOnSegment(xyz1_1, xyz1_2, pointLine10) && !App.Geometry.GeometryMath.IsPointOnSegment(Point1, xyz2, pointLine10))
            break;
        }
        // The contour is replaced by four points: the probe and the hit at Z of rvtBox[1], then
        // the hit and the probe at Z of rvtBox[0], a rectangle spanning the second element's box
        // height.
        rvtContourFaceCoord1.Clear();
        xyz2 = pointLine10;
        Point1.Z = rvtBox[1].Z;
        xyz2.Z = rvtBox[1].Z;
        rvtContourFaceCoord1.Append(Point1);
        rvtContourFaceCoord1.Append(xyz2);
        XYZ ppix = new XYZ(Point1);
        XYZ ppiy = new XYZ(pointLine10);
        ppix.Z = rvtBox[0].Z;
        ppiy.Z = rvtBox[0].Z;
        rvtContourFaceCoord1.Append(ppiy);
        rvtContourFaceCoord1.Append(ppix);
        // The main contour goes in first and the rectangle second, so the rectangle is merged into
        // the main outline.
        ParapetRebarExtension.ContourMerger merger = new ParapetRebarExtension.ContourMerger();
        merger.Add(this.SwapAxes(rvtContourFaceCoord2));
        merger.Add(this.SwapAxes(rvtContourFaceCoord1));
        if (merger.GetPaths().Count > 0)
          return this.ToCoordinateArray(merger.GetPaths()[0].Outline);
      }
      return null;
    }

    /// <summary>
    /// Returns new points with X taking the old Y, Y the old Z and Z the old X; e.g. (0, 0.2, 0.5)
    /// becomes (0.2, 0.5, 0), undoing RotateAxes.
    /// </summary>
    private XYZArray SwapAxes(XYZArray source)
    {
      XYZArray xyzArray = new XYZArray();
      for (int index = 0; index < source.Size; ++index)
      {
        XYZ xyz1 = new XYZ();
        xyz1.Z = source[index].X;
        xyz1.X = source[index].Y;
        xyz1.Y = source[index].Z;
        xyzArray.Append(xyz1);
      }
      return xyzArray;
    }

    /// <summary>
    /// Flattens points to X, Y, Z triples, so the length is three times the point count.
    /// </summary>
    private double[] ToCoordinateArray(XYZArray source)
    {
      double[] numArray = new double[source.Size * 3];
      int index1 = -1;
      for (int index2 = 0; index2 < source.Size; ++index2)
      {
        XYZ xyz = source[index2];
        ++index1;
        numArray[index1] = xyz.X;
        ++index1;
        numArray[index1] = xyz.Y;
        ++index1;
        numArray[index1] = xyz.Z;
      }
      return numArray;
    }

    /// <summary>
    /// Groups a flat array into three-element points; null gives an empty list. The length is
    /// expected to be a multiple of three.
    /// </summary>
    private List<double[]> ToPointList(double[] list)
    {
      List<double[]> numArrayList = new List<double[]>();
      if (list != null)
      {
        int index = 0;
        while (index < list.Length)
        {
          double[] numArray = new double[3]
          {
            list[index],
            list[index + 1],
            list[index + 2]
          };
          numArrayList.Add(numArray);
          index += 3;
        }
      }
      return numArrayList;
    }

    /// <summary>
    /// Inverse of ToPointList, using the first three entries of each point.
    /// </summary>
    private double[] ToFlatArray(List<double[]> p)
    {
      double[] numArray = new double[p.Count * 3];
      int index1 = -1;
      for (int index2 = 0; index2 < p.Count; ++index2)
      {
        ++index1;
        numArray[index1] = p[index2][0];
        ++index1;
        numArray[index1] = p[index2][1];
        ++index1;
        numArray[index1] = p[index2][2];
      }
      return numArray;
    }

    /// <summary>
    /// Rebuilds the catalogues in ExtraData from the document: one descriptor per bar type with its
    /// diameter and material, a leading no-hook entry followed by one per hook type, and one per
    /// cover type. The cover whose name matches the main element's default cover name becomes the
    /// stored cover, with the last match winning.
    /// </summary>
    protected void LoadRebarCatalog()
    {
      ParapetExtension parapetExtension = (ParapetExtension) this.ThisExtension;
      ReadOnlyCollection<RebarBarType> rebarBarTypeCollection = this.RebarService.N2JqyD785a();
      ReadOnlyCollection<RebarHookType> rebarHookTypeCollection = this.RebarService.IQCqeJhWU1();
      ReadOnlyCollection<RebarCoverType> rebarCoverTypeCollection = this.SelectedElements.XHHqznw5rC();
      parapetExtension.GetDataStore().ExtraData.LIAUkmJUR();
      parapetExtension.GetDataStore().ExtraData.a39SwJJap();
      parapetExtension.GetDataStore().ExtraData.AOBwKrUwa();
      for (int index1 = 0; index1 < rebarBarTypeCollection.Count; index1++)
      {
        aLn5bj02syuq8A2Qb3J.SteelMaterialHandle material = ((t.LicenseChecker) this.RebarService).f8xpRba30(rebarBarTypeCollection[index1]);
        // A bar type with no material, or with a nameless one, gets a new material named
        // DefaultMaterialName, a name FindOrAddBarData later replaces.
        if (null == material || material.GetName() == "")
        {
          material = new aLn5bj02syuq8A2Qb3J.SteelMaterialHandle();
          material.SetName(REX.DReinfParapet.Resources.Strings.Texts.DefaultMaterialName());
        }
        aVoEGv0mVfLoJSsksq1.ItemOption dataRebarTypeParams = new aVoEGv0mVfLoJSsksq1.ItemOption(this.RebarService.WpEmbbZPN(rebarBarTypeCollection[index1]), this.RebarService.WpEmbbZPN(rebarBarTypeCollection[index1]), this.RebarService.WpEmbbZPN(rebarBarTypeCollection[index1]), material);
        fXBqIT07KBOimlD6rCo.RebarDescriptor rebarDescriptor = new fXBqIT07KBOimlD6rCo.RebarDescriptor(rebarBarTypeCollection[index1].Name, this.RebarService.OlF3dF7gk(rebarBarTypeCollection[index1]), dataRebarTypeParams);
        parapetExtension.GetDataStore().ExtraData.GnfqHt452(rebarDescriptor);
      }
      // Entry 0 is the no-hook choice with angle 0 and length 0, so document hook type i becomes
      // entry i + 1; the loop runs from 1 and reads index2 − 1.
      ah.HookDescriptor hookDescriptor = new ah.HookDescriptor(REX.DReinfParapet.Resources.Strings.Texts.bLqYm9QmE(), 0, 0.0);
      parapetExtension.GetDataStore().ExtraData.FtfelBwOD(hookDescriptor);
      for (int index2 = 1; index2 <= rebarHookTypeCollection.Count; index2++)
      {
        hookDescriptor = new ah.HookDescriptor(rebarHookTypeCollection[index2 - 1].Name, ((t.LicenseChecker) this.RebarService).ACRI8SsJp(rebarHookTypeCollection[index2 - 1]), this.RebarService.aYZD6haFD(rebarHookTypeCollection[index2 - 1]));
        parapetExtension.GetDataStore().ExtraData.FtfelBwOD(hookDescriptor);
      }
      string defaultCoverName = this.SelectedElements.ANrZBaxtQ(this.SelectedElements.Hf2MafemC());
      for (int index3 = 0; index3 < rebarCoverTypeCollection.Count; index3++)
      {
        // The cover distance passes through w65YLZdaM with the context before it is stored.
        iXTG9B0DGRkxe6ihncn.CoverDescriptor p2 = new iXTG9B0DGRkxe6ihncn.CoverDescriptor(rebarCoverTypeCollection[index3].Name, l.DescriptorRegistry.w65YLZdaM(this.ThisContext, rebarCoverTypeCollection[index3].CoverDistance));
        parapetExtension.GetDataStore().ExtraData.s5SNkgusT(p2);
        if (p2.GetName() == defaultCoverName)
          parapetExtension.GetDataStore().Reinforcement.Cover = p2;
      }
    }

    /// <summary>
    /// Adds the hosts to SelectedElements, checks the parapet licence on the selection and the
    /// service, and measures the section. An empty list fails with one message; an empty wrapper or
    /// an unrecognised shape fails with another. Licence results are reported except during the
    /// clear operation, where validity is forced to true.
    /// </summary>
    protected bool ValidateSelection(List<Autodesk.Revit.Element> L4XqWctljB6)
    {
      if (L4XqWctljB6.Count != 0)
      {
        for (int index1 = 0; index1 <= L4XqWctljB6.Count - 1; index1++)
          this.SelectedElements.Add(L4XqWctljB6[index1]);
        if (this.SelectedElements.GetCount() != 0)
        {
          bool valid = this.SelectedElements.CheckLicense(true, t6vNnQrnJPAF4J5ZYIM.LicenseFeature.Parapet) && ((t.LicenseChecker) this.RebarService).IsLicensed();
          if (((ParapetExtension) this.ThisExtension).ExtensionContext.Control.StandardRunContext != REX.Common.REXExtensionContext.REXStandardRunContext.OperationClear)
          {
            ((ParapetExtension) this.ThisExtension).ReportErrors(this.SelectedElements.GetResults());
            ((ParapetExtension) this.ThisExtension).ReportErrors(this.RebarService.GetResults());
          }
          else
            valid = true;
          // A failed licence check returns false without the shape message.
          if (!valid)
            return valid;
          this.ParapetGeometry = this.BuildParapetGeometry();
          // default(TypeShape) marks an unrecognised section, since BuildParapetGeometry leaves
          // Type unset when no shape test matches.
          if (this.ParapetGeometry.Type != default(REX.DReinfParapet.TypeShape))
            return true;
        }
        ((ParapetExtension) this.ThisExtension).ReportError(REX.DReinfParapet.Resources.Strings.Texts.LVSRB7XAy(), Autodesk.REX.Common.REXErrorLevel.REXErrorLevel_Error);
        return false;
      }
      ((ParapetExtension) this.ThisExtension).ReportError(REX.DReinfParapet.Resources.Strings.Texts.uq(), Autodesk.REX.Common.REXErrorLevel.REXErrorLevel_Error);
      return false;
    }

    /// <summary>
    /// Re-registers each distribution and stirrup in the bar table. A bar descriptor and two hook
    /// descriptors are built from the record and converted to Revit types, and FindOrAddBarData
    /// returns the BarType index stored in the record. The lists are rebuilt from the updated
    /// copies at the end.
    /// </summary>
    private void RegisterRebarTypes(
      ref List<omoPmDrqnjjwLv7VyfO.DistributionInfo> distributionList,
      ref List<XC58NfrctA3kQd6Tq5B.StirrupInfo> stirrupList,
      ref List<ag.SteelMaterialDescriptor> rebarTypeNames,
      ref Wg8cJ0xv9UdB89QPjlN.SteelParams useDataSteel,
      ref Rcad.Common.RCAD_DB_Bar[] useDBases)
    {
      RebarBarType rebarBarType;
      RebarHookType rebarHookType1 = null;
      RebarHookType rebarHookType2 = null;
      List<omoPmDrqnjjwLv7VyfO.DistributionInfo> updatedDistributions = new List<omoPmDrqnjjwLv7VyfO.DistributionInfo>();
      List<XC58NfrctA3kQd6Tq5B.StirrupInfo> updatedStirrups = new List<XC58NfrctA3kQd6Tq5B.StirrupInfo>();
      fXBqIT07KBOimlD6rCo.RebarDescriptor rebarTypeData = null;
      ah.HookDescriptor rebarStirrovNumeral = null;
      ah.HookDescriptor rebarLatFlsNumeral = null;
      foreach (omoPmDrqnjjwLv7VyfO.DistributionInfo element in distributionList)
      {
        rebarHookType2 = null;
        rebarHookType1 = null;
        omoPmDrqnjjwLv7VyfO.DistributionInfo pregDataLine = element;
        string rebarTypeName = element.duGUUJRJC;
        ag.SteelMaterialDescriptor typeDataClass = this.FindSteelMaterial(rebarTypeNames, rebarTypeName);
        // The material comes from the descriptor whose name equals the record's type name; with no
        // match, null is cast.
        aVoEGv0mVfLoJSsksq1.ItemOption option = new aVoEGv0mVfLoJSsksq1.ItemOption(element.Wf3iawFaX, element.Wf3iawFaX, element.Wf3iawFaX, (aLn5bj02syuq8A2Qb3J.SteelMaterialHandle) typeDataClass);
        string typeName = this.FormatBarTypeName(element.Diameter, rebarTypeName);
        string name1 = this.FormatHookName(element.Hf2MafemC);
        string name2 = this.FormatHookName(element.eUYwDhOdl);
        rebarTypeData = new fXBqIT07KBOimlD6rCo.RebarDescriptor(typeName, element.Diameter, option);
        // Hook length is stored as a multiple of the diameter, e.g. 0.144 / 0.012 = 12; a zero
        // diameter skips building the descriptor.
        if (element.Diameter != 0.0)
          rebarStirrovNumeral = new ah.HookDescriptor(name1, element.Hf2MafemC, element.kTvRHEk2E / element.Diameter);
        if (element.Diameter != 0.0)
          rebarLatFlsNumeral = new ah.HookDescriptor(name2, element.eUYwDhOdl, element.fhGTvNooE / element.Diameter);
        rebarBarType = this.RebarService.ConvertBar(rebarTypeData);
        // The descriptor built from Hf2MafemC becomes rebarHookType2 and goes last to
        // FindOrAddBarData, while the one from eUYwDhOdl goes first.
        rebarHookType2 = this.RebarService.ConvertHook(rebarStirrovNumeral, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
        rebarHookType1 = this.RebarService.ConvertHook(rebarLatFlsNumeral, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
        pregDataLine.BarType = this.FindOrAddBarData(ref useDataSteel, ref useDBases, rebarTypeName, Autodesk.Revit.Structural.Enums.RebarStyle.Standard, rebarBarType, rebarHookType1, rebarHookType2);
        updatedDistributions.Add(pregDataLine);
      }
      foreach (XC58NfrctA3kQd6Tq5B.StirrupInfo p5 in stirrupList)
      {
        rebarStirrovNumeral = null;
        rebarLatFlsNumeral = null;
        XC58NfrctA3kQd6Tq5B.StirrupInfo p0 = p5;
        string rebarTypeName = p5.fhGTvNooE;
        ag.SteelMaterialDescriptor typeDataClass = this.FindSteelMaterial(rebarTypeNames, rebarTypeName);
        aVoEGv0mVfLoJSsksq1.ItemOption option = new aVoEGv0mVfLoJSsksq1.ItemOption(p5.Wf3iawFaX, p5.Wf3iawFaX, p5.Wf3iawFaX, (aLn5bj02syuq8A2Qb3J.SteelMaterialHandle) typeDataClass);
        string typeName = this.FormatBarTypeName(p5.kTvRHEk2E, rebarTypeName);
        string name1 = this.FormatHookName(p5.StartHook);
        string name2 = this.FormatHookName(p5.EndHook);
        rebarTypeData = new fXBqIT07KBOimlD6rCo.RebarDescriptor(typeName, p5.kTvRHEk2E, option);
        if (p5.kTvRHEk2E != 0.0)
          rebarStirrovNumeral = new ah.HookDescriptor(name1, p5.StartHook, p5.xr / p5.kTvRHEk2E);
        if (p5.kTvRHEk2E != 0.0)
          rebarLatFlsNumeral = new ah.HookDescriptor(name2, p5.EndHook, p5.eglLAi4k8 / p5.kTvRHEk2E);
        rebarBarType = this.RebarService.ConvertBar(rebarTypeData);
        rebarHookType2 = this.RebarService.ConvertHook(rebarStirrovNumeral, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
        rebarHookType1 = this.RebarService.ConvertHook(rebarLatFlsNumeral, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
        p0.BarType = this.FindOrAddBarData(ref useDataSteel, ref useDBases, rebarTypeName, Autodesk.Revit.Structural.Enums.RebarStyle.Standard, rebarBarType, rebarHookType1, rebarHookType2);
        updatedStirrups.Add(p0);
      }
      // Both lists are cleared and refilled, so callers holding them by ref see the updated
      // records.
      stirrupList.Clear();
      distributionList.Clear();
      foreach (omoPmDrqnjjwLv7VyfO.DistributionInfo distribution in updatedDistributions)
        distributionList.Add(distribution);
      foreach (XC58NfrctA3kQd6Tq5B.StirrupInfo stirrup in updatedStirrups)
        stirrupList.Add(stirrup);
    }

    /// <summary>
    /// Calls eUYwDhOdl for every selected element with the same list.
    /// </summary>
    private void CollectOutlines(ref Ipp7CJ09R6Ya325gt2G.TtpGGU0MPdhogNQoJcl outlineElementList)
    {
      for (int index = 0; index < this.SelectedElements.GetCount(); ++index)
        this.SelectedElements.eUYwDhOdl(index, outlineElementList);
    }

    /// <summary>
    /// Returns the index of the bar-table entry matching diameter, both bend diameters, both hook
    /// angles in whole degrees and the type name, appending a new entry when none matches.
    /// steelParams.xg and the RCad bar array grow together, so an index is valid in both.
    /// </summary>
    private int FindOrAddBarData(
      ref Wg8cJ0xv9UdB89QPjlN.SteelParams useDataSteel,
      ref Rcad.Common.RCAD_DB_Bar[] useDBases,
      string rebarTypeName,
      Autodesk.Revit.Structural.Enums.RebarStyle rebarStyle,
      RebarBarType p4,
      RebarHookType p5,
      RebarHookType p6)
    {
      // The default material name is replaced by the name Wg18i2gxJ gives for the bar type, and an
      // empty name by the HWHM9oK4f resource text, before matching.
      if (rebarTypeName == REX.DReinfParapet.Resources.Strings.Texts.DefaultMaterialName())
        rebarTypeName = this.RebarService.Wg18i2gxJ(p4);
      if (rebarTypeName == "")
        rebarTypeName = REX.DReinfParapet.Resources.Strings.Texts.HWHM9oK4f();
      double dMaterDiameter = this.RebarService.OlF3dF7gk(p4);
      double BarBendFormerDiam = this.RebarService.vnR7tpLTm(p4, rebarStyle);
      double StirrupBendFormerDiam = BarBendFormerDiam;
      // Hook angles are converted from radians and rounded; e.g. π/2 gives 90.
      int num1 = (int) Math.Round(((t.LicenseChecker) this.RebarService).ACRI8SsJp(p5) * 180.0 / Math.PI);
      int num2 = (int) Math.Round(((t.LicenseChecker) this.RebarService).ACRI8SsJp(p6) * 180.0 / Math.PI);
      int index1 = -1;
      if (useDataSteel.xg != null)
      {
        for (int index2 = 0; index2 < useDataSteel.xg.Length; ++index2)
        {
          if (Math.Abs(useDataSteel.xg[index2].fc - dMaterDiameter) < 1E-05 && Math.Abs(useDataSteel.xg[index2].mJSNfc3rl - BarBendFormerDiam) < 1E-05 && Math.Abs(useDataSteel.xg[index2].FuenwNXyK - StirrupBendFormerDiam) < 1E-05 && Math.Abs(useDataSteel.xg[index2].duGUUJRJC - num1) < 1E-05 && Math.Abs(useDataSteel.xg[index2].s4hVW5pvR - num2) < 1E-05 && useDataSteel.xg[index2].vmAq7Ek5b == rebarTypeName)
            return index2;
        }
      }
      if (index1 == -1)
      {
        // The new index is the old length: with 3 entries, both arrays are copied into arrays of 4
        // and index 3 is filled.
        index1 = useDBases != null ? useDBases.Length : 0;
        Rcad.Common.RCAD_DB_Bar[] rcadDbBarArray = new Rcad.Common.RCAD_DB_Bar[index1 + 1];
        af.SJNKxkr5DcVobsGukem[] steelArray = new af.SJNKxkr5DcVobsGukem[index1 + 1];
        for (int index2 = 0; index2 < index1; index2++)
        {
          rcadDbBarArray[index2] = useDBases[index2];
          steelArray[index2] = useDataSteel.xg[index2];
        }
        steelArray[index1].fc = dMaterDiameter;
        steelArray[index1].mJSNfc3rl = BarBendFormerDiam;
        steelArray[index1].FuenwNXyK = StirrupBendFormerDiam;
        steelArray[index1].vmAq7Ek5b = rebarTypeName;
        steelArray[index1].Hf2MafemC = p5;
        steelArray[index1].fhGTvNooE = p6;
        steelArray[index1].eUYwDhOdl = p4;
        steelArray[index1].duGUUJRJC = num1;
        steelArray[index1].s4hVW5pvR = num2;
        // Hook lengths are looked up with the first hook, or with the second when the first is
        // null.
        if (p5 != null)
          this.FillBarData(ref rcadDbBarArray[index1], rebarTypeName, rebarStyle, p4, p5);
        else
          this.FillBarData(ref rcadDbBarArray[index1], rebarTypeName, rebarStyle, p4, p6);
        useDBases = rcadDbBarArray;
        useDataSteel.xg = steelArray;
      }
      return index1;
    }

    /// <summary>
    /// Fills one RCad bar entry from a Revit bar type: diameter in millimetres, bend diameters,
    /// type name, mass per length and hook lengths for 90, 135 and 180. A zero diameter leaves the
    /// entry untouched.
    /// </summary>
    private void FillBarData(
      ref Rcad.Common.RCAD_DB_Bar rcadBar,
      string rebarTypeName,
      Autodesk.Revit.Structural.Enums.RebarStyle rebarStyle,
      RebarBarType barType,
      RebarHookType lastHook)
    {
      double dMaterDiameter = this.RebarService.OlF3dF7gk(barType);
      if (dMaterDiameter == 0.0)
        return;
      ag.SteelMaterialDescriptor p3 = ((t.LicenseChecker) this.RebarService).f8xpRba30(barType);
      rcadBar.Diameter = this.ConvertUnits(dMaterDiameter, "UC_SectionDiam");
      rcadBar.BarBendFormerDiam = this.ConvertUnits(this.RebarService.vnR7tpLTm(barType, rebarStyle), "UC_Coeff");
      rcadBar.StirrupBendFormerDiam = rcadBar.BarBendFormerDiam;
      rcadBar.HookBendFormerDiam = this.ConvertUnits(this.RebarService.vnR7tpLTm(barType, rebarStyle), "UC_Coeff");
      rcadBar.Steel = rebarTypeName;
      // Cross-section area π·d²/4 times the material's unit weight; e.g. d 0.012 gives an area of
      // about 1.131e-4, and without material the mass is 0.
      double num = 3.1415926535897931 * dMaterDiameter * dMaterDiameter / 4.0;
      rcadBar.Mass = p3 != null ? p3.GetUnitWeight() : 0.0;
      rcadBar.Mass = this.ConvertUnits(rcadBar.Mass * num, "UC_ForceDistLen");
      rcadBar.BarHookLen90 = this.GetHookLength90(barType, lastHook, dMaterDiameter);
      rcadBar.BarHookLen180 = this.GetHookLength180(barType, lastHook, dMaterDiameter);
      rcadBar.BarHookLen135 = this.GetHookLength135(barType, lastHook, dMaterDiameter);
    }

    /// <summary>
    /// Hook length for a 180 hook: the given hook is used when its angle is within 1e-5 of π,
    /// otherwise the first document hook type with that angle. The service factor is multiplied by
    /// the diameter, e.g. 4 × 0.012 = 0.048. Returns 0 when no hook qualifies.
    /// </summary>
    private double GetHookLength180(
      RebarBarType TypeRebar,
      RebarHookType LastHookType,
      double l1BarDiameter)
    {
      double num1 = 3.1415926535897931;
      if (LastHookType != null)
      {
        double num2 = ((t.LicenseChecker) this.RebarService).ACRI8SsJp(LastHookType);
        if (Math.Abs(num2 - num1) < 1E-05)
          return this.RebarService.w65YLZdaM(TypeRebar, LastHookType) * l1BarDiameter;
      }
      foreach (RebarHookType hook in this.RebarService.IQCqeJhWU1())
      {
        double A_hook = ((t.LicenseChecker) this.RebarService).ACRI8SsJp(hook);
        if (Math.Abs(A_hook - num1) < 1E-05)
          return this.RebarService.w65YLZdaM(TypeRebar, hook) * l1BarDiameter;
      }
      return 0.0;
    }

    /// <summary>
    /// Same search for angles of π/4 or 3π/4.
    /// </summary>
    private double GetHookLength135(
      RebarBarType TypeRebar,
      RebarHookType LastHookType,
      double l1BarDiameter)
    {
      if (LastHookType != null)
      {
        double num1 = 0.78539816339744828;
        double a_hook = ((t.LicenseChecker) this.RebarService).ACRI8SsJp(LastHookType);
        if (Math.Abs(a_hook - num1) < 1E-05)
          return this.RebarService.w65YLZdaM(TypeRebar, LastHookType) * l1BarDiameter;
        num1 += Math.PI / 2.0;
        if (Math.Abs(a_hook - num1) < 1E-05)
          return this.RebarService.w65YLZdaM(TypeRebar, LastHookType) * l1BarDiameter;
      }
      foreach (RebarHookType hook in this.RebarService.IQCqeJhWU1())
      {
        double num1 = 0.78539816339744828;
        double A_hook = ((t.LicenseChecker) this.RebarService).ACRI8SsJp(hook);
        if (Math.Abs(A_hook - num1) < 1E-05)
          return this.RebarService.w65YLZdaM(TypeRebar, hook) * l1BarDiameter;
        num1 += Math.PI / 2.0;
        if (Math.Abs(A_hook - num1) < 1E-05)
          return this.RebarService.w65YLZdaM(TypeRebar, hook) * l1BarDiameter;
      }
      return 0.0;
    }

    /// <summary>
    /// Same search for angles of π/2 or 3π/2.
    /// </summary>
    private double GetHookLength90(
      RebarBarType TypeRebar,
      RebarHookType LastHookType,
      double l1BarDiameter)
    {
      if (LastHookType != null)
      {
        double num1 = Math.PI / 2.0;
        double num2 = ((t.LicenseChecker) this.RebarService).ACRI8SsJp(LastHookType);
        if (Math.Abs(num2 - num1) < 1E-05)
          return this.RebarService.w65YLZdaM(TypeRebar, LastHookType) * l1BarDiameter;
        num1 += Math.PI;
        if (Math.Abs(num2 - num1) < 1E-05)
          return this.RebarService.w65YLZdaM(TypeRebar, LastHookType) * l1BarDiameter;
      }
      foreach (RebarHookType hook in this.RebarService.IQCqeJhWU1())
      {
        double num1 = Math.PI / 2.0;
        double A_hook = ((t.LicenseChecker) this.RebarService).ACRI8SsJp(hook);
        if (Math.Abs(A_hook - num1) < 1E-05)
          return this.RebarService.w65YLZdaM(TypeRebar, hook) * l1BarDiameter;
        num1 += Math.PI;
        if (Math.Abs(A_hook - num1) < 1E-05)
          return this.RebarService.w65YLZdaM(TypeRebar, hook) * l1BarDiameter;
      }
      return 0.0;
    }

    /// <summary>
    /// Returns the first descriptor whose name equals rebarTypeName, or null.
    /// </summary>
    private ag.SteelMaterialDescriptor FindSteelMaterial(
      List<ag.SteelMaterialDescriptor> rTypeName,
      string rebarTypeName)
    {
      for (int index = 0; index < rTypeName.Count; ++index)
      {
        if (rTypeName[index].GetName() == rebarTypeName)
          return rTypeName[index];
      }
      return null;
    }

    /// <summary>
    /// Section diameters go from metres to the millimetres of the bar database; the other known
    /// keys pass the value through unchanged; anything else gives 0.
    /// </summary>
    private double ConvertUnits(double value, string key)
    {
      string str;
      if (key == null || (str = key) == null)
        return 0.0;
      switch (str)
      {
        case "UC_SectionDiam":
          return value * 1000.0;
        case "UC_Coeff":
          return value;
        case "UC_ForceDistLen":
          return value;
        default:
          return 0.0;
      }
    }

    /// <summary>
    /// Builds a bar type name from the design settings: it finds the family named rebar and formats
    /// with the current culture's template, falling back to the language named default when that
    /// gives an empty string. Missing settings or family give an empty name; trailing spaces are
    /// removed.
    /// </summary>
    private string FormatBarTypeName(double rDiam, string name)
    {
      string format = "";
      ParapetExtension thisExtension = (ParapetExtension) this.ThisExtension;
      REX.Common.Robot.Design.DesignSettings designSettings = new REX.Common.Robot.Design.DesignSettings(thisExtension);
      if (designSettings.LoadSettings())
      {
        List<REX.Common.Robot.Design.DesignFamilly> families = designSettings.Families.Families;
        for (int index = 0; index < families.Count; ++index)
        {
          if (families[index].Name == "rebar")
          {
            List<REX.Common.Robot.Design.DesignLanguage> languages = families[index].Languages;
            format = this.FormatForLanguage(rDiam, name, languages, thisExtension.ThisApplication.Context2.Control.CultureInfoName);
            if (format == "")
            {
              format = this.FormatForLanguage(rDiam, name, languages, "default");
              break;
            }
            break;
          }
        }
      }
      return format.TrimEnd();
    }

    /// <summary>
    /// Formats with the first language of that name. Imperial multiplies the diameter by 100 / jx,
    /// rounds and prefixes #; metric converts to whole millimetres, e.g. 0.012 becomes 12. With no
    /// matching language the result is empty, which triggers the fallback in FormatBarTypeName.
    /// </summary>
    private string FormatForLanguage(
      double rDiam,
      string rebarTypeName,
      List<REX.Common.Robot.Design.DesignLanguage> Languages,
      string LanguageName)
    {
      string format = "";
      for (int index = 0; index < Languages.Count; ++index)
      {
        if (Languages[index].Name == LanguageName)
        {
          REX.Common.Robot.Design.DesignDescription description = Languages[index].Description;
          if (this.useImperial)
          {
            rDiam = rDiam * 100.0 / HV2hrt0VktkJWhTnqrr.ExtensionData.jx;
            format = description.Imperial;
            rDiam = (int) Math.Round(rDiam);
            format = this.ApplyTemplate(format, rDiam, rebarTypeName, "#");
            break;
          }
          rDiam = rDiam * 1000.0;
          format = description.Metric;
          rDiam = (int) Math.Round(rDiam);
          format = this.ApplyTemplate(format, rDiam, rebarTypeName, "");
          break;
        }
      }
      return format;
    }

    /// <summary>
    /// Copies the template, replacing %d by plus and the diameter, and %s by rebarTypeName; any
    /// other character after % is copied without the %. E.g. template %s-%d with B500 and 12 gives
    /// B500-12, and in imperial %d gives #4 for a diameter of 4.
    /// </summary>
    private string ApplyTemplate(
      string templString,
      double rDiam,
      string rebarTypeName,
      string plus)
    {
      string source = "";
      for (int index = 0; index < templString.Length; ++index)
      {
        string Right = templString.Substring(index, 1);
        if (Right == "%")
        {
          ++index;
          Right = templString.Substring(index, 1);
          if (Right == "d")
          {
            string[] strArray = new string[2]
            {
              plus,
              rDiam.ToString()
            };
            Right = App.Geometry.GeometryMath.ConcatAll(strArray);
          }
          if (Right == "s")
            Right = rebarTypeName;
        }
        string[] strArray1 = new string[2]
        {
          source,
          Right
        };
        source = App.Geometry.GeometryMath.ConcatAll(strArray1);
      }
      return source;
    }

    /// <summary>
    /// Resource text, a dash, the number and deg.; e.g. 90 gives the text followed by - 90 deg.
    /// </summary>
    private string FormatHookName(int number)
    {
      string[] strArray1 = new string[4];
      strArray1[0] = REX.DReinfParapet.Resources.Strings.Texts.Sb9pxF8uV();
      strArray1[1] = " - ";
      strArray1[2] = number.ToString();
      strArray1[3] = " deg.";
      return App.Geometry.GeometryMath.ConcatAll(strArray1);
    }

    /// <summary>
    /// Converts to millimetres in metric or by 100 / jx otherwise, then truncates: 0.025 gives
    /// REX_Cover_25, while a value just under 0.03 gives REX_Cover_29.
    /// </summary>
    private string FormatCoverName(double lineDiam)
    {
      if (this.ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem == Autodesk.REX.Common.REXUnitsSystemType.Metric)
        lineDiam *= 1000.0;
      else
        lineDiam *= 100.0 / HV2hrt0VktkJWhTnqrr.ExtensionData.jx;
      int num = (int) lineDiam;
      return "REX_Cover_" + num.ToString();
    }

    /// <summary>
    /// Prepares dialog data. It calls FtfelBwOD when the stored geometry was not ParapetGeometry or
    /// eDfdGg8d9 is false, then reloads the catalogues. ExtraData is then replaced with a new
    /// object copied from the old one and filled with selection details, and both data blocks are
    /// refreshed.
    /// </summary>
    private void PrepareDialogs(HV2hrt0VktkJWhTnqrr.ExtensionData SteelVisiblePropertiesController)
    {
      if (!this.SyncGeometry(SteelVisiblePropertiesController) || !SteelVisiblePropertiesController.eDfdGg8d9)
        SteelVisiblePropertiesController.FtfelBwOD();
      this.LoadRebarCatalog();
      HV2hrt0VktkJWhTnqrr.ExtensionData.ParapetExtraData extraData = new HV2hrt0VktkJWhTnqrr.ExtensionData.ParapetExtraData();
      extraData.GnfqHt452(SteelVisiblePropertiesController.ExtraData);
      extraData.LIAUkmJUR = this.SelectedElements.GetCount();
      extraData.FamilyName = this.SelectedElements.Z7M4QbRlV();
      extraData.TypeName = this.SelectedElements.fFShLlLOC();
      extraData.f8xpRba30 = this.SelectedElements.YpxH7RXD6();
      SteelVisiblePropertiesController.ExtraData = extraData;
      SteelVisiblePropertiesController.Settings.Update();
      SteelVisiblePropertiesController.Reinforcement.Update();
    }

    /// <summary>
    /// Always stores ParapetGeometry in data; the result tells whether data already held it by ==.
    /// </summary>
    private bool SyncGeometry(HV2hrt0VktkJWhTnqrr.ExtensionData data)
    {
      if (this.ParapetGeometry == data.Geometry)
      {
        data.Geometry = this.ParapetGeometry;
        return true;
      }
      data.Geometry = this.ParapetGeometry;
      return false;
    }

    /// <summary>
    /// An empty document selection fails at once with its own message; otherwise the derived hosts
    /// go to ValidateSelection.
    /// </summary>
    private bool CheckSelection()
    {
      if (this.selection.Size == 0)
      {
        ((ParapetExtension) this.ThisExtension).ReportError(REX.DReinfParapet.Resources.Strings.Texts.mFMbwxX2u(), Autodesk.REX.Common.REXErrorLevel.REXErrorLevel_Error);
        return false;
      }
      List<Autodesk.Revit.Element> L4XqWctljB6 = this.GetSelectedHosts();
      return this.ValidateSelection(L4XqWctljB6);
    }

    /// <summary>
    /// Deletes every rebar in existingRebars and otherRebars, then empties both. Progress is set up
    /// only in interactive mode with something to delete, but Step is called for each rebar either
    /// way.
    /// </summary>
    private void DeleteExistingRebars(ParapetExtension AppAddIn)
    {
      if (this.IsInteractive)
      {
        int num = this.ExistingRebarCount();
        if (num != 0)
        {
          AppAddIn.System.SystemBase.Tools.Prograss.Show(num);
          AppAddIn.System.SystemBase.Tools.Prograss.Header = REX.DReinfParapet.Resources.Strings.Texts.WrGqegYdrd();
          AppAddIn.System.SystemBase.Tools.Prograss.Text = REX.DReinfParapet.Resources.Strings.Texts.yvt5njDsp();
          AppAddIn.System.SystemBase.Tools.Prograss.Steps = num;
        }
      }
      for (int index1 = 0; index1 < this.existingRebars.Count; index1++)
      {
        this.ThisExtension.System.SystemBase.Tools.Prograss.Step();
        this.ActiveDocument.Delete(this.existingRebars[index1]);
      }
      for (int index2 = 0; index2 < this.otherRebars.Count; index2++)
      {
        this.ThisExtension.System.SystemBase.Tools.Prograss.Step();
        this.ActiveDocument.Delete(this.otherRebars[index2]);
      }
      this.existingRebars.Clear();
      this.otherRebars.Clear();
    }

    private int ExistingRebarCount()
    {
      return this.existingRebars.Count + this.otherRebars.Count;
    }

    /// <summary>
    /// For each selected element, calls OgPMAtENe on the id list, records the id of every rebar
    /// from cWZqpKKSsV hosted by the element or by its first sub-element's family instance, saves
    /// data to each such rebar, and finally saves the element's own data.
    /// </summary>
    private void SaveRebarsToHosts(ParapetExtension thisExtension)
    {
      HV2hrt0VktkJWhTnqrr.ExtensionData.p5miOWUyytL7bfQqoXC rebarIds = thisExtension.GetDataStore().ExtraData;
      ReadOnlyCollection<Autodesk.Revit.Elements.Rebar> rebars = this.RebarService.cWZqpKKSsV();
      for (int index = 0; index < this.SelectedElements.GetCount(); ++index)
      {
        Autodesk.Revit.Element element1 = this.SelectedElements.GetElement(index);
        Autodesk.Revit.Element element2 = this.SelectedElements.vr(index).a39SwJJap(0).familyInst;
        rebarIds.OgPMAtENe();
        foreach (Autodesk.Revit.Elements.Rebar rebar in rebars)
        {
          if (element1.Id.Value == rebar.Host.Id.Value || element2.Id.Value == rebar.Host.Id.Value)
          {
            rebarIds.f8xpRba30(rebar.Id.Value);
            thisExtension.Revit.Parameters.SaveToHost(rebar, REX.Common.REXSystem.DataOperationType.Data, false);
          }
        }
        thisExtension.Revit.Parameters.SaveToHost(element1);
      }
    }

    /// <summary>
    /// Restarts the document walk and empties both deletion lists before reloading stored ids and
    /// collecting hosted rebars; it always returns true.
    /// </summary>
    private bool PrepareRebars(
      REX.Common.REXParameter.ParameterState[] State,
      ParapetExtension parapetExtension)
    {
      this.elementIterator.Reset();
      this.existingRebars.Clear();
      this.otherRebars.Clear();
      this.LoadExistingRebarIds(State);
      this.CollectRebars();
      return true;
    }

    /// <summary>
    /// Collects rebars hosted by the selection, filters them, and appends one summary per remaining
    /// rebar to the data store: style, shape, bar type name and two values from the service, plus
    /// quantity and spacing when those parameters exist, with spacing converted through
    /// BaseFromInterface. Returns true only for exactly one selected element with hosted rebars and
    /// a UI; otherwise SetArbitraryDialog(false) is called.
    /// </summary>
    public bool CollectRebars()
    {
      bool result;
      while (this.elementIterator.MoveNext())
      {
        Autodesk.Revit.Elements.Rebar current = this.elementIterator.Current as Autodesk.Revit.Elements.Rebar;
        if (current != null)
          this.TryAddHostedRebar(current);
      }
      this.FilterSelectedRebars();
      for (int index = 0; index < this.hostedRebars.Count; index++)
      {
        Autodesk.Revit.Parameter parameter;
        HV2hrt0VktkJWhTnqrr.ExtensionData.O92OXO0tZLx3Cb4MIWO rebarInfo = new HV2hrt0VktkJWhTnqrr.ExtensionData.O92OXO0tZLx3Cb4MIWO();
        rebarInfo.GnfqHt452 = this.hostedRebars[index].RebarShape.RebarStyle.ToString();
        rebarInfo.f8xpRba30 = this.hostedRebars[index].RebarShape.Name;
        rebarInfo.FtfelBwOD = this.hostedRebars[index].BarType.Name;
        rebarInfo.AOBwKrUwa = this.RebarService.OlF3dF7gk(this.hostedRebars[index].BarType);
        rebarInfo.s5SNkgusT = this.RebarService.wPFvBOwIN(this.hostedRebars[index].BarType);
        parameter = this.hostedRebars[index].get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS);
        if (parameter != null)
          rebarInfo.LIAUkmJUR = parameter.AsInteger();
        parameter = this.hostedRebars[index].get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_BAR_SPACING);
        if (parameter != null)
          rebarInfo.a39SwJJap = ((ParapetExtension) this.ThisExtension).Units.BaseFromInterface(parameter.AsDouble(), REX.Common.REXUnits.EnumUnits.Dimensions_Length);
        ((ParapetExtension) this.ThisExtension).GetDataStore().w65YLZdaM.GnfqHt452.Add(rebarInfo);
      }
      if (this.hostedRebars.Count > 0 && this.SelectedElements.GetCount() == 1 && !this.extension.ExtensionContext.Control.NoUI)
      {
        result = true;
      }
      else
      {
        this.extension.SetArbitraryDialog(false);
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Turns the document selection into host candidates: walls and family instances, selected
    /// directly or as group members, and the host of each selected rebar when it resolves in the
    /// document. Duplicates by Id are dropped and first-seen order is kept.
    /// </summary>
    private List<Autodesk.Revit.Element> GetSelectedHosts()
    {
      List<Autodesk.Revit.Element> hosts = new List<Autodesk.Revit.Element>();
      if (this.selection.Size == 0)
        return hosts;
      foreach (object item in this.selection)
      {
        Autodesk.Revit.Elements.Wall wall = item as Autodesk.Revit.Elements.Wall;
        if (wall != null)
          this.AddUniqueElement(hosts, wall);
        Autodesk.Revit.Elements.Group group = item as Autodesk.Revit.Elements.Group;
        if (group != null)
        {
          foreach (Autodesk.Revit.Element member in group.Members)
          {
            wall = member as Autodesk.Revit.Elements.Wall;
            if (wall != null)
              this.AddUniqueElement(hosts, wall);
          }
        }
        Autodesk.Revit.Elements.FamilyInstance instance = item as Autodesk.Revit.Elements.FamilyInstance;
        if (instance != null)
          this.AddUniqueElement(hosts, instance);
        group = item as Autodesk.Revit.Elements.Group;
        if (group != null)
        {
          foreach (Autodesk.Revit.Element member in group.Members)
          {
            instance = member as Autodesk.Revit.Elements.FamilyInstance;
            if (instance != null)
              this.AddUniqueElement(hosts, instance);
          }
        }
        Autodesk.Revit.Elements.Rebar rebar = item as Autodesk.Revit.Elements.Rebar;
        if (rebar != null)
        {
          Autodesk.Revit.ElementId hostId = rebar.Host.Id;
          Autodesk.Revit.Element host = this.ActiveDocument.get_Element(ref hostId);
          if (host != null)
            this.AddUniqueElement(hosts, host);
        }
      }
      return hosts;
    }

    /// <summary>
    /// Asks before overwriting only when otherRebars is non-empty and no selected element's state
    /// is Ok or Other; any such element skips the question. Answering No reports a cancel with an
    /// empty message.
    /// </summary>
    private void ConfirmOverwrite(REX.Common.REXParameter.ParameterState[] State)
    {
      DialogResult result = DialogResult.Yes;
      REX.Common.REXParameter.ParameterState state = REX.Common.REXParameter.ParameterState.Ok;
      for (int index = 0; index < this.SelectedElements.GetCount(); index++)
      {
        if (State[index] == REX.Common.REXParameter.ParameterState.Ok || State[index] == REX.Common.REXParameter.ParameterState.Other)
        {
          state = REX.Common.REXParameter.ParameterState.Missing;
          break;
        }
      }
      if (this.otherRebars.Count != 0 && state == REX.Common.REXParameter.ParameterState.Ok)
        result = MessageBox.Show(this.ThisExtension.ThisApplication.Context2.Control.Parent, REX.DReinfParapet.Resources.Strings.Texts.PVcJAYVR2(), REX.DReinfParapet.Resources.Strings.Texts.ut(), MessageBoxButtons.YesNo);
      if (result == DialogResult.No)
        ((ParapetExtension) this.ThisExtension).ReportError("", Autodesk.REX.Common.REXErrorLevel.REXErrorLevel_Cancel);
    }

    /// <summary>
    /// Outside the RCad run context, OnRun deletes the listed rebars, creates Revit rebar unless
    /// the WpEmbbZPN flag is set, saves rebar ids and data to the hosts, and hides progress. In
    /// RCad it collects paths without Revit elements and hands the four result objects to
    /// SendToRcad.
    /// </summary>
    public virtual void OnRun()
    {
      if (this.extension.ExtensionContext.Control.RunContext != "RCad")
      {
        this.DeleteExistingRebars(this.extension);
        if (!this.extensionData.WpEmbbZPN)
          this.CreateParapetRebar(JSSmhXUa9twkufSWZcE.sLsF2hUOnXHduLFlVFu.Revit);
        this.SaveRebarsToHosts(this.extension);
        if (this.IsInteractive)
          this.HideProgress();
      }
      else
      {
        this.CreateParapetRebar(JSSmhXUa9twkufSWZcE.sLsF2hUOnXHduLFlVFu.eWtqxZGld);
        this.SendToRcad(this.geometryParams, this.conversionData, this.steelParams, this.barDatabase, this.extension);
      }
    }

    /// <summary>
    /// Packs the four result objects under fixed keys and passes them to eWtqxZGld of a new
    /// transfer object; outside the RCad context it does nothing and returns false.
    /// </summary>
    private bool SendToRcad(aj.GeometryParams geometry, Conversions.ConversionData reinforcement, Wg8cJ0xv9UdB89QPjlN.SteelParams steel, Rcad.Common.RCAD_DB_Bar[] bars, ParapetExtension parapetExtension)
    {
      if (parapetExtension.ExtensionContext.Control.RunContext == "RCad")
      {
        SortedList parameters = new SortedList();
        parameters.Add("GEOMPARAM", geometry);
        parameters.Add("REINFOBJ", reinforcement);
        parameters.Add("STEELPARAM", steel);
        parameters.Add("BARDBASE", bars);
        NNsZ8ZUPRdbsxtYqB5n.NPImr2U3j4AZlYV6j92 transfer = new NNsZ8ZUPRdbsxtYqB5n.NPImr2U3j4AZlYV6j92(parapetExtension);
        transfer.eWtqxZGld(parameters);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Fills one straight-bar record from a path of at least two points: point count and
    /// coordinates, the bar-table index from FindOrAddBarData with hookType at both ends, and
    /// diameter, hook angles and bend diameters copied from that entry. The direction array goes
    /// into three fields. Shorter paths leave the record as it was.
    /// </summary>
    private void FillDistribution(ref omoPmDrqnjjwLv7VyfO.DistributionInfo distribution, ref Wg8cJ0xv9UdB89QPjlN.SteelParams steel, ref Rcad.Common.RCAD_DB_Bar[] bars, XYZArray path, XYZArray direction, double cover, RebarBarType barType, RebarHookType hookType)
    {
      if (path.Size > 1)
      {
        distribution.ng = path.Size;
        distribution.FuenwNXyK = distribution.ng;
        distribution.Points = App.Geometry.GeometryMath.ToDoubleArray(path);
        distribution.mJSNfc3rl = distribution.Points;
        this.RebarService.eDfdGg8d9(hookType);
        string typeName = this.RebarService.wPFvBOwIN(barType);
        Autodesk.Revit.Structural.Enums.RebarStyle style = this.RebarService.eDfdGg8d9(hookType);
        distribution.BarType = this.FindOrAddBarData(ref steel, ref bars, typeName, style, barType, hookType, hookType);
        af.SJNKxkr5DcVobsGukem barData = steel.xg[distribution.BarType];
        distribution.duGUUJRJC = typeName;
        distribution.Diameter = barData.fc;
        distribution.eUYwDhOdl = barData.duGUUJRJC;
        distribution.Hf2MafemC = barData.s4hVW5pvR;
        distribution.Wf3iawFaX = barData.mJSNfc3rl;
        distribution.nj = barData.FuenwNXyK;
        distribution.Normal = App.Geometry.GeometryMath.ToDoubleArray(direction);
        distribution.gtTXBNON9 = App.Geometry.GeometryMath.ToDoubleArray(direction);
        distribution.eglLAi4k8 = App.Geometry.GeometryMath.ToDoubleArray(direction);
      }
    }

    /// <summary>
    /// Builds one hooked-bar record from a path of at least two points. The bar style comes from
    /// the start hook, or from the end hook when the start is null, and the record is produced by
    /// yj on a builder given the coordinates, the open flag, the bar-table values and the index.
    /// </summary>
    private void FillStirrup(int kind, ref XC58NfrctA3kQd6Tq5B.StirrupInfo stirrup, ref Wg8cJ0xv9UdB89QPjlN.SteelParams steel, ref Rcad.Common.RCAD_DB_Bar[] bars, XYZArray path, XYZArray normal, double cover, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, bool closed)
    {
      if (path.Size <= 1)
        return;
      double[] coordinates = App.Geometry.GeometryMath.ToDoubleArray(path);
      this.RebarService.eDfdGg8d9(startHook);
      string typeName = this.RebarService.wPFvBOwIN(barType);
      Autodesk.Revit.Structural.Enums.RebarStyle style = this.RebarService.eDfdGg8d9(startHook);
      if (startHook == null)
        style = this.RebarService.eDfdGg8d9(endHook);
      int barIndex = this.FindOrAddBarData(ref steel, ref bars, typeName, style, barType, startHook, endHook);
      af.SJNKxkr5DcVobsGukem barData = steel.xg[barIndex];
      bool open = !closed;
      int pointCount = path.Size;
      ZijtcIrsN6hNhkFHSZ5.VyO4hErI4HgEZrwmRUG builder = new ZijtcIrsN6hNhkFHSZ5.VyO4hErI4HgEZrwmRUG(coordinates, pointCount, open, barData.fc, typeName, cover, barData.mJSNfc3rl, barData.FuenwNXyK, barData.duGUUJRJC, barData.s4hVW5pvR, barIndex);
      stirrup = builder.yj();
    }

    /// <summary>
    /// Per-run bar settings and outputs for CreateParapetRebar. The constructor derives every size
    /// once; Side, Mode, BarCount, BendOffset and Hosts are set by the caller, and the three lists
    /// collect paths outside Revit mode.
    /// </summary>
    public class RebarContext
    {
      public XYZ AxisX;
      public XYZ AxisY;
      public XYZ AxisZ;
      public XYZ NegAxisX;
      public XYZ NegAxisY;
      public XYZ NegAxisZ;
      public double Length;
      public double Cover;
      public double CoverPlusDiameter;
      public double BarDiameter;
      public double BendDiameter;
      public double InnerLength;
      public double DistributionSpacing;
      public double HookAngle;
      public int BarCount;
      public double HookLength;
      public double StartOffset;
      public double StirrupDiameter;
      public double StirrupSpacing;
      public double BarLength;
      public double BendOffset;
      public JSSmhXUa9twkufSWZcE.sLsF2hUOnXHduLFlVFu Mode;
      public RebarBarType MainBarType;
      public RebarHookType HookType;
      public RebarBarType StirrupBarType;
      public List<XYZArray> HookedPaths;
      public List<XYZArray> StraightPaths;
      public List<RebarHookType> HookTypes;
      public ParapetRebarExtension.SideOrientation Side;
      public List<Autodesk.Revit.Element> Hosts;

      public RebarContext(HV2hrt0VktkJWhTnqrr.ExtensionData d, N53VK0rbublqw8KISu3.KNWfRArFBkjVEBuNZqU rMan)
      {
        // Hooked bars use the transversal bar and hook settings, and the straight bars use the
        // longitudinal bar type.
        this.MainBarType = rMan.ConvertBar(d.Reinforcement.TransversalBar);
        this.HookType = rMan.ConvertHook(d.Reinforcement.TransversalHook, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
        this.StirrupBarType = rMan.ConvertBar(d.Reinforcement.LongitudinalBar);
        this.AxisX = new XYZ(1.0, 0.0, 0.0);
        this.AxisY = new XYZ(0.0, 1.0, 0.0);
        this.AxisZ = new XYZ(0.0, 0.0, 1.0);
        this.NegAxisX = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.wPC8QqPQD(this.AxisX);
        this.NegAxisY = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.wPC8QqPQD(this.AxisY);
        this.NegAxisZ = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.wPC8QqPQD(this.AxisZ);
        // A hundredth of the geometry tolerance is added to the stored cover distance.
        this.Cover = d.Reinforcement.CoverDistance + App.Geometry.GeometryMath.Tolerance * 0.01;
        this.Length = d.Geometry.Length;
        this.BarDiameter = rMan.OlF3dF7gk(this.MainBarType);
        this.BendDiameter = rMan.WpEmbbZPN(this.MainBarType);
        this.DistributionSpacing = d.Reinforcement.SpaceTransversal;
        // Lengths along the parapet: e.g. Length 10, cover 0.03 and bar 0.012 give InnerLength 10
        // − 0.06 − 0.024 = 9.916 and BarLength 9.94, with each bar starting at StartOffset =
        // Cover.
        this.InnerLength = this.Length - 2.0 * this.Cover - 2.0 * this.BarDiameter;
        this.CoverPlusDiameter = this.Cover + this.BarDiameter;
        // HookAngle is the stored hook angle passed through lgfNam6T3 and r0TVYf759;
        // CreateParapetRebar tests it against 0, 90, 150 and 180.
        this.HookAngle = x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.r0TVYf759(x2XHAAUcPxmFo0sxMxh.vPM3HtULk4O1LJ35nhV.lgfNam6T3(d.Reinforcement.TransversalHook.GetAngle()), 1.0, vDb1hhUqvQilk9nQsA7.JENkTYUGdlScZmIyVx7.lgfNam6T3);
        // HookLength is the service's factor for the hook type times the main bar diameter.
        this.HookLength = rMan.aYZD6haFD(this.HookType) * this.BarDiameter;
        this.StirrupDiameter = rMan.OlF3dF7gk(this.StirrupBarType);
        this.StirrupSpacing = d.Reinforcement.SpaceLongitudinal;
        this.BarLength = this.Length - 2.0 * this.Cover;
        this.StartOffset = this.Cover;
        this.HookedPaths = new List<XYZArray>();
        this.StraightPaths = new List<XYZArray>();
        this.HookTypes = new List<RebarHookType>();
        this.Hosts = new List<Autodesk.Revit.Element>();
      }
    }

    /// <summary>
    /// One merged region: an outer contour plus the contours of holes inside it.
    /// </summary>
    private class ContourPath
    {
      public XYZArray Outline;
      public List<XYZArray> Holes = new List<XYZArray>();

      public void Clear()
      {
        this.Outline = null;
        this.Holes.Clear();
      }

      /// <summary>
      /// True only for a non-null outline with at least one point; an empty outline, as Walk
      /// returns after too many steps, is not stored by ContourMerger.Add.
      /// </summary>
      public bool HasOutline()
      {
        if (this.Outline != null)
        {
          if (this.Outline.Size == 0)
            return false;
          return true;
        }
        return false;
      }
    }

    /// <summary>
    /// Accumulates contours into regions. An added contour is merged with each stored region it
    /// crosses, becomes a hole of a region that contains it, or takes a region it surrounds in as a
    /// hole. ComputeSectionOutline reads the first region's outline.
    /// </summary>
    private class ContourMerger
    {
      private List<ParapetRebarExtension.ContourPath> paths = new List<ParapetRebarExtension.ContourPath>();

      /// <summary>
      /// On Merged the union carries on as the new contour and the absorbed region is removed, so
      /// index is decremented to examine the entry that moved into its place.
      /// </summary>
      public void Add(XYZArray contour)
      {
        ParapetRebarExtension.ContourPath current = new ParapetRebarExtension.ContourPath();
        ParapetRebarExtension.ContourPath merged = new ParapetRebarExtension.ContourPath();
        current.Outline = this.EnsureOrientation(contour);
        int index = 0;
        if (this.paths.Count > 0)
        {
          do
          {
            switch (this.Merge(this.paths[index], current, merged))
            {
              case MergeResult.Merged:
                current = merged;
                merged = new ParapetRebarExtension.ContourPath();
                this.paths.Remove(this.paths[index]);
                index--;
                break;
              case MergeResult.Replaced:
                current = merged;
                merged = new ParapetRebarExtension.ContourPath();
                break;
              // Contained ends Add: the contour was stored as a hole of the existing region and is
              // not added on its own.
              case MergeResult.Contained:
                return;
            }
            index++;
          }
          while (index < this.paths.Count);
        }
        if (current.HasOutline())
          this.paths.Add(current);
      }

      public List<ParapetRebarExtension.ContourPath> GetPaths()
      {
        return this.paths;
      }

      /// <summary>
      /// Compares one stored region with the added contour. Crossing outlines give their union in
      /// result, with the holes of both combined pairwise. An added outline inside the stored one
      /// becomes its reversed hole; a stored outline inside the added one becomes a reversed hole
      /// of result under the added outline; otherwise None.
      /// </summary>
      private MergeResult Merge(ParapetRebarExtension.ContourPath existing, ParapetRebarExtension.ContourPath added, ParapetRebarExtension.ContourPath result)
      {
        result.Clear();
        ContourWalker first = new ContourWalker();
        ContourWalker second = new ContourWalker();
        first.Reset();
        first.Contour = existing.Outline;
        second.Reset();
        second.Contour = added.Outline;
        if (this.FindIntersections(first, second))
        {
          this.BuildUnion(first, second, result);
          for (int h = 0; h < existing.Holes.Count; h++)
          {
            for (int i = 0; i < added.Holes.Count; i++)
            {
              first.Reset();
              first.Contour = existing.Holes[h];
              second.Reset();
              second.Contour = added.Holes[i];
              if (this.FindIntersections(first, second))
              {
                this.AddHole(first, second, result);
              }
              else
              {
                if (!this.ContainsAll(first.Contour, second.Contour))
                  result.Holes.Add(second.Contour);
                if (this.ContainsAll(second.Contour, first.Contour))
                  existing.Holes[h] = added.Holes[i];
              }
            }
          }
          return MergeResult.Merged;
        }
        if (this.ContainsAll(first.Contour, second.Contour))
        {
          existing.Holes.Add(this.Reverse(second.Contour));
          return MergeResult.Contained;
        }
        if (this.ContainsAll(second.Contour, first.Contour))
        {
          result.Outline = second.Contour;
          result.Holes.Add(this.Reverse(first.Contour));
          return MergeResult.Replaced;
        }
        return MergeResult.None;
      }

      /// <summary>
      /// Records every crossing between an edge of a and an edge of b on both walkers, keyed by
      /// edge index. A hit where the two contours leave a shared vertex in the same direction is
      /// skipped. touchCount counts hits on vertices; when it reaches the point count of a the
      /// contours only touch and false is returned, as with no hits.
      /// </summary>
      private bool FindIntersections(ContourWalker a, ContourWalker b)
      {
        int touchCount = 0;
        XYZ intersection = new XYZ();
        XYZArray first = a.Contour;
        XYZArray second = b.Contour;
        for (int i = 0; i < first.Size; i++)
        {
          int j = i + 1;
          if (j == first.Size)
            j = 0;
          int m = App.Geometry.GeometryMath.PositiveModulo(first.Size, i - 1);
          XYZ previous = first[m];
          XYZ current = first[i];
          XYZ next = first[j];
          XYZ incoming = App.Geometry.GeometryMath.Subtract(current, previous);
          XYZ outgoing = App.Geometry.GeometryMath.Subtract(next, current);
          incoming = App.Geometry.GeometryMath.Normalize(incoming);
          outgoing = App.Geometry.GeometryMath.Normalize(outgoing);
          for (int x = 0; x < second.Size; x++)
          {
            int y = x + 1;
            if (y == second.Size)
              y = 0;
            XYZ segmentStart = second[x];
            XYZ segmentEnd = second[y];
            if (App.Geometry.GeometryMath.IntersectLines(current, next, segmentStart, segmentEnd, true, out intersection))
            {
              int before = App.Geometry.GeometryMath.PositiveModulo(second.Size, x - 1);
              XYZ beforePoint = second[before];
              XYZ segmentIncoming = App.Geometry.GeometryMath.Subtract(segmentStart, beforePoint);
              XYZ segmentOutgoing = App.Geometry.GeometryMath.Subtract(segmentEnd, segmentStart);
              segmentIncoming = App.Geometry.GeometryMath.Normalize(segmentIncoming);
              segmentOutgoing = App.Geometry.GeometryMath.Normalize(segmentOutgoing);
              if (!App.Geometry.GeometryMath.PointsEqual(segmentStart, intersection) || !App.Geometry.GeometryMath.PointsEqual(segmentIncoming, outgoing))
              {
                if (!App.Geometry.GeometryMath.PointsEqual(current, intersection) || !App.Geometry.GeometryMath.PointsEqual(incoming, segmentOutgoing))
                {
                  // The test is (current and segmentStart both at the hit) or (segmentEnd at the
                  // hit), since && binds tighter than ||.
                  if (App.Geometry.GeometryMath.PointsEqual(current, intersection) && App.Geometry.GeometryMath.PointsEqual(segmentStart, intersection) || App.Geometry.GeometryMath.PointsEqual(segmentEnd, intersection))
                    touchCount++;
                  a.AddIntersection(intersection, i);
                  b.AddIntersection(intersection, x);
                }
              }
            }
          }
        }
        if (a.IntersectionCount() == 0 || touchCount >= first.Size)
          return false;
        return true;
      }

      /// <summary>
      /// True when every point of b lies inside a by IsPointInPolygon; an empty b gives true.
      /// </summary>
      private bool ContainsAll(XYZArray a, XYZArray b)
      {
        for (int c = 0; c < b.Size; c++)
        {
          if (!App.Geometry.GeometryMath.IsPointInPolygon(a, b[c]))
            return false;
        }
        return true;
      }

      /// <summary>
      /// Walks the union outline from a vertex of a outside b. When the walk has not used every
      /// recorded crossing, a remaining loop is walked from an inside point, found first against a
      /// and then against b, and stored reversed as a hole.
      /// </summary>
      private void BuildUnion(ContourWalker a, ContourWalker b, ParapetRebarExtension.ContourPath result)
      {
        int index = this.FindOutsidePoint(a.Contour, b.Contour);
        XYZArray outline = this.Walk(a, b, index);
        result.Outline = outline;
        if (!a.AllVisited())
        {
          index = this.FindInsidePoint(outline, a.Contour);
          if (index >= 0)
          {
            outline = this.Walk(a, b, index);
            result.Holes.Add(this.Reverse(outline));
            return;
          }
          index = this.FindInsidePoint(result.Outline, b.Contour);
          if (index >= 0)
          {
            outline = this.Walk(b, a, index);
            result.Holes.Add(this.Reverse(outline));
          }
        }
      }

      /// <summary>
      /// Walks two crossing holes from a vertex of the first outside the second and adds the walk
      /// to result as one hole.
      /// </summary>
      private void AddHole(ContourWalker a, ContourWalker b, ParapetRebarExtension.ContourPath result)
      {
        int index = this.FindOutsidePoint(a.Contour, b.Contour);
        XYZArray outline = this.Walk(a, b, index);
        result.Holes.Add(outline);
      }

      /// <summary>
      /// Follows walker a from startIndex, appending points, and switches to the other contour at
      /// each crossing found on the current edge, continuing there from the crossing. It ends when
      /// a walker returns to its starting point or JumpTo finds no entry; more steps than the two
      /// contours' total point count empty the result.
      /// </summary>
      private XYZArray Walk(ContourWalker a, ContourWalker b, int startIndex)
      {
        bool onSecond = false;
        XYZArray result = new XYZArray();
        a.Begin(startIndex);
        b.Begin(0);
        ContourWalker walker = a;
        int steps = 0;
        // E.g. two four-point contours allow 8 steps, and a ninth clears the result.
        int limit = a.Contour.Size + b.Contour.Size;
        while (walker.MoveNext())
        {
          // A crossing on a corner gives that point twice in a row; it is kept once.
          if (result.Size == 0 || !App.Geometry.GeometryMath.PointsEqual(result[result.Size - 1], walker.Current()))
            result.Append(walker.Current());
          if (walker.TrySwitch())
          {
            XYZ point = walker.Current();
            onSecond = !onSecond;
            walker = onSecond ? b : a;
            if (!walker.JumpTo(point))
              break;
          }
          steps++;
          if (steps > limit)
          {
            result.Clear();
            break;
          }
        }
        return result;
      }

      /// <summary>
      /// Index of the first point of a lying outside b, or -1.
      /// </summary>
      private int FindOutsidePoint(XYZArray a, XYZArray b)
      {
        for (int c = 0; c < a.Size; c++)
        {
          XYZ point = a[c];
          if (!App.Geometry.GeometryMath.IsPointInPolygon(b, point))
            return c;
        }
        return -1;
      }

      /// <summary>
      /// Index of the first point of a lying inside b, or -1.
      /// </summary>
      private int FindInsidePoint(XYZArray a, XYZArray b)
      {
        for (int c = 0; c < a.Size; c++)
        {
          XYZ point = a[c];
          if (App.Geometry.GeometryMath.IsPointInPolygon(b, point))
            return c;
        }
        return -1;
      }

      /// <summary>
      /// Reverses contours that IsPolygonValid rejects, so stored outlines share the orientation it
      /// accepts.
      /// </summary>
      private XYZArray EnsureOrientation(XYZArray a)
      {
        if (!App.Geometry.GeometryMath.IsPolygonValid(a))
          return this.Reverse(a);
        return a;
      }

      /// <summary>
      /// Reverses in place by swapping copies of points from both ends inwards and returns the same
      /// array; e.g. A, B, C, D becomes D, C, B, A, and a middle point stays put.
      /// </summary>
      private XYZArray Reverse(XYZArray a)
      {
        for (int b = a.Size - 1, c = 0; c <= b; b--, c++)
        {
          if (c != b)
          {
            XYZ first = new XYZ(a[c]);
            XYZ last = new XYZ(a[b]);
            a[c] = last;
            a[b] = first;
          }
        }
        return a;
      }

      /// <summary>
      /// Crossings found on one edge of a contour; EdgeIndex is the index of the edge's start
      /// point.
      /// </summary>
      private class IntersectionEntry
      {
        public int EdgeIndex;
        public List<XYZ> Points = new List<XYZ>();

        public IntersectionEntry(XYZ pt, int lineShape)
        {
          this.Points.Add(pt);
          this.EdgeIndex = lineShape;
        }
      }

      /// <summary>
      /// Cursor over one contour and the crossings recorded on its edges. position counts steps
      /// from Begin; switched keeps current at a crossing for the next MoveNext; switchCount counts
      /// crossings used, which AllVisited checks.
      /// </summary>
      private class ContourWalker
      {
        private const double Tolerance = 1E-05;
        public XYZArray Contour;
        private int switchCount;
        private XYZ current;
        private XYZ start;
        private bool switched;
        public List<IntersectionEntry> Intersections = new List<IntersectionEntry>();
        private int position = -1;

        /// <summary>
        /// Reset also drops the contour and crossings, while Begin keeps both for another walk over
        /// the same data.
        /// </summary>
        public void Reset()
        {
          this.Contour = null;
          this.Intersections.Clear();
          this.position = -1;
          this.current = null;
          this.switched = false;
          this.switchCount = 0;
        }

        /// <summary>
        /// position starts one before a, so the first MoveNext lands on point a.
        /// </summary>
        public void Begin(int a)
        {
          this.position = a - 1;
          this.current = null;
          this.start = null;
          this.switched = false;
          this.switchCount = 0;
        }

        /// <summary>
        /// Adds the point to the entry for edge b, creating that entry on first use.
        /// </summary>
        public void AddIntersection(XYZ a, int b)
        {
          int entry = this.FindEntry(b);
          if (entry != -1)
          {
            this.Intersections[entry].Points.Add(a);
            return;
          }
          this.Intersections.Add(new IntersectionEntry(a, b));
        }

        public int IntersectionCount()
        {
          return this.Intersections.Count;
        }

        /// <summary>
        /// Counts distinct crossing points, skipping a point that also appears in a later entry and
        /// one equal to the previous counted point, and compares the count with switchCount; true
        /// means every crossing was used.
        /// </summary>
        public bool AllVisited()
        {
          int count = 0;
          XYZ last = null;
          for (int c = 0; c < this.IntersectionCount(); c++)
          {
            List<XYZ> points = this.Intersections[c].Points;
            for (int e = 0; e < points.Count; e++)
            {
              bool unique = true;
              for (int i = c + 1; i < this.IntersectionCount(); i++)
              {
                if (this.EntryContains(points[e], this.Intersections[i]))
                {
                  unique = false;
                  break;
                }
              }
              if (unique)
              {
                if (last == null || !App.Geometry.GeometryMath.PointsEqual(last, points[e]))
                {
                  last = points[e];
                  count++;
                }
              }
            }
          }
          if (this.switchCount != count)
            return false;
          return true;
        }

        public XYZ Current()
        {
          return this.current;
        }

        /// <summary>
        /// Moves to the next point with wrap-around and returns false on reaching the walk's first
        /// point again. Right after a switch, current stays at the crossing for this step.
        /// </summary>
        public bool MoveNext()
        {
          this.position++;
          int index = App.Geometry.GeometryMath.PositiveModulo(this.Contour.Size, this.position);
          XYZ point = this.Contour[index];
          if (this.start == null || !App.Geometry.GeometryMath.PointsEqual(point, this.start))
          {
            if (!this.switched)
              this.current = point;
            if (this.start == null)
              this.start = point;
            this.switched = false;
            return true;
          }
          return false;
        }

        /// <summary>
        /// Looks for a crossing on the current edge ahead of current in the edge direction, more
        /// than 1e-5 away and nearer than any other such crossing; e.g. crossings 0.3 and 0.1 ahead
        /// pick 0.1. On success current moves there and switchCount rises.
        /// </summary>
        public bool TrySwitch()
        {
          int entry = this.FindEntry(this.position);
          if (entry != -1)
          {
            int next = App.Geometry.GeometryMath.PositiveModulo(this.Contour.Size, this.position + 1);
            XYZ direction = App.Geometry.GeometryMath.Subtract(this.Contour[next], this.current);
            direction = App.Geometry.GeometryMath.Normalize(direction);
            double best = 0.0;
            List<XYZ> points = this.Intersections[entry].Points;
            entry = -1;
            for (int h = 0; h < points.Count; h++)
            {
              XYZ offset = App.Geometry.GeometryMath.Subtract(points[h], this.current);
              double distance = App.Geometry.GeometryMath.Length(offset);
              offset = App.Geometry.GeometryMath.Normalize(offset);
              if (App.Geometry.GeometryMath.PointsEqual(offset, direction))
              {
                if (best < Tolerance)
                  best = distance;
                if (distance <= best && distance > Tolerance)
                {
                  entry = h;
                  best = distance;
                }
              }
            }
            if (entry != -1)
            {
              this.switchCount++;
              this.current = points[entry];
              this.switched = true;
              return true;
            }
          }
          return false;
        }

        /// <summary>
        /// Places the walker at crossing a, matched by point equality. When the edge's end point
        /// differs from a, position becomes the edge start minus one, so the next MoveNext
        /// continues along that edge; when a is the edge end, position is the edge itself. Returns
        /// false when a is not a recorded crossing.
        /// </summary>
        public bool JumpTo(XYZ a)
        {
          int edge = -1;
          for (int c = 0; c < this.Intersections.Count; c++)
          {
            for (int d = 0; d < this.Intersections[c].Points.Count; d++)
            {
              if (App.Geometry.GeometryMath.PointsEqual(this.Intersections[c].Points[d], a))
              {
                int nextIndex = App.Geometry.GeometryMath.PositiveModulo(this.Contour.Size, this.Intersections[c].EdgeIndex + 1);
                XYZ nextPoint = this.Contour[nextIndex];
                if (!App.Geometry.GeometryMath.PointsEqual(nextPoint, a))
                {
                  this.position = this.Intersections[c].EdgeIndex - 1;
                  this.switchCount++;
                  this.current = a;
                  this.switched = true;
                  return true;
                }
                edge = this.Intersections[c].EdgeIndex;
              }
            }
          }
          if (edge != -1)
          {
            this.position = edge;
            this.switchCount++;
            this.current = a;
            this.switched = true;
            return true;
          }
          return false;
        }

        /// <summary>
        /// Wraps a into the contour range before matching it against the edge indices.
        /// </summary>
        private int FindEntry(int a)
        {
          a = App.Geometry.GeometryMath.PositiveModulo(this.Contour.Size, a);
          for (int b = 0; b < this.Intersections.Count; b++)
          {
            if (this.Intersections[b].EdgeIndex == a)
              return b;
          }
          return -1;
        }

        /// <summary>
        /// A null point gives false.
        /// </summary>
        private bool EntryContains(XYZ a, IntersectionEntry b)
        {
          if (a != null)
          {
            for (int c = 0; c < b.Points.Count; c++)
            {
              if (App.Geometry.GeometryMath.PointsEqual(a, b.Points[c]))
                return true;
            }
          }
          return false;
        }
      }

      /// <summary>
      /// Outcomes of Merge: None keeps both apart, Merged absorbs the stored region, Replaced means
      /// the added contour surrounds it, and Contained means the added contour was stored as a
      /// hole.
      /// </summary>
      internal enum MergeResult
      {
        None = 0,
        Merged = 1,
        Replaced = 2,
        Contained = 3,
      }
    }

    /// <summary>
    /// Default bars use the plain service calls; Hosted bars use the calls that also receive
    /// context.Hosts.
    /// </summary>
    public enum HookEnd
    {
      Default = 0,
      Hosted = 1,
    }

    public enum CornerKind
    {
      None = 0,
      Inner = 1,
      Outer = 2,
    }

    public enum BarPlacement
    {
      None = 0,
      Start = 1,
      Middle = 2,
      End = 3,
    }

    /// <summary>
    /// Left when most section points lie at or left of the middle X; Right mirrors the layout.
    /// </summary>
    public enum SideOrientation
    {
      Left = 0,
      Right = 1,
    }
  }
}
