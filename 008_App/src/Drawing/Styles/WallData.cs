/*
 * Holds the saved state of a retaining-wall reinforcement drawing as a set of nested sections,
 * each able to clear, save and load itself through a BinaryWriter or BinaryReader. WallData owns
 * one instance of each section and passes itself in as owner, so sections can read the version
 * being loaded, the minimum cover, the default spacing and the bar catalog. OnSave and OnLoad
 * write and read the sections in one fixed order. The Validate methods repair out-of-range
 * spacings, lengths, anchorages and covers from catalog bar diameters and wall dimensions, and
 * they read each other's state. On a repeat load, freshly read sections are compared with the
 * current ones, and the load is refused on any difference. Lookup helpers map names to catalog
 * indices with fallbacks and fill a cover combo box.
 */
using REX.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Controls;
using Dsp;
using CoverSpecs;

namespace Drawing.Styles
{
    internal partial class WallData : REXData
    {
        /// <summary>
        /// Contract shared by the sections: Clear restores field defaults, and Save and Load must
        /// write and read the same fields in the same order. Sections are stored back to back in
        /// one stream with no markers between them, so any drift shifts everything after it.
        /// </summary>
        public interface IDataSection
        {
            void Clear();
            void Save(BinaryWriter a);
            void Load(BinaryReader a);
        }
        /// <summary>
        /// Conversion factor used by OnSetDefaults to turn imperial defaults into the stored
        /// values; for example 0.5 × 0.3048 gives a default spacing of 0.1524.
        /// </summary>
        private const double FeetToMeters = 0.3048;
        /// <summary>
        /// Static, so it is shared by every WallData instance and set to 3.0 by each constructor
        /// call. The equality operators of WallParameters and StarterBarSet compare cover index and
        /// name only while it is at least 2.0.
        /// </summary>
        public static double DataVersion;
        /// <summary>
        /// Written by OnSave and read back by OnLoad only for data at version 3 or later; Reset
        /// sets it back to false.
        /// </summary>
        public bool IsUpdated = false;

        /// <summary>
        /// Identity of the wall element: name, number, quantity, hosting and grouping flags, and
        /// element, host and level ids, all held in one ElementInfo.
        /// </summary>
        public class WallIdentity : IDataSection
        {
            private const double Epsilon = 1E-05;
            public ElementInfo Info = new ElementInfo();

            private WallData owner;
            public WallIdentity()
            {
                owner = null;
                Clear();
            }
            public WallIdentity(WallData d)
            {
                owner = d;
                Clear();
            }
            /// <summary>
            /// Resets every identity field to empty or zero; SetDefaults later treats exactly these
            /// values as not yet set.
            /// </summary>
            public void Clear()
            {
                Info.Name = "";
                Info.Number = "";
                Info.Quantity = 0;
                Info.IsHosted = false;
                Info.IsGrouped = false;
                Info.ElementId = 0;
                Info.HostId = 0;
                Info.LevelId = 0;
            }
            /// <summary>
            /// Fills only fields still at their cleared values, so a loaded name, number or
            /// quantity is kept. A quantity of 0 becomes 1, while a negative quantity is left as it
            /// is.
            /// </summary>
            public void SetDefaults()
            {
                if (Info.Name == "")
                {
                    Info.Name = "Retaining Wall 01";
                }
                if (Info.Number == "")
                {
                    Info.Number = "1.1.1";
                }
                if (Info.Quantity == 0)
                {
                    Info.Quantity = 1;
                }
            }
            /// <summary>
            /// Writes eight fields in a fixed order: strings with BinaryWriter's length prefix,
            /// flags as single bytes and the numeric fields through their own Write overloads. Load
            /// reads them back in the same order.
            /// </summary>
            public void Save(BinaryWriter a)
            {
                a.Write(Info.Name);
                a.Write(Info.Number);
                a.Write(Info.Quantity);
                a.Write(Info.IsHosted);
                a.Write(Info.IsGrouped);
                a.Write(Info.ElementId);
                a.Write(Info.HostId);
                a.Write(Info.LevelId);
            }
            /// <summary>
            /// Must mirror Save field for field. Reading one field out of order shifts every later
            /// field in the stream, including the sections that follow this one in OnLoad.
            /// </summary>
            public void Load(BinaryReader a)
            {
                Info.Name = a.ReadString();
                Info.Number = a.ReadString();
                Info.Quantity = a.ReadInt32();
                Info.IsHosted = a.ReadBoolean();
                Info.IsGrouped = a.ReadBoolean();
                Info.ElementId = a.ReadInt32();
                Info.HostId = a.ReadInt32();
                Info.LevelId = a.ReadInt32();
            }
            /// <summary>
            /// Field-by-field comparison used by OnLoad to detect that a reloaded identity differs
            /// from the current one; the first mismatch returns false. The casts to object make the
            /// null tests compare references instead of calling this operator again.
            /// </summary>
            public static bool operator ==(WallIdentity a, WallIdentity b)
            {
                if ((object)a != null && (object)b != null)
                {
                    if (a.Info.Name != b.Info.Name)
                    {
                        return false;
                    }
                    if (a.Info.Number != b.Info.Number)
                    {
                        return false;
                    }
                    if (a.Info.Quantity != b.Info.Quantity)
                    {
                        return false;
                    }
                    if (a.Info.IsHosted != b.Info.IsHosted)
                    {
                        return false;
                    }
                    if (a.Info.IsGrouped != b.Info.IsGrouped)
                    {
                        return false;
                    }
                    if (a.Info.ElementId != b.Info.ElementId)
                    {
                        return false;
                    }
                    if (a.Info.HostId != b.Info.HostId)
                    {
                        return false;
                    }
                    if (a.Info.LevelId != b.Info.LevelId)
                    {
                        return false;
                    }
                }
                return true;
            }
            /// <summary>
            /// Defined as the negation of ==, so the two operators always agree.
            /// </summary>
            public static bool operator !=(WallIdentity a, WallIdentity b)
            {
                return a == b ? false : true;
            }
        }
        /// <summary>
        /// Geometry and options of the wall; its Wall values bound the spacings, lengths and
        /// anchorages in the Validate methods.
        /// </summary>
        public WallData.ConnectorStyle WallGeometry;
        public WallData.WallIdentity Identity;
        public WallData.WallParameters MainBars;
        public WallData.StarterBarSet StarterBars;
        public WallData.DistributionBarSet DistributionBars;
        public WallData.FlangeSection Flange;
        /// <summary>
        /// Catalog of bar groups, hooks, covers and numbers. Only its number list is saved, and
        /// only when not in file mode.
        /// </summary>
        public WallData.BarCatalog Catalog;
        /// <summary>
        /// Schedule rows are not written by OnSave or read by OnLoad.
        /// </summary>
        public WallData.BarSchedule Schedule;
        /// <summary>
        /// Free-text comment, stored first in the saved stream.
        /// </summary>
        public string Comment = "";
        /// <summary>
        /// Set by OnSetDefaults and cleared by Reset.
        /// </summary>
        public bool DefaultsSet = false;
        /// <summary>
        /// Counts successful loads. Once above zero, OnLoad compares new data against the current
        /// sections instead of simply taking it.
        /// </summary>
        public int LoadCount = 0;
        /// <summary>
        /// Lower bound for the main-bar cover; when WallParameters.Validate finds the cover out of
        /// range, it sets the cover to twice this value.
        /// </summary>
        public double MinimumCover = 0;
        /// <summary>
        /// Used whenever a Validate method resets an out-of-range spacing, capped at that spacing's
        /// upper bound.
        /// </summary>
        public double DefaultSpacing = 0;

        public partial class ConnectorStyle : REX.API.REXElementData, IDataSection
        {
            private const double Epsilon = 1E-05;
            /// <summary>
            /// Geometry parameters whose TopOffset, Width, Density, Friction, Cohesion, UnitWeight,
            /// Angle and load values are the bounds read by the Validate methods.
            /// </summary>
            public global::Parameters.WallParameters Wall;
            /// <summary>
            /// Option set whose Mode and Offset are read by the Validate methods.
            /// </summary>
            public ParameterSet Options;
            /// <summary>
            /// Creates both parts and then resets them, so a new instance starts from the parts'
            /// defaults.
            /// </summary>
            public ConnectorStyle()
            {
                Wall = new global::Parameters.WallParameters();
                Options = new ParameterSet();
                Clear();
            }
            /// <summary>
            /// Resets both parts through their own methods; SetDefaults below does nothing.
            /// </summary>
            public void Clear()
            {
                Wall.ResetDefaults();
                Options.Reset();
            }
            public void SetDefaults()
            { }
            /// <summary>
            /// Wall first, then Options; Load reads them in the same order.
            /// </summary>
            public void Save(BinaryWriter a)
            {
                Wall.Save(a);
                Options.WriteTo(a);
            }
            public void Load(BinaryReader a)
            {
                Wall.Load(a);
                Options.ReadFrom(a);
            }
            /// <summary>
            /// Compares the two parts with their own inequality operators; OnLoad treats a
            /// difference here as a different geometry.
            /// </summary>
            public static bool operator ==(ConnectorStyle a, ConnectorStyle b)
            {
                if ((object)a != null && (object)b != null)
                {
                    if (a.Wall != b.Wall)
                    {
                        return false;
                    }
                    if (a.Options != b.Options)
                    {
                        return false;
                    }
                }
                return true;
            }
            public static bool operator !=(ConnectorStyle a, ConnectorStyle b)
            {
                return a == b ? false : true;
            }
        }

        public partial class BarCatalog : IDataSection
        {
            /// <summary>
            /// Four independent lists. The other sections store indices into them (bar group, hook
            /// and cover indices), so reordering a list changes what saved indices point at.
            /// </summary>
            private List<BarGroup> barGroups;
            private List<HookAngleOption> hooks;
            private List<CoverSpec> covers;
            private List<int> numbers;
            public BarCatalog()
            {
                Clear();
            }
            /// <summary>
            /// Replaces the lists with new empty ones rather than clearing them, so a
            /// ReadOnlyCollection returned earlier by GetCovers keeps showing the old list. It is
            /// virtual and called from the constructor, so a subclass override runs during base
            /// construction.
            /// </summary>
            public virtual void Clear()
            {
                barGroups = new List<BarGroup>();
                hooks = new List<HookAngleOption>();
                covers = new List<CoverSpec>();
                numbers = new List<int>();
            }
            public void SetDefaults()
            {
                throw new Exception("The method or operation is not implemented.");
            }
            /// <summary>
            /// Only the number list is serialized, as a count followed by that many 32-bit
            /// integers; bar groups, hooks and covers are not written here. An empty list writes
            /// just a 0.
            /// </summary>
            public void Save(BinaryWriter a)
            {
                a.Write(numbers.Count);
                for (int i = 0; i < numbers.Count; i++)
                {
                    a.Write(numbers[i]);
                }
            }
            /// <summary>
            /// The loaded numbers replace the ones held before.
            /// </summary>
            public void Load(BinaryReader a)
            {
                numbers.Clear();
                // A negative count read from the stream makes the loop run zero times, leaving the
                // list empty.
                int num = a.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    numbers.Add(a.ReadInt32());
                }
            }
            /// <summary>
            /// The Add methods append without checking for duplicates, so an item can appear twice;
            /// IndexOfCover then returns the first position.
            /// </summary>
            public void AddBarGroup(BarGroup a)
            {
                barGroups.Add(a);
            }
            public void AddHook(HookAngleOption a)
            {
                hooks.Add(a);
            }
            public void AddCover(CoverSpec a)
            {
                covers.Add(a);
            }
            public void AddNumber(int a)
            {
                numbers.Add(a);
            }
            public void ClearBarGroups()
            {
                barGroups.Clear();
            }
            public void ClearHooks()
            {
                hooks.Clear();
            }
            public void ClearCovers()
            {
                covers.Clear();
            }
            public void ClearNumbers()
            {
                numbers.Clear();
            }
            /// <summary>
            /// Returns a read-only view over the live cover list, not a snapshot. Later AddCover
            /// calls show through it, but Clear replaces the list and detaches the view.
            /// </summary>
            public ReadOnlyCollection<CoverSpec> GetCovers()
            {
                return new ReadOnlyCollection<CoverSpec>(covers);
            }
            /// <summary>
            /// Out-of-range indices, including -1, do not throw; they yield a new default BarGroup,
            /// whose name and diameter callers such as the Validate methods then read. GetHook and
            /// GetCover follow the same pattern.
            /// </summary>
            public BarGroup GetBarGroup(int a)
            {
                if (a >= 0 && a < barGroups.Count)
                {
                    return barGroups[a];
                }
                return new BarGroup();
            }
            public HookAngleOption GetHook(int a)
            {
                if (a >= 0 && a < hooks.Count)
                {
                    return hooks[a];
                }
                return new HookAngleOption();
            }
            public CoverSpec GetCover(int a)
            {
                if (a >= 0 && a < covers.Count)
                {
                    return covers[a];
                }
                return new CoverSpec();
            }
            /// <summary>
            /// Linear search using CoverSpec's == operator; returns the first matching position or
            /// -1.
            /// </summary>
            public int IndexOfCover(CoverSpec a)
            {
                for (int i = 0; i < covers.Count; i++)
                {
                    if (covers[i] == a)
                    {
                        return i;
                    }
                }
                return -1;
            }
            /// <summary>
            /// Returns 0 for an out-of-range index, which cannot be told apart from a stored 0.
            /// </summary>
            public int GetNumber(int a)
            {
                if (a >= 0 && a < numbers.Count)
                {
                    return numbers[a];
                }
                return 0;
            }
            public int BarGroupCount()
            {
                return barGroups.Count;
            }
            public int HookCount()
            {
                return hooks.Count;
            }
            public int CoverCount()
            {
                return covers.Count;
            }
            public int NumberCount()
            {
                return numbers.Count;
            }
        }

        /// <summary>
        /// Catalog subclass whose CopyFrom refills it from another catalog.
        /// </summary>
        public class BarCatalogCopy : BarCatalog
        {
            public BarCatalogCopy()
            {
                Clear();
            }
            public override void Clear()
            {
                base.Clear();
            }
            /// <summary>
            /// Clears first so repeated calls do not accumulate, then appends numbers, bar groups,
            /// hooks and covers in that order. Each loop is bounded by the source's own count, so
            /// the Get calls never reach their out-of-range default path.
            /// </summary>
            public void CopyFrom(BarCatalog a)
            {
                Clear();
                for (int i = 0; i < a.NumberCount(); i++)
                {
                    AddNumber(a.GetNumber(i));
                }
                for (int j = 0; j < a.BarGroupCount(); j++)
                {
                    AddBarGroup(a.GetBarGroup(j));
                }
                for (int k = 0; k < a.HookCount(); k++)
                {
                    AddHook(a.GetHook(k));
                }
                for (int l = 0; l < a.CoverCount(); l++)
                {
                    AddCover(a.GetCover(l));
                }
            }
        }

        /// <summary>
        /// Main-bar settings: cover, layout choice and, for each of the front, back and heel
        /// positions, a catalog bar index, name, label, spacing, length and anchorage, plus the
        /// front hook flag and hook length.
        /// </summary>
        public class WallParameters : IDataSection
        {
            private const double Epsilon = 1E-05;
            public bool UseAlternateLayout = false;
            public int LayoutType = 0;
            public double Cover = 0;
            public int CoverIndex = 0;
            public string CoverName = "";
            /// <summary>
            /// Resolved cover object. It is not saved, and Validate looks it up again from
            /// CoverName and CoverIndex while it is null.
            /// </summary>
            public CoverSpec SelectedCover = null;
            public int FrontBarIndex = 0;
            public string FrontBarName = "";
            public string FrontBarLabel = "";
            public double FrontSpacing = 0;
            public double FrontLength = 0;
            public double FrontAnchorage = 0;
            public bool FrontHooked = false;
            public double FrontHookLength = 0;
            public int BackBarIndex = 0;
            public string BackBarName = "";
            public string BackBarLabel = "";
            public double BackSpacing = 0;
            public double BackLength = 0;
            public double BackAnchorage = 0;
            public int HeelBarIndex = 0;
            public string HeelBarName = "";
            public string HeelBarLabel = "";
            public double HeelSpacing = 0;
            public double HeelLength = 0;
            public double HeelAnchorage = 0;

            /// <summary>
            /// Load, Validate and GetMinCover read through this owner, so they need an instance
            /// built with the WallData constructor; GetMaxCover returns 0 without one.
            /// </summary>
            private WallData owner;
            public WallParameters()
            {
                Clear();
                owner = null;
            }
            public WallParameters(WallData d)
            {
                Clear();
                owner = d;
            }
            /// <summary>
            /// Unlike StarterBarSet, clearing sets FrontHooked to true, so a cleared section has a
            /// hooked front bar.
            /// </summary>
            public void Clear()
            {
                UseAlternateLayout = false;
                LayoutType = 0;
                Cover = 0;
                CoverIndex = 0;
                CoverName = "";
                SelectedCover = null;
                FrontBarIndex = 0;
                FrontBarName = "";
                FrontBarLabel = "";
                FrontSpacing = 0;
                FrontLength = 0;
                FrontAnchorage = 0;
                FrontHooked = true;
                FrontHookLength = 0;
                BackBarIndex = 0;
                BackBarName = "";
                BackBarLabel = "";
                BackSpacing = 0;
                BackLength = 0;
                BackAnchorage = 0;
                HeelBarIndex = 0;
                HeelBarName = "";
                HeelBarLabel = "";
                HeelSpacing = 0;
                HeelLength = 0;
                HeelAnchorage = 0;
            }
            /// <summary>
            /// Repairs the main-bar settings in place. It refreshes the three bar names from the
            /// catalog, pulls Cover back into range and then, per layout, resets any spacing,
            /// length, anchorage or hook length outside its bound. It reads a.Flange bar indices
            /// and a.WallGeometry, and it raises LayoutType from 0 to 1, which
            /// FlangeSection.Validate needs to pick a layout case.
            /// </summary>
            public void Validate(WallData a)
            {
                // An index outside the catalog yields a default bar group, so the name becomes
                // whatever that group reports.
                FrontBarName = a.Catalog.GetBarGroup(FrontBarIndex).GetName();
                BackBarName = a.Catalog.GetBarGroup(BackBarIndex).GetName();
                HeelBarName = a.Catalog.GetBarGroup(HeelBarIndex).GetName();

                // Example with metric defaults: MinimumCover is 0.01, and with Angle 0.6, LoadX
                // 0.9 and LoadY 0.45 the maximum is 0.15. A cover of 0.005 or 0.2 is then replaced
                // by 0.02.
                if ((Cover < GetMinCover()) || (Cover > GetMaxCover()))
                {
                    Cover = owner.MinimumCover * 2.0;
                }
                // Diameters of the front, back and heel bars, in that order.
                double[] d = new double[3];
                d[0] = a.Catalog.GetBarGroup(FrontBarIndex).GetDiameter();
                d[1] = a.Catalog.GetBarGroup(BackBarIndex).GetDiameter();
                d[2] = a.Catalog.GetBarGroup(HeelBarIndex).GetDiameter();
                double[] e;
                double num = 0.0;
                // The second flange bar's diameter counts only when the wall has drainage and an
                // index of at least 0 is set; otherwise it stays 0.
                if (a.WallGeometry.Wall.HasDrainage && a.Flange.SecondBarIndex > -1)
                {
                    num = a.Catalog.GetBarGroup(a.Flange.SecondBarIndex).GetDiameter();
                }
                double num2 = 0.0;
                // The first flange bar's diameter counts only when the options mode is above 0.
                if (a.WallGeometry.Options.Mode > 0 && a.Flange.FirstBarIndex > -1)
                {
                    num2 = a.Catalog.GetBarGroup(a.Flange.FirstBarIndex).GetDiameter();
                }
                double num3 = 0.0;
                double num4 = 0.0;
                // num5 is the cover and num6 the wall's TopOffset; num3 becomes the minimum
                // spacing and num4 the maximum spacing.
                double num5 = Cover;
                double num6 = a.WallGeometry.Wall.TopOffset;
                double num7 = 0.0;
                // A cleared layout of 0 is promoted to 1 so that a case below runs; any value
                // other than 1 to 3 skips every check.
                if (LayoutType == 0)
                {
                    LayoutType = 1;
                }
                if (false == UseAlternateLayout)
                {
                    switch (LayoutType)
                    {
                        case 1:
                            // In layout 1 the middle term takes the largest of the back, front and
                            // first-flange diameters, and the last term the larger of the heel and
                            // second-flange diameters.
                            e = new double[3]
                            {
                                d[0],
                                Math.Max(d[1], Math.Max(d[0], num2)),
                                Math.Max(d[2], num)
                            };
                            // Worked example: diameters 0.012, 0.016 and 0.020, first flange 0.010
                            // and second flange 0.025 give e = 0.012, 0.016, 0.025 and a minimum
                            // of 0.053. With cover 0.02 and TopOffset 0.5, the maximum is 0.5 −
                            // 0.04 − 0.053 = 0.407.
                            num3 = e[0] + e[1] + e[2];
                            num4 = num6 - 2.0 * num5 - num3;
                            if (FrontSpacing < num3 || FrontSpacing > num4)
                            {
                                // Continuing the example, a FrontSpacing of 0.03 is below 0.053
                                // and becomes the DefaultSpacing of 0.15; had the maximum been
                                // 0.1, it would become 0.1 instead.
                                FrontSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            // The length bound is Friction less the cover at both ends; an unset
                            // or too long length becomes three quarters of it.
                            num7 = a.WallGeometry.Wall.Friction - 2.0 * num5;
                            if (FrontLength <= 0.0 || FrontLength > num7)
                            {
                                FrontLength = 0.75 * num7;
                            }
                            // The anchorage bound subtracts the cover once; an unset or too large
                            // value becomes half of it.
                            num7 = a.WallGeometry.Wall.Density - num5;
                            if (FrontAnchorage <= 0.0 || FrontAnchorage > num7)
                            {
                                FrontAnchorage = 0.5 * num7;
                            }
                            // The cast to int truncates, so the hook bound is a whole number of
                            // front-bar diameters. Density 0.5, UnitWeight 0.4, cover 0.02 and
                            // diameter 0.012 give 0.38 / 0.012 = 31.67, truncated to 31, and an
                            // out-of-range hook length becomes 9.3.
                            num7 = (int)(Math.Min(a.WallGeometry.Wall.Density - num5, a.WallGeometry.Wall.UnitWeight - num5) / d[0]);
                            if (FrontHookLength <= 0.0 || FrontHookLength > num7)
                            {
                                FrontHookLength = 0.3 * num7;
                            }
                            // Back and heel spacings share the same minimum and maximum as the
                            // front spacing.
                            if (BackSpacing < num3 || BackSpacing > num4)
                            {
                                BackSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            // Back length is bounded by Width less two covers.
                            num7 = a.WallGeometry.Wall.Width - 2.0 * num5;
                            if (BackLength <= 0.0 || BackLength > num7)
                            {
                                BackLength = 0.75 * num7;
                            }
                            num7 = a.WallGeometry.Wall.Density - num5;
                            if (BackAnchorage <= 0.0 || BackAnchorage > num7)
                            {
                                BackAnchorage = 0.5 * num7;
                            }
                            if (HeelSpacing < num3 || HeelSpacing > num4)
                            {
                                HeelSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            // Heel length is bounded by Cohesion less two covers.
                            num7 = a.WallGeometry.Wall.Cohesion - 2.0 * num5;
                            if (HeelLength <= 0.0 || HeelLength > num7)
                            {
                                HeelLength = 0.75 * num7;
                            }
                            num7 = a.WallGeometry.Wall.Density - num5;
                            if (HeelAnchorage <= 0.0 || HeelAnchorage > num7)
                            {
                                HeelAnchorage = 0.5 * num7;
                            }
                            break;
                        // Layout 2 has no front term: the minimum sums two terms only, and the
                        // front values are left untouched.
                        case 2:
                            e = new double[2]
                            {
                                Math.Max(d[1], num2),
                                Math.Max(d[2], num)
                            };
                            // For example, back 0.016 with first flange 0.010, and heel 0.020 with
                            // second flange 0.025, give 0.016 + 0.025 = 0.041 as the minimum
                            // spacing.
                            num3 = e[0] + e[1];
                            num4 = num6 - 2.0 * num5 - num3;
                            if (BackSpacing < num3 || BackSpacing > num4)
                            {
                                BackSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            num7 = a.WallGeometry.Wall.Width - 2.0 * num5;
                            if (BackLength <= 0.0 || BackLength > num7)
                            {
                                BackLength = 0.75 * num7;
                            }
                            if (HeelSpacing < num3 || HeelSpacing > num4)
                            {
                                HeelSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            num7 = a.WallGeometry.Wall.Cohesion - 2.0 * num5;
                            if (HeelLength <= 0.0 || HeelLength > num7)
                            {
                                HeelLength = 0.75 * num7;
                            }
                            num7 = a.WallGeometry.Wall.Density - num5;
                            // In this case a HeelAnchorage of exactly 0 is kept.
                            if (HeelAnchorage < 0.0 || HeelAnchorage > num7)
                            {
                                HeelAnchorage = 0.5 * num7;
                            }
                            break;
                        // Layout 3 sums the back and heel diameters plus the larger flange
                        // diameter. It checks only back and heel spacing and back anchorage, with
                        // the anchorage bounded by UnitWeight.
                        case 3:
                            e = new double[3]
                            {
                                d[1],
                                d[2],
                                Math.Max(num2, num)
                            };
                            num3 = e[0] + e[1] + e[2];
                            num4 = num6 - 2.0 * num5 - num3;
                            if (BackSpacing < num3 || BackSpacing > num4)
                            {
                                BackSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            num7 = a.WallGeometry.Wall.UnitWeight - num5;
                            if (BackAnchorage <= 0.0 || BackAnchorage > num7)
                            {
                                BackAnchorage = 0.5 * num7;
                            }
                            if (HeelSpacing < num3 || HeelSpacing > num4)
                            {
                                HeelSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            break;
                    }
                }
                else
                {
                    // The alternate layouts use the same minimum and maximum spacing scheme but
                    // check different fields in each case.
                    switch (LayoutType)
                    {
                        case 1:
                            e = new double[3]
                            {
                                d[0],
                                Math.Max(d[1], Math.Max(d[0], num2)),
                                Math.Max(d[2], num)
                            };
                            num3 = e[0] + e[1] + e[2];
                            num4 = num6 - 2.0 * num5 - num3;
                            if (FrontSpacing < num3 || FrontSpacing > num4)
                            {
                                FrontSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            num7 = a.WallGeometry.Wall.Density - num5;
                            if (FrontAnchorage <= 0.0 || FrontAnchorage > num7)
                            {
                                FrontAnchorage = 0.5 * num7;
                            }
                            // This hook bound subtracts two covers from each dimension before
                            // dividing by the front diameter, where standard layout 1 subtracts
                            // one.
                            num7 = (int)(Math.Min(a.WallGeometry.Wall.Density - 2.0 * num5, a.WallGeometry.Wall.UnitWeight - 2.0 * num5) / d[0]);
                            if (FrontHookLength <= 0.0 || FrontHookLength > num7)
                            {
                                FrontHookLength = 0.3 * num7;
                            }
                            if (BackSpacing < num3 || BackSpacing > num4)
                            {
                                BackSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            if (HeelSpacing < num3 || HeelSpacing > num4)
                            {
                                HeelSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            num7 = a.WallGeometry.Wall.Density - num5;
                            if (HeelAnchorage < 0.0 || HeelAnchorage > num7)
                            {
                                HeelAnchorage = 0.5 * num7;
                            }
                            break;
                        case 2:
                            // Alternate layout 2 combines the front and back diameters with the
                            // largest of the front diameter and both flange diameters.
                            e = new double[3]
                            {
                                d[0],
                                d[1],
                                Math.Max(d[0], Math.Max(num, num2))
                            };
                            num3 = e[0] + e[1] + e[2];
                            num4 = num6 - 2.0 * num5 - num3;
                            if (FrontSpacing < num3 || FrontSpacing > num4)
                            {
                                FrontSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            num7 = a.WallGeometry.Wall.Density - num5;
                            // A FrontAnchorage of exactly 0 is kept in this case.
                            if (FrontAnchorage < 0.0 || FrontAnchorage > num7)
                            {
                                FrontAnchorage = 0.5 * num7;
                            }
                            num7 = (int)(Math.Min(a.WallGeometry.Wall.Density - num5, a.WallGeometry.Wall.UnitWeight - num5) / d[0]);
                            if (FrontHookLength <= 0.0 || FrontHookLength > num7)
                            {
                                FrontHookLength = 0.3 * num7;
                            }
                            if (BackSpacing < num3 || BackSpacing > num4)
                            {
                                BackSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            num7 = a.WallGeometry.Wall.UnitWeight - num5;
                            if (BackAnchorage < 0.0 || BackAnchorage > num7)
                            {
                                BackAnchorage = 0.5 * num7;
                            }
                            break;
                        // Alternate layout 3 uses the same diameter terms as layout 1 and checks
                        // front, back and heel values, with the heel anchorage bounded by
                        // UnitWeight.
                        case 3:
                            e = new double[3]
                            {
                                d[0],
                                Math.Max(d[1], Math.Max(d[0], num2)),
                                Math.Max(d[2], num)
                            };
                            num3 = e[0] + e[1] + e[2];
                            num4 = num6 - 2.0 * num5 - num3;
                            if (FrontSpacing < num3 || FrontSpacing > num4)
                            {
                                FrontSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            num7 = a.WallGeometry.Wall.Friction - 2.0 * num5;
                            if (FrontLength <= 0.0 || FrontLength > num7)
                            {
                                FrontLength = 0.75 * num7;
                            }
                            num7 = a.WallGeometry.Wall.Density - num5;
                            if (FrontAnchorage <= 0.0 || FrontAnchorage > num7)
                            {
                                FrontAnchorage = 0.5 * num7;
                            }
                            num7 = (int)(Math.Min(a.WallGeometry.Wall.Density - num5, a.WallGeometry.Wall.UnitWeight - num5) / d[0]);
                            if (FrontHookLength <= 0.0 || FrontHookLength > num7)
                            {
                                FrontHookLength = 0.3 * num7;
                            }
                            if (BackSpacing < num3 || BackSpacing > num4)
                            {
                                BackSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            if (HeelSpacing < num3 || HeelSpacing > num4)
                            {
                                HeelSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                            }
                            num7 = a.WallGeometry.Wall.Cohesion - 2.0 * num5;
                            if (HeelLength <= 0.0 || HeelLength > num7)
                            {
                                HeelLength = 0.75 * num7;
                            }
                            num7 = a.WallGeometry.Wall.UnitWeight - num5;
                            if (HeelAnchorage < 0.0 || HeelAnchorage > num7)
                            {
                                HeelAnchorage = 0.5 * num7;
                            }
                            break;
                    }
                }
                // The cover object is looked up only while none is set. FindCover returns null
                // when neither the name nor the stored index matches a catalog cover, so it can
                // stay null.
                if (SelectedCover == null)
                {
                    SelectedCover = owner.FindCover(CoverName, CoverIndex);
                }
            }
            /// <summary>
            /// SelectedCover is not written; Validate restores it from CoverIndex and CoverName.
            /// </summary>
            public void Save(BinaryWriter a)
            {
                a.Write(UseAlternateLayout);
                a.Write(LayoutType);
                a.Write(Cover);
                a.Write(CoverIndex);
                a.Write(CoverName);
                a.Write(FrontBarIndex);
                a.Write(FrontBarName);
                a.Write(FrontBarLabel);
                a.Write(FrontSpacing);
                a.Write(FrontLength);
                a.Write(FrontAnchorage);
                a.Write(FrontHooked);
                a.Write(FrontHookLength);
                a.Write(BackBarIndex);
                a.Write(BackBarName);
                a.Write(BackBarLabel);
                a.Write(BackSpacing);
                a.Write(BackLength);
                a.Write(BackAnchorage);
                a.Write(HeelBarIndex);
                a.Write(HeelBarName);
                a.Write(HeelBarLabel);
                a.Write(HeelSpacing);
                a.Write(HeelLength);
                a.Write(HeelAnchorage);
            }
            public void Load(BinaryReader a)
            {
                UseAlternateLayout = a.ReadBoolean();
                LayoutType = a.ReadInt32();
                Cover = a.ReadDouble();
                // Cover index and name are read only for data saved at version 2 or later; older
                // data keeps the cleared values 0 and empty. Save always writes them, so newly
                // saved data takes this branch.
                if (owner.VersionLoaded >= 2)
                {
                    CoverIndex = a.ReadInt32();
                    CoverName = a.ReadString();
                }
                FrontBarIndex = a.ReadInt32();
                FrontBarName = a.ReadString();
                FrontBarLabel = a.ReadString();
                FrontSpacing = a.ReadDouble();
                FrontLength = a.ReadDouble();
                FrontAnchorage = a.ReadDouble();
                FrontHooked = a.ReadBoolean();
                FrontHookLength = a.ReadDouble();
                BackBarIndex = a.ReadInt32();
                BackBarName = a.ReadString();
                BackBarLabel = a.ReadString();
                BackSpacing = a.ReadDouble();
                BackLength = a.ReadDouble();
                BackAnchorage = a.ReadDouble();
                HeelBarIndex = a.ReadInt32();
                HeelBarName = a.ReadString();
                HeelBarLabel = a.ReadString();
                HeelSpacing = a.ReadDouble();
                HeelLength = a.ReadDouble();
                HeelAnchorage = a.ReadDouble();
            }
            /// <summary>
            /// The lower bound comes straight from the owner's MinimumCover.
            /// </summary>
            public double GetMinCover()
            {
                return owner.MinimumCover;
            }
            /// <summary>
            /// The upper bound is a third of the smallest of the wall's Angle, LoadX and LoadY, or
            /// 0 without an owner.
            /// </summary>
            public double GetMaxCover()
            {
                double result = 0.0;
                if (owner != null)
                {
                    result = Math.Min(owner.WallGeometry.Wall.Angle, Math.Min(owner.WallGeometry.Wall.LoadX, owner.WallGeometry.Wall.LoadY)) / 3.0;
                }
                return result;
            }
            /// <summary>
            /// Doubles are compared within 1E-05, while integers, flags and strings are compared
            /// exactly; SelectedCover is not compared.
            /// </summary>
            public static bool operator ==(WallParameters a, WallParameters b)
            {
                if ((object)a != null && (object)b != null)
                {
                    if (a.UseAlternateLayout != b.UseAlternateLayout)
                    {
                        return false;
                    }
                    if (a.LayoutType != b.LayoutType)
                    {
                        return false;
                    }
                    if (Math.Abs(a.Cover - b.Cover) > 1E-05)
                    {
                        return false;
                    }
                    if (a.FrontBarIndex != b.FrontBarIndex)
                    {
                        return false;
                    }
                    if (a.FrontBarName != b.FrontBarName)
                    {
                        return false;
                    }
                    if (a.FrontBarLabel != b.FrontBarLabel)
                    {
                        return false;
                    }
                    if (Math.Abs(a.FrontSpacing - b.FrontSpacing) > 1E-05)
                    {
                        return false;
                    }
                    if (Math.Abs(a.FrontLength - b.FrontLength) > 1E-05)
                    {
                        return false;
                    }
                    if (Math.Abs(a.FrontAnchorage - b.FrontAnchorage) > 1E-05)
                    {
                        return false;
                    }
                    if (a.FrontHooked != b.FrontHooked)
                    {
                        return false;
                    }
                    if (Math.Abs(a.FrontHookLength - b.FrontHookLength) > 1E-05)
                    {
                        return false;
                    }
                    if (a.BackBarIndex != b.BackBarIndex)
                    {
                        return false;
                    }
                    if (a.BackBarName != b.BackBarName)
                    {
                        return false;
                    }
                    if (a.BackBarLabel != b.BackBarLabel)
                    {
                        return false;
                    }
                    if (Math.Abs(a.BackSpacing - b.BackSpacing) > 1E-05)
                    {
                        return false;
                    }
                    if (Math.Abs(a.BackLength - b.BackLength) > 1E-05)
                    {
                        return false;
                    }
                    if (Math.Abs(a.BackAnchorage - b.BackAnchorage) > 1E-05)
                    {
                        return false;
                    }
                    if (a.HeelBarIndex != b.HeelBarIndex)
                    {
                        return false;
                    }
                    if (a.HeelBarName != b.HeelBarName)
                    {
                        return false;
                    }
                    if (a.HeelBarLabel != b.HeelBarLabel)
                    {
                        return false;
                    }
                    if (Math.Abs(a.HeelSpacing - b.HeelSpacing) > 1E-05)
                    {
                        return false;
                    }
                    if (Math.Abs(a.HeelLength - b.HeelLength) > 1E-05)
                    {
                        return false;
                    }
                    if (Math.Abs(a.HeelAnchorage - b.HeelAnchorage) > 1E-05)
                    {
                        return false;
                    }
                    // Cover index and name take part only while the static DataVersion is at least
                    // 2.0.
                    if (WallData.DataVersion >= 2.0)
                    {
                        if (a.CoverIndex != b.CoverIndex)
                        {
                            return false;
                        }
                        if (a.CoverName != b.CoverName)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            public static bool operator !=(WallParameters a, WallParameters b)
            {
                return a == b ? false : true;
            }
        }

        /// <summary>
        /// Starter-bar settings for two bar sets sharing one cover. Each set has an enable flag,
        /// bar choice, hook flag, length, spacing, offset and count.
        /// </summary>
        public class StarterBarSet : IDataSection
        {
            private const double Epsilon = 1E-05;
            public double Cover = 0;
            public int CoverIndex = 0;
            public string CoverName = "";
            public CoverSpec SelectedCover = null;
            public bool IsEnabled = false;
            public int BarIndex = 0;
            public string BarName = "";
            public string BarLabel = "";
            public bool IsHooked = false;
            public double Length = 0;
            public double Spacing = 0;
            public double Offset = 0;
            public int Count = 0;
            public bool SecondEnabled = false;
            public int SecondBarIndex = 0;
            public string SecondBarName = "";
            public string SecondBarLabel = "";
            public bool SecondHooked = false;
            public double SecondLength = 0;
            public double SecondSpacing = 0;
            public double SecondOffset = 0;
            public int SecondCount = 0;

            private WallData owner;
            public StarterBarSet()
            {
                Clear();
                owner = null;
            }
            public StarterBarSet(WallData d)
            {
                Clear();
                owner = d;
            }
            public void Clear()
            {
                Cover = 0;
                CoverIndex = 0;
                CoverName = "";
                SelectedCover = null;
                IsEnabled = false;
                BarIndex = 0;
                BarName = "";
                BarLabel = "";
                IsHooked = false;
                Length = 0;
                Spacing = 0;
                Offset = 0;
                Count = 0;
                SecondEnabled = false;
                SecondBarIndex = 0;
                SecondBarName = "";
                SecondBarLabel = "";
                SecondHooked = false;
                SecondLength = 0;
                SecondSpacing = 0;
                SecondOffset = 0;
                SecondCount = 0;
            }
            /// <summary>
            /// Fills unset values with fixed defaults rather than bounding them against the
            /// geometry: any value at or below zero is replaced, and positive values are kept
            /// whatever their size. The cover falls back to the main-bar cover as it stands, so it
            /// is in range only if MainBars.Validate has already run.
            /// </summary>
            public void Validate(WallData a)
            {
                if (Cover <= 0.0)
                {
                    Cover = a.MainBars.Cover;
                }
                BarName = a.Catalog.GetBarGroup(BarIndex).GetName();
                if (Length <= 0.0)
                {
                    // Both bar sets receive the same fixed default length, spacing and offset, and
                    // a count of 6.
                    Length = 6.096;
                }
                if (Spacing <= 0.0)
                {
                    Spacing = 1.829;
                }
                if (Offset <= 0.0)
                {
                    Offset = 0.207;
                }
                if (Count <= 0)
                {
                    Count = 6;
                }
                // The second bar name is filled from the second bar's own group index.
                SecondBarName = a.Catalog.GetBarGroup(SecondBarIndex).GetName();
                if (SecondLength <= 0.0)
                {
                    SecondLength = 6.096;
                }
                if (SecondSpacing <= 0.0)
                {
                    SecondSpacing = 1.829;
                }
                if (SecondOffset <= 0.0)
                {
                    SecondOffset = 0.207;
                }
                if (SecondCount <= 0)
                {
                    SecondCount = 6;
                }
                // As in WallParameters, the cover object is looked up only while none is set, and
                // it can stay null.
                if (SelectedCover == null)
                {
                    SelectedCover = owner.FindCover(CoverName, CoverIndex);
                }
            }
            /// <summary>
            /// SelectedCover is not saved. Load reads the cover index and name only for version 2
            /// data and later.
            /// </summary>
            public void Save(BinaryWriter a)
            {
                a.Write(Cover);
                a.Write(CoverIndex);
                a.Write(CoverName);
                a.Write(IsEnabled);
                a.Write(BarIndex);
                a.Write(BarName);
                a.Write(BarLabel);
                a.Write(IsHooked);
                a.Write(Length);
                a.Write(Spacing);
                a.Write(Offset);
                a.Write(Count);
                a.Write(SecondEnabled);
                a.Write(SecondBarIndex);
                a.Write(SecondBarName);
                a.Write(SecondBarLabel);
                a.Write(SecondHooked);
                a.Write(SecondLength);
                a.Write(SecondSpacing);
                a.Write(SecondOffset);
                a.Write(SecondCount);
            }
            public void Load(BinaryReader a)
            {
                Cover = a.ReadDouble();
                if (owner.VersionLoaded >= 2)
                {
                    CoverIndex = a.ReadInt32();
                    CoverName = a.ReadString();
                }
                IsEnabled = a.ReadBoolean();
                BarIndex = a.ReadInt32();
                BarName = a.ReadString();
                BarLabel = a.ReadString();
                IsHooked = a.ReadBoolean();
                Length = a.ReadDouble();
                Spacing = a.ReadDouble();
                Offset = a.ReadDouble();
                Count = a.ReadInt32();
                SecondEnabled = a.ReadBoolean();
                SecondBarIndex = a.ReadInt32();
                SecondBarName = a.ReadString();
                SecondBarLabel = a.ReadString();
                SecondHooked = a.ReadBoolean();
                SecondLength = a.ReadDouble();
                SecondSpacing = a.ReadDouble();
                SecondOffset = a.ReadDouble();
                SecondCount = a.ReadInt32();
            }
            /// <summary>
            /// Compares the first bar set's fields and, from DataVersion 2.0 on, the cover index
            /// and name. The Cover value and all Second fields are not compared, so OnLoad accepts
            /// a reload that differs only in those.
            /// </summary>
            public static bool operator ==(StarterBarSet a, StarterBarSet b)
            {
                if ((object)a != null && (object)b != null)
                {
                    if (a.IsEnabled != b.IsEnabled)
                    {
                        return false;
                    }
                    if (a.BarIndex != b.BarIndex)
                    {
                        return false;
                    }
                    if (a.BarName != b.BarName)
                    {
                        return false;
                    }
                    if (a.BarLabel != b.BarLabel)
                    {
                        return false;
                    }
                    if (a.IsHooked != b.IsHooked)
                    {
                        return false;
                    }
                    if (Math.Abs(a.Length - b.Length) > 1E-05)
                    {
                        return false;
                    }
                    if (Math.Abs(a.Spacing - b.Spacing) > 1E-05)
                    {
                        return false;
                    }
                    if (Math.Abs(a.Offset - b.Offset) > 1E-05)
                    {
                        return false;
                    }
                    if (a.Count != b.Count)
                    {
                        return false;
                    }
                    if (WallData.DataVersion >= 2.0)
                    {
                        if (a.CoverIndex != b.CoverIndex)
                        {
                            return false;
                        }
                        if (a.CoverName != b.CoverName)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            public static bool operator !=(StarterBarSet a, StarterBarSet b)
            {
                return a == b ? false : true;
            }
        }

        public partial class WallDataItem : BarCatalog
        {
            /// <summary>
            /// Item fields layered on top of a catalog; Clear resets them together with the
            /// inherited lists.
            /// </summary>
            public int Index = 0;
            public string Name = "";
            public string Label = "";
            public string Material = "";
            public string Grade = "";
            public double Diameter = 0;
            public double Length = 0;
            public bool IsSelected = false;
            public bool IsVisible = false;
            public WallDataItem()
            {
                Clear();
            }
            /// <summary>
            /// Runs the base Clear first so the inherited lists are replaced, then resets this
            /// item's own fields.
            /// </summary>
            public override void Clear()
            {
                base.Clear();
                Index = 0;
                Name = "";
                Label = "";
                Material = "";
                Grade = "";
                Diameter = 0;
                Length = 0;
                IsSelected = false;
                IsVisible = false;
            }
            /// <summary>
            /// Uses the same refill order as BarCatalogCopy.CopyFrom. Because it begins with this
            /// Clear, Index, Name, Diameter and the other item fields end up empty or zero and are
            /// not taken from the source.
            /// </summary>
            public void CopyFrom(BarCatalog a)
            {
                Clear();
                for (int i = 0; i < a.NumberCount(); i++)
                {
                    AddNumber(a.GetNumber(i));
                }
                for (int j = 0; j < a.BarGroupCount(); j++)
                {
                    AddBarGroup(a.GetBarGroup(j));
                }
                for (int k = 0; k < a.HookCount(); k++)
                {
                    AddHook(a.GetHook(k));
                }
                for (int l = 0; l < a.CoverCount(); l++)
                {
                    AddCover(a.GetCover(l));
                }
            }
        }

        public partial class FlangeSection : IDataSection
        {
            private const double Epsilon = 1E-05;
            /// <summary>
            /// Two flange bar sets, each with a count, catalog bar index, name, label and spacing.
            /// </summary>
            public int FirstCount = 0;
            public int FirstBarIndex = 0;
            public string FirstBarName = "";
            public string FirstBarLabel = "";
            public double FirstSpacing = 0;
            public int SecondCount = 0;
            public int SecondBarIndex = 0;
            public string SecondBarName = "";
            public string SecondBarLabel = "";
            public double SecondSpacing = 0;

            private WallData owner;
            public FlangeSection()
            {
                Clear();
                owner = null;
            }
            public FlangeSection(WallData d)
            {
                Clear();
                owner = d;
            }
            public void Clear()
            {
                FirstCount = 0;
                FirstBarIndex = 0;
                FirstBarName = "";
                FirstBarLabel = "";
                FirstSpacing = 0;
                SecondCount = 0;
                SecondBarIndex = 0;
                SecondBarName = "";
                SecondBarLabel = "";
                SecondSpacing = 0;
            }
            /// <summary>
            /// Refreshes both names and raises counts below 1 to 1. It then rebuilds the same
            /// minimum and maximum spacing that WallParameters.Validate uses for the current
            /// main-bar layout, and resets each flange spacing that falls outside it.
            /// </summary>
            public void Validate(WallData a)
            {
                FirstBarName = a.Catalog.GetBarGroup(FirstBarIndex).GetName();
                SecondBarName = a.Catalog.GetBarGroup(SecondBarIndex).GetName();
                if (FirstCount <= 0)
                {
                    FirstCount = 1;
                }
                if (SecondCount <= 0)
                {
                    SecondCount = 1;
                }
                // Diameters come from the main-bar indices and the cover from MainBars.Cover, so
                // the result follows the main-bar settings at call time.
                double[] array = new double[3]
                {
                        a.Catalog.GetBarGroup(a.MainBars.FrontBarIndex).GetDiameter(),
                        a.Catalog.GetBarGroup(a.MainBars.BackBarIndex).GetDiameter(),
                        a.Catalog.GetBarGroup(a.MainBars.HeelBarIndex).GetDiameter()
                };
                double[] array2;
                double num = 0.0;
                if (a.WallGeometry.Wall.HasDrainage && a.Flange.SecondBarIndex > -1)
                {
                    num = a.Catalog.GetBarGroup(a.Flange.SecondBarIndex).GetDiameter();
                }
                double num2 = 0.0;
                if (a.WallGeometry.Options.Mode > 0 && a.Flange.FirstBarIndex > -1)
                {
                    num2 = a.Catalog.GetBarGroup(a.Flange.FirstBarIndex).GetDiameter();
                }
                double num3 = 0.0;
                double num4 = 0.0;
                double num5 = a.MainBars.Cover;
                double num6 = a.WallGeometry.Wall.TopOffset;
                // If MainBars.LayoutType is still 0, or outside 1 to 3, no case matches and both
                // bounds stay 0; any nonzero spacing is then reset to 0 when DefaultSpacing is
                // positive. Running MainBars.Validate first promotes a 0 layout to 1.
                if (false == a.MainBars.UseAlternateLayout)
                {
                    switch (a.MainBars.LayoutType)
                    {
                        case 1:
                            array2 = new double[3]
                            {
                                    array[0],
                                    Math.Max(array[1], Math.Max(array[0], num2)),
                                    Math.Max(array[2], num)
                            };
                            num3 = array2[0] + array2[1] + array2[2];
                            num4 = num6 - 2.0 * num5 - num3;
                            break;
                        case 2:
                            array2 = new double[2]
                            {
                                    Math.Max(array[1], num2),
                                    Math.Max(array[2], num)
                            };
                            num3 = array2[0] + array2[1];
                            num4 = num6 - 2.0 * num5 - num3;
                            break;
                        case 3:
                            array2 = new double[3]
                            {
                                array[1],
                                array[2],
                                Math.Max(num2, num)
                            };
                            num3 = array2[0] + array2[1] + array2[2];
                            num4 = num6 - 2.0 * num5 - num3;
                            break;
                    }
                }
                else
                {
                    switch (a.MainBars.LayoutType)
                    {
                        case 1:
                            array2 = new double[3]
                            {
                                    array[0],
                                    Math.Max(array[1], Math.Max(array[0], num2)),
                                    Math.Max(array[2], num)
                            };
                            num3 = array2[0] + array2[1] + array2[2];
                            num4 = num6 - 2.0 * num5 - num3;
                            break;
                        case 2:
                            array2 = new double[3]
                            {
                                array[0],
                                array[1],
                                Math.Max(array[0], Math.Max(num, num2))
                            };
                            num3 = array2[0] + array2[1] + array2[2];
                            num4 = num6 - 2.0 * num5 - num3;
                            break;
                        case 3:
                            array2 = new double[3]
                            {
                                array[0],
                                Math.Max(array[1], Math.Max(array[0], num2)),
                                Math.Max(array[2], num)
                            };
                            num3 = array2[0] + array2[1] + array2[2];
                            num4 = num6 - 2.0 * num5 - num3;
                            break;
                    }
                }
                // Both flange spacings share one range, for example 0.053 to 0.407 in the layout 1
                // example traced in WallParameters.Validate.
                if (FirstSpacing < num3 || FirstSpacing > num4)
                {
                    FirstSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                }
                if (SecondSpacing < num3 || SecondSpacing > num4)
                {
                    SecondSpacing = ((a.DefaultSpacing > num4) ? num4 : a.DefaultSpacing);
                }
            }
            /// <summary>
            /// Ten fields in a fixed order, mirrored by Load.
            /// </summary>
            public void Save(BinaryWriter a)
            {
                a.Write(FirstCount);
                a.Write(FirstBarIndex);
                a.Write(FirstBarName);
                a.Write(FirstBarLabel);
                a.Write(FirstSpacing);
                a.Write(SecondCount);
                a.Write(SecondBarIndex);
                a.Write(SecondBarName);
                a.Write(SecondBarLabel);
                a.Write(SecondSpacing);
            }
            public void Load(BinaryReader a)
            {
                FirstCount = a.ReadInt32();
                FirstBarIndex = a.ReadInt32();
                FirstBarName = a.ReadString();
                FirstBarLabel = a.ReadString();
                FirstSpacing = a.ReadDouble();
                SecondCount = a.ReadInt32();
                SecondBarIndex = a.ReadInt32();
                SecondBarName = a.ReadString();
                SecondBarLabel = a.ReadString();
                SecondSpacing = a.ReadDouble();
            }
            /// <summary>
            /// Compares all ten fields, with spacings compared within 1E-05; the first difference
            /// returns false.
            /// </summary>
            public static bool operator ==(FlangeSection a, FlangeSection b)
            {
                if ((object)a != null && (object)b != null)
                {
                    if (a.FirstCount != b.FirstCount)
                    {
                        return false;
                    }
                    if (a.FirstBarIndex != b.FirstBarIndex)
                    {
                        return false;
                    }
                    if (a.FirstBarName != b.FirstBarName)
                    {
                        return false;
                    }
                    if (a.FirstBarLabel != b.FirstBarLabel)
                    {
                        return false;
                    }
                    if (Math.Abs(a.FirstSpacing - b.FirstSpacing) > 1E-05)
                    {
                        return false;
                    }
                    if (a.SecondCount != b.SecondCount)
                    {
                        return false;
                    }
                    if (a.SecondBarIndex != b.SecondBarIndex)
                    {
                        return false;
                    }
                    if (a.SecondBarName != b.SecondBarName)
                    {
                        return false;
                    }
                    if (a.SecondBarLabel != b.SecondBarLabel)
                    {
                        return false;
                    }
                    if (Math.Abs(a.SecondSpacing - b.SecondSpacing) > 1E-05)
                    {
                        return false;
                    }
                }
                return true;
            }
            public static bool operator !=(FlangeSection a, FlangeSection b)
            {
                return a == b ? false : true;
            }
        }

        /// <summary>
        /// Six distribution bar entries, each with a catalog index, name, label and spacing.
        /// </summary>
        public class DistributionBarSet : IDataSection
        {
            private const double Epsilon = 1E-05;
            public int BarIndex1 = 0;
            public string BarName1 = "";
            public string BarLabel1 = "";
            public double Spacing1 = 0;
            public int BarIndex2 = 0;
            public string BarName2 = "";
            public string BarLabel2 = "";
            public double Spacing2 = 0;
            public int BarIndex3 = 0;
            public string BarName3 = "";
            public string BarLabel3 = "";
            public double Spacing3 = 0;
            public int BarIndex4 = 0;
            public string BarName4 = "";
            public string BarLabel4 = "";
            public double Spacing4 = 0;
            public int BarIndex5 = 0;
            public string BarName5 = "";
            public string BarLabel5 = "";
            public double Spacing5 = 0;
            public int BarIndex6 = 0;
            public string BarName6 = "";
            public string BarLabel6 = "";
            public double Spacing6 = 0;

            private WallData owner;
            public DistributionBarSet()
            {
                Clear();
                owner = null;
            }
            public DistributionBarSet(WallData d)
            {
                Clear();
                owner = d;
            }
            public void Clear()
            {
                BarIndex1 = 0;
                BarName1 = "";
                BarLabel1 = "";
                Spacing1 = 0;
                BarIndex2 = 0;
                BarName2 = "";
                BarLabel2 = "";
                Spacing2 = 0;
                BarIndex3 = 0;
                BarName3 = "";
                BarLabel3 = "";
                Spacing3 = 0;
                BarIndex4 = 0;
                BarName4 = "";
                BarLabel4 = "";
                Spacing4 = 0;
                BarIndex5 = 0;
                BarName5 = "";
                BarLabel5 = "";
                Spacing5 = 0;
                BarIndex6 = 0;
                BarName6 = "";
                BarLabel6 = "";
                Spacing6 = 0;
            }
            /// <summary>
            /// Each spacing must lie between twice its own bar's diameter and an upper limit taken
            /// from a different wall value. An out-of-range spacing becomes DefaultSpacing, capped
            /// at that limit. Entries are checked in the order 1, 2, 5, 6, 3, 4, and each is
            /// independent of the others.
            /// </summary>
            public void Validate(WallData a)
            {
                BarName1 = a.Catalog.GetBarGroup(BarIndex1).GetName();
                BarName2 = a.Catalog.GetBarGroup(BarIndex2).GetName();
                BarName3 = a.Catalog.GetBarGroup(BarIndex3).GetName();
                BarName4 = a.Catalog.GetBarGroup(BarIndex4).GetName();
                BarName5 = a.Catalog.GetBarGroup(BarIndex5).GetName();
                BarName6 = a.Catalog.GetBarGroup(BarIndex6).GetName();
                double num = a.Catalog.GetBarGroup(BarIndex1).GetDiameter();
                double num2 = 2.0 * num;
                double num3 = a.WallGeometry.Wall.Density;
                // Example: a 0.012 bar gives a minimum of 0.024. With Density 0.5, a spacing of
                // 0.01 becomes 0.15, and so does a spacing of 0.6.
                if (Spacing1 < num2 || Spacing1 > num3)
                {
                    Spacing1 = ((a.DefaultSpacing > num3) ? num3 : a.DefaultSpacing);
                }
                double num4 = a.Catalog.GetBarGroup(BarIndex2).GetDiameter();
                num2 = 2.0 * num4;
                num3 = a.WallGeometry.Wall.UnitWeight;
                if (Spacing2 < num2 || Spacing2 > num3)
                {
                    Spacing2 = ((a.DefaultSpacing > num3) ? num3 : a.DefaultSpacing);
                }
                double num5 = a.Catalog.GetBarGroup(BarIndex5).GetDiameter();
                num2 = 2.0 * num5;
                num3 = a.WallGeometry.Wall.Angle;
                if (Spacing5 < num2 || Spacing5 > num3)
                {
                    Spacing5 = ((a.DefaultSpacing > num3) ? num3 : a.DefaultSpacing);
                }
                double num6 = a.Catalog.GetBarGroup(BarIndex6).GetDiameter();
                num2 = 2.0 * num6;
                // The sixth entry's limit is never below its own minimum, because it takes the
                // larger of Options.Offset and twice the diameter.
                num3 = Math.Max(a.WallGeometry.Options.Offset, 2.0 * num6);
                if (Spacing6 < num2 || Spacing6 > num3)
                {
                    Spacing6 = ((a.DefaultSpacing > num3) ? num3 : a.DefaultSpacing);
                }
                double num7 = a.Catalog.GetBarGroup(BarIndex3).GetDiameter();
                num2 = 2.0 * num7;
                num3 = a.WallGeometry.Wall.Width;
                if (Spacing3 < num2 || Spacing3 > num3)
                {
                    Spacing3 = ((a.DefaultSpacing > num3) ? num3 : a.DefaultSpacing);
                }
                double num8 = a.Catalog.GetBarGroup(BarIndex4).GetDiameter();
                num2 = 2.0 * num8;
                // The fourth entry's limit is the largest of LoadX, LoadY, LoadZ and MomentX.
                num3 = Math.Max(Math.Max(a.WallGeometry.Wall.LoadX, a.WallGeometry.Wall.LoadY), Math.Max(a.WallGeometry.Wall.LoadZ, a.WallGeometry.Wall.MomentX));
                if (Spacing4 < num2 || Spacing4 > num3)
                {
                    Spacing4 = ((a.DefaultSpacing > num3) ? num3 : a.DefaultSpacing);
                }
            }
            /// <summary>
            /// Writes entries 1 to 6 in turn, four fields each; Load reads them back in the same
            /// order.
            /// </summary>
            public void Save(BinaryWriter a)
            {
                a.Write(BarIndex1);
                a.Write(BarName1);
                a.Write(BarLabel1);
                a.Write(Spacing1);
                a.Write(BarIndex2);
                a.Write(BarName2);
                a.Write(BarLabel2);
                a.Write(Spacing2);
                a.Write(BarIndex3);
                a.Write(BarName3);
                a.Write(BarLabel3);
                a.Write(Spacing3);
                a.Write(BarIndex4);
                a.Write(BarName4);
                a.Write(BarLabel4);
                a.Write(Spacing4);
                a.Write(BarIndex5);
                a.Write(BarName5);
                a.Write(BarLabel5);
                a.Write(Spacing5);
                a.Write(BarIndex6);
                a.Write(BarName6);
                a.Write(BarLabel6);
                a.Write(Spacing6);
            }
            public void Load(BinaryReader a)
            {
                BarIndex1 = a.ReadInt32();
                BarName1 = a.ReadString();
                BarLabel1 = a.ReadString();
                Spacing1 = a.ReadDouble();
                BarIndex2 = a.ReadInt32();
                BarName2 = a.ReadString();
                BarLabel2 = a.ReadString();
                Spacing2 = a.ReadDouble();
                BarIndex3 = a.ReadInt32();
                BarName3 = a.ReadString();
                BarLabel3 = a.ReadString();
                Spacing3 = a.ReadDouble();
                BarIndex4 = a.ReadInt32();
                BarName4 = a.ReadString();
                BarLabel4 = a.ReadString();
                Spacing4 = a.ReadDouble();
                BarIndex5 = a.ReadInt32();
                BarName5 = a.ReadString();
                BarLabel5 = a.ReadString();
                Spacing5 = a.ReadDouble();
                BarIndex6 = a.ReadInt32();
                BarName6 = a.ReadString();
                BarLabel6 = a.ReadString();
                Spacing6 = a.ReadDouble();
            }
            /// <summary>
            /// Compares all 24 fields, with spacings compared within 1E-05; the first difference
            /// returns false.
            /// </summary>
            public static bool operator ==(DistributionBarSet a, DistributionBarSet b)
            {
                if ((object)a != null && (object)b != null)
                {
                    if (a.BarIndex1 != b.BarIndex1)
                    {
                        return false;
                    }
                    if (a.BarName1 != b.BarName1)
                    {
                        return false;
                    }
                    if (a.BarLabel1 != b.BarLabel1)
                    {
                        return false;
                    }
                    if (Math.Abs(a.Spacing1 - b.Spacing1) > 1E-05)
                    {
                        return false;
                    }
                    if (a.BarIndex2 != b.BarIndex2)
                    {
                        return false;
                    }
                    if (a.BarName2 != b.BarName2)
                    {
                        return false;
                    }
                    if (a.BarLabel2 != b.BarLabel2)
                    {
                        return false;
                    }
                    if (Math.Abs(a.Spacing2 - b.Spacing2) > 1E-05)
                    {
                        return false;
                    }
                    if (a.BarIndex3 != b.BarIndex3)
                    {
                        return false;
                    }
                    if (a.BarName3 != b.BarName3)
                    {
                        return false;
                    }
                    if (a.BarLabel3 != b.BarLabel3)
                    {
                        return false;
                    }
                    if (Math.Abs(a.Spacing3 - b.Spacing3) > 1E-05)
                    {
                        return false;
                    }
                    if (a.BarIndex4 != b.BarIndex4)
                    {
                        return false;
                    }
                    if (a.BarName4 != b.BarName4)
                    {
                        return false;
                    }
                    if (a.BarLabel4 != b.BarLabel4)
                    {
                        return false;
                    }
                    if (Math.Abs(a.Spacing4 - b.Spacing4) > 1E-05)
                    {
                        return false;
                    }
                    if (a.BarIndex5 != b.BarIndex5)
                    {
                        return false;
                    }
                    if (a.BarName5 != b.BarName5)
                    {
                        return false;
                    }
                    if (a.BarLabel5 != b.BarLabel5)
                    {
                        return false;
                    }
                    if (Math.Abs(a.Spacing5 - b.Spacing5) > 1E-05)
                    {
                        return false;
                    }
                    if (a.BarIndex6 != b.BarIndex6)
                    {
                        return false;
                    }
                    if (a.BarName6 != b.BarName6)
                    {
                        return false;
                    }
                    if (a.BarLabel6 != b.BarLabel6)
                    {
                        return false;
                    }
                    if (Math.Abs(a.Spacing6 - b.Spacing6) > 1E-05)
                    {
                        return false;
                    }
                }
                return true;
            }
            public static bool operator !=(DistributionBarSet a, DistributionBarSet b)
            {
                return a == b ? false : true;
            }
        }

        /// <summary>
        /// Plain container for schedule rows; the list starts empty.
        /// </summary>
        public class BarSchedule
        {
            public List<BarScheduleRow> Rows = new List<BarScheduleRow>();
        }

        /// <summary>
        /// One schedule line holding a bar's name, mark, description, shape, count, diameter and
        /// length, with no values set beyond the type defaults.
        /// </summary>
        public class BarScheduleRow
        {
            public string Name;
            public string Mark;
            public string Description;
            public string Shape;
            public int Count;
            public double Diameter;
            public double Length;
            public BarScheduleRow()
            {
            }
        }

        /// <summary>
        /// Sets the current format version to 3 and the static DataVersion to 3.0, then creates
        /// each section. Identity, main, starter, distribution and flange sections get this as
        /// owner, so their Load and Validate can reach VersionLoaded and the shared defaults; the
        /// geometry, catalog and schedule get no owner.
        /// </summary>
        public WallData(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            VersionCurrent = 3;
            DataVersion = 3.0;
            IsUpdated = false;
            Catalog = new WallData.BarCatalog();
            WallGeometry = new WallData.ConnectorStyle();
            Identity = new WallData.WallIdentity(this);
            MainBars = new WallData.WallParameters(this);
            StarterBars = new WallData.StarterBarSet(this);
            DistributionBars = new WallData.DistributionBarSet(this);
            Flange = new WallData.FlangeSection(this);
            Schedule = new WallData.BarSchedule();
            LoadCount = 0;
        }
        /// <summary>
        /// Sets cover and spacing defaults by unit system; any other system value leaves both
        /// unchanged. Imperial gives 0.3048 × 0.035 = 0.010668 cover and 0.1524 spacing, and metric
        /// gives 0.01 and 0.15. LoadCount is reset, so the next load is taken without comparison.
        /// </summary>
        protected override void OnSetDefaults(Autodesk.REX.Common.REXUnitsSystemType a)
        {
            LoadCount = 0;
            DefaultsSet = true;
            if (a == Autodesk.REX.Common.REXUnitsSystemType.EnumREXUnitsSystemImperial)
            {
                MinimumCover = FeetToMeters * 0.035;
                DefaultSpacing = 0.5 * FeetToMeters;
                return;
            }
            if (a == Autodesk.REX.Common.REXUnitsSystemType.EnumREXUnitsSystemMetric)
            {
                MinimumCover = 0.01;
                DefaultSpacing = 0.15;
            }
        }
        /// <summary>
        /// Stream layout: comment, update flag, then geometry, identity, main bars, starter bars,
        /// distribution bars and flange, with the catalog's number list appended only outside file
        /// mode. OnLoad must read in exactly this order.
        /// </summary>
        protected override bool OnSave(ref BinaryWriter a)
        {
            a.Write(Comment);
            a.Write(IsUpdated);
            WallGeometry.Save(a);
            Identity.Save(a);
            MainBars.Save(a);
            StarterBars.Save(a);
            DistributionBars.Save(a);
            Flange.Save(a);
            if (Mode != DataMode.ModeFile)
            {
                Catalog.Save(a);
            }
            return true;
        }
        /// <summary>
        /// Reads each section into a new object first, so a refused load leaves the current
        /// sections untouched. The new objects are swapped in together only after every comparison
        /// passes.
        /// </summary>
        protected override bool OnLoad(ref BinaryReader a)
        {
            // In file mode the count is reset, which turns off the comparison below for file
            // loads.
            if (Mode == DataMode.ModeFile)
            {
                LoadCount = 0;
            }
            // Data below version 1 skips every section and goes straight to the catalog step.
            if (VersionLoaded >= 1)
            {
                Comment = a.ReadString();
                // The update flag exists only from version 3 on; older data keeps the current
                // IsUpdated value.
                if (VersionLoaded >= 3)
                {
                    IsUpdated = a.ReadBoolean();
                }

                // These objects get this as owner so WallParameters and StarterBarSet can check
                // VersionLoaded while reading.
                WallData.ConnectorStyle b2 = new WallData.ConnectorStyle();
                WallData.WallIdentity d2 = new WallData.WallIdentity(this);
                WallData.WallParameters e2 = new WallData.WallParameters(this);
                WallData.StarterBarSet g2 = new WallData.StarterBarSet(this);
                WallData.DistributionBarSet h2 = new WallData.DistributionBarSet(this);
                WallData.FlangeSection i2 = new WallData.FlangeSection(this);
                b2.Load(a);
                d2.Load(a);
                e2.Load(a);
                g2.Load(a);
                h2.Load(a);
                i2.Load(a);
                // On a repeat load the new data must match what is held. A geometry or identity
                // difference sets the different-geometry status, a bar-setting difference sets the
                // different-parameters status, and the method returns false before LoadCount is
                // increased.
                if (LoadCount > 0)
                {
                    if (WallGeometry != b2)
                    {
                        Status = OperationStatus.OperationStatusDiffrentGeometry;
                        return false;
                    }
                    if (Identity != d2)
                    {
                        Status = OperationStatus.OperationStatusDiffrentGeometry;
                        return false;
                    }
                    if (MainBars != e2)
                    {
                        Status = OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                    if (StarterBars != g2)
                    {
                        Status = OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                    if (DistributionBars != h2)
                    {
                        Status = OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                    if (Flange != i2)
                    {
                        Status = OperationStatus.OperationStatusDiffrentParams;
                        return false;
                    }
                }
                WallGeometry = b2;
                Identity = d2;
                MainBars = e2;
                StarterBars = g2;
                DistributionBars = h2;
                Flange = i2;
            }
            // Catalog numbers are read only outside file mode, matching OnSave.
            if (Mode != DataMode.ModeFile)
            {
                Catalog.Load(a);
            }
            // Counted on every successful return, including data below version 1.
            LoadCount++;
            return true;
        }
        /// <summary>
        /// Clears the identity and bar sections and the two flags, but leaves the geometry,
        /// catalog, comment and LoadCount as they are.
        /// </summary>
        public void Reset()
        {
            DefaultsSet = false;
            IsUpdated = false;
            Identity.Clear();
            MainBars.Clear();
            StarterBars.Clear();
            DistributionBars.Clear();
            Flange.Clear();
        }

        /// <summary>
        /// Matches by each item's ToString and returns the first index, or -1, also for an empty
        /// combo.
        /// </summary>
        public int FindComboIndex(string a, ComboBox b)
        {
            for (int i = 0; i < b.Items.Count; i++)
            {
                if (a == b.Items[i].ToString())
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Searches bar group names first, then hook names, and returns the first match from either
        /// list. A name found only among the hooks returns a hook position. Returns -1 when neither
        /// list has it.
        /// </summary>
        public int FindCatalogIndex(string a, BarCatalog b)
        {
            for (int i = 0; i < b.BarGroupCount(); i++)
            {
                BarGroup barGroup = b.GetBarGroup(i);
                if (a == barGroup.GetName())
                {
                    return i;
                }
            }
            for (int j = 0; j < b.HookCount(); j++)
            {
                HookAngleOption hook = b.GetHook(j);
                if (a == hook.GetName())
                {
                    return j;
                }
            }
            return -1;
        }
        /// <summary>
        /// Matches against each cover's Value() text; returns -1 when absent.
        /// </summary>
        public int FindCoverIndex(string a)
        {
            for (int i = 0; i < Catalog.CoverCount(); i++)
            {
                CoverSpec cover = Catalog.GetCover(i);
                if (a == cover.Value())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Resolves a bar group by name, falls back to the given index, and clamps anything outside
        /// the catalog to 0. Example: an unknown name with fallback 7 and three groups gives 0,
        /// while fallback 2 gives 2. An empty catalog also yields 0.
        /// </summary>
        public int GetBarGroupIndex(string a, int b)
        {
            int num = FindCatalogIndex(a, Catalog);
            num = ((-1 != num) ? num : b);
            if (num >= Catalog.BarGroupCount() || num < 0)
            {
                num = 0;
            }
            return num;
        }
        /// <summary>
        /// Searches the group's bars for one whose end size text equals b, falls back to c, and
        /// clamps an out-of-range result to 0; a null group returns -1.
        /// </summary>
        public int GetBarIndex(BarGroup a, string b, int c)
        {
            int result = -1;
            if (null != a)
            {
                for (int i = 0; i < a.GetBarCount(); i++)
                {
                    if (a.GetEnd(i).GetSize().Value() == b)
                    {
                        result = i;
                        break;
                    }
                }
                result = ((-1 != result) ? result : c);
                if (result >= a.GetBarCount() || result < 0)
                {
                    result = 0;
                }
            }
            return result;
        }
        /// <summary>
        /// Same name lookup as GetBarGroupIndex, but clamped against the hook count.
        /// </summary>
        public int GetHookIndex(string a, int b)
        {
            int num = FindCatalogIndex(a, Catalog);
            num = ((-1 != num) ? num : b);
            if (num >= Catalog.HookCount() || num < 0)
            {
                num = 0;
            }
            return num;
        }
        /// <summary>
        /// Builds a default as the first hook with a nonzero angle, replaced by the last hook whose
        /// angle is within 1E-08 of 3π/4. A name match or a fallback b of at least 0 wins over that
        /// default without being clamped to the hook count. Only a negative b uses the default,
        /// which is -1 when no hook qualifies.
        /// </summary>
        public int GetDefaultHookIndex(string a, int b)
        {
            int num = -1;
            double num2 = 1.5707963267948966;
            double num3 = 3.141592653589793;
            double num4 = 2.3561944960828307;
            for (int i = 0; i < Catalog.HookCount(); i++)
            {
                double num5 = Catalog.GetHook(i).GetAngle();
                if (num == -1 && num5 != 0.0)
                {
                    num = i;
                }
                if ((num2 < num5 && num5 < num3) || Math.Abs(num2 - num5) < 1E-08 || Math.Abs(num3 - num5) < 1E-08)
                {
                    if (Math.Abs(num4 - num5) < 1E-08)
                    {
                        num = i;
                    }
                }
            }
            int num6 = FindCatalogIndex(a, Catalog);
            num6 = ((-1 != num6) ? num6 : b);
            if (num6 < 0)
            {
                num6 = num;
            }
            return num6;
        }
        /// <summary>
        /// Looks up by name and falls back to index b. It returns null when the result is outside
        /// the cover list, for example an unknown name with b = -1.
        /// </summary>
        public CoverSpec FindCover(string a, int b)
        {
            int num = FindCoverIndex(a);
            num = ((-1 != num) ? num : b);
            if (num >= Catalog.CoverCount() || num < 0)
            {
                return null;
            }
            return Catalog.GetCover(num);
        }

        /// <summary>
        /// Rebuilds the combo items as each cover's Value() followed by its distance in display
        /// units inside angle brackets. It selects the item matching c by both distance and value,
        /// and returns true only when it made a selection; with several matches the last one stays
        /// selected. A null combo or list returns false without touching the items.
        /// </summary>
        public bool FillCoverCombo(REXComboBox a, ReadOnlyCollection<CoverSpec> b, CoverSpec c)
        {
            bool result = false;
            if (b != null && a != null)
            {
                ((ComboBox)a).Items.Clear();
                if (b.Count > 0)
                {
                    for (int i = 0; i < b.Count; i++)
                    {
                        // The distance is converted for display through the extension's unit
                        // settings.
                        string text = ThisExtension.Units.DisplayTextFromBase(b[i].Distance, REXUnits.EnumUnits.Dimensions_CoverChar, 1, true);
                        ((ComboBox)a).Items.Add(b[i].Value() + " <" + text + ">");
                        // Distances are compared with exact double equality, so a cover whose
                        // distance differs by any rounding is not selected.
                        if (c != null && c.Distance == b[i].Distance && c.Value() == b[i].Value())
                        {
                            ((ComboBox)a).SelectedIndex = i;
                            result = true;
                        }
                    }
                }
            }
            return result;
        }
    }
}
