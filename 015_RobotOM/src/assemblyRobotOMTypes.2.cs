/*
 * Declares one COM-imported interface, IRDimManCalcPar, and the int enum IRDimManParRetValue. The
 * interface holds a settable member number, ManMembNo. It has Set/Get...Access pairs for three
 * objects (RDimMembDef, RDimSimEffDef and IRDimCalcConf) and read methods that return a count,
 * then a number, a user number, a BSTR name or an RDimMembDef per entry. Every call goes through
 * the runtime's COM wrapper, and a failed HRESULT is raised as an exception.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the IID requested when a COM object is cast to IRDimManCalcPar. The flags value
    /// 4160 is TypeLibTypeFlags FDispatchable (4096) plus FDual (64).
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("12BA3A11-4088-11D4-8717-0050DA7675E2")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
    public interface IRDimManCalcPar
    {
        
        /// <summary>
        /// The getter and setter share DispId 0x60020000, as COM properties do. Late-bound callers
        /// tell them apart by invoke kind, while early-bound calls use two separate vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        int ManMembNo {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Each Set/Get...Access pair passes and returns the same type as a COM interface pointer,
        /// and the returned object arrives wrapped in a runtime callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        void SetManMembDef(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimMembDef memb_def);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RDimMembDef GetManMembDefAccess();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        void SetManEffDef(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimSimEffDef eff_data);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RDimSimEffDef GetManEffDefAccess();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        void SetCalcConf(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.IRDimCalcConf conf_data);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRDimCalcConf GetCalcConfAccess();
        
        /// <summary>
        /// GetMembNum returns a count and GetMembNo takes a parameter named index, whereas
        /// GetMembUserNo, GetMembName and GetMembDef take one named memb_no.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        int GetMembNum();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        int GetMembNo(
                            [System.Runtime.InteropServices.InAttribute()] 
                            int index);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000A)]
        int GetMembUserNo(
                            [System.Runtime.InteropServices.InAttribute()] 
                            int memb_no);
        
        /// <summary>
        /// The BSTR result is copied into a .NET string, and the marshaler then frees the native
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000B)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMembName(
                            [System.Runtime.InteropServices.InAttribute()] 
                            int memb_no);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000C)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RDimMembDef GetMembDef(
                            [System.Runtime.InteropServices.InAttribute()] 
                            int memb_no);
    }
    
    /// <summary>
    /// Values run from 1 to 3. The default, 0, names no member, so an unset field of this type
    /// matches none of them.
    /// </summary>
    public enum IRDimManParRetValue
    {
        
        I_DMPRV_OK = 1,
        
        I_DMPRV_CANCEL = 2,
        
        I_DMPRV_CALCULATION = 3,
    }
}
