// Stand-in for the CAD host API (not the real program): namespace HostApi — the document: elements
// read from a model file (see ModelFile), lookup, iteration, deletion, the type sets it offers, and
// writing it back (Save) or out for a reader (WriteReport).
using System;
using System.Collections.Generic;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;

namespace Autodesk.Revit
{
    public class Document
    {
        private readonly List<Element> elements = new List<Element>();
        private readonly List<string> deleted = new List<string>();
        private int nextId = 1000;

        internal Document()
        {
            Create = new Creation.Document(this);
            Settings = new Settings(this);
            ProjectUnit = new ProjectUnit();
            Selection = new Selection();
            ParameterBindings = new BindingMap(this);
            ProjectInformation = Add(new Elements.ProjectInfo { Name = "Project Information" });
        }

        /// <summary>Reads a model file (format: see ModelFile) into a new document.</summary>
        public static Document Open(string path) { return ModelFile.Read(path); }

        public Application Application { get; set; }
        public Creation.Document Create { get; private set; }
        public Settings Settings { get; private set; }
        public ProjectUnit ProjectUnit { get; private set; }
        public Selection Selection { get; private set; }
        public BindingMap ParameterBindings { get; private set; }
        public Element ProjectInformation { get; private set; }
        public Enums.DisplayUnit DisplayUnitSystem { get; set; }
        internal string Title { get; set; }
        internal string PathName { get; set; }

        public ElementIterator Elements { get { return new ElementIterator(elements); } }

        public ElementIterator get_Elements(Type type)
        {
            return new ElementIterator(elements.FindAll(e => type.IsInstanceOfType(e)));
        }

        public Element get_Element(ref ElementId id)
        {
            int v = id.Value;
            return elements.Find(e => e.Id.Value == v);
        }

        public RebarBarTypeSet RebarBarTypes { get { return new RebarBarTypeSet(OfType<RebarBarType>()); } }
        public RebarHookTypeSet RebarHookTypes { get { return new RebarHookTypeSet(OfType<RebarHookType>()); } }
        public RebarCoverTypeSet RebarCoverTypes { get { return new RebarCoverTypeSet(OfType<RebarCoverType>()); } }
        public RebarShapeSet RebarShapes { get { return new RebarShapeSet(OfType<RebarShape>()); } }

        /// <summary>Removes the element and what it hosts (rebars, openings).</summary>
        public void Delete(Element element)
        {
            if (element == null || !elements.Contains(element)) return;
            foreach (Element hosted in elements.FindAll(e => HostOf(e) == element)) Delete(hosted);
            elements.Remove(element);
            Selection.Elements.Erase(element);
            deleted.Add(element.GetType().Name + " " + element.Id.Value + " " + element.Name);
        }

        public void Delete(ref ElementId id) { Delete(get_Element(ref id)); }

        /// <summary>A family's own document: the family's instances as its elements.</summary>
        public Document EditFamily(Elements.Family family)
        {
            Document d = new Document { Title = family.Name, Application = Application };
            d.elements.AddRange(family.NestedInstances);
            return d;
        }

        public bool Close(bool saveModified) { return true; }

        /// <summary>Writes the document back to the model file it was read from (or to path).</summary>
        public void Save() { ModelFile.Write(this, PathName); }
        public void SaveAs(string path) { ModelFile.Write(this, path); PathName = path; }

        /// <summary>Writes, for a reader, every element a run created or changed, and those it deleted.</summary>
        public void WriteReport(string path) { ModelFile.WriteReport(this, path); }

        // --- the document's store, used by the reader, the creation methods and the report ---

        /// <summary>Ids up to this one are taken (by a model file being read): new elements get later ids.</summary>
        internal void Reserve(int id) { if (id > nextId) nextId = id; }

        internal T Add<T>(T element) where T : Element
        {
            if (element.Id.Value == 0) element.Id = new ElementId(++nextId);
            else if (element.Id.Value >= nextId) nextId = element.Id.Value;
            element.Document = this;
            if (element.Category == null) element.Category = Settings.Categories.get_Item(CategoryNames.Of(element));
            if (!elements.Contains(element)) elements.Add(element);
            return element;
        }

        /// <summary>New elements get ids above id; those the document holds already (its own, made before a model
        /// file is read) are numbered above it too, so the file's ids stay unique.</summary>
        internal void ReserveIds(int id)
        {
            if (id < nextId) return;
            nextId = id;
            foreach (Element e in elements) e.Id = new ElementId(++nextId);
        }

        internal List<T> OfType<T>() where T : Element
        {
            List<T> list = new List<T>();
            foreach (Element e in elements) if (e is T) list.Add((T)e);
            return list;
        }

        internal IList<Element> All { get { return elements; } }
        internal IList<string> Deleted { get { return deleted; } }

        internal Element Find(int id) { return elements.Find(e => e.Id.Value == id); }

        internal static Element HostOf(Element e)
        {
            if (e is Elements.Rebar) return ((Elements.Rebar)e).Host;
            if (e is Elements.AreaReinforcement) return ((Elements.AreaReinforcement)e).Host;
            if (e is Elements.Opening) return ((Elements.Opening)e).Host;
            return null;
        }
    }
}
