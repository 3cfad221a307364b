using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using REX.Common;
using REX.DReinfParapet;
using aVoEGv0mVfLoJSsksq1;
using ah;
using fXBqIT07KBOimlD6rCo;
using iXTG9B0DGRkxe6ihncn;

namespace HV2hrt0VktkJWhTnqrr
{
    /// <summary>
    /// Data of the parapet extension: the recognised geometry, the reinforcement and the page
    /// settings, the catalogue of bar, hook and cover types read from the document (with the ids
    /// of the bars the extension made) and the bars already on the host. Lengths are in base
    /// units (metres), angles in radians. Saved to and loaded from files and host parameters.
    /// </summary>
    internal class ExtensionData : REXData
    {
        private const int DataVersion = 1;

        /// <summary>Factor from the units the data files hold to the units the data is kept in
        /// (both metres).</summary>
        public static double ToIntUnits = 1.0;

        /// <summary>Centimetres per inch.</summary>
        public static double jx = 2.54;

        public DataGeometry Geometry;
        public ParapetReinforcement Reinforcement;
        public ParapetSettings Settings;
        public p5miOWUyytL7bfQqoXC ExtraData;
        public ExistingBars w65YLZdaM;

        /// <summary>0: plain load (no progress shown).</summary>
        public int LoadMode;
        public bool GeometryOption;
        /// <summary>Name of the page last shown.</summary>
        public string Wg18i2gxJ = "";
        /// <summary>True when the reinforcement was loaded (from a file or the host) and is kept
        /// while the geometry stays the same.</summary>
        public bool eDfdGg8d9;
        /// <summary>True when a run only clears the bars and creates none.</summary>
        public bool WpEmbbZPN;
        public int wPFvBOwIN;
        /// <summary>Cover the extension names its own cover type after.</summary>
        public double UJdn9amr5 = 0.025;
        /// <summary>Smallest dimension a page accepts.</summary>
        public double MinimalDimension = 0.01;

        public ExtensionData(REXExtension Ext)
            : base(Ext)
        {
            VersionCurrent = DataVersion;
            Geometry = new DataGeometry();
            Reinforcement = new ParapetReinforcement(this);
            Settings = new ParapetSettings();
            ExtraData = new p5miOWUyytL7bfQqoXC();
            w65YLZdaM = new ExistingBars();
        }

        /// <summary>
        /// Sets the reinforcement and the settings back to their defaults; the choices of types are
        /// made again from the catalogue when the data is updated.
        /// </summary>
        public void FtfelBwOD()
        {
            Reinforcement = new ParapetReinforcement(this);
            Settings = new ParapetSettings();
            eDfdGg8d9 = false;
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            FtfelBwOD();
        }

        /// <summary>
        /// The cover of the catalogue with the given name, or at the given index when the index is
        /// not negative; null when there is none.
        /// </summary>
        public CoverDescriptor FindCover(string name, int index)
        {
            ReadOnlyCollection<CoverDescriptor> covers = ExtraData.Wg18i2gxJ();
            if (index >= 0)
                return index < covers.Count ? covers[index] : null;
            foreach (CoverDescriptor cover in covers)
            {
                if (cover.GetName() == name)
                    return cover;
            }
            return null;
        }

        public int GetCoverIndex(string name)
        {
            ReadOnlyCollection<CoverDescriptor> covers = ExtraData.Wg18i2gxJ();
            for (int i = 0; i < covers.Count; i++)
            {
                if (covers[i].GetName() == name)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Lists the covers in the combo box by their distances in display units and selects the
        /// given one; false when it is not in the list.
        /// </summary>
        public bool ZiEBnnuAo(REXComboBox box, ReadOnlyCollection<CoverDescriptor> covers, CoverDescriptor selected)
        {
            box.Items.Clear();
            int found = -1;
            for (int i = 0; i < covers.Count; i++)
            {
                box.EditBox.SetValue(ThisExtension.Units.Display(covers[i].Distance, REXUnits.EnumUnits.Dimensions_SectionDim));
                box.Items.Add(box.EditBox.Text);
                if (selected != null && (ReferenceEquals(covers[i], selected) || covers[i].GetName() == selected.GetName() && selected.GetName() != ""))
                    found = i;
            }
            if (found < 0)
                return false;
            box.SelectedIndex = found;
            return true;
        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            Data.Write(DataVersion);
            Geometry.Save(Data);
            Reinforcement.Save(Data);
            Settings.Save(Data);
            Data.Write(GeometryOption);
            Data.Write(Wg18i2gxJ ?? "");
            Data.Write(WpEmbbZPN);
            Data.Write(ExtraData.e8yF9JmcE());
            for (int i = 0; i < ExtraData.e8yF9JmcE(); i++)
                Data.Write(ExtraData.vnR7tpLTm(i));
            return true;
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            int version = Data.ReadInt32();
            if (version > DataVersion)
            {
                Status = OperationStatus.OperationStatusNewExtension;
                return false;
            }
            DataGeometry geometry = new DataGeometry();
            geometry.Load(Data);
            Geometry = geometry;
            Reinforcement.Load(Data);
            Settings.Load(Data);
            GeometryOption = Data.ReadBoolean();
            Wg18i2gxJ = Data.ReadString();
            WpEmbbZPN = Data.ReadBoolean();
            ExtraData.OgPMAtENe();
            int count = Data.ReadInt32();
            for (int i = 0; i < count; i++)
                ExtraData.f8xpRba30(Data.ReadInt32());
            eDfdGg8d9 = true;
            return true;
        }

        /// <summary>
        /// Reinforcement of the parapet: the layout (Type 0..3), the transversal and longitudinal
        /// bar types with their bending, the hook of the transversal bars, the cover, the spacings
        /// and the anchorage lengths of the transversal bars (in bar diameters) in the slab and in
        /// the parapet. The types are kept by name; Update picks them from the catalogue.
        /// </summary>
        internal class ParapetReinforcement
        {
            private readonly ExtensionData owner;

            public int Type;
            public RebarDescriptor TransversalBar;
            public RebarDescriptor LongitudinalBar;
            public ItemOption TransversalShape;
            public ItemOption LongitudinalShape;
            public HookDescriptor TransversalHook;
            public CoverDescriptor Cover;
            public string TransversalBarName = "";
            public string LongitudinalBarName = "";
            public string TransversalMaterialName = "";
            public string LongitudinalMaterialName = "";
            public string HookName = "";
            public string CoverName = "";
            public int CoverIndex = -1;
            public double CoverDistance = 0.025;
            public double SpaceTransversal = 0.2;
            public double SpaceLongitudinal = 0.2;
            public int LengthInPlate = 40;
            public int LengthInParapet = 40;
            /// <summary>Catalogue indexes of the choices: transversal and longitudinal bar, hook,
            /// transversal and longitudinal bending.</summary>
            public int PVcJAYVR2;
            public int nnqkUVYV4;
            public int kc;
            public int kb;
            public int J7G3NrHPJ;

            public ParapetReinforcement(ExtensionData owner)
            {
                this.owner = owner;
            }

            public double eWtqxZGld() { return 0.1; }
            public double kg() { return 0.01; }
            public double wPC8QqPQD() { return 1.0; }
            public double lgfNam6T3() { return 0.05; }
            public double hBySfQ3Rq() { return 1.0; }
            public double iqaUZsgxt() { return 0.05; }
            public double pqn1I3xlu() { return 100.0; }
            public double t2GwCuO83() { return 0.0; }
            public double IFXHsTDLX() { return 100.0; }
            public double dkcXqCSbx() { return 0.0; }

            /// <summary>
            /// Picks the types from the catalogue: by the stored name, else by the stored index,
            /// else the first one; the cover by name, else by its distance. Data neither loaded
            /// nor naming a cover keeps the cover preselected from the element's cover type.
            /// </summary>
            public void Update()
            {
                p5miOWUyytL7bfQqoXC catalogue = owner.ExtraData;
                ReadOnlyCollection<RebarDescriptor> bars = catalogue.bfV5GHxVi();
                TransversalBar = Pick(bars, TransversalBarName, PVcJAYVR2);
                LongitudinalBar = Pick(bars, LongitudinalBarName, nnqkUVYV4);
                TransversalShape = PickShape(TransversalBar, TransversalMaterialName, kb);
                LongitudinalShape = PickShape(LongitudinalBar, LongitudinalMaterialName, J7G3NrHPJ);
                TransversalHook = Pick(catalogue.aYZD6haFD(), HookName, kc);
                if (TransversalBar != null)
                    TransversalBarName = TransversalBar.GetName();
                if (LongitudinalBar != null)
                    LongitudinalBarName = LongitudinalBar.GetName();
                if (TransversalHook != null)
                    HookName = TransversalHook.GetName();
                if (Cover != null && CoverName == "" && !owner.eDfdGg8d9)
                    return;
                Cover = null;
                foreach (CoverDescriptor cover in catalogue.Wg18i2gxJ())
                {
                    if (CoverName != "" && cover.GetName() == CoverName || CoverName == "" && Math.Abs(cover.Distance - CoverDistance) < 1e-6)
                    {
                        Cover = cover;
                        break;
                    }
                }
            }

            private static T Pick<T>(ReadOnlyCollection<T> items, string name, int index) where T : class
            {
                foreach (T item in items)
                {
                    if (name != "" && item.ToString() == name)
                        return item;
                }
                if (items.Count == 0)
                    return null;
                return index >= 0 && index < items.Count ? items[index] : items[0];
            }

            private static ItemOption PickShape(RebarDescriptor bar, string material, int index)
            {
                if (bar == null || bar.GetShapeCount() == 0)
                    return null;
                for (int i = 0; i < bar.GetShapeCount(); i++)
                {
                    ItemOption shape = bar.GetShape(i);
                    if (material != "" && shape.GetMaterial() != null && shape.GetMaterial().GetName() == material)
                        return shape;
                }
                return index >= 0 && index < bar.GetShapeCount() ? bar.GetShape(index) : bar.GetShape(0);
            }

            public void Save(BinaryWriter data)
            {
                data.Write(Type);
                data.Write(TransversalBarName ?? "");
                data.Write(LongitudinalBarName ?? "");
                data.Write(TransversalMaterialName ?? "");
                data.Write(LongitudinalMaterialName ?? "");
                data.Write(HookName ?? "");
                data.Write(CoverName ?? "");
                data.Write(CoverIndex);
                data.Write(CoverDistance);
                data.Write(SpaceTransversal);
                data.Write(SpaceLongitudinal);
                data.Write(LengthInPlate);
                data.Write(LengthInParapet);
                data.Write(PVcJAYVR2);
                data.Write(nnqkUVYV4);
                data.Write(kc);
                data.Write(kb);
                data.Write(J7G3NrHPJ);
            }

            public void Load(BinaryReader data)
            {
                Type = data.ReadInt32();
                TransversalBarName = data.ReadString();
                LongitudinalBarName = data.ReadString();
                TransversalMaterialName = data.ReadString();
                LongitudinalMaterialName = data.ReadString();
                HookName = data.ReadString();
                CoverName = data.ReadString();
                CoverIndex = data.ReadInt32();
                CoverDistance = data.ReadDouble() * ToIntUnits;
                SpaceTransversal = data.ReadDouble() * ToIntUnits;
                SpaceLongitudinal = data.ReadDouble() * ToIntUnits;
                LengthInPlate = data.ReadInt32();
                LengthInParapet = data.ReadInt32();
                PVcJAYVR2 = data.ReadInt32();
                nnqkUVYV4 = data.ReadInt32();
                kc = data.ReadInt32();
                kb = data.ReadInt32();
                J7G3NrHPJ = data.ReadInt32();
            }
        }

        /// <summary>
        /// Settings of the geometry page outside the CAD host: the chosen shape, the name and
        /// number of the elements, two options.
        /// </summary>
        internal class ParapetSettings
        {
            public int ShapeIndex;
            public string Name = "";
            public int Number = 1;
            public bool FirstOption;
            public bool SecondOption;

            /// <summary>
            /// Keeps the shape index and the number in their ranges.
            /// </summary>
            public void Update()
            {
                if (ShapeIndex < 0 || ShapeIndex > 3)
                    ShapeIndex = 0;
                if (Number < 1)
                    Number = 1;
            }

            public void Save(BinaryWriter data)
            {
                data.Write(ShapeIndex);
                data.Write(Name ?? "");
                data.Write(Number);
                data.Write(FirstOption);
                data.Write(SecondOption);
            }

            public void Load(BinaryReader data)
            {
                ShapeIndex = data.ReadInt32();
                Name = data.ReadString();
                Number = data.ReadInt32();
                FirstOption = data.ReadBoolean();
                SecondOption = data.ReadBoolean();
            }
        }

        /// <summary>
        /// The catalogue of the document's bar, hook and cover types, and the ids of the bars the
        /// extension made on the hosts.
        /// </summary>
        internal class p5miOWUyytL7bfQqoXC
        {
            private readonly List<RebarDescriptor> bars = new List<RebarDescriptor>();
            private readonly List<HookDescriptor> hooks = new List<HookDescriptor>();
            private readonly List<CoverDescriptor> covers = new List<CoverDescriptor>();
            private readonly List<int> rebarIds = new List<int>();

            /// <summary>Takes the catalogue and the bar ids of another.</summary>
            public void GnfqHt452(p5miOWUyytL7bfQqoXC other)
            {
                bars.Clear();
                bars.AddRange(other.bars);
                hooks.Clear();
                hooks.AddRange(other.hooks);
                covers.Clear();
                covers.AddRange(other.covers);
                rebarIds.Clear();
                rebarIds.AddRange(other.rebarIds);
            }

            public void LIAUkmJUR() { bars.Clear(); }
            public void a39SwJJap() { hooks.Clear(); }
            public void AOBwKrUwa() { covers.Clear(); }

            public void GnfqHt452(RebarDescriptor bar) { bars.Add(bar); }
            public void FtfelBwOD(HookDescriptor hook) { hooks.Add(hook); }
            public void s5SNkgusT(CoverDescriptor cover) { covers.Add(cover); }

            public int kh(RebarDescriptor bar) { return IndexOf(bars, bar); }
            public int ki(HookDescriptor hook) { return IndexOf(hooks, hook); }
            public int WpEmbbZPN(CoverDescriptor cover) { return IndexOf(covers, cover); }

            public ReadOnlyCollection<RebarDescriptor> bfV5GHxVi() { return bars.AsReadOnly(); }
            public ReadOnlyCollection<HookDescriptor> aYZD6haFD() { return hooks.AsReadOnly(); }
            public ReadOnlyCollection<CoverDescriptor> Wg18i2gxJ() { return covers.AsReadOnly(); }
            public CoverDescriptor OlF3dF7gk(int index) { return index >= 0 && index < covers.Count ? covers[index] : null; }
            public int sCGP6bN2v() { return bars.Count; }

            public int e8yF9JmcE() { return rebarIds.Count; }
            public int vnR7tpLTm(int index) { return rebarIds[index]; }
            public void OgPMAtENe() { rebarIds.Clear(); }
            public void f8xpRba30(int id) { rebarIds.Add(id); }

            private static int IndexOf<T>(List<T> items, T item) where T : class
            {
                if (item == null)
                    return -1;
                int index = items.IndexOf(item);
                if (index < 0 && item.ToString() != "")
                    index = items.FindIndex(i => i.ToString() == item.ToString());
                return index;
            }
        }

        /// <summary>
        /// The catalogue with what the selection holds: the number of hosts, the family, type and
        /// level of the first.
        /// </summary>
        internal class ParapetExtraData : p5miOWUyytL7bfQqoXC
        {
            public int LIAUkmJUR;
            public string FamilyName = "";
            public string TypeName = "";
            public string f8xpRba30 = "";
        }

        /// <summary>A bar already on the host: style, shape, type, diameter, steel, number and
        /// spacing.</summary>
        internal class O92OXO0tZLx3Cb4MIWO
        {
            public string GnfqHt452 = "";
            public string f8xpRba30 = "";
            public string FtfelBwOD = "";
            public double AOBwKrUwa;
            public string s5SNkgusT = "";
            public int LIAUkmJUR;
            public double a39SwJJap;
        }

        /// <summary>The bars already on the host, shown on the existing-reinforcement page.</summary>
        internal class ExistingBars
        {
            public List<O92OXO0tZLx3Cb4MIWO> GnfqHt452 = new List<O92OXO0tZLx3Cb4MIWO>();
        }
    }
}
