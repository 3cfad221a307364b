using System;
using System.Reflection;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Globalization;
using System.Threading;

using Autodesk.Common.AResourcesControl;

namespace ResourceCultures
{
	/// <summary>
	/// Responsible for setup product multilingual support at specific product initialize stage.
	/// </summary>
	internal class CultureResources
	{
		/// <summary>
		/// Default assembly where load localized resources.  
		/// If not set return executing assembly.
		/// </summary> 

		private static Assembly resourceAssembly;

		/// <summary>
		/// Localized resources manager.
		/// </summary>

		private static CultureManager cultureManager;

		/// <summary>
		/// Last requested language LCID
		/// </summary>

		private static long currentLcid;

		/// <summary>
		/// Last requested culture name
		/// </summary>

		private static string currentCultureName;

		/// <summary>
		/// System GUI culture
		/// </summary>

		private static CultureInfo systemUiCulture;

		/// <summary>
		/// System locale
		/// </summary>

		private static CultureInfo systemCulture;

		/// <summary>
		/// Saved thread GUI culture
		/// </summary>

		private static CultureInfo savedUiCulture;

		/// <summary>
		/// Saved thread culture
		/// </summary>

		private static CultureInfo savedCulture;

		/// <summary>
		/// Returns the system default locale identifier.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GetSystemDefaultLCID")]
		private static extern IntPtr GetSystemDefaultLCID(
		);

		public CultureResources() {
		}

		static CultureResources() {

			// An LCID of -1 never matches a real request, so the first GetCultureManagerByLcid
			// call always goes through LoadCultureManagerByLcid.
			currentLcid = -1L;
			// The empty name makes the first GetCultureManagerByName call with any non-empty name
			// take the reload branch.
			currentCultureName = "";
			systemUiCulture = null;
			systemCulture = null;
			savedUiCulture = null;
			savedCulture = null;
		}
		/// <summary>
		/// Return of resourceAssembly value
		/// </summary>

		public static Assembly GetResourceAssembly(
		) {

			// The executing assembly is chosen at call time, so setting an assembly later
			// redirects every lookup made after that.
			return resourceAssembly == null ? System.Reflection.Assembly.GetExecutingAssembly()
					: resourceAssembly;
		}

		/// <summary>
		/// Assigns the explicit assembly for resource loading.
		/// If not set executing assembly used.
		/// </summary>
		///
		/// <param name="assembly"> [i]
		///	Defines the assembly from wich resources will loaded.
		/// </param>
		///

		public static void SetResourceAssembly(
			Assembly assembly
		) {

			resourceAssembly = assembly;
		}

		/// <summary>
		/// Returns language manager.
		/// </summary>
		///
		/// <returns>
		/// Respective CultureManager instance.
		/// </returns>

		public static CultureManager GetCultureManager(
		) {

			return cultureManager;
		}

		/// <summary>
		/// Returns the culture manager for the given LCID, reloading it when the LCID changes.
		/// </summary>
		///
		/// <param name="lcid"> [i]
		///     lcid of required language
		/// </param>
		///
		/// <returns>
		/// The language standard product culture manager
		/// </returns>

		public static CultureManager GetCultureManagerByLcid(
			long lcid
		) {

			//
			// If we try several times to load resources with the same language then
			// simple returns standard product culture manager
			//
			{
				// A changed LCID is recorded before loading, so a repeated call with the same LCID
				// returns the cached manager without building a new one.
				if (lcid != currentLcid) {
					currentLcid = lcid;
					return LoadCultureManagerByLcid(lcid);
				}

				//
				// If CultureManager not loaded , then load resources of Product culture
				//
				if (ReferenceEquals(cultureManager, null)) {
					// This path runs only when the LCID matches the last request but no manager
					// exists yet.
					cultureManager = new CultureManager(GetResourceAssembly()
						, lcid);
					// LCID 1 is the fallback whenever resources for the requested LCID fail to
					// load.
					if (!cultureManager.Loaded()) {
						cultureManager = new CultureManager(GetResourceAssembly()
							, 1L);
					}
				}

				return cultureManager;
			}
		}

		/// <summary>
		/// Sets the language.
		/// </summary>
		///
		/// <param name="lcid"> [i]
		///	The language id.
		/// </param>
		///
		/// <returns>
		/// The language standard product culture manager
		/// </returns>

		public static CultureManager LoadCultureManagerByLcid(
			long lcid
		) {

			//
			// Load resources of specific CultureManager . 
			// If there is no resources with this specified language load resources with LCID 1.
			//
			cultureManager = new CultureManager(GetResourceAssembly()
						, lcid);
			// The manager is always replaced here, even when the LCID equals the previous one.
			if (!cultureManager.Loaded()) {
				cultureManager = new CultureManager(GetResourceAssembly()
					, 1L);
			}

			return cultureManager;
		}

		/// <summary>
		/// Returns the culture manager for the given culture name, reloading it when the name changes.
		/// </summary>
		///
		/// <param name="cultureName"> [i]
		///     Culture name.
		/// </param>
		///
		/// <returns>
		/// The language standard product culture manager
		/// </returns>

		public static CultureManager GetCultureManagerByName(
			string cultureName
		) {

			//
			// If we try several times to load resources with the same language . In this case
			// simple returns standard product culture manager
			//
			if ((cultureName == currentCultureName) && (currentCultureName == Thread.CurrentThread.CurrentUICulture.Name)) {

				//
				// If CultureManager not loaded , then load resources of Product culture
				//
				if (ReferenceEquals(cultureManager, null)) {
					cultureManager = new CultureManager(GetResourceAssembly()
						, cultureName);
					// "en-US" is the fallback when no resources exist for the requested name.
					if (!cultureManager.Loaded())
						cultureManager = new CultureManager(GetResourceAssembly()
					, "en-US");
				}
			} else {
				// The cache is also bypassed when the thread UI culture has changed since the last
				// call, even if the name is unchanged.
				currentCultureName = cultureName;
				return LoadCultureManagerByName(cultureName);
			}
			return cultureManager;
		}

		/// <summary>
		/// Sets the language.
		/// </summary>
		///
		/// <param name="cultureName"> [i]
		///		name: The language name.
		/// </param>
		///
		/// <returns>
		/// The language standard product culture manager
		/// </returns>


		public static CultureManager LoadCultureManagerByName(
			string cultureName
		) {

			//
			// Load resources of specific CultureManager . 
			// If there is no resources with this specified language load resources with "en-US" culture.
			//
			cultureManager = new CultureManager(GetResourceAssembly()
						, cultureName);
			if (!cultureManager.Loaded())
				cultureManager = new CultureManager(GetResourceAssembly()
					, "en-US");

			return cultureManager;
		}

		/// <summary>
		/// Sets the new culture and stores the current culture.
		/// </summary>
		///
		/// <param name="cultureName"> [i]
		///		culture_name: The new culture name.
		/// </param>
		///

		public static void SetCulture(
			string cultureName
		) {

			//
			// Save current culture
			//
			savedUiCulture = Thread.CurrentThread.CurrentUICulture;
			// Only one saved pair is kept, so nested SetCulture calls lose the first saved culture
			// and RestoreCulture returns to the most recent one.
			savedCulture = Thread.CurrentThread.CurrentCulture;

			//
			// Set new thread culture
			//
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cultureName);
			// Both the UI culture and the formatting culture become the same named culture, so
			// number and date formatting follow the UI language.
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(cultureName);
		}

		/// <summary>
		/// Resotores current thread culture.
		/// </summary>
		///

		public static void RestoreCulture(
		) {

			//
			// Resotores culture .
			//
			Thread.CurrentThread.CurrentUICulture = savedUiCulture;
			// If SetCulture was never called, the saved values are still null at this point.
			Thread.CurrentThread.CurrentCulture = savedCulture;
		}

		/// <summary>
		/// Returns the system language.
		/// </summary>
		///
		///
		/// <returns>
		///	System language.
		/// </returns>

		public static CultureInfo GetSystemCulture(
		) {

			//
			// Returns system culture info
			//
			if (systemCulture == null) {
				try {
					// The UI culture is derived from the same system default LCID as the locale,
					// not from a separate UI language call.
					systemCulture = new CultureInfo((int) GetSystemDefaultLCID());
				}
				catch (Exception) {
					// If the LCID cannot be turned into a CultureInfo, the current thread culture
					// is cached instead and kept for every later call.
					systemCulture = Thread.CurrentThread.CurrentCulture;
				}
			}
			return systemCulture;
		}

		/// <summary>
		/// Returns the system GUI language.
		/// </summary>

		public static CultureInfo GetSystemUiCulture(
		) {

			//
			// Returns current product language
			//
			if (systemUiCulture == null) {
				try {
					systemUiCulture = new CultureInfo((int) GetSystemDefaultLCID());
				}
				catch (Exception) {
					systemUiCulture = Thread.CurrentThread.CurrentUICulture;
				}
			}
			return systemUiCulture;
		}
	}
}
