/*
 * Declares managed proxies for RobotOM COM classes. They cover member definitions, profile and
 * effect definitions, a typed stream, units, joint connections, and one enum. Each class is a
 * ComImport coclass bound to its Guid, and each method is an extern InternalCall stub, so the CLR
 * forwards every call to the COM object and no managed logic runs here. Data moves between these
 * objects by passing interface pointers. RDimStream objects carry values into and out of
 * RDimMember. RDimMembers hands members out by number and takes them back through Save.
 * RJointConnectionInfo objects are produced by RJointConnectionServer and passed to the joint
 * classes' SetToRobot and GetFromRobot.
 */
namespace RobotOM {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Creatable coclass: FCanCreate lets `new RDimMemberClass()` activate the COM class registered
    /// under this Guid. Because of ClassInterfaceType.None, no class interface is generated, so
    /// callers reach these methods through IRDimMember or RDimMember.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("EB638127-203E-40B8-A69D-577D33B59EC1")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RDimMemberClass : IRDimMember, RDimMember {
        
        /// <summary>
        /// Takes a caller-supplied RDimStream, marshalled as an interface pointer, and returns
        /// nothing. Any data the call produces can therefore come back only through that stream
        /// object, which must exist before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743814)]
        public virtual extern void GetComplexList([MarshalAs(UnmanagedType.Interface), In()] RDimStream @in);
        
        /// <summary>
        /// Counterpart to GetComplexList that takes the same stream type. Its DispId is one higher,
        /// and both ids must stay as they are for late-bound callers to reach the right member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743815)]
        public virtual extern void SetComplexList([MarshalAs(UnmanagedType.Interface), In()] RDimStream @in);
    }
    
    /// <summary>
    /// Creatable coclass whose members are addressed by integer numbers. Members go out through Get
    /// and New and come back through Save.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("724D0AE4-17F9-4AB4-8000-836E64634BB5")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RDimMembersClass : IRDimMembers, RDimMembers {
        
        /// <summary>
        /// The argument is named index, while Get, New and Delete take a no. Nothing here converts
        /// between the two, so keep track of which kind of value is being passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743809)]
        public virtual extern int UserNo([In()] int index);
        
        /// <summary>
        /// Returns the member for a number as an RDimMember interface pointer, wrapped by the
        /// runtime. Edits on it go to that COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RDimMember Get([In()] int no);
        
        /// <summary>
        /// Takes a member back through its interface pointer. This is the only method here that
        /// accepts an RDimMember into the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        public virtual extern void Save([MarshalAs(UnmanagedType.Interface), In()] RDimMember val);
        
        /// <summary>
        /// Takes two numbers, like_no and new_no, and returns the resulting member as an interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RDimMember New([In()] int like_no, [In()] int new_no);
        
        /// <summary>
        /// Returns an int. The meaning of its values is not defined in this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743813)]
        public virtual extern int Delete([In()] int no);
        
        /// <summary>
        /// The argument is marshalled as an IDispatch pointer rather than a typed interface, so
        /// whatever is passed must be exposable to COM through IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743814)]
        public virtual extern void Generate([MarshalAs(UnmanagedType.IDispatch), In()] object @in);
    }
    
    /// <summary>
    /// Creatable coclass holding profile values and compound data. Every accessor is keyed by an
    /// IRDimProfDefItemType value.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("5BA2AF35-A3F6-11D3-9A6C-00105AC6705D")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RDimProfDefClass : IRDimProfDef, RDimProfDef {
        
        /// <summary>
        /// Takes no arguments and returns nothing. Its effect is defined by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743813)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Each numeric value is addressed by an item and a value-type enum. To get back what was
        /// written, ReadValue must be called with the same item and _type pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743814)]
        public virtual extern void WriteValue([In()] IRDimProfDefItemType item, [In()] IRDimProfDefValType _type, [In()] double val);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743815)]
        public virtual extern double ReadValue([In()] IRDimProfDefItemType item, [In()] IRDimProfDefValType _type);
        
        /// <summary>
        /// The name is sent as a BSTR, and it is stored per item, like the base and type setters
        /// below. GetCmpndName reads it back for the same item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743816)]
        public virtual extern void SetCmpndName([In()] IRDimProfDefItemType item, [MarshalAs(UnmanagedType.BStr), In()] string Name);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCmpndName([In()] IRDimProfDefItemType item);
        
        /// <summary>
        /// The base string is sent as a BSTR per item. It pairs with GetCmpndBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743818)]
        public virtual extern void SetCmpndBase([In()] IRDimProfDefItemType item, [MarshalAs(UnmanagedType.BStr), In()] string Base);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743819)]
        public virtual extern string GetCmpndBase([In()] IRDimProfDefItemType item);
        
        /// <summary>
        /// The compound type is passed as an IRDimProfDefType enum. It crosses COM as that enum's
        /// underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743820)]
        public virtual extern void SetCmpndType([In()] IRDimProfDefItemType item, [In()] IRDimProfDefType Type);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743821)]
        public virtual extern IRDimProfDefType GetCmpndType([In()] IRDimProfDefItemType item);
    }
    
    /// <summary>
    /// Creatable coclass with write/read method pairs whose parameter lists mirror each other.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F2FBBC43-41DA-11D4-8719-0050DA7675E2")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RDimSimEffDefClass : IRDimSimEffDef, RDimSimEffDef {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743808)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Six doubles are passed by value. ReadForces returns them through out parameters in the
        /// same order, N through MZ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743809)]
        public virtual extern void WriteForces([In()] double N, [In()] double QY, [In()] double QZ, [In()] double MX, [In()] double MY, [In()] double MZ);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743810)]
        public virtual extern void ReadForces(out double N, out double QY, out double QZ, out double MX, out double MY, out double MZ);
        
        /// <summary>
        /// Set1 stores three doubles per IRDimEffDefDirType value. ReadValuesSet1 must use the same
        /// _type to get them back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        public virtual extern void WriteValuesSet1([In()] IRDimEffDefDirType _type, [In()] double M1, [In()] double M2, [In()] double M12);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        public virtual extern void ReadValuesSet1([In()] IRDimEffDefDirType _type, out double M1, out double M2, out double M12);
        
        /// <summary>
        /// Set2 stores five doubles per direction type. Their order matches the out parameters of
        /// ReadValuesSet2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743813)]
        public virtual extern void WriteValuesSet2([In()] IRDimEffDefDirType _type, [In()] double MP_MAX, [In()] double MN_MAX, [In()] double M_MID, [In()] double M_1P4L, [In()] double M_3P4L);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743814)]
        public virtual extern void ReadValuesSet2([In()] IRDimEffDefDirType _type, out double MP_MAX, out double MN_MAX, out double M_MID, out double M_1P4L, out double M_3P4L);
        
        /// <summary>
        /// Each extra value is keyed by both a direction enum and a value-type enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743815)]
        public virtual extern void WriteExtraValue([In()] IRDimEffDefDirType _dirType, [In()] IRDimEffDefExtValType _valType, [In()] double val);
        
        /// <summary>
        /// Unlike ReadValue on the profile class, the result comes through the out parameter ret
        /// rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743816)]
        public virtual extern void ReadExtraValue([In()] IRDimEffDefDirType _dirType, [In()] IRDimEffDefExtValType _valType, out double ret);
    }
    
    /// <summary>
    /// Creatable coclass that reads and writes ints, doubles and text. The read methods take no
    /// position, so they read from wherever the stream currently is.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("5BA2AF31-A3F6-11D3-9A6C-00105AC6705D")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RDimStreamClass : IRDimStream, RDimStream {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743808)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Both Size and SeekSet take an IRDimStreamType, so sizes and positions are queried and
        /// set per value of that enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743809)]
        public virtual extern int Size([In()] IRDimStreamType _type);
        
        /// <summary>
        /// SeekSet is the only method here that moves the position, given as an int, within the
        /// chosen stream type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743810)]
        public virtual extern void SeekSet([In()] IRDimStreamType _type, [In()] int pos);
        
        /// <summary>
        /// Writes one int. The COM side stores it as a long, and ReadLong is its read counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        public virtual extern void WriteLong([In()] int val);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        public virtual extern int ReadLong();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743813)]
        public virtual extern void WriteDouble([In()] double val);
        
        /// <summary>
        /// Reads a double at the current position. The matching writer is WriteDouble.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743814)]
        public virtual extern double ReadDouble();
        
        /// <summary>
        /// Text crosses COM as a BSTR in both directions, here and in ReadText.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743815)]
        public virtual extern void WriteText([MarshalAs(UnmanagedType.BStr), In()] string val);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743816)]
        public virtual extern string ReadText();
    }
    
    /// <summary>
    /// Creatable coclass whose DispIds are small numbers: 1, 3, 4 and 5, with no 2. Keep them as
    /// they are, because late-bound callers dispatch by these ids.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("0A62AA01-DD50-11D3-86B6-0050DA7675E2")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RDimUnitsClass : IRDimUnits, RDimUnits {
        
        /// <summary>
        /// The flag is passed as an int, not a bool, so callers pass an integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern void Refresh([In()] int AreRobotUnits);
        
        /// <summary>
        /// Returns a double coefficient for one IRDimUnitType. ReadUserName and format take the
        /// same enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern double ReadToUserCoef([In()] IRDimUnitType Type);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadUserName([In()] IRDimUnitType Type);
        
        /// <summary>
        /// The lowercase name must stay. The class implements IRDimUnits implicitly, so renaming
        /// the method would break its match with the interface member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string format([In()] IRDimUnitType Type, [In()] double val);
    }
    
    /// <summary>
    /// Unlike the RDim classes above, this coclass has no TypeLibType attribute with FCanCreate.
    /// </summary>
    [Guid("04AADC2D-7C0A-477E-9650-2E76E52764C0")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointBeamColumnClass : IRJointBeamColumn, RJointBeamColumn {
        
        /// <summary>
        /// Takes an RJointConnectionInfo interface, such as one returned by CreateInfo or GetInfo
        /// on RJointConnectionServerClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
        
        /// <summary>
        /// Takes the same info type as SetToRobot, passed as an input interface pointer. Anything
        /// read ends up in that object, since nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
    }
    
    [Guid("E5C5FF9E-5785-4690-86C5-8F5A55684004")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointBeamGirderClass : IRJointBeamGirder, RJointBeamGirder {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// Plain enum with explicit values 0 and 1. It crosses COM as its integer value, so the numbers
    /// must not change.
    /// </summary>
    public enum RJointCoeffPunchingMethodType {
        
        I_JCPMT_LESCOURAC_METHOD = 0,
        
        I_JCPMT_BAEL_METHOD = 1,
    }
    
    /// <summary>
    /// Coclass without FCanCreate that exposes only Exist, which returns a bool. Its other
    /// interface members are not implemented here.
    /// </summary>
    [Guid("64A3D933-144A-11D4-B7F8-0050DA76755E")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointColumnBracketClass : IRJointColumnBracket, RJointColumnBracket {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743818)]
        public virtual extern bool Exist();
    }
    
    /// <summary>
    /// Coclass without FCanCreate with the same SetToRobot/GetFromRobot pair and DispIds as the
    /// beam classes.
    /// </summary>
    [Guid("1D07CA2D-1C33-11D4-B7FF-0050DA76755E")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointConcreteColumnClass : IRJointConcreteColumn, RJointConcreteColumn {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// Joint connections are handled by integer number through this coclass. It creates info
    /// objects and connections, looks them up, calculates, and deletes them.
    /// </summary>
    [Guid("31E739D1-B475-11D3-9979-0080C86BE4DF")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointConnectionServerClass : IRJointConnectionServer, RJointConnectionServer {
        
        /// <summary>
        /// Takes no arguments and returns a new RJointConnectionInfo interface. That object can
        /// then be passed to a joint class's SetToRobot or GetFromRobot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RJointConnectionInfo CreateInfo();
        
        /// <summary>
        /// Returns the general IRJointConnection interface for the requested IRJointConnectionType.
        /// A specific joint interface has to be obtained from that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRJointConnection Create([In()] IRJointConnectionType joint_type);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RJointConnectionInfo GetInfo([In()] int num);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRJointConnection Get([In()] int num);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743813)]
        public virtual extern void Delete([In()] int num);
        
        /// <summary>
        /// Takes selection text as a BSTR and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743814)]
        public virtual extern int Find([MarshalAs(UnmanagedType.BStr), In()] string sel_text);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotNumbersArray GetAllNumbers();
        
        /// <summary>
        /// Returns a double for connection num under the given RJointLoad. CalculateNote takes the
        /// same inputs plus a file_path string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743816)]
        public virtual extern double Calculate([In()] int num, [MarshalAs(UnmanagedType.Interface), In()] RJointLoad joint_loads);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743817)]
        public virtual extern double CalculateNote([In()] int num, [MarshalAs(UnmanagedType.Interface), In()] RJointLoad joint_loads, [MarshalAs(UnmanagedType.BStr), In()] string file_path);
        
        /// <summary>
        /// Returns an int, not a bool as RJointColumnBracketClass.Exist does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743818)]
        public virtual extern int Exist([In()] int num);
        
        /// <summary>
        /// Looks a connection up by unique_id rather than by num and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743819)]
        public virtual extern int FindWithId([In()] int unique_id);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743820)]
        public virtual extern void SetExt([In()] IRJointExtType ext);
    }
    
    /// <summary>
    /// Coclass without FCanCreate. After the shared SetToRobot/GetFromRobot pair, its DispIds come
    /// from a higher, non-contiguous range that must be kept as it is.
    /// </summary>
    [Guid("1D07CA27-1C33-11D4-B7FF-0050DA76755E")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointFixedColumnBaseClass : IRJointFixedColumnBase, RJointFixedColumnBase {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
        
        /// <summary>
        /// The material name is read as a BSTR per IRJointColumnBElementType. SetMaterialName
        /// writes it for the same element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809362)]
        public virtual extern string GetMaterialName([In()] IRJointColumnBElementType Type);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809363)]
        public virtual extern void SetMaterialName([In()] IRJointColumnBElementType Type, [MarshalAs(UnmanagedType.BStr), In()] string input);
        
        /// <summary>
        /// The three bolt queries take the same int from_anchors_base. The names, classes and
        /// dimensions come back as three separate arrays, so matching entries across them is up to
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809375)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNamesArray BoltsDimensionNamesVector([In()] int from_anchors_base);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809376)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNamesArray BoltsClassVector([In()] int from_anchors_base);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809377)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotValuesArray BoltsDimensionsVector([In()] int from_anchors_base);
    }
    
    /// <summary>
    /// Coclass without FCanCreate with the SetToRobot/GetFromRobot pair taking an
    /// RJointConnectionInfo.
    /// </summary>
    [Guid("01410349-4B49-11D4-B832-0050DA76755E")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointGussetCrossClass : IRJointGussetCross, RJointGussetCross {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// Coclass without FCanCreate whose two methods have the same signatures and DispIds as
    /// RJointGussetCrossClass.
    /// </summary>
    [Guid("0141034D-4B49-11D4-B832-0050DA76755E")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointGussetFlangeClass : IRJointGussetFlange, RJointGussetFlange {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In()] RJointConnectionInfo info);
    }
}
