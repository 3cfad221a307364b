/*
 * Creates, names, fills and groups reinforcement elements through the host's element edit service,
 * taken from the system object when the service is built. Each operation runs the same cycle:
 * create an element or group editor, set its id, open it (0 where it only reads, 1 where it
 * writes), read or write attributes through the data and attribute objects, then close and call
 * ReleaseEditors. The editor, data and attribute fields are shared by all methods and overwritten
 * on each call, so one operation has to finish before the next starts. The table writers depend on
 * WriteTableData having opened the element editor. Most failures surface as an exception built
 * from the ERR and ERRCantCreateElement texts.
 */
namespace SelrozoElements
{
	using System;
	using System.Collections;
	internal class SelrozoElementService
	{
		#region [ ===== VARIABLES ===== ]
		private Rcad.Common.RCADSystem system;
		private DrasaRex.IRbcrElEditService editService;
		private DrasaRex.IRbcrElEditor elementEditor;
		private DrasaRex.IRbcrElGroupEditor groupEditor;
		private DrasaRex.IRbcrData data;
		private DrasaRex.IRbcrAttribute attribute;
		#endregion

		// ============================== PUBLIC ================================ 

		#region [ ===== PUBLIC FUNCTIONS ===== ]
		internal SelrozoElementService(Rcad.Common.RCADSystem sys)
		{
			system = sys;
			// This cast fails at once if the host object does not implement ISelrozoRcad.
			editService = ((DrasaRex.ISelrozoRcad)system.ObjRcad).GetReinforcementElEditService();
		}

		/// <summary>
		/// Names are compared trimmed and case-insensitively. If the iterator cannot be created an
		/// exception is thrown, so callers that rename on a clash do not create a duplicate.
		/// </summary>
		internal bool ElementNameExists(string name)
		{
			if (editService == null)
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement);
			}
			DrasaRex.ISelrozoIterator iterator;
			try
			{
				iterator = editService.CreateElementIterator();
			}
			catch (System.Exception ex)
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement, ex);
			}
			// A null iterator is read as no elements, so the name counts as free.
			if (iterator == null)
			{
				return false;
			}
			iterator.Reset();
			bool found = false;
			int id;
			string elementName;
			// IsEnd returns 1 once every element id has been visited.
			while (iterator.IsEnd() != 1)
			{
				id = iterator.Get();
				// A new editor is made for each id because ReleaseEditors below frees the previous
				// one; Open(0) suffices since only the name is read.
				elementEditor = editService.CreateElementEditor(DrasaRex.ERbcrElEditorType.ERbcrElEditorElement);
				elementEditor.SetId(id);
				elementEditor.Open(0);
				data = elementEditor.GetData();
				attribute = data.GetAttribute("RBCR_GENERAL", -1);
				elementName = attribute.GetStringValue("RBCR_PAR_NAME", -1).Trim();
				found = elementName.ToUpper() == name.Trim().ToUpper();
				elementEditor.Close();
				ReleaseEditors();
				// Leaves before Next, so the scan ends at the first match with found still true.
				if (found)
				{
					break;
				}
				iterator.Next();
			}
			// Reached both after a match and after a full scan, so the iterator is released either
			// way.
			if (System.Runtime.InteropServices.Marshal.IsComObject(iterator)) System.Runtime.InteropServices.Marshal.ReleaseComObject(iterator);
			iterator = null;
			return found;
		}

		internal int CreateElement(string name)
		{
			// Same as CreateNamedElement with a multiplier of 1.
			return CreateNamedElement(name, 1);
		}

		internal int CreateNamedElement(string name, int multiplier)
		{
			try
			{
				// This check sits inside the try, so its exception reaches the caller wrapped in a
				// second exception with the same text.
				if (editService == null)
				{
					throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement);
				}
				elementEditor = editService.CreateElementEditor(DrasaRex.ERbcrElEditorType.ERbcrElEditorElement);
				// Create returns the new element's id, which is also the result; the editor is
				// then opened for writing to set the name and multiplier.
				int id = elementEditor.Create();
				elementEditor.Open(1);
				data = elementEditor.GetData();
				attribute = data.GetAttribute("RBCR_GENERAL", -1);
				// Stored trimmed, which matches the trimmed comparison in ElementNameExists.
				attribute.SetStringValue("RBCR_PAR_NAME", name.Trim(), -1);
				attribute.SetLongValue("RBCR_PAR_MULTIPLIER", multiplier, -1);
				elementEditor.Close();
				ReleaseEditors();
				return id;
			}
			catch (System.Exception ex)
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement, ex);
			}
		}

		internal void WriteTableData(int elementId, SortedList table)
		{
			// The table needs TYPE, an ERnfTable, and ADD_DATA, an array of the matching row type;
			// a missing key fails before any editor is made.
			if (table == null)
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement);
			}
			if (!table.ContainsKey("TYPE"))
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement);
			}
			if (!table.ContainsKey("ADD_DATA"))
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement);
			}
			if (editService == null)
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement);
			}
			elementEditor = editService.CreateElementEditor(DrasaRex.ERbcrElEditorType.ERbcrElEditorElement);
			elementEditor.SetId(elementId);
			// Opened here and handed to the table writer through the shared field; the writer
			// reads its data, closes it and releases it.
			elementEditor.Open(1);
			Rcad.Common.Reinforcement.ERnfTable tableType = (Rcad.Common.Reinforcement.ERnfTable)table["TYPE"];
			// Only BEAM and COLUMN write anything; any other type opens the editor and leaves it
			// unchanged.
			switch (tableType)
			{
				case Rcad.Common.Reinforcement.ERnfTable.BEAM:
					WriteBeamTable((Rcad.Common.Reinforcement.sRnfTableBeamPar[])table["ADD_DATA"]);
					break;
				case Rcad.Common.Reinforcement.ERnfTable.COLUMN:
					WriteColumnTable((Rcad.Common.Reinforcement.sRnfTableColumnPar[])table["ADD_DATA"]);
					break;
			}
			// Closes the editor when the writer returned early on a null array or no case matched;
			// after a writer has finished, the fields are already null and this call does nothing.
			ReleaseEditors();
		}

		internal void AddMembers(int elementId, long[] memberIds)
		{
			if (editService == null)
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement);
			}
			elementEditor = editService.CreateElementEditor(DrasaRex.ERbcrElEditorType.ERbcrElEditorElement);
			elementEditor.SetId(elementId);
			elementEditor.Open(1);
			// Ids are narrowed from long to int; a member that fails to add is skipped, so the
			// remaining ids are still tried.
			for (int i = 0; i < memberIds.Length; i++)
			{
				try
				{
					elementEditor.AddMember((int)memberIds[i]);
				}
				catch { }
			}
			elementEditor.Close();
			ReleaseEditors();
		}

		/// <summary>
		/// Takes the objects of the current drawing out of the elements, so that attaching them
		/// again does not list them twice.
		/// </summary>
		internal void ClearElements(int[] elementIds)
		{
			if (editService == null)
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement);
			}
			// The same id list is tried against every element given.
			long[] memberIds = system.Trash.GetAllIds();
			for (int e = 0; e < elementIds.Length; e++)
			{
				// Each element gets its own editor, released before the next element is opened.
				elementEditor = editService.CreateElementEditor(DrasaRex.ERbcrElEditorType.ERbcrElEditorElement);
				elementEditor.SetId(elementIds[e]);
				elementEditor.Open(1);
				for (int i = 0; i < memberIds.Length; i++)
				{
					// A failing removal is ignored and the loop moves on to the next id.
					try
					{
						elementEditor.RemoveMember((int)memberIds[i]);
					}
					catch { }
				}
				elementEditor.Close();
				ReleaseEditors();
			}
		}

		internal int CreateGroupFromElements(int[] elementIds)
		{
			// Passes 0, which AttachElementsToGroup replaces with the active group's id.
			return AttachElementsToGroup(elementIds, 0);
		}

		internal int AttachElementsToGroup(int[] elementIds, int groupId)
		{
			if (editService == null)
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreateElement);
			}
			groupEditor = editService.CreateGroupEditor(DrasaRex.ERbcrElEditorType.ERbcrElEditorElement);
			if (groupEditor == null)
			{
				throw new System.Exception(Rcad.Common.RCADTXT.ERR + Rcad.Common.RCADTXT.ERRCantCreate);
			}
			// 0 selects the host's active group; the id actually used is what the method returns.
			if (groupId == 0)
			{
				groupId = editService.GetActiveGroup();
			}
			groupEditor.SetId(groupId);
			groupEditor.Open(1);
			data = groupEditor.GetData();
			// With null ids the group is opened and closed unchanged, and its id is still
			// returned.
			if (elementIds != null)
			{
				// Appends after the existing entries: a group with 2 element entries and 3 new ids
				// gets a count of 5, and slots 2, 3 and 4 are filled.
				int index = data.GetAttributeNumber("RBCR_ATT_ELEMENT");
				// The count is cast to short, so the total has to stay within short range.
				data.SetAttributeNumber("RBCR_ATT_ELEMENT", (short)(index + elementIds.Length));
				for (int i = 0; i < elementIds.Length; i++)
				{
					attribute = data.GetAttribute("RBCR_ATT_ELEMENT", (short)index);
					attribute.SetObjectIdValue("RBCR_PAR_HARDPOINTER_LONG", elementIds[i], -1);
					index++;
				}
			}
			groupEditor.Close();
			ReleaseEditors();
			return groupId;
		}

		/// <summary>
		/// Tries the name as given, then name - 1, name - 2 and so on, always built from the
		/// original name: with Beam and Beam - 1 taken, the result is Beam - 2. Each try scans all
		/// elements through ElementNameExists.
		/// </summary>
		internal string MakeUniqueName(string name)
		{
			string result = name;
			int counter = 1;
			while (ElementNameExists(result))
			{
				result = name + " - " + counter.ToString();
				counter++;
			}
			return result;
		}

		/// <summary>
		/// Same scheme with the suffix in brackets: Beam (B), then Beam (B.1), Beam (B.2).
		/// </summary>
		internal string MakeUniqueNameWithSuffix(string name, string suffix)
		{
			string result = name + " (" + suffix + ")";
			int counter = 1;
			while (ElementNameExists(result))
			{
				result = name + " (" + suffix + "." + counter.ToString() + ")";
				counter++;
			}
			return result;
		}
		#endregion

		// ======================= PRIVATE ============================= 

		#region [ ===== PRIVATE METHODS ===== ]
		private void ReleaseEditors()
		{
			// Drops the data and attribute references, then closes whichever editors are still
			// held and releases them if they are COM objects; every field ends null, so a second
			// call does nothing.
			attribute = null;
			data = null;
			if (groupEditor != null)
			{
				groupEditor.Close();
				if (System.Runtime.InteropServices.Marshal.IsComObject(groupEditor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(groupEditor);
			}
			groupEditor = null;
			if (elementEditor != null)
			{
				elementEditor.Close();
				if (System.Runtime.InteropServices.Marshal.IsComObject(elementEditor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(elementEditor);
			}
			elementEditor = null;
		}

		/// <summary>
		/// Writes through the element editor WriteTableData opened for writing, and ends by closing
		/// and releasing it.
		/// </summary>
		private void WriteBeamTable(Rcad.Common.Reinforcement.sRnfTableBeamPar[] beams)
		{
			// On a null array the editor stays open here; WriteTableData's own ReleaseEditors
			// closes it.
			if (beams == null)
			{
				return;
			}
			data = elementEditor.GetData();
			// The beam attribute count is set to exactly the number of rows, and row i is written
			// into slot i.
			data.SetAttributeNumber("RBCR_ATT_BEAM", (short)beams.Length);
			for (int row = 0; row < beams.Length; row++)
			{
				attribute = data.GetAttribute("RBCR_ATT_BEAM", (short)row);
				attribute.SetStringValue("RBCR_PAR_NAME", beams[row].Name, -1);
				attribute.SetLongValue("RBCR_PAR_MULTIPLIER", beams[row].Quantity, -1);
				// A value of -1 or less means no size was given, and that parameter is left
				// unwritten.
				if (beams[row].SectionHeight > -1)
				{
					attribute.SetDoubleValue("RBCR_PAR_SECTION_HEIGHT", system.Pref.Convert(beams[row].SectionHeight), -1);
				}
				if (beams[row].SectionWidth > -1)
				{
					attribute.SetDoubleValue("RBCR_PAR_SECTION_WIDTH", system.Pref.Convert(beams[row].SectionWidth), -1);
				}
				// Counts only ids above 0 so the three bar parameters are sized to just those
				// bars.
				int count = 0;
				if (beams[row].BarId != null)
				{
					for (int j = 0; j < beams[row].BarId.Length; j++)
					{
						if (beams[row].BarId[j] > 0)
						{
							count++;
						}
					}
				}
				attribute.SetParamNum("RBCR_PAR_BAR_ID", count);
				attribute.SetParamNum("RBCR_PAR_BAR_TYPE", count);
				attribute.SetParamNum("RBCR_PAR_BAR_ISCONTINOUS", count);
				if (count > 0)
				{
					int src = 0;
					int dst = 0;
					// Compacts the list while BarType and BarContinuous are read at the source
					// index, so they must run parallel to BarId: BarId {5, 0, 7} gives count 2,
					// with slot 0 getting 5 and BarType[0], and slot 1 getting 7 and BarType[2].
					for (; src < beams[row].BarId.Length; src++)
					{
						if (beams[row].BarId[src] > 0)
						{
							attribute.SetObjectIdValue("RBCR_PAR_BAR_ID", beams[row].BarId[src], dst);
							attribute.SetLongValue("RBCR_PAR_BAR_TYPE", beams[row].BarType[src], dst);
							attribute.SetLongValue("RBCR_PAR_BAR_ISCONTINOUS", (beams[row].BarContinuous[src]) ? 1 : 0, dst);
							dst++;
						}
					}
				}
				// Stirrups use the same filter and compaction, with StirType parallel to StirId.
				count = 0;
				if (beams[row].StirId != null)
				{
					for (int j = 0; j < beams[row].StirId.Length; j++)
					{
						if (beams[row].StirId[j] > 0)
						{
							count++;
						}
					}
				}
				attribute.SetParamNum("RBCR_PAR_STIRRUP_ID", count);
				attribute.SetParamNum("RBCR_PAR_STIRRUP_TYPE", count);
				if (count > 0)
				{
					int src = 0;
					int dst = 0;
					for (; src < beams[row].StirId.Length; src++)
					{
						if (beams[row].StirId[src] > 0)
						{
							attribute.SetObjectIdValue("RBCR_PAR_STIRRUP_ID", beams[row].StirId[src], dst);
							attribute.SetLongValue("RBCR_PAR_STIRRUP_TYPE", beams[row].StirType[src], dst);
							dst++;
						}
					}
				}
				// Spacing counts are written only together with spacings, and SpacingNum must then
				// be non-null.
				if (beams[row].StirSpacing != null)
				{
					attribute.SetParamNum("RBCR_PAR_STIRRUP_SPACE", beams[row].StirSpacing.Length);
					for (int j = 0; j < beams[row].StirSpacing.Length; j++)
					{
						attribute.SetDoubleValue("RBCR_PAR_STIRRUP_SPACE", system.Pref.Convert(beams[row].StirSpacing[j]), j);
					}
					attribute.SetParamNum("RBCR_PAR_COUNT", beams[row].SpacingNum.Length);
					for (int j = 0; j < beams[row].SpacingNum.Length; j++)
					{
						attribute.SetLongValue("RBCR_PAR_COUNT", beams[row].SpacingNum[j], j);
					}
				}
				attribute.SetStringValue("RBCR_PAR_COMMENT", beams[row].Remarks, -1);
			}
			elementEditor.Close();
			ReleaseEditors();
		}

		/// <summary>
		/// Like the beam writer, this uses the editor WriteTableData opened and closes and releases
		/// it at the end.
		/// </summary>
		private void WriteColumnTable(Rcad.Common.Reinforcement.sRnfTableColumnPar[] columns)
		{
			if (columns == null)
			{
				return;
			}
			data = elementEditor.GetData();
			data.SetAttributeNumber("RBCR_ATT_COLUMN", (short)columns.Length);
			for (int row = 0; row < columns.Length; row++)
			{
				attribute = data.GetAttribute("RBCR_ATT_COLUMN", (short)row);
				attribute.SetStringValue("RBCR_PAR_NAME", columns[row].Name, -1);
				attribute.SetLongValue("RBCR_PAR_MULTIPLIER", columns[row].Quantity, -1);
				// Bottom values go to index 0 and top values to index 1 of the layer name, level
				// and offset parameters.
				attribute.SetStringValue("RBCR_PAR_LAYER_NAME", columns[row].LayerNameBottom, 0);
				attribute.SetDoubleValue("RBCR_PAR_LEVEL", system.Pref.Convert(columns[row].LevelBottom), 0);
				attribute.SetDoubleValue("RBCR_PAR_OFFSET", system.Pref.Convert(columns[row].LevelBottomOffset), 0);
				attribute.SetStringValue("RBCR_PAR_LAYER_NAME", columns[row].LayerNameTop, 1);
				attribute.SetDoubleValue("RBCR_PAR_LEVEL", system.Pref.Convert(columns[row].LevelTop), 1);
				attribute.SetDoubleValue("RBCR_PAR_OFFSET", system.Pref.Convert(columns[row].LevelTopOffset), 1);
				attribute.SetDoubleValue("RBCR_PAR_LENGTH", system.Pref.Convert(columns[row].ColumnHeight), -1);
				if (columns[row].SectionHeight > -1)
				{
					attribute.SetDoubleValue("RBCR_PAR_SECTION_HEIGHT", system.Pref.Convert(columns[row].SectionHeight), -1);
				}
				if (columns[row].SectionWidth > -1)
				{
					attribute.SetDoubleValue("RBCR_PAR_SECTION_WIDTH", system.Pref.Convert(columns[row].SectionWidth), -1);
				}
				if (columns[row].SectionDiameter > -1)
				{
					attribute.SetDoubleValue("RBCR_PAR_SECTION_DIAM", system.Pref.Convert(columns[row].SectionDiameter), -1);
				}
				// Column bar and stirrup ids are written as given, zeros included, and BarId,
				// StirId and StirType must be non-null.
				attribute.SetParamNum("RBCR_PAR_BAR_ID", columns[row].BarId.Length);
				for (int j = 0; j < columns[row].BarId.Length; j++)
				{
					attribute.SetObjectIdValue("RBCR_PAR_BAR_ID", columns[row].BarId[j], j);
				}
				attribute.SetParamNum("RBCR_PAR_STIRRUP_ID", columns[row].StirId.Length);
				for (int j = 0; j < columns[row].StirId.Length; j++)
				{
					attribute.SetObjectIdValue("RBCR_PAR_STIRRUP_ID", columns[row].StirId[j], j);
				}
				// StirType is sized by its own length, so its count need not match StirId.
				attribute.SetParamNum("RBCR_PAR_STIRRUP_TYPE", columns[row].StirType.Length);
				for (int j = 0; j < columns[row].StirType.Length; j++)
				{
					attribute.SetLongValue("RBCR_PAR_STIRRUP_TYPE", columns[row].StirType[j], j);
				}
			  // Spacings and spacing counts are checked for null separately, so either one may be
			  // left out.
			  if (columns[row].StirSpacing != null)
				{
					attribute.SetParamNum("RBCR_PAR_STIRRUP_SPACE", columns[row].StirSpacing.Length);
					for (int j = 0; j < columns[row].StirSpacing.Length; j++)
					{
						attribute.SetDoubleValue("RBCR_PAR_STIRRUP_SPACE", system.Pref.Convert(columns[row].StirSpacing[j]), j);
					}
				}
				if (columns[row].SpacingNum != null)
				{
				  attribute.SetParamNum("RBCR_PAR_COUNT", columns[row].SpacingNum.Length);
				  for (int j = 0; j < columns[row].SpacingNum.Length; j++)
				  {
					attribute.SetLongValue("RBCR_PAR_COUNT", columns[row].SpacingNum[j], j);
				  }
				}
			}
			elementEditor.Close();
			ReleaseEditors();
		}
		#endregion
	}
}
