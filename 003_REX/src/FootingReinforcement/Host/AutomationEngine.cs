using System.Collections.Generic;
using REX.API;

namespace FootingReinforcement
{
    /// <summary>
    /// What the automation API asks of the extension: the data of an element, runs with a
    /// template, and comparisons.
    /// </summary>
    internal interface AutomationEngine
    {
        bool Compare(REXElementData first, REXElementData second);

        REXElementData GetElementData(Autodesk.Revit.Element element);

        List<string> Execute(Autodesk.Revit.Element element, string templatePath);

        List<string> Execute(List<object> elements, string templatePath, bool silent);

        bool IsValidTemplate(REXElementData elementData, string templatePath);
    }
}
