/*
 * Forwards connection, object registration and lookup, object creation and a Language property to
 * a late-bound COM application object, calling each member by name. Every public member first
 * calls EnsureServer, which creates the server on demand. If the first Create fails, EnsureServer
 * runs the server executable with /regserver and retries once. When no server is available,
 * members return null, false or -1, or do nothing. The comApplication field is the only state, and
 * it is reused once its Object is non-null.
 */
namespace ComInterop
{
	internal class ComAppWrapper
	{
		private REX.Common.COMObject comApplication = null;

		public ComAppWrapper()
		{
		}

		public object Connect(string name)
		{
			// Uses empty parameters and the same fixed timeout of 600000 as the two-argument
			// overload.
			return this.ConnectWithTimeout(name, "", 600000L);
		}

		public object Connect(string name, string parameters)
		{
			return this.ConnectWithTimeout(name, parameters, 600000L);
		}

		public object ConnectWithTimeout(string name, string parameters, long timeout)
		{
			object result;
			if (!this.EnsureServer())
			{
				result = null;
			}
			else
			{
				// The timeout goes into the argument array as a boxed long.
				result = this.comApplication.Invoke("Connect", new object[]
				{
					name,
					parameters,
					timeout
				});
			}
			return result;
		}

		public bool RegisterObject(string name, object instance)
		{
			bool result;
			if (!this.EnsureServer())
			{
				result = false;
			}
			else
			{
				// Unboxing throws if the server returns null or anything other than a boxed bool.
				result = (bool)this.comApplication.Invoke("RegisterObject", new object[]
				{
					name,
					instance
				});
			}
			return result;
		}

		public void UnregisterObject(string name)
		{
			if (this.EnsureServer())
			{
				this.comApplication.Invoke("UnRegisterObject", new object[]
				{
					name
				});
			}
		}

		public object GetObject(string name)
		{
			object result;
			if (!this.EnsureServer())
			{
				result = null;
			}
			else
			{
				result = this.comApplication.Invoke("GetObject", new object[]
				{
					name
				});
			}
			return result;
		}

		public object WaitForObject(string name, long timeout)
		{
			object result;
			if (!this.EnsureServer())
			{
				result = null;
			}
			else
			{
				result = this.comApplication.Invoke("WaitForObject", new object[]
				{
					name,
					timeout
				});
			}
			return result;
		}

		public int Language
		{
			get
			{
				int result;
				if (!this.EnsureServer())
				{
					result = -1;
				}
				else
				{
					// Unboxing throws if the property value is null or is not a boxed int.
					result = (int)this.comApplication.Get("Language");
				}
				return result;
			}
			set
			{
				if (this.EnsureServer())
				{
					this.comApplication.Put("Language", value);
				}
			}
		}

		public void ReleaseApplication()
		{
			if (this.EnsureServer())
			{
				this.comApplication.Invoke("ReleaseApplication");
			}
		}

		public object CreateObjectByClsid(string clsid)
		{
			object result;
			if (!this.EnsureServer())
			{
				result = null;
			}
			else
			{
				// A bare value such as "abc" becomes "{abc}", and a value already starting with
				// "{" is passed unchanged. A null clsid throws here.
				if (!clsid.StartsWith("{"))
				{
					clsid = "{" + clsid + "}";
				}
				result = this.comApplication.Invoke("CreateObjectByCLSID", new object[]
				{
					clsid
				});
			}
			return result;
		}

		public object CreateObjectByProgId(string progId)
		{
			object result;
			if (!this.EnsureServer())
			{
				result = null;
			}
			else
			{
				result = this.comApplication.Invoke("CreateObjectByProgID", new object[]
				{
					progId
				});
			}
			return result;
		}

		private bool EnsureServer()
		{
			// The wrapper is rebuilt when the field is null or its wrapped Object was never
			// obtained. Otherwise the existing instance is kept.
			if (this.comApplication == null || this.comApplication.Object == null)
			{
				this.comApplication = new REX.Common.COMObject();
				if (!this.comApplication.Create("AREX.Application"))
				{
					Autodesk.REX.Common.REXEnvironment rexenvironment = new Autodesk.REX.Common.REXEnvironment("2010");
					string pathtoAREX_exe = System.IO.Path.Combine(rexenvironment.GetPath(Autodesk.REX.Common.REXEnvironment.PathType.Bin_32), "AREX.exe");
					// Runs the executable from the 32-bit bin path with /regserver and blocks
					// until it exits, so the retry below sees the result.
					System.Diagnostics.Process process = System.Diagnostics.Process.Start(pathtoAREX_exe, "/regserver");
					process.WaitForExit();
					if (!this.comApplication.Create("AREX.Application"))
					{
						// A second failure is only logged; the return statement below then reports
						// false to the caller.
						Logging.Logger.ConfigureSource("Engine");
						Logging.Logger.LogAt(Logging.Logger.LogLevel.Error, "Can't create AREX.Application COM server!");
					}
				}
			}
			// Success is judged by the wrapped Object, not by the return value of Create.
			return this.comApplication.Object != null;
		}
	}
}
