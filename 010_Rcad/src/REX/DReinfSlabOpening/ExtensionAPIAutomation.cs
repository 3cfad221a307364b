using System.Collections.Generic;
using REX.API;
using REX.Common;
using Element = Autodesk.Revit.Element;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// Automation through the extension's element handler (the bridge it creates in an automation
    /// run in the CAD host): which openings it owns, their geometry, templates and the run.
    /// </summary>
    public class ExtensionAPIAutomation : REXExtensionObject, IAutomation
    {
        public ExtensionAPIAutomation(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>The handler of the current run; null outside an automation run in the CAD host.</summary>
        private Resolvers.IElementResolver Resolver
        {
            get
            {
                ReinforcementExtension.SlabOpeningExtension extension = ThisExtension as ReinforcementExtension.SlabOpeningExtension;
                return extension == null ? null : extension.GetModuleController() as Resolvers.IElementResolver;
            }
        }

        public REXElementData GetElementData(object element)
        {
            Resolvers.IElementResolver resolver = Resolver;
            Element host = element as Element;
            return resolver == null || host == null ? null : resolver.GetElementData(host);
        }

        public bool IsValidTemplate(REXElementData ElementData, string template)
        {
            Resolvers.IElementResolver resolver = Resolver;
            return resolver != null && ElementData != null && resolver.IsValidTemplate(ElementData, template);
        }

        public bool IsValidTemplate(object element, string template)
        {
            return IsValidTemplate(GetElementData(element), template);
        }

        /// <summary>0 when both describe the same geometry, 1 otherwise (a null included).</summary>
        public int Compare(REXElementData ElementData, REXElementData ElementDataCmp)
        {
            Resolvers.IElementResolver resolver = Resolver;
            if (resolver != null && ElementData != null && ElementDataCmp != null && resolver.Compare(ElementData, ElementDataCmp))
            {
                return 0;
            }
            return 1;
        }

        public int Compare(object st_element, object nd_element)
        {
            return Compare(GetElementData(st_element), GetElementData(nd_element));
        }

        public List<string> Execute(object element, string template)
        {
            Resolvers.IElementResolver resolver = Resolver;
            // Like a failed run of the handler, a run without one reports "Error".
            return resolver == null ? new List<string> { "Error" } : resolver.Execute(element as Element, template);
        }

        public List<string> Execute(List<object> Element, string Template, bool Progress)
        {
            Resolvers.IElementResolver resolver = Resolver;
            return resolver == null ? new List<string> { "Error" } : resolver.Execute(Element, Template, Progress);
        }
    }
}
