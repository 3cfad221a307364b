/*
 * Provides the base classes that extensions build on: a run-context settings object, WinForms
 * control, panel and form bases that reach their owning extension, a binary data container with a
 * versioned header, and settings descriptors. The control, panel, form and object bases each hold
 * one extension reference and derive the application and context from it, returning null only when
 * no extension is set. The data class writes a header, then subclass fields through OnSave, then a
 * length-prefixed stream block, and Load must read them back in that same order. Mode holds the
 * caller's mode while an operation runs and is reset to ModeNone when Load or Save ends, on
 * success or failure. The settings context matches options and languages by case-insensitive
 * substring search.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Autodesk.REX.Common;
using Logging;

namespace REX.Common
{
    //
    // Context Class
    //
    public class REXExtensionContext
    {
        /// <summary>
        /// Records which REXControl fields have been explicitly assigned. Here that is only
        /// UserInterface, and its property setter is what sets the flag.
        /// </summary>
        public struct REXControlFlags
        {
            public bool UserInterface;
        };
        /// <summary>
        /// A struct held in a public field, so callers change it in place through
        /// context.Control.X. Changing a copy taken into a local leaves the context unchanged.
        /// </summary>
        public struct REXControl
        {
            public bool ShowErrorsDialog;
            public REXControlFlags Flags;
            public bool UserInterface
            {
                get { return _UserInterface; }
                // Any assignment marks the flag, even one that repeats the current value. The flag
                // therefore tells whether UserInterface was set, not what it holds.
                set { _UserInterface = value; Flags.UserInterface = true; }
            }
            public string RunContext;
            public REXStandardRunContext StandardRunContext;
            public bool VerifySelection;
            public bool APIContext;
            public bool NoUI;
            public bool LanguagesSupport;
            public bool ForceHideManager;
            public bool InteractiveCommand;
            public bool RegionalSettingsSupport;
            public REXLevelType LevelType;
            public REXStandardOwner StandardOwner;
            public string Owner;
            private bool _UserInterface;
        };
        /// <summary>
        /// Members are written to saved headers as integers and cast back on load (None=0 through
        /// OperationEditTemplate=8). Reordering or inserting members changes how existing data is
        /// read.
        /// </summary>
        public enum REXStandardRunContext
        {
            None, Other, RCad, Robot, Revit, ESOP, CBS, OperationClear, OperationEditTemplate
        };
        public enum REXLevelType
        {
            Standard,
            RSA
        }
        /// <summary>
        /// The explicit values leave gaps: Parent=0, Revit=1, ASD=3, RSA=4, Other=6.
        /// </summary>
        public enum REXStandardOwner
        {
            Parent,
            Revit,
            ASD = 3,
            RSA,
            Other = 6
        }

        /// <summary>
        /// A field rather than a property, so the struct's members can be assigned directly through
        /// it.
        /// </summary>
        public REXControl Control;

        public REXExtensionContext()
        {
            Control.Flags = new REXControlFlags();
            Control.ShowErrorsDialog = true;
            // Goes through the setter, which also turns Flags.UserInterface on as a side effect.
            Control.UserInterface = true;
            Control.RunContext = "";
            Control.VerifySelection = false;
            Control.NoUI = false;
            Control.LanguagesSupport = true;
            Control.StandardRunContext = REXStandardRunContext.None;
            Control.ForceHideManager = false;
            Control.InteractiveCommand = false;
            // Must come after the UserInterface assignment above, because it clears the flag that
            // the setter just raised. A fresh context thus reports UserInterface as not explicitly
            // set; moving this line earlier would leave the flag true.
            Control.Flags.UserInterface = false;
            Control.RegionalSettingsSupport = false;
            Control.StandardOwner = REXStandardOwner.Parent;
            Control.Owner = "";
            Control.LevelType = REXLevelType.Standard;
        }
    };

    //
    // Extension Controls Base Class
    //
    public class REXExtensionControl : UserControl
    {
        REXExtension _extension;
        public REXExtensionControl()
        {
        }
        public REXExtensionControl(REXExtension Ext)
        {
            _extension = Ext;
        }
        public REXExtension ThisExtension
        {
            get
            {
                return this._extension;
            }
            set
            {
                this._extension = value;
            }
        }
        public REXApplication ThisApplication
        {
            get
            {
                // Returns null only when no extension is attached; otherwise the value comes from
                // the extension's application.
                if (this._extension != null) return this._extension.ThisApplication;
                return null;
            }
        }
        public REXContext ThisContext
        {
            get
            {
                // Reaches the context through the extension's application (Context2) rather than
                // storing it, so it always reflects the extension currently attached.
                if (this._extension != null) return this._extension.ThisApplication.Context2;
                return null;
            }
        }

        /// <summary>
        /// Empty by default. LItem is passed by reference, so an override can replace the caller's
        /// item.
        /// </summary>
        public virtual void OnActivateLayout(ref REXLayoutItem LItem, bool Activate)
        {
        }
    }

    //
    // Extension Manager Control Base Class
    //
    public class REXExtensionMainControl : REXExtensionControl
    {
        public REXExtensionMainControl()
        {
        }
        public REXExtensionMainControl(REXExtension Ext) : base(Ext)
        {
        }

        public virtual System.ComponentModel.IContainer Components
		{
			// Returns null unless a derived control overrides it.
			get { return null; }
		}

        /// <summary>
        /// Handles a toolbox item selection. It deactivates the current layout item, selects the
        /// new one, activates it, and then re-hooks its controls on the form.
        /// </summary>
        protected void Toolbox_SelectItem(object sender, Autodesk.REX.Controls.CREXToolbox.ItemSelectionEventArgs e)
        {
            // While the layout has events disabled, the selection is ignored entirely: no
            // activation callbacks run and the current item stays unchanged.
            if (ThisExtension.Layout.DisableEvents)
            {
                return;
            }
            // Deactivation must happen before Select changes Layout.Current, and activation after
            // it. Swapping the order would notify the wrong item.
            ThisExtension.OnActivateLayout(ThisExtension.Layout.Current, false);
            ThisExtension.Layout.Select(e.Item);
            ThisExtension.OnActivateLayout(ThisExtension.Layout.Current, true);
            // IsSubclassOf is false for the exact type REXExtensionForm. Only forms derived from
            // it get their hook controls refreshed.
            if (ThisExtension.GetForm().GetType().IsSubclassOf(typeof(REXExtensionForm)))
            {
                // Dialog and View are each optional, so both, one or neither of their control
                // collections may be re-hooked.
                if (ThisExtension.Layout.Current.Dialog != null)
                {
                    ThisExtension.GetForm().UpdateHookControls(ThisExtension.Layout.Current.Dialog.Controls);
                }
                if (ThisExtension.Layout.Current.View != null)
                {
                    ThisExtension.GetForm().UpdateHookControls(ThisExtension.Layout.Current.View.Controls);
                }
            }            
        }
    }

    //
    // Extension Panel Control Base Class
    //
    public class REXExtensionPanel : Panel
    {
        /// <summary>
        /// MainControl and Control are assigned only by SetControl in one-instance mode.
        /// SetControlVisibility runs only from handlers registered there, so both are set whenever
        /// it runs.
        /// </summary>
        private Control MainControl;
        private Control Control;
        private REXExtension _extension;
        public REXExtensionPanel()
        {
        }
        public REXExtensionPanel(REXExtension Ext)
        {
            _extension = Ext;
        }
        public REXExtension ThisExtension
        {
            get
            {
                return this._extension;
            }
            set
            {
                this._extension = value;
            }
        }
        public REXApplication ThisApplication
        {
            get
            {
                if (this._extension != null) return this._extension.ThisApplication;
                return null;
            }
        }
        public REXContext ThisContext
        {
            get
            {
                if (this._extension != null) return this._extension.ThisApplication.Context2;
                return null;
            }
        }
        private void HandleEvent_MainControlParentChanged(Object sender, EventArgs e)
        {
            SetControlVisibility();
        }
        private void HandleEvent_MainControlVisibleChanged(Object sender, EventArgs e)
        {
            SetControlVisibility();
        }
        /// <summary>
        /// In one-instance mode the panel does not keep the control as a child. It shows the
        /// control only while controlMain is visible and recomputes this when controlMain's
        /// visibility or parent changes. Otherwise the control is added as a permanent child.
        /// </summary>
        public void SetControl(Control control, Control controlMain, bool OneInstance)
        {
            if (OneInstance)
            {
                Control = control;
                MainControl = controlMain;

                // Subscribing to both events makes the panel re-check visibility whenever the main
                // control is shown, hidden or re-parented.
                MainControl.VisibleChanged += new EventHandler(this.HandleEvent_MainControlVisibleChanged);
                MainControl.ParentChanged += new EventHandler(this.HandleEvent_MainControlParentChanged);
            }
            else
            {
                // Not tracked afterwards; it stays a child until something else removes it.
                this.Controls.Add(control); 
            }
        }
        /// <summary>
        /// Adds Control when MainControl is visible and drops it when hidden. Adding a WinForms
        /// control to this panel moves it from any previous parent, so one shared instance follows
        /// whichever panel's main control is visible.
        /// </summary>
        private void SetControlVisibility()
        {
            // Suspending layout batches the add or clear into a single layout pass, which
            // ResumeLayout then performs.
            this.SuspendLayout();
            if (MainControl.Visible)
            {
                if (!this.Controls.Contains(Control))
                {
                    this.Controls.Add(Control);
                }
            }
            else
            {
                if (this.Controls.Contains(Control))
                {
                    // Clear removes every child of the panel, not only Control.
                    this.Controls.Clear();
                }
            }
            this.ResumeLayout();
        }
    }

    //
    // Extension Form Class
    //
    public class REXExtensionForm : Form
    {
        /// <summary>
        /// Created only in API control mode. In every other case it stays null and the hook update
        /// methods do nothing.
        /// </summary>
        private Win32.FormHook _formHook;
        private REXExtension _extension;
        public REXExtensionForm()
        {
            _extension = null;
        }
        public REXExtensionForm(REXExtension Ext)
        {
            _extension = Ext;
            if (_extension != null)
            {
                // ThisContext reads _extension, so the assignment above must come first.
                if (ThisContext.Control.ControlMode == REXControlMode.API)
                {
                    _formHook = new Win32.FormHook(this);
                }
            }
        }

        /// <summary>
        /// Does nothing when no hook was created, that is, outside API mode or with no extension.
        /// </summary>
        internal void UpdateHook()
        {
            if (_formHook != null)
            {
                _formHook.Update();
            }
        }
        /// <summary>
        /// Passes a control collection to the hook. Toolbox_SelectItem uses it for the newly
        /// selected dialog and view.
        /// </summary>
        internal void UpdateHookControls(Control.ControlCollection controls)
        {
            if (_formHook != null)
            {
                _formHook.Update(controls);
            }
        }

        public REXExtension ThisExtension
        {
            get
            {
                return this._extension;
            }
            set
            {
                this._extension = value;
            }
        }
        public REXApplication ThisApplication
        {
            get
            {
                if (this._extension != null)
                {
                    return this._extension.ThisApplication;
                }
                return null;
            }
        }
        public REXContext ThisContext
        {
            get
            {
                if (this._extension != null)
                {
                    return this._extension.ThisApplication.Context2;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Shared base for non-visual extension objects. It holds the extension and derives the
    /// application and context from it the same way the UI bases do.
    /// </summary>
    public class REXExtensionObject
    {
        private REXExtension _extension;
        public REXExtensionObject(REXExtension Extension)
        {
            _extension = Extension;
        }
        public REXExtension ThisExtension
        {
            get
            {
                return this._extension;
            }
            set
            {
                this._extension = value;
            }
        }
        public REXApplication ThisApplication
        {
            get
            {
                if (this._extension != null) return this._extension.ThisApplication;
                return null;
            }
        }
        public REXContext ThisContext
        {
            get
            {
                if (this._extension != null) return this._extension.ThisApplication.Context2;
                return null;
            }
        }
    }
    //
    // Extension Data Class
    //
    public class REXExtensionData : REXExtensionObject
    {
        /// <summary>
        /// Set as Mode for the duration of a load or save so subclass callbacks can tell what the
        /// data is being read from or written to.
        /// </summary>
        public enum DataMode
        {
            ModeNone, ModeFile,
            ModeObject,
            ModeProject
        };
        /// <summary>
        /// LoadHeader and the Save/Load paths set OK, Error, BadExtension or NewExtension here. The
        /// remaining members are available for subclasses or callers to set.
        /// </summary>
        public enum OperationStatus
        {
            OperationStatusOK, OperationStatusError, OperationStatusErrorData,
            OperationStatusBadExtension, OperationStatusNewExtension,
            OperationStatusDiffrentGeometry, OperationStatusDiffrentParams
        };
        /// <summary>
        /// Only Data has a header body beyond the two version integers; Results headers stop after
        /// them.
        /// </summary>
        public enum DataType
        {
            Data, Results
        };
        /// <summary>
        /// The Loaded* fields hold values read from the last header and are exposed read-only by
        /// ProductType, RunContext and StandardRunContext.
        /// </summary>
        protected REXInterfaceType LoadedProductType;
        protected string LoadedRunContext;
        protected REXExtensionContext.REXStandardRunContext LoadedStandardRunContext;
        /// <summary>
        /// VersionCurrent is written on save. VersionLoaded is read on load and must not exceed
        /// VersionCurrent, or the load fails.
        /// </summary>
        protected long VersionCurrent;
        protected long VersionLoaded;
        /// <summary>
        /// Both times default to construction time until a load reads them or a save sets the
        /// creation time.
        /// </summary>
        protected System.DateTime DateTimeLoaded = System.DateTime.Now;
        protected System.DateTime DateTimeCreation = System.DateTime.Now;
        protected OperationStatus LastOperationStatus;
        protected DataMode ModeVal;
        protected DataType DataTypeVal;
        /// <summary>
        /// False until a save or a version-3-or-later header sets it. While false, the next save
        /// stamps a new creation time.
        /// </summary>
        protected bool DataSerialized;
        /// <summary>
        /// The header layout version this class writes (5). Loads of anything newer are rejected.
        /// </summary>
        private long headerVersionCurrent;
        private long headerVersionLoaded;
        private string regionalSettingsData;
        private IREXRegionalSettings _regionalSettings;
        /// <summary>
        /// Marks the first integer of a header as carrying a header version. Without the flag, only
        /// the data version is present.
        /// </summary>
        private const long VersionFlag = 0X80000000;


        public REXExtensionData(REXExtension Ext)
            : base(Ext)
        {
            this.LastOperationStatus = OperationStatus.OperationStatusOK;
            this.ModeVal = DataMode.ModeNone;

            headerVersionCurrent = 5L;
            headerVersionLoaded = 0L;
        }
        /// <summary>
        /// Requires an attached extension whose context has an engine, because the units system is
        /// read through that chain.
        /// </summary>
        public void SetDefaults()
        {
            this.OnSetDefaults(ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem);
        }

        /// <summary>
        /// Validates and reads the header, returning false with a status when the stream is null or
        /// truncated, the extension name differs, or either version is newer than this code. Values
        /// read are kept in the Loaded* fields.
        /// </summary>
        public bool LoadHeader(ref BinaryReader Data, DataMode DataModeSet)
        {
            this.Mode = DataModeSet;
            this.LastOperationStatus = OperationStatus.OperationStatusOK;
            if (Data == null)
            {
                this.Mode = DataMode.ModeNone;
                return false;
            }
            string expectedExtension;
            try
            {
                // Load Data Version
                this.VersionLoaded = Data.ReadInt32();
                // The int is sign-extended into the long. For example, a saved 0x80000003 reads as
                // 0xFFFFFFFF80000003, and masking with bit 31 gives a nonzero result.
                if ((this.VersionLoaded & VersionFlag) != 0)
                {
                    expectedExtension = "";

                    // ~int.MinValue is 0x7FFFFFFF, which clears both the flag and the
                    // sign-extended high bits. In the example above, VersionLoaded becomes 3.
                    this.VersionLoaded &= ~unchecked((int)VersionFlag);
                    this.headerVersionLoaded = Data.ReadInt32();
                    // Header version 5 and later use the layout that SaveHeader writes. Versions 4
                    // and below use the older, incremental layout in the else branch.
                    if (this.headerVersionLoaded > 4)
                    {
                        // Only DataType.Data has a body here; for Results, nothing more is read
                        // after the header version.
                        switch (DataTypeVal)
                        {
                            case DataType.Data:
                                // Load File Date/Time
                                long dateTimeBinary = Data.ReadInt64();
                                DateTimeLoaded = DateTime.FromBinary(dateTimeBinary).ToLocalTime();
                                // Load Data Serialized
                                DataSerialized = Data.ReadBoolean();
                                // Load Data Date/Time
                                dateTimeBinary = Data.ReadInt64();
                                DateTimeCreation = DateTime.FromBinary(dateTimeBinary).ToLocalTime();
                                LoadedProductType = (REXInterfaceType)Data.ReadInt32();
                                LoadedStandardRunContext = (REXExtensionContext.REXStandardRunContext)Data.ReadInt32();
                                LoadedRunContext = Data.ReadString();
                                var RegionalSettingsSupported = Data.ReadBoolean();
                                // The regional settings string is present only when the preceding
                                // boolean is true. It is parsed later, on demand, by
                                // LoadedRegionalSettings.
                                if (RegionalSettingsSupported)
                                {
                                    regionalSettingsData = Data.ReadString();
                                }
                                // Load Extension Name
                                expectedExtension = Data.ReadString();
                                // Data saved by a different extension is rejected before any
                                // subclass data is read.
                                if (ThisExtension.ThisApplication.Context2.Extension.Name != expectedExtension)
                                {
                                    this.LastOperationStatus = OperationStatus.OperationStatusBadExtension;
                                    this.Mode = DataMode.ModeNone;
                                    return false;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Load File Date/Time
                        long dateTimeBinary = Data.ReadInt64();
                        this.DateTimeLoaded = DateTime.FromBinary(dateTimeBinary).ToLocalTime();
                        // The older layout adds fields by header version. Version 2 and below have
                        // only the save time; version 3 adds the serialized flag and creation
                        // time; version 4 adds the product and run contexts. Every older version
                        // ends with the extension name.
                        if (this.headerVersionLoaded > 2)
                        {
                            // Load Data Serialized
                            this.DataSerialized = Data.ReadBoolean();
                            // Load Data Date/Time
                            dateTimeBinary = Data.ReadInt64();
                            this.DateTimeCreation = DateTime.FromBinary(dateTimeBinary).ToLocalTime();
                        }
                        if (this.headerVersionLoaded > 3)
                        {
                            LoadedProductType = (REXInterfaceType)Data.ReadInt32();
                            LoadedStandardRunContext = (REXExtensionContext.REXStandardRunContext)Data.ReadInt32();
                            LoadedRunContext = Data.ReadString();
                        }
                        // Load Extension Name
                        expectedExtension = Data.ReadString();
                        if (ThisExtension.ThisApplication.Context2.Extension.Name != expectedExtension)
                        {
                            this.LastOperationStatus = OperationStatus.OperationStatusBadExtension;
                            this.Mode = DataMode.ModeNone;
                            return false;
                        }
                    }
                    // Checked after parsing, so a header newer than 5 is read with the version-5
                    // layout and then rejected.
                    if (this.headerVersionLoaded > headerVersionCurrent)
                    {
                        this.LastOperationStatus = OperationStatus.OperationStatusNewExtension;
                        this.Mode = DataMode.ModeNone;
                        return false;
                    }
                }
                // Applies to both flagged and unflagged headers: data from a newer data version is
                // refused.
                if (this.VersionLoaded > VersionCurrent)
                {
                    this.LastOperationStatus = OperationStatus.OperationStatusNewExtension;
                    this.Mode = DataMode.ModeNone;
                    return false;
                }
                // Success also resets Mode. Load sets it again before calling the subclass
                // callbacks.
                this.Mode = DataMode.ModeNone;
                return true;
            }
            catch (Exception ex)
            {
                Logger.ConfigureSource("");
                Logger.LogAtException(Logger.LogLevel.Error, "Load exception!: ", ex);
                this.LastOperationStatus = OperationStatus.OperationStatusError;
                this.Mode = DataMode.ModeNone;
                return false;
            }
        }
        /// <summary>
        /// Writes the data version with the flag, the header version, and for Data the version-5
        /// body. The order must match the version-5 branch of LoadHeader.
        /// </summary>
        public bool SaveHeader(ref BinaryWriter Data, DataMode DataModeSet)
        {
            this.Mode = DataModeSet;
            this.LastOperationStatus = OperationStatus.OperationStatusOK;
            if (Data == null)
            {
                this.Mode = DataMode.ModeNone;
                return false;
            }
            string string_ex;
            try
            {
                // For example, VersionCurrent 3 is written as 0x80000003, which LoadHeader masks
                // back to 3.
                Data.Write((int)VersionCurrent | unchecked((int)VersionFlag));
                Data.Write((int)headerVersionCurrent);
                switch (DataTypeVal)
                {
                    case DataType.Data:
                        // Times are stored as UTC binary values and converted back to local time
                        // on load.
                        Data.Write(System.DateTime.Now.ToUniversalTime().ToBinary());
                        Data.Write(true);
                        // The creation time is stamped only on the first save of data never
                        // serialized. Later saves, including those after loading serialized data,
                        // keep the existing time.
                        if (!DataSerialized)
                        {
                            this.DateTimeCreation = System.DateTime.Now;
                        }
                        Data.Write(this.DateTimeCreation.ToUniversalTime().ToBinary());
                        DataSerialized = true;
                        Data.Write((int)ThisApplication.Context2.Product.Type);
                        Data.Write((int)ThisExtension.ExtensionContext.Control.StandardRunContext);
                        Data.Write(ThisExtension.ExtensionContext.Control.RunContext);
                        // The boolean precedes the optional settings string so the reader knows
                        // whether to read it.
                        Data.Write(ThisExtension.ExtensionContext.Control.RegionalSettingsSupport);
                        if (ThisExtension.ExtensionContext.Control.RegionalSettingsSupport)
                        {
                            string_ex = "";
                            ThisExtension.System.RegionalSettings.RegionalSettingsBase.Save(ref string_ex);
                            Data.Write(string_ex);
                        }
                        Data.Write(ThisExtension.ThisApplication.Context2.Extension.Name);
                        break;
                }
                // Unlike the load path, success leaves Mode at DataModeSet. Save sets it again
                // anyway.
                return true;
            }
            catch (Exception ex)
            {
                Logger.ConfigureSource("");
                Logger.LogAtException(Logger.LogLevel.Error, "Save exception!: ", ex);
                this.LastOperationStatus = OperationStatus.OperationStatusError;
                this.Mode = DataMode.ModeNone;
                return false;
            }
        }

        /// <summary>
        /// Layout after the header: subclass fields written by OnSave(BinaryWriter), then an Int64
        /// length, then that many bytes produced by OnSave(Stream, IFormatter). The block is always
        /// written, even when its length is 0.
        /// </summary>
        public bool Save(ref BinaryWriter Data, DataMode DataModeSet)
        {
            if (!SaveHeader(ref Data, DataModeSet))
            {
                return false;
            }
            this.Mode = DataModeSet;
            this.LastOperationStatus = OperationStatus.OperationStatusOK;
            try
            {
                bool returnStatus = OnSave(ref Data);


                System.Runtime.Serialization.IFormatter BinaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                System.IO.Stream DataStream = new System.IO.MemoryStream();
                // Compound & on bool does not short-circuit, so the stream callback runs even when
                // the first callback returned false.
                returnStatus &= OnSave(ref DataStream, ref BinaryFormatter);
                Data.Write(DataStream.Length);
                if (DataStream.Length > 0)
                {
                    // GetBuffer can return a buffer larger than the data, so exactly Length bytes
                    // are written.
                    Data.Write(((MemoryStream)DataStream).GetBuffer(), 0, (int)DataStream.Length);
                }
                this.Mode = DataMode.ModeNone;
                return returnStatus;
            }
            catch (Exception ex)
            {
                Logger.ConfigureSource("");
                Logger.LogAtException(Logger.LogLevel.Error, "Save exception!: ", ex);
                this.LastOperationStatus = OperationStatus.OperationStatusError;
                this.Mode = DataMode.ModeNone;
                return false;
            }
        }
        /// <summary>
        /// Mirrors Save. OnLoad(BinaryReader) must consume exactly what OnSave(BinaryWriter) wrote,
        /// or the following length would be read from the wrong position.
        /// </summary>
        public bool Load(ref BinaryReader Data, DataMode DataModeSet)
        {
            if (!LoadHeader(ref Data, DataModeSet))
            {
                return false;
            }
            this.Mode = DataModeSet;
            this.LastOperationStatus = OperationStatus.OperationStatusOK;
            try
            {
                bool returnStatus = OnLoad(ref Data);
                // Only header versions above 1 carry the stream block. For an unflagged legacy
                // header, headerVersionLoaded is not read, so on a fresh object it stays 0 and the
                // block is skipped.
                if (this.headerVersionLoaded > 1)
                {
                    long length = Data.ReadInt64();
                    if (length > 0)
                    {
                        // If the stream ends early, ReadBytes returns fewer bytes. The
                        // MemoryStream constructor then throws, and the catch reports
                        // OperationStatusError.
                        byte[] bytes = Data.ReadBytes((int)length);
                        System.Runtime.Serialization.IFormatter BinaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        System.IO.Stream DataStream = new System.IO.MemoryStream(bytes, 0, (int)length);
                        returnStatus &= OnLoad(ref DataStream, ref BinaryFormatter);
                    }
                }
                this.Mode = DataMode.ModeNone;
                return returnStatus;
            }
            catch (Exception ex)
            {
                Logger.ConfigureSource("");
                Logger.LogAtException(Logger.LogLevel.Error, "Load exception!: ", ex);
                this.LastOperationStatus = OperationStatus.OperationStatusError;
                this.Mode = DataMode.ModeNone;
                return false;
            }
        }
        /// <summary>
        /// Override points for subclasses, each empty or returning true by default. The
        /// BinaryWriter/BinaryReader pair carries plain fields; the Stream/IFormatter pair carries
        /// the length-prefixed block.
        /// </summary>
        protected virtual void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
        }
        protected virtual bool OnSave(ref BinaryWriter Data)
        {
            return true;
        }
        protected virtual bool OnLoad(ref BinaryReader Data)
        {
            return true;
        }
        protected virtual bool OnSave(ref System.IO.Stream DataStream,ref System.Runtime.Serialization.IFormatter DataFormater)
        {
            return true;
        }
        protected virtual bool OnLoad(ref System.IO.Stream DataStream, ref System.Runtime.Serialization.IFormatter DataFormater)
        {
            return true;
        }
        public OperationStatus Status
        {
            get
            {
                return this.LastOperationStatus;
            }
            set
            {
                this.LastOperationStatus = value;
            }
        }
        /// <summary>
        /// Compares by date only.
        /// </summary>
        public int CompareData(REXExtensionData Data)
        {
            return CompareData(Data, true);
        }
        /// <summary>
        /// Returns 1 when this object is older than Data, -1 when newer and 0 when equal. The data
        /// version decides first unless CompareOnlyDateTime is set. For example, versions 2 and 3
        /// give 1 regardless of dates; equal versions fall through to the loaded times.
        /// </summary>
        public int CompareData(REXExtensionData Data, bool CompareOnlyDateTime)
        {
            if (!CompareOnlyDateTime)
            {
                if (this.VersionData < Data.VersionData)
                {
                    return 1;
                }
                if (this.VersionData > Data.VersionData)
                {
                    return -1;
                }
            }
            if (this.DateTimeData < Data.DateTimeData)
            {
                return 1;
            }
            if (this.DateTimeData > Data.DateTimeData)
            {
                return -1;
            }
            return 0;
        }
        public DataMode Mode
        {
            get
            {
                return this.ModeVal;
            }
            set
            {
                this.ModeVal = value;
            }
        }
        public long Version
        {
            get
            {
                return this.VersionCurrent;
            }
        }
        public long VersionData
        {
            get
            {
                return this.VersionLoaded;
            }
        }
        public DateTime DateTimeData
        {
            get
            {
                return this.DateTimeLoaded;
            }
        }

        public DateTime DateTimeDataCreation
        {
            get
            {
                return this.DateTimeCreation;
            }
        }
        /// <summary>
        /// Built lazily from the string read by LoadHeader and then cached. Stays null when the
        /// loaded header carried no regional settings.
        /// </summary>
        public IREXRegionalSettings LoadedRegionalSettings
        {
            get
            {
                if (_regionalSettings == null && !string.IsNullOrEmpty(regionalSettingsData))
                {
                    _regionalSettings = ThisExtension.System.RegionalSettings.RegionalSettingsBase.NewInstance;
                    _regionalSettings.Load(ref regionalSettingsData);

                }
                return _regionalSettings;
            }
        }
        /// <summary>
        /// The product type recorded in the loaded header, not the current product.
        /// </summary>
        public REXInterfaceType ProductType
        {
            get
            {
                return LoadedProductType;
            }
        }
        public string RunContext
        {
            get
            {
                return LoadedRunContext;
            }
        }
        public REXExtensionContext.REXStandardRunContext StandardRunContext
        {
            get
            {
                return this.LoadedStandardRunContext;
            }
        }
    }

    //
    // Extension Settings Pages Class Base
    //
    public class REXExtensionSettings : REXExtensionBaseSettings
    {
        private REXExtension _extension;
        public REXExtensionSettings(REXContext Ctx) : base(Ctx)
        {
        }
        /// <summary>
        /// Keeps the extension for GetExtension. The context-only constructor leaves it null.
        /// </summary>
        public REXExtensionSettings(REXExtension Ext) : base(Ext.Context)
        {
            _extension = Ext;
        }
        internal REXExtension GetExtension()
        {
            return _extension;
        }
    }

    //
    //Extension Settings Context Class
    //
    public class REXExtensionSettingsContext
    {
        public enum OptionList
        {
            None = 1, Subscription  
        }

        public string Name;
        public string SubName;
        public string MinVersion;
        public bool Supported;
        public bool Parameters;
        public string Options = "";
        public string Languages = "";
        public string Architecture = "";
        /// <summary>
        /// Returns false for null or empty Options. Otherwise it reports whether the option's enum
        /// name appears anywhere in Options, ignoring case. For example, Options "subscription;x"
        /// with Subscription gives true.
        /// </summary>
        public bool CheckOption(OptionList Option)
        {
            if ( Options==null || Options==""  ) return false;
            if ( Options.ToLower().IndexOf(Option.ToString().ToLower()) >=0 ) return true;
            return false;
        }
        /// <summary>
        /// The same case-insensitive substring test as CheckOption. For example, Languages
        /// "en-US,fr" with "EN" gives true.
        /// </summary>
        public bool CheckLanguage(string Language)
        {
            if ( Languages==null || Languages=="") return false;
            if ( Languages.ToLower().IndexOf(Language.ToString().ToLower()) >=0 ) return true;
            return false;
        }
    }
    /// <summary>
    /// Supported defaults to true and Valid to false until set.
    /// </summary>
    public class REXExtensionSettingsLanguages
    {
        public bool Valid;
        public bool Supported = true;
    }
    /// <summary>
    /// Same defaults as REXExtensionSettingsLanguages: Supported true, Valid false.
    /// </summary>
    public class REXExtensionSettingsUserInterface
    {
        public bool Valid;
        public bool Supported = true;
    }
}
