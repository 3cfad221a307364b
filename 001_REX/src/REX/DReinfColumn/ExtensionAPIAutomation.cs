using System.Collections.Generic;
using RevitTemplates;
using Autodesk.REX.Framework.Revit;
using REX.API;
using REX.API.Interfaces;
using REX.Common;

namespace REX.DReinfColumn
{
    /// <summary>
    /// ExtensionAPIAutomation type
    /// </summary>
    public class ExtensionAPIAutomation : REXExtensionObject, IAutomation
    {
        private ITemplateValidator m_Automation;

        /// <summary>
        /// Creates a new extension API type
        /// </summary>
        /// <param name="Ext">Extension</param>
        public ExtensionAPIAutomation(REXExtension Ext)
            : base(Ext) 
        {
            // The validator is fetched once at construction; if GetAutomation returns something
            // that is not an ITemplateValidator, the field is null.
            this.m_Automation = (this.ThisExtension as ColumnCore.ColumnExtension).Callbacks as ITemplateValidator;
        }

        /// <summary>
        /// Compares two data sets
        /// </summary>
        /// <param name="ElementData">First data set</param>
        /// <param name="ElementDataCmp">Second data set</param>
        /// <returns></returns>
        public int Compare(REXElementData ElementData, REXElementData ElementDataCmp)
        {
            // Returns 0 only when both sets are non-null and the validator reports a match; a null
            // set or a mismatch gives 1.
            if (ElementData != null && ElementDataCmp != null)
            {
                if (this.m_Automation.Compare(ElementData, ElementDataCmp) == true)
                {
                    return 0;
                }
            }
            return 1;
        }

        public int Compare(object st_element, object nd_element)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Executes reinforcements on an element based on a template
        /// </summary>
        /// <param name="element">Element to reinforce</param>
        /// <param name="template">Template to base reinforcements on</param>
        /// <returns></returns>
        public List<string> Execute(object element, string template)
        {
            // Anything that is not a Revit Element is passed on as null.
            Autodesk.Revit.Element element1 = element as Autodesk.Revit.Element;
            return this.m_Automation.Execute(element1, template);
        }

        public List<string> Execute(List<object> Element, string Template, bool Progress)
        {
            return this.m_Automation.Execute(Element, Template, Progress);
        }

        /// <summary>
        /// Gets saved paramters from element
        /// </summary>
        /// <param name="element">Element to get parameters from</param>
        /// <returns></returns>
        public REXElementData GetElementData(object element)
        {
            Autodesk.Revit.Element element1 = element as Autodesk.Revit.Element;
            // Non-Element input returns null without calling the validator.
            if (element1 != null)
            {
                return this.m_Automation.GetElementData(element1);
            }
            return null;
        }

        public bool IsValidTemplate(REXElementData ElementData, string template)
        {
            // Short-circuits, so a null data set is invalid without consulting the validator.
            return ElementData != null && this.m_Automation.IsValidTemplate(ElementData, template);
        }

        public bool IsValidTemplate(object element, string template)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
