/*
 * Host extension for slab corner reinforcement that connects the framework's lifecycle callbacks
 * to its data, results, dialogs and run controller. OnCreate builds the geometry, interface
 * manager, structure and controller. OnCreateDialogs builds the controls, and OnCreateLayout
 * registers them as layouts L1 to L4 and restores the saved corner and placement. Afterwards
 * OnSetData, OnDataSave and OnDataLoaded copy values between the controls and the data object,
 * while OnActivateLayout records the active placement.
 */
using Autodesk.REX.Common;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.DReinfSlabCorner;
using REX.DReinfSlabCorner.Resources.Dialogs;
using System.Windows.Forms;
using wDM8AbGrvuFTMg4Bv4U;
using Resources = REX.DReinfSlabCorner.Resources;

namespace SlabCornerAddIn;

internal sealed class ReinfExtension : REXExtension
{
    /// <summary>
    /// GetData and GetSlabData return this one instance, so the host and dialogs share it.
    /// </summary>
    private Data data;

    private ResultsPersistence.BinaryResults results;

    /// <summary>
    /// Set true by the constructor; decides whether the fourth control and layout L4 are built.
    /// </summary>
    private bool arbitraryControlEnabled;
    
    /// <summary>
    /// mainForm and mainControl are created on first request by GetForm and GetMainControl, then
    /// reused.
    /// </summary>
    private MainForm mainForm;

    private MainControl mainControl;

    private SubControl subControl;

    private Control1Geom geomControl;

    /// <summary>
    /// Up and Down share one control type, told apart by the RnfPlacement given to each
    /// constructor.
    /// </summary>
    public Control2ReinfUp UpReinfControl;

    public Control2ReinfUp DownReinfControl;

    public UserControlArbitrary ArbitraryControl;

    private S1MugnGYwdZ0P40tsef.SlabSettings settings;

    public REX.DReinfSlabCorner.Main.SlabGeom SlabGeom;

    public REX.DReinfSlabCorner.Main.REXInterfaceMenager InterfaceManager;

    public TsZKbCvGdCFGaRbXZEW.RunController RunController;

    public REX.DReinfSlabCorner.Main.Structure Structure;

    public ReinfExtension(REXApplication App)
        : base(App)
    {
        // Data and results exist before any lifecycle callback runs.
        data = new Data(this);
        results = new ResultsPersistence.BinaryResults(this);
        SetArbitraryControlEnabled(true);
    }
    
    public REXDrawingControl2D GetDrawingControl()
    {
        // Works only after OnCreateDialogs has created subControl.
        return subControl.GetDrawControl();
    }

    public override void OnCreate()
    {
        TabKind bordStyle = TabKind.None;
        // Clear operations get TabKind.Options; otherwise None is kept, and for Revit hosts that
        // later leads to RunController.Oyipb8Brq being called.
        if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationClear)
        {
            bordStyle = TabKind.Options;
        }

        if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Revit)
        {
            Revit.AutoSelectionRestore = true;
        }

        base.OnCreate();
        SlabGeom = new REX.DReinfSlabCorner.Main.SlabGeom(this, 0);
        InterfaceManager = new REX.DReinfSlabCorner.Main.REXInterfaceMenager(this);
        Structure = new REX.DReinfSlabCorner.Main.Structure(this);
        RunController = new TsZKbCvGdCFGaRbXZEW.RunController(this);
        if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Revit)
        {
            // Only Revit hosts run this check; on false, creation is marked failed and nothing
            // further is set up.
            if (!RunController.WjbNo55jm())
            {
                SetCreateFail();
                return;
            }

            if (bordStyle != TabKind.Options)
            {
                RunController.Oyipb8Brq(TabKind.None);
            }
        }
    }

    public override void OnCreateDialogs()
    {
        base.OnCreateDialogs();
        // In a clear operation no controls are built, which is why OnSetData checks the run
        // context before using them.
        if (ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear)
        {
            subControl = new SubControl(this);
            geomControl = new Control1Geom(this);
            UpReinfControl = new Control2ReinfUp(this, RnfPlacement.Up);
            DownReinfControl = new Control2ReinfUp(this, RnfPlacement.Down);
            if (HasArbitraryControl())
            {
                ArbitraryControl = new UserControlArbitrary(this);
            }
        }
    }
    
    public override void OnCreateLayout()
    {
        base.OnCreateLayout();
        UI.HideCommand("ToolStripSeparatorBPrint");
        UI.HideCommand("ToolStripMenuItemPrint");
        UI.HideCommand("toolStripSeparator7");
        UI.HideCommand("MenuItemPrint");
        UI.HideCommand("MenuItemCalculations");
        // A base flag value is assigned, then more bits are OR'd in, so both sets end up set.
        Layout.ConstOptions = 14337L;
        long constOptions = Layout.ConstOptions;
        Layout.ConstOptions = constOptions | 0xC040L;
        // The names L1 to L4 are matched as strings in OnActivateLayout, OnSetDialogs and the
        // selection below; the last argument is the layout index 0 to 3.
        Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L1", "", Resources.Strings.Texts.hX9k9AshWM(), 20L, geomControl, subControl, 0));
        Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L2", "", Resources.Strings.Texts.NPJkgBPXQ5(), 20L, UpReinfControl, subControl, 1));
        Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L3", "", Resources.Strings.Texts.mBSkmj73qd(), 20L, DownReinfControl, subControl, 2));
        if (HasArbitraryControl())
        {
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L4", "", Resources.Strings.Texts.ttMkQ0FjmB(), 20L, ArbitraryControl, subControl, 3));
        }

        REXLayoutItem item = Layout.GetItem("L1");
        item.DisableCommands.Add("ToolStripMenuItemPrint");
        System.SetCaption();
        InterfaceManager.Init();
        if (RunController != null) RunController.XUPKLw0Yt();
        UpReinfControl.SetDialog();
        DownReinfControl.SetDialog();
        if (HasArbitraryControl())
        {
            ArbitraryControl.SetDialog();
        }

        // With Unknown placement the viewer is redrawn and the corner selected, but no layout is
        // chosen. ActCorner is passed plus one, so ActCorner 0 selects GetCorner(1).
        if (GetSlabData().ActRnfPlac == RnfPlacement.Unknown)
        {
            InterfaceManager.ActiveLayout = RnfPlacement.Unknown;
            InterfaceManager.RedrawViewer(true, true);
            InterfaceManager.SetSelectedElement(SlabGeom.GetCorner(GetSlabData().ActCorner + 1), true);
            return;
        }

        InterfaceManager.ActiveLayout = GetSlabData().ActRnfPlac;
        InterfaceManager.RedrawViewer(true, true);
        InterfaceManager.SetSelectedElement(SlabGeom.GetCorner(GetSlabData().ActCorner + 1), true);
        // Any placement other than Up selects L3.
        if (GetSlabData().ActRnfPlac == RnfPlacement.Up)
        {
            Layout.SelectLayout("L2");
        }
        else
        {
            Layout.SelectLayout("L3");
        }
    }

    public override void OnSetDialogs()
    {
        base.OnSetDialogs();
        geomControl.SetDialog();
        // Unknown opens L1, Up L2, and anything else L3.
        if (GetSlabData().ActRnfPlac == RnfPlacement.Unknown)
        {
            Layout.SelectLayout("L1");
        }
        else if (GetSlabData().ActRnfPlac == RnfPlacement.Up)
        {
            Layout.SelectLayout("L2");
        }
        else
        {
            Layout.SelectLayout("L3");
        }
    }

    public override void OnSetData()
    {
        base.OnSetData();
        if (ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear)
        {
            // The corner is read once so both reinforcement controls store values for the same
            // corner.
            int actCorner = GetSlabData().ActCorner;
            geomControl.SetData();
            UpReinfControl.GetDataFromDialog(actCorner, RnfPlacement.Up);
            DownReinfControl.GetDataFromDialog(actCorner, RnfPlacement.Down);
            if (HasArbitraryControl() && ArbitraryControl != null)
            {
                ArbitraryControl.SetData();
            }
        }
    }

    public override bool OnClear(out bool CancelCanClose)
    {
        // CancelCanClose is always set; the result is false when no run controller exists.
        CancelCanClose = true;
        return RunController != null && RunController.rxKBvUypi();
    }

    public override bool OnDataSave()
    {
        // The base save runs before dialog values are copied into data, and its result is returned
        // unchanged.
        bool resultCore = base.OnDataSave();
        int actCorner = GetSlabData().ActCorner;
        geomControl.SetData();
        UpReinfControl.GetDataFromDialog(actCorner, RnfPlacement.Up);
        DownReinfControl.GetDataFromDialog(actCorner, RnfPlacement.Down);
        return resultCore;
    }

    public override void OnDataLoaded(bool RealLoaded)
    {
        base.OnDataLoaded(RealLoaded);
        // Dialogs are refilled only for a real load.
        if (RealLoaded)
        {
            int actCorner = GetSlabData().ActCorner;
            geomControl.SetDialog();
            UpReinfControl.PutDataToDialog(actCorner, RnfPlacement.Up);
            DownReinfControl.PutDataToDialog(actCorner, RnfPlacement.Down);
        }
    }
    
    public override bool OnCanRun()
    {
        if (RunQuestion(Resources.Strings.Texts.AsTkEhuZKv(), Resources.Strings.Texts.my1k3V1Mc7()))
        {
            return true;
        }

        return false;
    }
    
    public override void OnRun()
    {
        base.OnRun();
        // Compares the RunContext string, while other members compare StandardRunContext; in a
        // clear operation the controller isn't called.
        if (!(ExtensionContext.Control.RunContext == "OperationClear"))
        {
            RunController.og();
        }
    }
    
    public override void OnShowResults()
    {
        base.OnShowResults();
    }

    public override bool OnCanClose(REXCanCloseType Type)
    {
        return base.OnCanClose(Type);
    }
        
    public override void OnClose()
    {
        base.OnClose();
    }

    public override void OnActivateLayout(REXLayoutItem item, bool Printing)
    {
        base.OnActivateLayout(item, Printing);
        // L1 and L4 both map to Unknown, so after L4 is active a later OnSetDialogs opens L1.
        RnfPlacement rnfPlacement = item.Name switch
        {
            "L3" => RnfPlacement.Down,
            "L2" => RnfPlacement.Up,
            _ => RnfPlacement.Unknown
        };
        InterfaceManager.LayoutChanged(rnfPlacement);
        // Stored so the next OnCreateLayout or OnSetDialogs reopens this placement.
        GetSlabData().ActRnfPlac = rnfPlacement;
    }

    public override void OnErrorSelected(REXErrorsEventArgs e)
    {
        base.OnErrorSelected(e);
    }

    public override string OnGetText(string name)
    {
        // Two keys have fixed texts; any other name is looked up in the resource strings under
        // that same name.
        return name switch
        {
            "REX_ModuleDescription" => Resources.Strings.Texts.VPkk0JcYJB(),
            "REX_VersionInfo" => Resources.Strings.Texts.p6ykZt4OnY(),
            _ => Resources.Strings.Texts.sx.GetString(name),
        };
    }
    
    public override bool Create()
    {
        bool num = base.Create();
        return num;
    }
    
    public override void Setup()
    {
        base.Setup();
    }

    public override object Command(ref REXCommand Command)
    {
        REXCommand command = Command;
        // Only an Action whose object is the string UserInterface is handled here. A Finder host
        // answers true for ASDCreate or ASDModify and false for other run contexts. Any other host
        // gets null without calling the base.
        if (command.Command == REXCommandType.Action)
        {
            command = Command;
            if (((object)command.CommandObject).GetType().Equals(typeof(string)))
            {
                command = Command;
                if ((string)command.CommandObject == "UserInterface")
                {
                    if (ThisApplication.Context2.Product.Type == REXInterfaceType.Finder)
                    {
                        if (ExtensionContext.Control.RunContext == "ASDCreate" || ExtensionContext.Control.RunContext == "ASDModify")
                        {
                            return true;
                        }

                        return false;
                    }

                    return null;
                }
            }
        }

        return base.Command(ref Command);
    }

    public override object Event(ref REXEvent Event)
    {
        return base.Event(ref Event);
    }

    public MainControl GetMainControl()
    {
        // The first call creates the control; later calls and GetControl return the same one.
        if (object.ReferenceEquals(mainControl, null))
        {
            mainControl = new MainControl(this);
        }

        return mainControl;
    }
    
    public override REXExtensionForm GetForm()
    {
        if (object.ReferenceEquals(mainForm, null))
        {
            mainForm = new MainForm(this);
        }

        return mainForm;
    }

    public override REXExtensionControl GetControl()
    {
        return GetMainControl();
    }

    public Data GetSlabData()
    {
        return data;
    }

    public ResultsPersistence.BinaryResults GetSlabResults()
    {
        return results;
    }

    public bool HasArbitraryControl()
    {
        return arbitraryControlEnabled;
    }

    public void SetArbitraryControlEnabled(bool enabled)
    {
        arbitraryControlEnabled = enabled;
    }
    
    public override REXResults GetResults()
    {
        return results;
    }
    
    public override REXData GetData()
    {
        return data;
    }
    
    public override REXExtensionSettings GetSettings()
    {
        // Created on first request and cached.
        if (settings == null)
        {
            settings = new S1MugnGYwdZ0P40tsef.SlabSettings(this);
        }
        return settings;
    }
    
    public void ReportError(string text, REXErrorLevel level)
    {
        // With NoUI set, errors are neither recorded nor shown.
        if (!ExtensionContext.Control.NoUI)
        {
            System.SystemBase.Errors.AddError("MyError", text, null, level);
            if (level == REXErrorLevel.Severe)
            {
                // Severe errors also get a message box over the host window, and the errors dialog
                // is then switched off.
                MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), text, Resources.Strings.Texts.VPkk0JcYJB(), MessageBoxButtons.OK);
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }
    }
}
