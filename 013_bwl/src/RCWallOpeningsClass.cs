/*
 * Managed class for the COM openings collection. It implements both collection interfaces, and its
 * two extern members forward enumeration and Add to the COM object.
 */
namespace bwl {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [ClassInterface(((short)(0)))]
    [Guid("C981AEC5-AF31-4202-B2D9-863EF87AFCA3")]
    [TypeLibType(((short)(2)))]
    public class RCWallOpeningsClass : IRCWallOpenings
        , bwl.RCWallOpenings, IEnumerable {

        /// <summary>
        /// The member repeats the interface's enumerator marshaling, so foreach over the class also
        /// receives an IEnumerator wrapped around the COM enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern  IEnumerator GetEnumerator() ;

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RCWallOpening Add() ;
    }
}
