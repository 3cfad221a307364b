/*
 * Runs a wall-corner reinforcement extension through the host framework's lifecycle. The
 * constructor creates the data and result stores, and OnCreate then picks an IExtensionLifecycle
 * strategy from the product type and whether the call comes through the API. OnCreateDialogs
 * builds the panels, and OnCreateLayout registers them as layouts L1 to L4. OnSetData copies panel
 * values into the data store, while SetResults reloads the panels from it and selects the saved
 * layout again. Run, clear and data-load work goes to the strategy when there is one, and errors
 * go into the framework's error list, with a message box unless NoUI is set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using REX.API;
using REX.Common;
using Autodesk.Common.Units;
using REX.DReinfWallCorner.Resources.Strings;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.Units;
using REX.DReinfWallCorner.Resources.Dialogs;
using App.UI;
using Configuration;
using ReinforcementCornerUI;
using WallCornerReinforcement2;
using ElementTemplates;
using WallCornerReinforcement4;
using WallCornerReinforcementUI;

namespace WallCornerReinforcement
{
	internal sealed class WallCornerExtension : REX.Common.REXExtension
    {
		#region Variables

        /// <summary>
        /// Created once in the constructor and never replaced, so GetDataStore and GetData return
        /// the same object, as do GetResultStore and GetResults.
        /// </summary>
        WallCornerData m_rData;
        ResultStore m_rResults;

		/// <summary>
		/// Set to true in the constructor. It decides whether userControlArbitrary and layout L4
		/// are created and whether their SetData and SetDialog calls are made.
		/// </summary>
		bool m_bWallCornerEnabled;

		/// <summary>
		/// mainForm is assigned only in GetForm and mainControl only in GetMainControl, each on
		/// first use.
		/// </summary>
		private MainForm mainForm;
		private MainControl mainControl;

		private IDialogSetup dialog;
		private WallCornerReinforcementControl reinforcementControl;
		private ReinfWallCornerPanel cornerPanel;
		private UserControlArbitrary userControlArbitrary;

		/// <summary>
		/// Stays null until OnCreate runs, which is why the lifecycle methods test it before
		/// calling it.
		/// </summary>
		private IExtensionLifecycle strategy;

		private REX.API.Reinforcement.WallCorner.Geometry m_wallcorner_geo;
		private REX.API.Reinforcement.WallCorner.HorizontalBars m_wallcorner_barh;
		private REX.API.Reinforcement.WallCorner.LongitudinalBars m_wallcorner_barl;

		/// <summary>
		/// GetObjectList returns this list and SetObjectList replaces it; SetObjectList stores its
		/// argument as given, including null.
		/// </summary>
		private List<object> m_BSFInfo;
		private REX.DReinfWallCorner.ExtensionAPI extensionAPI;
		#endregion

		/// <summary>
		/// Konstruktor 
		/// </summary>
		public WallCornerExtension(REX.Common.REXApplication App)
			: base(App)
		{
			// Both stores receive this extension so that they can call back into it.
			m_rData = new WallCornerData(this);
			m_rResults = new ResultStore(this);
			SetWallCornerEnabled(true);
			m_wallcorner_geo = new REX.API.Reinforcement.WallCorner.Geometry();
			m_wallcorner_barh = new REX.API.Reinforcement.WallCorner.HorizontalBars();
			m_wallcorner_barl = new REX.API.Reinforcement.WallCorner.LongitudinalBars();
			m_BSFInfo = new List<object>();
		}

		#region REXExtension Members

		public override void OnCreate()
		{
			base.OnCreate();

			// There are six branches: each of the two named interface types, and every other type,
			// gets one strategy for API calls and another for interactive use.
			if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Revit)
			{
				if (ExtensionContext.Control.APIContext == true)
				{
					strategy = new WallCornerRebar.WallCornerRebarExtension(this);
				}
				else
				{
					strategy = new WallCornerReinforcement3.WallCornerRebarExtension(this);
				}
			}
			else if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Robot)
			{
				if (ExtensionContext.Control.APIContext == true)
				{
					strategy = new ApiStrategyThree(this);
				}
				else
				{
					strategy = new WallCornerPlugin.WallCornerExtension(this);
				}
			}
			else
			{
				if (ExtensionContext.Control.APIContext == true)
				{
					strategy = new ApiStrategyDefault(this);
				}
				else
				{
					strategy = new UiStrategyDefault(this);
				}
			}

			// The strategy is still created for a clear operation, so OnClear can use it, but its
			// OnCreate is not called.
			if (ExtensionContext.Control.StandardRunContext != REX.Common.REXExtensionContext.REXStandardRunContext.OperationClear)
			{
				strategy.OnCreate();
			}

		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

			// The second named type and every other type both get DefaultDialog.
			if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Revit)
			{
				dialog = new WallCornerReinforcementPanel(this);
			}
			else if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Robot)
			{
				dialog = new DefaultDialog(this);
			}
			else
			{
				dialog = new DefaultDialog(this);
			}

			reinforcementControl = new WallCornerReinforcementControl(this);
			cornerPanel = new ReinfWallCornerPanel(this);

			if (IsWallCornerEnabled())
			{
				userControlArbitrary = new UserControlArbitrary(this);
			}
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();
			
			// mainForm is set only by GetForm, so GetForm must already have been called, or this
			// line throws.
			mainForm.SetLayout();
			dialog.SetLayout();
			reinforcementControl.RegisterControl();
			cornerPanel.RegisterExtension();

			// Hide some default commands
			UI.HideCommand("ToolStripSeparatorBPrint");
			UI.HideCommand("ToolStripMenuItemPrint");
			UI.HideCommand("toolStripSeparator7");
			UI.HideCommand("MenuItemPrint");
			UI.HideCommand("MenuItemCalculations");

			// The |= keeps the bits from the first assignment and adds the second set to them.
			Layout.ConstOptions = 6145L;
			Layout.ConstOptions |= 49216L;

			// An explicit cast, so the dialog chosen in OnCreateDialogs must derive from
			// REXExtensionControl, or an InvalidCastException is thrown here.
			REX.Common.REXExtensionControl c = (REX.Common.REXExtensionControl)dialog;

			// MayRunLayout returns true for every input, so L1 to L3 are always added, and L4 is
			// added only when wall-corner support is enabled.
			if (MayRunLayout("L1") == true)
			{
				Layout.AddLayout(new REX.Common.REXLayoutItem(REX.Common.REXLayoutItem.LayoutType.Layout, "L1", "", Texts.ListType1(), 2L, c, null, 0));
			}

			if (MayRunLayout("L2") == true)
			{
				Layout.AddLayout(new REX.Common.REXLayoutItem(REX.Common.REXLayoutItem.LayoutType.Layout, "L2", "", Texts.ListType2(), 2L, reinforcementControl, null, 1));
			}

			if (MayRunLayout("L3") == true)
			{
				Layout.AddLayout(new REX.Common.REXLayoutItem(REX.Common.REXLayoutItem.LayoutType.Layout, "L3", "", Texts.ListType3(), 2L, cornerPanel, null, 2));
			}

			if (IsWallCornerEnabled() && MayRunLayout("L4") == true)
			{
				Layout.AddLayout(new REX.Common.REXLayoutItem(REX.Common.REXLayoutItem.LayoutType.Layout, "L4", "", Texts.ListType4(), 2L, userControlArbitrary, null, 3));
			}

			// Display Captions
			REX.Common.REXLayoutItem layoutItem = Layout.GetItem("L1");
			layoutItem.DisableCommands.Add("ToolStripMenuItemPrint");

			this.System.SetCaption();
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();

			if (strategy != null)
			{
				strategy.OnSetDialogs();
			}

			// Runs after the strategy, so the panels are reloaded from whatever data the
			// strategy's OnSetDialogs left behind.
			SetResults();
		}

		public override void OnSetData()
		{
			base.OnSetData();

			// The null checks turn each step into nothing if OnCreateDialogs has not run yet.
			if (dialog != null)
			{
				dialog.SetData();
			}

			if (reinforcementControl != null)
			{
				reinforcementControl.SaveToData();
			}

			if (cornerPanel != null)
			{
				cornerPanel.SaveToModel();
			}

			if (IsWallCornerEnabled() && userControlArbitrary != null)
			{
				userControlArbitrary.SetData();
			}
		}

		public override bool OnCanRun()
		{
			return RunQuestion(Texts.MessageBoxCaptionQuestion(), Texts.MessageBoxErrorQuestion());
		}

		public override void OnRun()
		{
			base.OnRun();
			// Here the string RunContext is checked, while OnCreate checks the enum
			// StandardRunContext. A clear operation stops before the strategy runs.
			if (ExtensionContext.Control.RunContext == REX.Common.REXExtensionContext.REXStandardRunContext.OperationClear.ToString())
			{
				return;
			}

			if (strategy != null)
			{
				strategy.OnRun();
			}
		}

		public override void OnShowResults()
		{
			base.OnShowResults();

			// Clears the error list after the base class has shown the results.
			this.System.SystemBase.Errors.Clear();
		}

		public override bool OnCanClose(REX.Common.REXCanCloseType eAction)
		{
			return base.OnCanClose(eAction);
		}

		public override void OnClose()
		{
			base.OnClose();
		}

		public override void OnActivateLayout(REX.Common.REXLayoutItem layoutItem, bool isActive)
		{
			base.OnActivateLayout(layoutItem, isActive);
			if (isActive && layoutItem != null)
			{
				// Stores the active layout's name so that SetResults can select the same layout
				// again later.
				GetDataStore().LayoutName = layoutItem.Name;
			}
		}

		public override void OnErrorSelected(Autodesk.REX.Common.REXErrorsEventArgs eventArgs)
		{
			base.OnErrorSelected(eventArgs);
		}

		public override string OnGetText(string s)
		{
			if (s == ProductConstants.ModuleDescriptionKey)
			{
				return Texts.RexModuleDescription();
			}

			if (s == ProductConstants.VersionInfoKey)
			{
				return Texts.RexVersionInfo();
			}

			// Any other key is looked up in the resource strings; ResourceManager.GetString
			// returns null for a name it does not find.
			return Texts.ResourceManager.GetString(s);
		}

		public override Boolean OnDataLoad()
		{
			// Pushes all data in file mode. OnDataLoaded pops it again if the loaded data is
			// rejected.
			return this.System.DataStackPush(REX.Common.REXSystem.DataOperationType.All, REX.Common.REXExtensionData.DataMode.ModeFile);
		}

		public override void OnDataLoaded(bool readResult)
		{
			base.OnDataLoaded(readResult);
			// Only for interactive runs with a strategy. If the strategy accepts the data, the
			// panels are refreshed; if not, the pushed data is restored and the strategy's
			// OnDataBack is called.
			if (strategy != null && !ExtensionContext.Control.APIContext)
			{
				if (strategy.OnDataLoaded(readResult))
				{
					SetResults();
					return;
				}

				this.System.DataStackPop(REX.Common.REXSystem.DataOperationType.All, REX.Common.REXExtensionData.DataMode.ModeFile);
				strategy.OnDataBack();
			}
		}

		public override bool OnDataSave()
		{
			
			// The base save runs first, then OnSetData copies the panel values into the store, and
			// the base result is returned either way.
			bool result = base.OnDataSave();
			OnSetData();

			return result;
		}

		public override bool OnClear(out bool bOperationDone)
		{
			// Always reports the operation as done. The return value is false when there is no
			// strategy.
			bOperationDone = true;
			
			return strategy != null && strategy.OnClear();
		}

		private void SetResults()
		{
			// These calls have no null checks, so OnCreateDialogs must have run first.
			dialog.SetDialog();
			cornerPanel.LoadFromModel();
			reinforcementControl.ReloadFromData();

			if (IsWallCornerEnabled())
			{
				userControlArbitrary.SetDialog();
			}

			// Better to do this here then with activate layout event. This Event can 
			// come after refreshing pictures what can cause unneccesary picture regeneration
			if (GetDataStore().LayoutName == "")
			{
				// L1 is the layout that OnCreateLayout always adds, so it is the fallback when no
				// name has been saved.
				GetDataStore().LayoutName = "L1";
			}

			// Activate layout
			Layout.SelectLayout(GetDataStore().LayoutName);
			// Calling OnActivateLayout directly runs the base handler and stores the same name
			// again.
			OnActivateLayout(Layout.GetItem(GetDataStore().LayoutName), true);
		}

		public override bool Create()
		{
			bool result = base.Create();

			return result;
		}

		public override void Setup()
		{
			base.Setup();
		}

		public override object Command(ref Autodesk.REX.Common.REXCommand rex_command)
		{
			return base.Command(ref rex_command);
		}

		public override object Event(ref Autodesk.REX.Common.REXEvent rex_event)
		{
			return base.Event(ref rex_event);
		}

		public MainControl GetMainControl()
		{
			// ReferenceEquals avoids any == overload the type may have and creates the control
			// only on first use.
			if (Object.ReferenceEquals(mainControl, null))
			{
				mainControl = new MainControl(this);
			}

			return mainControl;
		}

		public override REX.Common.REXExtensionForm GetForm()
		{
			if (Object.ReferenceEquals(mainForm, null))
			{
				mainForm = new MainForm(this);
			}

			return mainForm;
		}

		public override REX.Common.REXExtensionControl GetControl()
		{
			return GetMainControl();
		}

		public WallCornerData GetDataStore()
		{
			return m_rData;
		}

		public ResultStore GetResultStore()
		{
			return m_rResults;
		}

		public bool IsWallCornerEnabled()
		{
			return m_bWallCornerEnabled;
		}

		public void SetWallCornerEnabled(bool value)
		{
			m_bWallCornerEnabled = value;
		}

		public override REX.Common.REXResults GetResults()
		{
			return m_rResults;
		}

		public override REX.Common.REXData GetData()
		{
			return m_rData;
		}

		/// <summary>
		/// Return API control for the extension
		/// </summary>
		public override object GetAPI()
		{
			// Created on first request and then reused.
			if (extensionAPI == null)
			{
				extensionAPI = new REX.DReinfWallCorner.ExtensionAPI(this);
			}

			return extensionAPI;
		}

		#endregion

		/// <summary>
		/// Gets the message for an error
		/// </summary>
		public bool GetErrorMessage(ErrorItem oError, out string sErrorMessage)
		{
			sErrorMessage = "";
			// True marks an error and fills in its text; Warning, Info and any other kind return
			// false with empty text.
			switch (oError.Kind)
			{
				case ErrorKind.HookError:
				case ErrorKind.FatalError:
					sErrorMessage = Texts.ErrorTypeReinfHook();
					return true;

				case ErrorKind.Warning:
					return false;

				case ErrorKind.ShapeError:
					sErrorMessage = Texts.ErrorTypeReinfShape();
					return true;

				case ErrorKind.Info:
					return false;

				default:
					return false;
			}
		}

		/// <summary>
		/// Shows the errors
		/// </summary>
		public void ShowErrors(List<ErrorItem> lErrors)
		{
			// With NoUI set, nothing is recorded.
			if (!ExtensionContext.Control.NoUI)
			{
				// Stops at the first item that maps to an error, so later items are not recorded.
				// For [Warning, ShapeError, HookError], one empty warning is added, the shape
				// message is shown, and HookError is skipped.
				for (int i = 0; i < lErrors.Count; i++)
				{
					ErrorItem error = lErrors[i];

					string errorMessage = "";
					if (GetErrorMessage(error, out errorMessage) == true)
					{
						// error
						this.System.SystemBase.Errors.AddError("MyError", errorMessage, null, Autodesk.REX.Common.REXErrorLevel.Error);
						global::System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), errorMessage, Texts.RexModuleDescription(), global::System.Windows.Forms.MessageBoxButtons.OK);
						ExtensionContext.Control.ShowErrorsDialog = false;
						return;
					}
					else
					{
						// warning
						this.System.SystemBase.Errors.AddError("MyError", errorMessage, null, Autodesk.REX.Common.REXErrorLevel.Warning);
					}
				}
			}
		}

		public void ReportMessage(string sMessage, Autodesk.REX.Common.REXErrorLevel level)
		{
			if (!ExtensionContext.Control.NoUI)
			{
				this.System.SystemBase.Errors.AddError("MyError", sMessage, null, level);

				// An error shows a box and hides the errors dialog. Any other level hides the
				// dialog only when the message is empty.
				if (level == Autodesk.REX.Common.REXErrorLevel.Error)
				{
					global::System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), sMessage, Texts.RexModuleDescription(), global::System.Windows.Forms.MessageBoxButtons.OK);
					ExtensionContext.Control.ShowErrorsDialog = false;
				}
				else
				{
					if (sMessage == "")
					{
						ExtensionContext.Control.ShowErrorsDialog = false;
					}
				}
			}
		}

		public bool ConfirmNewerData()
		{
			if (!ExtensionContext.Control.NoUI)
			{
				string message = this.System.SystemMessage(REX.Common.REXSystem.SystemMesageType.NewerExtensionData);
				// Loading is marked as finished before the question is asked. Cancel records a
				// message-level error and returns true; OK or NoUI returns false.
				GetDataStore().IsLoading = false;
				if (global::System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.RexModuleDescription(), global::System.Windows.Forms.MessageBoxButtons.OKCancel) == global::System.Windows.Forms.DialogResult.Cancel)
				{
					this.System.SystemBase.Errors.AddError("MyErrorSerializable", message, null, Autodesk.REX.Common.REXErrorLevel.Message);
					ExtensionContext.Control.ShowErrorsDialog = false;
					return true;
				}
			}

			return false;
		}

		private bool MayRunLayout(string sLayout)
		{
			// Both paths return true for every input.
			if (strategy != null)
			{
				switch (sLayout)
				{
					case "":
						return true;
				}
			}
			return true;
		}

		public IDialogSetup GetDialog()
		{
			return dialog;
		}

		public WallCornerReinforcementControl GetPrimaryPanel()
		{
			return reinforcementControl;
		}

		public ReinfWallCornerPanel GetCornerPanel()
		{
			return cornerPanel;
		}

		public UserControlArbitrary GetArbitraryControl()
		{
			return userControlArbitrary;
		}

		public IExtensionLifecycle GetStrategy()
		{
			return strategy;
		}

		public List<Object> GetObjectList()
		{
			return m_BSFInfo;
		}

		public void SetObjectList(List<Object> value)
		{
			m_BSFInfo = value;
		}

		public REX.API.Reinforcement.WallCorner.Geometry GetGeometry()
		{
			return m_wallcorner_geo;
		}

		public REX.API.Reinforcement.WallCorner.HorizontalBars GetHorizontalBars()
		{
			return m_wallcorner_barh;
		}

		public REX.API.Reinforcement.WallCorner.LongitudinalBars GetLongitudinalBars()
		{
			return m_wallcorner_barl;
		}
	}
}
