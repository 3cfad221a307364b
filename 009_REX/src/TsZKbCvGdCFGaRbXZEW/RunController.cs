using System.Collections.Generic;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using REX.Common.Engine.Controls;
using REX.DReinfSlabCorner;
using REX.DReinfSlabCorner.Main;
using SlabCornerAddIn;
using wDM8AbGrvuFTMg4Bv4U;
using Element = Autodesk.Revit.Element;
using Texts = REX.DReinfSlabCorner.Resources.Strings.Texts;

namespace TsZKbCvGdCFGaRbXZEW
{
    /// <summary>
    /// The corner engine on the CAD host: reads the selected floor into the slab plan, prepares the corners' data,
    /// generates the corner bars in the floor (keeping their ids in the data saved on the floor) and clears them.
    /// Lengths of the plan and the data are in metres, the CAD host's in feet.
    /// </summary>
    internal class RunController
    {
        private const double FeetPerMetre = 1 / 0.3048;

        private readonly ReinfExtension extension;
        private Document document;
        private Floor floor;
        /// <summary>Top and bottom of the floor (feet).</summary>
        private double top, bottom;

        public RunController(ReinfExtension extension)
        {
            this.extension = extension;
        }

        private Data Data
        {
            get { return extension.GetSlabData(); }
        }

        /// <summary>
        /// Takes the selected floor: its plan (outline and holes) goes into the slab geometry, its corners into the
        /// data. False, with the error reported, when no single floor is selected or it has no corner to reinforce.
        /// </summary>
        public bool WjbNo55jm()
        {
            Autodesk.Revit.Application application = extension.Revit.Application();
            document = application == null ? null : application.ActiveDocument;
            ElementSet elements = extension.Revit.Elements();
            floor = null;
            int count = 0;
            if (elements != null)
                foreach (Element e in elements)
                {
                    count++;
                    if (e is Floor)
                        floor = (Floor)e;
                }
            if (document == null || floor == null || count != 1)
            {
                extension.ReportError(Texts.ErrorSelect(), REXErrorLevel.Error);
                return false;
            }
            ReadPlan();
            List<SlabGeomNodes> corners = extension.SlabGeom.GetCorners();
            if (corners.Count == 0)
            {
                extension.ReportError(Texts.ErrorCorners(), REXErrorLevel.Error);
                return false;
            }
            Data data = Data;
            data.cHostId = floor.Id.Value;
            Data.DataSlabCoords coords = new Data.DataSlabCoords(data.cHostId);
            data.Corners.Clear();
            foreach (SlabGeomNodes node in corners)
            {
                coords.SlbCrds.Add(new Data.DataCrnCoords { X = node.Coords.X, Y = node.Coords.Y });
                data.Corners.Add(NewCorner(node));
            }
            data.NewSlbCrds.Clear();
            data.NewSlbCrds.Add(coords);
            return true;
        }

        /// <summary>The plan from the floor's top face: its outer loop is the outline, the others are holes.</summary>
        private void ReadPlan()
        {
            SlabGeom slab = extension.SlabGeom;
            slab.Clear();
            PlanarFace topFace = null;
            top = double.MinValue;
            bottom = double.MaxValue;
            foreach (GeometryObject o in floor.get_Geometry(new Options()).Objects)
            {
                Solid solid = o as Solid;
                if (solid == null)
                    continue;
                foreach (Face f in solid.Faces)
                {
                    PlanarFace pf = f as PlanarFace;
                    if (pf == null || System.Math.Abs(pf.Normal.Z) < 0.99)
                        continue;
                    double z = Points(pf)[0][0].Z;
                    if (pf.Normal.Z > 0 && z > top)
                    {
                        top = z;
                        topFace = pf;
                    }
                    else if (pf.Normal.Z < 0)
                        bottom = System.Math.Min(bottom, z);
                }
            }
            if (topFace == null)
                return;
            List<List<XYdbl>> loops = new List<List<XYdbl>>();
            foreach (List<XYZ> loop in Points(topFace))
                loops.Add(loop.ConvertAll(p => new XYdbl(p.X / FeetPerMetre, p.Y / FeetPerMetre)));
            int outer = 0;
            for (int i = 1; i < loops.Count; i++)
                if (System.Math.Abs(SlabGeomContour.SignedArea(loops[i])) > System.Math.Abs(SlabGeomContour.SignedArea(loops[outer])))
                    outer = i;
            slab.AddContour(loops[outer], EContourType.Main);
            for (int i = 0; i < loops.Count; i++)
                if (i != outer)
                    slab.AddContour(loops[i], EContourType.Hole);
            slab.SetCorners();
        }

        private static List<List<XYZ>> Points(Face face)
        {
            List<List<XYZ>> loops = new List<List<XYZ>>();
            foreach (EdgeArray loop in face.EdgeLoops)
            {
                List<XYZ> points = new List<XYZ>();
                foreach (Edge e in loop)
                {
                    XYZArray t = e.Tessellate();
                    for (int i = 0; i < t.Size - 1; i++)
                        points.Add(t[i]);
                }
                loops.Add(points);
            }
            return loops;
        }

        /// <summary>A corner's default data: the bar sides at most as long as the largest square that fits there.</summary>
        private static Data.DataCorner NewCorner(SlabGeomNodes node)
        {
            Data.DataCorner corner = new Data.DataCorner { CornerX = node.Coords.X, CornerY = node.Coords.Y };
            foreach (Data.DataRfn r in new[] { corner.Reinf1Up, corner.Reinf2Down })
            {
                r.MAX.Lx = r.MAX.Ly = System.Math.Min(r.MAX.Lx, node.Lmax0 + 0.001);
                r.Lx = System.Math.Min(r.Lx, node.Lmax0);
                r.Ly = System.Math.Min(r.Ly, node.Lmax0);
            }
            return corner;
        }

        /// <summary>
        /// Prepares the data for the dialog (not for a clear, TabKind.Options): the document's bar types and the
        /// steel, each corner's bar, and the data an earlier run saved on the floor.
        /// </summary>
        public void Oyipb8Brq(TabKind kind)
        {
            if (kind == TabKind.Options || floor == null)
                return;
            SetBarTypes();
            List<Element> owners = new List<Element>();
            if (extension.Revit.Parameters.GetExtensionsIdFromElement(floor, ref owners).Contains(extension.ThisApplication.Context2.Extension.Name))
                extension.Revit.Parameters.LoadFromHost(floor);
        }

        /// <summary>The document's bar types and the steel offered; a corner without a bar takes the first type.</summary>
        private void SetBarTypes()
        {
            Data data = Data;
            List<string> names = new List<string>();
            foreach (RebarBarType t in document.RebarBarTypes)
                names.Add(t.Name);
            data.ReinfBarType = names.ToArray();
            data.ReinfBarSteel = new[] { Texts.DefaultSteelName() };
            foreach (Data.DataCorner c in data.Corners)
                foreach (Data.DataRfn r in new[] { c.Reinf1Up, c.Reinf2Down })
                    if (names.Count > 0 && string.IsNullOrEmpty(r.BarName))
                        r.BarName = names[0];
            if (names.Count == 0)
                extension.ReportError(Texts.ErrorBarTypes(), REXErrorLevel.Warning);
        }

        /// <summary>
        /// After the data is read: settings loaded from the floor are kept only when they were made for the same
        /// corners; otherwise the corners start again from their defaults. The active corner stays in range.
        /// </summary>
        public void XUPKLw0Yt()
        {
            Data data = Data;
            Data.DataSlabCoords loaded = data.FindSlbCoords(data.LoadSlbCrds, data.cHostId);
            Data.DataSlabCoords current = data.FindSlbCoords(data.NewSlbCrds, data.cHostId);
            List<SlabGeomNodes> corners = extension.SlabGeom.GetCorners();
            if (loaded != null && current != null && !data.CompareCoordinates(loaded, current))
            {
                data.Corners.Clear();
                foreach (SlabGeomNodes node in corners)
                    data.Corners.Add(NewCorner(node));
                SetBarTypes();
            }
            while (data.Corners.Count > corners.Count)
                data.Corners.RemoveAt(data.Corners.Count - 1);
            if (data.ActCorner < 0 || data.ActCorner >= data.Corners.Count)
                data.ActCorner = 0;
        }

        /// <summary>True when the bar is in the document and hosted by that floor (a bar the run made there).</summary>
        public bool gcwOpoe1n(int barId, int hostId)
        {
            if (document == null)
                return false;
            ElementId id = new ElementId(barId);
            Rebar bar = document.get_Element(ref id) as Rebar;
            return bar != null && bar.Host != null && bar.Host.Id.Value == hostId;
        }

        /// <summary>Deletes the bars of the earlier runs on the floor (those still there).</summary>
        private void DeleteBars()
        {
            Data data = Data;
            List<int> ids = new List<int>(data.RebarToDeleteIDs);
            ids.AddRange(data.GetGenBarsFromSlab(data.cHostId));
            foreach (int barId in ids)
                if (gcwOpoe1n(barId, data.cHostId))
                {
                    ElementId id = new ElementId(barId);
                    document.Delete(ref id);
                }
            data.RebarToDeleteIDs.Clear();
            data.GetGenBarsFromSlab(data.cHostId).Clear();
        }

        /// <summary>
        /// Generates the corner reinforcement: the bars of the earlier run go, then each corner's top and bottom bars
        /// (those switched on) are made in the floor from their plan layout, at the cover from the top or bottom
        /// face, with legs a (and b) into the slab for the bent shapes; the data, with the new bars' ids, is saved
        /// on the floor.
        /// </summary>
        public void og()
        {
            if (floor == null)
                return;
            Data data = Data;
            DeleteBars();
            Dictionary<string, RebarBarType> types = new Dictionary<string, RebarBarType>();
            List<RebarBarType> typeList = new List<RebarBarType>();
            foreach (RebarBarType t in document.RebarBarTypes)
            {
                types[t.Name] = t;
                typeList.Add(t);
            }
            List<SlabGeomNodes> corners = extension.SlabGeom.GetCorners();
            for (int i = 0; i < data.Corners.Count && i < corners.Count; i++)
            {
                foreach (RnfPlacement placement in new[] { RnfPlacement.Up, RnfPlacement.Down })
                {
                    Data.DataRfn r = placement == RnfPlacement.Up ? data.Corners[i].Reinf1Up : data.Corners[i].Reinf2Down;
                    if (!r.IsReinf)
                        continue;
                    RebarBarType type;
                    if (!types.TryGetValue(r.BarName ?? "", out type))
                        type = r.BarIndex >= 0 && r.BarIndex < typeList.Count ? typeList[r.BarIndex] : null;
                    if (type == null)
                    {
                        extension.ReportError(Texts.ErrorBarType() + r.BarName, REXErrorLevel.Warning);
                        continue;
                    }
                    r.BarType = type;
                    r.BarD = type.BarDiameter / FeetPerMetre;
                    extension.Structure.SetLayout(RebarEnums.SyncMode.Manual, extension.ThisApplication.Context2.Control.Language, placement, corners[i]);
                    foreach (Data.RebarCoors bar in data.ListRebarCoords)
                    {
                        Rebar rebar = NewBar(bar, r, placement, type, corners[i]);
                        if (rebar != null)
                            data.AddBarToGenBars(floor, rebar.Id.Value);
                    }
                }
            }
            data.ListRebarCoords.Clear();
            data.ListRegionCoords.Clear();
            extension.Revit.Parameters.SaveToHost(floor);
        }

        /// <summary>
        /// One bar: the plan segment at its layer's height (a cross's bars along the corner's second edge one
        /// diameter further in than those along the first, as a mat is laid); a two-segment bar gets leg a at its
        /// start, a three-segment bar also leg b at its end, both turned into the slab and no longer than its
        /// depth allows.
        /// </summary>
        private Rebar NewBar(Data.RebarCoors bar, Data.DataRfn r, RnfPlacement placement, RebarBarType type, SlabGeomNodes node)
        {
            double d = type.BarDiameter;
            double cover = r.EdgeC * FeetPerMetre;
            bool up = placement == RnfPlacement.Up;
            double inner = r.RfnArr == RnfArr.Cross && System.Math.Abs((bar.x2 - bar.x1) * node.VerX.Y - (bar.y2 - bar.y1) * node.VerX.X) > 1e-6 ? d : 0;
            double z = up ? top - cover - d / 2 - inner : bottom + cover + d / 2 + inner;
            double depth = System.Math.Max(0, top - bottom - 2 * cover - d - inner);
            double legDir = up ? -1 : 1;
            XYZ start = new XYZ(bar.x1 * FeetPerMetre, bar.y1 * FeetPerMetre, z);
            XYZ end = new XYZ(bar.x2 * FeetPerMetre, bar.y2 * FeetPerMetre, z);
            Autodesk.Revit.Creation.Application create = document.Application.Create;
            CurveArray curves = new CurveArray();
            if (r.BarShape != BarShape.OneSect)
                curves.Append(create.NewLineBound(new XYZ(start.X, start.Y, z + legDir * System.Math.Min(r.EdgeA * FeetPerMetre, depth)), start));
            curves.Append(create.NewLineBound(start, end));
            if (r.BarShape == BarShape.ThreeSects)
                curves.Append(create.NewLineBound(end, new XYZ(end.X, end.Y, z + legDir * System.Math.Min(r.EdgeB * FeetPerMetre, depth))));
            XYZ normal = new XYZ(end.Y - start.Y, start.X - end.X, 0);
            double length = System.Math.Sqrt(normal.X * normal.X + normal.Y * normal.Y);
            if (length < 1e-9)
                return null;
            normal = new XYZ(normal.X / length, normal.Y / length, 0);
            return document.Create.NewRebar(RebarStyle.Standard, type, null, null, floor, normal, curves,
                RebarHookOrientation.Left, RebarHookOrientation.Left, true, true);
        }

        /// <summary>
        /// Clears the corner reinforcement of the selected floor: the bars the data saved on it names (those the run
        /// made there) are deleted and the data is removed from the floor. True when the floor holds no such data
        /// any more.
        /// </summary>
        public bool rxKBvUypi()
        {
            if (floor == null)
                return false;
            List<Element> owners = new List<Element>();
            if (!extension.Revit.Parameters.GetExtensionsIdFromElement(floor, ref owners).Contains(extension.ThisApplication.Context2.Extension.Name))
                return true;
            if (!extension.Revit.Parameters.LoadFromHost(floor))
                return false;
            DeleteBars();
            return extension.Revit.Parameters.ClearHost(floor);
        }
    }
}
