/*
 * Runs a slab-opening reinforcement extension inside the REX framework. It owns the data and
 * result stores, builds four or five tab controls, and hands work to a module controller. OnCreate
 * picks that controller from the host product type and from whether the extension runs in API
 * context. OnCreateLayout, RefreshDialogs and OnSetData use controls built in OnCreateDialogs, so
 * OnCreateDialogs must run before them. The arbitrary flag, set true in the constructor, decides
 * whether the fifth control exists. The form, the main control and the API object are created on
 * first request and then reused.
 */
using System;

using System.IO;

using System.Windows.Forms;

using Autodesk.REX.Common;

using REX.Common;

using ROBOT = Bridges.IExtensionBridge;

using SlabOpeningData = SlabOpeningExtension.SlabOpeningData;

using REX.DReinfSlabOpening.Resources.Strings;

using REX.DReinfSlabOpening.Resources.Dialogs;





namespace ReinforcementExtension
{
	internal sealed class SlabOpeningExtension : REXExtension
	{
		private SlabOpeningData data;

		private Results.ExtensionResults results;

		/// <summary>
		/// Read by OnCreateDialogs, OnCreateLayout, RefreshDialogs and OnSetData to include or skip
		/// the arbitrary control.
		/// </summary>
		private bool arbitraryEnabled;

		private MainForm mainForm;

		private MainControl mainControl;

		private UserControl1Geom geometryControl;

		private UserControl2MainBars mainBarsControl;

		private UserControl3ConstrBars constructionBarsControl;

		private UserControl4CornerBars cornerBarsControl;

		private UserControlArbitrary arbitraryControl;

		private SubControl subControl;

		/// <summary>
		/// Stays null until OnCreate runs. OnClear, OnSetDialogs, OnDataLoaded and OnRun check for
		/// null, but OnDataLoad does not.
		/// </summary>
		private ROBOT moduleController;

		private REX.DReinfSlabOpening.ExtensionAPI extensionApi;

		public SlabOpeningExtension(REXApplication App) : base(App)
		{
			// Both stores receive the extension itself, so they can reach back into it.
			this.data = new SlabOpeningData(this);
			this.results = new Results.ExtensionResults(this);
			this.SetArbitraryEnabled(true);
		}

		public override void OnCreate()
		{
			base.OnCreate();
			// There are four cases. Revit with API context gets the element handler, and Revit
			// without it gets the rebar tool. Other products get ApiModuleControllerAlt in API
			// context and MainExtension otherwise.
			if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
			{
				if (base.ExtensionContext.Control.APIContext)
				{
					this.moduleController = new SlabOpeningReinforcement.SlabOpeningElementHandler(this);
				}
				else
				{
					this.moduleController = new SlabOpeningRebar.SlabOpeningRebarTool(this);
				}
			}
			else
			{
				if (base.ExtensionContext.Control.APIContext)
				{
					this.moduleController = new ModuleControllers.ApiModuleControllerAlt(this);
				}
				else
				{
					this.moduleController = new Extensions.MainExtension(this);
				}
			}
			// During a clear operation the controller is still created, but its OnCreate is
			// skipped.
			if (base.ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear)
			{
				this.moduleController.OnCreate(Triggers.Trigger.Manual);
			}
		}

		public override bool OnClear(out bool handled)
		{
			handled = true;
			// Marks the clear as handled even when there is no controller; in that case it returns
			// false.
			return this.moduleController != null && this.moduleController.OnClear();
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();
			this.geometryControl = new UserControl1Geom(this);
			this.mainBarsControl = new UserControl2MainBars(this);
			this.constructionBarsControl = new UserControl3ConstrBars(this);
			this.cornerBarsControl = new UserControl4CornerBars(this);
			if (this.IsArbitraryEnabled())
			{
				this.arbitraryControl = new UserControlArbitrary(this);
			}
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();
			base.UI.HideCommand("ToolStripSeparatorBPrint");
			base.UI.HideCommand("ToolStripMenuItemPrint");
			base.UI.HideCommand("toolStripSeparator7");
			base.UI.HideCommand("MenuItemPrint");
			base.UI.HideCommand("MenuItemCalculations");
			base.Layout.ConstOptions = 14337L;
			REXLayout layout = base.Layout;
			layout.ConstOptions |= 49216L;
			// Layout keys L1 to L5 are paired with order indexes 0 to 4. Key L1 is looked up again
			// below and selected in OnSetDialogs.
			base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L1", "", Texts.GeometryTitle(), 2L, this.geometryControl, null, 0));
			base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L2", "", Texts.MainBarsTitle(), 2L, this.mainBarsControl, null, 1));
			base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L3", "", Texts.ConstructionBarsTitle(), 2L, this.constructionBarsControl, null, 2));
			base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L4", "", Texts.CornerBarsTitle(), 2L, this.cornerBarsControl, null, 3));
			if (this.IsArbitraryEnabled())
			{
				base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L5", "", Texts.ArbitraryTitle(), 2L, this.arbitraryControl, null, 4));
			}
			REXLayoutItem item = base.Layout.GetItem("L1");
			// Print is disabled on the L1 layout, in addition to the commands hidden above.
			item.DisableCommands.Add("ToolStripMenuItemPrint");
			base.System.SetCaption();
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			if (this.moduleController != null)
			{
				this.moduleController.OnSetDialogs();
			}
			// The controller prepares its dialogs before every control refreshes from the data.
			// Then the geometry tab is selected.
			this.RefreshDialogs();
			base.Layout.SelectLayout("L1");
		}

		public override bool OnDataLoad()
		{
			if (!base.ExtensionContext.Control.APIContext)
			{
				// Outside API context, the current entry is saved and all data is pushed onto the
				// stack before loading. This lets OnDataLoaded restore it.
				this.GetModuleController().SaveCurrentEntry();
				return base.System.DataStackPush(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
			}
			return true;
		}

		public override void OnDataLoaded(bool success)
		{
			base.OnDataLoaded(success);
			if (this.moduleController != null && !base.ExtensionContext.Control.APIContext)
			{
				// If the controller accepts the loaded data, the dialogs refresh. Otherwise the
				// pushed data is popped back and the controller reapplies it.
				if (this.moduleController.OnDataLoaded(success))
				{
					this.RefreshDialogs();
					return;
				}
				base.System.DataStackPop(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
				this.moduleController.ApplyChanges();
			}
		}

		private void RefreshDialogs()
		{
			this.geometryControl.SetDialog();
			this.mainBarsControl.SetDialog();
			this.constructionBarsControl.SetDialog();
			this.cornerBarsControl.SetDialog();
			if (this.IsArbitraryEnabled())
			{
				this.arbitraryControl.SetDialog();
			}
		}

		public override void OnSetData()
		{
			base.OnSetData();
			if (base.ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear)
			{
				// Controls copy their values into the data store. This is skipped during a clear
				// operation.
				this.geometryControl.SetData();
				this.mainBarsControl.SetData();
				this.constructionBarsControl.SetData();
				this.cornerBarsControl.SetData();
				if (this.IsArbitraryEnabled() && this.arbitraryControl != null)
				{
					this.arbitraryControl.SetData();
				}
			}
		}

		public override bool OnDataSave()
		{
			// The base save runs first, and its result is returned. The control values are copied
			// into the data only afterwards.
			bool result = base.OnDataSave();
			this.OnSetData();
			return result;
		}

		public override bool OnCanRun()
		{
			return base.RunQuestion(Texts.RunQuestionTitle(), Texts.RunQuestionText());
		}

		public override void OnRun()
		{
			base.OnRun();
			// Only Revit hosts forward Run to the controller.
			if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.Revit && this.moduleController != null)
			{
				this.moduleController.OnRun();
			}
		}

		public override void OnShowResults()
		{
			base.OnShowResults();
			// The error list is emptied after the base class shows the results.
			base.System.SystemBase.Errors.Clear();
		}

		public override bool OnCanClose(REXCanCloseType closeType)
		{
			return base.OnCanClose(closeType);
		}

		public override void OnClose()
		{
			base.OnClose();
		}

		public override void OnActivateLayout(REXLayoutItem item, bool activated)
		{
			base.OnActivateLayout(item, activated);
		}

		public override void OnErrorSelected(REXErrorsEventArgs args)
		{
			base.OnErrorSelected(args);
		}

		public override string OnGetText(string key)
		{
			string result;
			// Two keys have dedicated texts. Any other key is looked up in the resource manager,
			// which returns null for an unknown key.
			if (key == "REX_ModuleDescription")
			{
				result = Texts.ModuleDescription();
			}
			else if (key == "REX_VersionInfo")
			{
				result = Texts.VersionInfo();
			}
			else
			{
				result = Texts.ResourceManager.GetString(key);
			}
			return result;
		}

		public override bool Create()
		{
			return base.Create();
		}

		public override void Setup()
		{
			base.Setup();
		}

		public override object Command(ref REXCommand command)
		{
			return base.Command(ref command);
		}

		public override object Event(ref REXEvent rexEvent)
		{
			return base.Event(ref rexEvent);
		}

		public MainControl GetMainControl()
		{
			// Created on first call, then the same instance is returned. GetControl also returns
			// this instance.
			if (object.ReferenceEquals(this.mainControl, null))
			{
				this.mainControl = new MainControl(this);
			}
			return this.mainControl;
		}

		public override REXExtensionForm GetForm()
		{
			if (object.ReferenceEquals(this.mainForm, null))
			{
				this.mainForm = new MainForm(this);
			}
			return this.mainForm;
		}

		public override REXExtensionControl GetControl()
		{
			return this.GetMainControl();
		}

		public ROBOT GetModuleController()
		{
			return this.moduleController;
		}

		public SlabOpeningData GetDataStore()
		{
			return this.data;
		}

		public Results.ExtensionResults GetResultStore()
		{
			return this.results;
		}

		public bool IsArbitraryEnabled()
		{
			return this.arbitraryEnabled;
		}

		public void SetArbitraryEnabled(bool enabled)
		{
			this.arbitraryEnabled = enabled;
		}

		public override REXResults GetResults()
		{
			return this.results;
		}

		public override REXData GetData()
		{
			return this.data;
		}

		public override object GetAPI()
		{
			// Created on first request and cached.
			if (this.extensionApi == null)
			{
				this.extensionApi = new REX.DReinfSlabOpening.ExtensionAPI(this);
			}
			return this.extensionApi;
		}

		public UserControlArbitrary GetArbitraryControl()
		{
			return this.arbitraryControl;
		}

		public void ShowError(string message, REXErrorLevel level)
		{
			// Does nothing when the extension runs without a UI. AppModal errors also show a
			// message box owned by the host window and turn off the errors dialog.
			if (!base.ExtensionContext.Control.NoUI)
			{
				base.System.SystemBase.Errors.AddError("MyError", message, null, level);
				if (level == REXErrorLevel.AppModal)
				{
					MessageBox.Show(base.ThisApplication.GetExtension().GetWindowForParent(), message, Texts.ModuleDescription(), MessageBoxButtons.OK);
					base.ExtensionContext.Control.ShowErrorsDialog = false;
				}
			}
		}
	}
}
