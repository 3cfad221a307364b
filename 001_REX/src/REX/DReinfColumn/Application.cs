using System;
using System.Windows.Forms;
using System.Reflection;

using REX.Common;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Application class
    /// </summary>
    public class Application : REXApplication
    {
        ColumnCore.ColumnExtension m_Extension;

        /// <summary>
        /// Application class constructor 
        /// </summary>
        public Application()
            : base()
        {
            // The extension is built once per application and handed this instance, so
            // GetExtension and GetText always reach the same object.
            m_Extension = new ColumnCore.ColumnExtension(this);
        }
        /// <summary>
        /// Gets extensions
        /// </summary>
        /// <returns>Extensions</returns>
        public override REXExtension GetExtension()
        {
            return m_Extension;
        }
        /// <summary>
        /// Gets version of the current module
        /// </summary>
        /// <param name="Version">Version of REX</param>
        /// <returns>Version of the current module</returns>
        public override string GetVersion(Autodesk.REX.Common.REXVersionType Version)
        {
            // Each REX version kind maps to a fixed string; any kind not listed yields an empty
            // string rather than an error.
            switch (Version)
            {
                case Autodesk.REX.Common.REXVersionType.None: return "1.1";
                case Autodesk.REX.Common.REXVersionType.Edition: return "1.0";
                case Autodesk.REX.Common.REXVersionType.Assembly: return "1.0";
                case Autodesk.REX.Common.REXVersionType.Plugin: return "1.0";
                case Autodesk.REX.Common.REXVersionType.Add_In: return "1.5";
                default: return "";
            }
        }
        /// <summary>
        /// Gets translated text
        /// </summary>
        /// <param name="Name">Original Text</param>
        /// <returns>Translated Text</returns>
        public override string GetText(string Name)
        {
            // Translation is delegated entirely to the extension, so text lookups behave the same
            // wherever the application is hosted.
            return m_Extension.OnGetText(Name);
        }
    }
}
