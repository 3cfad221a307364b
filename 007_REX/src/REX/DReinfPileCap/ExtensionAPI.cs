/*
 * Exposes the extension to API callers as one object. Automation and Reinforcement are built once
 * in the constructor from the same extension. Objects reads and writes the extension's object
 * list, and ThisExtension must be a PileCapExtension or the cast throws.
 */
using System.Collections.Generic;
using REX.API;
using REX.API.Interfaces;
using REX.Common;
namespace REX.DReinfPileCap
{
	public class ExtensionAPI : REXExtensionObject, IExtensionAPI, ISelection
	{
		private ExtensionAPIAutomation automation;
		private ExtensionAPIReinforcement reinforcement;
		public IAutomation Automation
		{
			get
			{
				return this.automation;
			}
		}
		public List<object> Objects
		{
			set
			{
				((PileCapExtension)base.ThisExtension).SetObjects(value);
			}
			get
			{
				return ((PileCapExtension)base.ThisExtension).GetObjects();
			}
		}
		public IReinforcement Reinforcement
		{
			get
			{
				return this.reinforcement;
			}
		}
		public ExtensionAPI(REXExtension Ext) : base(Ext)
		{
			this.automation = new ExtensionAPIAutomation(base.ThisExtension);
			this.reinforcement = new ExtensionAPIReinforcement(base.ThisExtension);
		}
	}
}
