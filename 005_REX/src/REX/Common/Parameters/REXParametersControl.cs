/*
 * Moves an extension's data between a host element and string arrays produced or consumed by
 * overridable hooks, using the five Data slots plus the Id and Extension values. Saving writes the
 * hook's strings, verifies each slot by reading it back, then stamps the element with its own id
 * and this extension's name; loading checks State and the Extension value before handing the
 * non-empty slots to the load hook. Other helpers blank every slot under both parameter lists and
 * link an element to a host by storing the host's id.
 */
using System.Collections.Generic;
using ErrorLogging;

namespace REX.Common.Parameters
{
    public class REXParametersControl<TApplication, TElement> : REXParameters<TApplication, TElement>
    {
        public REXParametersControl()
            : base()
        {
        }

        /// <summary>
        /// The default hooks accept everything; a subclass fills or reads the string array, and a
        /// false return makes the save or load fail.
        /// </summary>
        public virtual bool OnLoadFromString(ref string[] Strings, REXSystem.DataOperationType OperationType)
        {
            return true;
        }
        public virtual bool OnSaveToString(ref string[] Strings, REXSystem.DataOperationType OperationType)
        {
            return true;
        }

        public virtual bool SaveToHost(TElement Element)
        {
            return SaveToHost(Element, REXSystem.DataOperationType.Data);
        }
        public virtual bool SaveToHost(TElement Element, REXSystem.DataOperationType OperationType)
        {
            return SaveToHost(Element, OperationType, true);
        }
        /// <summary>
        /// A null element returns false. The hook must return one to four strings; slot i gets
        /// string i and later slots get an empty string, so ["a","b"] writes a, b and three empty
        /// values. With SaveData false only Id and Extension are written. Any failure is logged
        /// before returning false.
        /// </summary>
        public virtual bool SaveToHost(TElement Element, REXSystem.DataOperationType OperationType, bool SaveData)
        {
            if (Element == null)
            {
                return false;
            }
            bool b = true;
            if (SaveData)
            {
                string[] s = new string[1];
                b = OnSaveToString(ref s, OperationType);
                if (b && s.Length > 0 && s.Length < 5)
                {
                    string v = "";
                    for (int i = 0; i < 5; i++)
                    {
                        v = "";
                        if (i < s.Length)
                        {
                            v = s[i];
                        }
                        SetValueData(Element, ref v, i);
                        if (GetValueData(Element, i) != v)
                        {
                            b = false;
                            break;
                        }
                    }
                    // A read-back mismatch leaves b false, so the save fails.
                }
                else
                {
                    b = false;
                }
            }
            if (b)
            {
                // Stores the element's own id, which State later compares against to detect a
                // copied element.
                string Id = GetElementId(Element).ToString();
                SetValue(Element, REXParameter.ParameterType.Id, ref Id);
                SetValue(Element, REXParameter.ParameterType.Extension, ref ExtensionName);
            }
            if (b == false)
            {
                ErrorLog.SetContext("");
                ErrorLog.Write(ErrorLog.Severity.Error, "Error on setting REX parameters!");
            }

            return b;
        }
        public virtual bool LoadFromHost(TElement Element)
        {
            return LoadFromHost(Element, REXSystem.DataOperationType.Data);
        }
        /// <summary>
        /// Only elements whose Extension value is exactly ExtensionName load, so one owned only
        /// through its Extensions module list returns false even when State reports Ok. Slots are
        /// read in order up to the first empty one; with no data the hook is skipped and the result
        /// is true.
        /// </summary>
        public virtual bool LoadFromHost(TElement Element, REXSystem.DataOperationType OperationType)
        {
            if (Element == null)
            {
                return false;
            }
            REXParameter.ParameterState State = this.State(Element);
            if (State == REXParameter.ParameterState.Ok || State == REXParameter.ParameterState.Copied)
            {
                string Extension = GetValue(Element, REXParameter.ParameterType.Extension);
                if (Extension == ExtensionName)
                {
                    List<string> s = new List<string>();
                    for (int i = 0; i < 5; i++)
                    {
                        string v = GetValueData(Element, i);
                        if (v == null || v == "")
                        {
                            break;
                        }
                        else
                        {
                            s.Add(v);
                        }
                    }
                    string[] StringArray = s.ToArray();
                    bool b = true;
                    if (StringArray.Length > 0)
                    {
                        b = OnLoadFromString(ref StringArray, REXSystem.DataOperationType.Data);
                    }
                    return b;
                }
            }
            return false;
        }
        /// <summary>
        /// Runs once with the compatible list and once with the current list, so values under both
        /// parameter sets get blanked, and leaves the current list active. Individual write results
        /// are ignored, so any non-null element returns true.
        /// </summary>
        public virtual bool ClearHost(TElement Element)
        {
            if (Element == null)
            {
                return false;
            }
            for (byte n = 0; n < 2; n++)
            {
                UseParameters(n == 0);
                string Empty = "";
                for (int i = 0; i < 5; i++)
                {
                    SetValueData(Element, ref Empty, i);
                }
                for (int i = 0; i < 10; i++)
                {
                    SetValueBuffer(Element, ref Empty, i);
                }
                SetValue(Element, REXParameter.ParameterType.Id, ref Empty);
                SetValue(Element, REXParameter.ParameterType.Extension, ref Empty);
                SetValue(Element, REXParameter.ParameterType.Group, ref Empty);
                SetValue(Element, REXParameter.ParameterType.New, ref Empty);
                SetValue(Element, REXParameter.ParameterType.Position, ref Empty);
                SetValue(Element, REXParameter.ParameterType.Extensions, ref Empty);
                SetValue(Element, REXParameter.ParameterType.Parameters, ref Empty);
                SetValue(Element, REXParameter.ParameterType.Tag, ref Empty);
                SetValue(Element, REXParameter.ParameterType.ViewId, ref Empty);
            }
            return true;
        }

        /// <summary>
        /// Writes the host's id into the element's Id value, so State, comparing it with the
        /// element's own id, reports Copied unless the host is the element itself. Only the Id
        /// write decides the result.
        /// </summary>
        public virtual bool SetHostId(TElement HostElement, TElement Element)
        {
            if (HostElement == null || Element == null)
            {
                return false;
            }
            string Id = GetElementId(HostElement).ToString();
            SetValue(Element, REXParameter.ParameterType.Extension, ref ExtensionName);
            return SetValue(Element, REXParameter.ParameterType.Id, ref Id);
        }
        /// <summary>
        /// Returns -1 for a null element or an Id value that does not parse as an integer.
        /// </summary>
        public virtual int GetHostId(TElement Element)
        {
            if (Element == null)
            {
                return -1;
            }
            string s = GetValue(Element, REXParameter.ParameterType.Id);
            int i = -1;
            if (int.TryParse(s, out i))
            {
                return i;
            }
            return -1;
        }
        /// <summary>
        /// Looks the host up by the stored id and returns the type's default when none is stored.
        /// </summary>
        public virtual TElement GetHost(TElement Element)
        {
            if (Element == null)
            {
                return default(TElement);
            }
            int i = GetHostId(Element);
            if (i != -1)
            {
                return GetElement(i);
            }
            return default(TElement);
        }
    }
}
