/*
 * Declares a COM interface through which managed code reads seventy-four double values from a COM
 * object, one read-only property per value, with no managed implementation and no managed state. A
 * caller gets an instance by casting a COM object's runtime callable wrapper to this type. Each
 * property read is then forwarded by the runtime to the COM object, either early bound through a
 * vtable slot or late bound through IDispatch using the property's DispId. No getter takes
 * arguments, and the interface itself imposes no order on the reads.
 */
namespace RobotOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The value 4160 is 0x1040, the TypeLibTypeFlags bits FDispatchable (0x1000) and FDual (0x40),
    /// recorded as type-library metadata. The runtime's call layout comes from the default
    /// interface type, which is dual because no InterfaceType attribute is given. Casting a wrapper
    /// to this interface makes the runtime call QueryInterface with the Guid below. If the COM
    /// object does not answer for that Guid, the cast throws InvalidCastException, so the Guid must
    /// stay exactly as the COM side defines it.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [Guid("820E7536-2E4D-4ED6-B818-F03C9B24F991")]
    [ComImport()]
    public interface IRDimCodeResE32_2 {
        
        /// <summary>
        /// DispIds run without gaps from 0x60020000 to 0x60020049 in declaration order, so a
        /// property's position equals its id minus 0x60020000; for example, PartEffRatio6 at
        /// 0x60020008 is the ninth property. Early-bound calls use vtable slots instead. A dual
        /// interface starts with the three IUnknown and four IDispatch slots, so this property is
        /// slot 7 counting from zero. Inserting, removing or reordering any member shifts every
        /// later slot and sends calls to the wrong COM method.
        /// </summary>
        [DispId(0x60020000)]
        double MaEffRatio {
            // InternalCall marks a getter with no managed body; the runtime supplies the call
            // through COM interop. Without PreserveSig the COM method is expected to return an
            // HRESULT and deliver the double through an out/retval parameter. A failing HRESULT is
            // raised as an exception instead of being returned as a value. Property and accessor
            // carry the same DispId here, as they do for every member, and edits should keep them
            // equal.
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// PartEffRatio1 through PartEffRatio5 take ids 0x60020001 to 0x60020005 and vtable slots 8
        /// to 12. For example, PartEffRatio5 is 7 + 5 = slot 12.
        /// </summary>
        [DispId(0x60020001)]
        double PartEffRatio1 {
            [DispId(0x60020001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020002)]
        double PartEffRatio2 {
            [DispId(0x60020002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020003)]
        double PartEffRatio3 {
            [DispId(0x60020003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020004)]
        double PartEffRatio4 {
            [DispId(0x60020004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020005)]
        double PartEffRatio5 {
            [DispId(0x60020005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// These two properties sit between PartEffRatio5 and PartEffRatio6 and take slots 13 and
        /// 14. They must stay here even though the names break the numbered sequence, because
        /// position, not name, fixes both slot and id.
        /// </summary>
        [DispId(0x60020006)]
        double CompPartElastSectModulWyel {
            [DispId(0x60020006)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020007)]
        double CompPartElastSectModulWzel {
            [DispId(0x60020007)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// PartEffRatio6, 6Y, 6Z, 7Y and 7Z continue at ids 0x60020008 to 0x6002000C. This is why
        /// PartEffRatio6's id ends in 8 rather than 6: the two properties above already took 6 and
        /// 7.
        /// </summary>
        [DispId(0x60020008)]
        double PartEffRatio6 {
            [DispId(0x60020008)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020009)]
        double PartEffRatio6Y {
            [DispId(0x60020009)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002000A)]
        double PartEffRatio6Z {
            [DispId(0x6002000A)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002000B)]
        double PartEffRatio7Y {
            [DispId(0x6002000B)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002000C)]
        double PartEffRatio7Z {
            [DispId(0x6002000C)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002000D)]
        double ShearMaxWebSlendBetaV {
            [DispId(0x6002000D)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Like every member of this interface, ProfCodeAct and ProfGroup are declared as double. A
        /// caller receives exactly that type from the getter and must convert it explicitly if it
        /// needs another type.
        /// </summary>
        [DispId(0x6002000E)]
        double ProfCodeAct {
            [DispId(0x6002000E)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002000F)]
        double ProfGroup {
            [DispId(0x6002000F)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020010)]
        double ShearFlanSlendXs {
            [DispId(0x60020010)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020011)]
        double ShearWebSlendYs {
            [DispId(0x60020011)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020012)]
        double EffectSectModulWypleff {
            [DispId(0x60020012)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020013)]
        double EffectSectModulWzpleff {
            [DispId(0x60020013)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020014)]
        double ShearCoeffEtaV {
            [DispId(0x60020014)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020015)]
        double TorsShearStressTauTorsY {
            [DispId(0x60020015)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020016)]
        double TorsShearStressTauTorsZ {
            [DispId(0x60020016)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020017)]
        double ShearExactStressTauY {
            [DispId(0x60020017)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020018)]
        double ShearExactStressTauZ {
            [DispId(0x60020018)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020019)]
        double ShearExactWebAreaAw {
            [DispId(0x60020019)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002001A)]
        double ShearExactFlanArea {
            [DispId(0x6002001A)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002001B)]
        double ShearTorsStrenVtyrd {
            [DispId(0x6002001B)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002001C)]
        double ShearTorsStrenVtzrd {
            [DispId(0x6002001C)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Declared as double like the rest. Callers compare the returned number themselves,
        /// because the interop layer hands back a double, not a bool.
        /// </summary>
        [DispId(0x6002001D)]
        double IsPlastShearAnal {
            [DispId(0x6002001D)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002001E)]
        double ShearMaterialCapacityFs {
            [DispId(0x6002001E)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002001F)]
        double MaxStrsSig {
            [DispId(0x6002001F)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020020)]
        double MaxEffStrsSigEff {
            [DispId(0x60020020)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020021)]
        double EffComprStrsSigEffC {
            [DispId(0x60020021)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020022)]
        double EffBendStrsSigEffMyUpp {
            [DispId(0x60020022)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020023)]
        double EffBendStrsSigEffMzRght {
            [DispId(0x60020023)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020024)]
        double EffBendStrsSigEffMyLow {
            [DispId(0x60020024)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020025)]
        double EffBendStrsSigEffMzLeft {
            [DispId(0x60020025)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// SecCheckVy begins a run of seventeen SecCheck properties, ids 0x60020026 to 0x60020036.
        /// Its slot is 7 + 0x26 = 7 + 38 = 45, and SecCheckMises ends the run at slot 61.
        /// </summary>
        [DispId(0x60020026)]
        double SecCheckVy {
            [DispId(0x60020026)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020027)]
        double SecCheckVz {
            [DispId(0x60020027)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020028)]
        double SecCheckVyTors {
            [DispId(0x60020028)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020029)]
        double SecCheckVzTors {
            [DispId(0x60020029)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002002A)]
        double SecCheckExactVy {
            [DispId(0x6002002A)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002002B)]
        double SecCheckExactVz {
            [DispId(0x6002002B)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002002C)]
        double SecCheckNt {
            [DispId(0x6002002C)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002002D)]
        double SecCheckNc {
            [DispId(0x6002002D)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002002E)]
        double SecCheckMy {
            [DispId(0x6002002E)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002002F)]
        double SecCheckMyVz {
            [DispId(0x6002002F)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020030)]
        double SecCheckMz {
            [DispId(0x60020030)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020031)]
        double SecCheckMzVy {
            [DispId(0x60020031)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020032)]
        double SecCheckNMy {
            [DispId(0x60020032)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020033)]
        double SecCheckNMz {
            [DispId(0x60020033)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020034)]
        double SecCheckMyMz {
            [DispId(0x60020034)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020035)]
        double SecCheckNMyMz {
            [DispId(0x60020035)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020036)]
        double SecCheckMises {
            [DispId(0x60020036)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The four BuckCheck properties occupy ids 0x60020037 to 0x6002003A, which are slots 62 to
        /// 65. BuckCurveY and BuckCurveZ follow at slots 66 and 67.
        /// </summary>
        [DispId(0x60020037)]
        double BuckCheckNb {
            [DispId(0x60020037)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020038)]
        double BuckCheckMy {
            [DispId(0x60020038)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020039)]
        double BuckCheckNyMyMz {
            [DispId(0x60020039)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002003A)]
        double BuckCheckNzMyMz {
            [DispId(0x6002003A)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002003B)]
        double BuckCurveY {
            [DispId(0x6002003B)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002003C)]
        double BuckCurveZ {
            [DispId(0x6002003C)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002003D)]
        double TorsBuckStrenNbtrd {
            [DispId(0x6002003D)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6002003E)]
        double TorsBuckStrenNbtfrd {
            [DispId(0x6002003E)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The CritTors and TorsSlend properties continue at ids 0x6002003F to 0x60020042, which
        /// are slots 70 to 73. Reading them individually costs one interop call each, with no
        /// shared caching on the managed side.
        /// </summary>
        [DispId(0x6002003F)]
        double CritTorsStrenNx {
            [DispId(0x6002003F)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020040)]
        double CritTorsFlexStrenNxy {
            [DispId(0x60020040)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020041)]
        double TorsSlendLambx {
            [DispId(0x60020041)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020042)]
        double TorsFlexSlendLambxy {
            [DispId(0x60020042)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020043)]
        double TorsBuckParamFix {
            [DispId(0x60020043)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020044)]
        double TorsFlexBuckParamFixy {
            [DispId(0x60020044)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020045)]
        double TorsBuckCoeffXx {
            [DispId(0x60020045)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020046)]
        double TorsFlexBuckCoeffXxy {
            [DispId(0x60020046)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// TorsLengthLt at 0x60020047 (slot 78) precedes the two NonEff properties that close the
        /// interface.
        /// </summary>
        [DispId(0x60020047)]
        double TorsLengthLt {
            [DispId(0x60020047)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020048)]
        double NonEffFlanPartBneffFl {
            [DispId(0x60020048)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is the last member: id 0x60020049, slot 7 + 73 = 80, giving the interface 81 vtable
        /// slots in total. Any new member goes after this one with the next id, 0x6002004A. It can
        /// only be called early bound if the COM object's vtable actually has a method at slot 81.
        /// </summary>
        [DispId(0x60020049)]
        double NonEffWebPartHneffWeb {
            [DispId(0x60020049)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
