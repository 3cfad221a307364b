/*
 * Exposes the extension's automation interface through an ExtensionAPIAutomation created once in
 * the constructor; the reinforcement interface always returns null.
 */
using Autodesk.Revit.Structural;
using REX.API;
using REX.Common;
namespace REX.DReinfPile
{
	public class ExtensionAPI : REXExtensionObject, IExtensionAPI
	{
		private ExtensionAPIAutomation automation;
		public IReinforcement Reinforcement
		{
			get
			{
				return null;
			}
		}
		public IAutomation Automation
		{
			get
			{
				return this.automation;
			}
		}
		public ExtensionAPI(REXExtension Ext) : base(Ext)
		{
			this.automation = new ExtensionAPIAutomation(this.ThisExtension);
		}
	}
}
