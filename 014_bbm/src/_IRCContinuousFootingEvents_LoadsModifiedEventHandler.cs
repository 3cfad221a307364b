/*
 * Parameterless handler type for the footing's LoadsModified event, kept hidden from COM.
 */
namespace bbm {
  using System.Runtime.InteropServices;
  
  [ComVisible(false)]
  public delegate void _IRCContinuousFootingEvents_LoadsModifiedEventHandler();
}
