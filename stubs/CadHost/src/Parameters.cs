// Stand-in for the CAD host API (not the real program): namespace HostApi.Parameters — built-in
// parameter ids, parameter definitions, shared-parameter files (a plain text format, see DefinitionFile)
// and their bindings to categories.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.Revit.Parameters
{
    /// <summary>Built-in parameter ids. The parts name some values under several names and write others as
    /// numbers; names that stand for one value are given the same number here, so a value set under one
    /// name reads back under the others.</summary>
    public enum BuiltInParameter
    {
        // type names
        SYMBOL_NAME_PARAM = -1002001,
        SYMBOL_FAMILY_NAME_PARAM = -1002002,
        // levels and offsets of instances, walls and floors
        FAMILY_LEVEL_PARAM = -1001100,
        FAMILY_BASE_LEVEL_PARAM = -1001101,
        FAMILY_BASE_LEVEL_OFFSET_PARAM = -1001102,
        FAMILY_TOP_LEVEL_PARAM = -1001103,
        FAMILY_TOP_LEVEL_OFFSET_PARAM = -1001104,
        INSTANCE_REFERENCE_LEVEL_PARAM = -1001105,
        INSTANCE_ELEVATION_PARAM = -1001106,
        STRUCTURAL_BEAM_END0_ELEVATION = -1001110,
        STRUCTURAL_BEAM_END1_ELEVATION = -1001111,
        WALL_BASE_CONSTRAINT = -1001120,
        WALL_BASE_OFFSET = -1001121,
        WALL_HEIGHT_TYPE = -1001122,
        WALL_TOP_OFFSET = -1001123,
        ROOM_LEVEL_ID = -1001130,
        ROOM_LOWER_OFFSET = -1001131,
        /// <summary>The host of area reinforcement (an element id).</summary>
        REBAR_SYSTEM_ARRAY_HOST_ID = -1002108,
        // cover types of a host's faces (element ids of cover types)
        CLEAR_COVER_TOP = -1013435,
        CLEAR_COVER_BOTTOM = -1013436,
        CLEAR_COVER_OTHER = -1013437,
        CLEAR_COVER_EXTERIOR = -1013438,
        CLEAR_COVER_INTERIOR = -1013439,
        CLEAR_COVER = -1013440,
        // bar types
        REBAR_BAR_DIAMETER = -1017000,
        /// <summary>Bar style of a bar type: element id -2009000 is standard, any other stirrup/tie.</summary>
        REBAR_SHAPE = -1017002,
        REBAR_BAR_STIRRUP_DIAMETER = -1017010,
        REBAR_BAR_TIE_DIAMETER = -1017019,
        REBAR_BAR_MATERIAL = -1017020,
        // hook types
        /// <summary>Hook angle (radians).</summary>
        REBAR_HOOK_FACTOR = -1017003,
        /// <summary>Hook extension in bar diameters.</summary>
        REBAR_HOOK_ORIENTATION = -1017004,
        /// <summary>Hook style: 1 stirrup/tie, 0 standard.</summary>
        REBAR_HOOK_ORIENTATION_VARIABLE = -1017017,
        // rebar sets: layout rule, number of bars, spacing
        REBAR_ELEM_LAYOUT_RULE = -1017011,
        REBAR_SHAPE_DRIVER = -1017011,
        REBAR_ELEM_QUANTITY_OF_BARS = -1017012,
        REBAR_ARRAY_QUANTITY = -1017012,
        REBAR_ELEM_WORKPLANE = -1017012,
        REBAR_NUMBER = -1017012,
        REBAR_ELEM_HOOK_START_ANGLE = -1017012,
        REBAR_ELEM_BAR_SPACING = -1017013,
        REBAR_ARRAY_SPACING = -1017013,
        REBAR_ELEM_LOW_LEVEL = -1017013,
        REBAR_ELEM_HOOK_ORIENTATION = -1017013,
        /// <summary>Length of one bar.</summary>
        REBAR_ELEM_LENGTH = -1017014,
        // area reinforcement: four layers (top and bottom, two directions each)
        REBAR_SYSTEM_ACTIVE_TOP_DIR_1 = -1018200,
        REBAR_SYSTEM_ACTIVE_TOP_DIR_2 = -1018203,
        REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1 = -1018204,
        REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2 = -1018205,
        REBAR_SYSTEM_BAR_TYPE_TOP_DIR_1 = -1018206,
        REBAR_SYSTEM_BAR_TYPE_TOP_DIR_2 = -1018207,
        REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_1 = -1018208,
        REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_2 = -1018209,
        REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_1 = -1018214,
        REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_2 = -1018215,
        REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_1 = -1018216,
        REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_2 = -1018217,
        REBAR_SYSTEM_SPACING_TOP_DIR_1 = -1018222,
        REBAR_SYSTEM_SPACING_TOP_DIR_2 = -1018223,
        REBAR_SYSTEM_SPACING_BOTTOM_DIR_1 = -1018224,
        REBAR_SYSTEM_SPACING_BOTTOM_DIR_2 = -1018225,
        // area reinforcement described as major and minor bars, on two faces
        REBAR_SYSTEM_MAJOR_BAR_TYPE = -1018300,
        REBAR_SYSTEM_MAJOR_BAR_SPACING = -1018301,
        REBAR_SYSTEM_MAJOR_BAR_SPACING_TYPE = -1018302,
        REBAR_SYSTEM_BAR_ON_MAJOR_NUMBER = -1018303,
        REBAR_SYSTEM_MINOR_BAR_TYPE = -1018304,
        REBAR_SYSTEM_MINOR_BAR_SPACING = -1018305,
        REBAR_SYSTEM_MINOR_BAR_SPACING_TYPE = -1018306,
        REBAR_SYSTEM_BAR_ON_MINOR_NUMBER = -1018307,
        REBAR_SYSTEM_MAJOR_BAR_TYPE2 = -1018310,
        REBAR_SYSTEM_MAJOR_BAR_SPACING2 = -1018311,
        REBAR_SYSTEM_MAJOR_BAR_SPACING_TYPE2 = -1018312,
        REBAR_SYSTEM_BAR_ON_MAJOR_NUMBER2 = -1018313,
        REBAR_SYSTEM_MINOR_BAR_TYPE2 = -1018314,
        REBAR_SYSTEM_MINOR_BAR_SPACING2 = -1018315,
        REBAR_SYSTEM_MINOR_BAR_SPACING_TYPE2 = -1018316,
        REBAR_SYSTEM_BAR_ON_MINOR_NUMBER2 = -1018317,
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public enum ParameterType { Text, Material }

    public abstract class Definition
    {
        public string Name { get; protected set; }
        public ParameterType ParameterType { get; protected set; }
    }

    /// <summary>A parameter defined by the host itself (built-in or from the model file); the bar type's material is of the material type.</summary>
    internal class InternalDefinition : Definition
    {
        internal InternalDefinition(string name) { Name = name; ParameterType = name == BuiltInParameter.REBAR_BAR_MATERIAL.ToString() ? ParameterType.Material : ParameterType.Text; }
    }

    /// <summary>A shared parameter: name and GUID from a shared-parameter file.</summary>
    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(Guid guid, string name, ParameterType type)
        {
            GUID = guid; Name = name; ParameterType = type;
        }
        public Guid GUID { get; private set; }
    }

    public class Definitions : IEnumerable
    {
        private readonly List<ExternalDefinition> items = new List<ExternalDefinition>();
        internal Definitions() { }
        public int Size { get { return items.Count; } }
        internal void Add(ExternalDefinition d) { items.Add(d); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup(string name) { Name = name; Definitions = new Definitions(); }
        public string Name { get; private set; }
        public Definitions Definitions { get; private set; }
    }

    public class DefinitionGroups : IEnumerable
    {
        private readonly List<DefinitionGroup> items = new List<DefinitionGroup>();
        internal DefinitionGroups() { }
        internal DefinitionGroup GetOrAdd(string name)
        {
            DefinitionGroup g = items.Find(x => x.Name == name);
            if (g == null) { g = new DefinitionGroup(name); items.Add(g); }
            return g;
        }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>A shared-parameter file. Plain text, one entry a line, fields split by tabs:
    /// <c>GROUP name</c> and <c>PARAM guid name type group</c>; lines starting with # are comments.</summary>
    public class DefinitionFile
    {
        private DefinitionFile() { Groups = new DefinitionGroups(); }
        public DefinitionGroups Groups { get; private set; }

        internal static DefinitionFile Open(string path)
        {
            DefinitionFile f = new DefinitionFile();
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
                    g.Definitions.Add(new ExternalDefinition(new Guid(p[1]), p[2], t));
                }
            }
            return f;
        }
    }

    public abstract class Binding { internal Binding() { } }

    /// <summary>Binds definitions to every element of the given categories.</summary>
    public class InstanceBinding : Binding
    {
        internal InstanceBinding(CategorySet categories) { Categories = categories ?? new CategorySet(); }
        internal CategorySet Categories { get; private set; }
    }

    /// <summary>The document's shared-parameter bindings.</summary>
    public class BindingMap
    {
        private readonly Document document;
        private readonly Dictionary<Guid, KeyValuePair<ExternalDefinition, Binding>> items = new Dictionary<Guid, KeyValuePair<ExternalDefinition, Binding>>();
        internal BindingMap(Document document) { this.document = document; }

        public bool Insert(Definition definition, Binding binding)
        {
            ExternalDefinition d = definition as ExternalDefinition;
            if (d == null || binding == null || items.ContainsKey(d.GUID)) return false;
            items[d.GUID] = new KeyValuePair<ExternalDefinition, Binding>(d, binding);
            return true;
        }

        /// <summary>Unbinds the definition; the values elements hold for it are dropped.</summary>
        public bool Remove(Definition definition)
        {
            ExternalDefinition d = definition as ExternalDefinition;
            if (d == null || !items.Remove(d.GUID)) return false;
            foreach (Element e in document.All) e.parameterList.RemoveAll(p => p.Definition is ExternalDefinition && ((ExternalDefinition)p.Definition).GUID == d.GUID);
            return true;
        }

        /// <summary>The definitions bound to the element's category.</summary>
        internal IEnumerable<ExternalDefinition> DefinitionsFor(Element e)
        {
            if (e.Category == null) yield break;
            foreach (KeyValuePair<ExternalDefinition, Binding> kv in items.Values)
            {
                InstanceBinding ib = kv.Value as InstanceBinding;
                if (ib != null && ib.Categories.Contains(e.Category)) yield return kv.Key;
            }
        }

        internal IEnumerable<KeyValuePair<ExternalDefinition, Binding>> Entries { get { return items.Values; } }
    }
}
