using System.Collections.Generic;
using REX.API;

namespace Matching
{
    /// <summary>
    /// What the automation interface asks of the handler: which host elements it owns, their
    /// geometry data, and running a template on them (an empty error list means success).
    /// </summary>
    internal interface AutomationEngine
    {
        bool Compare(REXElementData a, REXElementData b);

        REXElementData GetElementData(Autodesk.Revit.Element element);

        bool IsOwner(Autodesk.Revit.Element element);

        bool IsOwner(List<object> elements);

        List<string> Execute(Autodesk.Revit.Element element, string template);

        List<string> Execute(List<object> elements, string template, bool progress);

        bool IsValidTemplate(REXElementData data, string template);
    }
}
