/*
 * Records reinforcement requests on the shared RobotDesignExtension. Each request method sets the
 * run mode, resets ResultOk to false, replaces Messages with an empty list and reduces ElementIds
 * to the one given element; the import and export methods also store the project object. No method
 * here carries out the request itself. The outcome is read back later through GetOperationStatus
 * and GetErrorMessages, which return whatever the extension holds at the time of the call.
 */
using REX.Common;
using REX.API.Interfaces;
using REX.API.Reinforcement.Design;
using RobotReinforcementExtension;
using System.Collections.Generic;

namespace REX.DReinfDesign
{
    public class ReinforcementAPI : REXExtensionObject, IReinforcementDesign
    {
        public ReinforcementAPI( REXExtension Ext ) : base( Ext )
        {
            RobotDesignExtension oApp = ( RobotDesignExtension )ThisExtension;
            // Standard stays the run mode until one of the request methods below replaces it.
            oApp.CurrentRunMode = ReinforcementRequest.Standard;
        }


        public void ExportFromRST2RSA(int ElementID, object RsaReinfProject, bool Freeze, DesignSettings Settings)
        {
            RobotDesignExtension oApp = (RobotDesignExtension)ThisExtension;
            oApp.CurrentRunMode = ReinforcementRequest.Export;
            // ResultOk starts false, so GetOperationStatus reports failure unless the extension
            // sets it to true after handling this request.
            oApp.ResultOk = false;
            oApp.Messages = new List<string>();
            // Clearing before adding leaves exactly one id, so an element from a previous request
            // is never carried over.
            oApp.ElementIds.Clear();
            oApp.ElementIds.Add(ElementID);
            oApp.ComponentObject = RsaReinfProject;
            oApp.IsSkipped = Freeze;
        }

        public void ExportFromRST2RSA(int ElementID, object RsaReinfProject, bool Freeze)
        {
            RobotDesignExtension oApp = (RobotDesignExtension)ThisExtension;
            oApp.CurrentRunMode = ReinforcementRequest.Export;
            oApp.ResultOk = false;
            oApp.Messages = new List<string>();
            oApp.ElementIds.Clear();
            oApp.ElementIds.Add(ElementID);
            oApp.ComponentObject = RsaReinfProject;
            oApp.IsSkipped = Freeze;
        }

        public void ImportFromRSA2RST( int ElementID, object RsaReinfProject, DesignSettings Settings )
        {
            RobotDesignExtension oApp = ( RobotDesignExtension )ThisExtension;
            oApp.CurrentRunMode = ReinforcementRequest.Import;
            oApp.ResultOk = false;
            oApp.Messages = new List<string>();
            oApp.ElementIds.Clear();
            oApp.ElementIds.Add(ElementID);
            oApp.ComponentObject = RsaReinfProject;
        }

        public void ImportFromRSA2RST(int ElementID, object RsaReinfProject)
        {
            RobotDesignExtension oApp = (RobotDesignExtension)ThisExtension;
            oApp.CurrentRunMode = ReinforcementRequest.Import;
            oApp.ResultOk = false;
            oApp.Messages = new List<string>();
            oApp.ElementIds.Clear();
            oApp.ElementIds.Add(ElementID);
            oApp.ComponentObject = RsaReinfProject;
        }

        public void IsElementWithRexReinf( int ElementID )
        {
            RobotDesignExtension oApp = ( RobotDesignExtension )ThisExtension;
            // Only the element id is recorded here, so ComponentObject keeps whatever an earlier
            // import or export left in it.
            oApp.CurrentRunMode = ReinforcementRequest.CheckElement;
            oApp.ResultOk = false;
            oApp.Messages = new List<string>();
            oApp.ElementIds.Clear();
            oApp.ElementIds.Add(ElementID);
        }

        public bool GetOperationStatus()
        {
            RobotDesignExtension oApp = (RobotDesignExtension)ThisExtension;
            return oApp.ResultOk;
        }

        public List<string> GetErrorMessages()
        {
            RobotDesignExtension oApp = (RobotDesignExtension)ThisExtension;
            // This returns the extension's list object itself, which is the one created by the
            // latest request method unless the extension has replaced it since.
            return oApp.Messages;
        }
    }
}
