/*
 * Gathers concrete or precast concrete structural column instances from a Revit selection and
 * passes them to a rebar processor for processing. The selection is read from the active document
 * when the object is built, or replaced by elements found by id through CollectElements.
 * CollectStructuralIds draws columns from selected instances, from members of selected groups and
 * from the hosts of selected rebar, and skips repeats. It then hands each column to the processor,
 * records its id and family name, runs the processor and shows its errors. Reset clears the
 * processor and both rebar lists between runs.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Structural;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Elements;
using Autodesk.Revit;
using Autodesk.Revit.Parameters;
using REX.Common;
using RobotReinforcementExtension;
using aLhRkBPcBg8KjvEHj8y;
using KFm8UgPwAWveVvNC2Au;
using ie83W2PeR2Qd344yr5l;

namespace RebarTools
{
    internal class RebarSelector : REXExtensionObject
    {
        //-----------------------------------------------------
        #region Private properties
        private const double RELATIVE_EDGE_OFFSET = 0.00001;
        private const double ZERO_THRESHOLD = 0.0001;

        /// <summary>
        /// Element iterator, selection and document are taken from the active document once, at
        /// construction, and are reused by later calls.
        /// </summary>
        private ElementIterator _AllElements;
        private ElementSet _SelectedElements;
        private Document _Doc;
        
        /// <summary>
        /// Receives every column that qualifies; CollectStructuralIds clears it at the start of
        /// each run so columns from earlier calls do not pile up.
        /// </summary>
        private RebarProcessor _BeamSupport;
        private List<Rebar> _BS_Longitudinal;
        private List<Rebar> _BS_Hooks;

        private Autodesk.Revit.ExternalCommandData cmd = null;

        #endregion
        //-----------------------------------------------------
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="Extension">Active Extension object</param>
        public RebarSelector(REXExtension Extension) : base(Extension)
        {
            // Command data comes first because every later document lookup goes through it.
            cmd = Extension.Revit.CommandData();

            this._AllElements = cmd.Application.ActiveDocument.Elements;
            this._SelectedElements = cmd.Application.ActiveDocument.Selection.Elements;
            this._Doc = cmd.Application.ActiveDocument;

            this._BS_Longitudinal = new List<Rebar>();
            this._BS_Hooks = new List<Rebar>();

            this._BeamSupport = new RebarProcessor(Extension, ProcessOptions.REX);
        }
        /// <summary>
        /// With an empty id list the user's current selection is kept; otherwise it is replaced by
        /// the matching elements, which can be an empty set if no id matches.
        /// </summary>
        public RebarSelector(REXExtension Extension, List<int> ElementIDs)
            : base(Extension)
        {
            cmd = Extension.Revit.CommandData();
            this._AllElements = cmd.Application.ActiveDocument.Elements;
            this._SelectedElements = cmd.Application.ActiveDocument.Selection.Elements;
            
            if (ElementIDs.Count > 0)
            {
                _SelectedElements = CollectElements(ElementIDs);
                
            }
            this._Doc = cmd.Application.ActiveDocument;

            this._BS_Longitudinal = new List<Rebar>();
            this._BS_Hooks = new List<Rebar>();

            this._BeamSupport = new RebarProcessor(Extension, ProcessOptions.REX);
        }
        #endregion

        //-----------------------------------------------------
        public void Reset()
        {
            this._BeamSupport.Clear();
            this._BS_Longitudinal.Clear();
            this._BS_Hooks.Clear();
        }

        /// <summary>
        /// Replaces the whole selection rather than adding to it; an empty list leaves an empty
        /// set, so HasSelection then returns false.
        /// </summary>
        public void SetSelection(List<int> AddElementIDs)
        {
            this._SelectedElements = CollectElements(AddElementIDs);
        }

        public bool HasSelection()
        {
            if (_SelectedElements.Size == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when at least one column qualifies, processing succeeds and the
        /// document has both bar and hook types. ARRAY_IDS is appended to and never cleared here.
        /// </summary>
        public bool CollectStructuralIds(out bool BARTYPES_EXISTS, ref List<int> ARRAY_IDS)
        {
            List<Autodesk.Revit.Elements.FamilyInstance> BEAM_LIST
             = new List<FamilyInstance>();

            // Set before the early return because an out parameter must be assigned on every path.
            BARTYPES_EXISTS = _Doc.RebarBarTypes.Size > 0 && _Doc.RebarHookTypes.Size > 0;

            if (_SelectedElements.Size == 0)
            {
                return false;
            }
            _BeamSupport.Clear();
            
            // Each cast is tested separately, so an element adds columns only through the branch
            // matching its runtime type.
            foreach (Element element in _SelectedElements)
            {
                Autodesk.Revit.Elements.FamilyInstance f = element as Autodesk.Revit.Elements.FamilyInstance;
                if (f != null)
                {
                    Autodesk.Revit.Structural.Enums.StructuralType st = f.StructuralType;
                    if (f != null && st.Equals(StructuralType.Column))
                    {
                        AddUnique(BEAM_LIST,f);
                    }
                }

                Autodesk.Revit.Elements.Group fe = element as Autodesk.Revit.Elements.Group;
                if (fe != null)
                {
                    foreach (Autodesk.Revit.Element el in fe.Members)
                    {
                        f = el as Autodesk.Revit.Elements.FamilyInstance;
                        if (f != null)
                        {
                            Autodesk.Revit.Structural.Enums.StructuralType st = f.StructuralType;
                            if (st.Equals(StructuralType.Column))
                            {
                                AddUnique(BEAM_LIST, f);
                            }
                        }
                    }
                }

                Autodesk.Revit.Elements.Rebar r = element as Autodesk.Revit.Elements.Rebar;
                if (r != null)
                {
                    // The rebar's host is looked up in the document; a host that is not a family
                    // instance, or not a column, adds nothing.
                    Autodesk.Revit.ElementId id = r.Host.Id;
                    f = _Doc.get_Element(ref id) as Autodesk.Revit.Elements.FamilyInstance;

                    if (f != null)
                    {
                        Autodesk.Revit.Structural.Enums.StructuralType st = f.StructuralType;
                        if (st.Equals(StructuralType.Column))
                        {
                            AddUnique(BEAM_LIST, f);
                        }
                    }
                }
            }
            
            // Example: selecting a concrete column together with a rebar it hosts yields one list
            // entry, because AddUnique compares Id.Value.
            if (BEAM_LIST.Count != 0)
            {
                for (int i = 0; i <= BEAM_LIST.Count - 1; i++)
                {
                    if (HasReinforcingMaterial(BEAM_LIST[i]))
                    {
                        _BeamSupport.AddElement(BEAM_LIST[i]);
                        int id = BEAM_LIST[i].Id.Value;
                        ARRAY_IDS.Add(id);

                        // The symbol's family name goes into the extension's data store; the cast
                        // throws InvalidCastException if the extension is not a
                        // RobotDesignExtension.
                        Parameter p = BEAM_LIST[i].Symbol.get_Parameter(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM);
                        if (p != null)
                        {
                            ((RobotDesignExtension)ThisExtension).GetDataStore().RobotData.RobotSettings.ElementNames.Add(p.AsString());
                        }
                    }
                }
                if (_BeamSupport.GetElementCount() != 0)
                {
                    BARTYPES_EXISTS = _Doc.RebarBarTypes.Size > 0 && _Doc.RebarHookTypes.Size > 0;
                    // Process is the left operand of &&, so it runs even when bar or hook types
                    // are missing; only the returned result is then forced to false.
                    bool GetResults = _BeamSupport.Process(true, PlacementMode.LONG) && BARTYPES_EXISTS;
                    ((RobotDesignExtension)ThisExtension).ShowErrors(_BeamSupport.GetErrors());
                    ((RobotDesignExtension)ThisExtension).ShowErrors(_BeamSupport.GetErrors());
                    return GetResults;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Linear scan by Id.Value keeps the list free of repeats; a new instance is added only if
        /// its material is Concrete or PrecastConcrete, so steel or wood columns never enter.
        /// </summary>
        private void AddUnique(List<Autodesk.Revit.Elements.FamilyInstance> NEW_BEAM_lIST, Autodesk.Revit.Elements.FamilyInstance Beam)
        {
            foreach (Autodesk.Revit.Elements.FamilyInstance f in NEW_BEAM_lIST)
            {
                if (f.Id.Value == Beam.Id.Value)
                {
                    return;
                }
            }
            if (Beam.Material.Equals(Autodesk.Revit.Structural.Enums.Material.Concrete) || Beam.Material.Equals(Autodesk.Revit.Structural.Enums.Material.PrecastConcrete))
            {
                NEW_BEAM_lIST.Add(Beam);
            }
        }
        /// <summary>
        /// True only for the Concrete and PrecastConcrete material values; every other material
        /// returns false.
        /// </summary>
        protected bool HasReinforcingMaterial(Autodesk.Revit.Elements.FamilyInstance Beam)
        {
            if (Beam.Material.Equals(Autodesk.Revit.Structural.Enums.Material.Concrete) ||
                Beam.Material.Equals(Autodesk.Revit.Structural.Enums.Material.PrecastConcrete))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Elements are matched by id against the whole active document, scanning every element.
        /// Every entry of the list is compared.
        /// </summary>
        private ElementSet CollectElements(List<int> AddElementIDs)
        {
            ElementSet set = null;

            // Any exception during the scan returns an empty set, as the footing selector's does.
            try
            {
                set = new ElementSet();

                // Each document element is checked with List.Contains, so the cost grows with
                // document size times the number of ids.
                ElementIterator ie = cmd.Application.ActiveDocument.Elements;
                ie.Reset();
                while (ie.MoveNext())
                {
                    Element e = ie.Current as Element;

                    if (e != null)
                    {
                        // Each element is visited once, so an id repeated in the list still
                        // inserts its element once; ids with no match are ignored.
                        if (AddElementIDs.Contains(e.Id.Value))
                        {
                            set.Insert(e);
                        }
                    }
                }

            }
            catch (Exception)
            {

                // Any elements gathered before the exception are dropped along with the partial
                // set.
                return new ElementSet();
            }

            return set;
        }
    }
}
