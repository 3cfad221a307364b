/*
 * Contract for comparing two REXElementData values, building one from a Revit element, checking
 * ownership of an element or an object list, running Execute to get strings, and validating a
 * template string.
 */
using System.Collections.Generic;
using REX.API;
using REX.Common;
using Autodesk.REX.Common;

namespace ElementMatching
{
    internal interface IElementMatcher
    {
        bool Compare(REXElementData p0, REXElementData p1);
        REXElementData GetElementData(Autodesk.Revit.Element p0);
        bool IsOwner(Autodesk.Revit.Element p0);
        bool IsOwner(List<object> p0);
        List<string> Execute(Autodesk.Revit.Element p0, string p1);
        List<string> Execute(List<object> p0, string p1, bool p2);
        bool IsValidTemplate(REXElementData p0, string p1);
    }
}
