using System.Collections.Generic;

namespace REX.API
{
    /// <summary>
    /// Runs an extension on host elements with a template, without its dialog.
    /// </summary>
    public interface IAutomation
    {
        int Compare(REXElementData ElementData, REXElementData ElementDataCmp);
        int Compare(object st_element, object nd_element);
        List<string> Execute(object element, string template);
        List<string> Execute(List<object> Element, string Template, bool Progress);
        REXElementData GetElementData(object element);
        bool IsValidTemplate(REXElementData ElementData, string template);
        bool IsValidTemplate(object element, string template);
    }
}
