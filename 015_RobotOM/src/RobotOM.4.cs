using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
    //
    // Summary:
    //     Definitions of object local X axis direction. Used only if attribute IRobotObj::IRX
    //     is set to I_OLX_DEFINITION or I_OLX_DEFINITION_COMPACT.
    public enum IRobotObjLocalXDirDefinitionType
    {
        //
        // Summary:
        //     Shows that the element local x axis direction is not defined neither by
        //     Cartesian nor by polar vector. This value is returned only. It cannot
        //     be set. Default value of IRobotObjLocalXDirDefinitionType.
        I_OLXDDT_UNDEFINED = 0,

        //
        // Summary:
        //     Shows that the local x axis direction is defined by Cartesian vector.
        I_OLXDDT_CARTESIAN = 1,

        //
        // Summary:
        //     Shows that the local x axis direction is defined by polar vector.
        I_OLXDDT_POLAR = 2,
    }

    //
    // Summary:
    //     Specifies types of modification object.
    public enum IRobotObjModificationType
    {
        //
        // Summary:
        //     No modification at all.
        I_OMT_NONE = 17,

        //
        // Summary:
        //     Extrusion Function.
        I_OMT_EXTRUSION = 7,

        //
        // Summary:
        //     Rotation Function.
        I_OMT_LATHE = 8,

        //
        // Summary:
        //     Taper Function.
        I_OMT_PYRAMID = 9,
    }

    /// <summary>
    /// Int-to-int dictionary exposed by the COM server; the interface is only declared here, and
    /// every call goes to the COM object behind it.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("49EFBD7B-C6F4-41EA-9C67-3B03DDA66F7A")]
    public interface IRobotNumbersDictionary
    {
        //
        // Summary:
        //     Sets a value for the specified key. If value already exists it will replace
        //     it.
        //
        // Parameters:
        //   _key:
        //     Key for setting.
        //
        //   _value:
        //     Value that identifies key.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void Set([In] int _key, [In] int _value);
        //
        // Summary:
        //     Finds key in the collection.
        //
        // Parameters:
        //   _key:
        //     Key for finding.
        //
        // Returns:
        //     Key index. -1 if the key was not found.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        int Find([In] int _key);
        //
        // Summary:
        //     Deletes a row in collection.
        //
        // Parameters:
        //   _key:
        //     Key for deletion.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void Delete([In] int _key);
        //
        // Summary:
        //     Gets a value of the specified index. If index does not exist it returns error.
        //
        // Parameters:
        //   _idx:
        //     Index for getting
        //
        //   _key:
        //     Out key.
        //
        //   _value:
        //     Out value.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void Get([In] int _idx, out int _key, out int _value);
        //
        // Summary:
        //     Gets a value by the specified key.
        //
        // Parameters:
        //   _key:
        //     Key for getting.
        //
        //   _value:
        //     Out value. If value not found it will be -1.
        //
        // Returns:
        //     Key index.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        int FindGet([In] int _key, out int _value);
    }

    //
    // Summary:
    //     Defines an object attributes such as labels, local system and etc.
    [ComImport]
    [Guid("8BCE3160-C81D-11D3-B7B9-0050DA76755E")]
    [TypeLibType((short)4160)]
    public interface IRobotObjAttributes
    {
        //
        // Summary:
        //     Customize or adds a new label for the object. This label is used for the
        //     object identification instead of a number. If the object does not have a
        //     label, that means that the user can not identify it.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        //   lab_name:
        //     Label name of type IRobotLabelType.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void SetLabel([In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);
        //
        // Summary:
        //     Finds out if the required label exists for the object.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        // Returns:
        //     1 - if the object has the required label The number of label in label collection
        //     - if the object does not have this label
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        int HasLabel([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Returns an object label.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        // Returns:
        //     Object label name.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelName([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Removes a selected label.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void RemoveLabel([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Returns a collection of labels defined for the object.
        //
        // Returns:
        //     Object of type IRobotCollection of type IRobotLabel.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetLabels();
        //
        // Summary:
        //     Defines the direction of the object local X axis.
        //
        // Parameters:
        //   def_type:
        //     Value of IRobotObjLocalXDirDefinitionType.
        //
        //   _x:
        //     X-component of normalized vector of the local X axis.
        //
        //   _y:
        //     Y-component of normalized vector of the local X axis.
        //
        //   _z:
        //     Z-component of normalized vector of the local X axis.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        void SetDirX([In] IRobotObjLocalXDirDefinitionType def_type, [In] double _x, [In] double _y, [In] double _z);
        //
        // Summary:
        //     Returns a direction vector of the object local X axis.
        //
        // Parameters:
        //   _x:
        //     X-component of normalized vector of the local X axis.
        //
        //   _y:
        //     Y-component of normalized vector of the local X axis.
        //
        //   _z:
        //     Z-component of normalized vector of the local X axis.
        //
        // Returns:
        //     Value of IRobotObjLocalXDirDefinitionType.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
    }

    //
    // Summary:
    //     Defines an edge of the object.
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("3E306750-C804-11D3-B7B9-0050DA76755E")]
    public interface IRobotObjEdge
    {
        //
        // Summary:
        //     Finds out if the required label exists for the object.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        // Returns:
        //     1 - if the object has the required label The number of label in label collection
        //     - if the object does not have this label
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        int HasLabel([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Customize or adds a new label for the object. This label is used for the
        //     object identification instead of a number. If the object does not have a
        //     label, that means that the user can not identify it.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        //   lab_name:
        //     Label name of type IRobotLabelType.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void SetLabel([In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);
        //
        // Summary:
        //     Returns an object label.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        // Returns:
        //     IRobotLabel label object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Returns an object label.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        // Returns:
        //     Object label name.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelName([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Removes a selected label.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void RemoveLabel([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Returns a collection of labels defined for the object.
        //
        // Returns:
        //     Object of type IRobotCollection of type IRobotLabel.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetLabels();
        //
        // Summary:
        //     Divides an edge into N equal parts.
        //
        // Parameters:
        //   _n:
        //     Number of division parts.
        //
        //   _only_gen_nodes:
        //     Tells if to create only general node, or general node and other intersections.:
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void DivideN([In] int _n, [In] bool _only_gen_nodes = false);
        //
        // Summary:
        //     Divides an edge according to the coordinate of one of two ends.
        //
        // Parameters:
        //   _x:
        //     Division coordinate. This is an X-coordinate for division coordinate values
        //     PX or PX2 and a Y-coordinate for division coordinate values PY or PY2.
        //
        //   _relative:
        //     Decides which end to take when calculating relative coordinates:: false - if
        //     relative coordinate _x is measured from start node (IRobotObjEdge::N1) 1 - if
        //     relative coordinate _x is measured from end node (IRobotObjEdge::N2)
        //
        //   _only_gen_node:
        //     Tells if to create only general node, or general node and other intersections.:
        //     false - if this function should create a node at point intersecting a perpendicular
        //     and this object true - if this function should create a node at point intersecting
        //     a perpendicular and other objects, too
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void Divide([In] double _x, [In] bool _relative = false, [In] bool _only_gen_node = false);
        //
        // Summary:
        //     Designs equal division at a part of an edge.
        //
        // Parameters:
        //   _val:
        //     Division value. Define the distance to divide.
        //
        //   _axis:
        //     Division axis. Tells which of the three coordinate planes to use:: I_AXIS_X
        //     - XY plane (perpendicular to Z axis) I_AXIS_Y - XZ plane (perpendicular
        //     to Y axis) I_AXIS_Z - YZ plane (perpendicular to X axis) I_AXIS_U - P1P2
        //     plane in base coordinate system I_AXIS_V - UA plane in base coordinate
        //     system
        //
        //   _only_gen_node:
        //     Tells if to create only general node, or all edge nodes.:
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        void DivideByPlane([In] double _val, [In] IRobotGeoCoordinateAxis _axis, [In] bool _only_gen_node = false);
    }

    //
    // Summary:
    //     Defines a finite elements mesh of the object.
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("D8710336-0DA6-4A25-BB70-DAA48157C822")]
    public interface IRobotObjMesh
    {
        //
        // Summary:
        //     Generates a finite elements mesh of the specified object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void Generate();
        //
        // Summary:
        //     Removes the finite elements mesh of the specified object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void Remove();
        //
        // Summary:
        //     Returns a finite elements mesh quality.
        //
        // Parameters:
        //   _out_q1:
        //     Quality number 1.
        //
        //   _out_q2:
        //     Quality number 2.
        //
        //   _out_fes:
        //     Objects and indeces list.
        //
        //   _in_precision:
        //     Calculation precision.
        //
        //   _in_objs:
        //     Objects list.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void GetQuality(out double _out_q1, out double _out_q2, [MarshalAs(UnmanagedType.BStr)] out string _out_fes, [In] double _in_precision = 0.5, [In][MarshalAs(UnmanagedType.BStr)] string _in_objs = "");
        //
        // Summary:
        //     Sets a basic model points.
        //
        // Parameters:
        //   _model_points:
        //     Basic model points.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void SetBasePoints([In][MarshalAs(UnmanagedType.Interface)] IRobotNumbersArray _model_points);
        //
        // Summary:
        //     Returns a basic model points.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotNumbersArray GetBasePoints();
    }

    //
    // Summary:
    //     Defines an object from the extrusion modification.
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("3E306749-C804-11D3-B7B9-0050DA76755E")]
    public interface IRobotObjModifExtrusion : IRobotObjModification
    {
        //
        // Summary:
        //     Removes all objects from the collection.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void Clear();
        //
        // Summary:
        //     Adds a new operation to the object.
        //
        // Parameters:
        //   operation:
        //     Operation of type IRobotObjOperation that will be added to the modification
        //     operations list (array).
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] IRobotObjOperation operation);
    }

    //
    // Summary:
    //     Defines an object from the lathe modification.
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("3E30674A-C804-11D3-B7B9-0050DA76755E")]
    public interface IRobotObjModifLathe : IRobotObjModification
    {
        //
        // Summary:
        //     Removes all objects from the collection.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void Clear();
        //
        // Summary:
        //     Adds a new operation to the object.
        //
        // Parameters:
        //   operation:
        //     Operation of type IRobotObjOperation that will be added to the modification
        //     operations list (array).
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] IRobotObjOperation operation);
    }

    //
    // Summary:
    //     Defines an object from the pyramid modification.
    [ComImport]
    [Guid("3E30674B-C804-11D3-B7B9-0050DA76755E")]
    [TypeLibType((short)4160)]
    public interface IRobotObjModifPyramid : IRobotObjModification
    {
        //
        // Summary:
        //     Removes all objects from the collection.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void Clear();
        //
        // Summary:
        //     Adds a new operation to the object.
        //
        // Parameters:
        //   operation:
        //     Operation of type IRobotObjOperation that will be added to the modification
        //     operations list (array).
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] IRobotObjOperation operation);
        //
        // Summary:
        //     Adds a new point to the pyramid polygon.
        //
        // Parameters:
        //   Point:
        //     Coordinates of the point to be added of type RobotGeoPoint3D.
        //
        //   _factor:
        //     No factor applicable to Point when defined by apex point. No factor applicable
        //     to Point if defined as center point. A factor that indicates the scale of
        //     Point. The factor is applicable if defined as corner point. Scales the size
        //     of the polygon in the first modification.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        void AddPoint([In][MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D Point, [In][MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _factor);
        //
        // Summary:
        //     Removes all points from the pyramid polygon.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        void ClearPoints();
    }

    //
    // Summary:
    //     Basic interface for modifications.
    [ComImport]
    [Guid("3E306747-C804-11D3-B7B9-0050DA76755E")]
    [TypeLibType((short)4160)]
    public interface IRobotObjModification
    {
        //
        // Summary:
        //     Removes all objects from the collection.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void Clear();
        //
        // Summary:
        //     Adds a new operation to the object.
        //
        // Parameters:
        //   operation:
        //     Operation of type IRobotObjOperation that will be added to the modification
        //     operations list (array).
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] IRobotObjOperation operation);
    }

    //
    // Summary:
    //     Defines an object.
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("8BCE3162-C81D-11D3-B7B9-0050DA76755E")]
    public interface IRobotObjObject : IRobotDataObject
    {
        //
        // Summary:
        //     Customize or adds a new label for the object. This label is used for the
        //     object identification instead of a number. If the object does not have a
        //     label, that means that the user can not identify it.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        //   lab_name:
        //     Label name of type IRobotLabelType.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void SetLabel([In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);
        //
        // Summary:
        //     Finds out if the required label exists for the object.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        // Returns:
        //     1 - if the object has the required label The number of label in label collection
        //     - if the object does not have this label
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        int HasLabel([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Removes a selected label.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void RemoveLabel([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Returns an object label.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        // Returns:
        //     Object label name.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelName([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Returns an object label.
        //
        // Parameters:
        //   lab_type:
        //     Label type.
        //
        // Returns:
        //     IRobotLabel label object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In] IRobotLabelType lab_type);
        //
        // Summary:
        //     Returns a collection of labels defined for the object.
        //
        // Returns:
        //     Object of type IRobotCollection of type IRobotLabel.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetLabels();
        //
        // Summary:
        //     Returns the specified object part type.
        //
        // Parameters:
        //   part_num:
        //     Object part number.
        //
        // Returns:
        //     Object part type. Value of IRobotObjPartType.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        IRobotObjPartType GetPartType([In] int part_num);
        //
        // Summary:
        //     Returns an object part.
        //
        // Parameters:
        //   _part_num:
        //     Part number.
        //
        // Returns:
        //     section of type IRobotObjPart.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotObjPart GetPart([In] int _part_num);
        //
        // Summary:
        //     Initializes object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        void Initialize();
        //
        // Summary:
        //     Redefines an object after the parent assigned modifications and attributes.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        void Update();
        //
        // Summary:
        //     Calculates the area of the object.
        //
        // Returns:
        //     Area value.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        double CalcArea();
        //
        // Summary:
        //     Calculates the volume of the object.
        //
        // Returns:
        //     Volume value.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        double CalcVol();
        //
        // Summary:
        //     Get FiniteElementDataSet structure array
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        void GetFiniteElemsData([In][MarshalAs(UnmanagedType.Interface)] RobotFiniteElementDataSet _ret_data);
    }
}
