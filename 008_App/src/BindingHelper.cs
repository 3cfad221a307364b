using System.Collections.Generic;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;

/// <summary>
/// Ties the edit boxes of a page to the values of the data in base units, through a data field
/// manager of the product: each box takes its unit from its Tag. Boxes are known by themselves or
/// by the slot they were registered in.
/// </summary>
internal class BindingHelper
{
	private readonly DataFieldManager fields;

	private readonly List<EditBox> slots;

	public BindingHelper(REXExtension extension, int count, REXInterfaceType product)
	{
		fields = new DataFieldManager(extension, product);
		slots = new List<EditBox>(count);
	}

	/// <summary>
	/// Takes the box in the slot; a box is taken by the manager once.
	/// </summary>
	public void Register(int index, EditBox box)
	{
		while (slots.Count <= index)
		{
			slots.Add(null);
		}
		slots[index] = box;
		Take(box);
	}

	public void SetValue(EditBox box, double value)
	{
		Take(box);
		fields.SetDataBase(box, value);
	}

	/// <summary>
	/// Writes the value of the box in the slot; an empty slot is left alone.
	/// </summary>
	public void SetValue(int index, double value)
	{
		if (index >= 0 && index < slots.Count && slots[index] != null)
		{
			SetValue(slots[index], value);
		}
	}

	public double GetValue(EditBox box)
	{
		return fields.GetDataBase(box);
	}

	public void SetText(EditBox box, string text)
	{
		Take(box);
		fields.SetDataText(box, text ?? "");
	}

	public string GetText(EditBox box)
	{
		return fields.GetDataText(box);
	}

	/// <summary>
	/// The text of the box in the slot; empty for an empty slot.
	/// </summary>
	public string GetTextById(int index)
	{
		return index >= 0 && index < slots.Count && slots[index] != null ? GetText(slots[index]) : "";
	}

	public void SetMinimum(EditBox box, bool check, double value)
	{
		Take(box);
		fields.SetBaseMinValue(box, check, value);
	}

	public void SetMaximum(EditBox box, bool check, double value)
	{
		Take(box);
		fields.SetBaseMaxValue(box, check, value);
	}

	private readonly HashSet<EditBox> taken = new HashSet<EditBox>();

	private void Take(EditBox box)
	{
		if (box != null && taken.Add(box))
		{
			fields.AddUnitObject(box);
		}
	}
}
