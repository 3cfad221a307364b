/*
 * Bundles four host access objects, all built from the same REXApplication, and passes each
 * lifecycle call to them in the order Revit, ESOP, RCAD, Robot.
 */
namespace REX.Common
{
  public class REXAccess : IREXExtensionAccess
  {
    public enum REXAccessEvent
    {
      LoadRegionalSettings,
      SaveRegionalSettings,
    }

    public REXRevitAccess RevitAccess;
    public REXESOPAccess ESOPAccess;
    public REXRCADAccess RCADAccess;
    public REXRobotAccess RobotAccess;

    private REXApplication RexApp;

    public REXAccess(REXApplication App)
    {
      RexApp     = App;

      RevitAccess = new REXRevitAccess(RexApp);
      ESOPAccess  = new REXESOPAccess(RexApp);
      RCADAccess  = new REXRCADAccess(RexApp);
      RobotAccess = new REXRobotAccess(RexApp);
    }

    /// <summary>
    /// Only the Revit access receives events, and its return value is passed back unchanged.
    /// </summary>
    public bool Event(REXAccessEvent Ev)
    {
      return RevitAccess.Event(Ev);
    }

    public void Initialize()
    {
      RevitAccess.Initialize();
      ESOPAccess.Initialize();
      RCADAccess.Initialize();
      RobotAccess.Initialize();
    }

    public bool Create()
    {
      // The &= operator does not short-circuit, so every Create call runs even after an earlier
      // one fails; the result is true only if all four return true.
      bool Result = true;
      Result &= RevitAccess.Create();
      Result &= ESOPAccess.Create();
      Result &= RCADAccess.Create();
      Result &= RobotAccess.Create();
      return Result;
    }

    public void Update()
    {
      RevitAccess.Update();
      ESOPAccess.Update();
      RCADAccess.Update();
      RobotAccess.Update();
    }

    public bool Destroy()
    {
      bool Result = true;
      Result &= RevitAccess.Destroy();
      Result &= ESOPAccess.Destroy();
      Result &= RCADAccess.Destroy();
      Result &= RobotAccess.Destroy();
      return Result;
    }
  }
}
