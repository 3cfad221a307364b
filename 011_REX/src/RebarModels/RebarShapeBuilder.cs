/*
 * Moves a rebar group between this model and bar objects in a reinforcing-bar collection, working
 * through a bar editor and its attribute data. PlaceBars and PlaceBarsWithProgress add one bar per
 * inherited position. For each bar they write the shape code or a free path, the template
 * parameters and the hooks, then read back the shape length and weight. LoadFromBar does the
 * reverse: from an existing bar it fills the shape code, hooks, SecondaryValue, BarPaths[0] and
 * the hook directions. Lengths are in metres here and are multiplied by 1000 for the editor. Hook
 * angles are in degrees here and in radians there.
 */
#region Using directives

using LinkModels;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using REX.Common.Revit.Geometry;
using Autodesk.REX.Common;
using REX.Common.Revit;
#endregion

//disable warning in XML comment
#pragma warning disable 1591
// disable warning for accessing member with the same name
#pragma warning disable 114
#pragma warning restore 1591
#pragma warning restore 114


namespace RebarModels
{
	/// <summary>
	/// Adds a shape code and bar paths to the group data it inherits from RebarEntries.RebarGroup.
	/// That inherited data includes positions, attributes, hooks, direction vectors, bar type, span
	/// and steel type.
	/// </summary>
	internal class RebarShapeBuilder : RebarEntries.RebarGroup
	{
		// Radiants in degree
		private const double RadToDeg = 57.2957795131;
		/// <summary>
		/// The shape code written to each bar. An empty string makes PlaceBars add nothing and
		/// return false. The value "RoundStirrup" makes PlaceBarsWithProgress build a circle
		/// instead of naming a shape.
		/// </summary>
		protected string ShapeCode2;

		/// <summary>
		/// Holds one point list per bar, in global coordinates. PlaceBarsWithProgress reads entry k
		/// for the k-th position, while LoadFromBar and the comparisons use only entry 0.
		/// </summary>
		protected List<List<LinkModels.RobotPoint>> BarPaths;
		/// <summary>
		/// Starts with no shape code and no paths, so GetBarPath returns null until a path is set.
		/// </summary>
		public RebarShapeBuilder()
		{
			ShapeCode2 = "";

			BarPaths = new List<List<LinkModels.RobotPoint>>();
		}

		/// <summary>
		/// Gives the same empty start as the parameterless constructor and passes LongBar to the
		/// base group.
		/// </summary>
		public RebarShapeBuilder(bool LongBar) : base(LongBar)
		{
			ShapeCode2 = "";

			BarPaths = new List<List<LinkModels.RobotPoint>>();
		}

		public string GetShapeCode()
		{
			return ShapeCode2;
		}

		internal void SetShapeCode(string shapeCode)
		{
			ShapeCode2 = shapeCode;
		}

		/// <summary>
		/// Returns the stored list itself, so the caller's edits change the group. An index out of
		/// range gives null.
		/// </summary>
		public List<LinkModels.RobotPoint> GetBarPath(int index)
		{
			if (index >= 0 && index < BarPaths.Count)
				return BarPaths[index];
			else
				return null;
		}

		/// <summary>
		/// Replaces the path at an existing index. Any larger non-negative index appends at the end
		/// rather than at that index, and a negative index is ignored. For example, with two paths,
		/// SetBarPath(5, p) stores p at index 2. The whole list is returned.
		/// </summary>
		public List<List<LinkModels.RobotPoint>> SetBarPath(int index, List<LinkModels.RobotPoint> path)
		{
			if (index >= 0 && index < BarPaths.Count)
				BarPaths[index] = path;
			else if (index >= 0)
				BarPaths.Add(path);

			return BarPaths;
		}

		/// <summary>
		/// Flattens one path into x, y, z triples, so a path of two points yields six values. An
		/// index out of range gives null.
		/// </summary>
		public double[] GetBarPathCoordinates(int index)
		{
			if (index >= 0 && index < BarPaths.Count)
			{
				double[] coordinates = new double[3 * BarPaths[index].Count];
				int d = 0;
				foreach (LinkModels.RobotPoint point in BarPaths[index])
				{
					coordinates[d * 3] = point.GetX();
					coordinates[d * 3 + 1] = point.GetY();
					coordinates[d * 3 + 2] = point.GetZ();
					d++;
				}
				return coordinates;
			}
			else
				return null;
		}

		/// <summary>
		/// Adds one bar per position, using ShapeCode2 as a named shape. Returns false without
		/// adding anything when bars is null or the shape code is empty.
		/// </summary>
		public bool PlaceBars(butl.IRCReinforcingBars bars, double diameter)
		{
			if (bars != null && ShapeCode2 != "")
			{
				foreach (LinkModels.RobotPoint position in Positions)
				{
					butl.RCReinforcingBar BreinforcingBar;
					// When SecondaryValue is zero the four-argument Add2 is used; otherwise
					// SecondaryValue is passed as a fifth argument.
					if (SecondaryValue == 0)
						BreinforcingBar = bars.Add2(ShapeCode2, BarType, BarSubType, diameter);
					else
						BreinforcingBar = bars.Add2(ShapeCode2, BarType, BarSubType, diameter, SecondaryValue);

					ROBarShapeDb2010Lib.IROBarEditor REditor = (ROBarShapeDb2010Lib.IROBarEditor)BreinforcingBar.GetROBarEditor(false);
					ROBarShapeDb2010Lib.ISelrozoData TData = REditor.GetData();

					// Attributes are written in list order as template parameters 0, 1, 2 and so
					// on, converted from metres to millimetres. This loop does not check how many
					// template parameters the shape has.
					short paramIndex = 0;
					foreach (UnitValueModel.BarAttribute segment in Attributes)
					{
						TData.GetAttribute("RBCR_ATT_BAR_TEMPLATE_PARAM", paramIndex).SetDoubleValue("RBCR_PAR_SHAPEPARAM", segment.GetValue() * 1000);
						paramIndex++;
					}
					// Hook angles are divided by about 57.3 to turn degrees into radians, so a 90
					// degree hook becomes about 1.571. Hook lengths become millimetres.
					TData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1).SetDoubleValue("RBCR_PAR_BAR_HOOKA1", StartHook.GetAngle() / RebarShapeBuilder.RadToDeg);
					TData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1).SetDoubleValue("RBCR_PAR_BAR_HOOKL1", StartHook.GetLength() * 1000);
					TData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1).SetDoubleValue("RBCR_PAR_BAR_HOOKA2", EndHook.GetAngle() / RebarShapeBuilder.RadToDeg);
					TData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1).SetDoubleValue("RBCR_PAR_BAR_HOOKL2", EndHook.GetLength() * 1000);

					// The edited data is applied to the bar before the editor is closed.
					// Directions, position, span and steel type are then set on the bar directly.
					BreinforcingBar.SetROBarEditor(REditor);
					REditor.Close();
					BreinforcingBar.SetDirections(DirectionX.GetX(), DirectionX.GetY(), DirectionX.GetZ(), DirectionY.GetX(), DirectionY.GetY(), DirectionY.GetZ());
					BreinforcingBar.Position.X = position.GetX();
					BreinforcingBar.Position.Y = position.GetY();
					BreinforcingBar.Position.Z = position.GetZ();
					BreinforcingBar.Span = (short)Span;
					BreinforcingBar.SteelType = SteelType;
					// These are overwritten on every pass, so after the loop they hold the values
					// of the last bar placed.
					ShapeLength = BreinforcingBar.Shape.Length;
					Weight = BreinforcingBar.Weight;

					// Override k is written to Segments[k + 1], so the first override goes to
					// index 1. The overrides are applied after ShapeLength and Weight have been
					// read.
					if (SegmentOverrides.Count > 0)
						for (int segmentIndex = 0; segmentIndex < SegmentOverrides.Count; segmentIndex++)
						{
							BreinforcingBar.Shape.Segments[segmentIndex + 1].Angle = SegmentOverrides[segmentIndex].GetAngle();
							BreinforcingBar.Shape.Segments[segmentIndex + 1].Diameter = SegmentOverrides[segmentIndex].GetDiameter();
							BreinforcingBar.Shape.Segments[segmentIndex + 1].Length = SegmentOverrides[segmentIndex].GetLength();
						}

					BreinforcingBar = null;
				}

				return true;
			}
			else return false;
		}

		/// <summary>
		/// Adds one bar per position and steps progress after each bar. Each bar takes one of three
		/// shapes: a named template, a circle for RoundStirrup when there are at least two
		/// attributes, or the free path BarPaths[count] when it has two or more points. If none of
		/// these applies, the method returns false at once, and bars already added stay in the
		/// collection.
		/// </summary>
		public bool PlaceBarsWithProgress(butl.IRCReinforcingBars bars, double diameter, IREXProgress progress)
		{
			if (bars != null)
			{
				string shapeName = "";
				bool isRoundStirrup = false;
				// RoundStirrup is not passed to Add2 as a shape name. An empty name is used
				// instead, and the geometry is written below as one circular boundary segment.
				if (ShapeCode2 == "RoundStirrup")
				{
					shapeName = "";//Stirrup
					isRoundStirrup = true;
				}
				else
					shapeName = ShapeCode2;

				// Starting at -1 and incrementing first makes count the zero-based index of the
				// current position, which selects the matching BarPaths entry.
				int count = -1;
				foreach (LinkModels.RobotPoint position in Positions)
				{
					count++;

					butl.RCReinforcingBar BreinforcingBar = null;
					if (SecondaryValue == 0)
						BreinforcingBar = bars.Add2(shapeName, BarType, BarSubType, diameter);
					else
						BreinforcingBar = bars.Add2(shapeName, BarType, BarSubType, diameter, 0.001);
					// A null bar from Add2 ends placement with false; bars added on earlier passes
					// remain.
					if (BreinforcingBar == null)
						return false;
					ROBarShapeDb2010Lib.IROBarEditor REditor = (ROBarShapeDb2010Lib.IROBarEditor)BreinforcingBar.GetROBarEditor(false);
					ROBarShapeDb2010Lib.ISelrozoData TData = REditor.GetData();
					ROBarShapeDb2010Lib.ISelrozoAttribute TAttribute = null;

					short i = 0;
					// For a named shape, writes stop at the number of template parameters the
					// shape reports, so extra attributes are ignored.
					if (!isRoundStirrup && shapeName != "")
					{
						// Shape parameters are sent to data model
						int numAttribute = TData.GetAttributeNumber("RBCR_ATT_BAR_TEMPLATE_PARAM");
						foreach (UnitValueModel.BarAttribute segment in Attributes)
						{
							if (i > numAttribute - 1)
								break;
							TData.GetAttribute("RBCR_ATT_BAR_TEMPLATE_PARAM", i).SetDoubleValue("RBCR_PAR_SHAPEPARAM", segment.GetValue() * 1000);
							i++;
						}
						// Radius is sent to each segment of the boundary segment of the bar
						if (SecondaryValue > 0.001)
						{
							short numBar = TData.GetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT");
							i = 0;
							for (; i < numBar; i++)
							{
								TAttribute = TData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", i);
								TAttribute.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * SecondaryValue * 1000);
							}
						}
					}
					else if (isRoundStirrup && Attributes.Count > 1)
					{
						// Switches the bar to a polyline with a single boundary segment of circle
						// type. The three points written below define that circle.
						TAttribute = TData.GetAttribute("RBCR_ATT_BAR_GEN");
						TAttribute.SetLongValue("RBCR_PAR_BAR_TYPE", 2);//Polyline
						TAttribute.SetLongValue("RBCR_PAR_BAR_ETYP", 1);//End like waffle (middle bar)
						TData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", 1);
						TAttribute = TData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);
						TAttribute.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE", (int)butl.EBarSegmentType.cBarSegmentTypeCircle);

						//Sending Attributes
						double radius = 0.5 * Attributes[0].GetValue();
						double radiusi = 0.5 * Attributes[1].GetValue();

						//Let's develop a circle
						LinkModels.RobotPoint bCentre = new LinkModels.RobotPoint(0, -radius, 0);
						//Circlepoint1 (Up)
						LinkModels.RobotPoint[] circlePoints = new LinkModels.RobotPoint[5];
						circlePoints[0] = new LinkModels.RobotPoint(bCentre);
						circlePoints[0].SetY(circlePoints[0].GetY() + radius);
						circlePoints[0].SetX(circlePoints[0].GetX() * 1000);
						circlePoints[0].SetY(circlePoints[0].GetY() * 1000);
						circlePoints[0].SetZ(circlePoints[0].GetZ() * 1000);
						TAttribute.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", circlePoints[0].ToArray());

						//circlepoint2 (right at 5.759586531581288)
						double phi = 5.759586531581288;//330
						// phi is in radians, as Math.Cos and Math.Sin require. Each point is
						// scaled to millimetres before it is written.
						circlePoints[1] = new LinkModels.RobotPoint(bCentre.GetX() + radius * Math.Cos(phi), bCentre.GetY() + radius * Math.Sin(phi), bCentre.GetZ());
						circlePoints[1].SetX(circlePoints[1].GetX() * 1000);
						circlePoints[1].SetY(circlePoints[1].GetY() * 1000);
						circlePoints[1].SetZ(circlePoints[1].GetZ() * 1000);
						TAttribute.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", circlePoints[1].ToArray());

						//circlepoint3 (right at 3.6651914291880923)
						phi = 3.6651914291880923;//210
						circlePoints[2] = new LinkModels.RobotPoint(bCentre.GetX() + radius * Math.Cos(phi), bCentre.GetY() + radius * Math.Sin(phi), bCentre.GetZ());
						circlePoints[2].SetX(circlePoints[2].GetX() * 1000);
						circlePoints[2].SetY(circlePoints[2].GetY() * 1000);
						circlePoints[2].SetZ(circlePoints[2].GetZ() * 1000);
						TAttribute.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT", circlePoints[2].ToArray());
						// The bend radius is half of SecondaryValue in millimetres, as in the
						// other branches, and cover is switched off for the segment.
						TAttribute.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * SecondaryValue * 1000);

						TAttribute.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", 0);
						TAttribute.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_COVER", 0);
						TAttribute.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_NODECOVER", 0);
						TAttribute = TData.GetAttribute("RBCR_ATT_BAR_DEFPARAM");
					}
					else if (BarPaths[count].Count > 1)
					{
						//Set the number of boundary Segment as equal to number of points
						TData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", Convert.ToInt16(BarPaths[count].Count));
						// The local frame has its origin at the first path point, X along
						// DirectionY, Y along DirectionZ and Z as DirectionZ × DirectionY.
						// Reaching this branch requires a BarPaths entry at index count, or the
						// indexing above throws.
						TransformDbl transform = new TransformDbl();
						transform.Origin = BarPaths[count][0].ToArray();
						transform.BasisX = DirectionY.ToArray();

						transform.BasisY = DirectionZ.ToArray();
						transform.BasisZ = App.Geometry.GeometryMath.Cross(DirectionZ.ToArray(), DirectionY.ToArray());
						i = 0;
						// Each path point is mapped into the local frame and scaled to
						// millimetres. It then becomes the first point of its own boundary
						// segment, with the shared bend radius and no cover.
						for (; i < BarPaths[count].Count; i++)
						{
							TAttribute = TData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", i);
							double[] localPoint = new double[3];

							localPoint = App.Geometry.GeometryMath.InverseTransformPoint(BarPaths[count][i].ToArray(), transform);

							localPoint[0] = localPoint[0] * 1000;//For MILIMETER not METER
							localPoint[1] = localPoint[1] * 1000;//For MILIMETER not METER
							localPoint[2] = localPoint[2] * 1000;//For MILIMETER not METER

							TAttribute.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", localPoint);
							TAttribute.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * SecondaryValue * 1000);

							TAttribute.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", 0);
							TAttribute.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_COVER", 0);
							TAttribute.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_NODECOVER", 0);
						}
					}
					else
					{
						// No template, round stirrup or path of two or more points is available.
						// The editor is closed and placement stops with false.
						REditor.Close();
						return false;
					}
					// The hook values are written the same way for all three branches: angles in
					// radians and lengths in millimetres.
					TAttribute = TData.GetAttribute("RBCR_ATT_BAR_DEFPARAM");
					TAttribute.SetDoubleValue("RBCR_PAR_BAR_HOOKA1", StartHook.GetAngle() / RebarShapeBuilder.RadToDeg);
					TAttribute.SetDoubleValue("RBCR_PAR_BAR_HOOKL1", StartHook.GetLength() * 1000);
					TAttribute.SetDoubleValue("RBCR_PAR_BAR_HOOKA2", EndHook.GetAngle() / RebarShapeBuilder.RadToDeg);
					TAttribute.SetDoubleValue("RBCR_PAR_BAR_HOOKL2", EndHook.GetLength() * 1000);

					// The data is applied and the bar refreshed before the editor is closed. The
					// calls that follow act on the bar itself.
					BreinforcingBar.SetROBarEditor(REditor);
					REditor.RefreshObject();

					TAttribute = null;
					TData = null;
					REditor.Close();

					BreinforcingBar.SetDirections(DirectionX.GetX(), DirectionX.GetY(), DirectionX.GetZ(), DirectionY.GetX(), DirectionY.GetY(), DirectionY.GetZ());
					BreinforcingBar.Position.X = position.GetX();
					BreinforcingBar.Position.Y = position.GetY();
					BreinforcingBar.Position.Z = position.GetZ();
					BreinforcingBar.Span = (short)Span;
					BreinforcingBar.SteelType = SteelType;
					// As in PlaceBars, these end up holding the values of the last bar placed.
					ShapeLength = BreinforcingBar.Shape.Length;
					Weight = BreinforcingBar.Weight;

					REditor = null;
					BreinforcingBar = null;

					// progress is optional; one step is taken per bar.
					if (progress != null)
						progress.Step();
				}
				return true;
			}
			else return false;
		}

		/// <summary>
		/// Fills this group from an existing bar. It reads the base data, shape code, hooks,
		/// SecondaryValue, the outline as BarPaths[0] in global coordinates, and the hook
		/// directions. Returns false only for a null bar.
		/// </summary>
		public bool LoadFromBar(butl.RCReinforcingBar bar)
		{
			if (bar != null)
			{
				// The base overload, called with a fixed string, loads the group data first. The
				// editor is then obtained with true, whereas placement passes false.
				LoadFromBar(bar, "22.0.0");
				ROBarShapeDb2010Lib.IROBarEditor REditor = (ROBarShapeDb2010Lib.IROBarEditor)bar.GetROBarEditor(true);
				ROBarShapeDb2010Lib.ISelrozoData TData = REditor.GetData();
				ROBarShapeDb2010Lib.ISelrozoAttribute TAttribute = null;
				TAttribute = TData.GetAttribute("RBCR_ATT_BAR_CODE");
				SetShapeCode(TAttribute.GetStringValue("RBCR_PAR_CODE"));

				TAttribute = TData.GetAttribute("RBCR_ATT_BAR_DEFPARAM");
				// Values are read back inversely to placement. Radians times about 57.3 give
				// degrees, and millimetres divided by 1000 give metres.
				StartHook.SetAngle(TAttribute.GetDoubleValue("RBCR_PAR_BAR_HOOKA1") * RebarShapeBuilder.RadToDeg);
				StartHook.SetLength(TAttribute.GetDoubleValue("RBCR_PAR_BAR_HOOKL1") / 1000);
				EndHook.SetAngle(TAttribute.GetDoubleValue("RBCR_PAR_BAR_HOOKA2") * RebarShapeBuilder.RadToDeg);
				EndHook.SetLength(TAttribute.GetDoubleValue("RBCR_PAR_BAR_HOOKL2") / 1000);
				// Clearing SecondaryValue lets the first bend radius read below set it, as twice
				// that radius in metres.
				SecondaryValue = 0;//Will be re-set

				// The frame has its origin at the bar position, X along DirectionY, Y along
				// DirectionZ and Z as DirectionY × DirectionZ. TransformPoint uses it to map local
				// editor points into global coordinates.
				TransformDbl transform = new TransformDbl();

				double[] origin = new double[3];
				origin[0] = bar.Position.X;
				origin[1] = bar.Position.Y;
				origin[2] = bar.Position.Z;
				transform.Origin = origin;

				transform.BasisX = DirectionY.ToArray();
				transform.BasisY = DirectionZ.ToArray();
				transform.BasisZ = App.Geometry.GeometryMath.Cross(DirectionY.ToArray(), DirectionZ.ToArray());
				//Read AG List
				TAttribute = TData.GetAttribute("RBCR_ATT_ABSTRACT_GEOMETRY");
				ROBarShapeDb2010Lib.ISelrozoData TAG = TAttribute.GetDataPointerValue("RBCR_PAR_OBJECTDATA");
				short iNumAG = TAG.GetAttributeNumber("RBCR_ATT_AG_SHAPE");
				ROBarShapeDb2010Lib.ISelrozoAttribute AGAttribute = TAG.GetAttribute("RBCR_ATT_AG_SHAPE", 0);
				int AGtype = AGAttribute.GetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE");
				List<LinkModels.RobotPoint> points = new List<LinkModels.RobotPoint>();
				double[] secondPoint = new double[3];
				double[] lastPoint = new double[3];
				double[] firstPoint = new double[3];
				double[] beforeLastPoint = new double[3];
				bool isCircle = false;

				// Only a single segment of circle type is read as a circle; any other outline is
				// read as a chain of segment points.
				if (AGtype == (int)butl.EBarSegmentType.cBarSegmentTypeCircle && iNumAG == 1)
					isCircle = true;

				if (isCircle)
				{
					List<LinkModels.RobotPoint> pointsfCircle = new List<LinkModels.RobotPoint>();
					TAttribute = TData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);
					AGAttribute = TAG.GetAttribute("RBCR_ATT_AG_SHAPE", 0);

					var value = AGAttribute.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT");

					// The returned array is cast and scaled in place. After these lines this array
					// and the other ...mm arrays hold metres.
					double[] pt1mm = (double[])value;
					pt1mm[0] = pt1mm[0] / 1000;
					pt1mm[1] = pt1mm[1] / 1000;
					pt1mm[2] = pt1mm[2] / 1000;
					pointsfCircle.Add(new LinkModels.RobotPoint(pt1mm[0], pt1mm[1], pt1mm[2]));

					if (SecondaryValue == 0)
						SecondaryValue = TAttribute.GetDoubleValue("RBCR_PAR_BEND_RADIUS") * 2 / 1000;//From mm to m

					value = AGAttribute.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT");

					double[] ptmidmm = (double[])value;
					ptmidmm[0] = ptmidmm[0] / 1000;
					ptmidmm[1] = ptmidmm[1] / 1000;
					ptmidmm[2] = ptmidmm[2] / 1000;
					pointsfCircle.Add(new LinkModels.RobotPoint(ptmidmm[0], ptmidmm[1], ptmidmm[2]));

					value = AGAttribute.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT");

					double[] pt3mm = (double[])value;
					pt3mm[0] = pt3mm[0] / 1000;
					pt3mm[1] = pt3mm[1] / 1000;
					pt3mm[2] = pt3mm[2] / 1000;
					pointsfCircle.Add(new LinkModels.RobotPoint(pt3mm[0], pt3mm[1], pt3mm[2]));

					LinkModels.RobotPoint centre;
					// When the three points are nearly collinear, no centre is found and nothing
					// is added to the points or attributes. BarPaths[0] then becomes an empty
					// list.
					if (TryGetCircleCentre(pointsfCircle, out centre))
					{
						// The centre is shifted by half the bar diameter in +X and in -Y. Half a
						// diameter is also added to the distance from the centre to the middle
						// point.
						centre.SetX(centre.GetX() + 0.5 * bar.Diameter);
						centre.SetY(centre.GetY() - 0.5 * bar.Diameter);
						double[] centreCoordinates = centre.ToArray();
						double radius = App.Geometry.GeometryMath.Distance(ptmidmm, centreCoordinates) + 0.5 * bar.Diameter;
						//Sending Attributes. Will be shown in inner boundary;
						secondPoint = centreCoordinates;
						firstPoint = centreCoordinates;
						beforeLastPoint = new double[3] { centreCoordinates[0], centreCoordinates[1] - radius, centreCoordinates[2] };
						lastPoint = beforeLastPoint;
						// RADIUS and LAPSPLICE are appended to Attributes in metres. The lap
						// splice value comes from the bar's default parameters.
						UnitValueModel.BarAttribute sectionProfile = new UnitValueModel.BarAttribute();
						sectionProfile.SetName("RADIUS");
						sectionProfile.SetValue(radius);
						sectionProfile.SetUnit("m");
						Attributes.Add(sectionProfile);
						UnitValueModel.BarAttribute lapsplice = new UnitValueModel.BarAttribute();
						lapsplice.SetName("LAPSPLICE");
						TAttribute = TData.GetAttribute("RBCR_ATT_BAR_DEFPARAM");
						lapsplice.SetValue(TAttribute.GetDoubleValue("RBCR_PAR_BAR_LAP"));
						lapsplice.SetUnit("m");
						Attributes.Add(lapsplice);
						// The arc starts lapAngle before 90 degrees and covers a full turn plus
						// twice lapAngle in 36 steps, producing 35 points. With lapAngle 0 the
						// step is 10 degrees, so the points run from 90 to 430 degrees. Each point
						// is mapped to global coordinates before it is stored.
						double lapAngle = 0.5 * lapsplice.GetValue() * GetDiameter();
						double startAngle = Math.PI / 2 - lapAngle;
						double angleStep = (2 * Math.PI + 2 * lapAngle) / 36;
						double phi = startAngle;
						for (int i = 0; i < 36 - 1; i++)
						{
							centreCoordinates[0] = centre.GetX() + radius * Math.Cos(phi);
							centreCoordinates[1] = centre.GetY() + radius * Math.Sin(phi);
							centreCoordinates[2] = centre.GetZ();
							centreCoordinates = App.Geometry.GeometryMath.TransformPoint(centreCoordinates, transform);
							points.Add(new LinkModels.RobotPoint(centreCoordinates[0], centreCoordinates[1], centreCoordinates[2]));
							phi += angleStep;
						}
					}
				}
				else
				{
					// For N segments the loop reads N + 1 points: the first point of each segment,
					// then on the last pass the last point of the final segment.
					for (short i = 0; i < iNumAG + 1; i++)
					{
						object value = null;

						if (i == iNumAG)
						{
							AGAttribute = TAG.GetAttribute("RBCR_ATT_AG_SHAPE", (short)(i - 1));
							value = AGAttribute.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_LASTPOINT");
						}
						else
						{
							AGAttribute = TAG.GetAttribute("RBCR_ATT_AG_SHAPE", i);
							value = AGAttribute.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT");
						}

						// Points are converted to metres. The first, second, second-to-last and
						// last points are kept from before the transform call, for the hook
						// directions.
						double[] ptmm = (double[])value;
						ptmm[0] = ptmm[0] / 1000;
						ptmm[1] = ptmm[1] / 1000;
						ptmm[2] = ptmm[2] / 1000;
						if (i == 0)
							firstPoint = ptmm;
						if (i == 1)
							secondPoint = ptmm;
						if (i == iNumAG - 1)
							beforeLastPoint = ptmm;
						if (i == iNumAG)
							lastPoint = ptmm;

						ptmm = App.Geometry.GeometryMath.TransformPoint(ptmm, transform);
						points.Add(new LinkModels.RobotPoint(ptmm[0], ptmm[1], ptmm[2]));

						// When the start hook is longer than 0.001, the first point is moved once
						// the second point is known. It moves along the first segment, away from
						// the second point, by half the bar diameter. For example, points at 0 and
						// 1 on a line with a 0.02 diameter put the new first point at -0.01.
						if (StartHook.GetLength() > 0.001 && i == 1)
						{
							//anchorage hook point corresponds to appended segment
							var p1 = points[0].ToArray();
							var p2 = points[1].ToArray();

							var uVect = App.Geometry.GeometryMath.Subtract(p1, p2);
							uVect = App.Geometry.GeometryMath.Normalize(uVect);

							var baroffset = App.Geometry.GeometryMath.Distance(p1, p2);
							baroffset += 0.5 * bar.Diameter;//centerline offset

							double[] offsetVector = new double[3]
							{
								uVect[0] * baroffset,
								uVect[1] * baroffset,
								uVect[2] * baroffset
							};

							uVect = offsetVector;

							p1 = App.Geometry.GeometryMath.Add(p2, uVect);

							points[0] = new LinkModels.RobotPoint(p1[0], p1[1], p1[2]);
						}

						// On the last pass the end hook is handled the same way, moving the last
						// point half a bar diameter further along the last segment.
						if (EndHook.GetLength() > 0.001 && i == iNumAG)
						{
							//anchorage hook point corresponds to appended segment
							var pn = points[i].ToArray();
							var pnn = points[i - 1].ToArray();
							var uVect = App.Geometry.GeometryMath.Subtract(pn, pnn);
							uVect = App.Geometry.GeometryMath.Normalize(uVect);
							var baroffset = App.Geometry.GeometryMath.Distance(pn, pnn);
							baroffset += 0.5 * bar.Diameter;

							double[] offsetVector = new double[3]
							{
								uVect[0] * baroffset,
								uVect[1] * baroffset,
								uVect[2] * baroffset,
							};
							uVect = offsetVector;

							pn = App.Geometry.GeometryMath.Add(pnn, uVect);
							points[i] = new LinkModels.RobotPoint(pn[0], pn[1], pn[2]);

						}

						// The first boundary segment read while SecondaryValue is still zero sets
						// it to twice that segment's bend radius, in metres.
						if (SecondaryValue == 0)
						{
							TAttribute = TData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", i);
							SecondaryValue = TAttribute.GetDoubleValue("RBCR_PAR_BEND_RADIUS") * 2 / 1000;//From mm to m;
						}
					}
				}
				//Hook parameters
				SetBarPath(0, points);
				// Both vectors are in local coordinates: uVector runs from the second point to the
				// first, and uVectork from the second-to-last point to the last.
				var uVector = App.Geometry.GeometryMath.Subtract(firstPoint, secondPoint);
				var uVectork = App.Geometry.GeometryMath.Subtract(lastPoint, beforeLastPoint);
				double[] conv = new double[3]
				{
					uVector[0],
					uVector[1],
					uVector[2]
				};
				double[] startHookDirection = conv;
				double[] conv2 = new double[3]
				{
					uVectork[0],
					uVectork[1],
					uVectork[2],
				};
				double[] endHookDirection = conv2;

				// The start direction is uVector turned a quarter turn in the local XY plane,
				// keeping its Z component. It turns counter-clockwise when the angle is above
				// -0.001 and clockwise otherwise. For example, uVector (1, 0, 0) with a 90 degree
				// hook gives (0, 1, 0), which is then mapped to global coordinates.
				if (StartHook.GetAngle() > -0.001)
				{
					startHookDirection[0] = -uVector[1];
					startHookDirection[1] = uVector[0];
				}
				else
				{
					startHookDirection[0] = uVector[1];
					startHookDirection[1] = -uVector[0];
				}

				startHookDirection = App.Geometry.GeometryMath.TransformVector(startHookDirection, transform);
				StartHook.SetDirection(new LinkModels.RobotPoint(startHookDirection[0], startHookDirection[1], startHookDirection[2]));

				// The end direction turns the opposite way for the same sign of angle, so uVectork
				// (1, 0, 0) with a positive angle gives (0, -1, 0).
				if (EndHook.GetAngle() > -0.001)
				{
					endHookDirection[0] = uVectork[1];
					endHookDirection[1] = -uVectork[0];
				}
				else
				{
					endHookDirection[0] = -uVectork[1];
					endHookDirection[1] = uVectork[0];
				}

				endHookDirection = App.Geometry.GeometryMath.TransformVector(endHookDirection, transform);
				EndHook.SetDirection(new LinkModels.RobotPoint(endHookDirection[0], endHookDirection[1], endHookDirection[2]));

				TAttribute = null;
				TData = null;
				TAG = null;
				AGAttribute = null;
				// The editor is closed only after all reads are done.
				REditor.Close();
				REditor = null;

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Rotates p2 about p1 by phi radians in the XY plane and returns the rotated point minus
		/// p1, an offset from p1. With p1 at the origin, p2 at (1, 0) and phi = pi/2, the result is
		/// (0, 1).
		/// </summary>
		private LinkModels.RobotPoint RotatePoint(LinkModels.RobotPoint p1, LinkModels.RobotPoint p2, double phi)
		{
			double cso = Math.Cos(phi);
			double ssi = Math.Sin(phi);
			p2 = new LinkModels.RobotPoint((p2.GetX() - p1.GetX()) * cso - (p2.GetY() - p1.GetY()) * ssi + p1.GetX(), (p2.GetX() - p1.GetX()) * ssi + (p2.GetY() - p1.GetY()) * cso + p1.GetY(), p2.GetZ());
			return new LinkModels.RobotPoint(p2 - p1);
		}

		/// <summary>
		/// Finds the centre of the circle through the first three points in the XY plane and takes
		/// Z from the first point. Returns false with a default centre when there are fewer than
		/// three points or the absolute triangle area is at most 0.001.
		/// </summary>
		private bool TryGetCircleCentre(List<LinkModels.RobotPoint> points, out LinkModels.RobotPoint centre)
		{
			centre = new LinkModels.RobotPoint();
			if (points.Count >= 3)
			{
				double area = TriangleArea(points);
				if (Math.Abs(area) <= 0.001)
					return false;
				else
				{
					LinkModels.RobotPoint a1 = points[0];
					LinkModels.RobotPoint a2 = points[1];
					LinkModels.RobotPoint a3 = points[2];
					double abgY = (a1.GetY() - a2.GetY());
					double bcgY = (a2.GetY() - a3.GetY());
					double caYg = (a3.GetY() - a1.GetY());
					double abXg = (a1.GetX() - a2.GetX());
					double bcXg = (a2.GetX() - a3.GetX());
					double caXg = (a3.GetX() - a1.GetX());
					// The divisor is four times the signed area. For (0, 1), (1, 0) and (-1, 0),
					// the area is -1, the divisor is -4 and the centre is (0, 0).
					area = area * 4;
					centre.SetX((a1.GetX() * a1.GetX() * bcgY + a2.GetX() * a2.GetX() * caYg + a3.GetX() * a3.GetX() * abgY - caYg * bcgY * abgY) / area);
					centre.SetY(-(a1.GetY() * a1.GetY() * bcXg + a2.GetY() * a2.GetY() * caXg + a3.GetY() * a3.GetY() * abXg - caXg * bcXg * abXg) / area);
					centre.SetZ(a1.GetZ());
					return true;
				}
			}
			else return false;
		}

		/// <summary>
		/// Computes the signed shoelace area of the first three points in XY, which is positive for
		/// counter-clockwise order. For example, (0, 0), (1, 0) and (0, 1) give 0.5, and fewer than
		/// three points give 0.
		/// </summary>
		private double TriangleArea(List<LinkModels.RobotPoint> points)
		{
			if (points.Count >= 3)
			{
				LinkModels.RobotPoint a1 = points[0];
				LinkModels.RobotPoint a2 = points[1];
				LinkModels.RobotPoint a3 = points[2];
				return ((a1.GetX() * (a2.GetY() - a3.GetY()) + a2.GetX() * (a3.GetY() - a1.GetY()) + a3.GetX() * (a1.GetY() - a2.GetY())) / 2.0);
			}
			else
				return 0;
		}

		/// <summary>
		/// Both groups must be non-null with matching base data, shape code, direction vectors and
		/// path 0 point count. Every path 0 segment length must then agree within 0.002. Finally,
		/// the first positions must differ by more than 0.002 in exactly one of X or Y, with the
		/// other coordinates within 0.002. Both groups need a path 0 and a position. For example,
		/// positions (0, 0, 0) and (0.5, 0, 0) pass, but identical positions do not.
		/// </summary>
		public static bool operator ==(RebarShapeBuilder first, RebarShapeBuilder second)
		{
			// Casting second to RebarGroup makes the first check resolve to the RebarGroup-typed
			// ==, not this operator, so it does not recurse.
			if (!Object.ReferenceEquals(first, null) &&
				!Object.ReferenceEquals(second, null) &&
				first == (RebarEntries.RebarGroup)second &&
				first.GetShapeCode() == second.GetShapeCode() &&
				first.GetDirectionXVector() == second.GetDirectionXVector() &&
				first.GetDirectionYVector() == second.GetDirectionYVector() &&
				first.GetDirectionZVector() == second.GetDirectionZVector() &&
				first.GetBarPath(0).Count == second.GetBarPath(0).Count)
			{
				double error = 0.002;
				// For circle bars the first positions must differ in X, so an offset in Y alone is
				// rejected here.
				if (first.GetBarType() == butl.IRCBarType.BarTypeCircle &&
					Math.Abs(first.Positions[0].GetX() - second.Positions[0].GetX()) < error)
					return false;

				for (int d = 0; d < first.GetBarPath(0).Count - 1; d++)
				{
					double lengthFirst = App.Geometry.GeometryMath.Distance(first.GetBarPath(0)[d + 1].ToArray(), first.GetBarPath(0)[d].ToArray());
					double lengthSecond = App.Geometry.GeometryMath.Distance(second.GetBarPath(0)[d + 1].ToArray(), second.GetBarPath(0)[d].ToArray());
					if (Math.Abs(lengthSecond - lengthFirst) > error)
						return false;
				}
				if ((Math.Abs(first.Positions[0].GetX() - second.Positions[0].GetX()) > error &&
					Math.Abs(first.Positions[0].GetY() - second.Positions[0].GetY()) < error &&
					Math.Abs(first.Positions[0].GetZ() - second.Positions[0].GetZ()) < error) ||
					(Math.Abs(first.Positions[0].GetX() - second.Positions[0].GetX()) < error &&
					Math.Abs(first.Positions[0].GetY() - second.Positions[0].GetY()) > error &&
					Math.Abs(first.Positions[0].GetZ() - second.Positions[0].GetZ()) < error)
					)
					return true;
				else
					return false;
			}
			else
				return false;

		}

		/// <summary>
		/// Returns true only when both are non-null and == gives false. If either argument is null
		/// the result is false.
		/// </summary>
		public static bool operator !=(RebarShapeBuilder first, RebarShapeBuilder second)
		{
			return !(Object.ReferenceEquals(first, null) || Object.ReferenceEquals(second, null) || first == second);
		}

		/// <summary>
		/// A non-RebarShapeBuilder argument makes the cast throw, which yields false. A null
		/// argument passes the cast and then compares as false through ==.
		/// </summary>
		public override bool Equals(object obj)
		{
			try
			{
				RebarShapeBuilder other = (RebarShapeBuilder)obj;
				return this == other;
			}
			catch { return false; }
		}


		/// <summary>
		/// Applies the same matching checks as ==, then requires every path 0 segment length to
		/// agree within 0.002, ignoring positions. For example, segments of 1.000 and 1.001 match.
		/// </summary>
		public static bool HasSameSegmentLengths(RebarShapeBuilder first, RebarShapeBuilder second)
		{
			if (!Object.ReferenceEquals(first, null) &&
				!Object.ReferenceEquals(second, null) &&
				first == (RebarEntries.RebarGroup)second &&
				first.GetShapeCode() == second.GetShapeCode() &&
				first.GetDirectionXVector() == second.GetDirectionXVector() &&
				first.GetDirectionYVector() == second.GetDirectionYVector() &&
				first.GetDirectionZVector() == second.GetDirectionZVector() &&
				first.GetBarPath(0).Count == second.GetBarPath(0).Count)
			{
				double error = 0.002;
				for (int i = 0; i < first.GetBarPath(0).Count - 1; i++)
				{
					double dst1 = App.Geometry.GeometryMath.Distance(first.GetBarPath(0)[i + 1].ToArray(), first.GetBarPath(0)[i].ToArray());
					double dst2 = App.Geometry.GeometryMath.Distance(second.GetBarPath(0)[i + 1].ToArray(), second.GetBarPath(0)[i].ToArray());
					if (Math.Abs(dst2 - dst1) > error)
						return false;
				}
				return true;
			}
			else
				return false;
		}

	}
	// end of class RebarShapeBuilder
}

#pragma warning restore 1591
#pragma warning restore 114
