/*
 * Declares, without implementing anything, the operations a subclass must supply for an
 * application type and an element type: setup and existence checks, validation, element lookup by
 * id, selection queries, reading extension ids from the selection or an element, and reading or
 * writing typed parameter values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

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

        //Selection and Element
        public abstract bool Multiselection();
        public abstract bool Multiselection(bool HostsOnly);
        public abstract bool NoSelection();

        public abstract bool IsExtensionsData(TElement Element);


        public abstract string GetExtensionIdFromSelection();
        /// <summary>
        /// The ref element lets an implementation return the host element it found along with the
        /// id.
        /// </summary>
        public abstract string GetExtensionIdFromSelection(ref TElement HostElementRet);
        public abstract string GetExtensionIdFromElement(TElement Element, ref TElement HostElementRet);
        public abstract string GetExtensionIdFromElement(TElement Element, ref TElement HostElementRet, bool RecognizeHost);

        public abstract string[] GetExtensionsIdFromSelection();
        /// <summary>
        /// List forms return several ids and hand back host elements through the ref list.
        /// </summary>
        public abstract List<string> GetExtensionsListIdFromSelection(ref List<TElement> HostElementsRet);

        public abstract List<string> GetExtensionsIdFromElement(TElement Element, ref List<TElement> HostElementsRet);
        public abstract List<string> GetExtensionsIdFromElement(TElement Element, ref List<TElement> HostElementsRet, bool RecognizeHost);


        /// <summary>
        /// Value is passed by ref, so an implementation may hand back a changed value.
        /// </summary>
        public abstract bool SetValue(TElement Element, REXParameter.ParameterType Type, ref string Value);

        public abstract string GetValue(TElement Element, REXParameter.ParameterType Type);
    }
}
