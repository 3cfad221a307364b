/*
 * Drives a REX retaining-wall extension through the host's lifecycle callbacks, choosing pages and
 * behaviour by host product type, Steel or Concrete. The constructor creates the wall data and
 * results and turns on the arbitrary page. OnCreate adds the rebar helper, OnCreateDialogs builds
 * the pages, and OnCreateLayout registers them as layouts L1 to L7, reading the page fields the
 * dialogs step filled. RefreshDialogs loads every page from the data and reopens the layout named
 * in the data's Comment; OnSetData writes the pages back. Loading pushes a data snapshot that the
 * Steel path pops when the rebar helper rejects the loaded data.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using Drawing.Styles;
using Reinforcement;
using ReinforcementDistribution;
using REX.Common;
using REX.DReinfRetainingWall.Resources.Dialogs;
using REX.DReinfRetainingWall.Resources.Strings;
using RetainingWall.Results;
using RetainingWallEditor;
using RetainingWallRebar;
using ShelvesControls;
using WallGeometry;
using WallGeometry2;
using Workflow.Phases;

/// <summary>
/// Pages are held in fields and exposed through accessors; at most one of the two geometry fields
/// is set for a given product type.
/// </summary>
internal sealed class RetainingWallExtension : REXExtension
{
	/// <summary>
	/// The arbitrary flag is set before OnCreateDialogs because it decides whether arbitraryControl
	/// is built. RefreshDialogs and OnActivateLayout later check only the flag, not the field.
	/// </summary>
	public RetainingWallExtension(REXApplication App) : base(App)
	{
		this.data = new WallData(this);
		this.results = new RetainingWallResults(this);
		this.SetHasArbitrary(true);
	}
	static RetainingWallExtension()
	{
	}
	public override void OnCreate()
	{
		base.OnCreate();
		// The rebar helper is created for every product type, though only the Steel and Concrete
		// paths use it.
		this.rebarExtension = new RebarExtension(this);
		// Rebar parameter states are checked for the Steel and Concrete products (the pages of both
		// read the bar catalog this fills from the host), and not when the run is a clear operation.
		if ((ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Steel || ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Concrete) && ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear)
		{
			this.rebarExtension.CheckParameterStates();
		}
	}
	public override void OnCreateDialogs()
	{
		base.OnCreateDialogs();
		// Other product types get neither geometry page. The remaining pages are built for every
		// type, including the materials panel, which only Concrete adds to the layout.
		Autodesk.REX.Common.REXInterfaceType type = ThisApplication.Context2.Product.Type;
		if (type != Autodesk.REX.Common.REXInterfaceType.Steel)
		{
			if (type == Autodesk.REX.Common.REXInterfaceType.Concrete)
			{
				this.wallGeometryControl = new WallGeometryControl(this);
			}
		}
		else
		{
			this.geometryControl = new GeometryControl(this);
		}
		this.shelvesControl = new ShelvesControl(this);
		this.rebarSettingsControl = new RebarSettingsControl(this);
		this.materialsPanel = new MaterialsPanel(this);
		this.distributionControl = new ReinforcementDistributionControl(this);
		this.shelfKeyControl = new ShelfKeyControl(this);
		if (this.HasArbitrary())
		{
			this.arbitraryControl = new UserControlArbitrary(this);
		}
	}
	public override void OnCreateLayout()
	{
		base.OnCreateLayout();
		// Print and calculation commands are hidden from the toolbar and menus for this extension.
		base.UI.HideCommand("ToolStripSeparatorBPrint");
		base.UI.HideCommand("ToolStripMenuItemPrint");
		base.UI.HideCommand("toolStripSeparator7");
		base.UI.HideCommand("MenuItemPrint");
		base.UI.HideCommand("MenuItemCalculations");
		// The first assignment replaces whatever options the base layout set; the second ORs
		// further bits on top.
		base.Layout.ConstOptions = 6145L;
		base.Layout.ConstOptions |= 49216L;
		Autodesk.REX.Common.REXInterfaceType type = ThisApplication.Context2.Product.Type;
		if (type != Autodesk.REX.Common.REXInterfaceType.Steel)
		{
			if (type == Autodesk.REX.Common.REXInterfaceType.Concrete)
			{
				// The last argument counts 0 to 6 alongside the names L1 to L7. L4 is added only
				// for Concrete, so on Steel that slot is absent.
				base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L1", "", Texts.ListType1(), 2L, this.wallGeometryControl, null, 0));
			}
		}
		else
		{
			base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L1", "", Texts.ListType1(), 2L, this.geometryControl, null, 0));
		}
		base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L2", "", Texts.ListType2(), 2L, this.shelvesControl, null, 1));
		base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L3", "", Texts.ListType3(), 2L, this.rebarSettingsControl, null, 2));
		if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Concrete)
		{
			base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L4", "", Texts.ListType4(), 2L, this.materialsPanel, null, 3));
		}
		base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L5", "", Texts.ListType5(), 2L, this.distributionControl, null, 4));
		base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L6", "", Texts.ListType6(), 2L, this.shelfKeyControl, null, 5));
		if (this.HasArbitrary())
		{
			base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L7", "", Texts.ListType7(), 2L, this.arbitraryControl, null, 6));
		}
		// Print stays disabled while the geometry page L1 is shown.
		REXLayoutItem item = base.Layout.GetItem("L1");
		item.DisableCommands.Add("ToolStripMenuItemPrint");
		this.System.SetCaption();
	}
	/// <summary>
	/// For Steel and Concrete, footing data is applied to the rebar extension before the pages reload
	/// from data (both products' pages read the bar catalog it fills).
	/// </summary>
	public override void OnSetDialogs()
	{
		base.OnSetDialogs();
		if ((ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Steel || ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Concrete) && this.rebarExtension != null)
		{
			this.rebarExtension.ApplyFootingData();
		}
		this.RefreshDialogs();
	}
	public override void OnSetData()
	{
		base.OnSetData();
		// A clear run shows no pages, so they have nothing to copy back (they were never loaded).
		if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationClear)
		{
			return;
		}
		// Every page is null-checked before it writes back into the data. RefreshDialogs, by
		// contrast, calls the pages it uses without checks.
		Autodesk.REX.Common.REXInterfaceType type = ThisApplication.Context2.Product.Type;
		if (type != Autodesk.REX.Common.REXInterfaceType.Steel)
		{
			if (type == Autodesk.REX.Common.REXInterfaceType.Concrete && this.wallGeometryControl != null)
			{
				this.wallGeometryControl.SaveData();
			}
		}
		else if (this.geometryControl != null)
		{
			this.geometryControl.SaveData();
		}
		if (this.shelvesControl != null)
		{
			this.shelvesControl.SaveShelfData();
		}
		if (this.rebarSettingsControl != null)
		{
			this.rebarSettingsControl.StoreSettings();
		}
		if (this.materialsPanel != null)
		{
			this.materialsPanel.UpdateDatabase();
		}
		if (this.distributionControl != null)
		{
			this.distributionControl.SaveToDocument();
		}
		if (this.shelfKeyControl != null)
		{
			this.shelfKeyControl.SaveSettings();
		}
		if (this.HasArbitrary() && this.arbitraryControl != null)
		{
			this.arbitraryControl.SetData();
		}
	}
	public override bool OnCanRun()
	{
		return base.RunQuestion(Texts.MessageBoxCaptionQuestion(), Texts.MessageBoxErrorQuestion());
	}
	public override void OnRun()
	{
		base.OnRun();
		// Only Steel generates rebar during the run; a Concrete run does only the base work.
		if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Steel && this.rebarExtension != null)
		{
			this.rebarExtension.GenerateRebar();
		}
	}
	public override void OnShowResults()
	{
		base.OnShowResults();
		// The error list is emptied after the base shows results, so later checks start from an
		// empty list.
		this.System.SystemBase.Errors.Clear();
	}
	public override bool OnCanClose(REXCanCloseType closeType)
	{
		return base.OnCanClose(closeType);
	}
	public override void OnClose()
	{
		base.OnClose();
	}
	public override void OnActivateLayout(REXLayoutItem layoutItem, bool activate)
	{
		base.OnActivateLayout(layoutItem, activate);
		// Only activation does page work; deactivation just reaches the base. RefreshDialogs also
		// calls this directly for the restored page.
		if (activate)
		{
			switch (layoutItem.Name)
			{
			case "L1":
				switch (ThisApplication.Context2.Product.Type)
				{
				case Autodesk.REX.Common.REXInterfaceType.Steel:
					this.geometryControl.Focus();
					break;
				case Autodesk.REX.Common.REXInterfaceType.Concrete:
					this.wallGeometryControl.Focus();
					break;
				}
				break;
			case "L5":
				this.distributionControl.RegisterAndRefresh();
				break;
			case "L7":
				if (this.HasArbitrary())
				{
					this.arbitraryControl.SetLayout();
				}
				break;
			}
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
			return Texts.ModuleDescription();
		}
		if (key == "REX_VersionInfo")
		{
			return Texts.VersionInfo();
		}
		// Other keys come from the resource table; ResourceManager.GetString returns null for a
		// key it lacks.
		return Texts.ResourceManager.GetString(key);
	}
	public override bool OnDataLoad()
	{
		// Pushes a snapshot of all data in file mode before loading. OnDataLoaded pops it on the
		// Steel path when the rebar helper rejects what was loaded.
		return this.System.DataStackPush(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
	}
	public override void OnDataLoaded(bool loaded)
	{
		base.OnDataLoaded(loaded);
		if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Steel && this.rebarExtension != null)
		{
			// A true result keeps the loaded data and reloads the pages. A false result restores
			// the snapshot pushed in OnDataLoad and refreshes the rebar settings instead.
			if (this.rebarExtension.OnDataLoaded(loaded))
			{
				this.RefreshDialogs();
				return;
			}
			this.System.DataStackPop(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
			this.rebarExtension.RefreshRebarSettings();
		}
	}
	public override bool OnDataSave()
	{
		// The base save's result is returned unchanged by the page write-back that follows.
		bool result = base.OnDataSave();
		this.OnSetData();
		return result;
	}
	public override bool OnClear(out bool handled)
	{
		// handled is set first, so the out parameter is assigned on every path. The result is true
		// only for Steel with a rebar helper whose DeleteOldRebar returns true; Concrete and other
		// types return false.
		handled = true;
		return ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Steel && this.rebarExtension != null && this.rebarExtension.DeleteOldRebar();
	}
	private void RefreshDialogs()
	{
		// Pages load without null checks, so OnCreateDialogs must have built them first. For other
		// product types no geometry page loads.
		switch (ThisApplication.Context2.Product.Type)
		{
		case Autodesk.REX.Common.REXInterfaceType.Steel:
			this.geometryControl.LoadData();
			break;
		case Autodesk.REX.Common.REXInterfaceType.Concrete:
			this.wallGeometryControl.LoadData();
			break;
		}
		this.shelvesControl.LoadShelfData();
		this.rebarSettingsControl.LoadSettings();
		this.materialsPanel.UpdateGui();
		this.distributionControl.LoadFromDocument();
		this.shelfKeyControl.LoadSettings();
		if (this.HasArbitrary())
		{
			this.arbitraryControl.SetDialog();
		}
		// Data().Comment holds the name of the layout to reopen; an empty one falls back to L1.
		if (this.Data().Comment == "")
		{
			this.Data().Comment = "L1";
		}
		base.Layout.SelectLayout(this.Data().Comment);
		// OnActivateLayout is called directly, so the page-specific step (focus, distribution
		// refresh, arbitrary setup) runs for the restored page.
		this.OnActivateLayout(base.Layout.GetItem(this.Data().Comment), true);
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
	public override object Command(ref REXCommand command)
	{
		return base.Command(ref command);
	}
	public override object Event(ref REXEvent rexEvent)
	{
		return base.Event(ref rexEvent);
	}
	/// <summary>
	/// Created on first request and reused afterwards; GetControl returns this same instance.
	/// </summary>
	public MainControl GetMainControl()
	{
		if (object.ReferenceEquals(this.mainControl, null))
		{
			this.mainControl = new MainControl(this);
		}
		return this.mainControl;
	}
	/// <summary>
	/// The main form is likewise built once and reused.
	/// </summary>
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
	public WallData Data()
	{
		return this.data;
	}
	public RetainingWallResults Results()
	{
		return this.results;
	}
	public bool HasArbitrary()
	{
		return this.hasArbitrary;
	}
	public void SetHasArbitrary(bool value)
	{
		this.hasArbitrary = value;
	}
	public override REXResults GetResults()
	{
		return this.results;
	}
	public override REXData GetData()
	{
		return this.data;
	}
	/// <summary>
	/// Does nothing when the extension runs without a UI. Items are read in order. A Running kind
	/// adds a geometry-check error with the item's message and moves on. Completed, Failed and
	/// Invalid add a fatal error, show a message box, hide the errors dialog and stop at that item.
	/// Any kind not listed falls through the switch without effect.
	/// </summary>
	public void ReportErrors(List<ValidationItem> items)
	{
		if (!ExtensionContext.Control.NoUI)
		{
			for (int i = 0; i < items.Count; i++)
			{
				ValidationItem item = items[i];
				switch (item.LSao3J7GU)
				{
				case PhaseKind.Completed:
				case PhaseKind.Failed:
					base.System.SystemBase.Errors.AddError("MyError", Texts.ErrorTypeReinfHook(), null, REXErrorLevel.Fatal);
					global::System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), Texts.ErrorTypeReinfShape(), Texts.ModuleDescription(), global::System.Windows.Forms.MessageBoxButtons.OK);
					ExtensionContext.Control.ShowErrorsDialog = false;
					return;
				case PhaseKind.Running:
					base.System.SystemBase.Errors.AddError("MyError", Texts.ErrorCheckGeom() + item.Message, null, REXErrorLevel.Error);
					break;
				case PhaseKind.Invalid:
					base.System.SystemBase.Errors.AddError("MyError", Texts.ErrorTypeReinfShape(), null, REXErrorLevel.Fatal);
					global::System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), Texts.ErrorTypeReinfShape(), Texts.ModuleDescription(), global::System.Windows.Forms.MessageBoxButtons.OK);
					ExtensionContext.Control.ShowErrorsDialog = false;
					return;
				}
			}
		}
	}
	/// <summary>
	/// Every message is recorded. A fatal one is also shown in a message box and hides the errors
	/// dialog; an empty non-fatal message hides the dialog without a box.
	/// </summary>
	public void AddErrorMessage(string message, REXErrorLevel level)
	{
		base.System.SystemBase.Errors.AddError("MyError", message, null, level);
		if (level == REXErrorLevel.Fatal)
		{
			global::System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.ModuleDescription(), global::System.Windows.Forms.MessageBoxButtons.OK);
			ExtensionContext.Control.ShowErrorsDialog = false;
			return;
		}
		if (message == "")
		{
			ExtensionContext.Control.ShowErrorsDialog = false;
		}
	}
	/// <summary>
	/// Returns true when the user cancels: the newer-data notice is then logged as information and
	/// the errors dialog is hidden. OK returns false. IsUpdated is cleared before the question,
	/// whatever the answer.
	/// </summary>
	public bool ConfirmDiscardNewerData()
	{
		string message = base.System.SystemMessage(REXSystem.SystemMesageType.NewerExtensionData);
		this.Data().IsUpdated = false;
		if (global::System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.ModuleDescription(), global::System.Windows.Forms.MessageBoxButtons.OKCancel) == global::System.Windows.Forms.DialogResult.Cancel)
		{
			base.System.SystemBase.Errors.AddError("MyErrorSerializable", message, null, REXErrorLevel.Information);
			ExtensionContext.Control.ShowErrorsDialog = false;
			return true;
		}
		return false;
	}
	/// <summary>
	/// Accessor names differ from the page types they return, so go by the return types. This one
	/// returns the Steel geometry page and CalculationPanel the Concrete one, so each is null on
	/// the other product.
	/// </summary>
	public GeometryControl SectionPanel()
	{
		return this.geometryControl;
	}
	public WallGeometryControl CalculationPanel()
	{
		return this.wallGeometryControl;
	}
	public ShelvesControl SummaryPanel()
	{
		return this.shelvesControl;
	}
	public RebarSettingsControl LoadsPanel()
	{
		return this.rebarSettingsControl;
	}
	public MaterialsPanel MaterialsPanel()
	{
		return this.materialsPanel;
	}
	public ReinforcementDistributionControl DrawingPanel()
	{
		return this.distributionControl;
	}
	public ShelfKeyControl ReportPanel()
	{
		return this.shelfKeyControl;
	}
	/// <summary>
	/// Null when the arbitrary flag was off at dialog creation.
	/// </summary>
	public UserControlArbitrary ArbitraryPanel()
	{
		return this.arbitraryControl;
	}
	/// <summary>
	/// data and results are created in the constructor and returned both by the typed accessors and
	/// by the base overrides GetData and GetResults.
	/// </summary>
	private WallData data;
	private RetainingWallResults results;
	private bool hasArbitrary;
	private MainForm mainForm;
	private MainControl mainControl;
	private GeometryControl geometryControl;
	private WallGeometryControl wallGeometryControl;
	private ShelvesControl shelvesControl;
	private RebarSettingsControl rebarSettingsControl;
	private MaterialsPanel materialsPanel;
	private ReinforcementDistributionControl distributionControl;
	private ShelfKeyControl shelfKeyControl;
	private UserControlArbitrary arbitraryControl;
	/// <summary>
	/// Created in OnCreate; the null guards in the other callbacks allow it to be null.
	/// </summary>
	private RebarExtension rebarExtension;
}
