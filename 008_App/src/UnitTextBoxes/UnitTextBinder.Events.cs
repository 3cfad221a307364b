using System;

namespace UnitTextBoxes
{
	/// <summary>
	/// Handler types of the binder's events: the index of a box whose value changed (or was refused)
	/// with its text, and the index of the box where Enter was pressed.
	/// </summary>
	internal partial class UnitTextBinder
	{
		public delegate void ValueEventHandler(object sender, int index, string text);

		public delegate void IndexEventHandler(object sender, int index);
	}
}
