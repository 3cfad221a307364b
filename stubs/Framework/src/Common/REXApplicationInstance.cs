// Stand-in for the extension framework (not the real product): an extension module loaded by name, so one
// extension can drive another's Application (create it with a context, send it commands).
using System;
using System.Reflection;

namespace Autodesk.REX.Common
{
    public class REXApplicationInstance
    {
        /// <summary>The loaded module's Application (null until LoadExtension succeeds).</summary>
        public IREXApplication2 Extension { get; private set; }

        /// <summary>Loads the assembly at AssemblyPath and creates its class TypeName; false when either is missing or the class is no application.</summary>
        public bool LoadExtension(string AssemblyPath, string TypeName)
        {
            Extension = null;
            try
            {
                Assembly assembly = Assembly.LoadFrom(AssemblyPath);
                Type type = assembly.GetType(TypeName, false);
                if (type == null)
                    return false;
                Extension = Activator.CreateInstance(type) as IREXApplication2;
            }
            catch (Exception e)
            {
                REXEnvironment.Messages.Add("Error: extension " + TypeName + " could not be loaded: " + e.Message);
                Extension = null;
            }
            return Extension != null;
        }
    }
}
