/*
 * Copies the unit format settings of the active Revit document into the REX unit categories.
 * ApplyUnits keeps the document in a field and subscribes the handler only for the duration of
 * SetCategories. For each category event, the handler maps the external unit id to a Revit unit
 * type and writes that type's rounding, suffix and id into the event arguments.
 */
using System;
using REX.Common;

namespace RevitUnitSettings
{
	internal class UnitFormatApplier : REXExtensionObject
	{
		public UnitFormatApplier(REXExtension Ext) : base( Ext ) { }

		private Autodesk.Revit.Document _Document = null; //Current revit document

		public bool ApplyActiveDocument()
		{
			Autodesk.Revit.Application app = ThisExtension.Revit.Application();
			Autodesk.Revit.Document doc = app.ActiveDocument;

			// With no active document nothing is applied and false is returned.
			if( doc == null ) return false;
			return ApplyUnits( doc );
		}

		public void Execute()
		{
			ApplyActiveDocument( );
		}

		private bool ApplyUnits(Autodesk.Revit.Document doc)
		{
			_Document = doc;

			ThisContext.Engine.Units.CategoryEventHandler += new Autodesk.REX.Common.REXUnitsCategorySettingsHandler(OnUnitCategorySettings);
			ThisContext.Engine.Units.SetCategories(ThisContext.Product.Type);
			ThisContext.Engine.Units.CategoryEventHandler -= new Autodesk.REX.Common.REXUnitsCategorySettingsHandler(OnUnitCategorySettings);

			_Document = null;
			return true;
		}
		
		private void OnUnitCategorySettings(object sender, ref Autodesk.REX.Common.REXUnitsCategorySettingsEventArgs e)
		{
			try
			{
				// A string id is parsed as a unit type name, ignoring case; an int id is matched
				// against the defined values; ids of any other type leave the arguments unchanged.
				if(e.ExternalUnitId.GetType().Equals(typeof(string)))
				{
					object Type = System.Enum.Parse(typeof(Autodesk.Revit.Enums.UnitType), (string)(e.ExternalUnitId), true);
					if(Type.GetType().Equals(typeof(int)) || Type.GetType().Equals(typeof(Autodesk.Revit.Enums.UnitType)))
					{
						ApplyFormatOptions(_Document.ProjectUnit.get_FormatOptions((Autodesk.Revit.Enums.UnitType)Type), ref e);
					}
				}
				else if(e.ExternalUnitId.GetType().Equals(typeof(int)))
				{
					foreach(int i in System.Enum.GetValues(typeof(Autodesk.Revit.Enums.UnitType)))
					{
						if(i == (int)(e.ExternalUnitId))
						{
							ApplyFormatOptions(_Document.ProjectUnit.get_FormatOptions((Autodesk.Revit.Enums.UnitType)i), ref e);
							break;
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Errors are logged with the category name and not rethrown.
				Logging.Logger.ConfigureSource("");
				Logging.Logger.LogAtException(Logging.Logger.LogLevel.Error, "Setting unit exception!: " + e.Name, ex);
			}
		}

		private void ApplyFormatOptions(Autodesk.Revit.FormatOptions info, ref Autodesk.REX.Common.REXUnitsCategorySettingsEventArgs args)
		{
			args.Precision = info.Rounding;

			// Suffix is removed first so the Add below does not meet an existing key. It then
			// becomes null when Revit shows no unit symbol, and an empty string otherwise.
			if(args.Data.ContainsKey("Suffix"))
			{
				args.Data.Remove("Suffix");
			}

			try
			{
				if(info.Unitsymbol == Autodesk.Revit.Enums.UnitSymbolType.UST_NONE)
				{
					args.Data.Add("Suffix", null);
				}
				else
				{
					args.Data.Add("Suffix", "");
				}
			}
			catch
			{
				args.Data.Add("Suffix", null);
			}

			object Id;
			if(args.Data.TryGetValue("Id", out Id))
			{
				args.Data.Remove("Id");
				string SpecTypeId = info.Units.ToString();
				args.Data.Add("Id", SpecTypeId);
				args.Exponential = false;
			}
		}
	}
}
