namespace aLhRkBPcBg8KjvEHj8y
{
    using System.Collections.Generic;
    using Autodesk.Revit.Elements;
    using ie83W2PeR2Qd344yr5l;
    using KFm8UgPwAWveVvNC2Au;
    using ReinfExceptions;
    using REX.Common;
    using REX.Common.Revit.Geometry;

    /// <summary>
    /// Checks the concrete elements picked for the design before they go to the analysis program.
    /// An element is kept only when the shared base can work out its geometry; Process then checks
    /// that each kept element has a cross-section. Elements that fail are left out, each with a
    /// geometry warning in the error list.
    /// </summary>
    internal class RebarProcessor : REXExtensionObject
    {
        private readonly List<FamilyInstance> elements = new List<FamilyInstance>();
        private readonly List<REXElement> geometries = new List<REXElement>();
        private readonly List<ModuleException> errors = new List<ModuleException>();

        /// <summary>The options and placement tell the kind of element; every kind is checked alike.</summary>
        public RebarProcessor(REXExtension Extension, ProcessOptions options) : base(Extension)
        {
        }

        public void Clear()
        {
            elements.Clear();
            geometries.Clear();
            errors.Clear();
        }

        /// <summary>Keeps the element when its geometry can be worked out.</summary>
        public void AddElement(FamilyInstance element)
        {
            REXElement geometry = new REXAnalyseElement(ThisExtension.Revit.CommandData()).GetElemConcrete(element);
            if (geometry == null)
            {
                errors.Add(new ModuleException(" " + element.Name, ErrorKind.CheckGeometry));
                return;
            }
            elements.Add(element);
            geometries.Add(geometry);
        }

        public int GetElementCount()
        {
            return elements.Count;
        }

        /// <summary>
        /// With verify, leaves out the elements without a cross-section. True when an element is
        /// left to design.
        /// </summary>
        public bool Process(bool verify, PlacementMode mode)
        {
            for (int i = elements.Count - 1; verify && i >= 0; i--)
            {
                if (geometries[i].sectionBase == null && geometries[i].sectionLong == null)
                {
                    errors.Add(new ModuleException(" " + elements[i].Name, ErrorKind.CheckGeometry));
                    elements.RemoveAt(i);
                    geometries.RemoveAt(i);
                }
            }
            return elements.Count > 0;
        }

        public List<ModuleException> GetErrors()
        {
            return errors;
        }
    }
}
