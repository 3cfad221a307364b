// Stand-in for the detailing program (not the real program): reads the settings the parts ask
// for (data/settings.txt) and the bar-norm database (data/barnorm.txt), both embedded in the
// assembly, and gives data folders and unit conversions to the rest of the stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Detailing.Stub
{
    internal class Settings
    {
        readonly Dictionary<string, List<KeyValuePair<string, string>>> sets = new Dictionary<string, List<KeyValuePair<string, string>>>();
        readonly List<string> setOrder = new List<string>();
        internal List<BarNormRow> BarNorm { get; private set; }

        internal static Settings Load()
        {
            Settings s = new Settings();
            foreach (string[] f in Lines("settings.txt", 3))
            {
                List<KeyValuePair<string, string>> list;
                if (!s.sets.TryGetValue(f[0], out list))
                {
                    s.sets[f[0]] = list = new List<KeyValuePair<string, string>>();
                    s.setOrder.Add(f[0]);
                }
                list.Add(new KeyValuePair<string, string>(f[1], f[2]));
            }
            s.LoadBarNorm();
            return s;
        }

        internal void LoadBarNorm()
        {
            BarNorm = Lines("barnorm.txt", 0).Select(f => new BarNormRow(f)).ToList();
        }

        /// <summary>The non-comment lines of an embedded data file, split into fields (the last takes the rest).</summary>
        static IEnumerable<string[]> Lines(string name, int fields)
        {
            using (Stream st = typeof(Settings).Assembly.GetManifestResourceStream("Detailing.Stub." + name))
            using (StreamReader r = new StreamReader(st))
            {
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0 || line.StartsWith("#")) continue;
                    yield return fields > 0
                        ? line.Split(new[] { ' ' }, fields, StringSplitOptions.RemoveEmptyEntries)
                        : line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }

        /// <summary>The keys of a set in file order; empty when there is none.</summary>
        internal List<string> Keys(string set)
        {
            List<KeyValuePair<string, string>> list;
            return sets.TryGetValue(set, out list) ? list.Select(kv => kv.Key).ToList() : new List<string>();
        }

        /// <summary>A single setting, or null when the settings do not hold it.</summary>
        internal string Value(string set, string key)
        {
            List<KeyValuePair<string, string>> list;
            if (!sets.TryGetValue(set, out list)) return null;
            foreach (KeyValuePair<string, string> kv in list)
                if (kv.Key == key) return kv.Value;
            return null;
        }

        internal string Text(string set, string key)
        {
            string v = Value(set, key);
            if (v == null) throw new ArgumentException("The detailing settings hold no " + set + " " + key + ".");
            return v;
        }

        internal double Number(string set, string key)
        {
            return double.Parse(Text(set, key), CultureInfo.InvariantCulture);
        }

        /// <summary>A set of attribute settings (for example "units") as data; empty when there is none.</summary>
        internal Data Data(string set)
        {
            Data d = new Data();
            List<KeyValuePair<string, string>> list;
            if (!sets.TryGetValue(set, out list)) return d;
            foreach (KeyValuePair<string, string> kv in list)
            {
                string[] path = kv.Key.Split('/');
                if (path.Length < 2) continue;
                Data target = d;
                for (int i = 0; i + 1 < path.Length; i += 2)
                {
                    int idx = 0;
                    string attr = path[i];
                    int b = attr.IndexOf('[');
                    if (b > 0)
                    {
                        idx = int.Parse(attr.Substring(b + 1, attr.IndexOf(']') - b - 1), CultureInfo.InvariantCulture);
                        attr = attr.Substring(0, b);
                    }
                    AttributeNode node = target.Attribute(attr, idx);
                    if (i + 2 < path.Length)
                        target = (Data)node.GetDataPointerValue(path[i + 1]);
                    else
                        node.Set(path[i + 1], 0, Parse(kv.Value));
                }
            }
            return d;
        }

        static object Parse(string v)
        {
            int i;
            double d;
            if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
            if (double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            return v;
        }

        /// <summary>The names of the styles of one kind, in the order the settings list them.</summary>
        internal List<string> StyleNames(string kind)
        {
            string prefix = "style:" + kind + ":";
            return setOrder.Where(s => s.StartsWith(prefix)).Select(s => s.Substring(prefix.Length)).ToList();
        }

        /// <summary>Millimetres in one work unit.</summary>
        internal double WorkUnitMillimetres
        {
            get
            {
                switch (Data("units").Attribute("RBCR_ATT_WORK", 0).GetStringValue("RBCR_PAR_NAME").ToLowerInvariant())
                {
                    case "mm": return 1;
                    case "cm": return 10;
                    case "dm": return 100;
                    case "m": return 1000;
                    case "in": return 25.4;
                    case "ft": return 304.8;
                    default: throw new ArgumentException("Unknown work unit in the detailing settings.");
                }
            }
        }

        /// <summary>Work precision (decimals) from the units settings.</summary>
        internal int WorkPrecision
        {
            get { return Data("units").Attribute("RBCR_ATT_WORK", 0).GetLongValue("RBCR_PAR_PREC"); }
        }

        /// <summary>
        /// The folder for user data files, ending in a separator (the parts append names to it).
        /// </summary>
        internal static string DataFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("DETAILING_DATA");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "detailing-data");
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                return dir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }
        }
    }

    /// <summary>One row of the bar-norm database; lengths in mm.</summary>
    internal class BarNormRow
    {
        internal readonly string Steel, Name;
        internal readonly double Diameter, RealDiameter, Mass, Hook90, Hook135, Hook180;
        internal readonly double BarBend, BarHookBend, StirrupBend, StirrupHookBend;

        internal BarNormRow(string[] f)
        {
            Func<int, double> n = i => double.Parse(f[i], CultureInfo.InvariantCulture);
            Steel = f[0];
            Name = f[1];
            Diameter = n(2);
            RealDiameter = n(3);
            Mass = n(4);
            Hook90 = n(5);
            Hook135 = n(6);
            Hook180 = n(7);
            BarBend = n(8);
            BarHookBend = n(9);
            StirrupBend = n(10);
            StirrupHookBend = n(11);
        }
    }
}
