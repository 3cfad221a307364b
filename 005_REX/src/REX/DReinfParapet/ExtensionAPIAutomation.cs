/*
 * Implements REX automation by forwarding calls to an extension handler. The constructor fetches
 * the handler once from the extension's GetOperation. The wrappers add null checks and adapt the
 * results. Compare turns the handler's boolean into 0 for equal and 1 otherwise, and untyped
 * element arguments are cast to Revit Element before they are forwarded.
 */
using System;
using System.Collections.Generic;

using REX.Common;
using REX.API;

using Autodesk.Revit;
using Autodesk.Revit.Parameters;
using Extension;

namespace REX.DReinfParapet
{
    public class ExtensionAPIAutomation : REX.Common.REXExtensionObject, REX.API.IAutomation
    {
        #region PRIVATE DATA

        /// <summary>
        /// Set once at construction. The as cast leaves it null if the operation object does not
        /// implement IExtensionHandler.
        /// </summary>
        IExtensionHandler handler;

        #endregion

        public ExtensionAPIAutomation(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            this.handler = ((ParapetExtension)base.ThisExtension).GetOperation() as IExtensionHandler;
        }

        public int Compare(REX.API.REXElementData ElementData, REX.API.REXElementData ElementDataCmp)
        {
            // The result is 0 only when both data objects are non-null and the handler reports
            // them equal. A null on either side or a mismatch gives 1, so no ordering is implied.
            if ((ElementData != null) && (ElementDataCmp != null))
            {
                if (this.handler.Compare(ElementData, ElementDataCmp) == true)
                {
                    return (0);
                }
            }
            return (1);
        }

        public int Compare(Object st_element, Object nd_element)
        {
            throw (new Exception("The method or operation is not implemented."));
        }

        public List<string> Execute(List<Object> Element, string Template, bool Progress)
        {
            // The list, template and progress flag are passed on unchanged.
            return (this.handler.Execute(Element, Template, Progress));
        }

        public List<string> Execute(Object Element, string Template)
        {
            // A non-Element argument reaches the handler as null.
            Element Element1 = Element as Element;
            return (this.handler.Execute(Element1, Template));
        }

        public REX.API.REXElementData GetElementData(Object element)
        {
            Element Element = element as Element;
            // Null or non-Element input returns null without calling the handler.
            if (Element != null)
            {
                return (this.handler.GetElementData(Element));
            }
            return (null);
        }

        public Boolean IsValidTemplate(REX.API.REXElementData ElementData, string template)
        {
            // Null element data yields false without calling the handler.
            if (ElementData != null)
            {
                return (this.handler.IsValidTemplate(ElementData, template));
            }
            return (false);
        }

        public Boolean IsValidTemplate(Object element, string template)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
