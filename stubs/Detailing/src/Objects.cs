// Stand-in for the detailing program (not the real program): the detailing objects (bars,
// distributions, descriptions, tables, symbols, elements, steel objects) that the parts create
// through editors, and the services that hand out those editors and the styles.
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRex;

namespace Detailing.Stub
{
    /// <summary>
    /// A detailing object: a kind, the object's data and the data of its drawn entity. It lives in
    /// model space like any entity, so it can be selected, grouped and moved.
    /// </summary>
    public partial class DetailingObject : AcadEntity, ISelrozoRbcrRcadEntity
    {
        readonly string category, typeName, objectName;
        readonly ERbcrObjectType rbcrType;
        internal readonly Data Data = new Data();
        internal readonly Data EntityData = new Data();

        internal DetailingObject(string category, string typeName, string objectName, ERbcrObjectType rbcrType)
        {
            this.category = category;
            this.typeName = typeName;
            this.objectName = objectName;
            this.rbcrType = rbcrType;
        }

        /// <summary>A reinforcement object of the given type.</summary>
        internal static DetailingObject Reinforcement(ERbcrObjectType type)
        {
            string name = Drawing.EnumName(type);
            string category = name.EndsWith("_DESCR") || name.EndsWith("_DESC") ? "DESCRIPTION"
                : name.EndsWith("_TABLE") ? "TABLE"
                : name.StartsWith("OT_DISTR") || name.StartsWith("OT_NET_DISTR") ? "DISTRIBUTION"
                : name.StartsWith("OT_BAR") || name.StartsWith("OT_STIRRUP") ? "BAR"
                : name.Contains("SYMBOL") ? "SYMBOL" : "OBJECT";
            return new DetailingObject(category, name, "RBCR_" + name.Substring(3), type);
        }

        internal string Category { get { return category; } }
        public override string ObjectName { get { return objectName; } }

        public ERbcrObjectType ObjectType()
        {
            return rbcrType;
        }

        internal override IEnumerable<double[]> Points
        {
            get { return Data.PointValues.Concat(EntityData.PointValues); }
        }

        internal override void Transform(Func<double[], double[]> f)
        {
            Data.TransformPoints(f);
            EntityData.TransformPoints(f);
        }

        internal override string Geometry()
        {
            return "type=" + typeName + " data={" + Data + "}" + (EntityData.IsEmpty ? "" : " entity={" + EntityData + "}");
        }

        internal override string Describe()
        {
            return category + " id=" + ObjectID + " layer=" + Drawing.Quote(Layer) + " color=" + Drawing.ColorName((int)Color) + " " + Geometry();
        }
    }

    /// <summary>
    /// What the editors share: Create makes a new object, SetId picks an existing one, Open
    /// answers nonzero while that object is in the drawing, Erase removes it.
    /// </summary>
    public abstract class EditorBase
    {
        protected readonly DetailingApplication App;
        DetailingObject current;

        protected EditorBase(DetailingApplication app)
        {
            App = app;
        }

        protected abstract DetailingObject NewObject();

        internal DetailingObject Current
        {
            get
            {
                if (current == null) throw new InvalidOperationException("No detailing object is open in this editor.");
                return current;
            }
        }

        public int Create()
        {
            current = NewObject();
            if (current.Layer == "0") current.Layer = App.Settings.Text("layer", "reinforcement");
            App.Drawing.Add(current);
            return current.ObjectID;
        }

        public void SetId(int id)
        {
            current = App.Drawing.Find(id) as DetailingObject;
            if (current == null) throw new ArgumentException("No detailing object has the id " + id + ".");
        }

        public int Open(int forWrite)
        {
            return current != null && App.Drawing.Find(current.ObjectID) == current ? 1 : 0;
        }

        public int Erase()
        {
            if (current == null || App.Drawing.Find(current.ObjectID) != current) return 0;
            current.Delete();
            return 1;
        }

        public void Close()
        {
        }
    }

    /// <summary>Editor of reinforcement objects (bars, distributions, descriptions, tables).</summary>
    public partial class ReinforcementEditor : EditorBase, IRbcrDbEditor
    {
        readonly ERbcrObjectType type;

        internal ReinforcementEditor(DetailingApplication app, ERbcrObjectType type) : base(app)
        {
            this.type = type;
        }

        protected override DetailingObject NewObject()
        {
            return DetailingObject.Reinforcement(type);
        }

        public ISelrozoData GetData() { return Current.Data; }
        public ISelrozoData GetEntityData() { return Current.EntityData; }

        /// <summary>The data is kept as it is set; there is nothing to rebuild.</summary>
        public void RefreshObject() { }

        public void RefreshEntity() { }
    }

    /// <summary>Editor of symbols (axes, levels, section marks and references).</summary>
    public partial class SymbolEditor : EditorBase, ISelrozoDbEditor
    {
        readonly ESelrozoObjectType type;

        internal SymbolEditor(DetailingApplication app, ESelrozoObjectType type) : base(app)
        {
            this.type = type;
        }

        protected override DetailingObject NewObject()
        {
            string name = Drawing.EnumName(type);
            DetailingObject o = new DetailingObject("SYMBOL", name, "SELROZO_" + name.Substring(4), ERbcrObjectType.OT_NULL);
            o.Layer = App.Settings.Text("layer", "RLT_SYMBOLS");
            return o;
        }

        public ISelrozoData GetData() { return Current.Data; }
        public void Refresh() { }
    }

    /// <summary>Editor of the objects of the steel structure part (erased when a part clears its drawing).</summary>
    public partial class SteelObjectEditor : EditorBase, IRbCSDbEditor
    {
        internal SteelObjectEditor(DetailingApplication app) : base(app)
        {
        }

        protected override DetailingObject NewObject()
        {
            return new DetailingObject("STEEL", "STEEL_OBJECT", "RBCS_OBJECT", ERbcrObjectType.OT_NULL);
        }
    }

    /// <summary>The detailing side's database service (the one the parts reach as SELROZOService).</summary>
    public partial class DbEditService : SelrozoDbEditService
    {
        readonly DetailingApplication app;

        internal DbEditService(DetailingApplication app)
        {
            this.app = app;
        }

        public IRbcrDbEditor CreateReinforcementEditor(ERbcrObjectType objType, ERbcrEditorType edType)
        {
            return new ReinforcementEditor(app, objType);
        }

        public IRbCSDbEditor CreateSteelEditor(eRbCSObjectType objType, eRbCSEditorType edType)
        {
            return new SteelObjectEditor(app);
        }

        public ISelrozoDbEditor CreateEditor(ESelrozoObjectType objType, ESelrozoEditorType edType)
        {
            return new SymbolEditor(app, objType);
        }

        public ISelrozoSymbolStyleIterator CreateSymbolStyleIterator(string StyleName)
        {
            return new StyleIterator(app.Settings, StyleName);
        }

        public string GetLayerName(ESelrozoRCADLayerType layType)
        {
            return app.Settings.Text("layer", Drawing.EnumName(layType));
        }
    }

    /// <summary>The reinforcement database service: bar norms, position numbers, description styles.</summary>
    public partial class ReinforcementDbEditService : IRbcrDbEditService
    {
        readonly DetailingApplication app;

        internal ReinforcementDbEditService(DetailingApplication app)
        {
            this.app = app;
        }

        public IRbcrBarNormDbCtrl CreateBarNormDbCtrl()
        {
            return new BarNormDb(app.Settings);
        }

        public IRbcrAssociationCtrl CreateAssociationCtrl(ERbcrObjectType objType)
        {
            return new AssociationCtrl(app);
        }

        public IRbcrDescriptionStyleIterator CreateDescriptionStyleIterator(string styleName)
        {
            return new StyleIterator(app.Settings, styleName);
        }
    }

    /// <summary>Position numbers: the first free one follows the highest position given so far.</summary>
    public class AssociationCtrl : IRbcrAssociationCtrl
    {
        readonly DetailingApplication app;

        internal AssociationCtrl(DetailingApplication app)
        {
            this.app = app;
        }

        public ISelrozoData GetData()
        {
            int max = 0;
            foreach (DetailingObject o in app.Drawing.Objects.OfType<DetailingObject>())
                foreach (AttributeNode a in new[] { o.Data, o.EntityData }.SelectMany(d => d.AllAttributes))
                    max = Math.Max(max, a.GetLongValue("RBCR_PAR_BARTABLET_POSITION"));
            Data d = new Data();
            d.Attribute("RBCR_ATT_POS_DATA", 0).Set("RBCR_PAR_POS_FIRST_MAX_FREE", 0, max + 1);
            return d;
        }
    }

    /// <summary>Walks the styles of one kind that the settings define.</summary>
    public partial class StyleIterator : IRbcrDescriptionStyleIterator, ISelrozoSymbolStyleIterator
    {
        readonly Settings settings;
        readonly string kind;
        readonly List<string> names;
        int position;

        internal StyleIterator(Settings settings, string kind)
        {
            this.settings = settings;
            this.kind = kind;
            names = settings.StyleNames(kind);
        }

        public void Reset() { position = 0; }
        public int IsEnd() { return position >= names.Count ? 1 : 0; }
        public void Next() { position++; }

        public string name
        {
            get { return position < names.Count ? names[position] : ""; }
        }

        /// <summary>The style the iterator is on; past the end, the last style.</summary>
        public ISelrozoData GetData()
        {
            if (names.Count == 0) throw new InvalidOperationException("The detailing settings define no style of kind " + kind + ".");
            return settings.Data("style:" + kind + ":" + names[Math.Min(position, names.Count - 1)]);
        }

        public ISelrozoData GetDefaultData()
        {
            if (names.Count == 0) throw new InvalidOperationException("The detailing settings define no style of kind " + kind + ".");
            return settings.Data("style:" + kind + ":" + names[0]);
        }
    }

    /// <summary>Walks a list of object ids.</summary>
    public class IdIterator : ISelrozoIterator
    {
        readonly List<int> ids;
        int position;

        internal IdIterator(IEnumerable<int> ids)
        {
            this.ids = ids.ToList();
        }

        public void Reset() { position = 0; }
        public int IsEnd() { return position >= ids.Count ? 1 : 0; }
        public void Next() { position++; }

        public int Get()
        {
            if (position >= ids.Count) throw new InvalidOperationException("The iterator is past its end.");
            return ids[position];
        }
    }
}
