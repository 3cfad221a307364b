/*
 * Creates a COM object from a class id string or a ProgID. On each call, when the runtime kind
 * reported by the host context equals one particular value, creation goes through a shared
 * ComActivator that is created on first use. Otherwise the standard .NET lookup by CLSID or ProgID
 * is used, and null is returned when no type is found.
 */
using System; // Type etc
using ZjRbP64vBZh8jYAMYPS;

namespace ComFactory
{
    class ComObjectFactory
    {
        /// <summary>
        /// Shared COM activator, created on first use
        /// </summary>
        public static ComActivator Activator = null;

        /// <summary>
        /// Creates a COM object from its class id
        /// </summary>
        public static object CreateComObject(string classId)
        {
            if (HostContext.bx.aaa() == nD2aHN4jeIlFRkLglur.RuntimeKind.vmg1DL4RbEg6okdasfe.Cp0439kZG)
            {
                if (Activator == null) { Activator = new ComActivator(); }

                return Activator.IkNg5pwTI(classId);
            }
            else
            {
                // new Guid throws FormatException when classId is not a valid GUID string, so a
                // malformed id fails here instead of returning null.
                Guid clsid = new Guid(classId);
                Type type = Type.GetTypeFromCLSID(clsid, false);
                return (type != null) ? System.Activator.CreateInstance(type) : null;
            }
        }
        public static object CreateComObjectFromProgId(string progId)
        {
            if (HostContext.bx.aaa() == nD2aHN4jeIlFRkLglur.RuntimeKind.vmg1DL4RbEg6okdasfe.Cp0439kZG)
            {
                if (Activator == null) { Activator = new ComActivator(); }

                return Activator.ytGBBTH5o(progId);
            }
            else
            {
                // GetTypeFromProgID returns null for an unknown ProgID, which becomes a null
                // result rather than an exception.
                Type type = Type.GetTypeFromProgID(progId);
                return (type != null) ? System.Activator.CreateInstance(type) : null;
            }
        }
}
}
