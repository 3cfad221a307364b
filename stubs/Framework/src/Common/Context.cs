// Stand-in for the extension framework (not the real product): the context an application is created with.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Autodesk.REX.Common
{
    /// <summary>Host product part of the context: product type, its version and the host objects handed in.</summary>
    public class REXProduct
    {
        public REXInterfaceType Type;
        public string Version = "";
        public string VersionName = "";
        /// <summary>Host objects (e.g. "ExternalCommandData", "Elements", "RobotApplication").</summary>
        public Dictionary<string, object> Objects = new Dictionary<string, object>();
        /// <summary>Host strings (e.g. "Message", "REX_Language").</summary>
        public Dictionary<string, string> Data = new Dictionary<string, string>();

        internal void CopyTo(REXProduct p)
        {
            p.Type = Type; p.Version = Version; p.VersionName = VersionName;
            p.Objects = new Dictionary<string, object>(Objects);
            p.Data = new Dictionary<string, string>(Data);
        }
    }

    /// <summary>Host product part of a REXContext.</summary>
    public class REXContextProduct : REXProduct
    {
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

        /// <summary>Builds a REXContext from an application context; both then share the same parts.</summary>
        public static void Set(ref REXContext Target, ref REXApplicationContext Source)
        {
            if (Target == null)
                Target = new REXContext();
            if (Source == null)
                return;
            Source.Product.CopyTo(Target.Product);
            Target.Extension = Source.Extension;
            Target.Control = Source.Control;
            Target.Engine = Source.Engine;
            Source.Product = Target.Product;
        }

        /// <summary>Builds an application context from a REXContext; both then share the same parts.</summary>
        public static void Set(ref REXApplicationContext Target, ref REXContext Source)
        {
            if (Target == null)
                Target = new REXApplicationContext();
            if (Source == null)
                return;
            Target.Product = Source.Product;
            Target.Extension = Source.Extension;
            Target.Control = Source.Control;
            Target.Engine = Source.Engine;
        }
    }

    /// <summary>Context as the second application contract sees it.</summary>
    public class REXApplicationContext
    {
        public REXProduct Product = new REXContextProduct();
        public REXContextExtension Extension = new REXContextExtension();
        public REXContextControl Control = new REXContextControl();
        public REXContextEngine Engine = new REXContextEngine();
    }
}
