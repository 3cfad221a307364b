/*
 * Hosts the pile reinforcement extension in the REX framework. The constructor builds the data and
 * results stores. OnCreate picks a lifecycle hook by host and API context, and OnCreateDialogs
 * then OnCreateLayout build the page controls and register them as pages L1 to L5. Model data
 * reaches the controls through SetDialog and returns through OnSetData, which also runs on save.
 * Clear runs skip the page and data steps. The error helpers record messages and show boxes only
 * when a UI is present.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Common;
using DialogBinding;
using Hooks;
using PileCapRebar;
using PileModel;
using PileReinforcement;
using Phases;
using RebarBatch;
using REX.Common;
using REX.DReinfPile.Resources.Dialogs;
using REX.DReinfPile.Resources.Strings;
using Results;
using SectionAddBar;
using SectionBars;
using SPwFKTdLY1WoW3dLZbn;
using StirrupPlugin;
using Vhfj1jMSFiPtqxohpWm;
using wcgp7j709H3hcm8NJyV;

/// <summary>
/// Main RevitReinf Pile extension class
/// </summary>
namespace HostExtensions
{
    internal sealed class MainExtension : REXExtension
    {
        #region Interval fields

        /// <summary>
        /// Model data handed to the framework through GetData and to the pages through
        /// GetDataStore; created once in the constructor.
        /// </summary>
        PileData2 dataStore;
        ExtensionResultsStore resultsStore;

        /// <summary>
        /// Advanced settings page enabled
        /// </summary>
        bool arbitraryDialogEnabled;

        #endregion Interval fields

        #region Dialogs

        MainForm mainForm;
        MainControl mainControl;
        /// <summary>
        /// The geometry page; its concrete type depends on the host and is chosen in
        /// OnCreateDialogs.
        /// </summary>
        IDialogBinder geomDialog;
        BarsUserControl summaryControl;
        StirrupControl stirrupControl;
        AddBarControl addBarControl;
        /// <summary>
        /// Stays null unless HasArbitraryDialog was true when OnCreateDialogs ran. Every later use
        /// is guarded by the same flag, so the flag must not be switched on after the dialogs are
        /// built.
        /// </summary>
        UserControlArbitrary arbitraryControl;

        #endregion Dialogs

        #region Extension properties

        /// <summary>
        /// Interactive actions
        /// </summary>
        ILifecycleHooks activeExtension;

        /// <summary>
        /// Basic data
        /// </summary>
        public PileData2 GetDataStore()
        {
            return dataStore;
        }

        /// <summary>
        /// Results
        /// </summary>
        public ExtensionResultsStore GetResultsStore()
        {
            return resultsStore;
        }

        /// <summary>
        /// Advanced settings page enabled
        /// </summary>
        public bool HasArbitraryDialog()
        {
            return arbitraryDialogEnabled;
        }

        /// <summary>
        /// Advanced settings page enabled
        /// </summary>
        public void SetArbitraryDialog(bool b)
        {
            // Read by OnCreateDialogs, OnCreateLayout, OnSetData and SetDialog, so it has to be
            // set before OnCreateDialogs; the constructor sets it to true.
            arbitraryDialogEnabled = b;
        }

        #endregion Extension properties

        #region Constructor

        public MainExtension( REXApplication App )
            : base( App )
        {
            // Declare basic classes
            dataStore = new PileData2( this );
            // Both stores take this extension as owner and exist before any framework callback
            // runs.
            resultsStore = new ExtensionResultsStore( this );

            SetArbitraryDialog( true );
        }

        #endregion Constructor

        #region Overridden extension methods

        public override void OnCreate()
        {
            base.OnCreate();

            // Restore the selection automatically in Revit
            if( ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REXInterfaceRevit )
            {
                // Only the Revit host gets automatic selection restore; other hosts leave the
                // setting as it is.
                Revit.AutoSelectionRestore = true;
            }

            base.OnCreate();

            // Revit interactivity
            if( ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REXInterfaceRevit )
            {
                // Revit with API context gets RebarOwnerExtension, and Revit without it gets
                // PileRebarExtension. Other hosts without API context get ElementBinderBase. Other
                // hosts in API context get no hook, so activeExtension stays null and every hook
                // call is skipped.
                if( ExtensionContext.Control.APIContext )
                {
                    activeExtension = new RebarOwnerExtension( this );
                }
                else
                {
                    activeExtension = new PileRebarExtension( this );
                }
            }
            // Other hosts
            else if( !ExtensionContext.Control.APIContext )
            {
                activeExtension = new ElementBinderBase( this );
            }

            // In the clear run context the hook is still created, but its OnCreate is not called.
            if( ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear )
            {
                // Revit interactivity
                if( activeExtension != null )
                {
                    activeExtension.OnCreate();
                }
            }
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            // Geometry
            if( ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REXInterfaceRevit )
            {
                // Only Revit gets PileGeometryControl; AutoCAD and every other host fall through
                // to UserControlGeomASD, so the last two branches build the same control.
                geomDialog = new PileGeometryControl( this );
            }
            else if( ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REXInterfaceAutoCAD )
            {
                geomDialog = new UserControlGeomASD( this );
            }
            else
            {
                geomDialog = new UserControlGeomASD( this );
            }

            // Stirrups
            stirrupControl = new StirrupControl( this );

            // Bars
            summaryControl = new BarsUserControl( this );

            // Rebar
            addBarControl = new AddBarControl( this );

            // Advanced settings
            if( HasArbitraryDialog() )
            {
                arbitraryControl = new UserControlArbitrary( this );
            }
        }

        public override void OnCreateLayout()
        {
            #region Overridden method : OnCreateLayout

            base.OnCreateLayout();

            // Clear operation?
            if( ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationClear )
            {
                // Clear runs register no pages.
                return;
            }

            // Hide a menu item
            UI.HideCommand( "ToolStripSeparatorBPrint" );
            UI.HideCommand( "ToolStripMenuItemPrint" );
            UI.HideCommand( "MenuItemCalculations" );

            // Basic layout options
            Layout.ConstOptions = 55361L;

            // Geometry and basic data
            if( IsLayoutVisible( "L1" ) )
            {
                // Pages are added as L1 to L5 with indexes 0 to 4, each using a Texts caption and
                // a control from OnCreateDialogs, which must run first. The geometry binder is
                // cast to REXExtensionControl, so both geometry control types have to derive from
                // it.
                Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Layout, "L1", "", Texts.ListType1(), 2L, (REXExtensionControl)geomDialog, null, 0 ) );
            }

            // Added items
            if( IsLayoutVisible( "L2" ) )
            {
                Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Layout, "L2", "", Texts.ListType2(), 2L, summaryControl, null, 1 ) );
            }

            // Stirrups
            if( IsLayoutVisible( "L3" ) )
            {
                Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Layout, "L3", "", Texts.ListType3(), 2L, stirrupControl, null, 2 ) );
            }

            // Rebar allocation
            if( IsLayoutVisible( "L4" ) )
            {
                Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Layout, "L4", "", Texts.ListType4(), 2L, addBarControl, null, 3 ) );
            }

            // Advanced settings
            if( HasArbitraryDialog() && IsLayoutVisible( "L5" ) )
            {
                // L5 needs the same flag that decided whether arbitraryControl was created, plus
                // the visibility check.
                Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Layout, "L5", "", Texts.ListType5(), 2L, arbitraryControl, null, 4 ) );
            }

            // Disable custom buttons in some layout pages
            REXLayoutItem L1 = Layout.GetItem( "L1" );
            // GetItem("L1") finds the page because IsLayoutVisible returns true for every name, so
            // L1 is always added by the time this line runs.
            L1.DisableCommands.Add( "ToolStripMenuItemPrint" );

            System.SetCaption();
            int levelFirst = (int)System.Level;
            int levelSecond = (int)System.Level;
            int levelThird = (int)System.Level;

            #endregion Overridden method : OnCreateLayout
        }

        public override void OnSetDialogs()
        {
            #region Overridden method : OnSetDialogs

            base.OnSetDialogs();

            if( ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationClear )
            {
                return;
            }

            // Default object name
            GetDataStore().Section = ResultKind.Member0;

            // Revit interactivity
            if( ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REXInterfaceRevit )
            {
                // Only the Revit host forwards OnSetDialogs to the hook, and it does so before
                // SetDialog fills the controls.
                if( activeExtension != null )
                {
                    activeExtension.OnSetDialogs();
                }
            }

            // GUI
            SetDialog();

            #endregion Overridden method : OnSetDialogs
        }

        public override void OnSetData()
        {
            #region Overridden method : OnSetData

            base.OnSetData();

            // Clear runs skip the copy. Otherwise each page's values are written into the model:
            // geometry, bars, stirrups, rebar allocation, then advanced settings when enabled.
            if( ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationClear )
            {
                return;
            }

            // Geometry
            geomDialog.SetData();

            // Bars
            summaryControl.SaveToModel();

            // Stirrups
            stirrupControl.SaveSettings();

            // Rebar allocation
            addBarControl.SaveSettings();

            // Advanced settings
            if( HasArbitraryDialog() )
            {
                arbitraryControl.SetData();
            }

            #endregion Overridden method : OnSetData
        }

        public override bool OnDataLoad()
        {
            // Pushes all data in file mode onto the system data stack before loading; OnDataLoaded
            // pops it again if the hook rejects the loaded data.
            return System.DataStackPush( REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile );
        }

        public override void OnDataLoaded( bool old_version )
        {
            #region Overridden method : OnDataLoaded

            base.OnDataLoaded( old_version );

            // With no hook nothing happens.
            if( activeExtension != null )
            {
                // In API context the method returns without refreshing the controls or touching
                // the stack. Otherwise the hook decides: true refreshes every page through
                // SetDialog, false pops the stack pushed in OnDataLoad and releases the hook.
                if( ExtensionContext.Control.APIContext == true )
                {
                    return;
                }
                else if( activeExtension.OnDataLoaded( old_version ) )
                {
                    SetDialog();
                }
                else
                {
                    System.DataStackPop( REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile );
                    activeExtension.Release();
                }
            }

            #endregion Overridden method : OnDataLoaded
        }

        public override bool OnDataSave()
        {
            // The base save runs first and its result is returned. OnSetData then copies the page
            // values into the data store, and its outcome does not change the return value.
            bool return_data = base.OnDataSave();
            OnSetData();
            return return_data;
        }

        public override bool OnClear( out bool cancel )
        {
            bool return_value;
            // cancel is true on every path; the return value comes from the hook, or is false when
            // there is none.
            cancel = true;

            if( activeExtension != null )
            {
                return_value = activeExtension.OnClear();
            }
            else
            {
                return_value = false;
            }

            return return_value;
        }

        public override bool OnCanRun()
        {
            // The result of RunQuestion, called with the question caption and text, is returned to
            // the framework as the decision on whether to run.
            return RunQuestion( Texts.MessageBoxCaptionQuestion(), Texts.MessageBoxErrorQuestion() );
        }

        public override void OnRun()
        {
            base.OnRun();

            // Revit interactivity
            if( ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REXInterfaceRevit )
            {
                // Only the Revit host forwards the run to the hook.
                if( activeExtension != null )
                {
                    activeExtension.OnRun();
                }
            }
        }

        public override void OnShowResults()
        {
            base.OnShowResults();
            // After the results are shown, the system error list is emptied, including entries
            // added by ShowValidationErrors or ReportError.
            System.SystemBase.Errors.Clear();
        }

        public override bool OnCanClose( REXCanCloseType close_type )
        {
            return base.OnCanClose( close_type );
        }

        public override void OnClose()
        {
            base.OnClose();
        }

        public override void OnActivateLayout( REXLayoutItem item, bool new_item )
        {
            base.OnActivateLayout( item, new_item );

            // Only a newly activated page is handled. Activating L4 releases the rebar allocation
            // control's resources, and SetDialog triggers this when the stored page is L4.
            if( new_item )
            {
                switch( item.Name )
                {
                    // Rebar allocation
                    case "L4":
                        addBarControl.ReleaseResources();
                        break;
                }
            }
        }

        public override void OnErrorSelected( REXErrorsEventArgs e )
        {
            base.OnErrorSelected( e );
        }

        public override string OnGetText( string id )
        {
            #region Overridden method : OnGetText

            // Two ids get dedicated texts. Any other id is looked up in the string resources, and
            // ResourceManager.GetString returns null for an id it does not hold.
            if( id == "REX_ModuleDescription" )
            {
                return Texts.RexModuleDescription();
            }
            else if( id == "REX_VersionInfo" )
            {
                return Texts.RexVersionInfo();
            }
            else
            {
                return Texts.ResourceManager.GetString( id );
            }

            #endregion Overridden method : OnGetText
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

        public override object Command( ref Autodesk.REX.Common.REXCommand command )
        {
            return base.Command( ref command );
        }

        public override object Event( ref Autodesk.REX.Common.REXEvent rexEvent )
        {
            return base.Event( ref rexEvent );
        }

        #endregion Overridden extension methods

        #region Extension interface methods

        public override REXData GetData()
        {
            #region Extension method : GetData

            return dataStore;

            #endregion Extension method : GetData
        }

        public override REXResults GetResults()
        {
            #region Extension method : GetResults

            return resultsStore;

            #endregion Extension method : GetResults
        }

        public override object GetAPI()
        {
            #region Extension method : GetAPI

            // Created on first request and cached in extensionAPI, so every caller gets the same
            // instance.
            if( extensionAPI == null )
            {
                extensionAPI = new REX.DReinfPile.ExtensionAPI( this );
            }

            return extensionAPI;

            #endregion Extension method : GetAPI
        }

        #endregion Extension interface methods

        #region Extension methods

        private void SetDialog()
        {
            #region Extension method : SetDialog

            // Fills each page from the model: geometry, bars, rebar allocation, stirrups, then
            // advanced settings when enabled.
            geomDialog.SetDialog();
            summaryControl.LoadFromModel();
            addBarControl.LoadSettings();
            stirrupControl.LoadSettings();

            if( HasArbitraryDialog() )
            {
                arbitraryControl.SetDialog();
            }

            // Overwrites the Member0 set in OnSetDialogs, so after OnSetDialogs or a successful
            // load Section holds Member1.
            GetDataStore().Section = ResultKind.Member1;

            // An empty Title falls back to L1; otherwise the stored page name is reopened.
            // Example: Title "L4" selects L4 and, through OnActivateLayout with new_item true,
            // releases the allocation control's resources.
            if( GetDataStore().Title == "" )
            {
                GetDataStore().Title = "L1";
            }

            Layout.SelectLayout( GetDataStore().Title );
            OnActivateLayout( Layout.GetItem( GetDataStore().Title ), true );

            #endregion Extension method : SetDialog
        }

        #endregion Extension methods

        #region Dialogs method GetForm() & GetControl()

        public MainControl GetMainControl()
        {
            #region Dialogs method : MainControl

            // ReferenceEquals tests for null without calling any == overload; the control is
            // created on first use and reused afterwards.
            if( object.ReferenceEquals( mainControl, null ) )
            {
                mainControl = new MainControl( this );
            }

            return mainControl;

            #endregion Dialogs method : MainControl
        }

        public override REXExtensionForm GetForm()
        {
            #region Dialogs method : GetForm

            // Same lazy creation as GetMainControl: one form per extension.
            if( object.ReferenceEquals( mainForm, null ) )
            {
                mainForm = new MainForm( this );
            }

            return mainForm;

            #endregion Dialogs method : GetForm
        }

        public override REXExtensionControl GetControl()
        {
            #region Dialogs method : GetControl

            // The framework's control is the same MainControl instance that GetMainControl
            // returns.
            return GetMainControl();

            #endregion Dialogs method : GetControl
        }

        #endregion Dialogs method GetForm() & GetControl()

        #region ExtensionInputExceptionHandling

        // Returns true for messages that are shown as errors and stop the display of further messages
        public bool TryGetErrorText(ValidationMessage message, out string Definition)
        {
            #region ExtensionInputExceptionHandling : CheckExceptionRexEngine

            // Maps message kinds to text and an error flag. The cast value 4 and Member5 give the
            // hook text and true; Member3 gives the shape text and true. The cast value 2 and
            // Member1 prefix their check text to the message and return false. Any other kind
            // yields an empty text and false.
            switch( message.CheckExceptionType )
            {
                case (PhaseKind)4:
                case PhaseKind.Member5:
                    Definition = Texts.ErrorTypeReinfHook();
                    return true;
                case (PhaseKind)2:
                    Definition = Texts.ErrorCheckGeom() + message.Message;
                    return false;
                case PhaseKind.Member3:
                    Definition = Texts.ErrorTypeReinfShape();
                    return true;
                case PhaseKind.Member1:
                    Definition = Texts.ErrorCheckReinf() + message.Message;
                    return false;
                default:
                    Definition = "";
                    return false;
            }

            #endregion ExtensionInputExceptionHandling : CheckExceptionRexEngine
        }

        // Displays the validation messages
        public void ShowValidationErrors(List<ValidationMessage> messages)
        {
            #region ExtensionInputExceptionHandling : ExceptionsDisplay

            // Without UI nothing is recorded, not even warnings.
            if( !ExtensionContext.Control.NoUI )
            {
                // Messages are handled in list order. Each non-error message becomes a warning
                // until the first error message, which is recorded as an error, shown in a box,
                // hides the errors dialog and ends the loop. Example: [Member1, Member3, Member5]
                // yields one warning and one error, and Member5 is never processed.
                for( int i = 0; i < messages.Count; i++ )
                {
                    ValidationMessage ex = messages[ i ];
                    string sDefinition = "";
                    bool bError = TryGetErrorText( ex, out sDefinition );

                    // External error
                    if( bError )
                    {
                        System.SystemBase.Errors.AddError( "MyError", sDefinition, null, REXErrorLevel.REXErrorLevelError );
                        global::System.Windows.Forms.MessageBox.Show( ThisApplication.GetExtension().GetWindowForParent(), sDefinition, Texts.RexModuleDescription(), global::System.Windows.Forms.MessageBoxButtons.OK );
                        ExtensionContext.Control.ShowErrorsDialog = false;
                        return;
                    }
                    else
                    {
                        System.SystemBase.Errors.AddError( "MyError", sDefinition, null, REXErrorLevel.REXErrorLevelWarning );
                    }
                }
            }

            #endregion ExtensionInputExceptionHandling : ExceptionsDisplay
        }

        #endregion ExtensionInputExceptionHandling

        #region Shared method for Error handling
        /// <summary>
        /// Adds an error to the error list and shows a message box for errors
        /// </summary>
        public void ReportError(string text, REXErrorLevel level)
        {
            #region Shared method for Error handling : OutputError

            // With NoUI set the error is neither recorded nor shown.
            if( !ExtensionContext.Control.NoUI )
            {
                System.SystemBase.Errors.AddError( "MyError", text, null, level );

                // Only the error level shows a box and hides the errors dialog. Other levels are
                // just recorded, except that an empty text also hides the dialog.
                if( level == REXErrorLevel.REXErrorLevelError )
                {
                    global::System.Windows.Forms.MessageBox.Show( ThisApplication.GetExtension().GetWindowForParent(), text, Texts.RexModuleDescription(), global::System.Windows.Forms.MessageBoxButtons.OK );
                    ExtensionContext.Control.ShowErrorsDialog = false;
                }
                else if( text == "" )
                {
                    // Close Dialog
                    ExtensionContext.Control.ShowErrorsDialog = false;
                }
            }

            #endregion Shared method for Error handling : OutputError
        }
        #endregion Shared method for Error handling

        #region Serializable storage handling
        /// <summary>
        /// Serializable storage handling
        /// </summary>
        public bool WarnNewerExtensionData()
        {
            #region Serializable storage handling : CanLoadDataSerializable

            // Returns true only when the user cancels the newer-data prompt; with NoUI, or when
            // the user picks OK, it returns false.
            if( !ExtensionContext.Control.NoUI )
            {
                string sAsk = System.SystemMessage( REXSystem.SystemMesageType.NewerExtensionData );
                // NeedsDefaults is cleared before the prompt, whichever button is chosen.
                GetDataStore().NeedsDefaults = false;
                if( global::System.Windows.Forms.MessageBox.Show( ThisApplication.GetExtension().GetWindowForParent(), sAsk, Texts.RexModuleDescription(), global::System.Windows.Forms.MessageBoxButtons.OKCancel ) == global::System.Windows.Forms.DialogResult.Cancel )
                {
                    // On cancel the prompt text is kept as an info entry and the errors dialog is
                    // suppressed.
                    System.SystemBase.Errors.AddError( "MyErrorSerializable", sAsk, null, REXErrorLevel.REXErrorLevelInfo );
                    ExtensionContext.Control.ShowErrorsDialog = false;
                    return true;
                }
            }
            return false;

            #endregion Serializable storage handling : CanLoadDataSerializable
        }
        #endregion Serializable storage handling

        #region Layout pages visiblity

        private bool IsLayoutVisible( string layoutName )
        {
            // Every name, L4 included, returns true, so all pages pass this check; L5 is still
            // gated by the advanced settings flag.
            switch( layoutName )
            {
                case "L4":
                    {
                        return true;
                    }
                default:
                    {
                        return true;
                    }
            }
        }

        #endregion Layout pages visiblity

        #region Accessors

        public IDialogBinder GetGeomDialog()
        {
            return geomDialog;
        }

        public BarsUserControl GetSummaryControl()
        {
            return summaryControl;
        }

        public StirrupControl GetStirrupControl()
        {
            return stirrupControl;
        }

        /// <summary>
        /// Returns the rebar allocation control used for page L4.
        /// </summary>
        public AddBarControl GetResultsControl()
        {
            return addBarControl;
        }

        /// <summary>
        /// Null when the advanced settings page was not enabled at OnCreateDialogs.
        /// </summary>
        public UserControlArbitrary GetArbitraryControl()
        {
            return arbitraryControl;
        }

        /// <summary>
        /// Null when OnCreate ran in a host and context that get no hook.
        /// </summary>
        public ILifecycleHooks GetActiveExtension()
        {
            return activeExtension;
        }

        #endregion Accessors

        #region Extension API class

        /// <summary>
        /// Cached by GetAPI; null until the first call.
        /// </summary>
        REX.DReinfPile.ExtensionAPI extensionAPI;

        #endregion Extension API class
    }
}
