using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Controls;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using REX.Common;
using REX.API;
using REX.DReinfSlabOpening;
using SlabOpeningRebar;
using Resolvers;
using Triggers;
using Anchors;
using Priorities;


namespace SlabOpeningReinforcement
{
    /// <summary>
    /// A class that manages the Data for the FormSlabOpening
    /// </summary>
    internal class SlabOpeningElementHandler : SlabOpeningRebarTool, IElementResolver
    {
        private Int32 m_iCounter;
        Int32 m_iTotalCnt;

        /// <summary>
        /// The base tool receives the extension first; both counters start at zero and the progress
        /// bar is turned off until a run asks for it.
        /// </summary>
        public SlabOpeningElementHandler(REXExtension Extension)
            : base(Extension)
        {
            m_iTotalCnt = 0;
            m_iCounter = 0;
            showProgress = false; 
        }

        #region IElementResolver Members

		/// <summary>
		/// IElementResolver.Compare interface implementation
		/// Compares two data-blocks and determines, does they describe the same geometry
		/// </summary>
		/// <param name="a">First data-block to compare</param>
		/// <param name="b">Second data-block to compare</param>
		/// <returns>true if the two data-blocks have the same Geometry, false otherwise</returns>
        public bool Compare(REXElementData a, REXElementData b)
        {
            DataGeometry dga = a as DataGeometry;
            DataGeometry dgb = b as DataGeometry;

            // DataGeometry's != compares the shape and lengths, so two distinct blocks with equal
            // dimensions count as the same; two blocks that are not DataGeometry both cast to
            // null and count as equal.
            if (dga != dgb)
                return false;

            return true;
        }

		/// <summary>
		/// IElementResolver.GetElementData interface implementation
		/// Obtains the REXElementData structure, filled with the proper data from this Element
		/// </summary>
		/// <param name="a">Revit element from which the data is loaded</param>
        /// <returns>REXElementData structure filled with data, or null if unapproved element is passed</returns>
        public REXElementData GetElementData(Autodesk.Revit.Element a)
        {
			// IsOwner runs PrepareOpenings on a one-element list, which also refills the opening
			// lists used below.
			if (this.IsOwner(a) == true)
			{
                DataGeometry data = BuildDataGeometry(a as Opening);

                // Short description for Item
                string sShortDesc = "";
                double h = ThisExtension.Units.Display(data.SectH, "UC_SectionDim");
                double b = ThisExtension.Units.Display(data.SectB, "UC_SectionDim");
                double g = ThisExtension.Units.Display(data.SectG, "UC_SectionDim");
                double r = ThisExtension.Units.Display(data.SectR, "UC_SectionDim");

                string sSectionDimUnitsName = ThisExtension.Units.DisplayName(REXUnits.EnumUnits.Dimensions_SectionDim);
                // A dimension that converts to exactly zero is left out of the description, so an
                // opening with all four at zero gets an empty description.
                if (h != 0)
                    sShortDesc = sShortDesc + "h = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", h) + " "
                        + sSectionDimUnitsName + "\n";
                if (b != 0)
                    sShortDesc = sShortDesc + "b = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", b) + " "
                        + sSectionDimUnitsName + "\n";
                if (g != 0)
                    sShortDesc = sShortDesc + "g = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", g) + " "
                        + sSectionDimUnitsName + "\n";
                if (r != 0)
                    sShortDesc = sShortDesc + "r = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", r) + " "
                        + sSectionDimUnitsName + "\n";

                data.SetShortDescription = sShortDesc;

				return data;
			}
			else
				return null;
		}

		/// <summary>
		/// IElementResolver.IsOwner interface implementation
        /// Checks whether the given element is an opening handled by this class
		/// </summary>
		/// <param name="a">Element to check</param>
		/// <returns>true if the element is handled, false otherwise</returns>
		public bool IsOwner(Autodesk.Revit.Element a)
		{
			if (a != null)
            {
                // PrepareOpenings takes a list, so the single element is wrapped; this call
                // overwrites any openings prepared earlier.
                List<object> list = new List<object>();
                list.Add(a);
                return PrepareOpenings(Trigger.Manual, list);
            }

            return false;
		}

        public bool IsOwner(System.Collections.Generic.List<object> a)
        {
            if ((a != null) && (a.Count > 0))
            {
                if (PrepareOpenings(Trigger.Manual, a))
                {
                    // The host ids are rebuilt on each call so that ids from an earlier selection
                    // do not carry over.
                    uniqueHostIds.Clear();
                    for (int i = 0; i < openings.Count; i++)
                    {
                        Element host = openings[i].Host;
                        // Openings without a host are skipped here but still count in openings.
                        if (host != null)
                        {
                            ElementId hostid = host.Id;

                            bool exists = false;
                            // A linear scan keeps the first occurrence of each host id in
                            // selection order; this costs quadratic time in the number of hosts,
                            // which stays small for a typical selection.
                            for (int j = 0; j < uniqueHostIds.Count; j++)
                                if (hostid.Value == uniqueHostIds[j].Value)
                                    exists = true;

                            if (exists == false)
                                uniqueHostIds.Add(hostid);
                        }
                    }

                    return true;
               }
           }

            return false;
        }

        /// <summary>
        /// Returns an empty list when items were created, and otherwise the result kinds from the
        /// helper, or a list holding only "Error".
        /// </summary>
        public List<string> Execute(Element element, string sTemplatePath)
        {
            ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;

            if (IsOwner(element) == true)
            {
                if (rebarHelper.IsEnabled())
                {
                    List<Element> hprelated = new List<Element>();
                    List<string> sExtensionNames = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref hprelated);

                    Opening opening = element as Opening;
                    Element host = opening.Host;
                    // Saved settings are loaded only when the element already carries this
                    // extension's id; otherwise the run relies on the template file alone.
                    if (sExtensionNames.Contains(ThisApplication.Context2.Extension.Name) == true)
                    {
                        // Preconditions for SlabOpening
                        extension.GetDataStore().TertiaryItemIndex = host.Id.Value;
                        if (extension.Revit.Parameters.LoadFromHost(host) == true)
                            if (extension.GetDataStore().Status == REXExtensionData.OperationStatus.OperationStatusOK)
                                CollectRebarsFromIds(host, extension);
                    }

                    // Called to call the Forms
                    this.OnSetDialogs();

                    // An empty template path always passes. Otherwise the file must load and the
                    // status must be neither new nor erroneous. The || binds last, so the path
                    // check stands on its own.
                    if ((extension.System.LoadFromFile(sTemplatePath) == true)
                        && ((extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension) &&
                            (extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusErrorData))
                        || (sTemplatePath == ""))
                    {
                        // Reset Counters
                        m_iCounter = 0;

                        // Needed to start processing of the model
                        Finished += new SlabOpeningRebarTool.FinishedHandler(ProgressHandler);
                        // hostTypeIndices and openingSlots are indexed in parallel with openings
                        // and must be at least as long.
                        for (int i = 0; i < openings.Count; i++)
                            extension.GetDataStore().StoreCurrentEntry(hostTypeIndices[i], openingSlots[i], Anchor.End);
                        this.OnRun();
                        Finished -= new SlabOpeningRebarTool.FinishedHandler(ProgressHandler);
                        // This tops up the bar even after a successful run, in case fewer Finished
                        // events fired than there are openings.
                        this.UpdateProgress();
                        return new List<string>();
                    }
                }
            }

            // The caller reaches this point when ownership, the rebar helper or the template check
            // failed.
            List<string> Results = OpeningResults(extension);
            this.UpdateProgress();

            // This code defines the estimation output names for a given element

            return Results;
        }

        public List<string> Execute(List<object> a, string sTemplatePath, bool bDirectCreate)
        {
            ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;
            // The shared data store is cleared first so that openings from a previous selection
            // are not mixed into this run.
            extension.GetDataStore().Groups.Clear();
            extension.GetDataStore().Indices.Clear();
            List<Int32> op = new List<Int32>();
            if (IsOwner(a) && rebarHelper.IsEnabled())
            {
                for (int i = 0; i < a.Count; i++)
                {
                    Opening opening = a[i] as Opening;
                    // Every item must be an Opening; one without a host is skipped, as IsOwner
                    // skips it.
                    Element host = opening.Host;
                    // Each host is loaded once, however many of its openings are selected.
                    if (host != null && op.Contains(host.Id.Value) == false)
                    {
                        op.Add(host.Id.Value);

                        List<Element> hprelated = new List<Element>();
                        List<string> sExtensionNames = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(host, ref hprelated);

                        if (sExtensionNames.Contains(ThisApplication.Context2.Extension.Name) == true)
                        {
                            // Preconditions for SlabOpening
                            extension.GetDataStore().TertiaryItemIndex = host.Id.Value;
                            if (extension.Revit.Parameters.LoadFromHost(host) == true)
                                if (extension.GetDataStore().Status == REXExtensionData.OperationStatus.OperationStatusOK)
                                    this.CollectRebarsFromIds(host, extension);
                        }
                    }
                }

                // Called to call the Forms
                this.OnSetDialogs();

                if ((extension.System.LoadFromFile(sTemplatePath) == true)
                && ((extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusNewExtension) &&
                    (extension.GetDataStore().Status != REXExtensionData.OperationStatus.OperationStatusErrorData)) || (sTemplatePath == ""))
                {
                    // Reset Counters
                    m_iCounter = 0;

                    // Needed to start processing of the model
                    this.Finished += new SlabOpeningRebarTool.FinishedHandler(ProgressHandler);
                    for (int i = 0; i < openings.Count; i++)
                        extension.GetDataStore().StoreCurrentEntry(hostTypeIndices[i], openingSlots[i], Anchor.End);
                    this.OnRun();
                    this.Finished -= new SlabOpeningRebarTool.FinishedHandler(ProgressHandler);
                }

                this.UpdateProgress();
                // The selection is cleared on both exits so that the next call starts empty.
                extension.GetDataStore().Indices.Clear();
                return new List<string>();
            }
            List<string> Results = OpeningResults(extension);
            this.UpdateProgress();
            extension.GetDataStore().Indices.Clear();

            // This code defines the estimation output names for a given element

            return Results;
        }

        public bool IsValidTemplate(REXElementData data, string strTemplatePath)
        {
            ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;

            if (extension.System.LoadFromFile(strTemplatePath) == true)
                if (extension.GetDataStore().Status == REXExtensionData.OperationStatus.OperationStatusOK)
                    return (extension.GetDataStore().Geometry == (data as DataGeometry));
            return false;
        }

        #endregion

        /// <summary>
        /// Clears all the registered Data-Block handlers from event
        /// </summary>
		/// <returns>true if the data was successfully cleared</returns>
		public override bool OnClear()
        {
            return base.OnClear();
        }

        /// <summary>
        /// IElementOwner.OnDataLoaded implementation.
        /// </summary>
        /// <param name="success">If true, the data was loaded successfully, otherwise not.</param>
        public override bool OnDataLoaded(bool success)
        {
            // This always reports failure, whatever the value of success.
            return false;
        }

        public override void OnCreate(Trigger c)
        {
            ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;
        }

        public override void OnRun()
        {
            ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;
            base.OnRun();
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
        }

        public override void ApplyChanges()
        {
            base.ApplyChanges();
        }

        private void ProgressHandler()
        {
            // This counts finished items for UpdateProgress, which tops up to openings.Count and
            // then resets the count.
            ++m_iTotalCnt;
            ReinforcementExtension.SlabOpeningExtension ext = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;
            ext.System.SystemBase.Tools.Prograss.Step();
        }

        /// <summary>
        /// This function should update the progress bar counter
        /// to the last value when processing should be finished
        /// </summary>
        private void UpdateProgress()
        {
            // Special case, if the REX template is invalid
            // or something failed in the preparation process
            // cycle counter didn't increase up to its maximum
            // and finalization routine won't be activated. But the progress
            // bar should be updated to 100% anyway and this function does that
            if (m_iTotalCnt != openings.Count)
            {
                // For example, with 5 openings and 2 finished steps, the bar advances by 3.
                int iLeft = openings.Count - m_iTotalCnt;
                ReinforcementExtension.SlabOpeningExtension ext = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;
                ext.System.SystemBase.Tools.Prograss.Position += iLeft;
            }
            // The reset lets the next Execute start counting from zero.
            m_iTotalCnt = 0;
        }
        private bool SelectQualifyItemExceptO(List<object> Collection)
        {
            return false;
        }
        private void SelectOnlyQualifiedFromDraweds(List<object> op)
        {

        }
        private List<string> OpeningResults(ReinforcementExtension.SlabOpeningExtension ThisExtension)
        {
            List<IssueRecord> a = rebarHelper.LoadResults();
            List<string> res = new List<string>();
            for (int i = 0; i < a.Count; i++)
            {
                // Both Higher and Highest map to the same cut-faces text, so one entry is added
                // per matching record, with duplicates kept.
                if (a[i].rdiType == Priority.Higher ||
                    a[i].rdiType == Priority.Highest)
                {
                    res.Add(REX.DReinfSlabOpening.Resources.Strings.Texts.cutFacesGeometry());
                }
                else if (a[i].rdiType == Priority.High)
                {
                    res.Add(REX.DReinfSlabOpening.Resources.Strings.Texts.overallGemetry());
                }
            }

            // The caller never gets an empty list from this method.
            if (res.Count == 0)
                res.Add("Error");


            return res;
        }
    }
}
