/*
 * Exposes the extension through two sub-objects, both built once in the constructor from the same
 * extension. An Objects list reads and writes the extension's extra data. Objects casts
 * ThisExtension to FootingSpreadExtension on every access, which throws if the extension is of
 * another type.
 */
using System.Collections.Generic;
using FootingSpreadReinforcement;
using REX.API;
using REX.API.Interfaces;
using REX.Common;

namespace REX.DReinfFootingSpread
{
	public class ExtensionAPI : REXExtensionObject, IExtensionAPI, ISelection
	{
		private ExtensionAPIAutomation automation;

		private ExtensionAPIReinforcement reinforcement;

		public IAutomation Automation
		{
			get
			{
				return automation;
			}
		}

		public IReinforcement Reinforcement
		{
			get
			{
				return reinforcement;
			}
		}

		public List<object> Objects
		{
			get
			{
				return ((FootingSpreadExtension)ThisExtension).ExtraData();
			}
			set
			{
				((FootingSpreadExtension)ThisExtension).SetExtraData(value);
			}
		}

		public ExtensionAPI(REXExtension Ext) : base(Ext)
		{
			automation = new ExtensionAPIAutomation(ThisExtension);
			reinforcement = new ExtensionAPIReinforcement(ThisExtension);
		}
	}
}
