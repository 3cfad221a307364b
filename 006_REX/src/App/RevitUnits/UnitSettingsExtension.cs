/*
 * Copies the active Revit document's project unit formatting into the REX units engine.
 * ApplyUnitSettings finds the active document and hands it to ApplyToDocument. That method stores
 * the document in a field, attaches OnCategorySettings to the engine's category event for the
 * length of a SetCategories call, then detaches the handler and clears the field. The handler maps
 * each category's external unit id to a Revit UnitType, and ApplyFormatOptions writes that unit's
 * rounding, suffix and unit name into the event arguments.
 */
using System;
using System.Collections.Generic;

using REX.Common;

using Autodesk.REX.Common;
using Autodesk.Revit;
using System.Windows.Forms;

namespace App.RevitUnits
{
    class UnitSettingsExtension : REXExtensionObject
    {
        /// <summary>
        /// Set only while ApplyToDocument runs. OnCategorySettings reads it, so a call to the
        /// handler outside that window would find it null.
        /// </summary>
        Document document;

        public UnitSettingsExtension(REXExtension ext) : base(ext)
        {
        }

        public bool ApplyUnitSettings()
        {
            Autodesk.Revit.Application revitapp = ThisExtension.Revit.Application();
            Document ds = revitapp.ActiveDocument;
            // With no open document there is nothing to read units from, so the method reports
            // false. Otherwise the result comes from ApplyToDocument, which returns true.
            if (ds == null)
                return false;
            return ApplyToDocument(ds);
        }

        public void Run()
        {
            ApplyUnitSettings();
        }

        bool ApplyToDocument(Document doc)
        {
            document = doc;
            // The handler is attached just before SetCategories and removed right after it, so it
            // only affects this pass.
            ThisContext.Engine.Units.CategoryEventHandler += OnCategorySettings;
            ThisContext.Engine.Units.SetCategories(ThisContext.Product.Type);
            ThisContext.Engine.Units.CategoryEventHandler -= OnCategorySettings;
            document = null;
            return true;
        }

        void OnCategorySettings(object sender, ref REXUnitsCategorySettingsEventArgs args)
        {
            try
            {
                // A string id is parsed by enum name without regard to case. An int id is matched
                // against the enum's numeric values.
                if (args.ExternalUnitId.GetType().Equals(typeof(string)))
                {
                    object unitType = Enum.Parse(typeof(Autodesk.Revit.Enums.UnitType), (string)args.ExternalUnitId, true);
                    if (unitType.GetType().Equals(typeof(int)) || unitType.GetType().Equals(typeof(Autodesk.Revit.Enums.UnitType)))
                    {
                        ApplyFormatOptions(document.ProjectUnit.get_FormatOptions((Autodesk.Revit.Enums.UnitType)unitType), ref args);
                    }
                }
                else if (args.ExternalUnitId.GetType().Equals(typeof(int)))
                {
                    // If no enum value matches the int, no options are applied and the category
                    // keeps its settings.
                    foreach (int unitValue in Enum.GetValues(typeof(Autodesk.Revit.Enums.UnitType)))
                    {
                        if (unitValue == (int)args.ExternalUnitId)
                        {
                            ApplyFormatOptions(document.ProjectUnit.get_FormatOptions((Autodesk.Revit.Enums.UnitType)unitValue), ref args);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including an unknown enum name or an args.Data that is not a
                // dictionary, is logged with the category name and does not propagate to the
                // event's caller.
                Logging.ErrorReporter.Warning("");
                Logging.ErrorReporter.WriteExceptionLine(Logging.ErrorReporter.LanguageItemExc.Error, "Setting unit exception!: " + args.Name, ex);
                return;
            }
        }

        void ApplyFormatOptions(FormatOptions options, ref REXUnitsCategorySettingsEventArgs args)
        {
            // The unit's rounding becomes the precision passed back to the engine.
            args.Precision = options.Rounding;

            // Any existing "Suffix" is removed first, so the Add below cannot throw for a
            // duplicate key.
            if ((args.Data as Dictionary<string, object>).ContainsKey("Suffix"))
                (args.Data as Dictionary<string, object>).Remove("Suffix");

            try
            {
                // UST_NONE maps to a null suffix and any other symbol to an empty string. If
                // reading the symbol throws, the suffix falls back to null.
                if (options.Unitsymbol == Autodesk.Revit.Enums.UnitSymbolType.UST_NONE)
                    (args.Data as Dictionary<string, object>).Add("Suffix", null);
                else
                    (args.Data as Dictionary<string, object>).Add("Suffix", "");
            }
            catch
            {
                (args.Data as Dictionary<string, object>).Add("Suffix", null);
            }

            object id;
            // "Id" is replaced only if the engine already supplied one. The new value is the Revit
            // unit's enum name, and exponential display is turned off.
            if ((args.Data as Dictionary<string, object>).TryGetValue("Id", out id) == true)
            {
                (args.Data as Dictionary<string, object>).Remove("Id");
                string n = options.Units.ToString();
                (args.Data as Dictionary<string, object>).Add("Id", n);
                args.Exponential = false;
            }
        }
    }
}
