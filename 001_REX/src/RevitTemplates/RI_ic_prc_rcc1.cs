/*
 * Declares an interface for comparing, extracting and validating element data, plus two enums:
 * combinable bit flags and numbered modes.
 */
using System;
using System.Collections.Generic;


using REX.API;

using Autodesk.Revit;

using RevitElementFlags;
using RevitElementModes;

namespace RevitTemplates
{
	interface ITemplateValidator
	{
		bool Compare(REXElementData p0, REXElementData p1);
REXElementData GetElementData(Element p0);
		bool IsOwner(Element p0);
		bool IsOwner(List<Object> p0);
		List<String> Execute(Element p0, String p1);
		List<String> Execute(List<Object> p0, String p1, bool p2);
		bool IsValidTemplate(REXElementData p0, String p1);
	}
}

namespace RevitElementFlags{enum ElementFlags{
/// <summary>
/// Each value is a distinct power of two, so flags combine bitwise; for example, Owned | Locked
/// gives 5.
/// </summary>
None = 0,
Owned = 1,
Template = 2,
Locked = 4,
Hidden = 8,
Shared = 16,
ReadOnly = 32,}
}
namespace RevitElementModes{
enum ElementMode{
/// <summary>
/// Numbering starts at 1, so a default ElementMode value of 0 matches no named member.
/// </summary>
Primary = 1,
Secondary = 2,
Tertiary = 3,
Quaternary = 4,
}
}
