/*
 * Adapts the automation interface to an AutomationEngine taken from the extension's calculation
 * object, forwarding comparisons, template checks and runs to it. The object-typed Compare and
 * IsValidTemplate overloads throw instead of forwarding.
 */
using System.Collections.Generic;
using FootingSpreadReinforcement;
using Matching;
using REX.API;
using REX.Common;

namespace REX.DReinfFootingSpread
{
	public class ExtensionAPIAutomation : REXExtensionObject, IAutomation
	{
		private AutomationEngine engine;

		public ExtensionAPIAutomation(REXExtension Ext) : base(Ext)
		{
			// The as cast gives null if Calculation() returns anything other than an
			// AutomationEngine.
			engine = (object)((FootingSpreadExtension)ThisExtension).Calculation() as AutomationEngine;
		}

		/// <summary>
		/// Returns 0 for a match and 1 for a mismatch or a null argument, so it reports equality,
		/// not order.
		/// </summary>
		public int Compare(REXElementData ElementData, REXElementData ElementDataCmp)
		{
			if (ElementData != null && ElementDataCmp != null && engine.Compare(ElementData, ElementDataCmp))
			{
				return 0;
			}
			return 1;
		}

		public int Compare(object st_element, object nd_element)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}

		public List<string> Execute(object element, string template)
		{
			// Inputs that are not a Revit Element reach the engine as null.
			Autodesk.Revit.Element element2 = element as Autodesk.Revit.Element;
			return engine.Execute(element2, template);
		}

		public List<string> Execute(List<object> Element, string Template, bool Progress)
		{
			return engine.Execute(Element, Template, Progress);
		}

		/// <summary>
		/// Returns null without calling the engine when the object is not a Revit Element.
		/// </summary>
		public REXElementData GetElementData(object element)
		{
			Autodesk.Revit.Element element2 = element as Autodesk.Revit.Element;
			if ((object)element2 != null)
			{
				return engine.GetElementData(element2);
			}
			return null;
		}

		public bool IsValidTemplate(REXElementData ElementData, string template)
		{
			return ElementData != null && engine.IsValidTemplate(ElementData, template);
		}

		public bool IsValidTemplate(object element, string template)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
	}
}
