using System.Collections.Generic;
using Autodesk.Revit;
using REX.API;

namespace Extension
{
    /// <summary>
    /// What the automation interface asks of the operation: whether it owns elements, their data,
    /// the comparison of data, whether a template fits, and the run of a template on elements
    /// (the messages returned are empty on success).
    /// </summary>
    internal interface IExtensionHandler
    {
        bool Compare(REXElementData a, REXElementData b);
        REXElementData GetElementData(Element a);
        bool IsOwner(Element a);
        bool IsOwner(List<object> a);
        List<string> Execute(Element a, string b);
        List<string> Execute(List<object> a, string b, bool c);
        bool IsValidTemplate(REXElementData a, string b);
    }

    /// <summary>Raised for every bar the rebar service makes.</summary>
    internal delegate void RebarProcessedHandler(Autodesk.Revit.Elements.Rebar rebar);
}
