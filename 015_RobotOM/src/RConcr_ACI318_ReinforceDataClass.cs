/*
 * Wraps a COM reinforcement-data object that adds bar sizes to the main-direction pair. For each
 * IRConcrReinforceBarType, a bar size can be set and read either as an IRConcr_ACI318_BarDim or as
 * an IRConcr_ACI318_MetricBarDim. Every member is forwarded through COM interop to the object for
 * this GUID.
 */
namespace RobotOM
{
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ClassInterface((short) 0)]
  [System.Runtime.InteropServices.Guid("D99C34E9-2A85-4D2A-9D7C-15C95B791875")]
  public class RConcr_ACI318_ReinforceDataClass : IRConcr_ACI318_ReinforceData, RConcr_ACI318_ReinforceData
  {
    /// <summary>
    /// Shares dispatch id 1610743823 with GetMainDirection in the other reinforcement-data classes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743823)]
    public virtual extern IRConcrReinforceDirection GetMainDirection([System.Runtime.InteropServices.Out] out double _x, [System.Runtime.InteropServices.Out] out double _y, [System.Runtime.InteropServices.Out] out double _z);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743824)]
    public virtual extern void SetMainDirection([System.Runtime.InteropServices.In] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.In] double _x, [System.Runtime.InteropServices.In] double _y, [System.Runtime.InteropServices.In] double _z);

    /// <summary>
    /// The bar-size members use their own dispatch id range starting at 1610809363, separate from
    /// the direction pair.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610809363)]
    public virtual extern void SetBarDim([System.Runtime.InteropServices.In] IRConcrReinforceBarType _type, [System.Runtime.InteropServices.In] IRConcr_ACI318_BarDim _val);

    /// <summary>
    /// Returns the size for the given bar type as an IRConcr_ACI318_BarDim, the same type SetBarDim
    /// takes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610809364)]
    public virtual extern IRConcr_ACI318_BarDim GetBarDim([System.Runtime.InteropServices.In] IRConcrReinforceBarType _type);

    /// <summary>
    /// Metric counterpart of SetBarDim: it uses the same bar type key but takes an
    /// IRConcr_ACI318_MetricBarDim value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610809365)]
    public virtual extern void SetMetricBarDim([System.Runtime.InteropServices.In] IRConcrReinforceBarType _type, [System.Runtime.InteropServices.In] IRConcr_ACI318_MetricBarDim _val);

    /// <summary>
    /// Reads back the metric size for _bar_type; the parameter name differs from SetMetricBarDim,
    /// but its type is the same.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610809366)]
    public virtual extern IRConcr_ACI318_MetricBarDim GetMetricBarDim([System.Runtime.InteropServices.In] IRConcrReinforceBarType _bar_type);
  }
}
