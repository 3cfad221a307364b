/*
 * Turns collected geometry into drawing objects through the RCAD system. RCADDimension splits a
 * queue of points and EDimCtrl markers into rows and hands each row to MultipleAlignedDimension.
 * RCADFormwork draws a list of entities built by the rcSys.Acad factories, and RCADLeanConcrete
 * builds a jagged outline that it draws as an RCADPolyline plus an RCADHatch. RCADPolyline and
 * RCADHatch each create one model-space object, keep its ID and register it in rcSys.Trash under
 * their area name. RCADSteelProfile drives reinforcement editors to build a profile, its views, a
 * section mark and a section, creating each piece before the next one points to it by ID.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

using DrasaRex;
using AlignedDimensionDrawing;

namespace Rcad.Common.Acad
{
	public class RCADDimension : RCADAcadEntityMultiple
	{
		/// <summary>
		/// Reference line: every dimension point is projected onto it, and rows are stacked along
		/// its normal.
		/// </summary>
		private RCADVector rvDir;
		/// <summary>
		/// Holds RCADPoint and EDimCtrl entries in the order Add received them; consecutive points
		/// form one dimension row.
		/// </summary>
		private Queue alPts;
		/// <summary>
		/// Text height plus text gap, used as the spacing unit between rows.
		/// </summary>
		private double dDist;
		private double dextoff;
		private double dtxtsize;
		private double dtxtoff;
		private ESelrozoAcDimTextMovement vTextMovement;
		/// <summary>
		/// Multiplies every shift and the distance handed on, so its sign decides which side of
		/// rvDir the rows go; only 1 gets the extra text clearance on the first row.
		/// </summary>
		private int _Side = 1;
		private double _Factor = 1.0;

		/// <summary>
		/// Every key is optional, but DrawEntities reads rvDir, so a VECTOR entry is needed before
		/// drawing.
		/// </summary>
		internal RCADDimension(RCADSystem _sys, string _sAreaName, System.Collections.SortedList listpar) : base(_sys, _sAreaName)
		{
			if (listpar.ContainsKey(PAR.VECTOR_VEC))
				this.rvDir = new RCADVector((RCADVector)listpar[PAR.VECTOR_VEC]);

			if (listpar.ContainsKey(PAR.SIDE_INT))
				this._Side = (int)listpar[PAR.SIDE_INT];

			if (listpar.ContainsKey(PAR.FACTOR_DBL))
				this._Factor = (double)listpar[PAR.FACTOR_DBL];

			this.alPts = new Queue();
			// Preference sizes are scaled in work units and then converted to user units, so a
			// factor of 2 doubles text size, gap and extension offset alike.
			this.dtxtsize = rcSys.Pref.Convert(rcSys.Pref.Dim.TxtSize * _Factor,rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
			this.dtxtoff  = rcSys.Pref.Convert(rcSys.Pref.Dim.TxtDist * _Factor, rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
			this.dextoff = rcSys.Pref.Convert(rcSys.Pref.Dim.ExtLine * _Factor, rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);

			this.dDist = dtxtsize + dtxtoff;

			vTextMovement = default(ESelrozoAcDimTextMovement);
		}

		public ESelrozoAcDimTextMovement TextMovement
		{
			get { return vTextMovement; }
			set { vTextMovement = value; }
		}

		/// <summary>
		/// Position is tracked as two values: offset is where the dimension line sits from rvDir,
		/// length is how far the row's points are shifted. Example with text size 2.5, gap 1,
		/// extension 2 (dDist 3.5) and side 1: the first row gets extlen 3.75, offset max(6, 3.75)
		/// = 6, length −2.25, so the points move back 2.25 and the distance is 8.25. A following
		/// NEWLINE row gets offset 13, length 9.25, distance 3.75.
		/// </summary>
		internal override long[] DrawEntities()
		{
			System.Collections.SortedList parameter = new System.Collections.SortedList();

			RCADPointArray pta = new RCADPointArray();
			bool fWasNewLine = false;
			RCADVector direction = rvDir.Normal;

			double offset = 0.0;
			double length = 0.0;
			EDimCtrl dimCtrl = EDimCtrl.NEWLINE;

			// anfþ°lliges Element entfernen
			while (alPts.Count > 0 && !(alPts.Peek() is RCADPoint))
				alPts.Dequeue();

			// Each pass takes the next run of points; a run ends at a control entry or at the end
			// of the queue.
			while (alPts.Count > 0)
			{
				while (alPts.Count > 0 && alPts.Peek() is RCADPoint)
					pta.Add(new RCADPoint((RCADPoint)alPts.Dequeue()));

				// Projecting first puts every point of the row on rvDir, so one shift along the
				// normal moves them all the same way.
				for (int i = 0; i < pta.Count; i++)
					pta[i] = rvDir.Project(pta[i]);

				// The control entry read after a row decides the next row, so a row that follows a
				// non-NEWLINE entry keeps the previous offset and length and lands on the same
				// line.
				if (!fWasNewLine)
				{
					if (1 == _Side)
					{
						double extlen = dextoff + 0.5 * dDist;
						offset = System.Math.Max(2.0 * dtxtsize + dtxtoff, extlen);
						length = extlen - offset;
					}
					else
						offset = dextoff + 0.5 * dDist;

				}
				else if (EDimCtrl.NEWLINE == dimCtrl)
				{
					// Advances by one spacing unit plus another text height and gap, and sets
					// length so the extension lines stay dextoff + 0.5·dDist long before the new
					// line.
					offset += dDist + dtxtsize + dtxtoff;
					length = offset - dextoff - 0.5 * dDist;
				}

				// Steuerzeichen auf den n„chsten Wert setzen
				if (alPts.Count > 0 && alPts.Peek() is EDimCtrl)
					dimCtrl = (EDimCtrl)alPts.Dequeue();

				// Zero means the points stay on rvDir; this holds for the first row when _Side is
				// not 1.
				if (length != 0.0)
				{
					for (int i = 0; i < pta.Count; i++)
						pta[i] = pta[i] + direction * (length * _Side);
				}

				// The list is cleared at the end of each pass because SortedList.Add throws on a
				// key that is already present.
				parameter.Add(PAR.POINTS_PTA, pta);

				// offset − length is the gap between the shifted points and the dimension line;
				// its length is signed again by _Side.
				RCADVector vec = new RCADVector(this.rvDir.Start, this.rvDir.Start + direction * (offset - length));
				parameter.Add(PAR.DISTANCE_DBL, _Side * vec.Length);
				MultipleAlignedDimension rbd = new MultipleAlignedDimension(this.rcSys, this.sAreaName, parameter);
				rbd.SetTextMovement(vTextMovement);

				objID.AddRange(rbd.DrawEntities());

				fWasNewLine = true;
				// A fresh array per row keeps the points of the row just handed on from being
				// refilled.
				pta = new RCADPointArray();
				parameter.Clear();
			}

			bIsDrawn = true;
			return ID;
		}

		public struct PAR
		{
			public const string VECTOR_VEC = "VECTOR";
			public const string SIDE_INT = "SIDE";
			public const string FACTOR_DBL = "FACTOR";

			public const string POINTS_PTA = "POINTS";
			public const string DISTANCE_DBL = "DISTANCE";
		}

			/// <summary>
			/// Accepts any object, but DrawEntities only reads RCADPoint and EDimCtrl entries;
			/// leading non-point entries are dropped.
			/// </summary>
			public void Add(object obj)
		{
			alPts.Enqueue(obj);
		}
	}

	public class RCADFormwork : RCADAcadEntityMultiple
	{
		private ArrayList alElement;

		/// <summary>
		/// Without an area name, the entities go to the trash area's default.
		/// </summary>
		internal RCADFormwork(RCADSystem _sys) : this(_sys, _sys.Trash.DefaultAreaName())
		{
		}

		internal RCADFormwork(RCADSystem _sys, string _sAreaName) : base(_sys, _sAreaName)
		{
			alElement = new ArrayList();
		}

		/// <summary>
		/// Elements drawn earlier are skipped, and their IDs are not added to this object's list.
		/// </summary>
		internal override long[] DrawEntities()
		{
			for (int i = 0;i< alElement.Count; i++)
			{
				// Objects of any other type in the list are ignored.
				if (alElement[i] is RCADAcadEntity)
				{
					RCADAcadEntity ent = (RCADAcadEntity)alElement[i];
					if (!ent.IsDrawn)
						this.objID.Add(ent.DrawEntity());
				}
				else if (alElement[i] is RCADAcadEntityMultiple)
				{
					RCADAcadEntityMultiple ent = (RCADAcadEntityMultiple)alElement[i];

					if (!ent.IsDrawn)
						this.objID.AddRange(ent.DrawEntities());
				}
			}
			// The boundary is set after all children are drawn so it covers them.
			SetBoundary();
			bIsDrawn = true;
			return ID;
		}

		/// <summary>
		/// Stores the factory result; DrawEntities draws it later only if it is not drawn yet.
		/// </summary>
		public void AddPolyline(RCADPointArray pta)
		{
			alElement.Add(rcSys.Acad.Polyline(pta, sAreaName));
		}

		public void AddPolyline(RCADPointArray pta, ELineType line)
		{
			alElement.Add(rcSys.Acad.Polyline(pta, line, sAreaName));
		}

		public void AddHatch(RCADPointArray pta)
		{
			alElement.Add(rcSys.Acad.Hatch(pta, sAreaName));
		}

		public void AddHatch(RCADPointArray pta, double scale)
		{
			alElement.Add(rcSys.Acad.Hatch(pta, scale, sAreaName));
		}

		public void AddCircle(RCADPoint pt, double rad)
		{
			alElement.Add(rcSys.Acad.Circle(pt, rad, sAreaName));
		}

		public void AddZigZag(RCADPointArray pta, double ziglen)
		{
			alElement.Add(rcSys.Acad.ZigZag(pta, ziglen, sAreaName));
		}

		public void AddLeanConcrete(RCADPointArray pta, double thick)
		{
			alElement.Add(rcSys.Acad.LeanConcrete(pta, thick, sAreaName));
		}
	}

	/// <summary>
	/// Fills the polyline's points with a 45° pattern; the outline is only a temporary loop for the
	/// hatch.
	/// </summary>
	public class RCADHatch : RCADPolyline
	{
		private double scale;

		internal RCADHatch(RCADSystem sys, string area, RCADPointArray pta, double scale) : base(sys, area, pta)
		{
			this.scale = scale;
			// A scale of zero picks a default from the working unit.
			if (this.scale == 0.0)
				this.scale = DefaultScale(rcSys.Pref.Unit.Work);
		}

		/// <summary>
		/// Unknown units fall back to 0.5; centimetres give 1.0, and millimetres give 10.0, ten
		/// times that.
		/// </summary>
		private double DefaultScale(EUnit targ)
		{
			if (EUnit.MM == targ)
				return 10.0;
			if (EUnit.CM == targ)
				return 1.0;
			if (EUnit.M == targ)
				return 0.01;
			if (EUnit.IN == targ)
				return 5.08;
			return 0.5;
		}

		/// <summary>
		/// Any failure, including one from the hatch library, is rethrown as a single generic
		/// creation error.
		/// </summary>
		internal override long DrawEntity()
		{
			ISelrozoAcadPolyline ent;
			ISelrozoAcadHatch hat;

			try
			{
				// Points are converted by the preferences before the temporary polyline is made.
				ent = rcSys.ThisDrawing.ModelSpace.AddPolyline(rcSys.Pref.Convert(this.ObjPoints.ToArray()));
				hat = rcSys.ThisDrawing.ModelSpace.AddHatch(1, "DASH", 1);

				// The polyline becomes the outer loop, and Evaluate runs after scale and angle are
				// set so the pattern uses them.
				hat.AppendOuterLoop(new ISelrozoAcadPolyline[] { ent });
				hat.PatternScale = this.scale;
				hat.PatternAngle = Math.PI / 4.0; // 45∞
				hat.Evaluate();

				hat.Linetype = this.acLineType;
				hat.Color = ESelrozoAcadColor.EBBT_LAYER;
				hat.Layer = this.rcSys.SELROZOService.GetLayerName(ESelrozoRCADLayerType.ESelrozoRCADLayer);
				hat.Update();

				// The hatch's ID, not the polyline's, becomes this entity's ID.
				this.objID = hat.ObjectID;

				// Deleting the boundary leaves only the hatch in the drawing.
				ent.Delete();

				this.SetBoundary();

				rcSys.Trash.AddAcadObject(this.sAreaName, this.ID, EAcadObjectType.HATCH);
				this.bIsDrawn = true;

				return this.ID;
			}
			catch
			{
					throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantCreate);
			}

		}
	}

	/// <summary>
	/// Draws a strip of given thickness along the first two points, with slanted ends and a random
	/// toothed far edge, hatched.
	/// </summary>
	public class RCADLeanConcrete : RCADAcadEntityMultiple
	{
		public struct PAR
		{
			public const string POINTS_PT = "POINTS";
			public const string THICK_DBL = "THICK";
			public const string PATTERNSCALE_DBL = "PATTERNSCALE";
			public const string TOOTHHEIGHT_DBL = "TOOTHHEIGHT";
			public const string TOOTHNUM_INT = "TOOTHNUM";
		}

		/// <summary>
		/// Thirty degrees in radians; its tangent sets how far each end slants past the base
		/// points.
		/// </summary>
		private const double angle = 0.5235987755982988; // 30∞

		private RCADPointArray pta;
		private double thick;
		private double scale;
		private double toothheight;
		private int toothnum;

		/// <summary>
		/// toothheight −1 means the tooth height is taken from the thickness when drawing.
		/// </summary>
		public RCADLeanConcrete(RCADSystem sys, string area, RCADPointArray pta, double thk)
			: base(sys, area)
		{
			this.pta = new RCADPointArray(pta);
			this.thick = thk;
			this.scale = 0.0;
			this.toothheight = -1.0;
			this.toothnum = 51;
		}

		public RCADLeanConcrete(RCADSystem sys, string area, System.Collections.SortedList listpar) : base(sys, area)
		{
			// Points are required; missing or mistyped optional values end in an initialisation
			// error.
			if (listpar.ContainsKey(PAR.POINTS_PT))
					this.pta = (RCADPointArray)listpar[PAR.POINTS_PT];
			else
				throw new Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent);

			try
			{
				// Default thickness is OnScreenLen(3.0).
				this.thick = listpar.ContainsKey(PAR.THICK_DBL) ? (double)listpar[PAR.THICK_DBL] : this.rcSys.Tool.OnScreenLen(3.0);

				this.scale = listpar.ContainsKey(PAR.PATTERNSCALE_DBL) ? (double)listpar[PAR.PATTERNSCALE_DBL] : 0.0;

				this.toothheight = listpar.ContainsKey(PAR.TOOTHHEIGHT_DBL) ? (double)listpar[PAR.TOOTHHEIGHT_DBL] : -1.0;
				this.toothnum = listpar.ContainsKey(PAR.TOOTHNUM_INT) ? (int)listpar[PAR.TOOTHNUM_INT] : 51;
			}
			catch
			{
				throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
			}
		}

		/// <summary>
		/// Only pta[0] and pta[1] are used, so at least two points must be present.
		/// </summary>
		internal override long[] DrawEntities()
		{
			RCADPointArray pts = new RCADPointArray();

			RCADVector vec = new RCADVector(this.pta[0], this.pta[1]);
			double dif = Math.Tan(RCADLeanConcrete.angle) * this.thick;

			// l3 lies dif before pta[0] along the base and thick off it along the normal; thick 3
			// gives dif ≈ 1.732.
			RCADPoint l3 = this.pta[0] - vec.Unitary * dif + vec.Normal * this.thick;
			pts.Add(l3);
			pts.Add(this.pta[0]);
			pts.Add(this.pta[1]);
			RCADPoint l0 = this.pta[1] + vec.Unitary * dif + vec.Normal * this.thick;
			pts.Add(l0);

			int number = 51;
			// A set toothheight is halved, otherwise thick / 5 is used; thick 3 gives 0.6.
			double maxheight = this.toothheight >= 0.0 ? this.toothheight / 2.0 : this.thick / 5.0;

			vec = new RCADVector(l0, l3);
			// The far edge l0→l3 is split into 51 equal steps.
			double sec = vec.Length / number;

			System.Random r = new System.Random();

			for (int i = 0; i < number; i++)
			{
				RCADPoint tt = l0 + vec.Unitary * (i + 1) * sec;

				// Teeth alternate sides with a random whole-number size below maxheight; maxheight
				// 0.6 casts to 0, Random.Next(0) returns 0, so the edge stays straight. The final
				// step lands on l3 with no offset.
				if (i < number - 1)
					tt += (((i % 2 == 0) ? -vec.Normal : vec.Normal ) * r.Next((int) maxheight));

				pts.Add(tt);
			}
			pts.Add(l3);

			// The outline and the hatch share the same points; hatch scale 0 picks the unit
			// default.
			RCADPolyline pl = new RCADPolyline(this.rcSys, this.sAreaName, pts);
			this.objID.Add(pl.DrawEntity());

			RCADHatch h = new RCADHatch(this.rcSys, this.sAreaName, pts, 0.0);
			this.objID.Add(h.DrawEntity());

			this.bIsDrawn = true;
			this.SetBoundary();
			
			return ID;
		}
	}

	/// <summary>
	/// Holds its own copy of the points; layer and linetype are stored as names resolved at
	/// construction.
	/// </summary>
	public class RCADPolyline : RCADAcadEntity
	{
		protected RCADPointArray ObjPoints;
		protected string acLineType;
		protected string acLayer;

		internal RCADPolyline(RCADSystem _sys, string _sAreaName, RCADPointArray _Points) : base(_sys, _sAreaName)
		{
			this.ObjPoints = new RCADPointArray(_Points);
			this.acLineType = ELineType.ByLayer.ToString();
			this.acLayer = rcSys.SELROZOService.GetLayerName(ESelrozoRCADLayerType.ESelrozoRCADLayer);
		}

		internal RCADPolyline(RCADSystem _sys, string _sAreaName, RCADPointArray _Points, ELineType _line)
			: this(_sys, _sAreaName, _Points)
		{
			this.acLineType = _line.ToString();
		}

		internal void SetLayer(ESelrozoRCADLayerType eLayer)
		{
			this.acLayer = rcSys.SELROZOService.GetLayerName(eLayer);
		}

		/// <summary>
		/// Returns 0 instead of throwing when creation fails or any step throws.
		/// </summary>
		internal override long DrawEntity()
		{
			try
			{
				ISelrozoAcadPolyline acadObj = this.Model.AddPolyline(this.rcSys.Pref.Convert(ObjPoints).ToArray());
				
				if (acadObj == null)
					return 0;
				
				acadObj.Layer = this.acLayer;
				acadObj.Color = ESelrozoAcadColor.EBBT_LAYER;
				
				// If the stored linetype cannot be applied, CONTINUOUS is used instead.
				try
				{
					acadObj.Linetype = this.acLineType;
				}
				catch
				{
					acadObj.Linetype = ELineType.CONTINUOUS.ToString();
				}

				acadObj.LinetypeScale = rcSys.Pref.RBCR.LineScale;
				acadObj.Update();
				this.objID = acadObj.ObjectID;
				this.bIsDrawn = true;

				this.SetBoundary();
				this.rcSys.Trash.AddAcadObject(this.sAreaName, this.ID, EAcadObjectType.POLYLINE);
				return this.ID;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns a copy so callers cannot change the stored points.
		/// </summary>
		public RCADPointArray Points()
		{
			return new RCADPointArray(this.ObjPoints);
		}
	}

	public class RCADSteelProfile : RCADAcadEntityMultiple
	{
		public string Name;
		public int IdProfile;
		public int IdMaterial;

		/// <summary>
		/// Number of views to build; ViewPts, ViewArea and ViewAngle, when set, must hold at least
		/// that many entries.
		/// </summary>
		public int NumView;
		public int[] ViewAngle;
		public string[] ViewArea;
		public RCADPointArray[] ViewPts;

		public string SectionArea;
		public RCADPoint SectionPt;

		/// <summary>
		/// IDs of the created pieces, kept so later steps can link to them.
		/// </summary>
		int ProfileEntityId;
		int[] viewEntityId;
		int sectionMarkEntityId;
		int sectionEntityId;
		System.Collections.Generic.List<long> Entities;


		public RCADSteelProfile(RCADSystem rcsys): base(rcsys, rcsys.Trash.DefaultAreaName())
		{
			NumView = 0;
		}

		/// <summary>
		/// If several profiles share the name the last one wins; if none match, the IDs stay 0.
		/// </summary>
		public RCADSteelProfile(RCADSystem rcsys, string name) : this(rcsys)
		{
			RCADSteelProfileManager mngr = new RCADSteelProfileManager(rcsys);
			System.Collections.Generic.List<RCADSteelProfile> prfList = mngr.GetProfiles();

			for (int i = 0; i < prfList.Count; i++)
				if (prfList[i].Name == name)
				{
					Name = name;
					IdProfile = prfList[i].IdProfile;
					IdMaterial = prfList[i].IdMaterial;
				}
		}

		/// <summary>
		/// Order matters: profile, then views pointing to it, then a mark on the first view, then a
		/// section pointing to profile and mark. With no views no mark is made, sectionMarkEntityId
		/// stays 0 and no section follows.
		/// </summary>
		internal override long[] DrawEntities()
		{
			Entities = new System.Collections.Generic.List<long>();

			ProfileEntityId = CreateSteelProfile(IdProfile, IdMaterial);
			Entities.Add(ProfileEntityId);

			// ViewArea and ViewAngle may be left unset, and then the defaults below are used for
			// every view, the mark and the section.
			if (NumView > 0) viewEntityId = new int[NumView];
			for (int i = 0; i < NumView; i++)
			{
				RCADPoint pt1 = new RCADPoint();
				RCADPoint pt2 = new RCADPoint();
				// Missing arrays fall back to default points, this entity's area and angle code 3.
				if (ViewPts != null)
				{
					pt1 = ViewPts[i][0];
					pt2 = ViewPts[i][1];
				}

				string area = sAreaName;
				if (ViewArea != null)
					area = ViewArea[i];

				int angle = 3; // [down]
				if (ViewAngle != null)
					angle = ViewAngle[i];

				viewEntityId[i] = CreateSteelEntityView(ProfileEntityId, pt1, pt2, area, angle);
				Entities.Add(viewEntityId[i]);
			}

			if (NumView > 0)
			{
				RCADBoundary bnd = rcSys.Tool.Boundary(viewEntityId[0]);
				// The mark width is the view's width but at least three times 50 mm in user units
				// (150 mm).
				double ent = Math.Max(bnd.LenX, 3 * rcSys.Pref.Convert(50, EUnit.MM, rcSys.Pref.Unit.User));

				// The mark runs 1.5·ent, centred on the view and at mid height; a 400-wide view
				// gives a line from 100 before to 100 past its sides, pointing 0.3·ent downward.
				RCADPoint ss = new RCADPoint(bnd.Min.X + 0.5 * bnd.LenX - 0.75 * ent, bnd.Min.Y + 0.5 * bnd.LenY, bnd.Min.Z);
				RCADPoint es = ss + new RCADPoint(1.5 * ent, 0, 0);
				RCADVector tp = new RCADVector(0.0, -0.3 * ent, 0.0);

				sectionMarkEntityId = CreateSteelEntitySectionMark(viewEntityId[0], ss, es, tp, ViewArea != null ? ViewArea[0] : sAreaName);
				Entities.Add(sectionMarkEntityId);
			}

			if (sectionMarkEntityId != 0)
			{
				sectionEntityId = CreateSteelEntitySection(ProfileEntityId, sectionMarkEntityId, SectionPt, ViewAngle != null ? ViewAngle[0] : 3, SectionArea);
				Entities.Add(sectionEntityId);
			}

			return Entities.ToArray();
		}

		/// <summary>
		/// A zero ID from Create means nothing was made; the editor is closed either way.
		/// </summary>
		int CreateSteelProfile(int prfid, int matid)
		{
			IRbcrElEditService es = ((ISelrozoRcad)rcSys.ObjRcad).GetReinforcementElEditService();
			IRbcrSteelEditor profileEditor = es.CreateSteelEditor(ERbcrElEditorType.RBCR_EDITOR_TYPE_NEW);
			
			int id = profileEditor.Create();
			if (id != 0)
			{
				profileEditor.Open((int)ERbcrEditModes.RBCR_EDIT_MODE_CURRENT);
				IRbcrData profileData = profileEditor.GetData();
				IRbcrAttribute att = profileData.GetAttribute("RBCR_ATT_PROFILE", -1);
				att.SetLongValue("RBCR_PAR_LONG", prfid, -1);
				att = profileData.GetAttribute("RBCR_ATT_MATERIAL", -1);
				att.SetLongValue("RBCR_PAR_LONG", matid, -1);
				profileEditor.Refresh();
			}
			profileEditor.Close();
			profileEditor = null;
			es = null;

			return id;
		}

		/// <summary>
		/// Links a 3D projection to the profile and places it between the two points in plan,
		/// converted through the preferences.
		/// </summary>
		int CreateSteelEntityView(int profileId, RCADPoint pt1, RCADPoint pt2, string area, int angle)
		{
			int data;
			IRbcrElEditService es = ((ISelrozoRcad)rcSys.ObjRcad).GetReinforcementElEditService();
			IRbcrSteelEntityEditor entityEditor = es.CreateSteelEntityEditor(ERbcrSteelEntityType.RBCR_ENTITY_TYPE_3DPROJECTION, ERbcrElEditorType.RBCR_EDITOR_TYPE_NEW);

			int id = entityEditor.Create();
			if (id != 0)
			{
				entityEditor.Open((int)ERbcrEditModes.RBCR_EDIT_MODE_CURRENT);
				IRbcrData entityData = entityEditor.GetData();
				IRbcrAttribute att = entityData.GetAttribute("RBCR_ATT_ELEMENT_POINTER", -1);
				att.SetLongValue("RBCR_PAR_LONG", profileId, -1);
				att = entityData.GetAttribute("RBCR_ATT_GLOBAL_POINTS", -1);

				double[] coord = new double[2];
				coord[0] = pt1.X; coord[1] = pt1.Y;
				data = att.SetPoint2dValue("RBCR_PAR_BEGIN", rcSys.Pref.Convert(coord), -1);
				coord = new double[2];
				coord[0] = pt2.X; coord[1] = pt2.Y;
				data = att.SetPoint2dValue("RBCR_PAR_END", rcSys.Pref.Convert(coord), -1);

				att = entityData.GetAttribute("RBCR_ATT_POSITION", -1);
				data = att.SetLongValue("RBCR_PAR_FOOTHOLD", 3, -1);
				data = att.SetDoubleValue("RBCR_PAR_OFFSET", 0, -1);
				data = att.SetLongValue("RBCR_PAR_GAMMA", angle, -1);

				entityEditor.RefreshEntity();
				entityEditor.Refresh();
				rcSys.Trash.AddAcadObject(area, id, EAcadObjectType.STEELPROFILESECTION);
			}
			entityEditor.Close();
			entityEditor = null;
			es = null;

			return id;
		}

		/// <summary>
		/// A mark ID above zero is then registered as a slave of the view.
		/// </summary>
		int CreateSteelEntitySectionMark(int viewId, RCADPoint pt1, RCADPoint pt2, RCADVector dir, string area)
		{
			int data;
			IRbcrElEditService es = ((ISelrozoRcad)rcSys.ObjRcad).GetReinforcementElEditService();
			IRbcrSteelEntityEditor entityEditor = es.CreateSteelEntityEditor(ERbcrSteelEntityType.RBCR_ENTITY_TYPE_2DSECTION, ERbcrElEditorType.RBCR_EDITOR_TYPE_NEW);

			int id = entityEditor.Create();
			if (id != 0)
			{
				entityEditor.Open((int)ERbcrEditModes.RBCR_EDIT_MODE_CURRENT);
				IRbcrData entityData = entityEditor.GetData();
				IRbcrAttribute att = entityData.GetAttribute("RBCR_ATT_VIEW_POINTER", -1);
				att.SetLongValue("RBCR_PAR_LONG", viewId, -1);

				att = entityData.GetAttribute("RBCR_ATT_SECTION2D", -1);
				double[] coord = new double[2];
				coord[0] = pt1.X; coord[1] = pt1.Y;
				data = att.SetPoint2dValue("RBCR_PAR_SECTION_1", rcSys.Pref.Convert(coord), -1);
				coord = new double[2];
				coord[0] = pt2.X; coord[1] = pt2.Y;
				data = att.SetPoint2dValue("RBCR_PAR_SECTION_2", rcSys.Pref.Convert(coord), -1);
				coord = new double[2];
				coord[0] = dir.X; coord[1] = dir.Y;
				data = att.SetPoint2dValue("RBCR_PAR_DIRECTION", rcSys.Pref.Convert(coord), -1);

				entityEditor.Refresh();
				rcSys.Trash.AddAcadObject(area, id, EAcadObjectType.STEELPROFILESECTIONMARK);
			}

			entityEditor.Close();
			if (id > 0)
				CreateSteelEntitySectionId(id, viewId);

			entityEditor = null;
			es = null;

			return id;
		}

		/// <summary>
		/// Appends to the view's slave list: with n existing entries, the count becomes n + 1 and
		/// index n gets the mark ID.
		/// </summary>
		void CreateSteelEntitySectionId(int sectionMarkId, int viewId)
		{
			IRbcrElEditService es = ((ISelrozoRcad)rcSys.ObjRcad).GetReinforcementElEditService();
			IRbcrSteelEntityEditor entityEditor = es.CreateSteelEntityEditor(ERbcrSteelEntityType.RBCR_ENTITY_TYPE_3DPROJECTION, ERbcrElEditorType.RBCR_EDITOR_TYPE_NEW);

			entityEditor.SetId(viewId);
			int data = entityEditor.Open((int)ERbcrEditModes.RBCR_EDIT_MODE_CURRENT);
			// Only a nonzero Open result proceeds; the same editor is then pointed at the mark to
			// refresh it.
			if (data != 0)
			{
				IRbcrData entityData = entityEditor.GetData();

				short n = entityData.GetAttributeNumber("RBCR_ATT_SLAVE");

				data = entityData.SetAttributeNumber("RBCR_ATT_SLAVE", (short) (n + 1));
				IRbcrAttribute att = entityData.GetAttribute("RBCR_ATT_SLAVE", n);
				data = att.SetLongValue("RBCR_PAR_LONG", sectionMarkId, -1);
				entityEditor.Close();

				entityEditor.SetId(sectionMarkId);
				data = entityEditor.RefreshEntity();
				entityEditor.Close();
			}
			entityEditor = null;
			es = null;
		}

		/// <summary>
		/// After closing, the section is moved from the origin to pt, turned by the angle code,
		/// then cross-linked with the mark.
		/// </summary>
		int CreateSteelEntitySection( int profileId, int sectionMarkId, RCADPoint pt, int angle, string area)
		{
			IRbcrElEditService es = ((ISelrozoRcad)rcSys.ObjRcad).GetReinforcementElEditService();
			IRbcrSteelEntityEditor entityEditor = es.CreateSteelEntityEditor(ERbcrSteelEntityType.RBCR_ENTITY_TYPE_2DPROJECTION, ERbcrElEditorType.RBCR_EDITOR_TYPE_NEW);

			int id = entityEditor.Create();
			if (id != 0)
			{
				entityEditor.Open((int)ERbcrEditModes.RBCR_EDIT_MODE_CURRENT);
				IRbcrData entityData = entityEditor.GetData();

				IRbcrAttribute att = entityData.GetAttribute("RBCR_ATT_ELEMENT_POINTER", -1);
				att.SetLongValue("RBCR_PAR_LONG", profileId, -1);
				entityEditor.Get3dProjection();

				att = entityData.GetAttribute("RBCR_ATT_REFRESH_SECTION", -1);
				att.SetLongValue("RBCR_PAR_MARK_ID", sectionMarkId, -1);

				att = entityData.GetAttribute("RBCR_ATT_RESET_DESCRIPTIONPOINT", -1);

				entityEditor.RefreshEntity();
				entityEditor.Refresh();

				entityEditor.Close();
				XLateSection(id, pt, new RCADPoint(0, 0, 0), angle);
				XLateDescriptionPointSection(id, sectionMarkId);
				rcSys.Trash.AddAcadObject(area, id, EAcadObjectType.STEELPROFILESECTION);
			}

			entityEditor = null;
			es = null;
			return id; 
		}

		/// <summary>
		/// Runs in three passes: the mark gets a pointer to the section, the section gets the mark
		/// appended to its mark list and refreshed, and the mark is refreshed again.
		/// </summary>
		void XLateDescriptionPointSection(int sectionId, int sectionMarkId)
		{
			int data;

			if (sectionId == 0 || sectionMarkId == 0)
				return;

			IRbcrElEditService es = ((ISelrozoRcad)rcSys.ObjRcad).GetReinforcementElEditService();
			IRbcrSteelEntityEditor entityEditor = es.CreateSteelEntityEditor(ERbcrSteelEntityType.RBCR_ENTITY_TYPE_2DSECTION, ERbcrElEditorType.RBCR_EDITOR_TYPE_NEW);

			entityEditor.SetId(sectionMarkId);
			data = entityEditor.Open((int)ERbcrEditModes.RBCR_EDIT_MODE_CURRENT);
			if (data != 0)
			{
				IRbcrData entityData = entityEditor.GetData();
				IRbcrAttribute att = entityData.GetAttribute("RBCR_ATT_SECTION_POINTER", -1);
				data = att.SetLongValue("RBCR_PAR_LONG", sectionId, -1);

				data = entityEditor.Refresh();
				entityEditor.Close();
			}

			entityEditor = es.CreateSteelEntityEditor(ERbcrSteelEntityType.RBCR_ENTITY_TYPE_2DPROJECTION, ERbcrElEditorType.RBCR_EDITOR_TYPE_NEW);

			entityEditor.SetId(sectionId);
			data = entityEditor.Open((int)ERbcrEditModes.RBCR_EDIT_MODE_CURRENT);
			if (data != 0)
			{
				IRbcrData entityData = entityEditor.GetData();

				// Same append pattern as the slave list: the count grows by one and the new last
				// index gets the mark ID.
				short n = entityData.GetAttributeNumber("RBCR_ATT_MARK");

				data = entityData.SetAttributeNumber("RBCR_ATT_MARK", (short) (n + 1));
				IRbcrAttribute att = entityData.GetAttribute("RBCR_ATT_MARK", n);
				data = att.SetLongValue("RBCR_PAR_LONG", sectionMarkId, -1);

				att = entityData.GetAttribute("RBCR_ATT_REFRESH_MARK", -1);
				data = att.SetLongValue("RBCR_PAR_MARK_ID", sectionMarkId, -1);

				att = entityData.GetAttribute("RBCR_ATT_RESET_DESCRIPTIONPOINT", -1);
				data = entityEditor.RefreshEntity();
				data = entityEditor.Refresh();

				entityEditor.Close();
			}


			entityEditor = es.CreateSteelEntityEditor(ERbcrSteelEntityType.RBCR_ENTITY_TYPE_2DSECTION, ERbcrElEditorType.RBCR_EDITOR_TYPE_NEW);
			entityEditor.SetId(sectionMarkId);
			data = entityEditor.Open((int)ERbcrEditModes.RBCR_EDIT_MODE_CURRENT);
			if (data != 0)
			{
				IRbcrData entityData = entityEditor.GetData();
				IRbcrAttribute att = entityData.GetAttribute("RBCR_ATT_POS_NR", -1);
				data = entityEditor.Refresh();
				entityEditor.Close();
			}

			entityEditor = null;
			es = null;
		}

		/// <summary>
		/// Codes 1–4 map to 0, −π/2, π and π/2; any other value means no rotation.
		/// </summary>
		void XLateSection(int sectionId, RCADPoint ptOut, RCADPoint ptIn, int angle)
		{
			if (sectionId == 0)
				return;

			double dAngle = 0.0;
			switch (angle)
			{
				case 1: dAngle = 0.0; break;
				case 2: dAngle =          -0.5 * Math.PI; break;
				case 3: dAngle = 1.0 * Math.PI; break;
				case 4: dAngle = 0.5 * Math.PI; break;
			}

			// verschieben und rotieren
			rcSys.Tool.MoveObject(sectionId, new RCADVector(ptIn, ptOut));
			// The move happens first so the rotation turns about the placed point.
			rcSys.Tool.RotateObject(sectionId, ptOut, dAngle);
		}

		/// <summary>
		/// Stays 0 until DrawEntities has created a section.
		/// </summary>
		public int SectionId
		{
			get { return sectionEntityId; }
		}
	}
}
