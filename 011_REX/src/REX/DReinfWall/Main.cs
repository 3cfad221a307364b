using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using REX.Common;
using REX.API;

using WallReinforcement;
using WallReinforcement.Extension;

//------------------------------------------------------------------------------------------
namespace REX.DReinfWall
{
	#region Application class
	//----------------------------------------------------------------------
	/// <summary>
	///Application must be derived from REXApplication.
	///Only one instance of the Application may be used !.
	/// </summary>
	public class Application : REX.Common.REXApplication
	{
		/// <summary>
		/// Created once in the constructor and returned by every GetExtension call, so all callers
		/// share this one extension instance.
		/// </summary>
		private WallReinforcementExtension extension;

		/// <summary>
		/// Constructor - a parameterless constructor defined by default.
		/// </summary>
		public Application()
		{
			// Create extension instance
			extension = new WallReinforcementExtension(this);
		}

		/// <summary>
		/// Get REX extension
		/// </summary>
		/// <returns>Extension Instance</returns>
		public override REXExtension GetExtension()
		{
			return extension;
		}

		/// <summary>
		/// Get complete extension version.
		/// Called when output project REP file is generated.
		/// </summary>
		/// <param name="Version">Type of requested version</param>
		/// <returns>Version</returns>
		public override string GetVersion(Autodesk.REX.Common.REXVersionType Version)
		{
			// Major, low and high version requests all give the same string; any type not listed
			// falls through and yields an empty string.
			switch (Version)
			{
				case Autodesk.REX.Common.REXVersionType.REXVERSION_MajorFull:
				case Autodesk.REX.Common.REXVersionType.REXVERSION_MajorLow:
				case Autodesk.REX.Common.REXVersionType.REXVERSION_MajorHigh:
					return "1.0";
				case Autodesk.REX.Common.REXVersionType.REXVERSION_Minor:
					return "1.1";
				case Autodesk.REX.Common.REXVersionType.REXVERSION_Rex:
					return "1.5";
				default:
					break;
			}
			return "";
		}

		/// <summary>
		/// Application interface text string.
		/// </summary>
		/// <param name="Name">Text name</param>
		/// <returns>Text</returns>
		public override string GetText(string Name)
		{
			// Interface text lookup is handed entirely to the extension; this class holds no
			// strings of its own.
			return extension.OnGetText(Name);
		}
	}
	#endregion
}
//------------------------------------------------------------------------------------------
namespace REX.DReinfWall
{
	#region DataGeometry class
	/// <summary>
	/// Class DataGeometry.
	/// </summary>
	public class DataGeometry : REXElementData
	{
		/// <summary>
		/// Absolute tolerance used by the equality operator for every dimension and window
		/// coordinate, so values differing by at most 0.00001 count as equal.
		/// </summary>
		private const double Tolerance = 1.0e-5;

		public double GeomT;
		public double GeomH;
		public double GeomL;
		public double BottomLevel;
		public int NumberOpening;
		public double[] OutlineWall;
		public List<double[]> OutlineWindow;

		// для совместимости
		private string shortDescription;

		#region Functions

		/// <summary>
		/// Starts from the same state as Clear, so a new instance has an empty window list rather
		/// than null.
		/// </summary>
		public DataGeometry()
		{
			Clear();
		}

		//---------------------------------------
		public void Clear()
		{
			// physical default values
			GeomT = 0;
			GeomH = 0;
			GeomL = 0;
			BottomLevel = 0;
			NumberOpening = 0;
			// The wall outline stays null after clearing while the window list is a new empty
			// list, so callers must check OutlineWall for null but can count OutlineWindow
			// directly.
			OutlineWall = null;
			// Список весь наборов координат контура [0]
			OutlineWindow = new List<double[]>();
		}

		//---------------------------------------
		public void SetDefault()
		{
		}

		/// <summary>
		/// Only thickness, height, length and opening count are written; bottom level and both
		/// outlines are not saved and come back from Load at their cleared values.
		/// </summary>
		public void Save(BinaryWriter Data)
		{
			Data.Write(GeomT);
			Data.Write(GeomH);
			Data.Write(GeomL);
			Data.Write(NumberOpening);
		}

		/// <summary>
		/// Must read in the same order Save writes: three doubles, then one Int32.
		/// </summary>
		public void Load(BinaryReader Data)
		{
			// Loaded lengths are multiplied by the current scale, so with a scale of 10 a stored
			// thickness of 0.2 loads as 2.0; the opening count is not scaled.
			double factor = ReinforcementSettingsData.LengthScale;

			GeomT = Data.ReadDouble() * factor;
			GeomH = Data.ReadDouble() * factor;
			GeomL = Data.ReadDouble() * factor;
			NumberOpening = Data.ReadInt32();
		}
		#endregion

		/// <summary>
		/// Both null counts as equal, exactly one null as unequal; two non-null instances compare
		/// dimensions and counts within Tolerance.
		/// </summary>
		public static bool operator ==(DataGeometry cntr1, DataGeometry cntr2)
		{
			// Casts to object so these null checks use reference comparison and do not call this
			// operator again.
			if ((object)cntr1 != null && (object)cntr2 != null)
			{
				if (Math.Abs(cntr1.GeomH - cntr2.GeomH) > Tolerance)
					return false;

				if (Math.Abs(cntr1.GeomL - cntr2.GeomL) > Tolerance)
					return false;

				if (Math.Abs(cntr1.GeomT - cntr2.GeomT) > Tolerance)
					return false;

				// Opening counts are integers, so any difference of at least 1 exceeds the
				// tolerance and makes the result unequal.
				if (Math.Abs(cntr1.NumberOpening - cntr2.NumberOpening) > Tolerance)
					return false;

				// Window coordinates are compared only when both lists have the same length; if
				// lengths differ, the instances still compare equal once dimensions and counts
				// match.
				if (cntr1.NumberOpening > 0 && (cntr1.OutlineWindow.Count == cntr2.OutlineWindow.Count))
				{
					// Walks every entry of the window lists, which have the same length here; a
					// loaded geometry has an opening count but no windows.
					for (int i = 0; i < cntr1.OutlineWindow.Count; i++)
					{
						double[] temp1 = (double[])(cntr1.OutlineWindow[i]);
						double[] temp2 = (double[])(cntr2.OutlineWindow[i]);

						// Windows whose outlines have different numbers of coordinates are unequal
						// before any value is compared.
						if (temp1.GetLength(0) != temp2.GetLength(0))
							return false;

						for (int j = 0; j < temp1.GetLength(0); j++)
						{
							if (Math.Abs(temp1[j] - temp2[j]) > Tolerance)
								return false;
						}
					}
				}
			}
			// Reached also after the non-null branch, where neither check applies, so a successful
			// comparison falls through to true.
			if ((object)cntr1 != null && (object)cntr2 == null)
			{
				return false;
			}
			if ((object)cntr2 != null && (object)cntr1 == null)
			{
				return false;
			}
			return true;
		}

		public static bool operator !=(DataGeometry cntr1, DataGeometry cntr2)
		{
			// Defined as the negation of the equality operator, so it follows the same null and
			// tolerance rules.
			if (cntr1 == cntr2)
				return false;

			return true;
		}

		// для совместимости
		public string SetShortDescription { set { shortDescription = value; } }
		/// <summary>
		/// Returns whatever the setter last stored, or null if it was never set.
		/// </summary>
		public override string GetShortDescription()
		{
			return shortDescription;
		}
	}
	#endregion
}
//------------------------------------------------------------------------------------------
namespace REX.DReinfWall
{
	#region DirectRevitAccess
	/// <summary>
	/// Client class, it is an entry point of external command, implementing IExternalCommand
	/// </summary>
	public class DirectRevitAccess : REXDirectRevitAccess, Autodesk.Revit.IExternalCommand
	{
		private Application application;

		/// <summary>
		/// Parameter-less constructor.
		/// </summary>
		public DirectRevitAccess()
			: base()
		{
		}

		/// <summary>
		/// Main method called for invoke external command.
		/// </summary>
		/// <param name="commandData">Data passed by Revit.</param>
		/// <param name="message">Message written back in Revit (Error/Warning).</param>
		/// <param name="elements">Revit elements collection.</param>
		/// <returns></returns>
		public Autodesk.Revit.IExternalCommand.Result Execute(Autodesk.Revit.ExternalCommandData commandData, ref string message, Autodesk.Revit.ElementSet elements)
		{
			// Any exception is turned into the message returned to Revit and a Failed result.
			try
			{
				application = new Application();

				// Prepare REX object context
				Autodesk.REX.Common.REXContext context = new Autodesk.REX.Common.REXContext();
				// Set run mode
				context.Control.Mode = Autodesk.REX.Common.REXMode.REXMODE_Direct;
				// Set control mode
				context.Control.ControlMode = Autodesk.REX.Common.REXControlMode.REXCONTROLMODE_Parameters;
				// Get Revit info to REX context
				PresetContext(ref commandData, ref message, ref elements, ref context);
				// Init Revit
				context.Control.Parent = null;
				// The form is shown only when the engine loads and the application is created;
				// otherwise the result still comes from context.Extension.Result.
				Autodesk.REX.Common.REXEnvironment Rex = new Autodesk.REX.Common.REXEnvironment();
				// Prepare extension engine

				if (Rex.LoadEngine(ref context))
				{
					// Create REX directly
					if (application.Create(ref context))
					{
						// Show REX form
						application.Show();
					}
				}
				// Return result status
				if (context.Extension.Result == Autodesk.REX.Common.REXResultType.REXRESULT_None || context.Extension.Result == Autodesk.REX.Common.REXResultType.REXRESULT_Succeed)
					return Autodesk.Revit.IExternalCommand.Result.Succeeded;
				else if (context.Extension.Result == Autodesk.REX.Common.REXResultType.REXRESULT_Cancelled)
					return Autodesk.Revit.IExternalCommand.Result.Cancelled;
				else
					return Autodesk.Revit.IExternalCommand.Result.Failed;
			}
			catch (Exception e)
			{
				message = e.Message;
			}
			return Autodesk.Revit.IExternalCommand.Result.Failed;
		}
	}
	#endregion
}
//------------------------------------------------------------------------------------------
namespace REX.DReinfWall
{
	#region ExtensionAPI
	/// <summary>
	/// IExtensionAPI
	/// </summary>
	public class ExtensionAPI : REXExtensionObject, REX.API.IExtensionAPI, REX.API.Interfaces.ISelection
	{
		private ExtensionAPIAutomation automation;
		private ExtensionAPIReinforcement reinforcement;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Ext">Extension reference.</param>
		public ExtensionAPI(REXExtension Ext)
			: base(Ext)
		{
			// Create
			automation = new ExtensionAPIAutomation(ThisExtension);
			reinforcement = new ExtensionAPIReinforcement(ThisExtension);
		}

		/// <summary>
		/// Getter of automation object
		/// </summary>
		public API.IAutomation Automation
		{
			get
			{
				return automation;
			}
		}
		/// <summary>
		/// Getter of reinforcement object
		/// </summary>
		public IReinforcement Reinforcement
		{
			get
			{
				return reinforcement;
			}
		}
		//--------------------------------------------------------
		public List<object> Objects
		{
			get
			{
				return ((WallReinforcementExtension)ThisExtension).GetUserObjects();
			}

			set
			{
				((WallReinforcementExtension)ThisExtension).SetUserObjects(value);
			}
		}
	}

	#endregion ExtensionAPI
}
//------------------------------------------------------------------------------------------
namespace REX.DReinfWall
{
	#region ExtensionAPIAutomation

	public class ExtensionAPIAutomation : REXExtensionObject, REX.API.IAutomation
	{
		private ElementMatching.IElementMatcher matcher;
		public ExtensionAPIAutomation(REX.Common.REXExtension Ext)
			: base(Ext)
		{
			// Takes the wall command as the matcher; if it does not implement IElementMatcher this
			// field is null and every later call that uses it throws.
			matcher = ((WallReinforcementExtension)ThisExtension).GetWallCommand() as ElementMatching.IElementMatcher;
		}

		/// <summary>
		/// Returns 0 only when both data objects are non-null and the matcher reports a match; a
		/// null on either side gives 1.
		/// </summary>
		public int Compare(REX.API.REXElementData ElementData, REX.API.REXElementData ElementDataCmp)
		{
			if (ElementData != null && ElementDataCmp != null)
			{
				if (matcher.Compare(ElementData, ElementDataCmp))
					return 0;
			}
			return 1;
		}

		public int Compare(object st_element, object nd_element)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Execute reinforcing of a single Revit element using the given template.
		/// </summary>
		/// <param name="element">Revit element - FamilyInstance,EditableFoundation,Floor or FootPrint.</param>
		/// <param name="template">Template name.</param>
		/// <returns>Response with error messages, if the response is empty, no error occured.</returns>
		public List<string> Execute(object element, string template)
		{
			// A non-Element argument becomes null and is passed to the matcher unchanged.
			Autodesk.Revit.Element el = element as Autodesk.Revit.Element;
			return matcher.Execute(el, template);
		}


		public List<string> Execute(List<object> Element, string Template, bool Progress)
		{
			return matcher.Execute(Element, Template, Progress);
		}

		/// <summary>
		/// Get REXElementData for given Revit element from Automation.
		/// </summary>
		/// <param name="element">Revit element - FamilyInstance,EditableFoundation,Floor or FootPrint.</param>
		/// <returns>Return of REXElementData, return null only for inappropriate type.</returns>
		public REXElementData GetElementData(object element)
		{
			// Returns null without asking the matcher when the object is not a Revit Element.
			Autodesk.Revit.Element el = element as Autodesk.Revit.Element;
			if (el != null)
			{
				return matcher.GetElementData(el);
			}
			return null;
		}

		/// <summary>
		/// Verify validity of the template for given element data.
		/// </summary>
		/// <param name="ElementData">Element data.</param>
		/// <param name="template">Template name.</param>
		/// <returns></returns>
		public bool IsValidTemplate(REX.API.REXElementData ElementData, string template)
		{
			// Null element data is reported as not valid without consulting the matcher.
			if (ElementData != null)
			{
				return matcher.IsValidTemplate(ElementData, template);
			}
			return false;
		}

		/// <summary>
		/// Verify validity of the template for given element.
		/// </summary>
		/// <param name="element">Element.</param>
		/// <param name="template">Template name.</param>
		/// <returns></returns>
		public bool IsValidTemplate(object element, string template)
		{
			throw new Exception("The method or operation is not implemented.");
		}


	}
	#endregion ExtensionAPIAutomation
}
//------------------------------------------------------------------------------------------
#region  ExtensionAPIReinforcement
namespace REX.DReinfWall
{
	public class ExtensionAPIReinforcement : REXExtensionObject, REX.API.IReinforcement
	{
		ExtensionAPIReinforcementWall Wall;

		public ExtensionAPIReinforcement(REXExtension Ext)
			: base(Ext)
		{
			// Built once here; the Definition property always returns this same wall instance.
			Wall = new ExtensionAPIReinforcementWall(ThisExtension);
		}

		#region IReinforcement
		object IReinforcement.Definition
		{
			get
			{
				return Wall;
			}
		}

		#endregion IReinforcement
	}
}
#endregion ExtensionAPIReinforcement
//------------------------------------------------------------------------------------------
namespace REX.DReinfWall
{
	#region ExtensionAPIReinforcementWall

	public class ExtensionAPIReinforcementWall : REXExtensionObject, REX.API.Interfaces.IReinforcementWall
	{
		public ExtensionAPIReinforcementWall(REXExtension Ext)
			: base(Ext)
		{
		}

		#region IReinforcementWall
		REX.API.Reinforcement.Wall.Geometry API.Interfaces.IReinforcementWall.Geometry
		{
			get
			{
				// Each wall property reads straight from the extension on every access and keeps
				// no copy here.
				return ((WallReinforcementExtension)ThisExtension).GetGeometry();
			}
		}

		REX.API.Reinforcement.Wall.DistributionBars API.Interfaces.IReinforcementWall.DistributionBars
		{
			get
			{
				return ((WallReinforcementExtension)ThisExtension).GetDistributionBars();
			}
		}

		REX.API.Reinforcement.Wall.Dowel API.Interfaces.IReinforcementWall.Dowel
		{
			get
			{
				return ((WallReinforcementExtension)ThisExtension).GetDowel();
			}
		}

		REX.API.Reinforcement.Wall.Pins API.Interfaces.IReinforcementWall.Pins
		{
			get
			{
				return ((WallReinforcementExtension)ThisExtension).GetPins();
			}
		}

		REX.API.Reinforcement.Wall.SeismicReinforcement API.Interfaces.IReinforcementWall.SeismicReinforcement
		{
			get
			{
				return ((WallReinforcementExtension)ThisExtension).GetSeismicReinforcement();
			}
		}

		#endregion IReinforcementWall

	}
	#endregion ExtensionAPIReinforcementWall
}
//------------------------------------------------------------------------------------------
#region Properties
namespace REX.DReinfWall.Properties
{
	// Это класс со строгой типизацией для поиска локализованных строк и т.д.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager Manager
		{
			get
			{
				// Creates the resource manager on first access and reuses it after that.
				if (object.ReferenceEquals(resourceMan, null)) 
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfWall.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				// Stays null until set, in which case lookups use the current UI culture.
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
	}
}
#endregion
