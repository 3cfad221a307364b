/*
 * Base class for an extension hosted by a REXApplication, which the host drives through Create,
 * Setup, Run, Command, Event and Close while subclasses fill in the virtual On* hooks and Get*
 * factories. Create builds the system, UI and layout objects and asks the subclass for its form,
 * control, data and results; Setup lays out the UI once; Run passes data in, runs the operation
 * chosen by the run context and reports errors. The system's error list, whose Is flag decides
 * most branches, carries state between these calls, as do the canClose, isSetup and isClosed
 * flags. Members that reach System, UI, Layout, Preferences, Units or Progress need Create to have
 * run first.
 */
namespace REX.Common
{
    using Autodesk.REX.Common;
    using App.Environment;
    using App.ToolStripUtils;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using WindowHost;

    public class REXExtension : IREXExtension, IREXExtension2
    {
        private REXLayout layout;
        private REXUI ui;
        private REXSystem system;
        private REXApplication application;
        private REXData data;
        private REXResults results;
        /// <summary>
        /// Cleared by a failed Run or a refused RunQuestion; OnCanClose then reports false once and
        /// resets it on the next closing request that is not a plain check.
        /// </summary>
        private bool canClose;
        private REXAccess access;
        private REXExtensionSettings settings;
        private Autodesk.REX.Common.REXEnvironment environment;
        /// <summary>
        /// Set at the end of Setup so the layout and commands are built only once per extension
        /// instance.
        /// </summary>
        private bool isSetup;
        /// <summary>
        /// Makes OnClose run once even when both the Close command and the Close method are used;
        /// Create clears it again.
        /// </summary>
        private bool isClosed;
        private DataFieldManager dataFieldManager;
        private REXExtensionContext extensionContext;

        public REXExtension(REXApplication App)
        {
            // The access object is built here rather than in Create, so Initialize and
            // OnInitialize can reach it before any UI exists; closing starts out allowed.
            this.extensionContext = new REXExtensionContext();
            this.application = App;
            this.access = new REXAccess(App);
            this.canClose = true;
            this.isSetup = false;
        }

        public void Initialize()
        {
            this.MainAccess.Initialize();
        }

        public virtual bool Create()
        {
            // Cleared so a re-created extension can run OnClose again.
            this.isClosed = false;
            this.system = new REXSystem(this);
            this.ui = new REXUI();
            this.layout = new REXLayout(this.ui);
            // A false OnInitialize stops creation before any form, control, data or results are
            // requested.
            if (!this.OnInitialize())
            {
                return false;
            }
            this.ui.MainForm = this.GetForm();
            this.ui.MainControl = this.GetControl();
            // The base GetData and GetResults return null, so a subclass must override both:
            // SetDefaults is called on each result right away.
            this.data = this.GetData();
            this.results = this.GetResults();
            this.data.SetDefaults();
            this.results.SetDefaults();
            // Events from the error list are forwarded to OnErrorSelected, and errors raised from
            // here on carry the Creating context.
            this.system.SystemBase.Errors.ErrorsEventHandler += new REXErrorsEventHandler(this.Errors_ErrorSelected);
            this.system.SystemBase.Errors.Clear();
            this.system.SystemBase.Errors.Context = REXErrorContext.Creating;
            this.OnCreate();
            // OnCreateDialogs runs only when OnCreate left no errors. For example,
            // SetCreateFail("Missing file") in OnCreate skips it and makes Create return false
            // after the errors dialog, while SetCreateFail() fails with no dialog.
            if (!this.System.SystemBase.Errors.Is)
            {
                this.OnCreateDialogs();
                if (!this.System.SystemBase.Errors.Is)
                {
                    return true;
                }
            }
            if (this.System.SystemBase.Errors.Is)
            {
                if (this.ExtensionContext.Control.ShowErrorsDialog)
                {
                    this.System.SystemBase.Errors.Show(true, this.GetWindowForParent());
                }
                return false;
            }
            return true;
        }

        public virtual void SetupCommands()
        {
            // Dialog mode sends progress and progress-task output to the UI status bar and hides
            // the close menu item and a print separator. Any other mode hides the calculate
            // buttons and their separator instead.
            if (this.ThisApplication.Context2.Control.Mode == REXMode.Dialog)
            {
                // Setup calls this method before Layout.Setup, so the option ORed in here is
                // already set when the layout is set up.
                this.Layout.ConstOptions |= 32L;
                this.System.SystemBase.Tools.Progress.ConnectExternal(this.UI.GetStatusProgress(), this.UI.GetStatusHeaderLabel(), this.UI.GetStatusLabel());
                this.System.SystemBase.Tools.ProgressTask.ConnectExternal(this.UI.GetStatusProgress(), this.UI.GetStatusHeaderLabel(), this.UI.GetStatusLabel());
                // Setup calls UI.ApplyHiddenCommands right after this method returns.
                this.UI.HideCommand("ToolStripMenuItemClose");
                this.UI.HideCommand("ToolStripSeparatorAPrint");
                return;
            }
            this.UI.HideCommand("ToolStripButtonCalc");
            this.UI.HideCommand("ToolStripButtonCalcDropDown");
            this.UI.HideCommand("ToolStripSeparatorAC");
        }

        public virtual void AddCommands()
        {
            // Adds a regional settings command to the toolbar, the tool menu and the menu strip.
            // Each copy takes the description and image supplied by the regional settings object
            // and is wired to the same click handler.
            if (this.ExtensionContext.Control.RegionalSettingsSupport)
            {
                string description = (string)this.System.RegionalSettings.RegionalSettingsBase.GetData("CommandDescription");
                Image image = (Image)this.System.RegionalSettings.RegionalSettingsBase.GetData("CommandImage");
                // Each call passes an existing save item name, the new item name and
                // UI.hiddenCommands, because these items are added after Setup has already applied
                // the hidden list.
                ToolStripItem item = ToolStripItems.InsertToolStripItem(this.UI.GetToolBar(), "ToolStripButtonSave", "ToolStripButtonRS", description, image, true, true, ToolStripItemDisplayStyle.Image, this.UI.hiddenCommands);
                item.Click += new EventHandler(this.RegionalSettingsItem_Click);
                item = ToolStripItems.InsertToolStripItem(this.UI.GetToolMenu(), "ToolStripMenuItemSaveAs", "ToolStripMenuItemRS", description, image, true, true, ToolStripItemDisplayStyle.ImageAndText, this.UI.hiddenCommands);
                item.Click += new EventHandler(this.RegionalSettingsItem_Click);
                item = ToolStripItems.InsertToolStripItem(this.UI.GetMenuStrip(), "MenuItemSaveAs", "MenuItemRS", description, image, true, true, ToolStripItemDisplayStyle.ImageAndText, this.UI.hiddenCommands);
                item.Click += new EventHandler(this.RegionalSettingsItem_Click);
            }
        }

        private void RegionalSettingsItem_Click(object sender, EventArgs e)
        {
            // The handler is attached only while the modal form is shown and removed afterwards.
            // Repeated clicks therefore do not stack handlers, and the form does not call back
            // into this extension at other times.
            REXRegionalSettingsFormEventHandler handler = new REXRegionalSettingsFormEventHandler(this.RegionalSettingsForm_Event);
            this.System.RegionalSettings.Form.Event += handler;
            this.System.RegionalSettings.Form.ShowDialog(this.GetWindowForParent());
            this.System.RegionalSettings.Form.Event -= handler;
        }

        private void RegionalSettingsForm_Event(object sender, REXRegionalSettingsFormEventArgs e)
        {
            // Only an OK result saves the settings through the access object and then notifies the
            // subclass; any other result changes nothing.
            if (e.DialogResult == DialogResult.OK)
            {
                this.MainAccess.Event(REXAccess.REXAccessEvent.SaveRegionalSettings);
                this.OnRegionalSettingsChanged();
            }
        }

        public virtual void Setup()
        {
            // Later calls, such as the one made on every Run, return at once after the first full
            // setup. Without a user interface setup never runs and isSetup stays false.
            if (this.isSetup)
            {
                return;
            }
            if (!this.ExtensionContext.Control.UserInterface)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // Outside WinControl mode the subclass control is installed into the UI here, before
            // the layout is built.
            if (this.ThisApplication.Context2.Control.ControlMode != REXControlMode.WinControl)
            {
                this.UI.SetControl(this.GetControl());
            }
            // Order matters: layout items are created, commands are hidden and applied, the layout
            // is set up, dialogs are filled, an edited template is loaded into them, and only then
            // are the regional settings commands added.
            this.OnCreateLayout();
            this.SetupCommands();
            this.UI.ApplyHiddenCommands();
            this.Layout.Setup();
            this.OnSetDialogs();
            if (this.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationEditTemplate)
            {
                this.OnLoadTemplate();
            }
            this.AddCommands();
            this.isSetup = true;
            Cursor.Current = Cursors.Default;
        }

        public virtual object Event(ref REXEvent EventStruct)
        {
            // A language change first refreshes preferences (OnPreferencesChanged updates the
            // access object) and is still passed to OnEvent, whose value is returned.
            if (EventStruct.Event == REXEventType.LanguageChanged)
            {
                this.OnPreferencesChanged();
            }
            return this.OnEvent(ref EventStruct);
        }

        public virtual REXResults GetResults()
        {
            return null;
        }

        public virtual REXData GetData()
        {
            return null;
        }

        public virtual REXExtensionSettings GetSettings()
        {
            // Created on first use from the current context and reused by later calls, including
            // GetIcon.
            if (this.settings == null)
            {
                this.settings = new REXExtensionSettings(this.Context);
            }
            return this.settings;
        }

        public virtual Autodesk.REX.Common.REXEnvironment GetREXEnvironment()
        {
            if (this.environment == null)
            {
                this.environment = new Autodesk.REX.Common.REXEnvironment("2010");
            }
            return this.environment;
        }

        public virtual string GetCaption()
        {
            return this.System.GetCaption(null);
        }

        public virtual string GetCaption(string AdditionalText)
        {
            return this.System.GetCaption(AdditionalText);
        }

        public virtual Icon GetIcon()
        {
            // Icon lookup order: the subscription icon when the product type's settings context
            // has the Subscription option, then an icon named after the extension, then the
            // engine's default icon, or the subscription icon for a module outside the root. For
            // example, a product with no settings context and no named icon gets the default
            // engine icon when its module is inside the root.
            bool flag = false;
            Icon icon = null;
            REXExtensionSettingsContext settingsContext = this.GetSettings().FindContext(this.Context.Product.Type.ToString());
            if (settingsContext != null)
            {
                flag = settingsContext.CheckOption(REXExtensionSettingsContext.OptionList.Subscription);
            }
            if (flag)
            {
                icon = this.Context.Engine.System.Resources.EngineIcon("SubscriptionIcon");
            }
            if (icon == null)
            {
                icon = this.Context.Engine.System.Resources.EngineIcon(this.Context.Extension.Name);
                if (icon == null)
                {
                    if (!RexHelper.IsModuleOutsideRoot(this.Context.Extension.Name))
                    {
                        icon = this.Context.Engine.System.Resources.EngineIcon();
                    }
                    else
                    {
                        icon = this.Context.Engine.System.Resources.EngineIcon("SubscriptionIcon");
                    }
                }
            }
            return icon;
        }

        public virtual REXExtensionForm GetForm()
        {
            return null;
        }

        public virtual REXExtensionControl GetControl()
        {
            return null;
        }

        public virtual object GetAPI()
        {
            return null;
        }

        public virtual object Status()
        {
            // Only Visual mode has a dialog status. WinStand and WinLib report on the form and can
            // tell a closed form (DialogResult set) from a hidden one (DialogResult None). Other
            // control modes report on the control, which has no closed state.
            if (this.Context.Control.Mode == REXMode.Visual)
            {
                if ((this.Context.Control.ControlMode == REXControlMode.WinStand) || (this.Context.Control.ControlMode == REXControlMode.WinLib))
                {
                    if (this.GetForm() == null)
                    {
                        return REXStatusType.ExtensionNoDialog;
                    }
                    if (this.GetForm().Visible)
                    {
                        return REXStatusType.ExtensionDialogShown;
                    }
                    if (this.GetForm().DialogResult == DialogResult.None)
                    {
                        return REXStatusType.ExtensionDialogHidden;
                    }
                    return REXStatusType.ExtensionDialogClosed;
                }
                if (this.GetControl() == null)
                {
                    return REXStatusType.ExtensionNoDialog;
                }
                if (this.GetControl().Visible)
                {
                    return REXStatusType.ExtensionDialogShown;
                }
                return REXStatusType.ExtensionDialogHidden;
            }
            return REXStatusType.ExtensionNoDialog;
        }

        public virtual object Command(ref REXCommand CommandStruct)
        {
            // ShowAbout and ShowHelp fall through to OnCommand after acting, as do CommandRun,
            // CommandRunAndClose and the interactive query. Status, Close, clear-dialog-data,
            // CommandRunContext and the API query return without calling OnCommand.
            if (CommandStruct.Command == REXCommandType.ShowAbout)
            {
                this.System.About();
            }
            else if (CommandStruct.Command == REXCommandType.ShowHelp)
            {
                this.System.Help();
            }
            else if (CommandStruct.Command == REXCommandType.Status)
            {
                return this.Status();
            }
            else if (CommandStruct.Command == REXCommandType.Close)
            {
                // The Close branch closes the application unless the command object is true. Null
                // or false closes and returns true; true in WinLib mode leaves the application
                // open and returns true; true in any other mode closes and returns false.
                if (this.OnCanClose(REXCanCloseType.Close))
                {
                    if (!this.isClosed)
                    {
                        this.OnClose();
                        this.isClosed = true;
                    }
                    if ((CommandStruct.CommandObject == null) || !((bool)CommandStruct.CommandObject))
                    {
                        this.ThisApplication.Close();
                    }
                    if (((CommandStruct.CommandObject != null) && ((bool)CommandStruct.CommandObject)) && (this.Context.Control.ControlMode != REXControlMode.WinLib))
                    {
                        this.ThisApplication.Close();
                        return false;
                    }
                    return true;
                }
                // When closing is refused, the form's result is reset to None and false is
                // returned.
                this.GetForm().DialogResult = DialogResult.None;
                return false;
            }
            if (CommandStruct.Command == REXCommandType.REXCommandClearDialogData)
            {
                // The dialog is left without a run: the answer tells whether it may close.
                return this.OnCanClose(REXCanCloseType.Close);
            }
            // CommandRun ignores Run's success value, and CommandRunAndClose calls Close with OK
            // even after a failed run. Close then asks OnCanClose, which refuses once because the
            // failed Run cleared canClose.
            if (CommandStruct.Command == REXCommandType.CommandRun)
            {
                this.Run();
            }
            else if (CommandStruct.Command == REXCommandType.CommandRunAndClose)
            {
                this.Run();
                this.Close(DialogResult.OK, this.ExtensionContext.Control.ForceHideManager);
            }
            else
            {
                if (CommandStruct.Command == REXCommandType.CommandRunContext)
                {
                    // A string command object becomes the run context and is applied to the
                    // application before the run; the run's success is returned as the command
                    // result.
                    if ((CommandStruct.CommandObject != null) && (CommandStruct.CommandObject.GetType() == typeof(string)))
                    {
                        this.ExtensionContext.Control.RunContext = (string)CommandStruct.CommandObject;
                        this.ThisApplication.ApplyRunContext();
                    }
                    return this.Run();
                }
                if ((CommandStruct.Command == REXCommandType.ExtensionInterface) && (CommandStruct.CommandObject.GetType() == typeof(string)))
                {
                    if (((string)CommandStruct.CommandObject) == "APIInterface")
                    {
                        return this.GetAPI();
                    }
                    if (((string)CommandStruct.CommandObject) == "REX_InteractiveCommandQuery")
                    {
                        // The interactive flag makes OnClose keep the access object in WinLib
                        // mode; the form is then closed.
                        this.ExtensionContext.Control.InteractiveCommand = true;
                        this.GetForm().Close();
                    }
                }
            }
            return this.OnCommand(ref CommandStruct);
        }

        public virtual bool Run()
        {
            // Errors are cleared so only this run's errors count; the context stays Running
            // through setup and data transfer and becomes Calculating for the chosen operation.
            this.System.SystemBase.Errors.Clear();
            this.system.SystemBase.Errors.Context = REXErrorContext.Running;
            // Setup returns at once after its first call, so the UI is laid out only on the first
            // run.
            if (this.ExtensionContext.Control.UserInterface)
            {
                this.Setup();
            }
            this.OnSetData();
            // The operation runs only if OnCanRun agrees and setup and OnSetData raised no errors.
            if (this.OnCanRun() && !this.System.SystemBase.Errors.Is)
            {
                this.system.SystemBase.Errors.Context = REXErrorContext.Calculating;
                if (this.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationClear)
                {
                    // OnClear's out flag tells whether clearing is implemented. When it is not,
                    // the result is NoResult whatever OnClear returns; otherwise the return value
                    // picks ClearPerformed or ClearFailed. The base OnClear gives NoResult.
                    bool flag;
                    bool flag2 = this.OnClear(out flag);
                    if (!flag)
                    {
                        this.ThisApplication.Context2.Extension.Result = REXResultType.NoResult;
                    }
                    else if (flag2)
                    {
                        this.ThisApplication.Context2.Extension.Result = REXResultType.ClearPerformed;
                    }
                    else
                    {
                        this.ThisApplication.Context2.Extension.Result = REXResultType.ClearFailed;
                    }
                }
                else if (this.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationEditTemplate)
                {
                    this.OnSaveTemplate();
                }
                else
                {
                    this.OnRun();
                }
            }
            if (this.System.SystemBase.Errors.Is && this.ExtensionContext.Control.ShowErrorsDialog)
            {
                // The first argument is OnCanClose(Check), which reads canClose without resetting
                // it.
                this.System.SystemBase.Errors.Show(this.OnCanClose(REXCanCloseType.Check), this.GetWindowForParent());
            }
            // Results are shown even when the run failed.
            this.OnShowResults();
            if (this.System.SystemBase.Errors.Is)
            {
                // A failed run refuses the next real closing request once; see OnCanClose.
                this.canClose = false;
                return false;
            }
            return true;
        }

        public virtual bool RunQuestion(string Caption, string Text)
        {
            // With pending errors the user gets a Yes/No box. Yes clears the errors, allows
            // closing and returns true; No refuses the next close and returns false. With no
            // errors it allows closing and returns true.
            this.canClose = true;
            if (this.System.SystemBase.Errors.Is)
            {
                if (MessageBox.Show(this.GetWindowForParent(), Text, Caption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.System.SystemBase.Errors.Clear();
                    this.canClose = true;
                }
                else
                {
                    this.canClose = false;
                    return false;
                }
            }
            return true;
        }

        public virtual void Close()
        {
            this.Close(DialogResult.OK, true);
        }

        public virtual void Close(DialogResult Result, bool HideManager)
        {
            // The flag is stored before OnCanClose because OnClose, called inside the branch
            // below, reads it.
            this.ExtensionContext.Control.ForceHideManager = HideManager;
            if (this.OnCanClose(REXCanCloseType.OK))
            {
                // OnClose runs once per creation, and the application is closed before the form's
                // result is set.
                if (!this.isClosed)
                {
                    this.OnClose();
                    this.isClosed = true;
                }
                this.ThisApplication.Close();
                this.GetForm().DialogResult = Result;
            }
            else
            {
                this.GetForm().DialogResult = DialogResult.None;
            }
        }

        public virtual void SetCreateFail(string Error)
        {
            // Replaces any earlier errors with one major error, so Create's Errors.Is check fails.
            // A null or empty message also turns off the errors dialog, so creation fails
            // silently.
            this.System.SystemBase.Errors.Clear();
            this.System.SystemBase.Errors.AddError("REXE1", Error, null, REXErrorLevel.Major);
            if ((Error == null) || (Error == ""))
            {
                this.ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        public virtual void SetCreateFail()
        {
            this.SetCreateFail("");
        }

        public virtual void SetCanClose(bool CanClose)
        {
            this.canClose = CanClose;
        }

        public virtual IWin32Window GetWindowForParent()
        {
            // In WinControl mode the owner is the context's parent window or, if there is none,
            // the host process's main window; otherwise it is the form while it is visible.
            if (this.ThisApplication.Context2.Control.ControlMode == REXControlMode.WinControl)
            {
                if (this.ThisApplication.Context2.Control.Parent != null)
                {
                    return this.ThisApplication.Context2.Control.Parent;
                }
                return Control.FromHandle(global::System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
            }
            if (this.GetForm().Visible)
            {
                return this.GetForm();
            }
            // No live parent window: no owner (a wrapper of a zero handle is no window to own a box).
            IWin32Window parent = WindowHelper.ResolveParentWindow(this.ThisApplication.Context2);
            return parent.Handle == IntPtr.Zero ? null : parent;
        }

        public virtual bool OnInitialize()
        {
            // Returning false here makes Create stop before building forms; the access object is
            // created first.
            this.access.Create();
            return true;
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnCreateDialogs()
        {
        }

        public virtual void OnCreateLayout()
        {
        }

        public virtual bool OnCanRun()
        {
            return true;
        }

        public virtual void OnRun()
        {
        }

        public virtual void OnUpdateDialogs()
        {
        }

        public virtual void OnSetDialogs()
        {
        }

        public virtual void OnSetData()
        {
        }

        public virtual void OnShowResults()
        {
        }

        public virtual void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
        }

        public virtual void OnErrorSelected(REXErrorsEventArgs e)
        {
        }

        public virtual bool OnCanClose()
        {
            return this.OnCanClose(REXCanCloseType.Check);
        }

        public virtual bool OnCanClose(REXCanCloseType Type)
        {
            // Dissable always allows closing. When canClose is false every other type returns
            // false, but only non-Check types reset the flag. For example, after a failed Run:
            // Check false, Check false, OK false, then OK true.
            if (Type == REXCanCloseType.Dissable)
            {
                return true;
            }
            if (!this.canClose)
            {
                if (Type != REXCanCloseType.Check)
                {
                    this.canClose = true;
                }
                return false;
            }
            return this.canClose;
        }

        public virtual void OnClose()
        {
            // The access object is destroyed only for WinLib runs that did not come from the
            // interactive command query.
            if ((this.Context.Control.ControlMode == REXControlMode.WinLib) && (!this.ExtensionContext.Control.InteractiveCommand))
            {
                this.access.Destroy();
            }
            // Forced hiding is recorded as a ManagerCommand_Hide entry in the error list, and the
            // errors dialog is turned off.
            if (this.ExtensionContext.Control.ForceHideManager)
            {
                this.System.SystemBase.Errors.AddError("ManagerCommand_Hide", "ManagerCommand_Hide", null);
                this.ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        public virtual void OnPreferencesChanged()
        {
            this.access.Update();
        }

        public virtual void OnRegionalSettingsChanged()
        {
        }

        public virtual object OnCommand(ref REXCommand CommandStruct)
        {
            return null;
        }

        public virtual object OnEvent(ref REXEvent EventStruct)
        {
            return null;
        }

        public virtual string OnGetText(string Name)
        {
            return "";
        }

        public virtual void OnDataSaved(bool Result)
        {
        }

        public virtual bool OnDataSave()
        {
            return true;
        }

        public virtual void OnDataLoaded(bool Result)
        {
        }

        public virtual bool OnDataLoad()
        {
            return true;
        }

        public virtual bool OnClear(out bool Implemented)
        {
            // Reports clearing as not implemented, so Run sets NoResult unless a subclass
            // overrides this.
            Implemented = false;
            return false;
        }

        public virtual bool OnLoadTemplate()
        {
            string dataFromRex;
            // The path comes from the REX_TemplatePath reference. If it is absent or empty there
            // is nothing to load and the result is true; otherwise the result is LoadFromFile's.
            if (this.Context.Extension.References.ContainsKey("REX_TemplatePath"))
            {
                dataFromRex = (string)this.Context.Extension.References["REX_TemplatePath"];
            }
            else
            {
                dataFromRex = "";
            }
            return !(dataFromRex != "") || this.system.LoadFromFile(dataFromRex);
        }

        public virtual bool OnSaveTemplate()
        {
            string text;
            if (this.Context.Extension.References.ContainsKey("REX_TemplatePath"))
            {
                text = (string)this.Context.Extension.References["REX_TemplatePath"];
            }
            else
            {
                text = "";
            }
            // A known template path receives all data. Without one, the data goes to a temporary
            // file whose path is stored under REX_TemplatePath, so a later OnLoadTemplate in the
            // same context reads it back.
            if (text != "")
            {
                return this.system.SaveToFile(text, REXSystem.DataOperationType.All);
            }
            text = this.system.SaveToTempFile();
            // The key is updated or added because it may already exist with an empty value.
            if (this.Context.Extension.References.ContainsKey("REX_TemplatePath"))
            {
                this.Context.Extension.References["REX_TemplatePath"] = text;
            }
            else
            {
                this.Context.Extension.References.Add("REX_TemplatePath", text);
            }
            return true;
        }

        public REXApplication ThisApplication
        {
            get {
                return this.application;
            }
        }

        public REXContext ThisContext
        {
            get {
                // Same value as Context, but gives null instead of failing when there is no
                // application.
                if (this.ThisApplication != null)
                {
                    return this.ThisApplication.Context2;
                }
                return null;
            }
        }

        public REXUI UI
        {
            get {
                return this.ui;
            }
        }

        public REXLayout Layout
        {
            get {
                return this.layout;
            }
        }

        public REXSystem System
        {
            get {
                return this.system;
            }
        }

        public REXPreferences Preferences
        {
            get {
                // Preferences, Units and Progress read through the system object, which exists
                // only after Create.
                return this.system.Preferences;
            }
        }

        public REXUnits Units
        {
            get {
                return this.system.Units;
            }
        }

        public REXExtensionContext ExtensionContext
        {
            get {
                return this.extensionContext;
            }
        }

        public REXContext Context
        {
            get {
                return this.ThisApplication.Context2;
            }
        }

        public IREXProgress Progress
        {
            get {
                return this.system.SystemBase.Tools.Progress;
            }
        }

        public REXAccess MainAccess
        {
            get {
                return this.access;
            }
        }

        public REXRevitAccess Revit
        {
            get {
                // Revit, ESOP, RCAD and Robot pass through to the matching member of the access
                // object built in the constructor.
                return this.access.RevitAccess;
            }
        }

        public REXESOPAccess ESOP
        {
            get {
                return this.access.ESOPAccess;
            }
        }

        public REXRCADAccess RCAD
        {
            get {
                return this.access.RCADAccess;
            }
        }

        public REXRobotAccess Robot
        {
            get {
                return this.access.RobotAccess;
            }
        }

        private void Errors_ErrorSelected(object sender, REXErrorsEventArgs e)
        {
            // Forwards the error list events subscribed in Create to the overridable hook.
            this.OnErrorSelected(e);
        }

        public DataFieldManager DFM
        {
            get {
                // Created on first use with this extension and reused afterwards.
                if (this.dataFieldManager == null)
                {
                    this.dataFieldManager = new DataFieldManager(this);
                }
                return this.dataFieldManager;
            }
        }
    }
}
