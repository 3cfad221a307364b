using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Structural.Enums;
using ColumnEntries;
using ColumnStatus;
using ElementFilters;
using REX.Common;
using REX.DReinfColumn.Resources.Strings;

namespace RebarColumn
{
    /// <summary>
    /// The columns of the CAD host a run works on, with their geometry, and the warnings found
    /// when they were checked.
    /// </summary>
    internal class HostManager
    {
        private readonly Document document;
        private readonly List<FamilyInstance> hosts = new List<FamilyInstance>();
        private readonly List<ColumnShape> shapes = new List<ColumnShape>();
        private readonly List<ExtensionEntry> entries = new List<ExtensionEntry>();

        public HostManager(REXExtension extension, Document document)
        {
            this.document = document;
        }

        public void Clear()
        {
            hosts.Clear();
            shapes.Clear();
            entries.Clear();
        }

        /// <summary>
        /// Takes a structural column not taken yet; anything else is refused.
        /// </summary>
        public bool TryAdd(Element element)
        {
            FamilyInstance column = element as FamilyInstance;
            if (column == null || column.StructuralType != StructuralType.Column)
                return false;
            foreach (FamilyInstance host in hosts)
                if (host.Id.Value == column.Id.Value)
                    return false;
            hosts.Add(column);
            shapes.Add(null);
            return true;
        }

        /// <summary>
        /// Reads the geometry of every column. Slanted columns, columns without a readable section
        /// and columns without height get a warning and are dropped unless keepInvalid is set.
        /// True when at least one column is left.
        /// </summary>
        public bool Validate(bool keepInvalid, ElementFilterMode mode)
        {
            entries.Clear();
            for (int i = hosts.Count - 1; i >= 0; i--)
            {
                FamilyInstance host = hosts[i];
                string name = host.Name + " [" + host.Id.Value + "]";
                ColumnShape shape = null;
                if (host.IsSlantedColumn)
                    entries.Add(new ExtensionEntry(EntryStatus.GeometryError, " " + Texts.ErrorSlantedColumn + " " + name));
                else
                {
                    shape = ColumnShape.Read(document, host);
                    if (shape == null)
                        entries.Add(new ExtensionEntry(EntryStatus.GeometryError, " " + Texts.ErrorSectionIncomplete + " " + name));
                    else if (shape.Height <= 0)
                    {
                        entries.Add(new ExtensionEntry(EntryStatus.SpanError, " " + name));
                        shape = null;
                    }
                }
                shapes[i] = shape;
                if (shape == null && !keepInvalid)
                {
                    hosts.RemoveAt(i);
                    shapes.RemoveAt(i);
                }
            }
            return hosts.Count > 0;
        }

        public int Count()
        {
            return hosts.Count;
        }

        public Element GetElement(int index)
        {
            return hosts[index];
        }

        /// <summary>
        /// Geometry of the column, read when it was validated; null when it could not be read.
        /// </summary>
        public ColumnShape GetShape(int index)
        {
            if (shapes[index] == null)
                shapes[index] = ColumnShape.Read(document, hosts[index]);
            return shapes[index];
        }

        public List<ExtensionEntry> GetEntries()
        {
            return new List<ExtensionEntry>(entries);
        }
    }
}
