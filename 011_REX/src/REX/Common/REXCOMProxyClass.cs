/*
 * Wraps a COMObject holding a COM instance and exposes it either as object or cast to T. Create
 * picks the class ID, or the creation path, by comparing the platform architecture with
 * LookupMode.Secondary. Interface casts on every read, so an instance not of type T throws
 * InvalidCastException.
 */
using System;
using System.Windows.Forms;
using WindowHost;
using App.ComActivation;

namespace REX.Common
{
	/// <summary>
	/// Class REXCOMProxyClass
	/// </summary>
	public class REXCOMProxyClass<T>
	{
		/// <summary>
		/// Field Obj
		/// </summary>
		protected COMObject Obj						= new COMObject();
		/// <summary>
		/// REXCOMProxyClass
		/// </summary>
		public REXCOMProxyClass()
		{
		}
		protected virtual void Create(string x86GUID, string x64GUID)
		{
			// Under Secondary mode the x64 class ID is used; otherwise the x86 one.
			if(WindowHelper.GetPlatformArchitecture() == Lookup.LookupConstants.LookupMode.Secondary)
			{
				Obj.CreateClassId(x64GUID);
			}
			else
			{
				Obj.CreateClassId(x86GUID);
			}
		}
		protected virtual void Create(string x86GUID)
		{
			// With a single ID, Secondary mode creates the object through ComObjectFactory instead
			// of CreateClassId.
			if(WindowHelper.GetPlatformArchitecture() == Lookup.LookupConstants.LookupMode.Secondary)
			{
				Obj.Object					= ComObjectFactory.CreateComObject(x86GUID);
			}
			else
			{
				Obj.CreateClassId(x86GUID);
			}
		}
		/// <summary>
		/// Property Object
		/// </summary>
		/// <returns>object</returns>
		public object Object
		{
			get
			{
				return(Obj.Object);
			}
		}
		/// <summary>
		/// Property Interface
		/// </summary>
		/// <returns>T</returns>
		public T Interface
		{
			get
			{
				return((T)Obj.Object);
			}
		}
		public virtual void Release()
		{
            Obj.Release();
		}
	}
}
