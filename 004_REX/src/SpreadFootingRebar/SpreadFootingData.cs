/*
 * Holds the saved input of a spread-footing reinforcement extension: footing geometry,
 * identification data, four rebar parameter sets (top, bottom, spread, stirrup), an empty
 * geometry-link set, and a catalog of bar sizes, hooks, covers and spacing indices. OnSave writes
 * these in a fixed order and OnLoad reads them back in the same order. Newer fields are read only
 * for newer versions, and data older than version 3 goes to a flat legacy reader. Each parameter
 * set keeps a reference to this object and, in Update, clamps its distances against the footing
 * geometry and MinDistance, then picks its bar, hook, shape and cover from BarCatalog by name
 * first and stored index second. The static UnitScale and LoadedVersion are set during loading and
 * read by the nested Load methods, equality operators and catalog, so they keep whatever the last
 * load left.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Autodesk.REX.Controls;
using REX.DReinfFootingSpread;
using am;
using Geometry;
using Measures;
using RebarShapes;

namespace SpreadFootingRebar
{
	/// <summary>
	/// Root data object of the extension. The base class drives OnSetDefaults, OnSave and OnLoad,
	/// and it supplies VersionLoaded, VersionData, Mode, Status and ThisExtension, which are used
	/// below.
	/// </summary>
	internal class SpreadFootingData : REX.Common.REXData
	{
		public SpreadFootingData(REX.Common.REXExtension Ext) : base(Ext)
		{
			// VersionCurrent 7 is the highest version that OnLoad tests for (IsLocked is read only
			// from 7 on). If a field is added to OnSave, this number has to go up and OnLoad needs
			// a matching version test, or older data will be read out of step.
			VersionCurrent = 7L;
			// Sets the shared static, so the equality operators compare the version-6 cover fields
			// until a load replaces this value.
			LoadedVersion = 7.0;
			IsLocked = false;
			// Each parameter set gets this object so its Update and Load can reach MinDistance,
			// FootingGeometry, BarCatalog and VersionData. The parameterless constructors leave
			// that reference null, and then Update does nothing.
			GeometryLinkParams = new SpreadFootingData.EmptyParams(this);
			TopParams = new SpreadFootingData.TopRebarParams(this);
			BottomParams = new SpreadFootingData.BottomRebarParams(this);
			SpreadParams = new SpreadFootingData.SpreadRebarParams(this);
			StirrupParams = new SpreadFootingData.StirrupRebarParams(this);
			FootingGeometry = new DataGeometry();
			Ident = new DataIdent();
			BarCatalog = new SpreadFootingData.RebarCatalog();
			BarRecords = new SpreadFootingData.BarRecordCollection();
			// LoadCount counts successful loads. Once it is above zero, OnLoad checks incoming
			// data against what is already held instead of just replacing it.
			LoadCount = 0;
			IsLoaded = false;
			useLegacyLayout = false;
		}

		protected override void OnSetDefaults(Autodesk.REX.Common.REXUnitsSystemType a)
		{
			// Resetting LoadCount lets the next OnLoad replace the current parameters without the
			// difference check.
			LoadCount = 0;
			// Only Imperial and Metric set values. Any other unit system leaves MinDistance,
			// DefaultSpacing and DefaultStepLength as they were, which is 0 on a fresh object.
			// Both branches store lengths in one base unit, so the imperial values are the
			// metric-side equivalents of the imperial defaults.
			if (a == Autodesk.REX.Common.REXUnitsSystemType.Imperial)
			{
				MinDistance = 0.010668;
				DefaultSpacing = 0.3048;
				DefaultStepLength = 0.3048;
				return;
			}
			if (a == Autodesk.REX.Common.REXUnitsSystemType.Metric)
			{
				MinDistance = 0.01;
				DefaultSpacing = 0.3;
				DefaultStepLength = 0.3;
			}
		}

		/// <summary>
		/// The write order here is the exact read order in OnLoad (name, legacy-layout flag, lock
		/// flag, the five parameter sets, geometry, ident, then the catalog). Reordering or
		/// inserting a write without a matching version-gated read makes every later field misread.
		/// </summary>
		protected override bool OnSave(ref BinaryWriter a)
		{
			a.Write(SetName);
			a.Write(useLegacyLayout);
			a.Write(IsLocked);
			GeometryLinkParams.Save(a);
			TopParams.Save(a);
			BottomParams.Save(a);
			SpreadParams.Save(a);
			StirrupParams.Save(a);
			FootingGeometry.Save(a);
			Ident.Save(a, VersionCurrent);
			// In file mode the catalog's spacing indices and IsCustom flag are not written. OnLoad
			// skips them under the same test, so both sides must keep that test identical.
			if (Mode != REX.Common.REXExtensionData.DataMode.ModeFile)
			{
				BarCatalog.Save(a);
			}
			return true;
		}

		protected override bool OnLoad(ref BinaryReader a)
		{
			// IsLoaded is set before any reading. It stays true even if the load later fails the
			// difference check.
			IsLoaded = true;
			LoadedVersion = VersionLoaded;
			// Data older than version 3 has every length multiplied by 0.3048 as it is read. Newer
			// data uses a factor of 1. The nested Load methods read this static, so it must be set
			// before they run.
			UnitScale = ((VersionLoaded < 3L) ? 0.3048 : 1.0);
			if (Mode == REX.Common.REXExtensionData.DataMode.ModeFile)
			{
				LoadCount = 0;
			}
			// Versions below 3 have a different flat layout with no nested Save/Load blocks, so
			// they are read field by field in LoadLegacy.
			if (VersionLoaded < 3L)
			{
				return LoadLegacy(ref a);
			}
			// Reads go into fresh objects rather than the live ones. When an earlier load exists,
			// the new values can then be compared, and the live state is left unchanged if they
			// differ.
			SpreadFootingData.EmptyParams b = new SpreadFootingData.EmptyParams(this);
			SpreadFootingData.TopRebarParams c = new SpreadFootingData.TopRebarParams(this);
			SpreadFootingData.BottomRebarParams e = new SpreadFootingData.BottomRebarParams(this);
			SpreadFootingData.SpreadRebarParams h = new SpreadFootingData.SpreadRebarParams(this);
			SpreadFootingData.StirrupRebarParams i = new SpreadFootingData.StirrupRebarParams(this);
			DataGeometry m = new DataGeometry();
			DataIdent n = new DataIdent();
			SetName = a.ReadString();
			// Version gates: the legacy-layout flag exists from version 6, the lock flag from 7,
			// and the ident block from 4. For older data these keep their current values, and
			// Ident stays a fresh empty DataIdent.
			if (VersionLoaded >= 6L)
			{
				useLegacyLayout = a.ReadBoolean();
			}
			if (VersionLoaded >= 7L)
			{
				IsLocked = a.ReadBoolean();
			}
			b.Load(a);
			c.Load(a);
			e.Load(a);
			h.Load(a);
			i.Load(a);
			m.Load(a);
			if (VersionLoaded >= 4L)
			{
				n.Load(a, VersionLoaded);
			}
			// On a second or later load (LoadCount > 0), any difference from the held data makes
			// the load fail with a status. Geometry differences report
			// OperationStatusDiffrentGeometry and parameter differences report
			// OperationStatusDiffrentParams. The checks use each type's overloaded != operator, so
			// tolerance and version rules come from those operators. EmptyParams compares equal
			// whenever both sides are non-null.
			if (LoadCount > 0)
			{
				if (GeometryLinkParams != b)
				{
					Status = REX.Common.REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry;
					return false;
				}
				if (TopParams != c)
				{
					Status = REX.Common.REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
					return false;
				}
				if (BottomParams != e)
				{
					Status = REX.Common.REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
					return false;
				}
				if (SpreadParams != h)
				{
					Status = REX.Common.REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
					return false;
				}
				if (StirrupParams != i)
				{
					Status = REX.Common.REXExtensionData.OperationStatus.OperationStatusDiffrentParams;
					return false;
				}
				if (FootingGeometry != m)
				{
					Status = REX.Common.REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry;
					return false;
				}
			}
			// The parsed values are committed only after all checks pass. A failed comparison
			// returns before this, so the held parameters stay untouched.
			GeometryLinkParams = b;
			TopParams = c;
			BottomParams = e;
			SpreadParams = h;
			StirrupParams = i;
			FootingGeometry = m;
			Ident = n;
			// The catalog loads in place rather than into a temporary object, and its Load appends
			// spacing indices to the existing list. Repeated non-file loads therefore add to the
			// same list.
			if (Mode != REX.Common.REXExtensionData.DataMode.ModeFile)
			{
				BarCatalog.Load(a);
			}
			// Counting the load turns on the difference check for every later load until
			// OnSetDefaults resets the counter.
			LoadCount++;
			return true;
		}

		/// <summary>
		/// Reads data older than version 3, writing straight into the live parameter sets with no
		/// difference check. The order and number of reads must match that old layout exactly. Each
		/// discarded ReadDouble or ReadInt32 only moves the stream forward, so removing one shifts
		/// every later field.
		/// </summary>
		private bool LoadLegacy(ref BinaryReader a)
		{
			int b;
			REX.Common.Geometry.REXSectionType c;
			if (VersionLoaded >= 1L)
			{
				// The leading integer is read and discarded to reach the set name.
				a.ReadInt32();
				SetName = a.ReadString();
				TopParams.BarIndex = a.ReadInt32();
				TopParams.HookIndex = a.ReadInt32();
				TopParams.SecondBarIndex = a.ReadInt32();
				TopParams.SecondHookIndex = a.ReadInt32();
				TopParams.BarName = a.ReadString();
				TopParams.HookName = a.ReadString();
				TopParams.SecondBarName = a.ReadString();
				TopParams.SecondHookName = a.ReadString();
				TopParams.LengthAlong = a.ReadDouble() * UnitScale;
				TopParams.EdgeAlong = a.ReadDouble() * UnitScale;
				TopParams.EdgeAcross = a.ReadDouble() * UnitScale;
				TopParams.CoverAlong = a.ReadDouble() * UnitScale;
				TopParams.CoverAcross = a.ReadDouble() * UnitScale;
				BottomParams.BarIndex = a.ReadInt32();
				BottomParams.HookIndex = a.ReadInt32();
				BottomParams.SecondBarIndex = a.ReadInt32();
				BottomParams.SecondHookIndex = a.ReadInt32();
				BottomParams.BarName = a.ReadString();
				BottomParams.HookName = a.ReadString();
				BottomParams.SecondBarName = a.ReadString();
				BottomParams.SecondHookName = a.ReadString();
				BottomParams.LengthAlong = a.ReadDouble() * UnitScale;
				BottomParams.EdgeAlong = a.ReadDouble() * UnitScale;
				BottomParams.EdgeAcross = a.ReadDouble() * UnitScale;
				BottomParams.CoverAlong = a.ReadDouble() * UnitScale;
				BottomParams.CoverAcross = a.ReadDouble() * UnitScale;
				BottomParams.UseSlope = a.ReadBoolean();
				SpreadParams.BarIndex = a.ReadInt32();
				SpreadParams.PrimaryHookIndex = a.ReadInt32();
				SpreadParams.SecondaryHookIndex = a.ReadInt32();
				SpreadParams.BarName = a.ReadString();
				SpreadParams.PrimaryHookName = a.ReadString();
				SpreadParams.SecondaryHookName = a.ReadString();
				SpreadParams.PositionIndex = a.ReadInt32();
				SpreadParams.BarCount = a.ReadInt32();
				SpreadParams.LayerIndex = a.ReadInt32();
				SpreadParams.SpacingUnits = a.ReadInt32();
				SpreadParams.LengthAlong = a.ReadDouble() * UnitScale;
				SpreadParams.LengthAcross = a.ReadDouble() * UnitScale;
				SpreadParams.SpacingAlong = a.ReadInt32();
				SpreadParams.SpacingAcross = a.ReadInt32();
				SpreadParams.EdgeDistance = a.ReadDouble() * UnitScale;
				SpreadParams.IsFullLength = a.ReadBoolean();
				StirrupParams.ExtraIndex = a.ReadInt32();
				StirrupParams.BarIndex = a.ReadInt32();
				StirrupParams.HookIndex = a.ReadInt32();
				StirrupParams.BarName = a.ReadString();
				StirrupParams.HookName = a.ReadString();
				StirrupParams.StirrupSpacing = a.ReadDouble() * UnitScale;
				StirrupParams.StirrupEdge = a.ReadDouble() * UnitScale;
				StirrupParams.IsClosed = a.ReadBoolean();
				// Geometry is stored as five blocks, each an integer followed by eleven doubles.
				// Only B_Bottom and L_Bottom (first block), B_Top and L_Top (second) and H (third)
				// are kept, each scaled by UnitScale. The fourth block is skipped entirely.
				b = a.ReadInt32();
				FootingGeometry.B_Bottom = a.ReadDouble() * UnitScale;
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				FootingGeometry.L_Bottom = a.ReadDouble() * UnitScale;
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				b = a.ReadInt32();
				FootingGeometry.B_Top = a.ReadDouble() * UnitScale;
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				FootingGeometry.L_Top = a.ReadDouble() * UnitScale;
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				b = a.ReadInt32();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				FootingGeometry.H = a.ReadDouble() * UnitScale;
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				b = a.ReadInt32();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				a.ReadDouble();
				// The fifth integer is the column section type. It maps Null, Rectangle and Circle
				// directly, and any other value becomes TypeColumn.OTHER. The column length, width
				// and radius follow it.
				b = a.ReadInt32();
				c = (REX.Common.Geometry.REXSectionType)b;
				switch (c)
				{
				case REX.Common.Geometry.REXSectionType.Null:
					FootingGeometry.typeColumn = TypeColumn.NULL;
					break;
				case REX.Common.Geometry.REXSectionType.Rectangle:
					FootingGeometry.typeColumn = TypeColumn.RECTANGLE;
					break;
				case REX.Common.Geometry.REXSectionType.Circle:
					FootingGeometry.typeColumn = TypeColumn.CIRCLE;
					break;
				default:
					FootingGeometry.typeColumn = TypeColumn.OTHER;
					break;
				}
				FootingGeometry.L_Column = a.ReadDouble() * UnitScale;
				FootingGeometry.B_Column = a.ReadDouble() * UnitScale;
				FootingGeometry.Rad = a.ReadDouble() * UnitScale;
			}
			// From version 2 a counted list of spacing indices follows. They are appended to
			// BarCatalog without clearing it first. A count of 0 or less reads nothing more.
			if (VersionLoaded >= 2L)
			{
				int num = a.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int item = a.ReadInt32();
					BarCatalog.AddSpacingIndex(item);
				}
			}
			// A legacy load also counts as a load, so a later OnLoad runs the difference check
			// against the values read here.
			LoadCount++;
			return true;
		}

		/// <summary>
		/// Clears the flags and the five parameter sets back to their constructor state.
		/// FootingGeometry, Ident and BarCatalog are left as they are. After this, each set's
		/// Update has to run again to fill in its catalog selections and clamped distances.
		/// </summary>
		public void ResetParams()
		{
			IsLoaded = false;
			IsLocked = false;
			GeometryLinkParams.Reset();
			TopParams.Reset();
			SpreadParams.Reset();
			StirrupParams.Reset();
			BottomParams.Reset();
		}

		/// <summary>
		/// Returns the index of the first combo item whose name matches a, or -1. Items that are
		/// Revit rebar bar types or rebar hook types are matched by their Name property. Any other
		/// item is matched by its ToString text. The comparison is exact and case-sensitive.
		/// </summary>
		public int FindComboIndex(string a, System.Windows.Forms.ComboBox b)
		{
			for (int i = 0; i < b.Items.Count; i++)
			{
				Autodesk.Revit.Symbols.RebarBarType rebarBarType = b.Items[i] as Autodesk.Revit.Symbols.RebarBarType;
				Autodesk.Revit.Symbols.RebarHookType rebarHookType = b.Items[i] as Autodesk.Revit.Symbols.RebarHookType;
				if ((object)rebarBarType != null)
				{
					if (a == rebarBarType.Name)
					{
						return i;
					}
				}
				else if ((object)rebarHookType != null)
				{
					if (a == rebarHookType.Name)
					{
						return i;
					}
				}
				else if (a == b.Items[i].ToString())
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Looks for a bar size in the catalog that owns a shape whose definition name equals h. On
		/// success, c is set to the shape chosen by GetBarInstance, which prefers the shape named e
		/// and falls back to index j. If bar name b exists in the catalog, GetBarEntry returns that
		/// same entry on every pass, so only that size is searched. Otherwise entry i is tried in
		/// turn. On failure, a is left holding the last entry tried and c is unchanged.
		/// </summary>
		public bool FindBarInstance(ref BarSize a, string b, ref BarBendShape c, string e, string h)
		{
			for (int i = 0; i < BarCatalog.BarEntryCount(); i++)
			{
				a = GetBarEntry(b, i);
				for (int j = 0; j < a.GetShapes().Count; j++)
				{
					if (a.GetShapes()[j].GetDefinition().GetName() == h)
					{
						c = GetBarInstance(a, e, j);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Resolves a bar size by name first, then by the stored index, and falls back to entry 0
		/// when the index is out of range. Example with three entries: name not found and b = 5
		/// gives index 5, which is out of range, so entry 0 is returned. If the catalog is empty,
		/// GetBarEntryAt returns a new default BarSize, never null.
		/// </summary>
		public BarSize GetBarEntry(string a, int b)
		{
			int num = FindBarEntryIndex(a);
			num = ((-1 != num) ? num : b);
			if (num >= BarCatalog.BarEntryCount() || num < 0)
			{
				num = 0;
			}
			return BarCatalog.GetBarEntryAt(num);
		}

		/// <summary>
		/// Picks a shape of bar size a: the first whose definition name equals b, otherwise index
		/// c, otherwise shape 0 when c is out of range. Returns null only when a is null. Example:
		/// a has shapes named X and Y, b = "Z", c = 1 gives shape Y. With c = 4 it gives shape X.
		/// </summary>
		public BarBendShape GetBarInstance(BarSize a, string b, int c)
		{
			int d = -1;
			if (a != (BarSize)null)
			{
				for (int i = 0; i < a.ShapeCount(); i++)
				{
					if (a.GetShapeAt(i).GetDefinition().GetName() == b)
					{
						d = i;
						break;
					}
				}
				d = ((-1 != d) ? d : c);
				if (d >= a.ShapeCount() || d < 0)
				{
					d = 0;
				}
				return a.GetShapeAt(d);
			}
			return null;
		}

		/// <summary>
		/// Same name-then-index-then-zero lookup as GetBarEntry, applied to hooks. On an empty hook
		/// list, GetHookEntryAt returns a new default PolarVector.
		/// </summary>
		public PolarVector GetHookEntry(string a, int b)
		{
			int index = FindHookIndex(a);
			index = ((-1 != index) ? index : b);
			if (index >= BarCatalog.HookEntryCount() || index < 0)
			{
				index = 0;
			}
			return BarCatalog.GetHookEntryAt(index);
		}

		/// <summary>
		/// Hook lookup used for stirrups. The loop first builds a fallback index: the first hook
		/// with a non-zero angle, replaced by the last hook whose angle lies in the π/2 to π range
		/// and is within 1E-05 of 3π/4. The caller's name, then its index, take priority, and the
		/// fallback is used only when the index is negative. Example: angles [0, π/2, 3π/4], no
		/// name match and b = -1: the fallback becomes 1 at i=1 and 2 at i=2, so the 3π/4 hook is
		/// returned.
		/// </summary>
		public PolarVector GetDefaultHook(string a, int b)
		{
			int num = -1;
			// These three constants are π/2, π and 3π/4. Angles are compared with the same 1E-05
			// tolerance that RightAngleHookEntries uses.
			double num2 = 1.5707963267948966;
			double num3 = 3.141592653589793;
			double num4 = 2.3561944960828307;
			for (int i = 0; i < BarCatalog.HookEntryCount(); i++)
			{
				double num5 = BarCatalog.GetHookEntryAt(i).GetAngle();
				if (num == -1 && num5 != 0.0)
				{
					num = i;
				}
				if ((num2 < num5 && num5 < num3) || Math.Abs(num2 - num5) < 1E-05 || Math.Abs(num3 - num5) < 1E-05)
				{
					if (Math.Abs(num4 - num5) < 1E-05)
					{
						num = i;
					}
				}
			}
			int index = FindHookIndex(a);
			index = ((-1 != index) ? index : b);
			// Unlike GetHookEntry, there is no upper-bound check here. An index past the end
			// reaches GetHookEntryAt, which returns a new default PolarVector. If no hook
			// qualifies for the fallback, a negative index ends up as 0.
			if (index < 0)
			{
				index = num;
			}
			if (index < 0)
			{
				index = 0;
			}
			return BarCatalog.GetHookEntryAt(index);
		}

		/// <summary>
		/// Same name-then-index lookup for covers, but an out-of-range index returns null instead
		/// of entry 0. Callers such as the parameter sets' Update may therefore store a null cover
		/// entry.
		/// </summary>
		public NamedDistance GetCoverEntry(string a, int b)
		{
			int num = FindCoverIndex(a);
			num = ((-1 != num) ? num : b);
			if (num >= BarCatalog.CoverEntryCount() || num < 0)
			{
				return null;
			}
			return BarCatalog.GetCoverEntryAt(num);
		}

		/// <summary>
		/// Linear search by exact name. The first match wins, so duplicate names always resolve to
		/// the earlier entry. Returns -1 when absent.
		/// </summary>
		public int FindBarEntryIndex(string a)
		{
			for (int i = 0; i < BarCatalog.BarEntryCount(); i++)
			{
				BarSize y = BarCatalog.GetBarEntryAt(i);
				if (a == y.GetName())
				{
					return i;
				}
			}
			return -1;
		}

		public int FindHookIndex(string a)
		{
			for (int i = 0; i < BarCatalog.HookEntryCount(); i++)
			{
				PolarVector y = BarCatalog.GetHookEntryAt(i);
				if (a == y.GetName())
				{
					return i;
				}
			}
			return -1;
		}

		public int FindCoverIndex(string a)
		{
			for (int i = 0; i < BarCatalog.CoverEntryCount(); i++)
			{
				NamedDistance y = BarCatalog.GetCoverEntryAt(i);
				if (a == y.GetName())
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Getter and setter pair for the flag that OnSave writes and that OnLoad reads from
		/// version 6 on.
		/// </summary>
		public bool UseLegacyLayout()
		{
			return useLegacyLayout;
		}

		public void UseLegacyLayout(bool a)
		{
			useLegacyLayout = a;
		}

		/// <summary>
		/// Refills combo a with one item per cover, formatted as "name &lt;distance&gt;", with the
		/// distance converted to display units by the extension's unit service. The item matching c
		/// by exact distance and name is selected. If several match, the last one wins. Returns
		/// false, leaving the combo empty, when the list has no entries. When either argument is
		/// null, the combo is not touched and false is returned.
		/// </summary>
		public bool FillCoverCombo(REXComboBox a, ReadOnlyCollection<NamedDistance> b, NamedDistance c)
		{
			bool result = false;
			if (b == null || (object)a == null)
			{
				return result;
			}
			((System.Windows.Forms.ComboBox)a).Items.Clear();
			if (b.Count <= 0)
			{
				return result;
			}
			for (int i = 0; i < b.Count; i++)
			{
				string item = ThisExtension.Units.DisplayTextFromBase(b[i].Distance, REX.Common.REXUnits.EnumUnits.Dimensions_CoverChar, 1, true);
				((System.Windows.Forms.ComboBox)a).Items.Add(b[i].GetName() + " <" + item + ">");
				if (c != (NamedDistance)null && c.Distance == b[i].Distance && c.GetName() == b[i].GetName())
				{
					((System.Windows.Forms.ListControl)a).SelectedIndex = i;
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// True when the combo's text contains the name of any cover whose distance is within
		/// 0.0005 of c. The check is a substring test, so a name that is part of another name can
		/// also match. A null combo or list gives false.
		/// </summary>
		public bool IsComboValueSelected(REXComboBox a, ReadOnlyCollection<NamedDistance> b, double c)
		{
			bool result = false;
			double num = 0.0005;
			if ((object)a != null && b != null)
			{
				foreach (NamedDistance entry in b)
				{
					if (a.Text.Contains(entry.GetName()) && Math.Abs(entry.Distance - c) < num)
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the cover whose distance is within 0.0005 of b. The loop does not stop at the
		/// first hit, so the last matching entry wins. Returns null when b is zero or negative,
		/// when the list is null, or when nothing is close enough. The parameter sets use this to
		/// infer a cover from an edge distance when no cover name is stored.
		/// </summary>
		public NamedDistance FindCoverByDistance(ReadOnlyCollection<NamedDistance> a, double b)
		{
			NamedDistance result = null;
			double num = 0.0005;
			if (a != null && b > 0.0)
			{
				foreach (NamedDistance entry in a)
				{
					if (Math.Abs(entry.Distance - b) <= num)
					{
						result = entry;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Shared by all instances. It is 0.3048 for data older than version 3 and 1 otherwise, and
		/// it is multiplied into every length the Load methods read.
		/// </summary>
		public static double UnitScale = 1.0;

		/// <summary>
		/// Shared copy of the last loaded version, kept as a double. The equality operators and
		/// RebarCatalog.Load use it to decide whether the version-6 cover fields take part.
		/// </summary>
		public static double LoadedVersion;

		public string SetName = "";

		public bool IsLocked;

		/// <summary>
		/// The geometry-link set carries no data. It is saved and loaded as zero bytes but still
		/// takes part in the OnLoad difference check.
		/// </summary>
		public SpreadFootingData.EmptyParams GeometryLinkParams;

		public SpreadFootingData.TopRebarParams TopParams;

		public SpreadFootingData.BottomRebarParams BottomParams;

		public SpreadFootingData.SpreadRebarParams SpreadParams;

		public SpreadFootingData.StirrupRebarParams StirrupParams;

		public DataGeometry FootingGeometry;

		public DataIdent Ident;

		/// <summary>
		/// Catalog of bar sizes, hooks, covers and spacing indices that every parameter set
		/// resolves its selections against. Only its spacing indices and IsCustom flag are
		/// persisted. The other lists have to be filled through the Add methods.
		/// </summary>
		public SpreadFootingData.RebarCatalog BarCatalog;

		/// <summary>
		/// Holds BarRecord rows. Nothing in this file reads or writes them.
		/// </summary>
		public SpreadFootingData.BarRecordCollection BarRecords;

		public bool IsLoaded;

		/// <summary>
		/// Number of successful loads since construction or the last OnSetDefaults.
		/// </summary>
		public int LoadCount;

		private bool useLegacyLayout;

		/// <summary>
		/// Smallest allowed distance, set by OnSetDefaults (0.01 for metric). The clamps in Update
		/// use it as the lower bound and use twice its value as the replacement default.
		/// </summary>
		public double MinDistance;

		/// <summary>
		/// Default across length for SpreadRebarParams when its LengthAcross is still the -1 left
		/// by Reset.
		/// </summary>
		public double DefaultSpacing;

		/// <summary>
		/// Default along length for SpreadRebarParams when its LengthAlong is still the -1 left by
		/// Reset.
		/// </summary>
		public double DefaultStepLength;

		/// <summary>
		/// One row of bar summary data: name, caption, unit, note, count, diameter and weight.
		/// </summary>
		public class BarRecord
		{
			public string ItemName;

			public string ItemCaption;

			public string ItemUnit;

			public string ItemNote;

			public int ItemCount;

			public double ItemDiameter;

			public double ItemWeight;
		}

		/// <summary>
		/// Common contract of the parameter sets. Reset clears values, Update clamps and resolves
		/// them, and Save and Load must write and read the same fields in the same order.
		/// </summary>
		public interface IParamSet
		{
			void Reset();

			void Update();

			void Save(BinaryWriter a);

			void Load(BinaryReader a);
		}

		/// <summary>
		/// Empty parameter set with no fields. It keeps a back-reference only for symmetry with the
		/// other sets.
		/// </summary>
		public class EmptyParams : SpreadFootingData.IParamSet
		{
			public EmptyParams()
			{
				Reset();
				data = null;
			}

			public EmptyParams(SpreadFootingData Data)
			{
				Reset();
				data = Data;
			}

			public void Reset()
			{
			}

			public void Update()
			{
			}

			public void Save(BinaryWriter a)
			{
			}

			public void Load(BinaryReader a)
			{
			}

			/// <summary>
			/// Two instances compare equal whenever both are non-null, or both are null, because
			/// there is nothing to compare.
			/// </summary>
			public static bool operator ==(SpreadFootingData.EmptyParams a, SpreadFootingData.EmptyParams b)
			{
				return ((object)a == null) == ((object)b == null);
			}

			public static bool operator !=(SpreadFootingData.EmptyParams a, SpreadFootingData.EmptyParams b)
			{
				return !(a == b);
			}

			private const double Tolerance = 1E-05;

			private SpreadFootingData data;
		}

		/// <summary>
		/// Settings for the top reinforcement layer: primary and second bar, hook and shape
		/// selections, three cover selections, and the along/across lengths, edge distances and
		/// covers. Stored names and indices persist, while the Entry and Instance references are
		/// rebuilt by Update from BarCatalog.
		/// </summary>
		public class TopRebarParams : SpreadFootingData.IParamSet
		{
			public TopRebarParams()
			{
				Reset();
				data = null;
			}

			public TopRebarParams(SpreadFootingData Data)
			{
				Reset();
				data = Data;
			}

			public void Reset()
			{
				BarIndex = 0;
				InstanceIndex = 0;
				HookIndex = 0;
				SecondBarIndex = 0;
				SecondInstanceIndex = 0;
				SecondHookIndex = 0;
				CoverIndex = 0;
				AltCoverIndex = 0;
				ExtraCoverIndex = 0;
				BarName = "";
				InstanceName = "";
				HookName = "";
				SecondBarName = "";
				SecondInstanceName = "";
				SecondHookName = "";
				CoverName = "";
				AltCoverName = "";
				ExtraCoverName = "";
				BarEntry = null;
				SecondBarEntry = null;
				HookEntry = null;
				SecondHookEntry = null;
				BarInstance = null;
				SecondBarInstance = null;
				CoverEntry = null;
				AltCoverEntry = null;
				ExtraCoverEntry = null;
				LengthAlong = 0.0;
				EdgeAlong = 0.0;
				EdgeAcross = 0.0;
				CoverAlong = 0.0;
				CoverAcross = 0.0;
			}

			/// <summary>
			/// Runs Update first. For the Revit interface it then searches the catalog for a bar
			/// size owning a shape named c, for both the primary and second bar. A successful match
			/// overrides the bar entry and shape that Update resolved by name and index. Parameter
			/// b is not used.
			/// </summary>
			public void UpdateFromInterface(Autodesk.REX.Common.REXInterfaceType a, Autodesk.REX.Common.REXUnitsSystemType b, string c)
			{
				Update();
				if (a != Autodesk.REX.Common.REXInterfaceType.Revit)
				{
					return;
				}
				data.FindBarInstance(ref BarEntry, BarName, ref BarInstance, InstanceName, c);
				data.FindBarInstance(ref SecondBarEntry, SecondBarName, ref SecondBarInstance, SecondInstanceName, c);
			}

			/// <summary>
			/// Brings every distance into range and resolves the catalog references. It does
			/// nothing while the set has no owner. Lengths and edges outside [MinDistance, limit]
			/// reset to twice MinDistance. Example: MinDistance 0.01 and LengthAlong 0 gives 0.02.
			/// Covers below twice MinDistance or above the half-dimension reset to one fifteenth of
			/// the footing size: B_Bottom 1.5 gives CoverAlong 0.1.
			/// </summary>
			public void Update()
			{
				if (data == null)
				{
					return;
				}
				if (LengthAlong < data.MinDistance || LengthAlong > MaxLength())
				{
					LengthAlong = 2.0 * data.MinDistance;
				}
				if (EdgeAlong < data.MinDistance || EdgeAlong > HalfBottomLength())
				{
					EdgeAlong = 2.0 * data.MinDistance;
				}
				if (EdgeAcross < data.MinDistance || EdgeAcross > HalfBottomWidth())
				{
					EdgeAcross = 2.0 * data.MinDistance;
				}
				if (CoverAlong < 2.0 * data.MinDistance || CoverAlong > HalfBottomLength())
				{
					// CoverAlong defaults from B_Bottom but is bounded by HalfBottomLength (from
					// L_Bottom), and CoverAcross is the reverse. Changing one pairing without the
					// other changes which footing side each cover follows.
					CoverAlong = data.FootingGeometry.B_Bottom / 15.0;
				}
				if (CoverAcross < 2.0 * data.MinDistance || CoverAcross > HalfBottomWidth())
				{
					CoverAcross = data.FootingGeometry.L_Bottom / 15.0;
				}
				BarEntry = data.GetBarEntry(BarName, BarIndex);
				SecondBarEntry = data.GetBarEntry(SecondBarName, SecondBarIndex);
				HookEntry = data.GetHookEntry(HookName, HookIndex);
				SecondHookEntry = data.GetHookEntry(SecondHookName, SecondHookIndex);
				BarInstance = data.GetBarInstance(BarEntry, InstanceName, InstanceIndex);
				SecondBarInstance = data.GetBarInstance(SecondBarEntry, SecondInstanceName, SecondInstanceIndex);
				// CoverEntry is looked up only while it is still null, so once set it keeps its
				// value across later Updates. The other two cover entries are looked up again on
				// every call.
				if (CoverEntry == (NamedDistance)null)
				{
					CoverEntry = data.GetCoverEntry(CoverName, CoverIndex);
				}
				AltCoverEntry = data.GetCoverEntry(AltCoverName, AltCoverIndex);
				// With no stored name, the alternate and extra covers are re-derived by matching
				// EdgeAlong and EdgeAcross against catalog cover distances within 0.0005. The
				// result may be null.
				if (AltCoverName == "")
				{
					AltCoverEntry = data.FindCoverByDistance(data.BarCatalog.CoverEntries(), EdgeAlong);
				}
				ExtraCoverEntry = data.GetCoverEntry(ExtraCoverName, ExtraCoverIndex);
				if (ExtraCoverName == "")
				{
					ExtraCoverEntry = data.FindCoverByDistance(data.BarCatalog.CoverEntries(), EdgeAcross);
				}
			}

			/// <summary>
			/// The field order here is the read order in Load. The three cover indices and names go
			/// last, because Load reads them only for version 6 and later.
			/// </summary>
			public void Save(BinaryWriter a)
			{
				a.Write(BarIndex);
				a.Write(InstanceIndex);
				a.Write(HookIndex);
				a.Write(SecondBarIndex);
				a.Write(SecondInstanceIndex);
				a.Write(SecondHookIndex);
				a.Write(BarName);
				a.Write(InstanceName);
				a.Write(HookName);
				a.Write(SecondBarName);
				a.Write(SecondInstanceName);
				a.Write(SecondHookName);
				a.Write(LengthAlong);
				a.Write(EdgeAlong);
				a.Write(EdgeAcross);
				a.Write(CoverAlong);
				a.Write(CoverAcross);
				a.Write(CoverIndex);
				a.Write(AltCoverIndex);
				a.Write(ExtraCoverIndex);
				a.Write(CoverName);
				a.Write(AltCoverName);
				a.Write(ExtraCoverName);
			}

			public void Load(BinaryReader a)
			{
				BarIndex = a.ReadInt32();
				InstanceIndex = a.ReadInt32();
				HookIndex = a.ReadInt32();
				SecondBarIndex = a.ReadInt32();
				SecondInstanceIndex = a.ReadInt32();
				SecondHookIndex = a.ReadInt32();
				BarName = a.ReadString();
				InstanceName = a.ReadString();
				HookName = a.ReadString();
				SecondBarName = a.ReadString();
				SecondInstanceName = a.ReadString();
				SecondHookName = a.ReadString();
				// Only the lengths are scaled by UnitScale. Indices and names are stored as-is.
				LengthAlong = a.ReadDouble() * SpreadFootingData.UnitScale;
				EdgeAlong = a.ReadDouble() * SpreadFootingData.UnitScale;
				EdgeAcross = a.ReadDouble() * SpreadFootingData.UnitScale;
				CoverAlong = a.ReadDouble() * SpreadFootingData.UnitScale;
				CoverAcross = a.ReadDouble() * SpreadFootingData.UnitScale;
				// This version test uses the owner's VersionData rather than the static
				// LoadedVersion. It needs a non-null owner, so a set made with the parameterless
				// constructor cannot load.
				if (data.VersionData >= 6L)
				{
					CoverIndex = a.ReadInt32();
					AltCoverIndex = a.ReadInt32();
					ExtraCoverIndex = a.ReadInt32();
					CoverName = a.ReadString();
					AltCoverName = a.ReadString();
					ExtraCoverName = a.ReadString();
				}
			}

			/// <summary>
			/// Upper bound for LengthAlong: half of Hadd, or half of H when Hadd is exactly 0,
			/// raised to at least twice MinDistance. Example: Hadd 0, H 0.6, MinDistance 0.01 gives
			/// 0.3. Without an owner it returns 0.
			/// </summary>
			public double MaxLength()
			{
				double result = 0.0;
				if (data != null)
				{
					double num = data.FootingGeometry.Hadd;
					if (num == 0.0)
					{
						num = data.FootingGeometry.H;
					}
					result = num * 0.5;
					if (result < 2.0 * data.MinDistance)
					{
						result = 2.0 * data.MinDistance;
					}
				}
				return result;
			}

			/// <summary>
			/// MaxEdgeAcross returns half the bottom length and MaxEdgeAlong returns half the
			/// bottom width. Update checks EdgeAlong against the length and EdgeAcross against the
			/// width, which is the other way round from these two methods.
			/// </summary>
			public double MaxEdgeAcross()
			{
				return HalfBottomLength();
			}

			public double MaxEdgeAlong()
			{
				return HalfBottomWidth();
			}

			/// <summary>
			/// Half of B_Bottom, raised to at least twice MinDistance. It returns 0 when there is
			/// no owner. Example: B_Bottom 0.03, MinDistance 0.01 gives 0.015, raised to 0.02.
			/// </summary>
			public double HalfBottomWidth()
			{
				double result = 0.0;
				if (data != null)
				{
					result = data.FootingGeometry.B_Bottom / 2.0;
					if (result < 2.0 * data.MinDistance)
					{
						result = 2.0 * data.MinDistance;
					}
				}
				return result;
			}

			public double HalfBottomLength()
			{
				double result = 0.0;
				if (data != null)
				{
					result = data.FootingGeometry.L_Bottom / 2.0;
					if (result < 2.0 * data.MinDistance)
					{
						result = 2.0 * data.MinDistance;
					}
				}
				return result;
			}

			/// <summary>
			/// These helpers return MinDistance or twice MinDistance directly. They fail with a
			/// null owner, unlike the bound methods above.
			/// </summary>
			public double MinClearance()
			{
				return data.MinDistance;
			}

			public double MinSpacing()
			{
				return data.MinDistance;
			}

			public double MinCover()
			{
				return data.MinDistance;
			}

			public double DoubleMinClearance()
			{
				return data.MinDistance * 2.0;
			}

			public double DoubleMinCover()
			{
				return data.MinDistance * 2.0;
			}

			/// <summary>
			/// Field-by-field equality used by OnLoad's difference check. Doubles match within
			/// 1E-05. Catalog references use their own types' operators. The six cover fields count
			/// only when the shared LoadedVersion is 6 or more. InstanceIndex, InstanceName and the
			/// cover entry references are not compared. Two nulls are equal, and a null and a
			/// non-null are not.
			/// </summary>
			public static bool operator ==(SpreadFootingData.TopRebarParams a, SpreadFootingData.TopRebarParams b)
			{
				if ((object)a != null && (object)b != null)
				{
					if (a.BarIndex != b.BarIndex)
					{
						return false;
					}
					if (a.HookIndex != b.HookIndex)
					{
						return false;
					}
					if (a.SecondHookIndex != b.SecondHookIndex)
					{
						return false;
					}
					if (a.SecondBarIndex != b.SecondBarIndex)
					{
						return false;
					}
					if (a.HookName != b.HookName)
					{
						return false;
					}
					if (a.SecondHookName != b.SecondHookName)
					{
						return false;
					}
					if (a.BarName != b.BarName)
					{
						return false;
					}
					if (a.SecondBarName != b.SecondBarName)
					{
						return false;
					}
					if (a.HookEntry != b.HookEntry)
					{
						return false;
					}
					if (a.SecondHookEntry != b.SecondHookEntry)
					{
						return false;
					}
					if (a.BarEntry != b.BarEntry)
					{
						return false;
					}
					if (a.SecondBarEntry != b.SecondBarEntry)
					{
						return false;
					}
					if (a.BarInstance != b.BarInstance)
					{
						return false;
					}
					if (a.SecondBarInstance != b.SecondBarInstance)
					{
						return false;
					}
					if (Math.Abs(a.CoverAcross - b.CoverAcross) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.CoverAlong - b.CoverAlong) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.LengthAlong - b.LengthAlong) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.EdgeAcross - b.EdgeAcross) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.EdgeAlong - b.EdgeAlong) > 1E-05)
					{
						return false;
					}
					if (SpreadFootingData.LoadedVersion >= 6.0)
					{
						if (a.CoverIndex != b.CoverIndex)
						{
							return false;
						}
						if (a.AltCoverIndex != b.AltCoverIndex)
						{
							return false;
						}
						if (a.ExtraCoverIndex != b.ExtraCoverIndex)
						{
							return false;
						}
						if (a.CoverName != b.CoverName)
						{
							return false;
						}
						if (a.AltCoverName != b.AltCoverName)
						{
							return false;
						}
						if (a.ExtraCoverName != b.ExtraCoverName)
						{
							return false;
						}
					}
				}
				// Reached only when every compared field matched, or when at least one side is
				// null. It yields true for two nulls or two non-null objects, and false for a
				// mixed pair.
				return ((object)a == null) == ((object)b == null);
			}

			public static bool operator !=(SpreadFootingData.TopRebarParams a, SpreadFootingData.TopRebarParams b)
			{
				return !(a == b);
			}

			private const double Tolerance = 1E-05;

			public int BarIndex;

			public int InstanceIndex;

			public int HookIndex;

			public int SecondBarIndex;

			public int SecondInstanceIndex;

			public int SecondHookIndex;

			public int CoverIndex;

			public int AltCoverIndex;

			public int ExtraCoverIndex;

			public string BarName;

			public string InstanceName;

			public string HookName;

			public string SecondBarName;

			public string SecondInstanceName;

			public string SecondHookName;

			public string CoverName;

			public string AltCoverName;

			public string ExtraCoverName;

			public BarSize BarEntry;

			public BarSize SecondBarEntry;

			public PolarVector HookEntry;

			public PolarVector SecondHookEntry;

			public BarBendShape BarInstance;

			public BarBendShape SecondBarInstance;

			public NamedDistance CoverEntry;

			public NamedDistance AltCoverEntry;

			public NamedDistance ExtraCoverEntry;

			public double LengthAlong;

			public double EdgeAlong;

			public double EdgeAcross;

			public double CoverAlong;

			public double CoverAcross;

			private SpreadFootingData data;
		}

		/// <summary>
		/// Settings for the bottom layer. They match the top set except for the UseSlope flag,
		/// which is written after the covers and compared in equality.
		/// </summary>
		public class BottomRebarParams : SpreadFootingData.IParamSet
		{
			public BottomRebarParams()
			{
				Reset();
				data = null;
			}

			public BottomRebarParams(SpreadFootingData Data)
			{
				Reset();
				data = Data;
			}

			public void Reset()
			{
				BarIndex = 0;
				InstanceIndex = 0;
				HookIndex = 0;
				SecondBarIndex = 0;
				SecondInstanceIndex = 0;
				SecondHookIndex = 0;
				CoverIndex = 0;
				AltCoverIndex = 0;
				ExtraCoverIndex = 0;
				BarName = "";
				InstanceName = "";
				HookName = "";
				SecondBarName = "";
				SecondInstanceName = "";
				SecondHookName = "";
				CoverName = "";
				AltCoverName = "";
				ExtraCoverName = "";
				BarEntry = null;
				SecondBarEntry = null;
				HookEntry = null;
				SecondHookEntry = null;
				CoverEntry = null;
				AltCoverEntry = null;
				ExtraCoverEntry = null;
				BarInstance = null;
				SecondBarInstance = null;
				LengthAlong = 0.0;
				EdgeAlong = 0.0;
				EdgeAcross = 0.0;
				CoverAlong = 0.0;
				CoverAcross = 0.0;
				UseSlope = false;
			}

			public void UpdateFromInterface(Autodesk.REX.Common.REXInterfaceType a, Autodesk.REX.Common.REXUnitsSystemType b, string c)
			{
				Update();
				if (a != Autodesk.REX.Common.REXInterfaceType.Revit)
				{
					return;
				}
				data.FindBarInstance(ref BarEntry, BarName, ref BarInstance, InstanceName, c);
				data.FindBarInstance(ref SecondBarEntry, SecondBarName, ref SecondBarInstance, SecondInstanceName, c);
			}

			public void Update()
			{
				if (data == null)
				{
					return;
				}
				if (LengthAlong < data.MinDistance || LengthAlong > MaxLength())
				{
					LengthAlong = 2.0 * data.MinDistance;
				}
				if (EdgeAlong < data.MinDistance || EdgeAlong > HalfBottomLength())
				{
					EdgeAlong = 2.0 * data.MinDistance;
				}
				if (EdgeAcross < data.MinDistance || EdgeAcross > HalfBottomWidth())
				{
					EdgeAcross = 2.0 * data.MinDistance;
				}
				if (CoverAlong < 2.0 * data.MinDistance || CoverAlong > HalfBottomLength())
				{
					CoverAlong = data.FootingGeometry.B_Bottom / 15.0;
				}
				if (CoverAcross < 2.0 * data.MinDistance || CoverAcross > HalfBottomWidth())
				{
					CoverAcross = data.FootingGeometry.L_Bottom / 15.0;
				}
				// A slope cannot stay on for TRAPEZOID or COSTUM footings. Update forces it off
				// there. For other footing types the stored value is kept.
				if (data.FootingGeometry.typeFooting == TypeFooting.TRAPEZOID || data.FootingGeometry.typeFooting == TypeFooting.COSTUM)
				{
					UseSlope = false;
				}
				BarEntry = data.GetBarEntry(BarName, BarIndex);
				SecondBarEntry = data.GetBarEntry(SecondBarName, SecondBarIndex);
				HookEntry = data.GetHookEntry(HookName, HookIndex);
				SecondHookEntry = data.GetHookEntry(SecondHookName, SecondHookIndex);
				BarInstance = data.GetBarInstance(BarEntry, InstanceName, InstanceIndex);
				SecondBarInstance = data.GetBarInstance(SecondBarEntry, SecondInstanceName, SecondInstanceIndex);
				if (CoverEntry == (NamedDistance)null)
				{
					CoverEntry = data.GetCoverEntry(CoverName, CoverIndex);
				}
				AltCoverEntry = data.GetCoverEntry(AltCoverName, AltCoverIndex);
				if (AltCoverName == "")
				{
					AltCoverEntry = data.FindCoverByDistance(data.BarCatalog.CoverEntries(), EdgeAlong);
				}
				ExtraCoverEntry = data.GetCoverEntry(ExtraCoverName, ExtraCoverIndex);
				if (ExtraCoverName == "")
				{
					ExtraCoverEntry = data.FindCoverByDistance(data.BarCatalog.CoverEntries(), EdgeAcross);
				}
			}

			public void Save(BinaryWriter a)
			{
				a.Write(BarIndex);
				a.Write(InstanceIndex);
				a.Write(HookIndex);
				a.Write(SecondBarIndex);
				a.Write(SecondInstanceIndex);
				a.Write(SecondHookIndex);
				a.Write(BarName);
				a.Write(InstanceName);
				a.Write(HookName);
				a.Write(SecondBarName);
				a.Write(SecondInstanceName);
				a.Write(SecondHookName);
				a.Write(LengthAlong);
				a.Write(EdgeAlong);
				a.Write(EdgeAcross);
				a.Write(CoverAlong);
				a.Write(CoverAcross);
				// UseSlope sits between the covers and the version-6 cover block. Load reads it at
				// the same point without a version test, so every saved version of this block
				// contains it.
				a.Write(UseSlope);
				a.Write(CoverIndex);
				a.Write(AltCoverIndex);
				a.Write(ExtraCoverIndex);
				a.Write(CoverName);
				a.Write(AltCoverName);
				a.Write(ExtraCoverName);
			}

			public void Load(BinaryReader a)
			{
				BarIndex = a.ReadInt32();
				InstanceIndex = a.ReadInt32();
				HookIndex = a.ReadInt32();
				SecondBarIndex = a.ReadInt32();
				SecondInstanceIndex = a.ReadInt32();
				SecondHookIndex = a.ReadInt32();
				BarName = a.ReadString();
				InstanceName = a.ReadString();
				HookName = a.ReadString();
				SecondBarName = a.ReadString();
				SecondInstanceName = a.ReadString();
				SecondHookName = a.ReadString();
				LengthAlong = a.ReadDouble() * SpreadFootingData.UnitScale;
				EdgeAlong = a.ReadDouble() * SpreadFootingData.UnitScale;
				EdgeAcross = a.ReadDouble() * SpreadFootingData.UnitScale;
				CoverAlong = a.ReadDouble() * SpreadFootingData.UnitScale;
				CoverAcross = a.ReadDouble() * SpreadFootingData.UnitScale;
				UseSlope = a.ReadBoolean();
				if (data.VersionData >= 6L)
				{
					CoverIndex = a.ReadInt32();
					AltCoverIndex = a.ReadInt32();
					ExtraCoverIndex = a.ReadInt32();
					CoverName = a.ReadString();
					AltCoverName = a.ReadString();
					ExtraCoverName = a.ReadString();
				}
			}

			/// <summary>
			/// Same bound as TopRebarParams.MaxLength: half of Hadd, or half of H when Hadd is 0,
			/// floored at twice MinDistance.
			/// </summary>
			public double MaxLength()
			{
				double result = 0.0;
				if (data != null)
				{
					double num = data.FootingGeometry.Hadd;
					if (num == 0.0)
					{
						num = data.FootingGeometry.H;
					}
					result = num * 0.5;
					if (result < 2.0 * data.MinDistance)
					{
						result = 2.0 * data.MinDistance;
					}
				}
				return result;
			}

			public double MaxEdgeAcross()
			{
				return HalfBottomLength();
			}

			public double MaxEdgeAlong()
			{
				return HalfBottomWidth();
			}

			public double HalfBottomWidth()
			{
				double result = 0.0;
				if (data != null)
				{
					result = data.FootingGeometry.B_Bottom / 2.0;
					if (result < 2.0 * data.MinDistance)
					{
						result = 2.0 * data.MinDistance;
					}
				}
				return result;
			}

			public double HalfBottomLength()
			{
				double result = 0.0;
				if (data != null)
				{
					result = data.FootingGeometry.L_Bottom / 2.0;
					if (result < 2.0 * data.MinDistance)
					{
						result = 2.0 * data.MinDistance;
					}
				}
				return result;
			}

			public double MinClearance()
			{
				return data.MinDistance;
			}

			public double MinSpacing()
			{
				return data.MinDistance;
			}

			public double MinCover()
			{
				return data.MinDistance;
			}

			public double DoubleMinClearance()
			{
				return data.MinDistance * 2.0;
			}

			public double DoubleMinCover()
			{
				return data.MinDistance * 2.0;
			}

			/// <summary>
			/// Same rules as the top-set operator, plus an exact match on UseSlope.
			/// </summary>
			public static bool operator ==(SpreadFootingData.BottomRebarParams a, SpreadFootingData.BottomRebarParams b)
			{
				if ((object)a != null && (object)b != null)
				{
					if (a.BarIndex != b.BarIndex)
					{
						return false;
					}
					if (a.HookIndex != b.HookIndex)
					{
						return false;
					}
					if (a.SecondHookIndex != b.SecondHookIndex)
					{
						return false;
					}
					if (a.SecondBarIndex != b.SecondBarIndex)
					{
						return false;
					}
					if (a.HookName != b.HookName)
					{
						return false;
					}
					if (a.SecondHookName != b.SecondHookName)
					{
						return false;
					}
					if (a.BarName != b.BarName)
					{
						return false;
					}
					if (a.SecondBarName != b.SecondBarName)
					{
						return false;
					}
					if (a.HookEntry != b.HookEntry)
					{
						return false;
					}
					if (a.SecondHookEntry != b.SecondHookEntry)
					{
						return false;
					}
					if (a.BarEntry != b.BarEntry)
					{
						return false;
					}
					if (a.SecondBarEntry != b.SecondBarEntry)
					{
						return false;
					}
					if (a.BarInstance != b.BarInstance)
					{
						return false;
					}
					if (a.SecondBarInstance != b.SecondBarInstance)
					{
						return false;
					}
					if (Math.Abs(a.CoverAcross - b.CoverAcross) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.CoverAlong - b.CoverAlong) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.LengthAlong - b.LengthAlong) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.EdgeAcross - b.EdgeAcross) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.EdgeAlong - b.EdgeAlong) > 1E-05)
					{
						return false;
					}
					if (a.UseSlope != b.UseSlope)
					{
						return false;
					}
					if (SpreadFootingData.LoadedVersion >= 6.0)
					{
						if (a.CoverIndex != b.CoverIndex)
						{
							return false;
						}
						if (a.AltCoverIndex != b.AltCoverIndex)
						{
							return false;
						}
						if (a.ExtraCoverIndex != b.ExtraCoverIndex)
						{
							return false;
						}
						if (a.CoverName != b.CoverName)
						{
							return false;
						}
						if (a.AltCoverName != b.AltCoverName)
						{
							return false;
						}
						if (a.ExtraCoverName != b.ExtraCoverName)
						{
							return false;
						}
					}
				}
				return ((object)a == null) == ((object)b == null);
			}

			public static bool operator !=(SpreadFootingData.BottomRebarParams a, SpreadFootingData.BottomRebarParams b)
			{
				return !(a == b);
			}

			private const double Tolerance = 1E-05;

			public int BarIndex;

			public int InstanceIndex;

			public int HookIndex;

			public int SecondBarIndex;

			public int SecondInstanceIndex;

			public int SecondHookIndex;

			public int CoverIndex;

			public int AltCoverIndex;

			public int ExtraCoverIndex;

			public string BarName;

			public string InstanceName;

			public string HookName;

			public string SecondBarName;

			public string SecondInstanceName;

			public string SecondHookName;

			public string CoverName;

			public string AltCoverName;

			public string ExtraCoverName;

			public BarSize BarEntry;

			public BarSize SecondBarEntry;

			public PolarVector HookEntry;

			public PolarVector SecondHookEntry;

			public BarBendShape BarInstance;

			public BarBendShape SecondBarInstance;

			public NamedDistance CoverEntry;

			public NamedDistance AltCoverEntry;

			public NamedDistance ExtraCoverEntry;

			public double LengthAlong;

			public double EdgeAlong;

			public double EdgeAcross;

			public double CoverAlong;

			public double CoverAcross;

			public bool UseSlope;

			private SpreadFootingData data;
		}

		/// <summary>
		/// Settings for the spread bars: bar, shape, two hooks and a cover selection, plus count,
		/// layer, spacing units, layout mode, lengths, edge distance and a full-length flag. The
		/// spacings are stored as multiples of the bar diameter, and the lengths are rebuilt from
		/// them.
		/// </summary>
		public class SpreadRebarParams : SpreadFootingData.IParamSet
		{
			public SpreadRebarParams()
			{
				Reset();
				data = null;
			}

			public SpreadRebarParams(SpreadFootingData Data)
			{
				Reset();
				data = Data;
			}

			public void Reset()
			{
				BarIndex = 0;
				InstanceIndex = 0;
				PrimaryHookIndex = 0;
				SecondaryHookIndex = 0;
				PositionIndex = 0;
				CoverIndex = 0;
				BarName = "";
				InstanceName = "";
				PrimaryHookName = "";
				SecondaryHookName = "";
				CoverName = "";
				LayoutMode = 0;
				SelectedBarEntry = null;
				PrimaryHook = null;
				SecondaryHook = null;
				BarInstance = null;
				CoverEntry = null;
				BarCount = 0;
				// -1 for LayerIndex and for both lengths mark values not yet chosen. Update
				// replaces them with layer 1, DefaultStepLength and DefaultSpacing.
				LayerIndex = -1;
				SpacingUnits = 0;
				SpacingAlong = 0.0;
				SpacingAcross = 0.0;
				LengthAlong = -1.0;
				LengthAcross = -1.0;
				EdgeDistance = 0.0;
				IsFullLength = true;
			}

			public void UpdateFromInterface(Autodesk.REX.Common.REXInterfaceType a, Autodesk.REX.Common.REXUnitsSystemType b, string c)
			{
				Update();
				if (a != Autodesk.REX.Common.REXInterfaceType.Revit)
				{
					return;
				}
				// After Update, only for the Revit interface, the bar entry and shape are replaced
				// by the first catalog size owning a shape named c, if there is one.
				data.FindBarInstance(ref SelectedBarEntry, BarName, ref BarInstance, InstanceName, c);
			}

			public void Update()
			{
				if (data == null)
				{
					return;
				}
				// EdgeDistance outside [MinDistance, MaxEdgeDistance] resets to twice MinDistance.
				// SpacingUnits is raised to at least 6. A BarCount below 2 becomes 3, so a count
				// of exactly 2 is kept.
				if (EdgeDistance < data.MinDistance || EdgeDistance > MaxEdgeDistance())
				{
					EdgeDistance = 2.0 * data.MinDistance;
				}
				if (SpacingUnits < 6)
				{
					SpacingUnits = 6;
				}
				if (BarCount < 2)
				{
					BarCount = 3;
				}
				if (LayerIndex < 0)
				{
					LayerIndex = 1;
				}
				if (LengthAlong < 0.0)
				{
					LengthAlong = data.DefaultStepLength;
				}
				if (LengthAcross < 0.0)
				{
					LengthAcross = data.DefaultSpacing;
				}
				// Full-length bars are turned off for a rectangular footing with no column or an
				// OTHER column, and for any COSTUM footing. In every other case the stored flag is
				// kept.
				if ((data.FootingGeometry.typeFooting == TypeFooting.RECTANGLE && data.FootingGeometry.typeColumn == TypeColumn.NULL) || (data.FootingGeometry.typeFooting == TypeFooting.RECTANGLE && data.FootingGeometry.typeColumn == TypeColumn.OTHER) || data.FootingGeometry.typeFooting == TypeFooting.COSTUM)
				{
					IsFullLength = false;
				}
				// LayoutMode outside 0..2 falls back to 0.
				if (LayoutMode < 0 || LayoutMode > 2)
				{
					LayoutMode = 0;
				}
				SelectedBarEntry = data.GetBarEntry(BarName, BarIndex);
				BarInstance = data.GetBarInstance(SelectedBarEntry, InstanceName, InstanceIndex);
				SecondaryHook = data.GetHookEntry(SecondaryHookName, SecondaryHookIndex);
				PrimaryHook = data.GetHookEntry(PrimaryHookName, PrimaryHookIndex);
				// The cover is looked up on every call. With no stored name it is inferred from
				// EdgeDistance by matching catalog cover distances within 0.0005, and it may end
				// up null.
				CoverEntry = data.GetCoverEntry(CoverName, CoverIndex);
				if (CoverName == "")
				{
					CoverEntry = data.FindCoverByDistance(data.BarCatalog.CoverEntries(), EdgeDistance);
				}
				// GetBarEntry returns a default object rather than null, so the diameter calls
				// below have an object to use.
				BarSize a = SelectedBarEntry;
				// Each length is turned into a multiple of the bar diameter and back. Example:
				// LengthAcross 0.3 with diameter 0.012 gives SpacingAcross 25, then LengthAcross
				// 0.3. With a zero diameter the old spacing is kept and the length becomes 0.
				if (a.GetDiameter() != 0.0)
				{
					SpacingAcross = LengthAcross / a.GetDiameter();
				}
				LengthAcross = SpacingAcross * a.GetDiameter();
				if (a.GetDiameter() != 0.0)
				{
					SpacingAlong = LengthAlong / a.GetDiameter();
				}
				LengthAlong = SpacingAlong * a.GetDiameter();
			}

			public void Save(BinaryWriter a)
			{
				a.Write(BarIndex);
				a.Write(InstanceIndex);
				a.Write(PrimaryHookIndex);
				a.Write(SecondaryHookIndex);
				a.Write(PositionIndex);
				a.Write(BarName);
				a.Write(InstanceName);
				a.Write(PrimaryHookName);
				a.Write(SecondaryHookName);
				a.Write(LayoutMode);
				a.Write(BarCount);
				a.Write(LayerIndex);
				a.Write(SpacingUnits);
				a.Write(SpacingAlong);
				a.Write(SpacingAcross);
				a.Write(EdgeDistance);
				a.Write(LengthAlong);
				a.Write(LengthAcross);
				a.Write(IsFullLength);
				a.Write(CoverIndex);
				a.Write(CoverName);
			}

			public void Load(BinaryReader a)
			{
				BarIndex = a.ReadInt32();
				InstanceIndex = a.ReadInt32();
				PrimaryHookIndex = a.ReadInt32();
				SecondaryHookIndex = a.ReadInt32();
				PositionIndex = a.ReadInt32();
				BarName = a.ReadString();
				InstanceName = a.ReadString();
				PrimaryHookName = a.ReadString();
				SecondaryHookName = a.ReadString();
				LayoutMode = a.ReadInt32();
				BarCount = a.ReadInt32();
				LayerIndex = a.ReadInt32();
				SpacingUnits = a.ReadInt32();
				// The spacings are diameter multiples, so unlike the lengths and edge distance
				// they are not scaled by UnitScale.
				SpacingAlong = a.ReadDouble();
				SpacingAcross = a.ReadDouble();
				EdgeDistance = a.ReadDouble() * SpreadFootingData.UnitScale;
				LengthAlong = a.ReadDouble() * SpreadFootingData.UnitScale;
				LengthAcross = a.ReadDouble() * SpreadFootingData.UnitScale;
				IsFullLength = a.ReadBoolean();
				// The cover index and name exist only from version 6 on. They are the last fields,
				// matching Save.
				if (data.VersionData >= 6L)
				{
					CoverIndex = a.ReadInt32();
					CoverName = a.ReadString();
				}
			}

			/// <summary>
			/// Upper bound for EdgeDistance: half the smaller column dimension for an OTHER column.
			/// Otherwise, or when that dimension is 0, it is half the smaller top dimension,
			/// floored at twice MinDistance. Example: OTHER column, L_Column 0.4, B_Column 0.5
			/// gives 0.2. Any other column with L_Top 0.8, B_Top 0.6 gives 0.3.
			/// </summary>
			public double MaxEdgeDistance()
			{
				double num = 0.0;
				if (data != null)
				{
					double num2 = 0.0;
					double num3 = 0.0;
					if (data.FootingGeometry.typeColumn == TypeColumn.OTHER)
					{
						num2 = data.FootingGeometry.L_Column;
						num3 = data.FootingGeometry.B_Column;
						if (num2 > num3)
						{
							num2 = num3;
						}
					}
					if (num2 == 0.0)
					{
						num2 = data.FootingGeometry.L_Top;
						num3 = data.FootingGeometry.B_Top;
					}
					if (num3 < num2)
					{
						num2 = num3;
					}
					num = num2 * 0.5;
					if (num < 2.0 * data.MinDistance)
					{
						num = 2.0 * data.MinDistance;
					}
				}
				return num;
			}

			/// <summary>
			/// Equality for the spread set. Unlike the lengths, the spacings and counts must match
			/// exactly. The lengths and edge distance use 1E-05. The cover index and name count
			/// only from LoadedVersion 6. InstanceIndex, InstanceName and CoverEntry are not
			/// compared.
			/// </summary>
			public static bool operator ==(SpreadFootingData.SpreadRebarParams a, SpreadFootingData.SpreadRebarParams b)
			{
				if ((object)a != null && (object)b != null)
				{
					if (a.PositionIndex != b.PositionIndex)
					{
						return false;
					}
					if (a.BarIndex != b.BarIndex)
					{
						return false;
					}
					if (a.PrimaryHookIndex != b.PrimaryHookIndex)
					{
						return false;
					}
					if (a.SecondaryHookIndex != b.SecondaryHookIndex)
					{
						return false;
					}
					if (a.LayoutMode != b.LayoutMode)
					{
						return false;
					}
					if (a.SecondaryHook != b.SecondaryHook)
					{
						return false;
					}
					if (a.PrimaryHook != b.PrimaryHook)
					{
						return false;
					}
					if (a.SelectedBarEntry != b.SelectedBarEntry)
					{
						return false;
					}
					if (a.BarInstance != b.BarInstance)
					{
						return false;
					}
					if (a.SpacingUnits != b.SpacingUnits)
					{
						return false;
					}
					if (a.SpacingAlong != b.SpacingAlong)
					{
						return false;
					}
					if (a.SpacingAcross != b.SpacingAcross)
					{
						return false;
					}
					if (a.BarCount != b.BarCount)
					{
						return false;
					}
					if (a.LayerIndex != b.LayerIndex)
					{
						return false;
					}
					if (Math.Abs(a.EdgeDistance - b.EdgeDistance) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.LengthAlong - b.LengthAlong) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.LengthAcross - b.LengthAcross) > 1E-05)
					{
						return false;
					}
					if (a.IsFullLength != b.IsFullLength)
					{
						return false;
					}
					if (SpreadFootingData.LoadedVersion >= 6.0)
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
				return ((object)a == null) == ((object)b == null);
			}

			public static bool operator !=(SpreadFootingData.SpreadRebarParams a, SpreadFootingData.SpreadRebarParams b)
			{
				return !(a == b);
			}

			private const double Tolerance = 1E-05;

			public int BarIndex;

			public int InstanceIndex;

			public int PrimaryHookIndex;

			public int SecondaryHookIndex;

			public int PositionIndex;

			public int CoverIndex;

			public string BarName;

			public string InstanceName;

			public string PrimaryHookName;

			public string SecondaryHookName;

			public string CoverName;

			public int LayoutMode;

			public BarSize SelectedBarEntry;

			public PolarVector PrimaryHook;

			public PolarVector SecondaryHook;

			public BarBendShape BarInstance;

			public NamedDistance CoverEntry;

			public int BarCount;

			public int LayerIndex;

			public int SpacingUnits;

			public double SpacingAlong;

			public double SpacingAcross;

			public double LengthAlong;

			public double LengthAcross;

			public double EdgeDistance;

			public bool IsFullLength;

			private SpreadFootingData data;
		}

		/// <summary>
		/// Settings for stirrups: bar, shape, hook and cover selections, plus spacing, edge
		/// distance and a closed flag. ExtraIndex and PitchIndex are stored and compared but are
		/// not used by Update.
		/// </summary>
		public class StirrupRebarParams : SpreadFootingData.IParamSet
		{
			public StirrupRebarParams()
			{
				Reset();
				data = null;
			}

			public StirrupRebarParams(SpreadFootingData Data)
			{
				Reset();
				data = Data;
			}

			public void Reset()
			{
				BarIndex = 0;
				InstanceIndex = 0;
				// HookIndex -1 makes GetDefaultHook use its angle-based fallback hook when no hook
				// name is stored.
				HookIndex = -1;
				ExtraIndex = 0;
				CoverIndex = 0;
				BarName = "";
				InstanceName = "";
				HookName = "";
				CoverName = "";
				PitchIndex = 0;
				BarEntry = null;
				HookEntry = null;
				BarInstance = null;
				CoverEntry = null;
				StirrupEdge = 0.0;
				StirrupSpacing = 0.0;
				IsClosed = true;
			}

			public void UpdateFromInterface(Autodesk.REX.Common.REXInterfaceType a, Autodesk.REX.Common.REXUnitsSystemType b, string c)
			{
				Update();
				if (a != Autodesk.REX.Common.REXInterfaceType.Revit)
				{
					return;
				}
				data.FindBarInstance(ref BarEntry, BarName, ref BarInstance, InstanceName, c);
			}

			public void Update()
			{
				if (data == null)
				{
					return;
				}
				// A spacing outside [2×MinDistance, MaxStirrupSpacing] becomes one fifth of the
				// footing height. Example: H 0.5 gives 0.1. An edge outside [MinDistance,
				// MaxHoopLength] becomes twice MinDistance.
				double num = data.FootingGeometry.H;
				if (StirrupSpacing < 2.0 * data.MinDistance || StirrupSpacing > MaxStirrupSpacing())
				{
					StirrupSpacing = num / 5.0;
				}
				if (StirrupEdge < data.MinDistance || StirrupEdge > MaxHoopLength())
				{
					StirrupEdge = 2.0 * data.MinDistance;
				}
				// Closed stirrups are turned off for the same footing and column cases that turn
				// off full-length spread bars. Otherwise the stored flag is kept.
				if ((data.FootingGeometry.typeFooting == TypeFooting.RECTANGLE && data.FootingGeometry.typeColumn == TypeColumn.NULL) || (data.FootingGeometry.typeFooting == TypeFooting.RECTANGLE && data.FootingGeometry.typeColumn == TypeColumn.OTHER) || data.FootingGeometry.typeFooting == TypeFooting.COSTUM)
				{
					IsClosed = false;
				}
				BarEntry = data.GetBarEntry(BarName, BarIndex);
				// Uses GetDefaultHook rather than GetHookEntry, so a missing name with a negative
				// index picks the hook nearest 3π/4 within the π/2 to π range.
				HookEntry = data.GetDefaultHook(HookName, HookIndex);
				BarInstance = data.GetBarInstance(BarEntry, InstanceName, InstanceIndex);
				CoverEntry = data.GetCoverEntry(CoverName, CoverIndex);
				// With no stored cover name, the cover is inferred from StirrupEdge within 0.0005
				// and may end up null.
				if (CoverName == "")
				{
					CoverEntry = data.FindCoverByDistance(data.BarCatalog.CoverEntries(), StirrupEdge);
				}
			}

			public void Save(BinaryWriter a)
			{
				a.Write(BarIndex);
				a.Write(InstanceIndex);
				a.Write(HookIndex);
				a.Write(ExtraIndex);
				a.Write(BarName);
				a.Write(InstanceName);
				a.Write(HookName);
				a.Write(PitchIndex);
				a.Write(StirrupEdge);
				a.Write(StirrupSpacing);
				a.Write(IsClosed);
				a.Write(CoverIndex);
				a.Write(CoverName);
			}

			public void Load(BinaryReader a)
			{
				BarIndex = a.ReadInt32();
				InstanceIndex = a.ReadInt32();
				HookIndex = a.ReadInt32();
				ExtraIndex = a.ReadInt32();
				BarName = a.ReadString();
				InstanceName = a.ReadString();
				HookName = a.ReadString();
				PitchIndex = a.ReadInt32();
				StirrupEdge = a.ReadDouble() * SpreadFootingData.UnitScale;
				StirrupSpacing = a.ReadDouble() * SpreadFootingData.UnitScale;
				IsClosed = a.ReadBoolean();
				if (data.VersionData >= 6L)
				{
					CoverIndex = a.ReadInt32();
					CoverName = a.ReadString();
				}
			}

			/// <summary>
			/// Upper bound for StirrupEdge: 45% of the smaller column dimension for an OTHER
			/// column, otherwise of the smaller top dimension, floored at twice MinDistance.
			/// Example: L_Top 0.8, B_Top 0.6 gives 0.27.
			/// </summary>
			public double MaxHoopLength()
			{
				double result = 0.0;
				if (data != null)
				{
					double num = 0.0;
					double num2 = 0.0;
					if (data.FootingGeometry.typeColumn == TypeColumn.OTHER)
					{
						num = data.FootingGeometry.L_Column;
						num2 = data.FootingGeometry.B_Column;
						if (num2 < num)
						{
							num = num2;
						}
					}
					if (num == 0.0)
					{
						num = data.FootingGeometry.L_Top;
						num2 = data.FootingGeometry.B_Top;
					}
					if (num2 < num)
					{
						num = num2;
					}
					result = num * 0.45;
					if (result < 2.0 * data.MinDistance)
					{
						result = 2.0 * data.MinDistance;
					}
				}
				return result;
			}

			/// <summary>
			/// Upper bound for StirrupSpacing: the height minus twice MinDistance, floored at twice
			/// MinDistance. Example: H 0.5, MinDistance 0.01 gives 0.48. For H 0.03 the result 0.01
			/// is raised to 0.02.
			/// </summary>
			public double MaxStirrupSpacing()
			{
				double result = 0.0;
				if (data != null)
				{
					double num = data.FootingGeometry.H;
					result = num - 2.0 * data.MinDistance;
					if (result < 2.0 * data.MinDistance)
					{
						result = 2.0 * data.MinDistance;
					}
				}
				return result;
			}

			public double MinCover()
			{
				return data.MinDistance;
			}

			public double DoubleMinCover()
			{
				return data.MinDistance * 2.0;
			}

			/// <summary>
			/// Stirrup equality. Indices, names, PitchIndex and the catalog references must match
			/// exactly, and spacing and edge must match within 1E-05. Cover index and name count
			/// from LoadedVersion 6. InstanceIndex, InstanceName and CoverEntry are not compared.
			/// </summary>
			public static bool operator ==(SpreadFootingData.StirrupRebarParams a, SpreadFootingData.StirrupRebarParams b)
			{
				if ((object)a != null && (object)b != null)
				{
					if (a.BarIndex != b.BarIndex)
					{
						return false;
					}
					if (a.HookIndex != b.HookIndex)
					{
						return false;
					}
					if (a.ExtraIndex != b.ExtraIndex)
					{
						return false;
					}
					if (a.HookName != b.HookName)
					{
						return false;
					}
					if (a.BarName != b.BarName)
					{
						return false;
					}
					if (a.PitchIndex != b.PitchIndex)
					{
						return false;
					}
					if (a.HookEntry != b.HookEntry)
					{
						return false;
					}
					if (a.BarEntry != b.BarEntry)
					{
						return false;
					}
					if (a.BarInstance != b.BarInstance)
					{
						return false;
					}
					if (Math.Abs(a.StirrupSpacing - b.StirrupSpacing) > 1E-05)
					{
						return false;
					}
					if (Math.Abs(a.StirrupEdge - b.StirrupEdge) > 1E-05)
					{
						return false;
					}
					if (a.IsClosed != b.IsClosed)
					{
						return false;
					}
					if (SpreadFootingData.LoadedVersion >= 6.0)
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
				return ((object)a == null) == ((object)b == null);
			}

			public static bool operator !=(SpreadFootingData.StirrupRebarParams a, SpreadFootingData.StirrupRebarParams b)
			{
				return !(a == b);
			}

			private const double Tolerance = 1E-05;

			public int BarIndex;

			public int InstanceIndex;

			public int HookIndex;

			public int CoverIndex;

			public string BarName;

			public string InstanceName;

			public string HookName;

			public string CoverName;

			public int ExtraIndex;

			public int PitchIndex;

			public BarSize BarEntry;

			public PolarVector HookEntry;

			public BarBendShape BarInstance;

			public NamedDistance CoverEntry;

			public double StirrupSpacing;

			public double StirrupEdge;

			public bool IsClosed;

			private SpreadFootingData data;
		}

		/// <summary>
		/// Wrapper around a mutable list of BarRecord rows. The list is created with the object and
		/// exposed directly.
		/// </summary>
		public class BarRecordCollection
		{
			public BarRecordCollection()
			{
			}

			public List<SpreadFootingData.BarRecord> Records = new List<SpreadFootingData.BarRecord>();
		}

		/// <summary>
		/// Lists of bar sizes, hooks, covers and spacing indices, plus an IsCustom flag. Lookups by
		/// position never fail: an out-of-range index returns a new default object, or 0 for
		/// spacing indices. Only the spacing indices and IsCustom are saved.
		/// </summary>
		public class RebarCatalog
		{
			public RebarCatalog()
			{
				Reset();
			}

			/// <summary>
			/// Replaces every list with a new empty one rather than clearing it. Collections
			/// returned earlier by the list accessors keep pointing at the old lists.
			/// </summary>
			public virtual void Reset()
			{
				barEntries = new List<BarSize>();
				hookEntries = new List<PolarVector>();
				coverEntries = new List<NamedDistance>();
				spacingIndices = new List<int>();
				IsCustom = false;
			}

			public void Validate()
			{
				throw new Exception("The method or operation is not implemented.");
			}

			/// <summary>
			/// Writes the spacing count, each index, then IsCustom. Load reads IsCustom only when
			/// LoadedVersion is 6 or more.
			/// </summary>
			public void Save(BinaryWriter a)
			{
				a.Write(spacingIndices.Count);
				for (int i = 0; i < spacingIndices.Count; i++)
				{
					a.Write(spacingIndices[i]);
				}
				a.Write(IsCustom);
			}

			/// <summary>
			/// Appends to the existing spacing list without clearing it, so loading into a
			/// non-empty catalog keeps the old indices in front. A count of 0 or less adds nothing.
			/// </summary>
			public void Load(BinaryReader a)
			{
				int num = a.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					spacingIndices.Add(a.ReadInt32());
				}
				if (SpreadFootingData.LoadedVersion >= 6.0)
				{
					IsCustom = a.ReadBoolean();
				}
			}

			public void AddBarEntry(BarSize a)
			{
				barEntries.Add(a);
			}

			public void AddHookEntry(PolarVector a)
			{
				hookEntries.Add(a);
			}

			public void AddCoverEntry(NamedDistance a)
			{
				coverEntries.Add(a);
			}

			public void AddSpacingIndex(int a)
			{
				spacingIndices.Add(a);
			}

			public void ClearBarEntries()
			{
				barEntries.Clear();
			}

			public void ClearHookEntries()
			{
				hookEntries.Clear();
			}

			public void ClearCoverEntries()
			{
				coverEntries.Clear();
			}

			public void ClearSpacingIndices()
			{
				spacingIndices.Clear();
			}

			/// <summary>
			/// Each accessor wraps the live list in a read-only view. Later Add or Clear calls show
			/// through the view, while Reset does not because it swaps in new lists.
			/// </summary>
			public ReadOnlyCollection<BarSize> BarEntries()
			{
				return new ReadOnlyCollection<BarSize>(barEntries);
			}

			public ReadOnlyCollection<PolarVector> HookEntries()
			{
				return new ReadOnlyCollection<PolarVector>(hookEntries);
			}

			/// <summary>
			/// Returns the hooks whose angle lies between π/2 and π inclusive, within 1E-05 at both
			/// ends. When none qualify it returns all hooks instead, so the result is empty only
			/// when the catalog has no hooks.
			/// </summary>
			public ReadOnlyCollection<PolarVector> RightAngleHookEntries()
			{
				List<PolarVector> list = new List<PolarVector>();
				double num = 1.5707963267948966;
				double num2 = 3.141592653589793;
				foreach (PolarVector hook in hookEntries)
				{
					double num3 = hook.GetAngle();
					if ((num < num3 && num3 < num2) || Math.Abs(num - num3) < 1E-05 || Math.Abs(num2 - num3) < 1E-05)
					{
						list.Add(hook);
					}
				}
				if (list.Count == 0)
				{
					return HookEntries();
				}
				return new ReadOnlyCollection<PolarVector>(list);
			}

			public ReadOnlyCollection<NamedDistance> CoverEntries()
			{
				return new ReadOnlyCollection<NamedDistance>(coverEntries);
			}

			/// <summary>
			/// Out-of-range positions give a new default BarSize rather than an error. Callers such
			/// as GetBarEntry rely on this when the catalog is empty.
			/// </summary>
			public BarSize GetBarEntryAt(int a)
			{
				if (a < 0 || a >= barEntries.Count)
				{
					return new BarSize();
				}
				return barEntries[a];
			}

			/// <summary>
			/// First position whose entry equals a under BarSize's equality operator, or -1. The
			/// hook and cover versions below work the same way.
			/// </summary>
			public int IndexOfBarEntry(BarSize a)
			{
				for (int i = 0; i < barEntries.Count; i++)
				{
					if (barEntries[i] == a)
					{
						return i;
					}
				}
				return -1;
			}

			public PolarVector GetHookEntryAt(int a)
			{
				if (a < 0 || a >= hookEntries.Count)
				{
					return new PolarVector();
				}
				return hookEntries[a];
			}

			public int IndexOfHookEntry(PolarVector a)
			{
				for (int i = 0; i < hookEntries.Count; i++)
				{
					if (hookEntries[i] == a)
					{
						return i;
					}
				}
				return -1;
			}

			public NamedDistance GetCoverEntryAt(int a)
			{
				if (a < 0 || a >= coverEntries.Count)
				{
					return new NamedDistance();
				}
				return coverEntries[a];
			}

			public int IndexOfCoverEntry(NamedDistance a)
			{
				for (int i = 0; i < coverEntries.Count; i++)
				{
					if (coverEntries[i] == a)
					{
						return i;
					}
				}
				return -1;
			}

			public int GetSpacingIndex(int a)
			{
				if (a < 0 || a >= spacingIndices.Count)
				{
					return 0;
				}
				return spacingIndices[a];
			}

			public int BarEntryCount()
			{
				return barEntries.Count;
			}

			public int HookEntryCount()
			{
				return hookEntries.Count;
			}

			public int CoverEntryCount()
			{
				return coverEntries.Count;
			}

			public int SpacingIndexCount()
			{
				return spacingIndices.Count;
			}

			public bool IsCustom;

			private List<BarSize> barEntries = null;

			private List<PolarVector> hookEntries = null;

			private List<NamedDistance> coverEntries = null;

			private List<int> spacingIndices = null;
		}

		/// <summary>
		/// Catalog that is filled from another catalog. CopyFrom resets it, then appends the
		/// source's spacing indices, bar, hook and cover entries in order, and copies IsCustom.
		/// </summary>
		public class RebarCatalogCopy : SpreadFootingData.RebarCatalog
		{
			public RebarCatalogCopy()
			{
				Reset();
			}

			public override void Reset()
			{
				base.Reset();
			}

			public void CopyFrom(SpreadFootingData.RebarCatalog a)
			{
				Reset();
				for (int i = 0; i < a.SpacingIndexCount(); i++)
				{
					AddSpacingIndex(a.GetSpacingIndex(i));
				}
				for (int j = 0; j < a.BarEntryCount(); j++)
				{
					AddBarEntry(a.GetBarEntryAt(j));
				}
				for (int k = 0; k < a.HookEntryCount(); k++)
				{
					AddHookEntry(a.GetHookEntryAt(k));
				}
				for (int l = 0; l < a.CoverEntryCount(); l++)
				{
					AddCoverEntry(a.GetCoverEntryAt(l));
				}
				IsCustom = a.IsCustom;
			}
		}

		/// <summary>
		/// Catalog with extra selection and default fields (selected index, default names, default
		/// length and two flags). Reset clears them to zero, empty or false. CopyFrom resets, and
		/// so clears these fields, before copying the source's lists and IsCustom, without setting
		/// them from the source.
		/// </summary>
		public class ExtendedRebarCatalog : SpreadFootingData.RebarCatalog
		{
			public ExtendedRebarCatalog()
			{
				Reset();
			}

			public override void Reset()
			{
				base.Reset();
				SelectedIndex = 0;
				DefaultName = "";
				DefaultCoverName = "";
				DefaultHookName = "";
				DefaultLength = 0.0;
				IsDefault = false;
				IsFixed = false;
			}

			public void CopyFrom(SpreadFootingData.RebarCatalog a)
			{
				Reset();
				for (int i = 0; i < a.SpacingIndexCount(); i++)
				{
					AddSpacingIndex(a.GetSpacingIndex(i));
				}
				for (int j = 0; j < a.BarEntryCount(); j++)
				{
					AddBarEntry(a.GetBarEntryAt(j));
				}
				for (int k = 0; k < a.HookEntryCount(); k++)
				{
					AddHookEntry(a.GetHookEntryAt(k));
				}
				for (int l = 0; l < a.CoverEntryCount(); l++)
				{
					AddCoverEntry(a.GetCoverEntryAt(l));
				}
				IsCustom = a.IsCustom;
			}

			public int SelectedIndex;

			public string DefaultName;

			public string DefaultCoverName;

			public string DefaultHookName;

			public double DefaultLength;

			public bool IsDefault;

			public bool IsFixed;
		}
	}
}
