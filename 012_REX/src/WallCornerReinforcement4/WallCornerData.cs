/*
 * Holds the settings for bars placed at a joint of walls (corner, T or cross) and a store of saved
 * records keyed by lists of wall IDs. Three settings objects carry the user's choices, and each
 * one resets, validates itself against the owner's DataGeometry, minimum length and defaults, and
 * writes or reads itself in a fixed binary order. ElementCollection holds the available layouts,
 * materials and dimensions, and the Find and IndexOf methods turn saved names and indices back
 * into objects from it. OnSave and OnLoad move data through RecordSet, whose parallel lists hold
 * one entry per wall group. The static FileVersion and LengthFactor, set by OnLoad before any
 * record is read, decide how the nested Load and equality methods treat older data.
 */
using System;
using REX.Common;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using Measurements;
using REX.DReinfWallCorner;
using App.Geometry;

namespace WallCornerReinforcement4
{
	/// <summary>
	/// The live state is General, CornerBars, Offset, Geometry, Elements and ElementIndices; the
	/// record methods copy references to these objects into and out of RecordSet entries.
	/// </summary>
	internal class WallCornerData : REXData
	{
		/// <summary>
		/// Display options for one joint, read and written as a unit inside each RecordSet entry.
		/// </summary>
		public class GeneralSettings : IPersistentState
		{
			private const double Tolerance = 1e-05;

			private WallCornerData owner;

			public int Index;

			public string Label;

			public int Mode;

			public bool ShowDimensions;

			public bool ShowLabels;

			public GeneralSettings(WallCornerData Data)
			{
				Reset();
				owner = Data;
			}

			public void Reset()
			{
				Index = 0;
				Label = "";
				Mode = 1;
				ShowDimensions = true;
				ShowLabels = true;
			}

			public void Validate()
			{
			}

			/// <summary>
			/// The write order must match Load exactly, because the stream carries no field tags.
			/// </summary>
			public void Save2(BinaryWriter w)
			{
				w.Write(Index);
				w.Write(Label);
				w.Write(Mode);
				w.Write(ShowDimensions);
				w.Write(ShowLabels);
			}

			/// <summary>
			/// Reset runs first so that a partial or failed read leaves defaults rather than values
			/// from an earlier load.
			/// </summary>
			public void Load(BinaryReader r)
			{
				Reset();
				Index = r.ReadInt32();
				Label = r.ReadString();
				Mode = r.ReadInt32();
				ShowDimensions = r.ReadBoolean();
				ShowLabels = r.ReadBoolean();
			}

			/// <summary>
			/// Only Index, Mode, ShowLabels and ShowDimensions are compared, so two objects that
			/// differ only in Label count as equal. Two null references compare equal, and one null
			/// against a non-null is unequal.
			/// </summary>
			public static bool operator ==(GeneralSettings a, GeneralSettings b)
			{
				if ((object)a != null && (object)b != null)
				{
					if (a.Index != b.Index)
					{
						return false;
					}
					if (a.Mode != b.Mode)
					{
						return false;
					}
					if (a.ShowLabels != b.ShowLabels)
					{
						return false;
					}
					if (a.ShowDimensions != b.ShowDimensions)
					{
						return false;
					}
				}
				if ((object)a == null && (object)b != null)
				{
					return false;
				}
				if ((object)b == null && (object)a != null)
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Defined through == so that the two operators always agree.
			/// </summary>
			public static bool operator !=(GeneralSettings a, GeneralSettings b)
			{
				if (a == b)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Bar choices and lengths for a joint. Names and indices are persisted, and Validate
		/// resolves them into the BarEntry, BarGeometry and LabeledDistance references.
		/// </summary>
		public class CornerBarSettings : IPersistentState
		{
			private const double Tolerance = 1e-05;

			private WallCornerData owner;

			public int WallIndex;

			public int LayoutIndex;

			public int BarIndex;

			public int DimensionIndex;

			public int SecondaryBarIndex;

			public int MaterialIndex;

			public int SecondaryMaterialIndex;

			public string WallLabel;

			public string BarLabel;

			public string MaterialLabel;

			public string SecondaryMaterialLabel;

			public string DimensionLabel;

			public string SecondaryDimensionLabel;

			public BarEntry WallLayout;

			public BarEntry SecondaryWallLayout;

			public BarGeometry Bar;

			public BarGeometry SecondaryBar;

			public LabeledDistance DimensionSelection;

			public LabeledDistance SecondaryDimensionSelection;

			public int Quantity;

			public double LengthA;

			public double LengthB;

			public double StartOffset;

			public double EndOffset;

			/// <summary>
			/// Ratio of StartLength to the primary layout diameter. Validate computes it and Save2
			/// persists it.
			/// </summary>
			public double StartScale;

			public double EndScale;

			/// <summary>
			/// A negative value means "not set yet", and Validate replaces it with the owner's
			/// DefaultOffset.
			/// </summary>
			public double StartLength;

			public double EndLength;

			public CornerBarSettings(WallCornerData Data)
			{
				Reset();
				owner = Data;
			}

			public void Reset()
			{
				WallIndex = 0;
				LayoutIndex = 0;
				DimensionIndex = 0;
				MaterialIndex = 0;
				SecondaryMaterialIndex = 0;
				WallLayout = null;
				SecondaryWallLayout = null;
				Bar = null;
				SecondaryBar = null;
				DimensionSelection = null;
				SecondaryDimensionSelection = null;
				Quantity = 0;
				LengthA = 0.0;
				LengthB = 0.0;
				StartOffset = 0.0;
				EndOffset = 0.0;
				// -1 is the unset marker that Validate looks for; 0 would be a valid length and
				// would not be replaced.
				StartLength = -1.0;
				EndLength = -1.0;
				WallLabel = "";
				BarLabel = "";
				MaterialLabel = "";
				SecondaryMaterialLabel = "";
				DimensionLabel = "";
				SecondaryDimensionLabel = "";
			}

			/// <summary>
			/// Call this after Load or after the owner's Geometry, Elements or defaults change. It
			/// clamps values to ranges derived from the geometry and re-resolves all object
			/// references from the owner's Elements.
			/// </summary>
			public void Validate()
			{
				// An out-of-range value is replaced with the default rather than clamped to the
				// nearer bound. For example, with Height1 = 3.0 the range is [MinimumLength, 1.5],
				// and an offset of 2.0 becomes DefaultSpacing.
				if (StartOffset < MinStartOffset() || StartOffset > MaxStartOffset())
				{
					StartOffset = owner.DefaultSpacing;
				}
				if (EndOffset < MinEndOffset() || EndOffset > MaxEndOffset())
				{
					EndOffset = owner.DefaultSpacing;
				}
				// Out-of-range lengths are reset to twice the minimum length, which is 0.02 with
				// metric defaults.
				if (LengthA < MinLengthA() || LengthA > MaxLengthA())
				{
					LengthA = owner.MinimumLength * 2.0;
				}
				if (LengthB < MinLengthB() || LengthB > MaxLengthB())
				{
					LengthB = owner.MinimumLength * 2.0;
				}
				if (StartLength < 0.0)
				{
					StartLength = owner.DefaultOffset;
				}
				if (EndLength < 0.0)
				{
					EndLength = owner.DefaultOffset;
				}
				// FindLayoutByName falls back to index 0 and then to a new BarEntry, so the
				// GetDiameter calls below have an object to call even with an empty layout list.
				WallLayout = owner.FindLayoutByName(WallLabel, LayoutIndex);
				SecondaryWallLayout = owner.FindLayoutByName(MaterialLabel, DimensionIndex);
				Bar = owner.FindBarByName(WallLayout, BarLabel, BarIndex);
				SecondaryBar = owner.FindBarByName(SecondaryWallLayout, SecondaryMaterialLabel, SecondaryBarIndex);
				// Only an empty selection is looked up. FindDimensionByName can return null, so
				// the next Validate tries again.
				if (DimensionSelection == null)
				{
					DimensionSelection = owner.FindDimensionByName(DimensionLabel, MaterialIndex);
				}
				if (SecondaryDimensionSelection == null)
				{
					SecondaryDimensionSelection = owner.FindDimensionByName(SecondaryDimensionLabel, SecondaryMaterialIndex);
				}
				// The scale is recomputed, and the length is then rebuilt from it. For example,
				// StartLength 0.6 with diameter 0.012 gives scale 50 and length 0.6. With diameter
				// 0, the scale stays 0, so StartLength becomes 0.
				BarEntry layout = WallLayout;
				double num = layout.GetDiameter();
				if (num != 0.0)
				{
					num = StartLength / num;
				}
				StartScale = num;
				StartLength = StartScale * layout.GetDiameter();
				layout = SecondaryWallLayout;
				num = layout.GetDiameter();
				if (num != 0.0)
				{
					num = EndLength / num;
				}
				EndScale = num;
				EndLength = EndScale * layout.GetDiameter();
			}

			/// <summary>
			/// The field order here defines the stream layout. EndOffset and the material and
			/// dimension fields come last, so Load can skip them for older file versions.
			/// </summary>
			public void Save2(BinaryWriter w)
			{
				w.Write(WallIndex);
				w.Write(LayoutIndex);
				w.Write(BarIndex);
				w.Write(DimensionIndex);
				w.Write(SecondaryBarIndex);
				w.Write(WallLabel);
				w.Write(BarLabel);
				w.Write(MaterialLabel);
				w.Write(SecondaryMaterialLabel);
				w.Write(Quantity);
				w.Write(LengthA);
				w.Write(LengthB);
				w.Write(StartOffset);
				w.Write(StartScale);
				w.Write(EndScale);
				w.Write(StartLength);
				w.Write(EndLength);
				w.Write(EndOffset);
				w.Write(MaterialIndex);
				w.Write(SecondaryMaterialIndex);
				w.Write(DimensionLabel);
				w.Write(SecondaryDimensionLabel);
			}

			/// <summary>
			/// This reads in Save2 order. It depends on the static FileVersion and LengthFactor
			/// being set by OnLoad before it is called.
			/// </summary>
			public void Load(BinaryReader r)
			{
				Reset();
				WallIndex = r.ReadInt32();
				LayoutIndex = r.ReadInt32();
				BarIndex = r.ReadInt32();
				DimensionIndex = r.ReadInt32();
				SecondaryBarIndex = r.ReadInt32();
				WallLabel = r.ReadString();
				BarLabel = r.ReadString();
				MaterialLabel = r.ReadString();
				SecondaryMaterialLabel = r.ReadString();
				Quantity = r.ReadInt32();
				// Stored lengths are multiplied by LengthFactor, which OnLoad sets to a non-1
				// value only for version-1 data. Scales are ratios and are read unchanged.
				LengthA = r.ReadDouble() * LengthFactor;
				LengthB = r.ReadDouble() * LengthFactor;
				StartOffset = r.ReadDouble() * LengthFactor;
				StartScale = r.ReadDouble();
				EndScale = r.ReadDouble();
				StartLength = r.ReadDouble() * LengthFactor;
				EndLength = r.ReadDouble() * LengthFactor;
				// Data older than version 2 has no separate end offset, so it takes the start
				// offset's value.
				EndOffset = StartOffset;
				if (FileVersion >= 2.0)
				{
					EndOffset = r.ReadDouble() * LengthFactor;
				}
				// Version 3 added the material indices and dimension labels. Older data keeps the
				// Reset values of 0 and an empty string.
				if (FileVersion >= 3.0)
				{
					MaterialIndex = r.ReadInt32();
					SecondaryMaterialIndex = r.ReadInt32();
					DimensionLabel = r.ReadString();
					SecondaryDimensionLabel = r.ReadString();
				}
			}

			/// <summary>
			/// The upper bound is half of GeometryMath.Min of the two wall thicknesses, floored at
			/// MinimumLength. If that minimum is 0.2, the bound is 0.1. If half of it falls below
			/// MinimumLength, only MinimumLength itself passes Validate.
			/// </summary>
			public double MaxLengthA()
			{
				double a = GeometryMath.Min(new double[2] { owner.Geometry.Thickness1, owner.Geometry.Thickness2 });
				double num = a / 2.0;
				if (num < owner.MinimumLength)
				{
					num = owner.MinimumLength;
				}
				return num;
			}

			/// <summary>
			/// This uses the same bound as MaxLengthA.
			/// </summary>
			public double MaxLengthB()
			{
				double a = GeometryMath.Min(new double[2] { owner.Geometry.Thickness1, owner.Geometry.Thickness2 });
				double num = a / 2.0;
				if (num < owner.MinimumLength)
				{
					num = owner.MinimumLength;
				}
				return num;
			}

			/// <summary>
			/// The upper bound is half of the first wall's height, floored at MinimumLength.
			/// MaxEndOffset does the same with Height2.
			/// </summary>
			public double MaxStartOffset()
			{
				double num = owner.Geometry.Height1 / 2.0;
				if (num < owner.MinimumLength)
				{
					num = owner.MinimumLength;
				}
				return num;
			}

			public double MaxEndOffset()
			{
				double num = owner.Geometry.Height2 / 2.0;
				if (num < owner.MinimumLength)
				{
					num = owner.MinimumLength;
				}
				return num;
			}

			/// <summary>
			/// All four lower bounds are the owner's MinimumLength, which OnSetDefaults sets from
			/// the unit system.
			/// </summary>
			public double MinLengthA()
			{
				return owner.MinimumLength;
			}

			public double MinLengthB()
			{
				return owner.MinimumLength;
			}

			public double MinStartOffset()
			{
				return owner.MinimumLength;
			}

			public double MinEndOffset()
			{
				return owner.MinimumLength;
			}

			/// <summary>
			/// Returns the first wall's length minus the part taken by the joint. That part is
			/// built from half-thicknesses projected through the joint angle, and the formula
			/// depends on the joint type.
			/// </summary>
			public double StartCornerAdjustment()
			{
				// With fewer than two walls there is no joint, so nothing is subtracted.
				if (owner.Geometry.CountWall <= 1)
				{
					return 0.0;
				}
				switch (owner.Geometry.typeJoint)
				{
				// At a right angle, Tan is huge and the Thickness1 term is near 0. With t2 = 0.3
				// and length 4.0 the result is about 3.85. At 120 degrees with t1 = 0.2, the terms
				// are 0.1732 + 0.0577, less 0.1155 for the obtuse angle, giving 4.0 - 0.2309 +
				// 0.1155 = 3.8846.
				case TypeShape.CORNER:
				{
					DataWall dataWall = owner.Geometry.DataWall(owner.Geometry.IndxFisrtElem);
					double num = Math.Abs(owner.Geometry.Thickness2 / 2.0 / Math.Sin(owner.Geometry.Angle));
					num += Math.Abs(owner.Geometry.Thickness1 / 2.0 / Math.Tan(owner.Geometry.Angle));
					if (owner.Geometry.Angle > Math.PI / 2.0)
					{
						num -= Math.Abs(owner.Geometry.Thickness1 / Math.Tan(owner.Geometry.Angle));
					}
					return dataWall.length - num;
				}
				case TypeShape.T_SHAPE:
				{
					DataWall dataWall = owner.Geometry.DataWall(owner.Geometry.IndxFisrtElem);
					double num = Math.Abs(owner.Geometry.Thickness2 / 2.0 / Math.Sin(owner.Geometry.Angle));
					// For a T joint, the Thickness1 term is subtracted or added depending on
					// whether the wall is near its start and on which side of a right angle the
					// joint lies.
					if (dataWall.IsNearStart && owner.Geometry.Angle > Math.PI / 2.0 || !dataWall.IsNearStart && owner.Geometry.Angle < Math.PI / 2.0)
					{
						num -= Math.Abs(owner.Geometry.Thickness1 / 2.0 / Math.Tan(owner.Geometry.Angle));
					}
					else
					{
						num += Math.Abs(owner.Geometry.Thickness1 / 2.0 / Math.Tan(owner.Geometry.Angle));
					}
					return dataWall.length - num;
				}
				case TypeShape.CROSS:
				{
					DataWall dataWall = owner.Geometry.DataWall(owner.Geometry.IndxFisrtElem);
					double num = Math.Abs(owner.Geometry.Thickness2 / 2.0 / Math.Sin(owner.Geometry.Angle));
					num += Math.Abs(owner.Geometry.Thickness1 / 2.0 / Math.Tan(owner.Geometry.Angle));
					return dataWall.length - num;
				}
				default:
					return 0.0;
				}
			}

			/// <summary>
			/// This mirrors StartCornerAdjustment for the second wall, with the two thicknesses
			/// swapped. T and cross joints share one formula here, with the Thickness2 term always
			/// added.
			/// </summary>
			public double EndCornerAdjustment()
			{
				if (owner.Geometry.CountWall <= 1)
				{
					return 0.0;
				}
				switch (owner.Geometry.typeJoint)
				{
				case TypeShape.CORNER:
				{
					DataWall dataWall = owner.Geometry.DataWall(owner.Geometry.IndxSecondElem);
					double num = Math.Abs(owner.Geometry.Thickness1 / 2.0 / Math.Sin(owner.Geometry.Angle));
					num += Math.Abs(owner.Geometry.Thickness2 / 2.0 / Math.Tan(owner.Geometry.Angle));
					if (owner.Geometry.Angle > Math.PI / 2.0)
					{
						num -= Math.Abs(owner.Geometry.Thickness2 / Math.Tan(owner.Geometry.Angle));
					}
					return dataWall.length - num;
				}
				case TypeShape.T_SHAPE:
				case TypeShape.CROSS:
				{
					DataWall dataWall = owner.Geometry.DataWall(owner.Geometry.IndxSecondElem);
					double num = Math.Abs(owner.Geometry.Thickness1 / 2.0 / Math.Sin(owner.Geometry.Angle));
					num += Math.Abs(owner.Geometry.Thickness2 / 2.0 / Math.Tan(owner.Geometry.Angle));
					return dataWall.length - num;
				}
				default:
					return 0.0;
				}
			}

			/// <summary>
			/// Lengths, offsets and scales count as equal within 1e-05. The version-3 fields are
			/// compared only while the static FileVersion is at least 3, so the result depends on
			/// the last loaded version.
			/// </summary>
			public static bool operator ==(CornerBarSettings a, CornerBarSettings b)
			{
				if ((object)a != null && (object)b != null)
				{
					if (a.WallIndex != b.WallIndex)
					{
						return false;
					}
					if (a.LayoutIndex != b.LayoutIndex)
					{
						return false;
					}
					if (a.DimensionIndex != b.DimensionIndex)
					{
						return false;
					}
					if (a.WallLabel != b.WallLabel)
					{
						return false;
					}
					if (a.MaterialLabel != b.MaterialLabel)
					{
						return false;
					}
					if (Math.Abs(a.LengthA - b.LengthA) > Tolerance)
					{
						return false;
					}
					if (Math.Abs(a.LengthB - b.LengthB) > Tolerance)
					{
						return false;
					}
					if (Math.Abs(a.StartOffset - b.StartOffset) > Tolerance)
					{
						return false;
					}
					if (Math.Abs(a.EndOffset - b.EndOffset) > Tolerance)
					{
						return false;
					}
					if (Math.Abs(a.StartScale - b.StartScale) > Tolerance)
					{
						return false;
					}
					if (Math.Abs(a.EndScale - b.EndScale) > Tolerance)
					{
						return false;
					}
					if (Math.Abs(a.StartLength - b.StartLength) > Tolerance)
					{
						return false;
					}
					if (Math.Abs(a.EndLength - b.EndLength) > Tolerance)
					{
						return false;
					}
					// FileVersion is 4 from the constructor until OnLoad replaces it.
					if (FileVersion >= 3.0)
					{
						if (a.MaterialIndex != b.MaterialIndex)
						{
							return false;
						}
						if (a.SecondaryMaterialIndex != b.SecondaryMaterialIndex)
						{
							return false;
						}
						if (a.DimensionLabel != b.DimensionLabel)
						{
							return false;
						}
						if (a.SecondaryDimensionLabel != b.SecondaryDimensionLabel)
						{
							return false;
						}
					}
				}
				if ((object)a == null && (object)b != null)
				{
					return false;
				}
				if ((object)b == null && (object)a != null)
				{
					return false;
				}
				return true;
			}

			public static bool operator !=(CornerBarSettings a, CornerBarSettings b)
			{
				if (a == b)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// A plain ElementCollection that can refill itself from another collection.
		/// </summary>
		public class ElementSnapshot : ElementCollection
		{
			public ElementSnapshot()
			{
				Reset();
			}

			public override void Reset()
			{
				base.Reset();
			}

			/// <summary>
			/// Clears this collection and then appends every index, layout, material and dimension
			/// of source in order. The element objects themselves are shared with source.
			/// </summary>
			public void CopyFrom(ElementCollection source)
			{
				Reset();
				for (int i = 0; i < source.IndexCount(); i++)
				{
					AddIndex(source.GetIndex(i));
				}
				for (int j = 0; j < source.LayoutCount(); j++)
				{
					AddLayout(source.GetLayout(j));
				}
				for (int k = 0; k < source.MaterialCount(); k++)
				{
					AddMaterial(source.GetMaterial(k));
				}
				for (int l = 0; l < source.DimensionCount(); l++)
				{
					AddDimension(source.GetDimension(l));
				}
			}
		}

		/// <summary>
		/// An ElementCollection with extra descriptive fields. Reset clears them to empty or zero.
		/// </summary>
		public class DetailedElementSnapshot : ElementCollection
		{
			public int Index;

			public string Label;

			public string Name;

			public string Description;

			public string Category;

			public double Value;

			public double Scale;

			public bool IsVisible;

			public bool IsLocked;

			public DetailedElementSnapshot()
			{
				Reset();
			}

			public override void Reset()
			{
				base.Reset();
				Index = 0;
				Label = "";
				Name = "";
				Description = "";
				Category = "";
				Value = 0.0;
				Scale = 0.0;
				IsVisible = false;
				IsLocked = false;
			}

			/// <summary>
			/// Copies only the four inherited lists. The extra fields keep their Reset values after
			/// the call.
			/// </summary>
			public void CopyFrom(ElementCollection source)
			{
				Reset();
				for (int i = 0; i < source.IndexCount(); i++)
				{
					AddIndex(source.GetIndex(i));
				}
				for (int j = 0; j < source.LayoutCount(); j++)
				{
					AddLayout(source.GetLayout(j));
				}
				for (int k = 0; k < source.MaterialCount(); k++)
				{
					AddMaterial(source.GetMaterial(k));
				}
				for (int l = 0; l < source.DimensionCount(); l++)
				{
					AddDimension(source.GetDimension(l));
				}
			}
		}

		/// <summary>
		/// Holds the choices available to the settings objects (bar layouts, cover options and
		/// labeled distances) plus a list of integer indices. Only the indices are persisted.
		/// </summary>
		public class ElementCollection
		{
			private List<BarEntry> layouts;

			private List<CoverOption> materials;

			private List<LabeledDistance> dimensions;

			private List<int> indices;

			public ElementCollection()
			{
				Reset();
			}

			/// <summary>
			/// Replaces the lists with new ones instead of clearing them, so ReadOnlyCollection
			/// views taken before the call keep showing the old contents.
			/// </summary>
			public virtual void Reset()
			{
				layouts = new List<BarEntry>();
				materials = new List<CoverOption>();
				dimensions = new List<LabeledDistance>();
				indices = new List<int>();
			}

			/// <summary>
			/// Writes the count and then each index. Layouts, materials and dimensions are not
			/// written and must be filled again after loading.
			/// </summary>
			public void Save3(BinaryWriter w)
			{
				w.Write(indices.Count);
				for (int i = 0; i < indices.Count; i++)
				{
					w.Write(indices[i]);
				}
			}

			/// <summary>
			/// Appends to whatever indices are already present; the constructor's Reset gives an
			/// empty list to start from.
			/// </summary>
			public void Load(BinaryReader r)
			{
				int num = r.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					indices.Add(r.ReadInt32());
				}
			}

			public void AddLayout(BarEntry dataColumnSys)
			{
				layouts.Add(dataColumnSys);
			}

			public void AddMaterial(CoverOption dataFHole)
			{
				materials.Add(dataFHole);
			}

			public void AddDimension(LabeledDistance materialConfinement)
			{
				dimensions.Add(materialConfinement);
			}

			public void AddIndex(int indxColumn)
			{
				indices.Add(indxColumn);
			}

			public void ClearLayouts()
			{
				layouts.Clear();
			}

			public void ClearMaterials()
			{
				materials.Clear();
			}

			public void ClearDimensions()
			{
				dimensions.Clear();
			}

			public void ClearIndices()
			{
				indices.Clear();
			}

			/// <summary>
			/// Returns a read-only view over the live list, so later Add and Clear calls show
			/// through it.
			/// </summary>
			public ReadOnlyCollection<BarEntry> Layouts()
			{
				return new ReadOnlyCollection<BarEntry>(layouts);
			}

			public ReadOnlyCollection<CoverOption> Materials()
			{
				return new ReadOnlyCollection<CoverOption>(materials);
			}

			/// <summary>
			/// Keeps the materials whose angle lies between π/2 and π, with both ends included
			/// within 1e-05. For angles 0, π/2 and 3π/4, the last two are kept.
			/// </summary>
			public ReadOnlyCollection<CoverOption> FilteredMaterials()
			{
				List<CoverOption> list = new List<CoverOption>();
				double num = Math.PI / 2.0;
				double num2 = Math.PI;
				foreach (CoverOption item in materials)
				{
					double num3 = item.GetAngle();
					if (num < num3 && num3 < num2 || (Math.Abs(num - num3) < 1E-05 || Math.Abs(num2 - num3) < 1E-05))
					{
						list.Add(item);
					}
				}
				// If no material falls in the range, all materials are returned rather than an
				// empty list.
				if (list.Count != 0)
				{
					return new ReadOnlyCollection<CoverOption>(list);
				}
				return Materials();
			}

			public ReadOnlyCollection<LabeledDistance> Dimensions()
			{
				return new ReadOnlyCollection<LabeledDistance>(dimensions);
			}

			/// <summary>
			/// An out-of-range index gives a new, unattached BarEntry instead of an exception.
			/// GetMaterial and GetDimension behave the same way.
			/// </summary>
			public BarEntry GetLayout(int indxColumn)
			{
				if (indxColumn >= 0 && indxColumn < layouts.Count)
				{
					return layouts[indxColumn];
				}
				return new BarEntry();
			}

			/// <summary>
			/// Matching uses BarEntry's == and returns the first hit, or -1.
			/// </summary>
			public int IndexOfLayout(BarEntry dataColumnSys)
			{
				for (int i = 0; i < layouts.Count; i++)
				{
					if (layouts[i] == dataColumnSys)
					{
						return i;
					}
				}
				return -1;
			}

			public CoverOption GetMaterial(int indxColumn)
			{
				if (indxColumn >= 0 && indxColumn < materials.Count)
				{
					return materials[indxColumn];
				}
				return new CoverOption();
			}

			public int IndexOfMaterial(CoverOption dataFHole)
			{
				for (int i = 0; i < materials.Count; i++)
				{
					if (materials[i] == dataFHole)
					{
						return i;
					}
				}
				return -1;
			}

			public LabeledDistance GetDimension(int indxColumn)
			{
				if (indxColumn >= 0 && indxColumn < dimensions.Count)
				{
					return dimensions[indxColumn];
				}
				return new LabeledDistance();
			}

			public int IndexOfDimension(LabeledDistance materialConfinement)
			{
				for (int i = 0; i < dimensions.Count; i++)
				{
					if (dimensions[i] == materialConfinement)
					{
						return i;
					}
				}
				return -1;
			}

			/// <summary>
			/// An out-of-range index returns 0, which cannot be told apart from a stored 0.
			/// </summary>
			public int GetIndex(int indxColumn)
			{
				if (indxColumn >= 0 && indxColumn < indices.Count)
				{
					return indices[indxColumn];
				}
				return 0;
			}

			public int LayoutCount()
			{
				return layouts.Count;
			}

			public int MaterialCount()
			{
				return materials.Count;
			}

			public int DimensionCount()
			{
				return dimensions.Count;
			}

			public int IndexCount()
			{
				return indices.Count;
			}
		}

		/// <summary>
		/// Seven parallel lists, one entry per wall group, that must always be added to, replaced
		/// in and removed from at the same position. An entry is located by its list of wall IDs in
		/// ElementIndexLists.
		/// </summary>
		private class RecordSet : IPersistentState
		{
			private WallCornerData owner;

			public List<string> LayoutNames;

			public List<GeneralSettings> GeneralSettingsList;

			public List<CornerBarSettings> CornerBarList;

			public List<OffsetSettings> OffsetList;

			public List<DataGeometry> GeometryList;

			public List<ElementCollection> ElementList;

			public List<List<int>> ElementIndexLists;

			public RecordSet(WallCornerData Data)
			{
				LayoutNames = new List<string>();
				GeneralSettingsList = new List<GeneralSettings>();
				CornerBarList = new List<CornerBarSettings>();
				OffsetList = new List<OffsetSettings>();
				GeometryList = new List<DataGeometry>();
				ElementList = new List<ElementCollection>();
				ElementIndexLists = new List<List<int>>();
				owner = Data;
			}

			/// <summary>
			/// LayoutNames sets the count, and Save2 indexes the other six lists with it.
			/// </summary>
			public int Count()
			{
				return LayoutNames.Count;
			}

			/// <summary>
			/// For each entry this writes the name, the three settings objects, the geometry, the
			/// element indices and then the ID list, which is the order Load reads back.
			/// </summary>
			public void Save2(BinaryWriter w)
			{
				w.Write(Count());
				for (int i = 0; i < Count(); i++)
				{
					w.Write(LayoutNames[i]);
					GeneralSettingsList[i].Save2(w);
					CornerBarList[i].Save2(w);
					OffsetList[i].Save2(w);
					GeometryList[i].Save(w);
					ElementList[i].Save3(w);
					List<int> list = ElementIndexLists[i];
					w.Write(list.Count);
					for (int j = 0; j < list.Count; j++)
					{
						w.Write(list[j]);
					}
				}
			}

			/// <summary>
			/// Objects for an entry are created with this record set's owner, so their Validate
			/// later reads that owner's geometry and defaults.
			/// </summary>
			public void Load(BinaryReader r)
			{
				GeneralSettings item = null;
				int num = r.ReadInt32();
				try
				{
					for (int i = 0; i < num; i++)
					{
						item = new GeneralSettings(owner);
						CornerBarSettings cornerBars = new CornerBarSettings(owner);
						OffsetSettings offset = new OffsetSettings(owner);
						DataGeometry dataGeometry = new DataGeometry();
						ElementCollection elements = new ElementCollection();
						List<int> list = new List<int>();
						// The name is added before the rest of the entry is read. If a read fails
						// partway, the lists are out of step until the catch block resets them.
						LayoutNames.Add(r.ReadString());
						item.Load(r);
						cornerBars.Load(r);
						offset.Load(r);
						dataGeometry.Load(r);
						elements.Load(r);
						int num2 = r.ReadInt32();
						for (int j = 0; j < num2; j++)
						{
							list.Add(r.ReadInt32());
						}
						GeneralSettingsList.Add(item);
						CornerBarList.Add(cornerBars);
						OffsetList.Add(offset);
						GeometryList.Add(dataGeometry);
						ElementList.Add(elements);
						ElementIndexLists.Add(list);
					}
				}
				catch
				{
					// Any read failure empties every list, so a damaged stream yields an empty
					// record set rather than a partial one.
					Reset();
				}
			}

			public void Reset()
			{
				LayoutNames.Clear();
				GeneralSettingsList.Clear();
				CornerBarList.Clear();
				OffsetList.Clear();
				GeometryList.Clear();
				ElementList.Clear();
				ElementIndexLists.Clear();
			}

			public void Validate()
			{
			}

			/// <summary>
			/// Entries are compared position by position: the ID lists in order, the name, and the
			/// settings and geometry through their own operators. ElementList does not take part.
			/// </summary>
			public static bool operator ==(RecordSet a, RecordSet b)
			{
				if ((object)a != null && (object)b != null)
				{
					if (a.Count() != b.Count())
					{
						return false;
					}
					for (int i = 0; i < a.Count(); i++)
					{
						if (a.ElementIndexLists[i].Count != b.ElementIndexLists[i].Count)
						{
							return false;
						}
						for (int j = 0; j < a.ElementIndexLists[i].Count; j++)
						{
							if (a.ElementIndexLists[i][j] != b.ElementIndexLists[i][j])
							{
								return false;
							}
						}
						if (a.LayoutNames[i] != b.LayoutNames[i])
						{
							return false;
						}
						if (a.GeneralSettingsList[i] != b.GeneralSettingsList[i])
						{
							return false;
						}
						if (a.OffsetList[i] != b.OffsetList[i])
						{
							return false;
						}
						if (a.CornerBarList[i] != b.CornerBarList[i])
						{
							return false;
						}
						if (a.GeometryList[i] != b.GeometryList[i])
						{
							return false;
						}
					}
				}
				if ((object)a == null && (object)b != null)
				{
					return false;
				}
				if ((object)b == null && (object)a != null)
				{
					return false;
				}
				return true;
			}

			public static bool operator !=(RecordSet a, RecordSet b)
			{
				if (a == b)
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Matches an entry whose ID list holds the same set of values, ignoring order and
			/// duplicates, so [1,2] matches [2,1] and [1,1,2]. Returns the first match, or -1.
			/// </summary>
			public int IndexOfElements(List<int> relationWallIDList)
			{
				for (int i = 0; i < ElementIndexLists.Count; i++)
				{
					List<int> b = ElementIndexLists[i];
					if (ContainsAll(b, relationWallIDList) && ContainsAll(relationWallIDList, b))
					{
						return i;
					}
				}
				return -1;
			}

			/// <summary>
			/// Removes one matching entry from all seven lists. It returns true only if an entry
			/// was removed and at least one entry remains, so false also means "now empty".
			/// </summary>
			public bool RemoveRecord(List<int> relationWallIDList)
			{
				int num = IndexOfElements(relationWallIDList);
				if (num >= 0)
				{
					LayoutNames.RemoveAt(num);
					GeneralSettingsList.RemoveAt(num);
					CornerBarList.RemoveAt(num);
					OffsetList.RemoveAt(num);
					GeometryList.RemoveAt(num);
					ElementList.RemoveAt(num);
					ElementIndexLists.RemoveAt(num);
					if (LayoutNames.Count == 0)
					{
						return false;
					}
					return true;
				}
				return false;
			}

			/// <summary>
			/// True when every value of a occurs in b. An empty a always passes.
			/// </summary>
			private bool ContainsAll(List<int> a, List<int> b)
			{
				foreach (int item in a)
				{
					if (!b.Contains(item))
					{
						return false;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// A list of history entries with no behavior of its own.
		/// </summary>
		public class HistoryBuffer
		{
			public List<HistoryEntry> Entries = new List<HistoryEntry>();
		}

		public class HistoryEntry
		{
			public string Title;

			public string Name;

			public string Description;

			public string Unit;

			public int Precision;

			public double Width;

			public double Height;
		}

		/// <summary>
		/// Offset choices for a joint, persisted by name and index and resolved into references by
		/// Validate.
		/// </summary>
		public class OffsetSettings : IPersistentState
		{
			private const double Tolerance = 1E-05;

			private WallCornerData owner;

			public int LayoutIndex;

			public int SideIndex;

			public int Position;

			public string LayoutName;

			public string ElementName;

			public string MaterialName;

			public BarEntry Layout;

			public BarGeometry Span;

			public LabeledDistance Dimension;

			public bool IsEnabled;

			public double Offset;

			public OffsetSettings(WallCornerData Data)
			{
				Reset();
				owner = Data;
			}

			public void Reset()
			{
				Offset = 0.0;
				IsEnabled = true;
				LayoutIndex = 0;
				SideIndex = 0;
				Position = 0;
				LayoutName = "";
				ElementName = "";
				MaterialName = "";
				Layout = null;
				Span = null;
				Dimension = null;
			}

			/// <summary>
			/// An out-of-range Offset is reset to MinimumLength. The layout and bar are then
			/// resolved again from names, falling back to the stored indices.
			/// </summary>
			public void Validate()
			{
				if (Offset < MinOffset() || Offset > MaxOffset())
				{
					Offset = owner.MinimumLength;
				}
				Layout = owner.FindLayoutByName(LayoutName, LayoutIndex);
				Span = owner.FindBarByName(Layout, ElementName, SideIndex);
				// FindDimensionByName returns null for an unknown name with an out-of-range index,
				// so this lookup is repeated on every Validate until it succeeds.
				if (Dimension == null)
				{
					Dimension = owner.FindDimensionByName(MaterialName, Position);
				}
			}

			/// <summary>
			/// Offset is written between the names and IsEnabled, and Load must read in this order.
			/// </summary>
			public void Save2(BinaryWriter w)
			{
				w.Write(LayoutIndex);
				w.Write(SideIndex);
				w.Write(LayoutName);
				w.Write(ElementName);
				w.Write(Offset);
				w.Write(IsEnabled);
				w.Write(Position);
				w.Write(MaterialName);
			}

			public void Load(BinaryReader r)
			{
				Reset();
				LayoutIndex = r.ReadInt32();
				SideIndex = r.ReadInt32();
				LayoutName = r.ReadString();
				ElementName = r.ReadString();
				Offset = r.ReadDouble() * LengthFactor;
				IsEnabled = r.ReadBoolean();
				// Version 3 added Position and MaterialName; older data keeps 0 and an empty
				// string.
				if (FileVersion >= 3.0)
				{
					Position = r.ReadInt32();
					MaterialName = r.ReadString();
				}
			}

			/// <summary>
			/// The upper bound is half of GeometryMath.Min of the two heights, floored at
			/// MinimumLength. If that minimum is 2.4, the bound is 1.2.
			/// </summary>
			public double MaxOffset()
			{
				double a = GeometryMath.Min(new double[2] { owner.Geometry.Height1, owner.Geometry.Height2 });
				double num = a;
				double num2 = num / 2.0;
				if (num2 < owner.MinimumLength)
				{
					num2 = owner.MinimumLength;
				}
				return num2;
			}

			public double MinOffset()
			{
				return owner.MinimumLength;
			}

			/// <summary>
			/// Compares LayoutIndex, LayoutName, Offset (within 1e-05) and IsEnabled, plus Position
			/// and MaterialName when the static FileVersion is at least 3.
			/// </summary>
			public static bool operator ==(OffsetSettings a, OffsetSettings b)
			{
				if ((object)a != null && (object)b != null)
				{
					if (a.LayoutIndex != b.LayoutIndex)
					{
						return false;
					}
					if (a.LayoutName != b.LayoutName)
					{
						return false;
					}
					if (Math.Abs(a.Offset - b.Offset) > Tolerance)
					{
						return false;
					}
					if (a.IsEnabled != b.IsEnabled)
					{
						return false;
					}
					if (FileVersion >= 3.0)
					{
						if (a.Position != b.Position)
						{
							return false;
						}
						if (a.MaterialName != b.MaterialName)
						{
							return false;
						}
					}
				}
				if ((object)a == null && (object)b != null)
				{
					return false;
				}
				if ((object)b == null && (object)a != null)
				{
					return false;
				}
				return true;
			}

			public static bool operator !=(OffsetSettings a, OffsetSettings b)
			{
				if (a == b)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// The contract shared by the settings types and RecordSet: Load must read exactly what
		/// Save2 writes, and Validate is called once the owner's data is in place.
		/// </summary>
		public interface IPersistentState
		{
			void Reset();

			void Validate();

			void Save2(BinaryWriter w);

			void Load(BinaryReader r);
		}

		/// <summary>
		/// A scale applied to lengths in nested Load methods. It is static and shared by every
		/// instance, and OnLoad sets it before reading.
		/// </summary>
		public static double LengthFactor = 1.0;

		/// <summary>
		/// Centimetres in an eighth of an inch: imperial bar sizes and cover names count eighths of
		/// an inch.
		/// </summary>
		public const double CmPerInch = 2.54 / 8.0;

		/// <summary>
		/// The version of the data currently being read. It is static, so a load for one instance
		/// changes how every instance's Load and equality operators behave.
		/// </summary>
		public static double FileVersion;

		public bool UseCustomLayout;

		public string LayoutName;

		public GeneralSettings General;

		public CornerBarSettings CornerBars;

		public OffsetSettings Offset;

		public DataGeometry Geometry;

		public HistoryBuffer History;

		public ElementCollection Elements;

		public List<int> ElementIndices;

		public bool IsLoading;

		public int LoadCount;

		/// <summary>
		/// The lower bound for lengths and offsets, and the floor for every Max method. It is 0
		/// until OnSetDefaults runs.
		/// </summary>
		public double MinimumLength;

		public double DefaultOffset;

		public double DefaultSpacing;

		public double DefaultCover;

		/// <summary>
		/// Record sets read in non-file mode or added by AddRecord. SelectRecord picks one of them
		/// by position.
		/// </summary>
		private List<RecordSet> recordSets;

		/// <summary>
		/// The record set chosen by the last SelectRecord. OnSave writes it in non-file mode, and
		/// it is null when nothing valid is selected.
		/// </summary>
		private RecordSet currentRecords;

		public WallCornerData(REXExtension Ext)
			: base(Ext)
		{
			base.VersionCurrent = 4L;
			// FileVersion starts at the current version, so the version-3 comparisons apply before
			// any load.
			FileVersion = 4.0;
			LayoutName = "";
			UseCustomLayout = false;
			General = new GeneralSettings(this);
			CornerBars = new CornerBarSettings(this);
			Offset = new OffsetSettings(this);
			Geometry = new DataGeometry();
			Elements = new ElementCollection();
			ElementIndices = new List<int>();
			History = new HistoryBuffer();
			recordSets = new List<RecordSet>();
			LoadCount = 0;
			IsLoading = false;
		}

		/// <summary>
		/// Unit systems other than Imperial and Metric leave the four lengths unchanged.
		/// </summary>
		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			LoadCount = 0;
			if (UnitsSystem == REXUnitsSystemType.Imperial)
			{
				MinimumLength = 0.010668;
				DefaultSpacing = 0.1524;
				DefaultOffset = 0.6098;
				DefaultCover = 0.3048;
			}
			else if (UnitsSystem == REXUnitsSystemType.Metric)
			{
				MinimumLength = 0.01;
				DefaultSpacing = 0.15;
				DefaultOffset = 0.6;
				DefaultCover = 0.3;
			}
		}

		/// <summary>
		/// Always writes UseCustomLayout first, because OnLoad reads it for version 4 data before
		/// the record set.
		/// </summary>
		protected override bool OnSave(ref BinaryWriter w)
		{
			w.Write(UseCustomLayout);
			// In file mode, the live state is wrapped as a one-entry record set and written.
			if (base.Mode == REXExtensionData.DataMode.ModeFile)
			{
				RecordSet records = new RecordSet(this);
				records.LayoutNames.Add(LayoutName);
				records.GeneralSettingsList.Add(General);
				records.CornerBarList.Add(CornerBars);
				records.OffsetList.Add(Offset);
				records.GeometryList.Add(Geometry);
				records.ElementList.Add(Elements);
				records.ElementIndexLists.Add(ElementIndices);
				records.Save2(w);
			}
			else if (currentRecords != null)
			{
				// The live state replaces the entry keyed by ElementIndices, if there is one. The
				// whole selected set is then written, including the other wall groups.
				int num = currentRecords.IndexOfElements(ElementIndices);
				if (num >= 0)
				{
					currentRecords.LayoutNames[num] = LayoutName;
					currentRecords.GeneralSettingsList[num] = General;
					currentRecords.CornerBarList[num] = CornerBars;
					currentRecords.OffsetList[num] = Offset;
					currentRecords.GeometryList[num] = Geometry;
					currentRecords.ElementList[num] = Elements;
					currentRecords.ElementIndexLists[num] = ElementIndices;
				}
				currentRecords.Save2(w);
			}
			else
			{
				// With no record set selected an empty one is written, so the loader finds its count.
				new RecordSet(this).Save2(w);
			}
			return true;
		}

		/// <summary>
		/// Sets the static version and length scale before any nested Load runs, because those
		/// reads depend on them.
		/// </summary>
		protected override bool OnLoad(ref BinaryReader r)
		{
			IsLoading = true;
			FileVersion = base.VersionLoaded;
			// Only version-1 data gets a scale other than 1.
			LengthFactor = (base.VersionLoaded == 1) ? 3.280839895013123 : 1.0;
			// Data older than version 4 has no leading flag, so the stream starts directly with
			// the record set.
			if (base.VersionLoaded >= 4)
			{
				UseCustomLayout = r.ReadBoolean();
			}
			if (base.Mode == REXExtensionData.DataMode.ModeFile)
			{
				RecordSet records = new RecordSet(this);
				records.Load(r);
				// Only the first entry is applied to the live state. An empty or failed read
				// leaves the live state unchanged.
				if (records.Count() > 0)
				{
					LayoutName = records.LayoutNames[0];
					General = records.GeneralSettingsList[0];
					CornerBars = records.CornerBarList[0];
					Offset = records.OffsetList[0];
					Geometry = records.GeometryList[0];
					ElementIndices = records.ElementIndexLists[0];
				}
			}
			else if (base.VersionLoaded >= 1)
			{
				// Outside file mode, each load appends another record set, so the position of a
				// record set in recordSets follows load order.
				RecordSet item = new RecordSet(this);
				item.Load(r);
				recordSets.Add(item);
			}
			// Counts completed loads. OnSetDefaults resets the count to 0.
			LoadCount++;
			return true;
		}

		/// <summary>
		/// Stores references to the live settings objects, so later edits to General or the other
		/// settings through those objects also appear in this record until the fields are
		/// reassigned.
		/// </summary>
		public void AddRecord(List<int> relationWallIDList)
		{
			RecordSet obj = new RecordSet(this);
			obj.LayoutNames.Add(LayoutName);
			obj.GeneralSettingsList.Add(General);
			obj.CornerBarList.Add(CornerBars);
			obj.OffsetList.Add(Offset);
			obj.GeometryList.Add(Geometry);
			obj.ElementList.Add(Elements);
			obj.ElementIndexLists.Add(relationWallIDList);
			recordSets.Add(obj);
		}

		/// <summary>
		/// Always clears the selection first, so an invalid index leaves no record set selected.
		/// </summary>
		public bool SelectRecord(int indx)
		{
			currentRecords = null;
			if (indx >= 0 && indx < recordSets.Count)
			{
				currentRecords = recordSets[indx];
				return true;
			}
			return false;
		}

		/// <summary>
		/// Looks up the entry by relationWallIDList, but a new entry is stored under
		/// ElementIndices. On a match, all lists except ElementList are overwritten with the live
		/// state.
		/// </summary>
		public void StoreRecord(List<int> relationWallIDList, int indx)
		{
			if (SelectRecord(indx))
			{
				int num = currentRecords.IndexOfElements(relationWallIDList);
				if (num < 0)
				{
					currentRecords.LayoutNames.Add(LayoutName);
					currentRecords.GeneralSettingsList.Add(General);
					currentRecords.CornerBarList.Add(CornerBars);
					currentRecords.OffsetList.Add(Offset);
					currentRecords.GeometryList.Add(Geometry);
					currentRecords.ElementList.Add(Elements);
					currentRecords.ElementIndexLists.Add(ElementIndices);
					return;
				}
				currentRecords.LayoutNames[num] = LayoutName;
				currentRecords.GeneralSettingsList[num] = General;
				currentRecords.CornerBarList[num] = CornerBars;
				currentRecords.OffsetList[num] = Offset;
				currentRecords.GeometryList[num] = Geometry;
				currentRecords.ElementIndexLists[num] = ElementIndices;
			}
		}

		/// <summary>
		/// For set 0 a matching entry is copied into the live state. For other sets the live state
		/// is written into the matching entry, or appended when there is none.
		/// </summary>
		public void RestoreRecord(List<int> relationWallIDList, int indx)
		{
			if (!SelectRecord(indx))
			{
				return;
			}
			int num = currentRecords.IndexOfElements(relationWallIDList);
			if (num >= 0)
			{
				// Set 0 is the one whose saved values are restored; every later set receives the
				// current values.
				if (indx == 0)
				{
					LayoutName = currentRecords.LayoutNames[num];
					General = currentRecords.GeneralSettingsList[num];
					CornerBars = currentRecords.CornerBarList[num];
					Offset = currentRecords.OffsetList[num];
					Geometry = currentRecords.GeometryList[num];
					Elements = currentRecords.ElementList[num];
					ElementIndices = currentRecords.ElementIndexLists[num];
					return;
				}
				// The entry is left as it is when the name, the three settings and the geometry
				// all compare equal through their operators. The tolerances and field subsets of
				// those operators therefore decide this case.
				if (!(LayoutName != currentRecords.LayoutNames[num]) && !(General != currentRecords.GeneralSettingsList[num]) && !(CornerBars != currentRecords.CornerBarList[num]) && !(Offset != currentRecords.OffsetList[num]) && !(Geometry != currentRecords.GeometryList[num]))
				{
					return;
				}
				currentRecords.LayoutNames[num] = LayoutName;
				currentRecords.GeneralSettingsList[num] = General;
				currentRecords.CornerBarList[num] = CornerBars;
				currentRecords.OffsetList[num] = Offset;
				currentRecords.GeometryList[num] = Geometry;
				currentRecords.ElementList[num] = Elements;
				currentRecords.ElementIndexLists[num] = ElementIndices;
			}
			else
			{
				currentRecords.LayoutNames.Add(LayoutName);
				currentRecords.GeneralSettingsList.Add(General);
				currentRecords.CornerBarList.Add(CornerBars);
				currentRecords.OffsetList.Add(Offset);
				currentRecords.GeometryList.Add(Geometry);
				currentRecords.ElementList.Add(Elements);
				currentRecords.ElementIndexLists.Add(ElementIndices);
			}
		}

		/// <summary>
		/// The selection changes even when nothing is removed, and the result follows RemoveRecord,
		/// so false also covers "set now empty".
		/// </summary>
		public bool DeleteRecord(List<int> relationWallIDList, int indx)
		{
			if (SelectRecord(indx))
			{
				return currentRecords.RemoveRecord(relationWallIDList);
			}
			return false;
		}

		/// <summary>
		/// Compares against each item's ToString text and returns the first exact match, or -1.
		/// </summary>
		public int FindComboIndex(string nameMaterialRebar, ComboBox storedCBR)
		{
			for (int i = 0; i < storedCBR.Items.Count; i++)
			{
				if (nameMaterialRebar == storedCBR.Items[i].ToString())
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Resets the three settings objects in place, keeping the same references that record sets
		/// may hold.
		/// </summary>
		public void ResetFlags()
		{
			IsLoading = false;
			UseCustomLayout = false;
			General.Reset();
			CornerBars.Reset();
			Offset.Reset();
		}

		/// <summary>
		/// Tries the name first, then the reference index, then 0. For example, an unknown name
		/// with index 5 and three layouts gives index 0. With no layouts, GetLayout returns a new
		/// BarEntry.
		/// </summary>
		public BarEntry FindLayoutByName(string nameMaterialVert, int referenceIndx)
		{
			int num = IndexOfLayout(nameMaterialVert);
			num = ((-1 == num) ? referenceIndx : num);
			if (num >= Elements.LayoutCount() || num < 0)
			{
				num = 0;
			}
			return Elements.GetLayout(num);
		}

		/// <summary>
		/// Looks for the first geometry whose material name equals the given text, then uses the
		/// same fallback to the index and then to 0. A null layout gives null.
		/// </summary>
		public BarGeometry FindBarByName(BarEntry materialVert, string diameterVert, int referenceIndx)
		{
			int num = -1;
			if (materialVert != null)
			{
				for (int i = 0; i < materialVert.GetGeometryCount(); i++)
				{
					if (materialVert.GetGeometry(i).GetMaterial().GetName() == diameterVert)
					{
						num = i;
						break;
					}
				}
				num = ((-1 == num) ? referenceIndx : num);
				if (num >= materialVert.GetGeometryCount() || num < 0)
				{
					num = 0;
				}
				return materialVert.GetGeometry(num);
			}
			return null;
		}

		/// <summary>
		/// Uses the same name, index and 0 fallback as FindLayoutByName, over materials.
		/// </summary>
		public CoverOption FindMaterialByName(string nameMaterialFHole, int referenceIndx)
		{
			int num = IndexOfMaterial(nameMaterialFHole);
			num = ((-1 == num) ? referenceIndx : num);
			if (num >= Elements.MaterialCount() || num < 0)
			{
				num = 0;
			}
			return Elements.GetMaterial(num);
		}

		/// <summary>
		/// Builds a fallback index from the materials, then prefers the name and then
		/// referenceIndx. The fallback is used only when both give a negative index.
		/// </summary>
		public CoverOption SelectDiagonalBar(string nameMaterialFHole, int referenceIndx)
		{
			int num = -1;
			double num2 = Math.PI / 2.0;
			double num3 = Math.PI;
			double num4 = Math.PI * 3.0 / 4.0;
			for (int i = 0; i < Elements.MaterialCount(); i++)
			{
				double num5 = Elements.GetMaterial(i).GetAngle();
				// The fallback starts at the first material with a non-zero angle and is replaced
				// by the last one whose angle is 3π/4 within 1e-05. For angles 0, π/2 and 3π/4 it
				// becomes 2.
				if (num == -1 && num5 != 0.0)
				{
					num = i;
				}
				if ((num2 < num5 && num5 < num3) || (Math.Abs(num2 - num5) < 1E-05 || Math.Abs(num3 - num5) < 1E-05))
				{
					if (Math.Abs(num4 - num5) < 1E-05)
					{
						num = i;
					}
				}
			}
			int num6 = IndexOfMaterial(nameMaterialFHole);
			num6 = ((-1 == num6) ? referenceIndx : num6);
			// Only a negative index is replaced. An index past the end is passed on, and
			// GetMaterial answers it with a new CoverOption.
			if (num6 < 0)
			{
				num6 = num;
			}
			if (num6 < 0)
			{
				num6 = 0;
			}
			return Elements.GetMaterial(num6);
		}

		/// <summary>
		/// Unlike the other Find methods, this returns null rather than index 0 when neither the
		/// name nor the index is usable.
		/// </summary>
		public LabeledDistance FindDimensionByName(string materialConfName, int referenceIndx)
		{
			int num = IndexOfDimension(materialConfName);
			num = ((-1 == num) ? referenceIndx : num);
			if (num >= Elements.DimensionCount() || num < 0)
			{
				return null;
			}
			return Elements.GetDimension(num);
		}

		public int IndexOfLayout(string nameMaterialVert)
		{
			for (int i = 0; i < Elements.LayoutCount(); i++)
			{
				BarEntry layout = Elements.GetLayout(i);
				if (nameMaterialVert == layout.GetName())
				{
					return i;
				}
			}
			return -1;
		}

		public int IndexOfMaterial(string nameMaterialFHole)
		{
			for (int i = 0; i < Elements.MaterialCount(); i++)
			{
				CoverOption material = Elements.GetMaterial(i);
				if (nameMaterialFHole == material.GetName())
				{
					return i;
				}
			}
			return -1;
		}

		public int IndexOfDimension(string matNameConf)
		{
			for (int i = 0; i < Elements.DimensionCount(); i++)
			{
				LabeledDistance dimension = Elements.GetDimension(i);
				if (matNameConf == dimension.Text)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Refills the combo with "text &lt;distance&gt;" items, where the distance is formatted by
		/// the extension's units. The item matching the given entry exactly by distance and text is
		/// selected; if several match, the last one is selected.
		/// </summary>
		public bool FillDimensionCombo(REXComboBox storedCB, ReadOnlyCollection<LabeledDistance> materialConfinementList, LabeledDistance matConfToExclude)
		{
			bool result = false;
			if (materialConfinementList != null && storedCB != null)
			{
				storedCB.Items.Clear();
				if (materialConfinementList.Count > 0)
				{
					for (int i = 0; i < materialConfinementList.Count; i++)
					{
						string arg = ThisExtension.Units.DisplayTextFromBase(materialConfinementList[i].Distance, REXUnits.EnumUnits.Dimensions_CoverChar, 1, true);
						storedCB.Items.Add(materialConfinementList[i].Text + " <" + arg + ">");
						if (matConfToExclude != null && matConfToExclude.Distance == materialConfinementList[i].Distance && matConfToExclude.Text == materialConfinementList[i].Text)
						{
							storedCB.SelectedIndex = i;
							result = true;
						}
					}
				}
			}
			// True only when an item was selected. A null list or combo leaves the combo untouched
			// and returns false.
			return result;
		}

		/// <summary>
		/// Finds a dimension near the given thickness, within 0.0005. An entry whose text also
		/// matches is preferred. In each pass the last hit wins.
		/// </summary>
		private LabeledDistance MatchDimension(string materialConfinementID, double materialConfinementThickness)
		{
			LabeledDistance match = null;
			double num = 0.0005;
			// A thickness of 0 or less never matches, so the result is null.
			if (Elements.Dimensions() != null && materialConfinementThickness > 0.0)
			{
				foreach (LabeledDistance item in Elements.Dimensions())
				{
					if (Math.Abs(item.Distance - materialConfinementThickness) <= num && item.Text == materialConfinementID)
					{
						match = item;
					}
				}
				// Without a text match, any distance match is used. For dimensions A at 0.03 and B
				// at 0.0302 with thickness 0.03 and unknown text, B is returned.
				if (match == null)
				{
					foreach (LabeledDistance item2 in Elements.Dimensions())
					{
						if (Math.Abs(item2.Distance - materialConfinementThickness) <= num)
						{
							match = item2;
						}
					}
				}
			}
			return match;
		}

		/// <summary>
		/// Re-links the three dimension selections by label and value. The offset and lengths A and
		/// B serve as the thicknesses to match, and each selection becomes null when nothing is
		/// within tolerance.
		/// </summary>
		public void RefreshSelections()
		{
			Offset.Dimension = MatchDimension(Offset.MaterialName, Offset.Offset);
			CornerBars.DimensionSelection = MatchDimension(CornerBars.DimensionLabel, CornerBars.LengthA);
			CornerBars.SecondaryDimensionSelection = MatchDimension(CornerBars.SecondaryDimensionLabel, CornerBars.LengthB);
		}
	}
}
