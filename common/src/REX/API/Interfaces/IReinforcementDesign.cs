using System.Collections.Generic;
using REX.API.Reinforcement.Design;

namespace REX.API.Interfaces
{
    /// <summary>
    /// Exchange of element reinforcement with the analysis program.
    /// </summary>
    public interface IReinforcementDesign
    {
        void ExportFromRST2RSA(int ElementID, object RsaReinfProject, bool Freeze, DesignSettings Settings);
        void ExportFromRST2RSA(int ElementID, object RsaReinfProject, bool Freeze);
        void ImportFromRSA2RST(int ElementID, object RsaReinfProject, DesignSettings Settings);
        void ImportFromRSA2RST(int ElementID, object RsaReinfProject);
        void IsElementWithRexReinf(int ElementID);
        bool GetOperationStatus();
        List<string> GetErrorMessages();
    }
}
