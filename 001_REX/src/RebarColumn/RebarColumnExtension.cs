using System;
using System.Collections.Generic;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Element = Autodesk.Revit.Element;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using BarCountItems;
using BarGroups;
using BarLayers;
using ColumnCore;
using ElementFilters;
using NumericBuffers;
using RebarColumn2;
using ReinforcementResults;
using REX.Common;
using REX.DReinfColumn;
using REX.DReinfColumn.Resources.Strings;
using SectionGeometry;
using SectionModels;

namespace RebarColumn
{
    /// <summary>
    /// Handling of the extension events in the CAD host: reads the selected concrete columns
    /// and their geometry, offers the document's bar, hook and cover types, creates the
    /// longitudinal bars, dowels and stirrups (or spiral) on every column, keeps the ids of what
    /// it made in the data stored on the columns, and deletes them again on the next run or on
    /// clear.
    /// </summary>
    internal class RebarColumnExtension : REXExtensionObject, ExtensionHost.IExtensionCallbacks
    {
        private const string RunContextLink = "Robot";
        protected HostManager hostManager;
        protected RebarProvider reinforcementProvider;
        protected Document document;
        /// <summary>
        /// Number of rebars made on each column by a run.
        /// </summary>
        protected int totalBarCount;
        public bool IsReinforcCreating;
        protected REX.Common.Robot.RobotReinfSettings robotSettings;
        private readonly ExternalCommandData commandData;

        public RebarColumnExtension(REX.Common.REXExtension Extension)
            : base(Extension)
        {
            commandData = Extension.Revit.CommandData();
            document = commandData.Application.ActiveDocument;
            hostManager = new HostManager(Extension, document);
            reinforcementProvider = new RebarProvider(Extension, document);
            robotSettings = new REX.Common.Robot.RobotReinfSettings();
        }

        private ColumnExtension Column
        {
            get { return (ColumnExtension)ThisExtension; }
        }

        #region IExtensionCallbacks

        /// <summary>
        /// Takes the concrete columns of the selection, or those the design link names when it
        /// says not to use the selection. Data stored on a column by an earlier run is loaded
        /// (newer data only when the user agrees); the dialog shows the geometry of the first
        /// column. The link is told whether a column holds this module's reinforcement and which
        /// bar diameters the module has.
        /// </summary>
        public virtual void OnCreate()
        {
            ColumnExtension ex = Column;
            LoadRobotSettings();
            List<object> selection = new List<object>();
            foreach (Element element in document.Selection.Elements)
                selection.Add(element);
            if (robotSettings.DontUseSelecton)
                selection = LinkElements();
            ex.SelectedElements = selection;
            hostManager.Clear();
            foreach (object item in selection)
            {
                FamilyInstance column = item as FamilyInstance;
                if (column != null && IsColumnMaterial(column))
                    hostManager.TryAdd(column);
            }
            if (hostManager.Count() == 0)
            {
                ex.SetCreateFail(selection.Count == 0 ? Texts.ErrorSelect : Texts.ErrorSelectType);
                return;
            }
            bool valid = hostManager.Validate(false, ElementFilterMode.Default);
            ex.ReportEntries(hostManager.GetEntries());
            if (!valid)
            {
                ex.SetCreateFail(Texts.ErrorElementGeom);
                return;
            }
            REXParameter.ParameterState[] states = new REXParameter.ParameterState[hostManager.Count()];
            robotSettings.IsReinfObject = false;
            for (int i = 0; i < hostManager.Count(); i++)
            {
                Element host = hostManager.GetElement(i);
                states[i] = ex.Revit.Parameters.State(host);
                List<Element> owners = new List<Element>();
                List<string> ids = ex.Revit.Parameters.GetExtensionsIdFromElement(host, ref owners);
                if (!ids.Contains(ThisApplication.Context2.Extension.Name))
                    continue;
                robotSettings.IsReinfObject = true;
                bool loaded = ex.Revit.Parameters.LoadFromHost(host);
                if (!loaded && ex.ColumnData.Status == REXExtensionData.OperationStatus.OperationStatusNewExtension && ex.RejectNewerData())
                {
                    ex.SetCreateFail();
                    return;
                }
            }
            ProcessParameters(states);
            SaveSettingsToRobot();
        }

        /// <summary>
        /// Loaded data keeps the geometry of the selected column.
        /// </summary>
        public virtual bool OnDataLoaded(bool reloaded)
        {
            if (hostManager.Count() > 0)
                ApplyHostGeometry(Column);
            RefreshData();
            return reloaded;
        }

        /// <summary>
        /// Offers the document's types to the pages and resolves the stored choices against them.
        /// </summary>
        public virtual void OnSetDialogs()
        {
            if (reinforcementProvider.BarTypes.Count == 0)
                reinforcementProvider.Initialize();
            RebarColumnData data = Column.ColumnData;
            data.Items.ClearSections();
            data.Items.ClearAngles();
            data.Items.ClearElements();
            foreach (RebarBarType t in reinforcementProvider.BarTypes)
                data.Items.AddSection(RebarCatalog.GetBarType(document, t));
            data.Items.AddAngle(new BarItem(Texts.ComboNull, 0, 0));
            foreach (RebarHookType t in reinforcementProvider.HookTypes)
                data.Items.AddAngle(RebarCatalog.GetHook(t));
            foreach (RebarCoverType t in reinforcementProvider.CoverTypes)
                data.Items.AddElement(RebarCatalog.GetCover(t));
            SetDefaultChoices(data);
            RefreshData();
        }

        /// <summary>
        /// Deletes the rebars of the last run on the columns and makes them again from the data;
        /// the ids of the new rebars are kept in the data saved on every column.
        /// </summary>
        public virtual void OnRun()
        {
            ColumnExtension ex = Column;
            RebarColumnData data = ex.ColumnData;
            if (hostManager.Count() == 0)
                return;
            if (!reinforcementProvider.IsAvailable())
            {
                ex.ReportEntries(reinforcementProvider.GetEntries());
                return;
            }
            if (IsLinkedToAnalysis())
                data.HasExtendedFlag = true;
            RefreshData();
            HashSet<int> hostIds = HostIds();
            List<int> previous = new List<int>();
            for (int i = 0; i < data.Items.IndexCount(); i++)
                previous.Add(data.Items.GetIndexAt(i));
            reinforcementProvider.Delete(previous, hostIds);
            data.Items.ClearIndices();
            data.Entries.Entries.Clear();

            ColumnBars bars = new ColumnBars(this, data);
            if (!bars.Resolve())
            {
                ex.ReportEntries(reinforcementProvider.GetEntries());
                ex.ReportError(Texts.ErrorTypeReinfHook, REXErrorLevel.Error);
                return;
            }
            SectionProfile profile;
            ReinforcementParameters layout = SectionLayout.Build(data, bars.Main, bars.Lap, bars.Stirrup, out profile);
            totalBarCount = layout.BarCount + layout.LapBarCount;
            for (int k = 0; k < layout.StirrupCount; k++)
                totalBarCount += layout.StirrupLayouts[k] == null ? 0 : layout.StirrupLayouts[k].Length;

            for (int i = 0; i < hostManager.Count(); i++)
            {
                ColumnShape shape = hostManager.GetShape(i);
                if (shape == null)
                    continue;
                Element host = hostManager.GetElement(i);
                CreateBars(host, shape, profile, layout.BarShapes, layout.BarCount, bars.MainType, bars.MainStart, bars.MainEnd, Texts.ListType3, i == 0, data);
                if (layout.LapBarShapes != null)
                    CreateBars(host, shape, profile, layout.LapBarShapes, layout.LapBarCount, bars.LapType, bars.LapStart, bars.LapEnd, Texts.ListType3, i == 0, data);
                CreateStirrups(host, shape, profile, layout, bars, i == 0, data);
            }
            foreach (Rebar rebar in reinforcementProvider.Created)
                data.Items.AddIndex(rebar.Id.Value);
            for (int i = 0; i < hostManager.Count(); i++)
                ex.Revit.Parameters.SaveToHost(hostManager.GetElement(i));
            ex.ReportEntries(reinforcementProvider.GetEntries());
            reinforcementProvider.Restore();
        }

        /// <summary>
        /// Deletes the rebars the module made on the selected columns and removes its data from
        /// them. True when every column with data was cleared.
        /// </summary>
        public virtual bool OnClear()
        {
            ColumnExtension ex = Column;
            if (hostManager.Count() == 0)
            {
                foreach (Element element in document.Selection.Elements)
                    hostManager.TryAdd(element);
            }
            HashSet<int> hostIds = HostIds();
            bool ok = true;
            for (int i = 0; i < hostManager.Count(); i++)
            {
                Element host = hostManager.GetElement(i);
                List<Element> owners = new List<Element>();
                if (!ex.Revit.Parameters.GetExtensionsIdFromElement(host, ref owners).Contains(ThisApplication.Context2.Extension.Name))
                    continue;
                if (!ex.Revit.Parameters.LoadFromHost(host))
                {
                    ok = false;
                    continue;
                }
                List<int> ids = new List<int>();
                for (int k = 0; k < ex.ColumnData.Items.IndexCount(); k++)
                    ids.Add(ex.ColumnData.Items.GetIndexAt(k));
                reinforcementProvider.Delete(ids, hostIds);
                ex.ColumnData.Items.ClearIndices();
                ok &= ex.Revit.Parameters.ClearHost(host);
            }
            return ok;
        }

        public virtual void OnDataBack()
        {
        }

        #endregion

        /// <summary>
        /// Checks the columns taken again; the warnings go to the errors list.
        /// </summary>
        public virtual void ValidateSelection()
        {
            hostManager.Validate(false, ElementFilterMode.Default);
            Column.ReportEntries(hostManager.GetEntries());
        }

        /// <summary>
        /// Nothing is held outside the document, so nothing is released.
        /// </summary>
        public void ReleaseResources()
        {
            hostManager.Clear();
            reinforcementProvider.Restore();
        }

        protected bool IsColumnMaterial(FamilyInstance column)
        {
            return column.Material == Autodesk.Revit.Structural.Enums.Material.Concrete || column.Material == Autodesk.Revit.Structural.Enums.Material.PrecastConcrete;
        }

        /// <summary>
        /// Geometry of the first column taken, in the form the dialog and the templates use.
        /// </summary>
        protected DataGeometry BuildDataGeometry()
        {
            DataGeometry geometry = new DataGeometry();
            if (hostManager.Count() == 0)
                return geometry;
            ColumnShape shape = hostManager.GetShape(0);
            if (shape == null)
                return geometry;
            geometry.SectType = shape.SectType;
            geometry.Width = shape.Width;
            geometry.Depth = shape.Depth;
            geometry.Radius = shape.Radius;
            geometry.UpperHeight = shape.UpperHeight;
            geometry.LeftLength = shape.LeftLength;
            geometry.RightLength = shape.RightLength;
            geometry.Height = shape.Height;
            geometry.H_beam = shape.BeamHeight;
            geometry.H_slab = shape.SlabHeight;
            geometry.BottomLevel = shape.BaseElevation;
            return geometry;
        }

        /// <summary>
        /// Data loaded from an element is taken with that element's geometry.
        /// </summary>
        protected void LoadElementData(Element element, ColumnExtension ex)
        {
            if (hostManager.Count() == 0)
                hostManager.TryAdd(element);
            ApplyHostGeometry(ex);
            RefreshData();
        }

        /// <summary>
        /// Data copied with a column to another one names rebars of the original column, so those
        /// ids are dropped. The geometry then comes from the column.
        /// </summary>
        protected void ProcessParameters(REXParameter.ParameterState[] states)
        {
            ColumnExtension ex = Column;
            foreach (REXParameter.ParameterState state in states)
            {
                if (state == REXParameter.ParameterState.Copied)
                {
                    ex.ColumnData.Items.ClearIndices();
                    break;
                }
            }
            ApplyHostGeometry(ex);
        }

        /// <summary>
        /// Settings given by the analysis program's design link in the context.
        /// </summary>
        protected void LoadSettingsFromRobot()
        {
            REXContext context = ThisApplication.Context2;
            robotSettings.Read(ref context);
        }

        /// <summary>
        /// Settings of a run not started by the design link: the defaults, unless the context
        /// carries some.
        /// </summary>
        protected void LoadRobotSettings()
        {
            robotSettings = new REX.Common.Robot.RobotReinfSettings();
            if (IsLinkedToAnalysis())
                LoadSettingsFromRobot();
        }

        /// <summary>
        /// Hands the design link back, in the context, the settings with what this run found: the
        /// reinforced flag and the diameters of the document's bar types.
        /// </summary>
        private void SaveSettingsToRobot()
        {
            if (!IsLinkedToAnalysis())
                return;
            robotSettings.REXdiams.Clear();
            foreach (RebarBarType t in document.RebarBarTypes)
                robotSettings.REXdiams.Add(t.BarDiameter * RebarCatalog.MetresPerFoot);
            REXContext context = ThisApplication.Context2;
            robotSettings.Write(ref context);
        }

        /// <summary>
        /// The elements of the document whose ids the design link gives.
        /// </summary>
        private List<object> LinkElements()
        {
            return robotSettings.ElementIDs.ConvertAll(id => { ElementId elementId = new ElementId(id); return (object)document.get_Element(ref elementId); });
        }

        protected void ClearRebarLists()
        {
            reinforcementProvider.Restore();
        }

        private bool IsLinkedToAnalysis()
        {
            return ThisExtension.ExtensionContext.Control.RunContext == RunContextLink;
        }

        private HashSet<int> HostIds()
        {
            HashSet<int> ids = new HashSet<int>();
            for (int i = 0; i < hostManager.Count(); i++)
                ids.Add(hostManager.GetElement(i).Id.Value);
            return ids;
        }

        private void ApplyHostGeometry(ColumnExtension ex)
        {
            DataGeometry geometry = BuildDataGeometry();
            DataGeometry section = ex.ColumnData.Section;
            section.SectType = geometry.SectType;
            section.Width = geometry.Width;
            section.Depth = geometry.Depth;
            section.Radius = geometry.Radius;
            section.UpperHeight = geometry.UpperHeight;
            section.LeftLength = geometry.LeftLength;
            section.RightLength = geometry.RightLength;
            section.Height = geometry.Height;
            section.H_beam = geometry.H_beam;
            section.H_slab = geometry.H_slab;
            section.BottomLevel = geometry.BottomLevel;
        }

        private void RefreshData()
        {
            RebarColumnData data = Column.ColumnData;
            data.Geometry.Refresh();
            data.Parameters.Refresh();
            data.Layout.Refresh();
        }

        /// <summary>
        /// First use on a column: main bars and dowels of about 16 mm, stirrups of about 8 mm,
        /// and the cover the column's faces have.
        /// </summary>
        private void SetDefaultChoices(RebarColumnData data)
        {
            if (data.Parameters.MainSectionName == "")
            {
                string name = ClosestBarType(data, 0.016);
                data.Parameters.MainSectionName = name;
                data.Parameters.SecondarySectionName = name;
            }
            if (data.Layout.SectionName == "")
                data.Layout.SectionName = ClosestBarType(data, 0.008);
            if (data.Layout.ReferenceName == "" && hostManager.Count() > 0)
            {
                Parameter cover = hostManager.GetElement(0).get_Parameter(BuiltInParameter.CLEAR_COVER_OTHER);
                if (cover != null)
                {
                    ElementId id = cover.AsElementId();
                    Element type = document.get_Element(ref id);
                    if (type != null)
                    {
                        data.Layout.ReferenceName = type.Name;
                        data.Layout.Reference = null;
                    }
                }
            }
        }

        private static string ClosestBarType(RebarColumnData data, double diameter)
        {
            string name = "";
            double best = double.MaxValue;
            foreach (LayerGroup group in data.Items.Sections())
            {
                double d = Math.Abs(group.GetDiameter() - diameter);
                if (d < best)
                {
                    best = d;
                    name = group.GetName();
                }
            }
            return name;
        }

        /// <summary>
        /// One rebar per bar shape (points in metres in the section frame), with the hooks of its
        /// group; the first column's bars are listed in the data's components.
        /// </summary>
        private void CreateBars(Element host, ColumnShape shape, SectionProfile profile, RunState[] shapes, int count, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, string category, bool list, RebarColumnData data)
        {
            if (shapes == null)
                return;
            double length = 0;
            int made = 0;
            for (int i = 0; i < count && i < shapes.Length; i++)
            {
                RunState bar = shapes[i];
                List<XYZ> points = new List<XYZ>();
                for (int k = 0; k < bar.SampleCount; k++)
                    points.Add(ToWorld(shape, profile, bar.SampleValues[3 * k], bar.SampleValues[3 * k + 1], bar.SampleValues[3 * k + 2]));
                XYZ normal = Direction(shape, bar.GradientBuffer);
                Rebar rebar = reinforcementProvider.CreateBar(host, RebarStyle.Standard, barType, bar.IterationLimit != 0 ? startHook : null, bar.ChannelIndex != 0 ? endHook : null, normal, points, false);
                if (rebar != null)
                {
                    made++;
                    length = PathLength(bar.SampleValues, bar.SampleCount);
                }
            }
            if (list && made > 0)
                AddComponent(data, barType.Name, category, made, length);
        }

        /// <summary>
        /// One stirrup set per zone of every stirrup; a round section with a spiral gets one
        /// spiral per zone instead.
        /// </summary>
        private void CreateStirrups(Element host, ColumnShape shape, SectionProfile profile, ReinforcementParameters layout, ColumnBars bars, bool list, RebarColumnData data)
        {
            bool spiral = data.Layout.IsRotated && data.Section.SectType == 7;
            for (int k = 0; k < layout.StirrupCount; k++)
            {
                CurveSegment stirrup = layout.StirrupCurves[k];
                SectionPoint[] zones = layout.StirrupLayouts[k];
                if (stirrup == null || zones == null)
                    continue;
                int points = stirrup.Closed ? stirrup.PointCount - 1 : stirrup.PointCount;
                foreach (SectionPoint zone in zones)
                {
                    List<XYZ> path = new List<XYZ>();
                    if (spiral)
                    {
                        path = Spiral(shape, profile, stirrup, zone);
                        reinforcementProvider.CreateBar(host, RebarStyle.StirrupTie, bars.StirrupType, null, null, new XYZ(0, 0, 1), path, false);
                    }
                    else
                    {
                        for (int i = 0; i < points; i++)
                            path.Add(ToWorld(shape, profile, stirrup.AxisPoints[3 * i], stirrup.AxisPoints[3 * i + 1], zone.First));
                        reinforcementProvider.CreateSet(host, RebarStyle.StirrupTie, bars.StirrupType, bars.StirrupStart, bars.StirrupEnd, new XYZ(0, 0, 1), path, stirrup.Closed,
                            zone.Count, zone.Spacing / RebarCatalog.MetresPerFoot);
                    }
                    if (list)
                        AddComponent(data, bars.StirrupType.Name, Texts.ListType2, zone.Count, PathLength(stirrup.AxisPoints, points));
                }
            }
        }

        /// <summary>
        /// A spiral over the zone: the stirrup circle climbing one spacing per turn.
        /// </summary>
        private List<XYZ> Spiral(ColumnShape shape, SectionProfile profile, CurveSegment stirrup, SectionPoint zone)
        {
            const int perTurn = 16;
            List<XYZ> path = new List<XYZ>();
            double radius = profile.EndParameter - stirrup.Radius - 0.5 * stirrup.Diameter;
            int steps = Math.Max(1, (zone.Count - 1) * perTurn);
            for (int i = 0; i <= steps; i++)
            {
                double a = 2 * Math.PI * i / perTurn;
                double z = zone.First + zone.Spacing * i / perTurn;
                path.Add(ToWorld(shape, profile, radius * Math.Cos(a), radius * Math.Sin(a), z));
            }
            return path;
        }

        /// <summary>
        /// L and T outlines start at their lower left corner; the column's section is centred on
        /// its location point.
        /// </summary>
        private static XYZ ToWorld(ColumnShape shape, SectionProfile profile, double x, double y, double z)
        {
            if (shape.SectType == 3 || shape.SectType == 4)
            {
                x -= 0.5 * shape.Width;
                y -= 0.5 * shape.Depth;
            }
            return shape.ToWorld(x, y, z);
        }

        private static XYZ Direction(ColumnShape shape, double[] direction)
        {
            if (direction == null || direction.Length < 3 || Math.Abs(direction[0]) + Math.Abs(direction[1]) < 1e-9)
                return shape.ToWorldDirection(1, 0, 0);
            return shape.ToWorldDirection(direction[0], direction[1], 0);
        }

        private static double PathLength(double[] points, int count)
        {
            double length = 0;
            for (int i = 1; i < count; i++)
            {
                double dx = points[3 * i] - points[3 * i - 3];
                double dy = points[3 * i + 1] - points[3 * i - 2];
                double dz = points[3 * i + 2] - points[3 * i - 1];
                length += Math.Sqrt(dx * dx + dy * dy + dz * dz);
            }
            return length;
        }

        private static void AddComponent(RebarColumnData data, string name, string category, int count, double length)
        {
            RebarColumnData.ComponentEntry entry = new RebarColumnData.ComponentEntry();
            entry.Name = name;
            entry.Category = category;
            entry.Description = count + " x " + Math.Round(length, 3) + " m";
            entry.Order = count;
            entry.Length = length;
            data.Entries.Entries.Add(entry);
        }

        /// <summary>
        /// The bar and hook types of the three groups (main bars, lap bars, stirrups) found in the
        /// document, and the bar groups the section layout takes from them.
        /// </summary>
        private class ColumnBars
        {
            private readonly RebarColumnExtension owner;
            private readonly RebarColumnData data;
            public RebarBarType MainType, LapType, StirrupType;
            public RebarHookType MainStart, MainEnd, LapStart, LapEnd, StirrupStart, StirrupEnd;
            public BarGroup Main, Lap, Stirrup;

            public ColumnBars(RebarColumnExtension owner, RebarColumnData data)
            {
                this.owner = owner;
                this.data = data;
            }

            /// <summary>
            /// False when a bar type is missing from the document.
            /// </summary>
            public bool Resolve()
            {
                RebarProvider provider = owner.reinforcementProvider;
                RebarColumnData.ReinforcementParams p = data.Parameters;
                RebarColumnData.LayoutParams l = data.Layout;
                MainType = provider.FindBarType(p.MainSection);
                LapType = provider.FindBarType(p.SecondarySection) ?? MainType;
                StirrupType = provider.FindBarType(l.SectionItem);
                if (MainType == null || StirrupType == null)
                    return false;
                MainStart = provider.FindHookType(p.MainBar, RebarStyle.Standard);
                MainEnd = provider.FindHookType(p.LinkBar, RebarStyle.Standard);
                LapStart = provider.FindHookType(p.SecondaryBar, RebarStyle.Standard);
                LapEnd = provider.FindHookType(p.TertiaryBar, RebarStyle.Standard);
                StirrupStart = provider.FindHookType(l.ActivePrimaryBar(), RebarStyle.StirrupTie) ?? provider.FindHookType(l.ActivePrimaryBar(), RebarStyle.Standard);
                StirrupEnd = provider.FindHookType(l.ActiveSecondaryBar(), RebarStyle.StirrupTie) ?? provider.FindHookType(l.ActiveSecondaryBar(), RebarStyle.Standard);
                Main = Group(MainType, MainStart, MainEnd);
                Lap = Group(LapType, LapStart, LapEnd);
                Stirrup = Group(StirrupType, StirrupStart, StirrupEnd);
                return true;
            }

            private BarGroup Group(RebarBarType type, RebarHookType start, RebarHookType end)
            {
                LayerGroup bar = RebarCatalog.GetBarType(owner.document, type);
                BarGroup group = new BarGroup();
                group.Diameter = bar.GetDiameter();
                group.DiameterName = bar.GetName();
                group.Grade = bar.PlacementCount() > 0 && bar.GetPlacement(0).GetMaterial() != null ? bar.GetPlacement(0).GetMaterial().GetName() : "";
                group.MandrelDiameter = bar.PlacementCount() > 0 ? bar.GetPlacement(0).GetBendDiameter() : 0;
                group.StartHook = Degrees(start);
                group.EndHook = Degrees(end);
                RebarHookType hook = start ?? end;
                group.HookLength = hook != null ? type.get_HookLength(hook) * RebarCatalog.MetresPerFoot : 0;
                group.Mass = 7850.0 * Math.PI * group.Diameter * group.Diameter / 4.0;
                return group;
            }

            private static int Degrees(RebarHookType hook)
            {
                return hook == null ? 0 : (int)Math.Round(RebarCatalog.GetHook(hook).GetAngle() * 180.0 / Math.PI);
            }
        }
    }
}
