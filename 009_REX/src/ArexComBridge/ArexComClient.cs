/*
 * Wraps a late-bound COM server registered as AREX.Application and forwards each call to it by
 * member name. Every public method first calls EnsureServer, which creates the server on first use
 * or when its object is gone. If creation fails, EnsureServer registers the server's executable
 * and retries once. If the server still can't be created, methods return null, false or -1, or do
 * nothing, instead of throwing.
 */
using Autodesk.REX.Common;
using REX.Common;
using System.Diagnostics;
using ErrorReporter = Logging.Logger;

namespace ArexComBridge;

internal class ArexComClient
{
    /// <summary>
    /// Created lazily by EnsureServer and replaced whenever its Object is null; every method shares
    /// this one instance.
    /// </summary>
    private COMObject comServer;

    
    
    public object Connect(string name)
    {
        // Connect and ConnectWithArgs pass the same fixed default timeout, with empty arguments
        // here.
        return ConnectWithTimeout(name, "", 600000L);
    }
    
    public object ConnectWithArgs(string name, string arguments)
    {
        return ConnectWithTimeout(name, arguments, 600000L);
    }
    
    public object ConnectWithTimeout(string name, string arguments, long timeout)
    {
        if (!EnsureServer())
        {
            return null;
        }

        return comServer.Invoke("Connect", new object[3] { name, arguments, timeout });
    }
    
    public bool RegisterObject(string name, object value)
    {
        if (!EnsureServer())
        {
            return false;
        }

        // The reply is unboxed to bool, so a reply that is not a boxed bool throws here.
        return (bool)comServer.Invoke("RegisterObject", new object[2] { name, value });
    }
    
    public void UnregisterObject(string name)
    {
        if (EnsureServer())
        {
            comServer.Invoke("UnRegisterObject", new object[1] { name });
        }
    }
    
    public object GetObject(string name)
    {
        if (!EnsureServer())
        {
            return null;
        }

        return comServer.Invoke("GetObject", new object[1] { name });
    }
    
    public object WaitForObject(string name, long timeout)
    {
        if (!EnsureServer())
        {
            return null;
        }

        return comServer.Invoke("WaitForObject", new object[2] { name, timeout });
    }

    
    public int GetLanguage()
    {
        if (!EnsureServer())
        {
            return -1;
        }

        return (int)comServer.Get("Language");
    }

    
    public void SetLanguage(int language)
    {
        if (EnsureServer())
        {
            comServer.Put("Language", language);
        }
    }
    
    public void ReleaseApplication()
    {
        if (EnsureServer())
        {
            comServer.Invoke("ReleaseApplication");
        }
    }
    
    public object CreateObjectByClsid(string clsid)
    {
        if (!EnsureServer())
        {
            return null;
        }

        // Adds braces only when the value doesn't start with one: "ABC" becomes "{ABC}".
        if (!clsid.StartsWith("{"))
        {
            clsid = "{" + clsid + "}";
        }

        return comServer.Invoke("CreateObjectByCLSID", new object[1] { clsid });
    }
    
    public object CreateObjectByProgId(string progId)
    {
        if (!EnsureServer())
        {
            return null;
        }

        return comServer.Invoke("CreateObjectByProgID", new object[1] { progId });
    }
    
    private bool EnsureServer()
    {
        if (comServer == null || comServer.Object == null)
        {
            comServer = new COMObject();
            // The executable in the environment's Bin folder is run with /regserver and awaited,
            // so registration has finished before the single retry.
            if (!comServer.Create("AREX.Application"))
            {
                REXEnvironment rEXEnvironment = new REXEnvironment("2010");
                string fileName = System.IO.Path.Combine(rEXEnvironment.GetPath(REXEnvironment.PathType.Bin), "AREX.exe");
                Process process = Process.Start(fileName, "/regserver");
                process.WaitForExit();
                if (!comServer.Create("AREX.Application"))
                {
                    ErrorReporter.ConfigureSource("Engine");
                    ErrorReporter.LogAt(ErrorReporter.LogLevel.Error, "Can't create AREX.Application COM server!");
                }
            }
        }

        // Success is judged by the wrapped object, not by Create's result, so a server kept from
        // an earlier call also counts.
        return comServer.Object != null;
    }
}
