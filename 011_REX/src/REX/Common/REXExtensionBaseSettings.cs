/*
 * Loads an extension's settings.xml files and keeps what they declare: whether languages and a
 * user interface are supported, and a list of named contexts that callers search by name. Loading
 * reads the System, Local and Profiles module folders in that order and walks each file through
 * its ROXML, settings and control elements. Nodes the built-in parsers do not handle at the outer
 * levels go to the overridable OnParse. All three files add to the same object: contexts are
 * appended, and each file that sets the languages or user interface flags overwrites them.
 */
namespace REX.Common
{
    using Autodesk.REX.Common;
    using Logging;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using WindowHost;
    using XmlReading;

    public class REXExtensionBaseSettings
    {
        /// <summary>
        /// Valid marks that a loaded file set the flag, since Supported alone cannot tell an unset
        /// value from false.
        /// </summary>
        public REXExtensionSettingsLanguages Languages = new REXExtensionSettingsLanguages();
        private REXContext context;
        private Autodesk.REX.Common.REXEnvironment environment;
        /// <summary>
        /// Grows with every loaded file and is never deduplicated, so FindContext returns the
        /// earliest matching entry.
        /// </summary>
        private List<REXExtensionSettingsContext> contexts;
        public REXExtensionSettingsUserInterface UserInterface = new REXExtensionSettingsUserInterface();

        public REXExtensionBaseSettings(REXContext Ctx)
        {
            this.environment = new Autodesk.REX.Common.REXEnvironment("2010");
            this.contexts = new List<REXExtensionSettingsContext>();
            this.context = Ctx;
        }

        public bool LoadSettings()
        {
            return this.LoadContextSettings(this.context.Extension.Name);
        }

        public bool LoadContextSettings(string CtxName)
        {
            // The && chain stops at the first folder that fails; for example, an empty System path
            // skips Local and Profiles. A folder without settings.xml counts as success.
            return ((this.LoadSettings(this.environment.GetModulePath(Autodesk.REX.Common.REXEnvironment.PathType.System, CtxName)) && this.LoadSettings(this.environment.GetModulePath(Autodesk.REX.Common.REXEnvironment.PathType.Local, CtxName))) && this.LoadSettings(this.environment.GetModulePath(Autodesk.REX.Common.REXEnvironment.PathType.Profiles, CtxName)));
        }

        public bool LoadSettings(string Folder)
        {
            try
            {
                string fullPath = Folder;
                // An empty folder path is logged with the current stack trace and fails the load.
                if (fullPath == "")
                {
                    Logger.LogMessage("Bad environment!\n" + Environment.StackTrace.ToString());
                    return false;
                }
                fullPath = fullPath + "\\settings.xml";
                // A missing file is not an error; the folder simply contributes nothing.
                if (!File.Exists(fullPath))
                {
                    return true;
                }
                return this.LoadSettingsXML(fullPath);
            }
            catch (Exception exception)
            {
                // Exceptions that LoadSettingsXML does not handle, such as file access errors, are
                // logged here and become false.
                Logger.LogMessageException("Load settings xml data exception!", exception);
                return false;
            }
        }

        public REXExtensionSettingsContext FindContext(string Name)
        {
            foreach (REXExtensionSettingsContext context in this.contexts)
            {
                // Names are compared case-insensitively through ToLower. The first match in load
                // order wins, and no match gives null.
                if (context.Name.ToLower() == Name.ToLower())
                {
                    return context;
                }
            }
            return null;
        }

        public REXExtensionSettingsContext FindContext(string Name, string SubName)
        {
            foreach (REXExtensionSettingsContext context in this.contexts)
            {
                if ((context.Name.ToLower() == Name.ToLower()) && (context.SubName.ToLower() == SubName.ToLower()))
                {
                    return context;
                }
            }
            return null;
        }

        /// <summary>
        /// Receives nodes the built-in parsers do not handle at the document, ROXML and settings
        /// levels. Returning false makes the load result false without stopping the parse.
        /// </summary>
        public virtual bool OnParse(XmlNode Node)
        {
            return true;
        }

        protected bool LoadSettingsXML(string FullPath)
        {
            bool flag = true;
            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                document.XmlResolver = null;
                document.Load(FullPath);
                if (document.HasChildNodes)
                {
                    for (int i = 0; i < document.ChildNodes.Count; i++)
                    {
                        // A failing ROXML section aborts at once, while OnParse failures only
                        // clear the flag and parsing goes on.
                        if (document.ChildNodes[i].Name == "ROXML")
                        {
                            if (!this.ParseRoot(document.ChildNodes[i]))
                            {
                                return false;
                            }
                            continue;
                        }
                        // Other top-level nodes, such as the XML declaration, also reach OnParse.
                        flag &= this.OnParse(document.ChildNodes[i]);
                    }
                }
            }
            catch (XmlException exception)
            {
                // Only XML syntax errors are caught here, logged under the Engine source; other
                // exceptions reach LoadSettings(Folder).
                Logger.ConfigureSource("Engine");
                Logger.LogMessageException("Parse settings xml data exception!", exception);
                return false;
            }
            return flag;
        }

        private bool ParseRoot(XmlNode ctx)
        {
            bool flag = true;
            if (ctx.HasChildNodes)
            {
                for (int i = 0; i < ctx.ChildNodes.Count; i++)
                {
                    if (ctx.ChildNodes[i].Name == "settings")
                    {
                        if (!this.ParseSettings(ctx.ChildNodes[i]))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        flag &= this.OnParse(ctx.ChildNodes[i]);
                    }
                }
            }
            return flag;
        }

        private bool ParseSettings(XmlNode sec)
        {
            bool flag = true;
            if (sec.HasChildNodes)
            {
                for (int i = 0; i < sec.ChildNodes.Count; i++)
                {
                    if (sec.ChildNodes[i].Name == "control")
                    {
                        if (!this.ParseControl(sec.ChildNodes[i]))
                        {
                            return false;
                        }
                        continue;
                    }
                    flag &= this.OnParse(sec.ChildNodes[i]);
                }
            }
            return flag;
        }

        private bool ParseControl(XmlNode con)
        {
            // Reads the languages, userinterface and context children and ignores any others. It
            // does not call OnParse and always returns true.
            if (con.HasChildNodes)
            {
                for (int i = 0; i < con.ChildNodes.Count; i++)
                {
                    if (con.ChildNodes[i].Name == "languages")
                    {
                        // A repeated element, in this file or a later one, overwrites the earlier
                        // value.
                        this.Languages.Supported = XmlAttributeReader.GetBoolAttribute(con.ChildNodes[i], "supported");
                        this.Languages.Valid = true;
                    }
                    if (con.ChildNodes[i].Name == "userinterface")
                    {
                        this.UserInterface.Supported = XmlAttributeReader.GetBoolAttribute(con.ChildNodes[i], "supported");
                        this.UserInterface.Valid = true;
                    }
                    if (con.ChildNodes[i].Name == "context")
                    {
                        REXExtensionSettingsContext item = new REXExtensionSettingsContext();
                        item.Name = XmlAttributeReader.GetStringAttribute(con.ChildNodes[i], "name");
                        item.SubName = XmlAttributeReader.GetStringAttribute(con.ChildNodes[i], "subname");
                        item.MinVersion = XmlAttributeReader.GetStringAttribute(con.ChildNodes[i], "version");
                        item.Options = XmlAttributeReader.GetStringAttribute(con.ChildNodes[i], "optionlist");
                        item.Supported = XmlAttributeReader.GetBoolAttribute(con.ChildNodes[i], "supported");
                        item.Languages = XmlAttributeReader.GetStringAttribute(con.ChildNodes[i], "languages");
                        item.Architecture = XmlAttributeReader.GetStringAttribute(con.ChildNodes[i], "architecture");
                        // A missing parameters attribute means true; other missing attributes are
                        // left to the attribute reader's defaults.
                        if (con.ChildNodes[i].Attributes["parameters"] == null)
                        {
                            item.Parameters = true;
                        }
                        else
                        {
                            item.Parameters = XmlAttributeReader.GetBoolAttribute(con.ChildNodes[i], "parameters");
                        }
                        // A context tied to a different architecture is still added but marked
                        // unsupported; an empty architecture matches any.
                        if ((item.Architecture != "") && (WindowHelper.GetArchitectureName() != item.Architecture))
                        {
                            item.Supported = false;
                        }
                        this.contexts.Add(item);
                    }
                }
            }
            return true;
        }

        public Autodesk.REX.Common.REXEnvironment GetREXEnvironment
        {
            get {
                return this.environment;
            }
        }
    }
}
