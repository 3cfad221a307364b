/*
 * Maps Revit elements to REXElementData and compares such data. It checks ownership and template
 * validity, and runs a named template over one element or a list, returning a list of strings.
 */
namespace Resolvers
{
    internal interface IElementResolver
    {
        bool Compare(REX.API.REXElementData first, REX.API.REXElementData second);
        REX.API.REXElementData GetElementData(Autodesk.Revit.Element element);
        bool IsOwner(Autodesk.Revit.Element element);
        bool IsOwner(System.Collections.Generic.List<object> elements);
        System.Collections.Generic.List<string> Execute(Autodesk.Revit.Element element, string templateName);
        System.Collections.Generic.List<string> Execute(System.Collections.Generic.List<object> elements, string templateName, bool option);
        bool IsValidTemplate(REX.API.REXElementData data, string templateName);
    }
}
