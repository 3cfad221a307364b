using System;
using System.Collections.Generic;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Element = Autodesk.Revit.Element;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using FootingSpreadReinforcement;
using REX.Common;
using REX.DReinfFootingSpread;
using REX.DReinfFootingSpread.Resources.Strings;
using SpreadFootingRebar;
using ParameterState = REX.Common.REXParameter.ParameterState;
using StructuralMaterial = Autodesk.Revit.Structural.Enums.Material;

namespace FootingReinforcement
{
    /// <summary>
    /// The CAD host handler: reads the selected spread footings and their columns, fills the
    /// bar catalogue from the document, makes the bottom and top bars, dowels and stirrups in
    /// the pier as host rebars in each footing, and stores the settings on the footing. The ids
    /// of the bars it makes are kept with those settings (the catalogue's spacing indices), so a
    /// later run or a clear finds and deletes them.
    /// </summary>
    internal class FootingReinforcementCommand : Core.ExtensionBase
    {
        protected Document Document;

        protected FootingModel FootingModel;

        protected FootingRebarBuilder ReinforcementBuilder;

        protected HostBarCatalog BarCatalog;

        /// <summary>
        /// Whether the run shows the progress bar.
        /// </summary>
        protected bool ShowProgress;

        /// <summary>
        /// Rebar sets made in one footing; set before the bars are made.
        /// </summary>
        protected int TotalBarCount;

        private ExternalCommandData commandData;

        /// <summary>
        /// Settings the analysis program's design link hands in the context.
        /// </summary>
        private REX.Common.Robot.RobotReinfSettings robotSettings;

        /// <summary>
        /// Bars of an earlier run of this extension on the selected footings: deleted before new
        /// bars are made.
        /// </summary>
        private List<Rebar> rebarsToDelete = new List<Rebar>();

        /// <summary>
        /// Bars on the selected footings that this extension did not make; listed on the
        /// arbitrary page and left in place.
        /// </summary>
        private List<Rebar> existingRebars = new List<Rebar>();

        public FootingReinforcementCommand(REXExtension Extension)
            : base(Extension)
        {
            commandData = Extension.Revit.CommandData();
            Document = commandData.Application.ActiveDocument;
            FootingModel = new FootingModel(Document);
            ReinforcementBuilder = new FootingRebarBuilder(Extension, Document);
            BarCatalog = new HostBarCatalog(Data());
            ShowProgress = true;
        }

        private FootingSpreadExtension Extension()
        {
            return (FootingSpreadExtension)ThisExtension;
        }

        private SpreadFootingData Data()
        {
            return ((FootingSpreadExtension)ThisExtension).ExtensionData();
        }

        /// <summary>
        /// Takes the footings of the selection, or those the design link names when it says not
        /// to use the selection, and loads the data stored on them. The link is told whether a
        /// footing holds this module's reinforcement and which bar diameters the module has.
        /// </summary>
        public override void OnCreate()
        {
            FootingSpreadExtension extension = Extension();
            REXContext context = ThisApplication.Context2;
            robotSettings = new REX.Common.Robot.RobotReinfSettings();
            if (IsLinkedToAnalysis())
            {
                robotSettings.Read(ref context);
            }
            List<FamilyInstance> selected = new List<FamilyInstance>();
            foreach (Element element in RunElements())
            {
                FamilyInstance instance = element as FamilyInstance;
                if (instance != null)
                {
                    selected.Add(instance);
                }
            }
            if (!ProcessFootingInstances(selected))
            {
                extension.ShowValidationErrors(FootingModel.GetRecords());
                extension.SetCreateFail(Texts.GetErrorSelect());
                return;
            }
            ParameterState[] states = new ParameterState[FootingModel.GetElementCount()];
            robotSettings.IsReinfObject = false;
            for (int i = 0; i < FootingModel.GetElementCount(); i++)
            {
                Element footing = FootingModel.GetElement(i);
                states[i] = extension.Revit.Parameters.State(footing);
                List<Element> hosts = new List<Element>();
                List<string> ids = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(footing, ref hosts);
                if (ids.Contains(ThisApplication.Context2.Extension.Name))
                {
                    robotSettings.IsReinfObject = true;
                    if (extension.Revit.Parameters.LoadFromHost(footing))
                    {
                        CollectRebarsForHost(footing, extension);
                    }
                    else if (extension.ExtensionData().Status == REXExtensionData.OperationStatus.OperationStatusNewExtension)
                    {
                        if (extension.ConfirmNewerExtensionData())
                        {
                            extension.SetCreateFail();
                            return;
                        }
                    }
                    else if (extension.ExtensionData().Status == REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry)
                    {
                        extension.ReportError(Texts.GetErrorCheckGeom(), REXErrorLevel.Warning);
                    }
                    else if (extension.ExtensionData().Status == REXExtensionData.OperationStatus.OperationStatusDiffrentParams)
                    {
                        extension.ReportError(Texts.GetErrorCheckReinf(), REXErrorLevel.Warning);
                    }
                }
            }
            ApplyParameterStates(states);
            if (IsLinkedToAnalysis())
            {
                robotSettings.REXdiams.Clear();
                foreach (RebarBarType type in Document.RebarBarTypes)
                {
                    robotSettings.REXdiams.Add(type.BarDiameter * FootingModel.FeetToMeters);
                }
                robotSettings.Write(ref context);
            }
        }

        public override void OnSetDialogs()
        {
            SpreadFootingData data = Data();
            LoadBarTypesAndCovers();
            if (FootingModel.GetElementCount() > 0)
            {
                data.FootingGeometry = BuildDataGeometry();
            }
            data.GeometryLinkParams.Update();
            data.TopParams.Update();
            data.BottomParams.Update();
            data.SpreadParams.Update();
            data.StirrupParams.Update();
        }

        /// <summary>
        /// A loaded data file keeps the geometry of the selected footing.
        /// </summary>
        public override bool OnDataLoaded(bool isFirstLoad)
        {
            OnSetDialogs();
            return true;
        }

        public override void OnDataBack()
        {
            if (FootingModel.GetElementCount() > 0)
            {
                Data().FootingGeometry = BuildDataGeometry();
            }
        }

        /// <summary>
        /// Makes the bars in every selected footing and stores the settings, with the ids of the
        /// new bars, on each footing.
        /// </summary>
        public override void OnRun()
        {
            FootingSpreadExtension extension = Extension();
            SpreadFootingData data = Data();
            DeleteMarkedRebars();
            TotalBarCount = CountBarSets(data);
            IREXProgress progress = extension.System.SystemBase.Tools.Prograss;
            if (ShowProgress)
            {
                progress.Header = Texts.GetProgressHeader();
                progress.Text = Texts.GetProgressGenerated();
                progress.Show(FootingModel.GetElementCount());
            }
            for (int i = 0; i < FootingModel.GetElementCount(); i++)
            {
                List<Rebar> made = CreateRebars(i, data);
                data.BarCatalog.ClearSpacingIndices();
                foreach (Rebar rebar in made)
                {
                    data.BarCatalog.AddSpacingIndex(rebar.Id.Value);
                }
                data.Ident.RevitID = FootingModel.GetElement(i).Id.Value;
                extension.Revit.Parameters.SaveToHost(FootingModel.GetElement(i));
            }
            if (ShowProgress)
            {
                progress.Hide();
            }
            List<ExtensionRecord> records = ReinforcementBuilder.GetRecords();
            if (records.Count > 0)
            {
                extension.ShowValidationErrors(records);
            }
            ThisApplication.Context2.Extension.Result = REXResultType.REX_RT_DOCUMENT_CHANGED;
        }

        /// <summary>
        /// Deletes the bars this extension made in the selected footings and removes the stored
        /// settings; true when anything was deleted.
        /// </summary>
        public override bool OnClear()
        {
            FootingSpreadExtension extension = Extension();
            if (FootingModel.GetElementCount() == 0)
            {
                List<FamilyInstance> selected = new List<FamilyInstance>();
                foreach (Element element in commandData.Application.ActiveDocument.Selection.Elements)
                {
                    FamilyInstance instance = element as FamilyInstance;
                    if (instance != null)
                    {
                        selected.Add(instance);
                    }
                }
                ProcessFootingInstances(selected);
            }
            for (int i = 0; i < FootingModel.GetElementCount(); i++)
            {
                Element footing = FootingModel.GetElement(i);
                List<Element> hosts = new List<Element>();
                List<string> ids = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(footing, ref hosts);
                if (ids.Contains(ThisApplication.Context2.Extension.Name))
                {
                    extension.ExtensionData().LoadCount = 0;
                    if (extension.Revit.Parameters.LoadFromHost(footing))
                    {
                        CollectRebarsForHost(footing, extension);
                    }
                    extension.Revit.Parameters.RemoveFromHost(footing);
                }
            }
            int count = rebarsToDelete.Count;
            DeleteMarkedRebars();
            return count > 0;
        }

        public void ReleaseBuilder()
        {
            ReinforcementBuilder.Reset();
            ClearRebarLists();
        }

        /// <summary>
        /// Takes the footings of the list into the model; true when at least one footing is there
        /// and all of them are valid.
        /// </summary>
        protected bool ProcessFootingInstances(List<FamilyInstance> instances)
        {
            FootingModel.Clear();
            foreach (FamilyInstance instance in instances)
            {
                if (HasSpecialMaterial(instance))
                {
                    FootingModel.AddElement(instance);
                }
            }
            return FootingModel.GetElementCount() > 0 && FootingModel.Validate(true, ValidationMode.Footing);
        }

        /// <summary>
        /// Only concrete (cast in place or precast) and generic footings take these bars.
        /// </summary>
        protected bool HasSpecialMaterial(FamilyInstance instance)
        {
            StructuralMaterial material = instance.Material;
            return material == StructuralMaterial.Concrete || material == StructuralMaterial.PrecastConcrete || material == StructuralMaterial.GenericType;
        }

        /// <summary>
        /// The geometry of the first footing of the model.
        /// </summary>
        protected DataGeometry BuildDataGeometry()
        {
            return FootingModel.ReadGeometry(0);
        }

        /// <summary>
        /// Marks for deletion the bars whose ids the settings just loaded from the footing hold,
        /// when they stand in that footing.
        /// </summary>
        protected void CollectRebarsForHost(Element footing, FootingSpreadExtension extension)
        {
            SpreadFootingData.RebarCatalog catalog = extension.ExtensionData().BarCatalog;
            List<int> ids = new List<int>();
            for (int i = 0; i < catalog.SpacingIndexCount(); i++)
            {
                ids.Add(catalog.GetSpacingIndex(i));
            }
            ElementIterator iterator = Document.get_Elements(typeof(Rebar));
            iterator.Reset();
            while (iterator.MoveNext())
            {
                Rebar rebar = iterator.Current as Rebar;
                if (rebar != null && ids.Contains(rebar.Id.Value) && rebar.Host != null && rebar.Host.Id.Value == footing.Id.Value && !rebarsToDelete.Contains(rebar))
                {
                    rebarsToDelete.Add(rebar);
                }
            }
            catalog.ClearSpacingIndices();
        }

        /// <summary>
        /// Bars on the selected footings that are not marked for deletion are someone else's:
        /// they are listed for the arbitrary page. A footing whose state is Missing or Other
        /// holds no bars of this extension.
        /// </summary>
        protected void ApplyParameterStates(ParameterState[] states)
        {
            SpreadFootingData data = Data();
            existingRebars.Clear();
            data.BarRecords.Records.Clear();
            ElementIterator iterator = Document.get_Elements(typeof(Rebar));
            iterator.Reset();
            while (iterator.MoveNext())
            {
                Rebar rebar = iterator.Current as Rebar;
                if (rebar == null || rebar.Host == null || rebarsToDelete.Contains(rebar))
                {
                    continue;
                }
                for (int i = 0; i < FootingModel.GetElementCount(); i++)
                {
                    if (rebar.Host.Id.Value == FootingModel.GetElement(i).Id.Value)
                    {
                        existingRebars.Add(rebar);
                        SpreadFootingData.BarRecord record = new SpreadFootingData.BarRecord();
                        record.ItemName = rebar.Name;
                        record.ItemCaption = rebar.BarType == null ? "" : rebar.BarType.Name;
                        record.ItemDiameter = rebar.BarType == null ? 0.0 : rebar.BarType.BarDiameter * FootingModel.FeetToMeters;
                        Autodesk.Revit.Parameter quantity = rebar.get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS);
                        record.ItemCount = quantity == null ? 1 : Math.Max(quantity.AsInteger(), 1);
                        record.ItemNote = states[i].ToString();
                        data.BarRecords.Records.Add(record);
                        break;
                    }
                }
            }
        }

        private bool IsLinkedToAnalysis()
        {
            return ThisExtension.ExtensionContext.Control.RunContext == "Robot";
        }

        /// <summary>
        /// The document's selection, or the elements whose ids the design link gives when it
        /// says not to use the selection.
        /// </summary>
        private List<Element> RunElements()
        {
            if (robotSettings.DontUseSelecton)
            {
                return robotSettings.ElementIDs.ConvertAll(id => { ElementId elementId = new ElementId(id); return Document.get_Element(ref elementId); });
            }
            List<Element> elements = new List<Element>();
            foreach (Element element in Document.Selection.Elements)
            {
                elements.Add(element);
            }
            return elements;
        }

        /// <summary>
        /// Bars of the analysis program's settings: the same document types, with the names the
        /// data already holds kept.
        /// </summary>
        protected void LoadRobotSettingsLists()
        {
            BarCatalog.Fill(Document);
        }

        protected void LoadBarTypesAndCovers()
        {
            BarCatalog.Fill(Document);
        }

        protected void ClearRebarLists()
        {
            rebarsToDelete.Clear();
            existingRebars.Clear();
        }

        private void DeleteMarkedRebars()
        {
            foreach (Rebar rebar in rebarsToDelete)
            {
                Document.Delete(rebar);
            }
            rebarsToDelete.Clear();
        }

        /// <summary>
        /// Two bottom layers always; two top layers, the dowels and the stirrups when switched on.
        /// </summary>
        private static int CountBarSets(SpreadFootingData data)
        {
            int count = 2;
            if (data.BottomParams.UseSlope)
            {
                count += 2;
            }
            if (data.SpreadParams.IsFullLength && data.FootingGeometry.typeColumn != TypeColumn.NULL)
            {
                count++;
            }
            if (data.StirrupParams.IsClosed && data.FootingGeometry.typeColumn != TypeColumn.NULL)
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// The bars of footing index, in metres in the footing's own axes (x along its length,
        /// y along its width, z up from its bottom), handed to the host in feet.
        /// </summary>
        private List<Rebar> CreateRebars(int index, SpreadFootingData data)
        {
            List<Rebar> made = new List<Rebar>();
            FamilyInstance footing = FootingModel.GetFooting(index);
            DataGeometry geometry = FootingModel.ReadGeometry(index);
            LocationPoint place = footing.Location as LocationPoint;
            FootingFrame frame = new FootingFrame(place, geometry.Hadd > 0.0 ? geometry.Hadd : geometry.H);
            double L = geometry.L_Bottom;
            double B = geometry.B_Bottom;
            double slab = geometry.Hadd > 0.0 ? geometry.Hadd : geometry.H;
            SpreadFootingData.TopRebarParams bottom = data.TopParams;
            double bottomLevel = bottom.LengthAlong;
            double[] levels = MakeLayers(footing, frame, L, B, bottomLevel, 1.0, bottom.BarEntry, bottom.HookEntry, bottom.SecondBarEntry, bottom.SecondHookEntry, bottom.EdgeAlong, bottom.EdgeAcross, bottom.CoverAlong, bottom.CoverAcross, made);
            double bottomTop = levels[1];
            if (data.BottomParams.UseSlope)
            {
                SpreadFootingData.BottomRebarParams top = data.BottomParams;
                MakeLayers(footing, frame, L, B, slab - top.LengthAlong, -1.0, top.BarEntry, top.HookEntry, top.SecondBarEntry, top.SecondHookEntry, top.EdgeAlong, top.EdgeAcross, top.CoverAlong, top.CoverAcross, made);
            }
            if (geometry.typeColumn != TypeColumn.NULL)
            {
                double[] column = ColumnOutline(geometry);
                if (data.SpreadParams.IsFullLength)
                {
                    MakeDowels(footing, frame, geometry, column, bottomTop, slab, data.SpreadParams, made);
                }
                if (data.StirrupParams.IsClosed)
                {
                    MakeStirrups(footing, frame, geometry, column, bottomTop, geometry.H, data.StirrupParams, made);
                }
            }
            return made;
        }

        /// <summary>
        /// Two crossing layers at level (the centre line of the outer layer lies half its diameter
        /// in from level on the side sign points to): bars along the length laid out across the
        /// width, then bars along the width laid out along the length. Returns the levels of the
        /// two layers' far faces.
        /// </summary>
        private double[] MakeLayers(FamilyInstance footing, FootingFrame frame, double L, double B, double level, double sign, RebarShapes.BarSize first, Geometry.PolarVector firstHook, RebarShapes.BarSize second, Geometry.PolarVector secondHook, double coverX, double coverY, double spacingX, double spacingY, List<Rebar> made)
        {
            double d1 = first == null ? 0.0 : first.GetDiameter();
            double d2 = second == null ? 0.0 : second.GetDiameter();
            double z1 = level + sign * 0.5 * d1;
            double z2 = z1 + sign * 0.5 * (d1 + d2);
            RebarBarType type1 = ReinforcementBuilder.MatchBar(first);
            if (type1 != null)
            {
                RebarHookType hook = ReinforcementBuilder.MatchHook(firstHook, RebarStyle.Standard);
                double span = B - 2.0 * coverY - d1;
                int count = Count(span, spacingY);
                List<XYZ> points = new List<XYZ>();
                points.Add(frame.Point(-0.5 * L + coverX, -0.5 * span, z1));
                points.Add(frame.Point(0.5 * L - coverX, -0.5 * span, z1));
                Add(made, ReinforcementBuilder.CreateSet(footing, RebarStyle.Standard, type1, hook, hook, frame.Direction(0.0, 1.0, 0.0), points, false, count, Spacing(span, count)));
            }
            RebarBarType type2 = ReinforcementBuilder.MatchBar(second);
            if (type2 != null)
            {
                RebarHookType hook = ReinforcementBuilder.MatchHook(secondHook, RebarStyle.Standard);
                double span = L - 2.0 * coverX - d2;
                int count = Count(span, spacingX);
                List<XYZ> points = new List<XYZ>();
                points.Add(frame.Point(-0.5 * span, -0.5 * B + coverY, z2));
                points.Add(frame.Point(-0.5 * span, 0.5 * B - coverY, z2));
                Add(made, ReinforcementBuilder.CreateSet(footing, RebarStyle.Standard, type2, hook, hook, frame.Direction(1.0, 0.0, 0.0), points, false, count, Spacing(span, count)));
            }
            return new double[] { z1 + sign * 0.5 * d1, z2 + sign * 0.5 * d2 };
        }

        /// <summary>
        /// The column section in the footing's plan axes (metres): four corners of a rectangle,
        /// or for a round column its centre and radius (x, y, r).
        /// </summary>
        private static double[] ColumnOutline(DataGeometry geometry)
        {
            double xmax = 0.5 * geometry.L_Bottom - geometry.Xt;
            double xmin = xmax - geometry.L_Column;
            double ymin = -0.5 * geometry.B_Bottom + geometry.Yt;
            double ymax = ymin + geometry.B_Column;
            if (geometry.typeColumn == TypeColumn.CIRCLE)
            {
                return new double[] { 0.5 * (xmin + xmax), 0.5 * (ymin + ymax), geometry.Rad };
            }
            return new double[] { xmin, ymin, xmax, ymin, xmax, ymax, xmin, ymax };
        }

        /// <summary>
        /// Dowels stand inside the column, EdgeDistance from its faces, from the bottom bars up
        /// LengthAlong into the column, with a foot LengthAcross long in the footing turned out
        /// from the column centre (layout 0 and 2) or in (layout 1). One rebar per dowel; the
        /// counts are BarCount along the column length and LayerIndex + 2 along its width, or
        /// SpacingUnits round a round column.
        /// </summary>
        private void MakeDowels(FamilyInstance footing, FootingFrame frame, DataGeometry geometry, double[] column, double bottom, double slab, SpreadFootingData.SpreadRebarParams dowels, List<Rebar> made)
        {
            RebarBarType type = ReinforcementBuilder.MatchBar(dowels.SelectedBarEntry);
            if (type == null)
            {
                return;
            }
            double d = dowels.SelectedBarEntry.GetDiameter();
            RebarHookType hook = ReinforcementBuilder.MatchHook(dowels.SecondaryHook, RebarStyle.Standard);
            List<double[]> positions = new List<double[]>();
            double cx;
            double cy;
            if (geometry.typeColumn == TypeColumn.CIRCLE)
            {
                cx = column[0];
                cy = column[1];
                double r = column[2] - dowels.EdgeDistance - 0.5 * d;
                int n = Math.Max(dowels.SpacingUnits, 4);
                for (int i = 0; i < n; i++)
                {
                    double angle = 2.0 * Math.PI * i / n;
                    positions.Add(new double[] { cx + r * Math.Cos(angle), cy + r * Math.Sin(angle) });
                }
            }
            else
            {
                double inset = dowels.EdgeDistance + 0.5 * d;
                double x0 = column[0] + inset;
                double y0 = column[1] + inset;
                double x1 = column[4] - inset;
                double y1 = column[5] - inset;
                cx = 0.5 * (x0 + x1);
                cy = 0.5 * (y0 + y1);
                int nx = Math.Max(dowels.BarCount, 2);
                int ny = Math.Max(dowels.LayerIndex + 2, 2);
                for (int i = 0; i < nx; i++)
                {
                    double x = x0 + (x1 - x0) * i / (nx - 1);
                    positions.Add(new double[] { x, y0 });
                    positions.Add(new double[] { x, y1 });
                }
                for (int j = 1; j < ny - 1; j++)
                {
                    double y = y0 + (y1 - y0) * j / (ny - 1);
                    positions.Add(new double[] { x0, y });
                    positions.Add(new double[] { x1, y });
                }
            }
            double zBottom = bottom + 0.5 * d;
            double zTop = geometry.H + dowels.LengthAlong;
            double outward = dowels.LayoutMode == 1 ? -1.0 : 1.0;
            foreach (double[] p in positions)
            {
                double dx = p[0] - cx;
                double dy = p[1] - cy;
                double length = Math.Sqrt(dx * dx + dy * dy);
                if (length < 1E-09)
                {
                    dx = 1.0;
                    dy = 0.0;
                    length = 1.0;
                }
                dx = outward * dx / length;
                dy = outward * dy / length;
                List<XYZ> points = new List<XYZ>();
                points.Add(frame.Point(p[0], p[1], zTop));
                points.Add(frame.Point(p[0], p[1], zBottom));
                if (dowels.LengthAcross > 0.0)
                {
                    points.Add(frame.Point(p[0] + dx * dowels.LengthAcross, p[1] + dy * dowels.LengthAcross, zBottom));
                }
                Add(made, ReinforcementBuilder.CreateSet(footing, RebarStyle.Standard, type, null, hook, frame.Direction(-dy, dx, 0.0), points, false, 1, 0.0));
            }
        }

        /// <summary>
        /// Closed ties round the dowels, StirrupEdge in from the column faces, laid out up the
        /// footing from above the bottom bars to its top at StirrupSpacing.
        /// </summary>
        private void MakeStirrups(FamilyInstance footing, FootingFrame frame, DataGeometry geometry, double[] column, double bottom, double top, SpreadFootingData.StirrupRebarParams stirrups, List<Rebar> made)
        {
            RebarBarType type = ReinforcementBuilder.MatchBar(stirrups.BarEntry);
            if (type == null)
            {
                return;
            }
            double d = stirrups.BarEntry.GetDiameter();
            RebarHookType hook = ReinforcementBuilder.MatchHook(stirrups.HookEntry, RebarStyle.StirrupTie);
            double z = bottom + stirrups.StirrupEdge + 0.5 * d;
            double height = top - stirrups.StirrupEdge - 0.5 * d - z;
            int count = Count(height, stirrups.StirrupSpacing);
            List<XYZ> points = new List<XYZ>();
            if (geometry.typeColumn == TypeColumn.CIRCLE)
            {
                double r = column[2] - stirrups.StirrupEdge - 0.5 * d;
                for (int i = 0; i < 12; i++)
                {
                    double angle = 2.0 * Math.PI * i / 12;
                    points.Add(frame.Point(column[0] + r * Math.Cos(angle), column[1] + r * Math.Sin(angle), z));
                }
            }
            else
            {
                double inset = stirrups.StirrupEdge + 0.5 * d;
                points.Add(frame.Point(column[0] + inset, column[1] + inset, z));
                points.Add(frame.Point(column[2] - inset, column[3] + inset, z));
                points.Add(frame.Point(column[4] - inset, column[5] - inset, z));
                points.Add(frame.Point(column[6] + inset, column[7] - inset, z));
            }
            Add(made, ReinforcementBuilder.CreateSet(footing, RebarStyle.StirrupTie, type, hook, hook, frame.Direction(0.0, 0.0, 1.0), points, true, count, Spacing(height, count)));
        }

        private static void Add(List<Rebar> made, Rebar rebar)
        {
            if (rebar != null)
            {
                made.Add(rebar);
            }
        }

        /// <summary>
        /// Bars needed over the span so that no gap exceeds the spacing, both ends included; one
        /// bar for no span or no spacing.
        /// </summary>
        private static int Count(double span, double spacing)
        {
            if (span <= 0.0 || spacing <= 0.0)
            {
                return 1;
            }
            return (int)Math.Ceiling(span / spacing - 1E-09) + 1;
        }

        /// <summary>
        /// The real spacing in feet.
        /// </summary>
        private static double Spacing(double span, int count)
        {
            return count > 1 ? span / (count - 1) / FootingModel.FeetToMeters : 0.0;
        }

        /// <summary>
        /// The footing's axes: metres from its plan centre with z up from its bottom, turned into
        /// host feet.
        /// </summary>
        private class FootingFrame
        {
            private double x;

            private double y;

            private double z;

            public FootingFrame(LocationPoint place, double thickness)
            {
                XYZ origin = place == null ? new XYZ(0.0, 0.0, 0.0) : place.Point;
                x = origin.X;
                y = origin.Y;
                // The location point lies on the footing's top face.
                z = origin.Z - thickness / FootingModel.FeetToMeters;
            }

            public XYZ Point(double px, double py, double pz)
            {
                return new XYZ(x + px / FootingModel.FeetToMeters, y + py / FootingModel.FeetToMeters, z + pz / FootingModel.FeetToMeters);
            }

            public XYZ Direction(double dx, double dy, double dz)
            {
                return new XYZ(dx, dy, dz);
            }
        }
    }
}
