/*
 * Maps a Revit selection to one of three reinforcement design modules (beam, column or spread
 * footing) and runs that module against a Robot connection. State passes through fields.
 * moduleName is set by TryPickSelection or by the resolve methods, and LoadModuleInstance loads
 * that module. ConnectToRobot stores robotApplication, and ExecuteCreate fills the shared context
 * before calling the module's Create. CreateWithOptions and CreateSilently reuse that context and
 * moduleApplication, so ExecuteCreate must run first. The create, command and connect methods log
 * exceptions and return false instead of throwing.
 */
namespace ReinfExtension
{
    using Autodesk.Revit;
    using Autodesk.Revit.Elements;
    using Autodesk.Revit.Parameters;
    using Autodesk.REX.Common;
    using REX.Common;
    using REX.Common.Revit.Parameters;
    using REX.Common.Robot;
    using REX.DReinfDesign.Main;
    using RobotOM;
    using RobotReinforcementExtension;
    using System;
    using System.Collections.Generic;

    internal class ReinforcementExtension : REXExtensionObject
    {
        /// <summary>
        /// The same object as ThisExtension, cast once; used to set RequestedProjectType and to
        /// reach the Revit selection.
        /// </summary>
        private RobotDesignExtension designExtension;
        /// <summary>
        /// The three selectors are built together by CreateSelectors and are null until then. The
        /// resolve methods test only this one to decide whether to build them.
        /// </summary>
        private RebarSelection.RebarSelector beamSelector;
        private RebarTools.RebarSelector columnSelector;
        private RebarChecks.RebarSelectionCommand footingSelector;
        /// <summary>
        /// Kept as object and set only by a successful ConnectToRobot; null means no connection,
        /// which ExecuteCreate and IsRobotProjectOpen treat as failure.
        /// </summary>
        private object robotApplication;
        /// <summary>
        /// Holds "DReinfBeam", "DReinfColumn", "DReinfFootingSpread", "Diffrent" or an empty string
        /// once a selection method has set it, and is null before that. LoadModuleInstance,
        /// CheckModuleVersion and the context entries all key on it.
        /// </summary>
        private string moduleName;
        private REXApplicationInstance moduleInstance;
        private IREXApplication2 moduleApplication;
        /// <summary>
        /// Reused across ExecuteCreate, CreateWithOptions, RunRobotCommand and
        /// GetModuleDescription, so entries from one call remain visible to the next.
        /// </summary>
        private REXContext context = new REXContext();

        public ReinforcementExtension(REXExtension Ext) : base(Ext)
        {
            this.designExtension = (RobotDesignExtension) Ext;
        }

        public void CreateSelectors(List<int> idInteriorEndPlates)
        {
            this.beamSelector = new RebarSelection.RebarSelector(base.ThisExtension, idInteriorEndPlates);
            this.columnSelector = new RebarTools.RebarSelector(base.ThisExtension, idInteriorEndPlates);
            this.footingSelector = new RebarChecks.RebarSelectionCommand(base.ThisExtension, idInteriorEndPlates);
        }

        /// <summary>
        /// Reads the current Revit selection and maps the extension id found there to a module.
        /// Returns false when parameter setup fails or no id is found. Returns true when an id is
        /// found, with bOk saying whether it is one of the three supported ids.
        /// </summary>
        public bool TryPickSelection(ref List<int> idInteriorEndPlates, ref bool bOk, out bool bSelectionMulti, out bool bNoSelection)
        {
            // The caller's list is replaced, so any ids passed in are discarded.
            idInteriorEndPlates = new List<int>();
            RobotReinfSettings settings = ((RobotDesignExtension) base.ThisExtension).GetDataStore().RobotData.RobotSettings;
            settings.ElementIDs.Clear();
            settings.ElementNames.Clear();
            settings.Indexes.Clear();
            settings.Levels.Clear();
            bOk = true;
            bSelectionMulti = false;
            bNoSelection = false;
            ((RobotDesignExtension) base.ThisExtension).GetDataStore().RobotData.RobotSettings.ElementNames.Clear();
            REXBaseParameters parameters = new REXBaseParameters();
            // If Setup fails, the method returns false with bOk true and both selection flags
            // false.
            if (parameters.Setup(base.ThisExtension.Revit.Application(), ""))
            {
                Element element = null;
                // This overload also fills element; the id it returns is replaced by the
                // no-argument call below.
                string extensionIdFromSelection = parameters.GetExtensionIdFromSelection(ref element);
                bSelectionMulti = parameters.Multiselection();
                bNoSelection = parameters.NoSelection();
                if (element != null)
                {
                    // Only this one element id is recorded, even when Multiselection reports
                    // several.
                    idInteriorEndPlates.Add(element.Id.Value);
                    FamilyInstance instance = element as FamilyInstance;
                    if (instance != null)
                    {
                        // The family name of the instance's symbol goes into ElementNames;
                        // elements that are not family instances add nothing there.
                        Parameter parameter = instance.Symbol.get_Parameter(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM);
                        if (parameter != null)
                        {
                            ((RobotDesignExtension) base.ThisExtension).GetDataStore().RobotData.RobotSettings.ElementNames.Add(parameter.AsString());
                        }
                    }
                }
                extensionIdFromSelection = parameters.GetExtensionIdFromSelection();
                // An empty id falls through to return false.
                if (extensionIdFromSelection != "")
                {
                    switch (extensionIdFromSelection)
                    {
                        case "DReinfBeam":
                            this.designExtension.RequestedProjectType = ElementKind.Beam1_0;
                            this.moduleName = extensionIdFromSelection;
                            return true;

                        case "DReinfColumn":
                            this.designExtension.RequestedProjectType = ElementKind.Column1_0;
                            this.moduleName = extensionIdFromSelection;
                            return true;

                        case "DReinfFootingSpread":
                            this.designExtension.RequestedProjectType = ElementKind.SpreadFoot1_0;
                            this.moduleName = extensionIdFromSelection;
                            return true;
                    }
                    // An unrecognised id still returns true, but with bOk false and moduleName
                    // emptied.
                    bOk = false;
                    this.moduleName = "";
                    return true;
                }
            }
            return false;
        }

        public void ValidateSelection()
        {
            REXBaseParameters parameters = new REXBaseParameters();
            if (parameters.Setup(base.ThisExtension.Revit.Application(), ""))
            {
                parameters.NoSelection();
            }
        }

        public bool HasRevitSelection()
        {
            // True when the active Revit document's selection holds at least one element.
            return (this.designExtension.Revit.CommandData().Application.ActiveDocument.Selection.Elements.Size > 0);
        }

        public bool IsRobotProjectOpen()
        {
            // No connection was ever made, so no project can be open.
            if (this.robotApplication == null)
            {
                return false;
            }
            try
            {
                // Reading Project.Structure serves as a probe: any exception from the cast or the
                // property reads gives false.
                RobotApplication application = (RobotApplication) this.robotApplication;
                IRobotStructure structure = application.Project.Structure;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks the beam, column and footing selectors, in that order, whether the ids belong to
        /// them; the last one that accepts sets moduleName and RequestedProjectType. If the beam
        /// call leaves st false, the method stops at once with "Diffrent" and ElementKind.None.
        /// Otherwise st ends as the footing call left it. Example: beam false, column true and
        /// footing false give "DReinfColumn" and Column1_0. If no selector accepts, moduleName
        /// keeps its earlier value.
        /// </summary>
        public string ResolveModuleNameFromSelection(out bool st, ref List<int> idInteriorEndPlates)
        {
            bool flag = false;
            bool flag2 = false;
            bool flag3 = false;
            // Selectors are built from the first list seen; later calls pass their ids through
            // SetSelection instead.
            if (this.beamSelector == null)
            {
                this.CreateSelectors(idInteriorEndPlates);
            }
            // Every selector is reset on each call, before any ids are applied.
            this.beamSelector.ClearState();
            this.columnSelector.Reset();
            this.footingSelector.ResetState();
            // With an empty list SetSelection is skipped, so the selectors receive no ids from
            // here.
            if (idInteriorEndPlates.Count > 0)
            {
                this.beamSelector.SetSelection(idInteriorEndPlates);
                this.columnSelector.SetSelection(idInteriorEndPlates);
                this.footingSelector.SetSelectionIds(idInteriorEndPlates);
            }
            if (this.beamSelector.TrySelectRebars(out st, ref idInteriorEndPlates))
            {
                this.moduleName = "DReinfBeam";
                this.designExtension.RequestedProjectType = ElementKind.Beam1_0;
                flag = true;
            }
            if (!st)
            {
                this.moduleName = "Diffrent";
                this.designExtension.RequestedProjectType = ElementKind.None;
                return this.moduleName;
            }
            if (this.columnSelector.CollectStructuralIds(out st, ref idInteriorEndPlates))
            {
                this.moduleName = "DReinfColumn";
                this.designExtension.RequestedProjectType = ElementKind.Column1_0;
                flag2 = true;
            }
            if (this.footingSelector.CollectRebarIds(out st, ref idInteriorEndPlates))
            {
                this.moduleName = "DReinfFootingSpread";
                this.designExtension.RequestedProjectType = ElementKind.SpreadFoot1_0;
                flag3 = true;
            }
            // Exactly one accepting selector keeps its module; any two accepting make the result
            // "Diffrent" with ElementKind.None.
            if ((((flag && flag2) || (flag && flag3)) || (flag2 && flag3)))
            {
                this.moduleName = "Diffrent";
                this.designExtension.RequestedProjectType = ElementKind.None;
            }
            return this.moduleName;
        }

        /// <summary>
        /// Runs the same steps as ResolveModuleNameFromSelection, with the same order, early exit
        /// and conflict rule, so the two must change together to stay alike.
        /// </summary>
        public string ResolveModuleNameForList(out bool st, ref List<int> idInteriorEndPlates)
        {
            bool flag = false;
            bool flag2 = false;
            bool flag3 = false;
            if (this.beamSelector == null)
            {
                this.CreateSelectors(idInteriorEndPlates);
            }
            this.beamSelector.ClearState();
            this.columnSelector.Reset();
            this.footingSelector.ResetState();
            if (idInteriorEndPlates.Count > 0)
            {
                this.beamSelector.SetSelection(idInteriorEndPlates);
                this.columnSelector.SetSelection(idInteriorEndPlates);
                this.footingSelector.SetSelectionIds(idInteriorEndPlates);
            }
            if (this.beamSelector.TrySelectRebars(out st, ref idInteriorEndPlates))
            {
                this.moduleName = "DReinfBeam";
                this.designExtension.RequestedProjectType = ElementKind.Beam1_0;
                flag = true;
            }
            if (!st)
            {
                this.moduleName = "Diffrent";
                this.designExtension.RequestedProjectType = ElementKind.None;
                return this.moduleName;
            }
            if (this.columnSelector.CollectStructuralIds(out st, ref idInteriorEndPlates))
            {
                this.moduleName = "DReinfColumn";
                this.designExtension.RequestedProjectType = ElementKind.Column1_0;
                flag2 = true;
            }
            if (this.footingSelector.CollectRebarIds(out st, ref idInteriorEndPlates))
            {
                this.moduleName = "DReinfFootingSpread";
                this.designExtension.RequestedProjectType = ElementKind.SpreadFoot1_0;
                flag3 = true;
            }
            if ((((flag && flag2) || (flag && flag3)) || (flag2 && flag3)))
            {
                this.moduleName = "Diffrent";
                this.designExtension.RequestedProjectType = ElementKind.None;
            }
            return this.moduleName;
        }

        public bool IsSupportedVersion(ref string version)
        {
            short num;
            short num2;
            short num3;
            short num4;
            short.TryParse(version.Substring(0, 2), out num);
            short.TryParse(version.Substring(3, 1), out num2);
            short.TryParse(version.Substring(5, 1), out num3);
            short.TryParse(version.Substring(7), out num4);
            return (((num == 0x16) && (num2 >= 8)) || (num >= 0x17));
        }

        /// <summary>
        /// Uses the same fixed layout as IsSupportedVersion. Returns true even when parts fail to
        /// parse, leaving them 0. Returns false only when an exception occurs, such as for a null
        /// version or a string too short for the fixed positions.
        /// </summary>
        public static bool TryParseVersion(string version, out short major, out short minor, out short build, out short revision)
        {
            major = 0;
            minor = 0;
            build = 0;
            revision = 0;
            try
            {
                short.TryParse(version.Substring(0, 2), out major);
                short.TryParse(version.Substring(3, 1), out minor);
                short.TryParse(version.Substring(5, 1), out build);
                short.TryParse(version.Substring(7), out revision);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        public bool LoadModuleInstance()
        {
            // Loads the module named by moduleName; a null instance gives false.
            this.moduleInstance = ModuleLoader.LoadModule(this.moduleName);
            return (this.moduleInstance != null);
        }

        public bool CheckModuleVersion(out bool st, out string currentVersion, out string requiredVersion)
        {
            RobotDesignExtension extension = (RobotDesignExtension) base.ThisExtension;
            st = false;
            currentVersion = "";
            requiredVersion = "";
            foreach (DReinfDesignModule module in extension.Settings.Modules)
            {
                if (this.moduleName.ToLower() == module.Name)
                {
                    if ((this.moduleInstance != null) && (this.moduleInstance.Extension != null))
                    {
                        Version version = new Version(module.Version);
                        if (this.moduleInstance.Extension.GetType().Assembly.GetName().Version >= version)
                        {
                            currentVersion = this.moduleInstance.Extension.GetType().Assembly.GetName().Version.Major.ToString() + "." + this.moduleInstance.Extension.GetType().Assembly.GetName().Version.Minor.ToString();
                            requiredVersion = module.Version;
                            st = true;
                            return true;
                        }
                        currentVersion = this.moduleInstance.Extension.GetType().Assembly.GetName().Version.Major.ToString() + "." + this.moduleInstance.Extension.GetType().Assembly.GetName().Version.Minor.ToString();
                        requiredVersion = module.Version;
                        st = false;
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// robotApplication is stored only after Connect succeeds; an exception is logged as an
        /// error and gives false.
        /// </summary>
        public bool ConnectToRobot()
        {
            try
            {
                if (!base.ThisExtension.Robot.Connect())
                {
                    return false;
                }
                this.robotApplication = base.ThisExtension.Robot.RobotApplication;
                return true;
            }
            catch (Exception exception)
            {
                Logging.Logger.ConfigureSource("");
                Logging.Logger.LogAtException(Logging.Logger.LogLevel.Error, "Error connection to ROBOT Millennium!", exception);
                return false;
            }
        }

        /// <summary>
        /// Needs LoadModuleInstance and ConnectToRobot first. Fills the shared context with the
        /// module name, run context, Robot application, optional Robot project object and UI flags,
        /// calls the module's Create, then reads the settings back. NoAlertMessage sets REX_NoUI,
        /// while REX_VerifySelection is always false here.
        /// </summary>
        public bool ExecuteCreate(bool NoAlertMessage)
        {
            try
            {
                if ((this.moduleInstance != null) && (this.moduleInstance.Extension != null))
                {
                    this.moduleApplication = this.moduleInstance.Extension;
                    if (this.moduleApplication == null)
                    {
                        throw new Exception("Extension does not implement IREXApplication2 interface!");
                    }
                    // Without a Robot connection this returns false but keeps moduleInstance,
                    // unlike the failure path at the end.
                    if (this.robotApplication == null)
                    {
                        return false;
                    }
                    REXContext applicationContext = base.ThisExtension.ThisApplication.Context2;
                    REXContext.Set(ref this.context, ref applicationContext);
                    this.context.Extension.Name = this.moduleName;
                    ((RobotDesignExtension) base.ThisExtension).GetDataStore().RobotData.RobotSettings.Write(ref this.context);
                    // Each reference is overwritten when present and added otherwise, so repeated
                    // runs on the same context keep one entry per key.
                    if (this.context.Extension.References.ContainsKey("REX_ModuleDescription"))
                    {
                        this.context.Extension.References["REX_ModuleDescription"] = this.moduleName;
                    }
                    else
                    {
                        this.context.Extension.References.Add("REX_ModuleDescription", this.moduleName);
                    }
                    if (this.context.Extension.References.ContainsKey("REX_RunContext"))
                    {
                        this.context.Extension.References["REX_RunContext"] = "Robot";
                    }
                    else
                    {
                        this.context.Extension.References.Add("REX_RunContext", "Robot");
                    }
                    if (this.context.Product.Objects.ContainsKey("RobotApplication"))
                    {
                        this.context.Product.Objects["RobotApplication"] = this.robotApplication;
                    }
                    else
                    {
                        this.context.Product.Objects.Add("RobotApplication", this.robotApplication);
                    }
                    // The Robot project object is set only when the design extension has one;
                    // otherwise any earlier value stays in the context.
                    if (this.designExtension.ComponentObject != null)
                    {
                        if (this.context.Product.Objects.ContainsKey("RobotRnfProjectObject"))
                        {
                            this.context.Product.Objects["RobotRnfProjectObject"] = this.designExtension.ComponentObject;
                        }
                        else
                        {
                            this.context.Product.Objects.Add("RobotRnfProjectObject", this.designExtension.ComponentObject);
                        }
                    }
                    // Added without a presence check, unlike the other keys; CreateWithOptions
                    // removes it before adding its own value.
                    this.context.Product.Objects.Add("REX_NoMessageForOverwrite", true);
                    if (this.context.Extension.References.ContainsKey("REX_NoUI"))
                    {
                        this.context.Extension.References["REX_NoUI"] = NoAlertMessage;
                    }
                    else
                    {
                        this.context.Extension.References.Add("REX_NoUI", NoAlertMessage);
                    }
                    if (this.context.Extension.References.ContainsKey("REX_VerifySelection"))
                    {
                        this.context.Extension.References["REX_VerifySelection"] = false;
                    }
                    else
                    {
                        this.context.Extension.References.Add("REX_VerifySelection", false);
                    }
                    // Create's result is the return value, and the settings are read back from the
                    // context into the data store whatever it returned.
                    bool flag = this.moduleApplication.Create(ref this.context);
                    ((RobotDesignExtension) base.ThisExtension).GetDataStore().RobotData.RobotSettings.Read(ref this.context);
                    return flag;
                }
            }
            catch (Exception exception)
            {
                Logging.Logger.ConfigureSource("");
                Logging.Logger.LogException(RexErrors2.ErrorCatalog.Element2.ExtensionExecutionFailed, exception);
            }
            // Reached when nothing is loaded or an exception was logged. moduleInstance is
            // cleared, so LoadModuleInstance must run again before the next call.
            this.moduleInstance = null;
            return false;
        }

        /// <summary>
        /// Both flags are false: REX_NoMessageForOverwrite, REX_NoUI and REX_VerifySelection are
        /// all set to false.
        /// </summary>
        public bool CreateSilently()
        {
            return this.CreateWithOptions(false, false);
        }

        /// <summary>
        /// Needs ExecuteCreate to have run first, since it reuses moduleApplication and its
        /// context. NoAlertMessage is stored under REX_NoMessageForOverwrite and REX_NoUI, and
        /// VerifySelection under REX_VerifySelection.
        /// </summary>
        public bool CreateWithOptions(bool NoAlertMessage, bool VerifySelection)
        {
            try
            {
                // Remove then Add sets the value whether or not the key already exists.
                this.context.Product.Objects.Remove("REX_NoMessageForOverwrite");
                this.context.Product.Objects.Add("REX_NoMessageForOverwrite", NoAlertMessage);
                if (this.context.Extension.References.ContainsKey("REX_NoUI"))
                {
                    this.context.Extension.References["REX_NoUI"] = NoAlertMessage;
                }
                else
                {
                    this.context.Extension.References.Add("REX_NoUI", NoAlertMessage);
                }
                if (this.context.Extension.References.ContainsKey("REX_VerifySelection"))
                {
                    this.context.Extension.References["REX_VerifySelection"] = VerifySelection;
                }
                else
                {
                    this.context.Extension.References.Add("REX_VerifySelection", VerifySelection);
                }
                return this.moduleApplication.Create(ref this.context);
            }
            catch (Exception exception)
            {
                Logging.Logger.ConfigureSource("");
                Logging.Logger.LogException(RexErrors2.ErrorCatalog.Element2.ExtensionExecutionFailed, exception);
                return false;
            }
        }

        /// <summary>
        /// Writes the current settings into the shared context, then sends the module an
        /// OpenProject command aimed at "Robot". A result that is not a bool, null included, makes
        /// the cast throw, and that exception is logged. That path and an unloaded module both
        /// clear moduleInstance and give false.
        /// </summary>
        public bool RunRobotCommand()
        {
            try
            {
                if ((this.moduleInstance != null) && (this.moduleInstance.Extension != null))
                {
                    IREXApplication2 extension = this.moduleInstance.Extension;
                    if (extension == null)
                    {
                        throw new Exception("Extension does not implement IREXApplication2 interface!");
                    }
                    ((RobotDesignExtension) base.ThisExtension).GetDataStore().RobotData.RobotSettings.Write(ref this.context);
                    REXCommand command = new REXCommand(REXCommandType.OpenProject);
                    command.CommandObject = "Robot";
                    return (bool) extension.Command(ref command);
                }
            }
            catch (Exception exception)
            {
                Logging.Logger.ConfigureSource("");
                Logging.Logger.LogException(RexErrors2.ErrorCatalog.Element2.ExtensionExecutionFailed, exception);
            }
            this.moduleInstance = null;
            return false;
        }

        public string GetModuleName()
        {
            return this.moduleName;
        }

        /// <summary>
        /// Tries sources in this order: the REX_ModuleDescription reference, which ExecuteCreate
        /// sets to the module name; an empty string when moduleName is null; the configured
        /// module's Description, looked up by lowercased name; and finally moduleName itself.
        /// </summary>
        public string GetModuleDescription()
        {
            if (this.context.Extension.References.ContainsKey("REX_ModuleDescription"))
            {
                return (string) this.context.Extension.References["REX_ModuleDescription"];
            }
            if (this.moduleName == null)
            {
                return "";
            }
            DReinfDesignModule module = ((RobotDesignExtension) base.ThisExtension).Settings.FindModule(this.moduleName.ToLower());
            if (module != null)
            {
                return module.Description;
            }
            return this.moduleName;
        }

        public string FormatMessage(string label)
        {
            // Every "%s" becomes the module description, and each two-character backslash-n
            // sequence becomes a real line break. Example: "Open %s" with moduleName "DReinfBeam",
            // no context entry and no configured module gives "Open DReinfBeam".
            label = label.Replace("%s", this.GetModuleDescription());
            return label.Replace(@"\n", "\n");
        }
    }
}
