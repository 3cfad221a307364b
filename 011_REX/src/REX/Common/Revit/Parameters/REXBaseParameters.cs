/*
 * Connects the REX parameter layer to a Revit document. Setup points Revit's shared-parameter
 * option at a REX definitions file and copies the definition GUIDs into the parameter list. It
 * then binds those definitions as instance parameters to a set of categories and puts back the
 * user's previous shared-parameter file. After setup, values are read and written through
 * parameters looked up by GUID, so selected elements, or the elements their Host property returns,
 * can be traced to extension ids. The project information element also holds a serialized map from
 * generated element ids to unique ids, which the Save, Free, Clear and Verify methods load, edit
 * and write back. Many members rely on the RevitApp field that Setup stores, and several switch
 * the parameter set through UseParameters as a side effect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Autodesk.REX.Common;
using REX.Common.Parameters;
using Logging;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// REX base parameters
    /// </summary>
    public partial class REXBaseParameters : REXParametersControl2<Autodesk.Revit.Application, Autodesk.Revit.Element>
    {
        /// <summary>
        /// Both file names are fixed here: the default is "REXParams.txt" and the versioned one is
        /// "REXParams.2010.txt". SharedFile chooses between them.
        /// </summary>
        public REXBaseParameters()
        {
            REXParametersFileDefault = ParametersFileName("");
            REXParametersFileVersion = ParametersFileName("2010");
            REXParametersFile = "";
        }

        /// <summary>
        /// Runs Setup in check mode with no category list, so nothing is bound. It returns true
        /// only when the project information element already carries the Parameters-type parameter.
        /// It also returns false when the definitions file cannot be opened or lacks its group,
        /// because that step comes before the check.
        /// </summary>
        public override bool Exists(Autodesk.Revit.Application RevitApp)
        {
            return Setup(RevitApp, "", null, true);
        }

        /// <summary>
        /// Builds the category list for binding from the fixed ids below plus any ids that
        /// QueryCategories subscribers append to the empty list they are handed. It then calls
        /// Setup with Check false, so parameters are actually bound.
        /// </summary>
        public override bool Setup(Autodesk.Revit.Application RevitApp, string ExtensionName)
        {
            int[] Categories = new int[] {
                -2003101, -2000100, -2001331, -2000011, -2000032, -2001300, -2001330, -2001320,
                -2001336, -2001354, -2006100, -2009030, -2000220, -2000051, -2000898, -2000300,
                -2001000, -2000038, -2008081, -2000170, -2008083, -2002000, -2000023, -2008016,
                -2008010, -2001040, -2001060, -2008085, -2000032, -2000080, -2000151, -2008087,
                -2001120, -2005022, -2001140, -2008077, -2001180, -2008055, -2008049, -2001160,
                -2001200, -2009000, -2000035, -2000160, -2008079, -2001350, -2008099, -2000120,
                -2001330, -2001300, -2001320, -2001354, -2008075, -2009600, -2000011, -2000014,
                -2008039, -2005012, -2005025, -2008084, -2005028, -2000460, -2008017, -2008061,
                -2008003, -2008014, -2008038, -2005003, -2005004, -2008086, -2008004, -2008048,
                -2005026, -2005006, -2005013, -2005024, -2005255, -2005254, -2005253, -2008088,
                -2005008, -2005251, -2003405, -2005027, -2005009, -2008078, -2005017, -2009011,
                -2008056, -2008060, -2008047, -2005021, -2005010, -2005250, -2009020, -2006080,
                -2000266, -2000480, -2008080, -2001269, -2005016, -2005014, -2008100, -2005023,
                -2009040, -2005018, -2005019, -2005015, -2001355, -2008076, -2005030, -2005011,
                -2000450, -2008057
            };

            // The binding uses the fixed category ids above plus any added by subscribers. A
            // repeated id still matches its category only once per category in BuildCategories.
            List<int> ListCategory = new List<int>(Categories);
            // Without subscribers only the fixed list is used.
            if (QueryCategories != null)
            {
                List<int> CategoryList = new List<int>();
                QueryCategories(CategoryList);
                ListCategory.AddRange(CategoryList);
            }

            return Setup(RevitApp, ExtensionName, ListCategory);
        }

        /// <summary>
        /// Setup must have stored an application that has an open document; if either is missing
        /// the result is false.
        /// </summary>
        public override bool Valid()
        {
            if (RevitApp == null)
                return false;

            if (RevitApp.ActiveDocument == null)
                return false;

            return true;
        }

        /// <summary>
        /// Checks only that the element carries the Extensions parameter, whatever type is passed
        /// in.
        /// </summary>
        public override bool ValidParameter(Autodesk.Revit.Element Element, REXParameter.ParameterType ParameterType)
        {
            if (GetElementParameter(Element, REXParameter.ParameterType.Extensions) == null)
                return false;

            return true;
        }

        /// <summary>
        /// Project-level data, such as the generated-element map and the setup tag, is kept on the
        /// project information element.
        /// </summary>
        public override Autodesk.Revit.Element GetProjectElement()
        {
            return RevitApp.ActiveDocument.ProjectInformation;
        }

        /// <summary>
        /// Wraps the integer in a new ElementId so the document lookup can take it by reference.
        /// Callers should expect null, as the other get_Element lookups in this class do.
        /// </summary>
        public override Autodesk.Revit.Element GetElement(int Id)
        {
            Autodesk.Revit.ElementId ElementId = new Autodesk.Revit.ElementId();
            ElementId.Value = Id;
            return RevitApp.ActiveDocument.get_Element(ref ElementId);
        }

        /// <summary>
        /// This integer value is the same key the generated-element map uses.
        /// </summary>
        public override int GetElementId(Autodesk.Revit.Element Element)
        {
            return Element.Id.Value;
        }

        /// <summary>
        /// The default treats elements that share a host as one.
        /// </summary>
        public override bool Multiselection()
        {
            return Multiselection(true);
        }

        /// <summary>
        /// With HostsOnly, each selected element is replaced by whatever its Host property returns.
        /// The property is read through reflection because element types differ in having it;
        /// elements without it, or with a null host, stand for themselves. The method returns true
        /// as soon as a second distinct id appears. Example: two items hosted by element 100 give
        /// false, and a third hosted by 200 makes it true. Without HostsOnly it only counts more
        /// than one selected element.
        /// </summary>
        public override bool Multiselection(bool HostsOnly)
        {
            if (HostsOnly)
            {
                Autodesk.Revit.Element First = null;
                foreach (Autodesk.Revit.Element e in (Autodesk.Revit.ElementSet)RevitApp.ActiveDocument.Selection.Elements)
                {
                    Autodesk.Revit.Element Host = e;
                    try
                    {
                        // InvokeMember throws when the property does not exist, and the catch
                        // falls back to the element itself.
                        object h = e.GetType().InvokeMember("Host", BindingFlags.GetProperty, null, e, null);
                        if (h != null)
                            Host = (Autodesk.Revit.Element)h;
                    }
                    catch
                    {
                        Host = e;
                    }

                    // The first resolved element becomes the reference, and each later one is
                    // compared with it by id value only.
                    if (Host != null && First == null)
                    {
                        First = Host;
                    }
                    else if (Host != null && First != null && Host.Id.Value != First.Id.Value)
                    {
                        return true;
                    }
                }

                return false;
            }

            return ((Autodesk.Revit.ElementSet)RevitApp.ActiveDocument.Selection.Elements).Size > 1;
        }

        /// <summary>
        /// True only for an empty selection.
        /// </summary>
        public override bool NoSelection()
        {
            return ((Autodesk.Revit.ElementSet)RevitApp.ActiveDocument.Selection.Elements).Size == 0;
        }

        /// <summary>
        /// No preferred host is given, so only the current selection is searched.
        /// </summary>
        public override string GetExtensionIdFromSelection()
        {
            Autodesk.Revit.Element HostElement = null;
            return GetExtensionIdFromSelection(ref HostElement);
        }

        /// <summary>
        /// A non-null HostElementRet is tried first and may be overwritten with the host that
        /// supplied the id. Otherwise the selected elements are tried in iteration order and the
        /// first non-empty id wins. When nothing is found, the last lookup's result is returned,
        /// which is normally empty.
        /// </summary>
        public override string GetExtensionIdFromSelection(ref Autodesk.Revit.Element HostElementRet)
        {
            string Id = "";
            if (HostElementRet != null)
            {
                Id = GetExtensionIdFromElement(HostElementRet, ref HostElementRet);
                if (Id != "" && Id != null)
                    return Id;
            }

            foreach (Autodesk.Revit.Element e in (Autodesk.Revit.ElementSet)RevitApp.ActiveDocument.Selection.Elements)
            {
                Id = GetExtensionIdFromElement(e, ref HostElementRet);
                if (Id != "" && Id != null)
                    return Id;
            }

            return Id;
        }

        public override string GetExtensionIdFromElement(Autodesk.Revit.Element Element, ref Autodesk.Revit.Element HostElementRet)
        {
            return GetExtensionIdFromElement(Element, ref HostElementRet, true);
        }

        /// <summary>
        /// Resolves Element to its Host, unless RecognizeHost is false or the property is missing,
        /// then makes two passes: UseParameters(true), then UseParameters(false). In each pass, a
        /// host whose State is Ok, Copied or Other is read for its Extension value first. If that
        /// is empty, the first id from GetExtensionsIdFromElement is used together with its host.
        /// Hosts in any other state are skipped. The last UseParameters call made, here or inside
        /// the nested call, is not undone.
        /// </summary>
        public override string GetExtensionIdFromElement(Autodesk.Revit.Element Element, ref Autodesk.Revit.Element HostElementRet, bool RecognizeHost)
        {
            string Id = "";
            Autodesk.Revit.Element Host = null;
            if (RecognizeHost)
            {
                try
                {
                    object h = Element.GetType().InvokeMember("Host", BindingFlags.GetProperty, null, Element, null);
                    if (h != null)
                        Host = (Autodesk.Revit.Element)h;
                }
                catch
                {
                    Host = null;
                }
            }

            // With no usable host, the element itself is read.
            if (Host == null)
                Host = Element;

            if (Host == null)
                return Id;

            for (byte t = 0; t < 2; t++)
            {
                UseParameters(t == 0);
                REXParameter.ParameterState state = State(Host, true);
                if (state == REXParameter.ParameterState.Ok ||
                    state == REXParameter.ParameterState.Copied ||
                    state == REXParameter.ParameterState.Other)
                {
                    Id = GetValue(Host, REXParameter.ParameterType.Extension);
                    if (Id != "" && Id != null)
                    {
                        HostElementRet = Host;
                        return Id;
                    }

                    List<Autodesk.Revit.Element> Hosts = new List<Autodesk.Revit.Element>();
                    // The original element is passed, so host resolution is repeated inside that
                    // call with RecognizeHost true.
                    List<string> Ids = GetExtensionsIdFromElement(Element, ref Hosts);
                    if (Ids != null && Ids.Count > 0)
                    {
                        HostElementRet = Hosts[0];
                        return Ids[0];
                    }
                }
            }

            return Id;
        }

        /// <summary>
        /// No preferred host is passed in.
        /// </summary>
        public override string[] GetExtensionsIdFromSelection()
        {
            Autodesk.Revit.Element HostElement = null;
            return GetExtensionsIdFromSelection(ref HostElement);
        }

        /// <summary>
        /// Collects ids over every selected element and keeps the first host seen for each id. The
        /// list is appended to, not cleared, so the caller should pass an empty list to keep
        /// HostElementsRet index-aligned with the returned ids.
        /// </summary>
        public override List<string> GetExtensionsListIdFromSelection(ref List<Autodesk.Revit.Element> HostElementsRet)
        {
            List<string> Ids = new List<string>();
            foreach (Autodesk.Revit.Element e in (Autodesk.Revit.ElementSet)RevitApp.ActiveDocument.Selection.Elements)
            {
                List<Autodesk.Revit.Element> Hosts = new List<Autodesk.Revit.Element>();
                // A fresh host list per element keeps Hosts[i] aligned with ElementIds[i].
                List<string> ElementIds = GetExtensionsIdFromElement(e, ref Hosts);
                if (ElementIds != null && ElementIds.Count > 0)
                {
                    for (int i = 0; i < ElementIds.Count; i++)
                    {
                        if (!Ids.Contains(ElementIds[i]))
                        {
                            Ids.Add(ElementIds[i]);
                            HostElementsRet.Add(Hosts[i]);
                        }
                    }
                }
            }

            return Ids;
        }

        public override List<string> GetExtensionsIdFromElement(Autodesk.Revit.Element Element, ref List<Autodesk.Revit.Element> HostElementsRet)
        {
            return GetExtensionsIdFromElement(Element, ref HostElementsRet, true);
        }

        /// <summary>
        /// Gathers every extension id tied to the resolved host over both UseParameters passes. One
        /// source is the Extension parameter value, read when the host's State is Ok, Copied or
        /// Other. The other is the non-empty names of the modules GetExtensions returns, which is
        /// queried in every state. Duplicates across passes and sources are dropped, and each added
        /// id appends the same host to HostElementsRet. Example: Extension "A" with modules "A" and
        /// "B" gives ["A","B"] and the host twice.
        /// </summary>
        public override List<string> GetExtensionsIdFromElement(Autodesk.Revit.Element Element, ref List<Autodesk.Revit.Element> HostElementsRet, bool RecognizeHost)
        {
            List<string> Ids = new List<string>();
            string Id = "";
            Autodesk.Revit.Element Host = null;
            if (RecognizeHost)
            {
                try
                {
                    object h = Element.GetType().InvokeMember("Host", BindingFlags.GetProperty, null, Element, null);
                    if (h != null)
                        Host = (Autodesk.Revit.Element)h;
                }
                catch
                {
                    Host = null;
                }
            }

            if (Host == null)
                Host = Element;

            // This null return happens only when Element itself is null.
            if (Host == null)
                return null;

            for (byte t = 0; t < 2; t++)
            {
                UseParameters(t == 0);
                REXParameter.ParameterState state = State(Host, true);
                if (state == REXParameter.ParameterState.Ok ||
                    state == REXParameter.ParameterState.Copied ||
                    state == REXParameter.ParameterState.Other)
                {
                    Id = GetValue(Host, REXParameter.ParameterType.Extension);
                    if (Id != "" && Id != null && !Ids.Contains(Id))
                    {
                        Ids.Add(Id);
                        HostElementsRet.Add(Host);
                    }
                }

                List<REXExtensionModule> Modules = GetExtensions(Host);
                if (Modules != null)
                {
                    foreach (REXExtensionModule m in Modules)
                    {
                        if (m.Name != "" && !Ids.Contains(m.Name))
                        {
                            Ids.Add(m.Name);
                            HostElementsRet.Add(Host);
                        }
                    }
                }
            }

            return Ids;
        }

        /// <summary>
        /// Fails when the element lacks the parameter for that type or when Revit rejects the
        /// value. The referenced string is left unchanged.
        /// </summary>
        public override bool SetValue(Autodesk.Revit.Element Element, REXParameter.ParameterType Type, ref string Value)
        {
            Autodesk.Revit.Parameter p = GetElementParameter(Element, Type);
            return p != null && p.Set(Value);
        }

        /// <summary>
        /// A missing parameter reads as an empty string. A present one returns AsString, which can
        /// be null, so callers test for both.
        /// </summary>
        public override string GetValue(Autodesk.Revit.Element Element, REXParameter.ParameterType Type)
        {
            Autodesk.Revit.Parameter p = GetElementParameter(Element, Type);
            if (p != null)
                return p.AsString();

            return "";
        }

        public string REXParametersFile { get; set; }

        /// <summary>
        /// Raised by Setup(App, ExtensionName) with an empty list that subscribers fill with extra
        /// category ids.
        /// </summary>
        public event QueryCategoriesEventHandler QueryCategories;

        /// <summary>
        /// Set by each Setup call that gets a non-null application, and used by the selection,
        /// element and binding methods, which need Setup to have run first.
        /// </summary>
        protected Autodesk.Revit.Application RevitApp = null;

        /// <summary>
        /// The user's shared-parameter file name, saved at the start of Setup and put back by
        /// EndSetup.
        /// </summary>
        private string PreviousSharedFile;
        /// <summary>
        /// File names built by the constructor; SharedFile joins one of them to the REX Revit path.
        /// </summary>
        private string REXParametersFileDefault;
        private string REXParametersFileVersion;

        /// <summary>
        /// Binds parameters instead of only checking them.
        /// </summary>
        protected virtual bool Setup(Autodesk.Revit.Application RevitApp, string ExtensionName, List<int> ListCategory)
        {
            return Setup(RevitApp, ExtensionName, ListCategory, false);
        }

        /// <summary>
        /// Stores the application and stops without a document. It then remembers the user's
        /// shared-parameter file, opens the REX definitions under both parameter sets, and either
        /// checks or binds. Every exit inside the try goes through EndSetup, so the
        /// shared-parameter option is restored. With Check, the result only reports whether the
        /// Parameters-type parameter is on the project information element. Otherwise, binding is
        /// skipped when the Tag parameter exists and MustUpdate returns false, and it is forced
        /// when MustUpdate returns true.
        /// </summary>
        protected virtual bool Setup(Autodesk.Revit.Application RevitApp, string ExtensionName, List<int> ListCategory, bool Check)
        {
            if (RevitApp == null)
                return false;

            this.RevitApp = RevitApp;
            AppRef = RevitApp;

            this.ExtensionName = ExtensionName;
            
            // No active document
            if (this.RevitApp.ActiveDocument == null)
                return false;

            try
            {
                // Remember shared parameters file
                PreviousSharedFile = RevitApp.Options.SharedParametersFilename;
                // Open shared parameters file
                Autodesk.Revit.Parameters.DefinitionFile Definitions = null;
                // Both passes must succeed. Afterwards Definitions is the file opened in the
                // second pass.
                if (!OpenSharedParameters(out Definitions))
                {
                    EndSetup();
                    return false;
                }

                if (Definitions == null)
                {
                    EndSetup();
                    return false;
                }

                // Stays false when the Tag parameter is absent, so a first binding is done without
                // force.
                bool mustUpdate = false;

                // Check setup
                Autodesk.Revit.Element e = this.RevitApp.ActiveDocument.ProjectInformation;
                // Check mode never binds, whatever the answer.
                if (Check)
                {
                    if (GetElementParameter(e, REXParameter.ParameterType.Parameters) != null)
                    {
                        // Only test setup ok
                        EndSetup();
                        return true;
                    }

                    EndSetup();
                    return false;
                }
                else if (e != null && GetElementParameter(e, REXParameter.ParameterType.Tag) != null)
                {
                    // Are parameters setup?
                    mustUpdate = MustUpdate();
                    // When MustUpdate returns false, the existing bindings are kept and setup ends
                    // successfully.
                    if (!mustUpdate)
                    {
                        EndSetup();
                        return true;
                    }
                }

                // Build the set of categories 
                Autodesk.Revit.CategorySet AuxiliarySet = null;
                // A null list means every category that allows bound parameters, and a list
                // restricts binding to those ids. A failed set creation aborts setup.
                if (ListCategory != null)
                {
                    AuxiliarySet = BuildCategories(ListCategory);
                    if (AuxiliarySet == null)
                    {
                        EndSetup();
                        return false;
                    }
                }
                else
                {
                    AuxiliarySet = BuildCategories();
                    if (AuxiliarySet == null)
                    {
                        EndSetup();
                        return false;
                    }
                }

                // Forced binding caches the current values, rebinds each definition and writes the
                // values back.
                if (mustUpdate)
                {
                    AddParameters(AuxiliarySet, Definitions, true);
                }
                else
                {
                    AddParameters(AuxiliarySet, Definitions);
                }

                EndSetup();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and counts as failure, and the shared-parameter file is
                // still restored.
                Logger.LogAtException(Logger.LogLevel.Error, "REXParameters.Setup exception!:", ex);
                EndSetup();
                return false;
            }
        }

        /// <summary>
        /// Restore errors are only logged, so they never replace Setup's own result.
        /// </summary>
        protected virtual void EndSetup()
        {
            try
            {
                RestoreSharedParameters();
            }
            catch (Exception ex)
            {
                Logger.LogAtException(Logger.LogLevel.Error, "REXParameters.EndSetup exception!:", ex);
            }
        }

        /// <summary>
        /// Walks every element of the active document. For each element whose State is Ok, Copied
        /// or Other, it appends one "name &gt; value" line per REX parameter, with the name taken
        /// from GetParameterName. TextLines is appended to, not cleared.
        /// </summary>
        public void Dump(ref List<string> TextLines)
        {

            Autodesk.Revit.ElementIterator i = RevitApp.ActiveDocument.Elements;
            i.Reset();

            while (i.MoveNext())
            {
                Autodesk.Revit.Element e = (Autodesk.Revit.Element)i.Current;

                if (e != null)
                {
                    REXParameter.ParameterState state = State(e, true);
                    if (state == REXParameter.ParameterState.Ok ||
                        state == REXParameter.ParameterState.Copied ||
                        state == REXParameter.ParameterState.Other)
                    {
                        foreach (REXParameter p in Parameters)
                        {
                            string value = GetValue(e, p.Type);
                            TextLines.Add(GetParameterName(p.Name) + " > " + value);
                        }
                    }
                }
            }
        }

        // Get parameter
        public Autodesk.Revit.Parameter GetElementParameter(Autodesk.Revit.Element Element, REXParameter.ParameterType Type)
        {
            // Maps the type to a GUID through ParameterId. BuildParameters is where Setup assigns
            // the REXParameter ids from the definitions file.
            Guid Id = ParameterId(Type);
            return GetElementParameter(Element, Id);
        }

        // Get parameter
        public Autodesk.Revit.Parameter GetElementParameter(Autodesk.Revit.Element Element, Guid Id)
        {
            // Lookup exceptions are logged and turned into null, so callers treat them the same as
            // a missing parameter.
            try
            {
                Autodesk.Revit.Parameter p = Element.get_Parameter(Id);
                return p;
            }
            catch (Exception e)
            {
                Logger.ConfigureSource("");
                Logger.LogAtException(Logger.LogLevel.Error, "REXParameters.GetElementParameter exception!:", e);
                return null;
            }
        } // GetElementParameter

        // Load elements
        public Dictionary<int, string> LoadGeneratedElements(Autodesk.Revit.Application App)
        {
            // The generated-element map is one serialized string in the Group parameter of the
            // project information element. It is keyed by element id, with the element's UniqueId
            // as the value. Null is returned when there is no document, the string is empty or
            // null, or it cannot be deserialized.
            if (App == null)
                return null;

            if (App.ActiveDocument == null)
                return null;

            Autodesk.Revit.Element e = App.ActiveDocument.ProjectInformation;
            if (e != null)
            {
                // REXSerialization works on a string array by reference, so the single value is
                // wrapped in a one-item array.
                string[] str = new string[] { GetValue(e, REXParameter.ParameterType.Group) };
                if (str[0] != null && str[0] != "")
                {
                    Dictionary<int, string> ListElements = new Dictionary<int, string>();
                    if (REXSerialization.LoadFromString(ref str, ref ListElements))
                    {
                        return ListElements;
                    }
                }
            }

            return null;
        } // LoadGeneratedElements

        // Save elements
        public bool SaveGeneratedSelectedElements(Autodesk.Revit.Application App)
        {
            // The selection is read through the RevitApp field from Setup, while App is used for
            // the null checks and the save.
            if (App == null)
                return false;

            if (App.ActiveDocument == null)
                return false;

            List<int> Elements = new List<int>();
            foreach (Autodesk.Revit.Element e in (Autodesk.Revit.ElementSet)RevitApp.ActiveDocument.Selection.Elements)
            {
                Elements.Add(e.Id.Value);
            }

            return SaveGeneratedElements(App, Elements);
        } // SaveGeneratedSelectedElements

        /// <summary>
        /// Verifies first by default, so stale entries are pruned before new ones are merged.
        /// </summary>
        public bool SaveGeneratedElements(Autodesk.Revit.Application App, List<int> Elements)
        {
            return SaveGeneratedElements(App, Elements, true);
        }

        /// <summary>
        /// Merges the given ids into the stored map, records each one's current UniqueId, and
        /// writes the map back to the Group parameter. An id that no longer resolves to an element
        /// is dropped even if it was stored, because its entry is removed before the lookup.
        /// Example: stored {5:"u5", 9:"u9"} with Elements [5, 7], where 7 is missing, gives {5:
        /// current UniqueId of 5, 9:"u9"}. The result is false if serialization or the parameter
        /// write fails.
        /// </summary>
        public bool SaveGeneratedElements(Autodesk.Revit.Application App, List<int> Elements, bool VerifyDeleted)
        {
            if (App == null)
                return false;

            if (App.ActiveDocument == null)
                return false;

            // Runs before loading, so the map read next already lacks entries for deleted or
            // replaced elements.
            if (VerifyDeleted)
                VerifyGeneratedElements(App);

            Autodesk.Revit.Element e = App.ActiveDocument.ProjectInformation;
            // One ElementId object is reused for every lookup by changing its Value.
            Autodesk.Revit.ElementId Id = new Autodesk.Revit.ElementId();
            Dictionary<int, string> ListElements = LoadGeneratedElements(App);
            if (ListElements != null)
            {
                foreach (int l in Elements)
                {
                    // Removing first lets the Add below refresh the UniqueId without a
                    // duplicate-key exception.
                    if (ListElements.ContainsKey(l))
                    {
                        // Update the entry
                        ListElements.Remove(l);
                    }
                    Id.Value = l;
                    Autodesk.Revit.Element r = App.ActiveDocument.get_Element(ref Id);
                    if (r != null)
                        ListElements.Add(l, r.UniqueId);
                }
            }
            else
            {
                // With no stored map, only ids that resolve to elements are kept.
                ListElements = new Dictionary<int, string>();

                foreach (int l in Elements)
                {
                    Id.Value = l;
                    Autodesk.Revit.Element x = App.ActiveDocument.get_Element(ref Id);
                    if (x != null)
                        ListElements.Add(l, x.UniqueId);
                }
            }

            string[] Data = new string[1];
            // The && skips SetValue when serialization fails, so the parameter is written only
            // with a valid string.
            return REXSerialization.SaveToString(ref Data, ref ListElements) && SetValue(e, REXParameter.ParameterType.Group, ref Data[0]);
        } // SaveGeneratedElements

        // Free elements
        public bool FreeGeneratedElements(Autodesk.Revit.Application App, List<int> Elements)
        {
            if (App == null)
                return false;

            if (App.ActiveDocument == null)
                return false;

            Dictionary<int, string> ListElements = LoadGeneratedElements(App);
            if (ListElements != null)
            {
                bool Found = false;

                // Get all elements list
                List<int> AllElements = new List<int>();
                // Keys are copied first because removing from a Dictionary while enumerating its
                // Keys throws.
                foreach (int j in ListElements.Keys)
                {
                    AllElements.Add(j);
                }

                // Delete selected elements
                foreach (int j in AllElements)
                {
                    if (Elements.Contains(j))
                    {
                        ListElements.Remove(j);
                        if (!Found)
                            Found = true;
                    }
                }

                if (Found)
                {
                    Autodesk.Revit.Element e = App.ActiveDocument.ProjectInformation;
                    if (e != null)
                    {
                        string[] Data = new string[1];
                        if (REXSerialization.SaveToString(ref Data, ref ListElements))
                        {
                            return SetValue(e, REXParameter.ParameterType.Group, ref Data[0]);
                        }
                    }
                }
            }

            return false;
        } // FreeGeneratedElements

        // Clear elements
        public bool ClearGeneratedElements(Autodesk.Revit.Application App)
        {
            return ClearGeneratedElements(App, false);
        }

        /// <summary>
        /// Deletes generated elements from the document and removes them from the stored map. With
        /// All, every stored id is tried; otherwise only selected elements are, and an empty
        /// selection returns true with no change. An element is deleted only when its current
        /// UniqueId equals the stored one, so an id now used by an unrelated element is left alone.
        /// The result is the SetValue result when the map is written, otherwise whether anything
        /// was deleted.
        /// </summary>
        public bool ClearGeneratedElements(Autodesk.Revit.Application App, bool All)
        {
            if (App == null)
                return false;

            if (App.ActiveDocument == null)
                return false;

            // Check selection empty
            if (!All)
            {
                // The selection is read from the RevitApp field set by Setup.
                if (RevitApp.ActiveDocument.Selection == null || RevitApp.ActiveDocument.Selection.Elements.Size == 0)
                {
                    return true;
                }
            }

            bool Found = false;
            Dictionary<int, string> ListElements = LoadGeneratedElements(App);
            if (ListElements != null)
            {
                if (All)
                {
                    // Take all elements
                    List<int> AllElements = new List<int>();
                    foreach (int j in ListElements.Keys)
                    {
                        AllElements.Add(j);
                    }

                    // Delete all elements
                    Autodesk.Revit.ElementId Id = new Autodesk.Revit.ElementId();
                    foreach (int j in AllElements)
                    {
                        // A failure on one element is swallowed and its entry stays in the map,
                        // and the loop moves on.
                        try
                        {
                            Id.Value = j;
                            Autodesk.Revit.Element e = App.ActiveDocument.get_Element(ref Id);
                            if (e != null)
                            {
                                if (e.UniqueId == ListElements[j])
                                {
                                    App.ActiveDocument.Delete(e);
                                    ListElements.Remove(j);
                                    if (!Found)
                                        Found = true;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else if (App.ActiveDocument.Selection != null)
                {
                    // Take only selected elements
                    foreach (Autodesk.Revit.Element e in (Autodesk.Revit.ElementSet)RevitApp.ActiveDocument.Selection.Elements)
                    {
                        string u;
                        // Only selected elements registered under their id with a matching
                        // UniqueId are deleted; others are ignored.
                        if (ListElements.TryGetValue(e.Id.Value, out u) && u == e.UniqueId)
                        {
                            App.ActiveDocument.Delete(e);
                            ListElements.Remove(e.Id.Value);
                            if (!Found)
                                Found = true;
                        }
                    }
                }
            }

            if (Found)
            {
                Autodesk.Revit.Element p = App.ActiveDocument.ProjectInformation;
                if (p != null)
                {
                    string[] Data = new string[1];
                    if (REXSerialization.SaveToString(ref Data, ref ListElements))
                    {
                        return SetValue(p, REXParameter.ParameterType.Group, ref Data[0]);
                    }
                }
            }

            return Found;
        } // ClearGeneratedElements

        /// <summary>
        /// Drops map entries whose id no longer resolves, or now belongs to an element with a
        /// different UniqueId, then writes the map back. The result is the SetValue result when the
        /// map is written, otherwise whether any entry was dropped; an empty or missing map gives
        /// false. Example: {5:"a", 6:"b"}, where 5 is gone and 6 still has "b", becomes {6:"b"}.
        /// </summary>
        public bool VerifyGeneratedElements(Autodesk.Revit.Application App)
        {
            if (App == null)
                return false;

            if (App.ActiveDocument == null)
                return false;

            bool Found = false;
            Dictionary<int, string> ListElements = LoadGeneratedElements(App);
            if (ListElements != null)
            {
                // Take all elements
                List<int> Elements = new List<int>();
                foreach (int j in ListElements.Keys)
                {
                    Elements.Add(j);
                }

                {
                    // Drop entries of missing or replaced elements
                    Autodesk.Revit.ElementId Id = new Autodesk.Revit.ElementId();
                    foreach (int j in Elements)
                    {
                        // An exception for one id leaves that entry in place and moves on.
                        try
                        {
                            Id.Value = j;
                            Autodesk.Revit.Element e = App.ActiveDocument.get_Element(ref Id);
                            if (e == null)
                            {
                                ListElements.Remove(j);
                                if (!Found)
                                    Found = true;
                            }
                            else if (e.UniqueId != ListElements[j])
                            {
                                ListElements.Remove(j);
                                if (!Found)
                                    Found = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            if (Found)
            {
                Autodesk.Revit.Element p = App.ActiveDocument.ProjectInformation;
                if (p != null)
                {
                    string[] Data = new string[1];
                    if (REXSerialization.SaveToString(ref Data, ref ListElements))
                    {
                        return SetValue(p, REXParameter.ParameterType.Group, ref Data[0]);
                    }
                }
            }

            return Found;
        } // VerifyGeneratedElements

        /// <summary>
        /// Selects the parameter set first, then checks the binding.
        /// </summary>
        protected bool ParametersBinded(bool Compatible)
        {
            UseParameters(Compatible);
            return ParametersBinded();
        }

        /// <summary>
        /// Binding counts as present when the Tag parameter resolves on the project information
        /// element.
        /// </summary>
        protected bool ParametersBinded()
        {
            Autodesk.Revit.Element e = RevitApp.ActiveDocument.ProjectInformation;
            if (e != null && (GetElementParameter(e, REXParameter.ParameterType.Tag) != null))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Makes two passes: UseParameters(true), then UseParameters(false). Each pass points Revit
        /// at that set's file, opens it and copies the definition GUIDs into the parameters, and a
        /// failure at either step returns false. Revit's option is left on the second file until
        /// EndSetup restores it.
        /// </summary>
        private bool OpenSharedParameters(out Autodesk.Revit.Parameters.DefinitionFile Definitions)
        {
            Definitions = null;

            for (byte t = 0; t < 2; t++)
            {
                UseParameters(t == 0);
                CheckSharedParameters();

                // Check shared parameters file
                Definitions = OpenSharedParameters();
                if (Definitions == null)
                    return false;

                if (!BuildParameters(Definitions))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Changes an application-wide Revit option, which is why Setup saves and restores the
        /// previous value.
        /// </summary>
        private void CheckSharedParameters()
        {
            RevitApp.Options.SharedParametersFilename = SharedFile();
        } // CheckSharedParameters

        /// <summary>
        /// Nothing is restored when the saved name was null or empty. The saved name is cleared
        /// after use, so a second call does nothing.
        /// </summary>
        private void RestoreSharedParameters()
        {
            if (PreviousSharedFile != null && PreviousSharedFile != "")
            {
                RevitApp.Options.SharedParametersFilename = PreviousSharedFile;
                PreviousSharedFile = null;
            }
        } // RestoreSharedParameters

        /// <summary>
        /// The versioned name is used when ParametersCurrent is Parameters, otherwise the default.
        /// Example: "REXParams.2010.txt" or "REXParams.txt" in the folder REXEnvironment returns
        /// for "Revit".
        /// </summary>
        private string SharedFile()
        {
            REXEnvironment Environment = new REXEnvironment("2010");
            if (ParametersCurrent == Parameters)
            {
                return Path.Combine(Environment.GetPath(default(REXEnvironment.PathType), "Revit"), REXParametersFileVersion);
            }
            else
            {
                return Path.Combine(Environment.GetPath(default(REXEnvironment.PathType), "Revit"), REXParametersFileDefault);
            }
        } // SharedFile

        /// <summary>
        /// Opens the file named by Revit's option. A missing file is treated like an unreadable
        /// one: it is logged and null is returned.
        /// </summary>
        private Autodesk.Revit.Parameters.DefinitionFile OpenSharedParameters()
        {
            Autodesk.Revit.Parameters.DefinitionFile Definitions = null;
            if (File.Exists(RevitApp.Options.SharedParametersFilename))
            {
                Definitions = RevitApp.OpenSharedParameterFile();
            }

            if (Definitions == null) // No parameters file
            {
                Logger.LogAt(Logger.LogLevel.Error, "No parameters file!:" + RevitApp.Options.SharedParametersFilename);
                return null;
            }
            else
            {
                return Definitions;
            }
        } // OpenSharedParameters

        /// <summary>
        /// Finds the definition group named by GroupName. Each REX parameter whose GetParameterName
        /// result matches a definition name gets that definition's GUID. Parameters with no
        /// matching definition keep the Id they had, and only a missing group makes the method
        /// fail.
        /// </summary>
        private bool BuildParameters(Autodesk.Revit.Parameters.DefinitionFile Definitions)
        {
            Autodesk.Revit.Parameters.DefinitionGroup g = null;
            string Group = GroupName();
            foreach (Autodesk.Revit.Parameters.DefinitionGroup DefGroup in Definitions.Groups)
            {
                if (DefGroup.Name == Group)
                {
                    g = DefGroup;
                    break;
                }
            }

            if (g == null)
            {
                Logger.LogAt(Logger.LogLevel.Error, "No REX group for parameters!:" + g);
                return false;
            }

            foreach (Autodesk.Revit.Parameters.ExternalDefinition i in g.Definitions)
            {
                foreach (REXParameter p in Parameters)
                {
                    // Lowercasing both sides makes "Extension" match "extension".
                    if (GetParameterName(p.Name).ToLower() == i.Name.ToLower())
                    {
                        p.Id = i.GUID;
                    }
                }
            }

            return true;
        } // BuildParameters

        // Build the set of categories for which parameters will be applied.
        private Autodesk.Revit.CategorySet BuildCategories(List<int> ListCategory)
        {
            // Inserts each document category whose id appears in ListCategory and that allows
            // bound parameters. Ids with no matching category are ignored, and an empty list gives
            // an empty set. The break stops scanning the list for that category whether or not it
            // was inserted.
            Autodesk.Revit.CategorySet Categories = RevitApp.Create.NewCategorySet();
            if (Categories == null)
            {
                Logger.LogAt(Logger.LogLevel.Error, "Can't create categories!");
                return null;
            }

            // Clearing ensures the set holds only categories inserted by this loop.
            Categories.Clear();

            foreach (Autodesk.Revit.Category Category in RevitApp.ActiveDocument.Settings.Categories)
            {
                foreach (int Category_ in ListCategory)
                {
                    if (Category.Id.Value == Category_)
                    {
                        if (!Category.AllowsBoundParameters)
                            break;

                        Categories.Insert(Category);
                        break;
                    }
                }
            }

            return Categories;
        } // BuildCategories

        // Build the set of categories for which parameters will be applied.
        private Autodesk.Revit.CategorySet BuildCategories()
        {
            // Takes every category of the document that allows bound parameters.
            Autodesk.Revit.CategorySet Categories = RevitApp.Create.NewCategorySet();
            if (Categories == null)
            {
                Logger.LogAt(Logger.LogLevel.Error, "Can't create categories!");
                return null;
            }

            foreach (Autodesk.Revit.Category Category in RevitApp.ActiveDocument.Settings.Categories)
            {
                if (!Category.AllowsBoundParameters)
                    continue;

                Categories.Insert(Category);
            }

            return Categories;
        }

        // Build the category for which parameters will be applied.
        private Autodesk.Revit.CategorySet BuildCategory(int Id)
        {
            // Applies the same filter for a single id. The set is empty when no category has that
            // id or the category does not allow bound parameters.
            Autodesk.Revit.CategorySet Category = RevitApp.Create.NewCategorySet();
            if (Category == null)
            {
                Logger.LogAt(Logger.LogLevel.Error, "Can't create categories!");
                return null;
            }

            Category.Clear();

            foreach (Autodesk.Revit.Category c in RevitApp.ActiveDocument.Settings.Categories)
            {
                if (c.Id.Value == Id)
                {
                    if (!c.AllowsBoundParameters)
                        break;

                    Category.Insert(c);
                    break;
                }
            }

            return Category;
        }

        /// <summary>
        /// Example: "2010" gives "REXParams.2010.txt"; empty or null gives "REXParams.txt".
        /// </summary>
        private string ParametersFileName(string Version)
        {
            if (Version != "" && Version != null)
            {
                return "REXParams." + Version + ".txt";
            }
            else
            {
                return "REXParams.txt";
            }
        }

        /// <summary>
        /// Example: "2010" gives "Extensions.2010"; empty or null gives "REX".
        /// </summary>
        private string GroupName(string GroupParams)
        {
            if (GroupParams != "" && GroupParams != null)
            {
                return "Extensions." + GroupParams;
            }
            else
            {
                return "REX";
            }
        }

        /// <summary>
        /// Pairs with SharedFile: the same ParametersCurrent test picks both the file and the
        /// group, so "Extensions.2010" is looked up in REXParams.2010.txt and "REX" in
        /// REXParams.txt.
        /// </summary>
        private string GroupName()
        {
            if (ParametersCurrent == Parameters)
            {
                return GroupName("2010");
            }
            else
            {
                return GroupName("");
            }
        }

        // Stores the parameters values in the elements, associated with the parameters, to avoid the data loss
        private void StoreParameters()
        {
            // Caches, by element id, each REX parameter type with a non-empty value on every
            // document element; elements with no values are not cached. An exception stops the
            // walk but keeps what was cached so far. RestoreParameters later writes this cache
            // back.
            if (RevitApp.ActiveDocument == null)
                return;

            Autodesk.Revit.ElementIterator i = RevitApp.ActiveDocument.Elements;
            i.Reset();

            int NumElements = 0;

            try
            {
                while (i.MoveNext())
                {
                    Autodesk.Revit.Element e = i.Current as Autodesk.Revit.Element;
                    if (e != null)
                    {
                        // No cache
                        if (UpdateParametersCache == null)
                            UpdateParametersCache = new Dictionary<int, Dictionary<REXParameter.ParameterType, string>>();

                        // Dictionary of parameters in element
                        Dictionary<REXParameter.ParameterType, string> Values = new Dictionary<REXParameter.ParameterType, string>();
                        for (int p = 0; p < Parameters.Count; p++)
                        {
                            string v = GetValue(e, Parameters[p].Type);
                            if (!String.IsNullOrEmpty(v))
                            {
                                Values.Add(Parameters[p].Type, v);
                            }
                        }

                        if (Values.Count > 0)
                            UpdateParametersCache.Add(e.Id.Value, Values); // Cache a copy of Parameters for each element

                        NumElements++;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogAtException(Logger.LogLevel.Error, "Error storing parameters data!", ex);
            }
        }

        // Restores the parameters values in the elements, associated with the parameters, to avoid the data loss
        private void RestoreParameters()
        {
            // Writes each cached value back to the element with the same id, skipping ids that no
            // longer resolve, and ignores SetValue results. The cache is then cleared and released
            // so the next forced binding starts empty. The early returns inside the try leave the
            // cache as it was.
            try
            {
                if (UpdateParametersCache == null)
                    return;

                if (RevitApp.ActiveDocument == null)
                    return;

                Autodesk.Revit.ElementId Id = new Autodesk.Revit.ElementId();
                foreach (int Key in UpdateParametersCache.Keys)
                {
                    Id.Value = Key;
                    Autodesk.Revit.Element e = RevitApp.ActiveDocument.get_Element(ref Id);
                    if (e != null)
                    {
                        Dictionary<REXParameter.ParameterType, string> Values = UpdateParametersCache[Key];
                        if (Values != null)
                        {
                            foreach (REXParameter.ParameterType Type in Values.Keys)
                            {
                                string s = Values[Type];
                                SetValue(e, Type, ref s);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogAtException(Logger.LogLevel.Error, "Error restoring parameters data!", ex);
            }

            UpdateParametersCache.Clear();
            UpdateParametersCache = null;
        }

        /// <summary>
        /// Progress hook called once before binding with the group's definition count minus one,
        /// for example 4 for five definitions. The base does nothing.
        /// </summary>
        public virtual void OnStartBinding(int Length)
        {
        }

        /// <summary>
        /// Called once per definition, before that definition is bound.
        /// </summary>
        public virtual void OnStepBinding()
        {
        }

        /// <summary>
        /// Called after binding ends, including after a caught exception.
        /// </summary>
        public virtual void OnEndBinding()
        {
        }

        // Add user-defined parameters to the elements of the categories specified
        private void AddParameters(Autodesk.Revit.CategorySet Categories, Autodesk.Revit.Parameters.DefinitionFile Definitions)
        {
            // Binds without removing existing bindings and without caching values.
            AddParameters(Categories, Definitions, false);
        }

        /// <summary>
        /// Finds the group for the current parameter set and binds every definition in it as an
        /// instance parameter on Categories through one InstanceBinding. With bForce, the
        /// document's values are cached first, each definition's binding is removed before
        /// reinsertion, and the cached values are written back afterwards. A definition that fails
        /// to insert is logged and the rest still bind. SaveParametersVersion runs after binding. A
        /// missing group logs and returns before any progress hook is called.
        /// </summary>
        private void AddParameters(Autodesk.Revit.CategorySet Categories, Autodesk.Revit.Parameters.DefinitionFile Definitions, bool bForce)
        {
            // Get REX parameters
            Autodesk.Revit.Parameters.DefinitionGroup g = null;
            string Group = GroupName();
            foreach (Autodesk.Revit.Parameters.DefinitionGroup DefGroup in Definitions.Groups)
            {
                if (DefGroup.Name == Group)
                {
                    g = DefGroup;
                    break;
                }
            }

            if (g == null)
            {
                Logger.LogAt(Logger.LogLevel.Error, "No REX group for parameters!:" + g);
                return;
            }

            // Reset progress bar
            OnStartBinding(g.Definitions.Size - 1);

            try
            {
                // Values are cached before any binding is removed.
                if (bForce)
                {
                    // Cache custom parameters
                    StoreParameters();
                }

                // Add parameters binding
                Autodesk.Revit.Parameters.BindingMap map = RevitApp.ActiveDocument.ParameterBindings;
                // iterate on all custom parameters
                if (map != null)
                {
                    // A single binding covers all definitions, so each one gets the same category
                    // set.
                    Autodesk.Revit.Parameters.InstanceBinding b = RevitApp.Create.NewInstanceBinding(Categories);
                    if (b != null)
                    {
                        foreach (Autodesk.Revit.Parameters.ExternalDefinition d in g.Definitions)
                        {
                            OnStepBinding();

                            // With force, the old binding is removed so the following Insert binds
                            // the definition afresh to Categories.
                            if (bForce)
                                map.Remove(d);

                            Autodesk.Revit.Parameters.ExternalDefinition definition = d as Autodesk.Revit.Parameters.ExternalDefinition;
                            if (definition != null)
                            {
                                try
                                {
                                    // Insert errors are logged per definition, so one failure does
                                    // not stop the loop.
                                    map.Insert(definition, b);
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogAtException(Logger.LogLevel.Error, "Error binding parameter!:" + d.Name, ex);
                                }

                                if (definition.Name == "")
                                {
                                    Logger.LogAt(Logger.LogLevel.Error, "Error binding parameter!:" + d.Name);
                                }
                            }
                            else
                            {
                                Logger.LogAt(Logger.LogLevel.Error, "Error binding parameter! Null definition.");
                            }
                        }
                    }
                }

                // Restoring runs only inside the try; if an exception skips it, the cache stays
                // for a later call.
                if (bForce)
                {
                    // Recover custom parameters values
                    RestoreParameters();
                }

                SaveParametersVersion();
            }
            catch (Exception ex)
            {
                Logger.LogAtException(Logger.LogLevel.Error, "Error binding parameters!", ex);
            }

            // Runs whether binding succeeded or threw, so listeners always see the end of binding.
            OnEndBinding();
        }
    }
}
