/*
 * Drives an extension, returned by the overridable GetExtension, through its lifecycle for a host.
 * Create checks the context and loads settings and culture resources. It then copies options from
 * the extension's References into its control state through DataSet and ApplyRunContext. Show runs
 * the form modally, modelessly or with no UI, and Modal chains Create and Show. Public entry
 * points catch exceptions, log them as fatal and return false or null instead of rethrowing;
 * several also call CleanSystem to hide progress windows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using Autodesk.REX.Common;
using Logging;
using ResourceCultures;
using App.Environment;
using WindowHost;
#region SDK Manager
using Autodesk.Common.AResourcesControl;
#endregion

namespace REX.Common
{
	/// <summary>
	/// Class REXApplication
	/// </summary>
	public abstract class REXApplication : IREXApplication , IREXApplication2
	{
		/// <summary>
		/// Set by Create from the caller's context; Context builds AppContext2 from it on first
		/// read.
		/// </summary>
		private REXContext		REX_Context		=	null;
		private REXApplicationContext AppContext2	=	null;
		public REXApplication()
		{
			AppContext2		=	null;
			REX_Context		=	null;
			// Each instance adds its own handler, so unhandled exceptions on the WinForms UI
			// thread reach REX_ThreadException.
			System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(REX_ThreadException);
			AssemblyResolution.AssemblyResolver.Register();
        }
		/// <summary>
		/// Method GetVersion
		/// </summary>
		/// <param name="Version">REXVersionType (inp)</param>
		/// <returns>string</returns>
		public abstract string GetVersion(REXVersionType Version);
		/// <summary>
		/// Method GetText
		/// </summary>
		/// <param name="Name">string (inp)</param>
		/// <returns>string</returns>
		public abstract string GetText(string Name);
		/// <summary>
		/// Logs under the "Engine" source, then hides progress windows so they are not left on
		/// screen after the failure.
		/// </summary>
		private void REX_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// Engine standard error log
			Logger.ConfigureSource("Engine");
			// Write to error log
			Logger.LogAtException(Logger.LogLevel.Fatal, "Unhandled exception!", e.Exception);
			CleanSystem();
		}
		/// <summary>
		/// Maps the RunContext string written by DataSet onto StandardRunContext; "CBSPro" maps to
		/// CBS. Any other non-empty string becomes Other, while an empty or null string leaves
		/// StandardRunContext unchanged.
		/// </summary>
		internal void ApplyRunContext()
		{
			// Run context
			string Res			= GetExtension().ExtensionContext.Control.RunContext;
			if(Res == "RCad")
			{
				GetExtension().ExtensionContext.Control.StandardRunContext					= REXExtensionContext.REXStandardRunContext.RCad;
			}
			else
				if(Res == "Robot")
				{
					GetExtension().ExtensionContext.Control.StandardRunContext				= REXExtensionContext.REXStandardRunContext.Robot;
				}
				else
					if(Res == "ESOP")
					{
						GetExtension().ExtensionContext.Control.StandardRunContext			= REXExtensionContext.REXStandardRunContext.ESOP;
					}
					else
						if(Res == "CBSPro")
						{
							GetExtension().ExtensionContext.Control.StandardRunContext		= REXExtensionContext.REXStandardRunContext.CBS;
						}
						else
							if(Res == "Revit")
							{
								GetExtension().ExtensionContext.Control.StandardRunContext	= REXExtensionContext.REXStandardRunContext.Revit;
							}
							else
								if(Res == "OperationClear")
								{
									GetExtension().ExtensionContext.Control.StandardRunContext	= REXExtensionContext.REXStandardRunContext.OperationClear;
								}
								else
									if(Res == "OperationEditTemplate")
									{
										GetExtension().ExtensionContext.Control.StandardRunContext	= REXExtensionContext.REXStandardRunContext.OperationEditTemplate;
									}
									else
										if((Res != "") && (Res != null))
										{
											GetExtension().ExtensionContext.Control.StandardRunContext	= REXExtensionContext.REXStandardRunContext.Other;
										}
			// API Context
			if(GetExtension().ExtensionContext.Control.RunContext == GetExtension().Context.Product.Type.ToString())
			{
				GetExtension().ExtensionContext.Control.APIContext	= true;
			}
			else
			{
				GetExtension().ExtensionContext.Control.APIContext	= false;
			}
			// User Interface
			if(GetExtension().ExtensionContext.Control.Flags.UserInterface == false)
			{
				// UserInterface is derived only when Flags.UserInterface is false. With
				// StandardRunContext None it becomes true and with OperationClear false; otherwise
				// it is true unless APIContext is set. Example: RunContext "Robot" on a product
				// whose type name is "Robot" gives APIContext true, so UserInterface false.
				if((GetExtension().ExtensionContext.Control.StandardRunContext==REXExtensionContext.REXStandardRunContext.None) || ((GetExtension().ExtensionContext.Control.StandardRunContext!=REXExtensionContext.REXStandardRunContext.OperationClear) && (GetExtension().ExtensionContext.Control.APIContext == false)))
				{
					GetExtension().ExtensionContext.Control.UserInterface				= true;
				}
				else
				{
					GetExtension().ExtensionContext.Control.UserInterface				= false;
				}
				GetExtension().ExtensionContext.Control.Flags.UserInterface				= false;
			}
		}
		/// <summary>
		/// Stores the module description (falling back to the extension name when the text is
		/// empty), then reads RunContext, VerifySelection and NoUI from References with defaults
		/// "", false and false. The casts throw if a stored value has another type; Create catches
		/// that.
		/// </summary>
		internal void DataSet()
		{
			string res		= GetExtension().OnGetText("REX_ModuleDescription");
			if((res == "") || (res == null))
			{
				res			= Context2.Extension.Name;
			}
			// Overwriting through the indexer when the key exists keeps a repeated Create from
			// failing with a duplicate key.
			if(Context2.Extension.References.ContainsKey("REX_ModuleDescription"))
			{
				Context2.Extension.References["REX_ModuleDescription"]	= res;
			}
			else
			{
				Context2.Extension.References.Add("REX_ModuleDescription", res);
			}
			if(Context2.Extension.References.ContainsKey("REX_RunContext"))
			{
				GetExtension().ExtensionContext.Control.RunContext					= (string)Context2.Extension.References["REX_RunContext"];
			}
			else
			{
				GetExtension().ExtensionContext.Control.RunContext					= "";
			}
			if(Context2.Extension.References.ContainsKey("REX_VerifySelection"))
			{
				GetExtension().ExtensionContext.Control.VerifySelection				= (bool)Context2.Extension.References["REX_VerifySelection"];
			}
			else
			{
				GetExtension().ExtensionContext.Control.VerifySelection				= false;
			}
			if(Context2.Extension.References.ContainsKey("REX_NoUI"))
			{
				GetExtension().ExtensionContext.Control.NoUI = (bool)Context2.Extension.References["REX_NoUI"];
			}
			else
			{
				GetExtension().ExtensionContext.Control.NoUI = false;
			}
			// Must come after RunContext is assigned above, because ApplyRunContext reads it.
			ApplyRunContext();
		}
		/// <summary>
		/// Method Modal
		/// </summary>
		/// <param name="AppContext">REXContext (ref)</param>
		/// <returns>bool</returns>
		public virtual bool Modal(ref REXContext AppContext)
		{
			try
			{
				// A failed Create returns false without showing anything.
				if(Create(ref AppContext) == false)
				{
					return(false);
				}
				return(Show());
			}
			catch(Exception Er)
			{
				Logger.ConfigureSource("");
				Logger.LogAtException(Logger.LogLevel.Fatal, "Modal method exception!: ", Er);
				return(false);
			}			
		}
		#region SDK Manager
        /// <summary>
        /// "ResourcesGet" takes the culture name from the product's REX_Language entry when
        /// present, then loads the culture manager for that name. "ResourcesStatus" logs a fatal
        /// entry when the culture name is not "pl-PL". Any other status does nothing.
        /// </summary>
        private void ResourcesManager(string status)
        {
            // SDK for local resources
            if (status == "ResourcesGet")
            {
                // Language
                if (Context2.Product.Data.ContainsKey("REX_Language"))
                {
                    REX_Context.Control.CultureInfoName = Context2.Product.Data["REX_Language"];
                }
                CultureResources.GetCultureManagerByName(REX_Context.Control.CultureInfoName);
            }
            else if (status == "ResourcesStatus")
            {
                if (REX_Context.Control.CultureInfoName != "pl-PL")
                {
                    Logger.LogAt(Logger.LogLevel.Fatal, "Language resources have not loaded!");
                }

            }
        }
		#endregion
		/// <summary>
		/// Method OnCreate
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool OnCreate()
		{
			// Subclass hook; returning false aborts Create before the caller's context is stored.
			return(true);
		}
		/// <summary>
		/// Method Create
		/// </summary>
		/// <param name="AppContext">REXContext (ref)</param>
		/// <returns>bool</returns>
		public virtual bool Create(ref REXContext AppContext)
		{
			
			try
			{
				Cursor.Current			= Cursors.WaitCursor;
				
				// Once a context is stored and its mode is not Form, later Create calls return
				// true at once without initialising again; Form mode rebuilds each time.
				if((REX_Context != null) && (REX_Context.Control.ControlMode != REXControlMode.Form))
				{
					return(true);
				}
				if(OnCreate() == false)
				{
					return(false);
				}
				#region SDK Manager
				CultureResources.SetResourceAssembly(null);
				#endregion
				REX_Context				= AppContext;
				#region REX_Name verification
				// An extension with no name takes its assembly's name.
				if((REX_Context.Extension.Name == null) || (REX_Context.Extension.Name == ""))
				{
					Logger.LogAt(Logger.LogLevel.Trace, "Name of Extension has not set!\nUsing assembly name: " + GetType().Assembly.GetName().Name);
					REX_Context.Extension.Name	= GetType().Assembly.GetName().Name;
				}
				#endregion

				#region REX_Engine verification
				// Without an engine system nothing further can run, so Create stops here and
				// restores the cursor.
				if(REX_Context.Engine.System == null)
				{
					// Log function error
					Logger.LogAt(Logger.LogLevel.Fatal, "REX Engine has not loaded!");
					Cursor.Current		= Cursors.Default;
					return(false);
				}
				#endregion
				#region Initialize
				GetExtension().Initialize();
				#endregion
				#region Set settings from REX settings file
				List<string> Errors		= new List<string>();
				// When the reference check fails, language comes from the control's LCID instead
				// of product data. Settings still load, and only afterwards is the check repeated
				// with true and Create returns false.
				bool SettingsOK			= RexHelper.CheckReferenceVersions(this, AppContext, ref Errors, false);
				if(SettingsOK == true)
				{
					ResourcesManager("ResourcesGet");
				}
				else
				{
					CultureResources.GetCultureManagerByLcid(REX_Context.Control.Language);
				}
                GetExtension().GetSettings().LoadSettings();
				// Settings override LanguagesSupport, and UserInterface unless its flag is set,
				// only when the matching section is Valid.
				if(GetExtension().GetSettings().Languages.Valid)
				{
					GetExtension().ExtensionContext.Control.LanguagesSupport = GetExtension().GetSettings().Languages.Supported;
				}
				if(GetExtension().GetSettings().UserInterface.Valid)
				{
					if(GetExtension().ExtensionContext.Control.Flags.UserInterface == false)
					{
						GetExtension().ExtensionContext.Control.UserInterface = GetExtension().GetSettings().UserInterface.Supported;
					}
				}
				if(GetExtension().ExtensionContext.Control.LanguagesSupport == true)
				{
					// The status check runs only when languages are supported, the culture manager
					// reports not loaded and the reference check passed.
					if(((Manager)CultureResources.GetCultureManager()).Loaded() == false)
					{
						if(SettingsOK == true)
						{
							ResourcesManager("ResourcesStatus");
						}
					}
				}
				if(SettingsOK == false)
				{
					RexHelper.CheckReferenceVersions(this, AppContext, ref Errors, true);
					return(false);
				}
				#endregion
				#region get extension
				if(object.ReferenceEquals(GetExtension(), null))
				{
					// Log function error
					Logger.LogAt(Logger.LogLevel.Fatal, "Method GetExtension() has not implemented!");
					return(false);
				}
				#endregion
				// Runs before the extension's Create so the extension sees the run context and the
				// UserInterface decision.
				DataSet();
				if(GetExtension().Create() == false)
				{
					// When the engine already recorded errors, Create returns false without adding
					// another log entry.
					if(REX_Context.Engine.System.Errors.Is == true)
					{
						Cursor.Current	= Cursors.Default;
						return(false);
					}
					// Log function error
					Logger.LogAt(Logger.LogLevel.Fatal, "Method GetExtension().Create() failed!");
					Cursor.Current	= Cursors.Default;
					return(false);
				}
				if(RexHelper.CheckContextSupport(this, AppContext, true) == false)
				{
					return(false);
				}
				// An extension of level type RSA is refused when the system level is Cood.
				if((GetExtension().ExtensionContext.Control.LevelType == REXExtensionContext.REXLevelType.RSA) && (GetExtension().System.Level == REXLevel.Cood))
				{
					return(false);
				}
				#region get form
				if(object.ReferenceEquals(GetExtension().GetForm(), null))
				{
					// Log function error
					Logger.LogAt(Logger.LogLevel.Fatal, "Method GetForm() has not implemented!");
				}
				#endregion
				#region form icon
				Icon Ic				= GetExtension().GetIcon();
				if(Ic != null)
				{
					GetExtension().GetForm().Icon = Ic;
				}
				#endregion
				#region get methods
				// Control mode calls Setup here because Show returns false in that mode; other
				// modes call Setup from Show.
				if(REX_Context.Control.ControlMode == REXControlMode.Control)
				{
					#region get control
					if(object.ReferenceEquals(GetExtension().GetControl(), null))
					{
						Logger.LogAt(Logger.LogLevel.Fatal, "Method GetControl() has not implemented!");					
					}
					#endregion
					GetExtension().Setup();
				}
				#endregion
				Cursor.Current			= Cursors.Default;
				return(true);
			}
			catch(Exception Er)
			{
				// Standard error log
				Logger.ConfigureSource("");
				Logger.LogAtException(Logger.LogLevel.Fatal, "Create method exception!: ", Er);
				Cursor.Current			= Cursors.Default;
				CleanSystem();
				return(false);
			}			
		}
		/// <summary>
		/// Method Create
		/// </summary>
		/// <param name="AppContext">REXApplicationContext (ref)</param>
		/// <returns>bool</returns>
		public bool Create(ref REXApplicationContext AppContext)
		{
			// Copies the application context into a fresh REXContext through REXContext.Set, then
			// delegates to the REXContext overload.
			REXContext AppContextR	= new REXContext();
			REXContext.Set(ref AppContextR, ref AppContext);
			return(Create(ref AppContextR));
		}
		/// <summary>
		/// Method Modal
		/// </summary>
		/// <param name="AppContext">REXApplicationContext (ref)</param>
		/// <returns>bool</returns>
		public bool Modal(ref REXApplicationContext AppContext)
		{
			// Same conversion as the Create overload, then delegates to the REXContext Modal.
			REXContext AppContextR	= new REXContext();
			REXContext.Set(ref AppContextR, ref AppContext);
			return(Modal(ref AppContextR));
		}
		/// <summary>
		/// Method Show
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool Show()
		{
			try
			{
				// Control mode never shows a form; embedded hosts obtain the control through
				// Control() instead.
				if((object.ReferenceEquals(GetExtension(), null)) || (object.ReferenceEquals(GetExtension().GetForm(), null)) || (REX_Context.Control.ControlMode == REXControlMode.Control))
				{
					return(false);
				}
				GetExtension().Setup();
				bool Res				= false;
				if(GetExtension().ExtensionContext.Control.UserInterface == true)
				{
					if(REX_Context.Control.ControlMode == REXControlMode.Form)
					{
						// Modal dialog owned by the extension's parent window; only
						// DialogResult.OK counts as success.
						Res				= (GetExtension().GetForm().ShowDialog(GetExtension().GetWindowForParent()) == DialogResult.OK) ? true : false;
						// Recorded system errors make Show report true whatever the dialog
						// returned.
						if(GetExtension().System.SystemBase.Errors.Is == true)
						{
							Res			= true;
						}
						else
						{
							// Interactive command call
							if(GetExtension().ExtensionContext.Control.InteractiveCommand == true)
							{
								// The flag is cleared before the custom command is sent. A true
								// reply shows the dialog again recursively, so this repeats as
								// long as the extension keeps requesting it.
								GetExtension().ExtensionContext.Control.InteractiveCommand			= false;
								REXCommand Command3		= new REXCommand(REXCommandType.Custom, "REX_InteractiveCommandCall");
								if((bool)GetExtension().Command(ref Command3))
								{
									Res	= Show();
								}
							}
						}
					}
					else
					{
						// Modes other than Form show the form modelessly and return true at once
						// without waiting.
						GetExtension().GetForm().Show(GetExtension().GetWindowForParent());
						Res				= true;
					}
				}
				else
				{
					Res					= true;
					// With no user interface the extension runs headless and Show reports true.
					GetExtension().Run();
				}
				Cursor.Current			= Cursors.Default;
				return(Res);
			}
			catch(Exception Er)
			{
				Logger.ConfigureSource("");
				Logger.LogAtException(Logger.LogLevel.Fatal, "Show method exception!: ", Er);
				Cursor.Current			= Cursors.Default;
				CleanSystem();
				return(false);
			}			
		}
		/// <summary>
		/// Method Close
		/// </summary>
		public virtual void Close()
		{
			try
			{
				if((object.ReferenceEquals(GetExtension(), null)) || (object.ReferenceEquals(GetExtension().GetForm(), null)) || (REX_Context.Control.ControlMode == REXControlMode.Control))
				{
					return;
				}
				// Visible mode only hides the form so it can be shown again. Other modes close it
				// and dispose the layout's controls.
				if(REX_Context.Control.ControlMode == REXControlMode.Visible)
				{
					GetExtension().GetForm().Hide();
				}
				else
				{
					GetExtension().GetForm().Close();
					GetExtension().Layout.DisposeControls();
				}
				#region REXDefines
				WindowHelper.CloseREXDefinesForm(false);
				#endregion
			}
			catch(Exception Er)
			{
				Logger.ConfigureSource("");
				Logger.LogAtException(Logger.LogLevel.Fatal, "Close method exception!: ", Er);
				return;
			}			
		}
		/// <summary>
		/// Method Control
		/// </summary>
		/// <returns>control</returns>
		public virtual UserControl Control()
		{
			try
			{
				// Returns the extension's control only in Control mode; otherwise null.
				if((object.ReferenceEquals(GetExtension(), null)) || (object.ReferenceEquals(GetExtension().GetControl(), null)) || (REX_Context.Control.ControlMode != REXControlMode.Control))
				{
					return null;
				}
				return GetExtension().GetControl();
			}
			catch(Exception Er)
			{
				Logger.ConfigureSource("");
				Logger.LogAtException(Logger.LogLevel.Fatal, "Control method exception!: ", Er);
				return null;
			}			
		}
		/// <summary>
		/// Method Event
		/// </summary>
		/// <param name="EventStruct">REXEvent</param>
		/// <returns>object</returns>
		public virtual object Event(ref REXEvent EventStruct)
		{
			try
			{
				// Returns null when there is no extension or the call throws.
				if(object.ReferenceEquals(GetExtension(), null))
				{
					return null;
				}
				return GetExtension().Event(ref EventStruct);
			}
			catch(Exception Er)
			{
				Logger.ConfigureSource("");
				Logger.LogAtException(Logger.LogLevel.Fatal, "Event method exception!: ", Er);
				return null;
			}			
		}
		/// <summary>
		/// Method Command
		/// </summary>
		/// <param name="CommandStruct">REXCommand</param>
		/// <returns>object</returns>
		public virtual object Command(ref REXCommand CommandStruct)
		{
			try
			{
				if(object.ReferenceEquals(GetExtension(), null))
				{
					return null;
				}
				// The extension's result is post-processed only for the string command
				// "UserInterface". There, a null result means UserInterface defaults to true
				// unless its flag is set, and the caller receives true. A bool result overwrites
				// UserInterface, and any other result is returned unchanged.
				object Ret			= GetExtension().Command(ref CommandStruct);
				// REX_Commands
				if((CommandStruct.CommandObject != null) && (CommandStruct.CommandObject.GetType().Equals(typeof(string))))
				{
					if((string)CommandStruct.CommandObject == "UserInterface")
					{
						// User interface
						if(Ret == null)
						{
							if(GetExtension().ExtensionContext.Control.Flags.UserInterface == false)
							{
								GetExtension().ExtensionContext.Control.UserInterface		= true;
								GetExtension().ExtensionContext.Control.Flags.UserInterface	= false;
							}
							return true;
						}
						else
						{
							if(Ret.GetType().Equals(typeof(bool)))
							{
								GetExtension().ExtensionContext.Control.UserInterface		= (bool)Ret;
							}
						}
					}
				}
				return Ret;
			}
			catch(Exception Er)
			{
				Logger.ConfigureSource("");
				Logger.LogAtException(Logger.LogLevel.Fatal, "Command method exception!: ", Er);
				return null;
			}			
		}
		/// <summary>
		/// Property Visible
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool Visible
		{
			get
			{
				try
				{
					// Reports false when there is no form or in Control mode.
					if((object.ReferenceEquals(GetExtension(), null)) || (object.ReferenceEquals(GetExtension().GetForm(), null)) || (REX_Context.Control.ControlMode == REXControlMode.Control))
					{
						return false;
					}
					return GetExtension().GetForm().Visible;
				}
				catch(Exception Er)
				{
					Logger.ConfigureSource("");
					Logger.LogAtException(Logger.LogLevel.Fatal, "Visible property get exception!: ", Er);
					return false;
				}			
			}
			set
			{
				try
				{
					if((object.ReferenceEquals(GetExtension(), null)) || (object.ReferenceEquals(GetExtension().GetForm(), null)) || (REX_Context.Control.ControlMode == REXControlMode.Control))
					{
						return;
					}
					// Hiding first closes the REXDefines form and then redraws the main window
					// once the form is hidden.
					if(value == false)
					{
						#region REXDefines
						WindowHelper.CloseREXDefinesForm(false);
						#endregion
					}
					GetExtension().GetForm().Visible				= value;
					if(value == false)
					{
						WindowHelper.RedrawMainWindow();
					}
				}
				catch(Exception Er)
				{
					Logger.ConfigureSource("");
					Logger.LogAtException(Logger.LogLevel.Fatal, "Visible property set exception!: ", Er);
					return;
				}			
			}
		}
		/// <summary>
		/// Method GetExtension
		/// </summary>
		/// <returns>REXExtension</returns>
		public virtual REXExtension GetExtension()
		{
			// The base returns null; subclasses override it to supply the extension that every
			// other member delegates to.
			return null;
		}
		#region IREXApplication2

		/// <summary>
		/// Property Context
		/// </summary>
		/// <returns>REXApplicationContext</returns>
		public REXApplicationContext Context
		{
			get
			{
				// Built once from REX_Context and cached, so a later Create that stores a
				// different context does not refresh it.
				if((AppContext2 == null) && (REX_Context != null))
				{
					AppContext2 = new REXApplicationContext();
					REXContext.Set(ref AppContext2, ref REX_Context);
				}
				return(AppContext2);
			}
		}
		/// <summary>
		/// Property Context2
		/// </summary>
		/// <returns>REXContext</returns>
		public REXContext Context2
		{
			get
			{
				// Builds REX_Context from AppContext2 only when the first is missing and the
				// second exists.
				if((REX_Context == null) && (AppContext2 != null))
				{
					REX_Context = new REXContext();
					REXContext.Set(ref REX_Context, ref AppContext2);
				}
				return(REX_Context);
			}
		}
		#region OnPropertyRead
		public REXProduct ContextProduct
		{
			get
			{
				return Context.Product;
			}
		}
		public REXContextProduct ContextProduct2
		{
			get
			{
				return Context2.Product;
			}
		}
		#endregion

		/// <summary>
		/// Hides both progress windows. Any exception, including a missing context, is swallowed so
		/// cleanup inside error handlers cannot throw again.
		/// </summary>
		private void CleanSystem()
		{
			try
			{
				if(REX_Context.Engine.System != null)
				{
					REX_Context.Engine.System.Tools.Progress.Hide();
					REX_Context.Engine.System.Tools.ProgressTask.Hide();
				}
			}
			catch
			{
			}
		}
		#endregion
	}
}
