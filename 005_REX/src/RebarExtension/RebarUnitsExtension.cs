/*
 * Sets up the REX units engine from the unit attributes in the reinforcement job settings.
 * TryLoadSettings takes the RCAD object from the extension. ApplyUnitSettings then picks a display
 * type from the work attribute, subscribes OnCategorySettings to category events and asks the
 * engine to set categories for the product type. For each category event with a string external
 * id, the handler looks up the matching attribute, and ApplyAttribute writes precision, units
 * name, suffix, id and display type into the event args. The rcad field is shared state: it is set
 * only while TryLoadSettings runs and is cleared afterwards.
 */
namespace RebarExtension
{
  internal class RebarUnitsExtension : REX.Common.REXExtensionObject
  {
    /// <summary>
    /// OnCategorySettings reads this field, so it must still be set whenever the engine raises a
    /// category event.
    /// </summary>
    private DrasaRex.SelrozoRcad rcad;
    /// <summary>
    /// Chosen once per ApplyUnitSettings call and copied into every category whose args already
    /// carry an Id entry.
    /// </summary>
    private Autodesk.REX.Common.REXUnitsDisplayTypes displayType;

    public RebarUnitsExtension(REX.Common.REXExtension Ext)
      : base(Ext)
    {
    }

    public bool TryLoadSettings()
    {
      this.rcad = (DrasaRex.SelrozoRcad) this.ThisExtension.RCAD.RCad;
      if (this.rcad == null)
        return false;
      bool flag = this.ApplyUnitSettings();
      this.rcad = (DrasaRex.SelrozoRcad) null;
      return flag;
    }

    public void Initialize()
    {
      this.TryLoadSettings();
    }

    private bool ApplyUnitSettings()
    {
      DrasaRex.ISelrozoAttribute attribute = ((DrasaRex.ISelrozoRcad) this.rcad).GetReinforcementJobSettings().Units.GetAttribute("RBCR_ATT_WORK", (short) -1);
      attribute.GetStringValue("RBCR_PAR_NAME");
      // Metric keeps Decimal; otherwise an RBCR_PAR_TYPE of 0 selects Feet and any other value
      // selects Inches.
      this.displayType = Autodesk.REX.Common.REXUnitsDisplayTypes.Decimal;
      if (this.ThisContext.Engine.Units.UnitsSystem != Autodesk.REX.Common.REXUnitsSystemType.Metric)
      {
        if (attribute.GetLongValue("RBCR_PAR_TYPE") == 0L)
          this.displayType = Autodesk.REX.Common.REXUnitsDisplayTypes.Feet;
        else
          this.displayType = Autodesk.REX.Common.REXUnitsDisplayTypes.Inches;
      }
      // Attached before SetCategories so that category events raised by that call reach
      // OnCategorySettings.
      this.ThisContext.Engine.Units.CategoryEventHandler += new Autodesk.REX.Common.REXUnitsCategorySettingsHandler(this.OnCategorySettings);
      this.ThisContext.Engine.Units.SetCategories(this.ThisContext.Product.Type);
      return true;
    }

    private void OnCategorySettings(object sender, ref Autodesk.REX.Common.REXUnitsCategorySettingsEventArgs args)
    {
      try
      {
        // A non-string id is ignored; a null id makes GetType throw, which the catch below logs.
        if (!((object) args.ExternalUnitId).GetType().Equals(typeof (string)))
          return;
        string str = (string) (object) args.ExternalUnitId;
        // The attribute name is the external id with its first character dropped.
        this.ApplyAttribute(((DrasaRex.ISelrozoRcad) this.rcad).GetReinforcementJobSettings().Units.GetAttribute(str.Remove(0, 1), (short) -1), ref args);
      }
      catch (System.Exception ex)
      {
        Logging.Logger.ConfigureSource("");
        Logging.Logger.LogAtException(Logging.Logger.LogLevel.Error, "Setting ASD unit exception!: " + args.Name, ex);
      }
    }

    private void ApplyAttribute(DrasaRex.ISelrozoAttribute attribute, ref Autodesk.REX.Common.REXUnitsCategorySettingsEventArgs args)
    {
      string stringValue1 = attribute.GetStringValue("RBCR_PAR_NAME");
      long longValue = attribute.GetLongValue("RBCR_PAR_PREC");
      if (this.ThisContext.Engine.Units.UnitsSystem == Autodesk.REX.Common.REXUnitsSystemType.Metric)
      {
        // Metric precision is a power of ten: an RBCR_PAR_PREC of 2 gives 1/10^2 = 0.01.
        args.Precision = 1.0 / System.Math.Pow(10.0, (double) longValue);
      }
      else
      {
        // Imperial codes: -1 gives 0.5, -2 gives 1.0, and n >= 0 gives 1/12 halved n times, so n =
        // 3 gives 0.0833/8 ≈ 0.0104. Any other negative code leaves 0.
        double num = 0.0;
        if (longValue == -1L)
          num = 1.0 / 2.0;
        else if (longValue == -2L)
          num = 1.0;
        else if (longValue >= 0L)
          num = 0.08333333333333333 / System.Math.Pow(2.0, (double) longValue);
        args.Precision = num;
      }
      // Existing Suffix and Units entries are removed first because Dictionary.Add throws on a
      // duplicate key.
      if (((System.Collections.Generic.Dictionary<string, object>) args.Data).ContainsKey("Suffix"))
        ((System.Collections.Generic.Dictionary<string, object>) args.Data).Remove("Suffix");
      if (((System.Collections.Generic.Dictionary<string, object>) args.Data).ContainsKey("Units"))
        ((System.Collections.Generic.Dictionary<string, object>) args.Data).Remove("Units");
      ((System.Collections.Generic.Dictionary<string, object>) args.Data).Add("Suffix", (object) "");
      ((System.Collections.Generic.Dictionary<string, object>) args.Data).Add("Units", (object) stringValue1);
      object obj;
      // Without an Id entry the method returns here, so Exponential and DisplayType are set only
      // when the args already carry an Id.
      if (!((System.Collections.Generic.Dictionary<string, object>) args.Data).TryGetValue("Id", out obj))
        return;
      ((System.Collections.Generic.Dictionary<string, object>) args.Data).Remove("Id");
      string str = (string) (object) args.ExternalUnitId;
      ((System.Collections.Generic.Dictionary<string, object>) args.Data).Add("Id", (object) str);
      args.Exponential = false;
      args.DisplayType = this.displayType;
    }
  }
}
