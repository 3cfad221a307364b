using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
namespace RexIdGroups
{
	/// <summary>
	/// This structure stores for every Revit API object reference identification number.
	/// This ID is used by selection controller to select the same object next time select object
	/// based on the AlwaysSelect = true is used.
	/// </summary>
	internal class IdGroupMap
	{
		private SortedList groups;

		internal IdGroupMap()
		{
			groups = new SortedList();
		}

		/// <summary>
		/// The key is sorted by SortedList, so all keys must be comparable with one another. An ID
		/// is stored once per group, but the same ID can still be added to several groups.
		/// </summary>
		internal void AddToGroup(object key, long elementId)
		{
			if (!groups.ContainsKey(key)) {
				groups.Add(key, new ArrayList());
			}
			ArrayList arrayList = (ArrayList)groups[key];
			if (!arrayList.Contains(elementId)) {
				arrayList.Add(elementId);
			}
		}

		internal bool ContainsId(long elementId)
		{
			foreach (ArrayList arrayList in groups.GetValueList()) {
				if (arrayList.Contains(elementId)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Remove ID from the list
		/// </summary>
		/// if ID not found, do nothing
		/// <param name="elementId">ID to remove</param>
		internal void RemoveId(long elementId)
		{
			object obj = FindGroup(elementId);
			// FindGroup returns the boxed int 0 rather than null when nothing matches, so that
			// value means not found. A group whose key is the int 0 therefore can never be removed
			// from here.
			if (obj == null || obj.Equals(0)) {
				return;
			}
			ArrayList arrayList = (ArrayList)groups[obj];
			arrayList.Remove(elementId);
			// Empty groups are removed so that every group left in the map holds at least one ID.
			if (arrayList.Count == 0) {
				groups.Remove(obj);
			}
		}

		/// <summary>
		/// Get object from the List
		/// </summary>
		/// <param name="elementId">ID to identify object</param>
		/// <returns>Revit API class ID</returns>
		internal object FindGroup(long elementId)
		{
			// Groups are searched in key order, so an ID held by several groups resolves to the
			// group with the lowest key.
			foreach (object obj in groups.GetKeyList()) {
				if (((ArrayList)groups[obj]).Contains(elementId)) {
					return obj;
				}
			}
			return 0;
		}
	}
}
