using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace REX.Common
{
	/// <summary>
	/// COMObject is a class that you can use for OLE interop. An instance of this
	/// class can create an instance of an COM Object. 
	/// </summary>
	public class COMObject
	{
		#region Constructors & Destructors
		/// <summary>
		/// Default constructor </summary>
		public COMObject()
		{
			m_COMObject = null;
		}
		
		/// <summary>
		/// Construct a COMObject from the ProgId of an application</summary>
		/// <param name="ProgId">progId of application</param>
		public COMObject(string ProgId)
		{
			// On failure the wrapped object stays null and later calls return null instead of
			// throwing.
			Create(ProgId);
		}
		
		/// <summary>
		/// Construct a COMObject from an existing object</summary>
		/// <param name="COMObject">object</param>
		public COMObject(object COMObject)
		{
			m_COMObject = COMObject;
		}
		#endregion
		
		#region Public members
		/// <summary>
		/// Object referenced by this class. This object is initialized using the progId 
		/// in the constructor(or Create method).</summary>
		public object Object
		{
			get{return m_COMObject;}
			set{m_COMObject = value;}
		}
		
		/// <summary>
		/// Decrement the reference count of the underlying object.</summary>
		public void Release()
		{
			if (m_COMObject != null)
			{
				// Releases one reference but keeps the field set, so the wrapper still points at
				// the released object.
				Marshal.ReleaseComObject(m_COMObject);
			}
		}

		/// <summary>
		/// Create an instance of the TM object of previously available progId in the constructor</summary>
		/// <param name="ProgId">progId of application</param>
		/// <returns>
		/// true -> successful Creation of the TMObject
		/// false-> could not create the TMObject</returns>
		public bool Create(string ProgID)
		{
			// Any object held before is released before a new one is created.
			if (m_COMObject != null)
				Release();
			try
			{
				Type t = Type.GetTypeFromProgID(ProgID);
				if (t != null)
				{
					m_COMObject = Activator.CreateInstance(t);
					if (m_COMObject != null)
						return true;
				}
			}
			catch
			{
				// Errors during lookup or creation are swallowed and reported only as a false
				// result.
				m_COMObject = null;
			}
			return false;
		}

		
		/// <summary>
		/// Create an instance of the TM object of previously available classid in the constructor</summary>
		/// <param name="ClsID">class id of application</param>
		/// <returns>
		/// true -> successful Creation of the TMObject
		/// false-> could not create the TMObject</returns>
		public bool CreateClassId(string ClsID)
		{
			if (m_COMObject != null)
				Release();
			try
			{
				// Throws FormatException for a malformed class id, which the catch turns into
				// false.
				Guid gClsid = new Guid(ClsID);
				// With throwOnError false, an unknown class id gives null instead of an exception.
				Type t = Type.GetTypeFromCLSID(gClsid, false);
				if (t != null)
				{
					m_COMObject = Activator.CreateInstance(t);
					if (m_COMObject != null)
						return true;
				}
			}
			catch
			{
				m_COMObject = null;
			}
			return false;
		}
		
		/// <summary>
		/// This method allows you to call methods of the COMObject without parameters.</summary>
		/// <param name="MethodName">name of the method to invoke</param>
		/// <returns>returns the result of the invoked method.</returns>
		public object Invoke(string MethodName)
		{
			return Invoke(MethodName, BindingFlags.InvokeMethod, null);
		}
		
		/// <summary>
		/// This method allows you to get an OLE property from the COMObject .</summary>
		/// <param name="PropertyName">name of the property to get</param>
		/// <returns>returns the value of the property</returns>
		public object Get(string PropertyName)
		{
			return Invoke(PropertyName, BindingFlags.GetProperty, null);
		}


		/// <summary>
		/// This method allows you to set an OLE property of the COMObject. </summary>
		/// <param name="PropertyName">name of the property to get</param>
		/// <param name="Value">value of the property</param>
		public void Put(string PropertyName, object Value)
		{
			Invoke(PropertyName, BindingFlags.SetProperty, new object[] {Value});
		}
		
		/// <summary>
		/// This method allows you to call methods of the COMObject with a list of parameters.</summary>
		/// <param name="MethodName">name of the method to invoke</param>
		/// <param name="args">list of parameters</param>
		/// <returns>returns the result of the invoked method.</returns>
		public object Invoke(string MethodName, params object[] args)
		{
			return Invoke(MethodName, BindingFlags.InvokeMethod, args);
		}
		
		/// <summary>
		/// This method allows you to get a generic binding of methods of the TMObject.</summary>
		/// <param name="Name">name of the method or property to invoke</param>
		/// <param name="bindingFlags">invoke combination of flags: can include InvokeMethod, GetProperty, SetProperty... etc.</param>
		/// <param name="args"> array of parameters to the called function</param>
		/// <returns>returns the result of the invoked method/property.</returns>
		public object Invoke(string Name, BindingFlags bindingFlags, params object[] args)
		{
			// With no object wrapped, every call returns null, so a null result can also mean
			// nothing was called.
			if(m_COMObject == null) {return null;}

			return m_COMObject.GetType().InvokeMember
			(Name, bindingFlags, null, m_COMObject, args);
		}
		
		#endregion 
		
		#region Private operations
		private object m_COMObject;
		#endregion
	}
}
