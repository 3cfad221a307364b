/*
 * Adapts the automation interface to the template validator taken from the main extension's active
 * extension. It forwards element data lookup, template checks, comparison and execution to that
 * validator, after filtering out nulls and non-Element objects.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.Structural;
using REX.API;
using REX.Common;
using Validation;
namespace REX.DReinfPile
{
	public class ExtensionAPIAutomation : REXExtensionObject, IAutomation
	{
		private ITemplateValidator validator;
		public REXElementData GetElementData(object element)
		{
			Element element2 = element as Element;
			if (element2 != null)
			{
				return this.validator.GetElementData(element2);
			}
			return null;
		}
		public bool IsValidTemplate(REXElementData ElementData, string template)
		{
			return ElementData != null && this.validator.IsValidTemplate(ElementData, template);
		}
		/// <summary>
		/// Returns 0 when both data are non-null and the validator reports a match, and 1
		/// otherwise, including when either one is null.
		/// </summary>
		public int Compare(REXElementData ElementData, REXElementData ElementDataCmp)
		{
			if (ElementData != null && ElementDataCmp != null && this.validator.Compare(ElementData, ElementDataCmp))
			{
				return 0;
			}
			return 1;
		}
		public List<string> Execute(object element, string template)
		{
			Element element2 = element as Element;
			return this.validator.Execute(element2, template);
		}
		/// <summary>
		/// The object-based overloads of IsValidTemplate and Compare always throw.
		/// </summary>
		public bool IsValidTemplate(object element, string template)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public int Compare(object st_element, object nd_element)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public List<string> Execute(List<object> Element, string Template, bool Progress)
		{
			return this.validator.Execute(Element, Template, Progress);
		}
		/// <summary>
		/// The validator is fixed here; an active extension that is not an ITemplateValidator
		/// leaves it null.
		/// </summary>
		public ExtensionAPIAutomation(REXExtension Ext) : base(Ext)
		{
			this.validator = (this.ThisExtension as HostExtensions.MainExtension).GetActiveExtension() as ITemplateValidator;
		}
	}
}
