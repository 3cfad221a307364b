/*
 * Hosts the parapet extension for the REX framework. The constructor creates a single
 * ParapetExtension tied to this application. GetExtension returns it, GetText forwards text
 * lookups to it, and OnCreate switches on language support. GetVersion reports fixed version
 * strings chosen by the requested version kind.
 */
using System;
using Autodesk.REX.Common;
using REX.Common;
using Extension;

namespace REX.DReinfParapet
{
    public class Application : REXApplication
    {
        // Engine
        private ParapetExtension extension;

        public Application()
            : base()
        {
            // The extension exists from construction onward, so OnCreate can set its context flags
            // and GetExtension never returns an unset field.
            this.extension = new ParapetExtension(this);
        }

        /// <summary>
        /// Performs Creation
        /// </summary>
        /// <returns>Result</returns>
        public override bool OnCreate()
        {
            // Определение параметров расширения
            this.extension.ExtensionContext.Control.LanguagesSupport = true;

            // Creation never reports failure here, whatever the settings above do.
            return (true);
        }

        /// <summary>
        /// Возвращает расширение
        /// </summary>
        /// <returns>Returns extension</returns>
        public override REXExtension GetExtension()
        {
            return (this.extension);
        }

        public override string GetVersion(REXVersionType Version)
        {
            // Main, auxiliary and minor versions share one string, while build and API versions
            // each have their own. Any other kind falls through to the empty string below.
            switch (Version)
            {
                // Extension version
                case REXVersionType.VERSION_MAIN:
                case REXVersionType.VERSION_AUXILIARY:
                case REXVersionType.VERSION_MINOR:
                    return "1.0";
                case REXVersionType.VERSION_BUILD:
                    return "1.1";
                // API version
                case REXVersionType.API_VERSION:
                    return "1.5";
            }
            return "";
        }

        /// <summary>
        /// Get Text
        /// </summary>
        /// <param name="Name">Name node</param>
        /// <returns>Text</returns>
        public override string GetText(string Name)
        {
            // Text is looked up by the extension, not by the application.
            return (this.extension.OnGetText(Name));
        }
    }
}
