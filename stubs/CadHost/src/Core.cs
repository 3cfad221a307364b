// Stand-in for the CAD host API (not the real program): namespace HostApi (application, document,
// elements, ids, sets, parameters, the external command contract). In these comments HostApi stands for the
// CAD host's namespace root as the parts' using lines spell it.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.Parameters;

namespace Autodesk.Revit
{
    /// <summary>Options of the running host: the shared-parameter file in use.</summary>
    public class ApplicationOptions
    {
        public string SharedParametersFilename { get; set; }
    }

    /// <summary>The running CAD host: one active document.</summary>
    public class Application
    {
        private readonly Creation.Application create;
        private readonly ApplicationOptions options = new ApplicationOptions();

        public Application(Document activeDocument)
        {
            create = new Creation.Application();
            ActiveDocument = activeDocument;
            if (activeDocument != null) activeDocument.Application = this;
        }

        public Document ActiveDocument { get; set; }
        public Creation.Application Create { get { return create; } }
        public ApplicationOptions Options { get { return options; } }
        public string VersionBuild { get { return "20090612_1530"; } }

        /// <summary>Reads the shared-parameter file named in Options (empty when the file is missing); null without a name.</summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            if (string.IsNullOrEmpty(options.SharedParametersFilename)) return null;
            return DefinitionFile.Open(options.SharedParametersFilename);
        }
    }

    /// <summary>What the host hands a command: the application (and so the active document).</summary>
    public class ExternalCommandData
    {
        public ExternalCommandData(Application application) { Application = application; }
        public Application Application { get; private set; }
    }

    /// <summary>A command the host starts with the user's selection.</summary>
    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);

        /// <summary>Both spellings the parts use.</summary>
        public enum Result
        {
            Succeeded = 0,
            Cancelled = 1,
            Failed = -1,
            eSucceeded = Succeeded,
            eCancelled = Cancelled,
            eFailed = Failed
        }
    }

    /// <summary>Identifies an element inside its document.</summary>
    public struct ElementId
    {
        public ElementId(int value) { Value = value; }
        public int Value { get; set; }
        public override bool Equals(object obj) { return obj is ElementId && ((ElementId)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public static bool operator ==(ElementId a, ElementId b) { return a.Value == b.Value; }
        public static bool operator !=(ElementId a, ElementId b) { return a.Value != b.Value; }
        public override string ToString() { return Value.ToString(); }
    }

    /// <summary>Iterates elements: Reset, MoveNext, Current.</summary>
    public class ElementIterator : IEnumerator
    {
        private readonly List<Element> items;
        private int index = -1;
        internal ElementIterator(IEnumerable<Element> items) { this.items = new List<Element>(items); }
        public object Current { get { return index >= 0 && index < items.Count ? items[index] : null; } }
        public bool MoveNext() { index++; return index < items.Count; }
        public void Reset() { index = -1; }
    }

    /// <summary>A set of elements, e.g. the user's selection.</summary>
    public class ElementSet : IEnumerable
    {
        private readonly List<Element> items = new List<Element>();
        public int Size { get { return items.Count; } }
        public bool Insert(Element element)
        {
            if (element == null || Contains(element)) return false;
            items.Add(element);
            return true;
        }
        internal void Erase(Element element) { items.RemoveAll(e => e.Id == element.Id); }
        /// <summary>Empties the set (the start replaces the model file's selection with its own).</summary>
        public void Clear() { items.Clear(); }
        private bool Contains(Element element) { return items.Exists(e => e.Id == element.Id); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The current selection of a document.</summary>
    public class SelElementSet : ElementSet { internal SelElementSet() { } }

    public class Selection
    {
        internal Selection() { }
        private readonly SelElementSet elements = new SelElementSet();
        public SelElementSet Elements { get { return elements; } }
    }

    public class Color
    {
        private readonly byte red, green, blue;
        public Color(byte red, byte green, byte blue) { this.red = red; this.green = green; this.blue = blue; }
    }

    /// <summary>An element category: id is the built-in category's value.</summary>
    public class Category
    {
        internal Category(BuiltInCategory id, string name) { Id = new ElementId((int)id); Name = name; }
        public ElementId Id { get; private set; }
        public string Name { get; private set; }
        public bool AllowsBoundParameters { get { return true; } }
        public Elements.Material Material { get; set; }
    }

    public class CategorySet : IEnumerable
    {
        private readonly List<Category> items = new List<Category>();
        public bool Insert(Category category) { if (items.Contains(category)) return false; items.Add(category); return true; }
        internal bool Contains(Category category) { return items.Exists(c => c.Id == category.Id); }
        public void Clear() { items.Clear(); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Categories : IEnumerable
    {
        private readonly Dictionary<BuiltInCategory, Category> items = new Dictionary<BuiltInCategory, Category>();
        internal Categories()
        {
            // every category the stand-in knows is offered, as the parts enumerate them
            foreach (BuiltInCategory c in Enum.GetValues(typeof(BuiltInCategory))) if (c != BuiltInCategory.INVALID) get_Item(c);
        }
        internal Category get_Item(BuiltInCategory id)
        {
            Category c;
            if (!items.TryGetValue(id, out c)) items[id] = c = new Category(id, CategoryNames.Name(id));
            return c;
        }
        public IEnumerator GetEnumerator() { return items.Values.GetEnumerator(); }
    }

    /// <summary>Document settings: categories and materials.</summary>
    public class Settings
    {
        private readonly Categories categories = new Categories();
        private readonly Materials materials;
        internal Settings(Document document) { materials = new Materials(document); }
        public Categories Categories { get { return categories; } }
        public Materials Materials { get { return materials; } }
    }

    /// <summary>A set of materials.</summary>
    public abstract class MaterialSet : IEnumerable
    {
        public abstract IEnumerator GetEnumerator();
    }

    /// <summary>The document's materials.</summary>
    public class Materials : MaterialSet
    {
        private readonly Document document;
        internal Materials(Document document) { this.document = document; }
        public Elements.MaterialConcrete AddConcrete(string name) { return Touched(document.Add(new Elements.MaterialConcrete { Name = name })); }
        public Elements.MaterialSteel AddSteel(string name) { return Touched(document.Add(new Elements.MaterialSteel { Name = name })); }
        private static T Touched<T>(T e) where T : Element { e.Changed(); return e; }
        public override IEnumerator GetEnumerator() { return document.OfType<Elements.Material>().GetEnumerator(); }
    }

    /// <summary>Where an element stands.</summary>
    public abstract class Location { }

    public class LocationCurve : Location
    {
        internal LocationCurve(Geometry.Curve curve) { Curve = curve; }
        public Geometry.Curve Curve { get; private set; }
    }

    public class LocationPoint : Location
    {
        internal LocationPoint(Geometry.XYZ point) { Point = point; }
        internal LocationPoint(Geometry.XYZ point, double rotation) { Point = point; Rotation = rotation; }
        public Geometry.XYZ Point { get; private set; }
        /// <summary>Rotation about the vertical axis (radians).</summary>
        public double Rotation { get; private set; }
    }

    /// <summary>Holds back regeneration while a batch of changes is made (nothing to hold here).</summary>
    public class SuspendUpdating : IDisposable
    {
        public SuspendUpdating(Document document) { }
        public void Dispose() { }
    }

    /// <summary>How a unit type is shown.</summary>
    public class FormatOptions
    {
        internal FormatOptions() { }
        public double Rounding { get; set; }
        public Enums.DisplayUnitType Units { get; set; }
        public Enums.UnitSymbolType Unitsymbol { get; set; }
    }

    /// <summary>The project's units: format options per unit type.</summary>
    public class ProjectUnit
    {
        internal ProjectUnit() { }
        private readonly Dictionary<Enums.UnitType, FormatOptions> formats = new Dictionary<Enums.UnitType, FormatOptions>();
        public FormatOptions get_FormatOptions(Enums.UnitType unitType)
        {
            FormatOptions f;
            if (!formats.TryGetValue(unitType, out f))
            {
                f = new FormatOptions { Rounding = 0.01, Units = Enums.UnitTypes.DefaultDisplay(unitType), Unitsymbol = Enums.UnitSymbolType.UST_NONE };
                formats[unitType] = f;
            }
            return f;
        }
    }
}
