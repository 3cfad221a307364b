/*
 * Extension-bound wrapper around an IREXManager that callers assign through ManagerBase.
 */
namespace REX.Common
{
	public class REXManager : REXExtensionObject
	{
		private Autodesk.REX.Common.IREXManager managerBase;
		
		public REXManager(REXExtension Ext) : base(Ext)
		{}

        public Autodesk.REX.Common.IREXManager ManagerBase { get => managerBase; set => managerBase = value; }
	}
}
