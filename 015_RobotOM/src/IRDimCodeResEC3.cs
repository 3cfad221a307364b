/*
 * Declares a COM interop view of a results object whose values are read through read-only getters,
 * most returning double and a few returning int. No implementation lives here: the runtime wraps
 * an existing COM object that implements this interface identifier, and every property call
 * crosses into that object. Callers obtain an instance from other COM calls and cast it to this
 * type, then read whichever values they need in any order. Nothing is written back through this
 * interface, so reads have no side effects visible from the managed side.
 */
using System;
using System.Runtime.InteropServices;
namespace RobotOM
{
    /// <summary>
    /// ComImport with this Guid binds the interface to a COM object that already implements this
    /// identifier, so changing the Guid makes the cast fail at run time. InterfaceIsDual lets calls
    /// go either through the vtable or through IDispatch by DispId. For a ComImport interface the
    /// declared member order fixes the vtable slots, so reordering or inserting members here would
    /// call the wrong getter on early-bound paths.
    /// </summary>
    [ComImport]
    [Guid("21F70924-8B6C-470F-A19F-5DC40565936D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IRDimCodeResEC3
    {
      /// <summary>
      /// DispIds rise by one per property in declaration order, and late-bound callers reach each
      /// getter only by its id. An id must stay paired with the same property, or IDispatch calls
      /// would return a different value than the vtable path.
      /// </summary>
      [DispId(1610743808)]
      int IsBuckY { get; }
      [DispId(1610743809)]
      int IsBuckZ { get; }
      [DispId(1610743810)]
      double StrsShearY { get; }
      [DispId(1610743811)]
      double StrsShearZ { get; }
      [DispId(1610743812)]
      double StrsComp { get; }
      [DispId(1610743813)]
      double StrsTens { get; }
      [DispId(1610743814)]
      double StrsUprEdgeMY { get; }
      [DispId(1610743815)]
      double StrsRgtEdgeMZ { get; }
      [DispId(1610743816)]
      double StrsLowEdgeMY { get; }
      [DispId(1610743817)]
      double StrsLftEdgeMZ { get; }
      /// <summary>
      /// The section class values come back as int, not as an enum. The marshaller converts each
      /// return value by its declared type, so changing int to another type here would misread the
      /// returned value.
      /// </summary>
      [DispId(1610743818)]
      int ClassOfSect { get; }
      [DispId(1610743819)]
      int ClassOfSectElem1 { get; }
      [DispId(1610743820)]
      int ClassOfSectElem2 { get; }
      [DispId(1610743821)]
      int ClassOfSectElem3 { get; }
      [DispId(1610743822)]
      int ClassOfSectElem4 { get; }
      [DispId(1610743823)]
      double WebSlend { get; }
      [DispId(1610743824)]
      double WebSlend1 { get; }
      [DispId(1610743825)]
      double UppFlanSlend { get; }
      [DispId(1610743826)]
      double LowFlanSlend1 { get; }
      [DispId(1610743827)]
      double LowFlanSlend2 { get; }
      [DispId(1610743828)]
      double BuckSLendLamy { get; }
      [DispId(1610743829)]
      double BuclSlendLamz { get; }
      [DispId(1610743830)]
      double BuckRelSlendLaby { get; }
      [DispId(1610743831)]
      double BuckRelSlendLabz { get; }
      [DispId(1610743832)]
      double LatBuckSlendLamlt { get; }
      [DispId(1610743833)]
      double MaxBuckSlend { get; }
      [DispId(1610743834)]
      double BuckParamKy { get; }
      [DispId(1610743835)]
      double BuckParamKz { get; }
      [DispId(1610743836)]
      double LatBuckParamKlt { get; }
      [DispId(1610743837)]
      double PlastAxForcStrenNplrd { get; }
      [DispId(1610743838)]
      double TensStrenNurd { get; }
      [DispId(1610743839)]
      double PlastTensStrenNtrd { get; }
      [DispId(1610743840)]
      double PlastCompStrenNcrd { get; }
      [DispId(1610743841)]
      double BuckStrenNbyrd { get; }
      [DispId(1610743842)]
      double BuckStrenNbzrd { get; }
      [DispId(1610743843)]
      double OverallBuckStrenNbrd { get; }
      [DispId(1610743844)]
      double LatBuckLengthLd { get; }
      /// <summary>
      /// This getter is declared int while the one just above it is double. Each declared type must
      /// match what the COM object returns for that slot, so keep them as declared when editing.
      /// </summary>
      [DispId(1610743845)]
      int LatBuckParamLd { get; }
      [DispId(1610743846)]
      double InteractParamAlfa { get; }
      [DispId(1610743847)]
      double InteractParamBeta { get; }
      [DispId(1610743848)]
      double LatBuckParamC1 { get; }
      [DispId(1610743849)]
      double LatBuckParamC2 { get; }
      [DispId(1610743850)]
      double WarpingConstantIw { get; }
      [DispId(1610743851)]
      double TorsMomInertIt { get; }
      [DispId(1610743852)]
      double InteractParamMiy { get; }
      [DispId(1610743853)]
      double InteractParamMiz { get; }
      [DispId(1610743854)]
      double InteractParamMilt { get; }
      [DispId(1610743855)]
      double PlastMomStrenMplyrd { get; }
      [DispId(1610743856)]
      double PlastMomStrenMplzrd { get; }
      [DispId(1610743857)]
      double ElastMomStrenMelyrd { get; }
      [DispId(1610743858)]
      double ElastMomStrenMelzrd { get; }
      [DispId(1610743859)]
      double ReducMomStrenMcyrd { get; }
      [DispId(1610743860)]
      double ReducMomStrenMczrd { get; }
      [DispId(1610743861)]
      double ReducMomStrenMnyrd { get; }
      [DispId(1610743862)]
      double ReducMomStrenMnzrd { get; }
      [DispId(1610743863)]
      double ReducMomStrenMvyrd { get; }
      [DispId(1610743864)]
      double ReducMomStrenMvzrd { get; }
      [DispId(1610743865)]
      double LatBuckMomStrenmbrd { get; }
      [DispId(1610743866)]
      double EffectiveMomenMeff { get; }
      [DispId(1610743867)]
      double CritMomenMcr { get; }
      [DispId(1610743868)]
      double ShearStrenTplyrd { get; }
      [DispId(1610743869)]
      double ShearStrenTplzrd { get; }
      [DispId(1610743870)]
      double BuckCoeffXy { get; }
      [DispId(1610743871)]
      double BuckCoeffXz { get; }
      [DispId(1610743872)]
      double BuckCoeffMinXi { get; }
      [DispId(1610743873)]
      double LatBuckParamFilt { get; }
      [DispId(1610743874)]
      double LatBuckCoeffXlt { get; }
      /// <summary>
      /// Binding by name through IDispatch resolves against this exact spelling, so callers using
      /// late binding must write the name as declared.
      /// </summary>
      [DispId(1610743875)]
      double LaodLevel { get; }
      [DispId(1610743876)]
      double MaterCoeffGamma0 { get; }
      [DispId(1610743877)]
      double MaterCoeffGamma1 { get; }
      [DispId(1610743878)]
      double MaterCoeffGamma2 { get; }
      [DispId(1610743879)]
      double CompParamBetaA { get; }
      [DispId(1610743880)]
      double LatBuckParamBetaW { get; }
      [DispId(1610743881)]
      double BendParamBetMy { get; }
      [DispId(1610743882)]
      double BendParamBetaMz { get; }
      [DispId(1610743883)]
      double BendParamBetaMlty { get; }
      [DispId(1610743884)]
      double BendParamBetaMltz { get; }
      [DispId(1610743885)]
      double MomStrengthMpzEuro { get; }
      [DispId(1610743886)]
      double MaterialCapacityFy { get; }
      [DispId(1610743887)]
      double ElastSectModulWyel { get; }
      [DispId(1610743888)]
      double PlastSectModulWypl { get; }
      [DispId(1610743889)]
      double ElastSectModulWzel { get; }
      [DispId(1610743890)]
      double PlastSectModulWzpl { get; }
      [DispId(1610743891)]
      double EffSectModulWyeff { get; }
      [DispId(1610743892)]
      double EffSectModulWzeff { get; }
      [DispId(1610743893)]
      double EffSectAreaSeff { get; }
      [DispId(1610743894)]
      double FlangeAreaAf { get; }
      [DispId(1610743895)]
      double FlangeAreaAw { get; }
      [DispId(1610743896)]
      double AxForceExcentrEny { get; }
      [DispId(1610743897)]
      double AxForcExcentrEnz { get; }
      /// <summary>
      /// These two are declared double, so callers must convert the result themselves if they need
      /// an integer.
      /// </summary>
      [DispId(1610743898)]
      double BuckCurveNumbY { get; }
      [DispId(1610743899)]
      double BuckCurveNumbZ { get; }
      [DispId(1610743900)]
      double BuckCurveCoeffAlfy { get; }
      [DispId(1610743901)]
      double BuckCurveCoeffAlfz { get; }
      [DispId(1610743902)]
      double BuckParamFiy { get; }
      [DispId(1610743903)]
      double BuckParamFiz { get; }
      /// <summary>
      /// The remaining getters close the vtable; any new member would have to follow PartEffRatio5
      /// with the next DispId so that earlier slots and ids stay where they are.
      /// </summary>
      [DispId(1610743904)]
      double MaEffRatio { get; }
      [DispId(1610743905)]
      double PartEffRatio1 { get; }
      [DispId(1610743906)]
      double PartEffRatio2 { get; }
      [DispId(1610743907)]
      double PartEffRatio3 { get; }
      [DispId(1610743908)]
      double PartEffRatio4 { get; }
      [DispId(1610743909)]
      double PartEffRatio5 { get; }
    }
}
