/*
 * Loads design families from a families.xml file into an in-memory tree of families, languages and
 * metric or imperial descriptions. LoadSettings finds the folder through a REXEnvironment, builds
 * the file path and hands it to ParseFile. ParseFile walks the ROXML, settings, families, familly,
 * language and description levels, with one private method per level. Parsed families are appended
 * to the shared Families list, which nothing clears, so a second load adds the same families
 * again. Failures are logged and reported as false, but a missing file is not treated as a
 * failure.
 */
namespace REX.Common.Robot.Design
{
    using Autodesk.REX.Common;
    using Logging;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using XmlUtilities;

    /// <summary>
    /// Metric is taken from a child named metric and Imperial from any other child; a field with no
    /// matching child stays null.
    /// </summary>
    public class DesignDescription
    {
        public string Metric;
        public string Imperial;
    }

    public class DesignFamilies
    {
        public List<DesignFamilly> Families = new List<DesignFamilly>();
    }

    public class DesignFamilly
    {
        public List<DesignLanguage> Languages = new List<DesignLanguage>();
        public string Name;
    }

    public class DesignLanguage
    {
        public REX.Common.Robot.Design.DesignDescription Description;
        public string Name;
    }

    public class DesignSettings : REXExtensionObject
    {
        public DesignFamilies Families = new DesignFamilies();
        /// <summary>
        /// Built for the fixed "2010" string. LoadSettings() uses it to locate the resource folder,
        /// and GetREXEnvironment exposes it.
        /// </summary>
        private REXEnvironment environment = new REXEnvironment("2010");

        public DesignSettings(REXExtension Ext) : base(Ext)
        {
        }

        private bool ParseSettings(XmlNode node)
        {
            if (!node.HasChildNodes)
            {
                return true;
            }
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                if ((node.ChildNodes[i].Name == "families") && !this.ParseFamilies(node.ChildNodes[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Children with other names are ignored. ParseFamilies always returns true, so the false
        /// branches here and in ParseSettings are never reached with the current parsers.
        /// </summary>
        private bool ParseRoot(XmlNode node)
        {
            if (!node.HasChildNodes)
            {
                return true;
            }
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                if ((node.ChildNodes[i].Name == "settings") && !this.ParseSettings(node.ChildNodes[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public bool LoadSettings()
        {
            // Loads from the product resource folder of the DReinfDesign module.
            return this.LoadSettings(this.environment.GetModulePath(REXEnvironment.PathType.ProductResource, "DReinfDesign"));
        }

        public bool LoadSettings(string Folder)
        {
            string path;
            try
            {
                path = Folder;
                // An empty folder is logged as an unknown error together with the current stack
                // trace, and the call returns false.
                if (path == "")
                {
                    Logger.ConfigureSource("");
                    Logger.LogErrorMessage(RexErrors2.ErrorCatalog.Element2.UnknownError, System.Environment.StackTrace.ToString());
                    return false;
                }
                // A backslash is always inserted, so C:\Res becomes C:\Res\families.xml.
                path = path + @"\families.xml";
                // A missing file leaves Families unchanged and still returns true.
                if (File.Exists(path))
                {
                    return this.ParseFile(path);
                }
            }
            catch (Exception exception)
            {
                // Catches the errors ParseFile lets through, such as I/O failures while loading,
                // since ParseFile handles only XmlException.
                Logger.ConfigureSource("Engine");
                Logger.LogMessageException("Load settings xml data exception!", exception);
                return false;
            }
            return true;
        }

        private bool ParseFamilies(XmlNode node)
        {
            if (node.HasChildNodes)
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    // The element name must match "familly" exactly; elements with any other name
                    // are skipped.
                    if (node.ChildNodes[i].Name == "familly")
                    {
                        DesignFamilly item = new DesignFamilly {
                            Name = XmlNodeHelpers.GetAttributeString(node.ChildNodes[i], "name")
                        };
                        // The family is added before its languages are parsed, so it stays in the
                        // list even when it has no language children.
                        this.Families.Families.Add(item);
                        this.ParseLanguages(node.ChildNodes[i], item);
                    }
                }
            }
            return true;
        }

        private bool ParseDescription(XmlNode node, DesignLanguage language)
        {
            if (node.HasChildNodes)
            {
                REX.Common.Robot.Design.DesignDescription description = new REX.Common.Robot.Design.DesignDescription();
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    string str = XmlNodeHelpers.GetAttributeString(node.ChildNodes[i], "name");
                    string str2 = XmlNodeHelpers.GetAttributeString(node.ChildNodes[i], "description");
                    // Any child whose name attribute is not metric fills Imperial, and a later
                    // child overwrites an earlier one. For example, children named metric,
                    // imperial and other leave Imperial holding the third child's description.
                    if (str == "metric")
                    {
                        description.Metric = str2;
                    }
                    else
                    {
                        description.Imperial = str2;
                    }
                }
                // Assigned only when the language node has children; otherwise Description stays
                // null.
                language.Description = description;
            }
            return true;
        }

        private bool ParseFile(string fileName)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                // A null resolver stops the document from fetching external DTDs or entities while
                // it loads.
                document.XmlResolver = null;
                document.Load(fileName);
                if (document.HasChildNodes)
                {
                    for (int i = 0; i < document.ChildNodes.Count; i++)
                    {
                        if ((document.ChildNodes[i].Name == "ROXML") && !this.ParseRoot(document.ChildNodes[i]))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (XmlException exception)
            {
                // Only XmlException is handled here; other exceptions reach the catch in
                // LoadSettings.
                Logger.ConfigureSource("Engine");
                Logger.LogMessageException("Parse settings xml data exception!", exception);
                return false;
            }
            return true;
        }

        private bool ParseLanguages(XmlNode node, DesignFamilly familly)
        {
            if (node.HasChildNodes)
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    if (node.ChildNodes[i].Name == "language")
                    {
                        DesignLanguage item = new DesignLanguage {
                            Name = XmlNodeHelpers.GetAttributeString(node.ChildNodes[i], "name")
                        };
                        familly.Languages.Add(item);
                        this.ParseDescription(node.ChildNodes[i], item);
                    }
                }
            }
            return true;
        }

        public Autodesk.REX.Common.REXEnvironment GetREXEnvironment
        {
            get
            {
                return this.environment;
            }
        }
    }
}
