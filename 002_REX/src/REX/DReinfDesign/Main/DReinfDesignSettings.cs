namespace REX.DReinfDesign.Main
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using Autodesk.REX.Common;
    using Logging;
    using REX.Common;
    using XmlUtilities;

    /// <summary>
    /// Settings of the design link: the modules it can run, read from modules.xml in the link's
    /// product resource folder (root ROXML, then settings, modules and one module element each,
    /// with the attributes name, version and description).
    /// </summary>
    public class DReinfDesignSettings : REXExtensionObject
    {
        public const string FileName = "modules.xml";

        private List<DReinfDesignModule> modules = new List<DReinfDesignModule>();
        private Autodesk.REX.Common.REXEnvironment environment = new Autodesk.REX.Common.REXEnvironment("2010");

        public DReinfDesignSettings(REXExtension Ext) : base(Ext)
        {
        }

        public IEnumerable<DReinfDesignModule> Modules
        {
            get { return modules; }
        }

        /// <summary>The module of that (lower-case) name, or null.</summary>
        public DReinfDesignModule FindModule(string name)
        {
            return modules.Find(m => m.Name == name);
        }

        /// <summary>Reads the modules again; false when the file cannot be read.</summary>
        public bool LoadSettings()
        {
            modules.Clear();
            string path = Path.Combine(environment.GetModulePath(Autodesk.REX.Common.REXEnvironment.PathType.ProductResource, "DReinfDesign"), FileName);
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(path);
                foreach (XmlNode module in document.SelectNodes("/ROXML/settings/modules/module"))
                {
                    modules.Add(new DReinfDesignModule
                    {
                        Name = XmlNodeHelpers.GetAttributeString(module, "name"),
                        Version = XmlNodeHelpers.GetAttributeString(module, "version"),
                        Description = XmlNodeHelpers.GetAttributeString(module, "description")
                    });
                }
                return true;
            }
            catch (Exception exception)
            {
                Logger.ConfigureSource("");
                Logger.LogMessageException("Load settings xml data exception!", exception);
                return false;
            }
        }
    }
}
