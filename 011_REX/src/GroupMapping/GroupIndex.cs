using System;
using System.Collections;
using System.Collections.Generic;


using System.Linq;
namespace GroupMapping
{
	/// <summary>
	/// class for object numbers and extension object numbers combination
	/// </summary>

	class GroupIndex
	{
		/// <summary>
		/// Wall numbers listed by extension object
		/// </summary>

		private SortedList map;

		internal GroupIndex() {

			map = new SortedList();
		}

		static GroupIndex() {

		}
		/// <summary>
		/// </summary>
		/// <param name="extObjNumber"></param>
		/// <param name="wallNumber"></param>

		internal void AddMapping(
			object extObjNumber
			, long wallNumber
		) {

			// Each key maps to a list of wall numbers with no duplicates within that list.
			if (!map.ContainsKey(extObjNumber)) {
				map.Add(extObjNumber
					, new ArrayList());
			}
			ArrayList numbers = (ArrayList) map[extObjNumber];
			if (!numbers.Contains(wallNumber)) {
				numbers.Add(wallNumber);
			}
		}

		/// <summary>
		/// </summary>
		/// <param name="wallNumber"></param>
		/// <returns></returns>

		internal bool ContainsValue(
			long wallNumber
		) {

			foreach ( ArrayList tmp in map.GetValueList() ) {
				if (tmp.Contains(wallNumber)) {
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Erases a wall data from this structure
		/// </summary>
		/// <param name="wallNumber"></param>

		internal void RemoveValue(
			long wallNumber
		) {

			object key = FindKey(wallNumber);
			// FindKey returns a boxed 0 when nothing is found, so a key equal to 0 is only used
			// when the wall is actually mapped.
			if ((key == null) || (key.Equals(0) && !ContainsValue(wallNumber))) {
				return;
			}
			ArrayList numbers = (ArrayList) map[key];
			numbers.Remove(wallNumber);
			if (numbers.Count == 0) {
				// Keys left with an empty list are dropped, so no key ever holds an empty list.
				map.Remove(key);
			}
		}

		/// <summary>
		/// Returns extension object associated with a wall
		/// </summary>
		/// <param name="wallNumber"></param>
		/// <returns></returns>

		internal object FindKey(
			long wallNumber
		) {

			foreach ( object key in map.GetKeyList() ) {
				if (((ArrayList) map[key]).Contains(wallNumber)) {
					return key;
				}
			}

			// This returns 0, not null, when no key owns the wall.
			return 0;
		}
	}
}
