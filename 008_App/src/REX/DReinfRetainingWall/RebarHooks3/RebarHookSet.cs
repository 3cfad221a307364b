/*
 * Adds hook, bar and group arrays to a rebar layout, plus an enabled flag that is on by default.
 */
namespace RebarHooks2
{
	internal class RebarHookSet : RebarHooks.RebarLayout
	{
		public BarGroup[] Segments;

		public HookAngleOption[] BarInfos;

		public HookEnd[] HookTypes2;

		public BarEnd[] Groups;

		public bool IsEnabled;

		public RebarHookSet()
		{
			IsEnabled = true;
		}

		/// <summary>
		/// Reads HookTypes2 at index a. LeftStart and LeftEnd give Left, and every other value
		/// gives Right. The array must be set and a must be in range.
		/// </summary>
		public Autodesk.Revit.Structural.Enums.RebarHookOrientation GetHookOrientation(int a)
		{
			if (HookTypes2[a] == HookEnd.LeftStart || HookTypes2[a] == HookEnd.LeftEnd)
			{
				return Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left;
			}
			return Autodesk.Revit.Structural.Enums.RebarHookOrientation.Right;
		}
	}
}
