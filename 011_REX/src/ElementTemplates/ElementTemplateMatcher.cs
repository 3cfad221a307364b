/*
 * Fills the element-matching contract as a rebar extension whose answers are fixed whatever
 * arguments arrive. Comparison, ownership and template checks return false, element data comes
 * back null, and both Execute overloads return a new empty list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common;

namespace ElementTemplates
{
    /// <summary>
    /// The interface members are implemented explicitly, so they can be called only through an
    /// ElementMatching.IElementMatcher reference, not through this class's own type.
    /// </summary>
    internal class ElementTemplateMatcher : RebarExtensions.RebarExtension, ElementMatching.IElementMatcher
    {
        /// <summary>
        /// Passes the extension straight to the base class; this class keeps no state of its own.
        /// </summary>
        public ElementTemplateMatcher(REXExtension Extension) : base(Extension)
        {
        }

        bool ElementMatching.IElementMatcher.Compare(REX.API.REXElementData first, REX.API.REXElementData second)
        {
            return false;
        }

        REX.API.REXElementData ElementMatching.IElementMatcher.GetElementData(Autodesk.Revit.Element element)
        {
            // Any caller that reads members of the result must handle null.
            return null;
        }

        bool ElementMatching.IElementMatcher.IsOwner(Autodesk.Revit.Element element)
        {
            return false;
        }

        bool ElementMatching.IElementMatcher.IsOwner(List<object> elements)
        {
            return false;
        }

        List<string> ElementMatching.IElementMatcher.Execute(Autodesk.Revit.Element element, string templateName)
        {
            // A new list is made on each call, so a caller can add to it without affecting other
            // callers.
            return new List<string>();
        }

        List<string> ElementMatching.IElementMatcher.Execute(List<object> elements, string templateName, bool apply)
        {
            return new List<string>();
        }

        bool ElementMatching.IElementMatcher.IsValidTemplate(REX.API.REXElementData data, string templateName)
        {
            return false;
        }
    }
}
