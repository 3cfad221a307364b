/*
 * Contract for checking Revit elements against a template string by extracting REXElementData,
 * comparing pairs, testing ownership and running checks that return string lists.
 */
using System.Collections.Generic;
using REX.API;

namespace App.Validation
{
    interface ITemplateValidator
    {
        bool Compare(REXElementData first, REXElementData second);
        REXElementData GetElementData(Autodesk.Revit.Element element);
        bool IsOwner(Autodesk.Revit.Element element);
        bool IsOwner(List<object> elements);
        List<string> Execute(Autodesk.Revit.Element element, string template);
        /// <summary>
        /// The list overload takes untyped objects plus an extra bool option.
        /// </summary>
        List<string> Execute(List<object> elements, string template, bool option);
        bool IsValidTemplate(REXElementData data, string template);
    }
}
