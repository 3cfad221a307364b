/*
 * Holds the state of a slab-corner reinforcement run and writes it to and reads it from a binary
 * stream through OnSave and OnLoad. Each corner in Corners carries an upper and a lower DataRfn
 * with bar, spacing and size settings plus MIN and MAX limit sets. Slab outlines are kept per slab
 * id in NewSlbCrds and LoadSlbCrds, and ids of generated bars are grouped per slab in genBars;
 * saving picks the entries for cHostId. On load, stored size names are matched against the
 * NamedDistance items in InfoData, so InfoData must be filled before OnLoad runs or those
 * references come back null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Symbols;

using Autodesk.REX.Common;
using Autodesk.REX.Controls;

using REX.Common;
using REX.Common.Messages;
using REX.Common.Elements;
using REX.Common.Reinforcement;

namespace REX.DReinfSlabCorner
{
    public class Data : REXData
    {
        /// <summary>
        /// Id of the host slab: OnSave looks up its outline in NewSlbCrds and its generated bars by
        /// this id, and OnLoad tags the loaded outline with it.
        /// </summary>
        public int cHostId;
        public bool isUpComboInit;
        public bool isDownComboInit;
        public bool SaveDataOnly;
        public static double ImpToMetric;
        /// <summary>
        /// Static, so it is shared by every Data instance; the constructor sets it to 3 and OnLoad
        /// overwrites it with the version of the stream being read, which decides whether the size
        /// fields are read.
        /// </summary>
        public static double VersionLoad;
        public int MainBarIndex;
        public int ActCorner;
        public bool isUpDown;
        public string[] ReinfBarType;
        public string[] ReinfBarSteel;
        public string MainBarName = "";
        public double MainBarDiam = -1.0;
        public RnfPlacement ActRnfPlac = RnfPlacement.Unknown;
        /// <summary>
        /// Stays true until OnLoad runs, which clears it at its start whether or not the load then
        /// succeeds.
        /// </summary>
        public bool isNotYetSerial = true;
        public InfoContx InfoData;
        /// <summary>
        /// One entry per corner; OnSave also writes this count as the number of outline points, so
        /// the stored outline of cHostId must have exactly this many points for OnLoad to read the
        /// stream back in step.
        /// </summary>
        public List<DataCorner> Corners = new List<DataCorner>();
        public ArbitraryInfo Arbitrary = new ArbitraryInfo();
        /// <summary>
        /// Outlines read by OnLoad; each accepted load appends one entry, so repeated loads add
        /// further entries for the same slab id.
        /// </summary>
        public List<DataSlabCoords> LoadSlbCrds = new List<DataSlabCoords>();
        /// <summary>
        /// Outlines of the current slabs; OnSave takes the entry for cHostId, and a file-mode load
        /// compares against the first entry, so the list must not be empty then.
        /// </summary>
        public List<DataSlabCoords> NewSlbCrds = new List<DataSlabCoords>();
        /// <summary>
        /// Generated bar ids grouped per slab id, one Slb1GenBars per slab, filled through
        /// AddBarToGenBars and read back through GetGenBarsFromSlab.
        /// </summary>
        private List<Slb1GenBars> genBars = new List<Slb1GenBars>();
        /// <summary>
        /// Filled by OnLoad in object mode with stored bar ids that pass the run controller's check
        /// for the host slab.
        /// </summary>
        public List<int> RebarToDeleteIDs = new List<int>();
        public List<RebarCoors> ListRebarCoords = new List<RebarCoors>();
        public List<RegionCoords> ListRegionCoords = new List<RegionCoords>();

        public class RebarCoors
        {
            public double x1;
            public double y1;
            public double x2;
            public double y2;

            public RebarCoors(double _x1, double _y1, double _x2, double _y2)
            {
                x1 = _x1;
                y1 = _y1;
                x2 = _x2;
                y2 = _y2;
            }
        };

        public class RegionCoords
        {
            public double x0;
            public double y0;

            public RegionCoords(double _x0, double _y0)
            {
                x0 = _x0;
                y0 = _y0;
            }
        };

        public class Slb1GenBars
        {
            public int slabId;
            public List<int> GenBarIDs = new List<int>();

            public Slb1GenBars(int _slbId)
            {
                slabId = _slbId;
            }
        };

        public class DataSlabCoords
        {
            public int SlabId;
            public List<DataCrnCoords> SlbCrds;
            public DataSlabCoords(int _SlabId)
            {
                SlabId = _SlabId;
                SlbCrds = new List<DataCrnCoords>();
            }
        };

        /// <summary>
        /// One outline point; CompareCoordinates matches these by position in the list, so point
        /// order matters.
        /// </summary>
        public class DataCrnCoords
        {
            public double X;
            public double Y;
        };

        /// <summary>
        /// Bound set with the same tunable fields as DataRfn; each DataRfn owns one for MIN and one
        /// for MAX.
        /// </summary>
        public class DataLimits
        {
            public double EdgeA;
            public double EdgeB;
            public double EdgeC;
            public double Lx;
            public double Ly;
            public double Sx;
            public double Sy;
            public double Cx;
            public double Cy;
        }

        /// <summary>
        /// The constructor gives every corner both an upper and a lower reinforcement with DataRfn
        /// defaults, so save and load can always handle two entries per corner.
        /// </summary>
        public class DataCorner
        {
            public double CornerX;
            public double CornerY;
            public DataRfn Reinf1Up;
            public DataRfn Reinf2Down;

            public DataCorner()
            {
                Reinf1Up = new DataRfn(RnfPlacement.Up);
                Reinf2Down = new DataRfn(RnfPlacement.Down);
            }
        }

        public class DataRfn
        {
            public bool IsReinf;
            public RnfPlacement rPlac;
            public int BarIndex;
            public string BarName;
            public double BarD;
            public double BarBendD;
            public RebarBarType BarType;
            public BarShape BarShape;
            public double EdgeA;
            public double EdgeB;
            public RnfArr RfnArr;
            public double EdgeC;
            public double Lx;
            public double Ly;
            public double Sx;
            public double Sy;
            public double Cx;
            public double Cy;
            /// <summary>
            /// Resolved by OnLoad from the stored name and index through ResolveBarType; null when
            /// neither matches an InfoData item.
            /// </summary>
            internal Measurements.NamedDistance MainSizeItem = null;
            internal Measurements.NamedDistance SideSizeItem = null;
            internal Measurements.NamedDistance CoverSizeItem = null;
            internal int MainSizeIndex;
            internal int SideSizeIndex;
            internal int CoverSizeIndex;
            /// <summary>
            /// The names are saved alongside the indexes so that a load can find the item by name
            /// first and fall back to the index.
            /// </summary>
            internal string MainSizeName = "";
            internal string SideSizeName = "";
            internal string CoverSizeName = "";
            public DataLimits MIN;
            public DataLimits MAX;
            public ArbitraryInfo Arbitrary;
            public double Zcoord;

            // Constructor 
            public DataRfn(RnfPlacement _rPlac)
            {
                // Each default set below lies inside its MIN and MAX pair, e.g. Lx 1.0 between
                // 0.4990 and 2.0010 and Cx 0.03 between 0.0000 and 0.1010.
                IsReinf = true;
                rPlac = _rPlac;
                EdgeA = 0.10;
                EdgeB = 0.10;
                BarShape = BarShape.OneSect;
                BarName = "";
                Lx = 1.0;
                Ly = 1.0;
                Sx = 0.15;
                Sy = 0.15;
                EdgeC = 0.03;
                Cx = 0.03;
                Cy = 0.03;
                RfnArr = RnfArr.Cross;
                //maxlimits
                MAX = new DataLimits();
                MAX.EdgeA = 0.5010;
                MAX.EdgeB = 0.5010;
                MAX.EdgeC = 0.1010;
                MAX.Lx = 2.0010;
                MAX.Ly = 2.0010;
                MAX.Sx = 0.5010;
                MAX.Sy = 0.5010;
                MAX.Cx = 0.1010;
                MAX.Cy = 0.1010;
                //minlimits
                MIN = new DataLimits();
                MIN.EdgeA = 0.0490;
                MIN.EdgeB = 0.0490;
                MIN.EdgeC = 0.0090;
                MIN.Lx = 0.4990;
                MIN.Ly = 0.4990;
                MIN.Sx = 0.0490;
                MIN.Sy = 0.0490;
                MIN.Cx = 0.0000;
                MIN.Cy = 0.0000;
            }
        };

        public class ArbitraryBarInfo
        {
            public string Style;
            public string BarType;
            public string Material;
            public string BarShape;
            public int Count;
            public double Spacing;
            public double Diameter;
        };

        public class ArbitraryInfo
        {
            public List<ArbitraryBarInfo> ArbitraryBars = new List<ArbitraryBarInfo>();
        };

        /// <summary>
        /// Ordered list of NamedDistance items; the size indexes saved with each DataRfn are
        /// positions in this list.
        /// </summary>
        public class InfoContx
        {
            private List<Measurements.NamedDistance> items;
            /// <summary>
            /// Out-of-range indexes, negative ones too, yield a new NamedDistance instead of an
            /// exception; ResolveBarType checks the range itself and returns null instead.
            /// </summary>
            internal Measurements.NamedDistance GetItem(int a)
            {
                if (a >= 0 && a < items.Count)
                {
                    return items[a];
                }
                return new Measurements.NamedDistance();
            }
            
            internal void Initialize()
            {
                throw new Exception("The method or operation is not implemented.");
            }
            
            internal void Save(System.IO.BinaryWriter a)
            {
                throw new Exception("The method or operation is not implemented.");
            }
            
            internal void Load(System.IO.BinaryReader a)
            {
                throw new Exception("The method or operation is not implemented.");
            }
            
            internal InfoContx()
            {
                
                items = new List<Measurements.NamedDistance>();
            }
            
            internal void Add(Measurements.NamedDistance a)
            {
                items.Add(a);
            }
            
            internal void Clear()
            {
                items.Clear();
            }
            
            internal int GetCount()
            {
                return items.Count;
            }

            /// <summary>
            /// The wrapper is read-only but not a copy, so later Add or Clear calls show through
            /// it.
            /// </summary>
            internal System.Collections.ObjectModel.ReadOnlyCollection<Measurements.NamedDistance> GetItems()
            {
                return new System.Collections.ObjectModel.ReadOnlyCollection<Measurements.NamedDistance>(this.items);
            }
            
            /// <summary>
            /// Compares with == and returns the first matching position, or -1 when nothing
            /// matches.
            /// </summary>
            internal int IndexOf(Measurements.NamedDistance a)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i] == a)
                        return i;
                }
                return -1;
            }
        }

        // ---------------------- Constructors ---------------------- //
        public Data(REXExtension Ext)
            : base(Ext)
        {
            // Version 3 is the layout OnSave writes, with SaveDataOnly at the front and size
            // fields for each reinforcement; the static VersionLoad is reset to it here until a
            // load replaces it.
            this.VersionCurrent = 3;
            Data.VersionLoad = 3;
            this.InfoData = new InfoContx(); // inicijalizacija .
        }
        // ---------------------- Functions ---------------------- //

        public DataSlabCoords FindSlbCoords(List<DataSlabCoords> slabLST, int id)
        {
            // Returns the first outline with a matching id, or null; with duplicate ids in the
            // list the earlier entry wins.
            foreach (DataSlabCoords slb in slabLST)
                if (slb.SlabId == id)
                    return slb;
            return null;
        }
        
        
        /// <summary>
        /// Appends to the slab's existing group, or starts a new group when the slab has none; the
        /// same bar id can be added twice, since the shown code does not check for it.
        /// </summary>
        public void AddBarToGenBars(Floor slab, int barId)
        {
            foreach (Slb1GenBars slbBar in genBars)
                if (slbBar.slabId == slab.Id.Value)
                {
                    slbBar.GenBarIDs.Add(barId);
                    return;
                }

            Slb1GenBars sl = new Slb1GenBars(slab.Id.Value);
            sl.GenBarIDs.Add(barId);
            genBars.Add(sl);
        }

        /// <summary>
        /// Returns the stored list itself, so a caller that changes it changes genBars; an unknown
        /// slab gives a fresh empty list that is not stored.
        /// </summary>
        public List<int> GetGenBarsFromSlab(int slabId)
        {
            foreach (Slb1GenBars slbBar in genBars)
                if (slbBar.slabId == slabId)
                    return slbBar.GenBarIDs;
            return new List<int>();
        }

        /// <summary>
        /// Order-sensitive: the same outline starting at another vertex or running the other way
        /// compares unequal, and a different point count fails before any value is checked.
        /// </summary>
        public bool CompareCoordinates(DataSlabCoords slb1, DataSlabCoords slb2)
        {
            if (slb1.SlbCrds.Count != slb2.SlbCrds.Count)
                return false;

            int cnt = slb1.SlbCrds.Count;
            for (int c = 0; c < cnt; c++)
            {
                if(!GeometryHelpers.GeometryUtils.AlmostEqual(slb1.SlbCrds[c].X, slb2.SlbCrds[c].X) || 
                    !GeometryHelpers.GeometryUtils.AlmostEqual(slb1.SlbCrds[c].Y, slb2.SlbCrds[c].Y))
                    return false;
            }
            return true;
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem) { }

        protected override bool OnSave(ref System.IO.BinaryWriter Data)
        {
            // Object Data and File Data
            if (this.Mode == REXExtensionData.DataMode.ModeObject || this.Mode == REXExtensionData.DataMode.ModeFile)
            {
                // The corner count stands for the point count too: OnLoad reads this many
                // coordinate pairs and then this many corners.
                int imaxangles = this.Corners.Count;
                Data.Write(SaveDataOnly);
                Data.Write(imaxangles);
                Data.Write(ActCorner);
                Data.Write((int)ActRnfPlac);

                //Coordinates 
                DataSlabCoords spts = FindSlbCoords(NewSlbCrds, cHostId);
                // Writes the host slab's outline from NewSlbCrds as X,Y pairs, so an entry for
                // cHostId has to exist before saving.
                foreach (DataCrnCoords crn in spts.SlbCrds)
                {
                    Data.Write(crn.X);
                    Data.Write(crn.Y);
                }

                List<DataRfn> lDataRfn;

                // Each corner writes its upper reinforcement, then its lower one, in exactly the
                // field order OnLoad reads back; changing the order on one side breaks the other.
                foreach (DataCorner dc in this.Corners)
                {
                    lDataRfn = new List<DataRfn>();
                    lDataRfn.Add(dc.Reinf1Up);
                    lDataRfn.Add(dc.Reinf2Down);

                    foreach (DataRfn dr in lDataRfn)
                    {

                        Data.Write(dr.IsReinf);
                        Data.Write(dr.BarIndex);
                        Data.Write(dr.BarName);
                        Data.Write(dr.EdgeA);
                        Data.Write(dr.EdgeB);
                        Data.Write((int)dr.BarShape);
                        Data.Write(dr.Lx);
                        Data.Write(dr.Ly);
                        Data.Write(dr.Sx);
                        Data.Write(dr.Sy);
                        Data.Write(dr.Cx);
                        Data.Write(dr.Cy);
                        Data.Write(dr.EdgeC);
                        Data.Write((int)dr.RfnArr);

                        // Size indexes and names are the fields OnLoad reads only for streams of
                        // version 2 or later.
                        Data.Write(dr.MainSizeIndex);
                        Data.Write(dr.SideSizeIndex);
                        Data.Write(dr.CoverSizeIndex);

                        Data.Write(dr.MainSizeName);
                        Data.Write(dr.SideSizeName);
                        Data.Write(dr.CoverSizeName);
                    }
                }
            }
            // Object Data 
            if (Mode == REXExtensionData.DataMode.ModeObject)
            {
                // Only object mode also stores the ids of bars generated for the host slab, count
                // first, so file saves carry no bar ids.
                List<int> barIds = new List<int>();

                barIds = GetGenBarsFromSlab(this.cHostId);
                int glBarsCnt = barIds.Count;
                Data.Write(glBarsCnt);

                for (int i = 0; i < glBarsCnt; i++)
                    Data.Write(barIds[i]);
            }

            return true;
        }

        protected override bool OnLoad(ref System.IO.BinaryReader Data)
        {
            // Object Data and File Data
            VersionLoad = this.VersionLoaded;
            this.isNotYetSerial = false;
            if (Mode == REXExtensionData.DataMode.ModeObject || Mode == REXExtensionData.DataMode.ModeFile)
            {
                // Streams older than version 3 lack the leading SaveDataOnly flag, so the field
                // keeps its current value and reading starts at the corner count.
                if (this.VersionLoaded >= 3)
                {
                    this.SaveDataOnly = Data.ReadBoolean();
                }
                // One count drives both the outline points and the corners, as OnSave wrote it.
                int imaxangles = Data.ReadInt32();
                ActCorner = Data.ReadInt32();
                ActRnfPlac = (RnfPlacement)Data.ReadInt32();

                //Coordinates
                DataSlabCoords spts = new DataSlabCoords(cHostId);
                DataCrnCoords crn;
                for (int count = 0; count < imaxangles; count++)
                {
                    crn = new DataCrnCoords();
                    crn.X = Data.ReadDouble();
                    crn.Y = Data.ReadDouble();
                    spts.SlbCrds.Add(crn);
                }

                // A file load is refused when its stored outline differs from the first current
                // slab's outline: it shows a message and returns false before LoadSlbCrds or any
                // corner is touched.
                if (Mode == REXExtensionData.DataMode.ModeFile) //compare coordinates of selected slab and
                    if(!CompareCoordinates(spts, NewSlbCrds[0]))
                    {
                        MessageBox.Show(global::REX.DReinfSlabCorner.Resources.Strings.Texts.kZdvVa2dG());
                        return false;
                    }

                LoadSlbCrds.Add(spts);

                // Corners are reused in place and created only when the stream holds more than the
                // list; existing corners beyond the count are left as they are.
                for (int i = 0; i < imaxangles; i++)
                {
                    if (i > Corners.Count - 1)
                        Corners.Add(new DataCorner());

                    DataCorner dc = Corners[i];

                    List<DataRfn> lDataRfn = new List<DataRfn>();
                    lDataRfn.Add(dc.Reinf1Up);
                    lDataRfn.Add(dc.Reinf2Down);

                    for (int indRnf = 0; indRnf < 2; indRnf++)
                    {
                        DataRfn dr = lDataRfn[indRnf];
                        dr.IsReinf = Data.ReadBoolean();
                        dr.BarIndex = Data.ReadInt32();
                        dr.BarName = Data.ReadString();
                        dr.EdgeA = Data.ReadDouble();
                        dr.EdgeB = Data.ReadDouble();
                        dr.BarShape = (BarShape)Data.ReadInt32();
                        dr.Lx = Data.ReadDouble();
                        dr.Ly = Data.ReadDouble();
                        dr.Sx = Data.ReadDouble();
                        dr.Sy = Data.ReadDouble();
                        dr.Cx = Data.ReadDouble();
                        dr.Cy = Data.ReadDouble();
                        dr.EdgeC = Data.ReadDouble();
                        dr.RfnArr = (RnfArr)Data.ReadInt32();
                        // Version 1 streams stop after RfnArr for each reinforcement, so the size
                        // fields and resolved items keep their earlier values.
                        if (VersionLoad >= 2)
                        {
                            dr.MainSizeIndex = Data.ReadInt32();
                            dr.SideSizeIndex = Data.ReadInt32();
                            dr.CoverSizeIndex = Data.ReadInt32();

                            dr.MainSizeName = Data.ReadString();
                            dr.SideSizeName = Data.ReadString();
                            dr.CoverSizeName = Data.ReadString();

                            dr.MainSizeItem = ResolveBarType(dr.MainSizeName, dr.MainSizeIndex);
                            dr.SideSizeItem = ResolveBarType(dr.SideSizeName, dr.SideSizeIndex);
                            dr.CoverSizeItem = ResolveBarType(dr.CoverSizeName, dr.CoverSizeIndex);
                        }
                    }
                }
            }


            // Object Data
            if (Mode == REXExtensionData.DataMode.ModeObject)
            {
                // Each stored bar id is kept for deletion only when the run controller's gcwOpoe1n
                // returns true for it and cHostId.
                int glBarsCnt = Data.ReadInt32();
                int id;
                for (int c = 0; c < glBarsCnt; c++)
                {
                    id = Data.ReadInt32();
                    if (((global::SlabCornerAddIn.ReinfExtension)ThisExtension).RunController.gcwOpoe1n(id, this.cHostId))
                        RebarToDeleteIDs.Add(id);
                }
            }


            return true;
        }

        /// <summary>
        /// Returns the first combo item whose ToString equals str, or -1; the match is exact and
        /// case-sensitive.
        /// </summary>
        public int GetIndex(string str, ComboBox obj)
        {
            for (int i = 0; i < obj.Items.Count; i++)
                if (str == obj.Items[i].ToString())
                    return i;

            return -1;
        }
        
        /// <summary>
        /// Looks up by name first and falls back to the stored index; e.g. with the name not found
        /// and b = 2, InfoData holding 5 items gives item 2, holding 2 items gives null, and a
        /// negative b also gives null.
        /// </summary>
        internal Measurements.NamedDistance ResolveBarType(string a, int b)
        {
            int num = this.FindBarTypeIndex(a);
            num = ((-1 == num) ? b : num);
            if (num >= this.InfoData.GetCount() || num < 0)
            {
                return null;
            }
            return this.InfoData.GetItem(num);
        }
        
        /// <summary>
        /// Linear search comparing a with each item's no() value; returns the first match or -1, so
        /// with an empty InfoData every name misses.
        /// </summary>
        internal int FindBarTypeIndex(string a)
        {
            for (int i = 0; i < this.InfoData.GetCount(); i++)
            {
                Measurements.NamedDistance namedDistance = this.InfoData.GetItem(i);
                if (a == namedDistance.no())
                {
                    return i;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Refills the combo with one entry per item, showing no() followed by the distance in
        /// display units in angle brackets. It returns true and selects an entry when c matches an
        /// item by exact Distance and by no(), the last such entry winning if several match. A null
        /// list leaves the combo untouched, while an empty list clears it.
        /// </summary>
        internal bool FillBarTypeCombo(REXComboBox a, System.Collections.ObjectModel.ReadOnlyCollection<Measurements.NamedDistance> b, Measurements.NamedDistance c)
        {
            bool result = false;
            if (b != null)
            {
                if (a != null)
                {
                    a.Items.Clear();
                    if (b.Count > 0)
                    {
                        for (int i = 0; i < b.Count; i++)
                        {
                            string text = base.ThisExtension.Units.DisplayTextFromBase(b[i].Distance, REX.Common.REXUnits.EnumUnits.Dimensions_CoverChar, 1, true);
                            a.Items.Add(b[i].no() + " <" + text + ">");
                            if (c != null && c.Distance == b[i].Distance && c.no() == b[i].no())
                            {
                                a.SelectedIndex = i;
                                result = true;
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns the last item whose Distance is within 0.0005 of b, not the closest; e.g. items
        /// 0.010 and 0.0102 with b = 0.0101 both fall within, and 0.0102 is returned. A null list
        /// or a b of zero or less gives null.
        /// </summary>
        internal Measurements.NamedDistance FindBarTypeByDiameter(System.Collections.ObjectModel.ReadOnlyCollection<Measurements.NamedDistance> a, double b)
        {
            Measurements.NamedDistance result = null;
            double num = 0.00050000000000000001;
            if (a != null)
            {
                if (b > 0.0)
                {
                    foreach (Measurements.NamedDistance namedDistance in a)
                    {
                        if (global::System.Math.Abs(namedDistance.Distance - b) <= num)
                        {
                            result = namedDistance;
                        }
                    }
                }
            }
            return result;
        }

    }
}
