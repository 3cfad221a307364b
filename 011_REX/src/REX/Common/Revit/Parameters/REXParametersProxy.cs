/*
 * The getter creates the REXParameters object on first read and returns that same instance
 * afterwards.
 */
namespace REX.Common.Revit.Parameters
{
  public class REXParametersProxy
  {
    private REXParameters Parameters_Rep;
    public REXParameters Parameters
    {
      get
      {
        if (Parameters_Rep == null)
        {
          Parameters_Rep = new REXParameters();
        }
        return Parameters_Rep;
      }
    }
  }
}
