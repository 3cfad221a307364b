/*
 * Creates COM objects from a CLSID string or a ProgID. When the platform architecture reports
 * LookupMode.Secondary, creation is handed to one shared ArexApplication, which is built on first
 * use and reused afterwards. Otherwise the type is resolved locally and activated, and the method
 * returns null when no type is registered.
 */
namespace App.ComActivation {
    using System;
    using Automation;
    using WindowHost;
    using Lookup;

    internal class ComObjectFactory {
        public static ArexApplication AutomationApp;

        public static object CreateComObject(string a) {
            if (WindowHelper.GetPlatformArchitecture() == LookupConstants.LookupMode.Secondary) {
                if (AutomationApp == null) {
                    AutomationApp = new ArexApplication();
                }
                return AutomationApp.CreateObjectByClsid(a);
            }
            // The Guid constructor throws a FormatException for text that is not a GUID, so this
            // happens before any lookup is tried.
            Guid guid1 = new Guid(a);
            Type type1 = Type.GetTypeFromCLSID(guid1, false);
            if (type1 != null) {
                return Activator.CreateInstance(type1);
            }
            return null;
        }

        public static object CreateProgIdObject(string a) {
            if (WindowHelper.GetPlatformArchitecture() == LookupConstants.LookupMode.Secondary) {
                if (AutomationApp == null) {
                    AutomationApp = new ArexApplication();
                }
                return AutomationApp.CreateObjectByProgId(a);
            }
            Type type1 = Type.GetTypeFromProgID(a);
            if (type1 != null) {
                return Activator.CreateInstance(type1);
            }
            return null;
        }
    }
}
