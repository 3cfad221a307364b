/*
 * Declares, without implementation, the operations a host-specific parameter store must supply,
 * generic over the host application and element types: setup and existence checks for an
 * extension, element lookup by integer id, selection queries, reading extension ids from elements
 * or the current selection, and getting and setting string values per parameter type. The ref
 * parameters hand host elements back to the caller alongside the returned ids.
 */
using System;
using System.Collections.Generic;

namespace REX.Common.Parameters
{
    public abstract class REXAbstractParameters<TApplication, TElement>
    {
        public abstract bool Setup(TApplication App, string ExtensionName);
        public abstract bool Exists(TApplication App);
        public abstract bool Valid();

        public abstract bool ValidParameter(TElement Element, REXParameter.ParameterType ParameterType);

        public abstract TElement GetProjectElement();
        public abstract TElement GetElement(int Id);
        public abstract int GetElementId(TElement Element);

        public abstract bool Multiselection();
        public abstract bool Multiselection(bool HostsOnly);

        public abstract bool NoSelection();

        public abstract bool IsExtensionsData(TElement Element);

        public abstract string GetExtensionIdFromSelection();
        public abstract string GetExtensionIdFromSelection(ref TElement HostElementRet);
        public abstract string GetExtensionIdFromElement(TElement Element, ref TElement HostElementRet);
        public abstract string GetExtensionIdFromElement(TElement Element, ref TElement HostElementRet,
            bool RecognizeHost);

        public abstract string[] GetExtensionsIdFromSelection();
        public abstract List<string> GetExtensionsListIdFromSelection(ref List<TElement> HostElementsRet);
        public abstract List<string> GetExtensionsIdFromElement(TElement Element, ref List<TElement> HostElementsRet);
        public abstract List<string> GetExtensionsIdFromElement(TElement Element, ref List<TElement> HostElementsRet,
            bool RecognizeHost);

        /// <summary>
        /// Value is passed by ref, so an implementation may change the caller's string.
        /// </summary>
        public abstract bool SetValue(TElement Element, REXParameter.ParameterType Type, ref string Value);
        public abstract string GetValue(TElement Element, REXParameter.ParameterType Type);
    }
}
