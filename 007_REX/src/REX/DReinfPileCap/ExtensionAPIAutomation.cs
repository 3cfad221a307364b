/*
 * Maps the IAutomation interface onto the extension's AutomationEngine, which is fetched once in
 * the constructor. Object arguments are cast to a Revit Element with as, so anything else arrives
 * as null.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit;
using REX.API;
using REX.API.Interfaces;
using REX.Common;
namespace REX.DReinfPileCap
{
	public class ExtensionAPIAutomation : REXExtensionObject, IAutomation
	{
		private AutomationEngine engine;
		public ExtensionAPIAutomation(REXExtension Ext) : base(Ext)
		{
			// If the extension returns something other than an AutomationEngine, engine stays null
			// and later engine calls throw NullReferenceException.
			this.engine = (((PileCapExtension)base.ThisExtension).GetAutomationEngine() as AutomationEngine);
		}
		/// <summary>
		/// Returns 0 when both data are non-null and the engine reports them equal, otherwise 1. A
		/// null on either side never reaches the engine.
		/// </summary>
		public int Compare(REXElementData ElementData, REXElementData ElementDataCmp)
		{
			if (ElementData != null && ElementDataCmp != null && this.engine.Compare(ElementData, ElementDataCmp))
			{
				return 0;
			}
			return 1;
		}
		public int Compare(object st_element, object nd_element)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		/// <summary>
		/// A non-Element argument is passed on to the engine as null.
		/// </summary>
		public List<string> Execute(object element, string template)
		{
			Element element2 = element as Element;
			return this.engine.Execute(element2, template);
		}
		public List<string> Execute(List<object> Element, string Template, bool Progress)
		{
			return this.engine.Execute(Element, Template, Progress);
		}
		/// <summary>
		/// Returns null for a non-Element without calling the engine.
		/// </summary>
		public REXElementData GetElementData(object element)
		{
			Element element2 = element as Element;
			if (element2 != null)
			{
				return this.engine.GetElementData(element2);
			}
			return null;
		}
		/// <summary>
		/// Null data gives false without consulting the engine.
		/// </summary>
		public bool IsValidTemplate(REXElementData ElementData, string template)
		{
			return ElementData != null && this.engine.IsValidTemplate(ElementData, template);
		}
		public bool IsValidTemplate(object element, string template)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
