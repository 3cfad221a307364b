/*
 * Turns a selected footing, and any wall attached to it, into reinforcement. First the selection
 * is collected into an element list. Its cross-section contour is then sorted into toe, stem base,
 * top corners, heel, an optional shelf and up to three keys; the sizes go into a style object and
 * the vertex indices into the shared point index held in the geometry field. Generation registers
 * each bar kind in two index-aligned arrays (layer entries and bar-database records) and passes
 * them, with the point index, to a router. The routed bars are then either drawn in the RCad run
 * context, or checked against obstacles and saved back to their hosts. Bars from earlier runs are
 * queued in two lists and deleted before new ones are placed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using App.Geometry;
using App.Geometry.Fillets;
using Arrays;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using Counters;
using CoverSpecs;
using Curves;
using Drawing.Styles;
using Geometry.Routing;
using Rcad.Common;
using RebarLengths;
using RetainingWall.Drawing;
using RetainingWallRebar;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Parameters;
using REX.DReinfRetainingWall.Resources;
using Strings = REX.DReinfRetainingWall.Resources.Strings;
using Vectors;
using Workflow.Stages;

namespace Reinforcement
{
	/// <summary>
	/// Holds the state shared by one command run. The host list, attached elements, deletion queues
	/// and analysed geometry are filled by the selection and section steps, and later read by
	/// generation, deletion and saving.
	/// </summary>
	internal class RebarExtension : REXExtensionObject
	{
		/// <summary>
		/// Captures the active document, its element iterator and the current selection once, so
		/// every later call works on the selection as it stood when this object was built. The
		/// element list starts in the Suspended stage and is shared with the length calculator;
		/// CheckRebarPaths binds it to the calculator again before adding paths.
		/// </summary>
		public RebarExtension(REXExtension Extension) : base(Extension)
		{
			this.commandData = Extension.Revit.CommandData();
			this.documentElements = this.commandData.Application.ActiveDocument.Elements;
			this.selectedElements = this.commandData.Application.ActiveDocument.Selection.Elements;
			this.document = this.commandData.Application.ActiveDocument;
			this.rebarsToDelete = new List<Rebar>();
			this.foreignRebars = new List<Rebar>();
			this.hostedRebars = new List<Rebar>();
			this.rebarCalculator = new RebarLengthCalculator(Extension);
			this.elements = new RebarElementList(Extension, StageKind.Suspended);
			this.rebarCalculator.SetElementList(this.elements);
			this.sectionRejected = false;
			this.geometry = new PointIndexing.PointIndex();
		}

		/// <summary>
		/// Entry check for a run: collects the selected hosts, reads each host's stored-data state,
		/// handles hosts carrying this extension's data that fail to load, then queues existing
		/// bars and analyses the section. Any failure ends as a reported message, not an exception.
		/// </summary>
		public void CheckParameterStates()
		{
			// flag stays true until a host in the new-extension state gets a false answer from
			// ConfirmDiscardNewerData. After that, later hosts in the same state are skipped
			// without asking again.
			bool flag = true;
			RetainingWallExtension extension = (RetainingWallExtension)base.ThisExtension;
			try
			{
				// CollectSelection fills this.elements and attachedElements. When it fails it has
				// already reported the reason, and nothing else in this method runs.
				if (this.CollectSelection())
				{
					// One state per collected host, index-aligned with this.elements.
					// SortRebarByState and ConfirmForeignRebar read the array by that same index,
					// so the two must stay in step.
					REXParameter.ParameterState[] array = new REXParameter.ParameterState[this.elements.Count()];
					for (int i = 0; i < this.elements.Count(); i++)
					{
						Element element = this.elements.GetElement(i);
						array[i] = extension.Revit.Parameters.State(element);
						List<Element> list = new List<Element>();
						List<string> extensionsIdFromElement = base.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref list);
						// Only hosts that carry this extension's id and whose stored data does not
						// load from the host reach the status checks. Hosts without the id, or
						// that load cleanly, go straight to the next iteration.
						if (extensionsIdFromElement.Contains(base.ThisApplication.Context2.Extension.Name) && !extension.Revit.Parameters.LoadFromHost(element))
						{
							if (extension.Data().Status == REXExtensionData.OperationStatus.OperationStatusNewExtension)
							{
								// A true answer ends the method here, before the existing-bar and
								// section checks. A false answer only skips this host and moves
								// on.
								if (flag)
								{
									flag = extension.ConfirmDiscardNewerData();
								}
								if (!flag)
								{
									continue;
								}
								return;
							}
							// Each remaining status reports its own message and stops the whole
							// check. Later hosts are not examined and CheckSection does not run.
							if (extension.Data().Status == REXExtensionData.OperationStatus.OperationStatusErrorData)
							{
								extension.AddErrorMessage(Strings.Texts.ErrorCompareParmeter(), REXErrorLevel.REXErrorLevelError);
								return;
							}
							if (extension.Data().Status == REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry)
							{
								extension.AddErrorMessage(Strings.Texts.ErrorCheckGeom(), REXErrorLevel.REXErrorLevelWarn);
								return;
							}
							if (extension.Data().Status == REXExtensionData.OperationStatus.OperationStatusDiffrentParams)
							{
								extension.AddErrorMessage(Strings.Texts.ErrorCheckReinf(), REXErrorLevel.REXErrorLevelWarn);
								return;
							}
						}
					}
					// Both run only when the loop finishes without returning. Existing bars are
					// queued first; CheckSection then analyses the section, which also refills the
					// shared geometry.
					this.CheckExistingRebar(array);
					this.CheckSection();
				}
			}
			catch (Exception)
			{
				// Any exception from collection, status handling or the two checks becomes one
				// incomplete-section error. Nothing is rethrown to the caller.
				extension.AddErrorMessage(Strings.Texts.ErrorSectionInComplete(), REXErrorLevel.REXErrorLevelError);
			}
		}

		/// <summary>
		/// Accepts loaded data only when b is true and the section analysed now matches the stored
		/// WallGeometry. IsSectionUnchanged stores the new analysis either way. On success the
		/// identity defaults are set and the four bar groups are validated, in the same order used
		/// by LoadFootingData and RefreshRebarSettings.
		/// </summary>
		public virtual bool OnDataLoaded(bool b)
		{
			RetainingWallExtension extension = (RetainingWallExtension)base.ThisExtension;
			if (b && this.IsSectionUnchanged(extension.Data()))
			{
				extension.Data().Identity.SetDefaults();
				extension.Data().MainBars.Validate(extension.Data());
				extension.Data().StarterBars.Validate(extension.Data());
				extension.Data().DistributionBars.Validate(extension.Data());
				extension.Data().Flange.Validate(extension.Data());
				return true;
			}
			extension.AddErrorMessage(Strings.Texts.ErrorLoadFilesData(), REXErrorLevel.REXErrorLevelError);
			return false;
		}

		/// <summary>
		/// Rebuilds the footing description and bar catalog from the collected hosts. This reruns
		/// the section analysis, so the shared geometry is refreshed as well.
		/// </summary>
		public void ApplyFootingData()
		{
			RetainingWallExtension extension = (RetainingWallExtension)base.ThisExtension;
			this.LoadFootingData(extension.Data());
		}

		/// <summary>
		/// Reruns the section analysis to compare it with the stored one. Besides the yes/no
		/// result, this replaces the stored WallGeometry and refreshes the shared geometry.
		/// </summary>
		public bool IsDataValid()
		{
			RetainingWallExtension extension = (RetainingWallExtension)base.ThisExtension;
			return this.CheckData(extension);
		}

		/// <summary>
		/// Runs one full generation pass over the hosts collected earlier, in this order: delete
		/// old bars, prepare covers and geometry, register bar kinds, route, then either draw in
		/// RCad or check paths and save.
		/// </summary>
		public void GenerateRebar()
		{
			RetainingWallExtension extension = (RetainingWallExtension)base.ThisExtension;
			// Updating stays suspended for the whole generation pass and resumes when it ends.
			using (new SuspendUpdating(this.document))
			{
			// Outside the RCad run context, bars queued by earlier collection are deleted before
			// new ones are laid out. In RCad they are left in place.
			if (extension.ExtensionContext.Control.RunContext != "RCad")
			{
				// The progress bar is sized to the number of queued bars before deletion. It is
				// shown only when at least one bar is queued.
				int num = this.CollectedRebarCount();
				if (num != 0)
				{
					extension.System.SystemBase.Tools.Prograss.Show(num);
					extension.System.SystemBase.Tools.Prograss.Header = Strings.Texts.ProgressHeader();
					extension.System.SystemBase.Tools.Prograss.Text = Strings.Texts.ProgressDelete();
					extension.System.SystemBase.Tools.Prograss.Steps = num;
				}
				this.DeleteCollectedRebar();
			}
			RCAD_DB_Bar[] barDatabase = null;
			LayerList layers = new LayerList();
			TripleArrayMath math = new TripleArrayMath();
			// The freshly built point index is replaced at once by the shared geometry filled
			// during section analysis; PrepareGeometry assigns the same object again.
			PointIndexing.PointIndex pointIndex = new PointIndexing.PointIndex();
			pointIndex = this.geometry;
			// counts receives, role by role, the layer index returned for each bar kind. layers
			// and barDatabase grow together as new kinds are registered.
			ElementCounts counts = new ElementCounts();
			this.PrepareGeometry(ref pointIndex, ref counts, ref math, extension);
			// The three Assign calls share one layer list. A bar identical to one already
			// registered reuses that index instead of adding an entry, so the indices in counts
			// depend on the calls made before.
			this.AssignWallBars(ref counts, ref layers, ref barDatabase, extension);
			this.AssignStemBars(ref counts, ref layers, ref barDatabase, extension);
			this.AssignFlangeBars(ref counts, ref layers, ref barDatabase, extension);
			// The router reads WallData, the point index, the role indices and the layer list, and
			// returns the grouped bar routes used by both the drawing and the checking branch.
			ConnectorRouter router = new ConnectorRouter(extension.Data(), pointIndex, counts, layers);
			OutputData.OutputSet output = router.Analyze();
			// In the RCad context DrawInRcad draws and returns true. The method then ends here
			// with no path checks and no saving.
			if (this.DrawInRcad(pointIndex, counts, output, layers, barDatabase, extension))
			{
				extension.System.SystemBase.Tools.Prograss.Hide();
				return;
			}
			// With SaveDataOnly set, no path checks run, but SaveRebarData still runs after the
			// progress bar is hidden.
			if (!extension.Data().SaveDataOnly)
			{
				this.CheckRebarPaths(output, counts, layers, barDatabase, extension);
			}
			extension.System.SystemBase.Tools.Prograss.Hide();
			this.SaveRebarData(extension);
			}
		}

		/// <summary>
		/// For each selected host that carries this extension's data, queues the bars listed in its
		/// stored catalog, removes that data from the host, then deletes everything queued. Returns
		/// true when anything was queued or when SaveDataOnly is set; SaveDataOnly is read after
		/// the host data has been loaded.
		/// </summary>
		public bool DeleteOldRebar()
		{
			RetainingWallExtension extension = (RetainingWallExtension)base.ThisExtension;
			// GetSelectedHosts also empties this.elements, and this method does not refill it.
			List<Element> list = this.GetSelectedHosts();
			REXParameter.ParameterState[] array = new REXParameter.ParameterState[list.Count];
			int i;
			for (i = 0; i < list.Count; i++)
			{
				extension.Data().ModifiedFlag = 0;
				Element element = list[i];
				array[i] = extension.Revit.Parameters.State(element);
				List<Element> list2 = new List<Element>();
				List<string> extensionsIdFromElement = base.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref list2);
				if (extensionsIdFromElement.Contains(base.ThisApplication.Context2.Extension.Name))
				{
					extension.Data().ModifiedFlag = 0;
					// RemoveStaleRebar must run before RemoveFromHost, because it reads the
					// catalog that was just loaded from this host.
					if (extension.Revit.Parameters.LoadFromHost(element))
					{
						this.RemoveStaleRebar(extension.Data(), element);
						extension.Revit.Parameters.RemoveFromHost(element);
					}
				}
			}
			// Read after the loop, so it reflects the data loaded from the last host that carried
			// this extension's id.
			bool flag = extension.Data().SaveDataOnly;
			int num = this.CollectedRebarCount();
			if (num != 0)
			{
				extension.System.SystemBase.Tools.Prograss.Show(num);
				extension.System.SystemBase.Tools.Prograss.Header = Strings.Texts.ProgressHeader();
				extension.System.SystemBase.Tools.Prograss.Text = Strings.Texts.ProgressDelete();
				extension.System.SystemBase.Tools.Prograss.Steps = num;
			}
			this.DeleteCollectedRebar();
			extension.System.SystemBase.Tools.Prograss.Hide();
			return num != 0 || flag;
		}

		/// <summary>
		/// Resets identity defaults, revalidates the four bar groups against the current data, and
		/// reanalyses the stored WallGeometry style in place. As a side effect this also refreshes
		/// the shared geometry.
		/// </summary>
		public virtual void RefreshRebarSettings()
		{
			RetainingWallExtension extension = (RetainingWallExtension)base.ThisExtension;
			extension.Data().Identity.SetDefaults();
			extension.Data().MainBars.Validate(extension.Data());
			extension.Data().StarterBars.Validate(extension.Data());
			extension.Data().DistributionBars.Validate(extension.Data());
			extension.Data().Flange.Validate(extension.Data());
			this.AnalyzeSection(extension.Data().WallGeometry);
		}

		/// <summary>
		/// Exposes the shared length calculator, which holds the paths added by CheckRebarPaths and
		/// the bars it reports as created.
		/// </summary>
		public RebarLengthCalculator RebarService()
		{
			return this.rebarCalculator;
		}

		/// <summary>
		/// Adds every routed bar to the length calculator and tests it against the obstacles of its
		/// source, adding one warning per group that fails. UseSimpleCheck is one flat array over
		/// all groups, in the order main, shelf, key, then distribution sets 0 to 7; offset marks
		/// where each group starts. For example, with 2 main and 3 shelf sources, the first key
		/// source reads index 5.
		/// </summary>
		private void CheckRebarPaths(OutputData.OutputSet output, ElementCounts counts, LayerList layers, RCAD_DB_Bar[] barDatabase, RetainingWallExtension extension)
		{
			RebarBarType rebarBarType = null;
			RebarHookType rebarHookType = null;
			RebarHookType rebarHookType2 = null;
			// Progress reporting is switched on in the calculator before any path is added. The
			// bar is sized to the total source count from CountBarSets.
			this.rebarCalculator.SetReportProgress(true);
			int num = this.CountBarSets(output);
			extension.System.SystemBase.Tools.Prograss.Show(num);
			extension.System.SystemBase.Tools.Prograss.Header = Strings.Texts.ProgressHeader();
			extension.System.SystemBase.Tools.Prograss.Text = Strings.Texts.ProgressGenerated();
			extension.System.SystemBase.Tools.Prograss.Steps = num;
			this.rebarCalculator.SetElementList(this.elements);
			// Face coordinates come from the along-section when the analysis chose it, otherwise
			// from the width section. This matches the contour the geometry indices were taken
			// from.
			ParamSection paramSection = (!this.usesAlongSection) ? this.elements.GetSection(REXSectionTypeCut.WIDTH) : this.elements.GetSection(REXSectionTypeCut.ALONG);
			int pathIndex = 0;
			bool flag = true;
			// Holds at most one element: the family instance of the first attached element. It is
			// passed only to the element-aware checks.
			List<Element> list = new List<Element>();
			if (this.attachedElements != null)
			{
				list.Add(this.attachedElements.GetElement(1).familyInst);
			}
			int offset = 0;
			if (output.MainBars != null)
			{
				for (int i = 0; i < output.MainBars.Count; i++)
				{
					HatchData.CurveSource source = output.MainBars[i] as HatchData.CurveSource;
					// Chooses per source between the plain clearance test and the one that also
					// takes the attached-element list.
					bool simpleCheck = output.UseSimpleCheck[i];
					if (source != null)
					{
						// Samples give the reference points for this source. Each segment and
						// series of the source is converted with the same section transform.
						double[] planePoints = paramSection.dblConvertFaceCoord(source.Samples);
						// Straight segments carry no hooks: the layer entry picked by
						// curve.Iterations supplies only the bar type.
						for (int j = 0; j < ((RouteData)source).Segments.Count; j++)
						{
							CurveParameters curve = ((RouteData)source).Segments[j];
							rebarBarType = layers.Entries[curve.Iterations].BarType as RebarBarType;
							rebarHookType = null;
							rebarHookType2 = null;
							double[] points = paramSection.dblConvertFaceCoord(curve.Xs);
							pathIndex = this.rebarCalculator.AddStraightPaths(points, planePoints, rebarBarType, rebarHookType, rebarHookType2, HookEnd.Right, HookEnd.Left);
							// Each obstacle is tested. A failure only clears flag, so the
							// remaining bars of every group are still added to the calculator.
							foreach (Point3D obstacle in source.Obstacles)
							{
								if (simpleCheck)
								{
									if (!this.rebarCalculator.IsStraightPathClear(pathIndex, obstacle.X, obstacle.Z, obstacle.Mode))
									{
										flag = false;
									}
								}
								else if (!this.rebarCalculator.IsStraightPathClearWithElements(pathIndex, obstacle.X, obstacle.Z, obstacle.Mode, list))
								{
									flag = false;
								}
							}
						}
						// Series take both hooks from their layer entry. When the along-section is
						// used with orientation -1, the two HookEnd arguments are passed swapped.
						for (int k = 0; k < source.Sources.Count; k++)
						{
							SeriesData series = source.Sources[k];
							rebarBarType = layers.Entries[series.Version].BarType as RebarBarType;
							rebarHookType = layers.Entries[series.Version].StartHook as RebarHookType;
							rebarHookType2 = layers.Entries[series.Version].EndHook as RebarHookType;
							double[] points2 = paramSection.dblConvertFaceCoord(series.Values);
							if (this.geometry.UsesAlongSection && this.geometry.Orientation == -1)
							{
								pathIndex = this.rebarCalculator.AddBarPaths(points2, planePoints, rebarBarType, rebarHookType, rebarHookType2, HookEnd.Left, HookEnd.Right);
							}
							else
							{
								pathIndex = this.rebarCalculator.AddBarPaths(points2, planePoints, rebarBarType, rebarHookType, rebarHookType2, HookEnd.Right, HookEnd.Left);
							}
							foreach (Point3D obstacle2 in source.Obstacles)
							{
								if (simpleCheck)
								{
									if (!this.rebarCalculator.IsPathClear(pathIndex, obstacle2.X, obstacle2.Z, obstacle2.Mode))
									{
										flag = false;
									}
								}
								else if (!this.rebarCalculator.IsPathClearWithElements(pathIndex, obstacle2.X, obstacle2.Z, obstacle2.Mode, list))
								{
									flag = false;
								}
							}
						}
					}
				}
				// offset advances by the full source count, including entries skipped because they
				// were not CurveSource, so it stays aligned with UseSimpleCheck.
				offset += output.MainBars.Count;
			}
			// flag is not reset between groups. Once it is false, each later group's warning is
			// added as well.
			if (!flag)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorReinfVerBar(), REXErrorLevel.REXErrorLevelWarn);
			}
			if (output.ShelfBars != null)
			{
				for (int l = 0; l < output.ShelfBars.Count; l++)
				{
					HatchData.CurveSource source2 = output.ShelfBars[l] as HatchData.CurveSource;
					// Shelf sources read their check mode after all main sources.
					bool simpleCheck2 = output.UseSimpleCheck[offset + l];
					if (source2 != null)
					{
						double[] planePoints2 = paramSection.dblConvertFaceCoord(source2.Samples);
						for (int m = 0; m < ((RouteData)source2).Segments.Count; m++)
						{
							CurveParameters curve2 = ((RouteData)source2).Segments[m];
							rebarBarType = layers.Entries[curve2.Iterations].BarType as RebarBarType;
							rebarHookType = null;
							rebarHookType2 = null;
							double[] points3 = paramSection.dblConvertFaceCoord(curve2.Xs);
							pathIndex = this.rebarCalculator.AddStraightPaths(points3, planePoints2, rebarBarType, rebarHookType, rebarHookType2, HookEnd.Right, HookEnd.Left);
							foreach (Point3D obstacle3 in source2.Obstacles)
							{
								if (simpleCheck2)
								{
									if (!this.rebarCalculator.IsStraightPathClear(pathIndex, obstacle3.X, obstacle3.Z, obstacle3.Mode))
									{
										flag = false;
									}
								}
								else if (!this.rebarCalculator.IsStraightPathClearWithElements(pathIndex, obstacle3.X, obstacle3.Z, obstacle3.Mode, list))
								{
									flag = false;
								}
							}
						}
					}
				}
				offset += output.ShelfBars.Count;
			}
			if (!flag)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorReinfShelf(), REXErrorLevel.REXErrorLevelWarn);
			}
			if (output.KeyBars != null)
			{
				for (int n = 0; n < output.KeyBars.Count; n++)
				{
					HatchData.CurveSource source3 = output.KeyBars[n] as HatchData.CurveSource;
					bool simpleCheck3 = output.UseSimpleCheck[offset + n];
					if (source3 != null)
					{
						double[] planePoints3 = paramSection.dblConvertFaceCoord(source3.Samples);
						// Key sources add only hooked series; unlike main and shelf sources, no
						// straight segments are added for them.
						for (int num4 = 0; num4 < source3.Sources.Count; num4++)
						{
							SeriesData series2 = source3.Sources[num4];
							rebarBarType = layers.Entries[series2.Version].BarType as RebarBarType;
							rebarHookType = layers.Entries[series2.Version].StartHook as RebarHookType;
							rebarHookType2 = layers.Entries[series2.Version].EndHook as RebarHookType;
							double[] points4 = paramSection.dblConvertFaceCoord(series2.Values);
							if (this.geometry.UsesAlongSection && this.geometry.Orientation == -1)
							{
								pathIndex = this.rebarCalculator.AddBarPaths(points4, planePoints3, rebarBarType, rebarHookType, rebarHookType2, HookEnd.Left, HookEnd.Right);
							}
							else
							{
								pathIndex = this.rebarCalculator.AddBarPaths(points4, planePoints3, rebarBarType, rebarHookType, rebarHookType2, HookEnd.Right, HookEnd.Left);
							}
							foreach (Point3D obstacle4 in source3.Obstacles)
							{
								if (simpleCheck3)
								{
									if (!this.rebarCalculator.IsPathClear(pathIndex, obstacle4.X, obstacle4.Z, obstacle4.Mode))
									{
										flag = false;
									}
								}
								else if (!this.rebarCalculator.IsPathClearWithElements(pathIndex, obstacle4.X, obstacle4.Z, obstacle4.Mode, list))
								{
									flag = false;
								}
							}
						}
					}
				}
				offset += output.KeyBars.Count;
			}
			if (!flag)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorReinfKey(), REXErrorLevel.REXErrorLevelWarn);
			}
			// Index 0 falls to the default branch, so the eight distribution sets are visited in
			// order 0 to 7, matching their place in UseSimpleCheck.
			for (int num5 = 0; num5 < 8; num5++)
			{
				List<RouteData> list2 = null;
				switch (num5)
				{
				case 1:
					list2 = output.DistBars1;
					break;
				case 2:
					list2 = output.DistBars2;
					break;
				case 3:
					list2 = output.DistBars3;
					break;
				case 4:
					list2 = output.DistBars4;
					break;
				case 5:
					list2 = output.DistBars5;
					break;
				case 6:
					list2 = output.DistBars6;
					break;
				case 7:
					list2 = output.DistBars7;
					break;
				default:
					list2 = output.DistBars0;
					break;
				}
				if (list2 != null)
				{
					for (int num6 = 0; num6 < list2.Count; num6++)
					{
						// Only the first segment of each distribution route is checked, through
						// the arc-path check with its points, its Weights converted the same way,
						// a value of 0.0 and no hooks.
						CurveParameters curve3 = list2[num6].Segments[0];
						bool simpleCheck4 = output.UseSimpleCheck[offset + num6];
						rebarBarType = layers.Entries[curve3.Iterations].BarType as RebarBarType;
						rebarHookType = null;
						rebarHookType2 = null;
						double[] points5 = paramSection.dblConvertFaceCoord(curve3.Xs);
						double[] points6 = paramSection.dblConvertFaceCoord(list2[num6].Segments[0].Weights);
						if (simpleCheck4)
						{
							if (!this.rebarCalculator.CheckArcBarPath(points5, points6, 0.0, rebarBarType, rebarHookType, rebarHookType2, HookEnd.Right, HookEnd.Left))
							{
								flag = false;
							}
						}
						else if (!this.rebarCalculator.CheckArcBarPathWithElements(points5, points6, 0.0, rebarBarType, rebarHookType, rebarHookType2, HookEnd.Right, HookEnd.Left, list))
						{
							flag = false;
						}
					}
					// offset moves past this set only when the set exists; a null set takes no
					// slots in UseSimpleCheck.
					offset += list2.Count;
				}
				// Inside the loop, the first false flag adds the distribution warning once and
				// ends the method, so later sets are not checked.
				if (!flag)
				{
					extension.AddErrorMessage(Strings.Texts.ErrorReinfDist(), REXErrorLevel.REXErrorLevelWarn);
					return;
				}
			}
		}

		/// <summary>
		/// Total number of sources over all eleven groups, used as the progress step count. Every
		/// group list is dereferenced, so each must be non-null when this is called.
		/// </summary>
		private int CountBarSets(OutputData.OutputSet output)
		{
			int num = 0;
			num += output.MainBars.Count;
			num += output.KeyBars.Count;
			num += output.ShelfBars.Count;
			num += output.DistBars0.Count;
			num += output.DistBars1.Count;
			num += output.DistBars2.Count;
			num += output.DistBars3.Count;
			num += output.DistBars4.Count;
			num += output.DistBars5.Count;
			num += output.DistBars6.Count;
			return num + output.DistBars7.Count;
		}

		/// <summary>
		/// Sets covers on the element list and records whether the first element is an arc, then
		/// hands back the shared geometry. The panel getters are called in a fixed order; the loads
		/// panel result supplies the current bar diameter used for the default cover.
		/// </summary>
		private void PrepareGeometry(ref PointIndexing.PointIndex pointIndex, ref ElementCounts counts, ref TripleArrayMath math, RetainingWallExtension extension)
		{
			WallData wallData = extension.Data();
			extension.SectionPanel();
			extension.CalculationPanel();
			extension.SummaryPanel();
			RebarSettingsControl settings = extension.LoadsPanel();
			extension.MaterialsPanel();
			extension.DrawingPanel();
			extension.ReportPanel();
			// Default cover: named from the current bar diameter through GetCoverName, with that
			// diameter as its distance. A selected main-bar cover replaces it.
			CoverSpec cover = new CoverSpec(this.GetCoverName(settings.CurrentBarDiameter()), settings.CurrentBarDiameter());
			if (wallData.MainBars.SelectedCover != null)
			{
				// An empty cover name is filled from the cover's own distance before the cover is
				// used, so the stored selection carries a name from then on.
				if (wallData.MainBars.SelectedCover.Value() == "")
				{
					wallData.MainBars.SelectedCover.SetValue(this.GetCoverName(wallData.MainBars.SelectedCover.Distance));
				}
				cover = wallData.MainBars.SelectedCover;
			}
			// The chosen cover goes into the first three cover slots of the element list; the last
			// two stay null.
			this.elements.SetCovers(cover, cover, cover, null, null);
			REXElement rexelement = null;
			if (this.attachedElements != null)
			{
				rexelement = this.attachedElements.GetElement(1);
				if (rexelement != null)
				{
					// Three cover-type ids are read from the attached element's parameters. All
					// three must resolve to cover types, or no element-specific covers are set.
					ElementId elementId = GeometryMath.GetParameterElementId(rexelement.familyInst, (BuiltInParameter)(-1013435));
					ElementId elementId2 = GeometryMath.GetParameterElementId(rexelement.familyInst, (BuiltInParameter)(-1013436));
					ElementId elementId3 = GeometryMath.GetParameterElementId(rexelement.familyInst, (BuiltInParameter)(-1013437));
					RebarCoverType rebarCoverType = this.commandData.Application.ActiveDocument.get_Element(ref elementId) as RebarCoverType;
					RebarCoverType rebarCoverType2 = this.commandData.Application.ActiveDocument.get_Element(ref elementId2) as RebarCoverType;
					RebarCoverType rebarCoverType3 = this.commandData.Application.ActiveDocument.get_Element(ref elementId3) as RebarCoverType;
					if (rebarCoverType != null && rebarCoverType2 != null && rebarCoverType3 != null)
					{
						// Each slot gets the selected cover only when the element's own cover
						// distance is larger, otherwise null. For example, an element cover of
						// 0.05 against a selected 0.04 passes the selected cover for that slot.
						this.elements.SetElementCovers(rexelement.familyInst, (rebarCoverType3.CoverDistance > cover.Distance) ? cover : null, null, null, (rebarCoverType.CoverDistance > cover.Distance) ? cover : null, (rebarCoverType2.CoverDistance > cover.Distance) ? cover : null);
					}
				}
			}
			REXElement firstElement = this.elements.FirstElement();
			// IsArc reflects only the first element of the list.
			this.geometry.IsArc = (firstElement.typeCurveObj == REXCurveType.IS_ARC);
			pointIndex = this.geometry;
		}

		/// <summary>
		/// Registers four layer entries for the main bars and stores their indices in counts: front
		/// bars, back bars, back bars hooked at both ends, and heel bars. The hooked entry keeps
		/// the back-bar label as its steel. Its style is taken from the hook, which also changes
		/// the bend diameter used for matching.
		/// </summary>
		private void AssignWallBars(ref ElementCounts counts, ref LayerList layers, ref RCAD_DB_Bar[] barDatabase, RetainingWallExtension extension)
		{
			WallData wallData = extension.Data();
			WallData.WallParameters parameters = wallData.MainBars;
			RebarBarType rebarBarType = this.rebarCalculator.GetBarType(parameters.FrontBarName);
			RebarHookType rebarHookType = null;
			RebarHookType rebarHookType2 = null;
			RebarStyle rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			string steel = parameters.FrontBarLabel;
			counts.TypeCode = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
			rebarBarType = this.rebarCalculator.GetBarType(parameters.BackBarName);
			steel = parameters.BackBarLabel;
			counts.FlagsValue = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
			rebarBarType = this.rebarCalculator.GetBarType(parameters.BackBarName);
			// Both ends use the same 135° option; the calculator resolves it to a hook type for
			// the standard style.
			HookAngleOption hookOption = new HookAngleOption("Hook135", 135, 6.0);
			rebarHookType = this.rebarCalculator.GetHookType(hookOption, RebarStyle.Standard);
			rebarHookType2 = this.rebarCalculator.GetHookType(hookOption, RebarStyle.Standard);
			rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			counts.Offset = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
			// Hooks are cleared again, so the heel entry is unhooked and uses the no-hook style.
			rebarHookType = null;
			rebarHookType2 = null;
			rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			rebarBarType = this.rebarCalculator.GetBarType(parameters.HeelBarName);
			steel = parameters.HeelBarLabel;
			counts.Ordinal = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
		}

		/// <summary>
		/// Registers six unhooked entries, one for each distribution bar set 1 to 6, stored in
		/// counts in that order. Sets with identical bars share one layer index.
		/// </summary>
		private void AssignStemBars(ref ElementCounts counts, ref LayerList layers, ref RCAD_DB_Bar[] barDatabase, RetainingWallExtension extension)
		{
			WallData wallData = extension.Data();
			WallData.DistributionBarSet stem = wallData.DistributionBars;
			RebarBarType rebarBarType = this.rebarCalculator.GetBarType(stem.BarName1);
			RebarHookType rebarHookType = null;
			RebarHookType rebarHookType2 = null;
			RebarStyle rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			string steel = stem.BarLabel1;
			counts.End = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
			rebarBarType = this.rebarCalculator.GetBarType(stem.BarName2);
			rebarHookType = null;
			rebarHookType2 = null;
			rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			steel = stem.BarLabel2;
			counts.Step = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
			rebarBarType = this.rebarCalculator.GetBarType(stem.BarName3);
			rebarHookType = null;
			rebarHookType2 = null;
			rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			steel = stem.BarLabel3;
			counts.Repeat = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
			rebarBarType = this.rebarCalculator.GetBarType(stem.BarName4);
			rebarHookType = null;
			rebarHookType2 = null;
			rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			steel = stem.BarLabel4;
			counts.Total = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
			rebarBarType = this.rebarCalculator.GetBarType(stem.BarName5);
			rebarHookType = null;
			rebarHookType2 = null;
			rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			steel = stem.BarLabel5;
			counts.Weight = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
			rebarBarType = this.rebarCalculator.GetBarType(stem.BarName6);
			rebarHookType = null;
			rebarHookType2 = null;
			rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			steel = stem.BarLabel6;
			counts.Priority = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
		}

		/// <summary>
		/// Registers two flange entries. The first is unhooked; the second uses the second bar type
		/// with 90° hooks at both ends.
		/// </summary>
		private void AssignFlangeBars(ref ElementCounts counts, ref LayerList layers, ref RCAD_DB_Bar[] barDatabase, RetainingWallExtension extension)
		{
			WallData wallData = extension.Data();
			WallData.FlangeSection flange = wallData.Flange;
			RebarBarType rebarBarType = this.rebarCalculator.GetBarType(flange.FirstBarName);
			RebarHookType rebarHookType = null;
			RebarHookType rebarHookType2 = null;
			RebarStyle rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			string steel = flange.FirstBarLabel;
			counts.Length = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
			rebarBarType = this.rebarCalculator.GetBarType(flange.SecondBarName);
			HookAngleOption hookOption = new HookAngleOption("Hook90", 90, 6.0);
			rebarHookType = this.rebarCalculator.GetHookType(hookOption, RebarStyle.Standard);
			rebarHookType2 = this.rebarCalculator.GetHookType(hookOption, RebarStyle.Standard);
			rebarStyle = this.rebarCalculator.GetRebarStyle(rebarHookType);
			counts.Start = this.FindOrAddBar(ref layers, ref barDatabase, steel, rebarStyle, rebarBarType, rebarHookType, rebarHookType2);
		}

		/// <summary>
		/// Returns the index of the layer entry whose diameter, bend diameter, hook bend diameter
		/// and both hook angles match within 1e-5 and whose steel name matches exactly. When none
		/// matches, it appends a new entry to both layers and barDatabase. The new slot is
		/// barDatabase.Length and entries are copied from both arrays up to that length, so the two
		/// arrays must have equal length on entry.
		/// </summary>
		private int FindOrAddBar(ref LayerList layers, ref RCAD_DB_Bar[] barDatabase, string steel, RebarStyle rebarStyle, RebarBarType rebarBarType, RebarHookType startHook, RebarHookType endHook)
		{
			// A steel name equal to the null-material text is replaced by the bar type's own steel
			// name, and an empty result by the empty-material text, before any comparison.
			if (steel == Strings.Texts.FormTypeMaterialNull())
			{
				steel = this.rebarCalculator.GetSteelName(rebarBarType);
			}
			if (steel == "")
			{
				steel = Strings.Texts.EmptyMaterial();
			}
			double num = this.rebarCalculator.GetBarDiameter(rebarBarType);
			double num2 = this.rebarCalculator.GetBendDiameter(rebarBarType, rebarStyle);
			// The hook bend diameter is taken equal to the bar bend diameter.
			double num3 = num2;
			// Hook angles are turned from radians into whole degrees for matching. For example,
			// 3π/4 rounds to 135.
			int num4 = (int)Math.Round(((BarLengthSource)this.rebarCalculator).GetHookAngle(startHook) * 180.0 / 3.141592653589793);
			int num5 = (int)Math.Round(((BarLengthSource)this.rebarCalculator).GetHookAngle(endHook) * 180.0 / 3.141592653589793);
			int num6 = -1;
			if (layers.Entries != null)
			{
				for (int i = 0; i < layers.Entries.Length; i++)
				{
					if (Math.Abs(layers.Entries[i].Diameter - num) < 1E-05 && Math.Abs(layers.Entries[i].BendDiameter - num2) < 1E-05 && Math.Abs(layers.Entries[i].HookBendDiameter - num3) < 1E-05 && Math.Abs(layers.Entries[i].StartHookAngle - num4) < 1E-05 && Math.Abs(layers.Entries[i].EndHookAngle - num5) < 1E-05 && layers.Entries[i].SteelName == steel)
					{
						return i;
					}
				}
			}
			// num6 is -1 whenever this line is reached, because a match returns from inside the
			// loop.
			if (num6 == -1)
			{
				// Both arrays grow by one slot. For example, with 3 existing entries, slots 0 to 2
				// are copied and the new bar becomes index 3.
				num6 = ((barDatabase != null) ? barDatabase.Length : 0);
				RCAD_DB_Bar[] array2 = new RCAD_DB_Bar[num6 + 1];
				BarEntry[] array3 = new BarEntry[num6 + 1];
				for (int j = 0; j < num6; j++)
				{
					array2[j] = barDatabase[j];
					array3[j] = layers.Entries[j];
				}
				array3[num6].Diameter = num;
				array3[num6].BendDiameter = num2;
				array3[num6].HookBendDiameter = num3;
				array3[num6].SteelName = steel;
				array3[num6].StartHook = startHook;
				array3[num6].EndHook = endHook;
				array3[num6].BarType = rebarBarType;
				array3[num6].StartHookAngle = num4;
				array3[num6].EndHookAngle = num5;
				// The database record takes its hook lengths from the start hook, or from the end
				// hook when there is no start hook.
				if (startHook != null)
				{
					this.FillBarDatabaseEntry(ref array2[num6], steel, rebarStyle, rebarBarType, startHook);
				}
				else
				{
					this.FillBarDatabaseEntry(ref array2[num6], steel, rebarStyle, rebarBarType, endHook);
				}
				barDatabase = array2;
				layers.Entries = array3;
			}
			return num6;
		}

		/// <summary>
		/// Fills one bar-database record; a bar type with diameter 0 leaves the record unchanged.
		/// The diameter goes through the section-diameter conversion, while bend diameters and mass
		/// pass through unchanged. Mass is the unit weight times the cross-section area. For
		/// example, a 0.02 diameter gives an area of π·0.02²/4 ≈ 3.14e-4 and a stored diameter of
		/// 20.
		/// </summary>
		private void FillBarDatabaseEntry(ref RCAD_DB_Bar rcad_DB_Bar, string producerCode, RebarStyle rebarStyle, RebarBarType rebarBarType, RebarHookType rebarHookType)
		{
			double num = this.rebarCalculator.GetBarDiameter(rebarBarType);
			if (num != 0.0)
			{
				SteelGrade steelGrade = this.rebarCalculator.GetSteelGrade(rebarBarType);
				rcad_DB_Bar.Diameter = this.ConvertValue(num, "UC_SectionDiam");
				rcad_DB_Bar.BarBendFormerDiam = this.ConvertValue(this.rebarCalculator.GetBendDiameter(rebarBarType, rebarStyle), "UC_Coeff");
				rcad_DB_Bar.StirrupBendFormerDiam = rcad_DB_Bar.BarBendFormerDiam;
				rcad_DB_Bar.HookBendFormerDiam = this.ConvertValue(this.rebarCalculator.GetBendDiameter(rebarBarType, rebarStyle), "UC_Coeff");
				rcad_DB_Bar.Steel = producerCode;
				double num2 = 3.141592653589793 * num * num / 4.0;
				// Without a steel grade the mass is 0, whatever the area.
				rcad_DB_Bar.Mass = ((steelGrade != null) ? steelGrade.UnitWeight() : 0.0);
				rcad_DB_Bar.Mass = this.ConvertValue(rcad_DB_Bar.Mass * num2, "UC_ForceDistLen");
				// All three hook lengths are filled. Each comes from the given hook if it has that
				// angle, otherwise from the first hook type with that angle.
				rcad_DB_Bar.BarHookLen90 = this.GetHookLength90(rebarBarType, rebarHookType, num);
				rcad_DB_Bar.BarHookLen180 = this.GetHookLength180(rebarBarType, rebarHookType, num);
				rcad_DB_Bar.BarHookLen135 = this.GetHookLength135(rebarBarType, rebarHookType, num);
			}
		}

		/// <summary>
		/// Length of a 180° hook: the hook length factor times the bar diameter. The given hook is
		/// used when its angle is π within 1e-5, otherwise the first hook type from the calculator
		/// with that angle, and 0 when none has it. For example, a factor of 4 and a diameter of
		/// 0.02 give 0.08.
		/// </summary>
		private double GetHookLength180(RebarBarType rebarBarType, RebarHookType rebarHookType, double diameter)
		{
			double num = 3.141592653589793;
			if (rebarHookType != null)
			{
				double num2 = ((BarLengthSource)this.rebarCalculator).GetHookAngle(rebarHookType);
				if (Math.Abs(num2 - num) < 1E-05)
				{
					return this.rebarCalculator.GetHookLengthFactor(rebarBarType, rebarHookType) * diameter;
				}
			}
			ReadOnlyCollection<RebarHookType> rebarHookTypes = this.rebarCalculator.GetHookTypes();
			foreach (RebarHookType hookType in rebarHookTypes)
			{
				double num3 = ((BarLengthSource)this.rebarCalculator).GetHookAngle(hookType);
				if (Math.Abs(num3 - num) < 1E-05)
				{
					return this.rebarCalculator.GetHookLengthFactor(rebarBarType, hookType) * diameter;
				}
			}
			return 0.0;
		}

		/// <summary>
		/// Same search as the 180° case, except a hook qualifies when its angle is π/4 or 3π/4 (45°
		/// or 135°) within 1e-5.
		/// </summary>
		private double GetHookLength135(RebarBarType rebarBarType, RebarHookType rebarHookType, double diameter)
		{
			if (rebarHookType != null)
			{
				double num = 0.7853981633974483;
				double num2 = ((BarLengthSource)this.rebarCalculator).GetHookAngle(rebarHookType);
				if (Math.Abs(num2 - num) < 1E-05)
				{
					return this.rebarCalculator.GetHookLengthFactor(rebarBarType, rebarHookType) * diameter;
				}
				// π/4 plus π/2 gives 3π/4, the second accepted angle.
				num += 1.5707963267948966;
				if (Math.Abs(num2 - num) < 1E-05)
				{
					return this.rebarCalculator.GetHookLengthFactor(rebarBarType, rebarHookType) * diameter;
				}
			}
			ReadOnlyCollection<RebarHookType> rebarHookTypes = this.rebarCalculator.GetHookTypes();
			foreach (RebarHookType hookType in rebarHookTypes)
			{
				double num = 0.7853981633974483;
				double num3 = ((BarLengthSource)this.rebarCalculator).GetHookAngle(hookType);
				if (Math.Abs(num3 - num) < 1E-05)
				{
					return this.rebarCalculator.GetHookLengthFactor(rebarBarType, hookType) * diameter;
				}
				num += 1.5707963267948966;
				if (Math.Abs(num3 - num) < 1E-05)
				{
					return this.rebarCalculator.GetHookLengthFactor(rebarBarType, hookType) * diameter;
				}
			}
			return 0.0;
		}

		/// <summary>
		/// Same search again, accepting π/2 or 3π/2 (90° or 270°) within 1e-5.
		/// </summary>
		private double GetHookLength90(RebarBarType rebarBarType, RebarHookType rebarHookType, double diameter)
		{
			if (rebarHookType != null)
			{
				double num = 1.5707963267948966;
				double num2 = ((BarLengthSource)this.rebarCalculator).GetHookAngle(rebarHookType);
				if (Math.Abs(num2 - num) < 1E-05)
				{
					return this.rebarCalculator.GetHookLengthFactor(rebarBarType, rebarHookType) * diameter;
				}
				num += 3.141592653589793;
				if (Math.Abs(num2 - num) < 1E-05)
				{
					return this.rebarCalculator.GetHookLengthFactor(rebarBarType, rebarHookType) * diameter;
				}
			}
			ReadOnlyCollection<RebarHookType> rebarHookTypes = this.rebarCalculator.GetHookTypes();
			foreach (RebarHookType hookType in rebarHookTypes)
			{
				double num = 1.5707963267948966;
				double num3 = ((BarLengthSource)this.rebarCalculator).GetHookAngle(hookType);
				if (Math.Abs(num3 - num) < 1E-05)
				{
					return this.rebarCalculator.GetHookLengthFactor(rebarBarType, hookType) * diameter;
				}
				num += 3.141592653589793;
				if (Math.Abs(num3 - num) < 1E-05)
				{
					return this.rebarCalculator.GetHookLengthFactor(rebarBarType, hookType) * diameter;
				}
			}
			return 0.0;
		}

		/// <summary>
		/// Section diameters go from metres to the millimetres of the drafting bar database,
		/// rounded to three decimals; the other two codes pass through
		/// unchanged. Any other code yields 0.
		/// </summary>
		private double ConvertValue(double value, string codeName)
		{
			switch (codeName)
			{
			case "UC_SectionDiam":
				return Math.Round(value * 1000.0, 3);
			case "UC_Coeff":
				return value;
			case "UC_ForceDistLen":
				return value;
			}
			return 0.0;
		}

		/// <summary>
		/// Only in the RCad run context. It computes the bent length of the first segment of every
		/// main, shelf and distribution route, using base-coordinate points and its layer entry's
		/// hooks, and stores it in that segment's Step. It then hands the point index, routes, bar
		/// database and layers to the drawer. Key bars get no length here. In any other context it
		/// returns false with no side effects.
		/// </summary>
		private bool DrawInRcad(PointIndexing.PointIndex pointIndex, ElementCounts counts, OutputData.OutputSet output, LayerList layers, RCAD_DB_Bar[] barDatabase, RetainingWallExtension extension)
		{
			if (extension.ExtensionContext.Control.RunContext == "RCad")
			{
				if (output.MainBars != null)
				{
					for (int i = 0; i < output.MainBars.Count; i++)
					{
						CurveParameters curve = output.MainBars[i].Segments[0];
						RebarBarType rebarBarType = layers.Entries[curve.Iterations].BarType as RebarBarType;
						RebarHookType rebarHookType = layers.Entries[curve.Iterations].StartHook as RebarHookType;
						RebarHookType rebarHookType2 = layers.Entries[curve.Iterations].EndHook as RebarHookType;
						double[] pts = this.ToBaseCoordinates(curve.Xs);
						curve.Step = this.rebarCalculator.ComputeBentLength(pts, rebarBarType, rebarHookType, rebarHookType2);
					}
				}
				if (output.ShelfBars != null)
				{
					for (int j = 0; j < output.ShelfBars.Count; j++)
					{
						CurveParameters curve2 = output.ShelfBars[j].Segments[0];
						RebarBarType rebarBarType2 = layers.Entries[curve2.Iterations].BarType as RebarBarType;
						RebarHookType rebarHookType3 = layers.Entries[curve2.Iterations].StartHook as RebarHookType;
						RebarHookType rebarHookType4 = layers.Entries[curve2.Iterations].EndHook as RebarHookType;
						double[] pts2 = this.ToBaseCoordinates(curve2.Xs);
						curve2.Step = this.rebarCalculator.ComputeBentLength(pts2, rebarBarType2, rebarHookType3, rebarHookType4);
					}
				}
				// The eight distribution sets are visited 0 to 7, with index 0 taken by the
				// default branch.
				for (int k = 0; k < 8; k++)
				{
					List<RouteData> list = null;
					switch (k)
					{
					case 1:
						list = output.DistBars1;
						break;
					case 2:
						list = output.DistBars2;
						break;
					case 3:
						list = output.DistBars3;
						break;
					case 4:
						list = output.DistBars4;
						break;
					case 5:
						list = output.DistBars5;
						break;
					case 6:
						list = output.DistBars6;
						break;
					case 7:
						list = output.DistBars7;
						break;
					default:
						list = output.DistBars0;
						break;
					}
					if (list != null)
					{
						for (int l = 0; l < list.Count; l++)
						{
							CurveParameters curve3 = list[l].Segments[0];
							RebarBarType rebarBarType3 = layers.Entries[curve3.Iterations].BarType as RebarBarType;
							RebarHookType rebarHookType5 = layers.Entries[curve3.Iterations].StartHook as RebarHookType;
							RebarHookType rebarHookType6 = layers.Entries[curve3.Iterations].EndHook as RebarHookType;
							double[] pts3 = this.ToBaseCoordinates(curve3.Xs);
							curve3.Step = this.rebarCalculator.ComputeBentLength(pts3, rebarBarType3, rebarHookType5, rebarHookType6);
						}
					}
				}
				// The four values travel to the drawer in one SortedList keyed by the strings
				// below.
				SortedList sortedList = new SortedList();
				sortedList.Add("GEOMPARAM", pointIndex);
				sortedList.Add("REINFOBJ", output);
				sortedList.Add("BARDBASE", barDatabase);
				sortedList.Add("STEELPARAM", layers);
				RetainingWallDrawer drawer = new RetainingWallDrawer(extension);
				drawer.DrawRetainingWall(sortedList);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reorders each x,y,z triple into z,x,y and adds the first value returned by the base
		/// section's BoundingBox to the new first coordinate. The loop advances three places per
		/// pass (two increments inside plus the loop's own), so the input length must be a multiple
		/// of 3. For example, (1,2,3) with a box value of 10 becomes (13,1,2).
		/// </summary>
		private double[] ToBaseCoordinates(double[] points)
		{
			double[] array = new double[points.Length];
			ParamSection paramSection = this.elements.GetSection(REXSectionTypeCut.BASE);
			double[] minimum = GeometryMath.BoundingBox(paramSection.dblContour);
			for (int i = points.GetLowerBound(0); i <= points.GetUpperBound(0); i++)
			{
				double num = points[i];
				double num2 = points[i + 1];
				double num3 = points[i + 2] + minimum[0];
				array[i] = num3;
				i++;
				array[i] = num;
				i++;
				array[i] = num2;
			}
			return array;
		}

		/// <summary>
		/// Builds a cover name from a distance: scaled by 1000 in SI units and by 100 otherwise,
		/// truncated toward zero, then appended to REX_Cover_. For example, 0.05 in SI gives
		/// REX_Cover_50.
		/// </summary>
		private string GetCoverName(double distance)
		{
			if (base.ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem == REXUnitsSystemType.REXUnitsSystemTypeSI)
			{
				distance *= 1000.0;
			}
			else
			{
				distance *= 100.0;
			}
			distance = (int)distance;
			return "REX_Cover_" + distance.ToString();
		}

		/// <summary>
		/// Fails with a load error when the freshly analysed section differs from the stored one.
		/// The stored WallGeometry is replaced by the new analysis in both cases.
		/// </summary>
		private bool CheckData(RetainingWallExtension extension)
		{
			if (!this.IsSectionUnchanged(extension.Data()))
			{
				extension.AddErrorMessage(Strings.Texts.ErrorLoadFilesData(), REXErrorLevel.REXErrorLevelError);
				return false;
			}
			return true;
		}

		/// <summary>
		/// A changed section, or data whose defaults were never set, resets WallData before the
		/// catalog is rebuilt from the document's bar, hook and cover types. A catalog item
		/// describing the collected hosts then replaces the stored one, and the four bar groups are
		/// validated against the updated data.
		/// </summary>
		private void LoadFootingData(WallData wallData)
		{
			if (!this.IsSectionUnchanged(wallData) || !wallData.DefaultsSet)
			{
				wallData.Reset();
			}
			this.LoadRebarTypes();
			WallData.WallDataItem item = new WallData.WallDataItem();
			item.CopyFrom(wallData.Catalog);
			// Index receives the number of collected hosts.
			item.Index = this.elements.Count();
			item.Name = this.elements.GetFamilyName();
			// An empty family name falls back to the retaining-wall family text.
			if (item.Name == "")
			{
				item.Name = Strings.Texts.FamilyNameRetainingWall();
			}
			item.Label = this.elements.GetTypeName();
			item.Level = this.elements.GetLevelName();
			item.Length = this.elements.GetLength();
			// Diameter receives the element width.
			item.Diameter = this.elements.GetWidth();
			item.Height = this.elements.GetHeight();
			item.Grade = this.elements.GetCategory();
			item.Material = this.elements.GetMaterialName();
			item.ElementIds = this.elements.GetElementIds();
			wallData.Catalog = item;
			wallData.Identity.SetDefaults();
			wallData.MainBars.Validate(wallData);
			wallData.StarterBars.Validate(wallData);
			wallData.DistributionBars.Validate(wallData);
			wallData.Flange.Validate(wallData);
		}

		/// <summary>
		/// Clears the catalog's types and refills them in three passes. First, one bar group per
		/// bar type, with its diameter and the same strength for all three BarEnd values. Next, a
		/// placeholder hook followed by every hook type. Last, every cover type, with its distance
		/// converted for display.
		/// </summary>
		protected void LoadRebarTypes()
		{
			RetainingWallExtension extension = (RetainingWallExtension)base.ThisExtension;
			ReadOnlyCollection<RebarBarType> barTypes = this.rebarCalculator.GetBarTypes();
			ReadOnlyCollection<RebarHookType> hookTypes = this.rebarCalculator.GetHookTypes();
			ReadOnlyCollection<RebarCoverType> coverTypes = this.elements.GetCoverTypes();
			extension.Data().Catalog.ClearTypes();
			for (int i = 0; i < barTypes.Count; i++)
			{
				SteelGrade steelGrade = ConversionHelper.ToSteelGrade(((BarLengthSource)this.rebarCalculator).GetSteelCode(barTypes[i]));
				// A bar type without a steel code name gets the null-material text; FindOrAddBar
				// later recognises that text and substitutes the bar type's steel name.
				if (steelGrade.GetName() == "")
				{
					steelGrade.SetName(Strings.Texts.FormTypeMaterialNull());
				}
				BarEnd barEnd = new BarEnd(this.rebarCalculator.GetBarStrength(barTypes[i]), this.rebarCalculator.GetBarStrength(barTypes[i]), this.rebarCalculator.GetBarStrength(barTypes[i]), steelGrade);
				BarGroup barGroup = new BarGroup(barTypes[i].Name, this.rebarCalculator.GetBarDiameter(barTypes[i]), barEnd);
				extension.Data().Catalog.AddBarGroup(barGroup);
			}
			// The placeholder goes in first, so hook type j-1 ends up at catalog position j.
			HookAngleOption hookOption = new HookAngleOption(Strings.Texts.ComboNullText(), 0, 0.0);
			extension.Data().Catalog.AddHook(hookOption);
			for (int j = 1; j <= hookTypes.Count; j++)
			{
				hookOption = new HookAngleOption(hookTypes[j - 1].Name, ((BarLengthSource)this.rebarCalculator).GetHookAngle(hookTypes[j - 1]), this.rebarCalculator.GetHookExtension(hookTypes[j - 1]));
				extension.Data().Catalog.AddHook(hookOption);
			}
			// Main and starter bars both select the cover whose name matches the first element's
			// bottom cover. If several match, the last one wins.
			string coverName = this.elements.GetCoverName(this.elements.FirstElement(), CoverFace.Bottom);
			for (int k = 0; k < coverTypes.Count; k++)
			{
				CoverSpec cover = new CoverSpec(coverTypes[k].Name, ConversionHelper.ToDisplayLength(base.ThisContext, coverTypes[k].CoverDistance));
				extension.Data().Catalog.AddCover(cover);
				if (cover.Value() == coverName)
				{
					extension.Data().MainBars.SelectedCover = cover;
				}
				if (cover.Value() == coverName)
				{
					extension.Data().StarterBars.SelectedCover = cover;
				}
			}
		}

		/// <summary>
		/// Analyses the section into a throwaway style, rejects arc elements even when the analysis
		/// passes, and reports the message matching sectionErrorCode. Codes 1 to 8 have their own
		/// messages. Code 0, which also marks the arc case, and any other code, such as 9 from the
		/// attached-section path, get the generic wrong-geometry message.
		/// </summary>
		private bool CheckSection()
		{
			RetainingWallExtension extension = (RetainingWallExtension)base.ThisExtension;
			this.sectionErrorCode = 0;
			// AnalyzeSection fills the shared geometry as a side effect, even though the style
			// itself is discarded.
			this.sectionRejected = !this.AnalyzeSection(new WallData.ConnectorStyle());
			if (!this.sectionRejected && this.elements.FirstElement().typeCurveObj == REXCurveType.IS_ARC)
			{
				this.sectionRejected = true;
				this.sectionErrorCode = 0;
			}
			if (!this.sectionRejected)
			{
				return true;
			}
			int i = this.sectionErrorCode;
			if (i == 1)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorWrongSectionGeom01(), REXErrorLevel.REXErrorLevelError);
			}
			else if (i == 2)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorWrongSectionGeom02(), REXErrorLevel.REXErrorLevelError);
			}
			else if (i == 3)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorWrongSectionGeom03(), REXErrorLevel.REXErrorLevelError);
			}
			else if (i == 4)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorWrongSectionGeom04(), REXErrorLevel.REXErrorLevelError);
			}
			else if (i == 5)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorWrongSectionGeom05(), REXErrorLevel.REXErrorLevelError);
			}
			else if (i == 6)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorWrongSectionGeom06(), REXErrorLevel.REXErrorLevelError);
			}
			else if (i == 7)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorWrongSectionGeom07(), REXErrorLevel.REXErrorLevelError);
			}
			else if (i == 8)
			{
				extension.AddErrorMessage(Strings.Texts.ErrorWrongSectionGeom08(), REXErrorLevel.REXErrorLevelError);
			}
			else
			{
				extension.AddErrorMessage(Strings.Texts.ErrorWrongSectionGeom(), REXErrorLevel.REXErrorLevelError);
			}
			return false;
		}

		/// <summary>
		/// Compares a fresh analysis with the stored WallGeometry using ==, then stores the fresh
		/// style in both branches. The result of AnalyzeSection is ignored, so a failed analysis
		/// still produces a style that is compared and stored.
		/// </summary>
		private bool IsSectionUnchanged(WallData wallData)
		{
			WallData.ConnectorStyle style = new WallData.ConnectorStyle();
			this.AnalyzeSection(style);
			if (style == wallData.WallGeometry)
			{
				wallData.WallGeometry = style;
				return true;
			}
			wallData.WallGeometry = style;
			return false;
		}

		/// <summary>
		/// With no attached element, only the footing contour is classified; with one, the footing
		/// and attached wall contours are combined.
		/// </summary>
		private bool AnalyzeSection(WallData.ConnectorStyle style)
		{
			if (this.attachedElements == null)
			{
				return this.AnalyzeSingleSection(style);
			}
			return this.AnalyzeAttachedSection(style);
		}

		/// <summary>
		/// Sorts one closed cross-section contour into toe, stem base, top corners, heel, an
		/// optional shelf and up to three keys, and checks their shapes. Measured sizes go into
		/// style and vertex indices into the shared geometry. It returns false, with
		/// sectionErrorCode set, at the first shape rule that fails. Front and back roles are
		/// swapped when the shape is mirrored.
		/// </summary>
		private bool AnalyzeSingleSection(WallData.ConnectorStyle style)
		{
			this.elements.GetSection(REXSectionTypeCut.BASE);
			ParamSection topSection = this.elements.GetSection(REXSectionTypeCut.TOP);
			ParamSection widthSection = this.elements.GetSection(REXSectionTypeCut.WIDTH);
			ParamSection alongSection = this.elements.GetSection(REXSectionTypeCut.ALONG);
			double[] widthContour = null;
			double[] alongContour = null;
			// Width contours keep their y and z components and along contours their x and z, each
			// as a 2D point with z set to 0.
			if (widthSection != null)
			{
				widthContour = this.ToWidthPlane(widthSection.dblContourFaceCoord);
			}
			if (alongSection != null)
			{
				alongContour = this.ToAlongPlane(alongSection.dblContourFaceCoord);
			}
			RCADPointArray points = null;
			RCADPointArray alongPoints = null;
			if (widthContour != null)
			{
				points = new RCADPointArray(widthContour);
				points = this.RemoveDuplicatePoints(points);
			}
			if (alongContour != null)
			{
				alongPoints = new RCADPointArray(alongContour);
				alongPoints = this.RemoveDuplicatePoints(alongPoints);
				// The along-section wins when it has at least as many distinct points as the width
				// section, for example 12 against 8. The choice is remembered in usesAlongSection
				// for the face-coordinate conversion in CheckRebarPaths.
				if (points == null || alongPoints.Count >= points.Count)
				{
					points = alongPoints;
					this.usesAlongSection = true;
				}
			}
			// A last point repeating the first closes the polygon. It is dropped so that vertex
			// and step counts refer to distinct corners.
			if (new RCADVector(points[points.Count - 1], points[0]).Length < 1E-05)
			{
				points.RemoveAt(points.Count - 1);
			}
			// Fewer than 8 corners give error 1.
			if (points.Count < 8)
			{
				this.sectionErrorCode = 1;
				return false;
			}
			// The static tolerance is tightened to 0.0005 only for the angle and winding tests,
			// and restored right after, so other users of GeometryMath see their usual value.
			double tolerance = GeometryMath.Tolerance;
			GeometryMath.Tolerance = 0.0005;
			double angle = GeometryMath.FindAxisAlignedAngle(points.ToArray());
			bool ccw = GeometryHelper.IsCounterClockwise(points.ToArray());
			GeometryMath.Tolerance = tolerance;
			int count = points.Count;
			bool hasShelf = false;
			bool hasKeys = false;
			bool reversedKeys = false;
			bool mirrored = false;
			int keyCount = 0;
			points.SideIdx(ESide.BOTTOM);
			// leftIndices holds one index: the leftmost vertex closest to the bounding box's
			// bottom-left corner.
			int[] leftIndices = new int[1];
			leftIndices[0] = this.FindNearestToBottomLeft(points, this.FindLeftIndices(points));
			int[] topIndices = this.FindTopIndices(points);
			int[] rightIndices = new int[1];
			int frontBase = -1;
			int frontToe = -1;
			int backToe = -1;
			int backBase = -1;
			int topLeft = -1;
			int topRight = -1;
			int frontEdge = -1;
			int backEdge = -1;
			// A contour angle strictly between 0 and 1.57 is handled from the right. The back toe
			// is the right-side vertex nearest the bottom-right corner, and the back base lies two
			// corners away against the walk. The front toe is the farthest vertex lying along the
			// angle within five corners.
			if (angle > 0.0 && angle < 1.57)
			{
				rightIndices[0] = this.FindNearestToBottomRight(points, points.SideIdx(ESide.RIGHT));
				backToe = rightIndices[0];
				backBase = ccw ? this.WrapIndex(backToe, -2, count) : this.WrapIndex(backToe, 2, count);
				frontToe = this.FindFarthestAlongAngleReversed(points, backToe, ccw, angle);
				frontBase = ccw ? this.WrapIndex(frontToe, 2, count) : this.WrapIndex(frontToe, -2, count);
			}
			else
			{
				if (leftIndices.GetLength(0) == 1)
				{
					frontToe = leftIndices[0];
					if (ccw)
					{
						frontBase = this.WrapIndex(leftIndices[0], 2, count);
					}
					else
					{
						frontBase = this.WrapIndex(leftIndices[0], -2, count);
					}
				}
				else if (leftIndices.GetLength(0) == 2)
				{
					if (points[leftIndices[0]].Y < points[leftIndices[1]].Y)
					{
						frontBase = ccw ? this.WrapIndex(leftIndices[1], 1, count) : this.WrapIndex(leftIndices[1], -1, count);
						frontToe = leftIndices[0];
					}
					else
					{
						frontBase = ccw ? this.WrapIndex(leftIndices[0], 1, count) : this.WrapIndex(leftIndices[0], -1, count);
						frontToe = leftIndices[1];
					}
				}
				backToe = this.FindFarthestAlongAngle(points, frontToe, ccw, angle);
				backBase = ccw ? this.WrapIndex(backToe, -2, count) : this.WrapIndex(backToe, 2, count);
			}
			// The two vertices at maximum height are ordered by X into top-left and top-right.
			if (points[topIndices[0]].X < points[topIndices[1]].X)
			{
				topLeft = topIndices[0];
				topRight = topIndices[1];
			}
			else
			{
				topLeft = topIndices[1];
				topRight = topIndices[0];
			}
			// Front edge and front toe are derived again from the front base, one and two corners
			// back along the walk, overriding the toe found above. The back edge is one corner
			// past the back base.
			if (ccw)
			{
				frontEdge = this.WrapIndex(frontBase, -1, count);
				frontToe = this.WrapIndex(frontBase, -2, count);
				backEdge = this.WrapIndex(backBase, 1, count);
			}
			else
			{
				frontEdge = this.WrapIndex(frontBase, 1, count);
				frontToe = this.WrapIndex(frontBase, 2, count);
				backEdge = this.WrapIndex(backBase, -1, count);
			}
			bool shorterToe = false;
			// Steps from back base to front base: 5 for a plain bottom, 9 when the four extra
			// shelf corners are present; anything else is error 1. shorterToe marks a toe edge
			// shorter than the heel edge and feeds the mirroring test below.
			int steps = this.CountSteps(points, backBase, frontBase, ccw, true);
			switch (steps)
			{
			case 5:
				hasShelf = false;
				break;
			case 9:
				hasShelf = true;
				if (this.GetDistance(points, frontToe, ccw ? this.WrapIndex(frontToe, -1, count) : this.WrapIndex(frontToe, 1, count)) < this.GetDistance(points, backToe, ccw ? this.WrapIndex(backToe, 1, count) : this.WrapIndex(backToe, -1, count)))
				{
					shorterToe = true;
				}
				break;
			default:
				this.sectionErrorCode = 1;
				return false;
			}
			// Steps from front base to back base over the top: 3 for a plain stem, or 3 plus 4 per
			// key. So 7, 11 and 15 give 1, 2 and 3 keys.
			steps = this.CountSteps(points, frontBase, backBase, ccw, true);
			switch (steps)
			{
			case 3:
				hasKeys = false;
				keyCount = 0;
				break;
			case 7:
			case 11:
			case 15:
				hasKeys = true;
				keyCount = (steps - 3) / 4;
				break;
			default:
				this.sectionErrorCode = 2;
				return false;
			}
			int frontToTop = this.CountSteps(points, frontBase, topLeft, ccw, true);
			int topToBack = this.CountSteps(points, topRight, backBase, ccw, true);
			// All keys must sit on one face: one side takes a single step and the other
			// 4·keyCount+1. For example, one key needs 1 and 5 in either order; any other split
			// gives error 0.
			if (hasKeys && (frontToTop != 1 || topToBack != keyCount * 4 + 1) && (topToBack != 1 || frontToTop != keyCount * 4 + 1))
			{
				this.sectionErrorCode = 0;
				return false;
			}
			if (hasKeys)
			{
				int frontSteps = this.CountSteps(points, frontBase, topLeft, ccw, true);
				int backSteps = this.CountSteps(points, topRight, backBase, ccw, true);
				// reversedKeys is set when the keys lie on the front side.
				reversedKeys = frontSteps > backSteps;
			}
			// backSlope is the angle of the back face from top-right down to back base, measured
			// from vertical.
			double backSlope = this.GetAngle(points, backBase, topRight) - 1.5707963267948966;
			RCADVector baseVector = new RCADVector(points[frontToe], points[backToe]);
			RCADLine baseLine = baseVector.ToLine();
			bool heelFirst = false;
			// heelFirst catches a level, plain section with a vertical back face whose toe
			// projects farther along the base than its heel.
			if (Math.Abs(angle) < 0.0001 && Math.Abs(backSlope) < 0.0001 && !hasKeys && !hasShelf && this.GetDistance(baseVector.Project(points[frontBase]), baseVector.Project(points[frontToe])) > this.GetDistance(baseVector.Project(points[backBase]), baseVector.Project(points[backToe])))
			{
				heelFirst = true;
			}
			// With both keys and a shelf, the toe must be shorter exactly when the keys are on the
			// front; otherwise error 0.
			if (hasKeys && hasShelf && shorterToe != reversedKeys)
			{
				this.sectionErrorCode = 0;
				return false;
			}
			// Mirroring swaps every front/back index pair and flips the winding, so the code below
			// works with keys on the back and reversedKeys false. backSlope is recomputed for the
			// new back face.
			if (reversedKeys || (angle > 0.0 && angle < 1.57) || shorterToe || heelFirst)
			{
				mirrored = true;
				this.Swap(ref topLeft, ref topRight);
				this.Swap(ref frontBase, ref backBase);
				this.Swap(ref frontEdge, ref backEdge);
				this.Swap(ref frontToe, ref backToe);
				ccw = !ccw;
				reversedKeys = false;
				backSlope = this.GetAngle(points, backBase, topRight) - 1.5707963267948966;
			}
			// normalVector is the base direction turned by a right angle. Projections onto it
			// measure heights; projections onto the base vector measure widths.
			RCADVector normalVector = new RCADVector(baseVector);
			normalVector.Rotate(1.5707963267948966);
			RCADLine normalLine = normalVector.ToLine();
			RCADLine topLine = baseVector.ToLine();
			topLine.MoveTo(points[topLeft]);
			RCADVector backVector = new RCADVector(points[backBase], points[topRight]);
			RCADLine backLine = backVector.ToLine();
			// The top line runs in the base direction through the top-left corner. Where it
			// crosses the back face gives the far top corner, and style.Wall.Angle receives the
			// distance from top-left to that point.
			RCADPoint corner = RCADGeom.Intersection(topLine, backLine);
			corner.Z = points[topLeft].Z;
			RCADVector topVector = new RCADVector(points[topLeft], corner);
			style.Wall.Angle = topVector.Length;
			// BottomOffset is the stem width at its base and Spacing the toe length, both measured
			// along the base direction.
			style.Wall.BottomOffset = this.GetDistance(baseVector.Project(points[frontBase]), baseVector.Project(points[backBase]));
			style.Wall.Spacing = this.GetDistance(baseVector.Project(points[frontBase]), baseVector.Project(points[frontToe]));
			if (style.Wall.BottomOffset > style.Wall.Angle)
			{
				style.Wall.Kind = 2;
			}
			else
			{
				style.Wall.Kind = 1;
			}
			RCADVector toeVector = new RCADVector(points[frontToe], points[frontEdge]);
			RCADVector heelVector = new RCADVector(points[backToe], points[backEdge]);
			RCADLine toeLine = toeVector.ToLine();
			RCADLine heelLine = heelVector.ToLine();
			// Toe and heel end faces must be parallel to each other (error 3) and perpendicular to
			// the base (error 4), and the stem top must be level (error 5).
			if (!this.AreParallel(toeLine, heelLine))
			{
				this.sectionErrorCode = 3;
				return false;
			}
			if (!this.AreParallel(toeLine, normalLine))
			{
				this.sectionErrorCode = 4;
				return false;
			}
			if (Math.Abs(points[topLeft].Y - points[topRight].Y) > 1E-05)
			{
				this.sectionErrorCode = 5;
				return false;
			}
			double frontAngle = this.GetAngle(points, frontBase, topLeft) - 1.5707963267948966;
			double backAngle = this.GetAngle(points, backBase, topRight) - 1.5707963267948966;
			// Kind is chosen from the face slopes relative to the contour angle: 3 when the front
			// face lies below it and the back matches, 4 when the front matches and the back lies
			// above it, 2 otherwise. This replaces the value set earlier.
			if (frontAngle < angle && Math.Abs(backAngle - angle) < 1E-05)
			{
				style.Wall.Kind = 3;
			}
			else if (Math.Abs(frontAngle - angle) < 1E-05 && backAngle > angle)
			{
				style.Wall.Kind = 4;
			}
			else
			{
				style.Wall.Kind = 2;
			}
			bool toeFlat = false;
			bool heelFlat = false;
			// The toe is flat when its edge corner and the stem base are at the same height
			// (within 0.001 along the normal). Then LoadX and LoadY both take the toe edge length;
			// otherwise LoadY takes the height from toe to stem base.
			if (this.GetDistance(normalVector.Project(points[frontEdge]), normalVector.Project(points[frontBase])) < 0.001)
			{
				style.Wall.LoadX = this.GetDistance(points, frontToe, frontEdge);
				style.Wall.LoadY = style.Wall.LoadX;
				toeFlat = true;
			}
			else
			{
				style.Wall.LoadX = this.GetDistance(points, frontToe, frontEdge);
				style.Wall.LoadY = this.GetDistance(normalVector.Project(points[frontToe]), normalVector.Project(points[frontBase]));
			}
			// The same test on the heel side fills LoadZ and MomentX.
			if (this.GetDistance(normalVector.Project(points[backEdge]), normalVector.Project(points[backBase])) < 0.001)
			{
				style.Wall.LoadZ = this.GetDistance(points, backToe, backEdge);
				style.Wall.MomentX = style.Wall.LoadZ;
				heelFlat = true;
			}
			else
			{
				style.Wall.LoadZ = this.GetDistance(points, backToe, backEdge);
				style.Wall.MomentX = this.GetDistance(normalVector.Project(points[backToe]), normalVector.Project(points[backBase]));
			}
			// Count is 1 only when both ends are flat, and 2 otherwise.
			if (toeFlat && heelFlat)
			{
				style.Wall.Count = 1;
			}
			else
			{
				style.Wall.Count = 2;
			}
			int shelf4 = -1;
			int shelf3 = -1;
			int shelf2 = -1;
			int shelf1 = -1;
			style.Wall.HasDrainage = hasShelf;
			// The shelf takes the four corners after the back toe along the walk. Segments 3–4 and
			// 2–1 must be perpendicular to the base (error 6), and segment 3–2 parallel to it
			// (error 7). MomentY takes corners 1 to 4, MomentZ corners 1 to 2, and SurchargeLoad
			// the gap from the back toe to corner 1.
			if (hasShelf)
			{
				int direction = ccw ? 1 : -1;
				shelf1 = this.WrapIndex(backToe, direction, count);
				shelf2 = this.WrapIndex(backToe, 2 * direction, count);
				shelf3 = this.WrapIndex(backToe, 3 * direction, count);
				shelf4 = this.WrapIndex(backToe, 4 * direction, count);
				RCADLine shelfLine1 = new RCADVector(points[shelf3], points[shelf4]).ToLine();
				RCADLine shelfLine2 = new RCADVector(points[shelf2], points[shelf1]).ToLine();
				RCADLine shelfLine3 = new RCADVector(points[shelf3], points[shelf2]).ToLine();
				if (!this.AreParallel(shelfLine1, normalLine))
				{
					this.sectionErrorCode = 6;
					return false;
				}
				if (!this.AreParallel(shelfLine2, normalLine))
				{
					this.sectionErrorCode = 6;
					return false;
				}
				if (!this.AreParallel(shelfLine3, baseLine))
				{
					this.sectionErrorCode = 7;
					return false;
				}
				style.Wall.MomentY = this.GetDistance(points[shelf1], points[shelf4]);
				style.Wall.MomentZ = this.GetDistance(points[shelf1], points[shelf2]);
				style.Wall.SurchargeLoad = this.GetDistance(points[shelf1], points[backToe]);
			}
			else
			{
				style.Wall.MomentY = 0.0;
				style.Wall.MomentZ = 0.0;
				style.Wall.SurchargeLoad = 0.0;
			}
			// Three slots, one per possible key; slots beyond keyCount stay null.
			int[][] keyIndices = new int[3][];
			style.Options.Mode = keyCount;
			if (hasKeys)
			{
				// Keys are walked from the top-right corner in keyDirection. Each key takes the
				// next four corners, and the next key starts after the last corner of the one
				// before.
				int keyDirection = (ccw != reversedKeys) ? 1 : -1;
				int keyStart = reversedKeys ? topLeft : topRight;
				keyIndices[0] = new int[4];
				for (int k = 0; k < 4; k++)
				{
					keyIndices[0][k] = this.WrapIndex(keyStart, (k + 1) * keyDirection, count);
				}
				// A key whose corners 0–1 or 2–3 are not level pairs, or whose side 1–2 is not
				// vertical, gives error 8.
				if (!this.IsKeyRectangular(points, keyIndices[0]))
				{
					this.sectionErrorCode = 8;
					return false;
				}
				// Gain takes the level side between corners 2 and 3, Offset the vertical side
				// between corners 1 and 2, and Threshold the drop from the stem top to corner 1.
				// The second and third keys fill their fields the same way.
				style.Options.Gain = this.GetDistance(points[keyIndices[0][2]], points[keyIndices[0][3]]);
				style.Options.Offset = this.GetDistance(points[keyIndices[0][1]], points[keyIndices[0][2]]);
				style.Options.Threshold = points[topRight].Y - points[keyIndices[0][1]].Y;
				if (keyCount > 1)
				{
					keyIndices[1] = new int[4];
					for (int k = 0; k < 4; k++)
					{
						keyIndices[1][k] = this.WrapIndex(keyIndices[0][3], (k + 1) * keyDirection, count);
					}
					if (!this.IsKeyRectangular(points, keyIndices[1]))
					{
						this.sectionErrorCode = 8;
						return false;
					}
					style.Options.Ratio = this.GetDistance(points[keyIndices[1][2]], points[keyIndices[1][3]]);
					style.Options.Attack = this.GetDistance(points[keyIndices[1][1]], points[keyIndices[1][2]]);
					style.Options.Release = points[topRight].Y - points[keyIndices[1][1]].Y;
				}
				else
				{
					style.Options.Ratio = 0.0;
					style.Options.Attack = 0.0;
					style.Options.Release = 0.0;
				}
				if (keyCount > 2)
				{
					keyIndices[2] = new int[4];
					for (int k = 0; k < 4; k++)
					{
						keyIndices[2][k] = this.WrapIndex(keyIndices[1][3], (k + 1) * keyDirection, count);
					}
					if (!this.IsKeyRectangular(points, keyIndices[2]))
					{
						this.sectionErrorCode = 8;
						return false;
					}
					style.Options.Cutoff = this.GetDistance(points[keyIndices[2][2]], points[keyIndices[2][3]]);
					style.Options.Resonance = this.GetDistance(points[keyIndices[2][1]], points[keyIndices[2][2]]);
					style.Options.Level = points[topRight].Y - points[keyIndices[2][1]].Y;
				}
				else
				{
					style.Options.Cutoff = 0.0;
					style.Options.Resonance = 0.0;
					style.Options.Level = 0.0;
				}
			}
			else
			{
				style.Options.Gain = 0.0;
				style.Options.Offset = 0.0;
				style.Options.Threshold = 0.0;
				style.Options.Ratio = 0.0;
				style.Options.Attack = 0.0;
				style.Options.Release = 0.0;
				style.Options.Cutoff = 0.0;
				style.Options.Resonance = 0.0;
				style.Options.Level = 0.0;
			}
			// Width is the toe-to-heel distance. TopOffset comes from the top section's h when the
			// along-section was used, and from b otherwise.
			style.Wall.Width = this.GetDistance(points, frontToe, backToe);
			if (this.usesAlongSection)
			{
				style.Wall.TopOffset = topSection.Dimens.h;
			}
			else
			{
				style.Wall.TopOffset = topSection.Dimens.b;
			}
			// Height runs from the toe up to the stem top. The contour angle and back slope are
			// stored with sign +1 when mirrored and -1 otherwise, and the two flags mark whether
			// each is non-zero.
			style.Wall.Height = points[topLeft].Y - points[frontToe].Y;
			style.Wall.Thickness = (mirrored ? 1 : -1) * angle;
			style.Wall.IsReversed = !(Math.Abs(angle) < 1E-05);
			style.Wall.BaseLength = (mirrored ? 1 : -1) * backSlope;
			style.Wall.IsClosed = !(Math.Abs(backSlope) < 1E-05);
			// Density and UnitWeight are the front and back face heights measured along the
			// normal.
			style.Wall.Density = this.GetDistance(normalVector.Project(points[topLeft]), normalVector.Project(points[frontBase]));
			style.Wall.UnitWeight = this.GetDistance(normalVector.Project(points[topRight]), normalVector.Project(points[backBase]));
			RCADVector frontVector = new RCADVector(points[frontBase], points[topLeft]);
			RCADLine frontLine = frontVector.ToLine();
			// Cohesion and Friction are measured from where each stem face, extended, crosses the
			// base line to the opposite toe.
			RCADPoint frontCross = RCADGeom.Intersection(frontLine, baseLine);
			style.Wall.Cohesion = this.GetDistance(frontCross, points[backToe]);
			RCADPoint backCross = RCADGeom.Intersection(backLine, baseLine);
			style.Wall.Friction = this.GetDistance(backCross, points[frontToe]);
			// The stored indices refer to points of this contour, after any mirroring swap.
			this.geometry.Points = points;
			this.geometry.IsCounterClockwise = ccw;
			this.geometry.IsMirrored = mirrored;
			this.geometry.IsToeFlat = toeFlat;
			this.geometry.IsHeelFlat = heelFlat;
			this.geometry.FrontBaseIndex = frontBase;
			this.geometry.FrontToeIndex = frontToe;
			this.geometry.BackToeIndex = backToe;
			this.geometry.BackBaseIndex = backBase;
			this.geometry.TopLeftIndex = topLeft;
			this.geometry.TopRightIndex = topRight;
			this.geometry.FrontEdgeIndex = frontEdge;
			this.geometry.BackEdgeIndex = backEdge;
			this.geometry.KeyIndices = keyIndices;
			this.geometry.ShelfIndex1 = shelf1;
			this.geometry.ShelfIndex2 = shelf2;
			this.geometry.ShelfIndex3 = shelf3;
			this.geometry.ShelfIndex4 = shelf4;
			this.geometry.UsesAlongSection = this.usesAlongSection;
			// Orientation becomes -1 for an along-section whose top contour has point 0 higher
			// than point 2 and above zero. CheckRebarPaths then passes the hook ends swapped.
			if (this.usesAlongSection && topSection.Contour[0].y > topSection.Contour[2].y && topSection.Contour[0].y > 0.0)
			{
				this.geometry.Orientation = -1;
			}
			return true;
		}

		/// <summary>
		/// Checks four key corners: 0–1 and 2–3 must be level pairs and 1–2 vertical, each within
		/// 1e-5. Their order and sizes are not checked.
		/// </summary>
		private bool IsKeyRectangular(RCADPointArray points, int[] key)
		{
			if (Math.Abs(points[key[0]].Y - points[key[1]].Y) > 1E-05)
			{
				return false;
			}
			if (Math.Abs(points[key[2]].Y - points[key[3]].Y) > 1E-05)
			{
				return false;
			}
			return !(Math.Abs(points[key[1]].X - points[key[2]].X) > 1E-05);
		}

		/// <summary>
		/// Lines count as parallel when their A coefficients match, or when both are vertical
		/// (|A| within 1e-5 of 1), whichever way they run.
		/// </summary>
		private bool AreParallel(RCADLine line1, RCADLine line2)
		{
			return line1 != null && line2 != null && ((Math.Abs(Math.Abs(line1.A) - 1.0) < 1E-05 && Math.Abs(Math.Abs(line2.A) - 1.0) < 1E-05) || Math.Abs(line1.A - line2.A) < 1E-05);
		}

		private void Swap(ref int first, ref int second)
		{
			int num = first;
			first = second;
			second = num;
		}

		/// <summary>
		/// Returns 0 for equal or out-of-range indices instead of failing, so a -1 corner yields a
		/// zero angle.
		/// </summary>
		private double GetAngle(RCADPointArray points, int startIndex, int endIndex)
		{
			if (startIndex == endIndex)
			{
				return 0.0;
			}
			if (startIndex < 0 || startIndex >= points.Count)
			{
				return 0.0;
			}
			if (endIndex < 0 || endIndex >= points.Count)
			{
				return 0.0;
			}
			RCADVector rcadvector = new RCADVector(points[startIndex], points[endIndex]);
			return rcadvector.Angle();
		}

		/// <summary>
		/// Same guards as GetAngle. For example, a -1 index from a failed search gives a distance
		/// of 0.
		/// </summary>
		private double GetDistance(RCADPointArray points, int startIndex, int endIndex)
		{
			if (startIndex == endIndex)
			{
				return 0.0;
			}
			if (startIndex < 0 || startIndex >= points.Count)
			{
				return 0.0;
			}
			if (endIndex < 0 || endIndex >= points.Count)
			{
				return 0.0;
			}
			RCADVector rcadvector = new RCADVector(points[startIndex], points[endIndex]);
			return rcadvector.Length;
		}

		private double GetDistance(RCADPoint start, RCADPoint end)
		{
			RCADVector rcadvector = new RCADVector(start, end);
			return rcadvector.Length;
		}

		/// <summary>
		/// Collects the vertices at maximum height (within 1e-5) into two slots. An unfilled slot
		/// keeps index 0, and a third such vertex would overflow the array.
		/// </summary>
		private int[] FindTopIndices(RCADPointArray points)
		{
			int[] array = new int[2];
			int num = 0;
			double y = points.Max.Y;
			for (int i = 0; i < points.Count; i++)
			{
				if (Math.Abs(points[i].Y - y) < 1E-05)
				{
					array[num] = i;
					num++;
				}
			}
			return array;
		}

		/// <summary>
		/// Same as FindTopIndices, but for the lowest vertices.
		/// </summary>
		private int[] FindBottomIndices(RCADPointArray points)
		{
			int[] array = new int[2];
			int num = 0;
			double y = points.Min.Y;
			for (int i = 0; i < points.Count; i++)
			{
				if (Math.Abs(points[i].Y - y) < 1E-05)
				{
					array[num] = i;
					num++;
				}
			}
			return array;
		}

		/// <summary>
		/// Every vertex at minimum X within 1e-5, in contour order.
		/// </summary>
		private int[] FindLeftIndices(RCADPointArray points)
		{
			List<int> list = new List<int>();
			double x = points.Min.X;
			for (int i = 0; i < points.Count; i++)
			{
				if (Math.Abs(points[i].X - x) < 1E-05)
				{
					list.Add(i);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Among the given indices, returns the one closest to the bounding-box corner at minimum X
		/// and minimum Y, or -1 for an empty list.
		/// </summary>
		private int FindNearestToBottomLeft(RCADPointArray points, int[] indices)
		{
			RCADPoint corner = new RCADPoint(points.Min.X, points.Min.Y, 0.0);
			double num = double.MaxValue;
			int result = -1;
			for (int i = 0; i < indices.GetLength(0); i++)
			{
				double num2 = this.GetDistance(points[indices[i]], corner);
				if (num2 < num)
				{
					num = num2;
					result = indices[i];
				}
			}
			return result;
		}

		/// <summary>
		/// Same search, against the corner at maximum X and minimum Y.
		/// </summary>
		private int FindNearestToBottomRight(RCADPointArray points, int[] indices)
		{
			RCADPoint corner = new RCADPoint(points.Max.X, points.Min.Y, 0.0);
			double num = double.MaxValue;
			int result = -1;
			for (int i = 0; i < indices.GetLength(0); i++)
			{
				double num2 = this.GetDistance(points[indices[i]], corner);
				if (num2 < num)
				{
					num = num2;
					result = indices[i];
				}
			}
			return result;
		}

		/// <summary>
		/// Counts corners walked from start to end: forward when ccw equals forward, backward
		/// otherwise, wrapping at both ends. For example, with 10 points, start 8 and end 1 walking
		/// forward visits 9, 0, 1 and returns 3. More than 100 steps returns -1, which is what an
		/// end index that is never reached, such as -1, produces.
		/// </summary>
		private int CountSteps(RCADPointArray points, int startIndex, int endIndex, bool ccw, bool forward)
		{
			int i = startIndex;
			int num = 0;
			while (i != endIndex)
			{
				if (ccw == forward)
				{
					i++;
				}
				else
				{
					i--;
				}
				if (i < 0)
				{
					i = points.Count - 1;
				}
				i %= points.Count;
				num++;
				if (num > 100)
				{
					return -1;
				}
			}
			return num;
		}

		/// <summary>
		/// Looks at the next five corners from the start, against the walk when ccw. It keeps the
		/// farthest one whose direction from the start matches the angle within 0.002, after both
		/// angles are brought into 0 to 2π; -1 when none matches. For example, an angle of -0.1 is
		/// compared as 2π-0.1.
		/// </summary>
		private int FindFarthestAlongAngle(RCADPointArray points, int startIndex, bool ccw, double angle)
		{
			int num = ccw ? -1 : 1;
			int num2 = startIndex;
			int result = -1;
			double num3 = 0.0;
			if (angle < 0.0)
			{
				angle += 6.283185307179586;
			}
			for (int i = 0; i < 5; i++)
			{
				num2 += num;
				if (num2 < 0)
				{
					num2 += points.Count;
				}
				num2 %= points.Count;
				double num4 = new RCADVector(points[startIndex], points[num2]).Angle();
				if (num4 > 6.283185307179586)
				{
					num4 -= 6.283185307179586;
				}
				if (num4 < 0.0)
				{
					num4 += 6.283185307179586;
				}
				int num5 = (int)(num4 / 6.283185307179586);
				if (num5 > 0)
				{
					num4 -= (double)(num5 * 2) * 3.141592653589793;
				}
				if (num5 < 0)
				{
					num4 += (double)(num5 * 2) * 3.141592653589793;
				}
				if (Math.Abs(num4 - angle) < 0.002)
				{
					double num6 = this.GetDistance(points[startIndex], points[num2]);
					if (num6 > num3)
					{
						result = num2;
						num3 = num6;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Walks five corners with the walk and measures the direction from each candidate back to
		/// the start. Angles are only reduced by whole turns, with no shift of negative values, and
		/// the tolerance is 1e-5.
		/// </summary>
		private int FindFarthestAlongAngleReversed(RCADPointArray points, int startIndex, bool ccw, double angle)
		{
			int num = ccw ? 1 : -1;
			int num2 = startIndex;
			int result = -1;
			double num3 = 0.0;
			for (int i = 0; i < 5; i++)
			{
				num2 += num;
				if (num2 < 0)
				{
					num2 += points.Count;
				}
				num2 %= points.Count;
				double num4 = new RCADVector(points[num2], points[startIndex]).Angle();
				int num5 = (int)(num4 / 6.283185307179586);
				if (num5 != 0)
				{
					num4 -= (double)(num5 * 2) * 3.141592653589793;
				}
				if (Math.Abs(num4 - angle) < 1E-05)
				{
					double num6 = this.GetDistance(points[startIndex], points[num2]);
					if (num6 > num3)
					{
						result = num2;
						num3 = num6;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// For example, index 1 with offset -2 and count 10 gives -1 % 10 = -1 in C#, which is
		/// corrected to 9.
		/// </summary>
		private int WrapIndex(int index, int offset, int count)
		{
			int num = index + offset;
			num %= count;
			if (num < 0)
			{
				num += count;
			}
			return num;
		}

		/// <summary>
		/// Same classification as the single-section case, but stem corners and keys come from the
		/// attached element's width contour, and toe, heel and shelf from the footing's. The points
		/// where the wall faces meet the footing top are computed, and a new combined outline is
		/// built in a fixed corner order; its indices go into the shared geometry. Returns false
		/// without a code when the attached element or its section is missing.
		/// </summary>
		private bool AnalyzeAttachedSection(WallData.ConnectorStyle style)
		{
			if (this.attachedElements == null)
			{
				return false;
			}
			ParamSection baseSection = this.elements.GetSection(REXSectionTypeCut.BASE);
			this.elements.GetSection(REXSectionTypeCut.TOP);
			ParamSection widthSection = this.elements.GetSection(REXSectionTypeCut.WIDTH);
			ParamSection attachedSection = this.attachedElements.GetSection(1, REXSectionTypeCut.WIDTH);
			this.attachedElements.GetSection(1, REXSectionTypeCut.BASE);
			this.attachedElements.GetSection(1, REXSectionTypeCut.TOP);
			if (attachedSection == null)
			{
				return false;
			}
			// Both contours use the width plane, and a closing repeat of the first point is
			// dropped from each.
			double[] contour = this.ToWidthPlane(widthSection.dblContourFaceCoord);
			RCADPointArray points = new RCADPointArray(contour);
			if (new RCADVector(points[points.Count - 1], points[0]).Length < 1E-05)
			{
				points.RemoveAt(points.Count - 1);
			}
			double[] attachedContour = this.ToWidthPlane(attachedSection.dblContourFaceCoord);
			RCADPointArray attached = new RCADPointArray(attachedContour);
			if (new RCADVector(attached[attached.Count - 1], attached[0]).Length < 1E-05)
			{
				attached.RemoveAt(attached.Count - 1);
			}
			double tolerance = GeometryMath.Tolerance;
			GeometryMath.Tolerance = 0.0005;
			double angle = GeometryMath.FindAxisAlignedAngle(contour);
			double wallAngle = GeometryMath.FindAxisAlignedAngle(attachedContour);
			bool ccw = GeometryHelper.IsCounterClockwise(contour);
			bool attachedCcw = GeometryHelper.IsCounterClockwise(attachedContour);
			GeometryMath.Tolerance = tolerance;
			int attachedCount = attached.Count;
			int count = points.Count;
			bool hasShelf = false;
			bool hasKeys = false;
			bool reversedKeys = false;
			bool mirrored = false;
			int keyCount = 0;
			points.SideIdx(ESide.BOTTOM);
			// Here leftIndices keeps every leftmost footing corner, so both the one-corner and the
			// two-corner branches below can occur.
			int[] leftIndices = this.FindLeftIndices(points);
			int[] bottomIndices = this.FindBottomIndices(attached);
			int[] topIndices = this.FindTopIndices(attached);
			int wallBottomLeft = -1;
			int footingFront = -1;
			int footingBack = -1;
			int wallBottomRight = -1;
			int wallTopLeft = -1;
			int wallTopRight = -1;
			int footingFrontTop = -1;
			int footingBackTop = -1;
			int footingFrontEdge = -1;
			int footingBackEdge = -1;
			// The wall's bottom-left and top-left corners are the left ones of its two lowest and
			// two highest vertices. The right corners are their neighbours along the wall's
			// winding.
			if (attached[bottomIndices[0]].X < attached[bottomIndices[1]].X)
			{
				wallBottomLeft = bottomIndices[0];
			}
			else
			{
				wallBottomLeft = bottomIndices[1];
			}
			if (attached[topIndices[0]].X < attached[topIndices[1]].X)
			{
				wallTopLeft = topIndices[0];
			}
			else
			{
				wallTopLeft = topIndices[1];
			}
			if (attachedCcw)
			{
				wallTopRight = this.WrapIndex(wallTopLeft, 1, attachedCount);
				wallBottomRight = this.WrapIndex(wallBottomLeft, -1, attachedCount);
			}
			else
			{
				wallTopRight = this.WrapIndex(wallTopLeft, -1, attachedCount);
				wallBottomRight = this.WrapIndex(wallBottomLeft, 1, attachedCount);
			}
			// direction is +1 for a counter-clockwise footing contour and -1 otherwise. Footing
			// corners are found by stepping from a leftmost corner.
			int direction = ccw ? 1 : -1;
			switch (widthSection.type)
			{
			// A rectangular footing has four corners. From a single leftmost corner, the order
			// depends on whether the angle lies between -1.57 and 0. From two leftmost corners,
			// the lower one is the front toe and the upper one the front top.
			case REXSectionType.RectReinf:
				if (leftIndices.GetLength(0) == 1)
				{
					if (angle <= 0.0 && angle >= -1.57)
					{
						footingFront = leftIndices[0];
						footingFrontTop = this.WrapIndex(footingFront, direction, count);
						footingBackTop = this.WrapIndex(footingFront, 2 * direction, count);
						footingBack = this.WrapIndex(footingFront, 3 * direction, count);
					}
					else
					{
						footingFrontTop = leftIndices[0];
						footingBackTop = this.WrapIndex(footingFrontTop, direction, count);
						footingBack = this.WrapIndex(footingFrontTop, 2 * direction, count);
						footingFront = this.WrapIndex(footingFrontTop, 3 * direction, count);
					}
				}
				else if (leftIndices.GetLength(0) == 2)
				{
					if (points[leftIndices[0]].Y < points[leftIndices[1]].Y)
					{
						footingFront = leftIndices[0];
						footingFrontTop = leftIndices[1];
					}
					else
					{
						footingFront = leftIndices[1];
						footingFrontTop = leftIndices[0];
					}
					footingBackTop = this.WrapIndex(footingFrontTop, direction, count);
					footingBack = this.WrapIndex(footingFrontTop, 2 * direction, count);
				}
				break;
			// Circular section types have six footing corners, including an edge corner on each
			// side. With two leftmost corners, the back is found along the angle, and the steps
			// between the two edge corners decide which top corners exist: 1 means none, 2 means
			// one that must coincide with a wall bottom corner (else error 1), and 3 means both.
			case REXSectionType.CIRCLE_REINF:
			case REXSectionType.CIRCLE_REINF2:
				if (leftIndices.GetLength(0) == 1)
				{
					if (angle <= 0.0 && angle >= -1.57)
					{
						footingFront = leftIndices[0];
						footingFrontEdge = this.WrapIndex(footingFront, direction, count);
						footingFrontTop = this.WrapIndex(footingFront, 2 * direction, count);
						footingBackTop = this.WrapIndex(footingFront, 3 * direction, count);
						footingBackEdge = this.WrapIndex(footingFront, 4 * direction, count);
						footingBack = this.WrapIndex(footingFront, 5 * direction, count);
					}
					else
					{
						footingFrontEdge = leftIndices[0];
						footingFrontTop = this.WrapIndex(footingFrontEdge, direction, count);
						footingBackTop = this.WrapIndex(footingFrontEdge, 2 * direction, count);
						footingBackEdge = this.WrapIndex(footingFrontEdge, 3 * direction, count);
						footingBack = this.WrapIndex(footingFrontEdge, 4 * direction, count);
						footingFront = this.WrapIndex(footingFrontEdge, -direction, count);
					}
				}
				else if (leftIndices.GetLength(0) == 2)
				{
					if (points[leftIndices[0]].Y < points[leftIndices[1]].Y)
					{
						footingFront = leftIndices[0];
						footingFrontEdge = leftIndices[1];
					}
					else
					{
						footingFront = leftIndices[1];
						footingFrontEdge = leftIndices[0];
					}
					footingBack = this.FindFarthestAlongAngle(points, footingFront, ccw, angle);
					footingBackEdge = this.WrapIndex(footingBack, -direction, count);
					int topSteps = this.CountSteps(points, footingFrontEdge, footingBackEdge, ccw, true);
					switch (topSteps)
					{
					case 1:
						footingFrontTop = -1;
						footingBackTop = -1;
						break;
					case 2:
					{
						int next = this.WrapIndex(footingFrontEdge, direction, count);
						if (this.GetDistance(points[next], attached[wallBottomLeft]) < 0.0001)
						{
							footingFrontTop = next;
							footingBackTop = -1;
						}
						else if (this.GetDistance(points[next], attached[wallBottomRight]) < 0.0001)
						{
							footingBackTop = next;
							footingFrontTop = -1;
						}
						else
						{
							this.sectionErrorCode = 1;
							return false;
						}
						break;
					}
					case 3:
						footingFrontTop = this.WrapIndex(footingFrontEdge, direction, count);
						footingBackTop = this.WrapIndex(footingBackEdge, -direction, count);
						break;
					}
				}
				break;
			}
			// Wall faces are extended to the footing top line, which uses edge corners where top
			// corners are missing. These two joints serve as the stem base corners in the outline
			// built below.
			RCADVector wallFrontVector = new RCADVector(attached[wallTopLeft], attached[wallBottomLeft]);
			RCADVector wallBackVector = new RCADVector(attached[wallTopRight], attached[wallBottomRight]);
			RCADVector footingTopVector = new RCADVector((footingFrontTop == -1) ? points[footingFrontEdge] : points[footingFrontTop], (footingBackTop == -1) ? points[footingBackEdge] : points[footingBackTop]);
			RCADPoint frontJoint = RCADGeom.Intersection(wallFrontVector.ToLine(), footingTopVector.ToLine());
			RCADPoint backJoint = RCADGeom.Intersection(wallBackVector.ToLine(), footingTopVector.ToLine());
			// For circular types, each existing top corner must lie within 0.001 of its joint;
			// otherwise error 9.
			if (widthSection.type == REXSectionType.CIRCLE_REINF || widthSection.type == REXSectionType.CIRCLE_REINF2)
			{
				if (footingFrontTop > -1 && Math.Abs(this.GetDistance(frontJoint, points[footingFrontTop])) > 0.001)
				{
					this.sectionErrorCode = 9;
					return false;
				}
				if (footingBackTop > -1 && Math.Abs(this.GetDistance(backJoint, points[footingBackTop])) > 0.001)
				{
					this.sectionErrorCode = 9;
					return false;
				}
			}
			bool shorterToe = false;
			// From back toe to front toe: 1 step for a plain bottom, 5 with a shelf; anything else
			// is error 1.
			int steps = this.CountSteps(points, footingBack, footingFront, ccw, true);
			switch (steps)
			{
			case 1:
				hasShelf = false;
				break;
			case 5:
				hasShelf = true;
				if (this.GetDistance(points, footingFront, ccw ? this.WrapIndex(footingFront, -1, count) : this.WrapIndex(footingFront, 1, count)) < this.GetDistance(points, footingBack, ccw ? this.WrapIndex(footingBack, 1, count) : this.WrapIndex(footingBack, -1, count)))
				{
					shorterToe = true;
				}
				break;
			default:
				this.sectionErrorCode = 1;
				return false;
			}
			// Keys are counted on the wall contour with the same 3, 7, 11 and 15 step rule as in
			// the single case.
			steps = this.CountSteps(attached, wallBottomLeft, wallBottomRight, attachedCcw, true);
			switch (steps)
			{
			case 3:
				hasKeys = false;
				keyCount = 0;
				break;
			case 7:
			case 11:
			case 15:
				hasKeys = true;
				keyCount = (steps - 3) / 4;
				break;
			default:
				this.sectionErrorCode = 2;
				return false;
			}
			int leftToTop = this.CountSteps(attached, wallBottomLeft, wallTopLeft, attachedCcw, true);
			int topToRight = this.CountSteps(attached, wallTopRight, wallBottomRight, attachedCcw, true);
			if (hasKeys && (leftToTop != 1 || topToRight != keyCount * 4 + 1) && (topToRight != 1 || leftToTop != keyCount * 4 + 1))
			{
				this.sectionErrorCode = 0;
				return false;
			}
			if (hasKeys)
			{
				int leftSteps = this.CountSteps(attached, wallBottomLeft, wallTopLeft, attachedCcw, true);
				int rightSteps = this.CountSteps(attached, wallTopRight, wallBottomRight, attachedCcw, true);
				reversedKeys = leftSteps > rightSteps;
			}
			// backSloped marks a level footing whose two wall faces both lean positively from
			// vertical. Such sections are mirrored too.
			bool backSloped = false;
			wallAngle = this.GetAngle(attached, wallBottomRight, wallTopRight) - 1.5707963267948966;
			double frontSlope = this.GetAngle(attached, wallBottomLeft, wallTopLeft) - 1.5707963267948966;
			if (Math.Abs(angle) < 0.0001 && wallAngle > 0.0 && frontSlope > 0.0)
			{
				backSloped = true;
			}
			RCADVector baseVector = new RCADVector(points[footingFront], points[footingBack]);
			RCADLine baseLine = baseVector.ToLine();
			bool heelFirst = false;
			// heelFirst compares the wall's bottom corners, projected on the base, against the
			// footing toes.
			if (Math.Abs(angle) < 0.0001 && Math.Abs(wallAngle) < 0.0001 && !hasKeys && !hasShelf && this.GetDistance(baseVector.Project(attached[wallBottomLeft]), baseVector.Project(points[footingFront])) > this.GetDistance(baseVector.Project(attached[wallBottomRight]), baseVector.Project(points[footingBack])))
			{
				heelFirst = true;
			}
			if (hasKeys && hasShelf && shorterToe != reversedKeys)
			{
				this.sectionErrorCode = 0;
				return false;
			}
			// Mirroring here also flips the wall's winding and swaps the two joints.
			if (reversedKeys || (angle > 0.0 && angle < 1.57) || shorterToe || backSloped || heelFirst)
			{
				mirrored = true;
				this.Swap(ref wallTopLeft, ref wallTopRight);
				this.Swap(ref wallBottomLeft, ref wallBottomRight);
				this.Swap(ref footingFrontTop, ref footingBackTop);
				this.Swap(ref footingFront, ref footingBack);
				this.Swap(ref footingFrontEdge, ref footingBackEdge);
				attachedCcw = !attachedCcw;
				ccw = !ccw;
				reversedKeys = false;
				RCADPoint joint = frontJoint;
				frontJoint = backJoint;
				backJoint = joint;
				wallAngle = this.GetAngle(attached, wallBottomRight, wallTopRight) - 1.5707963267948966;
			}
			RCADVector normalVector = new RCADVector(baseVector);
			normalVector.Rotate(1.5707963267948966);
			RCADLine normalLine = normalVector.ToLine();
			RCADLine topLine = baseVector.ToLine();
			topLine.MoveTo(attached[wallTopLeft]);
			RCADVector backVector = new RCADVector(attached[wallTopRight], attached[wallBottomRight]);
			RCADLine backLine = backVector.ToLine();
			RCADPoint corner = RCADGeom.Intersection(topLine, backLine);
			corner.Z = attached[wallTopLeft].Z;
			RCADVector topVector = new RCADVector(attached[wallTopLeft], corner);
			style.Wall.Angle = topVector.Length;
			style.Wall.BottomOffset = this.GetDistance(baseVector.Project(attached[wallBottomLeft]), baseVector.Project(attached[wallBottomRight]));
			style.Wall.Spacing = this.GetDistance(baseVector.Project(attached[wallBottomLeft]), baseVector.Project(points[footingFront]));
			if (style.Wall.BottomOffset > style.Wall.Angle)
			{
				style.Wall.Kind = 2;
			}
			else
			{
				style.Wall.Kind = 1;
			}
			RCADVector toeVector = new RCADVector(points[footingFront], (footingFrontTop == -1) ? points[footingFrontEdge] : points[footingFrontTop]);
			RCADVector heelVector = new RCADVector(points[footingBack], (footingBackTop == -1) ? points[footingBackEdge] : points[footingBackTop]);
			RCADLine toeLine = toeVector.ToLine();
			RCADLine heelLine = heelVector.ToLine();
			if (!this.AreParallel(toeLine, heelLine))
			{
				this.sectionErrorCode = 3;
				return false;
			}
			if (!this.AreParallel(toeLine, normalLine))
			{
				this.sectionErrorCode = 4;
				return false;
			}
			if (Math.Abs(attached[wallTopLeft].Y - attached[wallTopRight].Y) > 1E-05)
			{
				this.sectionErrorCode = 5;
				return false;
			}
			bool toeFlat = false;
			bool heelFlat = false;
			// A rectangular footing counts as flat at both ends. Otherwise the toe is flat when
			// its edge corner is level with the wall's bottom-left corner within 1e-5 along the
			// normal.
			if (widthSection.type == REXSectionType.RectReinf || (footingFrontEdge != -1 && this.GetDistance(normalVector.Project(points[footingFrontEdge]), normalVector.Project(attached[wallBottomLeft])) < 1E-05))
			{
				// A flat toe's length runs to the top corner when there is one, and otherwise to
				// the edge corner.
				style.Wall.LoadX = this.GetDistance(points, footingFront, (footingFrontTop == -1) ? footingFrontEdge : footingFrontTop);
				style.Wall.LoadY = style.Wall.LoadX;
				toeFlat = true;
			}
			else
			{
				style.Wall.LoadX = this.GetDistance(points, footingFront, footingFrontEdge);
				style.Wall.LoadY = this.GetDistance(normalVector.Project(points[footingFront]), normalVector.Project(points[footingFrontTop]));
			}
			if (widthSection.type == REXSectionType.RectReinf || (footingBackEdge != -1 && this.GetDistance(normalVector.Project(points[footingBackEdge]), normalVector.Project(attached[wallBottomRight])) < 1E-05))
			{
				style.Wall.LoadZ = this.GetDistance(points, footingBack, (footingBackTop == -1) ? footingBackEdge : footingBackTop);
				style.Wall.MomentX = style.Wall.LoadZ;
				heelFlat = true;
			}
			else
			{
				style.Wall.LoadZ = this.GetDistance(points, footingBack, footingBackEdge);
				style.Wall.MomentX = this.GetDistance(normalVector.Project(points[footingBack]), normalVector.Project(points[footingBackTop]));
			}
			if (toeFlat && heelFlat)
			{
				style.Wall.Count = 1;
			}
			else
			{
				style.Wall.Count = 2;
			}
			int shelf4 = -1;
			int shelf3 = -1;
			int shelf2 = -1;
			int shelf1 = -1;
			style.Wall.HasDrainage = hasShelf;
			if (hasShelf)
			{
				// The shelf takes the four footing corners after the back toe, with the same
				// parallel tests and error codes as in the single case.
				int shelfDirection = ccw ? 1 : -1;
				shelf1 = this.WrapIndex(footingBack, shelfDirection, count);
				shelf2 = this.WrapIndex(footingBack, 2 * shelfDirection, count);
				shelf3 = this.WrapIndex(footingBack, 3 * shelfDirection, count);
				shelf4 = this.WrapIndex(footingBack, 4 * shelfDirection, count);
				RCADLine shelfLine1 = new RCADVector(points[shelf3], points[shelf4]).ToLine();
				RCADLine shelfLine2 = new RCADVector(points[shelf2], points[shelf1]).ToLine();
				RCADLine shelfLine3 = new RCADVector(points[shelf3], points[shelf2]).ToLine();
				if (!this.AreParallel(shelfLine1, normalLine))
				{
					this.sectionErrorCode = 6;
					return false;
				}
				if (!this.AreParallel(shelfLine2, normalLine))
				{
					this.sectionErrorCode = 6;
					return false;
				}
				if (!this.AreParallel(shelfLine3, baseLine))
				{
					this.sectionErrorCode = 7;
					return false;
				}
				style.Wall.MomentY = this.GetDistance(points[shelf1], points[shelf4]);
				style.Wall.MomentZ = this.GetDistance(points[shelf1], points[shelf2]);
				style.Wall.SurchargeLoad = this.GetDistance(points[shelf1], points[footingBack]);
			}
			else
			{
				style.Wall.MomentY = 0.0;
				style.Wall.MomentZ = 0.0;
				style.Wall.SurchargeLoad = 0.0;
			}
			int[][] keyIndices = new int[3][];
			style.Options.Mode = keyCount;
			if (hasKeys)
			{
				// Keys are walked on the attached contour, so its own winding and count set the
				// step.
				int keyDirection = (attachedCcw != reversedKeys) ? 1 : -1;
				int keyStart = reversedKeys ? wallTopLeft : wallTopRight;
				keyIndices[0] = new int[4];
				for (int k = 0; k < 4; k++)
				{
					keyIndices[0][k] = this.WrapIndex(keyStart, (k + 1) * keyDirection, attachedCount);
				}
				if (!this.IsKeyRectangular(attached, keyIndices[0]))
				{
					return false;
				}
				style.Options.Gain = this.GetDistance(attached[keyIndices[0][2]], attached[keyIndices[0][3]]);
				style.Options.Offset = this.GetDistance(attached[keyIndices[0][1]], attached[keyIndices[0][2]]);
				style.Options.Threshold = attached[wallTopRight].Y - attached[keyIndices[0][1]].Y;
				if (keyCount > 1)
				{
					keyIndices[1] = new int[4];
					for (int k = 0; k < 4; k++)
					{
						keyIndices[1][k] = this.WrapIndex(keyIndices[0][3], (k + 1) * keyDirection, attachedCount);
					}
					if (!this.IsKeyRectangular(attached, keyIndices[1]))
					{
						this.sectionErrorCode = 8;
						return false;
					}
					style.Options.Ratio = this.GetDistance(attached[keyIndices[1][2]], attached[keyIndices[1][3]]);
					style.Options.Attack = this.GetDistance(attached[keyIndices[1][1]], attached[keyIndices[1][2]]);
					style.Options.Release = attached[wallTopRight].Y - attached[keyIndices[1][1]].Y;
				}
				else
				{
					style.Options.Ratio = 0.0;
					style.Options.Attack = 0.0;
					style.Options.Release = 0.0;
				}
				if (keyCount > 2)
				{
					keyIndices[2] = new int[4];
					for (int k = 0; k < 4; k++)
					{
						keyIndices[2][k] = this.WrapIndex(keyIndices[1][3], (k + 1) * keyDirection, attachedCount);
					}
					if (!this.IsKeyRectangular(attached, keyIndices[2]))
					{
						this.sectionErrorCode = 8;
						return false;
					}
					style.Options.Cutoff = this.GetDistance(attached[keyIndices[2][2]], attached[keyIndices[2][3]]);
					style.Options.Resonance = this.GetDistance(attached[keyIndices[2][1]], attached[keyIndices[2][2]]);
					style.Options.Level = attached[wallTopRight].Y - attached[keyIndices[2][1]].Y;
				}
				else
				{
					style.Options.Cutoff = 0.0;
					style.Options.Resonance = 0.0;
					style.Options.Level = 0.0;
				}
			}
			else
			{
				style.Options.Gain = 0.0;
				style.Options.Offset = 0.0;
				style.Options.Threshold = 0.0;
				style.Options.Ratio = 0.0;
				style.Options.Attack = 0.0;
				style.Options.Release = 0.0;
				style.Options.Cutoff = 0.0;
				style.Options.Resonance = 0.0;
				style.Options.Level = 0.0;
			}
			style.Wall.Width = this.GetDistance(points, footingFront, footingBack);
			// TopOffset comes from the footing base section's b.
			style.Wall.TopOffset = baseSection.Dimens.b;
			// Height runs from the footing's front toe to the wall top.
			style.Wall.Height = attached[wallTopLeft].Y - points[footingFront].Y;
			style.Wall.Thickness = (mirrored ? 1 : -1) * angle;
			style.Wall.IsReversed = !(Math.Abs(angle) < 1E-05);
			style.Wall.BaseLength = (mirrored ? 1 : -1) * wallAngle;
			style.Wall.IsClosed = !(Math.Abs(wallAngle) < 1E-05);
			// Face heights and base crossings are measured from the joints, not from footing
			// corners.
			style.Wall.Density = this.GetDistance(normalVector.Project(attached[wallTopLeft]), normalVector.Project(frontJoint));
			style.Wall.UnitWeight = this.GetDistance(normalVector.Project(attached[wallTopRight]), normalVector.Project(backJoint));
			RCADVector frontVector = new RCADVector(frontJoint, attached[wallTopLeft]);
			RCADLine frontLine = frontVector.ToLine();
			RCADPoint frontCross = RCADGeom.Intersection(frontLine, baseLine);
			style.Wall.Cohesion = this.GetDistance(frontCross, points[footingBack]);
			RCADPoint backCross = RCADGeom.Intersection(backLine, baseLine);
			style.Wall.Friction = this.GetDistance(backCross, points[footingFront]);
			// The outline is rebuilt in this order: front toe, front edge (or front top), front
			// joint, wall top-left, wall top-right, each key's four corners, back joint, back edge
			// (or back top), back toe, then the four shelf corners. index counts up as each point
			// is added; for example, with no keys or shelf the back toe gets 7.
			int index = 0;
			RCADPointArray outline = new RCADPointArray();
			outline.Add(points[footingFront]);
			this.geometry.FrontToeIndex = index++;
			if (footingFrontEdge != -1)
			{
				outline.Add(points[footingFrontEdge]);
			}
			else
			{
				outline.Add(points[footingFrontTop]);
			}
			this.geometry.FrontEdgeIndex = index++;
			outline.Add(frontJoint);
			this.geometry.FrontBaseIndex = index++;
			outline.Add(attached[wallTopLeft]);
			this.geometry.TopLeftIndex = index++;
			outline.Add(attached[wallTopRight]);
			this.geometry.TopRightIndex = index++;
			int[][] outlineKeys = new int[3][];
			if (hasKeys)
			{
				for (int level = 0; level < keyCount; level++)
				{
					outlineKeys[level] = new int[4];
					for (int k = 0; k < 4; k++)
					{
						outline.Add(attached[keyIndices[level][k]]);
						outlineKeys[level][k] = index++;
					}
				}
			}
			this.geometry.KeyIndices = outlineKeys;
			outline.Add(backJoint);
			this.geometry.BackBaseIndex = index++;
			if (footingBackEdge != -1)
			{
				outline.Add(points[footingBackEdge]);
			}
			else
			{
				outline.Add(points[footingBackTop]);
			}
			this.geometry.BackEdgeIndex = index++;
			outline.Add(points[footingBack]);
			this.geometry.BackToeIndex = index++;
			if (hasShelf)
			{
				outline.Add(points[shelf1]);
				this.geometry.ShelfIndex1 = index++;
				outline.Add(points[shelf2]);
				this.geometry.ShelfIndex2 = index++;
				outline.Add(points[shelf3]);
				this.geometry.ShelfIndex3 = index++;
				outline.Add(points[shelf4]);
				this.geometry.ShelfIndex4 = index++;
			}
			else
			{
				// Without a shelf, the four shelf indices are set to -1.
				this.geometry.ShelfIndex1 = -1;
				this.geometry.ShelfIndex2 = -1;
				this.geometry.ShelfIndex3 = -1;
				this.geometry.ShelfIndex4 = -1;
			}
			this.geometry.Points = outline;
			// The outline is marked counter-clockwise whatever the source windings were.
			this.geometry.IsCounterClockwise = true;
			this.geometry.IsMirrored = mirrored;
			this.geometry.IsToeFlat = toeFlat;
			this.geometry.IsHeelFlat = heelFlat;
			return true;
		}

		/// <summary>
		/// Fills this.elements with the supported-material hosts from the selection and, for
		/// foundations, validates them and looks up attached elements. Returns false with a
		/// reported error for an empty selection, no footing host, no supported host, or a first
		/// host that is not a foundation.
		/// </summary>
		private bool CollectSelection()
		{
			if (this.selectedElements.Size == 0)
			{
				((RetainingWallExtension)base.ThisExtension).AddErrorMessage(Strings.Texts.ErrorSelect(), REXErrorLevel.REXErrorLevelError);
				return false;
			}
			List<Element> list = this.GetSelectedHosts();
			if (list.Count != 0)
			{
				for (int i = 0; i <= list.Count - 1; i++)
				{
					if (this.IsSupportedMaterial(list[i]))
					{
						this.elements.Add(list[i]);
					}
				}
				if (this.elements.Count() != 0)
				{
					bool flag = false;
					REXElementType typeElement = this.elements.FirstElement().typeElement;
					if (typeElement == REXElementType.FOUNDATION)
					{
						// The concrete-host check and GetRebarLength must both pass. Errors from
						// the element list and from the calculator are reported whether or not
						// they did.
						flag = (this.elements.CheckElements(true, SectionFilter.HOST_MATERIAL_CONCRETE) && ((BarLengthSource)this.rebarCalculator).GetRebarLength());
						if (flag)
						{
							this.attachedElements = this.elements.GetAttachedElements() as AttachedElementSet;
							// attachedElements is kept only when the list reports attached
							// elements, so later code can test it against null.
							if (!this.elements.HasAttachedElements())
							{
								this.attachedElements = null;
							}
						}
						((RetainingWallExtension)base.ThisExtension).ReportErrors(this.elements.GetErrors());
						((RetainingWallExtension)base.ThisExtension).ReportErrors(this.rebarCalculator.GetErrors());
						return flag;
					}
				}
				((RetainingWallExtension)base.ThisExtension).AddErrorMessage(Strings.Texts.ErrorElement(), REXErrorLevel.REXErrorLevelError);
				return false;
			}
			((RetainingWallExtension)base.ThisExtension).AddErrorMessage(Strings.Texts.ErrorSelectType(), REXErrorLevel.REXErrorLevelError);
			return false;
		}

		/// <summary>
		/// Deletes every queued bar from the document, stepping the progress bar once per bar, then
		/// empties both queues, so a second call deletes nothing.
		/// </summary>
		private void DeleteCollectedRebar()
		{
			int num = this.CollectedRebarCount();
			if (num != 0)
			{
				base.ThisExtension.System.SystemBase.Tools.Prograss.Show(num);
				base.ThisExtension.System.SystemBase.Tools.Prograss.Header = Strings.Texts.ProgressHeader();
				base.ThisExtension.System.SystemBase.Tools.Prograss.Text = Strings.Texts.ProgressDelete();
				base.ThisExtension.System.SystemBase.Tools.Prograss.Steps = num;
			}
			for (int i = 0; i < this.rebarsToDelete.Count; i++)
			{
				base.ThisExtension.System.SystemBase.Tools.Prograss.Step();
				this.document.Delete(this.rebarsToDelete[i]);
			}
			for (int j = 0; j < this.foreignRebars.Count; j++)
			{
				base.ThisExtension.System.SystemBase.Tools.Prograss.Step();
				this.document.Delete(this.foreignRebars[j]);
			}
			this.rebarsToDelete.Clear();
			this.foreignRebars.Clear();
		}

		private int CollectedRebarCount()
		{
			return this.rebarsToDelete.Count + this.foreignRebars.Count;
		}

		/// <summary>
		/// For each collected host, rebuilds the catalog's bar numbers from every bar the
		/// calculator created, saves each bar's data, then saves the host's data. Every host
		/// therefore stores the full list of created bar ids, and each bar is saved once per host.
		/// </summary>
		private void SaveRebarData(RetainingWallExtension extension)
		{
			WallData.BarCatalog catalog = extension.Data().Catalog;
			ReadOnlyCollection<Rebar> createdRebars = this.rebarCalculator.GetCreatedRebars();
			for (int i = 0; i < this.elements.Count(); i++)
			{
				Element element = this.elements.GetElement(i);
				catalog.ClearNumbers();
				foreach (Rebar rebar in createdRebars)
				{
					catalog.AddNumber(rebar.Id.Value);
					extension.Revit.Parameters.SaveToHost(rebar, REXSystem.DataOperationType.Data, false);
				}
				extension.Revit.Parameters.SaveToHost(element);
			}
		}

		private void CheckExistingRebar(REXParameter.ParameterState[] array)
		{
			// CollectRebar returns true in every case, so the foreign-bar question follows each
			// collection.
			if (this.CollectRebar(array))
			{
				this.ConfirmForeignRebar(array);
			}
		}

		private bool CollectRebar(REXParameter.ParameterState[] array)
		{
			// The iterator is reset because CollectRebarData walks it from the start. Both queues
			// are emptied first, so entries from a previous run are dropped.
			this.documentElements.Reset();
			this.rebarsToDelete.Clear();
			this.foreignRebars.Clear();
			this.CollectExistingRebar();
			this.CollectRebarData();
			return true;
		}

		/// <summary>
		/// Scans every document element and keeps bars hosted by a collected host. It then filters
		/// that list by parameter state and records each remaining bar as an existing-rebar item.
		/// Returns true only when such bars exist, exactly one host is collected and the UI is
		/// enabled; otherwise it calls SetHasArbitrary(false) and returns false.
		/// </summary>
		public bool CollectRebarData()
		{
			while (this.documentElements.MoveNext())
			{
				Rebar rebar = this.documentElements.Current as Rebar;
				if (rebar != null)
				{
					this.TryAddHostedRebar(rebar);
				}
			}
			this.RemoveUnhostedRebar();
			for (int i = 0; i < this.hostedRebars.Count; i++)
			{
				WallData.ExistingRebarInfo info = new WallData.ExistingRebarInfo();
				info.Style = this.hostedRebars[i].RebarShape.RebarStyle.ToString();
				info.ShapeName = this.hostedRebars[i].RebarShape.Name;
				info.BarTypeName = this.hostedRebars[i].BarType.Name;
				info.Diameter = this.rebarCalculator.GetBarDiameter(this.hostedRebars[i].BarType);
				info.Area = this.rebarCalculator.GetBarArea(this.hostedRebars[i].BarType);
				// Quantity and spacing come from two built-in parameters read by id. A missing
				// parameter leaves that field unset; spacing is converted from interface to base
				// length units.
				Parameter parameter = this.hostedRebars[i].get_Parameter((BuiltInParameter)(-1017012));
				if (parameter != null)
				{
					info.Quantity = parameter.AsInteger();
				}
				parameter = this.hostedRebars[i].get_Parameter((BuiltInParameter)(-1017013));
				if (parameter != null)
				{
					info.Spacing = ((RetainingWallExtension)base.ThisExtension).Units.BaseFromInterface(parameter.AsDouble(), REXUnits.EnumUnits.Dimensions_Length);
				}
				((RetainingWallExtension)base.ThisExtension).Data().Existing.Items.Add(info);
			}
			if (this.hostedRebars.Count > 0 && this.elements.Count() == 1 && !((RetainingWallExtension)base.ThisExtension).ExtensionContext.Control.NoUI)
			{
				return true;
			}
			((RetainingWallExtension)base.ThisExtension).SetHasArbitrary(false);
			return false;
		}

		/// <summary>
		/// Gathers footing hosts from the selection. These are continuous footings and footing-type
		/// family instances, the same inside selected groups, the host of a selected bar, and the
		/// host of area reinforcement read through a parameter. Duplicates by id are skipped.
		/// this.elements is emptied first; CollectSelection refills it afterwards.
		/// </summary>
		private List<Element> GetSelectedHosts()
		{
			List<Element> list = new List<Element>();
			this.elements.Clear();
			IEnumerator enumerator = this.selectedElements.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					object obj = enumerator.Current;
					ContFooting contFooting = obj as ContFooting;
					if (contFooting != null)
					{
						this.AddContFooting(list, contFooting);
					}
					FamilyInstance familyInstance = obj as FamilyInstance;
					if (familyInstance != null && familyInstance.StructuralType == StructuralType.Footing)
					{
						this.AddFamilyInstance(list, familyInstance);
					}
					Group group = obj as Group;
					if (group != null)
					{
						foreach (Element element in group.Members)
						{
							ContFooting memberFooting = element as ContFooting;
							if (memberFooting != null)
							{
								this.AddContFooting(list, memberFooting);
							}
							FamilyInstance familyInstance2 = element as FamilyInstance;
							if (familyInstance2 != null && familyInstance2.StructuralType == StructuralType.Footing)
							{
								this.AddFamilyInstance(list, familyInstance2);
							}
						}
					}
					Rebar rebar = obj as Rebar;
					if (rebar != null)
					{
						ElementId id = rebar.Host.Id;
						ContFooting contFooting2 = this.document.get_Element(ref id) as ContFooting;
						if (contFooting2 != null)
						{
							this.AddContFooting(list, contFooting2);
						}
						FamilyInstance familyInstance3 = this.document.get_Element(ref id) as FamilyInstance;
						if (familyInstance3 != null && familyInstance3.StructuralType == StructuralType.Footing)
						{
							this.AddFamilyInstance(list, familyInstance3);
						}
					}
					AreaReinforcement areaReinforcement = obj as AreaReinforcement;
					if (areaReinforcement != null)
					{
						ElementId id2 = GeometryMath.GetParameterElementId(areaReinforcement, (BuiltInParameter)(-1002108));
						ContFooting contFooting3 = this.document.get_Element(ref id2) as ContFooting;
						if (contFooting3 != null)
						{
							this.AddContFooting(list, contFooting3);
						}
						FamilyInstance familyInstance4 = this.document.get_Element(ref id2) as FamilyInstance;
						if (familyInstance4 != null && familyInstance4.StructuralType == StructuralType.Footing)
						{
							this.AddFamilyInstance(list, familyInstance4);
						}
					}
				}
			}
			finally
			{
				// Disposes the enumerator when it supports it, as a foreach would.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			return list;
		}

		protected void RemoveUnhostedRebar()
		{
			// Walks backwards so removals do not shift the indices still to visit. Only bars whose
			// parameter state is Missing stay in the list.
			int num = this.hostedRebars.Count - 1;
			for (int i = num; i >= 0; i--)
			{
				Element element = this.hostedRebars[i];
				REXParameters rexparameters = base.ThisExtension.Revit.Parameters;
				if (element != null && rexparameters.State(element) != REXParameter.ParameterState.Missing)
				{
					this.hostedRebars.Remove(this.hostedRebars[i]);
				}
			}
		}

		/// <summary>
		/// Adds the bar once when its host id matches a collected host; bars hosted elsewhere are
		/// left out.
		/// </summary>
		protected bool TryAddHostedRebar(Rebar rebar)
		{
			for (int i = 0; i < this.elements.Count(); i++)
			{
				if (rebar.Host.Id.Value == this.elements.GetElement(i).Id.Value)
				{
					this.hostedRebars.Add(rebar);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Looks up each stored bar number in the document and queues those hosted by a collected
		/// host or by any attached element. Ids that no longer resolve to a bar are skipped;
		/// without a catalog nothing is queued.
		/// </summary>
		protected void CollectExistingRebar()
		{
			RetainingWallExtension extension = (RetainingWallExtension)base.ThisExtension;
			WallData.BarCatalog catalog = extension.Data().Catalog;
			if (catalog == null)
			{
				return;
			}
			for (int i = 0; i < catalog.NumberCount(); i++)
			{
				ElementId id = default(ElementId);
				id.Value = catalog.GetNumber(i);
				Rebar rebar = this.commandData.Application.ActiveDocument.get_Element(ref id) as Rebar;
				if (rebar != null)
				{
					bool flag = false;
					for (int j = 0; j < this.elements.Count(); j++)
					{
						if (rebar.Host.Id.Value == this.elements.GetElement(j).Id.Value)
						{
							this.rebarsToDelete.Add(rebar);
							flag = true;
							break;
						}
					}
					if (!flag && this.attachedElements != null)
					{
						List<REXElement> list = this.attachedElements.GetElements(1);
						for (int k = 0; k < list.Count; k++)
						{
							if (rebar.Host.Id.Value == list[k].familyInst.Id.Value)
							{
								this.rebarsToDelete.Add(rebar);
								flag = true;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same host test as CollectExistingRebar, answering yes or no without queuing anything.
		/// </summary>
		protected bool IsHostedRebar(Rebar rebar)
		{
			for (int i = 0; i < this.elements.Count(); i++)
			{
				if (rebar.Host.Id.Value == this.elements.GetElement(i).Id.Value)
				{
					return true;
				}
			}
			if (this.attachedElements != null)
			{
				List<REXElement> list = this.attachedElements.GetElements(1);
				for (int j = 0; j < list.Count; j++)
				{
					if (rebar.Host.Id.Value == list[j].familyInst.Id.Value)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Routes a bar hosted by collected host i according to that host's state: Missing or Other
		/// sends it to foreignRebars, and any other state to rebarsToDelete. The state array must
		/// be index-aligned with this.elements.
		/// </summary>
		protected void SortRebarByState(Rebar rebar, REXParameter.ParameterState[] array)
		{
			for (int i = 0; i < this.elements.Count(); i++)
			{
				if (rebar.Host.Id.Value == this.elements.GetElement(i).Id.Value)
				{
					if (array[i] == REXParameter.ParameterState.Missing || array[i] == REXParameter.ParameterState.Other)
					{
						this.foreignRebars.Add(rebar);
						return;
					}
					this.rebarsToDelete.Add(rebar);
					return;
				}
			}
		}

		/// <summary>
		/// Queues every stored bar, but keeps them only if at least one is hosted by this element.
		/// Otherwise this element's bars leave the queue again; bars queued for earlier hosts stay.
		/// </summary>
		protected void RemoveStaleRebar(WallData wallData, Element element)
		{
			WallData.BarCatalog catalog = wallData.Catalog;
			bool flag = false;
			int queued = this.rebarsToDelete.Count;
			for (int i = 0; i < catalog.NumberCount(); i++)
			{
				ElementId id = default(ElementId);
				id.Value = catalog.GetNumber(i);
				Rebar rebar = this.commandData.Application.ActiveDocument.get_Element(ref id) as Rebar;
				if (rebar != null)
				{
					this.rebarsToDelete.Add(rebar);
					if (rebar.Host.Id.Value == element.Id.Value)
					{
						flag = true;
					}
				}
			}
			if (!flag)
			{
				this.rebarsToDelete.RemoveRange(queued, this.rebarsToDelete.Count - queued);
			}
		}

		/// <summary>
		/// Queues every catalog bar that still resolves in the document, whatever its host.
		/// </summary>
		protected void CollectRebarForDelete(Element element, RetainingWallExtension extension)
		{
			WallData.BarCatalog catalog = extension.Data().Catalog;
			for (int i = 0; i < catalog.NumberCount(); i++)
			{
				ElementId id = default(ElementId);
				id.Value = catalog.GetNumber(i);
				Rebar rebar = this.commandData.Application.ActiveDocument.get_Element(ref id) as Rebar;
				if (rebar != null)
				{
					this.rebarsToDelete.Add(rebar);
				}
			}
		}

		/// <summary>
		/// Asks the user only when there are foreign bars and at least one host's state is Missing
		/// or Other; with no question asked, the answer counts as Yes. A No answer adds an
		/// info-level entry to the message list.
		/// </summary>
		private void ConfirmForeignRebar(REXParameter.ParameterState[] array)
		{
			DialogResult dialogResult = DialogResult.Yes;
			REXParameter.ParameterState parameterState = REXParameter.ParameterState.Ok;
			for (int i = 0; i < this.elements.Count(); i++)
			{
				if (array[i] == REXParameter.ParameterState.Missing || array[i] == REXParameter.ParameterState.Other)
				{
					parameterState = REXParameter.ParameterState.Missing;
					break;
				}
			}
			if (this.foreignRebars.Count != 0 && parameterState == REXParameter.ParameterState.Missing)
			{
				dialogResult = MessageBox.Show(base.ThisExtension.ThisApplication.Context2.Control.Parent, Strings.Texts.ErrorReinforcementInfo(), Strings.Texts.ModuleDescription(), MessageBoxButtons.YesNo);
			}
			if (dialogResult == DialogResult.No)
			{
				((RetainingWallExtension)base.ThisExtension).AddErrorMessage("", REXErrorLevel.REXErrorLevelInfo);
			}
		}

		/// <summary>
		/// Skips a family instance whose id is already listed; only family instances are compared.
		/// </summary>
		private void AddFamilyInstance(List<Element> list, FamilyInstance familyInstance)
		{
			foreach (Element element in list)
			{
				FamilyInstance existing = element as FamilyInstance;
				if (existing != null && existing.Id.Value == familyInstance.Id.Value)
				{
					return;
				}
			}
			list.Add(familyInstance);
		}

		/// <summary>
		/// Skips a continuous footing whose id is already listed; only continuous footings are
		/// compared.
		/// </summary>
		private void AddContFooting(List<Element> list, ContFooting contFooting)
		{
			foreach (Element element in list)
			{
				ContFooting existing = element as ContFooting;
				if (existing != null && existing.Id.Value == contFooting.Id.Value)
				{
					return;
				}
			}
			list.Add(contFooting);
		}

		/// <summary>
		/// Any element that is not a family instance passes. Family instances pass only with
		/// concrete, precast concrete or the Other material.
		/// </summary>
		private bool IsSupportedMaterial(Element element)
		{
			FamilyInstance familyInstance = element as FamilyInstance;
			return familyInstance == null || familyInstance.Material == Autodesk.Revit.Structural.Enums.Material.Concrete || familyInstance.Material == Autodesk.Revit.Structural.Enums.Material.PrecastConcrete || familyInstance.Material == Autodesk.Revit.Structural.Enums.Material.Other;
		}

		/// <summary>
		/// Returns a copy in which each x,y,z triple becomes y,z,0; for example, (1,2,3) becomes
		/// (2,3,0). An empty array, or one whose length is not a multiple of 3, comes back as an
		/// unchanged copy.
		/// </summary>
		private double[] ToWidthPlane(double[] coordinates)
		{
			double[] array = (double[])coordinates.Clone();
			if (coordinates.Length > 0 && coordinates.Length % 3 == 0)
			{
				int num = coordinates.Length / 3;
				for (int i = 0; i < num; i++)
				{
					int num2 = i * 3;
					array[num2] = coordinates[num2 + 1];
					array[num2 + 1] = coordinates[num2 + 2];
					array[num2 + 2] = 0.0;
				}
			}
			return array;
		}

		/// <summary>
		/// Same as ToWidthPlane, but each triple becomes x,z,0; for example, (1,2,3) becomes
		/// (1,3,0).
		/// </summary>
		private double[] ToAlongPlane(double[] coordinates)
		{
			double[] array = (double[])coordinates.Clone();
			if (coordinates.Length > 0 && coordinates.Length % 3 == 0)
			{
				int num = coordinates.Length / 3;
				for (int i = 0; i < num; i++)
				{
					int num2 = i * 3;
					array[num2] = coordinates[num2];
					array[num2 + 1] = coordinates[num2 + 2];
					array[num2 + 2] = 0.0;
				}
			}
			return array;
		}

		/// <summary>
		/// Removes, in place, every later point within 1e-5 of an earlier one, restarting the scan
		/// after each removal; the array returned is the same instance passed in. For example, A,
		/// B, A' with A' next to A leaves A, B.
		/// </summary>
		private RCADPointArray RemoveDuplicatePoints(RCADPointArray points)
		{
			RCADPointArray rcadpointArray = points;
			if (points != null && points.Count > 1)
			{
				bool flag;
				do
				{
					flag = false;
					for (int i = 0; i < points.Count - 1; i++)
					{
						for (int j = i + 1; j < points.Count; j++)
						{
							if (this.GetDistance(points[i], points[j]) < 1E-05)
							{
								rcadpointArray.RemoveAt(j);
								flag = true;
								break;
							}
						}
						if (flag)
						{
							break;
						}
					}
				}
				while (flag);
			}
			return rcadpointArray;
		}

		/// <summary>
		/// Bars queued for deletion. Filled by CollectExistingRebar, RemoveStaleRebar,
		/// SortRebarByState and CollectRebarForDelete; emptied by DeleteCollectedRebar and
		/// CollectRebar.
		/// </summary>
		private List<Rebar> rebarsToDelete;

		/// <summary>
		/// Bars whose host has a Missing or Other state. They are deleted together with
		/// rebarsToDelete and trigger the question in ConfirmForeignRebar.
		/// </summary>
		private List<Rebar> foreignRebars;

		/// <summary>
		/// Document bars hosted by a collected host, filtered to those in the Missing state; the
		/// source of the existing-rebar items.
		/// </summary>
		private List<Rebar> hostedRebars;

		/// <summary>
		/// Iterator over all document elements, reset in CollectRebar before each scan.
		/// </summary>
		private ElementIterator documentElements;

		/// <summary>
		/// Selection captured at construction and read by CollectSelection and GetSelectedHosts.
		/// </summary>
		private ElementSet selectedElements;

		private Document document;

		private RebarLengthCalculator rebarCalculator;

		/// <summary>
		/// Collected hosts. GetSelectedHosts clears the list and CollectSelection refills it; the
		/// length calculator shares it.
		/// </summary>
		private RebarElementList elements;

		/// <summary>
		/// Elements attached to the collected footing, or null when there are none. It selects the
		/// attached-section analysis and counts as an extra host when stored bars are matched.
		/// </summary>
		private AttachedElementSet attachedElements;

		private ExternalCommandData commandData;

		/// <summary>
		/// Point index written by both section analyses and read by geometry preparation, routing
		/// and hook-end selection.
		/// </summary>
		private PointIndexing.PointIndex geometry;

		/// <summary>
		/// True when the last CheckSection found the section unusable, including arc elements.
		/// </summary>
		private bool sectionRejected;

		/// <summary>
		/// Code of the first shape rule that failed in the last analysis, turned into a message by
		/// CheckSection.
		/// </summary>
		private int sectionErrorCode;

		/// <summary>
		/// Set when the along-section contour was chosen; it selects the face-coordinate section
		/// and the TopOffset source.
		/// </summary>
		private bool usesAlongSection;
	}
}
