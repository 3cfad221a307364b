/*
 * Imports a COM collection of named parameters that is read by integer index, searched by a
 * parameter name together with a schema name, and serialized through stream objects. Each call is
 * an extern forwarded to the COM server, so lookup and storage rules are set there.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("D4EE3199-05C9-4A8F-9D82-89DB29A9A946"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
    public class RobotParamCollectionClass : IRobotParamCollection, RobotParamCollection, IRobotSerializable
    {
        /// <summary>
        /// A parameter is identified by its name and schema name together, so Find needs both
        /// strings.
        /// </summary>
        [DispId(0x60020005)]
        public virtual extern int Find([In, MarshalAs(UnmanagedType.BStr)] string _param_name, [In, MarshalAs(UnmanagedType.BStr)] string _schema_name);
        /// <summary>
        /// Both name parts are returned through out BSTR parameters instead of a return value, so
        /// one call yields the pair that Find accepts.
        /// </summary>
        [DispId(0x60020002)]
        public virtual extern void GetFullName([In] int _idx, [MarshalAs(UnmanagedType.BStr)] out string _param_name, [MarshalAs(UnmanagedType.BStr)] out string _schema_name);
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetId([In] int _idx);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60020004)]
        public virtual extern string GetName([In] int _idx);
        [DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetValue([In] int _idx);
        /// <summary>
        /// Read and Write carry no DispId and take their streams as raw IUnknown pointers. Each
        /// reports its outcome as a bool.
        /// </summary>
        public virtual extern bool Read([In, MarshalAs(UnmanagedType.IUnknown)] object _source_stream);
        public virtual extern bool Write([In, MarshalAs(UnmanagedType.IUnknown)] object _dest_stream);
    }
}
