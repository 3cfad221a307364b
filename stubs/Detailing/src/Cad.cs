// Stand-in for the detailing program (not the real program): the CAD side of the program that
// the parts reach as SelrozoAutoCAD: one open drawing with its model space, groups, line types,
// text styles, selection sets and command line. There is no screen and no user: zooming does
// nothing, prompts get an empty answer, and commands sent to the command line are recorded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DrasaRex;

namespace Detailing.Stub
{
    public partial class CadApplication : SelrozoAutoCAD
    {
        readonly CadDocument document;
        readonly CadPreferences preferences = new CadPreferences();

        internal CadApplication(DetailingApplication app)
        {
            document = new CadDocument(app, this);
        }

        public ISelrozoAcadDocument ActiveDocument { get { return document; } }
        public ISelrozoAcadPreferences Preferences { get { return preferences; } }

        /// <summary>The program's underlying CAD application object; the stand-in has none.</summary>
        public object AcadApplication { get { return null; } }

        public void ZoomExtents() { }
        public void ZoomWindow(object lowerLeft, object upperRight) { }
    }

    public partial class CadPreferences : ISelrozoAcadPreferences
    {
        readonly SelectionPreferences selection = new SelectionPreferences();
        public ISelrozoAcadPreferencesSelection Selection { get { return selection; } }
    }

    public partial class SelectionPreferences : ISelrozoAcadPreferencesSelection
    {
        public bool PickGroup { get; set; }
    }

    public partial class CadDocument : ISelrozoAcadDocument
    {
        readonly DetailingApplication app;
        readonly CadApplication application;
        readonly ModelSpace modelSpace;
        readonly GroupCollection groups;
        readonly LineTypeCollection lineTypes;
        readonly TextStyleCollection textStyles;
        readonly SelectionSetCollection selectionSets;
        readonly Utility utility = new Utility();

        internal CadDocument(DetailingApplication app, CadApplication application)
        {
            this.app = app;
            this.application = application;
            modelSpace = new ModelSpace(app.Drawing);
            groups = new GroupCollection(app.Drawing);
            lineTypes = new LineTypeCollection(app.Drawing);
            textStyles = new TextStyleCollection(app.Drawing);
            selectionSets = new SelectionSetCollection(app.Drawing);
        }

        public SelrozoAutoCAD Application { get { return application; } }
        public ISelrozoAcadModelSpace ModelSpace { get { return modelSpace; } }
        public ISelrozoAcadGroups Groups { get { return groups; } }
        public ISelrozoAcadLineTypes LineTypes { get { return lineTypes; } }
        public ISelrozoAcadTextStyles TextStyles { get { return textStyles; } }
        public ISelrozoAcadSelectionSets SelectionSets { get { return selectionSets; } }
        public ISelrozoAcadUtility Utility { get { return utility; } }

        /// <summary>A drawing variable (DIMTXT, ...) from the settings.</summary>
        public object GetVariable(string name)
        {
            string v = app.Settings.Value("variable", name);
            if (v == null) throw new ArgumentException("Unknown drawing variable " + name + ".");
            return double.Parse(v, CultureInfo.InvariantCulture);
        }

        public ISelrozoAcadObject ObjectIdToObject(int ObjectID)
        {
            ISelrozoAcadObject o = app.Drawing.Find(ObjectID) as ISelrozoAcadObject;
            if (o == null) throw new ArgumentException("No object has the id " + ObjectID + ".");
            return o;
        }

        /// <summary>Nobody answers the command's prompts here; the command is recorded.</summary>
        public void SendCommand(string name)
        {
            app.Drawing.Add(new SentCommand(name));
        }
    }

    /// <summary>A command sent to the command line.</summary>
    public class SentCommand : DrawingObject
    {
        readonly string command;

        internal SentCommand(string command)
        {
            this.command = command ?? "";
        }

        internal override string Describe()
        {
            return "COMMAND id=" + ObjectID + " text=" + Drawing.Quote(command);
        }
    }

    public partial class ModelSpace : ISelrozoAcadModelSpace
    {
        readonly Drawing drawing;

        internal ModelSpace(Drawing drawing)
        {
            this.drawing = drawing;
        }

        public ISelrozoAcadCircle AddCircle(object center, double radius) { return drawing.Add(new CircleEntity(center, radius)); }

        public ISelrozoAcadDimAligned AddDimAligned(object extLine1Point, object extLine2Point, object textPosition)
        {
            return drawing.Add(new AlignedDimension(extLine1Point, extLine2Point, textPosition));
        }

        public ISelrozoAcadHatch AddHatch(int patternType, string patternName, int associativity) { return drawing.Add(new HatchEntity(patternName)); }
        public ISelrozoAcadPolyline AddPolyline(object vertices) { return drawing.Add(new PolylineEntity(vertices)); }
        public ISelrozoAcadText AddText(string textString, object insertionPoint, double height) { return drawing.Add(new TextEntity(textString, insertionPoint, height)); }

        public IEnumerator GetEnumerator() { return drawing.Entities.ToList().GetEnumerator(); }
    }

    /// <summary>Prompts: there is no user, so every question gets an empty answer (the default).</summary>
    public partial class Utility : ISelrozoAcadUtility
    {
        public void InitializeUserInput(int bits, object keyWordList) { }
        public string GetString(int hasSpaces, object prompt) { return ""; }
    }

    /// <summary>A named object table: items by name or by 1-based position.</summary>
    public abstract class NamedCollection<T> where T : DrawingObject
    {
        protected readonly Drawing drawing;
        protected readonly List<T> items = new List<T>();

        protected NamedCollection(Drawing drawing)
        {
            this.drawing = drawing;
        }

        protected abstract string NameOf(T item);

        public int Count { get { return items.Count; } }

        protected T Item(object idx)
        {
            T item = idx is string
                ? items.FirstOrDefault(i => string.Equals(NameOf(i), (string)idx, StringComparison.OrdinalIgnoreCase))
                : items.ElementAtOrDefault(Convert.ToInt32(idx, CultureInfo.InvariantCulture) - 1);
            if (item == null) throw new ArgumentException("No item " + idx + " in the collection.");
            return item;
        }

        protected T AddNew(string name, T item)
        {
            if (items.Any(i => string.Equals(NameOf(i), name, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("The name " + name + " is already in use.");
            items.Add(item);
            if (item.ObjectID == 0) drawing.Add(item);
            return item;
        }

        internal void Forget(T item)
        {
            items.Remove(item);
        }

        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
    }

    public partial class GroupCollection : NamedCollection<Group>, ISelrozoAcadGroups
    {
        internal GroupCollection(Drawing drawing) : base(drawing) { }
        protected override string NameOf(Group item) { return item.name; }
        public ISelrozoAcadGroup Add(string name) { return AddNew(name, new Group(this, name)); }
        public ISelrozoAcadGroup this[object idx] { get { return Item(idx); } }
    }

    /// <summary>A named group of entities.</summary>
    public partial class Group : DrawingObject, ISelrozoAcadGroup
    {
        readonly GroupCollection owner;
        readonly List<int> members = new List<int>();

        internal Group(GroupCollection owner, string name)
        {
            this.owner = owner;
            this.name = name;
        }

        public string name { get; set; }
        public int Count { get { return members.Count; } }

        public ISelrozoAcadEntity this[object idx]
        {
            get { return (ISelrozoAcadEntity)Drawing.Find(members[Convert.ToInt32(idx, CultureInfo.InvariantCulture) - 1]); }
        }

        public void AppendItems(object objects)
        {
            foreach (ISelrozoAcadEntity e in (IEnumerable)objects)
                if (!members.Contains(e.ObjectID)) members.Add(e.ObjectID);
        }

        public void RemoveItems(object objects)
        {
            foreach (ISelrozoAcadEntity e in (IEnumerable)objects)
                if (e != null) members.Remove(e.ObjectID);
        }

        public void Update() { }

        public void Delete()
        {
            owner.Forget(this);
            Drawing.Remove(this);
        }

        internal override string Describe()
        {
            return "GROUP id=" + ObjectID + " name=" + Drawing.Quote(name) + " members=" + string.Join(",", members.Select(m => "#" + m));
        }
    }

    public partial class LineTypeCollection : NamedCollection<LineType>, ISelrozoAcadLineTypes
    {
        internal LineTypeCollection(Drawing drawing) : base(drawing)
        {
            foreach (string n in new[] { "ByBlock", "ByLayer", "Continuous" }) AddNew(n, new LineType(n, null));
        }

        protected override string NameOf(LineType item) { return item.name; }
        public ISelrozoAcadLineType this[object idx] { get { return Item(idx); } }

        public void Load(string name, string fileName)
        {
            AddNew(name, new LineType(name, fileName));
        }
    }

    public partial class LineType : DrawingObject, ISelrozoAcadLineType
    {
        readonly string file;

        internal LineType(string name, string file)
        {
            this.name = name;
            this.file = file;
        }

        public string name { get; set; }

        internal override string Describe()
        {
            return "LINETYPE id=" + ObjectID + " name=" + Drawing.Quote(name) + (file == null ? "" : " file=" + Drawing.Quote(file));
        }
    }

    public partial class TextStyleCollection : NamedCollection<TextStyle>, ISelrozoAcadTextStyles
    {
        internal TextStyleCollection(Drawing drawing) : base(drawing)
        {
            AddNew("Standard", new TextStyle("Standard"));
        }

        protected override string NameOf(TextStyle item) { return item.name; }
        public ISelrozoAcadTextStyle this[object idx] { get { return Item(idx); } }
        public ISelrozoAcadTextStyle Add(string name) { return AddNew(name, new TextStyle(name)); }
    }

    public partial class TextStyle : DrawingObject, ISelrozoAcadTextStyle
    {
        string font = "";

        internal TextStyle(string name)
        {
            this.name = name;
        }

        public string name { get; private set; }

        public void SetFont(string typeFace, int bold, int italic, int charset, int pitchAndFamily)
        {
            font = typeFace ?? "";
        }

        internal override string Describe()
        {
            return "TEXTSTYLE id=" + ObjectID + " name=" + Drawing.Quote(name) + " font=" + Drawing.Quote(font);
        }
    }

    public partial class SelectionSetCollection : ISelrozoAcadSelectionSets
    {
        readonly Drawing drawing;
        readonly List<SelectionSet> sets = new List<SelectionSet>();

        internal SelectionSetCollection(Drawing drawing)
        {
            this.drawing = drawing;
        }

        public ISelrozoAcadSelectionSet Add(string name)
        {
            if (sets.Any(s => s.Name == name)) throw new ArgumentException("The selection set " + name + " already exists.");
            SelectionSet set = new SelectionSet(this, drawing, name);
            sets.Add(set);
            return set;
        }

        internal void Forget(SelectionSet set)
        {
            sets.Remove(set);
        }
    }

    /// <summary>Entities picked from model space; items by 1-based position.</summary>
    public partial class SelectionSet : ISelrozoAcadSelectionSet
    {
        readonly SelectionSetCollection owner;
        readonly Drawing drawing;
        readonly List<AcadEntity> entities = new List<AcadEntity>();
        internal readonly string Name;

        internal SelectionSet(SelectionSetCollection owner, Drawing drawing, string name)
        {
            this.owner = owner;
            this.drawing = drawing;
            Name = name;
        }

        /// <summary>Only "all" can be selected without a user to pick.</summary>
        public void Select(ESelrozoAcSelect mode, object point1 = null, object point2 = null, object filterType = null, object filterData = null)
        {
            if (mode != ESelrozoAcSelect.selrozo_acSelectionSetAll) throw new NotSupportedException("Only the whole model space can be selected here.");
            entities.AddRange(drawing.Entities.Where(e => !entities.Contains(e)));
        }

        public int Count { get { return entities.Count; } }
        public ISelrozoAcadEntity this[int idx] { get { return (ISelrozoAcadEntity)entities[idx - 1]; } }

        public void Delete()
        {
            owner.Forget(this);
        }
    }
}
