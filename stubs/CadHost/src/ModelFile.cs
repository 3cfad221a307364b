// Stand-in for the CAD host API (not the real program): the model file of the stand-in document — a plain
// XML format of its own (read by Document.Open, written back by Document.Save) — and the report of what a
// run created or changed (Document.WriteReport).
//
// Format (lengths in metres, angles in degrees; ids are positive integers, unique in the file):
//   <model title="...">
//     <level id name elevation/>
//     <barType id name diameter [bend]/>  <hookType id name angle [style=Standard|StirrupTie] [extension]/>
//     <coverType id name distance/>        (without any of these, a default list is offered)
//     <column id family type [material] [level] base="x y z" height [angle] (b h [h1 l1 [l2]] | d)/>
//       (with h1 and l1 an L section, with l2 too a T section: legs of width l1 (and l2), h1 above the flange)
//     <beam id family type [material] [level] start="x y z" end="x y z" b h/>   (the line is the beam's top axis)
//     <footing id family type top="x y z" width length thickness [angle]/>     (an isolated footing)
//     <pileCap id family type top="x y z" width length thickness [angle]> [<outline>x y, ...</outline>] <pile id family type x y length (d | b)/> </pileCap>
//     <pile id family type top="x y z" length (d | b)/>
//     <wall id family type start="x y z" end="x y z" height width [level]> <opening id along sill width height/> </wall>
//       (or, for a wall of another section: <profile>across up, across up, ...</profile>, across to the left of the line)
//     <wallInstance id family type start="x y z" end="x y z" height width [level]> [<profile>..</profile>] </wallInstance>
//       (a wall made as a family instance of the walls category)
//     <floor id family type top thickness [level]> <outline>x y, x y, ...</outline> <opening id><outline>...</outline></opening> </floor>
//     <contFooting id family type wall="wall id" width thickness/>
//       (or, for a footing of another section, e.g. with a key: <profile>across up, ...</profile> from the wall's base line)
//     <group id name members="id id ..."/>   <material id name kind="Concrete|Steel"/>   <projectInfo>params</projectInfo>
//   Any element may hold <param (name=".." | builtin=".." | guid=".." name="..") (m|mm|deg|double|int|id|text)="value"/>
//   and cover="cover type id" (sets the cover types of all its faces).
//     <selection ids="id id ..."/>     the elements the user selected
//     <binding guid name type categories="Walls Floors ..."/>   shared parameters bound by an earlier run
//     <rebar .../> <areaReinforcement .../>   reinforcement kept by an earlier run (written by Save)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using StructuralMaterial = Autodesk.Revit.Structural.Enums.Material;
using StructuralType = Autodesk.Revit.Structural.Enums.StructuralType;

namespace Autodesk.Revit
{
    internal static class ModelFile
    {
        internal const double FeetPerMetre = 1 / 0.3048;
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // ------------------------------------------------------------------ reading

        internal static Document Read(string path)
        {
            XElement root = XDocument.Load(path).Root;
            Document doc = new Document { PathName = Path.GetFullPath(path), Title = Att(root, "title") ?? Path.GetFileNameWithoutExtension(path) };
            doc.DisplayUnitSystem = Enums.DisplayUnit.METRIC;
            // Elements the reader makes itself (default types, rebar shapes) must not take an id the file gives another element.
            foreach (XElement x in root.Descendants())
            {
                int id;
                if (x.Attribute("id") != null && int.TryParse(x.Attribute("id").Value, NumberStyles.Integer, Inv, out id))
                    doc.Reserve(id);
            }
            Reader r = new Reader(doc);
            // Elements the document and the reader make themselves (project information, types, rebar shapes) take ids
            // above those of the file.
            doc.ReserveIds(root.Descendants().Select(x => Int(x, "id", 0)).DefaultIfEmpty(0).Max());
            r.ReadTypes(root);
            foreach (XElement x in root.Elements()) r.ReadElement(x, null);
            r.ReadLater(root);
            return doc;
        }

        private class Reader
        {
            private readonly Document doc;
            private readonly Dictionary<int, Element> byFileId = new Dictionary<int, Element>();
            private readonly List<KeyValuePair<XElement, Element>> later = new List<KeyValuePair<XElement, Element>>();
            internal Reader(Document doc) { this.doc = doc; }

            private T Keep<T>(XElement x, T e) where T : Element
            {
                int id = Int(x, "id", 0);
                if (id > 0) e.Id = new ElementId(id);
                doc.Add(e);
                e.Source = x;
                if (id > 0) byFileId[id] = e;
                return e;
            }

            internal void ReadTypes(XElement root)
            {
                doc.Add(new MaterialConcrete { Name = "Concrete", Source = null });
                MaterialSteel steel = doc.Add(new MaterialSteel { Name = "Rebar steel" });
                foreach (XElement x in root.Elements("level"))
                    Keep(x, new Level { Name = Att(x, "name") ?? "Level", Elevation = Len(x, "elevation", 0) });
                if (!root.Elements("level").Any()) doc.Add(new Level { Name = "Level 0", Elevation = 0 });

                List<XElement> bars = root.Elements("barType").ToList();
                if (bars.Count == 0)
                    foreach (int mm in new[] { 6, 8, 10, 12, 14, 16, 20, 25, 28, 32, 40 })
                        doc.Add(Defaults.BarType(mm.ToString(), mm / 1000.0 * FeetPerMetre, steel));
                foreach (XElement x in bars)
                {
                    double d = Len(x, "diameter", 0.012);
                    RebarBarType t = Keep(x, Defaults.BarType(Att(x, "name") ?? "bar", d, steel));
                    if (x.Attribute("bend") != null) t.SetStored(BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER, null, StorageType.Double, Len(x, "bend", 0), false);
                    Params(x, t);
                }

                List<XElement> hooks = root.Elements("hookType").ToList();
                if (hooks.Count == 0)
                {
                    doc.Add(Defaults.HookType("Standard - 90 deg.", 90, RebarStyle.Standard, 12));
                    doc.Add(Defaults.HookType("Standard - 135 deg.", 135, RebarStyle.Standard, 6));
                    doc.Add(Defaults.HookType("Standard - 180 deg.", 180, RebarStyle.Standard, 4));
                    doc.Add(Defaults.HookType("Stirrup/Tie - 90 deg.", 90, RebarStyle.StirrupTie, 6));
                    doc.Add(Defaults.HookType("Stirrup/Tie - 135 deg.", 135, RebarStyle.StirrupTie, 6));
                }
                foreach (XElement x in hooks)
                {
                    RebarStyle style = Att(x, "style") == "StirrupTie" ? RebarStyle.StirrupTie : RebarStyle.Standard;
                    Params(x, Keep(x, Defaults.HookType(Att(x, "name") ?? "hook", Dbl(x, "angle", 90), style, Dbl(x, "extension", 12))));
                }

                List<XElement> covers = root.Elements("coverType").ToList();
                if (covers.Count == 0)
                    foreach (int mm in new[] { 20, 25, 30, 40, 50, 75 })
                        doc.Add(new RebarCoverType { Name = "Cover " + mm + " mm", CoverDistance = mm / 1000.0 * FeetPerMetre });
                foreach (XElement x in covers)
                    Params(x, Keep(x, new RebarCoverType { Name = Att(x, "name") ?? "cover", CoverDistance = Len(x, "distance", 0.03) }));
                // Like a project template, the document offers the usual bar shapes from the start (named as
                // Create names the shapes it adds: S/T for standard/stirrup-tie and the number of segments).
                foreach (string name in new[] { "S01", "S02", "S03", "T04" })
                    doc.Add(new RebarShape { Name = name, RebarStyle = name[0] == 'T' ? RebarStyle.StirrupTie : RebarStyle.Standard });
                foreach (XElement x in root.Elements("material"))
                    Params(x, Keep(x, Att(x, "kind") == "Steel" ? (Elements.Material)new MaterialSteel { Name = Att(x, "name") } : new MaterialConcrete { Name = Att(x, "name") }));
                XElement info = root.Element("projectInfo");
                if (info != null) { doc.ProjectInformation.Source = info; Params(info, doc.ProjectInformation); }
            }

            internal void ReadElement(XElement x, FamilyInstance parent)
            {
                Element e = null;
                switch (x.Name.LocalName)
                {
                    case "column": e = Column(x); break;
                    case "beam": e = Beam(x); break;
                    case "footing": e = Footing(x); break;
                    case "pileCap": e = PileCap(x); break;
                    case "pile": e = Pile(x, parent); break;
                    case "wall": e = WallOf(x); break;
                    case "wallInstance": e = WallInstance(x); break;
                    case "floor": e = FloorOf(x); break;
                    case "contFooting": case "group": case "rebar": case "areaReinforcement":
                        later.Add(new KeyValuePair<XElement, Element>(x, null)); return;
                    default: return;
                }
                Finish(x, e);
            }

            /// <summary>Elements that refer to others: read once all others are in.</summary>
            internal void ReadLater(XElement root)
            {
                foreach (KeyValuePair<XElement, Element> kv in later)
                {
                    XElement x = kv.Key;
                    Element e = null;
                    switch (x.Name.LocalName)
                    {
                        case "contFooting": e = ContFootingOf(x); break;
                        case "group": e = GroupOf(x); break;
                        case "rebar": e = RebarOf(x); break;
                        case "areaReinforcement": e = AreaOf(x); break;
                    }
                    if (e != null) Finish(x, e);
                }
                foreach (XElement b in root.Elements("binding"))
                {
                    ParameterType t;
                    if (!Enum.TryParse(Att(b, "type") ?? "Text", out t)) t = ParameterType.Text;
                    ExternalDefinition d = new ExternalDefinition(new Guid(Att(b, "guid")), Att(b, "name"), t);
                    CategorySet cats = new CategorySet();
                    foreach (string c in Words(Att(b, "categories")))
                    {
                        BuiltInCategory bic;
                        if (Enum.TryParse("OST_" + c, out bic)) cats.Insert(doc.Settings.Categories.get_Item(bic));
                    }
                    doc.ParameterBindings.Insert(d, new InstanceBinding(cats));
                }
                // shared-parameter values are read once the bindings exist
                foreach (Element e in doc.All)
                    if (e.Source != null)
                        foreach (XElement p in e.Source.Elements("param").Where(p => p.Attribute("guid") != null))
                        {
                            Parameter sp = e.get_Parameter(new Guid(Att(p, "guid")));
                            if (sp != null) { sp.Store(ParamValue(p)); sp.Persist = true; }
                        }
                XElement sel = root.Element("selection");
                if (sel != null)
                    foreach (string id in Words(Att(sel, "ids")))
                    {
                        Element e;
                        if (byFileId.TryGetValue(int.Parse(id, Inv), out e)) doc.Selection.Elements.Insert(e);
                    }
            }

            private void Finish(XElement x, Element e)
            {
                string cover = Att(x, "cover");
                if (cover != null || e is Wall || e is Floor || e is FamilyInstance || e is ContFooting)
                {
                    Element c = cover != null ? Ref(cover) : null;
                    ElementId cid = c != null ? c.Id : doc.OfType<RebarCoverType>().Select(t => t.Id).FirstOrDefault();
                    foreach (BuiltInParameter p in Defaults.CoverParameters) e.SetStored(p, null, StorageType.ElementId, cid, false);
                }
                Params(x, e);
                foreach (XElement child in x.Elements())
                    if (child.Name.LocalName == "pile") ReadElement(child, e as FamilyInstance);
            }

            /// <summary>The element's parameters written in the file (shared ones come once the bindings are read).</summary>
            private void Params(XElement x, Element e)
            {
                foreach (XElement p in x.Elements("param").Where(p => p.Attribute("guid") == null))
                {
                    BuiltInParameter bip;
                    Parameter stored = Att(p, "builtin") != null && Enum.TryParse(Att(p, "builtin"), out bip)
                        ? e.SetStored(bip, null, StorageType.None, ParamValue(p), false)
                        : e.SetStored(0, Att(p, "name"), StorageType.None, ParamValue(p), false);
                    stored.Persist = true;
                }
            }

            private object ParamValue(XElement p)
            {
                if (p.Attribute("m") != null) return Len(p, "m", 0);
                if (p.Attribute("mm") != null) return Dbl(p, "mm", 0) / 1000 * FeetPerMetre;
                if (p.Attribute("deg") != null) return Dbl(p, "deg", 0) * Math.PI / 180;
                if (p.Attribute("double") != null) return Dbl(p, "double", 0);
                if (p.Attribute("int") != null) return Int(p, "int", 0);
                if (p.Attribute("id") != null) { Element r = Ref(Att(p, "id")); return r != null ? r.Id : new ElementId(Int(p, "id", -1)); }
                return Att(p, "text") ?? "";
            }

            private Element Ref(string id)
            {
                Element e;
                int v;
                if (int.TryParse(id, NumberStyles.Integer, Inv, out v) && byFileId.TryGetValue(v, out e)) return e;
                return null;
            }

            private Level LevelOf(XElement x, double z)
            {
                Element l = Att(x, "level") != null ? Ref(Att(x, "level")) : null;
                if (l is Level) return (Level)l;
                List<Level> levels = doc.OfType<Level>();
                Level best = levels[0];
                foreach (Level lv in levels) if (lv.Elevation <= z + 1e-6 && lv.Elevation > best.Elevation) best = lv;
                return best;
            }

            private T TypeOf<T>(XElement x, string defaultFamily, Func<T> create) where T : Symbol
            {
                string family = Att(x, "family") ?? defaultFamily, name = Att(x, "type") ?? family;
                T t = doc.OfType<T>().Find(s => s.Name == name && FamilyName(s) == family);
                if (t != null) return t;
                t = create();
                t.Name = name;
                doc.Add(t);
                FamilySymbol fs = t as FamilySymbol;
                if (fs != null)
                {
                    fs.Family = doc.OfType<Family>().Find(f => f.Name == family) ?? doc.Add(new Family { Name = family });
                }
                t.SetStored(BuiltInParameter.SYMBOL_NAME_PARAM, null, StorageType.String, name, true);
                t.SetStored(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM, null, StorageType.String, family, true);
                return t;
            }

            private static string FamilyName(Symbol s)
            {
                Parameter p = s.get_Parameter(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM);
                return p == null ? null : p.AsString();
            }

            private StructuralMaterial MaterialOf(XElement x)
            {
                StructuralMaterial m;
                return Enum.TryParse(Att(x, "material") ?? "Concrete", out m) ? m : StructuralMaterial.Concrete;
            }

            private void LevelParams(Element e, Level level, double z, BuiltInParameter levelParam, BuiltInParameter offsetParam)
            {
                e.SetStored(levelParam, null, StorageType.ElementId, level.Id, false);
                e.SetStored(offsetParam, null, StorageType.Double, z - level.Elevation, false);
            }

            private FamilyInstance Column(XElement x)
            {
                XYZ b = Pt(x, "base");
                double height = Len(x, "height", 3), bw = Len(x, "b", 0), h = Len(x, "h", 0), d = Len(x, "d", 0);
                FamilySymbol type = TypeOf(x, d > 0 ? "Concrete-Round-Column" : "Concrete-Rectangular-Column", () => new FamilySymbol());
                double h1 = Len(x, "h1", 0), l1 = Len(x, "l1", 0), l2 = Len(x, "l2", 0);
                if (d > 0) type.SetStored(0, "b", StorageType.Double, d, false);
                else { type.SetStored(0, "b", StorageType.Double, bw, false); type.SetStored(0, "h", StorageType.Double, h, false); }
                if (d <= 0 && h1 > 0 && l1 > 0)
                {
                    type.SetStored(0, "h1", StorageType.Double, h1, false);
                    type.SetStored(0, "l1", StorageType.Double, l1, false);
                    if (l2 > 0) type.SetStored(0, "l2", StorageType.Double, l2, false);
                }
                FamilyInstance c = Keep(x, new FamilyInstance { Name = type.Name, Symbol = type, StructuralType = StructuralType.Column, Material = MaterialOf(x) });
                c.Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralColumns);
                c.Location = new LocationPoint(b, Deg(x, "angle"));
                c.Shape = d <= 0 && h1 > 0 && l1 > 0 ? Shape.Profiled(b, height, Deg(x, "angle"), Shape.LOrT(bw, h, h1, l1, l2)) : Shape.Member(b, height, Deg(x, "angle"), bw, h, d);
                Level lv = LevelOf(x, b.Z);
                LevelParams(c, lv, b.Z, BuiltInParameter.FAMILY_BASE_LEVEL_PARAM, BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM);
                Level top = doc.OfType<Level>().Find(l => Math.Abs(l.Elevation - (b.Z + height)) < 1e-6);
                c.SetStored(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM, null, StorageType.ElementId, (top ?? lv).Id, false);
                c.SetStored(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM, null, StorageType.Double, b.Z + height - (top ?? lv).Elevation, false);
                return c;
            }

            private FamilyInstance Beam(XElement x)
            {
                XYZ s = Pt(x, "start"), e = Pt(x, "end");
                double bw = Len(x, "b", 0.3), h = Len(x, "h", 0.5);
                FamilySymbol type = TypeOf(x, "Concrete-Rectangular-Beam", () => new FamilySymbol());
                type.SetStored(0, "b", StorageType.Double, bw, false);
                type.SetStored(0, "h", StorageType.Double, h, false);
                FamilyInstance f = Keep(x, new FamilyInstance { Name = type.Name, Symbol = type, StructuralType = StructuralType.Beam, Material = MaterialOf(x) });
                f.Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFraming);
                f.Location = new LocationCurve(new Line(s, e));
                f.Shape = Shape.Beam(s, e, bw, h);
                Level lv = LevelOf(x, s.Z);
                LevelParams(f, lv, s.Z, BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM, BuiltInParameter.INSTANCE_ELEVATION_PARAM);
                return f;
            }

            private FamilyInstance Foundation(XElement x, FamilySymbol type, Shape shape, XYZ top)
            {
                FamilyInstance f = Keep(x, new FamilyInstance { Name = type.Name, Symbol = type, StructuralType = StructuralType.Footing, Material = MaterialOf(x) });
                f.Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFoundation);
                f.Location = new LocationPoint(top);
                f.Shape = shape;
                Level lv = LevelOf(x, top.Z);
                LevelParams(f, lv, top.Z, BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM, BuiltInParameter.INSTANCE_ELEVATION_PARAM);
                f.SetStored(BuiltInParameter.FAMILY_LEVEL_PARAM, null, StorageType.ElementId, lv.Id, false);
                return f;
            }

            private FamilyInstance Footing(XElement x)
            {
                XYZ top = Pt(x, "top");
                double w = Len(x, "width", 1.5), l = Len(x, "length", w), t = Len(x, "thickness", 0.5);
                FamilySymbol type = TypeOf(x, "Footing-Rectangular", () => new FamilySymbol());
                type.SetStored(0, "Width", StorageType.Double, w, false);
                type.SetStored(0, "Length", StorageType.Double, l, false);
                type.SetStored(0, "Foundation Thickness", StorageType.Double, t, false);
                return Foundation(x, type, Shape.Pad(top, Deg(x, "angle"), Shape.Rect(-w / 2, -l / 2, w / 2, l / 2), t), top);
            }

            private FamilyInstance PileCap(XElement x)
            {
                FamilyInstance cap = Footing(x);
                // a cap of another plan shape: its outline, from its centre
                if (x.Element("outline") != null)
                    cap.Shape = Shape.Pad(Pt(x, "top"), Deg(x, "angle"), Outline(x.Element("outline")), Len(x, "thickness", 0.5));
                cap.Symbol.Family.NestedInstances.Clear();
                return cap;
            }

            private FamilyInstance Pile(XElement x, FamilyInstance cap)
            {
                double length = Len(x, "length", 10), d = Len(x, "d", 0), b = Len(x, "b", 0);
                XYZ top;
                if (cap != null)
                {
                    // inside a cap: x, y from the cap's centre, top at the cap's bottom (plus embed)
                    Shape s = cap.Shape;
                    top = s.Frame.OfPoint(new XYZ(Len(x, "x", 0), Len(x, "y", 0), Len(x, "embed", 0)));
                }
                else top = Pt(x, "top");
                FamilySymbol type = TypeOf(x, d > 0 ? "Pile-Round" : "Pile-Square", () => new FamilySymbol());
                type.SetStored(0, d > 0 ? "d" : "b", StorageType.Double, d > 0 ? d : b, false);
                type.SetStored(0, "Length", StorageType.Double, length, false);
                XYZ bottom = XYZ.Sub(top, new XYZ(0, 0, length));
                FamilyInstance p = Keep(x, new FamilyInstance { Name = type.Name, Symbol = type, StructuralType = StructuralType.Footing, Material = MaterialOf(x) });
                p.Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFoundation);
                p.Location = new LocationPoint(top);
                p.Shape = Shape.Member(bottom, length, Deg(x, "angle"), b, b, d);
                // a pile is a foundation: analysed at its head point, like an isolated footing
                p.Shape.Analytic = AnalyticalKind.Location;
                p.Shape.AnalyticalPoint = top;
                Level lv = LevelOf(x, top.Z);
                LevelParams(p, lv, top.Z, BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM, BuiltInParameter.INSTANCE_ELEVATION_PARAM);
                if (cap != null)
                {
                    p.SuperComponent = cap;
                    cap.SubComponentSet.Insert(p);
                    cap.Symbol.Family.NestedInstances.Add(p);
                }
                return p;
            }

            /// <summary>A wall made as a family instance of the walls category (a precast element): the same shape as a wall.</summary>
            private FamilyInstance WallInstance(XElement x)
            {
                XYZ s = Pt(x, "start"), e = Pt(x, "end");
                double h = Len(x, "height", 1), w = Len(x, "width", 0.2);
                FamilySymbol type = TypeOf(x, "Precast-Wall", () => new FamilySymbol());
                FamilyInstance f = Keep(x, new FamilyInstance { Name = type.Name, Symbol = type, Material = MaterialOf(x) });
                f.Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Walls);
                f.Location = new LocationCurve(new Line(s, e));
                XElement profile = x.Element("profile");
                f.Shape = profile != null ? Shape.ProfiledWall(s, e, Outline(profile)) : Shape.Wall(s, e, h, w, new List<double[]>());
                Level lv = LevelOf(x, s.Z);
                LevelParams(f, lv, s.Z, BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM, BuiltInParameter.INSTANCE_ELEVATION_PARAM);
                f.SetStored(BuiltInParameter.FAMILY_LEVEL_PARAM, null, StorageType.ElementId, lv.Id, false);
                return f;
            }

            private Wall WallOf(XElement x)
            {
                XYZ s = Pt(x, "start"), e = Pt(x, "end");
                double h = Len(x, "height", 3), w = Len(x, "width", 0.3);
                WallType type = TypeOf(x, "Basic Wall", () => new WallType());
                if (type.CompoundStructure == null)
                {
                    type.CompoundStructure = new CompoundStructure();
                    type.CompoundStructure.Layers.Append(new CompoundStructureLayer { Function = CompoundStructureLayerFunction.Structure, Thickness = w });
                }
                Wall wall = Keep(x, new Wall { Name = type.Name, WallType = type });
                wall.Location = new LocationCurve(new Line(s, e));
                List<double[]> openings = new List<double[]>();
                List<XElement> ox = x.Elements("opening").ToList();
                foreach (XElement o in ox) openings.Add(new[] { Len(o, "along", 0), Len(o, "sill", 0), Len(o, "width", 1), Len(o, "height", 1) });
                XElement profile = x.Element("profile");
                wall.Shape = profile != null ? Shape.ProfiledWall(s, e, Outline(profile)) : Shape.Wall(s, e, h, w, openings);
                Level lv = LevelOf(x, s.Z);
                LevelParams(wall, lv, s.Z, BuiltInParameter.WALL_BASE_CONSTRAINT, BuiltInParameter.WALL_BASE_OFFSET);
                Level top = doc.OfType<Level>().Find(l => Math.Abs(l.Elevation - (s.Z + h)) < 1e-6);
                wall.SetStored(BuiltInParameter.WALL_HEIGHT_TYPE, null, StorageType.ElementId, top != null ? top.Id : new ElementId(-1), false);
                wall.SetStored(BuiltInParameter.WALL_TOP_OFFSET, null, StorageType.Double, 0.0, false);
                for (int i = 0; i < ox.Count; i++)
                {
                    double[] o = openings[i];
                    XYZ dir = XYZ.Sub(e, s).Unit();
                    XYZ bl = XYZ.Add(XYZ.Add(s, XYZ.Mul(dir, o[0])), new XYZ(0, 0, o[1]));
                    XYZ br = XYZ.Add(bl, XYZ.Mul(dir, o[2])), tl = XYZ.Add(bl, new XYZ(0, 0, o[3]));
                    XYZ tr = XYZ.Add(br, new XYZ(0, 0, o[3]));
                    Opening op = Keep(ox[i], new Opening { Name = "Wall Opening", Host = wall, BoundaryRect = new XYZArray(new[] { bl, tr }) });
                    op.BoundaryCurves.Append(new Line(bl, br)); op.BoundaryCurves.Append(new Line(br, tr));
                    op.BoundaryCurves.Append(new Line(tr, tl)); op.BoundaryCurves.Append(new Line(tl, bl));
                }
                return wall;
            }

            private Floor FloorOf(XElement x)
            {
                double top = Len(x, "top", 0), t = Len(x, "thickness", 0.25);
                FloorType type = TypeOf(x, "Floor", () => new FloorType());
                if (type.CompoundStructure == null)
                {
                    type.CompoundStructure = new CompoundStructure();
                    type.CompoundStructure.Layers.Append(new CompoundStructureLayer { Function = CompoundStructureLayerFunction.Structure, Thickness = t });
                }
                Floor f = Keep(x, new Floor { Name = type.Name, FloorType = type });
                List<List<XYZ>> loops = new List<List<XYZ>> { Outline(x.Element("outline")) };
                List<XElement> ox = x.Elements("opening").ToList();
                foreach (XElement o in ox) loops.Add(Outline(o.Element("outline")));
                f.Shape = Shape.Slab(loops, top - t, t);
                Level lv = LevelOf(x, top);
                LevelParams(f, lv, top, BuiltInParameter.ROOM_LEVEL_ID, BuiltInParameter.ROOM_LOWER_OFFSET);
                for (int i = 0; i < ox.Count; i++)
                {
                    Opening op = Keep(ox[i], new Opening { Name = "Floor Opening", Host = f });
                    List<XYZ> pts = loops[i + 1];
                    for (int k = 0; k < pts.Count; k++)
                        op.BoundaryCurves.Append(new Line(new XYZ(pts[k].X, pts[k].Y, top), new XYZ(pts[(k + 1) % pts.Count].X, pts[(k + 1) % pts.Count].Y, top)));
                    if (pts.Count == 4)
                    {
                        op.BoundaryRect = new XYZArray(new[] { new XYZ(pts.Min(p => p.X), pts.Min(p => p.Y), top), new XYZ(pts.Max(p => p.X), pts.Max(p => p.Y), top) });
                    }
                }
                return f;
            }

            private ContFooting ContFootingOf(XElement x)
            {
                Wall wall = Ref(Att(x, "wall")) as Wall;
                if (wall == null) return null;
                Line l = (Line)((LocationCurve)wall.Location).Curve;
                double w = Len(x, "width", 0.8), t = Len(x, "thickness", 0.4);
                ContFootingType type = TypeOf(x, "Wall Foundation", () => new ContFootingType());
                ContFooting f = Keep(x, new ContFooting { Name = type.Name, ObjectType = type, Wall = wall });
                f.Location = new LocationCurve(l);
                XElement profile = x.Element("profile");
                f.Shape = profile != null ? Shape.ProfiledWall(l.get_EndPoint(0), l.get_EndPoint(1), Outline(profile)) : Shape.Strip(l.get_EndPoint(0), l.get_EndPoint(1), w, t);
                f.Shape.Analytic = AnalyticalKind.Footing3D;
                return f;
            }

            private Group GroupOf(XElement x)
            {
                Group g = Keep(x, new Group { Name = Att(x, "name") ?? "Group" });
                foreach (string id in Words(Att(x, "members"))) { Element m = Ref(id); if (m != null) g.Members.Insert(m); }
                return g;
            }

            private Rebar RebarOf(XElement x)
            {
                Rebar r = Keep(x, new Rebar { Host = Ref(Att(x, "host")) });
                r.ObjectType = Ref(Att(x, "barType")) as RebarBarType;
                r.StartHook = Ref(Att(x, "startHook") ?? "") as RebarHookType;
                r.EndHook = Ref(Att(x, "endHook") ?? "") as RebarHookType;
                r.StartHookOrientation = Att(x, "startOrientation") == "Right" ? RebarHookOrientation.Right : RebarHookOrientation.Left;
                r.EndHookOrientation = Att(x, "endOrientation") == "Right" ? RebarHookOrientation.Right : RebarHookOrientation.Left;
                r.Normal = Raw(Att(x, "normal") ?? "0 0 1");
                foreach (XElement c in x.Elements()) { Curve cv = CurveOf(c); if (cv != null) r.curves.Add(cv); }
                RebarStyle style = Att(x, "style") == "StirrupTie" ? RebarStyle.StirrupTie : RebarStyle.Standard;
                r.RebarShape = doc.Create.ShapeFor(style, r.curves);
                RebarParameters.Init(r);
                return r;
            }

            private AreaReinforcement AreaOf(XElement x)
            {
                AreaReinforcement a = Keep(x, new AreaReinforcement { Host = Ref(Att(x, "host")), MajorDirection = Raw(Att(x, "majorDirection") ?? "1 0 0") });
                foreach (XElement c in x.Elements()) { Curve cv = CurveOf(c); if (cv != null) a.boundary.Add(cv); }
                RebarParameters.Init(a);
                return a;
            }
        }

        internal static Curve CurveOf(XElement c)
        {
            if (c.Name.LocalName == "line") return new Line(Raw(Att(c, "start")), Raw(Att(c, "end")));
            if (c.Name.LocalName == "arc")
                return new Arc(Raw(Att(c, "center")), Dbl(c, "radius", 0), Dbl(c, "startAngle", 0), Dbl(c, "endAngle", 0), Raw(Att(c, "xDirection")), Raw(Att(c, "yDirection")));
            return null;
        }

        // attribute helpers: lengths in metres in the file, feet inside
        private static string Att(XElement x, string n) { XAttribute a = x.Attribute(n); return a == null ? null : a.Value; }
        private static double Dbl(XElement x, string n, double d) { string v = Att(x, n); return v == null ? d : double.Parse(v, Inv); }
        private static int Int(XElement x, string n, int d) { string v = Att(x, n); return v == null ? d : int.Parse(v, Inv); }
        private static double Len(XElement x, string n, double metres) { return Dbl(x, n, metres) * FeetPerMetre; }
        private static double Deg(XElement x, string n) { return Dbl(x, n, 0) * Math.PI / 180; }
        private static string[] Words(string s) { return (s ?? "").Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries); }
        private static XYZ Pt(XElement x, string n)
        {
            string[] p = Words(Att(x, n) ?? "0 0 0");
            return XYZ.Mul(new XYZ(double.Parse(p[0], Inv), double.Parse(p[1], Inv), p.Length > 2 ? double.Parse(p[2], Inv) : 0), FeetPerMetre);
        }
        /// <summary>A point or vector written raw (internal units), as Save writes them.</summary>
        private static XYZ Raw(string s)
        {
            string[] p = Words(s);
            return new XYZ(double.Parse(p[0], Inv), double.Parse(p[1], Inv), double.Parse(p[2], Inv));
        }
        private static List<XYZ> Outline(XElement o)
        {
            List<XYZ> pts = new List<XYZ>();
            if (o == null) return pts;
            foreach (string pair in o.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] p = pair.Split(new[] { ' ', '\t', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                pts.Add(XYZ.Mul(new XYZ(double.Parse(p[0], Inv), double.Parse(p[1], Inv), 0), FeetPerMetre));
            }
            return pts;
        }

        // ------------------------------------------------------------------ writing back

        /// <summary>Writes the document back: read elements keep their description (their parameters are
        /// rewritten), deleted ones are left out, created reinforcement and shared-parameter bindings are added.</summary>
        internal static void Write(Document doc, string path)
        {
            XElement root = new XElement("model", new XAttribute("title", doc.Title ?? ""));
            root.Add(new XComment(" CAD host stand-in model: lengths in metres, angles in degrees; reinforcement in internal units (feet, radians) "));
            Dictionary<XElement, Element> bySource = new Dictionary<XElement, Element>();
            foreach (Element e in doc.All) if (e.Source != null) bySource[e.Source] = e;
            foreach (Element e in doc.All)
            {
                XElement x = e.Source;
                if (x == null)
                {
                    if (e is Rebar) x = RebarXml((Rebar)e);
                    else if (e is AreaReinforcement) x = AreaXml((AreaReinforcement)e);
                    else if (e is RebarBarType || e is RebarHookType || e is RebarCoverType) x = TypeXml(e);
                    else if (e is Elements.Material && e.Touched) x = new XElement("material", new XAttribute("name", e.Name ?? ""), new XAttribute("kind", e is MaterialSteel ? "Steel" : "Concrete"));
                    else if (e == doc.ProjectInformation) x = new XElement("projectInfo");
                    if (x == null) continue;
                }
                else
                {
                    if (x.Parent != null && x.Parent.Name.LocalName != "model") continue; // openings and piles go with their host
                    if (e == doc.ProjectInformation) x = new XElement("projectInfo");
                    XElement copy = new XElement(x);
                    List<XElement> kids = x.Elements().ToList(), copies = copy.Elements().ToList();
                    for (int i = 0; i < kids.Count; i++)
                    {
                        if (kids[i].Name.LocalName != "opening" && kids[i].Name.LocalName != "pile") continue;
                        Element child;
                        if (bySource.TryGetValue(kids[i], out child)) WriteParams(child, copies[i]);
                        else copies[i].Remove();
                    }
                    x = copy;
                }
                WriteParams(e, x);
                root.Add(x);
            }
            if (doc.Selection.Elements.Size > 0)
                root.Add(new XElement("selection", new XAttribute("ids", string.Join(" ", doc.Selection.Elements.Cast<Element>().Select(e => e.Id.Value.ToString(Inv))))));
            foreach (KeyValuePair<ExternalDefinition, Binding> kv in doc.ParameterBindings.Entries)
            {
                CategorySet cats = ((InstanceBinding)kv.Value).Categories;
                root.Add(new XElement("binding", new XAttribute("guid", kv.Key.GUID), new XAttribute("name", kv.Key.Name), new XAttribute("type", kv.Key.ParameterType),
                    new XAttribute("categories", string.Join(" ", cats.Cast<Category>().Select(c => ((BuiltInCategory)c.Id.Value).ToString().Replace("OST_", ""))))));
            }
            new XDocument(root).Save(path);
        }

        private static void WriteParams(Element e, XElement x)
        {
            x.SetAttributeValue("id", e.Id.Value);
            x.Elements("param").Remove();
            foreach (Parameter p in e.parameterList)
            {
                if (!p.Persist || p.Value == null) continue;
                XElement px = new XElement("param");
                ExternalDefinition d = p.Definition as ExternalDefinition;
                if (d != null) { px.Add(new XAttribute("guid", d.GUID)); px.Add(new XAttribute("name", d.Name)); }
                else if (p.BuiltIn != 0) px.Add(new XAttribute("builtin", p.BuiltIn.ToString()));
                else px.Add(new XAttribute("name", p.Definition.Name));
                object v = p.Value;
                if (v is double) px.Add(new XAttribute("double", ((double)v).ToString("R", Inv)));
                else if (v is int) px.Add(new XAttribute("int", (int)v));
                else if (v is ElementId) px.Add(new XAttribute("id", ((ElementId)v).Value));
                else px.Add(new XAttribute("text", v.ToString()));
                x.Add(px);
            }
        }

        private static string RawText(XYZ p) { return string.Format(Inv, "{0:R} {1:R} {2:R}", p.X, p.Y, p.Z); }

        private static XElement CurveXml(Curve c)
        {
            Arc a = c as Arc;
            if (a != null)
                return new XElement("arc", new XAttribute("center", RawText(a.Center)), new XAttribute("radius", a.Radius.ToString("R", Inv)),
                    new XAttribute("startAngle", a.StartAngle.ToString("R", Inv)), new XAttribute("endAngle", a.EndAngle.ToString("R", Inv)),
                    new XAttribute("xDirection", RawText(a.XDirection)), new XAttribute("yDirection", RawText(a.YDirection)));
            return new XElement("line", new XAttribute("start", RawText(c.get_EndPoint(0))), new XAttribute("end", RawText(c.get_EndPoint(1))));
        }

        private static XElement RebarXml(Rebar r)
        {
            XElement x = new XElement("rebar",
                new XAttribute("host", r.Host == null ? -1 : r.Host.Id.Value),
                new XAttribute("barType", r.BarType == null ? -1 : r.BarType.Id.Value),
                new XAttribute("style", r.RebarShape == null ? "Standard" : r.RebarShape.RebarStyle.ToString()),
                new XAttribute("startOrientation", r.StartHookOrientation), new XAttribute("endOrientation", r.EndHookOrientation),
                new XAttribute("normal", RawText(r.Normal)));
            if (r.StartHook != null) x.Add(new XAttribute("startHook", r.StartHook.Id.Value));
            if (r.EndHook != null) x.Add(new XAttribute("endHook", r.EndHook.Id.Value));
            foreach (Curve c in r.curves) x.Add(CurveXml(c));
            return x;
        }

        private static XElement AreaXml(AreaReinforcement a)
        {
            XElement x = new XElement("areaReinforcement", new XAttribute("host", a.Host == null ? -1 : a.Host.Id.Value),
                new XAttribute("majorDirection", RawText(a.MajorDirection ?? new XYZ(1, 0, 0))));
            foreach (Curve c in a.boundary) x.Add(CurveXml(c));
            return x;
        }

        private static XElement TypeXml(Element e)
        {
            RebarBarType b = e as RebarBarType;
            if (b != null) return new XElement("barType", new XAttribute("name", b.Name), new XAttribute("diameter", (b.BarDiameter / FeetPerMetre).ToString("0.######", Inv)));
            RebarHookType h = e as RebarHookType;
            if (h != null)
            {
                Parameter ext = h.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION);
                return new XElement("hookType", new XAttribute("name", h.Name), new XAttribute("angle", (h.HookAngle * 180 / Math.PI).ToString("0.######", Inv)),
                    new XAttribute("style", h.Style), new XAttribute("extension", (ext == null ? 0 : ext.AsDouble()).ToString("0.######", Inv)));
            }
            RebarCoverType c = (RebarCoverType)e;
            return new XElement("coverType", new XAttribute("name", c.Name), new XAttribute("distance", (c.CoverDistance / FeetPerMetre).ToString("0.######", Inv)));
        }

        // ------------------------------------------------------------------ report

        internal static void WriteReport(Document doc, string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("CAD host document (stand-in): " + doc.Title + (doc.PathName != null ? "  [" + doc.PathName + "]" : ""));
            sb.AppendLine("Lengths in metres. Elements created or changed by the run:");
            int rebars = 0, bars = 0, areas = 0;
            foreach (Element e in doc.All.Where(x => x.Touched))
            {
                sb.AppendLine();
                Rebar r = e as Rebar;
                AreaReinforcement a = e as AreaReinforcement;
                if (r != null) { rebars++; bars += Math.Max(1, r.NumberOfBars); Describe(sb, r); }
                else if (a != null) { areas++; Describe(sb, a); }
                else sb.AppendLine(Title(e) + (e.Source == null ? " (new)" : " (changed)"));
                foreach (Parameter p in e.parameterList.Where(p => p.Persist))
                    sb.AppendLine("  " + ParamName(p) + " = " + ParamText(doc, p));
            }
            if (doc.Deleted.Count > 0)
            {
                sb.AppendLine();
                sb.AppendLine("Deleted:");
                foreach (string d in doc.Deleted) sb.AppendLine("  " + d);
            }
            sb.AppendLine();
            sb.AppendLine(string.Format(Inv, "Totals: {0} rebar sets ({1} bars), {2} area reinforcements, {3} elements deleted.", rebars, bars, areas, doc.Deleted.Count));
            File.WriteAllText(path, sb.ToString());
        }

        private static string Title(Element e)
        {
            if (e == null) return "none";
            string t = e.GetType().Name + " " + e.Id.Value;
            if (e.Category != null) t += " [" + e.Category.Name + "]";
            if (!string.IsNullOrEmpty(e.Name)) t += " \"" + e.Name + "\"";
            return t;
        }

        private static string M(double feet) { return (feet / FeetPerMetre).ToString("0.###", Inv); }
        private static string P(XYZ p) { return "(" + M(p.X) + ", " + M(p.Y) + ", " + M(p.Z) + ")"; }

        private static void Describe(StringBuilder sb, Rebar r)
        {
            sb.AppendLine(Title(r) + (r.Source == null ? " (new)" : " (changed)") + " on " + Title(r.Host));
            RebarBarType t = r.BarType;
            sb.AppendLine("  bar type: " + (t == null ? "none" : t.Name + ", diameter " + (t.BarDiameter / FeetPerMetre * 1000).ToString("0.#", Inv) + " mm"));
            sb.AppendLine("  shape: " + (r.RebarShape == null ? "none" : r.RebarShape.Name + " (" + r.RebarShape.RebarStyle + ")"));
            sb.AppendLine("  hooks: start " + (r.StartHook == null ? "none" : "\"" + r.StartHook.Name + "\" " + r.StartHookOrientation)
                + ", end " + (r.EndHook == null ? "none" : "\"" + r.EndHook.Name + "\" " + r.EndHookOrientation));
            sb.AppendLine("  layout: " + r.LayoutRule + ", " + Math.Max(1, r.NumberOfBars) + " bar(s), spacing " + M(r.Spacing) + ", array length " + M(r.ArrayLength) + ", normal " + r.Normal);
            double length = 0;
            foreach (Curve c in r.curves)
            {
                length += c.Length;
                Arc a = c as Arc;
                sb.AppendLine(a != null
                    ? "  arc " + P(a.get_EndPoint(0)) + " -> " + P(a.get_EndPoint(1)) + ", centre " + P(a.Center) + ", radius " + M(a.Radius)
                    : "  line " + P(c.get_EndPoint(0)) + " -> " + P(c.get_EndPoint(1)));
            }
            sb.AppendLine("  bar length (without hooks): " + M(length));
        }

        private static void Describe(StringBuilder sb, AreaReinforcement a)
        {
            sb.AppendLine(Title(a) + (a.Source == null ? " (new)" : " (changed)") + " on " + Title(a.Host));
            sb.AppendLine("  major direction " + (a.MajorDirection ?? new XYZ(1, 0, 0)));
            foreach (Curve c in a.boundary) sb.AppendLine("  boundary " + P(c.get_EndPoint(0)) + " -> " + P(c.get_EndPoint(1)));
        }

        /// <summary>Names for the ids the parts write under several names.</summary>
        private static readonly Dictionary<BuiltInParameter, string> Plain = new Dictionary<BuiltInParameter, string>
        {
            { BuiltInParameter.REBAR_ELEM_LAYOUT_RULE, "layout rule" }, { BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS, "number of bars" },
            { BuiltInParameter.REBAR_ELEM_BAR_SPACING, "bar spacing" }, { BuiltInParameter.REBAR_ELEM_LENGTH, "bar length" },
            { BuiltInParameter.REBAR_SYSTEM_ARRAY_HOST_ID, "host" }, { BuiltInParameter.REBAR_HOOK_FACTOR, "hook angle" },
            { BuiltInParameter.REBAR_HOOK_ORIENTATION, "hook extension (bar diameters)" }, { BuiltInParameter.REBAR_HOOK_ORIENTATION_VARIABLE, "hook style" },
            { BuiltInParameter.REBAR_SHAPE, "bar style" }, { BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER, "bend diameter" },
            { BuiltInParameter.REBAR_BAR_TIE_DIAMETER, "hook bend diameter" },
        };

        /// <summary>Length parameters: shown in metres.</summary>
        private static bool IsLength(BuiltInParameter id)
        {
            string n = id.ToString();
            return id == BuiltInParameter.REBAR_ELEM_BAR_SPACING || id == BuiltInParameter.REBAR_ELEM_LENGTH || id == BuiltInParameter.REBAR_BAR_DIAMETER
                || id == BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER || id == BuiltInParameter.REBAR_BAR_TIE_DIAMETER
                || (n.StartsWith("REBAR_SYSTEM_") && n.Contains("SPACING") && !n.Contains("SPACING_TYPE"));
        }

        private static string ParamName(Parameter p)
        {
            if (p.Definition is ExternalDefinition) return "shared \"" + p.Definition.Name + "\"";
            string plain;
            if (p.BuiltIn != 0) return Plain.TryGetValue(p.BuiltIn, out plain) ? plain : p.BuiltIn.ToString();
            return "\"" + p.Definition.Name + "\"";
        }

        private static string ParamText(Document doc, Parameter p)
        {
            object v = p.Value;
            if (v is ElementId) { Element t = doc.Find(((ElementId)v).Value); return "id " + ((ElementId)v).Value + (t != null ? " (" + t.Name + ")" : ""); }
            if (v is double) return p.BuiltIn != 0 && IsLength(p.BuiltIn) ? M((double)v) + " m" : ((double)v).ToString("0.######", Inv);
            string s = v == null ? "" : v.ToString();
            return s.Length > 200 ? s.Substring(0, 200) + "..." : s;
        }
    }

    /// <summary>Default types and the parameters each kind of element carries.</summary>
    internal static class Defaults
    {
        internal static readonly BuiltInParameter[] CoverParameters =
        {
            BuiltInParameter.CLEAR_COVER_TOP, BuiltInParameter.CLEAR_COVER_BOTTOM, BuiltInParameter.CLEAR_COVER_OTHER,
            BuiltInParameter.CLEAR_COVER_EXTERIOR, BuiltInParameter.CLEAR_COVER_INTERIOR, BuiltInParameter.CLEAR_COVER
        };

        /// <summary>A bar type: diameter and bend diameters (4 d) in feet; standard style; material.</summary>
        internal static RebarBarType BarType(string name, double diameter, MaterialSteel material)
        {
            RebarBarType t = new RebarBarType { Name = name };
            t.SetStored(BuiltInParameter.REBAR_BAR_DIAMETER, null, StorageType.Double, diameter, false);
            t.SetStored(BuiltInParameter.REBAR_SHAPE, null, StorageType.ElementId, new ElementId((int)BuiltInCategory.OST_Rebar), false);
            t.SetStored(BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER, null, StorageType.Double, 4 * diameter, false);
            t.SetStored(BuiltInParameter.REBAR_BAR_TIE_DIAMETER, null, StorageType.Double, 4 * diameter, false);
            t.SetStored(BuiltInParameter.REBAR_BAR_MATERIAL, null, StorageType.ElementId, material == null ? new ElementId(-1) : material.Id, false);
            return t;
        }

        /// <summary>A hook type: angle (degrees in, radians stored), style, extension in bar diameters.</summary>
        internal static RebarHookType HookType(string name, double angleDeg, RebarStyle style, double extension)
        {
            RebarHookType h = new RebarHookType { Name = name, Style = style };
            h.SetStored(BuiltInParameter.REBAR_HOOK_FACTOR, null, StorageType.Double, angleDeg * Math.PI / 180, false);
            h.SetStored(BuiltInParameter.REBAR_HOOK_ORIENTATION, null, StorageType.Double, extension, false);
            h.SetStored(BuiltInParameter.REBAR_HOOK_ORIENTATION_VARIABLE, null, StorageType.Integer, style == RebarStyle.StirrupTie ? 1 : 0, false);
            return h;
        }
    }
}
