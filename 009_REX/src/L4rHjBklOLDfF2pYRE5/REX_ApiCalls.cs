/*
 * Declares plain enumerations that other code uses to name modes, states and options. None of them
 * holds state or behavior. Where no value is written, a member's number comes from its position.
 * Several enums use single-bit values so that members can be combined with bitwise OR.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Revit.Geometry;
using REX.DReinfSlabCorner.Main;
using t;
using REX.ContentGenerator;

namespace L4rHjBklOLDfF2pYRE5
{
	/// <summary>
	/// Visible and Locked take 1 and 2 by position and the later members are set to 4, 8, 16 and
	/// 32, so each member has its own bit. For example, Visible | Hidden = 5, and None = 0 means no
	/// bit is set.
	/// </summary>
	internal enum LayerFlags
	{
		None,
		Visible,
		Locked,
		Hidden = 4,
		Frozen = 8,
		Printable = 0x10,
		Selectable = 0x20
	}
}
namespace oi3sDBkA9IdXVkb1nsx
{
	

	internal enum SessionState
	{
		None,
		Active
	}
}
namespace eFU9ErkmEVwRRwZ3UB9
{
	/// <summary>
	/// Active and Pinned take 1 and 2 by position and the rest are explicit powers of two, so
	/// members combine without overlap. For example, Pinned | Archived = 10.
	/// </summary>
	internal enum FilterFlags
	{
		None,
		Active,
		Pinned,
		Starred = 4,
		Archived = 8,
		HiddenItems = 0x10,
		LockedItems = 0x20
	}
}
namespace bRD7tjkHJ628jeyMxwA
{
	/// <summary>
	/// Names, Content and Tags are the single bits 1, 2 and 4, so Names | Tags = 5. All is 0, so a
	/// bitwise AND against All always gives 0.
	/// </summary>
	internal enum SearchScope
	{
		All,
		Names,
		Content,
		Tags = 4
	}
}
namespace ugVCHEk5NEfYQOgR4Hv
{
	

	internal enum ValidationMode
	{
		None,
		Strict
	}
}
namespace CLsPFgGAnEDuENZhmfD
{
	
	internal enum ScanState
	{
		None,
		Scanning,
		Paused,
		Done
	}
}
namespace ErrorCodes
{
	
	internal enum ExportFormat
	{
		Pdf,
		Dwg,
		Dxf,
		Png,
		Csv,
		Xml
	}
}
namespace Ufw3dN0jajqBeCIPE5
{
	

	/// <summary>
	/// Numbering starts at 1, so default(LogLevel), which is 0, matches no named member.
	/// </summary>
	internal enum LogLevel
	{
		Info = 1,
		Warning
	}
}
namespace sTsyWVGxGG2PY43Yoy2
{
	

	internal enum CommandId
	{
		None,
		Open,
		Save,
		Close,
		Undo,
		Redo,
		Copy,
		Paste,
		Cut,
		Print,
		Help
	}
}
namespace WDhnp9k036UecpgMF1Z
{
	internal enum ToolKind
	{
		Select,
		Pan,
		Rotate,
		Measure,
		Annotate,
		Delete,
		Crop,
		Draw,
		Text,
		Shape,
		Zoom,
		Highlight,
		Pick
	}
}
namespace VVJItpGUyFXMS4onY5b
{
	internal enum PlanStep
	{
		None,
		Draft,
		Review,
		Approved
	}
}
namespace aItttYkuLKcBVGUWPOQ
{
	
	internal enum SortOrder
	{
		None,
		Ascending,
		Descending,
		Random
	}
}
namespace RoundingModes
{
	internal enum ZoomLevel
	{
		None,
		Fit,
		Actual
	}
}
namespace fOmEgeGIJr0BneOEJgx
{
	internal enum UpdateChannel
	{
		None,
		Stable,
		Beta
	}
}
namespace Stee6SGg6btUIHgvLqQ
{
	

	internal enum ThemeKind
	{
		None,
		Dark
	}
}
namespace wDM8AbGrvuFTMg4Bv4U
{
	
	internal enum TabKind
	{
		None,
		Home,
		Options
	}
}
namespace RebarEnums
{
	

	internal enum SyncMode
	{
		None,
		Manual
	}
}
namespace rcbFX0GlDeTdoXF2x6a
{
	
	internal enum RenderQuality
	{
		None,
		Low,
		High
	}
}
namespace wc4oyckguM7GKyMJVkU
{
	

	/// <summary>
	/// Back, Forward, Parent and Root are the single bits 1, 2, 4 and 8, so they can be OR-ed
	/// together.
	/// </summary>
	internal enum NavTarget
	{
		None,
		Back,
		Forward,
		Parent = 4,
		Root = 8
	}
}
namespace xAksDyCm3Zt0IhlppT
{
	

	/// <summary>
	/// Values run from Summary = 1 to Full = 4, so the default value 0 has no name.
	/// </summary>
	internal enum ReportFormat
	{
		Summary = 1,
		Detailed,
		Brief,
		Full
	}
}
namespace t
{
	

	/// <summary>
	/// Grid takes 3 by position and List is set to 4, so the values run 1 to 4 without gaps and 0
	/// is unnamed.
	/// </summary>
	internal enum ViewMode
	{
		Single = 1,
		Multiple,
		Grid,
		List = 4
	}
}
namespace REX.DReinfSlabCorner.Main
{
	public enum EContourType
	{
		Contour,
		Hole,
		Main,
		Segment
	}



	/// <summary>
	/// Values run from 0 to 18 in declaration order, so inserting or moving a member renumbers
	/// every member after it.
	/// </summary>
	public enum EViewerContext
	{
		addContour,
		addHole,
		addSegment,
		addNode,
		addNodeSup,
		addEdgeSup,
		addEmitter,
		addEmitterAndNode,
		addPointLoad,
		addPointLoadAndNode,
		addLineLoad,
		addLineLoadAndSegment,
		addSurfLoad,
		addSurfLoadAndContour,
		addResNode,
		zoom_win,
		Delete,
		Select,
		Move
	}



	/// <summary>
	/// unknown is last, with value 5, so default(EElementType) is contour rather than unknown.
	/// </summary>
	public enum EElementType
	{
		contour,
		segment,
		hole,
		node,
		edge,
		unknown
	}
}
namespace REX.DReinfSlabCorner.Resources.Dialogs
{
	

	public enum BmpPlace
	{
		Up,
		Down
	}
}
namespace REX.DReinfSlabCorner
{
	

	public enum RnfArr
	{
		Cross,
		Lines,
		Horizontal,
		Vertical
	}
}
namespace REX.DReinfSlabCorner
{
	/// <summary>
	/// Unknown is 2, so the default value of this enum is Up.
	/// </summary>
	public enum RnfPlacement
	{
		Up,
		Down,
		Unknown
	}
}
namespace REX.DReinfSlabCorner
{
	

	
	public enum RnfLayer
	{
		First,
		Second
	}

	

	public enum BarShape
	{
		OneSect,
		TwoSects,
		ThreeSects
	}
}
