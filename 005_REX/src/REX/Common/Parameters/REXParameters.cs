/*
 * Keeps two catalogues of parameter descriptors, one compatible with older stored data and one
 * current, and switches lookups between them through the Parameters field. On top of the abstract
 * string get and set it maps numbered Data and Buffer slots to parameter types, classifies an
 * element by comparing its stored Id and Extension with its own id and this extension's name, and
 * records a version string on the project element to decide whether stored data needs updating.
 * Host access goes through virtual members whose versions here throw, so these helpers work only
 * through an overriding subclass.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace REX.Common.Parameters
{
    public class REXParameters<TApplication, TElement> : REXAbstractParameters<TApplication, TElement>
    {
        /// <summary>
        /// Minor part of the version string "2010." + VersionCurrent that is written to and
        /// compared against the project element.
        /// </summary>
        public const int VersionCurrent = 2;
        public int VersionLoaded = 1;

        /// <summary>
        /// Name compared with each element's stored Extension value by State and written by the
        /// save helpers.
        /// </summary>
        protected string ExtensionName;
        protected TApplication AppRef;

        /// <summary>
        /// Set only by UseParameters, to one of the two lists below; FindParameter, ParameterId and
        /// GetParameterName all read whichever is active.
        /// </summary>
        protected List<REXParameter> Parameters;
        protected List<REXParameter> ParametersCompatible;
        protected List<REXParameter> ParametersCurrent;

        protected Dictionary<int, Dictionary<REXParameter.ParameterType, string>> UpdateParametersCache;

        /// <summary>
        /// Fills the compatible list first (22 types, including the Data slots and Extension) by
        /// making it active, then switches and fills the current list (17 types, adding Parameters
        /// but without Data slots or Extension). The order matters because each Add goes to the
        /// active list; the constructor ends with the current list active.
        /// </summary>
        public REXParameters()
        {
            ParametersCompatible = new List<REXParameter>();

            ParametersCurrent = new List<REXParameter>();

            UseParameters(true);

            Parameters.Add(new REXParameter(REXParameter.ParameterType.Id));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Extension));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Data));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Data1));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Data2));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Data3));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Data4));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Group));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Position));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Extensions));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer1));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer2));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer3));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer4));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer5));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer6));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer7));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer8));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer9));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Tag));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.ViewId));
            UseParameters();

            Parameters.Add(new REXParameter(REXParameter.ParameterType.Parameters));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Id));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Group));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Position));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Extensions));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer1));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer2));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer3));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer4));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer5));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer6));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer7));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer8));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Buffer9));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.Tag));
            Parameters.Add(new REXParameter(REXParameter.ParameterType.ViewId));
        }

        /// <summary>
        /// Linear search of the active list returning the first descriptor of that type or null, so
        /// a type held only by the other list is not found until UseParameters switches.
        /// </summary>
        public REXParameter FindParameter(REXParameter.ParameterType Type)
        {
            foreach (REXParameter Parameter in Parameters)
            {
                if(Parameter.Type == Type)
                {
                    return Parameter;
                }
            }
            return null;
        }
        /// <summary>
        /// Same search keyed by the descriptor's Guid.
        /// </summary>
        public REXParameter FindParameter(Guid Id)
        {
            foreach (REXParameter Parameter in Parameters)
            {
                if (Parameter.Id == Id)
                {
                    return Parameter;
                }
            }
            return null;
        }

        public void UseParameters()
        {
            UseParameters(false);
        }
        /// <summary>
        /// true selects the compatible list and false the current one; the choice persists for
        /// later lookups on this instance.
        /// </summary>
        public void UseParameters(bool Compatible)
        {
            if (Compatible)
            {
                Parameters = ParametersCompatible;
            }
            else
            {
                Parameters = ParametersCurrent;
            }
        }

        /// <summary>
        /// Type New always gets a fresh Guid, as does any type missing from the active list, so
        /// repeated calls for such types return different ids.
        /// </summary>
        public Guid ParameterId(REXParameter.ParameterType Type)
        {
            if (Type == REXParameter.ParameterType.New)
            {
                return Guid.NewGuid();
            }
            foreach (REXParameter Parameter in Parameters)
            {
                if(Parameter.Type == Type)
                {
                    return Parameter.Id;
                }
            }
            return Guid.NewGuid();
        }
        /// <summary>
        /// The prefix follows the active list: current gives "Extensions." + Name and compatible
        /// gives "REX_" + Name, so "Id" becomes "Extensions.Id" or "REX_Id".
        /// </summary>
        protected string GetParameterName(string Name)
        {
            if (Parameters == ParametersCurrent)
            {
                return GetParameterName(Name, "2010");
            }
            else
            {
                return GetParameterName(Name, "");
            }
        }
        /// <summary>
        /// Only whether VersionName is empty matters; its text is not used.
        /// </summary>
        private string GetParameterName(string Name, string VersionName)
        {
            if (VersionName != "" && VersionName != null)
            {
                return "Extensions." + Name;
            }
            else
            {
                return "REX_" + Name;
            }
        }

        /// <summary>
        /// Maps slot 0 to Buffer and slots 1 to 9 to Buffer1 to Buffer9; any other index writes
        /// nothing and returns false.
        /// </summary>
        public bool SetValueBuffer(TElement Element, ref string Value, int i)
        {
            switch (i)
            {
                case 0:
                    return SetValue(Element, REXParameter.ParameterType.Buffer, ref Value);
                case 1:
                    return SetValue(Element, REXParameter.ParameterType.Buffer1, ref Value);
                case 2:
                    return SetValue(Element, REXParameter.ParameterType.Buffer2, ref Value);
                case 3:
                    return SetValue(Element, REXParameter.ParameterType.Buffer3, ref Value);
                case 4:
                    return SetValue(Element, REXParameter.ParameterType.Buffer4, ref Value);
                case 5:
                    return SetValue(Element, REXParameter.ParameterType.Buffer5, ref Value);
                case 6:
                    return SetValue(Element, REXParameter.ParameterType.Buffer6, ref Value);
                case 7:
                    return SetValue(Element, REXParameter.ParameterType.Buffer7, ref Value);
                case 8:
                    return SetValue(Element, REXParameter.ParameterType.Buffer8, ref Value);
                case 9:
                    return SetValue(Element, REXParameter.ParameterType.Buffer9, ref Value);
                default:
                    return false;
            }
        }
        /// <summary>
        /// Read counterpart of SetValueBuffer; an index outside 0 to 9 returns an empty string.
        /// </summary>
        public string GetValueBuffer(TElement Element, int i)
        {
            switch (i)
            {
                case 0:
                    return GetValue(Element, REXParameter.ParameterType.Buffer);
                case 1:
                    return GetValue(Element, REXParameter.ParameterType.Buffer1);
                case 2:
                    return GetValue(Element, REXParameter.ParameterType.Buffer2);
                case 3:
                    return GetValue(Element, REXParameter.ParameterType.Buffer3);
                case 4:
                    return GetValue(Element, REXParameter.ParameterType.Buffer4);
                case 5:
                    return GetValue(Element, REXParameter.ParameterType.Buffer5);
                case 6:
                    return GetValue(Element, REXParameter.ParameterType.Buffer6);
                case 7:
                    return GetValue(Element, REXParameter.ParameterType.Buffer7);
                case 8:
                    return GetValue(Element, REXParameter.ParameterType.Buffer8);
                case 9:
                    return GetValue(Element, REXParameter.ParameterType.Buffer9);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps slot 0 to Data and slots 1 to 4 to Data1 to Data4; other indexes return false
        /// without writing.
        /// </summary>
        public bool SetValueData(TElement Element, ref string Value, int i)
        {
            switch (i)
            {
                case 0:
                    return SetValue(Element, REXParameter.ParameterType.Data, ref Value);
                case 1:
                    return SetValue(Element, REXParameter.ParameterType.Data1, ref Value);
                case 2:
                    return SetValue(Element, REXParameter.ParameterType.Data2, ref Value);
                case 3:
                    return SetValue(Element, REXParameter.ParameterType.Data3, ref Value);
                case 4:
                    return SetValue(Element, REXParameter.ParameterType.Data4, ref Value);
                default:
                    return false;
            }
        }
        /// <summary>
        /// An index outside 0 to 4 returns an empty string.
        /// </summary>
        public string GetValueData(TElement Element, int i)
        {
            switch (i)
            {
                case 0:
                    return GetValue(Element, REXParameter.ParameterType.Data);
                case 1:
                    return GetValue(Element, REXParameter.ParameterType.Data1);
                case 2:
                    return GetValue(Element, REXParameter.ParameterType.Data2);
                case 3:
                    return GetValue(Element, REXParameter.ParameterType.Data3);
                case 4:
                    return GetValue(Element, REXParameter.ParameterType.Data4);
                default:
                    return "";
            }
        }

        /// <summary>
        /// No stored Id means Missing. Otherwise ownership is checked first by an Extension value
        /// equal to ExtensionName, then by a module of that name in the Extensions list. An owned
        /// element is Ok when the stored Id equals its own element id and Copied when it differs,
        /// e.g. stored "101" on element 205 gives Copied; anything else is Other.
        /// </summary>
        public REXParameter.ParameterState State(TElement Element, bool Base)
        {
            string Id = GetValue(Element, REXParameter.ParameterType.Id);
            if (Id == null || Id == "")
            {
                return REXParameter.ParameterState.Missing;
            }
            else
            {
                string Extension = GetValue(Element, REXParameter.ParameterType.Extension);
                if (Extension == ExtensionName)
                {
                    if(Id != GetElementId(Element).ToString())
                    {
                        return REXParameter.ParameterState.Copied;
                    }
                    return REXParameter.ParameterState.Ok;
                }
                else
                {
                    REXExtensionModule ExtensionModule = GetExtensionModule(Element, ExtensionName);
                    if(ExtensionModule != null)
                    {
                        if (Id != GetElementId(Element).ToString())
                        {
                            return REXParameter.ParameterState.Copied;
                        }
                        return REXParameter.ParameterState.Ok;
                    }
                }
            }
            return REXParameter.ParameterState.Other;
        }
        /// <summary>
        /// Virtual, so a subclass can change the classification that LoadFromHost relies on.
        /// </summary>
        public virtual REXParameter.ParameterState State(TElement Element)
        {
            return State(Element, true);
        }

        /// <summary>
        /// Wraps the single host in a list for the list-returning overload and copies back its
        /// first entry; a null host starts the list empty, and the caller's host is replaced only
        /// when the overload leaves at least one entry.
        /// </summary>
        public string[] GetExtensionsIdFromSelection(ref TElement HostElementRet)
        {
            List<TElement> HostElementsRet = new List<TElement>();
            if (HostElementRet != null)
            {
                HostElementsRet.Add(HostElementRet);
            }
            List<string> RetVal = GetExtensionsListIdFromSelection(ref HostElementsRet);
            if (HostElementsRet.Count > 0)
            {
                HostElementRet = HostElementsRet[0];
            }
            return RetVal.ToArray();
        }

        /// <summary>
        /// Same wrapping as the overload above, returning the list instead of an array.
        /// </summary>
        public List<string> GetExtensionsListIdFromSelection(ref TElement HostElementRet)
        {
            List<TElement> HostElementsRet = new List<TElement>();
            if (HostElementRet != null)
            {
                HostElementsRet.Add(HostElementRet);
            }
            List<string> RetVal = GetExtensionsListIdFromSelection(ref HostElementsRet);
            if (HostElementsRet.Count > 0)
            {
                HostElementRet = HostElementsRet[0];
            }
            return RetVal;
        }

        /// <summary>
        /// Reads and parses the element's Extensions value on every call, returning the first
        /// module with the exact name or null.
        /// </summary>
        protected REXExtensionModule GetExtensionModule(TElement Element, string Name)
        {
            List<REXExtensionModule> ExtensionModuleList = GetExtensions(Element);
            for (int i = 0; i < ExtensionModuleList.Count; i++)
            {
                if (ExtensionModuleList[i].Name == Name)
                {
                    return ExtensionModuleList[i];
                }
            }
            return null;
        }
        protected List<REXExtensionModule> GetExtensions(TElement Element)
        {
            return REXExtensionModule.GetExtensions(GetValue(Element, REXParameter.ParameterType.Extensions));
        }
        /// <summary>
        /// Serializes the modules with BuildExtensions and stores the result as the element's
        /// Extensions value, returning SetValue's result.
        /// </summary>
        protected bool SetExtensions(TElement Element, ref List<REXExtensionModule> Extensions)
        {
            string NewExtensions = REXExtensionModule.BuildExtensions(ref Extensions);
            return SetValue(Element, REXParameter.ParameterType.Extensions, ref NewExtensions);
        }

        /// <summary>
        /// True when the stored version is empty or older than "2010." + VersionCurrent under
        /// System.Version ordering, e.g. the fallback "1.0" is older than "2010.2"; a string
        /// System.Version cannot parse throws.
        /// </summary>
        protected bool MustUpdate()
        {
            string version = LoadParametersVersion();
            if (string.IsNullOrEmpty(version))
                return true;
            else
            {
                Version loadedVersion = new Version(version);
                Version neededVersion = new Version("2010." + REXParameters<TApplication, TElement>.VersionCurrent.ToString());
                if (loadedVersion < neededVersion )
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Does nothing when Valid is false or there is no project element; otherwise writes the
        /// current version string into the project's Parameters value.
        /// </summary>
        protected void SaveParametersVersion()
        {
            if (!Valid())
            {
                return;
            }
            TElement ProjectElement = GetProjectElement();
            if (ProjectElement != null)
            {
                string version = "2010." + REXParameters<TApplication, TElement>.VersionCurrent.ToString();
                SetValue(ProjectElement, REXParameter.ParameterType.Parameters, ref version);
            }
        }
        /// <summary>
        /// Falls back in two ways: an invalid store reports the current version, so MustUpdate
        /// returns false, while a missing project element or empty stored value reports "1.0", so
        /// MustUpdate returns true.
        /// </summary>
        protected string LoadParametersVersion()
        {
            if (!Valid())
            {
                return ("2010." + REXParameters<TApplication, TElement>.VersionCurrent.ToString());
            }
            TElement ProjectElement = GetProjectElement();
            if (ProjectElement != null)
            {
                string Version = GetValue(ProjectElement, REXParameter.ParameterType.Parameters);
                if (string.IsNullOrEmpty(Version) == false)
                {
                    return Version;
                }
            }
            return "1.0";
        }

        /// <summary>
        /// Overrides in this class that throw, like this one, are reached through virtual dispatch
        /// from State, the version helpers and the slot accessors, which therefore work only where
        /// a subclass overrides them.
        /// </summary>
        public override bool Setup(TApplication App, string ExtensionName)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override bool Exists(TApplication App)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool ValidParameter(TElement Element, REXParameter.ParameterType ParameterType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool Valid()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override TElement GetProjectElement()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override TElement GetElement(int Id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int GetElementId(TElement Element)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool Multiselection()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override bool Multiselection(bool HostsOnly)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Asks for the extension id with a default host and host recognition off; any non-empty id
        /// means the element carries extension data.
        /// </summary>
        public override bool IsExtensionsData(TElement Element)
        {
            TElement HostElement = default(TElement);
            string ExtensionId = GetExtensionIdFromElement(Element, ref HostElement, false);
            if(String.IsNullOrEmpty(ExtensionId))
            {
                return false;
            }
            return true;
        }

        public override bool NoSelection()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override string GetExtensionIdFromSelection()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override string GetExtensionIdFromSelection(ref TElement HostElementRet)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override string GetExtensionIdFromElement(TElement Element, ref TElement HostElementRet)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override string GetExtensionIdFromElement(TElement Element, ref TElement HostElementRet, bool RecognizeHost)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override string[] GetExtensionsIdFromSelection()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override List<string> GetExtensionsListIdFromSelection(ref List<TElement> HostElementsRet)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override List<string> GetExtensionsIdFromElement(TElement Element, ref List<TElement> HostElementsRet)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override List<string> GetExtensionsIdFromElement(TElement Element, ref List<TElement> HostElementsRet, bool RecognizeHost)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The string accessors that every slot helper above funnels into.
        /// </summary>
        public override bool SetValue(TElement Element, REXParameter.ParameterType Type, ref string Value)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override string GetValue(TElement Element, REXParameter.ParameterType Type)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
