/*
 * Runs a REX extension that checks a selection of beam, column or spread-footing elements, loads
 * the matching design module, connects to Robot, prepares a Robot project of the right kind and
 * runs the design there. OnCreate does this interactively: each failed check records "ErrCreate"
 * and shows a message box. In the Robot run context, OnCreate returns early and OnRun repeats the
 * checks, writing texts to Messages and dispatching on CurrentRunMode. ElementIds, moduleName,
 * RobotApp and IsReinforced are shared by these paths. The unit helpers at the end map UnitKind to
 * unit names and convert and format values through Units.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace RobotReinforcementExtension {
	internal sealed class RobotDesignExtension: REX.Common.REXExtension {
		/// <summary>
		/// Set by TryPickSelection in OnCreate, then replaced by RobotSettings.IsReinfObject after
		/// ExecuteCreate or LoadFirstElement. HasElements clears it. While it is false, OnCreate
		/// resolves the module from the selection and runs CreateWithOptions.
		/// </summary>
		public bool IsReinforced;
		/// <summary>
		/// Filled by ref from TryPickSelection. A reinforced selection that comes back not restored
		/// stops OnCreate with the "not supported" message.
		/// </summary>
		public bool IsRestored;
		public RobotOM.RobotApplication RobotApp;
		public REX.DReinfDesign.Main.DReinfDesignSettings Settings;
		public REX.DReinfDesign.ExtensionAPI ExtensionApi;
		/// <summary>
		/// Result of the last OnRun dispatch in the Robot context. It keeps its earlier value when
		/// the dispatch is skipped or the mode is None.
		/// </summary>
		public bool ResultOk = false;
		/// <summary>
		/// The selection helpers receive this list by ref and may fill or replace it.
		/// LoadFirstElement, Calculate and CalculateFromRobot assign it by reference to
		/// RobotSettings.ElementIDs, so both names then share one list.
		/// </summary>
		public List<int> ElementIds = new List<int>();
		/// <summary>
		/// Read only by OnRun in the Robot run context to choose between check, calculate and
		/// calculate-from-Robot.
		/// </summary>
		public ReinforcementRequest CurrentRunMode;
		/// <summary>
		/// Collects user-facing texts in the Robot run context in place of message boxes. Nothing
		/// here clears it, so texts from earlier runs remain.
		/// </summary>
		public List<string> Messages = new List<string>();
		public object PendingObject;
		/// <summary>
		/// Checked by IsMatchingComponent against moduleName before any Robot work in OnRun. A null
		/// value counts as a match.
		/// </summary>
		public object ComponentObject;
		public bool IsSkipped;
		/// <summary>
		/// Set only when PrepareRobotProject creates a new Robot project. OnClose quits Robot and
		/// discards changes only when this is set and the form was cancelled.
		/// </summary>
		public bool ProjectCreatedByExtension = false;
		/// <summary>
		/// OnCanClose refuses to close while this is true, and OnCanRun resets it to false.
		/// </summary>
		private bool blockClose = false;
		private DesignData data;
		private ReinfResults.RebarResults results;
		private REX.DReinfDesign.Resources.Dialogs.MainForm2 mainForm;
		private REX.DReinfDesign.Resources.Dialogs.MainControl mainControl;
		private ReinfExtension.ReinforcementExtension extension;
		/// <summary>
		/// Derived from the ElementIds count, or taken from TryPickSelection. For example, 0 ids
		/// give noElements true and multipleElements false; 1 id gives both false; 3 ids give
		/// noElements false and multipleElements true.
		/// </summary>
		bool multipleElements = false;
		bool noElements = true;
		bool selectionValid = false;
		/// <summary>
		/// Only ever set to true here, so once a Robot cast or version read fails, this instance's
		/// later version checks report failure.
		/// </summary>
		bool robotError = false;
		/// <summary>
		/// robotReady caches the InitializeRobot result, and robotChecked makes sure the Robot
		/// connection checks run only on the first OnRun.
		/// </summary>
		bool robotReady = false;
		bool robotChecked = false;
		/// <summary>
		/// Holds the resolved module: "DReinfBeam", "DReinfColumn", "DReinfFootingSpread", the
		/// marker "Diffrent" for mixed selections, or null or empty when unsupported. It picks the
		/// error texts and the component type IsMatchingComponent accepts.
		/// </summary>
		string moduleName = "";
		/// <summary>
		/// Drives ProjectWillBeOverwritten and PrepareRobotProject. Kinds other than Beam, Column
		/// and FootingSpread leave the Robot project as it is.
		/// </summary>
		public ElementKind RequestedProjectType;

		/// <summary>
		/// All helper stores are built here, each with a back reference to this extension, so
		/// GetDataStore, GetResultsStore and GetAPI return non-null objects from construction on.
		/// </summary>
		public RobotDesignExtension(REX.Common.REXApplication App): base(App) {
			data = new DesignData(this);
			results = new ReinfResults.RebarResults(this);
			extension = new ReinfExtension.ReinforcementExtension(this);
			Settings = new REX.DReinfDesign.Main.DReinfDesignSettings(this);
			ExtensionApi = new REX.DReinfDesign.ExtensionAPI(this);
		}

		/// <summary>
		/// Performs the interactive creation sequence: selection, module resolution, module load
		/// and version, Robot connection, module execution, Robot version, project preparation and
		/// design creation. The order matters because later steps read state filled by earlier
		/// ones, such as ElementIds, moduleName and the data store's RobotSettings.
		/// </summary>
		public override void OnCreate() {
			if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Revit) {
				Revit.AutoSelectionRestore = true;
			}
			base.OnCreate();
			// The user interface follows the NoUI flag, and the framework's error dialog is turned
			// off because every failure below shows its own message box.
			ExtensionContext.Control.UserInterface = !ExtensionContext.Control.NoUI;
			ExtensionContext.Control.ShowErrorsDialog = false;
			// In the Robot run context all checks are deferred to OnRun, which reports through
			// Messages instead of dialogs.
			if (ExtensionContext.Control.StandardRunContext == REX.Common.REXExtensionContext.REXStandardRunContext.Robot) {
				return;
			}
			if (!extension.HasRevitSelection()) {
				System.SystemBase.Errors.AddError("ErrCreate");
				MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgNothingSelected), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// TryPickSelection fills ElementIds, IsRestored and the two element flags. A selection
			// that is already reinforced can continue only if it was restored.
			IsReinforced = extension.TryPickSelection(ref ElementIds, ref IsRestored, out multipleElements, out noElements);
			if (IsReinforced && !IsRestored) {
				System.SystemBase.Errors.AddError("ErrCreate");
				MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgNotRobotSupported), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// For an unreinforced selection, the module resolved from the selection decides which
			// design type applies. "Diffrent" means the selected elements need different modules.
			if (!IsReinforced) {
				moduleName = extension.ResolveModuleNameFromSelection(out selectionValid, ref ElementIds);
				if (!selectionValid) {
					System.SystemBase.Errors.AddError("ErrCreate");
					MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.ErrorTypeReinfHook), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (moduleName == "Diffrent") {
					System.SystemBase.Errors.AddError("ErrCreate");
					MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.ErrorCheckGeom), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// An empty module name with no earlier error means the element type is
				// unsupported. If an error was already recorded, the geometry check is reported
				// instead.
				if ((moduleName == null) || (moduleName == "")) {
					if (System.SystemBase.Errors.Count == 0) {
						System.SystemBase.Errors.AddError("ErrCreate");
						MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgNotRobotSupported), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					} else {
						System.SystemBase.Errors.AddError("ErrCreate");
						MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.ErrorCheckGeom), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}
				if (ElementIds.Count > 0) {
					noElements = false;
				} else {
					noElements = true;
				}

				if (ElementIds.Count > 1) {
					multipleElements = true;
				} else {
					multipleElements = false;
				}
			}
			// The progress window has 4 steps, matching the four Step calls for module load,
			// version check, Robot connection and execution.
			Autodesk.REX.Common.IREXProgress Prog = System.SystemBase.Tools.Prograss;
			Prog.Show(GetWindowForParent());
			Prog.Header = OnGetText("REX_ModuleDescription");
			Prog.Text = "";
			Prog.Steps = 4;
			Prog.Step(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.RunStepExtInst));
			if (!extension.LoadModuleInstance()) {
				Prog.Hide();
				System.SystemBase.Errors.AddError("ErrCreate");
				MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgExtNotInstalled), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Prog.Step(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.RunStepVerify));
			bool versionOk;
			string moduleVersion = "";
			string requiredVersion = "";
			// A false return means the version check could not be done. versionOk false means it
			// ran and the versions differ; %v1 is then replaced with the module version and %v2
			// with the required one.
			if (!extension.CheckModuleVersion(out versionOk, out moduleVersion, out requiredVersion)) {
				Prog.Hide();
				System.SystemBase.Errors.AddError("ErrCreate");
				MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgNotSupported), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (!versionOk) {
				Prog.Hide();
				System.SystemBase.Errors.AddError("ErrCreate");
				string versionMessage = extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgModuleBadVersion);
				versionMessage = versionMessage.Replace("%v1", moduleVersion);
				versionMessage = versionMessage.Replace("%v2", requiredVersion);
				MessageBox.Show(GetWindowForParent(), versionMessage, REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Prog.Step(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.RunStepConnRobot));
			if (!extension.ConnectToRobot()) {
				Prog.Hide();
				System.SystemBase.Errors.AddError("ErrCreate");
				MessageBox.Show(GetWindowForParent(), REX.DReinfDesign.Resources.Strings.Texts.MsgErrorConnRobot, REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Prog.Step(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.RunStepExeExt));
			// A failed execution returns here without adding "ErrCreate".
			if (!extension.ExecuteCreate(false)) {
				Prog.Hide();
				return;
			}
			// ExecuteCreate refreshes the data store, so the reinforced state is read again from
			// its settings rather than kept from the selection step.
			IsReinforced = data.RobotData.RobotSettings.IsReinfObject;
			// If elements were expected but the list is still empty, the ids are copied from the
			// data store. For example, noElements false with 0 ids copies every
			// RobotSettings.ElementIDs entry.
			if (!noElements && (ElementIds.Count == 0)) {
				for (int i = 0; i < GetDataStore().RobotData.RobotSettings.ElementIDs.Count; i++) {
					ElementIds.Add(GetDataStore().RobotData.RobotSettings.ElementIDs[i]);
				}
			}

			if (!extension.IsRobotProjectOpen()) {
				System.SystemBase.Errors.AddError("ErrCreate");
				MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgNoLicenceForRobot), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Interactive is set to 0 while the extension drives Robot; the "No" answer below sets
			// it back to 1. A failed cast sets robotError instead of throwing.
			try {
				RobotApp = (RobotOM.RobotApplication)Robot.RobotApplication;
				RobotApp.Interactive = 0;
			} catch (System.Exception) {
				robotError = true;
			}

			string robotVersion = "";
			// If the cast above failed, RobotApp may be null and this read throws; the throw is
			// caught and also sets robotError.
			try {
				robotVersion = RobotApp.ProgramVersion;
			} catch (System.Exception) {
				robotError = true;
			}

			// IsSupportedVersion gets the version by ref, so its possibly rewritten text is what
			// fills %s. Literal backslash-n pairs in the resource text become real line breaks.
			// Robot is then closed without saving, and any failure to quit is ignored.
			if (!extension.IsSupportedVersion(ref robotVersion) || robotError) {
				Prog.Hide();
				System.SystemBase.Errors.AddError("ErrCreate");
				string robotMessage = REX.DReinfDesign.Resources.Strings.Texts.MsgWrongRobotVersion.Replace("%s", robotVersion).Replace("\\n", "\n");
				robotMessage = robotMessage + "\n" + REX.DReinfDesign.Resources.Strings.Texts.MsgErrorConnRobot3;
				MessageBox.Show(GetWindowForParent(), robotMessage, REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try {
					RobotApp.Quit(RobotOM.IRobotQuitOption.I_QO_DISCARD_CHANGES);
				} catch {
				}
				RobotApp = null;
				return;
			}
			// Asks before replacing the open Robot project. Answering "No" makes Robot interactive
			// again and drops the reference without closing Robot.
			if (ProjectWillBeOverwritten(RequestedProjectType)) {
				if (MessageBox.Show(GetWindowForParent(), REX.DReinfDesign.Resources.Strings.Texts.MsgRobotProjectOverwritten, REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
					Prog.Hide();
					System.SystemBase.Errors.AddError("ErrCreate");
					RobotApp.Interactive = 1;
					RobotApp = null;
					return;
				}
			}
			PrepareRobotProject(RequestedProjectType);
			// For an unreinforced selection, CreateWithOptions runs first with its first flag
			// true. Only if that succeeds does it run again with the flag false.
			if (!IsReinforced) {
				if (!extension.CreateWithOptions(true, false)) {
					// When no "WrongColumnPosition" description is recorded, a type-specific
					// message is chosen from moduleName. Other module names show no message.
					if (System.SystemBase.Errors.GetDescription("WrongColumnPosition") == "") {
						System.SystemBase.Errors.AddError("ErrCreate");
						string selectedModule;
						if ((selectedModule = moduleName) != null) {
							if (selectedModule == "DReinfBeam") {
								MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgBeamErrorSelectType), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
							} else if (selectedModule == "DReinfColumn") {
								MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgColumnErrorSelectType), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
							} else if (selectedModule == "DReinfFootingSpread") {
								MessageBox.Show(GetWindowForParent(), extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgFootingSpreadErrorSelectType), REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
					}
					Prog.Hide();
					return;
				}
				extension.CreateWithOptions(false, false);
			}
			Prog.Hide();
			ExtensionContext.Control.UserInterface = true;
			ExtensionContext.Control.ShowErrorsDialog = false;
			// The project's Id parameter is the key for SnapshotStore.jd. If it is empty, a new
			// GUID is written back to the project so later runs find the same key. Stored settings
			// and label, when found, are copied into the data store.
			if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Revit) {
				Autodesk.Revit.Application RevitApp = Revit.Application();
				if (RevitApp.ActiveDocument != null) {
					string gUID_PR = Revit.Parameters.GetValue(RevitApp.ActiveDocument.ProjectInformation, REX.Common.REXParameter.ParameterType.Id);
					if (gUID_PR == "") {
						gUID_PR = Guid.NewGuid().ToString();
						Revit.Parameters.SetValue(RevitApp.ActiveDocument.ProjectInformation, REX.Common.REXParameter.ParameterType.Id, ref gUID_PR);
					}
					RobotSettings.RobotReinfData gPR = SnapshotStore.jd(gUID_PR);
					if (gPR != null) {
						GetDataStore().RobotData.SecondaryLabel = gPR.SecondaryLabel;
						GetDataStore().RobotData.RobotSettings.Set(gPR.RobotSettings);
					}
					return;
				} else {
					// Revit with no active document records "ErrCreate".
					System.SystemBase.Errors.AddError("ErrCreate");
				}
			}
		}

		/// <summary>
		/// Besides reporting whether any ids exist, this clears IsReinforced. In OnRun,
		/// LoadFirstElement runs afterwards and sets it again, so GetIsReinforced sees the fresh
		/// value.
		/// </summary>
		bool HasElements() {
			IsReinforced = false;
			if (ElementIds.Count > 0) {
				return true;
			}
			return false;
		}

		bool GetIsReinforced() {
			return IsReinforced;
		}

		/// <summary>
		/// Repeats OnCreate's selection checks for the Robot run context using the list-based
		/// resolver. Texts are appended to Messages without FormatMessage, and the element flags
		/// are updated only on success.
		/// </summary>
		bool CheckSelection() {
			moduleName = extension.ResolveModuleNameForList(out selectionValid, ref ElementIds);
			if (!selectionValid) {
				Messages.Add(REX.DReinfDesign.Resources.Strings.Texts.ErrorTypeReinfHook);
				return false;
			}
			if (moduleName == "Diffrent") {
				Messages.Add(REX.DReinfDesign.Resources.Strings.Texts.ErrorCheckGeom);
				return false;
			}
			if ((moduleName == null) || (moduleName == "")) {
				if (System.SystemBase.Errors.Count == 0) {
					Messages.Add(REX.DReinfDesign.Resources.Strings.Texts.MsgNotRobotSupported);
				} else {
					Messages.Add(REX.DReinfDesign.Resources.Strings.Texts.ErrorCheckGeom);
				}
				return false;
			}
			if (ElementIds.Count > 0) {
				noElements = false;
			} else {
				noElements = true;
			}

			if (ElementIds.Count > 1) {
				multipleElements = true;
			} else {
				multipleElements = false;
			}
			return true;
		}

		/// <summary>
		/// Returns true for a null component. Otherwise the component's runtime type must fit
		/// moduleName: for example, an RCBeam with "DReinfColumn" gives false. Any other module
		/// name also gives false.
		/// </summary>
		bool IsMatchingComponent(object component) {
			object match = null;
			if (component == null) {
				return true;
			}
			switch (moduleName) {
				case "DReinfBeam":
					match = component as bbm.RCBeam;
					if (match == null) {
						return false;
					}
					return true;
				case "DReinfColumn":
					match = component as bcl.RCColumn;
					if (match == null) {
						return false;
					}
					return true;
				case "DReinfFootingSpread":
					match = component as bsf.RCFoot;
					if (match == null) {
						return false;
					}
					return true;
			}
			return false;
		}

		/// <summary>
		/// Runs the same chain as OnCreate (module load, module version, Robot connection, open
		/// project, Robot version) without dialogs, progress or Interactive changes. Each failure
		/// adds one text to Messages and returns false. A failed load here reports the "not
		/// supported" text.
		/// </summary>
		bool InitializeRobot() {
			if (!extension.LoadModuleInstance()) {
				Messages.Add(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgNotSupported));
				return false;
			}
			bool versionOk;
			string moduleVersion = "";
			string requiredVersion = "";
			if (!extension.CheckModuleVersion(out versionOk, out moduleVersion, out requiredVersion)) {
				Messages.Add(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgNotSupported));
				return false;
			}
			if (!versionOk) {
				string versionMessage = extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgModuleBadVersion);
				versionMessage = versionMessage.Replace("%v1", moduleVersion);
				versionMessage = versionMessage.Replace("%v2", requiredVersion);
				Messages.Add(versionMessage);
				return false;
			}
			if (!extension.ConnectToRobot()) {
				Messages.Add(REX.DReinfDesign.Resources.Strings.Texts.MsgErrorConnRobot);
				return false;
			}
			if (!extension.IsRobotProjectOpen()) {
				Messages.Add(REX.DReinfDesign.Resources.Strings.Texts.MsgNoLicenceForRobot);
				return false;
			}
			try {
				RobotApp = (RobotOM.RobotApplication)Robot.RobotApplication;
			} catch (System.Exception) {
				robotError = true;
			}

			string robotVersion = "";
			try {
				robotVersion = RobotApp.ProgramVersion;
			} catch (System.Exception) {
				robotError = true;
			}

			// On a Robot version failure the reference is dropped, but Robot is left running.
			if (!extension.IsSupportedVersion(ref robotVersion) || robotError) {
				string robotMessage = REX.DReinfDesign.Resources.Strings.Texts.MsgWrongRobotVersion.Replace("%s", robotVersion).Replace("\\n", "\n");
				Messages.Add(robotMessage);
				RobotApp = null;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Keeps only the first id, so [12, 15, 20] becomes [12]. The same list object then goes
		/// into RobotSettings, so ElementIds itself shrinks too. ExecuteCreate(true) then refreshes
		/// the reinforced state from the data store.
		/// </summary>
		bool LoadFirstElement() {
			while (ElementIds.Count > 1) {
				ElementIds.RemoveAt(ElementIds.Count - 1);
			}
			GetDataStore().RobotData.RobotSettings.ElementIDs = ElementIds;
			GetDataStore().RobotData.RobotSettings.DontUseSelecton = true;
			if (!extension.ExecuteCreate(true)) {
				Messages.Add(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgErrorExeExt));
				return false;
			}
			IsReinforced = data.RobotData.RobotSettings.IsReinfObject;
			return true;
		}

		/// <summary>
		/// A new form is built only to load the extension and call SetData before the settings are
		/// written. This method differs from Calculate only in setting FromRobot to true.
		/// CreateWithOptions runs with its first flag true and then false, and the second call's
		/// result is returned.
		/// </summary>
		bool CalculateFromRobot() {
			REX.DReinfDesign.Resources.Dialogs.MainForm2 form = new REX.DReinfDesign.Resources.Dialogs.MainForm2(this);
			form.LoadFromExtension(ref extension);
			form.SetData();
			GetDataStore().RobotData.RobotSettings.ElementIDs = ElementIds;
			GetDataStore().RobotData.RobotSettings.FromRobot = true;
			GetDataStore().RobotData.RobotSettings.IsFreezed = false;
			if (!extension.CreateWithOptions(true, true)) {
				string selectedModule;
				if ((selectedModule = moduleName) != null) {
					if (selectedModule == "DReinfBeam") {
						Messages.Add(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgBeamErrorSelectType));
					} else if (selectedModule == "DReinfColumn") {
						Messages.Add(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgColumnErrorSelectType));
					} else if (selectedModule == "DReinfFootingSpread") {
						Messages.Add(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgFootingSpreadErrorSelectType));
					}
				}
				return false;
			}
			return extension.CreateWithOptions(false, true);
		}

		/// <summary>
		/// Same sequence as CalculateFromRobot but with FromRobot set to false. A failure in the
		/// first pass adds the module-specific text to Messages.
		/// </summary>
		bool Calculate() {
			REX.DReinfDesign.Resources.Dialogs.MainForm2 form = new REX.DReinfDesign.Resources.Dialogs.MainForm2(this);
			form.LoadFromExtension(ref extension);
			form.SetData();
			GetDataStore().RobotData.RobotSettings.ElementIDs = ElementIds;
			GetDataStore().RobotData.RobotSettings.FromRobot = false;
			GetDataStore().RobotData.RobotSettings.IsFreezed = false;
			if (!extension.CreateWithOptions(true, true)) {
				string selectedModule;
				if ((selectedModule = moduleName) != null) {
					if (selectedModule == "DReinfBeam") {
						Messages.Add(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgBeamErrorSelectType));
					} else if (selectedModule == "DReinfColumn") {
						Messages.Add(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgColumnErrorSelectType));
					} else if (selectedModule == "DReinfFootingSpread") {
						Messages.Add(extension.FormatMessage(REX.DReinfDesign.Resources.Strings.Texts.MsgFootingSpreadErrorSelectType));
					}
				}
				return false;
			}
			return extension.CreateWithOptions(false, true);
		}

		public override void OnCreateDialogs() {
			base.OnCreateDialogs();
		}

		/// <summary>
		/// Declares a single layout "L1" with all options; OnActivateLayout focuses the main form
		/// when "L1" is activated.
		/// </summary>
		public override void OnCreateLayout() {
			base.OnCreateLayout();
			Layout.ConstOptions = (long)(REX.Common.REXLayoutItem.LayoutOptions.MenuFile | REX.Common.REXLayoutItem.LayoutOptions.Update | REX.Common.REXLayoutItem.LayoutOptions.ExtrasSettings);
			Layout.AddLayout(new REX.Common.REXLayoutItem(REX.Common.REXLayoutItem.LayoutType.Layout, "L1", "", "", (long)REX.Common.REXLayoutItem.LayoutOptions.All));
			System.SetCaption();
		}

		/// <summary>
		/// Uses mainForm as created by GetForm, so the framework must call GetForm before this
		/// method.
		/// </summary>
		public override void OnSetDialogs() {
			base.OnSetDialogs();
			mainForm.LoadFromExtension(ref extension);
		}

		public override void OnUpdateDialogs() {
			mainForm.RefreshFromModel();
		}

		/// <summary>
		/// In the Robot run context no dialog is shown, so the form is not filled.
		/// </summary>
		public override void OnSetData() {
			base.OnSetData();
			if (ExtensionContext.Control.StandardRunContext != REX.Common.REXExtensionContext.REXStandardRunContext.Robot) {
				mainForm.SetData();
			}
		}

		public override bool OnCanRun() {
			blockClose = false;
			return true;
		}

		/// <summary>
		/// In the Robot run context the order is: check the selection, match the component, connect
		/// to Robot once, then dispatch only if Robot is ready and ids exist. Both calculate modes
		/// run the Robot command whatever ResultOk holds. Outside that context only the Robot
		/// command runs.
		/// </summary>
		public override void OnRun() {
			base.OnRun();
			if (ExtensionContext.Control.StandardRunContext == REX.Common.REXExtensionContext.REXStandardRunContext.Robot) {
				if (!CheckSelection()) {
					return;
				}
				if (!IsMatchingComponent(ComponentObject)) {
					return;
				}
				if (!robotChecked) {
					robotReady = InitializeRobot();
					robotChecked = true;
				}
				if ((robotReady == true) && (HasElements() == true)) {
					switch (CurrentRunMode) {
						case ReinforcementRequest.None:
							break;
						case ReinforcementRequest.CheckReinforced:
							LoadFirstElement();
							// Reports the reinforced state that LoadFirstElement just read for the
							// first element.
							ResultOk = GetIsReinforced();
							break;
						case ReinforcementRequest.Calculate:
							LoadFirstElement();
							ResultOk = Calculate();
							extension.RunRobotCommand();
							break;
						case ReinforcementRequest.CalculateFromRobot:
							LoadFirstElement();
							ResultOk = CalculateFromRobot();
							extension.RunRobotCommand();
							break;
					}
				}
			} else {
				extension.RunRobotCommand();
			}
		}

		public override void OnShowResults() {
			base.OnShowResults();
		}

		/// <summary>
		/// Refuses every close type while blockClose is set.
		/// </summary>
		public override bool OnCanClose(REX.Common.REXCanCloseType CloseType) {
			if (blockClose) {
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// On Cancel, a Robot project this extension created is closed by quitting Robot without
		/// saving, with a wait cursor shown meanwhile. The reference is cleared in every case.
		/// </summary>
		public override void OnClose() {
			if (mainForm.DialogResult == DialogResult.Cancel) {
				if (ProjectCreatedByExtension) {
					if (RobotApp != null) {
						mainForm.Hide();
						Cursor.Current = Cursors.WaitCursor;
						Cursor.Show();
						RobotApp.Quit(RobotOM.IRobotQuitOption.I_QO_DISCARD_CHANGES);
						Cursor.Current = Cursors.Default;
						Cursor.Show();
					}
				}
			}
			RobotApp = null;
			base.OnClose();
		}

		/// <summary>
		/// Two framework keys map to fixed texts. Any other key is looked up in the resources by
		/// name, and ResourceManager.GetString returns null for an unknown key.
		/// </summary>
		public override string OnGetText(string Text) {
			if (Text ==	"REX_ModuleDescription") {
				return REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription;
			} else if (Text == "REX_VersionInfo") {
				return REX.DReinfDesign.Resources.Strings.Texts.VersionInfo;
			} else {
				return REX.DReinfDesign.Resources.Strings.Texts.ResourceManager.GetString(Text);
			}
		}

		public override void OnActivateLayout(REX.Common.REXLayoutItem LItem, bool Activate) {
			base.OnActivateLayout(LItem, Activate);
			if (Activate && LItem.Name == "L1") {
				mainForm.Focus();
			}
		}

		public override void OnErrorSelected(Autodesk.REX.Common.REXErrorsEventArgs e) {
			base.OnErrorSelected(e);
		}

		/// <summary>
		/// Settings are loaded before base.Create runs. In Revit, selection restore is turned on
		/// first, as in OnCreate.
		/// </summary>
		public override bool Create() {
			if (ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.Revit) {
				Revit.AutoSelectionRestore = true;
			}
			Settings.LoadSettings();
			bool XResult = base.Create();
			return XResult;
		}

		public override void Setup() {
			base.Setup();
		}

		public override object Command(ref Autodesk.REX.Common.REXCommand Command) {
			return base.Command(ref Command);
		}

		public override object Event(ref Autodesk.REX.Common.REXEvent Event) {
			return base.Event(ref Event);
		}

		/// <summary>
		/// Created lazily on first use and then reused; GetControl returns this same instance.
		/// </summary>
		public REX.DReinfDesign.Resources.Dialogs.MainControl GetMainControl() {
			if (mainControl == null) {
				mainControl = new REX.DReinfDesign.Resources.Dialogs.MainControl(this);
			}
			return mainControl;
		}

		/// <summary>
		/// Lazily creates the single main form that OnSetDialogs, OnUpdateDialogs, OnSetData and
		/// OnClose use.
		/// </summary>
		public override REX.Common.REXExtensionForm GetForm() {
			if ((mainForm == null)) {
				mainForm = new REX.DReinfDesign.Resources.Dialogs.MainForm2(this);
			}
			return mainForm;
		}

		public override REX.Common.REXExtensionControl GetControl() {
			return GetMainControl();
		}

		public DesignData GetDataStore() {
			return data;
		}

		public ReinfResults.RebarResults GetResultsStore() {
			return results;
		}

		public override object GetAPI() {
			return ExtensionApi;
		}

		public override REX.Common.REXResults GetResults() {
			return results;
		}

		public override REX.Common.REXData GetData() {
			return data;
		}

		/// <summary>
		/// Every member maps to a unit name in GetUnitName. An unmapped value yields an empty name,
		/// and the converters below then pass the value through unchanged.
		/// </summary>
		public enum UnitKind {
			StructureDim,
			Coefficient,
			Force,
			Moment,
			Number,
			ForceDistSurf,
			Angle,
			Stress,
			MassDensity,
			ForceDistVol,
			MomentDistLen,
			ForceDistLen
		}

		/// <summary>
		/// The names are Units keys. MassDensity maps to "UC_MassDens", while the others follow
		/// their member names.
		/// </summary>
		public string GetUnitName(UnitKind kind) {
			switch (kind) {
					case UnitKind.StructureDim:
					return "UC_StructureDim";
					case UnitKind.Angle:
					return "UC_Angle";
					case UnitKind.Coefficient:
					return "UC_Coefficient";
					case UnitKind.Force:
					return "UC_Force";
					case UnitKind.MassDensity:
					return "UC_MassDens";
					case UnitKind.Stress:
					return "UC_Stress";
					case UnitKind.Moment:
					return "UC_Moment";
					case UnitKind.Number:
					return "UC_Number";
					case UnitKind.ForceDistSurf:
					return "UC_ForceDistSurf";
					case UnitKind.ForceDistVol:
					return "UC_ForceDistVol";
					case UnitKind.MomentDistLen:
					return "UC_MomentDistLen";
					case UnitKind.ForceDistLen:
					return "UC_ForceDistLen";
					default:
					return "";
			}
		}

		/// <summary>
		/// Converts with a factor of 1; for example, an unmapped kind returns the input value as it
		/// is.
		/// </summary>
		public double ToDisplayUnits(double value, UnitKind kind) {
			string unitName = GetUnitName(kind);
			if (unitName != "") {
				return ToDisplayValue(value, unitName, 1);
			} else {
				return value;
			}
		}

		public double ToDisplayValue(double value, string unitName, double factor) {
			return Units.Display(value, unitName, factor);
		}

		public double ToBaseUnits(double value, UnitKind kind) {
			string unitName = GetUnitName(kind);
			if (unitName != "") {
				return ToBaseValue(value, unitName, 1);
			} else {
				return value;
			}
		}

		public double ToBaseValue(double value, string unitName, double factor) {
			return Units.Base(value, unitName, factor);
		}

		/// <summary>
		/// Same as ToBaseValue but with the interface type fixed to Revit, whatever product hosts
		/// the extension.
		/// </summary>
		public double ToBaseValueForProduct(double value, string unitName, double factor) {
			return Units.Base(value, unitName, factor, Autodesk.REX.Common.REXInterfaceType.Revit);
		}

		public double ToProductBaseUnits(double value, UnitKind kind) {
			string unitName = GetUnitName(kind);
			if (unitName != "") {
				return ToBaseValueForProduct(value, unitName, 1);
			} else {
				return value;
			}
		}

		/// <summary>
		/// Formats a value that is already in display units, without converting it. For an unmapped
		/// kind it falls back to ToString in the current culture.
		/// </summary>
		public string FormatValue(double value, UnitKind kind, bool withUnit) {
			string unitName = GetUnitName(kind);
			if (unitName != "") {
				return FormatWithUnit(value, unitName, 1, withUnit);
			} else {
				return value.ToString();
			}
		}

		/// <summary>
		/// Appends a space and the unit label when withUnit is set. Coefficient and angle units
		/// have an empty label.
		/// </summary>
		public string FormatWithUnit(double value, string unitName, double factor, bool withUnit) {
			string text = Units.FormatDisplayValue(unitName, value);
			if (withUnit) {
				text = text + " " + GetUnitLabel(unitName);
			}
			return text;
		}

		/// <summary>
		/// Converts base to display units first, then formats; FormatBaseValue does the same by
		/// UnitKind.
		/// </summary>
		public string FormatDisplay(double value, string unitName, double factor, bool withUnit) {
			double displayValue = ToDisplayValue(value, unitName, factor);
			return FormatWithUnit(displayValue, unitName, factor, withUnit);
		}

		public string FormatBaseValue(double value, UnitKind kind, bool withUnit) {
			double displayValue = ToDisplayUnits(value, kind);
			return FormatValue(displayValue, kind, withUnit);
		}

		/// <summary>
		/// Same label rule as GetUnitLabel but keyed by UnitKind. Coefficient, angle and unmapped
		/// kinds give an empty string.
		/// </summary>
		public string GetDisplayName(UnitKind kind) {
			string unitName = GetUnitName(kind);
			if (unitName != "") {
				Autodesk.REX.Common.REXUnitsDisplayTypes displayType = Units.UnitsBase.DisplayType(unitName);
				if ((displayType == Autodesk.REX.Common.REXUnitsDisplayTypes.Coefficient) || (displayType == Autodesk.REX.Common.REXUnitsDisplayTypes.Angle)) {
					return "";
				} else {
					return Units.DisplayName(unitName);
				}
			} else {
				return "";
			}
		}

		public string GetUnitLabel(string unitName) {
			Autodesk.REX.Common.REXUnitsDisplayTypes displayType = Units.UnitsBase.DisplayType(unitName);
			if ((displayType == Autodesk.REX.Common.REXUnitsDisplayTypes.Coefficient) || (displayType == Autodesk.REX.Common.REXUnitsDisplayTypes.Angle)) {
				return "";
			} else {
				return Units.DisplayName(unitName);
			}
		}

		/// <summary>
		/// Returns false when there is no Robot or the project is unknown or a shell. Beam and
		/// column accept concrete column or concrete beam projects; spread footing accepts concrete
		/// beam or spread-footing projects. A compatible project still counts as overwritten unless
		/// a component of that kind is found and CanImport accepts ElementIds. For example, a
		/// concrete beam project, kind Column, a column found and CanImport true gives false.
		/// </summary>
		bool ProjectWillBeOverwritten(ElementKind kind) {
			if (RobotApp != null) {
				if ((RobotApp.Project.Type == RobotOM.IRobotProjectType.I_PT_UNKNOWN) || (RobotApp.Project.Type == RobotOM.IRobotProjectType.I_PT_SHELL)) {
					return false;
				} else {
					CodeConverter converter = new CodeConverter(RobotApp, GetDataStore().RobotData.RobotSettings);
					switch (kind) {
							case ElementKind.Beam:
							if ((RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_COLUMN) && (RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_BEAM)) {
								return true;
							} else {
								if (FindActiveBeam() != null) {
									if (converter.CanImport(ElementIds) == false) {
										return true;
									} else {
										return false;
									}
								} else {
									return true;
								}
							}
							case ElementKind.Column:
							if ((RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_COLUMN) && (RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_BEAM)) {
								return true;
							} else {
								if (FindActiveColumn() != null) {
									if (converter.CanImport(ElementIds) == false) {
										return true;
									} else {
										return false;
									}
								} else {
									return true;
								}
							}
							case ElementKind.FootingSpread:
							if ((RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_BEAM) && (RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_SPREAD_FOOTING)) {
								return true;
							} else {
								if (FindActiveFooting() != null) {
									if (converter.CanImport(ElementIds) == false) {
										return true;
									} else {
										return false;
									}
								} else {
									return true;
								}
							}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Follows the same compatibility rules as ProjectWillBeOverwritten. It creates a new
		/// project of the requested type when the current type does not fit or no component of that
		/// kind is found, and then sets ProjectCreatedByExtension. Any exception while creating
		/// returns false, and unknown kinds return false.
		/// </summary>
		bool PrepareRobotProject(ElementKind kind) {
			if (RobotApp != null) {
				new CodeConverter(RobotApp, GetDataStore().RobotData.RobotSettings);
				switch (kind) {
						case ElementKind.Beam:
						if ((RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_COLUMN) && (RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_BEAM)) {
							try {
								RobotApp.Interactive = 0;
								RobotApp.Project.New(RobotOM.IRobotProjectType.I_PT_CONCRETE_BEAM);
								ProjectCreatedByExtension = true;
								return true;
							} catch (System.Exception) {
								return false;
							}
						} else {
							if (FindActiveBeam() != null) {
								return true;
							} else {
								try {
									RobotApp.Interactive = 0;
									RobotApp.Project.New(RobotOM.IRobotProjectType.I_PT_CONCRETE_BEAM);
									ProjectCreatedByExtension = true;
									return true;
								} catch (System.Exception) {
									return false;
								}
							}
						}
						case ElementKind.Column:
						if ((RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_COLUMN) && (RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_BEAM)) {
							try {
								RobotApp.Interactive = 0;
								RobotApp.Project.New(RobotOM.IRobotProjectType.I_PT_CONCRETE_COLUMN);
								ProjectCreatedByExtension = true;
								return true;
							} catch (System.Exception) {
								return false;
							}
						} else {
							if (FindActiveColumn() != null) {
								return true;
							} else {
								try {
									RobotApp.Interactive = 0;
									RobotApp.Project.New(RobotOM.IRobotProjectType.I_PT_CONCRETE_COLUMN);
									ProjectCreatedByExtension = true;
									return true;
								} catch (System.Exception) {
									return false;
								}
							}
						}
						case ElementKind.FootingSpread:
						if ((RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_SPREAD_FOOTING) && (RobotApp.Project.Type != RobotOM.IRobotProjectType.I_PT_CONCRETE_BEAM)) {
							try {
								RobotApp.Interactive = 0;
								RobotApp.Project.New(RobotOM.IRobotProjectType.I_PT_CONCRETE_SPREAD_FOOTING);
								ProjectCreatedByExtension = true;
								return true;
							} catch (System.Exception) {
								return false;
							}
						} else {
							if (FindActiveFooting() != null) {
								return true;
							} else {
								try {
									RobotApp.Interactive = 0;
									RobotApp.Project.New(RobotOM.IRobotProjectType.I_PT_CONCRETE_SPREAD_FOOTING);
									ProjectCreatedByExtension = true;
									return true;
								} catch (System.Exception) {
									return false;
								}
							}
						}
				}
			}
			return false;
		}

		/// <summary>
		/// Levels and components are indexed from 1. The first active beam is returned; if none is
		/// active, the last beam inspected is returned. For example, with two inactive beams the
		/// second comes back, so callers testing for null see "found" whenever any beam exists.
		/// Exceptions, including a failed cast, show their text and return null.
		/// </summary>
		internal bbm.RCBeam FindActiveBeam() {
			bbm.RCBeam beam = null;
			try {
				for (int level = 1; level <= RobotApp.Project.ComponentMngr.LevelCount; level++) {
					string levelName = RobotApp.Project.ComponentMngr.GetLevelName(level);
					RobotOM.IRobotCollection components = RobotApp.Project.ComponentMngr.Get(RobotOM.IRobotProjectComponentType.I_PCT_BEAM, levelName);
					for (int index = 1; index <= components.Count; index++) {
						beam = (bbm.RCBeam)((RobotOM.IRobotProjectComponent)components.Get(index)).Data;
						if (beam.IsActive) {
							return beam;
						}
					}
				}
				return beam;
			} catch (System.Exception ex) {
				MessageBox.Show(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Same search as FindActiveBeam over column components, with the same fallback to the last
		/// column inspected.
		/// </summary>
		internal bcl.RCColumn FindActiveColumn() {
			bcl.RCColumn column = null;
			try {
				for (int level = 1; level <= RobotApp.Project.ComponentMngr.LevelCount; level++) {
					string levelName = RobotApp.Project.ComponentMngr.GetLevelName(level);
					RobotOM.IRobotCollection components = RobotApp.Project.ComponentMngr.Get(RobotOM.IRobotProjectComponentType.I_PCT_COLUMN, levelName);
					for (int index = 1; index <= components.Count; index++) {
						column = (bcl.RCColumn)((RobotOM.IRobotProjectComponent)components.Get(index)).Data;
						if (column.IsActive) {
							return column;
						}
					}
				}
				return column;
			} catch (System.Exception ex) {
				MessageBox.Show(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Same search over spread-footing components, with the same fallback and exception
		/// handling.
		/// </summary>
		internal bsf.RCFoot FindActiveFooting() {
			bsf.RCFoot footing = null;
			try {
				for (int level = 1; level <= RobotApp.Project.ComponentMngr.LevelCount; level++) {
					string levelName = RobotApp.Project.ComponentMngr.GetLevelName(level);
					RobotOM.IRobotCollection components = RobotApp.Project.ComponentMngr.Get(RobotOM.IRobotProjectComponentType.I_PCT_FOOT_SPREAD, levelName);
					for (int index = 1; index <= components.Count; index++) {
						footing = (bsf.RCFoot)((RobotOM.IRobotProjectComponent)components.Get(index)).Data;
						if (footing.IsActive) {
							return footing;
						}
					}
				}
				return footing;
			} catch (System.Exception ex) {
				MessageBox.Show(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Accepts major 23 or later, or major 22 with minor 8 or later. For example, 22.8 and 23.0
		/// pass, while 22.7 fails. An unparsable version or a missing RobotApp gives false.
		/// </summary>
		internal bool IsRobotVersionSupported() {
			short major, minor, build, revision;
			if (RobotApp != null) {
				if (ReinfExtension.ReinforcementExtension.TryParseVersion(RobotApp.ProgramVersion, out major, out minor, out build, out revision)) {
					if (major >=23) {
						return true;
					} else if ((major >=22) && (minor >=8)) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true for kinds that ShowErrors treats as errors (hook, shape, alternate hook),
		/// with only the resource text. Geometry and span kinds append the exception message and
		/// return false. Unknown kinds return an empty message and false.
		/// </summary>
		public bool GetErrorText(ReinfExceptions.ModuleException exception, out string Message) {
			switch (exception.ErrorType) {
					case ErrorKind.ReinfHook:
					Message = REX.DReinfDesign.Resources.Strings.Texts.ErrorTypeReinfHook;
					return true;
					case ErrorKind.CheckGeometry:
					Message = REX.DReinfDesign.Resources.Strings.Texts.ErrorCheckGeom;
					Message = Message + exception.Message;
					return false;
					case ErrorKind.ReinfShape:
					Message = REX.DReinfDesign.Resources.Strings.Texts.ErrorTypeReinfShape;
					return true;
					case ErrorKind.ElementSpan:
					Message = REX.DReinfDesign.Resources.Strings.Texts.ErrorElementSpan;
					Message = Message + exception.Message;
					return false;
					case ErrorKind.ReinfHookAlternate:
					Message = REX.DReinfDesign.Resources.Strings.Texts.ErrorTypeReinfHook;
					return true;
			}
			Message = "";
			return false;
		}

		/// <summary>
		/// With a user interface, errors are added in order as warnings until the first one
		/// GetErrorText marks true. That one is added as an error, shown in a box, turns off the
		/// errors dialog and ends the loop. For example, [span, hook, geometry] gives a span
		/// warning, then a hook error and box, and geometry is never recorded.
		/// </summary>
		public void ShowErrors(List<ReinfExceptions.ModuleException> errors) {
			if (ExtensionContext.Control.NoUI == false) {
				for (int i = 0; i < errors.Count; i++) {
					string text;
					ReinfExceptions.ModuleException error = errors[i];
					if (GetErrorText(error, out text)) {
						System.SystemBase.Errors.AddError("MyError", text, null, Autodesk.REX.Common.REXErrorLevel.Error);
						MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), text, REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK);
						ExtensionContext.Control.ShowErrorsDialog = false;
						return;
					}
					System.SystemBase.Errors.AddError("MyError", text, null, Autodesk.REX.Common.REXErrorLevel.Warning);
				}
			}
		}

		/// <summary>
		/// Records the message at the given level. An error is also shown in a box and turns off
		/// the errors dialog; any other level turns it off only for an empty message. With NoUI
		/// set, nothing is recorded.
		/// </summary>
		public void ShowError(string message, Autodesk.REX.Common.REXErrorLevel level) {
			if (ExtensionContext.Control.NoUI == false) {
				System.SystemBase.Errors.AddError("MyError", message, null, level);
				if (level == Autodesk.REX.Common.REXErrorLevel.Error) {
					MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, REX.DReinfDesign.Resources.Strings.Texts.ModuleDescription, MessageBoxButtons.OK);
					ExtensionContext.Control.ShowErrorsDialog = false;
				} else {
					if (message == "") {
						ExtensionContext.Control.ShowErrorsDialog = false;
					}
				}
			}
		}

	}
}
