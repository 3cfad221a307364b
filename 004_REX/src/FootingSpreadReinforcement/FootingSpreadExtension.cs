/*
 * Drives one host extension for spread footing reinforcement. OnCreate picks a handler object from
 * the host product type and API context, and most later lifecycle calls forward to that handler.
 * OnCreateDialogs builds the input pages, OnCreateLayout registers them as pages L1 to L6
 * according to footing and column types, and OnSetData and OnSetViewerData move values between the
 * pages and the data. OnCreate must precede layout building, since page visibility reads the
 * handler. OnCreateDialogs must precede OnCreateLayout and OnSetViewerData, because those
 * dereference the pages without null checks.
 */
using System;
using Autodesk.REX.Common;
using System.Windows.Forms;
using REX.Common;

using System.Collections.Generic;
using REX.DReinfFootingSpread;
using REX.DReinfFootingSpread.Resources.Dialogs;
using REX.DReinfFootingSpread.Resources.Strings;
using SpreadFootingRebar;
using FootingGeometry;
using FootingSpreadUi;
using StirrupUi;
using Dowel;
using ReinforcedFootingUi;
using FootingReinfUi;
using FootingReinforcement;
using Core;
using FootingSpreadReinforcement2;
using ExtensionHandling;
using ElementMatching;


namespace FootingSpreadReinforcement
{
    /// <summary>
    /// Extension entry point. Required.
    /// </summary>
    sealed class FootingSpreadExtension : REXExtension
    {
        /// <summary>
        /// Returned both by ExtensionData and GetData, so typed callers and the host work on one
        /// object.
        /// </summary>
        private SpreadFootingData _mData;
        private ExtensionResults _mResults;
        /// <summary>
        /// Gates creating, saving and loading the L6 page. It starts true and only the AutoCAD
        /// branch of OnCreate clears it.
        /// </summary>
        private bool _mArbitraryPage;
        /// <summary>
        /// Created lazily by GetForm, and OnCreateLayout calls SetLayout on it, so GetForm must
        /// already have run.
        /// </summary>
        private MainForm RextensionPRForm;
        private MainControl RextensionControl;
        private FootingGeometryPanel REXDialog_GeometryPanel;
        private FootingGeometryControl REXDialog_FootingGeometry;
        private StirrupPanel REXDialog_Stirrup;
        private DowelUserControl REXDialog_Dowel;
        private ReinfBotControl REXDialog_ReinfBot;
        private ReinfTopControl REXDialog_ReinfTop;
        private UserControlArbitrary REXDialog_Arbitrary;
        /// <summary>
        /// Chosen once in OnCreate and null before that. It stays null for API contexts on products
        /// other than Revit and AutoCAD.
        /// </summary>
        private IExtension _rexExtension;
        private REX.API.Reinforcement.FootingSpread.Geometry _mGeometry;
        private REX.API.Reinforcement.FootingSpread.BottomBars _mBottomBars;
        private REX.API.Reinforcement.FootingSpread.Dowels _mDowels;
        private REX.API.Reinforcement.FootingSpread.TopBars _mTopBars;
        private REX.API.Reinforcement.FootingSpread.StirrupsInThePier _mStirrupsInThePier;
        private List<object> _mAddReinforcement;
        private ExtensionAPI _mAPIExtension;
        /// <summary>
        /// True only in the AutoCAD branch. It swaps in FootingGeometryControl for L1, makes every
        /// page pass the visibility check, and makes OnCanRun depend on an element pick.
        /// </summary>
        private bool _mRextensionForm;
        /// <summary>
        /// Set when the run context is exactly "ASDFormwork". It hides L2 to L6 and retitles the
        /// form.
        /// </summary>
        private bool _IsAscForm;

        public FootingSpreadExtension(REXApplication App)
            : base(App)
        {

            _mData = new SpreadFootingData(this);
            _mResults = new ExtensionResults(this);

            SetArbitraryPageEnabled(true);

            _mGeometry = new REX.API.Reinforcement.FootingSpread.Geometry();
            _mBottomBars = new REX.API.Reinforcement.FootingSpread.BottomBars();
            _mDowels = new REX.API.Reinforcement.FootingSpread.Dowels();
            _mStirrupsInThePier = new REX.API.Reinforcement.FootingSpread.StirrupsInThePier();
            _mTopBars = new REX.API.Reinforcement.FootingSpread.TopBars();
            _mAddReinforcement = new List<object>();


        }

        #region Overrides of MenuExtension

        public override void OnCreate()
        {
            // Repeated OnCreate calls keep the first handler and skip base.OnCreate, but still
            // reach the handler's OnCreate below.
            if (_rexExtension == null)
            {
                base.OnCreate();
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_INTERFACE_TYPE_REVIT)
                {
                    if (ExtensionContext.Control.APIContext)
                    {
                        _rexExtension = new FootingSpreadExtensionHandler(this);
                    }
                    else
                    {
                        _rexExtension = new FootingReinforcementCommand(this);
                    }
                }
                else if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_INTERFACE_TYPE_AUTOCAD)
                {

                    // These flags are set here so that OnCreateDialogs and OnCreateLayout can
                    // branch on them.
                    _mRextensionForm = true;
                    _IsAscForm = ExtensionContext.Control.RunContext == "ASDFormwork";


                    if (ExtensionContext.Control.APIContext)
                    {
                        _rexExtension = new ElementMatcher(this);
                    }
                    else
                    {
                        _rexExtension = new FootingSpreadAddIn.FootingSpreadExtension(this);
                    }
                    // Any later HasArbitraryPage check then skips creating, registering, saving
                    // and loading page L6.
                    SetArbitraryPageEnabled(false);
                }
                else if (!ExtensionContext.Control.APIContext)
                {
                    _rexExtension = new ExtensionBase(this);
                }
            }
            // Only the OperationClear run context skips the handler's own OnCreate.
            if (ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear)

            { _rexExtension.OnCreate(); }
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            REXDialog_GeometryPanel = new FootingGeometryPanel(this);

            // Outside form mode this page stays null, which OnSetData covers with a null check and
            // OnSetViewerData with the same flag.
            if (_mRextensionForm)
            {
                REXDialog_FootingGeometry = new FootingGeometryControl(this);
            }
            REXDialog_ReinfBot = new ReinfBotControl(this);
            REXDialog_ReinfTop = new ReinfTopControl(this);
            REXDialog_Dowel = new DowelUserControl(this);
            REXDialog_Stirrup = new StirrupPanel(this);
            if (HasArbitraryPage())
                REXDialog_Arbitrary = new UserControlArbitrary(this);

        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            RextensionPRForm.SetLayout();

            REXDialog_GeometryPanel.RegisterPanel();

            if (_mRextensionForm)
            {
                REXDialog_FootingGeometry.ShowEditor();
            }
            REXDialog_Dowel.RegisterControl();
            REXDialog_Stirrup.ShowEditor();
            REXDialog_ReinfBot.RegisterWithHost();
            REXDialog_ReinfTop.RegisterPanel();

            UI.HideCommand("ToolStripSeparatorBPrint");

            UI.HideCommand("ToolStripMenuItemPrint");
            UI.HideCommand("toolStripSeparator7");
            UI.HideCommand("MenuItemPrint");
            UI.HideCommand("MenuItemCalculations");

            // The second assignment ORs more bits into the first, so the two lines must stay in
            // this order.
            Layout.ConstOptions = 2049L;
            Layout.ConstOptions |= 49216L;

            // Both branches register the name "L1": the geometry panel outside form mode, and
            // FootingGeometryControl in form mode. The last argument rises from 0 to 5 across L1
            // to L6.
            if (!_mRextensionForm)
            {
                if (layoutChefPageVisible("L1"))
                {
                    Layout.AddLayout(new REXLayoutItem(
                                REXLayoutItem.LayoutType.Layout,
                                "L1",  // name
                                "",
                                Texts.GetListType1(),
                                2L,
                                REXDialog_GeometryPanel,
                                null,
                                0));
                }
            }
            else if (layoutChefPageVisible("L1"))
            {
                Layout.AddLayout(new REXLayoutItem(
                                REXLayoutItem.LayoutType.Layout,
                                "L1",  // name
                                "",
                                Texts.GetListType1(),
                                2L,
                                REXDialog_FootingGeometry,
                                null,
                                0));
            }

            if (layoutChefPageVisible("L2"))
            {
                Layout.AddLayout(new REXLayoutItem(
                                    REXLayoutItem.LayoutType.Layout,
                                    "L2",  // name
                                    "",
                                    Texts.GetListType2(),
                                    2L,
                                    REXDialog_ReinfBot,
                                    null,
                                    1));
            }

            if (layoutChefPageVisible("L3"))
            {
                Layout.AddLayout(new REXLayoutItem(
                                REXLayoutItem.LayoutType.Layout,
                                "L3",  // name
                                "",
                                Texts.GetListType3(),
                                2L,
                                REXDialog_ReinfTop,
                                null,
                                2));
            }

            if (layoutChefPageVisible("L4"))
            {
                Layout.AddLayout(new REXLayoutItem(
                                REXLayoutItem.LayoutType.Layout,
                                "L4",  // name
                                "",
                                Texts.GetListType4(),
                                2L,
                                REXDialog_Dowel,
                                null,
                                3));
            }
            if (layoutChefPageVisible("L5"))
            {
                Layout.AddLayout(new REXLayoutItem(
                                REXLayoutItem.LayoutType.Layout,
                                "L5",  // name
                                "",
                                Texts.GetListType5(),
                                2L,
                                REXDialog_Stirrup,
                                null,
                                4));
            }

            // L6 exists only when the arbitrary page is enabled; layoutChefPageVisible alone would
            // always allow it.
            if (HasArbitraryPage() && layoutChefPageVisible("L6"))
            { Layout.AddLayout(new REXLayoutItem(
                                 REXLayoutItem.LayoutType.Layout,
                                 "L6",  // name
                                "",
                                 Texts.GetListType6(),
                                 2L,
                                REXDialog_Arbitrary,
                                 null,
                                 5));
            }


            // Loops i from 2 to 6 to hide L2 through L6, leaving only L1 visible. GetItem returns
            // null for pages that were never added.
            if (_IsAscForm)
            {
                for (int i = 2; i <7; i++)
                {
                    REXLayoutItem _sec =  Layout.GetItem("L" + i);
                    if(_sec !=null) _sec.Visible = false;
                }

            }
            // A trapezoid footing hides L3 even where layoutChefPageVisible allowed it, for
            // example in form mode or with a non-square column.
            if (Calculation().OnTypeFooting == TypeFooting.TRAPEZOID)
            {
                REXLayoutItem _Step = Layout.GetItem("L3");
                if (_Step != null)
                    _Step.Visible = false;
            }
            REXLayoutItem RLay = Layout.GetItem("L1");
            if (RLay != null)
                RLay.DisableCommands.Add("ToolStripMenuItemPrint");

            // The caption is set only after all pages are registered.
            System.SetCaption();
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            // The handler's OnSetDialogs runs before the pages are filled from data.
            if (_rexExtension != null) { _rexExtension.OnSetDialogs(); }
            OnSetViewerData();
        }

        /// <summary>
        /// Copies every page back into the data. The null checks cover pages never created:
        /// FootingGeometry outside form mode and Arbitrary when it is disabled.
        /// </summary>
        public override void OnSetData()
        {
            base.OnSetData();
            if (REXDialog_Dowel != null)
                REXDialog_Dowel.SaveData();

            if (REXDialog_GeometryPanel != null)
                REXDialog_GeometryPanel.SaveSettings();

            if (REXDialog_FootingGeometry != null)
                REXDialog_FootingGeometry.CommitInputs();

            if (REXDialog_ReinfBot != null)
                REXDialog_ReinfBot.CommitToModel();

            if (REXDialog_ReinfTop != null)
                REXDialog_ReinfTop.SaveSettings();

            if (REXDialog_Stirrup != null)
                REXDialog_Stirrup.SaveToModel();

            if (HasArbitraryPage() && REXDialog_Arbitrary != null)
                REXDialog_Arbitrary.SetData();
        }

        public override bool OnCanRun()
        {
            if (_mRextensionForm)
            {
                // In form mode, whether the extension can run depends only on the handler's
                // element pick.
                return ((FootingSpreadAddIn.FootingSpreadExtension)Calculation()).PickElement();
            }
            return base.OnCanRun();
        }

        public override void OnRun()
        {
            base.OnRun();
            if (_rexExtension != null) _rexExtension.OnRun();
        }

        //RESULTS
        public override void OnShowResults()
        {
            base.OnShowResults();
        }


        public override bool OnCanClose(REXCanCloseType type)
       {

           return base.OnCanClose(type);
       }


        public override void OnClose()
        {
            // The `as` cast yields null unless the handler is FootingReinforcementCommand, which
            // is the Revit non-API case, so only that handler releases its builder.
            FootingReinforcementCommand command = Calculation() as FootingReinforcementCommand;
            if (command != null) command.ReleaseBuilder();
            base.OnClose();
        }

        #endregion


        #region REXLayout
      
        public override void OnActivateLayout(REXLayoutItem item, bool actived)
        {
            base.OnActivateLayout(item, actived);
            if (actived && item != null)
            {
                // Stores the active page name so that OnSetViewerData can reselect it after a
                // load.
                ExtensionData().SetName = item.Name;
            }
        }


        #endregion

       
        #region Errors
        public override void OnErrorSelected(REXErrorsEventArgs Errors)
        {
            base.OnErrorSelected(Errors);
        }
        #endregion
        //TEXTS
        public override string OnGetText(string Text)
        {

            if (Text == "REX_ModuleDescription") return Texts.GetRexModuleDescription();
            // Any other key goes to the resource table, which returns null for a missing name.
            return Texts.ResourceManager.GetString(Text);
        }



        #region Data Serialize
        public override bool OnDataLoad()
        {
            // Saves the current data on the data stack before loading, so OnDataLoaded can roll
            // back.
            return System.DataStackPush(REX.Common.REXSystem.DataOperationType.All, REX.Common.REXExtensionData.DataMode.ModeFile);
        }

        public override void OnDataLoaded(bool IsExtensionData)
        {
            base.OnDataLoaded(IsExtensionData);
           // Loaded data is checked only outside API context.
           if (_rexExtension != null && ExtensionContext.Control.APIContext == false )
           {
                    // If the handler rejects the loaded data, the pop restores the state pushed in
                    // OnDataLoad and the handler's OnDataBack runs. If it accepts, the pages are
                    // refreshed.
                    if (!_rexExtension.OnDataLoaded(IsExtensionData))
                    {
                     System.DataStackPop(REX.Common.REXSystem.DataOperationType.All, REX.Common.REXExtensionData.DataMode.ModeFile);
                     _rexExtension.OnDataBack();
                    }
                    else {
                        OnSetViewerData();
                    }
                
            }
        }

        public override bool OnDataSave()
        {
            bool result;
            result = base.OnDataSave();
            // Page values are committed after base.OnDataSave, and the base result is returned
            // unchanged.
            OnSetData();
            return result;
        }

        public override bool OnClear(out bool handled)
        {
            // The host is always told the clear was handled; the result is false when no handler
            // exists.
            handled = true;
            return _rexExtension != null && _rexExtension.OnClear();
        }
        #endregion

        /// <summary>
        /// Fills every page from data and then reselects the stored page. The pages must already
        /// exist, since only flag checks guard them.
        /// </summary>
        private void OnSetViewerData()
        {
            REXDialog_GeometryPanel.LoadFootingData();
            if (_mRextensionForm)
            {
                REXDialog_FootingGeometry.LoadModel();
            }
            REXDialog_ReinfBot.InitializeFromExtension();
            REXDialog_ReinfTop.LoadSettings();
            REXDialog_Dowel.LoadData();
            REXDialog_Stirrup.LoadFromModel();
            if (HasArbitraryPage())
            {
                REXDialog_Arbitrary.SetDialog();
            }
            // These two run after all pages are loaded, so the dowel and stirrup values see the
            // final data.
            REXDialog_Dowel.ApplyValues();
            REXDialog_Stirrup.RecalculateSpacing();

            // An empty, unknown or hidden stored page falls back to L1. For example, a saved "L3"
            // with a trapezoid footing is hidden, so L1 is selected.
            if (ExtensionData().SetName == "")
            {
                ExtensionData().SetName = "L1";
            }
            else
            {
                REXLayoutItem selected = Layout.GetItem(ExtensionData().SetName);
                if (selected == null || selected.Visible == false)
                {
                    ExtensionData().SetName = "L1";

                }
            }
            Layout.SelectLayout(ExtensionData().SetName);
            // Re-activating the page writes SetName again through OnActivateLayout.
            OnActivateLayout(Layout.GetItem(ExtensionData().SetName), true);
            if (_IsAscForm)
            {
                ThisApplication.GetExtension().GetForm().Text = Texts.GetNameFoot();
            }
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

        public override object Event(ref REXEvent ev)
        {
            return base.Event(ref ev);
        }

        /// <summary>
        /// Created on first request and reused after that.
        /// </summary>
        public MainControl GetMainControl()
        {
            if (RextensionControl == null)
            {
                RextensionControl = new MainControl(this);
            }
            return RextensionControl;
        }

        public override REXExtensionForm GetForm()
        {

            if (RextensionPRForm == null)
            {
                RextensionPRForm = new MainForm(this);
            }
            return RextensionPRForm;
        }

        public override REXExtensionControl GetControl()
        {
            return GetMainControl();
        }

        public SpreadFootingData ExtensionData()
        {
            return _mData;
        }

        public ExtensionResults ResultsStore()
        {
            return _mResults;
        }

        public bool HasArbitraryPage()
        {
            return _mArbitraryPage;
        }

        public void SetArbitraryPageEnabled(bool enabled)
        {
            _mArbitraryPage = enabled;
        }

        public override REXResults GetResults()
        {
            return _mResults;
        }

        public override REXData GetData()
        {
            return _mData;
        }

        /// <summary>
        /// Created on first request and reused after that.
        /// </summary>
        public override object GetAPI()
        {

            if (_mAPIExtension == null)
                _mAPIExtension = new ExtensionAPI(this);

            return _mAPIExtension;

        }

        /// <summary>
        /// Returns true for blocking hook and shape errors, which get a fixed text. Geometry and
        /// span failures return false with the record's message appended. Any other state returns
        /// false with empty text.
        /// </summary>
        public bool TryGetValidationText(ExtensionRecord result, out string error)
        {
            switch (result.State)
            {
                case ValidationCode.InvalidHookType:
                case ValidationCode.UnsupportedHookType:
                    error = Texts.GetErrorTypeReinfHook();
                    return true;
                case ValidationCode.GeometryCheckFailed:
                    error = Texts.GetErrorCheckGeom() + result.Message;
                    return false;
                case ValidationCode.InvalidShapeType:
                    error = Texts.GetErrorTypeReinfShape();
                    return true;
                case ValidationCode.InvalidElementSpan:
                    error = Texts.GetErrorElementSpan() + result.Message;
                    return false;
                default:
                    error = "";
                    return false;
            }
        }

        /// <summary>
        /// Records are logged as Information until the first blocking one. That record is logged as
        /// an Error, shown in a message box, the error dialog is suppressed, and the method
        /// returns. For example, with [GeometryCheckFailed, InvalidShapeType, InvalidHookType], the
        /// first is logged, the second stops the loop, and the third is never logged. Non-blocking
        /// states in the default case log empty text, and nothing happens under NoUI.
        /// </summary>
        public void ShowValidationErrors(List<ExtensionRecord> _SLE)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                for (int i = 0; i < _SLE.Count; i++)
                {
                    ExtensionRecord src = _SLE[i];
                    string error_mes = "";
                    if (TryGetValidationText(src, out error_mes))
                    {
                        System.SystemBase.Errors.AddError(
                           "MyError",
                           error_mes,
                            null,
                            REXErrorLevel.Error
                          );

                        MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), error_mes, Texts.GetRexModuleDescription(), MessageBoxButtons.OK);
                        ExtensionContext.Control.ShowErrorsDialog = false;
                        return;

                    }
                    System.SystemBase.Errors.AddError("MyError", error_mes, null, REXErrorLevel.Information);
                }
            }

        }

        /// <summary>
        /// With a UI, the text is always logged. Error level also shows a box and suppresses the
        /// error dialog; other levels suppress the dialog only when the text is empty.
        /// </summary>
        public void ReportError(string text, REXErrorLevel level)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                System.SystemBase.Errors.AddError(
                         "MyError",
                           text,
                            null,
                            level);
                if (level == REXErrorLevel.Error)
                {
                    MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), text, Texts.GetRexModuleDescription(), MessageBoxButtons.OK);
                    ExtensionContext.Control.ShowErrorsDialog = false;
                }
                else
                {
                    if (text == "")
                    {
                        ExtensionContext.Control.ShowErrorsDialog = false;
                    }
                }
            }
        }

        /// <summary>
        /// IsLoaded is cleared before asking, whatever the answer. Cancel logs a warning,
        /// suppresses the dialog and returns true; OK, or running without UI, returns false.
        /// </summary>
        public bool ConfirmNewerExtensionData()
        {
            if (!ExtensionContext.Control.NoUI)
            {
                string message = System.SystemMessage(REXSystem.SystemMesageType.NewerExtensionData);

                ExtensionData().IsLoaded = false;

                if (MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.GetRexModuleDescription(), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    
                        System.SystemBase.Errors.AddError(
                            "MyErrorSerializable",
                            message,
                            null,
                            REXErrorLevel.Warning
                            );
                        
                    ExtensionContext.Control.ShowErrorsDialog = false;
                    return true;
                }
                
                   
            }
            return false;
        }

        /// <summary>
        /// Form mode shows every page. Otherwise a square footing hides L1 to L5. L3 is also hidden
        /// for a trapezoid footing with a square column. L4 and L5 are hidden for a rectangle
        /// footing with a square or OTHER column. L6 is always shown, and unknown names never are.
        /// Outside form mode this needs a non-null handler.
        /// </summary>
        private bool layoutChefPageVisible(string sectionName)
        {
            if (_mRextensionForm)
                return true;

            TypeFooting tf = _rexExtension.OnTypeFooting;
            TypeColumn tc = _rexExtension.OnTypeColumn;
            switch (sectionName)
            {
                case "L1":
                case "L2":
                    return !(tf == TypeFooting.SQUARE);
                case "L3":
                    if (tf == TypeFooting.SQUARE || (tf == TypeFooting.TRAPEZOID && tc == TypeColumn.SQUARE))
                        return false;
                    else
                    {
                        return true;
                    }
                case "L4":
                case "L5":
                    return tf != TypeFooting.SQUARE
                        && !(tf == TypeFooting.RECTANGLE && tc == TypeColumn.SQUARE)
                        && !(tf == TypeFooting.RECTANGLE && tc == TypeColumn.OTHER);
                case "L6":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns the StirrupPanel page; the dowel control comes from BottomBarsPage.
        /// </summary>
        public StirrupPanel DowelsPage()
        {
            return REXDialog_Stirrup;
        }

        public DowelUserControl BottomBarsPage()
        {
            return REXDialog_Dowel;
        }

        /// <summary>
        /// Returns the ReinfTopControl page, while TopBarsPage returns ReinfBotControl.
        /// </summary>
        public ReinfTopControl StirrupsPage()
        {
            return REXDialog_ReinfTop;
        }

        public ReinfBotControl TopBarsPage()
        {
            return REXDialog_ReinfBot;
        }

        public FootingGeometryPanel GeometryPage()
        {
            return REXDialog_GeometryPanel;
        }

        public FootingGeometryControl FormworkPage()
        {
            return REXDialog_FootingGeometry;
        }

        public UserControlArbitrary ArbitraryPage()
        {
            return REXDialog_Arbitrary;
        }

        /// <summary>
        /// Null until OnCreate has chosen a handler.
        /// </summary>
        public IExtension Calculation()
        {
            return _rexExtension;
        }

        public List<object> ExtraData()
        {
            return _mAddReinforcement;
        }

        /// <summary>
        /// Replaces the list reference itself, so earlier callers of ExtraData keep the old list.
        /// </summary>
        public void SetExtraData(List<object> value)
        {
            _mAddReinforcement = value;
        }

        public REX.API.Reinforcement.FootingSpread.Geometry Geometry()
        {
            return _mGeometry;
        }

        public REX.API.Reinforcement.FootingSpread.BottomBars BottomBars()
        {
            return _mBottomBars;
        }

        public REX.API.Reinforcement.FootingSpread.Dowels Dowels()
        {
            return _mDowels;
        }

        public REX.API.Reinforcement.FootingSpread.StirrupsInThePier StirrupsInPier()
        {
            return _mStirrupsInThePier;
        }

        public REX.API.Reinforcement.FootingSpread.TopBars TopBars()
        {
            return _mTopBars;
        }
    }
}
