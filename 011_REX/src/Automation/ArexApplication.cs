/*
 * Wraps a late-bound AREX.Application COM server behind typed methods. Each public member first
 * calls EnsureApplication, which creates the server on first use or recreation, then forwards its
 * arguments by name through COMObject Invoke, Get or Put. If the server cannot be created, members
 * return null, false or -1, or do nothing, rather than throwing.
 */
using System;
using System.IO;
using System.Diagnostics;
using REX.Common;
namespace Automation
{
	internal class ArexApplication
	{

		/// <summary>
		/// Created by EnsureApplication and replaced whenever its Object is null.
		/// </summary>
		COMObject comObject;
		
		#region Members
		public ArexApplication()
		{
		}
		#endregion
		
		#region Methods
		public object Connect(string name)
		{
			return ConnectWithTimeout(name, "", 600000);
		}
		public object ConnectWithArgs(string name, string arguments)
		{
			return ConnectWithTimeout(name, arguments ,600000);
		}
		public object ConnectWithTimeout(string name, string arguments, long timeout)
		{
			if(!EnsureApplication())
				return null;
			return comObject.Invoke("Connect", new object[]{name, arguments, timeout});
		}
		public bool RegisterObject(string name, object obj)
		{
			if(!EnsureApplication())
				return false;
			// The server's result is unboxed straight to bool, so a non-bool reply throws
			// InvalidCastException.
			return (bool) comObject.Invoke("RegisterObject", new object[]{name, obj});
		}
		public void UnRegisterObject(string name)
		{
			if(!EnsureApplication())
				return;
			comObject.Invoke("UnRegisterObject", new object[]{name});
		}
		public object GetObject(string name)
		{
			if(!EnsureApplication())
				return null;
			return comObject.Invoke("GetObject", new object[]{name});
		}
		public object WaitForObject(string name, long timeout)
		{
			if(!EnsureApplication())
				return null;
			return comObject.Invoke("WaitForObject", new object[]{name, timeout});
		}
		public int Language
		{
			get
			{
				if(!EnsureApplication())
					return -1;
				// -1 signals that no server is available; otherwise the server's value is unboxed
				// to int.
				return (int) comObject.Get("Language");
			}
			set
			{
				if(!EnsureApplication())
					return;
				comObject.Put("Language", value);
			}
		}
		public void ReleaseApplication()
		{
			if(!EnsureApplication())
				return;
			comObject.Invoke("ReleaseApplication");
		}
		public object CreateObjectByClsid(string clsid)
		{
			if(!EnsureApplication())
				return null;
			// A bare CLSID gets braces, so "ABC" is sent as "{ABC}"; already-braced input passes
			// unchanged.
			if(!clsid.StartsWith("{"))
				clsid = "{" + clsid + "}";
			return comObject.Invoke("CreateObjectByCLSID", new object[]{clsid});
		}

		public object CreateObjectByProgId(string progId)
		{
			if(!EnsureApplication())
				return null;
			return comObject.Invoke("CreateObjectByProgID", new object[]{progId});
		}
		#endregion

		#region Internal Methods
		private bool EnsureApplication()
		{
			if(null == this.comObject || null == this.comObject.Object)
			{
				this.comObject = new REX.Common.COMObject();
				// A failed creation is treated as an unregistered server: AREX.exe from the REX
				// binary path runs with /regserver and is awaited, then creation is retried once,
				// and a second failure is only logged.
				if(!this.comObject.Create("AREX.Application"))
				{
					// Not registered - register app
					Autodesk.REX.Common.REXEnvironment rexEnvironment = new Autodesk.REX.Common.REXEnvironment("2010");
					string mPath = System.IO.Path.Combine(rexEnvironment.GetPath(Autodesk.REX.Common.REXEnvironment.PathType.BinaryPath), "AREX.exe");
					System.Diagnostics.Process registerProcess = System.Diagnostics.Process.Start(mPath, "/regserver");
					registerProcess.WaitForExit();
					// Now, try again:
					if(!this.comObject.Create("AREX.Application"))
					{
						Logging.Logger.ConfigureSource("Engine");
						Logging.Logger.LogAt(Logging.Logger.LogLevel.Fatal, "Can't create AREX.Application COM server!");
					}
				}
			}
			// Success means the wrapper now holds a COM object, so callers see false after a
			// logged failure.
			return !(this.comObject.Object == null);
		}
		#endregion
	}
}
