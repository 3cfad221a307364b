// Stand-in for the CAD host API (not the real program): namespace HostApi — the element base class
// and its parameters (built-in ones by id, others by name, shared ones by GUID).
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.Parameters;

namespace Autodesk.Revit
{
    /// <summary>One element of a document.</summary>
    public class Element : IDisposable
    {
        internal Element() { }

        internal List<Parameter> parameterList = new List<Parameter>();

        public ElementId Id { get; internal set; }
        public string UniqueId { get { return "cadhost-" + Id.Value.ToString("D8"); } }
        public virtual string Name { get; set; }
        public Document Document { get; internal set; }
        public Category Category { get; internal set; }
        public Location Location { get; set; }
        public Symbol ObjectType { get; set; }

        /// <summary>The element's shape in the model file; null for elements without geometry.</summary>
        internal Shape Shape { get; set; }
        /// <summary>Set when a run creates or changes the element; the report lists these.</summary>
        internal bool Touched { get; set; }
        /// <summary>The element's description in the model file it was read from (null for created ones).</summary>
        internal System.Xml.Linq.XElement Source { get; set; }

        public ParameterSet Parameters
        {
            get
            {
                ParameterSet set = new ParameterSet();
                foreach (Parameter p in parameterList) set.Insert(p);
                if (Document != null)
                    foreach (ExternalDefinition d in Document.ParameterBindings.DefinitionsFor(this)) set.Insert(get_Parameter(d.GUID));
                return set;
            }
        }

        public Parameter get_Parameter(BuiltInParameter id)
        {
            return parameterList.Find(x => x.BuiltIn == id);
        }

        /// <summary>A shared parameter: there when its definition is bound to the element's category.</summary>
        public Parameter get_Parameter(Guid id)
        {
            Parameter p = parameterList.Find(x => x.Guid == id);
            if (p != null || Document == null) return p;
            foreach (ExternalDefinition d in Document.ParameterBindings.DefinitionsFor(this))
                if (d.GUID == id)
                {
                    p = new Parameter(this, d, StorageType.String, false);
                    parameterList.Add(p);
                    return p;
                }
            return null;
        }

        /// <summary>The element's geometry, from its shape (see Shape).</summary>
        public Geometry.Element get_Geometry(Geometry.Options options)
        {
            return Shape == null ? null : Shape.Build(this);
        }

        /// <summary>Adds or replaces a stored parameter (used when reading the model file and when creating elements).</summary>
        internal Parameter SetStored(BuiltInParameter id, string name, StorageType type, object value, bool readOnly)
        {
            Parameter p = parameterList.Find(x => (id != 0 && x.BuiltIn == id) || (id == 0 && x.BuiltIn == 0 && x.Definition.Name == name));
            if (p == null)
            {
                p = new Parameter(this, new InternalDefinition(name ?? id.ToString()), type, readOnly) { BuiltIn = id };
                parameterList.Add(p);
            }
            p.Store(value);
            return p;
        }

        internal void Changed() { Touched = true; }

        public void Dispose() { }

        public override string ToString() { return GetType().Name + " " + Id.Value + " " + Name; }
    }

    /// <summary>A type (symbol) element.</summary>
    public class Symbol : Element
    {
        internal Symbol() { }

        /// <summary>A copy of this type under a new name, added to the document.</summary>
        public Symbol Duplicate(string name)
        {
            Symbol copy = (Symbol)MemberwiseClone();
            copy.parameterList = parameterList.ConvertAll(p => p.CopyFor(copy));
            copy.Name = name;
            copy.Id = new ElementId();
            copy.Source = null;
            Document.Add(copy);
            copy.Changed();
            return copy;
        }
    }

    /// <summary>A value on an element.</summary>
    public class Parameter
    {
        private readonly Element owner;
        private object value;

        internal Parameter(Element owner, Definition definition, StorageType storageType, bool readOnly)
        {
            this.owner = owner; Definition = definition; StorageType = storageType; IsReadOnly = readOnly;
        }

        internal BuiltInParameter BuiltIn { get; set; }
        internal Guid Guid { get { ExternalDefinition e = Definition as ExternalDefinition; return e == null ? Guid.Empty : e.GUID; } }
        internal object Value { get { return value; } }
        /// <summary>Kept in the model file by Save: values read from the file or written by a run.</summary>
        internal bool Persist { get; set; }

        public Definition Definition { get; private set; }
        public StorageType StorageType { get; private set; }
        public bool IsReadOnly { get; internal set; }

        public double AsDouble() { return value is double ? (double)value : value is int ? (int)value : 0.0; }
        public int AsInteger() { return value is int ? (int)value : value is double ? (int)Math.Round((double)value) : value is ElementId ? ((ElementId)value).Value : 0; }
        public string AsString() { return value == null ? (StorageType == StorageType.String ? "" : null) : value as string ?? (StorageType == StorageType.String ? value.ToString() : null); }
        public ElementId AsElementId() { return value is ElementId ? (ElementId)value : new ElementId(-1); }

        public bool Set(double v) { return Write(StorageType.Double, v); }
        public bool Set(int v) { return Write(StorageType.Integer, v); }
        public bool Set(string v) { return Write(StorageType.String, v); }
        public bool Set(ref ElementId v) { return Write(StorageType.ElementId, v); }

        private bool Write(StorageType type, object v)
        {
            if (IsReadOnly) return false;
            if (StorageType == StorageType.None) StorageType = type;
            if (type != StorageType && !(StorageType == StorageType.Double && type == StorageType.Integer)) return false;
            value = StorageType == StorageType.Double ? Convert.ToDouble(v) : v;
            Persist = true;
            owner.Changed();
            return true;
        }

        internal void Store(object v)
        {
            value = v;
            if (StorageType == StorageType.None && v != null)
                StorageType = v is double ? StorageType.Double : v is int ? StorageType.Integer : v is ElementId ? StorageType.ElementId : StorageType.String;
        }

        internal Parameter CopyFor(Element newOwner)
        {
            Parameter p = new Parameter(newOwner, Definition, StorageType, IsReadOnly) { BuiltIn = BuiltIn, Persist = Persist };
            p.value = value;
            return p;
        }
    }

    public class ParameterSet : IEnumerable
    {
        private readonly List<Parameter> items = new List<Parameter>();
        internal void Insert(Parameter p) { if (p != null && !items.Contains(p)) items.Add(p); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
