/*
 * Adapts an extension to the AutomationEngine interface. Its members are implemented explicitly,
 * so they can be called only through an AutomationEngine reference. Each returns a fixed answer
 * whatever its arguments: false from Compare, IsOwner and IsValidTemplate, null from
 * GetElementData, and an empty list from both Execute overloads.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit;
using REX.API;
using REX.Common;
using Core;
using Matching;

namespace ElementMatching
{
  internal class ElementMatcher : ExtensionBase, AutomationEngine
  {
    #region Constructors & Destructors

    public ElementMatcher(REXExtension Extension) : base(Extension) { }

    #endregion

    #region AutomationEngine Implementation

    bool AutomationEngine.Compare(REXElementData a, REXElementData b)
    {
      return false;
    }

    REXElementData AutomationEngine.GetElementData(Autodesk.Revit.Element arg1)
    {
      return null;
    }

    bool AutomationEngine.IsOwner(Autodesk.Revit.Element arg1)
    {
      return false;
    }

    bool AutomationEngine.IsOwner(List<Object> arg1)
    {
      return false;
    }

    List<String> AutomationEngine.Execute(Autodesk.Revit.Element arg1, String arg2)
    {
      // A new list is built on every call, so a caller that adds to the result never affects
      // another call's result.
      return new List<String>();
    }

    List<String> AutomationEngine.Execute(List<Object> arg1, String arg2, bool arg3)
    {
      return new List<String>();
    }

    bool AutomationEngine.IsValidTemplate(REXElementData a, String b)
    {
      return false;
    }

    #endregion
  }
}
