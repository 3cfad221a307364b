/*
 * Lets a batch process decide whether Revit elements belong to this pile rebar extension, describe
 * them and generate their rebar from a template file. The inherited PileHosts collection is the
 * shared state. IsOwner clears it, adds the candidates and validates them, and the other methods
 * read the hosts it leaves behind. Execute calls IsOwner first, loads data already stored on the
 * host, then loads the template file and runs the dialogs and generation. While it runs,
 * InsertController is subscribed to rebar-creation events to step the progress bar. Each Execute
 * path ends in HideProgress, which clears the hosts and rebar lists, and failures come back as
 * text from CheckErrors.
 */
using System.Collections.Generic;
using REX.API;
using REX.Common;
using REX.DReinfPile;
using REX.DReinfPile.Resources.Strings;
using FlagSets;
using HostExtensions;
using PileCapRebar;
using Validation;

namespace RebarBatch
{
    internal class RebarOwnerExtension : PileRebarExtension, ITemplateValidator
    {
        /// <summary>
        /// Rebars created since the last progress step; reset to 0 before each run and whenever it
        /// reaches PendingSteps.
        /// </summary>
        private int counter = 0;
        /// <summary>
        /// Only ever assigned 0, so the difference computed in AdvanceProgressBar equals the host
        /// count.
        /// </summary>
        private int lastStep = 0;
        public RebarOwnerExtension(REXExtension Extension)
            :base(Extension)
        {
            IsReady = false;
        }
        #region Compare
        /// <summary>
        /// Both elements are cast to DataGeometry and compared with its != operator, which is
        /// reference inequality unless that type overloads it; an element of another type casts to
        /// null, so two such elements count as equal.
        /// </summary>
        public bool Compare(REXElementData elementA, REXElementData elementB)
        {
            DataGeometry dgA = elementA as DataGeometry;
            DataGeometry dgB = elementB as DataGeometry;
            if (dgA != dgB)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Extension implements
        /// <summary>
        /// Only for an owned element: builds the geometry and sets a short description with an h, b
        /// and d line each only when its display value is nonzero, and always an l line, each as
        /// "name = value unit"; with only H and L nonzero the text is an h line and an l line.
        /// </summary>
        public REXElementData GetElementData(Autodesk.Revit.Element obj)
        {
            if (IsOwner(obj))
            {
                DataGeometry data = BuildDataGeometry();
                string error = "";
                // Each dimension is converted from base to display units before formatting, so
                // the zero tests below are made on display values.
                double H = ThisExtension.Units.Display(data.SectH, "UC_SectionDim");
                double B = ThisExtension.Units.Display(data.SectB, "UC_SectionDim");
                double D = ThisExtension.Units.Display(data.SectD, "UC_SectionDim");
                double L = ThisExtension.Units.Display(data.SectL, "UC_SectionDim");
                string unit = ThisExtension.Units.DisplayName(REXUnits.EnumUnits.Dimensions_SectionDim);
                if (H != 0)
                {
                    error = error + "h = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", H) + " " + unit + "\n";
                }
                if (B != 0)
                {
                    error = error + "b = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", B) + " " + unit + "\n";
                }
                if (D != 0)
                {
                    error = error + "d = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", D) + " " + unit + "\n";
                }
                error = error + "l = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", L) + " " + unit;
                data.SetShortDescription = error;
                // IsOwner left the element in PileHosts, so it is cleared once the description is
                // built.
                PileHosts.Clear();
                return data;
            }
            return null;
        }

        /// <summary>
        /// Clears PileHosts, then needs the element to be a FamilyInstance, to be accepted by
        /// PileHosts.Add and to pass Check with FlagKind.Member0; &amp;&amp; short-circuits, so Add
        /// is not called for other types. On success the element stays in PileHosts and goes to
        /// AddToList; on failure PileHosts is cleared again.
        /// </summary>
        public bool IsOwner(Autodesk.Revit.Element element)
        {
            Autodesk.Revit.Elements.FamilyInstance instance = element as Autodesk.Revit.Elements.FamilyInstance;
            PileHosts.Clear();
            if (instance != null &&
                PileHosts.Add(element) &&
                PileHosts.Check(false, FlagKind.Member0))
            {
                AddToList(element);
                return true;
            }
            PileHosts.Clear();
            return false;
        }

        /// <summary>
        /// Every item is passed to PileHosts.Add after an as-cast, so items that are not Elements
        /// arrive as null. Ownership needs at least one counted host and a passing Check, after
        /// which LoadFromObjects gets the whole original list.
        /// </summary>
        public bool IsOwner(List<object> elements)    
        {
            PileHosts.Clear();
            for (int i = 0; i < elements.Count; i++)
            {
                Autodesk.Revit.Element element = elements[i] as Autodesk.Revit.Element;
                PileHosts.Add(element);
            }
            if ((PileHosts.GetCount() > 0) &&
                PileHosts.Check(false, FlagKind.Member0))
            {
                LoadFromObjects(elements);
                return true;
            }
            PileHosts.Clear();
            return false;
        }

        /// <summary>
        /// Runs only when IsOwner succeeds and the rebar manager's execution gate reports free;
        /// otherwise it returns the texts from CheckErrors.
        /// </summary>
        public List<string> Execute(Autodesk.Revit.Element element, string path)
        {
            MainExtension extension = (MainExtension)ThisExtension;
            if (IsOwner(element) && 
                ((Execution.IExecutionGate)RebarManager).IsFree())
            {
                List<Autodesk.Revit.Element> elements = new List<Autodesk.Revit.Element>();
                List<string> extensions = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref elements);
                // Data and rebars stored on the host are loaded only when its extension ids
                // include this extension's name, LoadFromHost succeeds and the store status is OK.
                if (extensions.Contains(ThisApplication.Context2.Extension.Name) &&
                    extension.Revit.Parameters.LoadFromHost(element) && extension.GetDataStore().Status == REXExtensionData.OperationStatus.OperationStatusOK)
                {
                    LoadRebarFromHost(element, extension);
                }
                // && binds tighter than ||, so this reads (file loaded and status neither new
                // extension nor error data) or path is empty. LoadFromFile is still called for an
                // empty path, and the run then goes ahead whatever it returns.
                if (extension.System.LoadFromFile(path) &&
                    extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension &&
                    extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusErrorData ||
                    path == "")
                {
                    // counter is reset so progress counting starts at zero, and InsertController
                    // is subscribed only while the base dialogs and run execute; the base calls
                    // skip this class's overrides, which only forward to base.
                    counter = 0;
                    RebarManager.OnCreateRebarFinished += InsertController;
                    base.OnSetDialogs();
                    base.OnRun();
                    RebarManager.OnCreateRebarFinished -= InsertController;
                    HideProgress();
                    // Success returns an empty list.
                    return new List<string>();
                }
                else
                { 
                    List<string> errors = CheckErrors(extension);
                    HideProgress();
                    return errors;
                }

            }
            else
            {
                List<string> errors = CheckErrors(extension);
                HideProgress();
                return errors;
            }
        }


        /// <summary>
        /// Same flow as the single-element overload, but ownership is decided for the whole list
        /// and stored host data is loaded for each element that carries this extension's data.
        /// </summary>
        public List<string> Execute(List<object> elements, string path, bool auto)
        {

            MainExtension extension = (MainExtension)ThisExtension;
            if (IsOwner(elements) && ((Execution.IExecutionGate)RebarManager).IsFree())
            {
                for (int i = 0; i < elements.Count; i++)
                {
                    Autodesk.Revit.Element element = elements[i] as Autodesk.Revit.Element;
                    List<Autodesk.Revit.Element> els = new List<Autodesk.Revit.Element>();
                    List<string> extensions = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref els);
                    if (extensions.Contains(ThisApplication.Context2.Extension.Name) &&
                        extension.Revit.Parameters.LoadFromHost(element) &&
                        extension.GetDataStore().Status == REXExtensionData.OperationStatus.OperationStatusOK)
                    {
                        LoadRebarFromHost(element, extension);
                    }
                }
                if (extension.System.LoadFromFile(path) &&
                    extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension &&
                    extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusErrorData ||
                    path == "")
                {
                    counter = 0;
                    RebarManager.OnCreateRebarFinished += InsertController;
                    base.OnSetDialogs();
                    base.OnRun();
                    RebarManager.OnCreateRebarFinished -= InsertController;
                    HideProgress();
                    return new List<string>();
                }
                else
                {
                    List<string> errors = CheckErrors(extension); 
                    HideProgress();
                    return errors; 
                }
            }
            else
            { 
                List<string> errors = CheckErrors(extension);
                HideProgress();
                return errors;
            }
        }

        /// <summary>
        /// True only when the template file loads with status OK and its stored geometry is equal,
        /// under DataGeometry's != operator, to data cast as DataGeometry; a failed load or another
        /// status gives false.
        /// </summary>
        public bool IsValidTemplate(REXElementData data, string path)
        {
            MainExtension extension = (MainExtension)ThisExtension;
            if (extension.System.LoadFromFile(path) &&
                    extension.GetDataStore().Status == REXExtensionData.OperationStatus.OperationStatusOK)
            {
                DataGeometry per = data as DataGeometry;
                if (extension.GetDataStore().Geometry != per)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        #endregion
        #region Override
        public override bool OnClear()
        {
            return base.OnClear();
        }

        /// <summary>
        /// Always returns false, whatever a is.
        /// </summary>
        public override bool OnDataLoaded(bool a)
        {
            return false;
        }

        public override void OnCreate()
        {
            MainExtension extension = (MainExtension)ThisExtension;
        }

        public override void OnRun()
        {
            MainExtension extension = (MainExtension)ThisExtension;
            base.OnRun();
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
        }
        #endregion 
        #region Release
        public override void Release()
        {
            base.Release();
        }
        #endregion
        /// <summary>
        /// Handles each finished rebar: when the count reaches PendingSteps, the progress bar steps
        /// once and counting restarts, so with PendingSteps 4 the 4th, 8th and 12th rebars each
        /// give one step. Because counter is at least 1 when compared, a PendingSteps of 0 or less
        /// never matches and no step is taken.
        /// </summary>
        private void InsertController(Autodesk.Revit.Elements.Rebar rebar)
        {
            MainExtension extension = (MainExtension)ThisExtension;
            counter++;
            int rollStep = PendingSteps;
            if (counter == rollStep)
            {
                counter = 0;
                lastStep = 0;
                extension.System.SystemBase.Tools.Prograss.Step();
            }
        }

        /// <summary>
        /// Adds the host count minus lastStep to the progress position, skipping equal values, then
        /// resets lastStep; with lastStep 0 and 3 hosts the bar moves 3 positions, and with no
        /// hosts it does not move.
        /// </summary>
        private void AdvanceProgressBar()
        {
            if (lastStep != PileHosts.GetCount())
            {
                int a = PileHosts.GetCount() - lastStep;
                MainExtension extension = (MainExtension)ThisExtension;
                extension.System.SystemBase.Tools.Prograss.Position += a;
            }
            lastStep = 0;
        }

        private void HideProgress()
        {
            // The bar must advance before PileHosts is cleared, because the advance is computed
            // from its count.
            AdvanceProgressBar();
            RebarManager.HideShowProgress();
            PileHosts.Clear();
            ClearRebarLists();
        }

        /// <summary>
        /// Keeps only FamilyInstance items and adds them to PileHosts without clearing it first. It
        /// reports a selection-type error when no item is a FamilyInstance and an element error
        /// when PileHosts accepted none.
        /// </summary>
        private bool CheckAll(List<object> elements)
        {
            List<Autodesk.Revit.Elements.FamilyInstance> revitElements = new List<Autodesk.Revit.Elements.FamilyInstance>();
            for (int i = 0; i < elements.Count; i++)
            {
                Autodesk.Revit.Elements.FamilyInstance element = elements[i] as Autodesk.Revit.Elements.FamilyInstance;
                if (element != null)
                {
                    revitElements.Add(element);
                }
            }
            if (revitElements.Count != 0)
            {
                for (int i = 0; i <= revitElements.Count - 1; i++)
                {
                    PileHosts.Add(revitElements[i]);
                }
                FlagKind scope = FlagKind.Member0;
                if (PileHosts.GetCount() != 0)
                {
                    // && short-circuits, so the gate is not queried when Check fails; both error
                    // lists are shown whether or not the check passes.
                    bool isSucces = PileHosts.Check(false, scope) &&
                        ((Execution.IExecutionGate)RebarManager).IsFree();
                    ((MainExtension)ThisExtension).ShowValidationErrors(PileHosts.GetErrors());
                    ((MainExtension)ThisExtension).ShowValidationErrors(RebarManager.GetErrors());
                    return isSucces;
                }
                else
                {
                    ((MainExtension)ThisExtension).ReportError(Texts.ErrorElement(), Autodesk.REX.Common.REXErrorLevel.Error);
                    return false;
                }
            }
            ((MainExtension)ThisExtension).ReportError(Texts.ErrorSelectType(), Autodesk.REX.Common.REXErrorLevel.Error);
            return false;
        }
        /// <summary>
        /// After a passing CheckAll, reads each host's parameter state into an array indexed like
        /// PileHosts and hands it to ApplyParameters. For hosts that carry this extension's data,
        /// LoadFromHost is called as part of the condition, so the load happens even though the
        /// branch body does nothing further.
        /// </summary>
        private void IsAll(List<object> elements)
        {
            MainExtension extension = (MainExtension)ThisExtension;
            if (CheckAll(elements))
            {
                REXParameter.ParameterState[] states = new REXParameter.ParameterState[PileHosts.GetCount()];
                for (int i = 0; i < PileHosts.GetCount(); i++)
                {
                    Autodesk.Revit.Element local = PileHosts.GetElement(i);
                    states[i] = extension.Revit.Parameters.State(local);
                    List<Autodesk.Revit.Element> extensionsElements = new List<Autodesk.Revit.Element>();
                    List<string> extensionIds = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(local, ref extensionsElements);
                    if (extensionIds.Contains(ThisApplication.Context2.Extension.Name))
                    {
                        if (extension.Revit.Parameters.LoadFromHost(local) || extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension)
                        {
                            REXExtensionData.OperationStatus status = extension.GetDataStore().Status;
                        }
                    }
                }

                ApplyParameters(states);
            }
        }
        /// <summary>
        /// Collects the rebar manager's errors first, then PileHosts' errors, converting each with
        /// TryGetErrorText. Each text is added even when TryGetErrorText returns false, and the
        /// first true result stops the scan, returning the texts gathered so far. For manager
        /// errors e1 and e2 where only e2 returns true, the result is both texts and host errors
        /// are skipped. When both lists are empty the result is the single entry "Error".
        /// </summary>
        private List<string> CheckErrors(MainExtension extension)
        {
            var info = PileHosts.GetErrors();
            var convensions = RebarManager.GetErrors();
            List<string> errors = new List<string>();
            for(int i=0; i<convensions.Count; i++)
            {
                string root = "";
                bool isNeed = extension.TryGetErrorText(convensions[i], out root);
                errors.Add(root);
                if (isNeed)
                {
                    return errors;
                }
            }
            for (int i = 0; i < info.Count; i++)
            {
                string root = "";
                bool isNeed = extension.TryGetErrorText(info[i], out root);
                errors.Add(root);
                if (isNeed)
                {
                    return errors;
                }
            }
            if (errors.Count == 0)
            {
                errors.Add("Error");
            }
            return errors;
        }
    }
}
