// Stand-in for the detailing program (not the real program): the drawing database. Every CAD
// entity and every detailing object (bar, distribution, description, table, symbol, element)
// gets an object id here and is written out one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Detailing.Stub
{
    public class Drawing
    {
        readonly SortedDictionary<int, DrawingObject> objects = new SortedDictionary<int, DrawingObject>();
        int lastId;

        internal T Add<T>(T o) where T : DrawingObject
        {
            o.ObjectID = ++lastId;
            o.Drawing = this;
            objects.Add(o.ObjectID, o);
            return o;
        }

        internal DrawingObject Find(int id)
        {
            DrawingObject o;
            return objects.TryGetValue(id, out o) ? o : null;
        }

        internal void Remove(DrawingObject o)
        {
            objects.Remove(o.ObjectID);
        }

        /// <summary>The objects in the drawing, in the order they were made.</summary>
        public IEnumerable<DrawingObject> Objects
        {
            get { return objects.Values; }
        }

        /// <summary>The entities that model space shows (everything but tables of names).</summary>
        internal IEnumerable<AcadEntity> Entities
        {
            get { return objects.Values.OfType<AcadEntity>(); }
        }

        public void Write(TextWriter w)
        {
            foreach (string layer in Entities.Select(e => e.Layer).Where(l => !string.IsNullOrEmpty(l)).Distinct().OrderBy(l => l))
                w.WriteLine("LAYER " + Quote(layer));
            foreach (DrawingObject o in objects.Values)
                w.WriteLine(o.Describe());
        }

        internal static string Num(double v)
        {
            return Math.Round(v, 6).ToString("0.######", CultureInfo.InvariantCulture);
        }

        internal static string Pt(double[] p)
        {
            return "(" + string.Join(",", p.Select(Num)) + ")";
        }

        internal static string Quote(string s)
        {
            return "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
        }

        /// <summary>
        /// A point passed across the interface (an array of numbers) as x, y, z; a 2D point gets
        /// z = 0.
        /// </summary>
        internal static double[] ToPoint(object value)
        {
            double[] c = ToDoubles(value);
            return new double[] { c.Length > 0 ? c[0] : 0, c.Length > 1 ? c[1] : 0, c.Length > 2 ? c[2] : 0 };
        }

        internal static double[] ToDoubles(object value)
        {
            if (value is double[]) return (double[])((double[])value).Clone();
            IEnumerable e = value as IEnumerable;
            if (e == null || value is string) throw new ArgumentException("Not an array of coordinates.");
            List<double> r = new List<double>();
            foreach (object o in e) r.Add(Convert.ToDouble(o, CultureInfo.InvariantCulture));
            return r.ToArray();
        }

        /// <summary>Splits a flat coordinate list into points of the given dimension.</summary>
        internal static List<double[]> ToPoints(object value, int dim)
        {
            double[] c = ToDoubles(value);
            List<double[]> r = new List<double[]>();
            for (int i = 0; i + dim <= c.Length; i += dim)
                r.Add(new double[] { c[i], c[i + 1], dim > 2 ? c[i + 2] : 0 });
            return r;
        }

        internal static double[] Translate(double[] p, double[] d)
        {
            return new double[] { p[0] + d[0], p[1] + d[1], p[2] + d[2] };
        }

        internal static double[] RotateZ(double[] p, double[] c, double angle)
        {
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            double x = p[0] - c[0], y = p[1] - c[1];
            return new double[] { c[0] + x * cos - y * sin, c[1] + x * sin + y * cos, p[2] };
        }

        /// <summary>Colour numbers as the CAD side knows them.</summary>
        internal static string ColorName(int color)
        {
            switch (color)
            {
                case 0: return "ByBlock";
                case 1: return "red";
                case 2: return "yellow";
                case 3: return "green";
                case 4: return "cyan";
                case 5: return "blue";
                case 6: return "magenta";
                case 7: return "white";
                case 256: return "ByLayer";
                default: return color.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The first declared name of an enum value (later names in the interop enums are the
        /// other names the parts use for the same value).
        /// </summary>
        internal static string EnumName(Enum value)
        {
            foreach (System.Reflection.FieldInfo f in value.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                if (Equals(f.GetValue(null), value)) return f.Name;
            return value.ToString();
        }
    }

    /// <summary>Anything that has an object id in the drawing.</summary>
    public abstract class DrawingObject
    {
        public int ObjectID { get; internal set; }
        internal Drawing Drawing { get; set; }

        public string Handle
        {
            get { return ObjectID.ToString("X", CultureInfo.InvariantCulture); }
        }

        internal abstract string Describe();
    }
}
