/*
 * Connects an extension to the host Revit session. Create and Update apply unit settings to the
 * active document when the product type is Revit, and Create also decides whether REX parameters
 * are used and sets them up through a proxy. Event hands each access event to the parameters'
 * regional-settings check. CommandData, Elements and Message read host objects from the product
 * context: first by name, then by a numeric key, then by position in the older object array.
 * Application and CompareVersions build on CommandData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Autodesk.REX.Common;
namespace REX.Common
{
	/// <summary>
	/// The Control object for control Revit Building Maker application.
	/// </summary>
	public class REXRevitAccess : IREXExtensionAccess
	{
		/// <summary>
		/// Versions
		/// </summary>
		public class Versions
		{
			/// <summary>
			/// Build strings take the form date_time, which CompareVersions splits on the
			/// underscore. v2008_SP3 and v2008_SP4 hold the same string, so comparing one with the
			/// other gives Equal.
			/// </summary>
			public const string v2008 = "20070410_1700";
			public const string v2008_SP1 = "20070607_1700";
			public const string v2008_SP2 = "20070810_1700";
			public const string v2008_SP3 = "20071109_2345";
			public const string v2008_SP4 = "20071109_2345";
			/// <summary>
			/// CompareVersions replaces this build name with v2009_A2's value before comparing.
			/// </summary>
			public const string v2009_A = "Development Build";
			public const string v2009_A2 = "20071210_0209";
		};
		
		public bool UsingParameters = true;
		public bool AutoSelectionRestore = false;
		
		
		List<int> RevElementsIds = new List<int>();
		
		REXApplication RexApplication = null;
		REX.Common.Revit.Parameters.REXParametersProxy ParametersProxy = null;
		/// <summary>
		/// Constructor of class REXRevitAccess
		/// </summary>
		/// <param name="App">REXApplication instance</param>
		public REXRevitAccess(REXApplication App)
		{
			RexApplication = App;
			// The field initializer sets UsingParameters to true, so the proxy is always created
			// here; Create may clear it later.
			if (UsingParameters)
				ParametersProxy = new REX.Common.Revit.Parameters.REXParametersProxy();
		}
		/// <summary>
		/// Method for access extension initialize.
		/// </summary>
		public void Initialize()
		{

		}
		/// <summary>
		/// Method create REXRevitAccess instance (POST REXApplication.Create() method)
		/// </summary>
		/// <returns></returns>
		public bool Create()
		{
			try
			{
				REXExtension EXT = RexApplication.GetExtension();
				if (RexApplication.Context2.Product.Type == REXInterfaceType.Revit)
					new UnitSettings.UnitSettingsExtension(EXT).ApplyToActiveDocument();
				bool CRes = true;
				
				if (RexApplication.Context2.Product.Type == REXInterfaceType.Revit)
				{
					// A settings context named after the product type can switch parameters off.
					REXExtensionSettingsContext Context = this.RexApplication.GetExtension().GetSettings().FindContext(RexApplication.Context2.Product.Type.ToString());
					if (Context != null)
					{
						UsingParameters = Context.Parameters;
					}
					
					// Regional settings support forces parameters on, whatever the context says.
					if (RexApplication.GetExtension().ExtensionContext.Control.RegionalSettingsSupport)
						UsingParameters = true;
					
					if (UsingParameters)
					{
						CRes = CreateParameters();
					}
					else
					{
						// Event never reaches the proxy in this state, because UsingParameters is
						// now false.
						this.ParametersProxy = null;
						CRes = true;
					};
					return CRes;
				}
				else
					return true; //Type!=Revit => not using Revit Functions
			}
			catch (Exception ExceptVal)
			{
				// Any failure during creation, including a failed unit-settings step, is logged as
				// fatal and makes Create return false.
				Logging.Logger.ConfigureSource("");
				Logging.Logger.LogAtException(Logging.Logger.LogLevel.Fatal, "Error create REXRevitAccess (REX Parameters)!", ExceptVal);
				return false;
			};
		}
		/// <summary>
		/// Method updates only extension (when calculation performed only in extension)
		/// </summary>
		public void Update()
		{
			if (RexApplication.Context2.Product.Type == REXInterfaceType.Revit)
				new UnitSettings.UnitSettingsExtension(RexApplication.GetExtension()).ExecuteSettings();
		}

		/// <summary>
		/// Method destroy REXRevitAccess instance (PRE REXApplication.Destroy() method)
		/// </summary>
		/// <returns></returns>
		public bool Destroy()
		{
			if (RexApplication.Context2.Product.Type == REXInterfaceType.Revit)
				return true;
			else
				return true; //Type!=Revit => not using Revit Functions
		}
		/// <summary>
		/// Method for access extension event handler.
		/// Performed at startup program to transfer events to all extension.
		/// </summary>
		/// <param name="Ev">Event</param>
		/// <returns></returns>
		public bool Event(REXAccess.REXAccessEvent Ev)
		{
			if (RexApplication.Context2.Product.Type == REXInterfaceType.Revit)
			{
				if (UsingParameters)
					return ParametersChanged();
				else
					return false;
			}
			else
				return false;
		}
		public Autodesk.Revit.ExternalCommandData CommandData()
		{
			try
			{
				Object Prop = null;
				// A cast failure in any branch is caught, so a wrong type under a key gives null
				// rather than an exception.
				if (RexApplication.ContextProduct2.Objects.TryGetValue("ExternalCommandData", out Prop))
					return (Autodesk.Revit.ExternalCommandData)Prop;
				if (RexApplication.ContextProduct2.Objects.TryGetValue("0", out Prop))
					return (Autodesk.Revit.ExternalCommandData)Prop;
				// This is the older positional context: the command data sits at index 0.
				if ((Object[])RexApplication.ContextProduct.Objects != null && ((Object[])RexApplication.ContextProduct.Objects).Length > 0)
					return (Autodesk.Revit.ExternalCommandData)((Object[])RexApplication.ContextProduct.Objects)[0];
			}
			catch
			{
			}
			return null;
		}
		public Autodesk.Revit.ElementSet Elements()
		{
			try
			{
				Object Prop = null;
				if (RexApplication.ContextProduct2.Objects.TryGetValue("Elements", out Prop))
					return (Autodesk.Revit.ElementSet)Prop;
				// Index 1 of the positional array holds the element set, next to the command data
				// at index 0.
				if (RexApplication.ContextProduct2.Objects.TryGetValue("1", out Prop))
					return (Autodesk.Revit.ElementSet)Prop;
				if ((Object[])RexApplication.ContextProduct.Objects != null && ((Object[])RexApplication.ContextProduct.Objects).Length > 1)
					return (Autodesk.Revit.ElementSet)((Object[])RexApplication.ContextProduct.Objects)[1];
			}
			catch
			{
			}
			return null;
		}
		public String Message()
		{
			try
			{
				Object Prop = null;
				if (RexApplication.ContextProduct2.Objects.TryGetValue("Message", out Prop))
					return (String)Prop;
				// Key "0" is shared with CommandData. If it holds a non-string, the cast throws,
				// the catch skips the Data fallback, and "" is returned.
				if (RexApplication.ContextProduct2.Objects.TryGetValue("0", out Prop))
					return (String)Prop;
				if (RexApplication.ContextProduct.Data != null && RexApplication.ContextProduct.Data.Length > 0)
					return RexApplication.ContextProduct.Data[0];
			}
			catch
			{
			}
			return "";
		}
		
		/// <summary>
		/// Parses "id_version"; for example "20070607_1700" gives Id 20070607 and Version 1700.
		/// Anything that is not exactly two integer parts returns false, with both outputs left at
		/// -1.
		/// </summary>
		private bool RevitElementsId(String SRevitElementsId, out int Id, out int Version)
		{
			Id = -1;
			Version = -1;
			string[] ldfs = SRevitElementsId.Split('_');
			if (ldfs.Length != 2)
				return false;
			if (!int.TryParse(ldfs[0], out Id))
				return false;
			if (!int.TryParse(ldfs[1], out Version))
				return false;
			return true;
		}
		/// <summary>
		/// The result describes the argument relative to the running build. For example,
		/// "20070607_1700" against "20071109_2345" compares 20070607 with 20071109 and gives
		/// Lesser. The second part decides only when the first parts are equal.
		/// </summary>
		public CompareVersionsResult CompareVersions(String Version)
		{
			Autodesk.Revit.Application Revit = Application();
			if (Revit != null)
			{
				String VersionBuild = Revit.VersionBuild;
				if (VersionBuild == "Development Build")
					VersionBuild = "20071210_0209";
				if (VersionBuild == Version)
					return CompareVersionsResult.Equal;
				// Index 0 holds the argument's parts and index 1 the running build's parts.
				int[] VerId = new int[2];
				int[] ConfigId = new int[2];
				if (!RevitElementsId(Version, out VerId[0], out ConfigId[0]))
					return CompareVersionsResult.Error;
				if (!RevitElementsId(VersionBuild, out VerId[1], out ConfigId[1]))
					return CompareVersionsResult.Error;
				if (VerId[0] == VerId[1])
				{
					if (ConfigId[0] == ConfigId[1])
						return CompareVersionsResult.Equal;
					else if (ConfigId[0] < ConfigId[1])
						return CompareVersionsResult.Lesser;
					else
						return CompareVersionsResult.Greater;
				}
				else if (VerId[0] < VerId[1])
					return CompareVersionsResult.Lesser;
				else
					return CompareVersionsResult.Greater;
			}
			else
				return CompareVersionsResult.Unknown;
		}
		public Autodesk.Revit.Application Application()
		{
			try
			{
				// CommandData is evaluated twice, and each call repeats the full lookup.
				if (this.CommandData() != null)
					return this.CommandData().Application;
			}
			catch
			{
			}
			return null;
		}
		public enum CompareVersionsResult
		{
			Unknown,
			Lesser,
			Equal,
			Greater,
			Error
		}
		
		
		private bool CreateParameters()
		{
			// Its result becomes Create's return value when parameters are used.
			return ParametersProxy.Parameters.Setup(RexApplication.GetExtension());
		}
		private bool ParametersChanged()
		{
			// Event returns this result for Revit products that use parameters.
			return ParametersProxy.Parameters.RegionalSettingsChanged();
		}
		public REX.Common.Revit.Parameters.REXParameters Parameters
		{
			get
			{
				return ParametersProxy.Parameters;
			}
		}
	}
}
