/*
 * Hosts the continuous-footing reinforcement extension and drives its stages. The constructor
 * takes the active document, the selection and the element iterator, creates the rebar lists, and
 * links the calculator to the footing data. OnCreate reads the selected footings, checks any
 * extension data stored on them, and classifies their rebars. OnSetDialogs prepares the dialog
 * data. OnRun deletes marked rebars, builds the parameters, analyses them, and then exports or
 * places rebar and saves ids back to the footings. OnClear removes stored data and the rebars
 * recorded in it. The lists of rebars to delete are shared between these stages, filled by
 * OnCreate or OnClear and emptied by DeleteMarkedRebars.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Common;
using Rcad.Common;
using REX.Common;
using static REX.Common.REXParameter;
using REX.DReinfFootingCont;
using FootingReinforcement;
using FootingGeometry;
using BarModels;
using SteelModels;
using ReinforcementModels;
using Analysis;
using Resources = REX.DReinfFootingCont.Resources;

namespace FootingRebar
{
    //Class defines content extension
    internal partial class FootingRebarExtension2 : REXExtensionObject, IFootingRebarHost
    {
        /// <summary>
        /// Holds the loaded footings and their section geometry. The calculator reads the same
        /// object through SetFootingData.
        /// </summary>
        protected FootingData footingData;
        protected RebarCalculator rebarCalculator;
        /// <summary>
        /// When false, the progress window is not set up in creation and deletion, and OnRun does
        /// not hide it at the end.
        /// </summary>
        protected bool showProgress = true; // default show progress dialogs

        /// <summary>
        /// Step count per footing, set by CreateRebars from CountRebarSteps.
        /// </summary>
        protected int totalSteps;

        protected Autodesk.Revit.Document document;

        private bool useImperialUnits;
        /// <summary>
        /// Rebars removed by DeleteMarkedRebars at the start of OnRun and in OnClear.
        /// </summary>
        private List<Autodesk.Revit.Elements.Rebar> rebarsToDelete;
        /// <summary>
        /// Rebars on footings whose parameter state is Missing or Other; DeleteMarkedRebars removes
        /// these too.
        /// </summary>
        private List<Autodesk.Revit.Elements.Rebar> additionalRebars;
        /// <summary>
        /// Rebars hosted by loaded footings that remain listed on the rebar page.
        /// </summary>
        private List<Autodesk.Revit.Elements.Rebar> existingRebars;
        /// <summary>
        /// The document's element iterator. It is reset in ClassifyRebars and then advanced in
        /// place, so one walk uses it up.
        /// </summary>
        private Autodesk.Revit.ElementIterator documentElements;
        private Autodesk.Revit.ElementSet selection;
        private Autodesk.Revit.ExternalCommandData commandData;

        public FootingRebarExtension2(REXExtension Extension) : base(Extension)
        {
            commandData = Extension.Revit.CommandData();
            documentElements = commandData.Application.ActiveDocument.Elements;
            selection = commandData.Application.ActiveDocument.Selection.Elements;
            document = commandData.Application.ActiveDocument;
            rebarsToDelete = new List<Autodesk.Revit.Elements.Rebar>();
            additionalRebars = new List<Autodesk.Revit.Elements.Rebar>();
            existingRebars = new List<Autodesk.Revit.Elements.Rebar>();
            useImperialUnits = false;
            rebarCalculator = new RebarCalculator(Extension);
            footingData = new FootingData(Extension, ElementCategory.ContinuousFooting);
            // footingData must exist before it is handed to the calculator, hence the order of
            // these two lines.
            rebarCalculator.SetFootingData(footingData);
        }

        /// <summary>
        /// Classifies the footing from the width section type code and, when the footing has a
        /// dependent element, that element's base section type code. Width codes 4 or 3 give the
        /// Constant kinds, 2 the Variable kinds, and 6 the Arc kinds. Within each, wall code 2
        /// gives the Wall kind, code 10 the TrapezoidWall kind, and anything else the NoWall kind.
        /// Other width codes give NotReinforced.
        /// </summary>
        public virtual FootingKind OnTypeFooting
        {
            get
            {
                ElementSectionInfo footing = footingData.GetFootingGeometry();
                REX.Common.Revit.Geometry.REXElement dependence = footing.GetDependence(1);
                REX.Common.Revit.Geometry.ParamSection paramWidthRebar = footingData.GetSection(REX.Common.Revit.Geometry.REXSectionTypeCut.WIDTH);
                REX.Common.Revit.Geometry.ParamSection paramDependence = dependence == null ? null : dependence.sectionBase;
                // Missing sections fall back to the enum's default value 0, which matches none of
                // the codes tested below. A footing without a width section is therefore
                // NotReinforced.
                REX.Common.Geometry.REXSectionType typeWidthSect = paramWidthRebar == null ? default(REX.Common.Geometry.REXSectionType) : paramWidthRebar.type;
                REX.Common.Geometry.REXSectionType typeSectWall = paramDependence == null ? default(REX.Common.Geometry.REXSectionType) : paramDependence.type;

                if (typeWidthSect == (REX.Common.Geometry.REXSectionType)4 || typeWidthSect == (REX.Common.Geometry.REXSectionType)3)
                {
                    if (footing.DependenceCount() != 0 && typeSectWall == (REX.Common.Geometry.REXSectionType)2)
                        return FootingKind.ConstantWall;
                    else if (footing.DependenceCount() != 0 && typeSectWall == (REX.Common.Geometry.REXSectionType)10)
                        return FootingKind.ConstantTrapezoidWall;
                    else return FootingKind.ConstantNoWall;
                }
                else if (typeWidthSect == (REX.Common.Geometry.REXSectionType)2)
                {
                    if (footing.DependenceCount() != 0 && typeSectWall == (REX.Common.Geometry.REXSectionType)2)
                        return FootingKind.VariableWall;
                    else if (footing.DependenceCount() != 0 && typeSectWall == (REX.Common.Geometry.REXSectionType)10)
                        return FootingKind.VariableTrapezoidWall;
                    else return FootingKind.VariableNoWall;
                }
                else if (typeWidthSect == (REX.Common.Geometry.REXSectionType)6)
                {
                    if (footing.DependenceCount() != 0 && typeSectWall == (REX.Common.Geometry.REXSectionType)2)
                        return FootingKind.ArcWall;
                    else if (footing.DependenceCount() != 0 && typeSectWall == (REX.Common.Geometry.REXSectionType)10)
                        return FootingKind.ArcTrapezoidWall;
                    else return FootingKind.ArcNoWall;
                }
                else
                    return FootingKind.NotReinforced;
            }
        }

        //Extension functions

        //Creation 
        public virtual void OnCreate()
        {

            // Starts true, so HandleNewExtension runs at most once. Once it returns false, later
            // footings with the same status skip both the call and the return.
            bool no_data = true;

            ExtensionHost ThisExtensionCas = (ExtensionHost)ThisExtension;
            if (ReadSelection())
            {
                ParameterState[] headparstate = new ParameterState[footingData.FootingCount()];

                for (int i = 0; i < footingData.FootingCount(); i++)
                {
                    Autodesk.Revit.Element head = footingData.GetFooting(i);
                    headparstate[i] = ThisExtensionCas.Revit.Parameters.State(head);
                    System.Collections.Generic.List<Autodesk.Revit.Element> el = new System.Collections.Generic.List<Autodesk.Revit.Element>();
                    var list = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(head, ref el);

                    // Only footings whose stored extension ids include this extension's name have
                    // data loaded.
                    if (list.Contains(this.ThisApplication.Context2.Extension.Name))
                    {
                        if (!ThisExtensionCas.Revit.Parameters.LoadFromHost(head))
                        {
                            if (ThisExtensionCas.GetData().Status == REXExtensionData.OperationStatus.OperationStatusNewExtension)
                            {
                                if (no_data)
                                {
                                    no_data = ThisExtensionCas.HandleNewExtension();
                                }
                                if (no_data)
                                    return;
                            }
                            else if (ThisExtensionCas.GetData().Status == REXExtensionData.OperationStatus.OperationStatusErrorData)
                            {
                                ThisExtensionCas.ShowMessage(Resources.Strings.Texts.ErrorCompareParmeter(), REXErrorLevel.ERROR_WARNING);
                                return;
                            }
                            else if (ThisExtensionCas.GetData().Status == REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry)
                            {
                                ThisExtensionCas.ShowMessage(Resources.Strings.Texts.ErrorCheckGeom(), REXErrorLevel.WARNING_QUESTION);
                                return;
                            }
                            else if (ThisExtensionCas.GetData().Status == REXExtensionData.OperationStatus.OperationStatusDiffrentParams)
                            {
                                ThisExtensionCas.ShowMessage(Resources.Strings.Texts.ErrorCheckReinf(), REXErrorLevel.WARNING_QUESTION);
                                return;
                            }
                        }
                    }
                }
                ApplyParameterStates(headparstate);
            }
        }


        // Show dialog
        public virtual void OnSetDialogs()
        {

            ExtensionHost ThisExtensionCas = (ExtensionHost)ThisExtension;
            PrepareDialogData(ThisExtensionCas.GetData());
        }

        // Refreshing
        public virtual bool OnDataLoaded(bool data_loaded)
        {

            // Get access to specific Extension instance
            ExtensionHost ThisExtensionCas = (ExtensionHost)ThisExtension;
            if (data_loaded && UpdateGeometry(ThisExtensionCas.GetData()))
            {
                ThisExtensionCas.GetData().GeometryPart.Recalculate();
                ThisExtensionCas.GetData().BottomRebarPart.Recalculate();
                ThisExtensionCas.GetData().TransverseRebarPart.Recalculate();
                ThisExtensionCas.GetData().LongitudinalRebarPart.Recalculate();
                return true;
            }
            else
            {
                ThisExtensionCas.ShowMessage(Resources.Strings.Texts.ErrorLoadFilesData(), REXErrorLevel.ERROR_WARNING);
                return false;
            }
        }

        // Root function of extension
        public virtual void OnRun()
        {
            // Get access to specific Extension instance
            ExtensionHost ThisExtensionCas = (ExtensionHost)ThisExtension;
            using (Autodesk.Revit.SuspendUpdating sus = new Autodesk.Revit.SuspendUpdating(document))
            {

            if (ThisExtensionCas.ExtensionContext.Control.RunContext != "RCad")
            {
                DeleteMarkedRebars(ThisExtensionCas);
            }

            RCAD_DB_Bar[] barsBase = null;

            SectionCatalog pParamXFundamentLent;
            pParamXFundamentLent = new SectionCatalog();

            Interpolator mSug;
            mSug = new Interpolator();

            Geometry2 mMet1;
            mMet1 = new Geometry2();

            BarParam mPar1;
            mPar1 = new BarParam();

            // Covers are applied before the parameters are read, and the footing and its dependent
            // element receive the cover values first.
            ApplyCovers(ThisExtensionCas);
            SetGeometryParameters(ref mMet1, ref mPar1, ref mSug, ThisExtensionCas);
            SetBottomParameters(ref mPar1, ref pParamXFundamentLent, ref barsBase, ThisExtensionCas);
            SetTransverseParameters(ref mPar1, ref pParamXFundamentLent, ref barsBase, ThisExtensionCas);
            SetLongitudinalParameters(ref mPar1, ref pParamXFundamentLent, ref barsBase, ThisExtensionCas);

            // The column argument is null, so the analysis runs on the footing section and bar
            // parameters alone.
            Analysis.ColumnAnalyzer pMetF1 = new Analysis.ColumnAnalyzer(mMet1, null, mPar1, pParamXFundamentLent);
            AnalysisResult pDataF1 = pMetF1.Analyze();
            if (ExportToRcad(mMet1, mPar1, null, pDataF1, pParamXFundamentLent, barsBase, ThisExtensionCas))
            {
                ThisExtensionCas.System.SystemBase.Tools.Prograss.Hide();
                return;
            }
            //Create reinforsment

            if (!ThisExtensionCas.GetData().UseAlternateLayout)
                CreateRebars(pDataF1, mPar1, pParamXFundamentLent, barsBase, ThisExtensionCas);

            // Save Settings to host (Create Parameters)
            SaveRebarsToHost(ThisExtensionCas);

            // Hide progres dialog
            if (showProgress == true)
            {
                // Hidden only when progress was enabled; the export path above hides it in every
                // case.
                ThisExtensionCas.System.SystemBase.Tools.Prograss.Hide();
            }
            }
        }

        // Clear extension
        public virtual bool OnClear()
        {
            // Get access to specific Extension instance
            ExtensionHost ThisExtensionCas = (ExtensionHost)ThisExtension;

            // Remove rebar
            System.Collections.Generic.List<Autodesk.Revit.Element> listElem = CollectFootings();
            ParameterState[] listElemStates = new ParameterState[listElem.Count];
            for (int i = 0; i < listElem.Count; i++)
            {
                Autodesk.Revit.Element elem = listElem[i];
                listElemStates[i] = ThisExtensionCas.Revit.Parameters.State(elem);
                System.Collections.Generic.List<Autodesk.Revit.Element> el = new System.Collections.Generic.List<Autodesk.Revit.Element>();
                var list = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(elem, ref el);
                if (list.Contains(this.ThisApplication.Context2.Extension.Name))
                {
                    ThisExtensionCas.GetData().LoadCount = 0;
                    if (ThisExtensionCas.Revit.Parameters.LoadFromHost(elem))
                    {
                        AddRebarsHostedBy(ThisExtensionCas.GetData(), elem);
                    }
                    ThisExtensionCas.Revit.Parameters.RemoveFromHost(elem);
                }
            }
            // Read after the loop, so the value comes from the data loaded last.
            bool choice = ThisExtensionCas.GetData().UseAlternateLayout;

            int delcount = GetMarkedRebarCount();
            DeleteMarkedRebars(ThisExtensionCas);
            ThisExtensionCas.System.SystemBase.Tools.Prograss.Hide();

            // For example, 0 deleted rebars with the flag on returns true, while 0 deleted with
            // the flag off returns false.
            if (!(delcount == 0 && !choice))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Recalculates all four parts, then copies the current width-section contour into the
        /// stored geometry. The recalculation runs before the contour is updated, so it sees the
        /// previous contour.
        /// </summary>
        public virtual void SyncContourWidth()
        {
            // Get access to specific Extension instance
            ExtensionHost ThisExtensionCas = (ExtensionHost)ThisExtension;

            ThisExtensionCas.GetData().GeometryPart.Recalculate();
            ThisExtensionCas.GetData().BottomRebarPart.Recalculate();
            ThisExtensionCas.GetData().TransverseRebarPart.Recalculate();
            ThisExtensionCas.GetData().LongitudinalRebarPart.Recalculate();

            REX.Common.Revit.Geometry.REXElement footing = footingData.GetFootingElement();
            REX.Common.Revit.Geometry.ParamSection pSectWidth = footing.sectionWidth;

            ThisExtensionCas.GetData().FootingGeometry.ContourWidthSect = pSectWidth.dblContour;
        }
    }
}
