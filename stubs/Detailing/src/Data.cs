// Stand-in for the detailing program (not the real program): the attribute data that detailing
// objects, styles and settings carry. A data set holds named attributes, each with indexed
// instances; an instance holds named parameters, each with indexed values (numbers, texts,
// points, object ids or nested data).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DrasaRex;

namespace Detailing.Stub
{
    public partial class Data : ISelrozoData, IRbcrData
    {
        readonly Dictionary<string, List<AttributeNode>> attributes = new Dictionary<string, List<AttributeNode>>();
        readonly List<string> order = new List<string>();

        List<AttributeNode> Instances(string name)
        {
            List<AttributeNode> list;
            if (!attributes.TryGetValue(name, out list))
            {
                attributes[name] = list = new List<AttributeNode>();
                order.Add(name);
            }
            return list;
        }

        /// <summary>Instance idx of an attribute (-1 is the first); missing instances are added empty.</summary>
        internal AttributeNode Attribute(string name, int idx)
        {
            List<AttributeNode> list = Instances(name);
            int i = Math.Max(idx, 0);
            while (list.Count <= i) list.Add(new AttributeNode());
            return list[i];
        }

        public ISelrozoAttribute GetAttribute(string name, short idx = -1)
        {
            return Attribute(name, idx);
        }

        IRbcrAttribute IRbcrData.GetAttribute(string name, short idx)
        {
            return Attribute(name, idx);
        }

        public short GetAttributeNumber(string name)
        {
            List<AttributeNode> list;
            return (short)(attributes.TryGetValue(name, out list) ? list.Count : 0);
        }

        public int SetAttributeNumber(string name, short number)
        {
            List<AttributeNode> list = Instances(name);
            while (list.Count < number) list.Add(new AttributeNode());
            if (list.Count > number) list.RemoveRange(number, list.Count - number);
            return 1;
        }

        /// <summary>Every point value in this data and the data it holds.</summary>
        internal IEnumerable<double[]> PointValues
        {
            get { return attributes.Values.SelectMany(l => l).SelectMany(a => a.PointValues); }
        }

        internal void TransformPoints(Func<double[], double[]> f)
        {
            foreach (AttributeNode a in attributes.Values.SelectMany(l => l)) a.TransformPoints(f);
        }

        internal IEnumerable<AttributeNode> AllAttributes
        {
            get { return attributes.Values.SelectMany(l => l); }
        }

        internal bool IsEmpty
        {
            get { return attributes.Values.All(l => l.All(a => a.IsEmpty)); }
        }

        /// <summary>The data as text: ATTRIBUTE[i]{PARAMETER=value ...} for every non-empty instance.</summary>
        public override string ToString()
        {
            List<string> parts = new List<string>();
            foreach (string name in order)
            {
                List<AttributeNode> list = attributes[name];
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].IsEmpty) continue;
                    parts.Add(name + (list.Count > 1 ? "[" + i + "]" : "") + "{" + list[i] + "}");
                }
            }
            return string.Join(" ", parts);
        }
    }

    public partial class AttributeNode : ISelrozoAttribute, IRbcrAttribute
    {
        readonly Dictionary<string, List<object>> parameters = new Dictionary<string, List<object>>();
        readonly List<string> order = new List<string>();

        List<object> Values(string name)
        {
            List<object> list;
            if (!parameters.TryGetValue(name, out list))
            {
                parameters[name] = list = new List<object>();
                order.Add(name);
            }
            return list;
        }

        internal object Get(string name, int idx)
        {
            List<object> list;
            int i = Math.Max(idx, 0);
            return parameters.TryGetValue(name, out list) && i < list.Count ? list[i] : null;
        }

        internal int Count(string name)
        {
            List<object> list;
            return parameters.TryGetValue(name, out list) ? list.Count : 0;
        }

        internal int Set(string name, int idx, object value)
        {
            List<object> list = Values(name);
            int i = Math.Max(idx, 0);
            while (list.Count <= i) list.Add(null);
            list[i] = value;
            return 1;
        }

        static double Number(object v)
        {
            if (v == null) return 0;
            if (v is ObjectId) return ((ObjectId)v).Id;
            if (v is string)
            {
                double d;
                return double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        static string Text(object v)
        {
            if (v == null) return "";
            if (v is double) return Drawing.Num((double)v);
            if (v is double[]) return Drawing.Pt((double[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public int GetLongValue(string name, short idx = -1)
        {
            return (int)Math.Round(Number(Get(name, idx)));
        }

        public double GetDoubleValue(string name, short idx = -1)
        {
            return Number(Get(name, idx));
        }

        public string GetStringValue(string name, short idx = -1)
        {
            return Text(Get(name, idx));
        }

        public object GetPoint3dValue(string name, short idx = -1)
        {
            // An entity's local coordinate system: entities are drawn in the drawing's own axes.
            if (name == "RBCR_PAR_MATRIX" && !(Get(name, idx) is double[,]))
                return new double[,] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };
            double[] p = Get(name, idx) as double[];
            return p == null ? new double[3] : Drawing.ToPoint(p);
        }

        /// <summary>Nested data; a parameter that holds none yet gets an empty one.</summary>
        public ISelrozoData GetDataPointerValue(string name, short idx = -1)
        {
            Data d = Get(name, idx) as Data;
            if (d == null) Set(name, idx, d = new Data());
            return d;
        }

        public int SetLongValue(string name, int value, short idx = -1) { return Set(name, idx, value); }
        public int SetDoubleValue(string name, double value, short idx = -1) { return Set(name, idx, value); }
        public int SetStringValue(string name, string value, short idx = -1) { return Set(name, idx, value ?? ""); }
        public int SetObjectIdValue(string name, int value, short idx = -1) { return Set(name, idx, new ObjectId(value)); }
        public int SetPoint3dValue(string name, object value, short idx = -1) { return Set(name, idx, Drawing.ToPoint(value)); }

        string IRbcrAttribute.GetStringValue(string name, int idx) { return Text(Get(name, idx)); }
        int IRbcrAttribute.SetLongValue(string name, int value, int idx) { return Set(name, idx, value); }
        int IRbcrAttribute.SetDoubleValue(string name, double value, int idx) { return Set(name, idx, value); }
        int IRbcrAttribute.SetStringValue(string name, string value, int idx) { return Set(name, idx, value ?? ""); }
        int IRbcrAttribute.SetObjectIdValue(string name, int value, int idx) { return Set(name, idx, new ObjectId(value)); }
        int IRbcrAttribute.SetPoint3dValue(string name, object value, int idx) { return Set(name, idx, Drawing.ToPoint(value)); }

        int IRbcrAttribute.SetPoint2dValue(string name, object value, int idx)
        {
            double[] c = Drawing.ToDoubles(value);
            return Set(name, idx, new double[] { c.Length > 0 ? c[0] : 0, c.Length > 1 ? c[1] : 0 });
        }

        /// <summary>Sets how many values a parameter has.</summary>
        int IRbcrAttribute.SetParamNum(string name, int number)
        {
            List<object> list = Values(name);
            while (list.Count < number) list.Add(null);
            if (list.Count > number) list.RemoveRange(number, list.Count - number);
            return 1;
        }

        internal IEnumerable<double[]> PointValues
        {
            get
            {
                foreach (object v in parameters.Values.SelectMany(l => l))
                {
                    if (v is double[] && ((double[])v).Length == 3) yield return (double[])v;
                    else if (v is Data) foreach (double[] p in ((Data)v).PointValues) yield return p;
                }
            }
        }

        internal void TransformPoints(Func<double[], double[]> f)
        {
            foreach (List<object> list in parameters.Values)
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] is double[] && ((double[])list[i]).Length == 3) list[i] = f((double[])list[i]);
                    else if (list[i] is Data) ((Data)list[i]).TransformPoints(f);
                }
        }

        internal bool IsEmpty
        {
            get { return parameters.Values.All(l => l.All(v => v == null || (v is Data && ((Data)v).IsEmpty))); }
        }

        public override string ToString()
        {
            List<string> parts = new List<string>();
            foreach (string name in order)
            {
                List<object> list = parameters[name];
                if (list.All(v => v == null || (v is Data && ((Data)v).IsEmpty))) continue;
                string values = string.Join(",", list.Select(v => v is string ? Drawing.Quote((string)v) : v is Data ? "{" + v + "}" : Text(v)));
                parts.Add(name + "=" + (list.Count > 1 ? "[" + values + "]" : values));
            }
            return string.Join(" ", parts);
        }
    }

    /// <summary>A value that refers to another object of the drawing.</summary>
    internal struct ObjectId
    {
        internal readonly int Id;

        internal ObjectId(int id)
        {
            Id = id;
        }

        public override string ToString()
        {
            return "#" + Id;
        }
    }
}
