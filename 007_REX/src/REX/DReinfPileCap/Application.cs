/*
 * Hosts the pile cap extension. The constructor builds one PileCapExtension bound to this
 * application, GetExtension returns that same instance, and GetText forwards each lookup to it.
 */
using System;
using REX.Common;
using REX.DReinfPileCap.Properties;
using Autodesk.REX.Common;
namespace REX.DReinfPileCap
{
	public class Application : REXApplication
	{
		private PileCapExtension extension;
		public Application()
		{
			extension = new PileCapExtension(this);
		}
		public override REXExtension GetExtension()
		{
			return extension;
		}
		/// <summary>
		/// Maps the host version to a fixed string; any enum value not listed gives an empty
		/// string.
		/// </summary>
		public override string GetVersion(REXVersionType Version)
		{
			switch (Version)
			{
			case REXVersionType.Revit2008:
			case REXVersionType.Revit2009:
			case REXVersionType.Revit2010:
				return "1.0";
			case REXVersionType.Current:
				return "1.1";
			case REXVersionType.Revit2011:
				return "1.5";
			default:
				return string.Empty;
			}
		}
		public override string GetText(string Name)
		{
			return extension.OnGetText(Name);
		}
	}
}
