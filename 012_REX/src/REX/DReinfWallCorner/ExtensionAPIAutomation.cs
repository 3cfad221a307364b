using System;
using REX.API;

namespace REX.DReinfWallCorner
{
    /// <summary>
    /// Forwards automation calls to the extension's strategy used as a template validator.
    /// </summary>
    public class ExtensionAPIAutomation : REX.Common.REXExtensionObject, REX.API.IAutomation
    {
        App.Validation.ITemplateValidator apiMain_ = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Ext"></param>
        public ExtensionAPIAutomation(REX.Common.REXExtension Ext) : base(Ext) 
        {
            // The `as` cast yields null when the strategy is not an ITemplateValidator. Every call
            // below would then throw a NullReferenceException.
            apiMain_ = (((WallCornerReinforcement.WallCornerExtension)(ThisExtension)).GetStrategy()) as App.Validation.ITemplateValidator;
        }

        /// <summary>
        /// Compares two REXElementData.
        /// </summary>
        /// <param name="ElementData"> First element REXElementData.</param>
        /// <param name="ElementDataCmp"> Second element REXElementData.</param>
        /// <returns>Returns 0 if ElementData and ElementDataCmp are identical, otherwise 1. </returns>
        public int Compare(REXElementData ElementData, REXElementData ElementDataCmp)
        {
            // If either argument is null, the result is 1, meaning not identical.
            if ( (ElementData != null) && (ElementDataCmp != null) )
            {
                // An equality result of true maps to 0.
                bool result = apiMain_.Compare(ElementData, ElementDataCmp);
                if (result)
                    return 0;
            }

            return 1;
        }

        /// <summary>
        /// Compares elements.
        /// </summary>
        /// <param name="st_element"> First element.</param>
        /// <param name="nd_element"> Second element.</param>
        /// <returns>Not supported; always throws.</returns>
        public int Compare(object st_element, object nd_element)
        {
            throw (new Exception("The method or operation is not implemented."));
        }

        /// <summary>
        /// Executes API with specified template for certain element (WALLS).
        /// </summary>
        /// <param name="element"> The element to set template for.</param>
        /// <param name="template"> The template to set for element.</param>
        /// <returns>The executed element symbol elements string array.</returns>
        public System.Collections.Generic.List<string> Execute(object element, string template)
        {
            // A non-Element object becomes null and is passed on as null.
            Autodesk.Revit.Element e = element as Autodesk.Revit.Element;
            return apiMain_.Execute(e, template);
        }

        /// <summary>
        ///   Executes API with specified template for a list of elements (call it as object to reduce memory usage)
        /// </summary>
        /// <param name="Element"> List that contains the elements to work with.</param>
        /// <param name="Template"> The string contains the template to set.</param>
        /// <param name="Progress"> The logical variable that specifies whether to show the progress.</param>
        /// <returns>The executed elements string array.</returns>
        public System.Collections.Generic.List<string> Execute(System.Collections.Generic.List<object> Element, string Template, bool Progress)
        {
            return apiMain_.Execute(Element, Template, Progress);
        }

        /// <summary>
        /// Gets the element data by element. 
        /// </summary>
        /// <param name="element"> The element to get data from.</param>
        /// <returns> REXElementData based object.</returns>
        public REX.API.REXElementData GetElementData(object element)
        {
            Autodesk.Revit.Element e = element as Autodesk.Revit.Element;
            // A non-Element object returns null without calling the validator.
            if (e != null)
            {
                return apiMain_.GetElementData(e);
            }
            return null;
        }

        /// <summary>
        /// Determines whether the element is belongs with the Symbol type, and the type is equal to the template.
        /// </summary>
        /// <param name="ElementData"> The REXElementData to get data from.</param>
        /// <param name="template"> Template as string.</param>
        /// <returns> Returns true if the structural element is related with the symbol type and symbol name is correspondent with
        ///           the symbol type, otherwise false. </returns>
        public bool IsValidTemplate(REX.API.REXElementData ElementData, string template)
        {
            // Null data is never valid.
            if (ElementData != null)
            {
                bool result = apiMain_.IsValidTemplate(ElementData, template);
                return result;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the element is belongs with the Symbol type, and the type is equal to the template. 
        /// </summary>
        /// <param name="element"> The element to check.</param>
        /// <param name="template"> The template to check.</param>
        /// <returns>Not supported; always throws.</returns>
        public bool IsValidTemplate(object element, string template)
        {
            throw (new Exception("The method or operation is not implemented."));
        }
    }
}
