/*
 * Internal contract over Revit elements: it extracts REXElementData from an element, compares two
 * such records, checks ownership and template validity by name, and Execute returns a string list
 * for either one element or an object list.
 */
namespace Validation
{
    using Autodesk.Revit;
    using REX.API;
    using System.Collections.Generic;

    internal interface ITemplateValidator
    {
        bool Compare(REXElementData first, REXElementData second);
        List<string> Execute(Element element, string name);
        List<string> Execute(List<object> elements, string name, bool flag);
        REXElementData GetElementData(Element element);
        bool IsOwner(Element element);
        bool IsOwner(List<object> elements);
        bool IsValidTemplate(REXElementData data, string name);
    }
}
