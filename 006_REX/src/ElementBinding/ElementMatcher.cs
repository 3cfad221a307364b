/*
 * Gives an ElementBinderBase an explicit ITemplateValidator implementation in which every member
 * ignores its arguments and returns a fixed answer. Compare, both IsOwner overloads and
 * IsValidTemplate return false, GetElementData returns null, and both Execute overloads return an
 * empty list.
 */
using System.Collections.Generic;
using REX.Common;
using REX.API;
using Autodesk.Revit;
using Vhfj1jMSFiPtqxohpWm;
using Validation;

namespace ElementBinding
{
  internal class ElementMatcher: ElementBinderBase, ITemplateValidator
  {
    public ElementMatcher(REXExtension Extension)
      : base(Extension)
    {
    }

    #region ITemplateValidator Members

    /// <summary>
    /// Because these members are explicit, they can be reached only through an ITemplateValidator
    /// reference, not through an ElementMatcher variable.
    /// </summary>
    bool ITemplateValidator.Compare(REXElementData first, REXElementData second)
    {
      return false;
    }

    REXElementData ITemplateValidator.GetElementData(Element element)
    {
      return null;
    }

    bool ITemplateValidator.IsOwner(Element element)
    {
      return false;
    }

    bool ITemplateValidator.IsOwner(List<object> objects)
    {
      return false;
    }

    List<string> ITemplateValidator.Execute(Element element, string template)
    {
      // A new list is built on each call, so a caller may add to it without affecting the result
      // of any other call.
      return new List<string>();
    }

    List<string> ITemplateValidator.Execute(List<object> objects, string template, bool flag)
    {
      return new List<string>();
    }

    bool ITemplateValidator.IsValidTemplate(REXElementData data, string template)
    {
      return false;
    }

    #endregion
  }
}
