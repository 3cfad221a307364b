/*
 * Decides whether selected Revit elements belong to the parapet extension, describes their parapet
 * geometry, checks templates and runs rebar creation for the host handler interface. IsOwner fills
 * the shared SelectedElements and ParapetGeometry, and GetElementData and Execute rely on both, so
 * ownership must be checked first. Execute loads stored parameters from tagged hosts and from a
 * file. It then subscribes OnRebarCreated so the progress bar advances while the base run creates
 * bars, and FinishCreation completes the progress and clears the selection and lists. OnCreate
 * copies data-store values into the geometry and reinforcement models, and OnRun writes them back
 * before running the base.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit;
using Extension;
using REX.API;
using REX.API.Reinforcement.Parapet;
using REX.Common;
using REX.DReinfParapet;
using REX.DReinfParapet.Resources;
using ag;
using ah;
using aVoEGv0mVfLoJSsksq1;
using fXBqIT07KBOimlD6rCo;
using iXTG9B0DGRkxe6ihncn;
using l;
using t;
using t6vNnQrnJPAF4J5ZYIM;
using Strings = REX.DReinfParapet.Resources.Strings;

namespace ParapetReinforcement
{
    /// <summary>
    /// Derives from the base parapet extension for dialogs and the run, and adds the handler calls
    /// the host uses to query and execute it.
    /// </summary>
    class ParapetRebarExtension : ParapetRebar.ParapetRebarExtension, IExtensionHandler
    {
        /// <summary>
        /// Starts with no bars counted, no progress steps taken and the interactive flag off;
        /// Execute keeps that flag off because it calls the base run directly.
        /// </summary>
        public ParapetRebarExtension(REX.Common.REXExtension Extension) : base(Extension)
        {
            createdBarCount = 0;
            IsInteractive = false;
            progressPosition = 0;
        }

        #region Revit and Data

        /// <summary>
        /// Casts both arguments to DataGeometry, giving null for anything else, and returns the
        /// negation of the != comparison between the two results.
        /// </summary>
        public bool Compare(REXElementData a, REXElementData b)
        {
            DataGeometry first = a as DataGeometry;
            DataGeometry second = b as DataGeometry;

            bool isEqual = true;
            if (first != second)
            {
                isEqual = false;
            }
            return isEqual;
        }

        /// <summary>
        /// Returns null unless IsOwner accepts the element. IsOwner leaves the element in
        /// SelectedElements, which BuildParapetGeometry reads, and the selection is cleared again
        /// before the geometry is returned.
        /// </summary>
        public REXElementData GetElementData(Element a)
        {
            if (IsOwner(a))
            {
                DataGeometry geometry = BuildParapetGeometry();
                // The description is built up one "name = value unit" line at a time.
                string description = "";

                // The geometry's lengths, in base units, are converted to display units of the
                // section-dimension category before formatting.
                double length = this.ThisExtension.Units.Display(geometry.Length, "UC_SectionDim");
                double height = this.ThisExtension.Units.Display(geometry.Height, "UC_SectionDim");
                double baseHeight = this.ThisExtension.Units.Display(geometry.BaseHeight, "UC_SectionDim");
                double firstGap = this.ThisExtension.Units.Display(geometry.FirstGap, "UC_SectionDim");
                double secondGap = this.ThisExtension.Units.Display(geometry.SecondGap, "UC_SectionDim");
                double width = this.ThisExtension.Units.Display(geometry.Width, "UC_SectionDim");
                double firstBevel = this.ThisExtension.Units.Display(geometry.FirstBevel, "UC_SectionDim");
                double secondBevel = this.ThisExtension.Units.Display(geometry.SecondBevel, "UC_SectionDim");
                double allowance = this.ThisExtension.Units.Display(geometry.Allowance, "UC_SectionDim");

                string unitName = this.ThisExtension.Units.DisplayName(REXUnits.EnumUnits.Dimensions_SectionDim);

                description = "l = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", length) + " " + unitName + "\n";
                string current = description;
                description = current + "H = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", height) + " " + unitName + "\n";

                // Base height, width, both bevels and the allowance are listed only when their
                // display value is non-zero, while l, H, g1 and g2 always appear; a shape with
                // only width set yields the lines l, H, w, g1, g2.
                if (baseHeight != 0)
                {                    
                    string previous = description;
                    description = previous + "h0 = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", baseHeight) + " " + unitName + "\n";
                }

                if (width != 0)
                {
                    string previous = description;
                    description = previous + "w = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", width) + " " + unitName + "\n";
                }

                if (firstBevel != 0)
                {
                    string previous = description;
                    description = previous + "b1 = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", firstBevel) + " " + unitName + "\n";
                }

                if (secondBevel != 0)
                {
                    string previous = description;
                    description = previous + "b2 = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", secondBevel) + " " + unitName + "\n";
                }

                if (allowance != 0)
                {
                    string previous = description;
                    description = previous + "a = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", allowance) + " " + unitName + "\n";
                }

                string beforeFirstGap = description;
                description = beforeFirstGap + "g1 = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", firstGap) + " " + unitName + "\n";
                string beforeSecondGap = description;
                // The last line gets no trailing newline, so the description does not end with an
                // empty line.
                description = beforeSecondGap + "g2 = " + this.ThisExtension.Units.FormatDisplayValue("UC_SectionDim", secondGap) + " " + unitName;
                geometry.SetShortDescription = description;

                // Clears the selection that IsOwner filled so it does not carry over into a later
                // call.
                SelectedElements.Clear();

                return geometry;
            }
            return null;
        }

        /// <summary>
        /// Only a FamilyInstance is accepted. The selection is reset to that one element, the
        /// parapet license is checked, and the geometry built from it is stored in ParapetGeometry.
        /// On success the element stays selected for the caller; on any failure the selection is
        /// cleared.
        /// </summary>
        public bool IsOwner(Element a)
        {
            Autodesk.Revit.Elements.FamilyInstance instance = a as Autodesk.Revit.Elements.FamilyInstance;

            SelectedElements.Clear();

            if (instance != null && SelectedElements.Add(a))
            {
                if (SelectedElements.CheckLicense(true, LicenseFeature.Parapet))
                {
                    ParapetGeometry = BuildParapetGeometry();

                    // A geometry whose Type is Null means the selection was not recognised as a
                    // parapet.
                    if (ParapetGeometry.Type != TypeShape.Null)
                        return true;
                }
            }
            SelectedElements.Clear();
            return false;
        }

        /// <summary>
        /// Works like the single-element check, but every list item is cast to Element and added,
        /// and it goes on only when the selection count ends above zero.
        /// </summary>
        public bool IsOwner(List<Object> a)
        {
            SelectedElements.Clear();
            for (int i = 0; i < a.Count; i++)
            {
                Autodesk.Revit.Element element = a[i] as Autodesk.Revit.Element;
                SelectedElements.Add(element);
            }
            if (SelectedElements.GetCount() > 0)
            {
                if (SelectedElements.CheckLicense(true, LicenseFeature.Parapet))
                {
                    ParapetGeometry = BuildParapetGeometry();

                    if (ParapetGeometry.Type != TypeShape.Null)
                        return true;
                }
            }
            SelectedElements.Clear();
            return false;
        }

        /// <summary>
        /// Returns an empty list on success, or the collected messages when ownership, license or
        /// loading fails; b is the file path passed to LoadFromFile.
        /// </summary>
        public System.Collections.Generic.List<string> Execute(Autodesk.Revit.Element a, string b)
        {
            ParapetExtension extension = (ParapetExtension)this.ThisExtension;

            if (this.IsOwner(a))
            {
                if (((LicenseChecker)RebarService).IsLicensed())
                {
                    List<Element> hostElements = new List<Element>();
                    // When the element carries this extension's name, its stored parameters are
                    // loaded from it. If that load fails and the store reports a new extension,
                    // earlier rebars are loaded instead.
                    List<string> extensionIds = this.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(a, ref hostElements);

                    if (extensionIds.Contains(this.ThisApplication.Context2.Extension.Name))
                    {
                        if (extension.Revit.Parameters.LoadFromHost(a) == false)
                        {
                            if (extension.GetDataStore().Status == REXExtensionData.OperationStatus.OperationStatusNewExtension)                            
                            {
                                LoadPreviousRebars(a, extension);
                            }
                        }
                    }

                    // Load mode 0 is set before the file is read.
                    extension.GetDataStore().LoadMode = 0;
                    // Operator precedence makes this (file loaded and status neither new nor
                    // error) or b empty. LoadFromFile is still called for an empty b, but the run
                    // then proceeds whatever it returned.
                    if (extension.System.LoadFromFile(b) == true && extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension && extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusErrorData || (b == ""))
                    {
                        createdBarCount = 0;
                        // The handler is attached only for the base run, so OnRebarCreated counts
                        // just the bars it creates. The base OnSetDialogs and OnRun are called
                        // directly, which skips this class's OnRun and its copying into the data
                        // store.
                        this.RebarService.RebarCreated += new RebarProcessedHandler(this.OnRebarCreated);
                        base.OnSetDialogs();
                        base.OnRun();
                        this.RebarService.RebarCreated -= new RebarProcessedHandler(this.OnRebarCreated);
                        FinishCreation();

                        return new List<string>();
                    }
                }
            }

            // Messages are gathered before FinishCreation clears the selection and lists.
            System.Collections.Generic.List<string> messages = CollectMessages(extension);
            FinishCreation();
            return messages;
        }

        /// <summary>
        /// Handles a selection the same way as the single-element Execute, loading host data per
        /// element before one shared file load and run; c is not read.
        /// </summary>
        public System.Collections.Generic.List<string> Execute(System.Collections.Generic.List<object> a, string b, bool c)
        {
            ParapetExtension extension = (ParapetExtension)this.ThisExtension;

            if (IsOwner(a))
            {
                if (((LicenseChecker)RebarService).IsLicensed())
                {
                    for (int i = 0; i < a.Count; i++)
                    {
                        Autodesk.Revit.Element element = a[i] as Autodesk.Revit.Element;

                        List<Element> hostElements = new List<Element>();
                        List<string> extensionIds = this.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref hostElements);

                        if (extensionIds.Contains(this.ThisApplication.Context2.Extension.Name))
                        {
                            if (extension.Revit.Parameters.LoadFromHost(element) == false)
                            {
                                if (extension.GetDataStore().Status == REXExtensionData.OperationStatus.OperationStatusNewExtension)
                                {
                                    LoadPreviousRebars(element, extension);
                                }
                            }
                        }
                        // Load mode is reset to 0 after each element, ready for the file load that
                        // follows the loop.
                        extension.GetDataStore().LoadMode = 0;
                    }

                    if (extension.System.LoadFromFile(b) == true && extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension && extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusErrorData || (b == ""))
                    {
                        createdBarCount = 0;
                        this.RebarService.RebarCreated += new RebarProcessedHandler(this.OnRebarCreated);
                        base.OnSetDialogs();
                        base.OnRun();
                        this.RebarService.RebarCreated -= new RebarProcessedHandler(this.OnRebarCreated);
                        FinishCreation();

                        return new List<string>();
                    }
                }
            }

            List<string> messages = CollectMessages(extension);
            FinishCreation();
            return messages;
        }

        /// <summary>
        /// Loads file b silently and returns true only when the status is OK and the stored
        /// geometry does not differ, by !=, from a cast to DataGeometry. A failed load or a non-OK
        /// status returns false.
        /// </summary>
        public bool IsValidTemplate(REXElementData a, string b)
        {
            ParapetExtension extension = (ParapetExtension)this.ThisExtension;

            // Jednoducho nacitanie, bez zobrazenia progresu
            extension.GetDataStore().LoadMode = 0;
            if (extension.System.LoadFromFile(b) == true && extension.GetDataStore().Status == REXExtensionData.OperationStatus.OperationStatusOK)
            {
                DataGeometry geometry = a as DataGeometry;

                if (extension.GetDataStore().Geometry != geometry)
                    return false;
                else
                    return true;
            }

            return false;
        }

        public override bool OnClear()
        {
            return base.OnClear();
        }

        /// <summary>
        /// Returns false whatever a is, without calling the base.
        /// </summary>
        public override bool OnDataLoaded(bool a)
        {
            return false;
        }

        /// <summary>
        /// Does nothing unless extra objects exist. Otherwise it selects the valid ones, marks
        /// creation failed if none remain, and fills the geometry and reinforcement models from the
        /// data store.
        /// </summary>
        public override void OnCreate()
        {
            ParapetExtension extension = (ParapetExtension)this.ThisExtension;

            if (extension.GetExtraObjects().Count != 0)
            {
                SelectElements(extension.GetExtraObjects());

                if (this.SelectedElements.GetCount() == 0)
                {
                    extension.SetCreateFail();
                    return;
                }

                OnSetDialogs();

                // parapet
                extension.GetGeometry().B1                  = extension.GetDataStore().Geometry.FirstBevel;
                extension.GetGeometry().B2                  = extension.GetDataStore().Geometry.SecondBevel;
                // Data-store fields go to differently named model fields: FirstGap to Thickness,
                // SecondGap to SlabThickness, BaseHeight to HeightTopProfile and Width to
                // WidthTopProfile.
                extension.GetGeometry().Thickness           = extension.GetDataStore().Geometry.FirstGap;
                extension.GetGeometry().SlabThickness       = extension.GetDataStore().Geometry.SecondGap;
                extension.GetGeometry().Height              = extension.GetDataStore().Geometry.Height;
                extension.GetGeometry().HeightTopProfile    = extension.GetDataStore().Geometry.BaseHeight;
                extension.GetGeometry().Length              = extension.GetDataStore().Geometry.Length;
                extension.GetGeometry().WidthTopProfile     = extension.GetDataStore().Geometry.Width;

                // Each of the five TypeShape values maps to one SectionType; any other value
                // leaves the previous Type in place.
                switch (extension.GetDataStore().Geometry.Type)
                {
                    // Rovnobezny
                    case TypeShape.Basic:
                        extension.GetGeometry().Type = SectionType.SectionTypeBasic;
                        break;
                    // Previsajuci
                    case TypeShape.Cantilever:
                        extension.GetGeometry().Type = SectionType.SectionTypeCantilever;
                        break;
                    // Ziadny
                    case TypeShape.Null:
                        extension.GetGeometry().Type = SectionType.SectionTypeNull;
                        break;
                    // Skoseny
                    case TypeShape.Sharp:
                        extension.GetGeometry().Type = SectionType.SectionTypeSharp;
                        break;
                    // Lomeny
                    case TypeShape.Slanted:
                        extension.GetGeometry().Type = SectionType.SectionTypeSlanted;
                        break;
                }
                
                // reinforcement
                extension.GetReinforcement().BarTransversal      = CreateRebar(extension.GetDataStore().Reinforcement.TransversalBar, extension.GetDataStore().Reinforcement.TransversalShape);
                extension.GetReinforcement().BarLongitudinal     = CreateRebar(extension.GetDataStore().Reinforcement.LongitudinalBar, extension.GetDataStore().Reinforcement.LongitudinalShape);
                extension.GetReinforcement().HookTransversal     = CreateHook(extension.GetDataStore().Reinforcement.TransversalHook);
                extension.GetReinforcement().Cover               = CreateCover(extension.GetDataStore().Reinforcement.Cover);

                // Both lengths are stored as multiples of the transversal bar diameter: 25 with a
                // 0.012 diameter gives 0.3. OnRun divides back and truncates to int.
                extension.GetReinforcement().BarLengthInPlate    = extension.GetDataStore().Reinforcement.LengthInPlate * extension.GetDataStore().Reinforcement.TransversalBar.GetDiameter();
                extension.GetReinforcement().BarLengthInParapet  = extension.GetDataStore().Reinforcement.LengthInParapet * extension.GetDataStore().Reinforcement.TransversalBar.GetDiameter();
                extension.GetReinforcement().SpaceTransversal    = extension.GetDataStore().Reinforcement.SpaceTransversal;
                extension.GetReinforcement().SpaceLongitudinal   = extension.GetDataStore().Reinforcement.SpaceLongitudinal;

                // The stored integer 0 to 3 selects the reinforcement type, and OnRun reverses the
                // same mapping. Any other value leaves Type unchanged.
                switch (extension.GetDataStore().Reinforcement.Type)
                {
                    case 0:
                        extension.GetReinforcement().Type = ReinforcementType.ReinforcementTypeCantilever;
                        break;
                    case 1:
                        extension.GetReinforcement().Type = ReinforcementType.ReinforcementTypeMiddle;
                        break;
                    case 2:
                        extension.GetReinforcement().Type = ReinforcementType.ReinforcementTypeAngled;
                        break;
                    case 3:
                        extension.GetReinforcement().Type = ReinforcementType.ReinforcementTypeUOnly;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the models back into the data store, the reverse of OnCreate, reloads the rebar
        /// catalog and updates settings and reinforcement. It then runs the base with IsInteractive
        /// set only for that call.
        /// </summary>
        public override void OnRun()
        {
            ParapetExtension extension = (ParapetExtension)this.ThisExtension;

            extension.GetDataStore().Reinforcement.SpaceTransversal = extension.GetReinforcement().SpaceTransversal;
            extension.GetDataStore().Reinforcement.SpaceLongitudinal = extension.GetReinforcement().SpaceLongitudinal;
            // Lengths become whole multiples of the bar diameter by truncation: 0.305 / 0.012 =
            // 25.4 stores 25, which OnCreate turns back into 0.3. Without a transversal bar both
            // stored values stay unchanged.
            if (extension.GetReinforcement().BarTransversal != null)
                extension.GetDataStore().Reinforcement.LengthInPlate = (int)(extension.GetReinforcement().BarLengthInPlate / extension.GetReinforcement().BarTransversal.Diameter);
            if (extension.GetReinforcement().BarTransversal != null)
                extension.GetDataStore().Reinforcement.LengthInParapet = (int)(extension.GetReinforcement().BarLengthInParapet / extension.GetReinforcement().BarTransversal.Diameter);


            switch (extension.GetReinforcement().Type)
            {
                case ReinforcementType.ReinforcementTypeCantilever:
                    extension.GetDataStore().Reinforcement.Type = 0;
                    break;
                case ReinforcementType.ReinforcementTypeMiddle:
                    extension.GetDataStore().Reinforcement.Type = 1;
                    break;
                case ReinforcementType.ReinforcementTypeAngled:
                    extension.GetDataStore().Reinforcement.Type = 2;
                    break;
                case ReinforcementType.ReinforcementTypeUOnly:
                    extension.GetDataStore().Reinforcement.Type = 3;
                    break;
            }

            // The store methods write names and cover data into the data store through ref. Names
            // that find no library match keep their earlier values.
            StoreRebar(extension.GetReinforcement().BarTransversal, ref extension.GetDataStore().Reinforcement.TransversalBarName, ref extension.GetDataStore().Reinforcement.TransversalMaterialName);
            StoreRebar(extension.GetReinforcement().BarLongitudinal, ref extension.GetDataStore().Reinforcement.LongitudinalBarName, ref extension.GetDataStore().Reinforcement.LongitudinalMaterialName);
            StoreHook(extension.GetReinforcement().HookTransversal, ref extension.GetDataStore().Reinforcement.HookName);
            StoreCover(extension.GetReinforcement().Cover, ref extension.GetDataStore().Reinforcement.Cover, ref extension.GetDataStore().Reinforcement.CoverDistance, ref extension.GetDataStore().Reinforcement.CoverName, ref extension.GetDataStore().Reinforcement.CoverIndex);

            LoadRebarCatalog();            

            extension.GetDataStore().Settings.Update();
            extension.GetDataStore().Reinforcement.Update();

            // IsInteractive is true only while the base run executes and is turned off again right
            // after it.
            this.IsInteractive = true;
            base.OnRun();
            this.IsInteractive = false;
            return;
        }

        #region Dialogs

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
        }

        public override void ResetGeometry()
        {
            base.ResetGeometry();
        }

        #endregion Dialogs

        #region Clear Model

        #endregion Clear Model

        #endregion Revit and Data

        #region Geometry and Steel        
        #endregion Geometry and Steel

        #region Reinforcement        
        #endregion Reinforcement

        #region Common
        /// <summary>
        /// This action raises when a rebar in the model is created.
        /// </summary>
        /// <param name="a"> Rebar</param>
        void OnRebarCreated(Autodesk.Revit.Elements.Rebar a)
        {
            ParapetExtension extension = (ParapetExtension)this.ThisExtension;

            // With BarsPerStep = 1, each created rebar advances the progress bar one step. With a
            // value of 4, only every fourth bar would, since the counter restarts at zero after
            // each step.
            createdBarCount++;
            int barsPerStep = BarsPerStep;
            if (createdBarCount == barsPerStep)
            {
                createdBarCount = 0;
                // progressPosition records the steps taken, so CompleteProgress can add whatever
                // remains.
                this.progressPosition++;
                extension.System.SystemBase.Tools.Prograss.Step();
            }
        }

        /// <summary>
        /// Converge progress bar to finish
        /// </summary>
        void CompleteProgress()
        {
            // Moves the bar by the selection count minus the steps taken: 5 elements with 2 steps
            // adds 3. The difference is negative if more steps were taken than elements. The
            // position is then reset for the next run.
            if (progressPosition != this.SelectedElements.GetCount())
            {
                int difference = this.SelectedElements.GetCount() - progressPosition;
                ParapetExtension extension = (ParapetExtension)this.ThisExtension;

                extension.System.SystemBase.Tools.Prograss.Position += difference;
            }
            progressPosition = 0;
        }

        /// <summary>
        /// Ending of creation activities
        /// </summary>
        void FinishCreation()
        {
            // Progress is completed first because it reads the selection count, which is cleared
            // afterwards.
            this.CompleteProgress();

            RebarService.EndCreation();
            this.SelectedElements.Clear();

            this.ClearExistingLists();
        }

        /// <summary>
        /// Check the selected family instances and walls
        /// </summary>
        bool SelectValidElements(List<object> elements)
        {
            // Only FamilyInstance and Wall objects become candidates; ValidateSelection decides
            // the result and the selection.
            System.Collections.Generic.List<Autodesk.Revit.Element> candidates = new System.Collections.Generic.List<Autodesk.Revit.Element>();
            for (int i = 0; i < elements.Count; i++)
            {
                Autodesk.Revit.Elements.FamilyInstance instance = elements[i] as Autodesk.Revit.Elements.FamilyInstance;
                if (instance != null)
                {
                    candidates.Add(instance);
                }

                Autodesk.Revit.Elements.Wall wall = elements[i] as Autodesk.Revit.Elements.Wall;
                if (wall != null)
                {
                    candidates.Add(wall);
                }
            }

            return this.ValidateSelection(candidates);
        }

        /// <summary>
        /// Select the valid elements and process their parameter states
        /// </summary>
        void SelectElements(List<object> elements)
        {
            ParapetExtension extension = (ParapetExtension)this.ThisExtension;

            if (this.SelectValidElements(elements))
            {
                // One parameter state is read per selected element, in selection order, and the
                // whole array is passed to ProcessParameterStates.
                REXParameter.ParameterState[] states = new REXParameter.ParameterState[this.SelectedElements.GetCount()];
 
                for (int i = 0; i < this.SelectedElements.GetCount(); i++)
                {
                    Autodesk.Revit.Element element = this.SelectedElements.GetElement(i);
                    states[i] = extension.Revit.Parameters.State(element);

                    List<Element> hostElements = new List<Element>();
                    List<string> extensionIds = this.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref hostElements);

                    // Host data is loaded only for elements tagged with this extension's name; the
                    // load result is not checked here.
                    if (extensionIds.Contains(this.ThisApplication.Context2.Extension.Name))
                    {
                        extension.Revit.Parameters.LoadFromHost(element);
                    }
                }

                this.ProcessParameterStates(states);
            }
        }

        /// <summary>
        /// Create list of messages from controll of the inputs
        /// </summary>
        System.Collections.Generic.List<string> CollectMessages(ParapetExtension extension)
        {
            // Service results are reported before selection results. The first result flagged as
            // an error is added and ends the list.
            System.Collections.Generic.List<ResultItem> selectionResults = this.SelectedElements.GetResults();
            System.Collections.Generic.List<ResultItem> serviceResults = this.RebarService.GetResults();

            System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();

            for (int i = 0; i < serviceResults.Count; i++)
            {
                string message;
                bool isError = extension.TryGetErrorMessage(serviceResults[i], out message);

                // Each result's message is added whether or not it counts as an error.
                messages.Add(message);

                if (isError)
                    return messages;
            }
            for (int i = 0; i < selectionResults.Count; i++)
            {
                string message;
                bool isError = extension.TryGetErrorMessage(selectionResults[i], out message);

                messages.Add(message);

                if (isError)
                    return messages;
            }

            // If neither source produced a result, a generic "Error" entry keeps the list
            // non-empty, so Execute's caller can tell failure from the empty success list.
            if (messages.Count == 0)
            {
                messages.Add("Error");
            }

            return messages;
        }

        /// <summary>
        /// Get data from rebar to PARAPET
        /// </summary>
        void StoreRebar(REX.API.Reinforcement.Rebar rebar, ref string barName, ref string materialName)
        {
            // The material name is reset on every call, but barName is overwritten only when the
            // library returns a non-empty name.
            materialName = "";
            if (rebar != null)
            {
                REX.API.MaterialSteel material = rebar.MaterialBar as REX.API.MaterialSteel;

                // Material properties are copied into a steel descriptor; a missing or non-steel
                // material gives a null descriptor instead.
                SteelMaterialDescriptor steel = new SteelMaterialDescriptor();
                if (material != null)
                {
                    steel.DampingRatio = material.DampingRatio;
                    steel.MinimumTensilStress = material.MinimumTensilStress;
                    steel.MinimumYieldStress = material.MinimumYieldStress;
                    steel.SetName(material.Name);
                    steel.SetPoissonRatio(material.PoissonRatio);
                    steel.ReductionFactor = material.ReductionFactor;
                    steel.ShearModulus = material.ShearModulus;
                    steel.SetThermalExpansionCoeff(material.ThermalExpansionCoeff);
                    steel.SetUnitWeight(material.UnitWeight);
                    steel.YoungModulus = material.YoungModulus;
                }
                else
                    steel = null;

                // The bend diameter is passed for all three diameter arguments of the shape
                // option.
                ItemOption shape = new ItemOption(rebar.BendDiameter, rebar.BendDiameter, rebar.BendDiameter, steel);
                RebarDescriptor bar = new RebarDescriptor(rebar.Name, rebar.Diameter, shape);

                // The descriptor is converted by the rebar service and matched in the active
                // document's library. The material name comes from the first library shape, if
                // there is one.
                RebarDescriptor libraryBar = DescriptorRegistry.FindBar(ActiveDocument, RebarService.ConvertBar(bar));
                if (libraryBar.GetShapeCount() > 0)
                {
                    ItemOption libraryShape = libraryBar.GetShape(0);
                    if (null != libraryShape.GetMaterial())
                        materialName = libraryShape.GetMaterial().GetName();
                }

                if (libraryBar.GetName() != "")
                    barName = libraryBar.GetName();
            }
        }

        /// <summary>
        /// Get data from hook to PARAPET
        /// </summary>
        void StoreHook(REX.API.Reinforcement.Hook hook, ref string hookName)
        {
            if (hook != null)
            {
                // The hook is matched with the Standard rebar style, and hookName keeps its
                // earlier value if the library returns an empty name.
                HookDescriptor descriptor = new HookDescriptor(hook.Name, hook.Angle, hook.LengthFactory);

                HookDescriptor libraryHook = DescriptorRegistry.FindHook(RebarService.ConvertHook(descriptor, Autodesk.Revit.Structural.Enums.RebarStyle.Standard));

                if (libraryHook.GetName() != "")
                    hookName = libraryHook.GetName();
            }
        }

        /// <summary>
        /// Get data from hook with an angle between 90 and 180 degrees to PARAPET
        /// </summary>
        void StoreBentHook(REX.API.Reinforcement.Hook hook, ref string hookName)
        {
            if (hook != null)
            {
                double mx_angle = Math.PI / 2;
                double bh_angle = Math.PI;
                // Accepts angles strictly between pi/2 and pi, or within 1e-05 of either bound:
                // 2.356 (135 degrees) passes, as does 1.570800, while 1.5707 is 9.6e-05 from pi/2
                // and is rejected.
                if ( ((mx_angle<hook.Angle) && (hook.Angle < bh_angle)) || (Math.Abs(mx_angle - hook.Angle) < 1e-05) || (Math.Abs(bh_angle - hook.Angle) < 1e-05))
                {

                    HookDescriptor descriptor = new HookDescriptor(hook.Name, hook.Angle, hook.LengthFactory);

                    HookDescriptor libraryHook = DescriptorRegistry.FindHook(RebarService.ConvertHook(descriptor, Autodesk.Revit.Structural.Enums.RebarStyle.Standard));

                    if (libraryHook.GetName() != "")
                        hookName = libraryHook.GetName();
                }
            }
        }

        /// <summary>
        /// Get data from rebar cover to PARAPET
        /// </summary>
        void StoreCover(REX.API.Reinforcement.Cover cover, ref CoverDescriptor coverDescriptor, ref double distance, ref string coverName, ref int coverIndex)
        {
            if (cover != null)
            {
                // The cover is looked up by name in the data store. A match supplies the
                // descriptor, distance, name and index; otherwise the cover keeps its own distance
                // with an empty name and index -1. A null cover leaves all ref values untouched.
                CoverDescriptor libraryCover = ((ParapetExtension)this.ThisExtension).GetDataStore().FindCover(cover.Name, -1);
                if (null != libraryCover)
                {
                    coverDescriptor = libraryCover;
                    distance = libraryCover.Distance;
                    coverName = libraryCover.GetName();
                    coverIndex = ((ParapetExtension)this.ThisExtension).GetDataStore().GetCoverIndex(libraryCover.GetName());
                }
                else
                {
                    coverDescriptor = null;
                    distance = cover.Distance;
                    coverName = "";
                    coverIndex = -1;
                }
            }
        }

        /// <summary>
        /// Create Rebar from PARAPET
        /// </summary>
        REX.API.Reinforcement.Rebar CreateRebar(RebarDescriptor bar, ItemOption shape)
        {
            REX.API.Reinforcement.Rebar rebar = null;
            // Returns null when either the bar or the shape is null.
            if (null != bar && null != shape)
            {
                REX.API.MaterialSteel material = null;
                // A material is built only when the shape carries a SteelMaterialDescriptor;
                // otherwise MaterialBar stays null.
                SteelMaterialDescriptor customSteel = shape.GetMaterial() as SteelMaterialDescriptor;

                if (null != customSteel)
                {
                    material = new REX.API.MaterialSteel();
                    material.DampingRatio = customSteel.DampingRatio;
                    material.MinimumTensilStress = customSteel.MinimumTensilStress;
                    material.MinimumYieldStress = customSteel.MinimumYieldStress;
                    material.PoissonRatio = customSteel.GetPoissonRatio();
                    material.ReductionFactor = customSteel.ReductionFactor;
                    material.ShearModulus = customSteel.ShearModulus;
                    material.ThermalExpansionCoeff = customSteel.GetThermalExpansionCoeff();
                    material.UnitWeight = customSteel.GetUnitWeight();
                    material.YoungModulus = customSteel.YoungModulus;
                    material.Name = customSteel.GetName();

                    // A material whose name equals the default material name is dropped, so the
                    // rebar carries no MaterialBar.
                    if (customSteel.GetName() == Strings.Texts.DefaultMaterialName())
                        material = null;
                }

                rebar = new REX.API.Reinforcement.Rebar();
                rebar.Name = bar.GetName();
                rebar.Diameter = bar.GetDiameter();
                rebar.BendDiameter = shape.GetBendDiameter();
                rebar.MaterialBar = material;
            }
            return rebar;
        }

        /// <summary>
        /// Create Hook from PARAPET
        /// </summary>
        REX.API.Reinforcement.Hook CreateHook(HookDescriptor descriptor)
        {
            // A null descriptor gives a null hook, which StoreHook then skips.
            REX.API.Reinforcement.Hook hook = null;
            if (null != descriptor)
            {
                hook = new REX.API.Reinforcement.Hook();
                hook.Name = descriptor.GetName();
                hook.Angle = descriptor.GetAngle();
                hook.LengthFactory = descriptor.GetLengthFactor();
            }
            return hook;
        }

        /// <summary>
        /// Create rebar cover from PARAPET
        /// </summary>
        REX.API.Reinforcement.Cover CreateCover(CoverDescriptor descriptor)
        {
            // A null descriptor gives a null cover, which StoreCover then skips.
            REX.API.Reinforcement.Cover cover = null;
            if (null != descriptor)
            {
                cover = new REX.API.Reinforcement.Cover();
                cover.Distance = descriptor.Distance;
                cover.Name = descriptor.GetName();
            }
            return cover;
        }


        #endregion Common

        #region Variables

        /// <summary>
        /// Bars created since the last progress step; reset at each step and at the start of each
        /// Execute run.
        /// </summary>
        int createdBarCount;

        /// <summary>
        /// Progress steps taken in the current run, compared with the selection count in
        /// CompleteProgress.
        /// </summary>
        int progressPosition;

        /// <summary>
        /// Bars made for one progress step.
        /// </summary>
        int BarsPerStep = 1;

        #endregion Variables       

        
    }
}
