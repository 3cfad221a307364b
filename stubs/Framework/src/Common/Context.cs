// Stand-in for the extension framework (not the real product): the context an application is created with.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Autodesk.REX.Common
{
    /// <summary>Host product as the application context holds it: the host objects and strings in arrays.</summary>
    public class REXProduct
    {
        public REXInterfaceType Type;
        public System.Version Version;
        public string VersionName = "";
        /// <summary>Host objects in order (the command data first, then the element set).</summary>
        public object[] Objects = new object[0];
        /// <summary>Host strings in order (the message first).</summary>
        public string[] Data = new string[0];
    }

    /// <summary>Host product part of a REXContext: product type, its version and the host objects handed in by name.</summary>
    public class REXContextProduct
    {
        public REXInterfaceType Type;
        /// <summary>Version of the host product (null when unknown).</summary>
        public System.Version Version;
        public string VersionName = "";
        /// <summary>Host objects (e.g. "ExternalCommandData", "Elements", "RobotApplication").</summary>
        public Dictionary<string, object> Objects = new Dictionary<string, object>();
        /// <summary>Host strings (e.g. "Message", "REX_Language").</summary>
        public Dictionary<string, string> Data = new Dictionary<string, string>();

        internal void CopyTo(REXContextProduct p)
        {
            p.Type = Type; p.Version = Version; p.VersionName = VersionName;
            p.Objects = new Dictionary<string, object>(Objects);
            p.Data = new Dictionary<string, string>(Data);
        }

        /// <summary>The product with its objects and strings in arrays, in the order they were added.</summary>
        internal REXProduct ToProduct()
        {
            REXProduct p = new REXProduct { Type = Type, Version = Version, VersionName = VersionName };
            p.Objects = new List<object>(Objects.Values).ToArray();
            p.Data = new List<string>(Data.Values).ToArray();
            return p;
        }

        /// <summary>The product of an application context, its array entries named by their position ("0", "1", ...).</summary>
        internal static REXContextProduct FromProduct(REXProduct p)
        {
            REXContextProduct c = new REXContextProduct { Type = p.Type, Version = p.Version, VersionName = p.VersionName };
            for (int i = 0; p.Objects != null && i < p.Objects.Length; i++)
                c.Objects[i.ToString()] = p.Objects[i];
            for (int i = 0; p.Data != null && i < p.Data.Length; i++)
                c.Data[i.ToString()] = p.Data[i];
            return c;
        }
    }

    /// <summary>Extension part of the context: its name, the result it leaves and the references passed both ways.</summary>
    public class REXContextExtension
    {
        public string Name = "";
        public REXResultType Result;
        /// <summary>Named values passed to and from the extension (REX_RunContext, REX_NoUI, REX_TemplatePath, ...).</summary>
        public Dictionary<string, object> References = new Dictionary<string, object>();

        internal void CopyTo(REXContextExtension e)
        {
            e.Name = Name; e.Result = Result;
            e.References = new Dictionary<string, object>(References);
        }
    }

    /// <summary>Control part of the context: how the extension runs and is shown.</summary>
    public class REXContextControl
    {
        public REXMode Mode;
        public REXControlMode ControlMode;
        /// <summary>Owner window of the extension's dialogs, or null.</summary>
        public IWin32Window Parent;
        public string CultureInfoName = "en-US";
        public int Language = 1033;
        public REXUnitsSystemType UnitsSystem;
        public string EngineVersion = "";
        public Dictionary<string, object> References = new Dictionary<string, object>();

        internal void CopyTo(REXContextControl c)
        {
            c.Mode = Mode; c.ControlMode = ControlMode; c.Parent = Parent; c.CultureInfoName = CultureInfoName;
            c.Language = Language; c.UnitsSystem = UnitsSystem; c.EngineVersion = EngineVersion;
            c.References = new Dictionary<string, object>(References);
        }
    }

    /// <summary>Engine part of the context: the objects REXEnvironment.LoadEngine fills.</summary>
    public class REXContextEngine
    {
        public IREXSystem System;
        public IREXUnits Units;
        public IREXPreferences Preferences;
        public IREXManager Manager;

        internal void CopyTo(REXContextEngine e)
        {
            e.System = System; e.Units = Units; e.Preferences = Preferences; e.Manager = Manager;
        }
    }

    /// <summary>Context handed to an application's Create: product, extension, control and engine.</summary>
    public class REXContext
    {
        public REXContextProduct Product = new REXContextProduct();
        public REXContextExtension Extension = new REXContextExtension();
        public REXContextControl Control = new REXContextControl();
        public REXContextEngine Engine = new REXContextEngine();

        /// <summary>Copies Source into Target (a new copy: later changes of one do not reach the other).</summary>
        public static void Set(ref REXContext Target, ref REXContext Source)
        {
            if (Target == null)
                Target = new REXContext();
            if (Source == null || ReferenceEquals(Target, Source))
                return;
            Source.Product.CopyTo(Target.Product);
            Source.Extension.CopyTo(Target.Extension);
            Source.Control.CopyTo(Target.Control);
            Source.Engine.CopyTo(Target.Engine);
        }

        /// <summary>Builds a REXContext from an application context; both then share the extension, control and engine parts.</summary>
        public static void Set(ref REXContext Target, ref REXApplicationContext Source)
        {
            if (Target == null)
                Target = new REXContext();
            if (Source == null)
                return;
            Target.Product = REXContextProduct.FromProduct(Source.Product);
            Target.Extension = Source.Extension;
            Target.Control = Source.Control;
            Target.Engine = Source.Engine;
        }

        /// <summary>Builds an application context from a REXContext; both then share the extension, control and engine parts.</summary>
        public static void Set(ref REXApplicationContext Target, ref REXContext Source)
        {
            if (Target == null)
                Target = new REXApplicationContext();
            if (Source == null)
                return;
            Target.Product = Source.Product.ToProduct();
            Target.Extension = Source.Extension;
            Target.Control = Source.Control;
            Target.Engine = Source.Engine;
        }
    }

    /// <summary>Context as the second application contract sees it.</summary>
    public class REXApplicationContext
    {
        public REXProduct Product = new REXProduct();
        public REXContextExtension Extension = new REXContextExtension();
        public REXContextControl Control = new REXContextControl();
        public REXContextEngine Engine = new REXContextEngine();
    }
}
