/*
 * Creates one FootingSpreadExtension bound to this application in the constructor, hands that same
 * instance out through GetExtension, and forwards every GetText lookup to it. GetVersion maps each
 * listed version kind to a fixed string and returns an empty string for any kind it does not list.
 */
using REX.Common;

namespace REX.DReinfFootingSpread
{
	public class Application : REXApplication
	{
		private FootingSpreadReinforcement.FootingSpreadExtension extension;

		public Application()
		{
			extension = new FootingSpreadReinforcement.FootingSpreadExtension(this);
		}

		public override REXExtension GetExtension()
		{
			return extension;
		}

		public override string GetVersion(Autodesk.REX.Common.REXVersionType Version)
		{
			Autodesk.REX.Common.REXVersionType rEXVersionType = Version;
			switch (rEXVersionType)
			{
			case Autodesk.REX.Common.REXVersionType.REX_VERSION_FIRST:
			case Autodesk.REX.Common.REXVersionType.REX_VERSION_LAST:
			case Autodesk.REX.Common.REXVersionType.REX_VERSION_CURRENT:
				return "1.0";
			case Autodesk.REX.Common.REXVersionType.REX_VERSION_OLDBASE:
				return "1.1";
			case Autodesk.REX.Common.REXVersionType.REX_VERSION_OLDCUR:
				return "1.5";
			default:
				return "";
			}
		}

		public override string GetText(string Name)
		{
			return extension.OnGetText(Name);
		}
	}
}
