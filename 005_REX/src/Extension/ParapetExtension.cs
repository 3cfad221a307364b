/*
 * Hosts the parapet reinforcement extension in the REX framework, for Revit and for other hosts.
 * The constructor creates the data and results stores and one Geometry and one Reinforcement
 * object. OnCreate picks an OperationHandler from the host product type and whether the extension
 * runs in an API context, and the Revit-only hooks pass work to it. OnCreateDialogs builds the
 * dialogs and OnCreateLayout registers them as tabs "L1" to "L3", so the dialogs must exist first.
 * The active tab name is kept in the data store and restored by UpdateDialogs. The error helpers
 * show message boxes only when a UI is present.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Common;
using REX.Common;
using REX.API.Reinforcement.Parapet;
using HV2hrt0VktkJWhTnqrr;
using MgyqDpU7S8JsXrbJVZ4;

namespace Extension
{
	//===========================================================
	// Class: ParapetExtension
	// Name: DReinfParapet
	// Type: Extension
	//===========================================================
	internal sealed class ParapetExtension : REX.Common.REXExtension
	{
		/// <summary>
		/// Set to true in the constructor. Controls whether the arbitrary-shape dialog is created,
		/// added as a layout, filled and refreshed.
		/// </summary>
		private bool hasArbitraryDialog;

		// Extension objects
		private ExtensionData data;			// Containes data handling
		private ExtensionResults results;		// Contains results handling

		// Layouts
		private REX.DReinfParapet.Resources.Dialogs.MainForm mainForm;								
		/// <summary>
		/// Created on first use by GetMainControl, which GetControl also returns.
		/// </summary>
		private REX.DReinfParapet.Resources.Dialogs.MainControl mainControl;								
		/// <summary>
		/// Holds UserControl1Geom only on the RevitDlls product and UserControl1GeomASD on every
		/// other product.
		/// </summary>
		private GeometryDialog geometryDialog;
		private REX.DReinfParapet.Resources.Dialogs.UserControl2Reinf reinforcementDialog;
		private REX.DReinfParapet.Resources.Dialogs.UserControlArbitrary arbitraryDialog;
		// Other objects
		private ExtensionSettings settings;	// Containes extension settings
		private OperationHandler operation;			// Serves for data input/output and exchange with AC or AM
		private REX.API.Reinforcement.Parapet.Geometry geometry;	// Containes parapet geometry
		private REX.API.Reinforcement.Parapet.Reinforcement reinforcement;	// Containes parapet reinforcement
		/// <summary>
		/// Starts as an empty list. SetExtraObjects replaces the whole list rather than adding to
		/// it.
		/// </summary>
		private List<object> extraObjects;
		private REX.DReinfParapet.ExtensionAPI extensionApi;					// Extension API object

		#region CONSTRUCTORS
		// Constructor
		public ParapetExtension(REX.Common.REXApplication App) : base(App)
		{
			this.data = new ExtensionData(this);
			this.results = new ExtensionResults(this);
			// Flags
			this.SetArbitraryDialog(true);
			// Extension API objects
			this.geometry = new REX.API.Reinforcement.Parapet.Geometry();
			// These instances are created once per extension and handed out by GetGeometry and
			// GetReinforcement, so every caller shares the same objects.
			this.reinforcement = new REX.API.Reinforcement.Parapet.Reinforcement();
			this.extraObjects = new List<object>();
		}
		#endregion
		
		#region METHODS
		
		#region OnCreate
		public override void OnCreate()
		{
			if(this.ThisApplication.Context2.Product.Type == REXInterfaceType.RevitDlls)
				Revit.AutoSelectionRestore = true;
			base.OnCreate();
			// Initialize extension context variable
			if(this.ThisApplication.Context2.Product.Type == REXInterfaceType.RevitDlls)
			{
				// Every branch assigns operation. Revit with an API context uses
				// ParapetReinforcement.ParapetRebarExtension and Revit without one uses
				// ParapetRebar.ParapetRebarExtension. Any other product uses AcadOperation with an
				// API context and BatchOperation without one.
				if(this.ExtensionContext.Control.APIContext)
					this.operation = new ParapetReinforcement.ParapetRebarExtension(this);
				else
					this.operation = new ParapetRebar.ParapetRebarExtension(this);
			}
			else
			{
				if(this.ExtensionContext.Control.APIContext)
					this.operation = new AcadOperation(this);
				else
					this.operation = new BatchOperation(this);
			}

			// OnCreate is skipped for a clear run.
			if ((this.ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear))
				this.operation.OnCreate();
		}
		#endregion
			
		#region OnCreateDialogs
		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();
			// The final else also builds the ASD variant, so only RevitDlls gets the non-ASD
			// geometry control.
			if(this.ThisApplication.Context2.Product.Type == REXInterfaceType.RevitDlls)
			{
				this.geometryDialog = new REX.DReinfParapet.Resources.Dialogs.UserControl1Geom(this);
			}
			else if (this.ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
			{
				this.geometryDialog = new REX.DReinfParapet.Resources.Dialogs.UserControl1GeomASD(this);
			}
			else
					this.geometryDialog = new REX.DReinfParapet.Resources.Dialogs.UserControl1GeomASD(this);
			this.reinforcementDialog = new REX.DReinfParapet.Resources.Dialogs.UserControl2Reinf(this);
			// When the flag is off, arbitraryDialog stays null, which is why OnSetData checks it
			// for null as well.
			if(this.HasArbitraryDialog())
				this.arbitraryDialog = new REX.DReinfParapet.Resources.Dialogs.UserControlArbitrary(this);
		}
		#endregion
		
		#region OnCreateLayout
		public override void OnCreateLayout()
		{
			base.OnCreateLayout();
			this.UI.HideCommand("ToolStripSeparatorBPrint");
			this.UI.HideCommand("ToolStripMenuItemPrint");
			this.UI.HideCommand("toolStripSeparator7");
			this.UI.HideCommand("MenuItemPrint");
			this.UI.HideCommand("MenuItemCalculations");
			// The plain assignment discards whatever options base.OnCreateLayout left; the OR that
			// follows then adds more bits to this fixed set.
			this.Layout.ConstOptions = 14337L;
			this.Layout.ConstOptions |= 49216L; // Disable Print commands
			// The cast goes through object, so it compiles whatever GeometryDialog's type
			// hierarchy is. It throws InvalidCastException at run time if the dialog is not a
			// REXExtensionControl.
			REXExtensionControl c = (REXExtensionControl)(object)this.geometryDialog;
			// The names "L1", "L2" and "L3" are the keys that UpdateDialogs and OnActivateLayout
			// store and select. The last argument gives the tab order 0, 1 and 2.
			this.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L1", "", REX.DReinfParapet.Resources.Strings.Texts.EbHcoIWep(), 2L, c, null, 0));
			this.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L2", "", REX.DReinfParapet.Resources.Strings.Texts.PrM6AnS6P(), 2L, this.reinforcementDialog, null, 1));
			if(this.HasArbitraryDialog())
				// Add Arbitrary Shape dialog layout
				this.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L3", "", REX.DReinfParapet.Resources.Strings.Texts.U7xOsDfxX(), 2L, this.arbitraryDialog, null, 2));
			REX.Common.REXLayoutItem l1 = this.Layout.GetItem("L1");
			l1.DisableCommands.Add("ToolStripMenuItemPrint");
			this.System.SetCaption();
		}
		#endregion
		
		#region OnSetDialogs
		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			// Only the Revit product forwards to the operation, and only once OnCreate has set it.
			if(this.ThisApplication.Context2.Product.Type == REXInterfaceType.RevitDlls && this.operation != null)
			{
				this.operation.OnSetDialogs();
			}
			this.UpdateDialogs();
		}
		#endregion
		
		#region OnSetData
		public override void OnSetData()
		{
			base.OnSetData();
			// Set data from all layouts
			this.geometryDialog.SetData();
			// The arbitrary dialog is skipped when the flag is off or the dialog was never
			// created.
			this.reinforcementDialog.SetData();
			if(this.HasArbitraryDialog() && this.arbitraryDialog != null)
				this.arbitraryDialog.SetData();
		}
		#endregion
			
		#region OnCanRun
		public override bool OnCanRun()
		{
			// The outcome of RunQuestion, built from two resource texts, decides whether the run
			// goes ahead.
			return this.RunQuestion(REX.DReinfParapet.Resources.Strings.Texts.egjuhkQkQ(), REX.DReinfParapet.Resources.Strings.Texts.l1rgLfSYQ());
		}
		#endregion
		
		#region OnRun
		public override void OnRun()
		{
			base.OnRun();
			// A clear run stops here after the base run. Only the Revit product then hands the run
			// to the operation.
			if(this.ExtensionContext.Control.RunContext == "OperationClear")
				return;
			if(this.ThisApplication.Context2.Product.Type == REXInterfaceType.RevitDlls && this.operation != null)
			{
				this.operation.OnRun();
			}
		}
		#endregion
		
		#region OnShowResults
		public override void OnShowResults()
		{
			base.OnShowResults();
		}
		#endregion
			
		#region OnCanClose
		// Handles the Form_CanClose event.
		public override bool OnCanClose(REXCanCloseType closetype)
		{
			return base.OnCanClose(closetype);
		}
		#endregion
		
		#region OnClose
		public override void OnClose()
		{
			base.OnClose();
		}
		#endregion

		#region OnActivateLayout
		public override void OnActivateLayout(REXLayoutItem layoutItem, bool activated)
		{
			base.OnActivateLayout(layoutItem, activated);
			// The name is stored only on activation, never on deactivation. UpdateDialogs later
			// reads it back to reopen the same tab.
			if(activated && layoutItem != null)
				// Store actual layout name
				this.GetDataStore().Wg18i2gxJ = layoutItem.Name;
		}
		#endregion
		
		#region OnErrorSelected
		public override void OnErrorSelected(REXErrorsEventArgs errorinfo)
		{
			base.OnErrorSelected(errorinfo);
		}
		#endregion

		#region OnGetText
		public override string OnGetText(string text)
		{
			// The two keys are answered directly. Every other text is looked up in the yp resource
			// set.
			if(text == "REX_ModuleDescription")
				return REX.DReinfParapet.Resources.Strings.Texts.ut();
			else if(text == "REX_VersionInfo")
				return REX.DReinfParapet.Resources.Strings.Texts.YuxqYp1Ij9();	
			return REX.DReinfParapet.Resources.Strings.Texts.yp.GetString(text);
		}
		#endregion
		
		#region DataLoad
		public override bool OnDataLoad()
		{
			// Pushes all data in file mode before loading. OnDataLoaded pops it again when the
			// operation rejects the loaded data.
			return this.System.DataStackPush(REX.Common.REXSystem.DataOperationType.All, REX.Common.REXExtensionData.DataMode.ModeFile);
		}

		public override void OnDataLoaded(bool success)
		{
			base.OnDataLoaded(success);
			// Exception in Revit
			if(this.operation != null && !this.ExtensionContext.Control.APIContext)
			{
				// Skipped in an API context or when no operation exists. On success the dialogs
				// are refreshed; on failure the pushed data is popped and the operation's geometry
				// is reset.
				if(this.operation.OnDataLoaded(success))
					this.UpdateDialogs();
				else
				{
					this.System.DataStackPop(REX.Common.REXSystem.DataOperationType.All, REX.Common.REXExtensionData.DataMode.ModeFile);
					this.operation.ResetGeometry();
				}
			}
		}
		#endregion
		
		#region OnDataSave
		public override bool OnDataSave()
		{
			// The base save runs before OnSetData, and its result is returned whatever OnSetData
			// does.
			bool success = base.OnDataSave();
			// set data from all layouts
			this.OnSetData();
			return success;
		}
		#endregion
		
		#region OnClear
		public override bool OnClear(out bool clearAll)
		{
			// clearAll is always true. The result is false when no operation exists, otherwise
			// whatever the operation's OnClear returns.
			clearAll = true;
			if(this.operation != null)
				return this.operation.OnClear();
			else
				return false;
		}
		#endregion
		
		/// <summary>
		/// Refreshes every dialog, then selects the stored tab, defaulting to "L1" when the name is
		/// empty. Calling OnActivateLayout stores the same name again and runs the base activation
		/// logic.
		/// </summary>
		private void UpdateDialogs()
		{
			this.geometryDialog.SetDialog();					
			this.reinforcementDialog.SetDialog();
			if(this.HasArbitraryDialog())
				this.arbitraryDialog.SetDialog();
			// Set the active tab
			if(this.GetDataStore().Wg18i2gxJ == "")
				this.GetDataStore().Wg18i2gxJ = "L1";
			this.Layout.SelectLayout(this.GetDataStore().Wg18i2gxJ);
			this.OnActivateLayout(this.Layout.GetItem(this.GetDataStore().Wg18i2gxJ), true);
		}

		#region Create
		public override bool Create()
		{
			bool success = base.Create();
			return success;
		}
		#endregion
			
		#region Setup
		// Setup extension and interface
		public override void Setup()
		{
			base.Setup();
		}
		#endregion
		
		#region Command
		public override object Command(ref REXCommand command)
		{
			// Handles only the "UserInterface" control command. On ASD it returns true in
			// ASDCreate or ASDModify and false in any other run context. Other products get null,
			// and every other command goes to the base.
			if(command.Command == REXCommandType.Control && command.CommandObject.GetType().Equals(typeof(string)) && (string)command.CommandObject == "UserInterface")
			{
				if(this.ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
				{
				if(this.ExtensionContext.Control.RunContext == "ASDCreate" || this.ExtensionContext.Control.RunContext == "ASDModify")
					return true;
				else
					return false;
				}
				return null; // Klasicke chovani
			}
			return base.Command(ref command);
		}
		#endregion
			
		#region Event
		public override object Event(ref REXEvent e)
		{
			return base.Event(ref e);
		}
		#endregion
		
		public REX.DReinfParapet.Resources.Dialogs.MainControl GetMainControl()
		{
			// Lazy creation: the first call builds the control and later calls return the same
			// instance.
			if(object.ReferenceEquals(this.mainControl, null))
				this.mainControl = new REX.DReinfParapet.Resources.Dialogs.MainControl(this);
		return this.mainControl;
		}
			
		// Overloaded methods for returning references of rex.common objects
		#region GetForm
		public override REXExtensionForm GetForm()
		{
			if(object.ReferenceEquals(this.mainForm, null))
				this.mainForm = new REX.DReinfParapet.Resources.Dialogs.MainForm(this);
		return this.mainForm;
		}
		#endregion
		
		#region GetControl
		public override REXExtensionControl GetControl()
		{
			return this.GetMainControl();
		}
		#endregion
		
		[System.Runtime.CompilerServices.SpecialName]
		public ExtensionData GetDataStore()
		{
			return this.data;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ExtensionResults GetResultStore()
		{
			return this.results;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool HasArbitraryDialog()
		{
			return this.hasArbitraryDialog;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetArbitraryDialog(bool a)
		{
			this.hasArbitraryDialog = a;
		}
		#region GetResults
		public override REX.Common.REXResults GetResults()
		{
			return this.results;
		}
		#endregion
		
		#region GetData
		public override REXData GetData()
		{
			return this.data;
		}
		#endregion
		
		#region GetSettings
		public override REXExtensionSettings GetSettings()
		{
			// Created on first request and reused afterwards. GetAPI below follows the same
			// pattern.
			if (this.settings == null)
				this.settings = new ExtensionSettings(this);
			return this.settings;
		}
		#endregion

		#region GetAPI
		public override object GetAPI()
		{
			if (this.extensionApi == null)
				this.extensionApi = new REX.DReinfParapet.ExtensionAPI(this);
			return this.extensionApi;
		}
		#endregion

		#region IMPLEMENTATION
		[System.Runtime.CompilerServices.SpecialName]
		public REX.DReinfParapet.Resources.Dialogs.UserControlArbitrary GetArbitraryDialog()
		{
			return this.arbitraryDialog;
		}

		/// <summary>
		/// Returns true for the kinds treated as blocking errors, which are LIAUkmJUR, a39SwJJap
		/// and f8xpRba30. s5SNkgusT gives false with a prefix plus result.Message, so it becomes a
		/// warning. FtfelBwOD and any unlisted kind give false with an empty message.
		/// </summary>
		public bool TryGetErrorMessage(ResultItem result, out string errmsg)
		{
			switch (result.GnfqHt452)
			{
				case ValidationIssueKind.LIAUkmJUR:
				case ValidationIssueKind.a39SwJJap:
					errmsg = REX.DReinfParapet.Resources.Strings.Texts.ur();
					return true;
				case ValidationIssueKind.s5SNkgusT:
					errmsg = REX.DReinfParapet.Resources.Strings.Texts.YXE42xLWi() + result.Message;
					return false;
				case ValidationIssueKind.f8xpRba30:
					errmsg = REX.DReinfParapet.Resources.Strings.Texts.MYIi4NfQ9();
					return true;
				case ValidationIssueKind.FtfelBwOD:
					errmsg = "";
					return false;
				default:
					errmsg = "";
					return false;
			}
		}

		/// <summary>
		/// Does nothing when NoUI is set. Results are handled in order: non-blocking ones are added
		/// as warnings, and the first blocking one is added as an error, shown in a message box,
		/// and ends the loop. For example, with [warning, error, warning] the third item is never
		/// reported.
		/// </summary>
		public void ReportErrors(System.Collections.Generic.List<ResultItem> results)
		{
			string errmsg;

			if (!this.ExtensionContext.Control.NoUI)
			{
				for (int i = 0; i < results.Count; i++)
				{
					ResultItem cr = (ResultItem)results[i];
					if (this.TryGetErrorMessage(cr, out errmsg))
					{
						this.System.SystemBase.Errors.AddError("MyError", errmsg, null, REXErrorLevel.Error);
						global::System.Windows.Forms.MessageBox.Show(this.ThisApplication.GetExtension().GetWindowForParent(), errmsg, REX.DReinfParapet.Resources.Strings.Texts.ut(), global::System.Windows.Forms.MessageBoxButtons.OK);
						this.ExtensionContext.Control.ShowErrorsDialog = false;
						return;
					}
					else
						this.System.SystemBase.Errors.AddError("MyError", errmsg, null, REXErrorLevel.Warning);
				}
			}
		}
		/// <summary>
		/// An Error level is both logged and shown, and the errors dialog is suppressed. Any other
		/// level is only logged, and the errors dialog is suppressed only when the message is
		/// empty.
		/// </summary>
		public void ReportError(string message, Autodesk.REX.Common.REXErrorLevel level)
		{
			if (!this.ExtensionContext.Control.NoUI)
			{
				this.System.SystemBase.Errors.AddError("MyError", message, null, level);
				if (level == REXErrorLevel.Error)
				{
					global::System.Windows.Forms.MessageBox.Show( this.ThisApplication.GetExtension().GetWindowForParent(), message, REX.DReinfParapet.Resources.Strings.Texts.ut(), global::System.Windows.Forms.MessageBoxButtons.OK);
					this.ExtensionContext.Control.ShowErrorsDialog = false;
				}
				else
				if (message == "")
				{
					this.ExtensionContext.Control.ShowErrorsDialog = false;
				}
			}
		}
		/// <summary>
		/// Under a UI it clears eDfdGg8d9 and asks OK/Cancel. Cancel logs a FatalError, suppresses
		/// the errors dialog and returns true. OK, or running with NoUI, returns false.
		/// </summary>
		public bool ConfirmNewerData()
		{
			if (!this.ExtensionContext.Control.NoUI)
			{
				string message = this.System.SystemMessage(REXSystem.SystemMesageType.NewerExtensionData);
				this.GetDataStore().eDfdGg8d9 = false;
				if(global::System.Windows.Forms.MessageBox.Show(this.ThisApplication.GetExtension().GetWindowForParent(), message, REX.DReinfParapet.Resources.Strings.Texts.ut(), global::System.Windows.Forms.MessageBoxButtons.OKCancel) == global::System.Windows.Forms.DialogResult.Cancel)
				{
					this.System.SystemBase.Errors.AddError("MyErrorSerializable", message, null, REXErrorLevel.FatalError);
					this.ExtensionContext.Control.ShowErrorsDialog = false;
					return true;
				}
			}

			return false;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public System.Collections.Generic.List<object> GetExtraObjects()
		{
			return this.extraObjects;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void SetExtraObjects(System.Collections.Generic.List<object> a)
		{
			this.extraObjects = a;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public OperationHandler GetOperation()
		{
			return this.operation;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public REX.API.Reinforcement.Parapet.Geometry GetGeometry()
		{
			return this.geometry;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public REX.API.Reinforcement.Parapet.Reinforcement GetReinforcement()
		{
			return this.reinforcement;
		}
		#endregion
		#endregion
	}
}
