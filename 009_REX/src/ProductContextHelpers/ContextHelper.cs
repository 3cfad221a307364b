/*
 * Reads and writes per-product values kept in a REXContext. The run context and template path go
 * in the extension's References; product name, sub name, version and metadata go in Product.Data.
 * Each Data and References setter overwrites an existing key or adds a new one.
 * ResolveProductValue and StoreProductValue qualify a base key with the product name and sub name,
 * so values can differ per product variant; URLs and bitmap paths are resolved through them. The
 * remaining methods send commands to an application and lazily create one shared IREXLocalCommon.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using Autodesk.REX.Common;

namespace ProductContextHelpers
{
	internal static class ContextHelper
	{
		/// <summary>
		/// Created by the first GetLocalCommon call and reused after that.
		/// </summary>
		private static IREXLocalCommon localCommon;

		/// <summary>
		/// RunContext
		/// </summary>
		public static void SetRunContext(ref REXContext context, string value)
		{
			// Checking ContainsKey first lets the setter overwrite; Add alone would throw on a
			// repeated key.
			if(context.Extension.References.ContainsKey("REX_RunContext"))
			{
				context.Extension.References["REX_RunContext"] = value;
			}
			else
			{
				context.Extension.References.Add("REX_RunContext", value);
			}
		}
		public static void SetRunContextToProductType(ref REXContext context)
		{
			if(context.Extension.References.ContainsKey("REX_RunContext"))
			{
				context.Extension.References["REX_RunContext"] = context.Product.Type.ToString();
			}
			else
			{
				context.Extension.References.Add("REX_RunContext", context.Product.Type.ToString());
			}
		}

		/// <summary>
		/// Template-Pfad
		/// </summary>
		public static string GetTemplatePath(ref REXContext context)
		{
			if(context.Extension.References.ContainsKey("REX_TemplatePath"))
			{
				// References holds objects, so the stored value is cast back to string; a
				// non-string value would throw here.
				return (string) context.Extension.References["REX_TemplatePath"];
			}
			return "";
		}
		public static void SetTemplatePath(ref REXContext context, string value)
		{
			if(context.Extension.References.ContainsKey("REX_TemplatePath"))
			{
				context.Extension.References["REX_TemplatePath"] = value;
			}
			else
			{
				context.Extension.References.Add("REX_TemplatePath", value);
			}
		}

		/// <summary>
		/// interne ProduktName
		/// </summary>
		public static string GetProductName(ref REXContext context)
		{
			string strName = "";
			if(context.Product.Data.ContainsKey("REX_ProductName"))
			{
				strName = context.Product.Data["REX_ProductName"];
			}
			// A missing or empty stored name falls back to the product type's string form.
			if(strName == "")
			{
				strName = context.Product.Type.ToString();
			}
			return strName;
		}
		public static void SetProductName(ref REXContext context, string value)
		{
			if(context.Product.Data.ContainsKey("REX_ProductName"))
			{
				context.Product.Data["REX_ProductName"] = value;
			}
			else
			{
				context.Product.Data.Add("REX_ProductName", value);
			}
		}

		/// <summary>
		/// interner Produkt Subname
		/// </summary>
		public static string GetProductSubName(ref REXContext context)
		{
			if(context.Product.Data.ContainsKey("REX_ProductSubName"))
			{
				return context.Product.Data["REX_ProductSubName"];
			}
			return "";
		}
		public static void SetProductSubName(ref REXContext context, string value)
		{
			if(context.Product.Data.ContainsKey("REX_ProductSubName"))
			{
				context.Product.Data["REX_ProductSubName"] = value;
			}
			else
			{
				context.Product.Data.Add("REX_ProductSubName", value);
			}
		}
		public static string GetProductSubNameDefault(ref REXContext context)
		{
			if(context.Product.Data.ContainsKey("REX_ProductSubNameDefault"))
			{
				return context.Product.Data["REX_ProductSubNameDefault"];
			}
			return "";
		}
		public static void SetProductSubNameDefault(ref REXContext context, string value)
		{
			if(context.Product.Data.ContainsKey("REX_ProductSubNameDefault"))
			{
				context.Product.Data["REX_ProductSubNameDefault"] = value;
			}
			else
			{
				context.Product.Data.Add("REX_ProductSubNameDefault", value);
			}
		}

		/// <summary>
		/// version
		/// </summary>
		public static string GetProductVersionName(ref REXContext context)
		{
			// The version name lives on Product itself, not in Data, unlike ProductVersion below.
			return context.Product.VersionName;
		}
		public static void SetProductVersionName(ref REXContext context, string value)
		{
			context.Product.VersionName = value;
		}
		public static string GetProductVersion(ref REXContext context)
		{
			if(context.Product.Data.ContainsKey("ProductVersion"))
			{
				return context.Product.Data["ProductVersion"];
			}
			return "";
		}
		public static void SetProductVersion(ref REXContext context, string value)
		{
			if(context.Product.Data.ContainsKey("ProductVersion"))
			{
				context.Product.Data["ProductVersion"] = value;
			}
			else
			{
				context.Product.Data.Add("ProductVersion", value);
			}
		}

		/// <summary>
		/// website URL
		/// </summary>
		public static string GetUrl(ref REXContext context)
		{
			return ResolveProductValue(ref context, "REX_URL");
		}
		public static void SetUrl(ref REXContext context, string value)
		{
			StoreProductValue(ref context, "REX_URL", value);
		}

		/// <summary>
		/// Feedback URL
		/// </summary>
		public static string GetFeedbackUrl(ref REXContext context)
		{
			return ResolveProductValue(ref context, "REX_FeedbackURL");
		}
		public static void SetFeedbackUrl(ref REXContext context, string value)
		{
			StoreProductValue(ref context, "REX_FeedbackURL", value);
		}

		/// <summary>
		/// Metadata-Elementen lesen
		/// </summary>
		public static string ResolveProductValue(ref REXContext context, string key)
		{
			string strName = GetProductName(ref context);
			string strSubName = GetProductSubName(ref context);
			string strValue = "";
			List<string> nArray = new List<string>();
			// Lookup candidates run from most specific to least. With key "REX_URL", name "Robot"
			// and sub name "Pro", the order is "REX_URL.Pro", "REX_URL.Robot.Pro",
			// "REX_URL.Robot", then "REX_URL". An empty sub name is replaced by
			// REX_ProductSubNameDefault when that key exists.
			if(strSubName == "" && context.Product.Data.ContainsKey("REX_ProductSubNameDefault"))
			{
				strSubName = context.Product.Data["REX_ProductSubNameDefault"];
			}
			if(strSubName != "")
			{
				nArray.Add(key+"."+strSubName);
				if(strName != "")
				{
					nArray.Add(key+"."+strName+"."+strSubName);
				}
			}
			if(strName != "")
			{
				nArray.Add(key+"."+strName);
			}
			nArray.Add(key);
			foreach (string Name in nArray)
			{
				if(context.Product.Data.ContainsKey(Name))
				{
					strValue = context.Product.Data[Name];
				}
				// The first candidate with a non-empty value wins. Entries that exist but are
				// empty are skipped, and "" is returned if none match.
				if(!String.IsNullOrEmpty(strValue))
				{
					break;
				}
			}
			return strValue;
		}
		public static void StoreProductValue(ref REXContext context, string key, string value)
		{
			// Writes under key.name.subname, matching the second lookup candidate; without a sub
			// name it matches key.name. Unlike the lookup, the default sub name is not used here.
			string strName = GetProductName(ref context);
			string strSubName = GetProductSubName(ref context);
			if(strName != "")
			{
				key = key+"."+strName;
			}
			if(strSubName != "")
			{
				key = key+"."+strSubName;
			}
			if(context.Product.Data.ContainsKey(key))
			{
				context.Product.Data[key] = value;
			}
			else
			{
				context.Product.Data.Add(key, value);
			}
		}

		// Bild-Pfad
		public static string GetProductBitmapPath(REXContext productContext, REXEnvironment _env, REXInterfaceType _type, bool _blnSmall)
		{
			REXContext context;
			// The caller's context is reused when it already has the requested type, or when the
			// type is UNDEFINED or APPLICATION. Otherwise a fresh context of that type is loaded
			// from the environment, so that product's data is searched.
			if(productContext.Product.Type == _type || _type == REXInterfaceType.UNDEFINED || _type == REXInterfaceType.APPLICATION)
			{
				context = productContext;
			}
			else
			{
				context = new REXContext();
				context.Product.Type = _type;
				_env.LoadProduct(ref context);
			}
			// Picks REX_Bitmap_16 or REX_Bitmap_32 and resolves the file name in the product
			// type's image folder. Returns null if no name is configured or the file doesn't
			// exist.
			string strFileName = ResolveProductValue(ref context, _blnSmall ? "REX_Bitmap_16" : "REX_Bitmap_32");
			if(!string.IsNullOrEmpty(strFileName))
			{
				string strFilePath = Path.Combine(_env.GetPath(REXEnvironment.PathType.IMAGE, context.Product.Type.ToString()), strFileName);
				if(File.Exists(strFilePath))
				{
					return strFilePath;
				}
			}
			return null;
		}

		public static string GetCurrentProductBitmapPath(REXContext context, REXEnvironment _env, bool _blnSmall)
		{
			return GetProductBitmapPath(context, _env, context.Product.Type, _blnSmall);
		}

		// MainAppIfc
		public static object GetApiInterface(IREXApplication2 app)
		{
			// Any exception from the command is swallowed, giving null just as a null app does.
			try
			{
				if (app == null)
				{
					return null;
				}
				REXCommand command = new REXCommand(REXCommandType.APPINTERFACE, "APIInterface");
				object o = app.Command(ref command);
				if (o != null)
				{
					return o;
				}
			}
			catch
			{
			}
			return null;
		}
		public static object QueryApplicationObject(IREXApplication2 app)
		{
			try
			{
				if (app == null)
				{
					return null;
				}
				REXCommand command = new REXCommand(REXCommandType.SETTINGSINTERFACE);
				return app.Command(ref command);
			}
			catch
			{
			}
			return null;
		}
		public static IREXLocalCommon GetLocalCommon(ref REXContext context)
		{
			if(localCommon == null)
			{
				string REXversion = GetProductVersionName(ref context);
				Assembly assembly = REXAssemblies.Resolve(null, new ResolveEventArgs("REX.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"), REXversion, Assembly.GetExecutingAssembly());
				// Built from the assembly resolved for the first caller's version name and cached
				// in the static field, so later calls ignore their own context.
				localCommon = (IREXLocalCommon) assembly.CreateInstance("REX.Common.REXLocalCommon");
			}
			return localCommon;
		}
	}
}
