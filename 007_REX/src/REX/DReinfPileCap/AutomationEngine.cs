using System.Collections.Generic;
using REX.API;
using Element = Autodesk.Revit.Element;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// What the automation interface asks of the extension's work object: whether elements are
    /// pile caps it can reinforce, their geometry, and reinforcing them from a template.
    /// </summary>
    internal interface AutomationEngine
    {
        bool Compare(REXElementData a, REXElementData b);
        REXElementData GetElementData(Element element);
        bool IsOwner(Element element);
        bool IsOwner(List<object> elements);
        List<string> Execute(Element element, string template);
        List<string> Execute(List<object> elements, string template, bool progress);
        bool IsValidTemplate(REXElementData data, string template);
    }
}
