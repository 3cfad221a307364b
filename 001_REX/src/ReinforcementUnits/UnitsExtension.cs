/*
 * Adapts the REX units engine to the reinforcement job's unit settings. Initialize gets the
 * reinforcement engine and lets SetupUnits pick a display type from the job's work-unit attribute.
 * SetupUnits then subscribes OnCategorySettings and asks the engine to set categories, after which
 * Initialize drops the engine reference. For each category event, the handler looks up the
 * matching job attribute, and ApplyUnitAttribute writes its name, precision and display type into
 * the event arguments.
 */
using System;
using System.Collections.Generic;
using REX.Common;
using Autodesk.REX.Common;
using Autodesk.Common.AResourcesControl;



namespace ReinforcementUnits
{ 
  internal class UnitsExtension : REXExtensionObject
  {
    private DrasaRex.SelrozoRcad rcad;
    private REXUnitsDisplayTypes displayType;

    public UnitsExtension(REXExtension Ext)
      : base(Ext)
    {
    }
    public bool Initialize()
    {
      rcad = (DrasaRex.SelrozoRcad)ThisExtension.RCAD.RCad;
      if (rcad == null) return false;
      // rcad is set only while SetupUnits runs, so the handler can use it only for events raised
      // during SetCategories. Later events meet a null rcad, throw, and are logged by the catch.
      bool result =SetupUnits();
      rcad = null;
      return result;
    }

    public void Start()
    {
      Initialize();
    }
   
    private bool SetupUnits()
    {
      DrasaRex.ISelrozoAttribute iSelrozoAttribute = rcad.GetReinforcementJobSettings().Units.GetAttribute("RBCR_ATT_WORK", (short)(-1));
      iSelrozoAttribute.GetStringValue("RBCR_PAR_NAME");
      displayType = REXUnitsDisplayTypes.Decimal; 
      if (ThisContext.Engine.Units.UnitsSystem != REXUnitsSystemType.Metric)
      {
        // This applies to non-metric units only: type 0 gives Fraction and any other value gives
        // Architectural, while metric keeps Decimal.
        if (iSelrozoAttribute.GetLongValue("RBCR_PAR_TYPE") == 0) // show as Decimal feet
        {
           displayType = REXUnitsDisplayTypes.Fraction;         
        }
        else             //show as Feet and Inch
        {
           displayType = REXUnitsDisplayTypes.Architectural;
        }
      }

      // The handler is subscribed before SetCategories so that the category events it raises reach
      // the handler.
      ThisContext.Engine.Units.CategoryEventHandler += new REXUnitsCategorySettingsHandler(OnCategorySettings);
     
      ThisContext.Engine.Units.SetCategories(ThisContext.Product.Type);

      return true;
    }
   

    void OnCategorySettings(Object sender, ref REXUnitsCategorySettingsEventArgs args)

    {
      try
      {
        if (args.ExternalUnitId.GetType().Equals(typeof(string)))
        {
          string sCategory = (string)args.ExternalUnitId;
          // The first character of the id is dropped before the lookup, so "XWORK" looks up
          // "WORK". An empty id throws here, and the exception is logged.
          sCategory = sCategory.Remove(0, 1);
          DrasaRex.ISelrozoAttribute iSelrozoAttribute = rcad.GetReinforcementJobSettings().Units.GetAttribute(sCategory, (short)(-1));
        
          ApplyUnitAttribute(iSelrozoAttribute, ref args);
          return;
        }              
      }
      catch (Exception ex)
      {

        RexLogging.RexLogger.InitializeWithSource(""); 

          RexLogging.RexLogger.LogAtLevelException(RexLogging.RexLogger.LogLevel.Trace,
              "Setting ASD unit exception!: " + args.Name, ex);

      }
    }

    void ApplyUnitAttribute(DrasaRex.ISelrozoAttribute

      iSelrozoAttribute, ref
      REXUnitsCategorySettingsEventArgs args)
    {
      string sValue = iSelrozoAttribute.GetStringValue("RBCR_PAR_NAME");      
      long pValue = iSelrozoAttribute.GetLongValue("RBCR_PAR_PREC");
      double dValue;
      switch (ThisContext.Engine.Units.UnitsSystem)  
      {
        case   REXUnitsSystemType.Metric:
          // Metric precision is 10 to the minus precision, so a precision of 2 gives 0.01.
          args.Precision = 1 / Math.Pow(10, pValue);
          break;
        default:
        dValue = 0d;
        if (pValue == -1L)
        {
          dValue = 0.5d;
        }
        else if (pValue == -2L)
        {
          dValue = 1.0d;
        }
        else if (pValue >= 0L)
        {
          // For non-metric units, -1 gives 0.5 and -2 gives 1.0. A value p of 0 or more gives a
          // twelfth halved p times, so p = 3 gives 1/96. Other negative values leave 0.
          dValue = (1/12d) / Math.Pow(2d, pValue);
        }
        args.Precision = dValue;
            break;   
      }
      if (args.Data.ContainsKey("Suffix"))
      {
        args.Data.Remove("Suffix");
      }
      if (args.Data.ContainsKey("Units"))
      {
        args.Data.Remove("Units");
      }
      
      args.Data.Add("Suffix", "");
      args.Data.Add("Units", sValue);

      object obj;
      // Id, Exponential and DisplayType are set only when the engine has already supplied an Id
      // entry.
      if (args.Data.TryGetValue("Id", out obj))
      {
        args.Data.Remove("Id");
        String s = (string)args.ExternalUnitId; 
          args.Data.Add("Id", s);
        args.Exponential = false;
        args.DisplayType = displayType;        
      }
    }
    
  }

}
