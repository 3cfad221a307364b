/*
 * Describes one extension module by name, start, size and id, and converts lists of them to and
 * from a single string. Fields are separated by "<data>" and modules by "<module>", e.g.
 * "A<data>0<data>10<data>1<module>B<data>10<data>5<data>2" parses into two modules.
 * BuildExtensions writes this format, GetExtensions reads it back, and GetExtensionModule searches
 * a parsed string by name.
 */
using System;
using System.Collections.Generic;

namespace REX.Common.Parameters
{
    public class REXExtensionModule
    {
        public const string TAG_MODULE = "<module>";
        public const string TAG_DATA = "<data>";

        public string Name;
        public int Size;
        public int Start;
        public int Id;

        public REXExtensionModule()
        {
            // Numeric fields hold -1 until parsed or assigned.
            Size = -1;
            Start = -1;
            Id = -1;
        }

        protected REXExtensionModule GetExtensionModule(string Extensions, string Name)
        {
            List<REXExtensionModule> extensions = GetExtensions(Extensions);
            for (int i = 0; i < extensions.Count; i++)
            {
                // Exact, case-sensitive match; the first module with the name wins, and null comes
                // back when none matches.
                if (extensions[i].Name == Name)
                {
                    return extensions[i];
                }
            }
            return null;
        }
        /// <summary>
        /// converts string to extensions
        /// </summary>
        /// <param name="Extensions"></param>
        /// <returns></returns>
        static public List<REXExtensionModule> GetExtensions(string Extensions)
        {
            List<REXExtensionModule> module = new List<REXExtensionModule>();

            //"<module>" tag
            if (Extensions != null && Extensions != "")
            {
                string[] tag;

                string[] m = Extensions.Split((tag = new string[] { TAG_MODULE }), StringSplitOptions.None);

                foreach (string e in m)
                {
                    //single extension module
                    REXExtensionModule Module = new REXExtensionModule();

                    //"<data>" tag
                    string[] e2 = e.Split((tag = new string[] { TAG_DATA }), StringSplitOptions.None);

                    //module name
                    Module.Name = e2[0];
                    //module start
                    Module.Start = Convert.ToInt32(e2[1]);
                    //module size
                    Module.Size = Convert.ToInt32(e2[2]);
                    //module id
                    Module.Id = Convert.ToInt32(e2[3]);

                    module.Add(Module);
                }
            }
            return module;
        }
        /// <summary>
        /// The list is passed by ref but only read; an empty list produces an empty string.
        /// </summary>
        static public string BuildExtensions(ref List<REXExtensionModule> Extensions)
        {
            string send = "";
            foreach (REXExtensionModule REXExtensionModule in Extensions)
            {
                send += REXExtensionModule.Name + TAG_DATA;
                send += REXExtensionModule.Start.ToString() + TAG_DATA;
                send += REXExtensionModule.Size.ToString() + TAG_DATA;
                send += REXExtensionModule.Id.ToString();
                // The module separator is skipped for the entry equal to the last one, so no
                // trailing separator is written and GetExtensions sees no empty piece.
                if (!REXExtensionModule.Equals(Extensions[Extensions.Count - 1]))
                {
                    send += TAG_MODULE;
                }

            }
            return send;
        }


    }
}
