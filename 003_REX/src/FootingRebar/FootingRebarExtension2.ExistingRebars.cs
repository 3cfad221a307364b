/*
 * Tracks which rebars belong to the selected footings and sorts them into three lists.
 * rebarsToDelete holds rebars that OnRun or OnClear remove, additionalRebars holds rebars on
 * footings whose parameter state is Missing or Other, and existingRebars holds rebars for the
 * rebar page. A rebar is matched to a footing by comparing host and footing id values, so
 * footingData must already hold the footings before these methods run. The same part loads
 * selected footings, builds the geometry summary for the dialog, and fills the bar size, hook
 * angle and cover option lists from the document's types.
 */
using System;
using System.Collections.ObjectModel;
using Autodesk.REX.Common;
using REX.Common;
using static REX.Common.REXParameter;
using REX.DReinfFootingCont;
using FootingReinforcement;
using Resources = REX.DReinfFootingCont.Resources;

namespace FootingRebar
{
    internal partial class FootingRebarExtension2
    {
        protected void ClearRebarLists()
        {
            rebarsToDelete.Clear();
            additionalRebars.Clear();
        }

        /// <summary>
        /// ClassifyRebars always returns true, so the replacement question is always considered
        /// after classifying.
        /// </summary>
        protected void ApplyParameterStates(ParameterState[] pList)
        {
            ExtensionHost ThisExtensionCas = (ExtensionHost)ThisExtension;
            if (ClassifyRebars(pList, ThisExtensionCas))
                ConfirmRebarReplacement(pList);
        }

        /// <summary>
        /// Walks backwards, so removing an entry does not shift the entries still to be visited. A
        /// rebar stays only when it is null or its parameter state is Missing. Rebars also marked
        /// for deletion are then removed.
        /// </summary>
        protected void FilterHostedRebars()
        {
            int count = existingRebars.Count - 1;
            for (int i = count; i >= 0; i--)
            {
                Autodesk.Revit.Element element = existingRebars[i];

                if (element != null && ThisExtension.Revit.Parameters.State(element) != ParameterState.Missing)
                    existingRebars.Remove(existingRebars[i]);
            }
            RemoveDuplicateRebars();
        }

        /// <summary>
        /// For each rebar marked for deletion, removes the first existing rebar with the same id
        /// value and moves on to the next marked one.
        /// </summary>
        protected void RemoveDuplicateRebars()
        {
            if (rebarsToDelete.Count != 0)
            {
                for (int i = 0; i < rebarsToDelete.Count; i++)
                {
                    for (int j = 0; j < existingRebars.Count; j++)
                    {
                        if (rebarsToDelete[i].Id.Value == existingRebars[j].Id.Value)
                        {
                            existingRebars.Remove(existingRebars[j]);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the rebar once if its host is any loaded footing and returns true; returns false
        /// otherwise.
        /// </summary>
        protected bool TryAddHostedRebar(Autodesk.Revit.Elements.Rebar a)
        {
            for (int i = 0; i < footingData.FootingCount(); i++)
            {
                if (a.Host.Id.Value == footingData.GetFooting(i).Id.Value)
                {
                    existingRebars.Add(a);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The options' length list holds rebar element id values, as written by SaveRebarsToHost.
        /// Each id still naming a rebar whose host is a loaded footing is marked for deletion. Ids
        /// of deleted or non-rebar elements are skipped.
        /// </summary>
        protected void CollectRebarsFromSelection()
        {
            ExtensionHost ThisExtensionCas = (ExtensionHost)ThisExtension;
            FootingReinforcementData.OptionCollections rebars = ThisExtensionCas.GetData().Options;

            if (rebars != null)
            {
                for (int i = 0; i < rebars.LengthCount(); i++)
                {
                    Autodesk.Revit.ElementId elid = new Autodesk.Revit.ElementId();
                    // A fresh ElementId is filled with the stored value for each lookup.
                    elid.Value = rebars.GetLength(i);
                    Autodesk.Revit.Elements.Rebar rebarscas = commandData.Application.ActiveDocument
                        .get_Element(ref elid) as Autodesk.Revit.Elements.Rebar;
                    if (rebarscas != null)
                    {
                        for (int j = 0; j < footingData.FootingCount(); j++)
                        {
                            if (rebarscas.Host.Id.Value == footingData.GetFooting(j).Id.Value)
                            {
                                rebarsToDelete.Add(rebarscas);
                                break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// True when the rebar's host id equals the id of any loaded footing.
        /// </summary>
        protected bool IsHostedByFooting(Autodesk.Revit.Elements.Rebar a)
        {
            for (int i = 0; i < footingData.FootingCount(); i++)
            {
                if (a.Host.Id.Value == footingData.GetFooting(i).Id.Value)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Only the first footing that hosts the rebar is considered. If that footing's state is
        /// Missing or Other, the rebar goes to additionalRebars; any other state marks it for
        /// deletion. A rebar hosted by no loaded footing is ignored.
        /// </summary>
        protected void SortRebarByState(Autodesk.Revit.Elements.Rebar a, ParameterState[] pList)
        {
            for (int i = 0; i < footingData.FootingCount(); i++)
            {
                if (a.Host.Id.Value == footingData.GetFooting(i).Id.Value)
                {
                    if (pList[i] == ParameterState.Missing || pList[i] == ParameterState.Other)
                    {
                        additionalRebars.Add(a);
                        break;
                    }
                    else
                    {
                        rebarsToDelete.Add(a);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Marks for deletion every rebar whose id is stored in these options and whose host is
        /// aElem. It differs from AddRebarsOfElement only in taking the options directly instead of
        /// from the host's data.
        /// </summary>
        protected void AddRebarsHostedBy(FootingReinforcementData aSet, Autodesk.Revit.Element aElem)
        {
            FootingReinforcementData.OptionCollections rebars = aSet.Options;

            for (int i = 0; i < rebars.LengthCount(); i++)
            {
                Autodesk.Revit.ElementId elid = new Autodesk.Revit.ElementId();
                elid.Value = rebars.GetLength(i);
                Autodesk.Revit.Elements.Rebar rebar = commandData.Application.ActiveDocument
                    .get_Element(ref elid) as Autodesk.Revit.Elements.Rebar;
                if (rebar != null)
                {
                    // Delete all rebars
                    if (rebar.Host.Id.Value == aElem.Id.Value)
                        rebarsToDelete.Add(rebar);
                }
            }
        }

        /// <summary>
        /// Reads the options from the extension's current data, which OnClear refreshes with
        /// LoadFromHost before calling the sibling method.
        /// </summary>
        protected void AddRebarsOfElement(Autodesk.Revit.Element aElem, ExtensionHost aSet)
        {
            FootingReinforcementData.OptionCollections rebars = aSet.GetData().Options;

            for (int i = 0; i < rebars.LengthCount(); i++)
            {
                Autodesk.Revit.ElementId elid = new Autodesk.Revit.ElementId();
                elid.Value = rebars.GetLength(i);
                Autodesk.Revit.Elements.Rebar rebar = commandData.Application.ActiveDocument
                    .get_Element(ref elid) as Autodesk.Revit.Elements.Rebar;
                if (rebar != null)
                {
                    // Delete all rebars
                    if (rebar.Host.Id.Value == aElem.Id.Value)
                        rebarsToDelete.Add(rebar);
                }
            }
        }

        /// <summary>
        /// Adds the instance unless a family instance with the same id is already listed. Elements
        /// of other kinds in the list are not compared.
        /// </summary>
        protected void AddFamilyInstanceOnce(System.Collections.Generic.List<Autodesk.Revit.Element> aS, Autodesk.Revit.Elements.FamilyInstance aI)
        {
            foreach (Autodesk.Revit.Element elem in aS)
            {
                Autodesk.Revit.Elements.FamilyInstance Familyelem = elem as Autodesk.Revit.Elements.FamilyInstance;
                if (Familyelem != null)
                {
                    if (Familyelem.Id.Value == aI.Id.Value)
                        return;
                }
            }

            aS.Add(aI);
        }


        /// <summary>
        /// Adds the footing unless any listed element, of any kind, has the same id.
        /// </summary>
        protected void AddFootingOnce(System.Collections.Generic.List<Autodesk.Revit.Element> aS, Autodesk.Revit.Elements.ContFooting aC)
        {
            foreach (Autodesk.Revit.Element elem in aS)
            {
                if (elem.Id.Value == aC.Id.Value)
                    return;
            }

            aS.Add(aC);
        }

        /// <summary>
        /// Returns true for any element that is not a family instance. For family instances it
        /// returns true only when the material is concrete, generic or precast concrete.
        /// LoadFootings adds exactly the elements for which this returns true.
        /// </summary>
        protected bool IsUnsupportedFooting(Autodesk.Revit.Element aElem)
        {
            Autodesk.Revit.Elements.FamilyInstance tBase = aElem as Autodesk.Revit.Elements.FamilyInstance;

            if (tBase != null)
            {
                if ((tBase.Material).Equals(Autodesk.Revit.Structural.Enums.Material.Concrete)
                    || (tBase.Material).Equals(Autodesk.Revit.Structural.Enums.Material.GenericType)
                    || (tBase.Material).Equals(Autodesk.Revit.Structural.Enums.Material.PreCastConcrete))
                    return true;
                else
                    return false;
            }
            else
                return true;
        }


        /// <summary>
        /// Succeeds only when at least one selected element is accepted, its geometry loads and the
        /// bar types load. The &amp;&amp; stops bar types from loading when geometry loading fails.
        /// Errors from both loaders are passed on even when loading fails. An empty list or no
        /// accepted element shows an error and gives false.
        /// </summary>
        protected bool LoadFootings(System.Collections.Generic.List<Autodesk.Revit.Element> aSelection)
        {

            bool result = false;
            if (aSelection.Count != 0)
            {
                for (int i = 0; i < aSelection.Count; i++)
                {
                    if (IsUnsupportedFooting(aSelection[i]))
                        footingData.AddFooting(aSelection[i]);
                }

                if (footingData.FootingCount() != 0)
                {
                    result = (footingData.LoadGeometry(true, SectionLoadMode.Full) && rebarCalculator.LoadBarTypes());
                    ((ExtensionHost)ThisExtension).AddMessages(footingData.GetErrors());
                    ((ExtensionHost)ThisExtension).AddMessages(rebarCalculator.GetErrors());
                }
                else
                    ((ExtensionHost)ThisExtension).ShowMessage(Resources.Strings.Texts.ErrorElement(), REXErrorLevel.ERROR_WARNING);
            }
            else
                ((ExtensionHost)ThisExtension).ShowMessage(Resources.Strings.Texts.ErrorSelectType(), REXErrorLevel.ERROR_WARNING);

            return result;
        }

        /// <summary>
        /// Summarises the footing for the dialog. It records curve and section types, the radius
        /// for arcs, and the wall height and head height from the width section. It takes base, top
        /// and wall dimensions, and the offsets between the contours of the base, top and dependent
        /// wall. Sections that are missing leave their fields at their default values.
        /// </summary>
        protected DataGeometry BuildDataGeometry()
        {
            double ang = 0.0;

            DataGeometry geometry = new DataGeometry();

            REX.Common.Revit.Geometry.REXElement sectFoot = footingData.GetFootingElement();
            ElementSectionInfo footing = footingData.GetFootingGeometry();

            // Contour widths of footing
            REX.Common.Revit.Geometry.ParamSection paramWidth = sectFoot.sectionWidth;
            // section base 
            REX.Common.Revit.Geometry.ParamSection paramBase = sectFoot.sectionBase;
            REX.Common.Revit.Geometry.ParamSection paramTop = sectFoot.sectionTop;
            //Contour widths of dependece under footing
            REX.Common.Revit.Geometry.ParamSection paramDependence = footing.GetDependenceSection(1, REX.Common.Revit.Geometry.REXSectionTypeCut.BASE);

            if (sectFoot.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
                geometry.SectRad = ((REX.Common.Revit.Geometry.REXElementArc)sectFoot).radius;
            
            geometry.SectCurveType = (int)sectFoot.typeCurveObj;
            geometry.SectTypeFooting = (int)OnTypeFooting;

            if (paramWidth != null)
            {
                geometry.ContourWidthSect = paramWidth.dblContour;
                geometry.SectType = (int)paramWidth.type;

                // define wall height
                double h = paramWidth.Dimens.tf;
                if (paramWidth.type != (REX.Common.Geometry.REXSectionType)2 && h == 0.0)
                    h = paramWidth.Dimens.h - paramWidth.Dimens.tf2;
                if (h == 0.0)
                    h = paramWidth.Dimens.h;

                // add head height
                double hadd = paramWidth.Dimens.h - h;
                if (hadd == 0)
                    hadd = paramWidth.Dimens.hadd;

                geometry.SectH = h;
                geometry.SectHadd = hadd;
            }

            if (paramBase != null)
            {
                // The base section's h is stored as the bottom width and its b as the bottom
                // length.
                geometry.SectBBottom = paramBase.Dimens.h;
                geometry.SectLBottom = paramBase.Dimens.b;
                // The base angle is used below to turn every contour back before taking bounding
                // boxes, so all offsets are measured along the footing's own axes.
                ang = paramBase.angle;
            }

            if (paramTop != null)
            {
                geometry.SectBTop = paramTop.Dimens.h;
                geometry.SectLTop = paramTop.Dimens.b;
            }

            if (paramDependence != null)
            {
                geometry.SectTypeWall = (int)paramDependence.type;
                geometry.SectLWall = paramDependence.Dimens.b;
                geometry.SectBWall = paramDependence.Dimens.h;
            }

            #region Calculate points of buildup

            Autodesk.Revit.Geometry.XYZArray baseCoord = null;
            Autodesk.Revit.Geometry.XYZArray topCoord = null;
            Autodesk.Revit.Geometry.XYZArray wallCoord = null;

            if (paramBase != null) baseCoord = paramBase.rvtContourFaceCoord;
            if (paramTop != null) topCoord = paramTop.rvtContourFaceCoord;
            if (paramDependence != null) wallCoord = paramDependence.rvtContourFaceCoord;

            double[] BotCoord = null;
            double[] TopCoord = null;
            double[] EdgCoord = null;

            if (baseCoord != null && baseCoord.Size != 0)
            {
                baseCoord = App.Geometry.GeometryMath.RotateZPointsReverse(baseCoord, ang);
                BotCoord = App.Geometry.GeometryMath.BoundingBox(App.Geometry.GeometryMath.ToDoubleArray(baseCoord));
            }

            if (topCoord != null && topCoord.Size != 0)
            {
                topCoord = App.Geometry.GeometryMath.RotateZPointsReverse(topCoord, ang);
                TopCoord = App.Geometry.GeometryMath.BoundingBox(App.Geometry.GeometryMath.ToDoubleArray(topCoord));
            }

            if (wallCoord != null && wallCoord.Size != 0)
            {
                wallCoord = App.Geometry.GeometryMath.RotateZPointsReverse(wallCoord, ang);
                EdgCoord = App.Geometry.GeometryMath.BoundingBox(App.Geometry.GeometryMath.ToDoubleArray(wallCoord));
            }

            // The Xt and Yt offsets compare the first two bounding-box entries of the wall with
            // those of the base. Without a wall, they compare the top contour with the base.
            if (baseCoord != null && wallCoord != null && baseCoord.Size != 0 && wallCoord.Size != 0)
            {
                geometry.SectXt = EdgCoord[0] - BotCoord[0];
                geometry.SectYt = EdgCoord[1] - BotCoord[1];
            }
            else if (baseCoord != null && topCoord != null && baseCoord.Size != 0 && topCoord.Size != 0)
            {
                geometry.SectXt = TopCoord[0] - BotCoord[0];
                geometry.SectYt = TopCoord[1] - BotCoord[1];
            }

            if (topCoord != null && wallCoord != null && topCoord.Size != 0 && wallCoord.Size != 0)
            {
                // The Xc and Yc offsets compare entries 3 and 4 of the top bounding box with those
                // of the wall, and are set only when both contours exist.
                geometry.SectXc = TopCoord[3] - EdgCoord[3];
                geometry.SectYc = TopCoord[4] - EdgCoord[4];
            }
            #endregion            

            return geometry;
        }

        /// <summary>
        /// Rebuilds the option lists from the document's types. Every bar type becomes a bar size
        /// entry; a missing or unnamed steel gets a placeholder name, which FindOrAddBar later
        /// replaces with the bar's own steel. The hook list starts with an empty entry, followed by
        /// one entry per hook type. Every cover type becomes a spacing entry in base length units.
        /// The cover entry named like the footing's cover becomes the bottom part's AlternateItem,
        /// and the one named like the dependent element's cover becomes its SelectedLayoutSpacing.
        /// </summary>
        protected void FillOptionCollections()
        {
            ExtensionHost ThisExtensionCas = (ExtensionHost)ThisExtension;
            ReadOnlyCollection<Autodesk.Revit.Symbols.RebarBarType> barType = rebarCalculator.GetBarTypes();
            ReadOnlyCollection<Autodesk.Revit.Symbols.RebarHookType> hookType = rebarCalculator.GetHookTypes();
            ReadOnlyCollection<Autodesk.Revit.Symbols.RebarCoverType> cover = footingData.GetCoverTypes();

            ThisExtensionCas.GetData().Options.ClearBarSizes();
            ThisExtensionCas.GetData().Options.ClearAngles();
            ThisExtensionCas.GetData().Options.ClearSpacings();

            for (int i = 0; i < barType.Count; i++)
            {
                SteelMaterial steel = rebarCalculator.GetSteel(barType[i]);
                if (steel == null || steel.GetName() == "")
                {
                    steel = new SteelMaterial();
                    steel.SetName(Resources.Strings.Texts.FormTypeMaterialNull());
                }
                BarSpacingItem spacingItem = new BarSpacingItem(rebarCalculator.GetBendDiameter(barType[i]),
                    rebarCalculator.GetBendDiameter(barType[i]), rebarCalculator.GetBendDiameter(barType[i]), steel);

                BarDiameterItem barItem = new BarDiameterItem((barType[i]).Name, rebarCalculator.GetBarDiameter(barType[i]), spacingItem);
                ThisExtensionCas.GetData().Options.AddBarSize(barItem);
            }

            // The first entry has angle 0 and factor 0, so hook type k sits at position k + 1 in
            // the angle list.
            Angle pAcs = new Angle(Resources.Strings.Texts.ComboNull(), 0, 0.0);
            ThisExtensionCas.GetData().Options.AddAngle(pAcs);

            for (int i = 1; i <= hookType.Count; i++)
            {
                pAcs = new Angle((hookType[i - 1]).Name, rebarCalculator.GetHookAngle(hookType[i - 1]), rebarCalculator.GetHookLengthFactor(hookType[i - 1]));
                ThisExtensionCas.GetData().Options.AddAngle(pAcs);
            }

            string coverLS = footingData.GetCoverName(footingData.GetFootingElement());
            for (int i = 0; i < cover.Count; i++)
            {
                DowelCustomValue pprm = new DowelCustomValue((cover[i]).Name, UnitConverter.ToBaseLength(ThisContext, (cover[i]).CoverDistance));
                ThisExtensionCas.GetData().Options.AddSpacing(pprm);
                // If several cover types share the footing's cover name, the last one wins.
                if (pprm.GetName() == coverLS)
                    ThisExtensionCas.GetData().BottomRebarPart.AlternateItem = pprm;
            }

            REX.Common.Revit.Geometry.REXElement dependence = footingData.GetFootingGeometry().GetDependence(1);
            if (dependence != null)
            {
                coverLS = footingData.GetCoverName(dependence);
                for (int i = 0; i < cover.Count; i++)
                {
                    DowelCustomValue temp = new DowelCustomValue((cover[i]).Name, UnitConverter.ToBaseLength(ThisContext, (cover[i]).CoverDistance));
                    if (temp.GetName() == coverLS)
                        ThisExtensionCas.GetData().LongitudinalRebarPart.SelectedLayoutSpacing = temp;
                }
            }
        }
    }
}
