/*
 * Runs the wall reinforcement module inside the host framework by overriding its lifecycle
 * callbacks. The constructor creates the settings data, the results, and the geometry, bar, dowel,
 * pin and seismic objects. OnCreate then picks a handler from the product type and API context,
 * OnCreateDialogs builds the page controls, and OnCreateLayout registers those controls as pages
 * L1 to L6. OnSetData moves control values into the data and UpdateDialogs moves them back out,
 * while loading, running and clearing are passed on to the handler when one exists. The error
 * helpers add entries to the framework error list and show message boxes unless the run has no UI.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Common;
using WallReinforcement;
using Errors2;
using ExtensionHooks;
using GeometryPanel;
using QKbwD66y1ju1QY8R8fN;
using REX.API.Reinforcement.Wall;
using REX.Common;
using REX.DReinfWall;
using REX.DReinfWall.Resources.Dialogs;
using REX.DReinfWall.Resources.Strings;
using RebarExtensions;
using ReinforcementResults;
using ReinforcementUi;
using RexErrors;
using SectionDimensionsPanel;
using WallStudControls;
using WallReinforcement.Elements;

namespace WallReinforcement.Extension
{
	using Geometry = REX.API.Reinforcement.Wall.Geometry;

	internal sealed class WallReinforcementExtension : REXExtension
	{
		private ReinforcementSettingsData data;

		private WallReinforcementResults results;

		/// <summary>
		/// The constructor sets this to true and nothing in this class changes it. It decides
		/// whether the arbitrary control and page L6 are created.
		/// </summary>
		private bool templateMode;

		private MainForm mainForm;

		private MainControl mainControl;

		private GeometryControl geometryControl;

		private SectionDimensionBar sectionDimensionBar;

		private DowelControl dowelControl;

		private StudPanelControl studPanelControl;

		private ReinforcementSpecControl specControl;

		private UserControlArbitrary arbitraryControl;

		/// <summary>
		/// Stays null when the product is not OrganizerAPI and the run is in API context, so each
		/// use in this class checks it for null.
		/// </summary>
		private IExtensionHandler handler;

		private Geometry geometry;

		private DistributionBars distributionBars;

		private Dowel dowel;

		private Pins pins;

		private SeismicReinforcement seismicReinforcement;

		private List<object> userObjects;

		private ExtensionAPI extensionApi;

		public WallReinforcementExtension(REXApplication App)
			: base(App)
		{
			data = new ReinforcementSettingsData(this);
			results = new WallReinforcementResults(this);
			SetTemplateMode(true);
			geometry = new Geometry();
			distributionBars = new DistributionBars();
			dowel = new Dowel();
			pins = new Pins();
			seismicReinforcement = new SeismicReinforcement();
			userObjects = new List<object>();
		}

		public override void OnCreate()
		{
			base.OnCreate();
			// With OrganizerAPI, the API context chooses between the two handler types; with any
			// other product, a handler is created only outside API context.
			if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.OrganizerAPI)
			{
				if (ExtensionContext.Control.APIContext)
				{
					handler = new WallRebarExtension(this);
				}
				else
				{
					handler = new REXExtensionDReinfWall(this);
				}
			}
			else if (!ExtensionContext.Control.APIContext)
			{
				handler = new RebarExtension(this);
			}
			// In the OperationClear run context the handler is still created, but its OnCreate is
			// not called.
			if (handler != null && ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear)
			{
				handler.OnCreate();
			}
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();
			geometryControl = new GeometryControl(this);
			sectionDimensionBar = new SectionDimensionBar(this);
			dowelControl = new DowelControl(this);
			studPanelControl = new StudPanelControl(this);
			specControl = new ReinforcementSpecControl(this);
			// The arbitrary control is built only in template mode, and every later use here is
			// guarded by the same test.
			if (IsTemplateMode())
			{
				arbitraryControl = new UserControlArbitrary(this);
			}
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();
			// mainForm is only assigned in GetForm, so GetForm must already have run or this line
			// throws.
			mainForm.SetLayout();
			geometryControl.RegisterControl();
			sectionDimensionBar.AttachController();
			dowelControl.RegisterControl();
			studPanelControl.RegisterControl();
			specControl.ShowSingleMode();
			string[] shortStrings = new string[2] { "01234567890123456789", "012345" };
			string[] longStrings = new string[5] { "01234567890123456789", "01234567890123456789", "01234567890123456789", "01234567890123456789", "01234567890123456789" };
			System.MergeStrings(ref longStrings, ref shortStrings);
			UI.HideCommand("ToolStripSeparatorBPrint");
			UI.HideCommand("ToolStripMenuItemPrint");
			UI.HideCommand("toolStripSeparator7");
			UI.HideCommand("MenuItemPrint");
			UI.HideCommand("MenuItemCalculations");
			// The second line ORs extra bits into the value set on the first line, so these two
			// lines must stay in this order.
			Layout.ConstOptions = 6145L;
			Layout.ConstOptions |= 49216L;
			// Each page pairs a control with a position from 0 to 5. IsLayoutVisible drops L5 when
			// the handler reports no windows, and L6 additionally requires template mode.
			if (IsLayoutVisible("L1"))
			{
				Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L1", "", Texts.ListType1Text(), 2L, geometryControl, null, 0));
			}
			if (IsLayoutVisible("L2"))
			{
				Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L2", "", Texts.ListType2Text(), 2L, sectionDimensionBar, null, 1));
			}
			if (IsLayoutVisible("L3"))
			{
				Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L3", "", Texts.ListType3Text(), 2L, dowelControl, null, 2));
			}
			if (IsLayoutVisible("L4"))
			{
				Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L4", "", Texts.ListType4Text(), 2L, studPanelControl, null, 3));
			}
			if (IsLayoutVisible("L5"))
			{
				Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L5", "", Texts.ListType5Text(), 2L, specControl, null, 4));
			}
			if (IsTemplateMode() && IsLayoutVisible("L6"))
			{
				Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L6", "", Texts.ListType6Text(), 2L, arbitraryControl, null, 5));
			}
			// IsLayoutVisible never hides L1, so GetItem finds it here.
			REXLayoutItem layoutItem = Layout.GetItem("L1");
			layoutItem.DisableCommands.Add("ToolStripMenuItemPrint");
			System.SetCaption();
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			if (handler != null)
			{
				handler.OnSetDialogs();
			}
			// Runs after the handler's OnSetDialogs, so the controls are filled only once the
			// handler has finished its own step.
			UpdateDialogs();
		}

		public override void OnSetData()
		{
			base.OnSetData();
			// The null checks let this run before OnCreateDialogs, including when OnDataSave calls
			// it.
			if (geometryControl != null)
			{
				geometryControl.SaveToModel();
			}
			if (sectionDimensionBar != null)
			{
				sectionDimensionBar.SaveData();
			}
			if (dowelControl != null)
			{
				dowelControl.SaveSettings();
			}
			if (studPanelControl != null)
			{
				studPanelControl.SaveSettings();
			}
			if (specControl != null)
			{
				specControl.SaveSettings();
			}
			if (IsTemplateMode() && arbitraryControl != null)
			{
				arbitraryControl.SetData();
			}
		}

		public override bool OnCanRun()
		{
			return RunQuestion(Texts.MessageBoxCaptionQuestionText(), Texts.MessageBoxErrorQuestionText());
		}

		public override void OnRun()
		{
			base.OnRun();
			if (handler != null)
			{
				handler.OnRun();
			}
		}

		public override void OnShowResults()
		{
			base.OnShowResults();
			// Clears the shared error list once results have been shown.
			System.SystemBase.Errors.Clear();
		}

		public override bool OnCanClose(REXCanCloseType closeType)
		{
			return base.OnCanClose(closeType);
		}

		public override void OnClose()
		{
			base.OnClose();
		}

		public override void OnActivateLayout(REXLayoutItem layoutItem, bool activated)
		{
			base.OnActivateLayout(layoutItem, activated);
			// Stores the active page name in the data's Notes field, which lets UpdateDialogs
			// reopen the same page after a load.
			if (activated && layoutItem != null)
			{
				WallData().Notes = layoutItem.Name;
			}
		}

		public override void OnErrorSelected(REXErrorsEventArgs args)
		{
			base.OnErrorSelected(args);
		}

		public override string OnGetText(string key)
		{
			if (key == "REX_ModuleDescription")
			{
				return Texts.ModuleDescriptionText();
			}
			if (key == "REX_VersionInfo")
			{
				return Texts.VersionInfoText();
			}
			return Texts.ResourceManager.GetString(key);
		}

		public override bool OnDataLoad()
		{
			// Pushes all data onto the data stack in file mode. OnDataLoaded pops it with the same
			// arguments when the handler rejects the load.
			return System.DataStackPush(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
		}

		public override void OnDataLoaded(bool loaded)
		{
			base.OnDataLoaded(loaded);
			// With no handler, or in API context, the loaded data is kept as it is and the dialogs
			// are not refreshed.
			if (handler == null || ExtensionContext.Control.APIContext)
			{
				return;
			}
			if (handler.OnDataLoaded(loaded))
			{
				UpdateDialogs();
				return;
			}
			// When the handler rejects the load, the stack is popped with the same operation type
			// and mode as the push in OnDataLoad, and then the handler's own state is reset.
			System.DataStackPop(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
			handler.ResetState();
		}

		public override bool OnDataSave()
		{
			// The base save runs before OnSetData writes the controls back, and the value returned
			// is the base result alone.
			bool result = base.OnDataSave();
			OnSetData();
			return result;
		}

		public override bool OnClear(out bool cleared)
		{
			// cleared is always set to true. The return value is false when there is no handler,
			// and otherwise it is the handler's answer.
			cleared = true;
			return handler != null && handler.OnClear();
		}

		/// <summary>
		/// Unlike OnSetData this method has no null checks, so it must only run after
		/// OnCreateDialogs. An empty Notes value falls back to page L1, and OnActivateLayout then
		/// writes that same name back into Notes.
		/// </summary>
		private void UpdateDialogs()
		{
			geometryControl.LoadFromModel();
			specControl.LoadSettings();
			studPanelControl.LoadSettings();
			sectionDimensionBar.InitializeFromExtension();
			dowelControl.LoadSettings();
			if (IsTemplateMode())
			{
				arbitraryControl.SetDialog();
			}
			// Runs only after every control has loaded its settings.
			studPanelControl.UpdateSpacingLimits();
			if (WallData().Notes == "")
			{
				WallData().Notes = "L1";
			}
			Layout.SelectLayout(WallData().Notes);
			OnActivateLayout(Layout.GetItem(WallData().Notes), activated: true);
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

		/// <summary>
		/// Created on the first call and reused afterwards; GetControl returns this same instance.
		/// </summary>
		public MainControl GetMainControl()
		{
			if (mainControl == null)
			{
				mainControl = new MainControl(this);
			}
			return mainControl;
		}

		public override REXExtensionForm GetForm()
		{
			if (mainForm == null)
			{
				mainForm = new MainForm((REXExtension)this);
			}
			return mainForm;
		}

		public override REXExtensionControl GetControl()
		{
			return GetMainControl();
		}

		public ReinforcementSettingsData WallData()
		{
			return data;
		}

		public WallReinforcementResults Results()
		{
			return results;
		}

		public bool IsTemplateMode()
		{
			return templateMode;
		}

		public void SetTemplateMode(bool value)
		{
			templateMode = value;
		}

		public override REXResults GetResults()
		{
			return results;
		}

		public override REXData GetData()
		{
			return data;
		}

		public override object GetAPI()
		{
			if (extensionApi == null)
			{
				extensionApi = new ExtensionAPI(this);
			}
			return extensionApi;
		}

		/// <summary>
		/// Hook180 and Loop return the hook-type text and Hook135 returns the shape text, and all
		/// three are fatal. Hook90 is non-fatal and returns the geometry-check text followed by the
		/// exception message. Straight and any other category return false with an empty message.
		/// </summary>
		public bool IsFatalError(RexException error, out string message)
		{
			message = "";
			switch (error.Category)
			{
			case HookKind.Hook180:
			case HookKind.Loop:
				message = Texts.ErrorTypeReinfHookText();
				return true;
			case HookKind.Hook90:
				message = Texts.ErrorCheckGeomText() + error.Message;
				return false;
			case HookKind.Hook135:
				message = Texts.ErrorTypeReinfShapeText();
				return true;
			case HookKind.Straight:
				return false;
			default:
				return false;
			}
		}

		public void ShowValidationErrors(List<RexException> errors)
		{
			if (ExtensionContext.Control.NoUI)
			{
				return;
			}
			// Stops at the first fatal error, which is logged as Fatal, shown in a message box,
			// and turns the errors dialog off. Non-fatal errors are logged as warnings, with empty
			// text for Straight. For example, with [Hook90, Hook180, Hook135] the list gets one
			// warning, one fatal entry, and Hook135 is never logged.
			for (int i = 0; i < errors.Count; i++)
			{
				RexException error = errors[i];
				string text = "";
				if (IsFatalError(error, out text))
				{
					System.SystemBase.Errors.AddError("MyError", text, null, REXErrorLevel.Fatal);
					MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), text, Texts.ModuleDescriptionText(), MessageBoxButtons.OK);
					ExtensionContext.Control.ShowErrorsDialog = false;
					break;
				}
				System.SystemBase.Errors.AddError("MyError", text, null, REXErrorLevel.Warning);
			}
		}

		public void AddErrorMessage(string message, REXErrorLevel level)
		{
			if (!ExtensionContext.Control.NoUI)
			{
				System.SystemBase.Errors.AddError("MyError", message, null, level);
				// A fatal message is also shown in a message box. A non-fatal empty message still
				// adds an empty entry and turns the errors dialog off.
				if (level == REXErrorLevel.Fatal)
				{
					MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.ModuleDescriptionText(), MessageBoxButtons.OK);
					ExtensionContext.Control.ShowErrorsDialog = false;
				}
				else if (message == "")
				{
					ExtensionContext.Control.ShowErrorsDialog = false;
				}
			}
		}

		/// <summary>
		/// Returns true only when the user cancels the newer-data message, and in NoUI runs it
		/// returns false without a prompt. IsLoading is set to false before the message box opens.
		/// </summary>
		public bool ConfirmNewerDataVersion()
		{
			if (!ExtensionContext.Control.NoUI)
			{
				string message = System.SystemMessage(REXSystem.SystemMesageType.NewerExtensionData);
				WallData().IsLoading = false;
				if (MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.ModuleDescriptionText(), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				{
					System.SystemBase.Errors.AddError("MyErrorSerializable", message, null, REXErrorLevel.Info);
					ExtensionContext.Control.ShowErrorsDialog = false;
					return true;
				}
			}
			return false;
		}

		private bool IsLayoutVisible(string layoutName)
		{
			if (handler != null)
			{
				// Only L5 can be hidden, and only when a handler exists and reports a NumberWindow
				// of zero.
				if (layoutName == "L5" && handler.NumberWindow == 0)
				{
					return false;
				}
			}
			return true;
		}

		public GeometryControl GetGeometryPage()
		{
			return geometryControl;
		}

		public DowelControl GetDowelPage()
		{
			return dowelControl;
		}

		/// <summary>
		/// Returns the section dimension bar shown on page L2.
		/// </summary>
		public SectionDimensionBar GetDistributionPage()
		{
			return sectionDimensionBar;
		}

		/// <summary>
		/// Returns the stud panel control shown on page L4.
		/// </summary>
		public StudPanelControl GetPinsPage()
		{
			return studPanelControl;
		}

		/// <summary>
		/// Returns the spec control shown on page L5; that page is missing when L5 is hidden.
		/// </summary>
		public ReinforcementSpecControl GetSeismicPage()
		{
			return specControl;
		}

		public UserControlArbitrary GetArbitraryControl()
		{
			return arbitraryControl;
		}

		public IExtensionHandler GetWallCommand()
		{
			return handler;
		}

		public List<object> GetUserObjects()
		{
			return userObjects;
		}

		/// <summary>
		/// Stores the caller's list reference rather than a copy, so later changes the caller makes
		/// to that list show up here.
		/// </summary>
		public void SetUserObjects(List<object> objects)
		{
			userObjects = objects;
		}

		public Geometry GetGeometry()
		{
			return geometry;
		}

		public DistributionBars GetDistributionBars()
		{
			return distributionBars;
		}

		public Dowel GetDowel()
		{
			return dowel;
		}

		public Pins GetPins()
		{
			return pins;
		}

		public SeismicReinforcement GetSeismicReinforcement()
		{
			return seismicReinforcement;
		}
	}
}
