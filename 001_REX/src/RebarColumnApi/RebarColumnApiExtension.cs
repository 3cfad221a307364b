/*
 * Gives the detailing host's API path the interactive ASD callback behavior through inheritance,
 * and adds an explicit ITemplateValidator implementation that returns fixed results. Every
 * comparison, ownership and validity check returns false, element data lookups return null, and
 * both Execute overloads return a new empty list. Because the interface is implemented explicitly,
 * these members can be reached only through an ITemplateValidator reference. ColumnExtension
 * chooses this class for the ASD product in API context.
 */
using System.Collections.Generic;
using REX.API;
using REX.Common;

namespace RebarColumnApi
{
    /// <summary>
    /// Detailing host extension used through the API
    /// </summary>
    internal class RebarColumnApiExtension : RebarColumnAddIn.RebarColumnExtension, RevitTemplates.ITemplateValidator
    {
        /// <summary>
        /// All setup is done by the base constructor.
        /// </summary>
        public RebarColumnApiExtension(REXExtension Extension) : base(Extension)
        {
        }

        bool RevitTemplates.ITemplateValidator.Compare(REXElementData first, REXElementData second)
        {
            return false;
        }

        REXElementData RevitTemplates.ITemplateValidator.GetElementData(Autodesk.Revit.Element element)
        {
            return null;
        }

        bool RevitTemplates.ITemplateValidator.IsOwner(Autodesk.Revit.Element element)
        {
            return false;
        }

        bool RevitTemplates.ITemplateValidator.IsOwner(List<object> elements)
        {
            return false;
        }

        List<string> RevitTemplates.ITemplateValidator.Execute(Autodesk.Revit.Element element, string template)
        {
            return new List<string>();
        }

        List<string> RevitTemplates.ITemplateValidator.Execute(List<object> elements, string template, bool apply)
        {
            // The apply flag is ignored, and a new empty list comes back for any input.
            return new List<string>();
        }

        bool RevitTemplates.ITemplateValidator.IsValidTemplate(REXElementData elementData, string template)
        {
            return false;
        }
    }
}
