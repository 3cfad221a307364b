/*
 * Adds an ITemplateValidator implementation on top of UiStrategyDefault in which every member
 * returns a fixed default. Compare, both IsOwner overloads and IsValidTemplate return false,
 * GetElementData returns null, and both Execute overloads return a new empty list.
 */
using System.Collections.Generic;
using REX.API;
using REX.Common;
using Autodesk.Revit;
using App.Validation;

namespace ElementTemplates
{
    class ApiStrategyDefault : UiStrategyDefault, ITemplateValidator
    {
        public ApiStrategyDefault(REXExtension Extension) : base(Extension) { }

        /// <summary>
        /// These members are implemented explicitly, so they can be reached only through an
        /// ITemplateValidator reference.
        /// </summary>
        bool ITemplateValidator.Compare(REXElementData a, REXElementData b)
        {
            return false;
        }

        REXElementData ITemplateValidator.GetElementData(Element a)
        {
            return null;
        }

        bool ITemplateValidator.IsOwner(Element a)
        {
            return false;
        }

        bool ITemplateValidator.IsOwner(List<object> a)
        {
            return false;
        }

        /// <summary>
        /// Each call returns a fresh list, so a caller may add to it without affecting later
        /// results.
        /// </summary>
        List<string> ITemplateValidator.Execute(Element a, string templateKey)
        {
            return new List<string>();
        }

        List<string> ITemplateValidator.Execute(List<object> data, string templateKey, bool isEdit)
        {
            return new List<string>();
        }

        bool ITemplateValidator.IsValidTemplate(REXElementData aElementData, string templateKey)
        {
            return false;
        }

    }
}
