/*
 * Entry point of the column reinforcement module for the host framework. OnCreate chooses a
 * host-specific IExtensionCallbacks from the product type and API context and records whether a
 * detailing or formwork host is running. OnCreateDialogs builds the editing controls, and
 * OnCreateLayout registers them as pages L1 to L4. Data flows from model to controls in
 * OnSetDialogs and RefreshDialogs, and from controls back to model in OnSetData. The calls must
 * come in that order, because layout and refresh use the controls without null checks. Reporting
 * helpers turn entry statuses and messages into error-list items and message boxes unless the host
 * runs without UI.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Common;
using REX.Common;
using REX.DReinfColumn.Resources.Dialogs;
using REX.DReinfColumn.Resources.Strings;
using ColumnEntries;
using ColumnStatus;
using ExtensionHost;

namespace ColumnCore
{
    /// <summary>
    /// Main extension of the column reinforcement module
    /// </summary>
    internal sealed class ColumnExtension : REXExtension
    {
        /// <summary>
        /// Set only for the ASD product in OnCreate; it chooses the section editor or the structure
        /// geometry control for page L1 and changes the run and close paths.
        /// </summary>
        private bool isDetailingContext;
        /// <summary>
        /// True only in an ASD host whose run context is exactly "ASDFormwork"; it hides pages L2
        /// to L4 and renames the form.
        /// </summary>
        private bool isFormworkContext;
        private RebarColumn2.RebarColumnData data;
        private ResultsModel.ResultsData results;
        /// <summary>
        /// True from the constructor and cleared for ASD hosts; it gates the L4 page and every
        /// arbitrary control call, so it must be settled before OnCreateDialogs.
        /// </summary>
        private bool arbitraryEnabled;
        private MainForm mainForm;
        private MainControl mainControl;
        private StructureDimensions.StructureGeometryControl structureGeometryControl;
        private StirrupDesign.StirrupEditorControl stirrupEditorControl;
        private LongitudinalBars.LongitudinalBarsControl barsControl;
        private ColumnSectionEditor.SectionGeometryControl sectionGeometryControl;
        private UserControlArbitrary arbitraryControl;
        /// <summary>
        /// Stays null until OnCreate chooses an implementation, and stays null for a non-Revit,
        /// non-ASD product in API context.
        /// </summary>
        private IExtensionCallbacks callbacks;
        private REX.API.Reinforcement.Column.Geometry geometry;
        private REX.API.Reinforcement.Column.Bars bars;
        private REX.API.Reinforcement.Column.Stirrup stirrup;
        private List<object> elements;
        private REX.DReinfColumn.ExtensionAPI api;

        public ColumnExtension(REXApplication App) : base(App)
        {
            data = new RebarColumn2.RebarColumnData(this);
            results = new ResultsModel.ResultsData(this);
            ArbitraryEnabled = true;
            geometry = new REX.API.Reinforcement.Column.Geometry();
            bars = new REX.API.Reinforcement.Column.Bars();
            stirrup = new REX.API.Reinforcement.Column.Stirrup();
            elements = new List<object>();
        }

        public override void OnCreate()
        {
            // Runs on every call for Revit, even when callbacks already exist.
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
                Revit.AutoSelectionRestore = true;
            // Callbacks are chosen only once; a later OnCreate only forwards to callbacks.OnCreate
            // below.
            if (callbacks == null)
            {
                if (data == null)
                    data = new RebarColumn2.RebarColumnData(this);
                base.OnCreate();
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
                {
                    // In each host, APIContext selects the API-driven variant instead of the
                    // interactive one.
                    if (ExtensionContext.Control.APIContext)
                        callbacks = new ColumnRebar.ColumnRebarExtension(this);
                    else
                        callbacks = new RebarColumn.RebarColumnExtension(this);
                }
                else if (ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
                {
                    isDetailingContext = true;
                    isFormworkContext = ExtensionContext.Control.RunContext == "ASDFormwork";
                    if (ExtensionContext.Control.APIContext)
                        callbacks = new RebarColumnApi.RebarColumnApiExtension(this);
                    else
                        callbacks = new RebarColumnAddIn.RebarColumnExtension(this);
                    ArbitraryEnabled = false;
                }
                else if (!ExtensionContext.Control.APIContext)
                {
                    callbacks = new StandaloneColumn.StandaloneColumnExtension(this);
                }
            }
            // Forwarding is skipped when the run context is a clear operation.
            if (callbacks != null && ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear)
                callbacks.OnCreate();
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            // The bars and stirrup controls are always built, but only one of the two geometry
            // controls is built; the other stays null, which is why OnSetData checks each for
            // null.
            barsControl = new LongitudinalBars.LongitudinalBarsControl(this);
            if (isDetailingContext)
                sectionGeometryControl = new ColumnSectionEditor.SectionGeometryControl(this);
            else
                structureGeometryControl = new StructureDimensions.StructureGeometryControl(this);
            stirrupEditorControl = new StirrupDesign.StirrupEditorControl(this);
            if (ArbitraryEnabled)
                arbitraryControl = new UserControlArbitrary(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            mainForm.SetLayout();
            barsControl.RegisterControl();
            if (isDetailingContext)
                sectionGeometryControl.BindExtension();
            else
                structureGeometryControl.RegisterControl();
            stirrupEditorControl.RegisterWithHost();

            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");
            UI.HideCommand("toolStripSeparator7");
            UI.HideCommand("MenuItemPrint");
            UI.HideCommand("MenuItemCalculations");

            // The first assignment replaces any earlier options, then the second mask is ORed in;
            // the two masks share no bits, so the result is 2049 + 49216 = 51265.
            Layout.ConstOptions = 2049L;
            Layout.ConstOptions |= 49216L;

            // Page names L1 to L4 with indexes 0 to 3 are the keys used by OnActivateLayout and
            // stored in ColumnData.Label.
            if (isDetailingContext)
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L1", "", Texts.ListType1, 2L, sectionGeometryControl, null, 0));
            else
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L1", "", Texts.ListType1, 2L, structureGeometryControl, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L2", "", Texts.ListType2, 2L, stirrupEditorControl, null, 1));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L3", "", Texts.ListType3, 2L, barsControl, null, 2));
            if (ArbitraryEnabled)
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L4", "", Texts.ListType4, 2L, arbitraryControl, null, 3));

            if (isFormworkContext)
            {
                // i takes 2, 3 and 4, hiding L2, L3 and L4; the null check covers L4, which is not
                // added when ArbitraryEnabled is false.
                for (int i = 2; i < 5; i++)
                {
                    REXLayoutItem item = Layout.GetItem("L" + i.ToString());
                    if (item != null)
                        item.Visible = false;
                }
            }

            // L1 is added on both branches above, so this lookup is expected to find it.
            REXLayoutItem firstItem = Layout.GetItem("L1");
            firstItem.DisableCommands.Add("ToolStripMenuItemPrint");
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            if (callbacks != null)
                callbacks.OnSetDialogs();
            // Runs after the host callback, so the controls show whatever the callback put into
            // the model.
            RefreshDialogs();
        }

        public override void OnSetData()
        {
            // Copies control values back into the model; each control is checked because only some
            // of them exist in a given host.
            base.OnSetData();
            if (barsControl != null)
                barsControl.SaveData();
            if (structureGeometryControl != null)
                structureGeometryControl.SaveData();
            if (stirrupEditorControl != null)
                stirrupEditorControl.SaveToSection();
            if (sectionGeometryControl != null)
                sectionGeometryControl.WriteToModel();
            if (ArbitraryEnabled && arbitraryControl != null)
                arbitraryControl.SetData();
        }

        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
                return Texts.ModuleDescription;
            // Any other name comes from the resource table, which gives null for a name it does
            // not hold.
            return Texts.ResourceManager.GetString(Name);
        }

        public override bool OnCanRun()
        {
            // Both ASD callback classes are or derive from RebarColumnAddIn.RebarColumnExtension,
            // so the cast matches what OnCreate assigns in detailing hosts.
            if (isDetailingContext)
                return ((RebarColumnAddIn.RebarColumnExtension)Callbacks).ShowDrawingDialog();
            return base.OnCanRun();
        }

        public override bool OnCanClose()
        {
            return base.OnCanClose();
        }

        public override void OnClose()
        {
            if (!isDetailingContext)
            {
                // The as-cast yields null for the API and standalone variants, so only the
                // interactive Revit callback releases resources here.
                RebarColumn.RebarColumnExtension revitCallbacks = Callbacks as RebarColumn.RebarColumnExtension;
                if (revitCallbacks != null)
                    revitCallbacks.ReleaseResources();
            }
            base.OnClose();
        }

        public override void OnRun()
        {
            base.OnRun();
            if (callbacks != null)
                callbacks.OnRun();
        }

        public override void OnShowResults()
        {
            base.OnShowResults();
            // Clears the error list once results have been shown.
            this.System.SystemBase.Errors.Clear();
        }

        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            if (LItem == null)
                return;
            base.OnActivateLayout(LItem, Activate);
            if (Activate)
            {
                // Stores the active page name so RefreshDialogs can reopen the same page later.
                ColumnData.Label = LItem.Name;
                switch (LItem.Name)
                {
                    case "L1":
                        if (isDetailingContext)
                            sectionGeometryControl.BindExtension();
                        else
                            structureGeometryControl.RegisterControl();
                        break;
                    case "L2":
                        stirrupEditorControl.RegisterWithHost();
                        break;
                    case "L3":
                        barsControl.RegisterControl();
                        break;
                    case "L4":
                        if (ArbitraryEnabled)
                            arbitraryControl.SetLayout();
                        break;
                }
            }
        }

        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
        }

        public override bool OnDataLoad()
        {
            // Pushes all data in file mode before loading, so OnDataLoaded can pop it back if the
            // callback rejects the loaded data.
            return this.System.DataStackPush(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
        }

        public override void OnDataLoaded(bool Result)
        {
            base.OnDataLoaded(Result);
            // In API context, or with no callback, loaded data is kept with no refresh and no pop.
            if (callbacks != null && !ExtensionContext.Control.APIContext)
            {
                if (callbacks.OnDataLoaded(Result))
                {
                    RefreshDialogs();
                    return;
                }
                // A rejected load pops the state pushed in OnDataLoad and then lets the callback
                // react through OnDataBack.
                this.System.DataStackPop(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
                callbacks.OnDataBack();
            }
        }

        public override bool OnDataSave()
        {
            // The base save runs first and its result is returned unchanged; OnSetData then writes
            // the control values into the model.
            bool result = base.OnDataSave();
            OnSetData();
            return result;
        }

        public override bool OnClear(out bool Implemented)
        {
            // Implemented is always reported as true; the result is false whenever no callback
            // exists.
            Implemented = true;
            return callbacks != null && callbacks.OnClear();
        }

        /// <summary>
        /// Loads the model into the controls, then reopens the stored page; an empty label, or one
        /// naming a missing or hidden page, falls back to L1. For example, a stored "L3" in a
        /// formwork host becomes "L1" because L3 is hidden.
        /// </summary>
        private void RefreshDialogs()
        {
            if (!isDetailingContext)
                structureGeometryControl.LoadData();
            else
                sectionGeometryControl.InitializeControl();
            barsControl.LoadData();
            stirrupEditorControl.LoadFromSection();
            if (ArbitraryEnabled)
                arbitraryControl.SetDialog();

            if (ColumnData.Label == "")
            {
                ColumnData.Label = "L1";
            }
            else
            {
                REXLayoutItem item = Layout.GetItem(ColumnData.Label);
                if (item == null || !item.Visible)
                    ColumnData.Label = "L1";
            }
            Layout.SelectLayout(ColumnData.Label);
            // Called directly so the selected page's control is registered even if selecting the
            // layout raises no activation.
            OnActivateLayout(Layout.GetItem(ColumnData.Label), true);

            if (isFormworkContext)
                ThisApplication.GetExtension().GetForm().Text = Texts.NameColumn;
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

        public override object Command(ref REXCommand CommandStruct)
        {
            return base.Command(ref CommandStruct);
        }

        public override object Event(ref REXEvent EventStruct)
        {
            base.Event(ref EventStruct);
            return null;
        }

        public MainControl GetMainControl()
        {
            // Created lazily on first request; GetControl returns this same instance.
            if (mainControl == null)
                mainControl = new MainControl(this);
            return mainControl;
        }

        public override REXExtensionForm GetForm()
        {
            // mainForm is assigned only here, so OnCreateLayout, which calls mainForm.SetLayout,
            // relies on GetForm having run first.
            if (mainForm == null)
                mainForm = new MainForm(this);
            return mainForm;
        }

        public override REXExtensionControl GetControl()
        {
            return GetMainControl();
        }

        public RebarColumn2.RebarColumnData ColumnData
        {
            get { return data; }
        }

        public ResultsModel.ResultsData ColumnResults
        {
            get { return results; }
        }

        public bool ArbitraryEnabled
        {
            get { return arbitraryEnabled; }
            set { arbitraryEnabled = value; }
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
            // Created once and reused for every later request.
            if (api == null)
                api = new REX.DReinfColumn.ExtensionAPI(this);
            return api;
        }

        /// <summary>
        /// Builds the message for the status of an entry
        /// </summary>
        /// <returns>True when the status stops the process</returns>
        public bool IsBlockingStatus(ExtensionEntry entry, out string message)
        {
            // Hook and hook-type errors and shape errors block with fixed texts. Geometry and span
            // errors only warn, with the entry's message appended to a resource text. Ok and any
            // other status give an empty message and false.
            switch (entry.Status)
            {
                case EntryStatus.HookError:
                case EntryStatus.HookTypeError:
                    message = Texts.ErrorTypeReinfHook;
                    return true;
                case EntryStatus.GeometryError:
                    message = Texts.ErrorCheckGeom + entry.Message;
                    return false;
                case EntryStatus.ShapeError:
                    message = Texts.ErrorTypeReinfShape;
                    return true;
                case EntryStatus.SpanError:
                    message = Texts.ErrorElementSpan + entry.Message;
                    return false;
                default:
                    message = "";
                    return false;
            }
        }

        public void ReportEntries(List<ExtensionEntry> entries)
        {
            // Nothing is reported when the host has no UI.
            if (!ExtensionContext.Control.NoUI)
            {
                for (int i = 0; i < entries.Count; i++)
                {
                    ExtensionEntry entry = entries[i];
                    string message = "";
                    // The first blocking entry is logged as an error, shown in a message box and
                    // suppresses the errors dialog; the loop then returns, so later entries are
                    // not reported.
                    if (IsBlockingStatus(entry, out message))
                    {
                        this.System.SystemBase.Errors.AddError("MyError", message, null, REXErrorLevel.Error);
                        MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.ModuleDescription, MessageBoxButtons.OK);
                        ExtensionContext.Control.ShowErrorsDialog = false;
                        return;
                    }
                    // Non-blocking entries, Ok ones included, are added as warnings even when
                    // their message is empty.
                    this.System.SystemBase.Errors.AddError("MyError", message, null, REXErrorLevel.Warning);
                }
            }
        }

        public void ReportError(string message, REXErrorLevel level)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                this.System.SystemBase.Errors.AddError("MyError", message, null, level);
                // Error level shows a message box and suppresses the errors dialog; at other
                // levels only an empty message suppresses it, for example a Warning with "".
                if (level == REXErrorLevel.Error)
                {
                    MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.ModuleDescription, MessageBoxButtons.OK);
                    ExtensionContext.Control.ShowErrorsDialog = false;
                    return;
                }
                if (message == "")
                    ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        /// <summary>
        /// Asks whether data saved by a newer version may be loaded
        /// </summary>
        /// <returns>True when the user cancelled</returns>
        public bool RejectNewerData()
        {
            if (!ExtensionContext.Control.NoUI)
            {
                string message = this.System.SystemMessage(REXSystem.SystemMesageType.NewerExtensionData);
                // Cleared before the question, whatever the user answers.
                ColumnData.DefaultsApplied = false;
                // Only Cancel logs an Info item, suppresses the errors dialog and returns true;
                // OK, or running without UI, returns false.
                if (MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.ModuleDescription, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    this.System.SystemBase.Errors.AddError("MyErrorSerializable", message, null, REXErrorLevel.Info);
                    ExtensionContext.Control.ShowErrorsDialog = false;
                    return true;
                }
            }
            return false;
        }

        public LongitudinalBars.LongitudinalBarsControl BarsControl
        {
            get { return barsControl; }
        }

        public StirrupDesign.StirrupEditorControl StirrupControl
        {
            get { return stirrupEditorControl; }
        }

        public StructureDimensions.StructureGeometryControl GeometryControl
        {
            get { return structureGeometryControl; }
        }

        public UserControlArbitrary ArbitraryControl
        {
            get { return arbitraryControl; }
        }

        public IExtensionCallbacks Callbacks
        {
            get { return callbacks; }
        }

        public REX.API.Reinforcement.Column.Geometry ColumnGeometry
        {
            get { return geometry; }
        }

        public REX.API.Reinforcement.Column.Bars ColumnBars
        {
            get { return bars; }
        }

        public REX.API.Reinforcement.Column.Stirrup ColumnStirrup
        {
            get { return stirrup; }
        }

        public List<object> SelectedElements
        {
            get { return elements; }
            // The setter replaces the list reference, so null can be stored.
            set { elements = value; }
        }
    }
}
