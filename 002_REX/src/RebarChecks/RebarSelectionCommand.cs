/*
 * Gathers structural footings from the current Revit selection, or from a set of element ids, and
 * hands the concrete ones to a rebar processor. Each selected object is inspected three ways: as a
 * family instance, as a group whose members are scanned, and as a rebar whose host is looked up.
 * Every footing found goes through AddFoundation, which drops duplicates and unaccepted materials.
 * CollectRebarIds then passes the footings to the processor, records their ids and family names,
 * runs processing and shows its errors. Every later call reads the selection set chosen by a
 * constructor or SetSelectionIds, and ResetState empties the processor and buffers between runs.
 */
namespace RebarChecks
{
	using System;
	using System.Collections.Generic;
	//
	using Autodesk.Revit;
	using Autodesk.Revit.Elements;
	using Autodesk.Revit.Structural;
	using Autodesk.Revit.Parameters;
	using Autodesk.Revit.Geometry;
	//
	internal class RebarSelectionCommand : REX.Common.REXExtensionObject
	{
		private const double accuracytol = 0.00001;
        private const double accuracytol2 = 0.0001;
		// Internal variables
		private System.Collections.Generic.List<Autodesk.Revit.Elements.Rebar> rebarBuffer;
		private System.Collections.Generic.List<Autodesk.Revit.Elements.Rebar> rebarBuffer2;
		private Autodesk.Revit.ElementIterator elementIterator;
		private Autodesk.Revit.ElementSet selectedElements;
		private Autodesk.Revit.Document _Revit_Document;
        private aLhRkBPcBg8KjvEHj8y.RebarProcessor rebarProcessor;
		private Autodesk.Revit.ExternalCommandData commandData;

		/// <summary>
		/// Works on the elements currently selected in the active document.
		/// </summary>
		public RebarSelectionCommand(REX.Common.REXExtension Extension) : base(Extension)
		{
			// Dependent
			commandData = Extension.Revit.CommandData();
			elementIterator = commandData.Application.ActiveDocument.Elements;
            selectedElements = commandData.Application.ActiveDocument.Selection.Elements;
			_Revit_Document =  commandData.Application.ActiveDocument;
			rebarBuffer = new System.Collections.Generic.List<Autodesk.Revit.Elements.Rebar>();
			rebarBuffer2 = new System.Collections.Generic.List<Autodesk.Revit.Elements.Rebar>();
			rebarProcessor =  new aLhRkBPcBg8KjvEHj8y.RebarProcessor(Extension, KFm8UgPwAWveVvNC2Au.ProcessOptions.kpextfe7A);
		}

		/// <summary>
		/// When ElementIDs is non-empty, the selection is replaced by the elements with those ids.
		/// An empty list keeps the user's current selection, so passing no ids falls back to
		/// whatever is picked in Revit.
		/// </summary>
		public RebarSelectionCommand(REX.Common.REXExtension Extension, System.Collections.Generic.List<System.Int32> ElementIDs) : base(Extension)
		{
			// Dependent
			commandData = Extension.Revit.CommandData();
			elementIterator = commandData.Application.ActiveDocument.Elements;
			selectedElements = commandData.Application.ActiveDocument.Selection.Elements;
			if(ElementIDs.Count > 0)
			{
				selectedElements = GetElementsByIds(ElementIDs);
			}
			_Revit_Document =  commandData.Application.ActiveDocument;
			rebarBuffer = new System.Collections.Generic.List<Autodesk.Revit.Elements.Rebar>();
			rebarBuffer2 = new System.Collections.Generic.List<Autodesk.Revit.Elements.Rebar>();
			rebarProcessor =  new aLhRkBPcBg8KjvEHj8y.RebarProcessor(Extension, KFm8UgPwAWveVvNC2Au.ProcessOptions.kpextfe7A);
		}
		/// <summary>
		/// Empties the processor and both rebar buffers so a later CollectRebarIds starts from
		/// nothing; the selection set itself is kept.
		/// </summary>
		public void ResetState()
		{
			rebarProcessor.Clear();
			rebarBuffer.Clear();
			rebarBuffer2.Clear();
		}
        /// <summary>
        /// Unlike the second constructor, this does not skip an empty list: GetElementsByIds
        /// matches nothing, so the selection becomes empty and HasSelection then returns false.
        /// </summary>
        public void SetSelectionIds(System.Collections.Generic.List<System.Int32> ElementIDs)
		{
			// Sets an empty selection if the lookup throws.
			selectedElements = GetElementsByIds(ElementIDs);
		}
		public bool HasSelection()
		{
			if (selectedElements.Size == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Returns true only when the processor accepted at least one footing, its Process call
		/// succeeded, and the document has both bar types and hook types. Ids of processed footings
		/// are appended to elementids without clearing it first, so ids from earlier calls stay in
		/// the list.
		/// </summary>
		public bool CollectRebarIds(out bool hasRebarTypes, ref System.Collections.Generic.List<System.Int32> elementids)
		{
			System.Collections.Generic.List<Autodesk.Revit.Elements.FamilyInstance> footingList = new System.Collections.Generic.List<Autodesk.Revit.Elements.FamilyInstance>();
			// Assigned before the first return because an out parameter must be set on every path,
			// including the empty-selection exit.
			hasRebarTypes =  _Revit_Document.RebarBarTypes.Size > 0 && _Revit_Document.RebarHookTypes.Size > 0;
			if (selectedElements.Size == 0)
			{
				return  false;
			}
			// Cleared here so that footings from a previous call are not processed again.
			rebarProcessor.Clear();
			foreach (object Myobject in selectedElements)
			{
				Autodesk.Revit.Elements.FamilyInstance TemplateFamilyInstance = Myobject as Autodesk.Revit.Elements.FamilyInstance;
				if (TemplateFamilyInstance != (Autodesk.Revit.Elements.FamilyInstance)null)
				{
					Autodesk.Revit.Structural.Enums.StructuralType structuralType =  TemplateFamilyInstance.StructuralType;
					if (TemplateFamilyInstance != (Autodesk.Revit.Elements.FamilyInstance)null  &&  structuralType.Equals((Autodesk.Revit.Structural.Enums.StructuralType)Autodesk.Revit.Structural.Enums.StructuralType.Footing))
					{
						AddFoundation(footingList, TemplateFamilyInstance);
					}
				}
				// A group is not a family instance, so its footings are reached only by walking
				// Members one level deep. A group nested inside it fails the FamilyInstance cast
				// and is passed over.
				Autodesk.Revit.Elements.Group TemplateGroup = Myobject as Autodesk.Revit.Elements.Group;
				if (TemplateGroup != (Autodesk.Revit.Elements.Group)null)
				{
					foreach (Autodesk.Revit.Element element in TemplateGroup.Members)
					{
						TemplateFamilyInstance = element as Autodesk.Revit.Elements.FamilyInstance;
						if (TemplateFamilyInstance != (Autodesk.Revit.Elements.FamilyInstance)null)
						{
							Autodesk.Revit.Structural.Enums.StructuralType structuralType =  TemplateFamilyInstance.StructuralType;
							if (structuralType.Equals((Autodesk.Revit.Structural.Enums.StructuralType)Autodesk.Revit.Structural.Enums.StructuralType.Footing))
							{
								AddFoundation(footingList, TemplateFamilyInstance);
							}
						}
					}
				}
				// A selected rebar brings in its host: the host id is resolved in the document,
				// and the host is added if it is a footing. For example, selecting footing F
				// together with a bar hosted by F yields F once, because AddFoundation skips the
				// second add by id.
				Autodesk.Revit.Elements.Rebar TemplateRebar = Myobject as Autodesk.Revit.Elements.Rebar;
				if (TemplateRebar != (Autodesk.Revit.Elements.Rebar)null)
				{
                    Autodesk.Revit.ElementId id = TemplateRebar.Host.Id;
                    TemplateFamilyInstance = _Revit_Document.get_Element(ref id) as Autodesk.Revit.Elements.FamilyInstance;
					if (TemplateFamilyInstance != (Autodesk.Revit.Elements.FamilyInstance)null)
					{
						Autodesk.Revit.Structural.Enums.StructuralType structuralType =  TemplateFamilyInstance.StructuralType;
						if (structuralType.Equals((Autodesk.Revit.Structural.Enums.StructuralType)Autodesk.Revit.Structural.Enums.StructuralType.Footing))
						{
							AddFoundation(footingList, TemplateFamilyInstance);
						}
					}
				}
			}

            {
                RobotReinforcementExtension.RobotDesignExtension thisExtension = (RobotReinforcementExtension.RobotDesignExtension)this.ThisExtension;
                // The extension context chain is checked link by link because RunContext is read
                // just below (the control is a value, never null).
                if (this._Revit_Document == null || footingList.Count == 0 ||
                    thisExtension.ExtensionContext == null || thisExtension.ExtensionContext.Control.RunContext == null)
                {
                    return false;   // Не осталось ни одного примитива (ошибка BDP1095439)
                }
                bool runfromrobot = (thisExtension.ExtensionContext.Control.RunContext.CompareTo("Robot") == 0);
                for (int footingIndex = 0; footingIndex <= footingList.Count - 1; footingIndex++)
                {
					if (IsReinforcingMaterial(footingList[footingIndex]))
                    {
                        // Each footing is added to the processor and its id is recorded. Its
                        // family name, read from the type's SYMBOL_FAMILY_NAME_PARAM, is appended
                        // to the Robot settings' ElementNames; a type without that parameter adds
                        // no name.
                        rebarProcessor.AddElement(footingList[footingIndex]);
                        int findex = footingList[footingIndex].Id.Value;
                        elementids.Add(findex);
                        Autodesk.Revit.Parameter elementtype;
                        elementtype = footingList[footingIndex].Symbol.get_Parameter((Autodesk.Revit.Parameters.BuiltInParameter)Autodesk.Revit.Parameters.BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM);
                        if (elementtype != null)
                        {
                            thisExtension.GetDataStore().RobotData.RobotSettings.ElementNames.Add(elementtype.AsString());
                        }
                    }
                }

                if (rebarProcessor.GetElementCount() != 0)
                {
                    hasRebarTypes = _Revit_Document.RebarBarTypes.Size > 0 && _Revit_Document.RebarHookTypes.Size > 0;
                    // Process runs first and its result is combined with hasRebarTypes afterwards.
                    // Processing therefore happens even when the document lacks bar or hook types,
                    // yet the call still returns false in that case.
                    bool result = rebarProcessor.Process(true, ie83W2PeR2Qd344yr5l.PlacementMode.WpGcOaDLW)
                        && hasRebarTypes;
                    // The processor's errors are shown before the result is returned, whether
                    // processing succeeded or not.
                    thisExtension.ShowErrors(rebarProcessor.GetErrors());
                    thisExtension.ShowErrors(rebarProcessor.GetErrors());
                    return result;
                }
                else
                {
                    // Исключили по некорректности геометрии
                    return false;
                }
            }
		}
		/// <summary>
		/// Adds a footing to foundationList unless one with the same Id.Value is already there, or
		/// its material is not Concrete, PrecastConcrete or Other. The duplicate check is a linear
		/// scan, so n footings cost about n²/2 id comparisons.
		/// </summary>
		private void AddFoundation(System.Collections.Generic.List<Autodesk.Revit.Elements.FamilyInstance> foundationList, Autodesk.Revit.Elements.FamilyInstance foundation)
		{
			//Had added
			foreach (Autodesk.Revit.Elements.FamilyInstance existingFoundation in foundationList)
			{
				if (existingFoundation.Id.Value == foundation.Id.Value)
				{
					return;
				}
			}
			Autodesk.Revit.Structural.Enums.Material Mymaterial =  foundation.Material;
			if (Mymaterial.Equals((Autodesk.Revit.Structural.Enums.Material)Autodesk.Revit.Structural.Enums.Material.Concrete) || Mymaterial.Equals((Autodesk.Revit.Structural.Enums.Material)Autodesk.Revit.Structural.Enums.Material.PrecastConcrete) || Mymaterial.Equals((Autodesk.Revit.Structural.Enums.Material)Autodesk.Revit.Structural.Enums.Material.Other))
			{
				foundationList.Add(foundation);
			}
		}
		/// <summary>
		/// Accepts the same three materials as AddFoundation (Concrete, PrecastConcrete and Other);
		/// any other material gives false.
		/// </summary>
		protected bool IsReinforcingMaterial(Autodesk.Revit.Elements.FamilyInstance TemplateFamilyInstance)
		{
			Autodesk.Revit.Structural.Enums.Material Mymaterial =  TemplateFamilyInstance.Material;
			if (Mymaterial.Equals((Autodesk.Revit.Structural.Enums.Material)Autodesk.Revit.Structural.Enums.Material.Concrete) || Mymaterial.Equals((Autodesk.Revit.Structural.Enums.Material)Autodesk.Revit.Structural.Enums.Material.PrecastConcrete) || Mymaterial.Equals((Autodesk.Revit.Structural.Enums.Material)Autodesk.Revit.Structural.Enums.Material.Other))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Walks every document element and matches ids against elementids. Returns an empty set
		/// if the walk throws.
		/// </summary>
		private Autodesk.Revit.ElementSet GetElementsByIds(System.Collections.Generic.List<System.Int32> elementids)
		{
			Autodesk.Revit.ElementSet selectedelement = null;
			try
			{
				selectedelement =  new Autodesk.Revit.ElementSet();
				// Each document element is tested with List.Contains, so the cost grows as
				// elements × ids; for 10,000 elements and 50 ids that is up to 500,000
				// comparisons. Ids with no matching element are dropped without notice.
				Autodesk.Revit.ElementIterator iterator =  commandData.Application.ActiveDocument.Elements;
				// Reset places the iterator before the first element so that MoveNext walks the
				// whole document from its start.
				iterator.Reset();
				while (iterator.MoveNext())
				{
					Autodesk.Revit.Element SelectedObject = iterator.Current as Autodesk.Revit.Element;
					// Items that are not an Element are skipped, because the as-cast gives null
					// for them.
					if (SelectedObject != null && elementids.Contains(SelectedObject.Id.Value))
					{
						selectedelement.Insert(SelectedObject);
					}
				}
			}
			catch (Exception )
			{
				return new Autodesk.Revit.ElementSet();
			}
			return selectedelement;
		}
	}
}
