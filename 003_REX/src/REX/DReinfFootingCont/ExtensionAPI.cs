/*
 * Exposes the extension through API interfaces. ExtensionAPI is the root: it builds an automation
 * object and a reinforcement object once, and forwards its selection list to the host. Every
 * object casts the shared REX extension to ExtensionHost, so the extension passed in must be one,
 * or the casts throw. Automation calls are forwarded to the host's user interface taken as an
 * AutomationEngine. The reinforcement chain ends in an object that returns the geometry and bar
 * sets straight from the host.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using REX.API;
using REX.API.Interfaces;
using REX.API.Exceptions;
using REX.API.Reinforcement.FootingCont;
using FootingReinforcement;

namespace REX.DReinfFootingCont
{
    public class ExtensionAPI : REX.Common.REXExtensionObject, IExtensionAPI, ISelection
    {
        /// <summary>
        /// Both sub-objects are built once in the constructor and returned unchanged by the
        /// properties below.
        /// </summary>
        private ExtensionAPIAutomation m_Automation;
        private ExtensionAPIReinforcement m_Reinforcement;

        public ExtensionAPI(REX.Common.REXExtension Ext) : base (Ext)
        {
            m_Automation = new ExtensionAPIAutomation(ThisExtension);
            m_Reinforcement = new ExtensionAPIReinforcement(ThisExtension);
        }

        public IAutomation Automation
        {
            get { return m_Automation; }
        }

        public IReinforcement Reinforcement
        {
            get { return m_Reinforcement; }
        }

        /*
         *  Interface ISelection
         */
        #region ISelection member functions
        public List<object> Objects
        {
            get
            {
                // Both get and set go straight to the host; no copy of the list is kept here.
                return ((ExtensionHost)ThisExtension).OnGetObjects();
            }
            set
            {
                ((ExtensionHost)ThisExtension).OnSetObjects(value);
            }
        }
        #endregion
    }

    public class ExtensionAPIAutomation : REX.Common.REXExtensionObject, IAutomation
    {
        private AutomationEngine m_UserInterface;

        public ExtensionAPIAutomation(REX.Common.REXExtension Ext) : base(Ext)
        {
            // The user interface is captured once, here; if the host's interface is not an
            // AutomationEngine, the as cast leaves the field null and later calls through it
            // throw.
            m_UserInterface = ((ExtensionHost)ThisExtension).GetUserInterface() as AutomationEngine;
        }

        /*
        *  Interface IAutomation
        */
        #region IAutomation member functions
        public int Compare(REXElementData ElementData, REXElementData ElementDataCmp)
        {
            // Works like a comparer: it returns 0 only when both data objects are non-null and the
            // engine reports them equal, and 1 in every other case, never a negative value.
            if (ElementData != null && ElementDataCmp != null)
            {
                if (m_UserInterface.Compare(ElementData, ElementDataCmp))
                {
                    return 0;
                }
            }
            return 1;
        }

        public int Compare(object st_element, object nd_element)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public List<string> Execute(object element, string template)
        {
            // An element that is not a Revit Element reaches the engine as null.
            return m_UserInterface.Execute(element as Autodesk.Revit.Element, template);
        }
        
        public List<string> Execute(List<object> Element, string Template, bool Progress)
        {
            return m_UserInterface.Execute(Element, Template, Progress);
        }

        public REXElementData GetElementData(object element)
        {
            // Null and non-Revit elements return null without calling the engine.
            Autodesk.Revit.Element st_elem = element as Autodesk.Revit.Element;
            if (st_elem != null)
            {
                return m_UserInterface.GetElementData(st_elem);
            }
            return null;
        }

        public bool IsValidTemplate(REXElementData ElementData, string template)
        {
            // Null element data is treated as invalid for any template.
            if (ElementData != null)
            {
                if (m_UserInterface.IsValidTemplate(ElementData, template))
                {
                    return true;
                }
            }
            return false;

        }

        public bool IsValidTemplate(object element, string template)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        #endregion



    }

    public class ExtensionAPIReinforcement : REX.Common.REXExtensionObject, IReinforcement
    {
        private ExtensionAPIReinforcementFootingCont m_DefinitionFootingCont;

        public ExtensionAPIReinforcement(REX.Common.REXExtension Ext) : base(Ext)
        {
            m_DefinitionFootingCont = (ExtensionAPIReinforcementFootingCont)
                    new ExtensionAPIReinforcementFootingCont(ThisExtension);
        }

       
        /*
        *  Interface IReinforcement
        */

        #region IReinforcement member functions
        object IReinforcement.Definition
        {
            // Explicit interface implementation, so Definition is reachable only through
            // IReinforcement and comes back typed as object; it must be cast to
            // IReinforcementFootingCont to reach the footing members.
            get { return m_DefinitionFootingCont; }
        }
        #endregion

    }

    public class ExtensionAPIReinforcementFootingCont : REX.Common.REXExtensionObject, IReinforcementFootingCont
    {
        public ExtensionAPIReinforcementFootingCont(REX.Common.REXExtension Ext) : base(Ext) { }

        #region IReinforcementFootingCont member functions

        /// <summary>
        /// None of these values are cached; each read asks the host again.
        /// </summary>
        Geometry IReinforcementFootingCont.Geometry
        {
            get
            {
                return ((ExtensionHost) ThisExtension).GetGeometry();
            }
        }

        DowelBars IReinforcementFootingCont.DowelBars
        {
            get
            {
                return ((ExtensionHost)ThisExtension).GetDowels();
            }
        }

        LongitudinalBars IReinforcementFootingCont.LongitudinalBars
        {
            get
            {
                // LongitudinalBars is filled from the host's GetStirrups result.
                return ((ExtensionHost)ThisExtension).GetStirrups();
            }
        }

        MainBars IReinforcementFootingCont.MainBars
        {
            get
            {
                return ((ExtensionHost)ThisExtension).GetMainBars();
            }
        }

        #endregion
    }

}
