/*
 * Copies unit formatting from the active Revit document into the REX units engine.
 * ApplyToActiveDocument finds the active document. ApplyUnits stores it, subscribes
 * OnCategorySettings, calls SetCategories for the product type, then unsubscribes and clears the
 * stored document. The handler resolves each category's external unit id to a Revit UnitType, by
 * name or by integer value. It then writes the precision, suffix and unit id from that unit's
 * format options into the event arguments. Any exception in the handler is logged rather than
 * raised.
 */
using Autodesk.Revit;

namespace UnitSettings
{
    internal class UnitSettingsExtension : REX.Common.REXExtensionObject
    {
        private Document document;
        public bool ApplyToActiveDocument()
        {
            Autodesk.Revit.Application application = this.ThisExtension.Revit.Application();
            Document activeDocument = application.ActiveDocument;
            if ((null == activeDocument))
            {
                // With no active document, nothing is applied and false is returned.
                return false;
            }
            return this.ApplyUnits(activeDocument);
        }

        public void ExecuteSettings()
        {
            // The true or false result is discarded here.
            this.ApplyToActiveDocument();
        }

        private bool ApplyUnits(Document activeDocument)
        {
            // The handler reads this field, so it must be set before subscribing. It is cleared
            // after unsubscribing, so it is non-null only while SetCategories runs.
            this.document = activeDocument;
            this.ThisContext.Engine.Units.CategoryEventHandler += new Autodesk.REX.Common.REXUnitsCategorySettingsHandler(this.OnCategorySettings);
            this.ThisContext.Engine.Units.SetCategories(this.ThisContext.Product.Type);
            this.ThisContext.Engine.Units.CategoryEventHandler -= new Autodesk.REX.Common.REXUnitsCategorySettingsHandler(this.OnCategorySettings);
            this.document = null;
            return true;
        }

        private void OnCategorySettings(object sender, ref Autodesk.REX.Common.REXUnitsCategorySettingsEventArgs args)
        {
            try
            {
                if (args.ExternalUnitId.GetType().Equals(typeof(System.String)))
                {
                    // String ids are parsed as UnitType names, ignoring case. A successful parse
                    // yields a UnitType, so the check below passes. An unknown name throws and is
                    // logged by the catch below.
                    object unitValue = System.Enum.Parse(typeof(Autodesk.Revit.Enums.UnitType), (System.String)args.ExternalUnitId, true);
                    if ((unitValue.GetType().Equals(typeof(System.Int32)) || unitValue.GetType().Equals(typeof(Autodesk.Revit.Enums.UnitType))))
                    {
                        this.ApplyFormatOptions(this.document.ProjectUnit.get_FormatOptions((Autodesk.Revit.Enums.UnitType)(unitValue)), ref args);
                    }
                }
                else
                {
                    if (args.ExternalUnitId.GetType().Equals(typeof(System.Int32)))
                    {
                        // Integer ids are matched against each UnitType value. An id with no
                        // matching member leaves the arguments unchanged.
                        foreach (System.Int32 unitType in System.Enum.GetValues(typeof(Autodesk.Revit.Enums.UnitType)))
                        {
                            if ((unitType == ((System.Int32)args.ExternalUnitId)))
                            {
                                this.ApplyFormatOptions(this.document.ProjectUnit.get_FormatOptions((Autodesk.Revit.Enums.UnitType)(unitType)), ref args);
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                // The log entry includes the category name. Any arguments already set before the
                // exception keep their values.
                Logging.Logger.ConfigureSource(((System.String)(null)));
                Logging.Logger.LogAtException(Logging.Logger.LogLevel.Trace, ((System.String)("Setting unit exception!: " + args.Name)), exc);
            }
        }

        private void ApplyFormatOptions(Autodesk.Revit.FormatOptions options, ref Autodesk.REX.Common.REXUnitsCategorySettingsEventArgs args)
        {
            // The precision is taken from the unit's rounding value.
            args.Precision = options.Rounding;
            if ((args.Data.ContainsKey("Suffix")))
            {
                // Suffix is removed first so the Add calls below cannot fail on a duplicate key.
                args.Data.Remove("Suffix");
            }
            try
            {
                // Suffix becomes null when the unit has no symbol and an empty string otherwise.
                // It is also null if reading the symbol throws.
                if ((Autodesk.Revit.Enums.UnitSymbolType.UST_NONE == options.Unitsymbol))
                {
                    args.Data.Add("Suffix", (System.String)null);
                }
                else
                {
                    args.Data.Add("Suffix", "");
                }
            }
            catch
            {
                args.Data.Add("Suffix", (System.String)null);
            }
            object id;
            // Id is replaced only when the category already has one. The new value is the name of
            // the Revit units value, and exponential display is turned off.
            if (args.Data.TryGetValue("Id", out id))
            {
                args.Data.Remove("Id");
                System.String unitsName = options.Units.ToString();
                args.Data.Add("Id", unitsName);
                args.Exponential = false;
            }
        }

        public UnitSettingsExtension(REX.Common.REXExtension Ext)
            : base(Ext)
        {

        }
    }

}
