/*
 * Carries a command's run request and its outcome between the caller and handlers subscribed
 * inside this assembly. RunCmd raises RunRequested with the shared resultArgs, while each Cmd*
 * method raises OnFinish with a new argument object that holds a single result value.
 */
using System;

namespace REX.Common.RCad
{
  public class RCadCommandEventArgs : EventArgs
  {
    public CmdResult Result = CmdResult.OK;

    public enum CmdResult
    {
      OK,
      Failed,
      Cancelled,
      WillStart,
      Ended
    }

    public RCadCommandEventArgs(CmdResult result)
    {
      Result = result;
    }
  }

  public class RCadCommand : CommandBase
  {
    internal event CommandEventHandler RunRequested;
    internal event CommandEventHandler OnFinish;

    /// <summary>
    /// Shared across every RunCmd call and passed by reference, so a handler may set Result or
    /// replace the object, and that change remains visible here afterwards.
    /// </summary>
    internal RCadCommandEventArgs resultArgs = new RCadCommandEventArgs(RCadCommandEventArgs.CmdResult.OK);

    public void RunCmd()
    {
      // With no subscriber the request is dropped; the method returns nothing that would show it
      // did not run.
      if (RunRequested != null)
      {
        RunRequested(this, ref resultArgs);
      }
    }

    public void CmdFailed()
    {
      if (OnFinish != null)
      {
        RCadCommandEventArgs ea = new RCadCommandEventArgs(RCadCommandEventArgs.CmdResult.Failed);
        OnFinish(this, ref ea);
      }
    }

    public void CmdCancelled()
    {
      if (OnFinish != null)
      {
        RCadCommandEventArgs ea = new RCadCommandEventArgs(RCadCommandEventArgs.CmdResult.Cancelled);
        OnFinish(this, ref ea);
      }
    }

    public void CmdWillStart()
    {
      if (OnFinish != null)
      {
        RCadCommandEventArgs ea = new RCadCommandEventArgs(RCadCommandEventArgs.CmdResult.WillStart);
        OnFinish(this, ref ea);
      }
    }

    public void CmdEnded()
    {
      if (OnFinish != null)
      {
        RCadCommandEventArgs ea = new RCadCommandEventArgs(RCadCommandEventArgs.CmdResult.Ended);
        OnFinish(this, ref ea);
      }
    }

    /// <summary>
    /// Raises the same Ended result as CmdEnded.
    /// </summary>
    public void CmdEndedDirect()
    {
      if (OnFinish != null)
      {
        RCadCommandEventArgs ea = new RCadCommandEventArgs(RCadCommandEventArgs.CmdResult.Ended);
        OnFinish(this, ref ea);
      }
    }
  }
}
