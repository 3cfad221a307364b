// Stand-in for the CAD host API (not the real program): namespace Autodesk.Revit.Parameters — built-in
// parameter ids, parameter definitions, shared-parameter files (a plain text format, see DefinitionFile)
// and their bindings to categories.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.Revit.Parameters
{
    /// <summary>Built-in parameter ids. The numbers the parts write as casts keep their meaning here:
    /// -1017012 bar count, -1017013 bar spacing, -1013435/-1013436/-1013437 top/bottom/other cover type,
    /// -1001364 a foundation's cover distance, -1002108 the host of area reinforcement.</summary>
    public enum BuiltInParameter
    {
        INVALID = 0,
        CLEAR_COVER = -1100001,
        CLEAR_COVER_BOTTOM = -1013436,
        CLEAR_COVER_EXTERIOR = -1100002,
        CLEAR_COVER_INTERIOR = -1100003,
        CLEAR_COVER_OTHER = -1013437,
        CLEAR_COVER_TOP = -1013435,
        FAMILY_BASE_LEVEL_OFFSET_PARAM = -1100004,
        FAMILY_BASE_LEVEL_PARAM = -1100005,
        FAMILY_LEVEL_PARAM = -1100006,
        FAMILY_TOP_LEVEL_OFFSET_PARAM = -1100007,
        FAMILY_TOP_LEVEL_PARAM = -1100008,
        INSTANCE_ELEVATION_PARAM = -1100009,
        INSTANCE_REFERENCE_LEVEL_PARAM = -1100010,
        REBAR_ARRAY_QUANTITY = -1100011,
        REBAR_ARRAY_SPACING = -1100012,
        REBAR_BAR_DIAMETER = -1100013,
        REBAR_BAR_MATERIAL = -1100014,
        REBAR_BAR_STIRRUP_DIAMETER = -1100015,
        REBAR_BAR_TIE_DIAMETER = -1100016,
        REBAR_ELEM_BAR_SPACING = -1017013,
        REBAR_ELEM_HOOK_ORIENTATION = -1100017,
        REBAR_ELEM_HOOK_START_ANGLE = -1100018,
        REBAR_ELEM_LAYOUT_RULE = -1100019,
        REBAR_ELEM_LENGTH = -1100020,
        REBAR_ELEM_LOW_LEVEL = -1100021,
        REBAR_ELEM_QUANTITY_OF_BARS = -1017012,
        REBAR_ELEM_WORKPLANE = -1100022,
        REBAR_HOOK_FACTOR = -1100023,
        REBAR_HOOK_ORIENTATION = -1100024,
        REBAR_HOOK_ORIENTATION_VARIABLE = -1100025,
        REBAR_NUMBER = -1100026,
        REBAR_SHAPE = -1100027,
        REBAR_SHAPE_DRIVER = -1100028,
        REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1 = -1100029,
        REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2 = -1100030,
        REBAR_SYSTEM_ACTIVE_TOP_DIR_1 = -1100031,
        REBAR_SYSTEM_ACTIVE_TOP_DIR_2 = -1100032,
        REBAR_SYSTEM_ARRAY_HOST_ID = -1100033,
        REBAR_SYSTEM_BAR_ON_MAJOR_NUMBER = -1100034,
        REBAR_SYSTEM_BAR_ON_MAJOR_NUMBER2 = -1100035,
        REBAR_SYSTEM_BAR_ON_MINOR_NUMBER = -1100036,
        REBAR_SYSTEM_BAR_ON_MINOR_NUMBER2 = -1100037,
        REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_1 = -1100038,
        REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_2 = -1100039,
        REBAR_SYSTEM_BAR_TYPE_TOP_DIR_1 = -1100040,
        REBAR_SYSTEM_BAR_TYPE_TOP_DIR_2 = -1100041,
        REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_1 = -1100042,
        REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_2 = -1100043,
        REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_1 = -1100044,
        REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_2 = -1100045,
        REBAR_SYSTEM_MAJOR_BAR_SPACING = -1100046,
        REBAR_SYSTEM_MAJOR_BAR_SPACING2 = -1100047,
        REBAR_SYSTEM_MAJOR_BAR_SPACING_TYPE = -1100048,
        REBAR_SYSTEM_MAJOR_BAR_SPACING_TYPE2 = -1100049,
        REBAR_SYSTEM_MAJOR_BAR_TYPE = -1100050,
        REBAR_SYSTEM_MAJOR_BAR_TYPE2 = -1100051,
        REBAR_SYSTEM_MINOR_BAR_SPACING = -1100052,
        REBAR_SYSTEM_MINOR_BAR_SPACING2 = -1100053,
        REBAR_SYSTEM_MINOR_BAR_SPACING_TYPE = -1100054,
        REBAR_SYSTEM_MINOR_BAR_SPACING_TYPE2 = -1100055,
        REBAR_SYSTEM_MINOR_BAR_TYPE = -1100056,
        REBAR_SYSTEM_MINOR_BAR_TYPE2 = -1100057,
        REBAR_SYSTEM_SPACING_BOTTOM_DIR_1 = -1100058,
        REBAR_SYSTEM_SPACING_BOTTOM_DIR_2 = -1100059,
        REBAR_SYSTEM_SPACING_TOP_DIR_1 = -1100060,
        REBAR_SYSTEM_SPACING_TOP_DIR_2 = -1100061,
        ROOM_LEVEL_ID = -1100062,
        ROOM_LOWER_OFFSET = -1100063,
        STRUCTURAL_BEAM_END0_ELEVATION = -1100064,
        STRUCTURAL_BEAM_END1_ELEVATION = -1100065,
        SYMBOL_FAMILY_NAME_PARAM = -1100066,
        SYMBOL_NAME_PARAM = -1100067,
        WALL_BASE_CONSTRAINT = -1100068,
        WALL_BASE_OFFSET = -1100069,
        WALL_HEIGHT_TYPE = -1100070,
        WALL_TOP_OFFSET = -1100071,
        REBAR_HOOK_ANGLE = -1100072,
        FOUNDATION_COVER = -1001364,
        HOST_ID_PARAM = -1002108,
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public enum ParameterType { Invalid, Text, Integer, Number, Length, Area, Volume, Angle, YesNo, Material, URL }

    public abstract class Definition
    {
        public string Name { get; protected set; }
        public ParameterType ParameterType { get; protected set; }
    }

    /// <summary>A parameter defined by the host itself (built-in or from the model file).</summary>
    public class InternalDefinition : Definition
    {
        internal InternalDefinition(string name) { Name = name; ParameterType = ParameterType.Text; }
    }

    /// <summary>A shared parameter: name and GUID from a shared-parameter file.</summary>
    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(Guid guid, string name, ParameterType type, DefinitionGroup group)
        {
            GUID = guid; Name = name; ParameterType = type; OwnerGroup = group;
        }
        public Guid GUID { get; private set; }
        public DefinitionGroup OwnerGroup { get; private set; }
    }

    public class Definitions : IEnumerable
    {
        private readonly List<ExternalDefinition> items = new List<ExternalDefinition>();
        private readonly DefinitionGroup group;
        internal Definitions(DefinitionGroup group) { this.group = group; }
        public int Size { get { return items.Count; } }
        public Definition get_Item(string name) { return items.Find(d => d.Name == name); }
        /// <summary>Adds a definition with a new GUID and writes the file.</summary>
        public Definition Create(string name, ParameterType type)
        {
            ExternalDefinition d = new ExternalDefinition(Guid.NewGuid(), name, type, group);
            items.Add(d);
            group.File.Write();
            return d;
        }
        internal void Add(ExternalDefinition d) { items.Add(d); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup(string name, DefinitionFile file) { Name = name; File = file; Definitions = new Definitions(this); }
        public string Name { get; private set; }
        public Definitions Definitions { get; private set; }
        internal DefinitionFile File { get; private set; }
    }

    public class DefinitionGroups : IEnumerable
    {
        private readonly List<DefinitionGroup> items = new List<DefinitionGroup>();
        private readonly DefinitionFile file;
        internal DefinitionGroups(DefinitionFile file) { this.file = file; }
        public int Size { get { return items.Count; } }
        public DefinitionGroup get_Item(string name) { return items.Find(g => g.Name == name); }
        public DefinitionGroup Create(string name) { DefinitionGroup g = new DefinitionGroup(name, file); items.Add(g); file.Write(); return g; }
        internal DefinitionGroup GetOrAdd(string name) { DefinitionGroup g = get_Item(name); if (g == null) { g = new DefinitionGroup(name, file); items.Add(g); } return g; }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>A shared-parameter file. Plain text, one entry a line, fields split by tabs:
    /// <c>GROUP name</c> and <c>PARAM guid name type group</c>; lines starting with # are comments.</summary>
    public class DefinitionFile
    {
        private DefinitionFile(string path) { Filename = path; Groups = new DefinitionGroups(this); }
        public string Filename { get; private set; }
        public DefinitionGroups Groups { get; private set; }

        internal static DefinitionFile Open(string path)
        {
            DefinitionFile f = new DefinitionFile(path);
            if (!System.IO.File.Exists(path)) return f;
            foreach (string raw in System.IO.File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] p = line.Split('\t');
                if (p[0] == "GROUP" && p.Length > 1) f.Groups.GetOrAdd(p[1]);
                else if (p[0] == "PARAM" && p.Length > 4)
                {
                    DefinitionGroup g = f.Groups.GetOrAdd(p[4]);
                    ParameterType t;
                    if (!Enum.TryParse(p[3], true, out t)) t = ParameterType.Text;
                    g.Definitions.Add(new ExternalDefinition(new Guid(p[1]), p[2], t, g));
                }
            }
            return f;
        }

        internal void Write()
        {
            List<string> lines = new List<string> { "# shared parameters (CAD host stand-in): GROUP name / PARAM guid name type group" };
            foreach (DefinitionGroup g in Groups) lines.Add("GROUP\t" + g.Name);
            foreach (DefinitionGroup g in Groups)
                foreach (ExternalDefinition d in g.Definitions) lines.Add(string.Join("\t", "PARAM", d.GUID.ToString(), d.Name, d.ParameterType.ToString(), g.Name));
            System.IO.File.WriteAllLines(Filename, lines.ToArray());
        }
    }

    public abstract class Binding { }

    /// <summary>Binds definitions to every element of the given categories.</summary>
    public class InstanceBinding : Binding
    {
        public InstanceBinding(CategorySet categories) { Categories = categories ?? new CategorySet(); }
        public CategorySet Categories { get; set; }
    }

    public class TypeBinding : Binding
    {
        public TypeBinding(CategorySet categories) { Categories = categories ?? new CategorySet(); }
        public CategorySet Categories { get; set; }
    }

    /// <summary>The document's shared-parameter bindings.</summary>
    public class BindingMap : IEnumerable
    {
        private readonly Document document;
        private readonly Dictionary<Guid, KeyValuePair<ExternalDefinition, Binding>> items = new Dictionary<Guid, KeyValuePair<ExternalDefinition, Binding>>();
        internal BindingMap(Document document) { this.document = document; }

        public int Size { get { return items.Count; } }

        public bool Insert(Definition definition, Binding binding)
        {
            ExternalDefinition d = definition as ExternalDefinition;
            if (d == null || binding == null || items.ContainsKey(d.GUID)) return false;
            items[d.GUID] = new KeyValuePair<ExternalDefinition, Binding>(d, binding);
            return true;
        }

        public bool ReInsert(Definition definition, Binding binding)
        {
            Remove(definition);
            return Insert(definition, binding);
        }

        /// <summary>Unbinds the definition; the values elements hold for it are dropped.</summary>
        public bool Remove(Definition definition)
        {
            ExternalDefinition d = definition as ExternalDefinition;
            if (d == null || !items.Remove(d.GUID)) return false;
            foreach (Element e in document.All) e.parameterList.RemoveAll(p => p.Definition is ExternalDefinition && ((ExternalDefinition)p.Definition).GUID == d.GUID);
            return true;
        }

        public bool Contains(Definition definition)
        {
            ExternalDefinition d = definition as ExternalDefinition;
            return d != null && items.ContainsKey(d.GUID);
        }

        /// <summary>The definitions bound to the element's category.</summary>
        internal IEnumerable<ExternalDefinition> DefinitionsFor(Element e)
        {
            if (e.Category == null) yield break;
            foreach (KeyValuePair<ExternalDefinition, Binding> kv in items.Values)
            {
                InstanceBinding ib = kv.Value as InstanceBinding;
                TypeBinding tb = kv.Value as TypeBinding;
                CategorySet cats = ib != null ? ib.Categories : tb != null ? tb.Categories : null;
                if (cats != null && cats.Contains(e.Category)) yield return kv.Key;
            }
        }

        internal IEnumerable<KeyValuePair<ExternalDefinition, Binding>> Entries { get { return items.Values; } }

        public IEnumerator GetEnumerator() { return items.Values.GetEnumerator(); }
    }
}
