// Stand-in for the detailing program (not the real program): elements and groups of the
// reinforcement (named sets of bars) and the steel profiles and their views and sections.
using System.Linq;
using DrasaRex;

namespace Detailing.Stub
{
    public partial class ElementEditService : IRbcrElEditService
    {
        readonly DetailingApplication app;
        int activeGroup;

        internal ElementEditService(DetailingApplication app)
        {
            this.app = app;
        }

        public IRbcrElEditor CreateElementEditor(ERbcrElEditorType edType)
        {
            return new ElementEditor(app, "ELEMENT", "ELEMENT");
        }

        public IRbcrElGroupEditor CreateGroupEditor(ERbcrElEditorType edType)
        {
            return new ElementEditor(app, "ELEMENTGROUP", "GROUP");
        }

        public IRbcrSteelEditor CreateSteelEditor(ERbcrElEditorType edType)
        {
            return new ElementEditor(app, "STEEL", "PROFILE");
        }

        public IRbcrSteelEntityEditor CreateSteelEntityEditor(ERbcrSteelEntityType entityType, ERbcrElEditorType edType)
        {
            return new ElementEditor(app, "STEEL", Drawing.EnumName(entityType));
        }

        /// <summary>The elements made so far.</summary>
        public ISelrozoIterator CreateElementIterator()
        {
            return new IdIterator(app.Drawing.Objects.OfType<DetailingObject>().Where(o => o.Category == "ELEMENT").Select(o => o.ObjectID));
        }

        /// <summary>Steel styles and materials: one profile style per section of the settings (ids 1, 2, ...) and one material (id 1).</summary>
        public ISelrozoIterator CreateSteelStyleIdIterator(ERbcrSteelEntityType ssType)
        {
            int count = ssType == ERbcrSteelEntityType.RBCR_SET_PROFILE_STYLE ? app.Settings.Keys("profiles").Count
                : ssType == ERbcrSteelEntityType.RBCR_SET_PROFILE_MATERIAL ? 1 : 0;
            return new IdIterator(Enumerable.Range(1, count));
        }

        /// <summary>The group new elements go to; made on first use.</summary>
        public int GetActiveGroup()
        {
            if (activeGroup == 0 || app.Drawing.Find(activeGroup) == null)
            {
                ElementEditor e = new ElementEditor(app, "ELEMENTGROUP", "GROUP");
                activeGroup = e.Create();
            }
            return activeGroup;
        }
    }

    /// <summary>Editor of elements, element groups, steel profiles and their views and sections.</summary>
    public partial class ElementEditor : EditorBase, IRbcrElEditor, IRbcrElGroupEditor, IRbcrSteelEditor, IRbcrSteelEntityEditor
    {
        readonly string category, type;

        internal ElementEditor(DetailingApplication app, string category, string type) : base(app)
        {
            this.category = category;
            this.type = type;
        }

        protected override DetailingObject NewObject()
        {
            return new DetailingObject(category, type, "RBCR_" + type, ERbcrObjectType.OT_NULL);
        }

        public IRbcrData GetData() { return Current.Data; }

        /// <summary>Adds an object of the drawing to the element.</summary>
        public int AddMember(int id)
        {
            if (App.Drawing.Find(id) == null) return 0;
            AttributeNode members = Current.Data.Attribute("MEMBERS", 0);
            members.Set("ID", members.Count("ID"), new ObjectId(id));
            return 1;
        }

        /// <summary>The data is kept as it is set; there is nothing to rebuild.</summary>
        public int Refresh() { return 1; }

        public int RefreshEntity() { return 1; }

        /// <summary>Views are worked out when the drawing is read; the stand-in has no 3D model.</summary>
        public IRbcrEl3dProjection Get3dProjection() { return null; }
    }
}
