/*
 * Connects the REX host to a single retaining-wall extension that the constructor creates and
 * every later call reuses. OnCreate switches on language support in that extension's context.
 * GetExtension hands the same instance back to the host, and GetText passes string lookups
 * straight to it. GetVersion reports a fixed version string for each REX component.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Common;
using REX.DReinfRetainingWall.Properties;

namespace REX.DReinfRetainingWall
{
	/// <summary>
	/// Global class of the application container.
	/// </summary>
	public class Application : REXApplication
	{
		// application extension
		RetainingWallExtension extension;

		// --------------------------------------------------------------------
		#region General events
		//*****************************************************************
		public Application(){
		//*****************************************************************
			// init Application extension
			extension = new RetainingWallExtension(this);
		}

		//*****************************************************************
		public override bool OnCreate() {
			// default result if exception
			bool arstResult = true;

			// call create extension
			if (arstResult) {
				// The result is set to true just above, so this step always runs and OnCreate
				// returns true.
				extension.ExtensionContext.Control.LanguagesSupport = true;
			}

			// return result
			return arstResult;
		}
		#endregion
		
		#region REXApplication events
		//*****************************************************************
		public override REXExtension GetExtension(){
		//*****************************************************************
			// default result
			REXExtension arstResult = null;

			// This is always the instance built in the constructor, so repeated calls give the
			// same object.
			arstResult = extension;

			// return result
			return arstResult;
		}

		//*****************************************************************
		public override string GetVersion(REXVersionType Version){
		//*****************************************************************
			// init
			string arstResult = "";

			// Core, API and Common share "1.0", SpecOM gives "1.1" and ContentGenerator gives
			// "1.5". Any other version type matches no case and returns the empty string.
			switch (Version) {
				case REXVersionType.REXCore:
				case REXVersionType.REXAPI:
				case REXVersionType.REXCommon:
					arstResult = "1.0";
					break;
				case REXVersionType.REXSpecOM:
					arstResult = "1.1";
					break;
				case REXVersionType.REXContentGenerator:
					arstResult = "1.5";
					break;
			}

			// return result
			return arstResult;
		}

		//*****************************************************************
		public override string GetText(string Name){
		//*****************************************************************
			// return result
			return extension.OnGetText(Name);
		}
		#endregion
	}
}
