/*
 * Wraps one late-bound COM instance, created from a ProgID or CLSID string or handed in directly,
 * and calls its members by name through reflection. Create and CreateClassId release any held
 * instance first, then return false instead of throwing when the type cannot be found or
 * instantiated. Invoke, Get and Put all funnel into the three-argument Invoke, which returns null
 * while nothing is held.
 */
using System;
using System.Reflection;

namespace REX.Common
{
	public class COMObject
	{
		private object _comObject;

		public COMObject()
		{
			_comObject = null;
		}
		public COMObject(string ProgId)
		{
			Create(ProgId);
		}
		public COMObject(object COMObject)
		{
			_comObject = COMObject;
		}

		public object Object
		{
			get { return _comObject; }
			set { _comObject = value; }
		}

		public void Release()
		{
			if (_comObject != null)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(_comObject);
			}
		}

		public bool Create(string ProgID)
		{
			if (_comObject != null)
			{
				Release();
			}

			try
			{
				System.Type t = System.Type.GetTypeFromProgID(ProgID);
				if (t==null)
				{
					return false;
				}

				_comObject = System.Activator.CreateInstance(t);
				if (_comObject == null)
					return false;
				else
					return true;
			}

			catch
			{
				_comObject = null;
			}

			return false;

		}

		public bool CreateClassId(string ClsID)
		{
			if (_comObject != null)
			{
				Release();
			}

			try
			{
				// A malformed GUID string throws FormatException here, which the catch below turns
				// into a false result.
				Guid ClsId = new Guid(ClsID);
				System.Type t = System.Type.GetTypeFromCLSID(ClsId, false);

				if (t == null)
				{
					return false;
				}

				_comObject = System.Activator.CreateInstance(t);
				if (_comObject == null)
					return false;
				else
					return true;
			}

			catch
			{
				_comObject = null;
			}

			return false;

		}


		public object Invoke(string MethodName)
		{
			return Invoke(MethodName, BindingFlags.InvokeMethod, null);
		}

		public object Get(string PropertyName)
		{
			return Invoke(PropertyName, BindingFlags.GetProperty, null);
		}

		/// <summary>
		/// SetProperty expects the new value as the single argument, so it is wrapped in a
		/// one-element array.
		/// </summary>
		public void Put(string PropertyName, object Value)
		{
			object[] oArray = new Object[1];
			oArray[0] = Value;

			Invoke(PropertyName, BindingFlags.SetProperty, oArray);
		}

		public object Invoke(string MethodName, params object[] args)
		{
			return Invoke(MethodName, BindingFlags.InvokeMethod, args);
		}

		/// <summary>
		/// Unlike the creation methods, nothing here is caught: a failing member surfaces from
		/// InvokeMember, wrapped in TargetInvocationException.
		/// </summary>
		public object Invoke(string Name, BindingFlags bindingFlags, params object[] args)
		{
			if (_comObject == null)
			{
				return null;
			}
			else
				return _comObject.GetType().InvokeMember(Name, bindingFlags, null, _comObject, args);
		}
	}
}
