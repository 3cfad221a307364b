/*
 * Declares managed wrappers for COM classes of the RobotOM server: linear release definitions,
 * load records of several shapes and their manager, a mass-sum results server, and material data
 * and databases. Each class is a ComImport shell whose Guid is the class identifier the runtime
 * uses to create the COM object. Every method is an extern InternalCall stub that the runtime
 * forwards to that object, so no logic runs on the managed side. Numbers travel by value, strings
 * as BSTRs, and objects as COM interface pointers wrapped for managed use. The load record classes
 * share GetValue and SetValue keyed by a short id, and several add point, vector or geometry-layer
 * members.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wraps the COM class for linear release definitions, each tied to an edge (object number plus
    /// edge index), an object with part index, and a label name. ClassInterfaceType.None exposes no
    /// class interface, so COM clients reach these members only through the two implemented
    /// interfaces.
    /// </summary>
    [ComImport()]
    [Guid("4F7AA0C3-AA40-11D4-B879-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotLinearReleaseServerClass : IRobotLinearReleaseServer, RobotLinearReleaseServer
    {
        
        /// <summary>
        /// Adds a definition linking the given edge to the object part under the named label; the
        /// label is marshalled as a BSTR and the bool carries the server's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001)]
        public virtual extern bool Set([In()] int _edge_obj_num, [In()] int _edge_idx, [In()] int _obj_num, [In()] int _part_idx, [In(), MarshalAs(UnmanagedType.BStr)] string _label_name);
        
        /// <summary>
        /// Removes the definition at the given definition index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002)]
        public virtual extern void Remove([In()] int _def_idx);
        
        /// <summary>
        /// Looks up a definition by all four numbers of its edge and object part together,
        /// returning an int from the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        public virtual extern int Find([In()] int _edge_obj_num, [In()] int _edge_idx, [In()] int _obj_num, [In()] int _part_idx);
        
        /// <summary>
        /// The label comes back as a COM interface pointer, which the runtime wraps so callers use
        /// IRobotLabel directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLabel GetLabel([In()] int _def_idx);
        
        /// <summary>
        /// Returns the definition object at the index, marshalled as an interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotLinearReleaseDef Get([In()] int _def_idx);
        
        /// <summary>
        /// Searches by object part, starting at _start_def_idx; callers that omit it start at 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public virtual extern int FindObject([In()] int _obj_num, [In()] int _part_idx, [In()] int _start_def_idx = 1);
        
        /// <summary>
        /// Same kind of search keyed by edge, also starting at 1 when no start index is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        public virtual extern int FindEdge([In()] int _edge_obj, [In()] int _edge_idx, [In()] int _start_def_idx = 1);
        
        /// <summary>
        /// Same kind of search keyed by label name, passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020008)]
        public virtual extern int FindLabel([In(), MarshalAs(UnmanagedType.BStr)] string _label_name, [In()] int _start_def_idx = 1);
        
        /// <summary>
        /// Hands a whole definition list to the server in one call rather than one Set per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020009)]
        public virtual extern void SetMany([In(), MarshalAs(UnmanagedType.Interface)] RobotLinearReleaseDefList _deflist);
    }

    /// <summary>
    /// Trapezoidal bar load record: field access by id, geometry limits, and indexed points that
    /// each carry three coordinates plus a fourth value _x.
    /// </summary>
    [ComImport()]
    [Guid("5F20D235-8091-42E8-9AC3-BA3B6409AB62")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordBarTrapezoidalClass : IRobotLoadRecordBarTrapezoidal, RobotLoadRecordBarTrapezoidal
    {
        
        /// <summary>
        /// Reads one numeric field chosen by the short val_id; the meaning of each id is set by the
        /// server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public virtual extern double GetValue([In()] short val_id);
        
        /// <summary>
        /// Writes one numeric field chosen by val_id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        public virtual extern void SetValue([In()] short val_id, [In()] double val);
        
        /// <summary>
        /// Assigns a geometry layer to the record; the bool carries the server's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030001)]
        public virtual extern bool SetGeoLimits([In(), MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        
        /// <summary>
        /// Returns the record's geometry layer as an interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();

        /// <summary>
        /// Sets all four values of point _pt_idx in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60040002)]
        public virtual extern void SetPoint([In()] int _pt_idx, [In()] double _px, [In()] double _py, [In()] double _pz, [In()] double _x);
        
        /// <summary>
        /// Reads the same four values back through out parameters, so the caller must pass
        /// variables for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60040003)]
        public virtual extern void GetPoint([In()] int _pt_idx, out double _px, out double _py, out double _pz, out double _x);
    }
    
    /// <summary>
    /// The general load record class, implementing IRobotLoadRecord2 with only field access and
    /// geometry limits.
    /// </summary>
    [ComImport()]
    [Guid("2D556A4C-CD92-11D2-986B-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordClass : IRobotLoadRecord2, RobotLoadRecord
    {
        
        /// <summary>
        /// Every load record class here declares GetValue with DispId 0x60020006, so late-bound
        /// callers read fields the same way on any record kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public virtual extern double GetValue([In()] short val_id);
        
        /// <summary>
        /// SetValue likewise uses DispId 0x60020007 in every load record class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        public virtual extern void SetValue([In()] short val_id, [In()] double val);
        
        /// <summary>
        /// Here SetGeoLimits is 0x60030001, but the three-point records use 0x60030003 and the
        /// contour record 0x60030007, so dispatch ids differ per class and must not be copied
        /// between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030001)]
        public virtual extern bool SetGeoLimits([In(), MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();
    }

    /// <summary>
    /// Dead load record, with the same member set and dispatch ids as the general record class but
    /// its own class identifier.
    /// </summary>
    [ComImport()]
    [Guid("8ADDF610-7175-456C-9BAD-311E76544195")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordDeadClass : IRobotLoadRecordDead, RobotLoadRecordDead
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public virtual extern double GetValue([In()] short val_id);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        public virtual extern void SetValue([In()] short val_id, [In()] double val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030001)]
        public virtual extern bool SetGeoLimits([In(), MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();
    }

    /// <summary>
    /// Load record defined by points addressed by which_point, plus field access and geometry
    /// limits.
    /// </summary>
    [ComImport()]
    [Guid("7E464D55-F1B0-11D2-98A2-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordIn3PointsClass : IRobotLoadRecordIn3Points, RobotLoadRecordIn3Points
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public virtual extern double GetValue([In()] short val_id);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        public virtual extern void SetValue([In()] short val_id, [In()] double val);
        
        /// <summary>
        /// Stores three coordinates for the point chosen by which_point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030000)]
        public virtual extern void SetPoint([In()] int which_point, [In()] double _x, [In()] double _y, [In()] double _z);
        
        /// <summary>
        /// Returns the coordinates through out parameters and also an int from the server, unlike
        /// the linear records whose GetPoint returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030001)]
        public virtual extern int GetPoint([In()] int which_point, out double _x, out double _y, out double _z);
        
        /// <summary>
        /// The ids jump from 0x60030001 to 0x60030003; keep them as declared, because late-bound
        /// calls find members by these exact values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030003)]
        public virtual extern bool SetGeoLimits([In(), MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();
    }

    /// <summary>
    /// Contour load record: besides field access it holds a direction vector, indexed points, and a
    /// separate set of indexed contour points.
    /// </summary>
    [ComImport()]
    [Guid("7E464D57-F1B0-11D2-98A2-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordInContourClass : IRobotLoadRecordInContour, RobotLoadRecordInContour
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public virtual extern double GetValue([In()] short val_id);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        public virtual extern void SetValue([In()] short val_id, [In()] double val);
        
        /// <summary>
        /// Sets the vector from three components.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030000)]
        public virtual extern void SetVector([In()] double vx, [In()] double vy, [In()] double vz);
        
        /// <summary>
        /// Returns the three vector components through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030001)]
        public virtual extern void GetVector(out double vx, out double vy, out double vz);
        
        /// <summary>
        /// SetPoint and SetContourPoint are separate members with their own dispatch ids, each
        /// writing its own point set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030002)]
        public virtual extern void SetPoint([In()] int which_point, [In()] double _x, [In()] double _y, [In()] double _z);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030003)]
        public virtual extern int GetPoint([In()] int which_point, out double _x, out double _y, out double _z);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030004)]
        public virtual extern void SetContourPoint([In()] int which_point, [In()] double _x, [In()] double _y, [In()] double _z);
        
        /// <summary>
        /// Contour points are read back through out parameters with no return value, unlike
        /// GetPoint above, which returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030005)]
        public virtual extern void GetContourPoint([In()] int which_point, out double _x, out double _y, out double _z);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030007)]
        public virtual extern bool SetGeoLimits([In(), MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();
    }

    /// <summary>
    /// Linear 3D load record: field access and indexed points, with no geometry-limit members.
    /// </summary>
    [ComImport()]
    [Guid("7E464D54-F1B0-11D2-98A2-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordLinear3DClass : IRobotLoadRecordLinear3D, RobotLoadRecordLinear3D
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public virtual extern double GetValue([In()] short val_id);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        public virtual extern void SetValue([In()] short val_id, [In()] double val);
        
        /// <summary>
        /// Sets the point chosen by which_point from three coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030000)]
        public virtual extern void SetPoint([In()] int which_point, [In()] double _x, [In()] double _y, [In()] double _z);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030001)]
        public virtual extern void GetPoint([In()] int which_point, out double _x, out double _y, out double _z);
    }
    
    /// <summary>
    /// Linear load record with the same members and dispatch ids as the 3D variant; only the Guid
    /// decides which server class is created.
    /// </summary>
    [ComImport()]
    [Guid("5B6731F1-F344-11D2-98A6-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordLinearClass : IRobotLoadRecordLinear, RobotLoadRecordLinear
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public virtual extern double GetValue([In()] short val_id);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        public virtual extern void SetValue([In()] short val_id, [In()] double val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030000)]
        public virtual extern void SetPoint([In()] int which_point, [In()] double _x, [In()] double _y, [In()] double _z);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030001)]
        public virtual extern void GetPoint([In()] int which_point, out double _x, out double _y, out double _z);
    }
    
    /// <summary>
    /// Manager for load records: New and Create both take a record type, Get and Delete act on a
    /// record index.
    /// </summary>
    [ComImport()]
    [Guid("2D556A4D-CD92-11D2-986B-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordMngrClass : IRobotLoadRecordMngr, RobotLoadRecordMngr
    {
        
        /// <summary>
        /// Creates a record of the given type on the server and returns an int rather than the
        /// record object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001)]
        public virtual extern int New([In()] IRobotLoadRecordType record_type);
        
        /// <summary>
        /// Returns the record as the base IRobotLoadRecord interface; casting it to a type-specific
        /// interface makes the runtime query the COM object for that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLoadRecord Get([In()] int record_index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        public virtual extern void Delete([In()] int record_index);
        
        /// <summary>
        /// Unlike New, returns the created record object itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLoadRecord Create([In()] IRobotLoadRecordType _load_type);
    }

    /// <summary>
    /// Thermal three-point record, with the same members and dispatch ids as the plain three-point
    /// record, including the gap before SetGeoLimits.
    /// </summary>
    [ComImport()]
    [Guid("7E464D56-F1B0-11D2-98A2-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordThermalIn3PointsClass : IRobotLoadRecordThermalIn3Points, RobotLoadRecordThermalIn3Points
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public virtual extern double GetValue([In()] short val_id);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        public virtual extern void SetValue([In()] short val_id, [In()] double val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030000)]
        public virtual extern void SetPoint([In()] int which_point, [In()] double _x, [In()] double _y, [In()] double _z);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030001)]
        public virtual extern int GetPoint([In()] int which_point, out double _x, out double _y, out double _z);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030003)]
        public virtual extern bool SetGeoLimits([In(), MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();
    }

    /// <summary>
    /// Mass-sum results: each query takes a case number and a mode number and returns
    /// IRobotDisplacementData.
    /// </summary>
    [ComImport()]
    [Guid("5D2C16E5-41F0-11D4-B823-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotMassSumServerClass : IRobotMassSumServer, RobotMassSumServer
    {
        
        /// <summary>
        /// Returns the Current data set for the case and mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDisplacementData Current([In()] int case_num, [In()] int mode_num);
        
        /// <summary>
        /// Returns the Relative data set for the same case and mode pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDisplacementData Relative([In()] int case_num, [In()] int mode_num);
        
        /// <summary>
        /// Returns the Total data set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDisplacementData Total([In()] int case_num, [In()] int mode_num);
        
        /// <summary>
        /// Returns the PartCoeff data set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDisplacementData PartCoeff([In()] int case_num, [In()] int mode_num);
    }

    /// <summary>
    /// Material data that can be filled from and written back to the material database.
    /// </summary>
    [ComImport()]
    [Guid("5BCE6341-F7F8-11D2-98AB-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotMaterialDataClass : IRobotMaterialData, RobotMaterialData
    {
        
        /// <summary>
        /// Loads the named material into this object; the name is marshalled as a BSTR and the
        /// server returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020042)]
        public virtual extern int LoadFromDBase([In(), MarshalAs(UnmanagedType.BStr)] string mater_name);
        
        /// <summary>
        /// Saves the object's current values to the database.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020043)]
        public virtual extern void SaveToDBase();
    }

    /// <summary>
    /// Material database: lists material names, loads databases by path or name, and holds a
    /// default material name per material type.
    /// </summary>
    [ComImport()]
    [Guid("56AFE685-C294-11D3-B7B3-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotMaterialDatabaseClass : IRobotMaterialDatabase, RobotMaterialDatabase
    {
        
        /// <summary>
        /// Returns every material name as a RobotNamesArray interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNamesArray GetAll();
        
        /// <summary>
        /// Returns only the names of the given material type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNamesArray Get([In()] IRobotMaterialType mater_type);
        
        /// <summary>
        /// Loads from a file path; the int result comes from the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        public virtual extern int LoadFromFile([In(), MarshalAs(UnmanagedType.BStr)] string file_path);
        
        /// <summary>
        /// Loads a database by name rather than by path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        public virtual extern int Load([In(), MarshalAs(UnmanagedType.BStr)] string dbase_name);
        
        /// <summary>
        /// Returns the default material name for a type as a BSTR string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDefault([In()] IRobotMaterialType _mater_type);
        
        /// <summary>
        /// Sets the default material name for a type, the value GetDefault then reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public virtual extern void SetDefault([In()] IRobotMaterialType _mater_type, [In(), MarshalAs(UnmanagedType.BStr)] string _mater_name);
    }
}
