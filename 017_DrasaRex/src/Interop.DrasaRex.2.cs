/*
 * Declares managed bindings for a set of COM dual interfaces and holds no implementation or state
 * of its own. Each call goes through the runtime-callable wrapper to whatever COM server supplies
 * the object. The interfaces chain into one another. IRbCSDbEditService hands out IRbCSDbEditor
 * and IRbCSDefaultObjEditor. An editor returns IRbCSData, which in turn returns IRbCSAttribute.
 * IRbCSDBUserObject exposes an IRbCSDBUserObjData through Data. Any required order of calls is
 * decided by the server, not by these declarations.
 */
namespace DrasaRex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means instances only come from COM objects: casting a wrapper to this interface
    /// makes the runtime call QueryInterface with the Guid, so a Guid that differs from the
    /// server's IID fails with InvalidCastException. FDual plus FDispatchable means callers may
    /// reach members through the vtable or late-bound through IDispatch by DispId. For the vtable
    /// path, member order fixes the slot order after IDispatch, so reordering or inserting members
    /// here sends calls to the wrong server method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("BAD6C6FF-44BE-4291-B42D-395C01F8EA33")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSDBUserObjLocale {
        
        /// <summary>
        /// The getter and setter repeat DispId 1 because they are the get and put halves of one COM
        /// property. The value is a plain 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Lang {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT in both directions, so the managed
        /// type that comes back depends on the VARIANT's type tag; a VT_BSTR arrives as string.
        /// Test the runtime type before casting. This differs from IRbCSDBUserObject.Category,
        /// which is declared as a BSTR string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Category {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Uses the same VARIANT marshaling as Category under DispId 3, so a caller may set any
        /// value the runtime can convert to a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        object Description {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
    }
    
    /// <summary>
    /// Mixes list getters that return VARIANTs with BSTR string properties. It also has one
    /// interface-valued property and a creation method. Because PreserveSig is not set, a failing
    /// HRESULT from the server surfaces as an exception, and the declared return type is the
    /// server's retval.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("5652C5A8-913B-482D-A3C7-2FE0F43E830D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSDBUserObject {
        
        /// <summary>
        /// The list arrives as a VARIANT-wrapped object whose element layout is not declared here,
        /// so callers must inspect its runtime type before indexing into it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetCategoryList();
        
        /// <summary>
        /// The Optional attribute lets C# callers write GetDBList() with no argument; when a string
        /// is supplied it is copied into a BSTR for the duration of the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetDBList([System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilter);
        
        /// <summary>
        /// Returns a VARIANT in the same way as GetCategoryList under DispId 3, so callers handle
        /// the returned object's runtime type the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetNameList();
        
        /// <summary>
        /// Marshaled as a BSTR each way, and a null managed string crosses as a null BSTR. Unlike
        /// the locale interface's VARIANT Category, only strings fit here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string Category {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The lowercase member name is part of the managed surface that callers compile against.
        /// The server binds it by DispId 6 and vtable position, not by the C# spelling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string name {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string DB {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// MarshalAs Interface passes a raw IRbCSDBUserObjData interface pointer. The getter yields
        /// a wrapper around the server's object, and the setter hands the server a reference to the
        /// object supplied.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        IRbCSDBUserObjData Data {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// The three names cross as BSTRs. bIsMetric defaults to 1, but the default is baked into
        /// each C# call site at compile time: CreateDatabase("a", "b", "c") sends bIsMetric = 1
        /// even if the server later changes its own default. The int result is the server's retval.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int CreateDatabase([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDbName, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCategory, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDescription, [System.Runtime.InteropServices.In()] int bIsMetric = 1);
        
        /// <summary>
        /// Returns a VARIANT like GetCategoryList and pairs with LocalCategory and LocalDescription
        /// below, which are plain BSTR strings rather than the VARIANTs used by
        /// IRbCSDBUserObjLocale.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetLocalCategoryList();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        string LocalCategory {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        string LocalDescription {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// A data object that names itself and gives access to attributes by a VARIANT name plus a
    /// 16-bit index. It can also read and write an attribute number and report an error string
    /// through GetLastError.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C4BA9BF7-87AF-4A4E-A180-30675BEA5519")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSData {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName();
        
        /// <summary>
        /// vName is a VARIANT, so any convertible managed value can be passed. idx is a 16-bit
        /// short, so C# callers holding an int need an explicit cast: (short)40000 wraps to -25536
        /// in an unchecked context.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRbCSAttribute GetAttribute([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vName, [System.Runtime.InteropServices.In()] short idx);
        
        /// <summary>
        /// The return is a short, so values above 32767 cannot be represented in what the server
        /// returns through this signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        short GetAttributeNumber([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vName);
        
        /// <summary>
        /// Takes the same short index as GetAttribute but returns a 32-bit int retval rather than a
        /// short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int SetAttributeNumber([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vName, [System.Runtime.InteropServices.In()] short idx);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetLastError();
    }
    
    /// <summary>
    /// A factory interface: both methods return interface pointers that the runtime wraps, so the
    /// editors reach managed code only through this service or other server calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("0AF10546-A94C-4DAE-8FC4-5431C8D90A0B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSDbEditService {
        
        /// <summary>
        /// Both enums cross as their underlying integer values. ComAliasName records the
        /// type-library alias name and does not change what is marshaled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRbCSDbEditor CreateEditor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("DrasaRex.eRbCSObjectType")] eRbCSObjectType objType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("DrasaRex.eRbCSEditorType")] eRbCSEditorType edType);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRbCSDefaultObjEditor CreateDefaultObjEditor();
    }
    
    /// <summary>
    /// An editor interface with lifecycle-style methods and per-entity access by 32-bit index. It
    /// also exposes one four-key indexer and two parameterized properties, written as SpecialName
    /// get_/set_ method pairs.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("1E29AC0C-8489-4634-8165-83E06B5F7A5D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSDbEditor {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Create();
        
        /// <summary>
        /// The id is a 32-bit int passed by value, and the method returns nothing, so any rejection
        /// by the server can only appear as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void SetId([System.Runtime.InteropServices.In()] int id);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int Erase();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRbCSData GetData();
        
        /// <summary>
        /// GetEntityData and RefreshEntity take a 32-bit index; range checks, if any, happen in the
        /// server, and a failing HRESULT becomes an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRbCSData GetEntityData([System.Runtime.InteropServices.In()] int lIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int RefreshEntity([System.Runtime.InteropServices.In()] int lIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int Accept();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Cancel();
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void Close();
        
        /// <summary>
        /// IndexerName("value") emits this indexer as a property named value instead of Item. It
        /// takes four keys: two VARIANT names and two 32-bit numbers, read in C# as
        /// editor[attrName, attrNum, paramName, paramNum]. The getter and setter share DispId 10 as
        /// one parameterized COM property.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("value")]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        object this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vAttrName, [System.Runtime.InteropServices.In()] int lAttrNum, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vParamName, [System.Runtime.InteropServices.In()] int lParamNum] {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// C# cannot declare named parameterized properties, so DispId 11 is exposed as this
        /// SpecialName getter and the matching setter below. Callers invoke them directly as
        /// methods, e.g. editor.get_AttributeNumber(name).
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        int get_AttributeNumber([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vAttrName);
        
        /// <summary>
        /// The setter half of DispId 11 takes the same key, with pVal appended last as the new
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void set_AttributeNumber([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vAttrName, [System.Runtime.InteropServices.In()] int pVal);
        
        /// <summary>
        /// DispId 12 follows the same getter/setter pattern keyed by attribute name, attribute
        /// number and parameter name.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        int get_ParamNum([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vAttrName, int lAttrNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vParamName);
        
        /// <summary>
        /// The setter half of DispId 12 repeats the three keys, with pVal last as the new value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void set_ParamNum([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vAttrName, int lAttrNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vParamName, [System.Runtime.InteropServices.In()] int pVal);
    }
    
    /// <summary>
    /// All three methods key on the same objType and objName BSTR pair. CreateNewDefaultObject also
    /// takes objClassName, and each method returns an int retval.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("79FE7580-A56B-42A0-AD1E-5E46C0B57A3A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSDefaultObjEditor {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int IsDefaultObjDefined([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string objName);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int GetDefaultObjId([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string objName);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int CreateNewDefaultObject([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string objName, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string objClassName);
    }
    
    /// <summary>
    /// An index-based collection: GetCount bounds the indexes used by the getters and
    /// RemoveMaterial. AddMaterial takes a database name and a grade, and GetDefaultMaterial looks
    /// one up by object type.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("7C949B2B-3B32-4FE8-995E-381935E7734C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSMaterialDictionary {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCount();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMaterial([System.Runtime.InteropServices.In()] int lIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void RemoveMaterial([System.Runtime.InteropServices.In()] int lIndex);
        
        /// <summary>
        /// The strings are declared ref, so C# callers must pass variables. The In attribute makes
        /// the marshaler copy them inward only, so caller variables are not updated from the
        /// server's side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void AddMaterial([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string psDBName, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string psGrade);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMaterialDBName([System.Runtime.InteropServices.In()] int lIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void LaunchDefinitionDialog();
        
        /// <summary>
        /// The object type crosses as the enum's underlying integer, and the result comes back as a
        /// BSTR string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetDefaultMaterial([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("DrasaRex.eRbCSObjectType")] eRbCSObjectType iObjType);
    }
    
    /// <summary>
    /// Parallels IRbCSMaterialDictionary for sections: it has a count, index-based get and remove,
    /// and a definition dialog launcher. It also offers per-index database-name and type-id
    /// lookups.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("6B33EF23-7E63-4360-BD5F-F88755A08F42")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSProfileCSStorage {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCount();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void RemoveSection([System.Runtime.InteropServices.In()] int lIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetSection([System.Runtime.InteropServices.In()] int lIndex);
        
        /// <summary>
        /// Takes three ref strings marshaled inward only, so C# callers must pass variables but the
        /// server's changes are not copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void AddSection([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pDB, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pType, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pSize);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void LaunchDefinitionDialog();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetSectionDBName([System.Runtime.InteropServices.In()] int lIndex);
        
        /// <summary>
        /// Unlike the other per-index getters, this returns a 32-bit int rather than a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int GetSectionTypeID([System.Runtime.InteropServices.In()] int lIndex);
    }
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("C808AA83-6508-41B7-B062-A7270EA3BC10")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSProjectSettings {
        
        /// <summary>
        /// The document is marshaled as an IDispatch pointer, so the server sees it only through
        /// late-bound calls on whatever object is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SetDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pDoc);
        
        /// <summary>
        /// Returns a BSTR string and takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetNationalCode();
    }
}
