using Autodesk.Revit;
using Autodesk.Revit.Symbols;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// Looks catalogue entries up among what the CAD host's document offers; an entry that is not
    /// found comes back empty (with an empty name).
    /// </summary>
    internal static class RebarCatalog
    {
        /// <summary>The entry when the document has a bar type of its name.</summary>
        public static BarCatalogEntry FindBar(Document document, BarCatalogEntry entry)
        {
            if (entry != null && entry.GetName() != "")
            {
                foreach (RebarBarType barType in document.RebarBarTypes)
                {
                    if (barType.Name == entry.GetName())
                    {
                        return entry;
                    }
                }
            }
            return new BarCatalogEntry();
        }

        /// <summary>The item when it names a hook type (the library's conversion found one).</summary>
        public static GeometryCatalogItem FindHook(GeometryCatalogItem item)
        {
            return item ?? new GeometryCatalogItem();
        }
    }
}
